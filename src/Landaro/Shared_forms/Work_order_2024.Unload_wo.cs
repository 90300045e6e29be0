/*
 * Closes the work order currently loaded in the form and provides helpers that load the order
 * list, clear the employee list and bind the status combo. Unload_wo only acts when the current
 * user holds the header's lock. It optionally validates invoice lines, then stamps planned
 * start/end and modifier data on the header and clears the lock on both the header and its entry
 * in wo_HeaderList. It then saves the EF context, pushes the order to the configured mobile
 * provider and clocking system, and resets grid, tabs and controls to the empty state. The string
 * str_error_step is advanced through each stage so the single catch can log where the run stopped.
 * MainListData and Get_wo_listview fill wo_HeaderList and bind Grid_list; FillComboBoxWoStatus
 * supplies the status values that Unload_wo later reads from Cb_wo_status.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Reeft;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinCalendarCombo;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using LicensLib;
using Mydialogs.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.SystemEnums;
using Label = System.Windows.Forms.Label;
using Template = Landaro.Parameters.Template;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024
    {
        //Start Unload refactor 2024
        private void Unload_wo(bool Validate, string CameFrom)
        {
            // When no header is loaded the method returns at once, without saving and without
            // touching the UI.
            if (CurrentWo_TmpHeader != null)
            {
                // The step marker and the two counters are declared outside the try so the catch
                // can put them in the error log. The counters stay 0 if the failure happens before
                // the change tracker is read.
                string str_error_step = "error_step: 1";
                int ContextAddedCount = 0;
                int ContextMODIFIEDCount = 0;
                try
                {
                    // Only the user holding the lock may unload. For any other user nothing is
                    // saved, unlocked or reset, and no message is shown.
                    if (CurrentWo_TmpHeader.LockedBy == GlobalVar._CurrentUser)
                    {
                        // This flag turns false only when validation rejects the invoice lines. It
                        // alone decides whether the grid, tabs and controls are reset at the end.
                        bool blUnloadok = true;

                        //Ryd valgte medarbejder
                        LoopEmployeesSet(CheckState.Unchecked, false);

                        str_error_step = "error_step: 2";

                        bool OKToClear = true;

                        if (Validate)
                        {
                            // A false result skips everything in the OKToClear block, so the
                            // header stays locked, is not saved and is not sent to any mobile app
                            // or clocking system.
                            OKToClear = Validate_InvoiceLines(true, true);
                        }

                        str_error_step = "error_step: 3";

                        if (OKToClear)
                        {
                            str_error_step = "error_step: 4";

                            // When the order will be synced to a configured mobile app and has no
                            // title, the customer name FakKundeNavn becomes the title. This
                            // happens before the save, so the saved header carries it too.
                            if (checkbox_sync_to_mobil.Checked && company_settings.mobil_app_status == true && !string.IsNullOrEmpty(company_settings.mobil_app_provider) && string.IsNullOrEmpty(CurrentWo_TmpHeader.OpgTitle))
                            {
                                CurrentWo_TmpHeader.OpgTitle = CurrentWo_TmpHeader.FakKundeNavn;
                            }

                            str_error_step = "error_step: 5";

                            Pline_mini_project_browser.Visible = false;

                            str_error_step = "error_step: 5.1";

                            // The form Tag is replaced with a fresh value from tools.UnikFormStamp
                            // each time an order is unloaded.
                            this.Tag = tools.UnikFormStamp().ToString();

                            str_error_step = "error_step: 5.2";

                            mcTab.Focus();

                            str_error_step = "error_step: 5.3";

                            // Two pipe-separated lists of toolbar keys go to
                            // ToolbarManagerEnableDisable. The first names list-level tools such
                            // as add, refresh and exitform; the second names order-level tools
                            // such as book, print draft and arkivere.
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", this.ultraToolbarsManager1);

                            str_error_step = "error_step: 5.4";

                            // The modified date and user are set before SaveWorkOrderContext, so
                            // they are written in the same save as the unlock.
                            CurrentWo_TmpHeader.m_date = DateTime.Now;

                            str_error_step = "error_step: 5.5";

                            CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                            str_error_step = "error_step: 5.6";

                            // Each date falls back to today and each time to midnight when its
                            // combo does not hold a date. If IsDate accepts a value that
                            // DateTime.TryParse then rejects, the out parameter becomes
                            // DateTime.MinValue rather than today.
                            DateTime PlanStart_date = DateTime.Now.Date;

                            if (tools.IsDate(Cb_planned_start_date.Value))
                            {
                                DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out PlanStart_date);
                            }

                            TimeSpan PlanStart_time = new TimeSpan();

                            if (tools.IsDate(Cb_planned_start_time.Value))
                            {
                                // Only the time part of the time combo is kept; a value showing
                                // 14:30 gives a TimeSpan of 14:30:00.
                                PlanStart_time = Convert.ToDateTime(Cb_planned_start_time.Value).TimeOfDay;
                            }

                            DateTime PlanEnd_date = DateTime.Now.Date;

                            if (tools.IsDate(Cb_planned_end_date.Value))
                            {
                                DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out PlanEnd_date);
                            }

                            TimeSpan PlanEnd_time = new TimeSpan();

                            if (tools.IsDate(Cb_planned_end_time.Value))
                            {
                                PlanEnd_time = Convert.ToDateTime(Cb_planned_end_time.Value).TimeOfDay;
                            }

                            // Only the dates are compared here, because times are added
                            // afterwards. An end date before the start date becomes start plus one
                            // hour, but the .Date below drops that hour. For example, start day 10
                            // at 14:00 with end day 8 at 09:00 gives end day 10 at 09:00.
                            if (PlanEnd_date < PlanStart_date)
                            {
                                PlanEnd_date = PlanStart_date.AddHours(1);
                            }

                            // Date and time parts are joined into the two planned timestamps
                            // stored on the header, for example day 10 plus 14:30:00 gives day 10
                            // at 14:30.
                            CurrentWo_TmpHeader.OpgPlanStartDate = PlanStart_date.Date.Add(PlanStart_time);
                            CurrentWo_TmpHeader.OpgPlanSlutDate = PlanEnd_date.Date.Add(PlanEnd_time);

                            str_error_step = "error_step: 6";

                            //Check if header exists in list and update info
                            WorkOrder_HeaderList existingHeader = wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).FirstOrDefault();

                            // The cached list entry for this order shown in the overview grid is
                            // unlocked in place, so the list shows the order as free without being
                            // reloaded.
                            if (existingHeader != null)
                            {
                                existingHeader.Locked = false;
                                existingHeader.LockedBy = "";
                            }

                            str_error_step = "error_step: 7";

                            //UnLock
                            CurrentWo_TmpHeader.Locked = false;
                            // The lock is cleared on the header before the save below, so the
                            // unlock is persisted together with the other changes.
                            CurrentWo_TmpHeader.LockedBy = "";

                            str_error_step = "error_step: 7.1";

                            // The Added and Modified entries are collected before saving only to
                            // feed the two counters written to the error log. After the save the
                            // change tracker no longer shows them as pending.
                            List<System.Data.Entity.Infrastructure.DbEntityEntry> listModifiedOrderlines = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Detached && x.State == EntityState.Added).ToList();

                            str_error_step = "error_step: 7.2";

                            List<System.Data.Entity.Infrastructure.DbEntityEntry> listModifiedOrderlines2 = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Detached && x.State == EntityState.Modified).ToList();

                            str_error_step = "error_step: 7.3";

                            ContextAddedCount = listModifiedOrderlines.Count();

                            str_error_step = "error_step: 7.4";

                            ContextMODIFIEDCount = listModifiedOrderlines2.Count();

                            str_error_step = "error_step: 7.5";

                            // Everything changed above is persisted here. If the save throws, the
                            // catch logs it with the counters and the mobile sync, clocking update
                            // and UI reset are all skipped.
                            SaveWorkOrderContext();

                            str_error_step = "error_step: 8";

                            //Close popup alert if open
                            if (DesktopAlert_header.HasOpenWindows == true)
                            {
                                DesktopAlert_header.CloseAll();
                            }

                            str_error_step = "error_step: 9";

                            //Synkorniser værdier til modul?

                            if (checkbox_sync_to_mobil.Checked && company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {

                                // The provider is matched case-insensitively through ToLower
                                // against three names. Any other provider name leads to no mobile
                                // sync.
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    string projectId = "";
                                    // mobil_id is passed by ref, so add_upd_project can replace
                                    // it. The result is written back to the header after
                                    // SaveWorkOrderContext has already run, and the call is made
                                    // only for headers with a positive Id.
                                    projectId = CurrentWo_TmpHeader.mobil_id;

                                    if (CurrentWo_TmpHeader.Id > 0)
                                    {
                                        Landaro.ThirdParty.Apacta.runs.add_upd_project(ref projectId, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_03);
                                    }

                                    CurrentWo_TmpHeader.mobil_id = projectId;
                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    //Hvis status er kladde or Afventer godkendelse, må dette opdatere i mobil app.
                                    int iOpgave_status = 0; //default er kladde
                                    // The status comes from Cb_wo_status. A value that does not
                                    // parse leaves 0, and a negative value keeps Kladde, so both
                                    // are treated as Kladde.
                                    OpgaveStatusTypes OpgaveStatus = OpgaveStatusTypes.Kladde;
                                    OpgaveStatus = OpgaveStatusTypes.Kladde;
                                    OpgaveStatusTypes ReferenceStatus = OpgaveStatusTypes.Kladde;
                                    ReferenceStatus = OpgaveStatusTypes.Kladde;
                                    int.TryParse(Convert.ToString(Cb_wo_status.Value), out iOpgave_status);

                                    if (iOpgave_status >= 0)
                                    {
                                        OpgaveStatus = (OpgaveStatusTypes)iOpgave_status;
                                    }

                                    // The threshold from workorder_settings splits the status
                                    // range into two branches. A status at or below it sends with
                                    // the "true/false" argument set to false. A status above it
                                    // but below Annulleret sends the same way with true.
                                    // Annulleret and higher send nothing. For example, with
                                    // threshold 1, status 0 takes the first branch and status 2
                                    // takes the second, provided 2 is below Annulleret.
                                    ReferenceStatus = (OpgaveStatusTypes)workorder_settings.wo_reeft_send_status_less_than_or_equal_to;

                                    //Kun hvis statussen er mindre eller lig med referencen
                                    if (OpgaveStatus <= ReferenceStatus)
                                    {
                                        bool sync2discardMessage = false;
                                        int iBilagsNr = 0;
                                        bool b_sync_to_mobil = false;
                                        bool b_is_sync_to_mobil = false;
                                        // BilagsNr is the only header value the file checks below
                                        // use, through the two masks.
                                        iBilagsNr = CurrentWo_TmpHeader.BilagsNr;

                                        int projectId = CurrentWo_TmpHeader.Id;

                                        // Nullable sync flags are read through ToString and
                                        // bool.TryParse; null or unparsable values count as false.
                                        // b_sync_to_mobil decides between CreateWorkOrder and
                                        // UpdateWorkOrder.
                                        if (CurrentWo_TmpHeader.sync_to_mobil != null)
                                        {
                                            bool.TryParse(CurrentWo_TmpHeader.sync_to_mobil.ToString(), out b_sync_to_mobil);
                                        }
                                        else b_sync_to_mobil = false;
                                        if (CurrentWo_TmpHeader.is_sync_to_mobil != null)
                                        {
                                            bool.TryParse(CurrentWo_TmpHeader.is_sync_to_mobil.ToString(), out b_is_sync_to_mobil);
                                        }
                                        else b_is_sync_to_mobil = false;

                                        // File masks built from the voucher number, for example
                                        // BilagsNr 1234 gives "SBS_1234-*.txt" and
                                        // "locked_SBS_1234-*.txt". Files that match them in the
                                        // Reeft import folders stop the send.
                                        string mask = "SBS_" + iBilagsNr.ToString() + "-*.txt";
                                        string maskLocked = "locked_SBS_" + iBilagsNr.ToString() + "-*.txt";

                                        // The Locked, Processing and root folders are checked in
                                        // that order. The first folder holding matching files
                                        // shows the warning and sets the flag, so later checks are
                                        // skipped and nothing is sent to Reeft. A missing folder
                                        // counts as having no pending files.
                                        if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\") && !landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\", maskLocked))
                                        {
                                            sync2discardMessage = true;
                                            LandaroMessageBox.Show("Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + iBilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel udlæsning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        if (!sync2discardMessage && Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\") && !landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", mask))
                                        {
                                            sync2discardMessage = true;
                                            LandaroMessageBox.Show("Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + iBilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel udlæsning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        if (!sync2discardMessage && Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\") && !landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\", mask))
                                        {
                                            sync2discardMessage = true;
                                            LandaroMessageBox.Show("Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + iBilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel udlæsning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        if (!sync2discardMessage)
                                        {
                                            // An order not yet synced is created in Reeft. An
                                            // already synced order is updated only when
                                            // update_wo_mobile_by_save is on, and passes
                                            // update_wo_mobile_by_save_message. Otherwise no call
                                            // is made.
                                            if (b_sync_to_mobil == false)
                                            {
                                                //Send til Reeft
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    if (Send_to_reeft_optimized(mobile_work_order_action.CreateWorkOrder, false))
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    if (Send_to_reeft(null, null, mobile_work_order_action.CreateWorkOrder, false, false))
                                                    {
                                                    }
                                                }
                                            }
                                            else if (b_sync_to_mobil == true && workorder_settings.update_wo_mobile_by_save == true)
                                            {
                                                //Send til Reeft
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    if (Send_to_reeft_optimized(mobile_work_order_action.UpdateWorkOrder, false, workorder_settings.update_wo_mobile_by_save_message))
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    if (Send_to_reeft(null, null, mobile_work_order_action.UpdateWorkOrder, false, workorder_settings.update_wo_mobile_by_save_message))
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (OpgaveStatus > ReferenceStatus && OpgaveStatus < OpgaveStatusTypes.Annulleret)
                                    {
                                        bool sync2discardMessage = false;
                                        int iBilagsNr = 0;
                                        bool b_sync_to_mobil = false;
                                        bool b_is_sync_to_mobil = false;
                                        iBilagsNr = CurrentWo_TmpHeader.BilagsNr;
                                        int projectId = CurrentWo_TmpHeader.Id;

                                        if (CurrentWo_TmpHeader.sync_to_mobil != null)
                                        {
                                            bool.TryParse(CurrentWo_TmpHeader.sync_to_mobil.ToString(), out b_sync_to_mobil);
                                        }
                                        else b_sync_to_mobil = false;
                                        if (CurrentWo_TmpHeader.is_sync_to_mobil != null)
                                        {
                                            bool.TryParse(CurrentWo_TmpHeader.is_sync_to_mobil.ToString(), out b_is_sync_to_mobil);
                                        }
                                        else b_is_sync_to_mobil = false;

                                        // These masks are built the same way as in the branch
                                        // above, from the same BilagsNr.
                                        string mask = "SBS_" + iBilagsNr.ToString() + "-*.txt";
                                        string maskLocked = "locked_SBS_" + iBilagsNr.ToString() + "-*.txt";

                                        // The same Locked, Processing and root folder order
                                        // applies, and the first folder with matching files blocks
                                        // the send.
                                        if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\") && !landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Locked\\", maskLocked))
                                        {
                                            sync2discardMessage = true;
                                            LandaroMessageBox.Show("Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + iBilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel udlæsning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        if (!sync2discardMessage && Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\") && !landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\Processing\\", mask))
                                        {
                                            sync2discardMessage = true;
                                            LandaroMessageBox.Show("Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + iBilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel udlæsning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        if (!sync2discardMessage && Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\") && !landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + "\\", mask))
                                        {
                                            sync2discardMessage = true;
                                            LandaroMessageBox.Show("Reeft Mobile synkronisering har en eller flere ventende filer!.\nBilag " + iBilagsNr + " mangler indlæsning fra Reeft til Landaro Business+.\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer.\n\nHandling: Vent et øjeblik, for at prøve igen!\n\nBemærk: Hvis problemet fortsætter\nTjek om Landaro2Reeft synkronicering er startet!.\nellers kontakt din Landaro Business+ administrator og\noplys [ Reeft synkronicering, mangler at indlæse filer ]", "Advarsel udlæsning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        if (!sync2discardMessage)
                                        {
                                            // Not yet synced means create; synced with
                                            // update_wo_mobile_by_save on means update; synced
                                            // without it means no call.
                                            if (b_sync_to_mobil == false)
                                            {
                                                //Send til Reeft
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    if (Send_to_reeft_optimized(mobile_work_order_action.CreateWorkOrder, true))
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    if (Send_to_reeft(null, null, mobile_work_order_action.CreateWorkOrder, true, false))
                                                    {
                                                    }
                                                }
                                            }
                                            else if (b_sync_to_mobil == true && workorder_settings.update_wo_mobile_by_save == true)
                                            {
                                                //Send til Reeft
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    if (Send_to_reeft_optimized(mobile_work_order_action.UpdateWorkOrder, true, workorder_settings.update_wo_mobile_by_save_message))
                                                    {

                                                    }
                                                }
                                                else
                                                {
                                                    if (Send_to_reeft(null, null, mobile_work_order_action.UpdateWorkOrder, true, workorder_settings.update_wo_mobile_by_save_message))
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                {
                                    // For this provider the whole single-order push is left to
                                    // landaro_to_mobil_app_single, with none of the status or
                                    // pending-file checks used for Reeft.
                                    landaro_to_mobil_app_single();
                                }


                            }


                            // The clocking update does not depend on the mobile provider branch.
                            // It runs whenever its checkbox is checked, clocking is active and an
                            // API key is set, passing the header's clocking_id.
                            if (checkbox_sync_to_clocking_system.Checked && Landaro.Parameters.company_settings.clocking_active && !string.IsNullOrEmpty(company_settings.landaro_clocking_api_key))
                            {
                                _runWaitForm.SetLoaderText("Opdater.. [ Kom og gå reg. ]..");
                                this.LandaroClocking(CurrentWo_TmpHeader.clocking_id);
                            }

                            str_error_step = "error_step: 10";
                        }
                        else
                        {
                            // Validation failed, so the UI stays on the loaded order and the user
                            // can correct it.
                            blUnloadok = false;
                        }

                        str_error_step = "error_step: 11";

                        if (blUnloadok)
                        {
                            // Disabling the lines grid and clearing its active row and selection
                            // leaves no line editable once no order is loaded.
                            GridLines.Enabled = false;
                            GridLines.ActiveRow = null;
                            GridLines.Selected.Rows.Clear();
                            str_error_step = "error_step: 12";

                            //Nulstil tab til første
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }

                            str_error_step = "error_step: 13";

                            //Disable tabs
                            mcTab.Tabs[0].Enabled = true;
                            mcTab.Tabs[1].Enabled = false;
                            mcTab.Tabs[2].Enabled = false;
                            mcTab.Tabs[3].Enabled = false;
                            mcTab.Tabs[4].Enabled = false;
                            mcTab.Tabs[5].Enabled = false;

                            str_error_step = "error_step: 14";

                            //NulstilThisBilag tab til første
                            if (tcThisBilag.SelectedTab.Index != 0)
                            {
                                // The voucher tab control is reset to its first tab as well, so
                                // the next loaded order opens there.
                                tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                            }

                            str_error_step = "error_step: 15";

                            //Disable controls
                            Setcontrols(false);

                            str_error_step = "error_step: 16";
                        }

                        str_error_step = "error_step: 17";
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so callers cannot tell the unload
                    // failed. The timestamp text has "/" and spaces turned into "_" and ":"
                    // removed. The detail combines the last step reached, CameFrom and the two
                    // entity counts.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs unload_wo (#FULL)", ex, this.Get_error_detail(str_error_step + Environment.NewLine + "CameFrom: " + CameFrom + Environment.NewLine + "ContextAddedCount: " + ContextAddedCount.ToString() + Environment.NewLine + "ContextModifiedCount: " + ContextMODIFIEDCount.ToString()));
                }
            }
        }
        //Stop Unload refactor 2024

        //STart 2024 refactor
        private void LoopEmployeesSet(CheckState _CheckState, bool UpdDatabase)
        {
            // The handler is detached so that setting CheckState on each item does not run
            // Lv_employees_ItemCheckStateChanged once per item.
            this.Lv_employees.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged);
            foreach (UltraListViewItem item in Lv_employees.Items)
            {
                item.CheckState = _CheckState;

                if (UpdDatabase)
                {
                    int EmpNr = 0;
                    // The employee number comes from the item Tag; a Tag that does not parse gives
                    // 0, which is still passed to UpdSelectedEmployess.
                    int.TryParse(Convert.ToString(item.Tag), out EmpNr);
                    UpdSelectedEmployess(EmpNr, _CheckState);
                }
            }

            // Unchecking everything also empties the list, so a later Checked pass finds no items
            // unless the list was refilled.
            if (_CheckState == CheckState.Unchecked)
            {
                Lv_employees.Items.Clear();
            }

            Lv_employees.Refresh();
            // Removing before adding leaves the handler attached once, rather than a second copy
            // being added if it was still subscribed.
            this.Lv_employees.ItemCheckStateChanged -= new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged);
            this.Lv_employees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged);
        }

        private string BuildFolderPath()
        {
            string str_folder = "";
            // With document folders switched off the result is an empty string.
            if (generally_settings.doc_folder_wo_active == true)
            {
                // The path is read from Grid_list's active row, so an active row is required. An
                // empty cell falls back to the text box.
                str_folder = Grid_list.ActiveRow.Cells["doc_folder_path"].Text;
                if (string.IsNullOrEmpty(str_folder))
                {
                    str_folder = TbxDocFolderPath.Text;
                }

                // The base folder is stripped first so that a stored full path and a relative one
                // give the same relative part. Both parts are then rejoined and doubled
                // backslashes collapsed. For example, base D:\Docs\WO and cell D:\Docs\WO\Order1
                // give \Order1, then D:\Docs\WO\\Order1, then D:\Docs\WO\Order1.
                str_folder = str_folder.Replace(generally_settings.doc_path_wo.Replace(@"\\", @"\"), "");
                // Invalid path characters are replaced only after the full path is assembled,
                // through Document_tools.ReplaceInvalidPathChars.
                str_folder = Landaro.Functions.Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_wo + @"\" + str_folder).Replace(@"\\", @"\"));
            }

            return str_folder;
        }


        private void Get_wo_listview(bool with_refresh)
        {
            try
            {
                // The list is built first and the grid is then bound to wo_HeaderBindingSource.
                // Any exception is logged and the grid keeps its previous source.
                InitializeListOfWo();
                Grid_list.DataSource = wo_HeaderBindingSource;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs get_wo_listview (#FULL)", ex, this.Get_error_detail(""));
            }
        }


        private void MainListData()
        {

            try
            {
                // With no debtor filter, users who have all departments get the full unsorted
                // list. Other users get their departments' orders in the active company, sorted
                // by planned start ascending.
                if (string.IsNullOrEmpty(_debitor_no))
                {
                    if (current_employee.all_departments)
                    {
                        wo_HeaderList = WorkOrderEnities.BuildWorkOrder_HeaderList().ToList();
                    }
                    else
                    {
                        //Limit by selected departments
                        wo_HeaderList = WorkOrderEnities.BuildWorkOrder_HeaderList().Where(wo => current_employee.departments.Contains(wo.department) && wo.Company == GlobalVar.ActiveId).OrderBy(ob => ob.OpgPlanStartDate).ThenByDescending(ob => ob.BilagsNr).ToList();
                    }
                }
                else
                {
                    // With a debtor number the department limit is not applied: the list is only
                    // this company's orders for that customer, newest planned start first, then
                    // highest BilagsNr.
                    wo_HeaderList = WorkOrderEnities.BuildWorkOrder_HeaderList().Where(wo => wo.Company == GlobalVar.ActiveId && wo.FakKundeNr == _debitor_no).OrderByDescending(ob => ob.OpgPlanStartDate).ThenByDescending(ob => ob.BilagsNr).ToList();
                }

                // An empty query result is replaced with a new empty list, so wo_HeaderList is a
                // fresh empty instance.
                if (wo_HeaderList.Count == 0)
                {
                    wo_HeaderList = new List<WorkOrder_HeaderList>();
                }
            }
            catch (Exception ex)
            {
                // On an exception wo_HeaderList keeps whatever it held before, and the log entry
                // carries the get_wo_listview label.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs get_wo_listview (#FULL)", ex, "");
            }

        }

        private void FillComboBoxWoStatus(bool IsSubWorkOrder)
        {

            // ValueChanged is detached while the data source is rebuilt and the first row
            // selected, so Cb_wo_status_ValueChanged does not fire for these programmatic changes.
            Cb_wo_status.ValueChanged -= new EventHandler(Cb_wo_status_ValueChanged);
            // The rows come from the enum type of _OpgaveStatusTypes through EnumToDataTable,
            // giving one row per status.
            dt_wo_status = Landaro.Utilities.SystemEnums.EnumToDataTable(_OpgaveStatusTypes.GetType());
            Cb_wo_status.DataSource = null;
            Cb_wo_status.DataSource = dt_wo_status;

            //Fjern status, hvis den er annulleret
            for (int TmpIndex = (dt_wo_status.Rows.Count - 1); TmpIndex >= 0; TmpIndex--)
            {
                // The rows are walked from the end so that indexes not yet visited stay valid when
                // Delete removes a row from the collection. Only the Annulleret row is dropped, so
                // users cannot pick that status here.
                DataRow TmpRow = dt_wo_status.Rows[TmpIndex];

                if (Convert.ToInt32(TmpRow["id"]) == (int)OpgaveStatusTypes.Annulleret)
                {
                    TmpRow.Delete();
                }
            }

            Cb_wo_status.DisplayMember = "Description";
            // DataTable column names are case-insensitive by default, so "ID" here and "id" in the
            // loop above resolve to the same column.
            Cb_wo_status.ValueMember = "ID";
            // Index 0 selects the first remaining status row, before the ValueChanged handler is
            // attached again.
            Cb_wo_status.SelectedIndex = 0;
            Cb_wo_status.ValueChanged += new EventHandler(Cb_wo_status_ValueChanged);
        }
    }
}
