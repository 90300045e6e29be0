using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.ThirdParty.Reeft;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Closes the open order: optional invoice-line validation, unlock, save, optional push to
        /// the mobile app, then reset the screen. Does nothing when no order is loaded. With
        /// Validate false the invoice lines are saved without being checked.
        /// </summary>
        private void unload_wo(bool Validate, string CameFrom)
        {
            if (CurrentWo_TmpHeader != null)
            {
                // error_step records the last step reached. If an exception is thrown, it is shown
                // to the user and written to the error log, so keep it updated when adding steps.
                string error_step = "error_step: 1";
                // These counts are taken before SaveChanges, so if the save throws, the log still
                // shows how many added and modified entries were pending.
                int contextAddedCount = 0, contextModifiedCount = 0;

                try
                {
                    Boolean Success = true;

                    ClearEmployees();

                    error_step = "error_step: 2";
                    var Succesfull = true;

                    if (Validate)
                        Succesfull = Validate_InvoiceLines();

                    error_step = "error_step: 3";
                    if (Succesfull)
                    {
                        error_step = "error_step: 4";
                        if (this.checkbox_sync_to_mobil.Checked)
                        {
                            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {
                                // With mobile sync active, an empty title is filled with the
                                // customer name before saving, so the saved order and the mobile
                                // copy both carry a title.
                                if (string.IsNullOrEmpty(CurrentWo_TmpHeader.OpgTitle)) CurrentWo_TmpHeader.OpgTitle = CurrentWo_TmpHeader.FakKundeNavn;
                            }
                        }

                        error_step = "error_step: 5";
                        this.pLinjer.Visible = false;

                        error_step = "error_step: 5.1";
                        // A fresh stamp marks the form as having left the edit state.
                        this.Tag = tools.UnikFormStamp().ToString();

                        error_step = "error_step: 5.2";
                        this.mcTab.Focus();

                        // The first list enables list-level tools and the second disables
                        // order-level tools, so nothing can act on the order just closed.
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere", this.ultraToolbarsManager1);

                        error_step = "error_step: 5.3";
                        CurrentWo_TmpHeader.m_date = DateTime.Now;

                        error_step = "error_step: 5.4";
                        CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                        error_step = "error_step: 6";
                        // The matching row in the loaded list is unlocked too, so the list shows
                        // the order as free without reloading. The row is null when the order is
                        // not in the current list filter.
                        Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList wo_header = wo_HeaderList
                            .Where(wo => wo.Id == CurrentWo_TmpHeader.Id).FirstOrDefault();
                        if (wo_header != null)
                        {
                            wo_header.Locked = false;
                            wo_header.LockedBy = "";
                        }

                        error_step = "error_step: 7";
                        // The lock is cleared on the tracked header before SaveChanges, so the
                        // unlock is written in the same save.
                        CurrentWo_TmpHeader.Locked = false;
                        CurrentWo_TmpHeader.LockedBy = "";

                        //Add
                        var xAdded = WorkOrdersContext.ChangeTracker.Entries()
                            .Where(x => x.State != EntityState.Deleted && x.State == EntityState.Added).ToList();

                        //Modified
                        var xModified = WorkOrdersContext.ChangeTracker.Entries()
                            .Where(x => x.State != EntityState.Deleted && x.State == EntityState.Modified).ToList();

                        contextAddedCount = xAdded.Count();
                        contextModifiedCount = xModified.Count();

                        // The save happens before any mobile push, so the provider code reads the
                        // committed order, including the unlock and the defaulted title.
                        WorkOrdersContext.SaveChanges();

                        error_step = "error_step: 8";
                        if (this.ultraDesktopAlert1.HasOpenWindows)
                            this.ultraDesktopAlert1.CloseAll();

                        
                        error_step = "error_step: 9";
                        if (this.checkbox_sync_to_mobil.Checked)
                        {
                            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    string id_out = ""; 
                                    // The provider may return a different id through the ref
                                    // parameter. It is stored on the header only after SaveChanges
                                    // has run. Orders with Id 0 or less are not sent.
                                    id_out = CurrentWo_TmpHeader.mobil_id;
                                    if (CurrentWo_TmpHeader.Id > 0)
                                        ThirdParty.Apacta.runs.add_upd_project(ref id_out, CurrentWo_TmpHeader.Id, company_settings.mobil_app_data_03);
                                    CurrentWo_TmpHeader.mobil_id = id_out;
                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    #region START REEFT

                                    int i_temp = 0;
                                    OpgaveStatusTypes curr_wo_status = 0;
                                    curr_wo_status = OpgaveStatusTypes.Indstillet;

                                    int i_created = 0;
                                    OpgaveStatusTypes min_status_wo_status = 0;
                                    min_status_wo_status = OpgaveStatusTypes.Indstillet;

                                    // The status comes from the combo's index cast to
                                    // OpgaveStatusTypes, so the combo items must stay in enum
                                    // order. With no selection (index -1) the status stays
                                    // Indstillet.
                                    if (Cb_wo_status.SelectedIndex >= 0)
                                    {
                                        i_temp = Cb_wo_status.SelectedIndex;
                                        curr_wo_status = (OpgaveStatusTypes)i_temp;
                                    }

                                    // The threshold setting is an int cast to the same enum, so it
                                    // uses the same numbering as the combo index.
                                    i_created = workorder_settings.wo_reeft_send_status_less_than_or_equal_to;
                                    min_status_wo_status = (OpgaveStatusTypes)i_created;

                                    // Status bands decide what is sent. At or below the configured
                                    // threshold the order is sent with the first flag set. Above
                                    // the threshold but below Afsluttet it is sent with the other
                                    // flags. At Afsluttet or higher nothing goes to Reeft.
                                    if (curr_wo_status <= min_status_wo_status)
                                    {
                                        bool mismatch = false;

                                        int wo_no = CurrentWo_TmpHeader.BilagsNr;
                                        int current_id = CurrentWo_TmpHeader.Id;

                                        bool bool_temp;
                                        bool is_sync_to_mobil;
                                        bool sync_to_mobil;

                                        // A null flag counts as false, so an order never marked as
                                        // synced is sent as new.
                                        if (CurrentWo_TmpHeader.sync_to_mobil.HasValue) bool.TryParse(CurrentWo_TmpHeader.sync_to_mobil.ToString(), out bool_temp); else bool_temp = false;
                                        sync_to_mobil = bool_temp;

                                        if (CurrentWo_TmpHeader.is_sync_to_mobil.HasValue) bool.TryParse(CurrentWo_TmpHeader.is_sync_to_mobil.ToString(), out bool_temp); else bool_temp = false;
                                        is_sync_to_mobil = bool_temp;

                                        // Example: BilagsNr 1234 gives "SBS_1234-*.txt" and
                                        // "locked_SBS_1234-*.txt". The dash keeps order 1234 from
                                        // matching files of order 12345.
                                        string searchpattern = "SBS_" + wo_no.ToString() + "-*.txt";
                                        string lockedsearchpattern = "locked_SBS_" + wo_no.ToString() + "-*.txt";

                                        //- check Locked
                                        if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\"))
                                        {
                                            // The Locked folder is checked with the locked_
                                            // prefix, then Processing, then the root import
                                            // folder. The first folder holding a file for this
                                            // order stops the later checks and the send, so the
                                            // user sees one message.
                                            if (!landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\", lockedsearchpattern))
                                            {
                                                mismatch = true;
                                                MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+."
                                                + "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                "\n\nBemærk: Hvis problemet fortsætter" +
                                                "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                "\nellers kontakt din Landaro Business+ administrator og" +
                                                "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }

                                        //- check Processing
                                        if (!mismatch)
                                        {
                                            if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                            {
                                                if (!landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", searchpattern))
                                                {
                                                    mismatch = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+."
                                                    + "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\nBemærk: Hvis problemet fortsætter" +
                                                    "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\nellers kontakt din Landaro Business+ administrator og" +
                                                    "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                        }

                                        //- check Landaro2Reeft folder
                                        if (!mismatch)
                                        {
                                            if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\"))
                                            {
                                                if (!landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", searchpattern))
                                                {
                                                    mismatch = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+."
                                                    + "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\nBemærk: Hvis problemet fortsætter" +
                                                    "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\nellers kontakt din Landaro Business+ administrator og" +
                                                    "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                        }

                                        //- fix new wp
                                        if (!mismatch)
                                        {
                                            // An order not yet synced is always sent as ADDNEW. An
                                            // order already synced is only resent as UPDATE when
                                            // update_wo_mobile_by_save is on. Otherwise saving
                                            // does not touch the mobile copy.
                                            if (!is_sync_to_mobil)
                                            {
                                                // The user name is compared in upper case, so
                                                // "admin" also qualifies. ADMIN with MasterStatus
                                                // set uses the optimized sender; everyone else uses
                                                // send_to_reeft.
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    // The send result is not used. The order is already
                                                    // saved, and the screen is reset either way.
                                                    if (send_to_reeft_optimized(mobile_work_order_action.ADDNEW, true))
                                                    {

                                                    }
                                                }
                                                else
                                                {
                                                    if (send_to_reeft(null, null, mobile_work_order_action.ADDNEW, true, false))
                                                    {

                                                    }
                                                }
                                            }
                                            else if (is_sync_to_mobil)
                                            {
                                                if (workorder_settings.update_wo_mobile_by_save)
                                                {
                                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        if (send_to_reeft_optimized(mobile_work_order_action.UPDATE, true))
                                                        {

                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (send_to_reeft(null, null, mobile_work_order_action.UPDATE, true, false))
                                                        {

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (curr_wo_status > min_status_wo_status && curr_wo_status < OpgaveStatusTypes.Afsluttet)
                                    {
                                        bool mismatch = false;

                                        int wo_no = CurrentWo_TmpHeader.BilagsNr;
                                        int current_id = CurrentWo_TmpHeader.Id;

                                        bool bool_temp;
                                        bool is_sync_to_mobil;
                                        bool sync_to_mobil;

                                        if (CurrentWo_TmpHeader.sync_to_mobil.HasValue) bool.TryParse(CurrentWo_TmpHeader.sync_to_mobil.ToString(), out bool_temp); else bool_temp = false;
                                        sync_to_mobil = bool_temp;

                                        if (CurrentWo_TmpHeader.is_sync_to_mobil.HasValue) bool.TryParse(CurrentWo_TmpHeader.is_sync_to_mobil.ToString(), out bool_temp); else bool_temp = false;
                                        is_sync_to_mobil = bool_temp;

                                        string searchpattern = "SBS_" + wo_no.ToString() + "-*.txt";
                                        string lockedsearchpattern = "locked_SBS_" + wo_no.ToString() + "-*.txt";

                                        //- check Locked
                                        if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\"))
                                        {
                                            if (!landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\", lockedsearchpattern))
                                            {
                                                mismatch = true;
                                                MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+."
                                                + "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                "\n\nBemærk: Hvis problemet fortsætter" +
                                                "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                "\nellers kontakt din Landaro Business+ administrator og" +
                                                "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }

                                        //- check Processing
                                        if (!mismatch)
                                        {
                                            if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                            {
                                                if (!landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", searchpattern))
                                                {
                                                    mismatch = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+."
                                                    + "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\nBemærk: Hvis problemet fortsætter" +
                                                    "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\nellers kontakt din Landaro Business+ administrator og" +
                                                    "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                        }

                                        //- check Landaro2Reeft folder
                                        if (!mismatch)
                                        {
                                            if (Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\"))
                                            {
                                                if (!landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", searchpattern))
                                                {
                                                    mismatch = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\nBilag " + wo_no.ToString() + " mangler indlæsning fra Reeft til Landaro Business+."
                                                    + "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\nBemærk: Hvis problemet fortsætter" +
                                                    "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\nellers kontakt din Landaro Business+ administrator og" +
                                                    "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                        }

                                        //- fix new wp
                                        if (!mismatch)
                                        {
                                            if (!is_sync_to_mobil)
                                            {
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    if (send_to_reeft_optimized(mobile_work_order_action.ADDNEW, false, true))
                                                    {

                                                    }
                                                }
                                                else
                                                {
                                                    if (send_to_reeft(null, null, mobile_work_order_action.ADDNEW, false, true))
                                                    {

                                                    }
                                                }
                                            }
                                            else if (is_sync_to_mobil)
                                            {
                                                if (workorder_settings.update_wo_mobile_by_save)
                                                {
                                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        // Whether the update shows a message is driven by
                                                        // update_wo_mobile_by_save_message in this band. The
                                                        // lower band passes true.
                                                        if (send_to_reeft_optimized(mobile_work_order_action.UPDATE, false, workorder_settings.update_wo_mobile_by_save_message))
                                                        {

                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (send_to_reeft(null, null, mobile_work_order_action.UPDATE, false, workorder_settings.update_wo_mobile_by_save_message))
                                                        {

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    #endregion
                                }
                            }
                        }

                        error_step = "error_step: 10";
                    }
                    else Success = false;

                    error_step = "error_step: 11";
                    // Success is false only when validation failed. Then the lines grid and tabs
                    // stay as they are so the user can correct the order. An exception also skips
                    // this reset.
                    if (Success)
                    {
                        this.grid_lines.Enabled = false;
                        this.grid_lines.ActiveRow = null;
                        this.grid_lines.Selected.Rows.Clear();

                        error_step = "error_step: 12";
                        // Return to the first tab and disable the others, since they need a loaded
                        // order.
                        if (this.mcTab.SelectedTab.Index != 0)
                        {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                        }

                        error_step = "error_step: 13";
                        this.mcTab.Tabs[0].Enabled = true;
                        this.mcTab.Tabs[1].Enabled = false;
                        this.mcTab.Tabs[2].Enabled = false;
                        this.mcTab.Tabs[3].Enabled = false;
                        this.mcTab.Tabs[4].Enabled = false;

                        error_step = "error_step: 14";
                        if (this.tcThisBilag.SelectedTab.Index != 0)
                        {
                            this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                            this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                        }

                        error_step = "error_step: 15";
                        setcontrols(false);

                        error_step = "error_step: 16";
                    }

                    error_step = "error_step: 17";
                }
                catch (Exception ex)
                {
                    // The message names the failing step. The log also gets the caller tag and the
                    // pending change counts.
                    MessageBoxLandaroUtil.Show("Error Exception", "Forkert input! " + error_step + ", se detaljer nedenfor!\n\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The timestamp has "/", spaces and ":" removed so it can be part of a file
                    // name.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs unload_wo (#FULL)", ex,
                        get_error_detail(error_step + Environment.NewLine + "CameFrom: " + CameFrom + Environment.NewLine + "ContextAddedCount: " + contextAddedCount + Environment.NewLine
                        + "ContextModifiedCount: " + contextModifiedCount));
                }
            }
        }

        /// <summary>
        /// Reloads wo_HeaderList and binds it to the list grid. An order-number search takes
        /// precedence over a customer filter. With neither set, all orders are loaded, limited to
        /// the active company unless the employee covers all departments.
        /// </summary>
        private void get_wo_listview(bool with_refresh)
        {
            try
            {
                #region Optimized

                if (string.IsNullOrEmpty(_debitor_no) && find_WO_no == 0)
                {
                    // With all departments, the list keeps the order BuildWorkOrder_HeaderList
                    // returns and is not restricted to the active company.
                    if (current_employee.all_departments) 
                        wo_HeaderList = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();
                    else 
                        wo_HeaderList = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                            .Where(wo =>
                            current_employee.departments.Any(c => c == c) &&
                            wo.Company == GlobalVar.ActiveId)
                            .OrderBy(ob => ob.OpgPlanStartDate)
                            .ThenByDescending(ob => ob.BilagsNr).ToList();
                }
                else
                {
                    // Filtered searches sort newest planned start first, then highest BilagsNr.
                    if (find_WO_no > 0) 
                        wo_HeaderList = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                            .Where(wo =>
                            wo.Company == GlobalVar.ActiveId &&
                            wo.BilagsNr == find_WO_no)
                            .OrderByDescending(ob => ob.OpgPlanStartDate)
                            .ThenByDescending(ob => ob.BilagsNr).ToList();
                    else 
                        wo_HeaderList = Landaro.Utilities.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                            .Where(wo =>
                            wo.Company == GlobalVar.ActiveId &&
                            wo.FakKundeNr == _debitor_no)
                            .OrderByDescending(ob => ob.OpgPlanStartDate)
                            .ThenByDescending(ob => ob.BilagsNr).ToList();
                }

                #endregion 
                if (wo_HeaderList.Count == 0) wo_HeaderList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();

                // The tree view needs a non-empty list. An empty list falls through to the flat
                // binding below.
                if (this.GridViewStyle == ViewStyle.MultiBand && wo_HeaderList.Count != 0)
                {
                    #region TreeView

                    DataSet ds = new DataSet("Work orders");
                    //Configure DataTables
                    ds.Tables.Add(LINQToDataTable(wo_HeaderList.Where(w => w.ParentId == 0)));
                    ds.Tables[0].TableName = "Arbejdsordre niveau 1";
                    ds.Tables.Add(LINQToDataTable(wo_HeaderList));
                    ds.Tables.Add(LINQToDataTable(wo_HeaderList));

                    //Add Child parent relationship on DataSet
                    if (ds.Tables[0].Columns.Contains("Id") &&
                        ds.Tables[1].Columns.Contains("ParentId"))
                    {
                        // createConstraints is false, so a ParentId with no matching Id does not
                        // throw. The row just appears under no parent.
                        DataRelation rel = new DataRelation("Arbejdsordre niveau 2",
                           ds.Tables[0].Columns["Id"],
                           ds.Tables[1].Columns["ParentId"], false);
                        ds.Relations.Add(rel);
                    }
                    if (ds.Tables[1].Columns.Contains("Id") &&
                        ds.Tables[2].Columns.Contains("ParentId"))
                    {
                        DataRelation rel = new DataRelation("Arbejdsordre niveau 3",
                           ds.Tables[1].Columns["Id"],
                           ds.Tables[2].Columns["ParentId"], false);
                        ds.Relations.Add(rel);
                    }
                    //setup datasource of grid
                    this.grid_list.DataSource = ds;
                    #endregion
                }
                else if (this.GridViewStyle == ViewStyle.SingleBand || wo_HeaderList.Count == 0)
                {
                    // ToList binds a copy, so later changes to wo_HeaderList's membership are not
                    // reflected until the next reload.
                    this.grid_list.SetDataBinding(wo_HeaderList.ToList(), "");
                }
            }
            catch (Exception ex) 
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs get_wo_listview (#FULL)", ex,
                    get_error_detail(""));
            }
        }

        /// <summary>
        /// Turns a sequence into a DataTable with one column per public property. Columns come from
        /// the runtime type of the first element, so all elements must share that type's
        /// properties. A null or empty sequence gives an empty table with no columns. On error the
        /// exception is logged and the rows built so far are returned.
        /// </summary>
        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();
            try
            {
                // column names 
                System.Reflection.PropertyInfo[] oProps = null;

                if (varlist == null) return dtReturn;

                foreach (T rec in varlist)
                {
                    //Use reflection to get property names, to create table, Only first time, others will follow
                    if (oProps == null)
                    {
                        oProps = rec.GetType().GetProperties();
                        foreach (System.Reflection.PropertyInfo pi in oProps)
                        {
                            Type colType = pi.PropertyType;

                            // DataColumn does not accept Nullable<T>, so a nullable property
                            // becomes a column of its underlying type, for example int? becomes
                            // int.
                            if (colType.IsGenericType
                                    && (colType.GetGenericTypeDefinition()
                                    == typeof(Nullable<>)))
                            {
                                colType = colType.GetGenericArguments()[0];
                            }

                            dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                        }
                    }

                    DataRow dr = dtReturn.NewRow();

                    foreach (System.Reflection.PropertyInfo pi in oProps)
                    {
                        // Null property values are stored as DBNull.Value, which a DataRow
                        // requires for missing values.
                        dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue(rec, null);
                    }

                    dtReturn.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs LINQToDataTable (#FULL)", ex,
                    get_error_detail(""));
            }
            return dtReturn;
        }
    }
}
