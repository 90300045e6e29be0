/*
 * Prints work-order reports from the work order form and, when the documents module is licensed,
 * passes the PDF files produced by printing on to a mail step. The draft print first asks the
 * reports layer how many reports are set up for this form and print type. More than one opens a
 * multiprint picker; otherwise a single report name is used. In both cases the order is validated
 * and saved, the user picks an output type and copy count in PromptPrint, and those choices are
 * written to GlobalVar before ReportsWorkOrder.print_work_order runs. After printing,
 * GlobalVar.files_to_mail decides whether Outlook or the program's own mail form is opened, while
 * the overview and label prints reuse the same prompt and GlobalVar handshake without saving.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Salg;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Runs the whole draft print flow inside one db_conn. Its data adapter is passed to the
        /// report lookup and to every print call, so they all share that connection. The connection
        /// is disposed when the using block ends, including on the early return after the
        /// multiprint picker is cancelled.
        /// </summary>
        private void ToolClick_print_draft()
        {
            #region print order

            using (db_conn conn = new db_conn(this.Name))
            {
                //Check for multiprint
                DataTable list_reports = new DataTable();
                // The number of rows returned picks the path. More than one configured report
                // opens the multiprint picker, exactly one row is printed directly by its
                // ReportName, and an empty table falls back to the fixed ArOrdreToDo report.
                list_reports = db_reports_func.get_report_multi_reports((int)EnumRepFormType.Kladde_ordrer, (int)EnumReportsPrint.Works_order, conn.da);
                if (list_reports.Rows.Count > 1)
                {
                    //Multiprint form
                    DataTable dtReports = new DataTable();
                    // The picker gets the same print type as the lookup above, and the rows the
                    // user chooses are read back from its _dtRapporterValg table.
                    ArbejdsordreMultiprint w = new ArbejdsordreMultiprint((int)EnumReportsPrint.Works_order);
                    w.ShowDialog();
                    // Only an OK result continues; any other result ends in the else branch below,
                    // which disposes the picker and returns.
                    if (w.DialogResult == DialogResult.OK)
                    {
                        // The selection is copied before the dialog is disposed, so the print loop
                        // reads its own DataTable and not one held by the closed form.
                        dtReports = w._dtRapporterValg.Copy();
                        w.Dispose();
                        //Now print reports
                        if (dtReports.Rows.Count > 0)
                        {
                            //Save the work order

                            if (this.Validate_InvoiceLines())
                            {
                                // Before saving, the form is moved to the second tab of mcTab and
                                // the first tab of tcThisBilag. Both SelectedTab and ActiveTab are
                                // set so the two always point at the same tab.
                                if (this.mcTab.SelectedTab.Index != 1)
                                {
                                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                                }

                                if (this.tcThisBilag.SelectedTab.Index != 0)
                                {
                                    this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                                    this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                                }
                                this.Tag = tools.UnikFormStamp().ToString();
                                OkToBook = true;

                                // The save runs before the output prompt and the print loop, so
                                // the order is stored before any report for BilagsNr is produced.
                                WorkOrdersContext.SaveChanges();
                            }


                            //Now the reports
                            bool modDocument = false;
                            // modDocument mirrors the license flag and later decides whether the
                            // mail step after printing runs at all.
                            if (LicenseUtils.ModDocuments)
                                modDocument = true;
                            else
                                modDocument = false;

                            //PromptPrint select prising
                            PromptPrint f = new PromptPrint();
                            //Illegal profile report
                            List<RepOutputType> rop = new List<RepOutputType>();
                            // ToPrinter is the only entry passed to RemoveFromList here. The
                            // single-report path also adds DocumentPDF and DocumentPDF_mailed when
                            // modDocument is true.
                            rop.Add(RepOutputType.ToPrinter);
                            f.RemoveFromList = rop;
                            // The copy field starts at 1 here, while the single-report, overview
                            // and label prompts start from rd.NumCopies.
                            f.tbNumberOfCopies.Value = 1;
                            // The dialog result becomes two globals. OK stores the selected list
                            // index as the output type and the entered copy count, Cancel stores
                            // -1 for both, and any other result falls back to index 0 and one
                            // copy.
                            DialogResult dialogResult = f.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                // The stored index is later cast directly to RepOutputType, so the
                                // mail checks compare the enum against this list position.
                                GlobalVar.PrintOutputTo = f.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)f.tbNumberOfCopies.Value;
                            }
                            else if (dialogResult == DialogResult.Cancel)
                            {
                                GlobalVar.PrintOutputTo = -1;
                                GlobalVar.PrintCopies = -1;
                            }
                            else
                            {
                                GlobalVar.PrintOutputTo = 0;
                                GlobalVar.PrintCopies = 1;
                            }
                            // The prompt is disposed only after its combo and copy values have
                            // been read into GlobalVar.
                            f.Dispose();
                            //
                            foreach (DataRow dr in dtReports.Rows)
                            {
                                // Each selected row is printed with its own ReportDetail, built
                                // from the row's ReportName. All of them share the fixed dk
                                // country key and the copy count from the prompt.
                                string country_key = "dk";
                                string fromModule = "Arbejdsordre";
                                ReportDetail rd = new ReportDetail(null, dr["ReportName"].ToString(), null, null, null, country_key);
                                rd.FromModule = fromModule;
                                // NumCopies comes from the global written by the prompt, because
                                // the dialog itself has already been disposed.
                                rd.NumCopies = GlobalVar.PrintCopies;
                                //
                                if (ReportsWorkOrder.print_work_order(rd, BilagsNr, (int)EnumsWorkOrderStatus.Work_order, country_key, false, _show_noshow_invoiced_lines, false, conn.da))
                                {
                                }
                            }//foreach

                            // Both mail branches below need at least one entry in
                            // GlobalVar.files_to_mail. With an empty list, nothing is mailed and
                            // no message is shown.
                            if (modDocument)
                            {
                                // Turning the global index back into the enum lets the two
                                // branches choose between opening an Outlook mail and the
                                // program's own mail handling.
                                RepOutputType printOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                                //Mail to PDF valgt
                                if (printOutput == RepOutputType.DocumentPDF_mailed
                                && GlobalVar.files_to_mail.Count > 0
                                )
                                {
                                    // fejlbesked collects the error text that is shown if the
                                    // address check fails.
                                    string fejlbesked = "";
                                    bool isEmailOk = true;
                                    // The recipient comes from tbPDFMail and the receiver name for
                                    // the form caption from tbFakNavn. Both are read before the
                                    // address check.
                                    string mailTo = this.tbPDFMail.Text;
                                    string navn_TilLev = this.tbFakNavn.Text;

                                    try
                                    {
                                        isEmailOk = true;
                                        // An exception from IsValidEmailAdresse is caught and
                                        // treated exactly like an invalid address, so a broken
                                        // check never stops the flow.
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(mailTo))
                                        {    //Ugyldig email adresse
                                            isEmailOk = false;
                                            fejlbesked += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }
                                    }
                                    catch
                                    {
                                        isEmailOk = false;
                                        fejlbesked += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                    //Open Outlook-mail
                                    if (isEmailOk)
                                    {
                                        // The subject carries the number shown in tbBilagsNr, and
                                        // the body is left empty.
                                        string sub = "Ref. arbejdsordre nummer " + this.tbBilagsNr.Text;
                                        string mailFrom = this.tbPDFMail.Text;
                                        string txtBody = "";

                                        // This branch hands only the subject, the tbPDFMail text
                                        // and the empty body to Create_mail_to_Outlook. No path
                                        // from files_to_mail is passed in this call.
                                        bool OpenedOutlook = mail_service_functions.Create_mail_to_Outlook(sub, mailFrom, txtBody);
                                    }
                                    else
                                    {
                                        // If the address check fails, no mail is created and the
                                        // collected text is shown instead.
                                        MessageBoxLandaroUtil.Show("Fejl i email", fejlbesked, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }



                                }
                                else if (printOutput == RepOutputType.DocumentPDF
                                        && GlobalVar.files_to_mail.Count > 0
                                        )
                                {
                                    string fejlbesked = "";
                                    bool isEmailOk = true;
                                    string mailTo = this.tbPDFMail.Text;
                                    string navn_TilLev = this.tbFakNavn.Text;

                                    try
                                    {
                                        isEmailOk = true;
                                        // Same address check as in the mailed-PDF branch, repeated
                                        // here because this branch builds its own message state.
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(mailTo))
                                        {    //Ugyldig email adresse
                                            isEmailOk = false;
                                            fejlbesked += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }
                                    }
                                    catch
                                    {
                                        isEmailOk = false;
                                        fejlbesked += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                    //Open Mail From Program
                                    if (isEmailOk)
                                    {
                                        // messages holds the recipient at index 0 and the subject
                                        // at index 1. The Outlook command reads messages[1], and
                                        // the mail form receives the whole list.
                                        List<string> messages = new List<string>();
                                        messages.Add(mailTo);
                                        messages.Add("Ref.: arbejdsordre " + BilagsNr.ToString());
                                        //
                                        bool initget = false;
                                        // get_settings loads user_mail_settings for the active id
                                        // and current user and sets initget. initget later decides
                                        // whether save_settings gets 0 or the current user id as
                                        // its second argument.
                                        user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref initget);
                                        int test_valg = 0;
                                        // mail_type goes through its string form and TryParse, so
                                        // a value that does not parse as an int leaves 0 before
                                        // the cast to user_mail_type.
                                        int.TryParse(user_mail_settings.mail_type.ToString(), out test_valg);
                                        //
                                        user_mail_type mail_type = (user_mail_type)test_valg;
                                        // Only the outlook mail type starts Outlook directly;
                                        // every other value opens SendEmailForm instead.
                                        if (mail_type == user_mail_type.outlook)
                                        {
                                            bool isActive = false;
                                            // isActive is still false at this point, so the setup
                                            // message appears whenever no Outlook path is stored.
                                            // The running processes are looked up only after the
                                            // user closes that message.
                                            if (user_mail_settings.outlook_path == "")
                                                if (!isActive)
                                                    MessageBoxLandaroUtil.Show(
                                                        "Opsætning af OUTLOOK",
                                                        "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\nhvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            // Outlook counts as active when at least one process
                                            // named OUTLOOK is running at this moment.
                                            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcessesByName("OUTLOOK");
                                            if (p.Length != 0)
                                                isActive = true;
                                            else
                                                isActive = false;
                                            //

                                            if (isActive && user_mail_settings.outlook_path == "")
                                            {
                                                // The executable path is taken from the main module
                                                // of the first OUTLOOK process. It is stored so that
                                                // later calls can start Outlook from outlook_path
                                                // even when it is not running.
                                                user_mail_settings.outlook_path = string.Format("{0}", System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                //

                                                if (initget)
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                else if (!initget)
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);


                                                isActive = true;
                                            }

                                            // Outlook is started when it is running now or a path
                                            // was stored earlier. With neither, the failure
                                            // message in the else branch is shown.
                                            if (isActive || user_mail_settings.outlook_path != "")
                                            {


                                                try
                                                {

                                                    // bodyText is used as the attachment path, not as
                                                    // message text. Only the first entry of
                                                    // files_to_mail is attached, even when printing
                                                    // produced more files.
                                                    String bodyText = "";
                                                    // skal det vedlægges en fil
                                                    if (GlobalVar.files_to_mail.Count > 0)
                                                    {
                                                        bodyText = GlobalVar.files_to_mail[0];
                                                    }
                                                    //

                                                    System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                                                    // A running Outlook is started from its live process
                                                    // path, looked up again here, and otherwise the
                                                    // stored outlook_path is used.
                                                    if (isActive)
                                                        p1.StartInfo.FileName = string.Format("{0}", System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                    else
                                                        p1.StartInfo.FileName = string.Format("{0}", user_mail_settings.outlook_path);
                                                    //
                                                    if (bodyText != "")
                                                        p1.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", mailTo + ";&subject=" + messages[1], bodyText);
                                                    else
                                                        p1.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", mailTo + ";&subject=" + messages[1]);
                                                    // The arguments use Outlook's /c ipm.note switch to
                                                    // open a new message, /m for the recipient with the
                                                    // subject appended after ;&subject=, and /a for the
                                                    // attachment. With BilagsNr 1005, for example, the
                                                    // /m value becomes the recipient followed by
                                                    // ;&subject=Ref.: arbejdsordre 1005.
                                                    p1.Start();
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any exception while finding or starting Outlook,
                                                    // for instance when the OUTLOOK process list is
                                                    // empty at the second lookup, is shown with its
                                                    // message instead of propagating out of the print
                                                    // flow.
                                                    MessageBoxLandaroUtil.Show(
                                                        "Fejl i email",
                                                        "Fejlbeskrivelse: " + ex.Message + "\n\n" + "Kontakt din Landaro Business+ administrator eller forhandler!",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                        }
                                        else
                                        {
                                            // For non-Outlook mail types, the program's mail form
                                            // gets the messages list, MailSendBy.Mail and the
                                            // files left in GlobalVar.files_to_mail by the print
                                            // calls.
                                            Landaro.MailService.SendEmailForm f1 = new Landaro.MailService.SendEmailForm(
                                                                                MailCreatedFrom.invoice,
                                                                                messages,
                                                                                MailSendBy.Mail,
                                                                                GlobalVar.files_to_mail
                                                                                );
                                            f1.Text = "Sendemail";
                                            // The caption names the work-order source through the
                                            // enum description and the receiver name taken from
                                            // tbFakNavn.
                                            f1.gbMailFrom.Text =
                                                "Afsend email fra " +
                                                SystemEnums.GetDescription(MailCreatedFrom.workorder) +
                                                " ( Mail sendes til " + navn_TilLev + " )";
                                            f1.StartPosition = FormStartPosition.CenterScreen;
                                            // The form is shown modally, so the print flow waits
                                            // for it to close, and its result rs is not read
                                            // afterwards.
                                            DialogResult rs = f1.ShowDialog();
                                        }

                                    }
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Fejl i email", fejlbesked, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }



                                }

                            }//Modul documents


                        }
                        else
                        {
                            // Reached when the picker returned OK but with no rows chosen. Nothing
                            // is saved, prompted or printed in that case.
                            MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Udskrift", "Ingen udskrifter valgt!",
                                "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                        }
                    }
                    else
                    {
                        // Cancelling the picker disposes it and leaves before any save or print,
                        // while the using block still disposes the connection.
                        w.Dispose();
                        return;
                    }
                }
                else
                {
                    //Directly from list of reports
                    //
                    string rep_lav_ordre = "";
                    if (list_reports.Rows.Count == 1) rep_lav_ordre = list_reports.Rows[0]["ReportName"].ToString();
                    else rep_lav_ordre = "ArOrdreToDo";

                    // In this path, prompting, printing and mailing all sit inside the validation
                    // check, so a failed validation ends the method with nothing saved or printed.
                    if (this.Validate_InvoiceLines())
                    {
                        //Save the work order

                        if (this.mcTab.SelectedTab.Index != 1)
                        {
                            this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                        }

                        if (this.tcThisBilag.SelectedTab.Index != 0)
                        {
                            this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                            this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                        }
                        this.Tag = tools.UnikFormStamp().ToString();

                        OkToBook = true;

                        // The order is saved before the output prompt, so a cancelled prompt still
                        // leaves the changes stored.
                        WorkOrdersContext.SaveChanges();
                        //
                        string country_key = "dk";
                        string fromModule = "Arbejdsordre";
                        // The ReportDetail is built before the prompt so that its NumCopies can
                        // seed the copy field.
                        ReportDetail rd = new ReportDetail(null, rep_lav_ordre, null, null, null, country_key);
                        rd.FromModule = fromModule;
                        //

                        bool modDocument = false;
                        // modDocument is needed earlier in this path than in the multiprint one,
                        // because it also changes which outputs are passed to the prompt.
                        if (LicenseUtils.ModDocuments)
                            modDocument = true;
                        else
                            modDocument = false;
                        //

                        #region print prompt form
                        PromptPrint f = new PromptPrint();
                        //Illegal profile report
                        List<RepOutputType> rop = new List<RepOutputType>();
                        // With the documents module licensed, DocumentPDF and DocumentPDF_mailed
                        // join ToPrinter in RemoveFromList; without it, only ToPrinter is passed.
                        if (modDocument)
                        {
                            //Create PDF and Create pdf file to mail
                            rop.Add(RepOutputType.DocumentPDF);
                            rop.Add(RepOutputType.DocumentPDF_mailed);
                        }
                        rop.Add(RepOutputType.ToPrinter);
                        //
                        f.RemoveFromList = rop;
                        f.tbNumberOfCopies.Value = rd.NumCopies;
                        DialogResult dialogResult = f.ShowDialog();
                        if (dialogResult == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = f.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)f.tbNumberOfCopies.Value;
                        }
                        else if (dialogResult == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }
                        // After the prompt, files_to_mail is reset to an empty list. Printing then
                        // runs only when PrintOutputTo is not -1, which a Cancel result sets and
                        // which an OK with no item selected in the combo also yields.
                        f.Dispose();
                        #endregion
                        //

                        GlobalVar.files_to_mail = new List<string>();
                        //
                        if (GlobalVar.PrintOutputTo > -1)  // Fejlmeddelese
                        {
                            //Update print copies
                            rd.NumCopies = GlobalVar.PrintCopies;
                            //Print work order
                            if (ReportsWorkOrder.print_work_order(rd, BilagsNr, (int)EnumsWorkOrderStatus.Work_order, country_key, false, _show_noshow_invoiced_lines, false, conn.da))
                            {
                            }

                            //Send PDF mail

                            if (modDocument)
                            {
                                // Because files_to_mail was reset just before printing, any entry
                                // found here was added during this print call.
                                RepOutputType printOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                                //Mail to PDF valgt
                                if (printOutput == RepOutputType.DocumentPDF
                                    && GlobalVar.files_to_mail.Count > 0
                                    )
                                {
                                    // Only DocumentPDF leads to mail in this path; every other
                                    // output, DocumentPDF_mailed included, ends after printing.
                                    string fejlbesked = "";
                                    bool isEmailOk = true;
                                    string mailTo = this.tbPDFMail.Text;
                                    string navn_TilLev = this.tbFakNavn.Text;

                                    try
                                    {
                                        isEmailOk = true;
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(mailTo))
                                        {    //Ugyldig email adresse
                                            isEmailOk = false;
                                            fejlbesked += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }
                                    }
                                    catch
                                    {
                                        isEmailOk = false;
                                        fejlbesked += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                    //Open Mail From Program
                                    if (isEmailOk)
                                    {
                                        List<string> messages = new List<string>();
                                        messages.Add(mailTo);
                                        messages.Add("Ref.: arbejdsordre " + BilagsNr.ToString());
                                        //
                                        bool initget = false;

                                        // As in the multiprint path, the mail settings are loaded
                                        // fresh on every print, so a change made elsewhere is
                                        // picked up here.
                                        user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref initget);
                                        int test_valg = 0;
                                        int.TryParse(user_mail_settings.mail_type.ToString(), out test_valg);
                                        //
                                        user_mail_type mail_type = (user_mail_type)test_valg;
                                        // Outlook handling below matches the multiprint path:
                                        // learn the path from a running process if none is stored,
                                        // then start Outlook with the new-message switches.
                                        if (mail_type == user_mail_type.outlook)
                                        {
                                            bool isActive = false;
                                            if (user_mail_settings.outlook_path == "")
                                                if (!isActive)
                                                    MessageBoxLandaroUtil.Show(
                                                        "Opsætning af OUTLOOK",
                                                        "Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\nhvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcessesByName("OUTLOOK");
                                            if (p.Length != 0)
                                                isActive = true;
                                            else
                                                isActive = false;
                                            //
                                            if (isActive && user_mail_settings.outlook_path == "")
                                            {
                                                // The learned path is saved at once, under user id 0
                                                // or the current user depending on initget, so the
                                                // setup message is not shown again once saving
                                                // succeeds.
                                                user_mail_settings.outlook_path = string.Format("{0}", System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                //
                                                if (initget)
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                else if (!initget)
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);


                                                isActive = true;
                                            }

                                            if (isActive || user_mail_settings.outlook_path != "")
                                            {


                                                try
                                                {

                                                    String bodyText = "";
                                                    // skal det vedlægges en fil
                                                    if (GlobalVar.files_to_mail.Count > 0)
                                                    {
                                                        bodyText = GlobalVar.files_to_mail[0];
                                                    }
                                                    //

                                                    System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                                                    if (isActive)
                                                        p1.StartInfo.FileName = string.Format("{0}", System.Diagnostics.Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                    else
                                                        p1.StartInfo.FileName = string.Format("{0}", user_mail_settings.outlook_path);
                                                    //
                                                    if (bodyText != "")
                                                        p1.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", mailTo + ";&subject=" + messages[1], bodyText);
                                                    else
                                                        p1.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", mailTo + ";&subject=" + messages[1]);
                                                    // The started process is neither waited on nor
                                                    // disposed here, so Outlook keeps running on its own
                                                    // after this call returns.
                                                    p1.Start();
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBoxLandaroUtil.Show(
                                                        "Fejl i email",
                                                        "Fejlbeskrivelse: " + ex.Message + "\n\n" + "Kontakt din Landaro Business+ administrator eller forhandler!",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Afsendelse af mail", "Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else
                                        {
                                            // Uses the SendEmailForm from Landaro.Functions with
                                            // MailSendBy.Dan_mailer. The multiprint branch instead
                                            // uses Landaro.MailService with MailSendBy.Mail.
                                            Landaro.MailService.SendEmailForm f1 = new Landaro.MailService.SendEmailForm(
                                                                                MailCreatedFrom.invoice,
                                                                                messages,
                                                                                MailSendBy.Dan_mailer,
                                                                                GlobalVar.files_to_mail
                                                                                );
                                            // The messages list gives the form its recipient and
                                            // subject, and GlobalVar.files_to_mail gives the files
                                            // written by the print call.
                                            f1.Text = "Sendemail";
                                            f1.gbMailFrom.Text =
                                                "Afsend email fra " +
                                                SystemEnums.GetDescription(MailCreatedFrom.workorder) +
                                                " ( Mail sendes til " + navn_TilLev + " )";
                                            f1.StartPosition = FormStartPosition.CenterScreen;
                                            // The dialog blocks until closed, and its result rs is
                                            // not used, so the method ends the same way whether or
                                            // not a mail was sent.
                                            DialogResult rs = f1.ShowDialog();
                                        }

                                    }
                                    else
                                    {
                                        MessageBoxLandaroUtil.Show("Fejl i email", fejlbesked, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }




                                }
                            }//Modul documents
                        }
                        //

                    }//if Validate_InvoiceLines    
                }//if multi print
            }
            #endregion
        }

        /// <summary>
        /// Prints the fixed ArOrdreToDoOversigt report. It does not validate or save the order and
        /// opens no db_conn of its own; a Cancel result, which sets PrintOutputTo to -1, skips
        /// printing altogether.
        /// </summary>
        private void ToolClick_print_overview()
        {
            //
            string country_key = "dk";

            #region Print report Oversigt Arbejdsordre
            ReportDetail rd = new ReportDetail(null, "ArOrdreToDoOversigt", null, null, null, country_key);

            #region print prompt form
            // DocumentPDF, DocumentPDF_mailed and ToPrinter are always passed to RemoveFromList
            // here, whatever the documents license says.
            PromptPrint f = new PromptPrint();
            //Illegal profile report
            List<RepOutputType> rop = new List<RepOutputType>();
            //Create PDF and Create pdf file to mail
            rop.Add(RepOutputType.DocumentPDF);
            rop.Add(RepOutputType.DocumentPDF_mailed);
            rop.Add(RepOutputType.ToPrinter);
            //
            f.RemoveFromList = rop;
            // The copy field is seeded from the NumCopies value the ReportDetail holds after
            // construction, since nothing in this method sets it first.
            f.tbNumberOfCopies.Value = rd.NumCopies;
            DialogResult dialogResult = f.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = f.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)f.tbNumberOfCopies.Value;
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            f.Dispose();
            #endregion

            //
            if (GlobalVar.PrintOutputTo > -1)  // Fejlmeddelese
            {
                // Unlike the draft print, which calls a static method, this uses a
                // ReportsWorkOrder instance built around rd, and rd is passed again to the print
                // call.
                ReportsWorkOrder p = new ReportsWorkOrder(rd);
                // iordrestatus is passed as 0 next to the Work_order status, and the boolean
                // result of the call is not used.
                int iordrestatus = 0;

                if (p.PrintArbejdsOrdreOversigt(rd, (int)EnumsWorkOrderStatus.Work_order, country_key, iordrestatus))
                {

                }
            }
            #endregion

        }




        /// <summary>
        /// Prints the fixed ArOrdreLabel report through the same prompt and GlobalVar handshake as
        /// the overview print, again without saving the order first.
        /// </summary>
        private void ToolClick_print_label()
        {
            //
            string country_key = "dk";

            #region Print report Oversigt Arbejdsordre
            ReportDetail rd = new ReportDetail(null, "ArOrdreLabel", null, null, null, country_key);

            #region print prompt form
            // The prompt setup matches the overview print, with all three output types passed to
            // RemoveFromList and Cancel mapped to -1.
            PromptPrint f = new PromptPrint();
            //Illegal profile report
            List<RepOutputType> rop = new List<RepOutputType>();
            //Create PDF and Create pdf file to mail
            rop.Add(RepOutputType.DocumentPDF);
            rop.Add(RepOutputType.DocumentPDF_mailed);
            rop.Add(RepOutputType.ToPrinter);
            //
            f.RemoveFromList = rop;
            f.tbNumberOfCopies.Value = rd.NumCopies;
            DialogResult dialogResult = f.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = f.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)f.tbNumberOfCopies.Value;
            }
            else if (dialogResult == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            f.Dispose();
            #endregion

            //
            if (GlobalVar.PrintOutputTo > -1)  // Fejlmeddelese
            {
                // The label call, unlike the overview, passes BilagsNr, so it prints for the order
                // currently open in the form; its result is ignored.
                ReportsWorkOrder p = new ReportsWorkOrder(rd);

                if (p.PrintArbejdsOrdreLabel(rd, BilagsNr, (int)EnumsWorkOrderStatus.Work_order, country_key, false))
                {

                }
            }
            #endregion

        }
    }
}
