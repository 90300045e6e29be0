/*
 * Prints the work order shown in the form, an overview report or a label, and after printing a
 * work order it can mail the output. Each command loads report settings through
 * ReportDetail.GetReportDetail and shows a PromptPrint dialog for the output type and copy count.
 * The choice is stored in the shared GlobalVar.PrintOutputTo and GlobalVar.PrintCopies before
 * ReportsWorkOrder is called. The work-order command first runs Validate_InvoiceLines and
 * SaveWorkOrderContext, then prints. It offers mail only when GlobalVar.files_to_mail holds
 * entries after printing. Mail goes either through an Outlook process started with command-line
 * switches or through SendEmailForm, depending on the chosen output and the user's stored mail
 * settings.
 */
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using GemBox.Spreadsheet;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        #region Toolmenu Events

        /// <summary>
        /// Prints the open work order. With more than one configured work-order report, the user
        /// picks a set of layouts and each one is printed in turn. With one report or none, a
        /// single layout is printed. After printing, and only when LicenseUtils.Documents is set,
        /// the chosen output decides whether the addresses in tbPDFMail are checked and a mail is
        /// prepared. All database calls share the one connection created here.
        /// </summary>
        private void ToolClick_print_draft_Old()
        {
            // The connection takes the form's name and is disposed when the block ends, so every
            // report and lookup below runs before that point; conn.da is passed on to each data
            // call.
            using (db_conn conn = new db_conn(Name))
            {
                // Vælg den udskrift som du ønsker.
                DataTable dt = new DataTable();
                // Loads the reports configured for the work-order report type, and the row count
                // picks the path. More than 1 opens the multi-report chooser, exactly 1 prints
                // that report, and 0 falls back to a fixed report name.
                dt = db_reports_func.get_report_multi_reports(1, (int)RepReportType.ARORDRE, conn.da);
                // Skal du vælge?
                if (dt.Rows.Count > 1)
                {
                    // Ny tabel med rapporter som skal vælges imellem, der er pre defineret data med.
                    DataTable _dtRapporterValg = new DataTable();

                    // The chooser is built for the same report type as the query above and shown
                    // modally; its outcome is read from the form's DialogResult after ShowDialog
                    // returns.
                    ArbejdsordreMultiprint arbejdsordre_multiprint_rapporter = new ArbejdsordreMultiprint((int)RepReportType.ARORDRE);
                    arbejdsordre_multiprint_rapporter.ShowDialog();
                    if (arbejdsordre_multiprint_rapporter.DialogResult == DialogResult.OK)
                    {
                        // Takes an independent copy of the chosen rows before the chooser is
                        // disposed on the next line, so the print loop reads only this copy.
                        _dtRapporterValg = arbejdsordre_multiprint_rapporter._dtRapporterValg.Copy();
                        arbejdsordre_multiprint_rapporter.Dispose();

                        // An empty selection ends the command with a desktop alert, and nothing is
                        // saved or printed.
                        if (_dtRapporterValg.Rows.Count > 0)
                        {
                            // In this branch only the tab switch and the save depend on
                            // validation; the print prompt, printing and mailing below run whether
                            // or not validation passes.
                            if (Validate_InvoiceLines(true, true))
                            {
                                // Moves the form to tab index 1 of mcTab and tab index 0 of
                                // tcThisBilag before saving; both SelectedTab and ActiveTab are
                                // set so the selected and active tab agree.
                                if (mcTab.SelectedTab.Index != 1)
                                {
                                    mcTab.SelectedTab = mcTab.Tabs[1];
                                    mcTab.ActiveTab = mcTab.Tabs[1];
                                }
                                if (tcThisBilag.SelectedTab.Index != 0)
                                {
                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                }
                                // Tag gets a new value from tools.UnikFormStamp just before
                                // SaveWorkOrderContext, so each save started by this command
                                // carries its own stamp.
                                Tag = tools.UnikFormStamp().ToString();
                                SaveWorkOrderContext();
                            }

                            // isDocument simply mirrors LicenseUtils.Documents and gates the whole
                            // mail section after printing.
                            bool isDocument = false;
                            if (LicenseUtils.Documents)
                            {
                                isDocument = true;
                            }
                            else
                            {
                                isDocument = false;
                            }

                            PromptPrint prompt = new PromptPrint();
                            // Here only the Print entry is removed from the output list, and the
                            // copy field starts at 1 rather than a report's stored count, because
                            // several reports share this one prompt.
                            List<RepOutputType> RemoveFromList = new List<RepOutputType>() { RepOutputType.Print };
                            prompt.RemoveFromList = RemoveFromList;
                            prompt.tbNumberOfCopies.Value = 1;

                            // The dialog result becomes the shared output settings. OK stores the
                            // selected combo index and the copy count. Cancel stores -1 in both.
                            // Any other result falls back to index 0 with one copy. Later code
                            // reads these globals, not the prompt.
                            DialogResult result = prompt.ShowDialog();
                            if (result == DialogResult.OK)
                            {
                                GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                                GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                            }
                            else if (result == DialogResult.Cancel)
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
                            // been copied into GlobalVar.
                            prompt.Dispose();
                            //Udskrift
                            foreach (DataRow dr in _dtRapporterValg.Rows)
                            {
                                // Each selected row is printed in Danish with module name
                                // "Arbejdsordre". Its report settings are loaded from the row's
                                // ReportName column, and the prompt's copy count replaces the
                                // stored count for every report.
                                string _language = "dk";
                                string FromModule = "Arbejdsordre";
                                ReportDetailData _RepValues = ReportDetail.GetReportDetail(rapportnavn: dr["ReportName"].ToString(), language: _language);
                                _RepValues.FromModule = FromModule;
                                _RepValues.NumCopies = GlobalVar.PrintCopies;
                                // Every call passes the same work-order number BilagsNr, the fixed
                                // argument 1 and the form's _show_noshow_invoiced_lines value, so
                                // only the layout in _RepValues differs between iterations.
                                ReportsWorkOrder.print_work_order(_RepValues, BilagsNr, 1, _language, false, _show_noshow_invoiced_lines, false, conn.da);
                            }


                            //Mail
                            #region afsend mail
                            if (isDocument)
                            {
                                // The selected combo index is cast straight to RepOutputType. Each
                                // of the three branches below runs only when
                                // GlobalVar.files_to_mail has at least one entry, so nothing is
                                // mailed when no file was recorded.
                                RepOutputType repOutputType = (RepOutputType)GlobalVar.PrintOutputTo;
                                if (repOutputType == RepOutputType.File && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string _error_message = "";
                                    bool _Flag_Send_Ok = true;
                                    string _emails_to_send = tbPDFMail.Text;
                                    if (_emails_to_send.Contains(";"))
                                    {
                                        char[] delimiterChars = { ';' };
                                        string[] _emails = _emails_to_send.Split(delimiterChars[0]);
                                        foreach (string _email in _emails)
                                        {
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_email))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A single address is checked inside try/catch, so an
                                        // exception from the validator counts as an invalid
                                        // address instead of ending the command.
                                        try
                                        {
                                            _Flag_Send_Ok = true;
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_emails_to_send))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                        catch
                                        {
                                            _Flag_Send_Ok = false;
                                            _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                        }
                                    }

                                    if (_Flag_Send_Ok)
                                    {
                                        // For file output only Create_mail_to_Outlook is called.
                                        // It receives a reference text built from the work-order
                                        // number in tbBilagsNr, the raw address text and an empty
                                        // string as the attachment path.
                                        string LicensNrCVRNr = "Ref. arbejdsordre nummer " + tbBilagsNr.Text;
                                        string _EmailToo = tbPDFMail.Text;
                                        string attachmentFilePath = "";
                                        mail_service_functions.Create_mail_to_Outlook(LicensNrCVRNr, _EmailToo, attachmentFilePath);
                                    }
                                    else
                                    {
                                        // Any invalid address cancels mailing for this output type
                                        // and shows all collected lines in one error box.
                                        LandaroMessageBox.Show(_error_message, "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (repOutputType == RepOutputType.MailOutlook && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string _error_message = "";
                                    bool _Flag_Send_Ok = true;
                                    string _emails_to_send = tbPDFMail.Text;
                                    // The invoice name from tbFakNavn is used only in the caption
                                    // of the mail form, which opens when Outlook is not launched
                                    // directly.
                                    string _fakturanavn = tbFakNavn.Text;
                                    if (_emails_to_send.Contains(";"))
                                    {
                                        char[] delimiterChars = { ';' };
                                        string[] _emails = _emails_to_send.Split(delimiterChars[0]);
                                        foreach (string _email in _emails)
                                        {
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_email))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            _Flag_Send_Ok = true;
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_emails_to_send))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                        catch
                                        {
                                            _Flag_Send_Ok = false;
                                            _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                        }
                                    }

                                    if (_Flag_Send_Ok)
                                    {
                                        // Felter holds two entries in a fixed order: index 0 is
                                        // the address text, and index 1 is the subject "Ref.:
                                        // arbejdsordre" followed by the work-order number. Both
                                        // the Outlook command line and SendEmailForm rely on this
                                        // order.
                                        List<string> Felter = new List<string>() { _emails_to_send, "Ref.: arbejdsordre " + BilagsNr.ToString() };
                                        bool _isUserSetting = false;
                                        // Loads mail settings into the shared user_mail_settings
                                        // object for the active id and the current user.
                                        // get_settings sets _isUserSetting, which later picks the
                                        // ids used when a found Outlook path is saved.
                                        user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref _isUserSetting);
                                        int _Outlook_Type = 0;
                                        // mail_type goes through ToString and TryParse, so a value
                                        // that does not parse leaves _Outlook_Type at 0 and takes
                                        // the SendEmailForm path; only the value 6 starts Outlook
                                        // directly.
                                        int.TryParse(user_mail_settings.mail_type.ToString(), out _Outlook_Type);
                                        if (_Outlook_Type == 6)
                                        {
                                            bool _processRuning = false;
                                            //First time
                                            if (user_mail_settings.outlook_path == "" && !_processRuning)
                                            {
                                                // With no stored Outlook path, the user is asked to
                                                // start Outlook and press OK. The process check
                                                // below runs after the message box closes, so an
                                                // Outlook started in the meantime is found.
                                                LandaroMessageBox.Show("Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\nhvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK", "Opsætning af OUTLOOK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            {
                                                // Outlook counts as running when at least one
                                                // process named OUTLOOK exists; GetProcessesByName
                                                // matches the name without the .exe extension.
                                                Process[] _processList = Process.GetProcessesByName("OUTLOOK");
                                                if (_processList.Length > 0)
                                                {
                                                    _processRuning = true;
                                                }
                                                else
                                                {
                                                    _processRuning = false;
                                                }
                                            }

                                            if (_processRuning && user_mail_settings.outlook_path == "")
                                            {
                                                // Reads the executable path from the main module of
                                                // the first running OUTLOOK process, stores it and
                                                // saves it. With a user-level setting the save
                                                // passes 0 as the second id, otherwise the current
                                                // user id; the third argument is the current user in
                                                // both calls.
                                                user_mail_settings.outlook_path = String.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);

                                                if (_isUserSetting)
                                                {
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                }
                                                else if (!_isUserSetting)
                                                {
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);
                                                }
                                                _processRuning = true;
                                            }

                                            // Outlook is started when it is running, using that
                                            // process's path, or when a path was stored on an
                                            // earlier run. With neither, a failure message is
                                            // shown and nothing is sent.
                                            if (_processRuning || user_mail_settings.outlook_path != "")
                                            {
                                                try
                                                {

                                                    // Only the first file in GlobalVar.files_to_mail is
                                                    // attached on this path, even when printing recorded
                                                    // several.
                                                    string attachmentFile = "";

                                                    if (GlobalVar.files_to_mail.Count > 0)
                                                    {
                                                        attachmentFile = GlobalVar.files_to_mail[0];
                                                    }

                                                    // The started process is not waited on, so the
                                                    // command continues as soon as Outlook has been
                                                    // launched.
                                                    Process process = new Process();
                                                    if (_processRuning)
                                                    {
                                                        process.StartInfo.FileName = String.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                    }
                                                    else
                                                    {
                                                        process.StartInfo.FileName = String.Format("{0}", user_mail_settings.outlook_path);
                                                    }
                                                    if (attachmentFile != "")
                                                    {
                                                        process.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", Felter[0].Replace("\"", "") + ";&subject=" + Felter[1], attachmentFile);
                                                    }
                                                    else
                                                    {
                                                        process.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", Felter[0].Replace("\"", "") + ";&subject=" + Felter[1]);
                                                    }

                                                    process.Start();
                                                }
                                                catch (Exception e)
                                                {
                                                    // Any exception from reading the module path or
                                                    // starting the process is shown with its message
                                                    // instead of being rethrown.
                                                    LandaroMessageBox.Show("Fejlbeskrivelse: " + e.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!", "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                // Shown when Outlook is neither running nor stored;
                                                // nothing is retried, so the user must run the print
                                                // again.
                                                LandaroMessageBox.Show("Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", "Afsendelse af mail", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            }
                                        }
                                        else
                                        {
                                            //Sender sig selv
                                            Landaro.MailService.SendEmailForm emailForm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.ArOrder, Felter, MailSendBy.Outlook, new List<string>()) { Text = "Sendemail" };
                                            // For other mail types the built-in mail form opens
                                            // with Felter, the Outlook send mode and an empty
                                            // attachment list. Its caption names the invoice
                                            // recipient from tbFakNavn, and it is shown modally,
                                            // so the command waits until it closes.
                                            emailForm.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription(MailCreatedFrom.EDI) + " ( Mail sendes til " + _fakturanavn + " )";
                                            emailForm.StartPosition = FormStartPosition.CenterScreen;
                                            emailForm.ShowDialog();
                                        }
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show(_error_message, "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (repOutputType == RepOutputType.MailOwn && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string _error_message = "";
                                    bool _Flag_Send_Ok = true;
                                    string _emails_to_send = tbPDFMail.Text;
                                    if (_emails_to_send.Contains(";"))
                                    {
                                        char[] delimiterChars = { ';' };
                                        string[] _emails = _emails_to_send.Split(delimiterChars[0]);
                                        foreach (string _email in _emails)
                                        {
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_email))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            _Flag_Send_Ok = true;
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_emails_to_send))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                        catch
                                        {
                                            _Flag_Send_Ok = false;
                                            _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                        }
                                    }

                                    // On this path the mail form always opens with every file from
                                    // GlobalVar.files_to_mail attached and the address text in its
                                    // caption, without reading the user's mail settings.
                                    if (_Flag_Send_Ok)
                                    {
                                        List<string> Felter = new List<string>() { _emails_to_send, "Ref.: arbejdsordre " + BilagsNr.ToString() };
                                        Landaro.MailService.SendEmailForm emailForm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.ArOrder, Felter, MailSendBy.Landaro, GlobalVar.files_to_mail) { Text = "Sendemail" };
                                        emailForm.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription(MailCreatedFrom.EDI) + " ( Mail sendes til " + _emails_to_send + " )";
                                        emailForm.StartPosition = FormStartPosition.CenterScreen;
                                        emailForm.ShowDialog();
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show(_error_message, "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // Shown when the chooser returns OK but no report rows. The alert uses
                            // the form's DesktopAlert_header and a fixed size of 300 by 200.
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Udskrift", "Ingen udskrifter valgt!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                        }
                    }
                    else
                    {
                        // A result other than OK from the chooser disposes the dialog and ends the
                        // command without saving or printing.
                        arbejdsordre_multiprint_rapporter.Dispose();
                    }
                }
                else
                {
                    // With no choice to make, one report name is fixed up front: the single
                    // configured report's ReportName, or "ArOrdreToDo" when no report is
                    // configured.
                    string rapportToPrint = "";
                    //Ingen valg skal foretages
                    if (dt.Rows.Count == 1)
                    {
                        rapportToPrint = dt.Rows[0]["ReportName"].ToString();
                    }
                    else
                    {
                        rapportToPrint = "ArOrdreToDo";
                    }

                    // Here the prompt, printing and mailing all sit inside the validation check,
                    // so a failed validation leaves the work order unsaved and unprinted.
                    if (Validate_InvoiceLines(true, true))
                    {
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[1];
                            mcTab.ActiveTab = mcTab.Tabs[1];
                        }
                        if (tcThisBilag.SelectedTab.Index != 0)
                        {
                            tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                            tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                        }
                        Tag = tools.UnikFormStamp().ToString();
                        SaveWorkOrderContext();

                        string _language = "dk";
                        string FromModule = "Arbejdsordre";
                        // Report settings are loaded before the prompt so that their stored
                        // NumCopies can prefill the copy field.
                        ReportDetailData _RepValues = ReportDetail.GetReportDetail(rapportnavn: rapportToPrint, language: _language);
                        _RepValues.FromModule = FromModule;

                        bool isDocument = false;
                        if (LicenseUtils.Documents)
                        {
                            isDocument = true;
                        }
                        else
                        {
                            isDocument = false;
                        }

                        PromptPrint prompt = new PromptPrint();
                        // The output list depends on the license: without Documents the File and
                        // MailOutlook entries are removed, and MailOwn is removed in every case.
                        List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                        if (!isDocument)
                        {
                            RemoveFromList.Add(RepOutputType.File);
                            RemoveFromList.Add(RepOutputType.MailOutlook);
                        }
                        RemoveFromList.Add(RepOutputType.MailOwn);
                        prompt.RemoveFromList = RemoveFromList;

                        // Unlike the multi-report path, the copy field starts at the report's own
                        // stored copy count.
                        prompt.tbNumberOfCopies.Value = _RepValues.NumCopies;

                        DialogResult result = prompt.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }

                        prompt.Dispose();

                        // files_to_mail is replaced with a new empty list before printing, so the
                        // mail check afterwards sees only entries added during this print.
                        GlobalVar.files_to_mail = new List<string>();

                        //Udskrift
                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            // Reached only when the prompt was not cancelled, since Cancel stored
                            // -1. The prompt's copy count replaces the report's stored count
                            // before the single print call.
                            _RepValues.NumCopies = GlobalVar.PrintCopies;
                            ReportsWorkOrder.print_work_order(_RepValues, BilagsNr, 1, _language, false, _show_noshow_invoiced_lines, false, conn.da);
                            //Mail
                            #region afsend mail
                            if (isDocument)
                            {
                                // Mail is prepared only when the stored output index is 2 and at
                                // least one file was recorded; any other index ends the command
                                // after printing.
                                if (GlobalVar.PrintOutputTo == 2 && GlobalVar.files_to_mail.Count > 0)
                                {
                                    string _error_message = "";
                                    bool _Flag_Send_Ok = true;
                                    string _emails_to_send = tbPDFMail.Text;
                                    string _fakturanavn = tbFakNavn.Text;
                                    if (_emails_to_send.Contains(";"))
                                    {
                                        char[] delimiterChars = { ';' };
                                        string[] _emails = _emails_to_send.Split(delimiterChars[0]);
                                        foreach (string _email in _emails)
                                        {
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_email))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            _Flag_Send_Ok = true;
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(_emails_to_send))
                                            {
                                                _Flag_Send_Ok = false;
                                                _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                            }
                                        }
                                        catch
                                        {
                                            _Flag_Send_Ok = false;
                                            _error_message += string.Format("Den eller de indtastet email-adr er ikke gyldig{0}", Environment.NewLine);
                                        }
                                    }

                                    if (_Flag_Send_Ok)
                                    {
                                        List<string> Felter = new List<string>() { _emails_to_send, "Ref.: arbejdsordre " + BilagsNr.ToString() };
                                        bool _isUserSetting = false;
                                        user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref _isUserSetting);
                                        int _Outlook_Type = 0;
                                        int.TryParse(user_mail_settings.mail_type.ToString(), out _Outlook_Type);
                                        // As in the multi-report branch, mail type 6 starts
                                        // Outlook directly and every other value opens the mail
                                        // form.
                                        if (_Outlook_Type == 6)
                                        {
                                            bool _processRuning = false;
                                            //First time
                                            if (user_mail_settings.outlook_path == "" && !_processRuning)
                                            {
                                                LandaroMessageBox.Show("Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide\nhvordan OUTLOOK er installeret på denne computer!\n\nStart OUTLOOK, og tryk på OK", "Opsætning af OUTLOOK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }

                                            {
                                                Process[] _processList = Process.GetProcessesByName("OUTLOOK");
                                                if (_processList.Length > 0)
                                                {
                                                    _processRuning = true;
                                                }
                                                else
                                                {
                                                    _processRuning = false;
                                                }
                                            }

                                            if (_processRuning && user_mail_settings.outlook_path == "")
                                            {
                                                user_mail_settings.outlook_path = String.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);

                                                if (_isUserSetting)
                                                {
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                }
                                                else if (!_isUserSetting)
                                                {
                                                    user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);
                                                }
                                                _processRuning = true;
                                            }

                                            if (_processRuning || user_mail_settings.outlook_path != "")
                                            {
                                                try
                                                {

                                                    string attachmentFile = "";

                                                    if (GlobalVar.files_to_mail.Count > 0)
                                                    {
                                                        attachmentFile = GlobalVar.files_to_mail[0];
                                                    }

                                                    Process process = new Process();
                                                    if (_processRuning)
                                                    {
                                                        process.StartInfo.FileName = String.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                                    }
                                                    else
                                                    {
                                                        process.StartInfo.FileName = String.Format("{0}", user_mail_settings.outlook_path);
                                                    }
                                                    if (attachmentFile != "")
                                                    {
                                                        // This builds the same command line as the
                                                        // multi-report branch, and again only the first
                                                        // recorded file is attached.
                                                        process.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\" /a \"{1}\"", Felter[0].Replace("\"", "") + ";&subject=" + Felter[1], attachmentFile);
                                                    }
                                                    else
                                                    {
                                                        process.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", Felter[0].Replace("\"", "") + ";&subject=" + Felter[1]);
                                                    }

                                                    process.Start();
                                                }
                                                catch (Exception e)
                                                {
                                                    LandaroMessageBox.Show("Fejlbeskrivelse: " + e.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!", "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show("Afsendelse af mail fejlede, kunne ikke starte OUTLOOK\nPrøv igen!\n", "Afsendelse af mail", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                            }
                                        }
                                        else
                                        {
                                            //Sender sig selv
                                            Landaro.MailService.SendEmailForm emailForm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.ArOrder, Felter, MailSendBy.Self, GlobalVar.files_to_mail) { Text = "Sendemail" };
                                            // Unlike the multi-report branch, this mail form gets
                                            // MailSendBy.Self and all recorded files as
                                            // attachments, while the caption still names the
                                            // recipient from tbFakNavn.
                                            emailForm.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription(MailCreatedFrom.EDI) + " ( Mail sendes til " + _fakturanavn + " )";
                                            emailForm.StartPosition = FormStartPosition.CenterScreen;
                                            emailForm.ShowDialog();
                                        }
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show(_error_message, "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the overview report "ArOrdreToDoOversigt" in Danish. The prompt starts at the
        /// report's stored copy count and drops the MailOutlook, File and Print entries. The result
        /// maps to GlobalVar.PrintOutputTo and PrintCopies the same way as in the work-order print,
        /// and only a prompt that was not cancelled reaches the report call.
        /// </summary>
        private void ToolClick_print_overview()
        {
            string _language = "dk";
            ReportDetailData _RepValues = ReportDetail.GetReportDetail(rapportnavn: "ArOrdreToDoOversigt", language: _language);

            PromptPrint prompt = new PromptPrint();
            List<RepOutputType> RemoveFromList = new List<RepOutputType>() { RepOutputType.MailOutlook, RepOutputType.File, RepOutputType.Print };
            prompt.RemoveFromList = RemoveFromList;

            prompt.tbNumberOfCopies.Value = _RepValues.NumCopies;
            DialogResult result = prompt.ShowDialog();
            if (result == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
            }
            else if (result == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            prompt.Dispose();
            //Udskrift
            if (GlobalVar.PrintOutputTo > -1)
            {
                // The local variable shares its type's name. It is built from the loaded report
                // settings and called with the fixed argument 1, language "dk" and job number 0.
                ReportsWorkOrder ReportsWorkOrder = new ReportsWorkOrder(_RepValues);
                int _jobno = 0;
                ReportsWorkOrder.PrintArbejdsOrdreOversigt(_RepValues, 1, "dk", _jobno);
            }
        }

        /// <summary>
        /// Prints the "ArOrdreLabel" report for the current work order, with the same prompt setup
        /// and cancel handling as the overview print.
        /// </summary>
        private void ToolClick_print_label()
        {
            string _language = "dk";
            ReportDetailData _RepValues = ReportDetail.GetReportDetail(rapportnavn: "ArOrdreLabel", language: _language);

            PromptPrint prompt = new PromptPrint();
            List<RepOutputType> RemoveFromList = new List<RepOutputType>() { RepOutputType.MailOutlook, RepOutputType.File, RepOutputType.Print };
            prompt.RemoveFromList = RemoveFromList;

            prompt.tbNumberOfCopies.Value = _RepValues.NumCopies;
            DialogResult result = prompt.ShowDialog();
            if (result == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
            }
            else if (result == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            prompt.Dispose();
            //Udskrift
            if (GlobalVar.PrintOutputTo > -1)
            {
                ReportsWorkOrder ReportsWorkOrder = new ReportsWorkOrder(_RepValues);
                // The label call receives the work-order number BilagsNr, the fixed argument 1,
                // language "dk" and false for its last flag.
                ReportsWorkOrder.PrintArbejdsOrdreLabel(_RepValues, BilagsNr, 1, "dk", false);
            }
        }
        #endregion
    }

}
