/*
 * Routes a click in the sales menu to the screen or report behind it. The submenu group number
 * picks one of five inner switches, and the item key string then picks the action, so a key only
 * works under the group it is listed in, and unknown groups or keys do nothing. Register and setup
 * screens open as non-modal MDI children pinned to the top-left corner. Most reports run through
 * modal prompt dialogs that are read after they close and then disposed. Several entries first
 * check a license flag or that static product data is loaded, and any exception thrown along the
 * way ends in one catch that logs it.
 */
using Landaro.MailService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.ABB;
using Landaro.Salg.Forms;
using Landaro.Utilities;
using Landaro.Parameters;

namespace Landaro
{
    public partial class MainformLandaro : Form
    {

        /// <summary>
        /// Dispatches one menu item by matching SubMenuGroup first and ItemKey second. C# string
        /// switches compare ordinally and case-sensitively, so "Faktura import" in group 3 and
        /// "Faktura Import" in group 4 are separate keys. The method returns as soon as a non-modal
        /// form has been shown, but it blocks for the whole life of any modal dialog it opens.
        /// </summary>
        private void SalesMenuClicked(string ItemKey, string MainMenuGroupName, int SubMenuGroup)
        {
            // One stamp is taken per click and copied into the Tag of several of the forms opened
            // below; forms that skip the Tag assignment do not carry it.
            string UnikFormStamp = tools.UnikFormStamp();
            // Every branch runs inside this try, so an exception from a constructor, database call
            // or report print stops the rest of that branch and goes to the logging catch at the
            // end instead of reaching the caller.
            try
            {
                // Groups without a case, such as 5 or -1, match nothing, and the method returns
                // without any effect.
                switch (SubMenuGroup)
                {
                    // Group 0 opens five forms, each as a non-modal MDI child; a key not listed
                    // here falls through and nothing happens.
                    case 0:
                        switch (ItemKey)
                        {
                            case "Salgsordre":
                                // The order screen opens only when static product data is loaded;
                                // when the check returns false, no form is created and this code
                                // shows no message.
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    Shared_forms.SalesOrder objsalgsordre2_form = new Shared_forms.SalesOrder();
                                    objsalgsordre2_form.Text = ItemKey;
                                    // Setting MdiParent makes the form a child window inside this
                                    // main form, so it is closed together with the parent, and the
                                    // menu keeps no reference to it.
                                    objsalgsordre2_form.MdiParent = this;
                                    objsalgsordre2_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                    // Top and Left of 0 place the child at the top-left corner of
                                    // the parent's MDI client area; with a Manual start position
                                    // these values are kept when the form is shown.
                                    objsalgsordre2_form.Top = 0;
                                    objsalgsordre2_form.Left = 0;
                                    objsalgsordre2_form.Show();
                                }
                                break;
                            case "Abonnementskørsel":
                                // The subscription run form gets the click's stamp in Tag but no
                                // StartPosition is set here, so it keeps whatever start position
                                // its own class sets, and that setting decides whether Top and
                                // Left of 0 are honoured.
                                AbbCharging objabb_form = new AbbCharging();
                                objabb_form.Text = ItemKey;
                                objabb_form.Tag = UnikFormStamp;
                                objabb_form.MdiParent = this;
                                objabb_form.Top = 0;
                                objabb_form.Left = 0;
                                objabb_form.Show();
                                break;
                            case "Rente / rykker":
                                Shared_forms.Customer.Rentekørsel objRentekørsel_form = new Shared_forms.Customer.Rentekørsel();
                                objRentekørsel_form.Text = ItemKey;
                                objRentekørsel_form.MdiParent = this;
                                objRentekørsel_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objRentekørsel_form.Top = 0;
                                objRentekørsel_form.Left = 0;
                                objRentekørsel_form.Show();
                                break;
                            case "Elevkartotek":
                                Plugin.CYLELIX_student_book objstudent_book = new Plugin.CYLELIX_student_book();
                                objstudent_book.Text = ItemKey;
                                objstudent_book.MdiParent = this;
                                objstudent_book.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objstudent_book.Top = 0;
                                objstudent_book.Left = 0;
                                objstudent_book.Show();
                                break;

                            case "Søg i salg":
                                Shared_forms.Customer.LandaroSearchInSale objdebcond_form = new Shared_forms.Customer.LandaroSearchInSale();
                                objdebcond_form.Text = ItemKey;
                                objdebcond_form.MdiParent = this;
                                objdebcond_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objdebcond_form.Top = 0;
                                objdebcond_form.Left = 0;
                                objdebcond_form.Show();

                                break;
                        }
                        break;
                    // Group 1 holds register screens. Three of its four entries pass the click
                    // stamp in Tag, and two of them depend on static product data being loaded.
                    case 1:
                        switch (ItemKey)
                        {
                            case "Debitorer":
                                Shared_forms.Customer.Debitorkartotek objdebdebitor_form1 = new Shared_forms.Customer.Debitorkartotek();
                                objdebdebitor_form1.Text = ItemKey;
                                objdebdebitor_form1.Tag = UnikFormStamp;
                                objdebdebitor_form1.MdiParent = this;
                                objdebdebitor_form1.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objdebdebitor_form1.Top = 0;
                                objdebdebitor_form1.Left = 0;
                                objdebdebitor_form1.Show();
                                break;
                            case "Abonnementer":
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    // Subscriptions takes a string argument, and the menu always
                                    // passes an empty string.
                                    Shared_forms.Subscriptions objsalgsordre2_form = new Shared_forms.Subscriptions("");
                                    objsalgsordre2_form.Text = ItemKey;
                                    objsalgsordre2_form.Tag = UnikFormStamp;
                                    objsalgsordre2_form.MdiParent = this;
                                    objsalgsordre2_form.Top = 0;
                                    objsalgsordre2_form.Left = 0;
                                    objsalgsordre2_form.Show();
                                }
                                break;

                            case "SalesOrderArchive":
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    // The archive entry reuses the SalesOrder form type. IsArchive
                                    // is set before Show, so the flag is already in place when the
                                    // form first displays. The title gets a " (NEW)" suffix, which
                                    // gives "SalesOrderArchive (NEW)".
                                    Shared_forms.SalesOrder objsalgsordre3_form = new Shared_forms.SalesOrder();
                                    objsalgsordre3_form.Text = ItemKey + " (NEW)";
                                    objsalgsordre3_form.MdiParent = this;
                                    objsalgsordre3_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                    objsalgsordre3_form.Top = 0;
                                    objsalgsordre3_form.Left = 0;
                                    objsalgsordre3_form.IsArchive = true;
                                    objsalgsordre3_form.Show();
                                }
                                break;
                            case "Bogførte salgsordre":
                                // BookedSales is always created with an empty string and 0 for its
                                // two constructor arguments.
                                Shared_forms.Sales.BookedSales objsalgsbogføret_form = new Shared_forms.Sales.BookedSales("", 0);
                                objsalgsbogføret_form.Text = ItemKey;
                                objsalgsbogføret_form.Tag = UnikFormStamp;
                                objsalgsbogføret_form.MdiParent = this;
                                objsalgsbogføret_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objsalgsbogføret_form.Top = 0;
                                objsalgsbogføret_form.Left = 0;
                                objsalgsbogføret_form.Show();
                                break;
                        }
                        break;
                    // Group 2 holds reports and lists. Most entries follow one sequence: show a
                    // modal prompt, and only on OK look up the report definition by key for
                    // country "dk", build a report object and print with the values read from the
                    // prompt.
                    case 2:
                        switch (ItemKey)
                        {
                            case "Kontoudtog":
                                {
                                    Shared_forms.Customer.DebitorKontoudtog objdebdebitor_form2 = new Shared_forms.Customer.DebitorKontoudtog();
                                    // The title becomes "Kontoudtog - salg", so it differs from
                                    // the plain item key used by the register screens.
                                    objdebdebitor_form2.Text = ItemKey + " - salg";
                                    objdebdebitor_form2.MdiParent = this;
                                    objdebdebitor_form2.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                    objdebdebitor_form2.Top = 0;
                                    objdebdebitor_form2.Left = 0;
                                    objdebdebitor_form2.Show();
                                }
                                break;
                            case "Aldersopdelt":
                                {
                                    // The from/to date dialog is reused for a single cut-off date.
                                    // Its start date is fixed at the start of 1900 and hidden, and
                                    // the to-date label is hidden. The from-date label is moved to
                                    // 210,20, above the end picker at 210,50, so the layout reads
                                    // as one labelled field.
                                    GlobalFormLib.SelectFromToDates objprinform = new GlobalFormLib.SelectFromToDates();
                                    objprinform.dtpListStartDate.DateTime = new DateTime(1900, 1, 1);
                                    objprinform.dtpListStartDate.Visible = false;
                                    objprinform.lbl_to_date.Visible = false;
                                    objprinform.lbl_from_date.Text = "Tast / Vælg til dato";
                                    objprinform.lbl_from_date.Location = new Point(210, 20);
                                    objprinform.dtpListSlutDate.DateTime = DateTime.Today;
                                    objprinform.dtpListSlutDate.Location = new Point(210, 50);
                                    objprinform.lbl_vis.Visible = false;
                                    // cb_01 is given a caption and left unchecked but hidden, so
                                    // the user cannot tick it; cb_01.Checked read after OK is
                                    // therefore false unless the dialog itself changes it.
                                    objprinform.cb_01.Visible = false;
                                    objprinform.cb_01.Text = "Kun åbne poster";
                                    objprinform.cb_01.CheckState = CheckState.Unchecked;
                                    objprinform.cb_02.Visible = false;
                                    // _thisMode is set to "tastdates", the same mode the
                                    // Salgsjournal prompt further down uses.
                                    objprinform._thisMode = "tastdates";
                                    objprinform.Text = "Aldersopdelt - salg";
                                    DateTime dt;
                                    dt = new DateTime();
                                    // GlobalVar.FromYear is parsed as the fiscal year start. If
                                    // the text does not parse, TryParse sets dt to
                                    // DateTime.MinValue, and that is the value the dialog then
                                    // receives.
                                    DateTime.TryParse(GlobalVar.FromYear, out dt);
                                    objprinform.ThisFiscalYear_start = dt;

                                    System.Windows.Forms.DialogResult dialogResult = objprinform.ShowDialog();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        // The checkbox and date values are read after ShowDialog
                                        // returns and before Dispose at the end of this block,
                                        // while the dialog's controls still exist.
                                        bool Act_open_record = objprinform.cb_01.Checked;

                                        // The report range always starts at the start of 1900, no
                                        // matter what the hidden start picker holds, so only the
                                        // chosen end date limits this report.
                                        DateTime dateFrom = new DateTime(1900, 1, 1);
                                        DateTime dateTo = objprinform.dtpListSlutDate.DateTime;



                                        //HENT FORMATEM (iprocent/global) (A) fra reportsviews global (også print fra form obj)
                                        string ReportCountry = "dk";
                                        ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "DebKre_Aldersopdelt", null, null, null, ReportCountry);

                                        Reports.ReportsShared objReports = new Reports.ReportsShared(Reportdata, false, true);

                                        // Print_Aldersopdelt gets the definition together with
                                        // "Debitor", the fixed start, the chosen end date and the
                                        // checkbox value. ReportsShared is built with (false,
                                        // true) here, but with (false, false) for the
                                        // Forfaldsliste and Omsætningsliste entries.
                                        bool retValue = objReports.Print_Aldersopdelt(Reportdata, "Debitor", dateFrom, dateTo, Act_open_record);

                                        if (retValue)
                                        {

                                        }
                                    }
                                    // Dispose runs on OK and on cancel alike, because a form shown
                                    // with ShowDialog is only hidden, not disposed, when it
                                    // closes.
                                    objprinform.Dispose();
                                }
                                break;
                            case "Forfaldsliste":
                                {
                                // The overdue list dialog is disposed on both paths. On
                                // OK its control values are read after it closes, which is why it
                                // must not be disposed before that.
                                Functions.prompt_overdue_items objsel_day = new Functions.prompt_overdue_items();
                                // The overdue prompt is set up for customers: type "Debtor",
                                // labels for a customer range, and both the shown date and the
                                // start date set to today's date without a time part.
                                objsel_day.Text = "Forfaldsliste - salg";
                                objsel_day.type = "Debtor";
                                objsel_day.cal_date.Value = DateTime.Now.Date;
                                objsel_day.lbl_debkre_from.Text = "Fra debitor";
                                objsel_day.lbl_debkre_to.Text = "Til debitor";
                                objsel_day.Cal_StartDate.Value = DateTime.Now.Date;
                                objsel_day.CbActiveOnly.Text = "Kun aktive debitor";
                                System.Windows.Forms.DialogResult objdgresult2 = objsel_day.ShowDialog();
                                if (objdgresult2 == DialogResult.OK)
                                {
                                    //HENT FORMATEM (iprocent/global) (A) fra reportsviews global (også print fra form obj)
                                    string ReportCountry = "dk";
                                    ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "DebKre_overdue_items", null, null, null, ReportCountry);
                                    // The flags here are (false, false), unlike the (false, true)
                                    // pair used for Aldersopdelt.
                                    Reports.ReportsShared objReports = new Reports.ReportsShared(Reportdata, false, false);
                                    // Each date is turned into text and parsed back. When parsing
                                    // fails, TryParse stores DateTime.MinValue, so the MinValue
                                    // initialiser is also the result on failure.
                                    string show_date = objsel_day.cal_date.Value.ToString();
                                    DateTime parseableDate = DateTime.MinValue;
                                    System.DateTime.TryParse(show_date, out parseableDate);
                                    string from_deb = objsel_day.tbx_debkre_from.Text;
                                    string to_deb = objsel_day.tbx_debkre_to.Text;
                                    string from_group = "";
                                    string to_group = "";
                                    // A group combo with no selection has a null Value; these
                                    // checks leave the group as an empty string instead of calling
                                    // ToString on null.
                                    if (objsel_day.cb_group_from.Value != null) from_group = objsel_day.cb_group_from.Value.ToString();
                                    if (objsel_day.cb_group_to.Value != null) to_group = objsel_day.cb_group_to.Value.ToString();
                                    bool Use_startdate_in_top = objsel_day.CB_UseStartDate.Checked;
                                    bool Act_only_debitor = objsel_day.CbActiveOnly.Checked;
                                    string Cal_StartDate = objsel_day.Cal_StartDate.Value.ToString();
                                    DateTime parseableDate1 = DateTime.MinValue;
                                    System.DateTime.TryParse(Cal_StartDate, out parseableDate1);
                                    // The shown date comes before the customer and group ranges in
                                    // the argument list, and the start-date flag is passed right
                                    // before the parsed start date; the prompt's type was
                                    // "Debtor", while the print call is given the lowercase string
                                    // "debitor".
                                    if (objReports.Print_overdue_items(Reportdata, "debitor", parseableDate, from_deb, to_deb, from_group, to_group, Use_startdate_in_top, parseableDate1, Act_only_debitor, "dk"))
                                    {
                                    }
                                    objsel_day.Dispose();
                                }
                                else
                                    objsel_day.Dispose();
                                break;
                                }
                            case "Saldoliste":
                                {
                                    //HENT FORMATEM (iprocent/global) (A) fra reportsviews global (også print fra form obj)
                                    string ReportCountry = "dk";
                                    // Saldoliste prints at once, with no prompt, using the
                                    // "DebSaldoliste" definition and a ReportsSales object rather
                                    // than ReportsShared.
                                    ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "DebSaldoliste", null, null, null, ReportCountry);
                                    Reports.ReportsSales objReports = new Reports.ReportsSales(Reportdata, false, true);
                                    // The second argument to PrintDebSaldoList is fixed at 6 for
                                    // this menu entry.
                                    if (objReports.PrintDebSaldoList(Reportdata, 6))
                                    {

                                    }
                                }
                                break;
                            case "Debitor salg pr. mdr.":
                                // A two-column table of Description and ID feeds the report
                                // picker. The inner switch below expects the picker's Value to be
                                // the ID of the chosen row, and that ID is used both as the
                                // customer prompt's argument and as the report definition key.
                                System.Data.DataTable repview = new System.Data.DataTable();
                                repview.Columns.Add("Description");
                                repview.Columns.Add("ID");

                                repview.Rows.Add("Standard", "Debs_monthly_sales");
                                repview.Rows.Add("Med debitor budget", "Debs_monthly_sales_budget");
                                Functions.Prompt_select_report objprompt_view = new Functions.Prompt_select_report(repview);
                                objprompt_view.Text = "Debitor salg pr. md.";
                                // The title label is cleared, so only the window caption "Debitor
                                // salg pr. md." describes the choice.
                                objprompt_view.Lbl_Title.Text = "";
                                System.Windows.Forms.DialogResult dialogResult4 = objprompt_view.ShowDialog();
                                if (dialogResult4 == DialogResult.OK)
                                {
                                    // Value is converted with ToString, so a picker with no value
                                    // throws a NullReferenceException that ends in the outer
                                    // catch; a value that matches neither ID matches no case, and
                                    // nothing is printed.
                                    switch (objprompt_view.cb_report_list.Value.ToString())
                                    {
                                        case "Debs_monthly_sales":
                                            // The standard variant hides the zip-code panel. The
                                            // budget variant below leaves it visible, and that is
                                            // the only setup difference between the two prompts;
                                            // both set with_setting and
                                            // get_only_debitor_with_balance to true.
                                            Functions.prompt_select_debtor objSel_deb = new Functions.prompt_select_debtor("Debs_monthly_sales");
                                            objSel_deb.with_setting = true;
                                            objSel_deb.get_only_debitor_with_balance = true;
                                            objSel_deb.Pnl_ZipCodeSelector.Visible = false;
                                            System.Windows.Forms.DialogResult objdgresult21 = objSel_deb.ShowDialog();
                                            if (objdgresult21 == DialogResult.OK)
                                            {
                                                // The dates, the selected customer list and two
                                                // checkbox states are copied out while the prompt is
                                                // still alive; the Dispose after the OK block runs
                                                // for every dialog result.
                                                DateTime from_date__ = objSel_deb.from_date;
                                                DateTime to_date__ = objSel_deb.to_date;
                                                List<string> deb_list__ = objSel_deb.selected_list;
                                                bool Cb_chkChecked__ = objSel_deb.Cbx_DebAdr.Checked;
                                                bool Cb_get_all_rows__ = objSel_deb.Cb_DebShowAll.Checked;

                                                //HENT FORMATEM (iprocent/global) (A) fra reportsviews global (også print fra form obj)
                                                string ReportCountry = "dk";
                                                ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "Debs_monthly_sales", null, null, null, ReportCountry);

                                                Reports.ReportsSales objReports = new Reports.ReportsSales(Reportdata, false, false);

                                                // Convert.ToString turns a null sort value into an
                                                // empty string, so an unset sort combo does not
                                                // throw here.
                                                string sortedby__ = Convert.ToString(objSel_deb.Cb_SortedBy.Value);

                                                // Both variants call the same print method with
                                                // false as the fifth argument and ReportCountry as
                                                // the sixth; only the definition fetched by key
                                                // differs between them.
                                                if (objReports.Print_Debs_monthly_sales(Reportdata, deb_list__, from_date__, to_date__, false, ReportCountry, sortedby__, Cb_chkChecked__, Cb_get_all_rows__))
                                                {

                                                }
                                            }
                                            objSel_deb.Dispose();
                                            break;
                                        case "Debs_monthly_sales_budget":
                                            // The budget variant passes its own ID to the prompt
                                            // and fetches the "Debs_monthly_sales_budget"
                                            // definition, and otherwise repeats the standard
                                            // steps.
                                            Functions.prompt_select_debtor objSel_deb1 = new Functions.prompt_select_debtor("Debs_monthly_sales_budget");
                                            objSel_deb1.with_setting = true;
                                            objSel_deb1.get_only_debitor_with_balance = true;
                                            System.Windows.Forms.DialogResult objdgresult22 = objSel_deb1.ShowDialog();
                                            if (objdgresult22 == DialogResult.OK)
                                            {
                                                DateTime from_date__ = objSel_deb1.from_date;
                                                DateTime to_date__ = objSel_deb1.to_date;
                                                List<string> deb_list__ = objSel_deb1.selected_list;
                                                bool Cb_chkChecked__ = objSel_deb1.Cbx_DebAdr.Checked;
                                                bool Cb_get_all_rows__ = objSel_deb1.Cb_DebShowAll.Checked;

                                                //HENT FORMATEM (iprocent/global) (A) fra reportsviews global (også print fra form obj)
                                                string ReportCountry = "dk";
                                                ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "Debs_monthly_sales_budget", null, null, null, ReportCountry);

                                                Reports.ReportsSales objReports = new Reports.ReportsSales(Reportdata, false, false);

                                                string sortedby__ = Convert.ToString(objSel_deb1.Cb_SortedBy.Value);

                                                if (objReports.Print_Debs_monthly_sales(Reportdata, deb_list__, from_date__, to_date__, false, ReportCountry, sortedby__, Cb_chkChecked__, Cb_get_all_rows__))
                                                {

                                                }
                                            }
                                            objSel_deb1.Dispose();
                                            break;
                                    }
                                }
                                else if (dialogResult4 == DialogResult.Cancel)
                                {

                                }
                                // The picker is disposed after the inner branch has finished with
                                // its own customer prompt, whatever result the picker returned.
                                objprompt_view.Dispose();
                                break;
                            case "Igangværende pr. dato":
                                // The connection is built from this form's Name and lives only for
                                // the export call; the using block disposes it even if the export
                                // throws.
                                using (DAL.db_conn db_conn = new DAL.db_conn(Name))
                                {
                                    Reports.GridToExcelFunction.SalesOnGoingInvoiceLinesOnDate(db_conn);
                                }
                                break;
                            case "Ordreoversigt":
                                {
                                string country__ = "dk";

                                ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "OrdreOversigt", null, null, null, country__);

                                // PromptPrint offers output targets, and Preview, EMail and
                                // GoBD_Report are removed from its list for this report; the copy
                                // count starts at the definition's NumCopies.
                                Functions.PromptPrint objprint = new Functions.PromptPrint();

                                List<RepOutputType> remove_list1 = new List<RepOutputType>();

                                remove_list1.Add(RepOutputType.Preview);
                                remove_list1.Add(RepOutputType.EMail);
                                remove_list1.Add(RepOutputType.GoBD_Report);
                                objprint.RemoveFromList = remove_list1;
                                objprint.tbNumberOfCopies.Value = Reportdata.NumCopies;

                                objprint.Text = ItemKey;
                                System.Windows.Forms.DialogResult dgresult110 = objprint.ShowDialog();
                                if (dgresult110 == DialogResult.OK)
                                {
                                    // The choice is stored in the shared GlobalVar fields. This
                                    // entry takes the combo's SelectedIndex as the target, while
                                    // Omsætningsliste takes its Value, so the two entries read the
                                    // output target differently.
                                    GlobalVar.PrintOutputTo = objprint.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = Convert.ToInt32(objprint.tbNumberOfCopies.Value);
                                }
                                else if (dgresult110 == DialogResult.Cancel)
                                {
                                    // Cancel stores -1 in both fields, and the check below uses
                                    // that to skip printing; any other result, such as Abort,
                                    // falls back to target 0 and one copy and still prints.
                                    GlobalVar.PrintOutputTo = -1;
                                    GlobalVar.PrintCopies = -1;

                                }
                                else
                                {
                                    GlobalVar.PrintOutputTo = 0;
                                    GlobalVar.PrintCopies = 1;
                                }
                                // The print prompt is disposed before printing; the choice
                                // survives because it was already copied into GlobalVar.
                                objprint.Dispose();

                                if (GlobalVar.PrintOutputTo > -1)
                                {
                                    Reports.ReportsSales objReports = new Reports.ReportsSales(Reportdata, false, false);
                                    // PrintSalgsOrdreOversigt gets the definition, 1 and the
                                    // country; the copy count chosen in the prompt is not passed
                                    // here but sits in GlobalVar.PrintCopies.
                                    if (objReports.PrintSalgsOrdreOversigt(Reportdata, 1, country__))
                                    {
                                    }
                                }
                                break;
                                }
                            case "Omsætningsliste":
                                {
                                    // One connection is opened before the prompt and stays open
                                    // through both dialogs, the turnover query and the print,
                                    // because the group combo and the turnover query both use its
                                    // data adapter.
                                    using (DAL.db_conn db_conn = new DAL.db_conn(Name))
                                    {
                                        DateTime startDate;
                                        DateTime endDate;
                                        // The period defaults to the year up to now, and both ends
                                        // include the current time of day.
                                        startDate = DateTime.Now.AddYears(-1);
                                        endDate = DateTime.Now;

                                        Functions.PrintTurnoverPrompt objprinform = new Functions.PrintTurnoverPrompt();
                                        objprinform.Text = ItemKey;
                                        objprinform.cal_from_period.Value = startDate;
                                        objprinform.cal_to_period.Value = endDate;

                                        System.Data.DataTable dt = new System.Data.DataTable();
                                        dt = DAL.db_debitor_func.get_all_debitor_groups(db_conn.da);
                                        objprinform.cb_group.DataSource = dt;
                                        // Groups show their Navn column, and GruppeNr is the
                                        // combo's value; that value becomes the group code passed
                                        // to the turnover query.
                                        objprinform.cb_group.DisplayMember = "Navn";
                                        objprinform.cb_group.ValueMember = "GruppeNr";

                                        objprinform.Text = "Omsætningsliste";
                                        System.Windows.Forms.DialogResult objdgresult2 = objprinform.ShowDialog();
                                        if (objdgresult2 == DialogResult.OK)
                                        {
                                            //HENT FORMATEM (iprocent/global) (A) fra reportsviews global (også print fra form obj)
                                            string ReportCountry = "dk";
                                            ReportDetailData Reportdata = Reports.ReportDetail.GetReportDetail(null, "TurnoverListCustomer", null, null, null, ReportCountry);

                                            Functions.PromptPrint objprint = new Functions.PromptPrint();
                                            List<RepOutputType> remove_list1 = new List<RepOutputType>();
                                            remove_list1.Add(RepOutputType.Preview);
                                            remove_list1.Add(RepOutputType.GoBD_Report);
                                            objprint.RemoveFromList = remove_list1;
                                            // Only Preview and GoBD_Report are removed here, so
                                            // EMail stays selectable, which the mail step after
                                            // printing relies on.
                                            objprint.tbNumberOfCopies.Value = Reportdata.NumCopies;
                                            System.Windows.Forms.DialogResult dgresult11 = objprint.ShowDialog();
                                            if (dgresult11 == DialogResult.OK)
                                            {
                                                // The target is the combo's Value converted to int,
                                                // and it is later compared with
                                                // (int)RepOutputType.EMail, so Value must hold the
                                                // enum's integer value rather than a display text.
                                                GlobalVar.PrintOutputTo = Convert.ToInt32(objprint.cbPrintTypeOutput.Value);
                                                GlobalVar.PrintCopies = Convert.ToInt32(objprint.tbNumberOfCopies.Value);
                                            }
                                            else if (dgresult11 == DialogResult.Cancel)
                                            {
                                                // As with Ordreoversigt, Cancel sets both fields to
                                                // -1 and printing is skipped; other results fall
                                                // back to target 0 and one copy.
                                                GlobalVar.PrintOutputTo = -1;
                                                GlobalVar.PrintCopies = -1;

                                            }
                                            else
                                            {
                                                GlobalVar.PrintOutputTo = 0;
                                                GlobalVar.PrintCopies = 1;
                                            }
                                            objprint.Dispose();

                                            if (GlobalVar.PrintOutputTo > -1)
                                            {
                                                Reports.ReportsShared objReports = new Reports.ReportsShared(Reportdata, false, false);

                                                // FromPeriod and ToPeriod are read back from the
                                                // calendars' Text. When the text does not parse,
                                                // TryParse leaves DateTime.MinValue, not the
                                                // startDate and endDate assigned just before.
                                                DateTime FromPeriod = startDate;
                                                DateTime ToPeriod = endDate;
                                                DateTime.TryParse(objprinform.cal_from_period.Text, out FromPeriod);
                                                DateTime.TryParse(objprinform.cal_to_period.Text, out ToPeriod);

                                                // A group combo with no value gives an empty group
                                                // code; the combo's display text is passed as well,
                                                // next to the code.
                                                string GroupCodeValue = "";
                                                if (objprinform.cb_group.Value != null)
                                                    GroupCodeValue = objprinform.cb_group.Value.ToString();

                                                // The turnover rows are fetched through the open
                                                // connection's adapter and handed to
                                                // PrintTurnoverList along with 1, "dk", false and
                                                // TurnoverListType.Undefined.
                                                System.Data.DataTable dt49 = DAL.db_debitor_func.get_debitor_turnover_list(FromPeriod, ToPeriod, GroupCodeValue, objprinform.cb_group.Text, db_conn.da);
                                                if (objReports.PrintTurnoverList(Reportdata, dt49, 1, "dk", false, TurnoverListType.Undefined))
                                                {

                                                    // A mail is created only after a successful print to
                                                    // the EMail target. It uses a fixed subject and an
                                                    // empty body and attachment string.
                                                    // GlobalVar.files_to_mail is then replaced with a
                                                    // new empty list, which clears the files gathered
                                                    // for this print.
                                                    if (GlobalVar.PrintOutputTo == (int)RepOutputType.EMail)
                                                    {
                                                        string subject1 = "Omsætningsliste debitor";
                                                        string body__ = "";
                                                        string attachmentfiles__ = "";
                                                        bool retValue1 = mail_service_functions.Create_mail_to_Outlook(subject1, body__, attachmentfiles__);
                                                        GlobalVar.files_to_mail = new List<string>();
                                                    }
                                                }
                                            }
                                            // The turnover prompt is disposed here after its
                                            // calendar and combo values have been read, and in the
                                            // else branch when it was not confirmed.
                                            objprinform.Dispose();
                                        }
                                        else
                                            objprinform.Dispose();
                                    }
                                }
                                break;
                            case "Salgsjournal":
                                {
                                    // The date dialog is used here with both pickers visible and
                                    // both starting at today, and with both checkboxes hidden.
                                    GlobalFormLib.SelectFromToDates objprinform = new GlobalFormLib.SelectFromToDates();
                                    objprinform.dtpListStartDate.DateTime = DateTime.Today;
                                    objprinform.lbl_from_date.Text = "Fra dato";
                                    objprinform.dtpListSlutDate.DateTime = DateTime.Today;
                                    objprinform.lbl_to_date.Text = "Til dato";
                                    objprinform.cb_01.Visible = false;
                                    objprinform.cb_02.Visible = false;
                                    objprinform._thisMode = "tastdates";
                                    objprinform.Text = "Salgsjournal";
                                    DateTime dt;
                                    dt = new DateTime();
                                    DateTime.TryParse(GlobalVar.FromYear, out dt);
                                    objprinform.ThisFiscalYear_start = dt;

                                    System.Windows.Forms.DialogResult dialogResult = objprinform.ShowDialog();
                                    if (dialogResult == DialogResult.OK)
                                    {
                                        DateTime dateFrom = objprinform.dtpListStartDate.DateTime;
                                        DateTime dateTo = objprinform.dtpListSlutDate.DateTime;

                                        // Sales_journal receives the chosen range in its
                                        // constructor and is shown modally. It is disposed before
                                        // the date prompt, and the date prompt is disposed whether
                                        // or not OK was chosen.
                                        Sales_journal objsalesjournal = new Sales_journal(dateFrom, dateTo);

                                        System.Windows.Forms.DialogResult dialogResult2 = objsalesjournal.ShowDialog();
                                        if (dialogResult2 == DialogResult.OK)
                                        {

                                        }
                                        objsalesjournal.Dispose();
                                    }
                                    objprinform.Dispose();
                                }
                                break;
                        }
                        break;
                    // Group 3 holds license-bound and import actions. A missing license shows a
                    // message box instead of a form, and the message text differs by entry.
                    case 3:
                        switch (ItemKey)
                        {
                            case "Avance":
                                // LicenseUtils.Avance gates this entry. Inside,
                                // developer_settings.Setting00016 chooses the form class:
                                // ProductCustomerMargin when true, VareCustAvance when false. Both
                                // get two empty strings, the click stamp and the same placement.
                                if (LicenseUtils.Avance)
                                {
                                    if (developer_settings.Setting00016)
                                    {
                                        Shared_forms.ProductCustomerMargin objavance_form = new Shared_forms.ProductCustomerMargin("", "");
                                        objavance_form.Text = ItemKey;
                                        objavance_form.Tag = UnikFormStamp;
                                        objavance_form.MdiParent = this;
                                        objavance_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                        objavance_form.Top = 0;
                                        objavance_form.Left = 0;
                                        objavance_form.Show();
                                    }
                                    else
                                    {
                                        Functions.VareCustAvance objavance_form = new Functions.VareCustAvance("", "");
                                        objavance_form.Text = ItemKey;
                                        objavance_form.Tag = UnikFormStamp;
                                        objavance_form.MdiParent = this;
                                        objavance_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                        objavance_form.Top = 0;
                                        objavance_form.Left = 0;
                                        objavance_form.Show();
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Manglende licens til Avancemodul!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                break;
                            case "Faktura import":
                                // Faktura import opens the import form as an MDI child without a
                                // Tag stamp.
                                ImportDef.Forms.ImportSalesOrder objtest_form = new ImportDef.Forms.ImportSalesOrder();
                                objtest_form.Text = ItemKey;
                                objtest_form.MdiParent = this;
                                objtest_form.StartPosition = FormStartPosition.Manual;
                                objtest_form.Top = 0;
                                objtest_form.Left = 0;
                                objtest_form.Show();
                                break;
                            case "MassInvoicing":
                                // MassInvoicing has its own try, so a failure in it is logged
                                // through Error_log_email and does not reach the outer catch. The
                                // dialog is modal, so the menu call waits until it closes.
                                try
                                {
                                    Landaro.Salg.Forms.MassInvoicing objmassefakt = new Landaro.Salg.Forms.MassInvoicing();
                                    objmassefakt.Text = "Massefakturering";
                                    System.Windows.Forms.DialogResult dr_result = objmassefakt.ShowDialog();
                                    if (dr_result == DialogResult.OK)
                                    {

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // The timestamp argument comes from DateTime.Now.ToString with
                                    // slashes and spaces turned into underscores and colons
                                    // removed, so a time part like 13:05:09 becomes 130509; the
                                    // rest of the format depends on the current culture.
                                    Log_files.Error_log_email("TryCatch",DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs Btn_submit_Click (#massefak)", ex, "");
                                }
                                break;
                            case "Prisrabat":
                                // Prisrabat needs both the PriceDiscount license and loaded static
                                // product data. Without the license a message is shown, but when
                                // only the product data is missing, nothing happens.
                                if (LicenseUtils.PriceDiscount)
                                {
                                    if (ProductTools.is_static_product_loaeded())
                                    {
                                        Functions.VareCustDiscount objdiscount_form = new Functions.VareCustDiscount("", "");
                                        objdiscount_form.Text = ItemKey;
                                        objdiscount_form.Tag = UnikFormStamp;
                                        objdiscount_form.MdiParent = this;
                                        objdiscount_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                        objdiscount_form.Top = 0;
                                        objdiscount_form.Left = 0;
                                        objdiscount_form.Show();
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Manglende licens til Prisrabat!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                break;
                            case "Samlefaktura":
                                // Samlefaktura is gated by the CollectiveInvoicing license and
                                // runs its prompt modally, so the menu call waits until the prompt
                                // closes.
                                if (LicenseUtils.CollectiveInvoicing)
                                {
                                    Salg.SamleFakPrompt samle_fakt = new Salg.SamleFakPrompt();
                                    System.Windows.Forms.DialogResult dialogResult4 = samle_fakt.ShowDialog();
                                    if (dialogResult4 == DialogResult.OK)
                                    {

                                    }
                                }
                                else
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show("Licens mangler!\nKontakt din Landaro forhandler for yderligere information", "Licensfejl!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                                break;
                        }
                        break;
                    // Group 4 holds setup screens. Their titles are the item key plus a suffix
                    // such as " opsætning", which gives, for example, "Debitorgrupper opsætning".
                    case 4:
                        switch (ItemKey)
                        {
                            case "Abonnement typer":
                                // Abonnement typer checks static product data, like the other
                                // subscription entries, and like them sets no StartPosition.
                                if (ProductTools.is_static_product_loaeded())
                                {
                                    AbbTypes objabbtype_form = new AbbTypes();
                                    objabbtype_form.Text = ItemKey + " opsætning";
                                    objabbtype_form.Tag = UnikFormStamp;
                                    objabbtype_form.MdiParent = this;
                                    objabbtype_form.Top = 0;
                                    objabbtype_form.Left = 0;
                                    objabbtype_form.Show();
                                }
                                break;
                            case "Avancegrupper":
                                // Avancegrupper uses the same Avance license flag as the Avance
                                // entry in group 3, but it has no developer-setting switch.
                                if (LicenseUtils.Avance)
                                {
                                    Functions.DebitorAvanceGroup avancegr_form = new Functions.DebitorAvanceGroup();
                                    avancegr_form.Text = ItemKey + " Debitor opsætning";
                                    avancegr_form.Tag = UnikFormStamp;
                                    avancegr_form.MdiParent = this;
                                    avancegr_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                    avancegr_form.Top = 0;
                                    avancegr_form.Left = 0;
                                    avancegr_form.Show();
                                }
                                else
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show("Licens mangler!\nKontakt din Landaro forhandler for yderligere information", "Licensfejl!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                                break;
                            case "Debitorgrupper":
                                Shared_forms.Customer.DebitorGrupper objdebgrp_form = new Shared_forms.Customer.DebitorGrupper();
                                objdebgrp_form.Text = ItemKey + " opsætning";
                                objdebgrp_form.Tag = UnikFormStamp;
                                objdebgrp_form.MdiParent = this;
                                objdebgrp_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objdebgrp_form.Top = 0;
                                objdebgrp_form.Left = 0;
                                objdebgrp_form.Show();
                                break;
                            case "Faktura Import":
                                // The FTP import definition form is given
                                // ImportDefType.ImportSalesOrder. This key differs from group 3's
                                // "Faktura import" only by case, and it opens ImportFileDefFtp
                                // rather than ImportSalesOrder.
                                ImportDef.Forms.ImportFileDefFtp ImportSalesOrderDef = new ImportDef.Forms.ImportFileDefFtp(ImportDefType.ImportSalesOrder);
                                ImportSalesOrderDef.Text = ItemKey + " opsætning";
                                ImportSalesOrderDef.MdiParent = this;
                                ImportSalesOrderDef.StartPosition = FormStartPosition.Manual;
                                ImportSalesOrderDef.Top = 0;
                                ImportSalesOrderDef.Left = 0;
                                ImportSalesOrderDef.Show();
                                break;
                            case "Indbetalings måder":
                                Shared_forms.Customer.DebIndbetaling objdebindbet_form = new Shared_forms.Customer.DebIndbetaling();
                                objdebindbet_form.Text = ItemKey + " opsætning";
                                objdebindbet_form.Tag = UnikFormStamp;
                                objdebindbet_form.MdiParent = this;
                                objdebindbet_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objdebindbet_form.Top = 0;
                                objdebindbet_form.Left = 0;
                                objdebindbet_form.Show();
                                break;
                            case "Leverings måder":
                                Shared_forms.Sales.Delivery objdeliver_form = new Shared_forms.Sales.Delivery();
                                objdeliver_form.Text = ItemKey + " opsætning";
                                objdeliver_form.Tag = UnikFormStamp;
                                objdeliver_form.MdiParent = this;
                                objdeliver_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objdeliver_form.Top = 0;
                                objdeliver_form.Left = 0;
                                objdeliver_form.Show();
                                break;
                            case "OIO salg":
                                //#OIOUBL
                                DataTable oioconfigDT = new DataTable();
                                // The OIO configuration is expected in the first row of the
                                // returned table. When reading Rows[0] throws, for example on an
                                // empty table, a configuration is created, the table is read again
                                // and its first row is taken.
                                oioconfigDT = DAL.DBOIOonfFunc.GetOIOConfig();
                                DataRow oioconfiglocal;
                                try
                                {
                                    oioconfiglocal = oioconfigDT.Rows[0];
                                }
                                catch
                                {
                                    oioconfiglocal = null;
                                    DAL.DBOIOonfFunc.CreateOIOConfig();
                                    oioconfigDT = DAL.DBOIOonfFunc.GetOIOConfig();
                                    // If the reloaded table is still empty, this second Rows[0]
                                    // throws outside the inner try, the exception goes to the
                                    // outer catch, and the dialog is not shown.
                                    oioconfiglocal = oioconfigDT.Rows[0];
                                }

                                // The same DataRow object is passed to the configuration dialog
                                // and later to SaveOIOConfig and to the success message.
                                com.landaro.oio.ui.UIConfiguration objoio = new com.landaro.oio.ui.UIConfiguration(oioconfiglocal);
                                System.Windows.Forms.DialogResult oiodialogResult = objoio.ShowDialog();
                                // Only DialogResult.Yes triggers saving; OK, No or Cancel skip
                                // SaveOIOConfig, so this code does not save the row in those
                                // cases.
                                if (oiodialogResult == DialogResult.Yes)
                                {
                                    if (DAL.DBOIOonfFunc.SaveOIOConfig(oioconfiglocal))
                                    {
                                        // The success message reads the MomsNr column from the
                                        // saved row.
                                        LandaroMessageBox.Show("OIOUBL Opsætning for moms nr " + oioconfiglocal["MomsNr"] + " blev gemt", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("OIOUBL Opsætningen blev ikke gemt", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                break;
                            case "Rabatgrupper":
                                // Rabatgrupper uses the same PriceDiscount license as Prisrabat
                                // but, unlike Prisrabat, does not check for static product data.
                                if (LicenseUtils.PriceDiscount)
                                {
                                    Functions.DebitorDiscountGroup discountgr_form = new Functions.DebitorDiscountGroup();
                                    discountgr_form.Text = ItemKey + " Debitor opsætning";
                                    discountgr_form.Tag = UnikFormStamp;
                                    discountgr_form.MdiParent = this;
                                    discountgr_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                    discountgr_form.Top = 0;
                                    discountgr_form.Left = 0;
                                    discountgr_form.Show();
                                }
                                else
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show("Licens mangler!\nKontakt din Landaro forhandler for yderligere information", "Licensfejl!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                                break;
                            case "Rykkertekster":
                                Shared_forms.Customer.DebitorRykkerText objdebryk_form = new Shared_forms.Customer.DebitorRykkerText();
                                // Rykkertekster opens without a Tag stamp, unlike most other setup
                                // screens in this group.
                                objdebryk_form.Text = ItemKey + " opsætning";
                                objdebryk_form.MdiParent = this;
                                objdebryk_form.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objdebryk_form.Top = 0;
                                objdebryk_form.Left = 0;
                                objdebryk_form.Show();
                                break;
                            case "Salg Priskoder":
                                // Salg Priskoder opens a form from the Vare namespace with the
                                // same placement and Tag stamp as the customer setup screens.
                                Vare.VareSalgPrisKode objvareprisgrfrm = new Vare.VareSalgPrisKode();
                                objvareprisgrfrm.Text = ItemKey + " opsætning";
                                objvareprisgrfrm.Tag = UnikFormStamp;
                                objvareprisgrfrm.MdiParent = this;
                                objvareprisgrfrm.StartPosition = FormStartPosition.Manual; // <<<<<<<<<<< SET TO MANUAL OR NONE dosnt work with CenterScreen 
                                objvareprisgrfrm.Top = 0;
                                objvareprisgrfrm.Left = 0;
                                objvareprisgrfrm.Show();
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from any branch are logged here with the label "ManuForm", the same
                // cleaned timestamp as in the mass invoicing catch, and a fixed location text. The
                // exception is not rethrown, so the method then returns normally.
                Log_files.Debug_log_without_fs_error_log_email("ManuForm", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MainformLandaro.cs sales 1", ex);
            }
        }
    }
}
