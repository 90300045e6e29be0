/*
 * Runs the work-order form's side-menu and main-toolbar actions. Each handler first collapses the
 * side menu or discards a temporary line, then switches on the clicked key to print a report,
 * export a grid, synchronise with the mobile app, copy the order to another company, or call one
 * of the form's ToolClick helpers. Several branches reuse the form-level _runWaitForm field: each
 * creates, shows, closes and disposes its own instance, so only one is live at a time. The
 * mobile-app branches check company settings before calling the runs object, log any exception,
 * and then reload the order list whether or not the call threw. Side-menu keys must match exactly,
 * while toolbar keys are lowered before matching.
 */
using Landaro.BusinessLogic.Entities;
using Landaro.BusinessLogic.Entities.ShippingEntities;
using Landaro.DAL;
using Landaro.EDI.NemHandel;
using Landaro.EDI.NemHandel.GenerateXML;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using FastReport;
using GlobalCacheAll;
using GlobalCacheAll.CompanyProfile;
using GlobalFormLib;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using SplashScreen;
using ToolLib;
using WinFormHtmlEditor;
using Z.BulkOperations;
using DatesClass = ToolLib.DatesClass;
using system_work_order_status = Landaro.BusinessLogic.Entities.system_work_order_status;

using rate = Landaro.BusinessLogic.Entities.rate;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.Printing;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolTip;
using Landaro.Functions.ToolsDistance;

using Task = Landaro.BusinessLogic.Entities.Task;
using User = Landaro.DAL.EntityHelper.Users.User;
using System.Threading.Tasks;
using Landaro.BusinessLogic.Entities.QueryResults;
using Landaro.BusinessLogic.Entities.GlobalComplexType;
using System.Xml.Serialization;
using GlobalFormLib.Customer;
using Landaro.DAL.ProfilesContext;
using Landaro.EDI.NemHandel.NemoBizModel;
using Landaro.DAL.EFCore.Bulk;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Side-menu dispatcher. Collapsing the splitter and calling RemoveTmpLine(false) come
        /// before the switch, so every menu action starts with the menu hidden and no pending
        /// temporary line. A key that matches no case does nothing beyond those two steps.
        /// </summary>
        private void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            this.local_menu_splitter.Collapsed = true;
            RemoveTmpLine(false);

            switch (e.Item.Key)
            {
                case "product_groups":

                    // -- Vælg liste periode
                    SelectFromToDates frmSelFromTo = new SelectFromToDates();

                    // The default period runs from the start of last month to today, and _thisMode
                    // "thismonth" is handed to the dialog along with it.
                    frmSelFromTo.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                    frmSelFromTo.dtpListSlutDate.DateTime = System.DateTime.Today;
                    // Both check boxes are hidden and unchecked, so the dialog only returns a date
                    // range.
                    frmSelFromTo.cb_01.Visible = false;
                    frmSelFromTo.cb_01.Checked = false;
                    frmSelFromTo.cb_02.Visible = false;
                    frmSelFromTo.cb_02.Checked = false;
                    frmSelFromTo._thisMode = "thismonth";

                    // If GlobalVar.FromYear is empty or not a parseable date, TryParse fails and
                    // the fiscal-year start falls back to the current moment.
                    DateTime cy = DateTime.Now;
                    if (!DateTime.TryParse(GlobalVar.FromYear, out cy))
                        cy = DateTime.Now;
                    frmSelFromTo.ThisFiscalYear_start = cy;
                    DialogResult res_frmSelFromTo = frmSelFromTo.ShowDialog();

                    if (res_frmSelFromTo == DialogResult.OK)
                    {
                        // The range is read only after OK; on cancel the code skips straight to
                        // disposing the dialog.
                        System.DateTime datoFra = frmSelFromTo.dtpListStartDate.DateTime;
                        System.DateTime datoTil = frmSelFromTo.dtpListSlutDate.DateTime;

                        // The same language code is passed both to the report-settings lookup and
                        // to the print call, so the settings and the printed text match.
                        string TextDK = "dk";

                        // -- Global - rapportindstillinger
                        ReportDetailData reportDetailSetting = ReportDetail.GetReportDetail(null,
                                                                    "ArOrdre_varegrupper_liste",
                                                                    null,
                                                                    null,
                                                                    null, TextDK);

                        // -- Vælg hvor der skal printes
                        PromptPrint pFrm = new PromptPrint();
                        // Preview, Disk and Send are removed from the output list, so the user can
                        // only pick one of the remaining print targets.
                        pFrm.RemoveFromList = new List<RepOutputType> { RepOutputType.Preview, RepOutputType.Disk, RepOutputType.Send };
                        // The copy count starts at the value stored in the report settings.
                        pFrm.tbNumberOfCopies.Value = reportDetailSetting.NumCopies;
                        DialogResult dResult = pFrm.ShowDialog();

                        if (dResult == DialogResult.OK)
                        {
                            // The choice goes into the shared GlobalVar print state. The value -1
                            // set on Cancel is what the check below tests to skip printing.
                            GlobalVar.PrintOutputTo = pFrm.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)pFrm.tbNumberOfCopies.Value;
                        }
                        else if (dResult == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            // -- Denne skal aldrig forekomme
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }
                        // The prompt is disposed only after its selected index and copy count have
                        // been copied into GlobalVar.
                        pFrm.Dispose();

                        // Any output index of 0 or higher prints, so a Cancel (-1) is the only way
                        // to skip the report.
                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            ReportsWorkOrder printReport = new ReportsWorkOrder(reportDetailSetting);
                            // The report receives the chosen date range and the language code;
                            // nothing is done with its return value.
                            if (printReport.Print_ArOrdre_varegrupper_liste(reportDetailSetting, 1, TextDK, 2, datoFra, datoTil))
                            {
                            }
                        }
                    }
                    // The date dialog is disposed on both the OK and the cancel path.
                    frmSelFromTo.Dispose();
                    break;
                case "list_to_excel":

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    this._runWaitForm.settext1("Eksporter til Excel", 5);

                    // Grid_export.excel fills this name through ref; it is only used when that
                    // call returns true.
                    string filenameout_list_to_excel = "";

                    // The whole order list grid is exported. A false result is shown as a
                    // cancelled export.
                    if (Grid_export.excel(this.grid_list, ref filenameout_list_to_excel))
                    {

                        this._runWaitForm.settext1("Eksporter til Excel.. Udført");

                        // The file is opened only on Yes, through Process.Start, which hands the
                        // path to the shell's default handler.
                        if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            Process.Start(filenameout_list_to_excel);
                    }
                    else
                        this._runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);

                    // The wait form is closed and disposed whether the export succeeded or not.
                    this._runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    break;
                case "lines_to_excel":
                    // Exporting lines needs an active list row whose Index is not -1. Otherwise
                    // the branch does nothing and shows no message.
                    if (this.grid_list.ActiveRow != null)
                    {
                        if (this.grid_list.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            this._runWaitForm.settext1("Eksporter til Excel", 5);

                            string filenameout_lines_to_excel = "";

                            // This exports grid_lines instead of the list grid. A false result
                            // shows an error text rather than a cancel text.
                            if (Grid_export.excel(this.grid_lines, ref filenameout_lines_to_excel))
                            {
                                this._runWaitForm.settext1("Eksporter til Excel.. Udført");

                                if (MessageBoxLandaro.Show("Åbne fil i Excel",
                                    "Ønsker du at åbne filen i Excel?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                    Process.Start(filenameout_lines_to_excel);
                            }
                            else
                                this._runWaitForm.settext1("Eksport [ 'Fejl' ]", 500);

                            this._runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }
                    }
                    break;
                case "upd_line_prices":
                    upd_line_prices(true);
                    break;
                case "apacta_refresh_all":

                    // Refreshes all projects from the mobile-app provider, with progress shown in
                    // the wait form, which is also passed into the fetch.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    this._runWaitForm.settext1("Opdater.. [ Apacta ]..", 200);
                    try
                    {
                        // The status and non-empty checks come first, so ToLower is never called
                        // on a null or empty provider setting.
                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                // A null project id with all three flags false requests a general
                                // fetch that reaches back the configured number of days.
                                runs.get_apacta_projects(this._runWaitForm, (string)null, false, false, false, company_settings.mobil_app_get_days_back);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The timestamp is made usable as a name: slashes and spaces become
                        // underscores and colons are removed, so a time like 10:15:30 becomes
                        // 101530.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_all)", ex, "");
                    }
                    // The list is reloaded after the try/catch, so it shows whatever the fetch
                    // stored, even when an exception was logged.
                    refresh_wo_listview(true, true, "localmenu apacta_refresh_all", true);// #6060
                    this._runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                    this._runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    break;
                case "apacta_refresh_single":
                    if (this.grid_list.ActiveRow != null)
                    {
                        if (this.grid_list.ActiveRow.Index != -1)
                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            // The voucher number from the active row is used only in messages. The
                            // fetch itself uses the loaded header's mobil_id.
                            string wo_key = Convert.ToString(this.grid_list.ActiveRow.Cells["BilagsNr"].Value);
                            this._runWaitForm.settext1("Opdater " + wo_key + " [ Apacta ]..", 200);
                            try
                            {
                                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                {
                                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                    {
                                        // A single-order refresh needs the order's sync checkbox
                                        // to be ticked. Without it a desktop alert is shown
                                        // instead, and the list is still reloaded.
                                        if (this.checkbox_sync_to_mobil.Checked)
                                            runs.get_apacta_projects(this._runWaitForm, this.CurrentWo_TmpHeader.mobil_id, true, false, false, company_settings.mobil_app_get_days_back);
                                        else
                                            MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre: " + wo_key, "Arbejdsordre", new System.Drawing.Size(300, 200));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_single)", ex, "");
                            }
                            refresh_wo_listview(true, true, "localmenu apacta_refresh_single", true);// #6060
                            this._runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                            this._runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                    }

                    break;
                case "apacta_refresh_only_new":
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    this._runWaitForm.settext1("Opdater.. [ Apacta ]..", 200);

                    // The question decides whether lines are fetched together with the headers of
                    // the new tasks.
                    DialogResult qres1 = MessageBoxLandaroUtil.Show("Henter nye opgaver fra Apacta",
                                "Landaro henter alle nye opgaver fra Apacta." + Environment.NewLine +
                                "Ønsker du også at hente linjerne på opgaverne ?? " + Environment.NewLine + Environment.NewLine +
                                "[JA] - Henter opgave hoveder og linjer" + Environment.NewLine +
                                "[NEJ] - Henter kun opgave hoveder"
                                , MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // The default is headers only. Only a Yes answer sets the flag to false, which
                    // makes the fetch include lines.
                    bool get_header_only = true;
                    if (qres1 == DialogResult.Yes) get_header_only = false;

                    try
                    {
                        if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                // The fourth argument true limits the fetch to new projects, and
                                // get_header_only carries the user's answer.
                                runs.get_apacta_projects(this._runWaitForm, (string)null, false, true, get_header_only, company_settings.mobil_app_get_days_back);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_only_new)", ex, "");
                    }

                    refresh_wo_listview(true, true, "localmenu apacta_refresh_only_new", true);// #6060
                    this._runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                    this._runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    break;

                case "apacta_refresh_advance":
                    if (this.grid_list.ActiveRow != null)
                    {

                        if (this.grid_list.ActiveRow.Index != -1)
                        {
                            // The advanced prompt is filled in with the configured days-back value
                            // and the status setting, and the user may change both before
                            // confirming.
                            get_lines_adv_prompt gl_prompt = new get_lines_adv_prompt();
                            gl_prompt.cb_apacta_get_days_back.Value = company_settings.mobil_app_get_days_back;
                            gl_prompt.cb_apacta_status_after_get.Value = company_settings.mobil_app_data_02;
                            DialogResult res1 = gl_prompt.ShowDialog();
                            if (res1 == DialogResult.OK)
                            {

                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                this._runWaitForm.settext1("Opdater.. [ Apacta ]..", 200);

                                try
                                {
                                    if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                    {
                                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                        {
                                            // CbxGetLines takes precedence. CbxGetOnGuid is used
                                            // only when it is unchecked, and if neither is checked
                                            // nothing is fetched, although the list is still
                                            // reloaded.
                                            if (gl_prompt.CbxGetLines.Checked == true)
                                            {
                                                int get_days_back = 0;
                                                // If the prompt value is not an integer, TryParse
                                                // leaves get_days_back at 0; for example, "abc"
                                                // gives 0.
                                                int.TryParse(gl_prompt.cb_apacta_get_days_back.Value.ToString(), out get_days_back);

                                                if (this.checkbox_sync_to_mobil.Checked)
                                                    runs.get_apacta_projects(this._runWaitForm, this.CurrentWo_TmpHeader.mobil_id, true, false, false, get_days_back);
                                                else
                                                    MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));

                                                // The status update runs only when the order is
                                                // set to sync with the mobile app.
                                                string new_status = gl_prompt.cb_apacta_status_after_get.Value.ToString();
                                                int wo_key = this.CurrentWo_TmpHeader.BilagsNr;
                                                // The local order id and the header's mobil_id are
                                                // both passed, so the status change can be tied to
                                                // the order on both sides.
                                                int wo_id = this.CurrentWo_TmpHeader.Id;
                                                if (this.checkbox_sync_to_mobil.Checked)
                                                    runs.upd_project_status(this.CurrentWo_TmpHeader.mobil_id, wo_id, new_status);
                                            }
                                            else if (gl_prompt.CbxGetOnGuid.Checked == true)
                                            {
                                                // The text typed in the GUID box is used as the
                                                // project id. Days back come from the company
                                                // setting, not from the prompt.
                                                runs.get_apacta_projects(this._runWaitForm, Convert.ToString(gl_prompt.TbxGetOnGuid.Text), true, false, false, company_settings.mobil_app_get_days_back);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs local_menu_ItemClick (#apacta_refresh_only_new)", ex, "");
                                }
                                refresh_wo_listview(true, true, "localmenu apacta_refresh_advance", true);// #6060
                                this._runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                                this._runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                            // The prompt is disposed whether or not it returned OK.
                            gl_prompt.Dispose();
                        }
                    }
                    break;

                case "reeft_send_one":
                    // The selected tab must exist and must not be index 0. Otherwise an
                    // information message asks for a work order to be loaded.
                    if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index != 0) // Tabel 0 = card index "Arbejdsordre"
                    {
                        if (this.grid_list.ActiveRow != null)
                        {
                            int work_order_bilagsnr = this.CurrentWo_TmpHeader.BilagsNr;
                            bool sync_to_mobil = false;
                            bool is_sync_to_mobil = false;

                            // Converting to a string before bool.TryParse makes a null or
                            // non-boolean value count as false.
                            bool.TryParse(Convert.ToString(this.CurrentWo_TmpHeader.sync_to_mobil), out sync_to_mobil);
                            bool.TryParse(Convert.ToString(this.CurrentWo_TmpHeader.is_sync_to_mobil), out is_sync_to_mobil);

                            // If both flags are true the order is updated on the mobile side; if
                            // it is marked to sync but not yet synced, it is created. Any other
                            // combination, including not marked but already synced, shows the
                            // warning.
                            if (sync_to_mobil && is_sync_to_mobil)
                            {
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    // The user check is case-insensitive. Only ADMIN with
                                    // MasterStatus set uses send_to_reeft_optimized, and everyone
                                    // else goes through send_to_reeft with two null arguments.
                                    // Both receive the save message setting from
                                    // workorder_settings.
                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                    {
                                        if (send_to_reeft_optimized(mobile_work_order_action.update, false, Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                        {
                                        }
                                    }
                                    else
                                    {
                                        if (send_to_reeft(null, null, mobile_work_order_action.update, false, Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                        {
                                        }
                                    }
                                }
                            }
                            else if (sync_to_mobil && !is_sync_to_mobil)
                            {
                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                }
                                else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                {
                                    if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus)
                                    {
                                        // Same user split as the update path, but with the create
                                        // action for an order that has never been synced.
                                        if (send_to_reeft_optimized(mobile_work_order_action.create, false, Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                        {
                                        }
                                    }
                                    else
                                    {
                                        if (send_to_reeft(null, null, mobile_work_order_action.create, false, Parameters.workorder_settings.update_wo_mobile_by_save_message))
                                        {
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Advarsel!",
                                    "Denne arbejdsordre mangler markering i [Mobil app synkronisering]!\n" +
                                    "Sæt markering og prøv igen!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        MessageBoxLandaroUtil.Show("Information!",
                                    "Arbejdsordre skal være indlæst for Mobil app synkronisering kan foretages!",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "copy_to_another_wo":
                    // -- Kopier liste til et andet regnskab #LST_TO_LST

                    if (this.wo_hvd_id > 0)
                    {
                        // Copying is only reached when wo_hvd_id is above zero; zero or a negative
                        // value shows the "no work order selected" message instead.
                        Copy_to_company ctc = new Copy_to_company(this.wo_hvd_id);
                        ctc.Text = "Kopier til et andet regnskab"; // #0
                        DialogResult ctc_diaresult = ctc.ShowDialog();

                        if (ctc_diaresult == DialogResult.OK)
                        {
                            // The target company id, company name and new order number are read
                            // back from the dialog after OK. A cancel shows nothing.
                            MessageBoxLandaroUtil.Show("Information",
                                                     "Arbejdsordre er kopieret til regnskab (" + ctc.to_company_id + ")" + ctc.to_company_name + " og har fået arbejdsordrenummer " + ctc.to_wo_no,
                                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The copy dialog is disposed on both the OK and the cancel path.
                        ctc.Dispose();
                    }
                    else
                    {
                        MessageBoxLandaroUtil.Show("Information!",
                            "Der er ikke valgt en arbejdsordre",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
            }
        }

        private void local_menu_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toolbar dispatcher. It calls RemoveTmpLine(true), unlike the side menu's false, and
        /// moves focus to mcTab before acting. Keys are lowered first, so a key such as
        /// "PrintLabel" matches "printlabel".
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            RemoveTmpLine(true);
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
                    // Open desktop alert windows are closed before the form closes, so no alert
                    // remains on screen after it.
                    if (this.ultraDesktopAlert1.HasOpenWindows)
                        this.ultraDesktopAlert1.CloseAll();
                    this.Close();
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
                    MessageBox.Show("Ikke tilgængelig i denne version!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case "documents":
                    ToolClick_documents();
                    break;

                case "faqrun":
                    // Extended search opens non-modally as a child of this form's MDI parent,
                    // placed at the top-left corner.
                    LandaroSearchInWorkOrder f = new LandaroSearchInWorkOrder();
                    f.Text = "Udvidet søgning arbejdsordre"; // #0
                    f.MdiParent = this.MdiParent;
                    f.StartPosition = FormStartPosition.Manual;
                    f.Top = 0;
                    f.Left = 0;
                    f.Show();
                    break;

                case "salesdb":
                    ToolClick_salesdb();
                    break;

                case "localmenu":
                    // Toggles the side menu. Focus follows the visible pane: the menu when it
                    // opens, the list grid when it collapses.
                    if (this.local_menu_splitter.Collapsed == true)
                    {
                        this.local_menu_splitter.Collapsed = false;
                        this.local_menu.Focus();
                    }
                    else
                    {
                        this.local_menu_splitter.Collapsed = true;
                        this.grid_list.Focus();
                    }
                    break;

                case "wo_orderpickinglist":
                    ToolClick_pick_list();
                    break;

                case "help":
                    // The help file path is built from the application path, and the help opens on
                    // its keyword index at "Arbejdsordre".
                    string hlppath = GlobalCacheMenu.Instance._appPath + "Help\\LandaroBusinessPlus.chm";
                    System.Windows.Forms.Help.ShowHelp(this, hlppath, HelpNavigator.KeywordIndex, "Arbejdsordre");
                    break;


                case "search":

                    ToolClick_search();
                    break;

                case "listview":
                    // -- 2022.05.24
                    // #2205241
                    if (Parameters.developer_settings.Setting05)
                    {
                        // This runs only when developer Setting05 is on. It switches between
                        // single-band and multi-band views and sets the toolbar image to the list
                        // image in multi-band and the tree image in single-band.
                        if (this.GridViewStyle == ViewStyle.SingleBand)
                        {
                            this.ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_ListView;
                            this.GridViewStyle = ViewStyle.MultiBand;
                        }
                        else if (this.GridViewStyle == ViewStyle.MultiBand)
                        {
                            this.ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_TreeView;
                            this.GridViewStyle = ViewStyle.SingleBand;
                        }
                        // The refresh reloads the grid so the new view style takes effect. Any
                        // other style value leaves the style unchanged but still refreshes.
                        this.ToolClick_refresh();
                    }
                    break;
            }
        }
    }
}
