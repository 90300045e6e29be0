/*
 * Routes a click in the work-order menu to the window or report it names: the outer switch picks
 * the menu group from SubMenuGroup, the inner switch picks the item by its ItemKey text, and a
 * group or key with no case does nothing. Plain items open a non-modal MDI child of this main form
 * at the top-left corner, some only when ProductTools reports the static product as loaded. Report
 * items chain modal dialogs for the report choice, print options and date range, and hand the
 * print choice to the report classes through Utilities.GlobalVar.PrintOutputTo and PrintCopies; -1
 * in PrintOutputTo means the user cancelled and no report is made. The Dækningsbidrag item first
 * gathers open and archived work-order heads into one DataTable, and the employee overview either
 * prints or builds a table for Excel from task lines. Modal dialogs are disposed here once their
 * values have been read.
 */
using NorraRix;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Vare;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {

        /// <summary>
        /// Handles one menu item. ItemKey must equal a case text exactly, since a C# string switch
        /// compares ordinally and case-sensitively, and several branches also use it as the window
        /// title. SubMenuGroup picks one of the five groups 0 to 4. Modal dialogs block this method
        /// until they close, while MDI children return control at once after Show.
        /// </summary>
        private void WorkOrderMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            string formStampUnicID = Utilities.tools.UnikFormStamp();
            switch (SubMenuGroup)
            {
                case 0: // Arbejdsordre
                    // Group 0 opens work-order windows. The key "work order overview" is matched
                    // in lower-case English while its window gets a Danish title, so the menu must
                    // send exactly that key.
                    switch (ItemKey)
                    {
                        case "Arbejdsordre":
                            // When the static product is not loaded, this branch creates no form
                            // and the click ends here; the same check guards several items below.
                            if (Utilities.ProductTools.is_static_product_loaeded())
                            {
                                Shared_forms.Work_order_2024 workOrder = new Shared_forms.Work_order_2024();
                                workOrder.Text = ItemKey;
                                // Making the form an MDI child keeps it inside this main window.
                                // With StartPosition set to Manual, Top and Left of 0 place it at
                                // the top-left corner of the MDI client area instead of a position
                                // Windows picks. Every MDI child in this method is set up with
                                // these same four steps.
                                workOrder.MdiParent = this;
                                workOrder.StartPosition = FormStartPosition.Manual;
                                workOrder.Top = 0;
                                workOrder.Left = 0;
                                // Show is non-modal, so the method returns while the form stays
                                // open and nothing here disposes it.
                                workOrder.Show();
                            }

                            break;
                        case "Kalender":
                            // The calendar opens without the product check.
                            Schedule.wo_calendar_view calender = new Schedule.wo_calendar_view();
                            calender.Text = ItemKey;
                            calender.MdiParent = this;
                            calender.StartPosition = FormStartPosition.Manual;
                            calender.Top = 0;
                            calender.Left = 0;
                            calender.Show();
                            break;
                        case "Medarbejderkladde":
                            // A modal selection dialog decides which journal opens; it is centred
                            // on screen because it is not an MDI child.
                            Opgaver.EmployeeJournalSelect empSel = new Opgaver.EmployeeJournalSelect();
                            empSel.Text = "Valg af medarbejderkladde";
                            empSel.StartPosition = FormStartPosition.CenterScreen;
                            // Three outcomes are handled: OK opens the journal chosen in the
                            // dialog, Ignore opens a journal built with 0, true and true, and any
                            // other result, such as Cancel or closing the window, only disposes
                            // the dialog.
                            DialogResult result1 = empSel.ShowDialog();
                            if (result1 == System.Windows.Forms.DialogResult.OK)
                            {
                                // The try makes sure the selection dialog is disposed even if the
                                // journal form throws while it is built or shown. The exception
                                // itself is written to the error log.
                                try
                                {
                                    if (Utilities.ProductTools.is_static_product_loaeded())
                                    {
                                        // The journal number and the show-booked flag are read
                                        // from the dialog's fields before it is disposed; both are
                                        // value types, so the new form gets its own copies. The
                                        // last argument is false here and true in the Ignore
                                        // branch.
                                        Opgaver.EmployeeJournal payroll = new Opgaver.EmployeeJournal(empSel._kladdeNummer, empSel._showBooked, false);
                                        payroll.Text = ItemKey;
                                        payroll.MdiParent = this;
                                        payroll.StartPosition = FormStartPosition.Manual;
                                        payroll.Top = 0;
                                        payroll.Left = 0;
                                        payroll.Show();
                                    }
                                    // The dispose call sits outside the product check, so the
                                    // dialog is released whether or not a journal was opened.
                                    empSel.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    empSel.Dispose();
                                    // The log call gets a time text built from DateTime.Now with
                                    // slashes and spaces turned into underscores and colons
                                    // removed; which of these characters occur depends on the
                                    // current culture's date format. The third argument names this
                                    // method and branch.
                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainformLandaro WorkOrderMenuClicked (#EmployeeJournal)", ex, "");
                                }

                            }
                            else if (result1 == System.Windows.Forms.DialogResult.Ignore)
                            {
                                if (Utilities.ProductTools.is_static_product_loaeded())
                                {
                                    // The Ignore result opens a journal with number 0 and both
                                    // flags true, titled with its own text rather than ItemKey; it
                                    // is not wrapped in the try used for OK.
                                    Opgaver.EmployeeJournal payroll = new Opgaver.EmployeeJournal(0, true, true);
                                    payroll.Text = "Medarbejderkladder";
                                    payroll.MdiParent = this;
                                    payroll.StartPosition = FormStartPosition.Manual;
                                    payroll.Top = 0;
                                    payroll.Left = 0;
                                    payroll.Show();
                                }
                                empSel.Dispose();
                            }
                            else
                            {
                                // Any other dialog result opens nothing.
                                empSel.Dispose();
                            }
                            break;
                        case "Service kald":
                            // The service-call window opens with no product check and is titled
                            // with its menu key.
                            Shared_forms.ServiceCharging serviceCharge = new Shared_forms.ServiceCharging();
                            serviceCharge.Text = ItemKey;
                            serviceCharge.MdiParent = this;
                            serviceCharge.StartPosition = FormStartPosition.Manual;
                            serviceCharge.Top = 0;
                            serviceCharge.Left = 0;
                            serviceCharge.Show();
                            break;
                        case "Søg i arbejdsordre":
                            // The search window opens with no product check and is titled with its
                            // menu key.
                            Shared_forms.LandaroSearchInWorkOrder searchInWorkOrder = new Shared_forms.LandaroSearchInWorkOrder();
                            searchInWorkOrder.Text = ItemKey;
                            searchInWorkOrder.MdiParent = this;
                            searchInWorkOrder.StartPosition = FormStartPosition.Manual;
                            searchInWorkOrder.Top = 0;
                            searchInWorkOrder.Left = 0;
                            searchInWorkOrder.Show();
                            break;
                        case "work order overview":
                            // The key is in English, so a Danish title is set explicitly instead
                            // of reusing ItemKey.
                            Shared_forms.work_order_overview orderOverview = new Shared_forms.work_order_overview();
                            orderOverview.Text = "Arbejdsordreoversigt";
                            orderOverview.MdiParent = this;
                            orderOverview.StartPosition = FormStartPosition.Manual;
                            orderOverview.Top = 0;
                            orderOverview.Left = 0;
                            orderOverview.Show();
                            break;
                    }
                    break;
                case 1: // arkiv
                    switch (ItemKey)
                    {
                        // Group 1 opens archive windows.
                        case "Arbejdsordre arkiv":
                            // The archive view uses the work_order form rather than
                            // Work_order_2024, built with three empty strings and true, and opens
                            // without the product check.
                            Shared_forms.work_order workOrderArkiv = new Shared_forms.work_order("", "", true, "");
                            workOrderArkiv.Text = ItemKey;
                            workOrderArkiv.MdiParent = this;
                            workOrderArkiv.StartPosition = FormStartPosition.Manual;
                            workOrderArkiv.Top = 0;
                            workOrderArkiv.Left = 0;
                            workOrderArkiv.Show();
                            break;
                        case "Service kartotek":
                            if (Utilities.ProductTools.is_static_product_loaeded())
                            {

                                // The service register opens only when the static product is
                                // loaded, with an empty string passed to its constructor.
                                Shared_forms.LandaroServiceKartotek svKartotek = new Shared_forms.LandaroServiceKartotek("");
                                svKartotek.Text = ItemKey;
                                svKartotek.MdiParent = this;
                                svKartotek.StartPosition = FormStartPosition.Manual;
                                svKartotek.Top = 0;
                                svKartotek.Left = 0;
                                svKartotek.Show();
                            }
                            break;
                    }
                    break;
                case 2: //rapporter
                    // Group 2 holds reports; each report item runs its own chain of modal dialogs.
                    switch (ItemKey)
                    {
                        case "Arbejdsordre oversigt":
                            // The selection list is a two-column table: Description is the text
                            // offered to the user and ID is the key the switch below matches. The
                            // four rows are added in this order.
                            DataTable report_select_list1 = new DataTable();
                            report_select_list1.Columns.Add("Description", typeof(string));
                            report_select_list1.Columns.Add("ID", typeof(string));
                            report_select_list1.Rows.Add("Oversigt", "ArOrdreToDoOversigt");
                            report_select_list1.Rows.Add("Oversigt (med linjer)", "AO_overview_lines");
                            report_select_list1.Rows.Add("Oversigt (Realiseret)", "AO_realiseret");
                            report_select_list1.Rows.Add("Oversigt (Kostpriser)", "AO_cost_prices");
                            // The table goes to Prompt_select_report, whose cb_report_list holds
                            // the choice; the dialog is disposed once, after the inner switch,
                            // whatever its result.
                            Functions.Prompt_select_report select_report_Print1 = new Functions.Prompt_select_report(report_select_list1);
                            select_report_Print1.Text = "Arbejdsordre oversigt";
                            DialogResult saveResult1 = select_report_Print1.ShowDialog();
                            if (saveResult1 == DialogResult.OK)
                            {
                                // The chosen value's text is matched against the four IDs added
                                // above; on any dialog result other than OK nothing is read and no
                                // report is printed.
                                switch (select_report_Print1.cb_report_list.Value.ToString())
                                {
                                    case "ArOrdreToDoOversigt":
                                        string Language_special = "dk";
                                        // Report details are fetched by report key with language
                                        // "dk"; their NumCopies becomes the default copy count in
                                        // the print prompt.
                                        Utilities.ReportDetailData repDetailOrderToDoOversigt = Reports.ReportDetail.GetReportDetail(null, "ArOrdreToDoOversigt", null, null, null, Language_special);
                                        Functions.PromptPrint printPromt = new Functions.PromptPrint();
                                        // Viewer, Mail and Excel are removed from the print
                                        // prompt's output choices, so the user picks among what
                                        // remains.
                                        List<Utilities.RepOutputType> toRemove = new List<Utilities.RepOutputType>();
                                        toRemove.Add(Utilities.RepOutputType.Viewer);
                                        toRemove.Add(Utilities.RepOutputType.Mail);
                                        toRemove.Add(Utilities.RepOutputType.Excel);
                                        printPromt.RemoveFromList = toRemove;
                                        printPromt.tbNumberOfCopies.Value = repDetailOrderToDoOversigt.NumCopies;
                                        // The prompt's result becomes shared state: OK stores the
                                        // selected output and copy count, Cancel stores -1 in
                                        // both, and any other result falls back to output 0 with
                                        // one copy. For example, cancelling leaves PrintOutputTo
                                        // at -1, so the check below skips the report entirely.
                                        DialogResult saveResult = printPromt.ShowDialog();
                                        if (saveResult == DialogResult.OK)
                                        {
                                            // The output is stored as the combo's SelectedIndex,
                                            // which is a position in the list left after the
                                            // removals above.
                                            Utilities.GlobalVar.PrintOutputTo = printPromt.cbPrintTypeOutput.SelectedIndex;
                                            Utilities.GlobalVar.PrintCopies = (int)printPromt.tbNumberOfCopies.Value;
                                        }

                                        else if (saveResult == DialogResult.Cancel) { Utilities.GlobalVar.PrintOutputTo = -1; Utilities.GlobalVar.PrintCopies = -1; }
                                        else
                                        {
                                            Utilities.GlobalVar.PrintOutputTo = 0;
                                            Utilities.GlobalVar.PrintCopies = 1;
                                        }

                                        // The prompt is disposed before printing starts; its
                                        // choices have already been copied into GlobalVar.
                                        printPromt.Dispose();

                                        // Only a non-negative output index leads to a report, so
                                        // Cancel ends this item here.
                                        if (Utilities.GlobalVar.PrintOutputTo > -1)
                                        {
                                            // The report object is built with the same detail it
                                            // then receives again as the first argument of the
                                            // print call.
                                            Reports.ReportsWorkOrder repOrder = new Reports.ReportsWorkOrder(repDetailOrderToDoOversigt);
                                            if (repOrder.PrintArbejdsOrdreOversigt(repDetailOrderToDoOversigt, 1, "dk", 2))
                                            {

                                            }
                                        }

                                        break;
                                    case "AO_realiseret":
                                        string Language_special2 = "dk";
                                        // The realised overview asks for a date range first and
                                        // the report filters second; its detail is fetched with
                                        // the key "AO_realiseret".
                                        Utilities.ReportDetailData repDetailOrderCostPrices = Reports.ReportDetail.GetReportDetail(null, "AO_realiseret", null, null, null, Language_special2);

                                        // The date dialog opens on the current month, from its
                                        // first day up to today.
                                        GlobalFormLib.SelectFromToDates dateSelect = new GlobalFormLib.SelectFromToDates();
                                        dateSelect.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfCurrentMonth();
                                        dateSelect.dtpListSlutDate.DateTime = DateTime.Today;
                                        // Both optional check boxes are hidden and left unchecked,
                                        // so for this report the dialog supplies only the two
                                        // dates.
                                        dateSelect.cb_01.Visible = false;
                                        dateSelect.cb_01.Checked = false;
                                        dateSelect.cb_01.Text = "Nul konti";
                                        dateSelect.cb_02.Visible = false;
                                        dateSelect.cb_02.Checked = false;
                                        dateSelect.cb_02.Text = "Print forside";
                                        // _thisMode is set to "thismonth", in line with the
                                        // current-month defaults just assigned.
                                        dateSelect._thisMode = "thismonth";
                                        // If GlobalVar.FromYear does not parse as a date, TryParse
                                        // leaves DateTime.MinValue, and that value becomes
                                        // ThisFiscalYear_start.
                                        DateTime.TryParse(Utilities.GlobalVar.FromYear, out DateTime tempFromYearDate);
                                        dateSelect.ThisFiscalYear_start = tempFromYearDate;
                                        // Cancelling the date dialog skips the filter dialog and
                                        // printing, and leaves PrintOutputTo and PrintCopies as
                                        // they were.
                                        DialogResult dateSelectResult = dateSelect.ShowDialog();
                                        if (dateSelectResult == DialogResult.OK)
                                        {

                                            // WorkOrder_realized opens only after the dates are
                                            // confirmed; it supplies the status and dimension
                                            // selections, whether rows without a dimension count,
                                            // and the output type.
                                            Function.WorkOrder_realized workOrder_Realized = new Function.WorkOrder_realized();
                                            workOrder_Realized.Text = "Oversigt (Realiseret)";
                                            DialogResult saveResult3 = workOrder_Realized.ShowDialog();
                                            if (saveResult3 == DialogResult.OK)
                                            {

                                                // The two lists are references taken from the dialog
                                                // before it is disposed below.
                                                List<int> selStatusList = workOrder_Realized.ListSelStatus;
                                                List<int> selDimList = workOrder_Realized.ListSelDim;


                                                // Taking .Date drops the pickers' time of day, so
                                                // both ends sit at midnight; a picked end of 14:30,
                                                // for example, becomes 00:00 on the same day.
                                                DateTime dateFrom = dateSelect.dtpListStartDate.DateTime.Date;
                                                DateTime dateTo = dateSelect.dtpListSlutDate.DateTime.Date;

                                                // Unlike the print prompts, the output here comes
                                                // from the dialog's CbOutput value parsed as text,
                                                // and a value that does not parse gives 0. The copy
                                                // count is fixed at 1.
                                                int.TryParse(Convert.ToString(workOrder_Realized.CbOutput.Value), out int tempOutput);
                                                Utilities.GlobalVar.PrintOutputTo = tempOutput;
                                                Utilities.GlobalVar.PrintCopies = 1;
                                                bool withNullDim = workOrder_Realized.CbWithNullDim.Checked;


                                                // The report is printed straight away with these
                                                // filters; this item shows no separate print prompt.
                                                Reports.ReportsWorkOrder newRep = new Reports.ReportsWorkOrder(repDetailOrderCostPrices);
                                                if (newRep.print_AO_realiseret(repDetailOrderCostPrices, dateFrom, dateTo, selStatusList, selDimList, withNullDim, 1, "dk", 2))
                                                {

                                                }

                                            }
                                            else if (saveResult3 == DialogResult.Cancel) { Utilities.GlobalVar.PrintOutputTo = -1; Utilities.GlobalVar.PrintCopies = -1; }
                                            else
                                            {
                                                // A result other than OK or Cancel leaves the
                                                // defaults 0 and 1, but only the OK branch prints.
                                                Utilities.GlobalVar.PrintOutputTo = 0;
                                                Utilities.GlobalVar.PrintCopies = 1;
                                            }
                                            // The filter dialog is disposed on every result, and
                                            // the date dialog after it outside the OK branch, so
                                            // both are released however the user leaves them.
                                            workOrder_Realized.Dispose();

                                        }
                                        dateSelect.Dispose();

                                        break;
                                    case "AO_cost_prices":
                                        string Language_special3 = "dk";
                                        // The list ID is "AO_cost_prices", but the detail is
                                        // fetched under the key "AO_cost_prices_overview".
                                        Utilities.ReportDetailData repDetailOrderCostPrices2 = Reports.ReportDetail.GetReportDetail(null, "AO_cost_prices_overview", null, null, null, Language_special3);
                                        // Here the print prompt comes before the date range, the
                                        // reverse of the realised overview.
                                        Functions.PromptPrint printPromt3 = new Functions.PromptPrint();
                                        List<Utilities.RepOutputType> toRemove3 = new List<Utilities.RepOutputType>();
                                        toRemove3.Add(Utilities.RepOutputType.Viewer);
                                        toRemove3.Add(Utilities.RepOutputType.Mail);
                                        toRemove3.Add(Utilities.RepOutputType.Excel);
                                        printPromt3.RemoveFromList = toRemove3;
                                        printPromt3.tbNumberOfCopies.Value = repDetailOrderCostPrices2.NumCopies;
                                        DialogResult saveResult23 = printPromt3.ShowDialog();
                                        if (saveResult23 == DialogResult.OK)
                                        {
                                            Utilities.GlobalVar.PrintOutputTo = printPromt3.cbPrintTypeOutput.SelectedIndex;
                                            Utilities.GlobalVar.PrintCopies = (int)printPromt3.tbNumberOfCopies.Value;
                                        }

                                        else if (saveResult23 == DialogResult.Cancel) { Utilities.GlobalVar.PrintOutputTo = -1; Utilities.GlobalVar.PrintCopies = -1; }
                                        else
                                        {
                                            Utilities.GlobalVar.PrintOutputTo = 0;
                                            Utilities.GlobalVar.PrintCopies = 1;
                                        }

                                        printPromt3.Dispose();


                                        // The date dialog is built only when the print prompt was
                                        // not cancelled, so after a Cancel no second dialog
                                        // appears.
                                        if (Utilities.GlobalVar.PrintOutputTo > -1)
                                        {
                                            // The defaults and hidden check boxes are the same as
                                            // for the realised overview: current month up to
                                            // today.
                                            GlobalFormLib.SelectFromToDates dateSelect2 = new GlobalFormLib.SelectFromToDates();
                                            dateSelect2.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfCurrentMonth();
                                            dateSelect2.dtpListSlutDate.DateTime = DateTime.Today;
                                            dateSelect2.cb_01.Visible = false;
                                            dateSelect2.cb_01.Checked = false;
                                            dateSelect2.cb_01.Text = "Nul konti";
                                            dateSelect2.cb_02.Visible = false;
                                            dateSelect2.cb_02.Checked = false;
                                            dateSelect2.cb_02.Text = "Print forside";
                                            dateSelect2._thisMode = "thismonth";
                                            DateTime.TryParse(Utilities.GlobalVar.FromYear, out DateTime tempFromYearDate3);
                                            dateSelect2.ThisFiscalYear_start = tempFromYearDate3;
                                            DialogResult dateSelectResult2 = dateSelect2.ShowDialog();
                                            if (dateSelectResult2 == DialogResult.OK)
                                            {
                                                // As above, .Date cuts both dates to midnight before
                                                // they go to print_AO_cost_prices_overview.
                                                DateTime dateFrom = dateSelect2.dtpListStartDate.DateTime.Date;
                                                DateTime dateTo = dateSelect2.dtpListSlutDate.DateTime.Date;

                                                Reports.ReportsWorkOrder newRep2 = new Reports.ReportsWorkOrder(repDetailOrderCostPrices2);
                                                if (newRep2.print_AO_cost_prices_overview(repDetailOrderCostPrices2, dateFrom, dateTo, 1, "dk", 2))
                                                {

                                                }
                                            }
                                            // The date dialog is disposed whatever it returned.
                                            dateSelect2.Dispose();



                                        }

                                        break;
                                    case "AO_overview_lines":
                                        string Language_special4 = "dk";
                                        // This item fetches its own detail key,
                                        // "AO_overview_lines", but then calls the same
                                        // PrintArbejdsOrdreOversigt with the same fixed arguments
                                        // as the plain overview, so only the report detail differs
                                        // between the two.
                                        Utilities.ReportDetailData repDetailOrderToDoOversigt2 = Reports.ReportDetail.GetReportDetail(null, "AO_overview_lines", null, null, null, Language_special4);
                                        Functions.PromptPrint printPromt4 = new Functions.PromptPrint();
                                        List<Utilities.RepOutputType> toRemove4 = new List<Utilities.RepOutputType>();
                                        toRemove4.Add(Utilities.RepOutputType.Viewer);
                                        toRemove4.Add(Utilities.RepOutputType.Mail);
                                        toRemove4.Add(Utilities.RepOutputType.Excel);
                                        printPromt4.RemoveFromList = toRemove4;
                                        printPromt4.tbNumberOfCopies.Value = repDetailOrderToDoOversigt2.NumCopies;
                                        DialogResult saveResult4 = printPromt4.ShowDialog();
                                        if (saveResult4 == DialogResult.OK)
                                        {
                                            Utilities.GlobalVar.PrintOutputTo = printPromt4.cbPrintTypeOutput.SelectedIndex;
                                            Utilities.GlobalVar.PrintCopies = (int)printPromt4.tbNumberOfCopies.Value;
                                        }

                                        else if (saveResult4 == DialogResult.Cancel) { Utilities.GlobalVar.PrintOutputTo = -1; Utilities.GlobalVar.PrintCopies = -1; }
                                        else
                                        {
                                            Utilities.GlobalVar.PrintOutputTo = 0;
                                            Utilities.GlobalVar.PrintCopies = 1;
                                        }

                                        printPromt4.Dispose();

                                        if (Utilities.GlobalVar.PrintOutputTo > -1)
                                        {
                                            Reports.ReportsWorkOrder repOrder = new Reports.ReportsWorkOrder(repDetailOrderToDoOversigt2);
                                            if (repOrder.PrintArbejdsOrdreOversigt(repDetailOrderToDoOversigt2, 1, "dk", 2))
                                            {

                                            }
                                        }

                                        break;
                                }
                            }
                            // The selection dialog is disposed after the inner switch, so it is
                            // also released when no report was chosen or the choice matched no
                            // case.
                            select_report_Print1.Dispose();
                            break;
                        case "Dækningsbidrag":
                            // The Dækningsbidrag dialog collects the status filter, the type
                            // filter and the date range; all of them are read only on OK.
                            Functions.Print_work_order_DB_list print_work_order_DB_list = new Functions.Print_work_order_DB_list();

                            DialogResult pawolResult = print_work_order_DB_list.ShowDialog();
                            if (pawolResult == DialogResult.OK)
                            {

                                // A small wait form is shown non-modally while data is gathered,
                                // and its text is updated as each step starts.
                                WaitFormSmall wait_form = new WaitFormSmall();
                                wait_form.Show();
                                wait_form.SetLoaderText("Henter data til rapport.", 10);

                                // The try covers gathering, the print prompt and printing; any
                                // exception is logged in the catch, which also closes the wait
                                // form.
                                try
                                {
                                    // Both tables start empty, so a source the user did not select
                                    // adds zero rows to the loops below and zero to totalRows.
                                    DataTable dtTemp = new DataTable();
                                    DataTable dtTemp_t = new DataTable();

                                    wait_form.SetLoaderText("Henter data fra åbne arbejdsordre.", 10);

                                    // These flags decide which of the two queries run: open heads,
                                    // archived heads, or both.
                                    bool show_temp_order = false;
                                    bool show_perm_order = false;
                                    List<int> show_state = new List<int>();
                                    // Each checked status item is sorted by its Tag. The
                                    // OrdreSendt status turns on the archived query; any other
                                    // checked status turns on the open query and is added to
                                    // show_state. For example, checking OrdreSendt and one item
                                    // tagged 5 gives show_perm_order true, show_temp_order true
                                    // and show_state holding only 5.
                                    foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item_type in print_work_order_DB_list.lv_work_order_status.Items)
                                    {
                                        // The -1 start value does not survive: int.TryParse always
                                        // writes its out parameter, so a null or non-numeric Tag
                                        // ends up as 0.
                                        int tempNo = -1;
                                        string tempText = item_type.Tag == null ? "" : item_type.Tag.ToString();
                                        int.TryParse(tempText, out tempNo);

                                        if (item_type.CheckState == CheckState.Checked && tempNo == (int)OpgaveStatusTypes.OrdreSendt) show_perm_order = true;
                                        else if (item_type.CheckState == CheckState.Checked)
                                        {
                                            show_temp_order = true;
                                            show_state.Add(tempNo);
                                        }

                                    }

                                    wait_form.SetLoaderText("Henter data fra afsluttet arbejdsordre.", 10);

                                    // Every checked type item adds its parsed Tag to show_type,
                                    // and the same list is passed to both queries, so the type
                                    // filter applies to open and archived orders alike.
                                    List<int> show_type = new List<int>();
                                    foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item_type in print_work_order_DB_list.lv_work_order_types.Items)
                                    {
                                        int tempNo = -1;
                                        string tempText = item_type.Tag == null ? "" : item_type.Tag.ToString();
                                        int.TryParse(tempText, out tempNo);

                                        if (item_type.CheckState == CheckState.Checked) show_type.Add(tempNo);
                                    }

                                    // The dates are unboxed with a direct cast; an empty or
                                    // non-DateTime value throws, and the catch below logs it.
                                    DateTime startDate = (DateTime)print_work_order_DB_list.cb_start_date.Value;
                                    DateTime endDate = (DateTime)print_work_order_DB_list.cb_end_date.Value;
                                    // Each query runs only when its flag is set; with no status
                                    // checked, neither runs and the report is built from an empty
                                    // table.
                                    if (show_temp_order) dtTemp = DAL.DBOpgavebilagFunc.get_work_order_head_tmp(startDate, endDate, show_state, show_type);
                                    if (show_perm_order) dtTemp_t = DAL.DBOpgavebilagFunc.get_work_order_head(startDate, endDate, show_type);

                                    // dt_order is the table handed to Print_DB_list. Each head row
                                    // fills its columns here, except turnover, the two cost
                                    // columns, DB and DG, which this method does not set.
                                    DataTable dt_order = new DataTable();
                                    dt_order.Columns.Add("state", typeof(string));
                                    dt_order.Columns.Add("date", typeof(DateTime));
                                    dt_order.Columns.Add("type_id", typeof(int));
                                    dt_order.Columns.Add("type_name", typeof(string));
                                    dt_order.Columns.Add("status_id", typeof(int));
                                    dt_order.Columns.Add("status_name", typeof(string));
                                    dt_order.Columns.Add("doc_no", typeof(int));
                                    dt_order.Columns.Add("debitor_no", typeof(string));
                                    dt_order.Columns.Add("debitor_name", typeof(string));
                                    dt_order.Columns.Add("order_text", typeof(string));
                                    dt_order.Columns.Add("turnover", typeof(decimal));
                                    dt_order.Columns.Add("material_cost", typeof(decimal));
                                    dt_order.Columns.Add("salary_cost", typeof(decimal));
                                    dt_order.Columns.Add("DB", typeof(decimal));
                                    dt_order.Columns.Add("DG", typeof(decimal));
                                    dt_order.Columns.Add("dim_int", typeof(int));

                                    // All task types are loaded once and searched in memory for
                                    // each row.
                                    DataTable dt_type = DAL.DBProjbilagFunc.GetAll_TaskTypes();

                                    OpgaveStatusTypes statustype = OpgaveStatusTypes.Ingen;
                                    int i = 0;
                                    // totalRows spans both tables and i is not reset between the
                                    // loops, so the counter runs on across them. With 3 open and 2
                                    // archived heads it goes 1 to 3 in the first loop and 4 to 5
                                    // in the second.
                                    int totalRows = dtTemp.Rows.Count + dtTemp_t.Rows.Count;
                                    foreach (DataRow item in dtTemp.Rows)
                                    {
                                        i++;
                                        // The wait form is passed by ref, together with i,
                                        // totalRows and a status text.
                                        Utilities.wait_form.set_counter(i, totalRows, ref wait_form, "Samler data fra igangværende arbejdsordre ", "");

                                        DataRow dr = dt_order.NewRow();
                                        // Convert.ToString turns a DBNull dim into an empty
                                        // string, which fails to parse, so an order without a
                                        // dimension gets dim_int 0.
                                        string temp_dim = Convert.ToString(item["dim"]);
                                        int.TryParse(temp_dim, out int temp_dim_int);
                                        dr["dim_int"] = temp_dim_int;

                                        // Rows from this loop get the state "Åben"; the archived
                                        // loop writes "Lukket".
                                        dr["state"] = "Åben";
                                        dr["date"] = item["BilagsDato"];
                                        dr["type_id"] = item["ProjType"];
                                        // A missing ProjType gives the fixed text "Ingen status"
                                        // as the type name, while type_id stays DBNull.
                                        if (item["ProjType"] != System.DBNull.Value)
                                        {
                                            // The filter combines the active company id with the
                                            // order's type id, so only that company's type row
                                            // matches; the name of the first match is used.
                                            DataRow[] drSelect = dt_type.Select("Company = " + GlobalVar.ActiveId.ToString() + " AND type_id = " + item["ProjType"]?.ToString());
                                            dr["type_name"] = drSelect[0]["name"];
                                        }
                                        else dr["type_name"] = "Ingen status";
                                        dr["status_id"] = item["OpgStatus"];
                                        // The status is parsed into OpgaveStatusTypes and its
                                        // description becomes status_name, while status_id keeps
                                        // the raw value.
                                        statustype = (OpgaveStatusTypes)int.Parse(item["OpgStatus"].ToString());
                                        dr["status_name"] = statustype.GetDescription();
                                        dr["doc_no"] = item["BilagsNr"];
                                        dr["debitor_no"] = item["FakKundeNr"];
                                        dr["debitor_name"] = item["FakKundeNavn"];
                                        dr["order_text"] = item["Alfa1"];

                                        // cal_data gets the new row together with the document
                                        // type, document number and exchange rate, and the flag
                                        // true for an open order; the archived loop passes false.
                                        // These values are unboxed with direct casts, so
                                        // BilagsType and BilagsNr must be stored as int and kurs
                                        // as decimal, or the cast throws into the catch.
                                        Functions.GlobalFunctionsFunc.cal_data(dr, (int)(item["BilagsType"]), (int)(item["BilagsNr"]), true, (decimal)(item["kurs"]));

                                        dt_order.Rows.Add(dr);
                                    }

                                    // Archived heads go through the same mapping as open ones;
                                    // only the state text, the counter text and the flag passed to
                                    // cal_data differ.
                                    foreach (DataRow item in dtTemp_t.Rows)
                                    {
                                        i++;
                                        Utilities.wait_form.set_counter(i, totalRows, ref wait_form, "Samler data fra arkiveret arbejdsordre ", "");

                                        DataRow dr = dt_order.NewRow();
                                        string temp_dim = Convert.ToString(item["dim"]);
                                        int.TryParse(temp_dim, out int temp_dim_int);
                                        dr["dim_int"] = temp_dim_int;

                                        dr["state"] = "Lukket";
                                        dr["date"] = item["BilagsDato"];
                                        dr["type_id"] = item["ProjType"];
                                        if (item["ProjType"] != System.DBNull.Value)
                                        {
                                            DataRow[] drSelect = dt_type.Select("Company = " + GlobalVar.ActiveId.ToString() + " AND type_id = " + item["ProjType"]?.ToString());
                                            dr["type_name"] = drSelect[0]["name"];
                                        }
                                        else dr["type_name"] = "Ingen status";
                                        dr["status_id"] = item["OpgStatus"];
                                        statustype = (OpgaveStatusTypes)int.Parse(item["OpgStatus"].ToString());
                                        dr["status_name"] = statustype.GetDescription();
                                        dr["doc_no"] = item["BilagsNr"];
                                        dr["debitor_no"] = item["FakKundeNr"];
                                        dr["debitor_name"] = item["FakKundeNavn"];
                                        dr["order_text"] = item["Alfa1"];

                                        Functions.GlobalFunctionsFunc.cal_data(dr, (int)(item["BilagsType"]), (int)(item["BilagsNr"]), false, (decimal)(item["kurs"]));

                                        dt_order.Rows.Add(dr);
                                    }

                                    // The wait form is closed and disposed before the print prompt
                                    // opens, so it is gone while the user picks an output.
                                    wait_form.CloseWaitForm(200);
                                    wait_form.Dispose();

                                    string Language_special6 = "dk";
                                    // The DB list detail supplies the default copy count for the
                                    // prompt.
                                    Utilities.ReportDetailData repDetailDBList = Reports.ReportDetail.GetReportDetail(null, "DB_list", null, null, null, Language_special6);
                                    Functions.PromptPrint printPromt6 = new Functions.PromptPrint();
                                    List<Utilities.RepOutputType> toRemove6 = new List<Utilities.RepOutputType>();
                                    toRemove6.Add(Utilities.RepOutputType.Viewer);
                                    toRemove6.Add(Utilities.RepOutputType.Mail);
                                    // Viewer and Mail are removed first, and the next line then
                                    // limits the output list to Printer and Export.
                                    printPromt6.RemoveFromList = toRemove6;
                                    // Print_DB_list prints the list or shows it in an exportable grid (Export).
                                    printPromt6.cbPrintTypeOutput.SetOutputTypes(new List<Utilities.RepOutputType> { Utilities.RepOutputType.Printer, Utilities.RepOutputType.Export });
                                    printPromt6.tbNumberOfCopies.Value = repDetailDBList.NumCopies;
                                    DialogResult saveResult6 = printPromt6.ShowDialog();
                                    if (saveResult6 == DialogResult.OK)
                                    {
                                        // Here the output number is the combo's parsed Value
                                        // rather than its SelectedIndex as in the other prompts; a
                                        // value that does not parse gives 0.
                                        int.TryParse(Convert.ToString(printPromt6.cbPrintTypeOutput.Value), out int tempOutputType);
                                        Utilities.GlobalVar.PrintOutputTo = tempOutputType;
                                        Utilities.GlobalVar.PrintCopies = (int)printPromt6.tbNumberOfCopies.Value;
                                    }

                                    else if (saveResult6 == DialogResult.Cancel) { Utilities.GlobalVar.PrintOutputTo = -1; Utilities.GlobalVar.PrintCopies = -1; }
                                    else
                                    {
                                        Utilities.GlobalVar.PrintOutputTo = 0;
                                        Utilities.GlobalVar.PrintCopies = 1;
                                    }

                                    printPromt6.Dispose();
                                    // Print_DB_list is only called when PrintOutputTo > -1, so
                                    // cancelling the prompt skips this call.
                                    if (Utilities.GlobalVar.PrintOutputTo > -1)
                                    {
                                        Reports.ReportsWorkOrder reportWorkorderDB = new Reports.ReportsWorkOrder(repDetailDBList);
                                        // The rows built above are passed in as dt_order together
                                        // with the detail and the language.
                                        reportWorkorderDB.Print_DB_list(repDetailDBList, 1, "dk", dt_order);
                                    }



                                }
                                catch (Exception ex)
                                {
                                    // The catch closes and disposes the wait form so it does not
                                    // stay on screen after a failure.
                                    wait_form.CloseWaitForm(200);
                                    wait_form.Dispose();

                                    // The log entry uses the same time-text format as the journal
                                    // branch, with its own label.
                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Print_work_DB_list.cs Btn_submit_Click (#PrintWorkDbList)", ex, "");
                                }

                                // The filter dialog is disposed after the try, both on success and
                                // after a logged failure; the else branch disposes it when OK was
                                // not chosen.
                                print_work_order_DB_list.Dispose();
                            }
                            else
                            {
                                print_work_order_DB_list.Dispose();
                            }

                            break;
                        case "Medarbejder oversigt":
                            // The employee overview's date dialog starts at the beginning of last
                            // month rather than the current month, although _thisMode is still
                            // "thismonth". Both check boxes are hidden and unchecked.
                            GlobalFormLib.SelectFromToDates dateSelectEmp = new GlobalFormLib.SelectFromToDates();
                            dateSelectEmp.dtpListStartDate.DateTime = ToolLib.DatesClass.GetStartOfLastMonth();
                            dateSelectEmp.dtpListSlutDate.DateTime = DateTime.Today;
                            dateSelectEmp.cb_01.Visible = false;
                            dateSelectEmp.cb_01.Checked = false;
                            dateSelectEmp.cb_02.Visible = false;
                            dateSelectEmp.cb_02.Checked = false;
                            dateSelectEmp._thisMode = "thismonth";
                            // An unparsable FromYear gives DateTime.MinValue, as in the reports
                            // above.
                            DateTime.TryParse(Utilities.GlobalVar.FromYear, out DateTime tempFromYearDate2);
                            dateSelectEmp.ThisFiscalYear_start = tempFromYearDate2;
                            dateSelectEmp.Text = "Medarbejder oversigt";
                            DialogResult dateSelectResultEmp = dateSelectEmp.ShowDialog();
                            if (dateSelectResultEmp == DialogResult.OK)
                            {
                                // These dates keep whatever time of day the pickers hold, because
                                // .Date is not applied here.
                                DateTime dateFrom = dateSelectEmp.dtpListStartDate.DateTime;
                                DateTime dateTo = dateSelectEmp.dtpListSlutDate.DateTime;

                                // employee_draft_promt is seeded with the chosen range and asked
                                // to offer an output choice; on OK it supplies the output, the
                                // selected items and the employee ids.
                                Function.employee_draft_promt employee_Draft_Promt = new Function.employee_draft_promt();
                                employee_Draft_Promt.Date_Start = dateFrom;
                                employee_Draft_Promt.Date_End = dateTo;
                                employee_Draft_Promt.opt_select_output = true;
                                DialogResult diaResultEmp = employee_Draft_Promt.ShowDialog();
                                if (diaResultEmp == DialogResult.OK)
                                {
                                    // The output is the radio group's value as text; only
                                    // "printer" and "excel" are handled, and any other value does
                                    // nothing.
                                    string selectedOutput = employee_Draft_Promt.rdo_output.Value.ToString();

                                    // workorderIds gathers ids from the selected items. An item
                                    // with an empty Work_task_lines_Temp_id adds its own Id
                                    // without a duplicate check; otherwise each number in its
                                    // comma-separated text is added once. For example,
                                    // "12,15,x,12" adds 12 and 15, skips x because it fails to
                                    // parse, and skips the second 12.
                                    List<int> workorderIds = new List<int>();
                                    foreach (Function.List_of_selected_items item in employee_Draft_Promt.list_items)
                                    {
                                        if (string.IsNullOrEmpty(item.Work_task_lines_Temp_id))
                                        {
                                            workorderIds.Add(item.Id);
                                            continue;
                                        }

                                        // Split keeps empty pieces, so a trailing comma leaves an
                                        // empty string that fails to parse and is skipped.
                                        // Surrounding spaces are allowed by int.TryParse, so " 15"
                                        // still counts.
                                        List<string> tempList = item.Work_task_lines_Temp_id.Split(',').ToList();
                                        foreach (string itemSplit in tempList)
                                        {
                                            if (int.TryParse(itemSplit, out int itemSplitTemp))
                                            {
                                                if (workorderIds.Contains(itemSplitTemp)) continue;
                                                workorderIds.Add(itemSplitTemp);
                                            }

                                        }
                                    }

                                    // The printer path uses the usual print prompt with Viewer,
                                    // Mail and Excel removed.
                                    if (selectedOutput == "printer")
                                    {
                                        string Language_special5 = "dk";
                                        Utilities.ReportDetailData repDetailOrderMedarbOversigt = Reports.ReportDetail.GetReportDetail(null, "MedarbejOversigt", null, null, null, Language_special5);
                                        Functions.PromptPrint printPromt5 = new Functions.PromptPrint();
                                        List<Utilities.RepOutputType> toRemove5 = new List<Utilities.RepOutputType>();
                                        toRemove5.Add(Utilities.RepOutputType.Viewer);
                                        toRemove5.Add(Utilities.RepOutputType.Mail);
                                        toRemove5.Add(Utilities.RepOutputType.Excel);
                                        printPromt5.RemoveFromList = toRemove5;
                                        printPromt5.tbNumberOfCopies.Value = repDetailOrderMedarbOversigt.NumCopies;
                                        DialogResult saveResult5 = printPromt5.ShowDialog();
                                        if (saveResult5 == DialogResult.OK)
                                        {
                                            // This is the same mapping as in the report prompts:
                                            // OK stores the index and copies, Cancel stores -1,
                                            // and any other result stores 0 and 1.
                                            Utilities.GlobalVar.PrintOutputTo = printPromt5.cbPrintTypeOutput.SelectedIndex;
                                            Utilities.GlobalVar.PrintCopies = (int)printPromt5.tbNumberOfCopies.Value;
                                        }

                                        else if (saveResult5 == DialogResult.Cancel) { Utilities.GlobalVar.PrintOutputTo = -1; Utilities.GlobalVar.PrintCopies = -1; }
                                        else
                                        {
                                            Utilities.GlobalVar.PrintOutputTo = 0;
                                            Utilities.GlobalVar.PrintCopies = 1;
                                        }

                                        printPromt5.Dispose();

                                        if (Utilities.GlobalVar.PrintOutputTo > -1)
                                        {
                                            Reports.ReportsWorkOrder repNewOrder = new Reports.ReportsWorkOrder(repDetailOrderMedarbOversigt);
                                            // The date range, the employee ids from the prompt and
                                            // the work-order ids built above go to
                                            // PrintMedarbejderOversigt_new. The prompt has not
                                            // been disposed yet, so list_employees_ids can still
                                            // be read from it here.
                                            if (repNewOrder.PrintMedarbejderOversigt_new(repDetailOrderMedarbOversigt, 1, "dk", 2, dateFrom, dateTo, employee_Draft_Promt.list_employees_ids, workorderIds))
                                            {

                                            }
                                        }
                                    }
                                    else if (selectedOutput == "excel")
                                    {
                                        // The excel path opens a db_conn named after this form and
                                        // disposes it when the using block ends, after the export
                                        // call; all four lookups share its da.
                                        using (DAL.db_conn db = new DAL.db_conn(this.Name))
                                        {

                                            // Task lines are fetched for the range, the employees
                                            // and the work-order ids, with the column list
                                            // "employee_id, line_type DESC, start_datetime" as the
                                            // fourth argument; dtExcel receives the rows in the
                                            // order the table holds them.
                                            DataTable dt = DAL.db_work_order_func.Get_Work_task_lines_Temp(dateFrom, dateTo, employee_Draft_Promt.list_employees_ids, workorderIds, "employee_id, line_type DESC, start_datetime", db.da);
                                            // The employee table and the two lookup tables are
                                            // loaded once before the loop, so each line is
                                            // resolved in memory.
                                            DataTable allEmployees = DAL.db_employees_func.get_all_employees(db.da);
                                            DataTable internTpye = DAL.db_work_order_func.GetMedarbInternTypeActive(db.da);
                                            DataTable tasktyper = DAL.db_work_order_func.get_all_companies_taskTypes(db.da);

                                            // A MedarbejderInvoceLineTypes instance is created
                                            // only for its GetType(). EnumToDataTable turns that
                                            // enum into a table, and the loop searches its id
                                            // column for the Description text; AcceptChanges marks
                                            // the table's rows as unchanged.
                                            MedarbejderInvoceLineTypes tempTaskTypes = new MedarbejderInvoceLineTypes();
                                            DataTable EnumTable = tempTaskTypes.GetType().EnumToDataTable();
                                            EnumTable.TableName = "MedarbejderInvoceLineTypes";
                                            EnumTable.AcceptChanges();

                                            // dtExcel has Danish column names and is the table
                                            // handed to EmployeeJournalOverview.
                                            DataTable dtExcel = new DataTable();
                                            dtExcel.Columns.Add("Medarbejder", typeof(string));
                                            dtExcel.Columns.Add("Start", typeof(DateTime));
                                            dtExcel.Columns.Add("Slut", typeof(DateTime));
                                            dtExcel.Columns.Add("Beskrivelse", typeof(string));
                                            dtExcel.Columns.Add("InternNote", typeof(string));
                                            dtExcel.Columns.Add("Type", typeof(string));
                                            dtExcel.Columns.Add("TypeText", typeof(string));
                                            dtExcel.Columns.Add("BilagsNr", typeof(int));
                                            dtExcel.Columns.Add("Timer", typeof(decimal));
                                            dtExcel.Columns.Add("OpgBeskrivelse", typeof(string));
                                            dtExcel.Columns.Add("OpgType", typeof(string));
                                            dtExcel.Columns.Add("DebitorNr", typeof(string));
                                            dtExcel.Columns.Add("DebitorNavn", typeof(string));
                                            dtExcel.Columns.Add("Regnskab", typeof(string));


                                            foreach (DataRow row in dt.Rows)
                                            {

                                                // Each id is parsed from its text and the parse
                                                // result is discarded; a DBNull or non-numeric cell
                                                // gives 0, which matches a lookup row only if one
                                                // has id 0.
                                                _ = int.TryParse(Convert.ToString(row["employee_id"]), out int employee_id);
                                                // The user name comes from the employee table by id;
                                                // FirstOrDefault yields null when no employee
                                                // matches.
                                                string Employe = allEmployees.AsEnumerable().Where(p => p.Field<int>("id") == employee_id).Select(p => p.Field<string>("Username")).FirstOrDefault();

                                                _ = int.TryParse(Convert.ToString(row["line_invoiceType"]), out int Line_Type);
                                                // The number in line_invoiceType is looked up in the
                                                // enum table to give the Type text.
                                                string EnumResult = EnumTable.AsEnumerable().Where(p => p.Field<int>("id") == Line_Type).Select(p => p.Field<string>("Description")).FirstOrDefault();

                                                _ = int.TryParse(Convert.ToString(row["work_order_id"]), out int InternType_id);
                                                string internTypeResult = internTpye.AsEnumerable().Where(p => p.Field<int>("id") == InternType_id).Select(p => p.Field<string>("TypeText")).FirstOrDefault();

                                                _ = int.TryParse(Convert.ToString(row["workorder_type"]), out int workorder_type);
                                                _ = int.TryParse(Convert.ToString(row["hvd_company"]), out int workorder_company);

                                                // Task types are matched on both type_id and
                                                // Company, so the same type number under two
                                                // companies resolves to the right name; for example,
                                                // type 3 in company 2 matches only the row with
                                                // type_id 3 and Company 2.
                                                string opgaveTypeResult = tasktyper.AsEnumerable().Where(p => p.Field<int>("type_id") == workorder_type && p.Field<int>("Company") == workorder_company).Select(p => p.Field<string>("name")).FirstOrDefault();

                                                // The new row takes the raw line values and the
                                                // looked-up texts into the Danish columns.
                                                DataRow newDataRow = dtExcel.NewRow();
                                                newDataRow["Medarbejder"] = Employe;
                                                newDataRow["Start"] = row["start_datetime"];
                                                newDataRow["Slut"] = row["end_datetime"];
                                                newDataRow["Beskrivelse"] = row["descriptionMore"];
                                                newDataRow["InternNote"] = row["internal_note"];
                                                newDataRow["Type"] = EnumResult;
                                                newDataRow["TypeText"] = internTypeResult;
                                                newDataRow["BilagsNr"] = row["work_order_id"];
                                                newDataRow["Timer"] = row["quantity"];
                                                newDataRow["OpgBeskrivelse"] = row["external_description"];
                                                newDataRow["OpgType"] = opgaveTypeResult;
                                                newDataRow["DebitorNr"] = row["customer_no"];
                                                newDataRow["DebitorNavn"] = row["customer_name"];
                                                newDataRow["Regnskab"] = row["Account"];


                                                dtExcel.Rows.Add(newDataRow);
                                            }

                                            // The finished table goes to
                                            // GridToExcelFunction.EmployeeJournalOverview while
                                            // the connection is still open.
                                            Reports.GridToExcelFunction.EmployeeJournalOverview(dtExcel);
                                        }


                                    }




                                }
                                // The prompt is disposed after either output path has read from
                                // it.
                                employee_Draft_Promt.Dispose();
                            }
                            // The date dialog is disposed whatever it returned.
                            dateSelectEmp.Dispose();

                            break;
                    }
                    break;
                case 3: //Diverse
                    switch (ItemKey)
                    {
                        case "MassFinishWorkorders":
                            // The result of the mass-finish dialog is not acted on, because the OK
                            // branch is empty. The dialog is disposed once it has closed.
                            Salg.Forms.MassFinishWorkorders massF = new Salg.Forms.MassFinishWorkorders();
                            massF.Text = "Afslut arbejdsordrer";
                            DialogResult massFResult = massF.ShowDialog();
                            massF.Dispose();
                            if (massFResult == DialogResult.OK)
                            {

                            }

                            break;
                    }
                    break;
                case 4: // opsætning
                    switch (ItemKey)
                    {
                        // Group 4 opens setup windows, each titled with its key followed by "
                        // opsætning".
                        case "Arbejdsordre typer":
                            // Only this setup item checks for the static product.
                            if (Utilities.ProductTools.is_static_product_loaeded())
                            {
                                Opgaver.ProjTaskTypes tasketypebilgsform = new Opgaver.ProjTaskTypes();
                                tasketypebilgsform.Text = ItemKey + " opsætning";
                                tasketypebilgsform.MdiParent = this;
                                tasketypebilgsform.StartPosition = FormStartPosition.Manual;
                                tasketypebilgsform.Top = 0;
                                tasketypebilgsform.Left = 0;
                                tasketypebilgsform.Show();
                            }
                            break;
                        case "Interne typer":
                            // The internal-types window opens as an MDI child without the product
                            // check.
                            Functions.MedarbInternType intes = new Functions.MedarbInternType();
                            intes.Text = ItemKey + " opsætning";
                            intes.MdiParent = this;
                            intes.StartPosition = FormStartPosition.Manual;
                            intes.Top = 0;
                            intes.Left = 0;
                            intes.Show();
                            break;
                        case "Medarbejderkladder":
                            // The journal setup window opens as an MDI child without the product
                            // check.
                            Functions.MedarbKladdeOpret payroll = new Functions.MedarbKladdeOpret();
                            payroll.Text = ItemKey + " opsætning";
                            payroll.MdiParent = this;
                            payroll.StartPosition = FormStartPosition.Manual;
                            payroll.Top = 0;
                            payroll.Left = 0;
                            payroll.Show();
                            break;
                        case "Service typer":
                            // "Service typer" opens the same ProjTaskTypes form as "Arbejdsordre
                            // typer", with the same parameterless constructor and no product
                            // check; only the title differs.
                            Opgaver.ProjTaskTypes svtapstypebilgsform = new Opgaver.ProjTaskTypes();
                            svtapstypebilgsform.Text = ItemKey + " opsætning";
                            svtapstypebilgsform.MdiParent = this;
                            svtapstypebilgsform.StartPosition = FormStartPosition.Manual;
                            svtapstypebilgsform.Top = 0;
                            svtapstypebilgsform.Left = 0;
                            svtapstypebilgsform.Show();
                            break;
                    }
                    break;
            }
        }
    }
}
