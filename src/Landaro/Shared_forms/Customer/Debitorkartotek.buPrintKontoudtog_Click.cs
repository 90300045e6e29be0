/*
 * Handles the customer form's buttons for printing or emailing an account statement and a separate
 * external statement, printing a sales-specifics report and address labels, and opening related
 * forms, plus layout setup for two dropdown grids. Both statement handlers take the same path:
 * load report details, show a print prompt whose choice is written to GlobalVar.PrintOutputTo and
 * GlobalVar.PrintCopies, ask for a date range and open/closed filters, then either print directly
 * or build the report, store it as a PDF package, write a document-history entry and hand it to
 * the mail queue or Outlook. The shared GlobalVar fields are set by the prompt and read later in
 * the same handler, so the prompt must come first. Exceptions are logged through
 * Log_files.Error_log_email instead of being rethrown.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.prompt;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using System;
using System.CodeDom;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ToolLib;

using SelectFromToDates = GlobalFormLib.SelectFromToDates;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        #region standard

        /// <summary>
        /// Prints, previews or emails the customer's account statement for the number in
        /// eDebitorNr. Output 0 or 1 goes through ReportsSales.PrintDebKontoudtog. Output 2 or 3
        /// builds the report, stores it as a PDF package, records it in document history, then
        /// queues it for the mail service (2) or prepares an Outlook mail (3).
        /// </summary>
        private void buPrintKontoudtog_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts as "dk" so the report-detail lookup has a language. It is replaced by the
                // prompt's language choice only when the prompt returns OK. Any other non-cancel
                // result keeps "dk".
                string lang = "dk";
                // The report details supply the default copy count for the prompt and are passed
                // on to every report builder below.
                Utilities.ReportDetailData sRepDt = ReportDetail.GetReportDetail(V_Reportname: "DebKontoudtog", Language: lang);
                debitor_settings Dset = new Parameters.debitor_settings(eDebitorNr.Text);
                string rep_file = "";
                rep_file = "DebKontoudtog_dk.frx";
                // The prompt is opened with the fixed Danish report file name. The language the
                // user picks there is read back from cb_report afterwards.
                PromptPrint_lang Pprint = new PromptPrint_lang(true, true, rep_file, "Kontoudtog", "System");
                // Pre-fills the copies box with the stored default so the user only changes it
                // when needed.
                Pprint.tbNumberOfCopies.Value = sRepDt.NumCopies;
                DialogResult res = Pprint.ShowDialog();
                // Maps the dialog result to the global output settings. OK takes the user's
                // choices, Cancel writes -1 to both as a "do nothing" marker, and any other result
                // falls back to output 0 with one copy.
                if (res == DialogResult.OK)
                {
                    // Must be read before Pprint.Dispose below, because the control values are
                    // taken from the prompt's own controls.
                    lang = Pprint.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = (int)Pprint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)Pprint.tbNumberOfCopies.Value;
                }
                else if (res == DialogResult.Cancel)
                {
                    // The -1 marker is what the check after Dispose uses to skip the date dialog
                    // and all output.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // A result other than OK or Cancel still produces a statement, through the
                    // branch used for output 0.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                Pprint.Dispose();

                // Only a non-negative output choice continues. Cancel stops here without showing
                // the date dialog.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The date dialog defaults to the range from DatesClass.GetStartOfLastMonth()
                    // up to today. Its two checkboxes are reused as the open-entries and
                    // closed-entries filters.
                    SelectFromToDates frmFromTo = new SelectFromToDates();
                    frmFromTo.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                    frmFromTo.dtpListSlutDate.DateTime = DateTime.Today;
                    // Both filter boxes are made visible and ticked, so by default the statement
                    // includes open as well as closed entries. cb_01 feeds the Open flag and cb_02
                    // feeds the Closed flag.
                    frmFromTo.cb_01.Visible = true;
                    frmFromTo.cb_01.Checked = true;
                    frmFromTo.cb_01.Text = "Åbne poster";
                    frmFromTo.cb_02.Visible = true;
                    frmFromTo.cb_02.Checked = true;
                    frmFromTo.cb_02.Text = "Lukkede poster";
                    frmFromTo._thisMode = "thismonth";

                    // DateTime.TryParse sets the out value to DateTime.MinValue when
                    // GlobalVar.FromYear does not parse, so the dialog then receives MinValue as
                    // the fiscal-year start. The assignment of new DateTime() is overwritten
                    // either way.
                    DateTime ThisFiscalYear_start;
                    ThisFiscalYear_start = new DateTime();
                    DateTime.TryParse(GlobalVar.FromYear, out ThisFiscalYear_start);
                    frmFromTo.ThisFiscalYear_start = ThisFiscalYear_start;

                    // Only OK from the date dialog produces output. Any other result goes straight
                    // to disposing the dialog.
                    if (frmFromTo.ShowDialog() == DialogResult.OK)
                    {
                        DateTime vDateStart = frmFromTo.dtpListStartDate.DateTime;
                        DateTime vDateEnd = frmFromTo.dtpListSlutDate.DateTime;
                        bool Open = frmFromTo.cb_01.Checked;
                        bool Closed = frmFromTo.cb_02.Checked;

                        // Both helpers are built from the same report details. RepFncs is needed
                        // only in the mail branch, to store the finished report.
                        ReportsSales Rsale = new ReportsSales(sRepDt);
                        ReportFunctions RepFncs = new ReportFunctions(sRepDt);

                        // Outputs 0 and 1 print or preview directly. Outputs 2 and 3 go through
                        // the mail branch, and any other value does nothing after the date dialog.
                        if (GlobalVar.PrintOutputTo == 0 || GlobalVar.PrintOutputTo == 1)
                        {
                            // The target label is recorded in the history text: output 0 gives
                            // "Skærm", output 1 gives "Printer".
                            string printto = GlobalVar.PrintOutputTo == 0 ? "Skærm" : "Printer";
                            // A true return writes a history entry with the period and target. For
                            // example, output 1 gives text of the form "Periode <start>-<end>"
                            // followed by a new line and "Til:Printer". A false return shows the
                            // popup for no entries in the period, and nothing is written to
                            // history.
                            if (Rsale.PrintDebKontoudtog(sRepDt, id: 6, eDebitorNr.Text, vDateStart, vDateEnd, Open, Closed, lang))
                                BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Udskrevet kontoudtog",
                                    "Periode " + vDateStart.ToShortDateString() + "-" + vDateEnd.ToShortDateString() + "\n" +
                                    "Til:" + printto);
                            else
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Der findes ingen poster på " + eDebitorNr.Text + " i den angivet periode!", "Kontoudtog", "DebitorKartotek", new Size(300, 200));
                        }

                        else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                        {
                            // The address is validated by constructing a MailAddress. It throws
                            // for an empty or malformed string, and the catch turns that into
                            // false.
                            bool IsEmailok = false;
                            try
                            {
                                var EmailAddress = new System.Net.Mail.MailAddress(tbx_email_s_default.Text);
                                IsEmailok = true;
                            }
                            catch
                            {
                                IsEmailok = false;
                            }
                            if (IsEmailok)
                            {
                                // A second ReportsSales is built for the mail build. sRepDt is
                                // passed by ref, so the builder may replace the report details
                                // used by the later calls.
                                ReportsSales RS_mail = new ReportsSales(sRepDt);
                                try
                                {
                                    // A null report is treated as "no entries in the period" and
                                    // leads to the same popup as the print branch.
                                    global::FastReport.Report report = RS_mail.Build_DebKontoudtog(RepDetail: ref sRepDt, eDebitorNr.Text, vDateStart, vDateEnd, Open, Closed, lang);
                                    if (report != null)
                                    {
                                        // The report is stored as a PDF package addressed to the
                                        // entered email. The returned package number is used both
                                        // for the attachment lookup and for the mail hand-off
                                        // below.
                                        int packageNumber = RepFncs.ReportToDatabase(report, eDebitorNr.Text, "DebKontoudtog", "Kontoudtog", 1, "pdf", tbx_email_s_default.Text);
                                        // The report is disposed as soon as it is stored, because
                                        // every later step works from the stored package number.
                                        report.Dispose();

                                        // One caption is shared by all four history calls, so the
                                        // entry text is the same whether or not the PDF bytes are
                                        // attached.
                                        string attachmentCaption = "Periode " + vDateStart.ToShortDateString() + "-" + vDateEnd.ToShortDateString() + "\n" + "Sendt kontoudtog på PDF til Mail: " + tbx_email_s_default.Text;
                                        // Exactly one history entry is written on this path. It
                                        // carries the PDF bytes only when the package number is
                                        // positive, the attachment query returns a row, and that
                                        // row's FileData is not DBNull. Every other case writes
                                        // the entry without a file.
                                        if (packageNumber > 0)
                                        {
                                            DataTable dt2 = LandaroDataFunc.GetAllPDFMailAttacments(packageNumber);
                                            if (dt2.Rows.Count > 0)
                                            {
                                                if (dt2.Rows[0]["FileData"] != System.DBNull.Value)
                                                {
                                                    // Only the first attachment row is stored with the
                                                    // history entry, even if the package holds more
                                                    // rows.
                                                    byte[] PDFfile = (byte[])dt2.Rows[0]["FileData"];
                                                    BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption, PDFfile);
                                                }
                                                else BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption);
                                            }
                                            else BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption);
                                        }
                                        else BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption);

                                        // This inner try keeps a failure in queueing or Outlook
                                        // hand-off from reaching the outer catch. The confirmation
                                        // popups after it therefore still run once the report has
                                        // been stored.
                                        try
                                        {
                                            if (GlobalVar.PrintOutputTo == 2)
                                            {
                                                // The mail queue is used only when the license flag
                                                // is true. Without it, output 2 stores the package
                                                // and history but queues nothing.
                                                if (LicenseUtils.MailService == true)
                                                {
                                                    // The stored report file row is fetched by package
                                                    // number, and only its first row is queued, tagged
                                                    // with the form name "Debitorkartotek".
                                                    DataTable dt = LandaroDataFunc.get_reportfile_on_id(packageNumber);
                                                    if (dt.Rows.Count > 0)
                                                    {
                                                        mail_service_functions.Create_mail_to_queue(dt.Rows[0], "Debitorkartotek");
                                                    }
                                                }
                                            }
                                            else if (GlobalVar.PrintOutputTo == 3)
                                            {
                                                // For Outlook, the subject is built from the
                                                // customer number and name, CC is left empty, and
                                                // the package number is passed so the call can find
                                                // the stored report.
                                                string attName = "Kontoudtog: " + eDebitorNr.Text + " " + eNavn.Text;
                                                string attSendTo = tbx_email_s_default.Text;
                                                string attCC = "";
                                                string attDebitor = eDebitorNr.Text;
                                                string attModule = "Kontoudtog";
                                                mail_service_functions.Create_mail_to_Outlook(attName, attSendTo, attCC, attDebitor, attModule, packageNumber);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The timestamp text gets slashes and spaces turned
                                            // into underscores and colons removed before it is
                                            // passed as the log identifier.
                                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex);
                                        }

                                        // The confirmation text depends on the output choice: 2
                                        // reports the mail as waiting for the mail service, 3
                                        // reports it as ready to send in Outlook.
                                        if (GlobalVar.PrintOutputTo == 2)
                                        {
                                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kontoudtog!", "Mail med kontoudtog for debitor " + eDebitorNr.Text + " ligger klar til mailservicen.", "Mailservice", "DebitorKartotek", new Size(300, 200));
                                        }

                                        if (GlobalVar.PrintOutputTo == 3)
                                        {
                                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kontoudtog!", "Mail med kontoudtog for debitor " + eDebitorNr.Text + " er klar til afsendelse i outlook.", "Mailservice", "DebitorKartotek", new Size(300, 200));
                                        }
                                    }
                                    else
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Der findes ingen poster på " + eDebitorNr.Text + " i den angivet periode!", "Kontoudtog", "DebitorKartotek", new Size(300, 200));
                                }
                                catch (Exception mailEx)
                                {
                                    // Any failure while building, storing or recording the mailed
                                    // statement is logged, and the user is told the statement
                                    // could not be created.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs buPrintKontoudtog_Click (#Mail)", mailEx);
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Kontoudtog for debitor " + eDebitorNr.Text + " kunne ikke dannes!", "Kontoudtog", "DebitorKartotek", new Size(300, 200));
                                }
                            }
                            else
                            {
                                // The user is told the address in the "PDF Email" field is
                                // invalid, and nothing is built or stored.
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "RykkerEmail", "DebitorKartotek", new Size(300, 200));
                            }
                        }
                    }
                    // The date dialog is disposed whether or not the user confirmed it.
                    frmFromTo.Dispose();
                }



            }
            catch (Exception f)
            {
                // Catches anything not handled above and only logs it, so the user sees no message
                // for such failures.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs buPrintKontoudtog_Click (#FULL)", f);
            }
        }
        /// <summary>
        /// Produces the external account statement with the same prompt, date-dialog and dispatch
        /// flow as the regular statement. It uses its own report name and file,
        /// PrintDebKontoudtog_external for print output and Build_DebKontoudtog_external for mail
        /// output, and stores the package under "DebKontoudtogEkstern".
        /// </summary>
        private void bu_external_account_statement_Click(object sender, EventArgs e)
        {
            try
            {
                // As in the regular statement, the prompt's language replaces "dk" only on OK.
                string lang = "dk";
                Utilities.ReportDetailData sRepDt = ReportDetail.GetReportDetail(V_Reportname: "DebKontoudtogEkstern", Language: lang);
                debitor_settings Dset = new Parameters.debitor_settings(eDebitorNr.Text);
                string rep_file = "";
                rep_file = "DebKontoudtogEkstern_dk.frx";
                PromptPrint_lang Pprint = new PromptPrint_lang(true, true, rep_file, "Kontoudtog", "System");
                Pprint.tbNumberOfCopies.Value = sRepDt.NumCopies;

                // Sets the prompt's title before showing it, because the prompt object is shared
                // with the regular statement flow.
                Pprint.form_name = "Udskriv ekstern kontoudtog";
                DialogResult res = Pprint.ShowDialog();
                if (res == DialogResult.OK)
                {
                    lang = Pprint.cb_report.Value.ToString();
                    GlobalVar.PrintOutputTo = (int)Pprint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)Pprint.tbNumberOfCopies.Value;
                }
                else if (res == DialogResult.Cancel)
                {
                    // Cancel writes the -1 marker, which stops the flow at the check after
                    // Dispose.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any other dialog result falls back to output 0 with one copy.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                Pprint.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    // The date dialog is set up exactly as in the regular statement: the default
                    // range runs from the start of last month to today, and both filters are
                    // ticked.
                    SelectFromToDates frmFromTo = new SelectFromToDates();
                    frmFromTo.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
                    frmFromTo.dtpListSlutDate.DateTime = DateTime.Today;
                    frmFromTo.cb_01.Visible = true;
                    frmFromTo.cb_01.Checked = true;
                    frmFromTo.cb_01.Text = "Åbne poster";
                    frmFromTo.cb_02.Visible = true;
                    frmFromTo.cb_02.Checked = true;
                    frmFromTo.cb_02.Text = "Lukkede poster";
                    frmFromTo._thisMode = "thismonth";

                    DateTime ThisFiscalYear_start;
                    ThisFiscalYear_start = new DateTime();
                    // An unparsable GlobalVar.FromYear leaves DateTime.MinValue as the fiscal-year
                    // start.
                    DateTime.TryParse(GlobalVar.FromYear, out ThisFiscalYear_start);
                    frmFromTo.ThisFiscalYear_start = ThisFiscalYear_start;

                    if (frmFromTo.ShowDialog() == DialogResult.OK)
                    {
                        DateTime vDateStart = frmFromTo.dtpListStartDate.DateTime;
                        DateTime vDateEnd = frmFromTo.dtpListSlutDate.DateTime;
                        bool Open = frmFromTo.cb_01.Checked;
                        bool Closed = frmFromTo.cb_02.Checked;

                        // Only the print helper is created here. The mail helpers are created
                        // inside the mail branch, after the address has passed validation.
                        ReportsSales Rsale = new ReportsSales(sRepDt);

                        if (GlobalVar.PrintOutputTo == 0 || GlobalVar.PrintOutputTo == 1)
                        {
                            string printto = GlobalVar.PrintOutputTo == 0 ? "Skærm" : "Printer";
                            // The extra true argument is passed through to the external print
                            // routine unchanged. A false return shows the popup for no entries in
                            // the period.
                            if (Rsale.PrintDebKontoudtog_external(sRepDt, id: 6, eDebitorNr.Text, vDateStart, vDateEnd, Open, Closed, lang, true))
                                BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Udskrevet kontoudtog",
                                    "Periode " + vDateStart.ToShortDateString() + "-" + vDateEnd.ToShortDateString() + "\n" +
                                    "Til:" + printto);
                            else
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Der findes ingen poster på " + eDebitorNr.Text + " i den angivet periode!", "Kontoudtog", "DebitorKartotek", new Size(300, 200));
                        }
                        else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                        {
                            bool IsEmailok = false;
                            try
                            {
                                // MailAddress throws for an empty or malformed address, which
                                // makes IsEmailok false.
                                var EmailAddress = new System.Net.Mail.MailAddress(tbx_email_s_default.Text);
                                IsEmailok = true;
                            }
                            catch
                            {
                                IsEmailok = false;
                            }
                            if (IsEmailok)
                            {
                                ReportsSales RS_mail = new ReportsSales(sRepDt);
                                ReportFunctions RepFncs = new ReportFunctions(sRepDt);
                                try
                                {
                                    // This builder is called on the ReportsSales type rather than
                                    // on an instance. A null result means no entries in the
                                    // period.
                                    global::FastReport.Report report = ReportsSales.Build_DebKontoudtog_external(RepDetail: ref sRepDt, eDebitorNr.Text, vDateStart, vDateEnd, Open, Closed, lang, true);
                                    if (report != null)
                                    {
                                        // The package is stored under the external report name and
                                        // caption, so the history and mail steps below refer to
                                        // the external statement's PDF.
                                        int packageNumber = RepFncs.ReportToDatabase(report, eDebitorNr.Text, "DebKontoudtogEkstern", "Ekstern kontoudtog", 1, "pdf", tbx_email_s_default.Text);
                                        report.Dispose();

                                        // The caption and history wording match the regular
                                        // statement. Only the stored report name differs.
                                        string attachmentCaption = "Periode " + vDateStart.ToShortDateString() + "-" + vDateEnd.ToShortDateString() + "\n" + "Sendt kontoudtog på PDF til Mail: " + tbx_email_s_default.Text;
                                        // As above, the history entry gets the PDF bytes only when
                                        // a positive package number yields a first row with
                                        // non-null FileData.
                                        if (packageNumber > 0)
                                        {
                                            DataTable dt2 = LandaroDataFunc.GetAllPDFMailAttacments(packageNumber);
                                            if (dt2.Rows.Count > 0)
                                            {
                                                if (dt2.Rows[0]["FileData"] != System.DBNull.Value)
                                                {
                                                    byte[] PDFfile = (byte[])dt2.Rows[0]["FileData"];
                                                    BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption, PDFfile);
                                                }
                                                else BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption);
                                            }
                                            else BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption);
                                        }
                                        else BookingFuncs.CreateDocHistory(DocHistoryLinkFromModule.Customer, eDebitorNr.Text, DocHistoryDocTypes.Information, "Mail kontoudtog", attachmentCaption);

                                        // Queueing or Outlook failures are logged here, and the
                                        // confirmation popups still follow.
                                        try
                                        {
                                            if (GlobalVar.PrintOutputTo == 2)
                                            {
                                                // Nothing is queued unless the mail-service license
                                                // flag is true.
                                                if (LicenseUtils.MailService == true)
                                                {
                                                    DataTable dt = LandaroDataFunc.get_reportfile_on_id(packageNumber);
                                                    if (dt.Rows.Count > 0)
                                                    {
                                                        mail_service_functions.Create_mail_to_queue(dt.Rows[0], "Debitorkartotek");
                                                    }
                                                }
                                            }
                                            else if (GlobalVar.PrintOutputTo == 3)
                                            {
                                                // The Outlook subject uses the same "Kontoudtog"
                                                // prefix and module name as the regular statement.
                                                string attName = "Kontoudtog: " + eDebitorNr.Text + " " + eNavn.Text;
                                                string attSendTo = tbx_email_s_default.Text;
                                                string attCC = "";
                                                string attDebitor = eDebitorNr.Text;
                                                string attModule = "Kontoudtog";
                                                mail_service_functions.Create_mail_to_Outlook(attName, attSendTo, attCC, attDebitor, attModule, packageNumber);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex);
                                        }

                                        if (GlobalVar.PrintOutputTo == 2)
                                        {
                                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kontoudtog!", "Mail med kontoudtog for debitor " + eDebitorNr.Text + " ligger klar til mailservicen.", "Mailservice", "DebitorKartotek", new Size(300, 200));
                                        }

                                        if (GlobalVar.PrintOutputTo == 3)
                                        {
                                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Kontoudtog!", "Mail med kontoudtog for debitor " + eDebitorNr.Text + " er klar til afsendelse i outlook.", "Mailservice", "DebitorKartotek", new Size(300, 200));
                                        }
                                    }
                                    else
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Der findes ingen poster på " + eDebitorNr.Text + " i den angivet periode!", "Kontoudtog", "DebitorKartotek", new Size(300, 200));
                                }
                                catch (Exception mailEx)
                                {
                                    // Build, store or record failures are logged under this
                                    // handler's tag, and the user is told the statement could not
                                    // be created.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs bu_external_account_statement_Click (#Mail)", mailEx);
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Kontoudtog for debitor " + eDebitorNr.Text + " kunne ikke dannes!", "Kontoudtog", "DebitorKartotek", new Size(300, 200));
                                }
                            }
                            else
                            {
                                // An invalid "PDF Email" address stops the mail path before any
                                // report is built.
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Udskriv kontoudtog!", "Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "RykkerEmail", "DebitorKartotek", new Size(300, 200));
                            }
                        }
                    }
                    // The date dialog is disposed whatever its result.
                    frmFromTo.Dispose();
                }
            }
            catch (Exception f)
            {
                // The outer catch only logs, so the user gets no message for failures caught here.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs buPrintKontoudtog_Click (#FULL)", f);
            }
        }

        /// <summary>
        /// Prints the sales-specifics report for the customer in the grid's active row, not the one
        /// typed in eDebitorNr. It has no print prompt and no try/catch, so an exception reaches
        /// the WinForms event dispatch.
        /// </summary>
        private void bu_sales_specifics_Click(object sender, EventArgs e)
        {
            // Without an active row there is no customer number to report on, so the handler
            // returns before opening any dialog.
            if (gridDebitor.ActiveRow == null)
                return;
            // Convert.ToString turns a null cell value into an empty string rather than throwing.
            string cus_no = Convert.ToString(gridDebitor.ActiveRow.Cells["DebitorNr"].Value);

            SelectFromToDates frmFromTo = new SelectFromToDates();
            frmFromTo.dtpListStartDate.DateTime = DatesClass.GetStartOfLastMonth();
            frmFromTo.dtpListSlutDate.DateTime = DateTime.Today;
            // The open/closed checkboxes are hidden and unticked because this report takes only a
            // date range.
            frmFromTo.cb_01.Visible = false;
            frmFromTo.cb_01.Checked = false;
            frmFromTo.cb_01.Text = "";
            frmFromTo.cb_02.Visible = false;
            frmFromTo.cb_02.Checked = false;
            frmFromTo.cb_02.Text = "";
            frmFromTo._thisMode = "thismonth";

            DateTime ThisFiscalYear_start;
            ThisFiscalYear_start = new DateTime();
            DateTime.TryParse(GlobalVar.FromYear, out ThisFiscalYear_start);
            frmFromTo.ThisFiscalYear_start = ThisFiscalYear_start;

            if (frmFromTo.ShowDialog() == DialogResult.OK)
            {
                DateTime vDateStart = frmFromTo.dtpListStartDate.DateTime;
                DateTime vDateEnd = frmFromTo.dtpListSlutDate.DateTime;
                string lang = "dk";
                // Report details are loaded only after the user confirms the range, so cancelling
                // does no report work.
                Utilities.ReportDetailData rdd = ReportDetail.GetReportDetail(V_Reportname: "Deb_sales_specifics", Language: lang);

                ReportsSales rs = new ReportsSales(rdd);
                // A false return from the print routine shows an information box asking the user
                // to try again.
                if (!rs.Print_deb_sales_specifics(rdd, cus_no, vDateStart, vDateEnd, false, lang))
                {
                    LandaroMessageBox.Show("Statistik på " + cus_no + " kunne ikke udskrives \nPrøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The dialog is disposed on both OK and cancel.
            frmFromTo.Dispose();
        }

        /// <summary>
        /// Prints address labels for the customer number in eDebitorNr, using the customer rows
        /// loaded through a database connection named after this form.
        /// </summary>
        private void btn_adr_lbl_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the connection after the labels are printed, including
                // when an exception is thrown.
                using (db_conn conn = new db_conn(this.Name))
                {
                    // The DataTable returned for the customer number is passed unchanged to the
                    // label printer. Its return value is not checked.
                    DataTable dt = db_debitor_func.get_debitor_by_debitor_no(eDebitorNr.Text, conn.da);
                    string lang = "dk";
                    Utilities.ReportDetailData rdd = ReportDetail.GetReportDetail(V_Reportname: "Deb_Labels", Language: lang);
                    ReportsSales rs = new ReportsSales(rdd);
                    rs.Print_Deb_labels(rdd, dt, false, lang);
                }
            }
            catch (Exception f)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DebitorKartotek.cs btn_adr_lbl_Click (#FULL)", f);
            }
        }

        /// <summary>
        /// Hides every column of the delivery-method dropdown and then shows only delevery_name,
        /// with caption "Leveringmåde", a width of 150 and visible position 1. Single-row selection
        /// and row-select clicks make a cell click pick the whole row.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Every column is hidden first, so any column added to the data source stays hidden
            // unless it is shown explicitly below.
            for (int icol = 0; icol <= band.Columns.Count - 1; icol++)
            {
                band.Columns[icol].Hidden = true;
                // GridFilter.@default is assigned the current column on every pass of the loop.
                GridFilter.@default = band.Columns[icol];
            }
            i += 1;
            // The indexer needs a column named delevery_name in band 0. A data source without it
            // throws here.
            band.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            band.Columns["delevery_name"].Width = 150;
            band.Columns["delevery_name"].Header.VisiblePosition = i;
            band.Columns["delevery_name"].Hidden = false;
            band.Columns["delevery_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Sets up the salesperson dropdown the same way as the delivery dropdown: only Name is
        /// shown, with caption "Navn" and a width of 180. Cells use formatted-text display.
        /// </summary>
        private void cb_SalesPerson_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;
            cb_SalesPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int icol = 0; icol <= band.Columns.Count - 1; icol++)
            {
                // All columns are hidden first so that only Name is shown.
                band.Columns[icol].Hidden = true;
            }
            i += 1;
            // A data source without a Name column in band 0 makes this indexer throw.
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


        }

        /// <summary>
        /// Trims surrounding whitespace when focus leaves the field, so handlers that read
        /// eDebitorNr.Text get the bare number.
        /// </summary>
        private void eDebitorNr_Leave(object sender, EventArgs e)
        {
            eDebitorNr.Text = eDebitorNr.Text.Trim();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the item-sales statistics for the typed customer number as a non-modal MDI
            // child of GlobalVar.MainForm, placed at the top-left corner.
            var frm = new Item_sold_stat_more_customer() { CustomerNo = eDebitorNr.Text, Text = "Varesalgsstatistik - " + eDebitorNr.Text, MdiParent = GlobalVar.MainForm, StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 };
            frm.Show();
        }

        private void BtnAddresses_Click(object sender, EventArgs e)
        {
            // Takes the customer number from the grid's active row, not from eDebitorNr. The
            // dialog is shown modally and disposed once it closes.
            AddressesForm addressfrm = new AddressesForm(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), "debitor", -1);
            addressfrm.ShowDialog();
            addressfrm.Dispose();
        }
        private void BtnContacts_Click(object sender, EventArgs e)
        {
            // Opens the contacts window for the typed customer number as a non-modal MDI child,
            // with the customer contact type.
            var frm = new CRMContactsMini() { Text = "Kontakter", AccountNo = eDebitorNr.Text, CrmContactTypes = CrmTypes.Customer, MdiParent = GlobalVar.MainForm, StartPosition = FormStartPosition.Manual, Top = 0, Left = 0 };
            frm.Show();
        }
        #endregion standard 
    }
}
