/*
 * Prints, mails or archives the sales offer or sales order for the order selected in GridOrders,
 * and returns whether any output was produced. Both methods follow the same path. They choose a
 * report layout from the customer's settings and fall back to the "dk" layout. A PromptPrint_lang
 * dialog then sets the output mode and copy count in GlobalVar. Each system report row is printed
 * as a draft or booked document, or built as a PDF, stored and passed to the mail queue or
 * Outlook. A final popup reports the outcome. GlobalVar.PrintOutputTo and GlobalVar.PrintCopies
 * are shared state: the dialog writes them and the print loop reads them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Reports;
using System.Diagnostics;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        
        /// <summary>
        /// Handles the offer ("Tilbud") document and returns true when a draft, a printer print or
        /// a stored PDF was produced. It returns false when no row is active, when the dialog is
        /// cancelled, when nothing was printed, or when an exception escapes the inner handlers.
        /// </summary>
        private bool PrintOrderStatusOffer()
        {
            // Stays false unless one of the outcome branches at the end sets it, so every early
            // exit returns false.
            bool print_order_status = false;
            try
            {
                // Without an active grid row nothing is shown and the method returns false at
                // once.
                if (GridOrders.ActiveRow != null)
                {
                    string report_language = "dk";
                    // Loads the default report settings for the offer document. Its NumCopies,
                    // DocumentType, ReportType and ReportGroup are used later by the dialog and by
                    // the print loop.
                    ReportDetailData report_data = ReportDetail.GetReportDetail(null, "OrdreTilbud", 1, null, 3, report_language); //get default reportdata
                    debitor_settings customer_settings = new debitor_settings(cbFakKundeNr.Text);
                    string reportfile = "";
                    // A customer with an empty report_invoice setting gets the default offer
                    // layout. Otherwise the customer's own layout file name is used as the
                    // starting point.
                    if (customer_settings.report_invoice == "")
                    {
                        reportfile = "OrdreTilbud_dk.frx"; //default report file
                    }
                    else
                    {
                        reportfile = customer_settings.report_invoice;
                    }
                    // The language is taken from the chosen file name. If the customer's layout is
                    // not an offer layout, the name is rebuilt as an offer layout in that same
                    // language, so only the language carries over.
                    report_language = get_filename_suffix(reportfile);
                    if (!reportfile.StartsWith("OrdreTilbud"))
                    {
                        reportfile = "OrdreTilbud" + "_" + report_language + ".frx";
                    }
                    // rapport_file_exits returns a language for the layout found on the system. If
                    // it differs from the requested language, the user is told and "dk" is used
                    // instead.
                    string report_lang_on_system_exits = rapport_file_exits(reportfile, "OrdreTilbud");
                    
                    if (report_language != report_lang_on_system_exits)
                    {
                        LandaroMessageBox.Show("Rapportlayout opsat på debitor, findes ikke som [Tilbud] rapportlayout!\nRapportlayout _dk forvælges.", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        report_language = "dk";
                    }
                    

                    // The dialog is preloaded with the resolved layout name. If the user confirms,
                    // the language the user picks in cb_report replaces report_language.
                    PromptPrint_lang var_print_lang = new PromptPrint_lang(true, true, "OrdreTilbud" + "_" + report_language + ".frx", "Tilbud", "System");


                    // The copy count shown in the dialog starts from the report settings.
                    // GlobalVar.PrintCopies only takes the user's value when the dialog returns
                    // OK.
                    var_print_lang.tbNumberOfCopies.Value = report_data.NumCopies;
                    DialogResult t = var_print_lang.ShowDialog();
                    if (t == DialogResult.OK)
                    {
                        report_language = var_print_lang.cb_report.Value.ToString();
                        // The SelectedIndex of cbPrintTypeOutput is stored as the output mode. The
                        // loop below reads 0 as draft, 1 as book and print, 2 as PDF to the mail
                        // queue and 3 as PDF to Outlook.
                        GlobalVar.PrintOutputTo = var_print_lang.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)var_print_lang.tbNumberOfCopies.Value;
                    }
                    else if (t == DialogResult.Cancel)
                    {
                        // -1 marks a cancel, and the check further down then skips all printing,
                        // so the method returns false.
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        // Any other dialog result is treated as a single-copy draft (mode 0).
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    // The dialog is disposed only after its values have been copied out. It must
                    // not be disposed earlier.
                    var_print_lang.Dispose();


                    // Only mode -1, which is set on cancel, skips the work.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        int sku_id1 = 0;
                        // TryParse leaves 0 when the cell text is not a number. A null cell value
                        // would make ToString throw, and the outer catch then returns false.
                        int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out sku_id1);


                        int bilagsnr1 = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr1);


                        // The customer code comes from the grid row, not from the combo box, and
                        // is passed to the archived document.
                        string debitor_kode = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();


                        // 0 means no sequence number has been assigned yet. Once a number is set,
                        // it is reused for every report row in the loop below, so one call draws
                        // at most one number from the series.
                        int sekvensnr = 0;
                        int DocumentType = report_data.DocumentType;

                        DBReports d_report = new DBReports();
                        DataTable dt_dialogbox_reports = new DataTable();

                        // These flags pick the final popup. file_printed means a PDF was stored
                        // for mailing, terminal_print means a booked printer print, and
                        // is_email_sent means a draft print.
                        bool file_printed = false;
                        bool is_email_sent = false;
                        bool terminal_print = false;
                        // Starts as true, so a PDF stored in mode 2 without a mail-service
                        // licence, or without a matching file row, is still reported as success.
                        bool mail_service_success = true;

                        String email_to = "";
                        bool email_is_valid = false;

                        try
                        {
                            // The offer-specific address is preferred over the default address. If
                            // both are empty, email_to stays empty and IsValidEmailAdresse decides
                            // whether it is valid. Any exception counts as invalid.
                            if (!string.IsNullOrEmpty(tbx_email_s_offer.Text))
                            {
                                email_to = tbx_email_s_offer.Text;
                            }
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                            {
                                email_to = tbx_email_s_default.Text;
                            }
                            if (GlobalFunctionsFunc.IsValidEmailAdresse(email_to))
                            {
                                email_is_valid = true;
                            }
                            else
                            {
                                email_is_valid = false;
                            }

                        }
                        catch
                        {
                            email_is_valid = false;
                        }


                        try
                        {
                            // Each row returned for the document type, report type and report
                            // group is printed once, using its own Numcopies. An empty table
                            // produces no output, and the method ends in the "could not be
                            // printed" popup.
                            dt_dialogbox_reports = d_report.GetSystemFileReportToPrint(DocumentType, report_data.ReportType, report_data.ReportGroup);

                            for (int file_id = 0; file_id < dt_dialogbox_reports.Rows.Count; file_id++)
                            {
                                // New report helpers are created for each row, so no report state
                                // carries from one row to the next.
                                ReportsSales salesOrderID = new ReportsSales(report_data, false, false);
                                ReportFunctions GemBoxReport = new ReportFunctions(report_data, false, false);

                                // The outcome flags are reset at the start of each row, so the
                                // summary after the loop reflects the last row processed.
                                file_printed = false;
                                terminal_print = false;
                                // Modes 0 and 1 print directly. Modes 2 and 3 build a PDF. Any
                                // other mode value does nothing in the loop.
                                if (GlobalVar.PrintOutputTo < 2)
                                {
                                    // A draft uses the voucher number as its sequence. A booked
                                    // print draws the next number from the "tilbud" series. For
                                    // example, two report rows in a booked print both use the
                                    // single number drawn for the first row.
                                    if (sekvensnr <= 0)
                                    {
                                        if (GlobalVar.PrintOutputTo == 0) //Kladde
                                        {
                                            sekvensnr = bilagsnr1;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1) //Bogfør & print
                                        {
                                            sekvensnr = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                        }
                                    }
                                    // The copy count here comes from the report row, not from
                                    // GlobalVar.PrintCopies. A true result means the print flow
                                    // succeeded.
                                    if (salesOrderID.PrintSalgsBilagFlow(report_data, sku_id1, sekvensnr, (int)dt_dialogbox_reports.Rows[file_id]["Numcopies"], report_language, "Tilbud", true))
                                    {
                                        if (GlobalVar.PrintOutputTo == 0) //Kladde
                                        {
                                            // A successful draft is recorded in is_email_sent.
                                            // That flag drives the "printed to screen as draft"
                                            // popup, and no mail is sent here.
                                            is_email_sent = true;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1) //Bogfør & print
                                        {
                                            terminal_print = true;
                                            try
                                            {
                                                // After a booked print, a one-copy offer document is
                                                // built again so that it can be archived. A null
                                                // report skips the archive step.
                                                FastReport.Report rep1 = salesOrderID.Build_DebOrdreDoc(report_data, sku_id1, sekvensnr, 1, report_language, "Tilbud", "OrdreTilbud");
                                                if(rep1 != null)
                                                {
                                                    // The booked offer is also stored as a PDF with
                                                    // document type 20. Errors from that step are
                                                    // logged, and the result still
                                                    // counts as a printer print.
                                                    GemBoxReport.ReportToDatabaseOrderDoc(rep1, sekvensnr.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", email_to, 0, "", 20, debitor_kode, sku_id1, false, DocHistoryDocTypes.Offer, bilagsnr1.ToString());
                                                    rep1.Dispose();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The timestamp has slashes and spaces turned into
                                                // underscores and colons removed, so it can be used
                                                // in a log identifier.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs PrintOrderStatusOffer (#OrdreTilbud)", ex, "");
                                            }
                                        }
                                    }
                                }
                                else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                                {
                                    // With an invalid address, the message is shown for each
                                    // report row and nothing is built or stored.
                                    if (email_is_valid)
                                    {
                                        if (sekvensnr <= 0)
                                        {
                                            // Mail modes always draw a new number from the
                                            // "tilbud" series, unlike drafts, which reuse the
                                            // voucher number.
                                            sekvensnr = BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                        }
                                        try
                                        {
                                            FastReport.Report rep1 = salesOrderID.Build_DebOrdreDoc(report_data, sku_id1, sekvensnr, 1, report_language, "Tilbud", "OrdreTilbud");
                                            if (rep1 != null)
                                            {
                                                // Unlike the archive call in the printer path, this
                                                // call passes true, and the returned id is used to
                                                // find the stored file for mailing.
                                                int filerowid2 = GemBoxReport.ReportToDatabaseOrderDoc(rep1, sekvensnr.ToString(), "OrdreTilbud", "Tilbud", 1, "pdf", email_to, 0, "", 20, debitor_kode, sku_id1, true, DocHistoryDocTypes.Offer, bilagsnr1.ToString());
                                                rep1.Dispose();
                                                // The file counts as produced as soon as it is
                                                // stored, before any mail is created. A mail failure
                                                // only changes the popup text.
                                                file_printed = true;

                                                try
                                                {
                                                    if (GlobalVar.PrintOutputTo == 2)
                                                    {
                                                        // In mode 2 the mail is queued only when the
                                                        // mail-service licence is active. Without it the PDF
                                                        // is stored but not mailed, and the popup still
                                                        // reports success.
                                                        if (LicenseUtils.MailService)
                                                        {
                                                            // The stored file row is fetched by its id. If no
                                                            // row is found, nothing is queued.
                                                            DataTable reportdata = LandaroDataFunc.get_reportfile_on_id(filerowid2);
                                                            if (reportdata.Rows.Count > 0)
                                                            {
                                                                mail_service_functions.Create_mail_to_queue(reportdata.Rows[0], "Salgsordre");
                                                                mail_service_success = true;
                                                            }
                                                        }
                                                    }
                                                    else if (GlobalVar.PrintOutputTo == 3)
                                                    {

                                                        // For example, voucher 100 with sequence 5 gives the
                                                        // subject "Tilbud: 100-5 - " followed by the
                                                        // customer number and name, and the attachment name
                                                        // "100-5".
                                                        string subject = "Tilbud: " + bilagsnr1.ToString() + "-" + sekvensnr + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                        string to = (email_to);
                                                        string cc = "";
                                                        string attachment = (bilagsnr1.ToString() + "-" + sekvensnr);
                                                        string section = "Tilbud";

                                                        // Create_mail_to_Outlook returns whether the Outlook
                                                        // mail was created, and this sets the mail part of
                                                        // the final popup.
                                                        mail_service_success = mail_service_functions.Create_mail_to_Outlook(subject, to, cc, attachment, section, filerowid2);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#OrdreTilbud)", ex, "");
                                                    // A failure while creating the mail is logged and
                                                    // marks the mail as failed, but file_printed stays
                                                    // true.
                                                    mail_service_success = false;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // A failure while building or storing the PDF also
                                            // ends here. file_printed keeps its value, which is
                                            // false if the exception came before the file was
                                            // stored.
                                            mail_service_success = false;
                                        }
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("Den indtastet email-adr for tilbud eller standard email-adr er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception outside the inner handlers stops the remaining report
                            // rows and shows the stack trace. The outcome popup below still runs
                            // with the flags as they are.
                            LandaroMessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }

                        // The popups are checked in this order: stored PDF, then printer print,
                        // then draft. Only when none of these happened is failure reported and
                        // false returned.
                        if (file_printed)
                        {
                            if (mail_service_success)
                            {
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud", "Tilbud " + bilagsnr1 + "-" + sekvensnr + " er lavet som PDF tilbud!", "Tilbud nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            }
                            else if(!mail_service_success)
                            {
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud", "Tilbud " + bilagsnr1 + "-" + sekvensnr + " er lavet som PDF tilbud!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Tilbud nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            }
                            // Returns true even when mail creation failed, because the PDF itself
                            // was produced.
                            print_order_status = true;
                        }
                        else if (terminal_print)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud", "Tilbud " + bilagsnr1 + "-" + sekvensnr + " er udskrevet til printer!", "Tilbud nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            print_order_status = true;
                        }
                        else if (is_email_sent)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud", "Tilbud " + bilagsnr1 + "-" + sekvensnr + " er udskrevet til skærm!" + "\nBemærk: Udskrevet som kladde", "Tilbud nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            print_order_status = true;
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Tilbud", "Tilbud " + bilagsnr1 + "-" + sekvensnr + " kunne ikke udskrives!", "Tilbud nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            // Returns false when no flag was set, for example when the report
                            // table was empty or every print attempt failed.
                            print_order_status = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions that reach this point return false without any message to the user.
                print_order_status = false;
            }
            return print_order_status;
        }
        /// <summary>
        /// Handles the sales order ("Ordre") in the same way as PrintOrderStatusOffer. It uses the
        /// order layout family, the order e-mail field, the "ordre" number series, document type 21
        /// and the Order history type. It returns true for a draft, a printer print or a stored
        /// PDF.
        /// </summary>
        private bool PrintOrderStatusOrder()
        {
            bool print_order_status = false;
            try
            {
                if (GridOrders.ActiveRow != null)
                {
                    string report_language = "dk";
                    // Loads the default report settings for the order document. These supply the
                    // copy count and the document, report and group keys used to list the report
                    // rows.
                    ReportDetailData report_data = ReportDetail.GetReportDetail(null, "OrdreOrdre", 2, null, 3, report_language); //get default reportdata
                    debitor_settings customer_settings = new debitor_settings(cbFakKundeNr.Text);
                    string reportfile = "";
                    if (customer_settings.report_invoice == "")
                    {
                        reportfile = "OrdreOrdre_dk.frx"; //default report file
                    }
                    else
                    {
                        reportfile = customer_settings.report_invoice;
                    }
                    report_language = get_filename_suffix(reportfile);
                    // A customer layout from another document family is renamed to an order layout
                    // in the same language. The existence check below then decides whether that
                    // language is kept or falls back to "dk".
                    if (!reportfile.StartsWith("OrdreOrdre"))
                    {
                        reportfile = "OrdreOrdre" + "_" + report_language + ".frx";
                    }
                    string report_lang_on_system_exits = rapport_file_exits(reportfile, "OrdreOrdre");
                    
                    if (report_language != report_lang_on_system_exits)
                    {
                        LandaroMessageBox.Show("Rapportlayout opsat på debitor, findes ikke som [Ordre] rapportlayout!\nRapportlayout _dk forvælges.", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        report_language = "dk";
                    }
                    
                    PromptPrint_lang var_print_lang = new PromptPrint_lang(true, true, "OrdreOrdre" + "_" + report_language + ".frx", "Ordre", "System");


                    // The dialog starts at the copy count from the report settings. The printed
                    // copies come from each report row's Numcopies.
                    var_print_lang.tbNumberOfCopies.Value = report_data.NumCopies;
                    DialogResult t = var_print_lang.ShowDialog();
                    if (t == DialogResult.OK)
                    {
                        report_language = var_print_lang.cb_report.Value.ToString();

                        GlobalVar.PrintOutputTo = var_print_lang.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)var_print_lang.tbNumberOfCopies.Value;
                    }
                    else if (t == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    // The dialog is disposed only after the language, output mode and copy count
                    // have been read from it.
                    var_print_lang.Dispose();


                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        int sku_id1 = 0;
                        // If the id cell is not a number, sku_id1 stays 0 and is still passed to
                        // the print and archive calls.
                        int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out sku_id1);


                        int bilagsnr1 = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr1);


                        string debitor_kode = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();


                        int sekvensnr = 0;
                        int DocumentType = report_data.DocumentType;

                        DBReports d_report = new DBReports();
                        DataTable dt_dialogbox_reports = new DataTable();

                        bool file_printed = false;
                        bool is_email_sent = false;
                        bool terminal_print = false;
                        bool mail_service_success = true;

                        String email_to = "";
                        bool email_is_valid = false;

                        try
                        {
                            // The order-specific address is tried before the default address.
                            // Exceptions count as an invalid address.
                            if (!string.IsNullOrEmpty(tbx_email_s_order.Text))
                            {
                                email_to = tbx_email_s_order.Text;
                            }
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                            {
                                email_to = tbx_email_s_default.Text;
                            }
                            if (GlobalFunctionsFunc.IsValidEmailAdresse(email_to))
                            {
                                email_is_valid = true;
                            }
                            else
                            {
                                email_is_valid = false;
                            }

                        }
                        catch
                        {
                            email_is_valid = false;
                        }


                        try
                        {
                            // Each returned row is printed once. With no rows, no flag is set and
                            // the "could not be printed" popup is shown.
                            dt_dialogbox_reports = d_report.GetSystemFileReportToPrint(DocumentType, report_data.ReportType, report_data.ReportGroup);

                            for (int file_id = 0; file_id < dt_dialogbox_reports.Rows.Count; file_id++)
                            {
                                ReportsSales salesOrderID = new ReportsSales(report_data, false, false);
                                ReportFunctions GemBoxReport = new ReportFunctions(report_data, false, false);

                                // Reset for each row, so only the last row's result decides the
                                // popup.
                                file_printed = false;
                                terminal_print = false;
                                if (GlobalVar.PrintOutputTo < 2)
                                {
                                    if (sekvensnr <= 0)
                                    {
                                        // A draft reuses the voucher number, and a booked print
                                        // draws once from the "ordre" series. The number is then
                                        // shared by all rows.
                                        if (GlobalVar.PrintOutputTo == 0) //Kladde
                                        {
                                            sekvensnr = bilagsnr1;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1) //Bogfør & print
                                        {
                                            sekvensnr = BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                        }
                                    }
                                    if (salesOrderID.PrintSalgsBilagFlow(report_data, sku_id1, sekvensnr, (int)dt_dialogbox_reports.Rows[file_id]["Numcopies"], report_language, "Ordre", true))
                                    {
                                        if (GlobalVar.PrintOutputTo == 0) //Kladde
                                        {
                                            // A successful draft sets is_email_sent, which selects
                                            // the draft-to-screen popup.
                                            is_email_sent = true;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1) //Bogfør & print
                                        {
                                            terminal_print = true;
                                            try
                                            {
                                                // After a booked print, a one-copy order document is
                                                // built and archived. A null report skips the
                                                // archive, and errors are only logged.
                                                FastReport.Report rep1 = salesOrderID.Build_DebOrdreDoc(report_data, sku_id1, sekvensnr, 1, report_language, "Ordre", "OrdreOrdre");
                                                if (rep1 != null)
                                                {
                                                    // The booked order is also stored as a PDF with
                                                    // document type 21; failures are logged and the
                                                    // printer result still stands.
                                                    GemBoxReport.ReportToDatabaseOrderDoc(rep1, sekvensnr.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", email_to, 0, "", 21, debitor_kode, sku_id1, false, DocHistoryDocTypes.Order, bilagsnr1.ToString());
                                                    rep1.Dispose();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs PrintOrderStatusOrder (#OrdreOrdre)", ex, "");
                                            }
                                        }
                                    }
                                }
                                else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                                {
                                    if (email_is_valid)
                                    {
                                        if (sekvensnr <= 0)
                                        {
                                            // Mail modes draw a fresh order number the first time
                                            // they run in this call.
                                            sekvensnr = BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                        }
                                        try
                                        {
                                            FastReport.Report rep1 = salesOrderID.Build_DebOrdreDoc(report_data, sku_id1, sekvensnr, 1, report_language, "Ordre", "OrdreOrdre");
                                            if (rep1 != null)
                                            {
                                                // The returned row id finds the stored PDF for both
                                                // the mail-queue path and the Outlook path.
                                                int filerowid2 = GemBoxReport.ReportToDatabaseOrderDoc(rep1, sekvensnr.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", email_to, 0, "", 21, debitor_kode, sku_id1, true, DocHistoryDocTypes.Order, bilagsnr1.ToString());
                                                rep1.Dispose();
                                                file_printed = true;

                                                try
                                                {
                                                    if (GlobalVar.PrintOutputTo == 2)
                                                    {
                                                        // Mode 2 queues the mail only with an active
                                                        // mail-service licence. Otherwise the stored PDF is
                                                        // the only result.
                                                        if (LicenseUtils.MailService)
                                                        {
                                                            DataTable reportdata = LandaroDataFunc.get_reportfile_on_id(filerowid2);
                                                            if (reportdata.Rows.Count > 0)
                                                            {
                                                                mail_service_functions.Create_mail_to_queue(reportdata.Rows[0], "Salgsordre");
                                                                mail_service_success = true;
                                                            }
                                                        }
                                                    }
                                                    else if (GlobalVar.PrintOutputTo == 3)
                                                    {

                                                        // For example, voucher 200 with sequence 7 gives the
                                                        // subject "Ordre: 200-7 - " followed by the customer
                                                        // number and name, and the attachment "200-7".
                                                        string subject = "Ordre: " + bilagsnr1.ToString() + "-" + sekvensnr + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                        string to = (email_to);
                                                        string cc = "";
                                                        string attachment = (bilagsnr1.ToString() + "-" + sekvensnr);
                                                        string section = "Ordre";

                                                        mail_service_success = mail_service_functions.Create_mail_to_Outlook(subject, to, cc, attachment, section, filerowid2);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreOrdre)", ex, "");
                                                    // A failed mail is logged and only changes the popup
                                                    // text. The PDF still counts as produced.
                                                    mail_service_success = false;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            mail_service_success = false;
                                        }
                                    }
                                    else
                                    {
                                        // This message is shown once per report row when the
                                        // chosen address is not valid, and no PDF is made for that
                                        // row.
                                        LandaroMessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LandaroMessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }

                        // A stored PDF takes priority over a printer print and a draft. The return
                        // value is true in all three cases.
                        if (file_printed)
                        {
                            if (mail_service_success)
                            {
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilagsnr1 + "-" + sekvensnr + " er gemt som PDF ordre!", "Ordre nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            }
                            else if (!mail_service_success)
                            {
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilagsnr1 + "-" + sekvensnr + " er lavet som PDF ordre!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Ordre nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            }
                            print_order_status = true;
                        }
                        else if (terminal_print)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilagsnr1 + "-" + sekvensnr + " er udskrevet til printer!", "Ordre nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            print_order_status = true;
                        }
                        else if (is_email_sent)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilagsnr1 + "-" + sekvensnr + " er udskrevet til skærm!" + "\nBemærk: Udskrevet som kladde", "Ordre nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            print_order_status = true;
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilagsnr1 + "-" + sekvensnr + " kunne ikke udskrives!", "Ordre nr. " + sekvensnr, "Nr." + sekvensnr, new Size(300, 200));
                            print_order_status = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception that escapes the inner handlers makes the method return false
                // without a message.
                print_order_status = false;
            }
            return print_order_status;
        }
    }
}
