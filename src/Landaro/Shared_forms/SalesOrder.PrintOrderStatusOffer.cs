/*
 * Prints, previews or emails a sales offer or a sales order for the order row selected in
 * GridOrders. Both methods follow the same path: pick a layout language from the customer's
 * settings, let the user confirm output type, copies and language in a dialog, then run one report
 * pass per row of the system report table. Screen output (0) and printer output (1) render
 * directly. PDF outputs (2 and 3) store the document in document history and hand it to the mail
 * queue or to Create_mail_to_Outlook. The output choice travels through the shared static
 * Utilities.GlobalVarPrint, which is written by the dialog step and read by the loop, so that
 * order must hold.
 */
using Landaro.Functions;

using System;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when at least one output succeeded on screen, on printer or as PDF. It
        /// returns false when no row is selected, when the dialog is cancelled, when nothing
        /// succeeded or when an exception reaches the outer catch.
        /// </summary>
        private bool PrintOrderStatusOffer()
        {
            // Starts false so every early exit (no selected row, cancelled dialog, caught
            // exception) reports failure without further assignments.
            bool ReturnBool = false;

            try
            {


                // Without a selected order nothing happens, no dialog is shown and the method
                // returns false.
                if (GridOrders.ActiveRow != null)
                {
                    string rapport_lang = "dk";
                    // The returned detail supplies NumCopies for the dialog and DocumentType,
                    // ReportType and ReportGroup for the report-table query further down; its
                    // language argument is the initial "dk".
                    Utilities.ReportDetailData reportDetail = Reports.ReportDetail.GetReportDetail(null, "OrdreTilbud", 1, null, 3, rapport_lang);

                    // Customer settings are looked up by the text of the customer-number combo
                    // box; their report_invoice value is the customer's preferred layout file
                    // name.
                    Parameters.debitor_settings debitor_sett = new Parameters.debitor_settings(cbFakKundeNr.Text);

                    // Print-version state is started before any layout resolution or rendering
                    // happens in this method.
                    Utilities.GlobalFunctionsVar.StartPrintVersion(true, false, "SalesOrder.cs - PrintOrderStatusOffer");

                    string rapport = "";
                    // An empty customer layout falls back to the default offer layout with the dk
                    // suffix.
                    if (debitor_sett.report_invoice == "")
                    {
                        rapport = "OrdreTilbud_dk.frx";
                    }
                    else
                    {
                        rapport = debitor_sett.report_invoice;
                    }

                    // The language suffix is derived from whichever layout name was chosen, the
                    // customer's or the default.
                    rapport_lang = get_filename_suffix(rapport);

                    // A customer layout named for a different document type is not used as is;
                    // only its language suffix is kept and the name is rebuilt with the
                    // OrdreTilbud prefix.
                    if (!rapport.StartsWith("OrdreTilbud"))
                    {
                        rapport = "OrdreTilbud_" + rapport_lang + ".frx";
                    }


                    // rapport_file_exits returns a language for the layout; a result that differs
                    // from the current suffix is treated as the customer's layout not existing for
                    // this document type.
                    string new_rapport_lang = rapport_file_exits(rapport, "OrdreTilbud");
                    // The user is informed and the language drops back to dk, so the dialog below
                    // always opens with a layout name.
                    if (rapport_lang != new_rapport_lang)
                    {
                        Utilities.LandaroMessageBox.Show("Rapportlayout opsat på debitor, findes ikke som [Tilbud] rapportlayout!\nRapportlayout _dk forvælges.", "Information!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        rapport_lang = "dk";
                    }

                    // The dialog is preselected with the resolved layout; what the user picks
                    // there overrides everything computed above.
                    Functions.PromptPrint_lang frm = new Functions.PromptPrint_lang(true, true, "OrdreTilbud_" + rapport_lang + ".frx", "Tilbud", "System");
                    // The copy count starts from the report detail, so the user sees the
                    // configured default and may change it.
                    frm.tbNumberOfCopies.Value = reportDetail.NumCopies;
                    System.Windows.Forms.DialogResult dialogresult = frm.ShowDialog();
                    if (dialogresult == System.Windows.Forms.DialogResult.OK)
                    {
                        // The language from the dialog replaces the resolved one and is what the
                        // report calls below receive.
                        rapport_lang = frm.cb_report.Value.ToString();
                        // The output index is read below as 0 = screen, 1 = printer, 2 = PDF to
                        // mail queue, 3 = PDF via Create_mail_to_Outlook.
                        Utilities.GlobalVarPrint.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                        Utilities.GlobalVarPrint.PrintCopies = Convert.ToInt32(frm.tbNumberOfCopies.Value);
                    }
                    else if (dialogresult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancel stores -1 in both shared values; the check after Dispose uses it
                        // to skip all printing and return false.
                        Utilities.GlobalVarPrint.PrintOutputTo = -1;
                        Utilities.GlobalVarPrint.PrintCopies = -1;
                    }
                    else
                    {
                        // Any dialog result other than OK or Cancel falls back to one copy on
                        // screen instead of aborting.
                        Utilities.GlobalVarPrint.PrintOutputTo = 0;
                        Utilities.GlobalVarPrint.PrintCopies = 1;
                    }
                    // The form is disposed only after its values were copied into GlobalVarPrint;
                    // reading its controls after this line would not be valid.
                    frm.Dispose();

                    // Only the cancel value stops here. An index above 3 enters the block, but the
                    // loop handles none of its branches, so the final popup reports that nothing
                    // could be printed.
                    if (Utilities.GlobalVarPrint.PrintOutputTo > -1)
                    {
                        // A cell that does not parse leaves the number at 0; a null cell Value
                        // makes ToString throw, which the outer catch turns into a false result.
                        int OID = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out OID);
                        int BilagsNr = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        // Holds the number printed on this document; it stays 0 until the first
                        // successful branch assigns one, and later report rows reuse it.
                        int BilagsNr_tilbud = 0;
                        int DocumentType = reportDetail.DocumentType;
                        DAL.DBReports DBR = new DAL.DBReports();
                        System.Data.DataTable dt = new System.Data.DataTable();

                        // Per-output success flags feed the summary popup after the loop.
                        // SendMailOk starts true, so a PDF whose mail step is skipped still counts
                        // as fine.
                        bool printok = false;
                        bool printok_printer = false;
                        bool printok_screen = false;
                        bool SendMailOk = true;
                        string tilbud_title = "";
                        bool cc_email_valid = false;

                        try
                        {
                            // The offer email field wins; if it is empty the default email field
                            // is used, and if both are empty the value stays "" and validation
                            // decides.
                            if (!string.IsNullOrEmpty(tbx_email_s_offer.Text))
                            {
                                tilbud_title = tbx_email_s_offer.Text;
                            }
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                            {
                                tilbud_title = tbx_email_s_default.Text;
                            }
                            // Only a value that passes IsValidEmailAdresse unlocks the PDF
                            // outputs; the same value later becomes the mail recipient and the
                            // title passed to document history.
                            if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(tilbud_title))
                            {
                                cc_email_valid = true;
                            }
                            else
                            {
                                cc_email_valid = false;
                            }
                        }
                        catch
                        {
                            // An exception while reading or checking the address counts as
                            // invalid, which sends PDF output into the warning branch below.
                            cc_email_valid = false;
                        }
                        try
                        {
                            // One loop pass per returned report row. An empty table prints nothing
                            // and ends in the "kunne ikke udskrives" popup with a false result.
                            dt = DBR.GetSystemFileReportToPrint(DocumentType, reportDetail.ReportType, reportDetail.ReportGroup);
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {


                                // Report helpers are created fresh for each row from the same
                                // report detail.
                                Reports.ReportsSales ReportsSales = new Reports.ReportsSales(reportDetail, false, false);
                                Reports.ReportFunctions reportFunctions = new Reports.ReportFunctions(reportDetail);

                                // These two flags are cleared on every row, so after the loop they
                                // reflect the last row only. printok_screen is not cleared, so a
                                // screen success on any row remains set.
                                printok = false;
                                printok_printer = false;

                                if (Utilities.GlobalVarPrint.PrintOutputTo < 2)
                                {
                                    // The number is chosen once. Screen output reuses the order's
                                    // own BilagsNr, while printer output takes the next number
                                    // from the "tilbud"/"Salg" series. Example: BilagsNr 1042
                                    // shown on screen produces "1042-1042" in the popup.
                                    if (BilagsNr_tilbud <= 0)
                                    {
                                        if (Utilities.GlobalVarPrint.PrintOutputTo == 0)
                                        {
                                            BilagsNr_tilbud = BilagsNr;
                                        }
                                        else if (Utilities.GlobalVarPrint.PrintOutputTo == 1)
                                        {
                                            BilagsNr_tilbud = Functions.BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                        }
                                    }
                                    PrintVersionFiles.tilbud_order_report tilbud_order = new PrintVersionFiles.tilbud_order_report();
                                    // create_report returns whether rendering succeeded; on
                                    // success the flag for the chosen output is set, and on
                                    // failure no flag changes.
                                    if (tilbud_order.create_report(reportDetail, OID, BilagsNr_tilbud, 1, rapport_lang, "Tilbud", "OrdreTilbud"))
                                    {
                                        if (Utilities.GlobalVarPrint.PrintOutputTo == 0)
                                        {
                                            printok_screen = true;
                                        }
                                        else if (Utilities.GlobalVarPrint.PrintOutputTo == 1)
                                        {
                                            printok_printer = true;
                                        }
                                    }
                                }
                                else if (Utilities.GlobalVarPrint.PrintOutputTo == 2 || Utilities.GlobalVarPrint.PrintOutputTo == 3)//PDF opsætning
                                {
                                    // Both PDF outputs need the valid address from above; without
                                    // it no series number is drawn and only a warning is shown.
                                    if (cc_email_valid)
                                    {
                                        // The number is drawn only if none was drawn yet, so every
                                        // report row in one run shares the same offer number.
                                        if (BilagsNr_tilbud <= 0)
                                        {
                                            BilagsNr_tilbud = Functions.BookingFuncs.NummerSerie_Next_No("tilbud", "Salg");
                                        }
                                        try
                                        {
                                            // A null container means no PDF was produced; nothing
                                            // is stored and printok stays false for this row.
                                            PrintVersionFiles.DocumentContainer report1 = ReportsSales.PrintSalgsBilag_TilbudEmail(reportDetail, OID, BilagsNr_tilbud, 1, rapport_lang, "Tilbud", "OrdreTilbud", true);

                                            if (report1 != null)
                                            {
                                                // Stores the PDF in document history for this
                                                // customer and order under the SalgTilbud history
                                                // type, returning the id that both mail paths use to
                                                // find the stored file.
                                                int DocHistID = reportFunctions.ReportToDatabaseOrderDoc2(report1, BilagsNr_tilbud, "OrdreTilbud", "Tilbud", 1, "pdf", tilbud_title, 0, "", 20, FakKundeNr, OID, true, Utilities.DocHistoryDocTypes.SalgTilbud, BilagsNr, null);

                                                // printok is set before any mail step, so a later
                                                // mail failure still reports a created PDF, only
                                                // with the failure note.
                                                printok = true;
                                                try
                                                {
                                                    // For output 2 the mail is queued only when the
                                                    // MailService license flag is on and the stored
                                                    // history row is found; otherwise SendMailOk keeps
                                                    // its earlier value.
                                                    if (Utilities.GlobalVarPrint.PrintOutputTo == 2)
                                                    {
                                                        if (Utilities.LicenseUtils.MailService)
                                                        {
                                                            System.Data.DataTable dt_id = MailService.LandaroDataFunc.get_reportfile_on_id(DocHistID);
                                                            if (dt_id.Rows.Count > 0)
                                                            {
                                                                MailService.mail_service_functions.Create_mail_to_queue(dt_id.Rows[0], "Salgsordre");
                                                                SendMailOk = true;
                                                            }
                                                        }
                                                    }
                                                    else if (Utilities.GlobalVarPrint.PrintOutputTo == 3)
                                                    {
                                                        // Example: BilagsNr 1042, offer number 57, customer
                                                        // 200 with name N yields the subject "Tilbud:
                                                        // 1042-57 - 200 N".
                                                        string subject = @"Tilbud: " + BilagsNr.ToString() + @"-" + BilagsNr_tilbud.ToString() + @" - " + cbFakKundeNr.Text + " " + tbFakNavn.Text + "";
                                                        string recipient = tilbud_title;
                                                        string cc = "";
                                                        string attachmentname = BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString();
                                                        string doctype_name = "Tilbud";
                                                        // The mail step's boolean result decides which of
                                                        // the two PDF popups is shown.
                                                        SendMailOk = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(subject, recipient, cc, attachmentname, doctype_name, DocHistID);
                                                    }
                                                }
                                                catch (Exception ee)
                                                {
                                                    // The timestamp is made file-name friendly by
                                                    // replacing slashes and spaces and removing colons.
                                                    // The PDF remains stored; only SendMailOk turns
                                                    // false.
                                                    Utilities.Log_files.ErrorLog("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#OrdreTilbud)", ee.ToString(), "");
                                                    SendMailOk = false;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // A failure while building or storing the PDF is
                                            // recorded only as a mail failure. printok stays false
                                            // unless storing had already completed.
                                            SendMailOk = false;
                                        }
                                        // Each PDF branch ends the current row here; the next
                                        // report row repeats the same steps with the same number.
                                        continue;
                                    }
                                    else
                                    {
                                        // Shown once for each report row, so a table with several
                                        // rows repeats this message.
                                        Utilities.LandaroMessageBox.Show("Den indtastet email-adr for tilbud eller standard email-adr er ikke gyldig!", "www.erp-vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        continue;
                                    }
                                }
                            }
                        }
                        catch (Exception ss)
                        {

                            // An exception aborts the remaining rows; the user sees the full
                            // exception text, and the summary below still runs with the flags
                            // gathered so far.
                            Utilities.LandaroMessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ss.ToString() + " ]");
                        }

                        // A PDF result takes priority over printer, and printer over screen, when
                        // choosing the single summary popup.
                        if (printok)
                        {
                            if (SendMailOk)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er lavet som PDF tilbud!", "Tilbud nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());
                            }
                            else if (!SendMailOk)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er lavet som PDF tilbud!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Tilbud nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());
                            }

                            ReturnBool = true;
                        }
                        else
                        {
                            // Reached when no PDF succeeded on the last row; printer output is
                            // reported before screen output.
                            if (printok_printer)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er udskrevet til printer!", "Tilbud nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());

                                ReturnBool = true;
                            }
                            else if (printok_screen)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Tilbud nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());

                                ReturnBool = true;
                            }
                            else
                            {
                                // No output succeeded. The popup still shows the numbers, where
                                // BilagsNr_tilbud may be 0 if no number was assigned.
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Tilbud", "Tilbud " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " kunne ikke udskrives!", "Tilbud nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());
                                ReturnBool = false;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception is written to the error log and the method reports
                // failure.
                Utilities.Log_files.ErrorLog("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs PrintOrderStatusOffer (#OrdreTilbud)", ex.ToString(), "");
                ReturnBool = false;
            }
            return ReturnBool;
        }
        /// <summary>
        /// Same flow as PrintOrderStatusOffer, but for the order document. It uses the OrdreOrdre
        /// layout and report detail 2, the order email field, the "ordre" number series and the
        /// SalgOrdre history type. Unlike the offer method, an exception in the outer catch is not
        /// logged.
        /// </summary>
        private bool PrintOrderStatusOrder()
        {
            bool ReturnBool = false;

            try
            {


                if (GridOrders.ActiveRow != null)
                {
                    string rapport_lang = "dk";
                    // Requests report detail 2 under "OrdreOrdre"; its DocumentType, ReportType
                    // and ReportGroup select the report rows looped over below.
                    Utilities.ReportDetailData reportDetail = Reports.ReportDetail.GetReportDetail(null, "OrdreOrdre", 2, null, 3, rapport_lang);

                    Parameters.debitor_settings debitor_sett = new Parameters.debitor_settings(cbFakKundeNr.Text);


                    Utilities.GlobalFunctionsVar.StartPrintVersion(true, false, "SalesOrder.cs - PrintOrderStatusOrder");

                    string rapport = "";
                    // Without a customer layout, the default order layout with the dk suffix is
                    // used.
                    if (debitor_sett.report_invoice == "")
                    {
                        rapport = "OrdreOrdre_dk.frx";
                    }
                    else
                    {
                        rapport = debitor_sett.report_invoice;
                    }

                    rapport_lang = get_filename_suffix(rapport);

                    // Only the language suffix of a customer layout survives when its name is not
                    // an OrdreOrdre layout.
                    if (!rapport.StartsWith("OrdreOrdre"))
                    {
                        rapport = "OrdreOrdre_" + rapport_lang + ".frx";
                    }


                    // A differing language from rapport_file_exits means the layout is missing for
                    // orders, and the code falls back to dk.
                    string new_rapport_lang = rapport_file_exits(rapport, "OrdreOrdre");
                    if (rapport_lang != new_rapport_lang)
                    {
                        Utilities.LandaroMessageBox.Show("Rapportlayout opsat på debitor, findes ikke som [Ordre] rapportlayout!\nRapportlayout _dk forvælges.", "Information!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        rapport_lang = "dk";
                    }

                    // The dialog opens on the resolved order layout; an OK result overrides
                    // language, output index and copies.
                    Functions.PromptPrint_lang frm = new Functions.PromptPrint_lang(true, true, "OrdreOrdre_" + rapport_lang + ".frx", "Ordre", "System");
                    frm.tbNumberOfCopies.Value = reportDetail.NumCopies;
                    System.Windows.Forms.DialogResult dialogresult = frm.ShowDialog();
                    if (dialogresult == System.Windows.Forms.DialogResult.OK)
                    {
                        rapport_lang = frm.cb_report.Value.ToString();
                        Utilities.GlobalVarPrint.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                        Utilities.GlobalVarPrint.PrintCopies = Convert.ToInt32(frm.tbNumberOfCopies.Value);
                    }
                    else if (dialogresult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancel marks both shared print values with -1 so the print block is
                        // skipped and false is returned.
                        Utilities.GlobalVarPrint.PrintOutputTo = -1;
                        Utilities.GlobalVarPrint.PrintCopies = -1;
                    }
                    else
                    {
                        Utilities.GlobalVarPrint.PrintOutputTo = 0;
                        Utilities.GlobalVarPrint.PrintCopies = 1;
                    }
                    frm.Dispose();

                    // Every index except -1 enters; the loop acts only on 0 to 3.
                    if (Utilities.GlobalVarPrint.PrintOutputTo > -1)
                    {
                        int OID = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out OID);
                        int BilagsNr = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        // Despite its name, this variable carries the number of this order
                        // document: the order's BilagsNr on screen, otherwise the next "ordre"
                        // series number.
                        int BilagsNr_tilbud = 0;
                        int DocumentType = reportDetail.DocumentType;
                        DAL.DBReports DBR = new DAL.DBReports();
                        System.Data.DataTable dt = new System.Data.DataTable();

                        bool printok = false;
                        bool printok_printer = false;
                        bool printok_screen = false;
                        bool SendMailOk = true;
                        string order_title = "";
                        bool cc_email_valid = false;

                        try
                        {
                            // The order email field takes precedence over the default field; this
                            // value is both validated and used as recipient.
                            if (!string.IsNullOrEmpty(tbx_email_s_order.Text))
                            {
                                order_title = tbx_email_s_order.Text;
                            }
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                            {
                                order_title = tbx_email_s_default.Text;
                            }
                            if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(order_title))
                            {
                                cc_email_valid = true;
                            }
                            else
                            {
                                cc_email_valid = false;
                            }
                        }
                        catch
                        {
                            // A failing validation is treated as an invalid address, blocking both
                            // PDF outputs.
                            cc_email_valid = false;
                        }
                        try
                        {
                            // The rows returned for the order report drive the loop; an empty
                            // result yields the "kunne ikke udskrives" popup.
                            dt = DBR.GetSystemFileReportToPrint(DocumentType, reportDetail.ReportType, reportDetail.ReportGroup);
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {


                                Reports.ReportsSales ReportsSales = new Reports.ReportsSales(reportDetail, false, false);
                                Reports.ReportFunctions reportFunctions = new Reports.ReportFunctions(reportDetail);

                                // Cleared per row, so the final popup reflects the last row; the
                                // screen flag persists across rows.
                                printok = false;
                                printok_printer = false;
                                if (Utilities.GlobalVarPrint.PrintOutputTo < 2)
                                {
                                    if (BilagsNr_tilbud <= 0)
                                    {
                                        if (Utilities.GlobalVarPrint.PrintOutputTo == 0)
                                        {
                                            BilagsNr_tilbud = BilagsNr;
                                        }
                                        else if (Utilities.GlobalVarPrint.PrintOutputTo == 1)
                                        {
                                            // Printing draws a real number from the "ordre"/"Salg"
                                            // series, whereas screen output reuses BilagsNr and
                                            // consumes none.
                                            BilagsNr_tilbud = Functions.BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                        }
                                    }
                                    PrintVersionFiles.order_order_report order_order = new PrintVersionFiles.order_order_report();
                                    // A successful render marks screen or printer success
                                    // depending on the selected output.
                                    if (order_order.create_report(reportDetail, OID, BilagsNr_tilbud, 1, rapport_lang, "Ordre", "OrdreOrdre"))
                                    {
                                        if (Utilities.GlobalVarPrint.PrintOutputTo == 0)
                                        {
                                            printok_screen = true;
                                        }
                                        else if (Utilities.GlobalVarPrint.PrintOutputTo == 1)
                                        {
                                            printok_printer = true;
                                        }
                                    }

                                }
                                else if (Utilities.GlobalVarPrint.PrintOutputTo == 2 || Utilities.GlobalVarPrint.PrintOutputTo == 3)//PDF opsætning
                                {
                                    // PDF outputs require the validated address; otherwise only a
                                    // warning is shown for this row.
                                    if (cc_email_valid)
                                    {
                                        if (BilagsNr_tilbud <= 0)
                                        {
                                            BilagsNr_tilbud = Functions.BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                        }
                                        try
                                        {
                                            // A null container means no PDF, so nothing is stored
                                            // or mailed for this row.
                                            PrintVersionFiles.DocumentContainer report1 = ReportsSales.PrintSalgsBilag_OrderEmail(reportDetail, OID, BilagsNr_tilbud, 1, rapport_lang, "Ordre", "OrdreOrdre", true);
                                            
                                            if (report1 != null)
                                            {
                                                // Stores the PDF under the SalgOrdre history type
                                                // and returns the id the mail steps look up.
                                                int DocHistID = reportFunctions.ReportToDatabaseOrderDoc2(report1, BilagsNr_tilbud, "OrdreOrdre", "Ordre", 1, "pdf", order_title, 0, "", 21, FakKundeNr, OID, true, Utilities.DocHistoryDocTypes.SalgOrdre, BilagsNr, null);
                                                // Set before mailing so a failed mail still counts
                                                // as a produced PDF.
                                                printok = true;
                                                try
                                                {
                                                    if (Utilities.GlobalVarPrint.PrintOutputTo == 2)
                                                    {
                                                        // Queueing needs both the MailService license flag
                                                        // and a found history row; if either is missing,
                                                        // SendMailOk stays as it was.
                                                        if (Utilities.LicenseUtils.MailService)
                                                        {
                                                            System.Data.DataTable dt_id = MailService.LandaroDataFunc.get_reportfile_on_id(DocHistID);
                                                            if (dt_id.Rows.Count > 0)
                                                            {
                                                                MailService.mail_service_functions.Create_mail_to_queue(dt_id.Rows[0], "Salgsordre");
                                                                SendMailOk = true;
                                                            }
                                                        }
                                                    }
                                                    else if (Utilities.GlobalVarPrint.PrintOutputTo == 3)
                                                    {
                                                        // Example: BilagsNr 1042, order number 88, customer
                                                        // 200 with name N gives "Ordre: 1042-88 - 200 N".
                                                        string subject = @"Ordre: " + BilagsNr.ToString() + @"-" + BilagsNr_tilbud.ToString() + @" - " + cbFakKundeNr.Text + " " + tbFakNavn.Text + "";
                                                        string recipient = order_title;
                                                        string cc = "";
                                                        string attachmentname = BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString();
                                                        string doctype_name = "Ordre";
                                                        SendMailOk = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(subject, recipient, cc, attachmentname, doctype_name, DocHistID);
                                                    }
                                                }
                                                catch (Exception ee)
                                                {
                                                    // The mail failure is logged and flagged; the stored
                                                    // PDF is kept.
                                                    Utilities.Log_files.ErrorLog("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs ultraToolbarsManager1_ToolClick (#OrdreOrdre)", ee.ToString(), "");
                                                    SendMailOk = false;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // An exception from building or storing the PDF is
                                            // recorded as a mail failure.
                                            SendMailOk = false;
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        // Repeated for each report row while the address is
                                        // invalid.
                                        Utilities.LandaroMessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.erp-vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        continue;
                                    }

                                }
                            }
                        }
                        catch (Exception ss)
                        {

                            // The exception text is shown in full, the loop stops and the summary
                            // uses whatever flags were already set.
                            Utilities.LandaroMessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ss.ToString() + " ]");
                        }

                        // The PDF outcome is checked first, then printer, then screen.
                        if (printok)
                        {
                            if (SendMailOk)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er gemt som PDF ordre!", "Ordre nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());
                            }
                            else if (!SendMailOk)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er lavet som PDF ordre!" + Environment.NewLine + "Men mail oprettelse fejlede!", "Ordre nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());
                            }
                            ReturnBool = true;
                        }
                        else
                        {
                            if (printok_printer)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er udskrevet til printer!", "Ordre nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());

                                ReturnBool = true;
                            }
                            else if (printok_screen)
                            {
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Ordre nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());

                                ReturnBool = true;
                            }
                            else
                            {
                                // Nothing succeeded; the displayed number may be 0 when none was
                                // assigned.
                                Utilities.MessageBoxLandaro_popup.Show(this.DesktopAlert_header, "Ordre", "Ordre " + BilagsNr.ToString() + "-" + BilagsNr_tilbud.ToString() + " kunne ikke udskrives!", "Ordre nr. " + BilagsNr_tilbud.ToString(), "Nr." + BilagsNr_tilbud.ToString());
                                ReturnBool = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is not logged here; the caller only receives false.
                ReturnBool = false;
            }
            return ReturnBool;
        }

    }
}
