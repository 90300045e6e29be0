/*
 * Handles the work order form's local menu actions and the background sync jobs they start:
 * fetching Apacta orders, sending one order to Reeft, copying an order to another company, pulling
 * orders from the arkamobile app, importing order lines from a file, pushing and pulling
 * LandaroMobile orders, and syncing with the clocking database. Most handlers first check the
 * company's mobile app settings, then run the provider call and refresh the order list with
 * Refresh_wo_listview. They share the _runWaitForm field, which each job creates or reuses, shows,
 * updates with progress text, closes and disposes, so only one wait form can be tracked at a time.
 * Per-order actions read CurrentWo_TmpHeader and the active row of Grid_list.
 */
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Apacta;
using Landaro.ThirdParty.LandaroKomOgGaa;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using FilProfileSettings = Landaro.GemDocuments.FilProfileSettings;
using ColumnSettings = Landaro.GemDocuments.ColumnSettings;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        #region Local menu
        /// <summary>
        /// Fetches new Apacta orders for the company. The user chooses whether order lines are
        /// fetched along with the headers.
        /// </summary>
        private void LocalMenu_ApactaRefreshOnlyNew()
        {
            // The wait form is shown before the question box, so it stays on screen while the user
            // answers.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Opdater.. [ Apacta ]..", 200);

            DialogResult getapactalines = LandaroMessageBox.Show(
                "Henter nye opgaver fra Apacta", "Landaro henter alle nye opgaver fra Apacta." + Environment.NewLine + "Ønsker du også at hente linjerne på opgaverne ?? " + Environment.NewLine + Environment.NewLine + "[JA] - Henter opgave hoveder og linjer" + Environment.NewLine + "[NEJ] - Henter kun opgave hoveder", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // [JA] sets only_head to false, so headers and lines are fetched; [NEJ] keeps it true,
            // so only headers are fetched.
            bool only_head = true;
            if (getapactalines == DialogResult.Yes)
                only_head = false;

            try
            {
                // The fetch runs only when the mobile app is enabled and the provider is "apacta",
                // compared case-insensitively through ToLower. Otherwise the method only refreshes
                // the list.
                if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) && Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                {
                    // Only only_head and the company's days-back setting depend on settings or the
                    // user here; the other arguments are fixed for this refresh.
                    runs.get_apacta_projects(_runWaitForm, false, null, false, true, only_head, Parameters.company_settings.mobil_app_get_days_back);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with a name built from the current time: "/" and spaces become
                // "_" and colons are removed. The exact text depends on the current culture's date
                // format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_only_new)", ex);
            }
            
            // This refresh and the wait form teardown run after the try block, so they also happen
            // when the fetch threw and was logged.
            Refresh_wo_listview("localmenu apacta_refresh_only_new");
            _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Fetches Apacta data for one order, chosen through the advanced prompt. Nothing happens
        /// unless Grid_list has an active row and the prompt returns OK.
        /// </summary>
        private void LocalMenu_ApactaRefreshAdvance()
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                get_lines_adv_prompt get_Lines_Adv_Prompt = new get_lines_adv_prompt();
                // The prompt is prefilled with the company's days-back value and its
                // status-after-fetch value, and the user can change both.
                get_Lines_Adv_Prompt.cb_apacta_get_days_back.Value = Parameters.company_settings.mobil_app_get_days_back;
                get_Lines_Adv_Prompt.cb_apacta_status_after_get.Value = Parameters.company_settings.mobil_app_data_02;

                if (get_Lines_Adv_Prompt.ShowDialog() == DialogResult.OK)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Opdater.. [ Apacta ]..", 200);

                    try
                    {
                        if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) && Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                        {
                            // CbxGetLines is tested first, so if both options are checked, the
                            // current order is fetched and the GUID in the text box is ignored. If
                            // neither is checked, nothing is fetched, but the list is still
                            // refreshed below.
                            if (get_Lines_Adv_Prompt.CbxGetLines.Checked)
                            {
                                int getDaysBack = 0;
                                // If the days-back value from the prompt does not parse as an int,
                                // getDaysBack stays 0 and 0 is passed on.
                                int.TryParse(get_Lines_Adv_Prompt.cb_apacta_get_days_back.Value.ToString(), out getDaysBack);

                                if (checkbox_sync_to_mobil.Checked)
                                {
                                    runs.get_apacta_projects(_runWaitForm, false, CurrentWo_TmpHeader.mobil_id, true, false, false, getDaysBack);
                                }
                                else
                                {
                                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                }

                                // The status from the dialog is applied to the order only when the
                                // order is set to sync.
                                string status_to_set = get_Lines_Adv_Prompt.cb_apacta_status_after_get.Value.ToString();

                                int opga_head_id = CurrentWo_TmpHeader.Id;

                                if (checkbox_sync_to_mobil.Checked)
                                    runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, opga_head_id, status_to_set);
                            }
                            else if (get_Lines_Adv_Prompt.CbxGetOnGuid.Checked)
                            {
                                // This branch fetches the order whose id the user typed. It uses
                                // the company's days-back setting, not the value edited in the
                                // prompt.
                                runs.get_apacta_projects(_runWaitForm, false, Convert.ToString(get_Lines_Adv_Prompt.TbxGetOnGuid.Text), true, false, false, Parameters.company_settings.mobil_app_get_days_back);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_only_new)", ex);
                    }

                    // Runs once the prompt returned OK, whichever branch ran and even after a
                    // logged exception.
                    Refresh_wo_listview("localmenu apacta_refresh_advance");
                    _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
        }
        /// <summary>
        /// Sends the loaded order to Reeft. An update is sent if the order is marked to sync and
        /// has already been synced; a create is sent if it is marked but not yet synced.
        /// </summary>
        private void LocalMenu_ReeftSendOne()
        {
            // Tab index 0 counts as no order loaded. A selected tab with no active grid row does
            // nothing and shows no message.
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index != 0)
            {
                if (Grid_list.ActiveRow != null)
                {
                    bool get_sync_to_mobil = false;
                    bool get_is_sync_to_mobil = false;
                    // Both flags go through Convert.ToString and bool.TryParse, so a null or
                    // unparseable value counts as false and ends in the warning branch.
                    bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out get_sync_to_mobil);
                    bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out get_is_sync_to_mobil);

                    // create & update
                    if (get_sync_to_mobil == true && get_is_sync_to_mobil == true)
                    {
                        // If the provider is not "reeft", neither branch sends anything and no
                        // message is shown.
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            // Only the user ADMIN, compared case-insensitively, with MasterStatus
                            // true takes the Send_to_reeft_optimized path. Every other user goes
                            // through Send_to_reeft with null for its first two arguments.
                            if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus == true)
                                Send_to_reeft_optimized(mobile_work_order_action.UpdateWorkorder, false, Parameters.workorder_settings.update_wo_mobile_by_save_message);
                            else
                                Send_to_reeft(null, null, mobile_work_order_action.UpdateWorkorder, false, Parameters.workorder_settings.update_wo_mobile_by_save_message);
                        }

                    }
                    // create
                    else if (get_sync_to_mobil == true && get_is_sync_to_mobil == false)
                    {
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus == true)
                                Send_to_reeft_optimized(mobile_work_order_action.CreateWorkorder, false, Parameters.workorder_settings.update_wo_mobile_by_save_message);
                            else
                                Send_to_reeft(null, null, mobile_work_order_action.CreateWorkorder, false, Parameters.workorder_settings.update_wo_mobile_by_save_message);
                        }
                    }
                    else
                    {
                        // Reached when sync_to_mobil is false, whatever is_sync_to_mobil holds.
                        LandaroMessageBox.Show("Denne arbejdsordre mangler markering i [Mobil app synkronisering]!\nSæt markering og prøv igen!",
                            "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                LandaroMessageBox.Show("Arbejdsordre skal være indlæst for Mobil app synkronisering kan foretages!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Copies the current order to another company through the Copy_to_company dialog. A
        /// wo_hvd_id of 0 or less counts as no order selected.
        /// </summary>
        private void LocalMenu_CopyToAnotherWo()
        {
            if (wo_hvd_id > 0)
            {
                Copy_to_company d = new Copy_to_company(wo_hvd_id);
                d.Text = "Kopier til et andet regnskab";

                if (d.ShowDialog() == DialogResult.OK)
                {
                    // The confirmation shows the target company's id, name and new order number,
                    // as read from the dialog after it closes.
                    LandaroMessageBox.Show("Arbejdsordre er kopieret til regnskab (" + d.to_company_id + ")" + d.to_company_name + " og har fået arbejdsordrenummer " + d.to_wo_no, "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The dialog is disposed whether the user confirmed or cancelled.
                d.Dispose();
            }
            else
            {
                LandaroMessageBox.Show("Der er ikke valgt en arbejdsordre", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Pulls all arkamobile orders into Landaro. The call runs only when the mobile app is
        /// enabled and the provider is "arkamobile".
        /// </summary>
        private void LocalMenu_MobilAppToLandaroAll()
        {
            try
            {
                if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) && Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                {
                    mobil_app_to_landaro_all();
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#mobil_app_to_landaro_all)", ex);
            }
        }
        /// <summary>
        /// Pulls the current order from the arkamobile app. It needs an active grid row, the
        /// provider set to arkamobile and the order's sync checkbox checked.
        /// </summary>
        private void LocalMenu_MobilAppToLandaroSingle()
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                try
                {
                    // The order number is read only so that it can be shown in the popup if the
                    // order is not set to sync.
                    string wono = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);

                    if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) && Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    {
                        if (checkbox_sync_to_mobil.Checked)
                        {
                            mobil_app_to_landaro_single();
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre: " + wono, "Arbejdsordre", new Size(300, 200));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#mobil_app_to_landaro_single)", ex);
                }
            }
        }
        /// <summary>
        /// Asks for a file with PromptImportWoLines and imports its lines into the loaded order.
        /// Without a CurrentWo_TmpHeader nothing is shown.
        /// </summary>
        private void LocalMenu_ImportLines()
        {
            if (CurrentWo_TmpHeader != null)
            {
                try
                {
                    PromptImportWoLines d = new PromptImportWoLines();
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        string urlText = d.TbxImportFile.Text;
                        ImportWoLines(urlText);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Local_menu_ItemClick (#import_lines)", ex);
                }
            }
        }
        #endregion

        private void Local_menu_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds work order lines from a file through the company's import profile and adds them
        /// to the current order and its grid. Each row's column A selects the product and column B
        /// gives the quantity.
        /// </summary>
        private void ImportWoLines(string FilePath)
        {
            if (CurrentWo_TmpHeader != null)
            {
                // Runs before the profile and file are checked, so it happens even when the import
                // stops early below.
                RemoveTmpLine(true);

                using (LandaroStdDirectoriesEntities EntTmpTable = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Check if profile id exist's
                    int ImportType = 12;
                    // Looks up the profile with import type 12 for the active company and takes
                    // the first match. With no match the method does nothing more.
                    Utilities.EF.ImportDef ProfileDef = EntTmpTable.ImportDef.Where(w => w.Company == GlobalVar.ActiveId && w.ImportType == ImportType).FirstOrDefault();

                    if (ProfileDef != null)
                    {
                        FilProfileSettings FilProfil = ImportFunctions.FilProfileSettings(ProfileDef.Id, FilePath);

                        List<ColumnSettings> ColumnSettingsL = new List<ColumnSettings>();
                        // BuildFileData reads the file through the profile and returns the rows as
                        // a DataTable. It fills ColumnSettingsL through the ref argument.
                        DataTable dt = ImportFunctions.BuildFileData(FilePath, FilProfil, ref ColumnSettingsL);

                        // Rows whose product is not found fall back to the profile's default
                        // product. If that default product does not exist, the method returns
                        // without importing anything.
                        product_static_list defaultWoLineProduct = ProductTools.GetStaticProduct(ProfileDef.DefaultVareNr);
                        if (defaultWoLineProduct == null)
                        {
                            return;
                        }

                        if (dt.Rows.Count > 0 && ColumnSettingsL != null)
                        {
                            int dt_rows = dt.Rows.Count;

                            int minus_row_skip = 0;

                            // With more than one row, validation checks the second row (index 1);
                            // with a single row it checks that row. Only the validation skips row
                            // 0: the loop below processes every row.
                            if (dt_rows > 1)
                            {
                                minus_row_skip = 1;
                            }

                            List<MsgList> MsgL = null;
                            if (dt.Rows.Count > 0 && ImportFunctions.WorkOrderLines_ValidateFileProfil(dt.Rows[minus_row_skip], ProfileDef, ColumnSettingsL, FilePath, true, "", "VareNr", ref MsgL) == true)
                            {
                                bool b_RunAutoPO = false;
                                // The work order and sales settings are reloaded for the active
                                // company and user before any line is created.
                                Parameters.workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                int counter = 1;
                                foreach (DataRow dr in dt.Rows)
                                {
                                    // counter++ returns the value before the increment, so five
                                    // rows show "1/5" through "5/5".
                                    _runWaitForm.SetLoaderText("Oprettet linje " + counter++.ToString() + "/" + dt.Rows.Count.ToString());

                                    OPGLIN_TMP WoLine_Tmp = new OPGLIN_TMP();
                                    WoLine_Tmp.LinieType = 1;

                                    string ConstNo = Convert.ToString(dr["A"]);
                                    string ConstNoSub = ConstNo;

                                    // If an underscore appears after the first character, the
                                    // lookup key becomes "20-" plus the text before the first
                                    // underscore. For example, "4711_B" is looked up as "20-4711".
                                    // A value with no underscore, or one starting with "_", is
                                    // looked up unchanged.
                                    if (ConstNo.IndexOf("_") > 0)
                                    {
                                        ConstNoSub = "20-" + ConstNo.Substring(0, ConstNo.IndexOf("_"));
                                    }

                                    product_static_list DefaultProduct = ProductTools.GetStaticProduct(ConstNoSub);

                                    if (DefaultProduct != null)
                                    {
                                        WoLine_Tmp.VareNr = DefaultProduct.VareNr;
                                    }
                                    else
                                    {
                                        // The line gets the default product, and its description
                                        // records both the looked-up number and the original
                                        // column A value.
                                        WoLine_Tmp.VareNr = defaultWoLineProduct.VareNr;
                                        WoLine_Tmp.Betegnelse = "Produkt " + ConstNoSub + " findes ikke." + 
                                            Environment.NewLine + "Kundens produktnummer " + ConstNo + ".";
                                    }

                                    // decimal.TryParse uses the current culture. A failed parse
                                    // and an explicit 0 both leave 0, so both become 100: "abc"
                                    // and "0" each give a quantity of 100, while negative values
                                    // are kept.
                                    decimal.TryParse(Convert.ToString(dr["B"]), out decimal quantity);
                                    if (quantity == 0)
                                        quantity = 100.0M;
                                    WoLine_Tmp.Antal = quantity;

                                    string out_error = "";

                                    // b_RunAutoPO is always false here. out_error is filled by the
                                    // call, but this method never reads it.
                                    WoFunctions.CreateWorkOrderLine(CurrentWo_TmpHeader, ref WoLine_Tmp, ref out_error, b_RunAutoPO);
                                    // Each line is added both to the order's line list and to the
                                    // grid's binding source, and the grid is redrawn for every
                                    // row.
                                    CurrentWo_TmpLines.Add(WoLine_Tmp);
                                    bs_CurrentWo_Lines.Add(WoLine_Tmp);
                                    GridLines.Refresh();
                                }

                                // The wait form is created only after validation passes, so it is
                                // closed only on this path.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                    }
                }
            }
        }
        #region mobileappointments LandaroMobile

        /// <summary>
        /// async void: an exception after an await is not seen by the caller's try/catch in
        /// LocalMenu_MobilAppToLandaroAll, so it is caught and logged here.
        /// </summary>
        private async void mobil_app_to_landaro_all()
        {
            // A new wait form is always created here and assigned to the shared field.
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Opdater.. [ Mobil reg. ]..");

            // Progress<string> captures the UI synchronization context when it is created, so the
            // callback updates the wait form on the UI thread even though the reports come from
            // Task.Run work.
            var progress = new Progress<string>(progress_text =>
            {
                _runWaitForm.SetLoaderText(progress_text);
            });

            try
            {
            // Each step is awaited before the next starts, so logout follows the fetch. If login
            // or the fetch throws, the remaining steps and the list refresh are skipped and the
            // exception is logged.
            await Task.Run(() => LandaroMobileFunctions.ApiLogin(progress));

            await Task.Run(() => LandaroMobileFunctions.WorkOrderAppToLandaro_All(progress));

            await Task.Run(() => LandaroMobileFunctions.ApiLogout(progress));

            // The list is refreshed only when all three steps succeed.
            Refresh_wo_listview("localmenu mobil_app_to_landaro_all");
            _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs mobil_app_to_landaro_all", ex);
            }
            finally
            {
            // The finally block closes and disposes the wait form on both success and failure.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            }
        }

        private async void mobil_app_to_landaro_single()
        {
            if (CurrentWo_TmpHeader != null)
            {
                // The existing wait form is reused unless it has been disposed.
                if (_runWaitForm.IsDisposed)
                {
                    _runWaitForm = new WaitFormSmall();
                }

                _runWaitForm.Show();

                // Reads the order number from Grid_list's active row, so an active row must exist;
                // the calling menu handler checks this.
                string wono = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
                _runWaitForm.SetLoaderText("Opdater " + wono + " [ Mobil reg. ]..");

                var progress = new Progress<string>(progress_text =>
                {
                    _runWaitForm.SetLoaderText(progress_text);
                });

                // These calls are not wrapped in Task.Run as in mobil_app_to_landaro_all, so
                // login, fetch and logout run on the UI thread, in order.
                LandaroMobileFunctions.ApiLogin(progress);

                LandaroMobileFunctions.WorkOrderAppToLandaro_Single(CurrentWo_TmpHeader.mobil_id, false, progress);

                LandaroMobileFunctions.ApiLogout(progress);

                // Refreshes the order list after logout, then closes and disposes the wait form.
                Refresh_wo_listview("localmenu apacta_refresh_single");
                _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Pushes the current order to the LandaroMobile app, between a login and a logout. It
        /// needs an active grid row and CurrentWo_TmpHeader, and it does not refresh the list.
        /// </summary>
        private async void landaro_to_mobil_app_single()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            // The order number is used only in the wait form text.
            string wono = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
            _runWaitForm.SetLoaderText("Opdater " + wono + " [ Mobil reg. ]..");

            var progress = new Progress<string>(progress_text =>
            {
                _runWaitForm.SetLoaderText(progress_text);
            });

            LandaroMobileFunctions.ApiLogin(progress);

            // The whole CurrentWo_TmpHeader object is passed, not just its mobile id as in the
            // pull direction.
            LandaroMobileFunctions.WorkOrderLandaroToApp_Single(CurrentWo_TmpHeader, progress);
         
            LandaroMobileFunctions.ApiLogout(progress);

            _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
        #endregion
        #region LandaroClocking
        /// <summary>
        /// Syncs with the clocking database. It pushes work orders to the app, then pulls work
        /// hours and work sessions into Landaro when those settings are on, and refreshes the list
        /// at the end.
        /// </summary>
        private async void LandaroClocking()
        {
            // The progress handler is empty, so progress reports from the clocking calls are
            // discarded and no wait form is shown.
            var progress = new Progress<string>(progress_text =>
            {
            });

            using (KomOgGaaEntities DataContext = new KomOgGaaEntities())
            {
                // landaro_clocking_api_key must hold a GUID string; the Guid constructor throws on
                // any other text. The company is found by matching this key.
                Guid ClockingApiKey = new Guid(Parameters.company_settings.landaro_clocking_api_key);
                company ClockingCompany = DataContext.company.Where(w => w.api_key == ClockingApiKey).FirstOrDefault();

                if (ClockingCompany != null)
                {
                    Guid ClockingCompanyId = ClockingCompany.company_id;
                    // The company's users are loaded once and passed to every work hour and work
                    // session call below.
                    List<users> ClockingUsers = DataContext.users.Where(w => w.company_id == ClockingCompanyId).ToList();

                    if (ClockingCompanyId != Guid.Empty)
                    {
                        // The push runs first, so any pull below happens after it completes.
                        await Task.Run(() => LandaroKomOgGaaFunctions.WorkordersLandaroToApp(ClockingCompanyId, progress));

                        if (Parameters.company_settings.landaro_clocking_workhour_reg == true)
                        {
                            // Only records whose seen flag is not true are loaded.
                            List<workhours> workhours = DataContext.workhours.Where(w => w.company_id == ClockingCompanyId && w.seen != true).ToList();
                            // Each record is awaited before the next one starts, so records are
                            // handled one at a time in query order. DataContext stays open across
                            // these awaits.
                            foreach (var Item in workhours)
                            {
                                await Task.Run(() => LandaroKomOgGaaFunctions.WorkHoursAppToLandaro(Item, ClockingUsers, progress));
                            }
                        }

                        if (Parameters.company_settings.landaro_clocking_workorder_reg == true)
                        {
                            // Work sessions are pulled only after all work hours, and follow the
                            // same seen filter.
                            List<worksessions> worksessions = DataContext.worksessions.Where(w => w.company_id == ClockingCompanyId && w.seen != true).ToList();
                            foreach (var Item in worksessions)
                            {
                                await Task.Run(() => LandaroKomOgGaaFunctions.WorkSessionsAppToLandaro(Item, ClockingUsers, progress));
                            }
                        }
                    }
                }
            }

            // The refresh runs after the using block, including when no clocking company matched
            // the key.
            Refresh_wo_listview("LandaroClocking");
        }
        #endregion
    }
}
