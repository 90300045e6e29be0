/*
 * Prints documents for the order selected in the sales order grid: a delivery note
 * (change_orderstatus_folgeseddel) and a picking list (print_order_pluk_list). Both methods open a
 * print dialog, copy the chosen output index and copy count into the shared GlobalVar fields,
 * dispose the dialog, and then act on that index. The popups treat 0 as screen and 1 as printer; 2
 * and 3 are email outputs, which only the delivery note handles. The delivery note also resolves
 * its layout language from the customer's settings, draws a number from the "følgeseddel" series,
 * archives a PDF and reports the outcome in a desktop alert.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Media;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win;

using Landaro.Functions;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns true only when the delivery note was saved as PDF or sent to a printer. A screen
        /// preview, a cancelled dialog, a missing active row, no report rows or a failure all
        /// return false.
        /// </summary>
        private bool change_orderstatus_folgeseddel()
        {
            // Stays false on every path that never reaches the final popup block, including a
            // missing active row and a cancelled dialog.
            bool save_succes = false;
            if (grid_sales_order_list.ActiveRow != null)
            {
                string language = "dk";
                // The ReportDetail keeps "dk" even when the language changes further down. The
                // resolved language is passed to each print call as a separate argument instead.
                ReportDetail reportDetail = new ReportDetail(null, "OrdreFolgeseddel", 6, null, 3, language);

                Landaro.Parameters.debitor_settings debitor_settings = new Landaro.Parameters.debitor_settings(this.cbFakKundeNr.Text);

                string report_name = "";
                // An empty report_invoice setting on the customer falls back to the Danish
                // delivery note layout.
                if (debitor_settings.report_invoice == "")
                    report_name = "OrdreFolgeseddel_dk.frx";
                else
                    report_name = debitor_settings.report_invoice;

                // The language code is taken from the layout file name before any rename. A
                // non-delivery-note layout therefore still passes its suffix on to the default
                // name built below.
                language = get_filename_suffix(report_name);

                //Set default hvis rapporten ikke starter med "OrdreFolgeseddel"
                if (!report_name.StartsWith("OrdreFolgeseddel"))
                {
                    // Any layout name not starting with "OrdreFolgeseddel" is replaced with the
                    // standard name for the same suffix. A customer with an invoice layout
                    // therefore still gets a delivery note in that language.
                    report_name = "OrdreFolgeseddel_" + language + ".frx";
                }

                //Check that report exists - ellers bruges dansk
                string ret_report_name = rapport_file_exits(report_name, "OrdreFolgeseddel");
                // The value returned by rapport_file_exits is compared with the language suffix,
                // not with the file name. Any mismatch shows the notice and forces "dk".
                if (language != ret_report_name)
                {
                    MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Følgeseddel] rapportlayout!\nRapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    language = "dk";
                }


                // The dialog opens with the resolved layout preselected. Its report combo then
                // decides the final language.
                PromptPrint_lang promptPrint = new PromptPrint_lang(true, true, "OrdreFolgeseddel_" + language + ".frx", "Følgeseddel", "System");
                promptPrint.tbNumberOfCopies.Value = reportDetail.NumCopies;

                DialogResult result = promptPrint.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The language chosen in the dialog overrides the one resolved from the
                    // customer settings.
                    language = promptPrint.cb_report.Value.ToString();

                    GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;

                }
                else if (result == DialogResult.Cancel)
                {
                    // -1 in PrintOutputTo tells the check below to skip all output. The copy count
                    // is set to -1 alongside it.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any other dialog result falls back to output 0 with one copy, without
                    // reading the dialog.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                // The dialog is disposed only after its values have been read into GlobalVar and
                // language.
                promptPrint.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    int slbilagid = 0;
                    // TryParse leaves 0 when the cell text is not a number. The id then becomes 0,
                    // and so does the order number on the next parse.
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out slbilagid);

                    int org_salgsbilagsnr = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out org_salgsbilagsnr);

                    string debnr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    // Starts at 0 so that the loop knows no document number has been assigned yet.
                    int salgsbilagsnr = 0;
                    int type = reportDetail.DocumentType;
                   

                    DBReports dbReports = new DBReports();
                    DataTable dtDocType = new DataTable();

                    bool saved = false;
                    bool printed = false;
                    bool viewed = false;
                    string emailRecipient = "";
                    bool validemailadr = false;

                    try
                    {
                        // The delivery-note email box wins over the default email box. If both are
                        // empty the recipient stays "" and fails validation.
                        if (!string.IsNullOrEmpty(tbx_email_s_delivery_note.Text))
                            emailRecipient = tbx_email_s_delivery_note.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                            emailRecipient = tbx_email_s_default.Text;

                        // An invalid address only blocks the email outputs 2 and 3. Screen and
                        // printer output still run, with the address stored alongside the archived
                        // PDF.
                        if (GlobalFunctionsFunc.IsValidEmailAdresse(emailRecipient))
                            validemailadr = true;
                        else
                            validemailadr = false;
                    }
                    catch
                    {
                        validemailadr = false;
                    }

                    try
                    {

                        // Each returned row is one print pass. Its Numcopies column sets the copy
                        // count for screen and printer output. With no rows nothing is produced,
                        // and the "kunne ikke udskrives" popup follows.
                        dtDocType = dbReports.GetSystemFileReportToPrint(type, reportDetail.ReportType, reportDetail.ReportGroup);

                        for (int i = 0; i < dtDocType.Rows.Count; i++)
                        {
                            report_classes print_ord_doc = new report_classes(reportDetail, false, false);

                            // saved and printed are reset on every pass, so the final popup
                            // reflects only the last row. viewed is not reset and stays true once
                            // any pass reached the screen.
                            saved = false;
                            printed = false;

                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                //Get auto no
                                if (salgsbilagsnr <= 0)
                                {
                                    // The number is fetched once and reused while it stays
                                    // positive, so all passes share it. Screen output reuses the
                                    // order's own number, so the series is not advanced for a
                                    // preview. Example: previewing order 1042 gives salgsbilagsnr
                                    // 1042 and the popup text "1042-1042".
                                    if (GlobalVar.PrintOutputTo == 0)
                                        salgsbilagsnr = org_salgsbilagsnr;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        salgsbilagsnr = BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");
                                }


                                // The number of copies comes from the report row, not from the
                                // dialog's copy count. A false result leaves all flags unset for
                                // this pass.
                                if (print_ord_doc.PrintSalgsBilagFlow(reportDetail, slbilagid, salgsbilagsnr, (int)dtDocType.Rows[i]["Numcopies"], language, "Følgeseddel", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        viewed = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        FastReport.Report rpt_doc = null;

                                        printed = true;


                                        try
                                        {
                                            // The printed copy and the archived PDF are built
                                            // separately, and the archive always holds one copy
                                            // whatever copy count was chosen. A failure while
                                            // archiving is logged, and "printed" stays true even
                                            // without a stored PDF.
                                            rpt_doc = print_ord_doc.Build_DebOrdreDoc(reportDetail, slbilagid, salgsbilagsnr, 1, language, "Følgeseddel", "OrdreFolgeseddel");

                                            if (rpt_doc != null)
                                            {

                                                // The false argument here differs from the true
                                                // passed in the email branch. The return value is
                                                // not used here; the email branch needs it to find
                                                // the stored file.
                                                print_ord_doc.ReportToDatabaseOrderDoc(rpt_doc, salgsbilagsnr.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", emailRecipient, 0, "", (int)Global_valgmuligheder.Valgmuligheder.tilbud, debnr, slbilagid, false, (DocHistoryDocTypes)(int)DocHistoryDocTypes.Ordre, org_salgsbilagsnr.ToString());
                                                rpt_doc.Dispose();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The timestamp argument has slashes and spaces
                                            // replaced with underscores and colons removed.
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                        }


                                    }
                                }

                            }
                            else if ((GlobalVar.PrintOutputTo == 2) || (GlobalVar.PrintOutputTo == 3))
                            {
                                // Each report row repeats this check, so an invalid address shows
                                // the warning once per row.
                                if (validemailadr)
                                {
                                    // Email output always draws a new number from the series
                                    // rather than reusing the order number. Example: order 1042
                                    // with next series number 57 is mailed as "1042-57".
                                    if (salgsbilagsnr <= 0)
                                        salgsbilagsnr = BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");

                                    //build
                                    try
                                    {
                                        FastReport.Report rpt_doc = null;
                                        rpt_doc = print_ord_doc.Build_DebOrdreDoc(reportDetail, slbilagid, salgsbilagsnr, 1, language, "Følgeseddel", "OrdreFolgeseddel");

                                        if (rpt_doc != null)
                                        {

                                            int reportfile_id;
                                            try
                                            {
                                                // The returned id identifies the stored PDF. Both
                                                // distribution paths below send that file.
                                                reportfile_id = print_ord_doc.ReportToDatabaseOrderDoc(rpt_doc, salgsbilagsnr.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", emailRecipient, 0, "", (int)Global_valgmuligheder.Valgmuligheder.tilbud, debnr, slbilagid, true, (DocHistoryDocTypes)(int)DocHistoryDocTypes.Ordre, org_salgsbilagsnr.ToString());
                                            }
                                            finally
                                            {
                                                // The finally block disposes the report even when
                                                // storing throws. The exception then goes to the
                                                // catch below, and saved stays false.
                                                rpt_doc.Dispose();
                                            }

                                            // Set as soon as the PDF is stored. A failed or
                                            // skipped distribution below does not undo it, so the
                                            // popup still reports the PDF as saved.
                                            saved = true;

                                            //distribute
                                            try
                                            {
                                                if (GlobalVar.PrintOutputTo == 2)
                                                {
                                                    // Without the mail service licence, output 2 stores
                                                    // the PDF but queues no mail.
                                                    if (LicenseUtils.ModMailService)
                                                    {
                                                        DataTable dt_reportfile = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(reportfile_id);

                                                        // An empty lookup result means nothing is queued. No
                                                        // message is shown in that case.
                                                        if (dt_reportfile.Rows.Count > 0)
                                                        {
                                                            DataRow dr_reportfile = dt_reportfile.Rows[0];
                                                            Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr_reportfile, "Salgsordre");
                                                        }
                                                    }
                                                }
                                                else if (GlobalVar.PrintOutputTo == 3)
                                                {
                                                    // Example: order 1042, number 57 and customer "300
                                                    // Hansen" give the subject "Følgeseddel: 1042-57 -
                                                    // 300 Hansen".
                                                    string email_subject = "Følgeseddel: " + org_salgsbilagsnr.ToString() + "-" + salgsbilagsnr + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                    string to_mail = emailRecipient;
                                                    string mail_body = "";
                                                    string ordrefakturanr = org_salgsbilagsnr.ToString() + "-" + salgsbilagsnr;
                                                    string file_name_ref = "folgeseddel";

                                                    Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(email_subject, to_mail, mail_body, ordrefakturanr, file_name_ref, reportfile_id);
                                                }
                                            }
                                            catch (Exception ee)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ee, "");
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the stack trace of the exception is shown. The flags keep the
                        // values they had when it was thrown, so the popups below still run.
                        MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + e.StackTrace + " ]");
                    }

                    // Checked in this order, so a stored PDF wins over a print, and a print over a
                    // preview.
                    if (saved == true)
                    {
                        // The "tilbud" wording appears in the text for both email outputs 2 and 3.
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + org_salgsbilagsnr.ToString() + "-" + salgsbilagsnr + " er gemt som PDF tilbud!", "Følgeseddel nr. " + salgsbilagsnr, "Nr." + salgsbilagsnr, new Size(300, 200));


                        save_succes = true;
                    }
                    else if (printed == true)
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + org_salgsbilagsnr.ToString() + "-" + salgsbilagsnr + " er udskrevet til printer!", "Følgeseddel nr. " + salgsbilagsnr, "Nr." + salgsbilagsnr, new Size(300, 200));

                        save_succes = true;
                    }
                    else if (viewed == true)
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + org_salgsbilagsnr.ToString() + "-" + salgsbilagsnr + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Følgeseddel nr. " + salgsbilagsnr, "Nr." + salgsbilagsnr, new Size(300, 200));

                        // A preview is only a draft, so it does not count as success.
                        save_succes = false;
                    }
                    else
                    {
                        MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Følgeseddel", "Følgeseddel " + org_salgsbilagsnr.ToString() + "-" + salgsbilagsnr + " kunne ikke udskrives!", "Følgeseddel nr. " + salgsbilagsnr, "Nr." + salgsbilagsnr, new Size(300, 200));

                        save_succes = false;
                    }
                }
            }

            return save_succes;
        }

        /// <summary>
        /// Does nothing and always returns true.
        /// </summary>
        private bool change_orderstatus_fak_readout()
        {
            bool save_succes = true;

            return save_succes;
        }
        
        /// <summary>
        /// Unlike the delivery note, a cancelled dialog returns true here. A missing active row
        /// returns false, and so do email outputs 2 and 3, for which nothing is printed.
        /// </summary>
        private bool print_order_pluk_list()
        {
            bool ret_OK = false;

            if (grid_sales_order_list.ActiveRow != null)
            {
                string language = "dk";
                ReportDetail reportDetail = new ReportDetail(null, "OrdrePlukliste", 0, null, 0, language);

                // These three flags select the structure levels printed on the list. They are
                // passed straight to print_sales_order_pick_list.
                bool cb_print_level_1 = true;
                bool cb_print_level_2 = true;
                bool cb_print_level_total = true;

                PromptPrint_picklist promptPrint = new PromptPrint_picklist(false);
                promptPrint.tbNumberOfCopies.Value = reportDetail.NumCopies;

                // Without the ModStykSamleListe licence, the level boxes are cleared and locked,
                // so an OK result passes false for all three.
                if (!LicenseUtils.ModStykSamleListe)
                {
                    promptPrint.cb_print_level_1.CheckState = CheckState.Unchecked;
                    promptPrint.cb_print_level_2.CheckState = CheckState.Unchecked;
                    promptPrint.cb_print_level_total.CheckState = CheckState.Unchecked;
                    promptPrint.cb_print_level_1.Enabled = false;
                    promptPrint.cb_print_level_2.Enabled = false;
                    promptPrint.cb_print_level_total.Enabled = false;
                }

                DialogResult result = promptPrint.ShowDialog();

                if (result == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;

                    // These flags are read from the dialog only on OK. The other results set them
                    // directly.
                    cb_print_level_1 = (promptPrint.cb_print_level_1.Checked == true) ? true : false;
                    cb_print_level_2 = (promptPrint.cb_print_level_2.Checked == true) ? true : false;
                    cb_print_level_total = (promptPrint.cb_print_level_total.Checked == true) ? true : false;
                }
                else if (result == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                    cb_print_level_1 = false;
                    cb_print_level_2 = false;
                    cb_print_level_total = false;
                }
                else
                {
                    // An unexpected dialog result prints to output 0 with one copy and all three
                    // levels. This happens without reading the dialog, so the licence lock above
                    // does not apply.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                    cb_print_level_1 = true;
                    cb_print_level_2 = true;
                    cb_print_level_total = true;
                }

                promptPrint.Dispose();

                if (GlobalVar.PrintOutputTo > -1)
                {
                    int slbilagid = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out slbilagid);

                    int salgsbilagsnr = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out salgsbilagsnr);

                    string debnr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    DBReports dbReports = new DBReports();
                    DataTable dtDocType = new DataTable();

                    try
                    {
                        report_classes print_ord_doc = new report_classes(reportDetail, false, false);

                        if (GlobalVar.PrintOutputTo < 2)
                        {
                            // Uses the dialog's copy count from GlobalVar, not a per-row count as
                            // the delivery note does. The list is printed once with no series
                            // number.
                            if (print_ord_doc.print_sales_order_pick_list(reportDetail, slbilagid, GlobalVar.PrintCopies, language, "Plukliste", true, cb_print_level_1, cb_print_level_2, cb_print_level_total))
                            {
                                ret_OK = true;
                            }
                        }

                    }
                    catch (Exception e) 
                    {
                        ret_OK = false;
                        // The user sees only the stack trace of the exception.
                        MessageBox.Show("Fejl i salgsordre plukliste udskrivning [ Fejl: " + e.StackTrace + " ]");
                    }
                }
                else
                {

                    // A cancelled dialog counts as success, so the caller is not told that nothing
                    // was printed.
                    ret_OK = true;
                }
            }

            return ret_OK;
        }
    }
}
