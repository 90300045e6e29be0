/*
 * Prints or e-mails the sales order selected in grid_sales_order_list as an order confirmation or
 * a delivery note, prints it as an invoice draft, or sets the current order header back to the
 * created or offer status. The two document methods share one flow. They pick a layout suffix from
 * the debtor settings and let the user confirm it and choose an output in a prompt dialog. For
 * each report row from DBReports they then print, or build a PDF, store it and pass it on to mail.
 * The chosen output index and copy count go into Utilities.GlobalVar.PrintOutputTo and
 * PrintCopies, which decide the branches that follow. The status methods edit both the bound
 * header row in _ds_head and _head_list[0], so the two stay in step before SaveHeader and
 * SetInventoryLineStatus run on the caller's connection.
 */
namespace Landaro.Salg.Forms
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinSchedule;
    using MenuToolLib;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ToolLib;

    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Returns true only when the order was printed to printer or screen, or stored as PDF. It
        /// returns false when no row is active, the dialog is cancelled, nothing succeeded or any
        /// exception escapes to the outer catch.
        /// </summary>
        private bool PrintOrderStatusOrder()
        {
            bool val = false;
            try
            {
                // With no active row the method returns false at once and shows no dialog.
                if (grid_sales_order_list.ActiveRow != null)
                {
                    string rep = "dk";
                    // Starts with the "dk" suffix. NumCopies fills the dialog's copy count, and
                    // DocumentType, ReportType and ReportGroup later select the report rows to
                    // run.
                    Landaro.Reports.ReportDetail rep_cs = new Landaro.Reports.ReportDetail(null, "OrdreOrdre", 2, null, 3, rep);

                    Landaro.Parameters.debitor_settings tDebSet = new Landaro.Parameters.debitor_settings(cbFakKundeNr.Text);
                    string Customlayout_file;

                    // An empty debtor layout setting falls back to the standard
                    // "OrdreOrdre_dk.frx" file.
                    if (tDebSet.report_invoice == "")
                        Customlayout_file = "OrdreOrdre_dk.frx";
                    else
                        Customlayout_file = tDebSet.report_invoice;

                    // rep takes whatever get_filename_suffix returns for the chosen file. A name
                    // that does not start with "OrdreOrdre" is rebuilt from that suffix, so a
                    // suffix "en" gives "OrdreOrdre_en.frx".
                    rep = get_filename_suffix(Customlayout_file);
                    if (!Customlayout_file.StartsWith("OrdreOrdre"))
                    {
                        Customlayout_file = "OrdreOrdre_" + rep + ".frx";
                    }
                    // When the suffix returned for the checked file differs from rep, the debtor's
                    // layout is not accepted, and after an information box the suffix is forced
                    // back to "dk".
                    string rfe = rapport_file_exits(Customlayout_file, "OrdreOrdre");
                    if (rep != rfe)
                    {
                        Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Ordre] rapportlayout!" + "\n" +
                        "Rapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        rep = "dk";
                    }

                    // The dialog opens with the resolved layout preselected. The user may pick
                    // another one, which replaces rep on OK.
                    Landaro.Functions.PromptPrint_lang frmPrint = new Landaro.Functions.PromptPrint_lang(true, true, "OrdreOrdre_" + rep + ".frx", "Ordre", "System");
                    frmPrint.tbNumberOfCopies.Value = rep_cs.NumCopies;
                    // OK keeps the user's choices, and Cancel stores -1 in both globals so the
                    // printing block below is skipped. Any other result falls back to output 0
                    // with one copy.
                    System.Windows.Forms.DialogResult result_print = frmPrint.ShowDialog();
                    if (result_print == DialogResult.OK)
                    {
                        // From here on, rep is the suffix picked in the dialog, not the one
                        // resolved from the debtor.
                        rep = frmPrint.cb_report.Value.ToString();
                        Utilities.GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                        Utilities.GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                    }
                    else if (result_print == DialogResult.Cancel)
                    {
                        Utilities.GlobalVar.PrintOutputTo = -1;
                        Utilities.GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        Utilities.GlobalVar.PrintOutputTo = 0;
                        Utilities.GlobalVar.PrintCopies = 1;
                    }
                    // Disposed only after every value has been read from its controls.
                    frmPrint.Dispose();

                    // Only a cancelled dialog leaves -1 here. Every other outcome goes on to
                    // print, even an output index the loop has no branch for.
                    if (Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        int idx = 0;
                        // TryParse leaves idx at 0 when the cell text is not a number, for example
                        // an empty cell. bilag_no follows the same rule.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out idx);
                        int bilag_no = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilag_no);
                        string kunde_nr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        int tDocNo = 0;
                        int doc_type = rep_cs.DocumentType;
                        Landaro.DAL.DBReports tRep = new Landaro.DAL.DBReports();
                        DataTable d = new DataTable();
                        bool saved_to_mysql = false;
                        bool PrintDraft = false;
                        bool Print = false;

                        // Starts true, so the stored-PDF popup reports success unless a mail step
                        // below sets it to false.
                        bool mail_to_outlook = true;

                        //Find e-mail og check for mailformat
                        string email = "";
                        bool email_gyldig_ok = false;
                        try
                        {
                            // The order's own e-mail field wins, and the default e-mail field is
                            // used only when it is empty. With both empty, email stays "" and is
                            // checked like any other value.
                            if (!string.IsNullOrEmpty(tbx_email_s_order.Text))
                                email = tbx_email_s_order.Text;
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                                email = tbx_email_s_default.Text;
                            if (Landaro.Functions.GlobalFunctionsFunc.IsValidEmailAdresse(email))
                                email_gyldig_ok = true;
                            else
                                email_gyldig_ok = false;
                        }
                        catch
                        {
                            email_gyldig_ok = false;
                        }

                        try
                        {
                            // Each returned row is one print pass, with its own copy count in the
                            // "Numcopies" column. With no rows the loop never runs, every flag
                            // stays false and the "could not be printed" popup is shown.
                            d = tRep.GetSystemFileReportToPrint(doc_type, rep_cs.ReportType, rep_cs.ReportGroup);
                            for (int i = 0; i < d.Rows.Count; i++)
                            {
                                Landaro.Reports.ReportsSales tSales = new Landaro.Reports.ReportsSales(rep_cs, false, false);
                                Landaro.Reports.ReportFunctions tRepFunc = new Landaro.Reports.ReportFunctions(rep_cs, false, false);
                                // Both flags are cleared on every row, so the popup reports only
                                // the last row's outcome for them. PrintDraft is never cleared,
                                // and any row that printed as a draft keeps it set.
                                saved_to_mysql = false;
                                Print = false;
                                // Outputs 0 and 1 print directly. Outputs 2 and 3 build a PDF and
                                // hand it to mail, and higher indexes do nothing inside the loop.
                                if (Utilities.GlobalVar.PrintOutputTo < 2)
                                {
                                    if (tDocNo <= 0) //Hvis doknr er sat bruge denne
                                    {
                                        if (Utilities.GlobalVar.PrintOutputTo == 0)
                                            tDocNo = bilag_no; //Udskriv med salgsbilagsnr
                                        else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                            tDocNo = BusinessLogic.BookingFuncs.NummerSerie_Next_No("ordre", "Salg"); //Udskriv med næste ordrenr fra nummerseriekort
                                    }
                                    // Copies come from the report row's Numcopies cast to int, not
                                    // from GlobalVar.PrintCopies. A non-integer cell throws, and
                                    // the outer catch below handles it.
                                    if (tSales.PrintSalgsBilagFlow(rep_cs, idx, tDocNo, (int)d.Rows[i]["Numcopies"], rep, "Ordre", true)) //tToDraft
                                    {
                                        // Output 0 counts as a draft. Output 1 counts as a real
                                        // print and also stores a PDF copy, as the comment below
                                        // explains.
                                        if (Utilities.GlobalVar.PrintOutputTo == 0)
                                            PrintDraft = true;
                                        else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                        {
                                            Print = true;
                                            try
                                            {
                                                // The document is built a second time so a PDF copy
                                                // of the printed order goes into the document
                                                // history. A failure here is shown and does not
                                                // undo the Print flag.
                                                FastReport.Report tFr = tSales.Build_DebOrdreDoc(rep_cs, idx, tDocNo, 1, rep, "Ordre", "OrdreOrdre");
                                                if (tFr != null)
                                                {
                                                    // Stores the PDF in the document history with the
                                                    // false flag, where the e-mail path passes true. The
                                                    // returned id is not used here.
                                                    tRepFunc.ReportToDatabaseOrderDoc(tFr, tDocNo.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", email, 0, "", 21, kunde_nr, idx, false, Utilities.DocHistoryDocTypes.Ordre, bilag_no.ToString());
                                                    tFr.Dispose();
                                                }
                                            }
                                            catch (Exception esave)
                                            {
                                                // Shown per row and does not stop the loop.
                                                MessageBox.Show("PDF kopi af ordre " + bilag_no.ToString() + "-" + tDocNo.ToString() + " kunne ikke gemmes [ Fejl: " + esave.Message + " ]", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                }
                                else if ((Utilities.GlobalVar.PrintOutputTo == 2) || (Utilities.GlobalVar.PrintOutputTo == 3))
                                {
                                    // An invalid address shows this warning once per report row
                                    // and skips building the document, so nothing is saved or
                                    // mailed.
                                    if (email_gyldig_ok)
                                    {
                                        // The number is drawn only once. After it is positive,
                                        // later rows reuse it.
                                        if (tDocNo <= 0)
                                            tDocNo = BusinessLogic.BookingFuncs.NummerSerie_Next_No("ordre", "Salg");
                                        try
                                        {
                                            // A null report skips storing and mailing, which
                                            // leaves saved_to_mysql false for this row.
                                            FastReport.Report tFr = tSales.Build_DebOrdreDoc(rep_cs, idx, tDocNo, 1, rep, "Ordre", "OrdreOrdre");
                                            if (tFr != null)
                                            {
                                                // ReportFileId links the stored PDF to the mail
                                                // steps below, which look it up by this id.
                                                int ReportFileId = tRepFunc.ReportToDatabaseOrderDoc(tFr, tDocNo.ToString(), "OrdreOrdre", "Ordre", 1, "pdf", email, 0, "", 21, kunde_nr, idx, true, Utilities.DocHistoryDocTypes.Ordre, bilag_no.ToString());
                                                tFr.Dispose();
                                                // Set before any mail step, so a mail failure still
                                                // reports the PDF as saved, with the mail-failed
                                                // text added to the popup.
                                                saved_to_mysql = true;
                                                try
                                                {
                                                    // Output 2 queues the mail only when the
                                                    // mail-service licence flag is on. Without it the
                                                    // PDF is stored and nothing is queued, but
                                                    // mail_to_outlook stays true.
                                                    if (Utilities.GlobalVar.PrintOutputTo == 2)
                                                    {
                                                        if (Utilities.LicenseUtils.ModMailService)
                                                        {
                                                            // No matching row means nothing is queued, and
                                                            // mail_to_outlook keeps its value.
                                                            DataTable dt = MailService.LandaroDataFunc.get_reportfile_on_id(ReportFileId);
                                                            if (dt.Rows.Count > 0)
                                                            {
                                                                DataRow mdr = dt.Rows[0];
                                                                MailService.mail_service_functions.Create_mail_to_queue(mdr, "Salgsordre");
                                                                mail_to_outlook = true;
                                                            }
                                                        }
                                                    }
                                                    else if (Utilities.GlobalVar.PrintOutputTo == 3)
                                                    {
                                                        // Bilag 1005, document 42 and customer 2001 give
                                                        // "Ordre: 1005-42 - 2001 " followed by the name
                                                        // field, and "1005-42" is the file name.
                                                        string mail_subject = "Ordre: " + bilag_no.ToString() + "-" + tDocNo + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                        string mail_to_send_to = email;
                                                        string mail_cc_send_to = "";
                                                        string file_name = bilag_no.ToString() + "-" + tDocNo.ToString();
                                                        string doc_title = "Ordre";
                                                        // For output 3 the mail outcome comes from this
                                                        // call's return value.
                                                        mail_to_outlook = MailService.mail_service_functions.Create_mail_to_Outlook(mail_subject, mail_to_send_to, mail_cc_send_to, file_name, doc_title, ReportFileId);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The timestamp text is made file-name friendly:
                                                    // slashes and spaces become underscores and colons
                                                    // are dropped, so the exact form depends on the
                                                    // current culture's date format.
                                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreOrdre)", ex, "");
                                                    mail_to_outlook = false;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // A failure while building or storing marks the mail
                                            // as failed. If it happens before saved_to_mysql is
                                            // set, the row counts as not saved.
                                            mail_to_outlook = false;
                                        }
                                    }
                                    else
                                        MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // After this message the method still goes on to the result popup,
                            // using whatever flags the rows had set before the failure.
                            MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }
                        // The popups are checked in a fixed priority: a stored PDF first, then a
                        // printer print, then a screen draft. Only the final else returns false.
                        if (saved_to_mysql)
                        {
                            if (mail_to_outlook)
                                Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er gemt som PDF ordre!", "Ordre nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            else
                                if (!mail_to_outlook)
                                Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er lavet som PDF ordre!" + System.Environment.NewLine + "Men mail oprettelse fejlede!", "Ordre nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = true;
                        }
                        else if (Print)
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er udskrevet til printer!", "Ordre nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = true;
                        }
                        else if (PrintDraft)
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er udskrevet til skærm!" + "\nBemærk: Udskrevet som kladde", "Ordre nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = true;
                        }
                        else
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Ordre", "Ordre " + bilag_no.ToString() + "-" + tDocNo.ToString() + " kunne ikke udskrives!", "Ordre nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Failures outside the inner handlers, such as building the layout settings or
                // opening the dialog, end the method with false and no message.
                val = false;
            }
            return val;
        }

        /// <summary>
        /// Follows the same flow as PrintOrderStatusOrder, with the "OrdreFolgeseddel" layouts, the
        /// delivery-note e-mail field, the "følgeseddel" number series and the Folgeseddel history
        /// type. Failures while saving the PDF copy or building the mail are swallowed or only
        /// logged, and the stored-PDF popup has a single text whatever the mail outcome.
        /// </summary>
        private bool PrintOrderStatusDeleveryNote()
        {
            bool val = false;
            try
            {
                if (grid_sales_order_list.ActiveRow != null)
                {
                    string rep = "dk";
                    Landaro.Reports.ReportDetail rep_cs = new Landaro.Reports.ReportDetail(null, "OrdreFolgeseddel", 6, null, 3, rep);

                    Landaro.Parameters.debitor_settings tDebSet = new Landaro.Parameters.debitor_settings(cbFakKundeNr.Text);
                    string Customlayout_file;

                    // The debtor's report_invoice setting is what selects this layout as well.
                    // When it is empty, the file falls back to "OrdreFolgeseddel_dk.frx".
                    if (tDebSet.report_invoice == "")
                        Customlayout_file = "OrdreFolgeseddel_dk.frx";
                    else
                        Customlayout_file = tDebSet.report_invoice;

                    // A name without the "OrdreFolgeseddel" prefix is rebuilt as
                    // "OrdreFolgeseddel_" + suffix + ".frx". A suffix that does not match the one
                    // for the checked file falls back to "dk" after an information box.
                    rep = get_filename_suffix(Customlayout_file);
                    if (!Customlayout_file.StartsWith("OrdreFolgeseddel"))
                    {
                        Customlayout_file = "OrdreFolgeseddel_" + rep + ".frx";
                    }
                    string rfe = rapport_file_exits(Customlayout_file, "OrdreFolgeseddel");
                    if (rep != rfe)
                    {
                        Utilities.MessageBoxLandaroUtil.Show("Information!", "Rapportlayout opsat på debitor, findes ikke som [Følgeseddel] rapportlayout!" + "\n" +
                        "Rapportlayout _dk forvælges.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        rep = "dk";
                    }

                    Landaro.Functions.PromptPrint_lang frmPrint = new Landaro.Functions.PromptPrint_lang(true, true, "OrdreFolgeseddel_" + rep + ".frx", "Følgeseddel", "System");
                    frmPrint.tbNumberOfCopies.Value = rep_cs.NumCopies;

                    // The dialog results map the same way as for the order: OK keeps the choices,
                    // Cancel sets -1 and anything else means output 0 with one copy.
                    System.Windows.Forms.DialogResult result_print = frmPrint.ShowDialog();
                    if (result_print == DialogResult.OK)
                    {
                        rep = frmPrint.cb_report.Value.ToString();
                        Utilities.GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                        Utilities.GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                    }
                    else if (result_print == DialogResult.Cancel)
                    {
                        Utilities.GlobalVar.PrintOutputTo = -1;
                        Utilities.GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        Utilities.GlobalVar.PrintOutputTo = 0;
                        Utilities.GlobalVar.PrintCopies = 1;
                    }
                    frmPrint.Dispose();

                    if (Utilities.GlobalVar.PrintOutputTo > -1)
                    {
                        int idx = 0;
                        // A cell that does not parse leaves the id or number at 0, and the later
                        // calls receive that 0.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out idx);
                        int bilag_no = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilag_no);
                        string kunde_nr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        int tDocNo = 0;
                        int doc_type = rep_cs.DocumentType;
                        Landaro.DAL.DBReports tRep = new Landaro.DAL.DBReports();
                        DataTable d = new DataTable();
                        bool saved_to_mysql = false;
                        bool PrintDraft = false;
                        bool Print = false;

                        //Find e-mail og check for mailformat
                        string email = "";
                        bool email_gyldig_ok = false;
                        try
                        {
                            // The delivery-note e-mail field is used first, then the default
                            // field.
                            if (!string.IsNullOrEmpty(tbx_email_s_delivery_note.Text))
                                email = tbx_email_s_delivery_note.Text;
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                                email = tbx_email_s_default.Text;
                            if (Landaro.Functions.GlobalFunctionsFunc.IsValidEmailAdresse(email))
                                email_gyldig_ok = true;
                            else
                                email_gyldig_ok = false;
                        }
                        catch
                        {
                            email_gyldig_ok = false;
                        }

                        try
                        {
                            // Each report row is one pass with its own Numcopies. An empty result
                            // leaves every flag false and returns false.
                            d = tRep.GetSystemFileReportToPrint(doc_type, rep_cs.ReportType, rep_cs.ReportGroup);
                            for (int i = 0; i < d.Rows.Count; i++)
                            {
                                Landaro.Reports.ReportsSales tSales = new Landaro.Reports.ReportsSales(rep_cs, false, false);
                                Landaro.Reports.ReportFunctions tRepFunc = new Landaro.Reports.ReportFunctions(rep_cs, false, false);
                                // Cleared per row, so only the last row's outcome counts for these
                                // two flags.
                                saved_to_mysql = false;
                                Print = false;
                                if (Utilities.GlobalVar.PrintOutputTo < 2)
                                {
                                    // Output 0 reuses the sales voucher number. Output 1 draws
                                    // from the delivery-note number series once, and later rows
                                    // reuse that number.
                                    if (tDocNo <= 0) //Hvis doknr er sat bruge denne
                                    {
                                        if (Utilities.GlobalVar.PrintOutputTo == 0)
                                            tDocNo = bilag_no; //Udskriv med salgsbilagsnr
                                        else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                            tDocNo = BusinessLogic.BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg"); //Udskriv med næste ordrenr fra nummerseriekort
                                    }
                                    if (tSales.PrintSalgsBilagFlow(rep_cs, idx, tDocNo, (int)d.Rows[i]["Numcopies"], rep, "Følgeseddel", true)) //tToDraft
                                    {
                                        if (Utilities.GlobalVar.PrintOutputTo == 0)
                                            PrintDraft = true;
                                        else if (Utilities.GlobalVar.PrintOutputTo == 1)
                                        {
                                            Print = true;
                                            // Any failure while building or storing this PDF copy
                                            // is ignored with no message, and Print stays true.
                                            try
                                            {
                                                FastReport.Report tFr = tSales.Build_DebOrdreDoc(rep_cs, idx, tDocNo, 1, rep, "Følgeseddel", "OrdreFolgeseddel");
                                                if (tFr != null)
                                                {
                                                    tRepFunc.ReportToDatabaseOrderDoc(tFr, tDocNo.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", email, 0, "", 22, kunde_nr, idx, false, Utilities.DocHistoryDocTypes.Folgeseddel, bilag_no.ToString());
                                                    tFr.Dispose();
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                else if ((Utilities.GlobalVar.PrintOutputTo == 2) || (Utilities.GlobalVar.PrintOutputTo == 3))
                                {
                                    // Without a valid address, each row shows the warning and
                                    // nothing is stored.
                                    if (email_gyldig_ok)
                                    {
                                        if (tDocNo <= 0)
                                            tDocNo = BusinessLogic.BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");
                                        try
                                        {
                                            FastReport.Report tFr = tSales.Build_DebOrdreDoc(rep_cs, idx, tDocNo, 1, rep, "Følgeseddel", "OrdreFolgeseddel");
                                            if (tFr != null)
                                            {
                                                int ReportFileId = tRepFunc.ReportToDatabaseOrderDoc(tFr, tDocNo.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", email, 0, "", 22, kunde_nr, idx, true, Utilities.DocHistoryDocTypes.Folgeseddel, bilag_no.ToString());
                                                tFr.Dispose();
                                                // Set right after storing, so the popup reports
                                                // success even when the mail step afterwards fails.
                                                saved_to_mysql = true;
                                                try
                                                {
                                                    // Output 2 queues the stored file only when the
                                                    // mail-service licence flag is on. Output 3 creates
                                                    // the mail directly.
                                                    if (Utilities.GlobalVar.PrintOutputTo == 2)
                                                    {
                                                        if (Utilities.LicenseUtils.ModMailService)
                                                        {
                                                            DataTable dt = MailService.LandaroDataFunc.get_reportfile_on_id(ReportFileId);
                                                            if (dt.Rows.Count > 0)
                                                            {
                                                                DataRow mdr = dt.Rows[0];
                                                                MailService.mail_service_functions.Create_mail_to_queue(mdr, "Salgsordre");
                                                            }
                                                        }
                                                    }
                                                    else if (Utilities.GlobalVar.PrintOutputTo == 3)
                                                    {
                                                        string mail_subject = "Følgeseddel: " + bilag_no.ToString() + "-" + tDocNo + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                        string mail_to_send_to = email;
                                                        string mail_cc_send_to = "";
                                                        string file_name = bilag_no.ToString() + "-" + tDocNo.ToString();
                                                        string doc_title = "folgeseddel";
                                                        // The return value is not checked, so a mail that
                                                        // could not be created is not reported here.
                                                        MailService.mail_service_functions.Create_mail_to_Outlook(mail_subject, mail_to_send_to, mail_cc_send_to, file_name, doc_title, ReportFileId);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                                }
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                        MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }
                        // Checked in the same order as for the order: stored PDF, then printer,
                        // then screen draft, and otherwise false.
                        if (saved_to_mysql)
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er gemt som PDF tilbud!", "Følgeseddel nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = true;
                        }
                        else if (Print)
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er udskrevet til printer!", "Følgeseddel nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = true;
                        }
                        else if (PrintDraft)
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + bilag_no.ToString() + "-" + tDocNo.ToString() + " er udskrevet til skærm!" + "\nBemærk: Udskrevet som kladde", "Følgeseddel nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = true;
                        }
                        else
                        {
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + bilag_no.ToString() + "-" + tDocNo.ToString() + " kunne ikke udskrives!", "Følgeseddel nr. " + tDocNo, "Nr." + tDocNo, new System.Drawing.Size(300, 200));
                            val = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                val = false;
            }
            return val;
        }

        /// <summary>
        /// Saves the header with the date and payment terms confirmed in a prompt, then prints each
        /// report row as a draft with PrintOrdreBilagKladde. Returns true once the save and all
        /// rows finish without an exception, even when there are no report rows.
        /// </summary>
        private bool PrintOrderStatusInvoice()
        {
            bool val = false;

            if (grid_sales_order_list.ActiveRow != null)
            {
                // Runs before the id is read from the grid and before any check or dialog.
                RemoveTmpLine(true);

                int idx = 0;
                int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out idx);
                Utilities.OrdreStatus bilag_type = Utilities.OrdreStatus.Created;
                try
                {
                    // Falls back to Created when the stored status text cannot be mapped back to
                    // an OrdreStatus value.
                    bilag_type = Utilities.SystemEnums.GetEnumFromDescription<Utilities.OrdreStatus>(_head_list[0].OrdreStatus);
                }
                catch
                {
                    bilag_type = Utilities.OrdreStatus.Created;
                }

                // The form switches to the second tab before any prompt opens.
                if (mcTabMain.SelectedTab.Index != 1)
                {
                    mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                    mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                }

                // A fresh form stamp goes into Tag on every call, before the payment terms are
                // checked.
                Tag = Utilities.tools.UnikFormStamp().ToString();
                Landaro.DAL.DBReports tRep = new Landaro.DAL.DBReports();
                DataTable d = new DataTable();
                bool pay_term_ok = false;
                try
                {
                    // A missing selected row or an unreadable "Nr" cell throws, and is treated the
                    // same as terms that fail the check.
                    pay_term_ok = Functions.GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                }
                catch
                {
                    pay_term_ok = false;
                }

                // Returns false before any print dialog is created, so nothing is saved.
                if (!pay_term_ok)
                {
                    MessageBox.Show("Den valgte betalingsbetingelse virker ikke!\nVælg en anden og prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    val = false;
                    return val;
                }

                Landaro.Functions.PromptPrint frmPrint = new Landaro.Functions.PromptPrint();
                // These three PDF and e-mail outputs are removed from the dialog, so only the
                // remaining outputs can be chosen here.
                List<Utilities.RepOutputType> li = new List<Utilities.RepOutputType> { Utilities.RepOutputType.SaveAsPdf, Utilities.RepOutputType.EmailPdf, Utilities.RepOutputType.EmailDefinedPdf };
                frmPrint.RemoveFromList = li;
                frmPrint.tbNumberOfCopies.Value = 1;
                // Any result other than OK skips the invoice prompt. Either way, frmPrint is
                // disposed at the end.
                System.Windows.Forms.DialogResult result_print = frmPrint.ShowDialog();
                if (result_print == DialogResult.OK)
                {
                    Utilities.GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                    Utilities.GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                    Landaro.Parameters.debitor_settings tDebSet = new Landaro.Parameters.debitor_settings(cbFakKundeNr.Text);
                    string Customlayout_file;
                    // An empty debtor layout falls back to "DebitorFakKre_dk.frx", and an empty
                    // number series falls back to "Faktura". Both go to FakPrompt.
                    if (tDebSet.report_invoice == "")
                        Customlayout_file = "DebitorFakKre_dk.frx";
                    else
                        Customlayout_file = tDebSet.report_invoice;

                    string s_no = "";
                    if (tDebSet.number_serie_invoice == "")
                        s_no = "Faktura";
                    else
                        s_no = tDebSet.number_serie_invoice;

                    Landaro.Shared_forms.FakPrompt frmSalg = new Landaro.Shared_forms.FakPrompt(Customlayout_file, s_no);
                    frmSalg.cbBilagsDato.Value = Utilities.GlobalVar.WorkDate;
                    // The proposed due date is worked out from the current payment terms and the
                    // work date, which also starts as the voucher date.
                    frmSalg.cbForfald.Value = Functions.GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, Utilities.GlobalVar.WorkDate);
                    // The prompt shares _dt_payment as its list, showing "Tekst" and storing "Nr",
                    // so its value can be copied straight back to this form's combo.
                    frmSalg.cbBetaling.DataSource = _dt_payment;
                    frmSalg.cbBetaling.DisplayMember = "Tekst";
                    frmSalg.cbBetaling.ValueMember = "Nr";
                    frmSalg.cbBetaling.Value = cbBetaling.Value;
                    // Only OK saves and prints. Any other result just disposes the prompt and
                    // returns false.
                    System.Windows.Forms.DialogResult result_1 = frmSalg.ShowDialog();
                    if (result_1 == DialogResult.OK)
                    {
                        try
                        {
                            // Copies the prompt's voucher date and payment terms back to the form.
                            // The due date is then recomputed from the newly selected terms and
                            // the voucher date text, so the terms must be assigned first. A date
                            // text that does not parse throws, and the error box below is shown.
                            cbBilagsDato.Value = frmSalg.cbBilagsDato.Value;
                            cbBetaling.Value = frmSalg.cbBetaling.Value;
                            cbForfald.Value = Functions.GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
                            // The header is saved before printing, so the drafts read the
                            // confirmed date and terms. The returned key is not used afterwards.
                            int pri_idx = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                            string rep = "dk";
                            Landaro.Reports.ReportDetail rep_cs = new Landaro.Reports.ReportDetail(null, "DebitorFakKre", 4, null, 1, rep);
                            d = tRep.GetSystemFileReportToPrint(rep_cs.DocumentType, rep_cs.ReportType, rep_cs.ReportGroup);
                            // Each report row prints one draft with a single copy, using the
                            // report suffix chosen in the prompt.
                            for (int i = 0; i < d.Rows.Count; i++)
                            {
                                Utilities.OrdreStatus bilag_type_2 = Utilities.OrdreStatus.Created;
                                try
                                {
                                    // Re-read on every row. A mapping failure is logged and the
                                    // row prints with the Created status.
                                    bilag_type_2 = Utilities.SystemEnums.GetEnumFromDescription<Utilities.OrdreStatus>(_head_list[0].OrdreStatus);
                                }
                                catch (Exception ex)
                                {
                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                }
                                rep = frmSalg.cb_report.Value.ToString();
                                Landaro.Reports.ReportsSales tSales = new Landaro.Reports.ReportsSales(rep_cs, false, false);
                                tSales.PrintOrdreBilagKladde(rep_cs, idx, 1, rep, bilag_type_2);
                            }
                            // Reached even when there are no report rows.
                            val = true;
                        }
                        catch
                        {
                            // The one handler covers the field copying, the save and every print.
                            // A failure part-way may leave the header already saved.
                            MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            val = false;
                        }
                    }
                    // The prompt is disposed only on the path where the print dialog returned OK.
                    frmSalg.Dispose();
                }
                frmPrint.Dispose();
            }
            return val;
        }

        /// <summary>
        /// Resets the current order header to Created, with FakUdlaest cleared, in both the bound
        /// table row and _head_list[0]. Saves it and marks its inventory lines as
        /// sales-order-confirmed on the given connection.
        /// </summary>
        private void ChangeOrderStatusCreated(Landaro.DAL.db_conn conn)
        {
            // The binding source's current item must be a DataRowView over the head table. If that
            // row is not in the table, IndexOf returns -1 and the indexer below throws.
            DataRow Row = ((DataRowView)_bs_head.Current).Row;
            int rowIndex;
            rowIndex = _ds_head.Tables[_head_table_name].Rows.IndexOf(Row);

            // The display text comes from the enum's description and the id from its numeric
            // value, so the two columns always describe the same status.
            _ds_head.Tables[_head_table_name].Rows[rowIndex]["FakUdlaest"] = 0;
            _ds_head.Tables[_head_table_name].Rows[rowIndex]["OrdreStatus"] = Utilities.SystemEnums.GetDescription(Utilities.OrdreStatus.Created);
            _ds_head.Tables[_head_table_name].Rows[rowIndex]["OrdreStatus_id"] = (int)Utilities.OrdreStatus.Created;
            // The in-memory header is changed the same way, so the label and later code that read
            // _head_list agree with the table row.
            _head_list[0].FakUdlaest = false;
            _head_list[0].OrdreStatus = Utilities.SystemEnums.GetDescription(Utilities.OrdreStatus.Created);
            _head_list[0].OrdreStatus_id = (int)Utilities.OrdreStatus.Created;

            LblStatus.Text = _head_list[0].OrdreStatus;
            // The header is saved before the line status changes, on the same connection.
            SaveHeader(conn, 0);

            Utilities.Inven_trans_line_status is_new = Utilities.Inven_trans_line_status.SalesOrderConfirmed;
            Utilities.sale_purch_line_action action_new = Utilities.sale_purch_line_action.none;
            SetInventoryLineStatus(is_new, action_new, (int)Utilities.OrdreStatus.Created, conn);
        }

        /// <summary>
        /// Does the same as ChangeOrderStatusCreated for the Offer status, and marks the inventory
        /// lines as an open sales offer.
        /// </summary>
        private void ChangeOrderStatusOffer(Landaro.DAL.db_conn conn)
        {
            DataRow Row = ((DataRowView)_bs_head.Current).Row;
            int rowIndex;
            rowIndex = _ds_head.Tables[_head_table_name].Rows.IndexOf(Row);

            _ds_head.Tables[_head_table_name].Rows[rowIndex]["FakUdlaest"] = 0;
            _ds_head.Tables[_head_table_name].Rows[rowIndex]["OrdreStatus"] = Utilities.SystemEnums.GetDescription(Utilities.OrdreStatus.Offer);
            _ds_head.Tables[_head_table_name].Rows[rowIndex]["OrdreStatus_id"] = (int)Utilities.OrdreStatus.Offer;
            _head_list[0].FakUdlaest = false;
            _head_list[0].OrdreStatus = Utilities.SystemEnums.GetDescription(Utilities.OrdreStatus.Offer);
            _head_list[0].OrdreStatus_id = (int)Utilities.OrdreStatus.Offer;

            LblStatus.Text = _head_list[0].OrdreStatus;
            // Rebuilt from the head table after the edits, so _head_list holds fresh objects made
            // from the updated rows when SaveHeader runs.
            _head_list = Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
            SaveHeader(conn, 0);

            // Lines are set to SalesOfferOpen with no line action, only after the header save has
            // run.
            Utilities.Inven_trans_line_status is_new = Utilities.Inven_trans_line_status.SalesOfferOpen;
            Utilities.sale_purch_line_action action_new = Utilities.sale_purch_line_action.none;
            SetInventoryLineStatus(is_new, action_new, (int)Utilities.OrdreStatus.Offer, conn);
        }
    }
}
