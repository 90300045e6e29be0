/*
 * Archives the loaded work order and carries out the actions of the form's local menu. Archiving
 * can first refuse when batch/serial licensing is on and an open line still carries a batch or
 * serial number. It then asks for confirmation, marks the header archived and unlocked, saves,
 * logs, books the archive and resets the tabs, toolbar and order list. The local-menu click
 * collapses the menu splitter, removes the temporary line and then picks one handler by item key.
 * The handlers read the loaded order through CurrentWo_TmpHeader, CurrentWo_TmpLines and the
 * active row of Grid_list, and several of them share the _runWaitForm field for their progress
 * display.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms
{
    /// <summary>Inits and controls Work_order_2024

    /// </summary>
    public partial class Work_order_2024 : Form
    {
        #region Main save button

        /// <summary>Archives the work order</summary>
        private void SendWordOrdreToArchive(OPGHVD_TMP WoToSend, List<OPGLIN_TMP> WoLinesToSend)
        {
            // Starts as allowed; only the batch/serial check below can set it to false and stop
            // the archive.
            bool SendToAchive_ok = true;

            //for at arkivere skal der ikke være batch/serie -nr. på ulåste linjer
            #region Special check for batch
            if (LicenseUtils.BatchSerie)
            {
                //Feb 2023
                //for at arkivere skal der ikke være batch/serie -nr. på ulåste linjer
                bool CheckIf_BatchNr_Exsist = false;

                // Stops at the first line that is not sent to invoice and has a non-empty serial
                // or batch number. For example, a line with is_sendt_to_invoice true and batch
                // "B1" does not block, but a line with it false and serial "S7" does.
                foreach (var item in WoLinesToSend)
                {
                    if (item.is_sendt_to_invoice == false & (!string.IsNullOrEmpty(item.serial_number)|| !string.IsNullOrEmpty(item.batch_number)))
                    {
                        CheckIf_BatchNr_Exsist = true;
                        break;
                    }
                }

                // When no blocking line was found the archive may go on; otherwise the warning is
                // shown and no confirmation dialog follows.
                if (!CheckIf_BatchNr_Exsist)
                {
                    SendToAchive_ok = true;
                }
                else if (CheckIf_BatchNr_Exsist)
                {
                    SendToAchive_ok = false;
                    LandaroMessageBox.Show("Der er åbne linjer med batch/serie -nr. angivet." + Environment.NewLine + "For at arkivere arbejdsordren skal batch/serie -nr. fjernes fra se linjer.", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                SendToAchive_ok = true;
            }

            #endregion


            // The confirmation and all archive steps sit in this try, so a failure is logged and
            // the form stays open.
            try
            {
                if (SendToAchive_ok)
                {
                    // The default button is No (Button2), so pressing Enter on the prompt does not
                    // archive.
                    if (LandaroMessageBox.Show("Er du sikker på du vil arkivere denne opgave?", "ARKIVERE opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        OpgaveStatusTypes OpgaveStatusArchive = new OpgaveStatusTypes();
                        OpgaveStatusArchive = OpgaveStatusTypes.Archived;

                        // The lock is cleared and the status, planned end date and modified stamp
                        // are set before the save, so all of them are stored together.
                        WoToSend.Locked = false;
                        WoToSend.LockedBy = "";
                        WoToSend.OpgStatus = (int)OpgaveStatusArchive;
                        WoToSend.OpgPlanSlutDate = DateTime.Today;
                        WoToSend.m_date = DateTime.Now;
                        WoToSend.m_by = GlobalVar._CurrentUserId;
                        // The header is saved before logging and before ArchiveOnId runs, so the
                        // archive step gets the already updated header.
                        SaveWorkOrderContext();

                        Log_files.AddToLandaroLog(MainModuls.Arbejdsordre, "Work_order_2024", "Arbejdsordre " + WoToSend.BilagsNr.ToString() + " arkiveret");

                        BookWorkOrder.ArchiveOnId(WoToSend, true);

                        // Returns both tab controls to their first tab when another tab is
                        // showing, so the detail of the archived order is left.
                        if (mcTab.SelectedTab.Index == 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                        }
                        if (tcThisBilag.SelectedTab.Index != 0)
                        {
                            tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }

                        // Switches the toolbar tools by their pipe-separated keys, so the list
                        // tools and the order tools such as book, print and archive get their new
                        // states.
                        Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                        // Only the first tab stays enabled and tabs 1 to 5 are disabled, so after
                        // archiving the user can reach only the list.
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[3].Enabled = false;
                        mcTab.Tabs[4].Enabled = false;
                        mcTab.Tabs[5].Enabled = false;

                        // Reloads the order list so the archived order shows its new status.
                        Refresh_wo_listview("ToolClick_to_archive");
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp passed to the error log has "/" and spaces replaced by "_" and ":"
                // removed, so it contains none of those characters.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs this.ToolClick_to_archive (#SendToAchive_ok = true)", ex, "");
            }
        }
        #endregion
        #region LocalMenu

        /// <summary>
        /// Collapses the menu splitter and removes the temporary line before every action. An
        /// unknown key does nothing beyond those two steps.
        /// </summary>
        private void Local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;
            RemoveTmpLine(false);
            switch (e.Item.Key)
            {
                case "product_groups":
                    LocalMenu_ProductGroups();
                    break;
                case "list_to_excel":
                    LocalMenu_ListToExcel();
                    break;
                case "lines_to_excel":
                    LocalMenu_LinesToExcel();
                    break;
                case "upd_line_prices":
                    // true keeps the focus on Grid_list after the prices are updated; false moves
                    // it to tbFakNavn.
                    LocalMenu_UpdLinePrices(true); /* true = keep focus on grid */
                    break;
                case "apacta_refresh_all":
                    LocalMenu_ApactaRefreshAll();
                    break;
                case "apacta_refresh_single":
                    LocalMenu_ApactaRefreshSingle();
                    break;
                case "apacta_refresh_only_new":
                    LocalMenu_ApactaRefreshOnlyNew();
                    break;
                case "apacta_refresh_advance":
                    LocalMenu_ApactaRefreshAdvance();
                    break;
                case "reeft_send_one":
                    LocalMenu_ReeftSendOne();
                    break;
                case "copy_to_another_wo":
                    LocalMenu_CopyToAnotherWo();
                    break;
                case "mobil_app_to_landaro_all":
                    LocalMenu_MobilAppToLandaroAll();
                    break;
                case "mobil_app_to_landaro_single":
                    LocalMenu_MobilAppToLandaroSingle();
                    break;
                case "import_lines":
                    LocalMenu_ImportLines();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Asks for a date range and output choice, then prints the product-group list of work
        /// orders for that range.
        /// </summary>
        private void LocalMenu_ProductGroups()
        {
            SelectFromToDates dateselect = new SelectFromToDates();
            // The default range runs from the start of last month to today. Both extra checkboxes
            // are hidden and unchecked, so they add no options.
            dateselect.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
            dateselect.dtpListSlutDate.DateTime = DateTime.Today;

            dateselect.cb_01.Visible = false;
            dateselect.cb_01.Checked = false;

            dateselect.cb_02.Visible = false;
            dateselect.cb_02.Checked = false;
            dateselect._thisMode = "thismonth";

            // Gives the date dialog the start of the fiscal year taken from GlobalVar.FromYear.
            DateTime fiscalyear = new DateTime();
            // If GlobalVar.FromYear does not parse, the fiscal year start is today.
            if (!DateTime.TryParse(GlobalVar.FromYear, out fiscalyear))
                fiscalyear = DateTime.Now;
            dateselect.ThisFiscalYear_start = fiscalyear;

            // A cancelled date dialog skips the report, but the dialog is still disposed at the
            // end.
            if (dateselect.ShowDialog() == DialogResult.OK)
            {
                DateTime Fromdate = dateselect.dtpListStartDate.DateTime;
                DateTime Todate = dateselect.dtpListSlutDate.DateTime;

                string Sprog = "dk";
                // Loads the report settings in Danish ("dk"); its NumCopies becomes the default
                // copy count in the prompt.
                ReportDetailData reportData = Landaro.Reports.ReportDetail.GetReportDetail(null, "ArOrdre_varegrupper_liste", null, null, null, Sprog); //dk;

                PromptPrint Prompter = new PromptPrint();
                // Print, Mail and CloseRep are removed, so the user can pick only the remaining
                // output types.
                Prompter.RemoveFromList = new List<RepOutputType>()
                {
                    RepOutputType.Print,
                    RepOutputType.Mail,
                    RepOutputType.CloseRep
                };

                Prompter.tbNumberOfCopies.Value = reportData.NumCopies;
                DialogResult DRP = Prompter.ShowDialog();
                // OK stores the chosen output index and copies. Cancel stores -1 for both, which
                // skips printing below. Any other result falls back to output 0 and one copy.
                // These values are written to GlobalVar, where later code can read them.
                if (DRP == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = Prompter.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)Prompter.tbNumberOfCopies.Value;
                }
                else if (DRP == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                Prompter.Dispose();

                // Prints only when an output was chosen, which means PrintOutputTo is 0 or more.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    Landaro.Reports.ReportsWorkOrder rep = new Landaro.Reports.ReportsWorkOrder(reportData);
                    rep.Print_ArOrdre_varegrupper_liste(reportData, 1, Sprog, 2, Fromdate, Todate);
                }
            }
            dateselect.Dispose();
        }
        /// <summary>
        /// Exports Grid_list to an Excel file and offers to open it. The export fills filePath
        /// through ref.
        /// </summary>
        private void LocalMenu_ListToExcel()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
            string filePath = "";
            if (Landaro.Utilities.Grid_export.excel(Grid_list, ref filePath))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    // Opens the exported file through the shell, so the program linked to its file
                    // type starts.
                    Process.Start(filePath);
                }
            }
            else
            {
                // A false result from the export, such as a cancelled save, shows this text for
                // 1000 ms before the wait form closes.
                _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);
            }
            _runWaitForm.CloseWaitForm(1000);

            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Exports the lines grid only when a row of the list is active; otherwise nothing happens
        /// and no wait form is shown.
        /// </summary>
        private void LocalMenu_LinesToExcel()
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                string filePath = "";
                if (Landaro.Utilities.Grid_export.excel(GridLines, ref filePath))
                {
                    _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                    if (Landaro.Utilities.LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    {
                        Process.Start(filePath);
                    }
                }
                else
                {
                    _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                }
                _runWaitForm.CloseWaitForm(100);
                _runWaitForm.Dispose();
            }
        }
        /// <summary>
        /// Copies cost, list and sales prices from the product data into the order's product lines,
        /// works out the markup again, recalculates the totals and saves.
        /// </summary>
        private void LocalMenu_UpdLinePrices(bool keep_focus_on_grid)
        {
            Grid_list.Focus();
            RemoveTmpLine(false);
            // Nothing happens when GridLines has no rows, not even the header recalculation at the
            // end.
            if (GridLines.Rows.Count != 0)
            {
                // The checkboxes start from the sales settings. The user's choices are read back
                // before the using block disposes the dialog.
                bool cost = Landaro.Parameters.sales_settings.upd_cost_prices_before_book;
                bool list = Landaro.Parameters.sales_settings.upd_list_prices_before_book;
                bool sale = Landaro.Parameters.sales_settings.upd_sales_prices_before_book;
                DialogResult DR = DialogResult.None;
                using (Landaro.Functions.Prompt_upd_line_prices Prompt_upd_line_prices = new Functions.Prompt_upd_line_prices())
                {
                    Prompt_upd_line_prices.cb_cost_price.Checked = cost;
                    Prompt_upd_line_prices.cb_list_price.Checked = list;
                    Prompt_upd_line_prices.cb_sales_price.Checked = sale;
                    DR = Prompt_upd_line_prices.ShowDialog();
                    cost = Prompt_upd_line_prices.cb_cost_price.Checked;
                    list = Prompt_upd_line_prices.cb_list_price.Checked;
                    sale = Prompt_upd_line_prices.cb_sales_price.Checked;
                }
                if (DR == DialogResult.OK)
                {
                    _runWaitForm = new WaitFormSmall();
                    // The finally block closes and disposes the wait form even if pricing throws;
                    // the exception still leaves this method.
                    try {
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Opdatere priserne på linjerne");

                    foreach (OPGLIN_TMP Line in CurrentWo_TmpLines)
                    {
                        // Only lines of type 1 that have a product number are repriced; other
                        // lines keep their values and totals.
                        if (Line.LinieType == 1 && !string.IsNullOrEmpty(Line.VareNr))
                        {
                            // Opens a new database connection for each line and disposes it when
                            // that line is done.
                            using (db_conn conSale = new db_conn(this.Name))
                            {
                                // When the product number gives no rows, the line stays unchanged
                                // and is not recalculated.
                                System.Data.DataTable prod = db_products_func.get_product_by_no(Line.VareNr, false, conSale.da, conSale.cn);
                                if (prod.Rows.Count > 0)
                                {
                                    if (cost == true)
                                    {
                                        decimal cost_value = 0;
                                        // A value that does not parse stays 0, and a zero price
                                        // never overwrites the line. The new price is rounded to 5
                                        // decimals, for example 12.3456789 becomes 12.34568.
                                        decimal.TryParse(System.Convert.ToString(prod.Rows[0]["StdKost"]), out cost_value);
                                        if (Line.VareKøbsPris != cost_value && cost_value != 0)
                                        {
                                            Line.VareKøbsPris = Math.Round(cost_value, 5, MidpointRounding.AwayFromZero);
                                        }
                                    }
                                    if (list == true)
                                    {
                                        decimal value_list = 0;
                                        // The list price comes from the StdKostDiscount column and
                                        // follows the same rules: zero is skipped and the value is
                                        // rounded to 5 decimals.
                                        decimal.TryParse(System.Convert.ToString(prod.Rows[0]["StdKostDiscount"]), out value_list);
                                        if (Line.list_price != value_list && value_list != 0)
                                        {
                                            Line.list_price = Math.Round(value_list, 5, MidpointRounding.AwayFromZero);
                                        }
                                    }
                                    if (sale == true)
                                    {
                                        decimal sales = 0;
                                        decimal.TryParse(System.Convert.ToString(prod.Rows[0]["StdSalg"]), out sales);
                                        if (Line.PrisRV != sales && sales != 0)
                                        {
                                            // PrisRV keeps the sales price and Pris is worked out
                                            // through the currency rate, which is expressed per
                                            // 100. For example, sales 100 with rate 750 gives 100
                                            // / 7.5 = 13.33.
                                            Line.PrisRV = sales;
                                            //Sep 2022 - changed calculation cross
                                            Line.Pris = Math.Round((sales / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                        }
                                    }

                                    // Avance starts at zero, so the branch below runs for every
                                    // repriced line.
                                    decimal Avance = new decimal(0.00);
                                    // The header's price basis is used when UseCalcLineProfit is
                                    // set; otherwise the basis comes from the sales settings.
                                    string cal_avance_from = CurrentWo_TmpHeader.UseCalcLineProfit.Value ? CurrentWo_TmpHeader.CalcLineProfitPriceType : Landaro.Parameters.sales_settings.cal_avance_from;
                                    if (Avance == new decimal(0.00))
                                    {
                                        if (cal_avance_from == "cost_price")
                                        {
                                            if (Line.VareKøbsPris > 0.00M)
                                            {
                                                // The markup is a percentage over the base price.
                                                // For example, PrisRV 150 and cost 100 give (1.5 -
                                                // 1) * 100 = 50. A base of zero or less gives 10000,
                                                // and any other price basis leaves the markup at 0.
                                                Avance = (Line.PrisRV / Line.VareKøbsPris - 1) * 100;
                                            }
                                            else
                                            {
                                                Avance = 10000;
                                            }
                                        }
                                        else if (cal_avance_from == "list_price")
                                        {
                                            if (Line.list_price > 0.00M)
                                            {
                                                Avance = (Line.PrisRV / Line.list_price - 1) * 100;
                                            }
                                            else
                                            {
                                                Avance = 10000;
                                            }
                                        }
                                    }
                                    Line.avance = Math.Round(Avance, 5, MidpointRounding.AwayFromZero);

                                    // The line total is calculated first, then excise with the
                                    // header, then VAT, in that order.
                                    Utilities.order_calculate.calc_workorder_line_total(Line);
                                    Utilities.order_calculate.calc_workorder_line_excise_total(CurrentWo_TmpHeader, Line);
                                    Utilities.order_calculate.calc_workorder_vat_total(Line, true);
                                }
                            }
                        }
                    }
                    // The saves are collected into one save after all lines are done.
                    SaveWorkOrderContext();

                    _runWaitForm.SetLoaderText("Priserne på linjerne er opdateret..", 200);
                    } finally {
                    _runWaitForm.CloseWaitForm(200); ;
                    _runWaitForm.Dispose();
                    }
                }

                if (keep_focus_on_grid)
                {
                    Grid_list.Focus();
                }
                else
                {
                    tbFakNavn.Focus();
                }
                // Runs whether the price dialog returned OK or not: it recalculates the header
                // totals and reloads the list.
                Calc_and_upd_header_total("upd_line_prices");
                this.Refresh_wo_listview("ToolClick_refresh");
            }

        }
        /// <summary>
        /// Gets Apacta projects for all orders, going back the configured number of days, and then
        /// reloads the list.
        /// </summary>
        private void LocalMenu_ApactaRefreshAll()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Opdater.. [ Apacta ]..", 200);
            bool succeeded = true;
            try
            {
                // Gets data only when the mobile app is on and the provider is "apacta", in any
                // letter case. Otherwise nothing is fetched, but the list still reloads and the
                // status shows ok.
                if (Landaro.Parameters.company_settings.mobil_app_status == true &&
                                        !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) &&
                                        Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                {


                    // A null id asks for projects without choosing one order; the number of days
                    // back comes from the company settings.
                    runs.get_apacta_projects(_runWaitForm, false, null, false, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs local_menu_ItemClick (#apacta_refresh_all)", ex, "");
                succeeded = false;
            }

            // The list is refreshed even when the fetch threw or was skipped; a fetch that threw
            // is shown as failed.
            this.Refresh_wo_listview("localmenu apacta_refresh_all");

            _runWaitForm.SetLoaderText(succeeded ? "Opdater.. Succesfuldt..  [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Gets the Apacta data of the loaded order by its mobil_id, but only when a list row is
        /// active and the order's sync checkbox is set.
        /// </summary>
        private void LocalMenu_ApactaRefreshSingle()
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                // The order number from the active list row is used only in the progress text and
                // the popup.
                string first_bilag_nr = Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Value);
                _runWaitForm.SetLoaderText("Opdater " + first_bilag_nr + " [ Apacta ]..", 200);
                bool succeeded = true;
                try
                {
                    if (Landaro.Parameters.company_settings.mobil_app_status == true &&
                    !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) &&
                    Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        if (this.checkbox_sync_to_mobil.Checked)
                        {
                            runs.get_apacta_projects(_runWaitForm, false, CurrentWo_TmpHeader.mobil_id, true, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                        }
                        else
                        {
                            // When the order is not set to sync, a popup explains this and no data
                            // is fetched.
                            MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre: " + first_bilag_nr, "Arbejdsordre", new Size(300, 200));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs local_menu_ItemClick (#apacta_refresh_single)", ex, "");
                    succeeded = false;
                }
                Refresh_wo_listview("localmenu apacta_refresh_single");

                _runWaitForm.SetLoaderText(succeeded ? "Opdater.. Succesfuldt..  [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        /// <summary>
        /// Asks whether lines should be included, then gets the new Apacta projects and reloads the
        /// list.
        /// </summary>
        private void LocalMenu_ApactaRefreshOnlyNew()
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();


            _runWaitForm.SetLoaderText("Opdater.. [ Apacta ]..", 200);

            DialogResult DR1 = Landaro.Utilities.LandaroMessageBox.Show(
                                        "Henter nye opgaver fra Apacta",
                                        "Landaro henter alle nye opgaver fra Apacta." + Environment.NewLine +
                                        "Ønsker du også at hente linjerne på opgaverne ?? " + Environment.NewLine + Environment.NewLine +
                                        "[JA] - Henter opgave hoveder og linjer" + Environment.NewLine +
                                        "[NEJ] - Henter kun opgave hoveder",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question);

            // getLines starts as true. A Yes answer sets it to false and a No answer leaves it
            // true; the value is passed on unchanged to get_apacta_projects.
            bool getLines = true;
            if (DR1 == DialogResult.Yes) { getLines = false; }

            try
            {
                if (Landaro.Parameters.company_settings.mobil_app_status == true &&
                                        !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) &&
                                        Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                {

                    // Unlike the full refresh, the fifth argument is true and the sixth carries
                    // the user's line choice.
                    runs.get_apacta_projects(_runWaitForm, false, null, false, true, getLines, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged: no failure flag is kept, so the wait form shows the ok
                // text below either way.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs local_menu_ItemClick (#apacta_refresh_only_new)", ex, "");
            }

            this.Refresh_wo_listview("localmenu apacta_refresh_only_new");

            _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Shows a prompt that gets either the loaded order's lines, with a chosen number of days
        /// and a status to send back, or one project by a GUID typed in.
        /// </summary>
        private void LocalMenu_ApactaRefreshAdvance()
        {
            if (Grid_list.ActiveRow != null && Grid_list.ActiveRow.Index != -1)
            {
                Landaro.ThirdParty.Apacta.get_lines_adv_prompt frm = new get_lines_adv_prompt();
                // The prompt starts from the company's days-back and after-get status settings.
                frm.cb_apacta_get_days_back.Value = Landaro.Parameters.company_settings.mobil_app_get_days_back;
                frm.cb_apacta_status_after_get.Value = Landaro.Parameters.company_settings.mobil_app_data_02;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Opdater.. [ Apacta ]..", 200);

                    try
                    {
                        if (Landaro.Parameters.company_settings.mobil_app_status == true &&
                                                    !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) &&
                                                    Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                        {
                            // The lines option is checked before the GUID option; with neither
                            // checked nothing is fetched.
                            if (frm.CbxGetLines.Checked)
                            {
                                int _i = 0;
                                // A days-back value that does not parse as an integer becomes 0.
                                int.TryParse(frm.cb_apacta_get_days_back.Value.ToString(), out _i);

                                if (this.checkbox_sync_to_mobil.Checked)
                                {
                                    runs.get_apacta_projects(_runWaitForm, false, CurrentWo_TmpHeader.mobil_id, true, false, false, _i);
                                }
                                else
                                {
                                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Mobil App synkronisering", "Arbejdsordre er ikke sat til at skulle synkronisere med mobil App.", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                }

                                // The status chosen in the prompt is sent to Apacta after the
                                // fetch.
                                string _s = frm.cb_apacta_status_after_get.Value.ToString();

                                int curid_tmp = CurrentWo_TmpHeader.Id;
                                // The project status is sent using the loaded header's mobil_id
                                // and Id, only when the sync checkbox is set.
                                if (this.checkbox_sync_to_mobil.Checked)
                                    Landaro.ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, curid_tmp, _s);

                            }
                            else if (frm.CbxGetOnGuid.Checked)
                            {
                                // The typed text is passed as the project id, with the days back
                                // taken from the company settings.
                                runs.get_apacta_projects(_runWaitForm, false, System.Convert.ToString(frm.TbxGetOnGuid.Text), true, false, false, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs local_menu_ItemClick (#apacta_refresh_only_new)", ex, "");
                    }

                    this.Refresh_wo_listview("localmenu apacta_refresh_advance");

                    _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
                // The prompt is disposed whether it returned OK or not.
                frm.Dispose();
            }
        }
        /// <summary>
        /// Sends the loaded order to Reeft, either as an edit or as a new order, depending on the
        /// order's two sync flags.
        /// </summary>
        private void LocalMenu_ReeftSendOne()
        {
            // The order counts as loaded when a tab other than the first is selected. If it is not
            // loaded, an information message is shown; if it is loaded but no list row is active,
            // nothing happens.
            if (mcTab.SelectedTab != null &&    // tab is selected
                        mcTab.SelectedTab.Index != 0)     // not first tab
            {
                if (Grid_list.ActiveRow != null)        // Row is selected
                {
                    bool is_sync_to_mobil = false;
                    bool is_is_sync_to_mobil = false;

                    // Each flag is turned into a string and parsed, so a value that does not parse
                    // counts as false.
                    bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out is_sync_to_mobil);
                    bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out is_is_sync_to_mobil);

                    // Both flags set sends an edit; only sync_to_mobil set sends a create. Every
                    // other combination, including is_sync_to_mobil without sync_to_mobil, shows
                    // the warning.
                    if (is_sync_to_mobil & is_is_sync_to_mobil)
                    {
                        // The provider name is checked for null or empty before it is lowercased,
                        // as in the Apacta branches.
                        if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            // The ADMIN user with MasterStatus set takes the optimized send; all
                            // others use Send_to_reeft with two null arguments.
                            if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus) { Send_to_reeft_optimized(mobile_work_order_action.edit, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message); }
                            else { Send_to_reeft(null, null, mobile_work_order_action.edit, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message); }
                        }
                    }
                    else if (is_sync_to_mobil & !is_is_sync_to_mobil)
                    {
                        if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) && Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            if (GlobalVar._CurrentUser.ToUpper() == "ADMIN" && GlobalVar.MasterInfo.MasterStatus) { Send_to_reeft_optimized(mobile_work_order_action.create, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message); }
                            else { Send_to_reeft(null, null, mobile_work_order_action.create, false, Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message); }
                        }
                    }
                    else
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Denne arbejdsordre mangler markering i [Mobil app synkronisering]!" + "\n" + "Sæt markering og prøv igen!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Arbejdsordre skal være indlæst for Mobil app synkronisering kan foretages!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Copies the order with id wo_hvd_id to another company and reports that company's id, its
        /// name and the new work order number. An id of zero or less shows a message instead.
        /// </summary>
        private void LocalMenu_CopyToAnotherWo()
        {
            if (wo_hvd_id > 0)
            {
                Copy_to_company f_to_do = new Copy_to_company(wo_hvd_id) { Text = "Kopier til et andet regnskab" };
                if (f_to_do.ShowDialog() == DialogResult.OK)
                {
                    Landaro.Utilities.LandaroMessageBox.Show("Arbejdsordre er kopieret til regnskab (" + f_to_do.to_company_id + ")" + f_to_do.to_company_name + " og har fået arbejdsordrenummer " + f_to_do.to_wo_no, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                f_to_do.Dispose();
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Der er ikke valgt en arbejdsordre", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
    }
}
