/*
 * Closes the work order open in the form and returns the screen to its list state. Outside archive
 * mode it can first validate the invoice lines, then stamps the header with the time and user,
 * clears the lock on both the header and its list entry, and calls submit_changes. After that it
 * can push the order to the configured mobile provider. The screen reset (grid, tabs,
 * setcontrols(false)) runs when validation passed or in archive mode. The shared form state it
 * reads and changes is current_wo_tmp_header, list_work_ordre_tmp, is_archive and the form's
 * controls. Any exception is logged with the last recorded step marker and shown to the user.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;
using System.Data.OleDb;
using System.IO;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using Landaro.ThirdParty.Reeft;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        private void unload_wo(bool Validate)
        {
            // The marker is overwritten before each stage, so the catch block can pass
            // get_error_detail the last stage that was reached. A failure inside the mobile sync
            // region, for example, is reported as step 9.
            string error_step = "error_step: 1";
            try
            {
                // Starts as true so that in archive mode every header, lock and sync step is
                // skipped and only the screen reset at step 11 runs. It becomes false only when
                // validation fails.
                bool _unload = true;
                if (!is_archive)
                {
                    error_step = "error_step: 2";
                    bool validate_ok = true;
                    // When the caller passes false, validation is skipped and the order is treated
                    // as valid. Validate_InvoiceLines is run only when the caller asks for it.
                    if (Validate) validate_ok = Validate_InvoiceLines();

                    error_step = "error_step: 3";
                    if (validate_ok)
                    {
                        #region SYNC TO SERVICE ..(2019_12_04)
                        error_step = "error_step: 4";
                        // A blank title is filled with the customer name only when the sync
                        // checkbox is ticked, the mobile app setting is on and a provider name is
                        // set. This runs before submit_changes, so the filled title is already on
                        // the header when that call is made.
                        if (checkbox_sync_to_mobil.Checked)
                        {
                            if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                            {
                                if (string.IsNullOrEmpty(current_wo_tmp_header.OpgTitle)) current_wo_tmp_header.OpgTitle = current_wo_tmp_header.FakKundeNavn;
                            }
                        }
                        #endregion

                        error_step = "error_step: 5";
                        // Hides the lines panel and gives the form a new unique stamp in Tag
                        // before the toolbar is switched back to list mode.
                        pLinjer.Visible = false;
                        this.Tag = tools.UnikFormStamp().ToString();

                        mcTab.Focus(); // fjerner Underconstruction : ..(Font & grid crash)
                        // Passes two pipe-separated key lists to the toolbar helper. The first
                        // holds list-level tools such as add, refresh and exitform. The second
                        // holds tools that act on an open order, such as book, print draft and
                        // arkivere.
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

                        // The modified time and user are set on the in-memory header, so they are
                        // included in the submit_changes call below.
                        current_wo_tmp_header.m_date = System.DateTime.Now;
                        current_wo_tmp_header.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                        
                        #region UNLOCK
                        error_step = "error_step: 6";
                        // FirstOrDefault returns null when the order isn't in the loaded list,
                        // which is why the unlock is guarded. Clearing the flag on the list entry
                        // as well as on the header lets the list show the order as unlocked
                        // without a reload.
                        Work_order_tmp_list wo_to_unlock = list_work_ordre_tmp.Where(wo => wo.Id == current_wo_tmp_header.Id).FirstOrDefault();
                        if (wo_to_unlock != null)
                        {
                            wo_to_unlock.Locked = false;
                            wo_to_unlock.LockedBy = "";
                        }
                        error_step = "error_step: 7";
                        current_wo_tmp_header.Locked = false;
                        current_wo_tmp_header.LockedBy = "";
                        // Submits only after both the stamp and the unlock are on the header.
                        // Every later step in this method changes in-memory state or calls the
                        // provider, and none of them submits again.
                        submit_changes(wo_detail);
                        #endregion

                        error_step = "error_step: 8";
                        // Closes any desktop alert windows still open from the order before the
                        // mobile sync messages can appear.
                        if (ultraDesktopAlert1.HasOpenWindows) ultraDesktopAlert1.CloseAll();

                        #region SENDING TIL Work order MOBIL..(2019_12_04)
                        error_step = "error_step: 9";
                        // Repeats the same three gates as the title step: the checkbox, the app
                        // status setting and a non-empty provider name. If any one fails, nothing
                        // is sent.
                        if (checkbox_sync_to_mobil.Checked)
                        {
                            if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                            {
                                // The provider name is lower-cased before it is compared, so
                                // letter case in the setting doesn't matter. A provider name that
                                // matches neither branch sends nothing.
                                if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    string mobil_id = "";
                                    mobil_id = current_wo_tmp_header.mobil_id;
                                    // mobil_id is passed by ref so the call can hand back an id,
                                    // and that id is written back to the header. An order whose Id
                                    // is 0 or less makes no call and keeps its current mobil_id.
                                    // The written-back id is not submitted by this method.
                                    if (current_wo_tmp_header.Id > 0) Landaro.ThirdParty.Apacta.runs.add_upd_project(ref mobil_id, current_wo_tmp_header.Id, Landaro.Parameters.company_settings.mobil_app_data_03);
                                    current_wo_tmp_header.mobil_id = mobil_id;
                                }
                                else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                                {

                                    // Both status values default to enum value 0. The current
                                    // status stays 0 when nothing is selected in the combo, where
                                    // SelectedIndex is -1.
                                    int send_reeft_current_status_index = 0;
                                    OpgaveStatusTypes send_reeft_current_status_type;
                                    send_reeft_current_status_type = new OpgaveStatusTypes();
                                    int send_reeft_max_status_index = 0;
                                    OpgaveStatusTypes send_reeft_max_status_type;
                                    send_reeft_max_status_type = new OpgaveStatusTypes();
                                    if (!(Cb_wo_status.SelectedIndex < 0))
                                    {
                                        // The combo's position is cast straight to
                                        // OpgaveStatusTypes, so the item order in Cb_wo_status
                                        // must match the enum's numbering.
                                        send_reeft_current_status_index = (int)Cb_wo_status.SelectedIndex;
                                        send_reeft_current_status_type = (OpgaveStatusTypes)send_reeft_current_status_index;
                                    }
                                    // The configured limit is cast the same way. With a limit of
                                    // 2, a selected status of 0, 1 or 2 takes this first branch. A
                                    // status of 3 or 4 takes the second branch, and a status of 5
                                    // or more sends nothing.
                                    send_reeft_max_status_index = Landaro.Parameters.workorder_settings.wo_reeft_send_status_less_than_or_equal_to;
                                    send_reeft_max_status_type = (OpgaveStatusTypes)send_reeft_max_status_index;
                                    if (send_reeft_current_status_type <= send_reeft_max_status_type)
                                    {
                                        // wo_bilagsnr feeds the file patterns, and the two flags
                                        // are read from the header.
                                        bool reeft_inbox_and_send_folder_wait = false;
                                        int wo_bilagsnr;
                                        int wo_id;
                                        bool is_new_wo_to_reeft = false;
                                        bool is_wo_imported_to_landaro = false;
                                        wo_bilagsnr = current_wo_tmp_header.BilagsNr;
                                        wo_id = current_wo_tmp_header.Id;
                                        // Each nullable header flag is turned to text and parsed.
                                        // A null value, or text that doesn't parse as a boolean,
                                        // leaves the flag false, and false is then taken to mean
                                        // the order has not been imported.
                                        if (current_wo_tmp_header.sync_to_mobil != null) bool.TryParse(current_wo_tmp_header.sync_to_mobil.ToString(), out is_new_wo_to_reeft); else is_new_wo_to_reeft = false;
                                        if (current_wo_tmp_header.is_sync_to_mobil != null) bool.TryParse(current_wo_tmp_header.is_sync_to_mobil.ToString(), out is_wo_imported_to_landaro); else is_wo_imported_to_landaro = false;
                                        // For example, BilagsNr 1234 gives the patterns
                                        // SBS_1234-*.txt and locked_SBS_1234-*.txt. Only files for
                                        // this voucher number are looked for.
                                        string current_file_search_to_Processing = "SBS_" + wo_bilagsnr.ToString() + "-*.txt";
                                        string current_file_search_to_Locking = "locked_SBS_" + wo_bilagsnr.ToString() + "-*.txt";
                                        // Three folders are checked in order: Locked, Processing,
                                        // then the root exchange folder. The first folder holding
                                        // a matching file sets the wait flag, and the later checks
                                        // are skipped. A folder that doesn't exist counts as
                                        // having no pending file.
                                        if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\"))
                                        {
                                            #region MISSING: unlock from Landaro2Reeft integration into reeft
                                            // A false result for the locked pattern means a
                                            // pending file for this voucher was found. The user is
                                            // warned and asked to try again later, and nothing is
                                            // sent in this pass.
                                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\", current_file_search_to_Locking) == false)
                                            {
                                                reeft_inbox_and_send_folder_wait = true;
                                                MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                "\n" + "Bilag " + wo_bilagsnr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                "\n" + "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                "\n\n" + "Handling: Vent et øjeblik, for at prøve igen!" +
                                                "\n\n" + "Bemærk: Hvis problemet fortsætter" +
                                                "\n" + "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                "\n" + "ellers kontakt din Landaro Business+ administrator og" +
                                                "\n" + "oplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            }
                                            #endregion
                                        }
                                        // Runs only if the Locked check found nothing. It uses the
                                        // plain SBS_ pattern against the Processing folder.
                                        if (reeft_inbox_and_send_folder_wait == false)
                                        {
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                            {
                                                #region MISSING: load from Landaro2Reeft (Processing folder)
                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", current_file_search_to_Processing) == false)
                                                {
                                                    reeft_inbox_and_send_folder_wait = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\n" + "Bilag " + wo_bilagsnr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                    "\n" + "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\n" + "Handling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\n" + "Bemærk: Hvis problemet fortsætter" +
                                                    "\n" + "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\n" + "ellers kontakt din Landaro Business+ administrator og" +
                                                    "\n" + "oplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                }
                                                #endregion
                                            }
                                        }
                                        // The root folder is searched with the same plain pattern
                                        // as Processing.
                                        if (reeft_inbox_and_send_folder_wait == false)
                                        {
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\"))
                                            {
                                                #region MISSING: > IMPORT-TO-LANDARO (SEND-TO-REEFT)
                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", current_file_search_to_Processing) == false)
                                                {
                                                    reeft_inbox_and_send_folder_wait = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\n" + "Bilag " + wo_bilagsnr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                    "\n" + "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\n" + "Handling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\n" + "Bemærk: Hvis problemet fortsætter" +
                                                    "\n" + "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\n" + "ellers kontakt din Landaro Business+ administrator og" +
                                                    "\n" + "oplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                }
                                                #endregion
                                            }
                                        }
                                        // Sending happens only when none of the three folders
                                        // holds a matching file.
                                        if (reeft_inbox_and_send_folder_wait == false)
                                        {
                                            // An order that is not yet imported is sent with OPEN.
                                            // An imported order is sent with UPDATE, and only when
                                            // update_wo_mobile_by_save is on; otherwise nothing is
                                            // sent for it.
                                            if (!is_wo_imported_to_landaro)
                                            {
                                                ///SEND-NEW-(IMPORT-TO-LANDARO)
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    // The second argument is false throughout this
                                                    // status branch and true in the branch for higher
                                                    // statuses. The third argument is false for OPEN and
                                                    // takes the update_wo_mobile_by_save_message setting
                                                    // for UPDATE.
                                                    if (send_to_reeft_optimized(mobile_work_order_action.OPEN, false, false))
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    if (send_to_reeft(null, null, mobile_work_order_action.OPEN, false, false))
                                                    {
                                                    }
                                                }
                                            }
                                            else if (is_wo_imported_to_landaro)
                                            {
                                                // If update_wo_mobile_by_save is off, an imported
                                                // order is left unchanged on the mobile side when it
                                                // is unloaded.
                                                if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save)
                                                {
                                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        if (send_to_reeft_optimized(mobile_work_order_action.UPDATE, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                                        {
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (send_to_reeft(null, null, mobile_work_order_action.UPDATE, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                                        {
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    else if (send_reeft_current_status_type > send_reeft_max_status_type && (int)send_reeft_current_status_type < 5)
                                    {
                                        // This branch covers statuses above the configured limit
                                        // but below 5. It repeats the same folder checks and
                                        // choice of sender, and differs only in passing true as
                                        // the second argument to either sender.
                                        bool reeft_inbox_and_send_folder_wait = false;
                                        int wo_bilagsnr;
                                        int wo_id;
                                        bool is_new_wo_to_reeft = false;
                                        bool is_wo_imported_to_landaro = false;
                                        wo_bilagsnr = current_wo_tmp_header.BilagsNr;
                                        wo_id = current_wo_tmp_header.Id;
                                        // The null-or-unparseable rule is the same here: either
                                        // case leaves is_wo_imported_to_landaro false.
                                        if (current_wo_tmp_header.sync_to_mobil != null) bool.TryParse(current_wo_tmp_header.sync_to_mobil.ToString(), out is_new_wo_to_reeft); else is_new_wo_to_reeft = false;
                                        if (current_wo_tmp_header.is_sync_to_mobil != null) bool.TryParse(current_wo_tmp_header.is_sync_to_mobil.ToString(), out is_wo_imported_to_landaro); else is_wo_imported_to_landaro = false;
                                        string current_file_search_to_Processing = "SBS_" + wo_bilagsnr.ToString() + "-*.txt";
                                        string current_file_search_to_Locking = "locked_SBS_" + wo_bilagsnr.ToString() + "-*.txt";
                                        // The order of checks is the same here too: Locked with
                                        // the locked_ pattern, then Processing and root with the
                                        // plain pattern. Any match stops the send and shows the
                                        // warning.
                                        if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\"))
                                        {
                                            #region MISSING: unlock from Landaro2Reeft integration into reeft
                                            if (Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Locked\", current_file_search_to_Locking) == false)
                                            {
                                                reeft_inbox_and_send_folder_wait = true;
                                                MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                "\n" + "Bilag " + wo_bilagsnr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                "\n" + "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                "\n\n" + "Handling: Vent et øjeblik, for at prøve igen!" +
                                                "\n\n" + "Bemærk: Hvis problemet fortsætter" +
                                                "\n" + "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                "\n" + "ellers kontakt din Landaro Business+ administrator og" +
                                                "\n" + "oplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            }
                                            #endregion
                                        }
                                        if (reeft_inbox_and_send_folder_wait == false)
                                        {
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\"))
                                            {
                                                #region MISSING: load from Landaro2Reeft (Processing folder)
                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\Processing\", current_file_search_to_Processing) == false)
                                                {
                                                    reeft_inbox_and_send_folder_wait = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\n" + "Bilag " + wo_bilagsnr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                    "\n" + "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\n" + "Handling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\n" + "Bemærk: Hvis problemet fortsætter" +
                                                    "\n" + "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\n" + "ellers kontakt din Landaro Business+ administrator og" +
                                                    "\n" + "oplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                }
                                                #endregion
                                            }
                                        }
                                        if (reeft_inbox_and_send_folder_wait == false)
                                        {
                                            if (System.IO.Directory.Exists(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\"))
                                            {
                                                #region MISSING: > IMPORT-TO-LANDARO (SEND-TO-REEFT)
                                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.IsDirectoryEmpty(Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder + @"\", current_file_search_to_Processing) == false)
                                                {
                                                    reeft_inbox_and_send_folder_wait = true;
                                                    MessageBoxLandaroUtil.Show("Advarsel udlæsning!", "Reeft Mobile synkronisering har en eller flere ventende filer!." +
                                                    "\n" + "Bilag " + wo_bilagsnr.ToString() + " mangler indlæsning fra Reeft til Landaro Business+." +
                                                    "\n" + "Landaro2Reeft synkronicering vil inden for kort tid, automatisk indlæse disse filer." +
                                                    "\n\n" + "Handling: Vent et øjeblik, for at prøve igen!" +
                                                    "\n\n" + "Bemærk: Hvis problemet fortsætter" +
                                                    "\n" + "Tjek om Landaro2Reeft synkronicering er startet!." +
                                                    "\n" + "ellers kontakt din Landaro Business+ administrator og" +
                                                    "\n" + "oplys [ Reeft synkronicering, mangler at indlæse filer ]",
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                }
                                                #endregion
                                            }
                                        }
                                        // The send here is again OPEN for a new order or UPDATE
                                        // for an imported one, with the second argument now true.
                                        if (reeft_inbox_and_send_folder_wait == false)
                                        {
                                            if (is_wo_imported_to_landaro == false)
                                            {
                                                ///SEND-NEW-(IMPORT-TO-LANDARO)
                                                if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    if (send_to_reeft_optimized(mobile_work_order_action.OPEN, true, false))
                                                    {
                                                    }
                                                }
                                                else
                                                {
                                                    if (send_to_reeft(null, null, mobile_work_order_action.OPEN, true, false))
                                                    {
                                                    }
                                                }
                                            }
                                            else if (is_wo_imported_to_landaro == true)
                                            {
                                                if (Landaro.Parameters.workorder_settings.update_wo_mobile_by_save)
                                                {
                                                    // The same ADMIN and MasterStatus test picks the
                                                    // optimized sender here.
                                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        if (send_to_reeft_optimized(mobile_work_order_action.UPDATE, true, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                                        {
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (send_to_reeft(null, null, mobile_work_order_action.UPDATE, true, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                                        {
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        error_step = "error_step: 10";
                    }
                    else _unload = false;
                }

                // _unload is false only when validation ran and failed. In that case the grid and
                // tabs stay as they are, so the user can correct the lines.
                error_step = "error_step: 11";
                if (_unload)
                {
                    // The grid is disabled and its active row and selection are cleared, so
                    // nothing from the closed order stays selected.
                    grid_lines.Enabled = false;
                    grid_lines.ActiveRow = null;
                    grid_lines.Selected.Rows.Clear();

                    error_step = "error_step: 12";
                    // Moves back to the first tab when another tab is showing. Both SelectedTab
                    // and ActiveTab are set.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }

                    error_step = "error_step: 13";
                    // Only outside archive mode are tabs 1 to 3 disabled, which needs mcTab to
                    // have at least four tabs. In archive mode their enabled state is left as it
                    // was.
                    if (!is_archive)
                    {
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[3].Enabled = false;
                    }

                    error_step = "error_step: 14";
                    // The inner tab control is reset to its first tab in the same way.
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    error_step = "error_step: 15";
                    // setcontrols(false) is the last reset step. When it runs, the grid, tabs and
                    // toolbar are already in their list state.
                    setcontrols(false);

                    error_step = "error_step: 16";
                }
                error_step = "error_step: 17";
            }
            catch (Exception up_ex)
            {
                // Errors are logged with the last error_step and shown to the user. Any
                // steps after the failure are skipped, which can leave the screen partly reset.
                // The timestamp has slashes and spaces replaced and colons removed before it is
                // used.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs unload_wo (#FULL)", up_ex, get_error_detail(error_step));
                // Shown after the log call, so the entry is already written when the user sees the
                // exception message.
                MessageBoxLandaroUtil.Show("Advarsel!", "Arbejdsordre kunne ikke udlæses!\n\n" + up_ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
