/*
 * Handles the work order form's side menu and toolbar clicks by switching on the clicked item's
 * key and running one action: a product group report, spreadsheet exports, a line price update,
 * mobile app synchronization, copying to another company, or a toolbar command. Both handlers call
 * Remove_tmp_line before the switch, so it runs for every click, including keys that no case
 * matches. The long-running actions share the _runWaitForm field: each case creates a new wait
 * form, updates its text while it works, then closes and disposes it. The mobile sync actions read
 * company_settings, the grid's active row or CurrentWo_TmpHeader, log exceptions instead of
 * rethrowing them, and finish by refreshing the work order list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.BusinessLogic;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using MenuToolLib;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using System.Windows.Forms;
using Z.BulkOperations;
using System.Data.Entity;
using Landaro.Reports;
using static Landaro.Functions.md5;
using System.Net.NetworkInformation;
using Landaro.Shared_forms.Addressbook;
using Landaro.Utilities.EF;
using System.Drawing;
using Landaro.DAL;
using Infragistics.Win;
using SplashScreen;
using Landaro.ThirdParty.Reeft;
using Landaro.Functions.Pack_of_Machine_Components;
using Landaro.Salg.Variable_Goods;
using Landaro.Utilities.bc_business_central.Model;
using System.Data.Entity.Infrastructure;
using Landaro.Parameters;
using Landaro.Reports.Wo;
using Landaro.Reports.ReportPdfPrint;
using Landaro.ThirdParty.Apacta;
using Landaro.ThirdParty.Powersense;
using Landaro.ThirdParty.Picapp;
using Landaro.ThirdParty.AxxessWO;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region [Local_Menu]

        /// <summary>
        /// Side menu click handler. It collapses the menu splitter so the menu hides after any
        /// choice, then dispatches on e.Item.Key. Keys that are not listed fall through the switch
        /// and do nothing more.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            //Eog Shortcut Label
            local_menu_splitter.Collapsed = true;
            Remove_tmp_line();
            switch (e.Item.Key)
            {
                // Product group report: ask for a date range, then ask for the output type and
                // number of copies, then print. Cancelling either dialog prints nothing.
                case "product_groups":
                        //Print
                        SelectFromToDates _fsf = new SelectFromToDates();
                        // StartDate to print
                        _fsf.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                        // The range defaults to the start of last month through today, and the
                        // mode is set to "thismonth" below.
                        _fsf.dtpListSlutDate.DateTime = DateTime.Today;

                        // Both optional checkboxes are hidden and unchecked, so this report always
                        // runs without those options.
                        _fsf.cb_01.Visible = false;
                        _fsf.cb_01.Checked = false;
                        _fsf.cb_02.Visible = false;
                        _fsf.cb_02.Checked = false;
                        _fsf._thisMode = "thismonth";
                        DateTime dateValue;
                        // If GlobalVar.FromYear does not parse, TryParse leaves dateValue at
                        // DateTime.MinValue, and that value becomes the fiscal year start the
                        // dialog receives.
                        DateTime.TryParse(GlobalVar.FromYear, out dateValue);
                        _fsf.ThisFiscalYear_start = dateValue;
                        DialogResult result = _fsf.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The dates are read before the dialog is disposed on the next line,
                            // because the dialog's controls are not used after Dispose.
                            DateTime start = _fsf.dtpListStartDate.DateTime;
                            DateTime end = _fsf.dtpListSlutDate.DateTime;
                            _fsf.Dispose();
                            string cul_nr = "dk";

                            // The report detail is built for the report name
                            // "ArOrdre_varegrupper_liste" with culture code "dk". Its NumCopies
                            // value prefills the copies box in the print prompt.
                            ReportDetail _reportDet = new ReportDetail(null, "ArOrdre_varegrupper_liste", null, null, null, cul_nr);
                            PromptPrint _pp = new PromptPrint();
                            // Preview, A4 printer and text output are removed from the prompt's
                            // choices, so the user only sees the remaining output types.
                            _pp.RemoveFromList = new List<RepOutputType>() { RepOutputType.Preview, RepOutputType.PrinterA4, RepOutputType.Txt };
                            _pp.tbNumberOfCopies.Value = _reportDet.NumCopies;
                            DialogResult _makedialogres = _pp.ShowDialog();
                            if (_makedialogres == DialogResult.OK)
                            {
                                // The chosen output index and copy count are stored in GlobalVar.
                                // The check further down reads PrintOutputTo to decide whether to
                                // print.
                                GlobalVar.PrintOutputTo = _pp.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)_pp.tbNumberOfCopies.Value;
                            }
                            else if (_makedialogres == DialogResult.Cancel)
                            {
                                // Cancel stores -1 in both globals. The PrintOutputTo > -1 check
                                // then skips printing.
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                // Any other dialog result falls back to output index 0 with one
                                // copy, so the report still prints.
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            _pp.Dispose();
                            if (GlobalVar.PrintOutputTo > -1)
                            {
                                ReportsWorkOrder _newRep = new ReportsWorkOrder(_reportDet);

                                // The print call gets the chosen date range along with fixed
                                // arguments 1, "dk" and 2. Its boolean result is not acted on.
                                if (_newRep.Print_ArOrdre_varegrupper_liste(_reportDet, 1, "dk", 2, start, end))
                                { }
                            }
 
                        }
                        else
                        {
                            // Cancelling the date dialog disposes it and returns from the whole
                            // handler, not just from this case.
                            _fsf.Dispose();
                            return;
                        }
                    break;
                // Exports the work order list grid to a spreadsheet file while a wait form shows
                // progress. On success, the user is offered to open the file.
                case "list_to_excel":
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                        System.Windows.Forms.Application.ProductName,
                        "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                        100);
                    _runWaitForm.settext1("Eksporter til Excel", 5);
                    string filename = "";
                    // Grid_export.excel fills filename by ref. A true result means the file was
                    // written, and that path is then opened with the shell's default program.
                    if (Grid_export.excel(grid_list, ref filename))
                    {
                        _runWaitForm.settext1("Eksporter til Excel.. Udført");
                        if (MessageBoxLandaro.Show(
                        "Åbne fil i Excel",
                        "Ønsker du at åbne filen i Excel?",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.None) == DialogResult.Yes)
                            System.Diagnostics.Process.Start(filename);
                    }
                    else
                        _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);

                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    break;
                // Exports the order lines grid instead of the list grid. It runs only when the
                // list has an active row with a real index, because the lines belong to the
                // selected order.
                case "lines_to_excel":
                    if (grid_list.ActiveRow != null)
                    {
                        // An index of -1 means the active row is not a data row, so the export is
                        // skipped and nothing is shown.
                        if (grid_list.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(
                                System.Windows.Forms.Application.ProductName,
                                "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                100);
                            _runWaitForm.settext1("Eksporter til Excel", 5);
                            string filename_line = "";
                            if (Grid_export.excel(grid_lines, ref filename_line))
                            {
                                _runWaitForm.settext1("Eksporter til Excel.. Udført");
                                if (MessageBoxLandaro.Show(
                                "Åbne fil i Excel",
                                "Ønsker du at åbne filen i Excel?",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.None) == DialogResult.Yes)
                                    System.Diagnostics.Process.Start(filename_line);
                            }
                            else
                                _runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }
                    }
                    break;
                case "upd_line_prices":
                    // Passes true to upd_line_prices, which performs the actual price update for
                    // the lines.
                    upd_line_prices(true);
                    break;
                // Fetches projects from the configured mobile app into the work order database for
                // all orders. The wait form stays up during the call because the provider fetch
                // receives it for progress text.
                case "apacta_refresh_all":
                    //Refresh all objects from the solution
                    //New entries added to Landaro wo db - header and lines

                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(
                        System.Windows.Forms.Application.ProductName,
                        "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                        100);
                    _runWaitForm.settext1("Opdater.. [ Apacta ]..", 200);

                    try
                    {
                        // The fetch runs only when the mobile app is switched on, a provider is
                        // set, and the lower-cased provider name matches. Otherwise nothing is
                        // fetched, but the list refresh and the success text below still run.
                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            //Apacta App
                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                // A null project id with the three false flags requests the
                                // general fetch. The days-back setting from company_settings
                                // limits how far back it looks.
                                Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, null, false, false, false, company_settings.mobil_app_get_days_back);
                            }
                        }
                    }
                    catch (Exception _fex)
                    {
                        // The exception is logged and e-mailed but not rethrown, so the list still
                        // refreshes and the wait form is always closed. The second argument is the
                        // current time as text with slashes and spaces turned into underscores and
                        // colons removed.
                        Log_files.Error_log_email("TryCatch",
                      DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                      "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_all)",
                      _fex, "");
                    }

                    // The list is refreshed after the fetch whether or not the fetch succeeded, so
                    // any new orders appear in the grid.
                    refresh_wo_listview(true, true, "localmenu apacta_refresh_all", true);

                    _runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    break;
                // Fetches a single project for the order selected in the list. It needs an active
                // data row, and the order must be marked for mobile sync.
                case "apacta_refresh_single":
                    //Refresh all objects from the solution
                    //New entries added to Landaro wo db - header and lines
                    if (grid_list.ActiveRow != null)
                    {
                        if (grid_list.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(
                                System.Windows.Forms.Application.ProductName,
                                "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                100);

                            // The order number is read from the active row's BilagsNr cell and is
                            // used only in the wait form and popup texts.
                            var _wo_id = Convert.ToString(grid_list.ActiveRow.Cells["BilagsNr"].Value);

                            _runWaitForm.settext1("Opdater " + _wo_id + " [ Apacta ]..", 200);

                            try
                            {
                                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                {
                                    //Apacta App
                                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                    {
                                        // The project id comes from the active row's mobil_id
                                        // cell, and the second flag is true for this
                                        // single-project fetch. If the order is not marked for
                                        // sync, a desktop alert is shown instead and nothing is
                                        // fetched.
                                        if (checkbox_sync_to_mobil.Checked)
                                            Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, Convert.ToString(grid_list.ActiveRow.Cells["mobil_id"].Value), true, false, false, company_settings.mobil_app_get_days_back);
                                        else
                                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Mobil App synkronisering",
                                                "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.",
                                                "Arbejdsordre: " + _wo_id, "Arbejdsordre", new System.Drawing.Size(300, 200));
                                    }

                                }
                            }
                            catch (Exception _fex)
                            {
                                Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_single)",
                              _fex, "");
                            }


                            // As in the full refresh, the list reloads and the success text is
                            // shown even when the fetch was skipped or failed.
                            refresh_wo_listview(true, true, "localmenu apacta_refresh_single", true);

                            _runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                    }
                    break;
                // Fetches only new projects. The wait form is shown before the question below, so
                // it is already visible while the user answers.
                case "apacta_refresh_only_new":
                    //Refresh all objects from the solution
                    //New entries added to Landaro wo db - header and lines
 
                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(
                            System.Windows.Forms.Application.ProductName,
                            "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                            100);
                        _runWaitForm.settext1("Opdater.. [ Apacta ]..", 200);

                    DialogResult _dr = MessageBoxLandaroUtil.Show(
                           "Henter nye opgaver fra Apacta",
                           "Landaro henter alle nye opgaver fra Apacta." + Environment.NewLine + "Ønsker du også at hente linjerne på opgaverne ?? " + Environment.NewLine + Environment.NewLine +
                           "[JA] - Henter opgave hoveder og linjer" + Environment.NewLine + "[NEJ] - Henter kun opgave hoveder",
                           MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question);

                    // Answering Yes sets _getlinesonly to false and No leaves it true. The flag is
                    // passed as the fifth argument of the fetch, next to the "only new" flag set
                    // to true.
                    bool _getlinesonly = true;
                    if (_dr == DialogResult.Yes)
                        _getlinesonly = false;

                    try
                        {
                            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                            {
                                //Apacta App
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    // Compared with the full refresh, the fourth argument is true
                                    // here and the fifth carries the user's answer.
                                    Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, null, false, true, _getlinesonly, company_settings.mobil_app_get_days_back);
                                }
                            }
                        }
                        catch (Exception _fex)
                        {
                            Log_files.Error_log_email("TryCatch",
                          DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                          "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_only_new)",
                          _fex, "");
                        }
                  
                    refresh_wo_listview(true, true, "localmenu apacta_refresh_only_new", true);

                    _runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    break;
                // Advanced fetch. It needs a selected list row and opens a prompt that is
                // prefilled with the company's days-back value and status value. Nothing happens
                // unless the prompt returns OK.
                case "apacta_refresh_advance":
                    if (grid_list.ActiveRow != null)
                    {
                        if (grid_list.ActiveRow.Index != -1)
                        {
                            get_lines_adv_prompt _getlinesadvform = new get_lines_adv_prompt();
                            _getlinesadvform.cb_apacta_get_days_back.Value = company_settings.mobil_app_get_days_back;
                            _getlinesadvform.cb_apacta_status_after_get.Value = company_settings.mobil_app_data_02;
                            DialogResult _conf = _getlinesadvform.ShowDialog();
                            if (_conf == DialogResult.OK)
                            {
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(
                                    System.Windows.Forms.Application.ProductName,
                                    "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright,
                                    100);
                                _runWaitForm.settext1("Opdater.. [ Apacta ]..", 200);

                                try
                                {
                                    if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                    {
                                        //Apacta App
                                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                        {
                                            //cbxGetLines
                                            if (_getlinesadvform.CbxGetLines.Checked)
                                            {
                                                int _days_back = 0;
                                                // The days-back value is taken from the prompt
                                                // rather than from company_settings. If it does not
                                                // parse as an integer, _days_back stays 0.
                                                int.TryParse(_getlinesadvform.cb_apacta_get_days_back.Value.ToString(), out _days_back);

                                                if (checkbox_sync_to_mobil.Checked)
                                                    Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, CurrentWo_TmpHeader.mobil_id, true, false, false, _days_back);
                                                else
                                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Mobil App synkronisering",
                                                        "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.",
                                                        "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));


                                                // The status chosen in the prompt is passed on
                                                // together with the loaded header's mobile id and
                                                // record Id. BilagsNr is read but not passed to the
                                                // status update.
                                                var _status = _getlinesadvform.cb_apacta_status_after_get.Value.ToString();
                                                var _bilagsnr = CurrentWo_TmpHeader.BilagsNr;
                                                var _id = CurrentWo_TmpHeader.Id;
                                                // The status update runs only when the order is
                                                // marked for mobile sync.
                                                if (checkbox_sync_to_mobil.Checked)
                                                    Landaro.ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, _id, _status);
                                            }
                                            else if (_getlinesadvform.CbxGetOnGuid.Checked)
                                            {
                                                // The id to fetch is typed by the user in the
                                                // prompt's text box. This fetch uses the company
                                                // days-back setting, not the prompt's value, and
                                                // does not check the order's sync checkbox.
                                                Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, Convert.ToString(_getlinesadvform.TbxGetOnGuid.Text), true, false, false, company_settings.mobil_app_get_days_back);
                                            }
                                        }
                                    }
                                }
                                catch (Exception _fex)
                                {
                                    Log_files.Error_log_email("TryCatch",
                                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                  "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_only_new)",
                                  _fex, "");
                                }

                                // The list refresh runs after every OK from the prompt, whichever
                                // option was used.
                                refresh_wo_listview(true, true, "localmenu apacta_refresh_advance", true);

                                _runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                    }
                    break;
                // Sends the loaded order to the mobile app. The tab check requires a tab other
                // than the first to be selected, and the else branch explains that an order must
                // be loaded.
                case "reeft_send_one":
                    //First header then lines
                    if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index != 0)
                    {
                        if (grid_list.ActiveRow != null)
                        {
                            int _wo_no = CurrentWo_TmpHeader.BilagsNr;
                            bool _sync_to_mobil = false;
                            bool _is_sync_to_mobil = false;
                            // Both sync flags are converted to text and parsed. Any value that
                            // does not parse as a boolean counts as false.
                            bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out _sync_to_mobil);
                            bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out _is_sync_to_mobil);

                            // sync_to_mobil true with is_sync_to_mobil true sends an Update, and
                            // true with false sends CreateNew. Any other combination, such as
                            // sync_to_mobil false, only shows the warning that the sync mark is
                            // missing.
                            if (_sync_to_mobil && _is_sync_to_mobil)
                            {
                                // No action runs for the provider compared in this branch; only
                                // the other provider's branch sends anything.
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {

                                }

                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    // The user name is compared case-insensitively. An ADMIN user
                                    // with master status takes the optimized send, and every other
                                    // user takes the regular send with two null arguments. Both
                                    // send the header first and then the lines.
                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                    {
                                        //fIRST HEADEr THEN LINES
                                        if (send_to_reeft_optimized(mobile_work_order_action.Update, false,
                                            workorder_settings.update_wo_mobile_by_save_message))
                                        { }
                                    }
                                    else
                                    {//fIRST HEADEr THEN LINES
                                        if (send_to_reeft(null, null, mobile_work_order_action.Update, false,
                                            workorder_settings.update_wo_mobile_by_save_message))
                                        { }
                                    }
                                }
                            }
                            else if (_sync_to_mobil && !_is_sync_to_mobil)
                            {
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {

                                }

                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    // Same user split as the Update branch above, but with
                                    // CreateNew, because the order is marked for sync and is not
                                    // yet synchronized.
                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                    {
                                        //fIRST HEADEr THEN LINES
                                        if (send_to_reeft_optimized(mobile_work_order_action.CreateNew, false,
                                            workorder_settings.update_wo_mobile_by_save_message))
                                        { }
                                    }
                                    else
                                    {//fIRST HEADEr THEN LINES
                                        if (send_to_reeft(null, null, mobile_work_order_action.CreateNew, false,
                                            workorder_settings.update_wo_mobile_by_save_message))
                                        { }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the order lacks the sync mark. The user is told to
                                // set the mark and try again.
                                MessageBoxLandaroUtil.Show(
                           "Advarsel!",
                           "Denne arbejdsordre mangler markering i [Mobil app synkronisering]!" + "\n" +
                           "Sæt markering og prøv igen!",
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBoxLandaroUtil.Show(
                    "Information!",
                    "Arbejdsordre skal være indlæst for Mobil app synkronisering kan foretages!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                    }
                    break;
                // Copies the current order to another company's database. It requires a positive
                // wo_hvd_id, meaning a stored order is current; otherwise a "no order selected"
                // message is shown.
                case "copy_to_another_wo":
                    //Copies the current post to another company db
                    if (wo_hvd_id > 0)
                    {
                        // The copy dialog receives the order id and performs the copy itself. On
                        // OK, its target company id, company name and new order number are read
                        // for the confirmation message.
                        Copy_to_company _copyAnotherCompany = new Copy_to_company(wo_hvd_id);
                        _copyAnotherCompany.Text = "Kopier til et andet regnskab";
                        DialogResult _copy_dr = _copyAnotherCompany.ShowDialog();
                        if (_copy_dr == DialogResult.OK)
                        {
                            MessageBoxLandaroUtil.Show(
                            "Information",
                            "Arbejdsordre er kopieret til regnskab (" + _copyAnotherCompany.to_company_id + ")" + _copyAnotherCompany.to_company_name + " og har fået arbejdsordrenummer " + _copyAnotherCompany.to_wo_no,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        }
                        // The dialog is disposed after its result properties are read, whether the
                        // result was OK or not.
                        _copyAnotherCompany.Dispose();
                    }
                    else
                    {
                        MessageBoxLandaroUtil.Show(
                          "Information!",
                          "Der er ikke valgt en arbejdsordre",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Information);

                    }
                    break;
            }
        }

        void local_menu_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        #region [Toolbar]

        /// <summary>
        /// Toolbar click handler. It calls Remove_tmp_line, moves focus to the tab control, then
        /// dispatches on the tool key. The key is lower-cased first, so the case labels are written
        /// in lower case, including the one that contains a space.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            Remove_tmp_line();
            this.mcTab.Focus();
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    ToolClick_add();
                    break;
                case "indlæs":
                    ToolClick_load();
                    break;
                case "udlæs":
                    ToolClick_unload();
                    break;
                case "book":
                    ToolClick_book();
                    break;
                case "delline":
                    ToolClick_delete();
                    break;
                case "refresh":
                    ToolClick_refresh();
                    break;
                case "exitform":
                    // Open desktop alerts are closed before the form closes, so none remain on
                    // screen after it.
                    if (ultraDesktopAlert1.HasOpenWindows) ultraDesktopAlert1.CloseAll();
                    Close();
                    break;
                case "print draft":
                    ToolClick_print_draft();
                    break;
                case "printoversigt":
                    ToolClick_print_overview();
                    break;
                case "printlabel":
                    ToolClick_print_label();
                    break;
                case "arkivere":
                    ToolClick_to_archive();
                    break;
                case "historik":

                    // The history tool only shows a not-available message box and performs no
                    // action.
                    MessageBox.Show("Ikke tilgængelig i denne version!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "documents":
                    ToolClick_documents();
                    break;
                case "faqrun":

                    // The extended search opens as a modeless child of this form's MDI parent,
                    // placed at the parent's top-left corner.
                    LandaroSearchMore _newForm = new LandaroSearchMore();
                    _newForm.Text = "Udvidet søgning arbejdsordre";
                    _newForm.MdiParent = this.MdiParent;
                    _newForm.StartPosition = FormStartPosition.Manual;
                    _newForm.Top = 0;
                    _newForm.Left = 0;
                    _newForm.Show();

                    break;
                case "salesdb":

                    ToolClick_salesdb();
                    break;
                case "localmenu":
                    // Toggles the side menu. Focus moves to the menu when it opens and back to the
                    // list grid when it closes, so keyboard input follows what is visible.
                    if (this.local_menu_splitter.Collapsed)
                    {
                        local_menu_splitter.Collapsed = false;
                        this.local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        this.grid_list.Focus();
                    }
                    break;
                case "wo_orderpickinglist":

                    ToolClick_pick_list();
                    break;
                case "help":
                    string _my_path = GlobalCacheMenu.Instance._appPath;
                    // The help file path is appended directly to _appPath with no separator added.
                    // The help opens at the keyword index for "Arbejdsordre".
                    var helpFilePath = _my_path + @"Help\LandaroBusinessPlus.chm";
                    Help.ShowHelp(this, helpFilePath, HelpNavigator.KeywordIndex, "Arbejdsordre");
                    break;
                case "search":
                    ToolClick_search();
                    break;
                case "listview":
                    // The view toggle works only when developer setting 05 is true; otherwise the
                    // click does nothing beyond the common steps.
                    if (Landaro.Parameters.developer_settings.Setting05 == true)
                    {
                        // Multi-band switches to single-band and single-band switches to
                        // multi-band, and the tool image is swapped to match. Any other view style
                        // is left unchanged, but the grid is still refreshed.
                        if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_ListView;
                            GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
                        }
                        else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_TreeView;
                            GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
                        }
                        // ToolClick_refresh runs after the style change.
                        ToolClick_refresh();
                    }

                    break;
            }
        }

        #endregion

    }
}
