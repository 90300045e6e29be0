/*
 * Ends editing of the current work order and rebuilds the order list the form shows. unload_wo
 * first validates the invoice lines. If they pass, it stamps the header, rebuilds the planned
 * start and end from the date and time editors, clears the order's lock, saves WorkOrdersContext,
 * optionally pushes the order to the configured mobile provider, and switches the form back to its
 * list tab. get_wo_listview fills wo_HeaderList by customer number, order number or the user's
 * departments, and binds it to grid_list as a three-level DataSet or a flat list. unload_wo
 * searches wo_HeaderList for the matching entry, so that list must be non-null before unloading,
 * and each method logs its own exceptions without rethrowing.
 */
namespace Landaro.Shared_forms {
    using System;
    using System.Linq;
    using System.Data;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data.Entity;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinPrintPreviewDialog;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinSchedule;
    using LandaroUtil = Landaro.Utilities;
    using Landaro.EDI;
    using EntityState = System.Data.Entity.EntityState;

    /// <summary>
    /// work_order_2021 Class
    /// </summary>
    public partial class work_order_2021 : Form {
        /// <summary>
        /// Validate set to false skips the invoice-line check, so the header is always saved.
        /// CameFrom is used only in the error log, to show which caller triggered a failing unload.
        /// </summary>
        private void unload_wo(bool Validate, string CameFrom) {
            // With no header loaded the method does nothing at all, not even the control reset at
            // the end.
            if (CurrentWo_TmpHeader != null) {                
                // error_step is a breadcrumb that is overwritten before each stage, so the catch
                // block can log the last stage reached before an exception.
                string error_step = "error_step: 1";
                // Both counters are declared outside the try so the catch block can still report
                // them; they stay 0 if the failure happens before the change tracker is read.
                int _contextAddedCount = 0;
                int _contextModifiedCount = 0;
                try {
                    bool _ok = true;
                    // Runs before validation, so the employees are cleared even when the invoice
                    // lines fail and the form stays in edit mode.
                    this.ClearEmployees();

                    error_step = "error_step: 2";
                    bool _invoice_lines_ok = true;
                    if (Validate) {
                        // When this returns false, the else branch at the end sets _ok to false.
                        // Nothing is saved, the lock stays set, and the list-mode reset below is
                        // skipped.
                        _invoice_lines_ok = this.Validate_InvoiceLines(true, true);
                    }
                    error_step = "error_step: 3";
                    if (_invoice_lines_ok) {
                        error_step = "error_step: 4";
                        // The title is defaulted only when mobile sync is ticked, mobile sync is
                        // enabled for the company and a provider is named. It is set here, before
                        // the save, so the customer name is stored as the title.
                        if (this.checkbox_sync_to_mobil.Checked) {
                            if (Landaro.Parameters.company_settings.mobil_app_status) {
                                if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider)) {
                                    if (string.IsNullOrEmpty(this.CurrentWo_TmpHeader.OpgTitle)) {
                                        // Example: an empty OpgTitle on an order for a customer
                                        // named in FakKundeNavn becomes that customer name.
                                        this.CurrentWo_TmpHeader.OpgTitle = this.CurrentWo_TmpHeader.FakKundeNavn;
                                    }
                                }
                            }
                        }
                        error_step = "error_step: 5";
                        pLinjer.Visible = false;

                        error_step = "error_step: 5.1";
                        // Gives the form a new stamp string from UnikFormStamp on every unload,
                        // replacing whatever Tag held before.
                        this.Tag = LandaroUtil.tools.UnikFormStamp().ToString();

                        error_step = "error_step: 5.2";
                        mcTab.Focus();

                        // Passes two pipe-separated lists of tool keys, one holding list actions
                        // such as add and refresh, the other editing actions such as book and
                        // print, to switch the toolbar between the two modes.
                        Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere", this.ultraToolbarsManager1);

                        error_step = "error_step: 5.3";
                        // The modification time and user are set before the save so they are
                        // written with the rest of the header.
                        CurrentWo_TmpHeader.m_date = DateTime.Now;
                        error_step = "error_step: 5.4";
                        CurrentWo_TmpHeader.m_by = LandaroUtil.GlobalVar._CurrentUserId;
                        error_step = "error_step: 5.5";
                        // Each date defaults to today at midnight and each time to zero when its
                        // editor holds no date. An empty start therefore becomes 00:00 today.
                        DateTime wStartDate = DateTime.Now.Date;
                        if (LandaroUtil.tools.IsDate(Cb_planned_start_date.Value)) {
                            // If IsDate accepts a value that TryParse cannot read, TryParse leaves
                            // wStartDate at DateTime.MinValue rather than today.
                            DateTime.TryParse(Cb_planned_start_date.Value.ToString(), out wStartDate);
                        }
                        TimeSpan wStartTime = new TimeSpan();
                        if (LandaroUtil.tools.IsDate(Cb_planned_start_time.Value)) {
                            // Only the time of day is taken from the time editor; its date part is
                            // ignored.
                            wStartTime = ((DateTime)Cb_planned_start_time.Value).TimeOfDay;
                        }
                        DateTime wEndDate = DateTime.Now.Date;
                        if (LandaroUtil.tools.IsDate(Cb_planned_end_date.Value)) {
                            DateTime.TryParse(Cb_planned_end_date.Value.ToString(), out wEndDate);
                        }
                        TimeSpan wEndTime = new TimeSpan();                        
                        if (LandaroUtil.tools.IsDate(Cb_planned_end_time.Value)) {
                            wEndTime = ((DateTime)Cb_planned_end_time.Value).TimeOfDay;
                        }
                        if (wEndDate < wStartDate) {
                            wEndDate = wStartDate.AddHours(1);
                        }
                        // Example: a start date with 08:30 in the time editor gives 08:30 on that
                        // day. An empty time editor gives midnight.
                        CurrentWo_TmpHeader.OpgPlanStartDate = ((DateTime)wStartDate.Date.Add(wStartTime));
                        CurrentWo_TmpHeader.OpgPlanSlutDate = ((DateTime)wEndDate.Date.Add(wEndTime));

                        error_step = "error_step: 6";
                        // Clears the lock on the in-memory list entry too, so the list shows the
                        // order as unlocked without a reload. If no entry has this Id, only the
                        // header is changed.
                        LandaroUtil.Enities.WorkOrderEnities.WorkOrder_HeaderList _order = wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).FirstOrDefault();
                        if (_order != null) {
                            _order.Locked = false;
                            _order.LockedBy = "";
                        }
                        error_step = "error_step: 7";
                        // The header's lock is cleared before the save, so the unlocked state is
                        // stored with the other changes.
                        this.CurrentWo_TmpHeader.Locked = false;
                        this.CurrentWo_TmpHeader.LockedBy = "";

                        error_step = "error_step: 7.1";
                        // The added and modified entry counts are taken just before the save, so
                        // they describe the pending work that the log reports if
                        // SaveWorkOrderContext throws.
                        var _entries1 = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                        error_step = "error_step: 7.2";
                        var _entries2 = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
                        error_step = "error_step: 7.3";
                        _contextAddedCount = _entries1.Count();
                        error_step = "error_step: 7.4";
                        _contextModifiedCount = _entries2.Count();
                        error_step = "error_step: 7.5";
                        // Everything after this point, including the mobile push and the control
                        // reset, runs on the saved state. An exception here skips all of it and
                        // goes straight to the log.
                        SaveWorkOrderContext();
                        error_step = "error_step: 8";
                        if (ultraDesktopAlert1.HasOpenWindows) {
                            ultraDesktopAlert1.CloseAll();
                        }
                        error_step = "error_step: 9";
                        // These are the same three conditions as before the save; after them the
                        // provider name chooses which push runs. Any other provider name sends
                        // nothing.
                        if (this.checkbox_sync_to_mobil.Checked) {
                            if (Landaro.Parameters.company_settings.mobil_app_status) {
                                if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider)) {
                                    // The provider setting is compared in lower case, so its
                                    // casing in the settings does not matter.
                                    if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") {
                                        string _apacta_id = "";
                                        _apacta_id = this.CurrentWo_TmpHeader.mobil_id;
                                        if (this.CurrentWo_TmpHeader.Id > 0) {
                                            // add_upd_project gets the current mobile id by ref
                                            // and may replace it. It runs only when the header has
                                            // a positive Id, which a newly added order can have
                                            // once the save above has run.
                                            Landaro.ThirdParty.Apacta.runs.add_upd_project(ref _apacta_id, CurrentWo_TmpHeader.Id, Landaro.Parameters.company_settings.mobil_app_data_03);
                                        }
                                        // The id is written back after SaveWorkOrderContext, so
                                        // this method does not store a changed mobile id itself. A
                                        // header whose Id is not positive keeps its mobil_id
                                        // unchanged.
                                        this.CurrentWo_TmpHeader.mobil_id = _apacta_id;
                                    } else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft") {
                                        int status = 0;
                                        LandaroUtil.OpgaveStatusTypes wo_status_enum = LandaroUtil.OpgaveStatusTypes.Open;
                                        wo_status_enum = LandaroUtil.OpgaveStatusTypes.Open;
                                        int wo_status_add = 0;
                                        LandaroUtil.OpgaveStatusTypes wo_status_add_enum = LandaroUtil.OpgaveStatusTypes.Open;
                                        wo_status_add_enum = LandaroUtil.OpgaveStatusTypes.Open;
                                        // A status that does not parse leaves status at 0. Since 0
                                        // passes the >= 0 test, wo_status_enum becomes the enum
                                        // value 0, not the Open set above.
                                        int.TryParse(Convert.ToString(this.Cb_wo_status.Value), out status);
                                        if (status >= 0) {
                                            wo_status_enum = (LandaroUtil.OpgaveStatusTypes)status;
                                        }
                                        // The settings threshold splits statuses into two pushes.
                                        // Statuses up to and including it are sent with false as
                                        // the second argument, and statuses above it but below
                                        // Finish are sent with true. Statuses at or above Finish
                                        // are not sent at all.
                                        wo_status_add = Landaro.Parameters.workorder_settings.wo_reeft_send_status_less_than_or_equal_to;
                                        wo_status_add_enum = (LandaroUtil.OpgaveStatusTypes)wo_status_add;
                                        // Example: with a threshold of 2, status 1 takes this
                                        // branch. Status 3 takes the next branch if Finish is
                                        // above 3.
                                        if (wo_status_enum <= wo_status_add_enum) {
                                            bool _is_wo_processing = false;
                                            //Bilags nr = identificering af arbejdsordrer
                                            int _wo_bilags_nr = 0;
                                            int _wo_id = 0;
                                            bool _sync_to_mobil = false;
                                            bool _is_sync_to_mobil = false;
                                            // The order is identified by BilagsNr, not Id, because
                                            // the pending-file names are built from that number.
                                            _wo_bilags_nr = CurrentWo_TmpHeader.BilagsNr;
                                            _wo_id = CurrentWo_TmpHeader.Id;
                                            // The nullable flags are read through ToString and
                                            // TryParse. A null or unparsable value counts as
                                            // false, so an order with no is_sync_to_mobil value is
                                            // treated as never synced.
                                            if (CurrentWo_TmpHeader.sync_to_mobil != null) bool.TryParse(CurrentWo_TmpHeader.sync_to_mobil.ToString(), out _sync_to_mobil); else { _sync_to_mobil = false; } //synkroniseres til mobil, så status skal opsættes, som sendt til mobil app.
                                            if (CurrentWo_TmpHeader.is_sync_to_mobil != null) bool.TryParse(CurrentWo_TmpHeader.is_sync_to_mobil.ToString(), out _is_sync_to_mobil); else { _is_sync_to_mobil = false; } //er synkroniseret til mobil
                                            // Example: BilagsNr 1042 gives the pattern
                                            // SBS_1042-*.txt, and locked_SBS_1042-*.txt for the
                                            // Locked folder.
                                            string filter_sbs_file = "SBS_" + _wo_bilags_nr.ToString() + "-*.txt";
                                            string filter_sbs_locked_file = "locked_SBS_" + _wo_bilags_nr.ToString() + "-*.txt";
                                            // The three folder checks run in order: Locked,
                                            // Processing, then the base folder. The first folder
                                            // that holds a matching file shows the warning and
                                            // sets _is_wo_processing. That skips the remaining
                                            // checks and blocks the push, so the user sees at most
                                            // one warning.
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\")) {
                                                // A folder that does not exist counts as having no
                                                // pending files. Only a non-empty match sets the
                                                // flag.
                                                if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\", filter_sbs_locked_file)) {
                                                    _is_wo_processing = true;
                                                    // The message is informational. After OK the order
                                                    // stays saved and unlocked, but it is not pushed; it
                                                    // can be pushed on a later unload.
                                                    LandaroUtil.MessageBoxLandaroUtil.Show(
                                                        "Advarsel udlæsning!",
                                                        "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                        "\nBilag " + _wo_bilags_nr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                        "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                        "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                        "\n\nBemærk: Hvis problemet fortsætter" +
                                                        "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                        "\nellers kontakt din Landaro Business+ administrator og" +
                                                        "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            if (!_is_wo_processing) {
                                                // The Processing and base folders are searched with
                                                // the plain SBS_ pattern. Only the Locked folder
                                                // uses the locked_ prefix.
                                                if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\")) {
                                                    if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", filter_sbs_file)) {
                                                        _is_wo_processing = true;
                                                        LandaroUtil.MessageBoxLandaroUtil.Show(
                                                            "Advarsel udlæsning!",
                                                            "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                            "\nBilag " + _wo_bilags_nr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                            "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                            "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                            "\n\nBemærk: Hvis problemet fortsætter" +
                                                            "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                            "\nellers kontakt din Landaro Business+ administrator og" +
                                                            "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            if (!_is_wo_processing) {
                                                // The base folder is the configured path with a
                                                // trailing backslash. Subfolders are passed to
                                                // IsDirectoryEmpty as separate paths.
                                                if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\")) {
                                                    if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", filter_sbs_file)) {
                                                        _is_wo_processing = true;
                                                        LandaroUtil.MessageBoxLandaroUtil.Show(
                                                            "Advarsel udlæsning!",
                                                            "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                            "\nBilag " + _wo_bilags_nr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                            "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                            "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                            "\n\nBemærk: Hvis problemet fortsætter" +
                                                            "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                            "\nellers kontakt din Landaro Business+ administrator og" +
                                                            "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            // A never-synced order is created on the mobile side.
                                            // An already-synced order is updated only when
                                            // update_wo_mobile_by_save is set; otherwise nothing
                                            // is sent.
                                            if (!_is_wo_processing) {     
                                                if (!_is_sync_to_mobil) {
                                                    //Ingen synkroninger er sket, først skal det gøres.
                                                    if (LandaroUtil.GlobalVar._CurrentUser.ToUpper() == "ADMIN" && Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) {
                                                        // The ADMIN user, when MasterStatus is set, goes
                                                        // through send_to_reeft_optimized; every other user
                                                        // goes through send_to_reeft with two null
                                                        // arguments. In both cases the bool result is
                                                        // ignored.
                                                        if (this.send_to_reeft_optimized(LandaroUtil.mobile_work_order_action.CreateNew, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                            //sendt..
                                                        }
                                                    } else {
                                                        // In this branch the fourth argument is false; the
                                                        // branch for statuses between the threshold and
                                                        // Finish passes true instead.
                                                        if (this.send_to_reeft(null, null, LandaroUtil.mobile_work_order_action.CreateNew , false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                            //sendt..
                                                        }
                                                    }
                                                } else if (_is_sync_to_mobil) {
                                                    //Der er synkroniseret arbejdsordre til mobil app, den allerede er sendt, men der er også sket opdateringer i arbejdsordren, så den skal sendes igen.
                                                    if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save) {
                                                        // Here the action is UpdateWo, because the order has
                                                        // already reached the mobile side.
                                                        if (LandaroUtil.GlobalVar._CurrentUser.ToUpper() == "ADMIN" && Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) {
                                                            if (this.send_to_reeft_optimized(LandaroUtil.mobile_work_order_action.UpdateWo, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                                //sendt...
                                                            }
                                                        } else {   
                                                            if (this.send_to_reeft(null, null, LandaroUtil.mobile_work_order_action.UpdateWo, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                                //sendt...
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        } else if (wo_status_enum > wo_status_add_enum && wo_status_enum < LandaroUtil.OpgaveStatusTypes.Finish) {
                                            // This branch repeats the pending-file checks and the
                                            // create-or-update choice for statuses above the
                                            // threshold but below Finish. It differs only in
                                            // passing true as the status argument to the send
                                            // calls.
                                            bool _is_wo_processing = false;
                                            int _wo_bilags_nr = 0;
                                            int _wo_id = 0;
                                            bool _sync_to_mobil = false;
                                            bool _is_sync_to_mobil = false;
                                            _wo_bilags_nr = CurrentWo_TmpHeader.BilagsNr;
                                            _wo_id = CurrentWo_TmpHeader.Id;
                                            if (CurrentWo_TmpHeader.sync_to_mobil != null) bool.TryParse(CurrentWo_TmpHeader.sync_to_mobil.ToString(), out _sync_to_mobil); else { _sync_to_mobil = false; } //synkroniseres til mobil, så status skal opsættes, som sendt til mobil app.
                                            if (CurrentWo_TmpHeader.is_sync_to_mobil != null) bool.TryParse(CurrentWo_TmpHeader.is_sync_to_mobil.ToString(), out _is_sync_to_mobil); else { _is_sync_to_mobil = false; } //er synkroniseret til mobil
                                            string filter_sbs_file = "SBS_" + _wo_bilags_nr.ToString() + "-*.txt";
                                            string filter_sbs_locked_file = "locked_SBS_" + _wo_bilags_nr.ToString() + "-*.txt";
                                            // The check order is the same as above: Locked with
                                            // the locked_ pattern, then Processing, then the base
                                            // folder. The first match blocks the push.
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\")) {
                                                if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\", filter_sbs_locked_file)) {
                                                    _is_wo_processing = true;
                                                    LandaroUtil.MessageBoxLandaroUtil.Show(
                                                        "Advarsel udlæsning!",
                                                        "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                        "\nBilag " + _wo_bilags_nr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                        "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                        "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                        "\n\nBemærk: Hvis problemet fortsætter" +
                                                        "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                        "\nellers kontakt din Landaro Business+ administrator og" +
                                                        "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            if (!_is_wo_processing) {
                                                if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\")) {
                                                    if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", filter_sbs_file)) {
                                                        _is_wo_processing = true;
                                                        LandaroUtil.MessageBoxLandaroUtil.Show(
                                                            "Advarsel udlæsning!",
                                                            "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                            "\nBilag " + _wo_bilags_nr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                            "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                            "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                            "\n\nBemærk: Hvis problemet fortsætter" +
                                                            "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                            "\nellers kontakt din Landaro Business+ administrator og" +
                                                            "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            if (!_is_wo_processing) {
                                                if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\")) {
                                                    if (!Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", filter_sbs_file)) {
                                                        _is_wo_processing = true;
                                                        LandaroUtil.MessageBoxLandaroUtil.Show(
                                                            "Advarsel udlæsning!",
                                                            "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                            "\nBilag " + _wo_bilags_nr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                            "\nLandaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                            "\n\nHandling: Vent et øjeblik, for at prøve igen!" +
                                                            "\n\nBemærk: Hvis problemet fortsætter" +
                                                            "\nTjek om Landaro2Reeft synkronicering er startet!." +
                                                            "\nellers kontakt din Landaro Business+ administrator og" +
                                                            "\noplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            // As in the lower-status branch, CreateNew is used
                                            // when is_sync_to_mobil is false, and UpdateWo only
                                            // when it is true and update_wo_mobile_by_save is set.
                                            if (!_is_wo_processing) {
                                                if (!_is_sync_to_mobil) {
                                                    //Ingen synkroninger er sket, først skal det gøres.
                                                    if (LandaroUtil.GlobalVar._CurrentUser.ToUpper() == "ADMIN" && Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) {
                                                        // This is the same ADMIN and MasterStatus split as
                                                        // above, with true as the second argument.
                                                        if (this.send_to_reeft_optimized(LandaroUtil.mobile_work_order_action.CreateNew, true, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                            //sendt..
                                                        }
                                                    } else {
                                                        if (this.send_to_reeft(null, null, LandaroUtil.mobile_work_order_action.CreateNew, true, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                            //sendt..
                                                        }
                                                    }
                                                } else if (_is_sync_to_mobil) {
                                                    //Der er synkroniseret arbejdsordre til mobil app, den allerede er sendt, men der er også sket opdateringer i arbejdsordren, så den skal sendes igen.
                                                    if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save) {
                                                        // The update_wo_mobile_by_save setting gates updates
                                                        // in both status branches alike.
                                                        if (LandaroUtil.GlobalVar._CurrentUser.ToUpper() == "ADMIN" && Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) {
                                                            // Returns a bool that is ignored; a failed send does
                                                            // not undo the save or stop the form from switching
                                                            // to list mode.
                                                            if (this.send_to_reeft_optimized(LandaroUtil.mobile_work_order_action.UpdateWo, true, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                                //sendt...
                                                            }
                                                        } else {
                                                            if (this.send_to_reeft(null, null, LandaroUtil.mobile_work_order_action.UpdateWo, true, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message)) {
                                                                //sendt...
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        error_step = "error_step: 10";
                    }
                    else { _ok = false; }
                    error_step = "error_step: 11";
                    // _ok is false only when invoice-line validation failed. In that case the
                    // grid, tabs and controls stay in edit mode so the user can correct the lines.
                    if (_ok) {
                        /*
                         * Deaktiverer linjer
                         */
                        grid_lines.Enabled = false;
                        
                        /*
                         * Vælg header.
                         */
                        grid_lines.ActiveRow = null;
                        // Clearing the active row and the selection leaves no line targeted by
                        // editing actions once the grid is disabled.
                        grid_lines.Selected.Rows.Clear();
                        error_step = "error_step: 12";
                        // The tab is switched only if it is not already the first, so an unload
                        // from the list tab does not change the selection again.
                        if (mcTab.SelectedTab.Index != 0) {
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                        }
                        error_step = "error_step: 13";
                        // Only the list tab stays enabled. The other four tabs depend on a loaded
                        // order and are re-enabled elsewhere when an order is opened.
                        mcTab.Tabs[0].Enabled = true; //liste
                        mcTab.Tabs[1].Enabled = false; //send
                        mcTab.Tabs[2].Enabled = false; //prepared to contact
                        mcTab.Tabs[3].Enabled = false; //notater
                        mcTab.Tabs[4].Enabled = false; //historik
                        error_step = "error_step: 14";
                        // The inner tab control is also reset to its first page, so the next order
                        // opens on that page.
                        if (tcThisBilag.SelectedTab.Index != 0) {
                            tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }
                        error_step = "error_step: 15";
                        // setcontrols(false) is the last step of the list-mode reset, after the
                        // tabs are set.
                        setcontrols(false);
                        error_step = "error_step: 16";                        
                    }
                    error_step = "error_step: 17";
                } catch (Exception ex) {
                    // The log entry's second argument is the current time with slashes, spaces and
                    // colons replaced or removed. The detail text joins the last breadcrumb,
                    // CameFrom and the two change-tracker counts. The exception is not rethrown,
                    // so the caller cannot tell that the unload failed.
                    LandaroUtil.Log_files.Error_log_email("TryCatch"
                        , DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "work_order_2021.cs unload_wo (#FULL)"
                        , ex
                        , get_error_detail(error_step
                            + System.Environment.NewLine + "CameFrom: " + CameFrom
                            + System.Environment.NewLine + "ContextAddedCount: " + _contextAddedCount.ToString()
                            + System.Environment.NewLine + "ContextModifiedCount: " + _contextModifiedCount.ToString())
                        );
                }
            }
        }

        /// <summary>
        /// Rebuilds wo_HeaderList from a fresh BuildWorkOrder_HeaderList on every call and rebinds
        /// grid_list. with_refresh does not affect anything in this method.
        /// </summary>
        private void get_wo_listview(bool with_refresh) {
            try {
                // With no customer and no order number, all orders are listed. Users limited to
                // their departments get only those departments' orders in the active company.
                if (string.IsNullOrEmpty(this._debitor_no) && find_WO_no == 0) {
                    // Users with all_departments get the list exactly as BuildWorkOrder_HeaderList
                    // returns it, with no company filter or sort applied here.
                    if (Landaro.Parameters.current_employee.all_departments) {
                        wo_HeaderList = LandaroUtil.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList();
                    } else {
                        // In this branch the plan date sorts ascending and the order number
                        // descending. The two search branches below sort both descending.
                        wo_HeaderList =
                        (from ob in (
                                        //Brugeren afdeling
                                        from wo in LandaroUtil.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                                        where Landaro.Parameters.current_employee.departments.Contains(wo.department) && wo.Company == Landaro.Utilities.GlobalVar.ActiveId
                                        select wo
                                    )
                            orderby ob.OpgPlanStartDate , ob.BilagsNr descending
                        select ob).ToList();
                    }
                } else {
                    // An order number takes precedence over a customer number; when find_WO_no is
                    // positive, _debitor_no is ignored.
                    if (find_WO_no > 0) {
                        // Matching on BilagsNr within the active company normally yields the one
                        // order asked for, or an empty list if none matches.
                        wo_HeaderList =
                        (from ob in (
                                        from wo in LandaroUtil.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                                        where wo.Company == Landaro.Utilities.GlobalVar.ActiveId && wo.BilagsNr == find_WO_no
                                        select wo
                                    )
                            orderby ob.OpgPlanStartDate descending, ob.BilagsNr descending
                            select ob).ToList();
                    } else {
                        // This branch is reached only when _debitor_no is set and find_WO_no is
                        // not positive. It lists every order in the active company for that
                        // customer.
                        wo_HeaderList =
                        (from ob in (
                                        //Find kunde (debitor-nr)
                                        from wo in LandaroUtil.Enities.WorkOrderEnities.BuildWorkOrder_HeaderList()
                                        where wo.Company == Landaro.Utilities.GlobalVar.ActiveId && wo.FakKundeNr == this._debitor_no
                                        select wo
                                    )
                            orderby ob.OpgPlanStartDate descending, ob.BilagsNr descending
                         select ob).ToList();
                    }
                }

                // An empty result is replaced by a new list instance, so the flat-list branch
                // below binds an empty list rather than the query result.
                if (wo_HeaderList.Count == 0) {
                    wo_HeaderList = new List<LandaroUtil.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
                }
                // The three-level view is built only when there are rows. An empty list always
                // goes to the flat binding, whatever GridViewStyle says.
                if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBandDisplay && wo_HeaderList.Count != 0) {
                    /* Huidige måde at vise på. */
                    DataSet dataSet = new DataSet("Work orders");
                    // Only the orders with ParentId 0 form the top band. The second and third
                    // bands each hold the full list and are narrowed by the relations below.
                    dataSet.Tables.Add(LINQToDataTable(wo_HeaderList.Where(w => w.ParentId == 0)));
                    // Only the first table is renamed here; the names of the second and third
                    // tables come from LINQToDataTable.
                    dataSet.Tables[0].TableName = "Arbejdsordre niveau 1";
                    dataSet.Tables.Add(LINQToDataTable(wo_HeaderList));
                    dataSet.Tables.Add(LINQToDataTable(wo_HeaderList));
                    // The relations are added only when the generated tables contain the key
                    // columns. Without them the grid gets unrelated flat tables.
                    if (dataSet.Tables[0].Columns.Contains("Id") && dataSet.Tables[1].Columns.Contains("ParentId")) {
                        // The false argument creates the relation without constraints, so child
                        // rows whose ParentId matches no Id do not cause an error. Example: an
                        // order with ParentId 7 shows under the top-level order with Id 7.
                        DataRelation rel1 = new DataRelation("Arbejdsordre niveau 2", dataSet.Tables[0].Columns["Id"], dataSet.Tables[1].Columns["ParentId"], false);
                        dataSet.Relations.Add(rel1);
                    }
                    // The third band links each second-level row to its own children, giving a
                    // third nesting level. Deeper levels are not represented.
                    if (dataSet.Tables[1].Columns.Contains("Id") && dataSet.Tables[2].Columns.Contains("ParentId")) {
                        DataRelation rel2 = new DataRelation("Arbejdsordre niveau 3", dataSet.Tables[1].Columns["Id"], dataSet.Tables[2].Columns["ParentId"], false);
                        dataSet.Relations.Add(rel2);
                    }
                    // The whole DataSet is bound, so the grid shows the first table as the root
                    // band and follows the two relations as child bands.
                    grid_list.DataSource = dataSet;
                } else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand || wo_HeaderList.Count == 0) {
                    /* Anden mulighed (den med flat list uden undergrupper) */
                    grid_list.SetDataBinding(wo_HeaderList.ToList(), "");
                }
            }
            catch (Exception e) {
                // Any failure is logged with an empty detail text and not rethrown. The grid then
                // keeps whatever binding it had before the call.
                LandaroUtil.Log_files.Error_log_email("TryCatch",
                    System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order_2021.cs get_wo_listview (#FULL)",
                    e,
                    get_error_detail(""));
            }
        }
    }
}
