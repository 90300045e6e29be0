/*
 * Checks a purchase invoice before posting, and produces output for three purchase documents from
 * the voucher selected in gridBilag. The three output methods share one path. They show a
 * PromptPrint_lang dialog and store the chosen output mode and copy count in GlobalVar. They then
 * read id, BilagsNr and FakKundeNr from the active grid row, pick a recipient address, and loop
 * over the report rows returned by DBReports. For each row they either print through
 * PrintPurchOrderFlow, or build a PDF, store it with ReportToDatabaseOrderDoc and, in one mode,
 * pass it to the mail service. GlobalVar.PrintOutputTo is written from the dialog and read back
 * inside the same method to choose every later branch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Returns true at once when _validate is false; in that case _isProjectLines is left as
        /// the caller passed it. Otherwise each failed check appends its own message to
        /// error_msg_sb and clears the flag without returning early, so one call collects every
        /// message at once. For example, an invoice with no external voucher number and one line
        /// with Proj_hvd_id but no art_id returns false with two messages added.
        /// </summary>
        private bool Validate_InvoiceLines_OLD(bool _validate, ref bool _isProjectLines)
        {
            bool flag = true;
            if (_validate)
            {
                // An empty line table adds this message, and the row loop further down is then
                // skipped entirely, so no project-line messages can follow it.
                if (_dsLines.Tables[Tbl_lines].Rows.Count == 0)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    flag = false;
                }
                if (tbEksterntBilagsNr.Text == string.Empty)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Eksternt bilags nr. mangler!!", error_msg_sb);
                    flag = false;
                }
                // The OCR type, identification and creditor number fields are only required while
                // cbDanOCRLinje is checked; when it is unchecked, empty values there pass.
                if (cbDanOCRLinje.Checked)
                {
                    if (cbIndbetalArt.Text == string.Empty)
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! OCR type mangler", error_msg_sb);
                        flag = false;
                    }
                    if (tbFIK_ID.Text == string.Empty)
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Identifikation mangler", error_msg_sb);
                        flag = false;
                    }
                    if (tbCreditorNoOCR.Text == string.Empty)
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", error_msg_sb);
                        flag = false;
                    }
                }
                // Reset before the loop so the out value reflects only the current rows: it
                // becomes true if at least one row has both Proj_hvd_id and art_id filled.
                _isProjectLines = false;
                if (_dsLines.Tables[Tbl_lines].Rows.Count > 0)
                {
                    foreach (DataRow dataRow in _dsLines.Tables[Tbl_lines].Rows)
                    {
                        // DBNull.ToString() yields an empty string, so a null column counts as
                        // empty here. A row with both columns filled marks project lines, a row
                        // with exactly one filled fails with the matching message, and a row with
                        // both empty passes silently.
                        if (dataRow["Proj_hvd_id"].ToString() != string.Empty && dataRow["art_id"].ToString() != string.Empty)
                            _isProjectLines = true;
                        if (dataRow["Proj_hvd_id"].ToString() != string.Empty && dataRow["art_id"].ToString() == string.Empty)
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse", error_msg_sb);
                            flag = false;
                        }
                        if (dataRow["Proj_hvd_id"].ToString() == string.Empty && dataRow["art_id"].ToString() != string.Empty)
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse", error_msg_sb);
                            flag = false;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns true only when the last report row was stored as a PDF or printed in mode 1. It
        /// returns false when there is no active row, the dialog is cancelled, output went only to
        /// mode 0, or nothing succeeded.
        /// </summary>
        private bool change_orderstatus_tilbud()
        {
            bool flag = false;
            if (gridBilag.ActiveRow != null)
            {
                string _report_lang = "dk";
                // details supplies the default copy count shown in the dialog and the
                // DocumentType, ReportType and ReportGroup used to look up the report rows further
                // down.
                ReportDetail details = new ReportDetail(null, "PurchRequest", 1, null, 8, _report_lang);
                PromptPrint_lang promptPrintLang = new PromptPrint_lang(false, true, "PurchRequest", "Forespørgsel", "System")
                {
                    tbNumberOfCopies = { Value = details.NumCopies }
                };
                // OK takes the language, output mode and copies from the dialog. Cancel stores -1
                // in both globals, which stops all further work. Any other result falls back to
                // mode 0 with one copy.
                DialogResult dialogResult = promptPrintLang.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    _report_lang = promptPrintLang.cb_report.Value.ToString();
                    // The parsed value goes straight into the shared GlobalVar.PrintOutputTo. If
                    // the selected item's DataValue is not an integer, TryParse leaves it at 0.
                    int.TryParse(Convert.ToString(promptPrintLang.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (int)promptPrintLang.tbNumberOfCopies.Value;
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
                // The dialog is disposed only after its controls have been read, so any new field
                // taken from it must be read above this line.
                promptPrintLang.Dispose();
                // Only the Cancel path produces -1, so a cancelled dialog skips all output and the
                // method returns false without showing a message.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int result1 = 0;
                    // TryParse leaves 0 when the cell is not an integer. result1 is the row id
                    // passed to every report call, and result2 is the voucher number shown in
                    // messages and used as the document number in mode 0.
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out result1);
                    int result2 = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out result2);
                    string str = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    // num1 stays 0 until the first report row needs a number and is then reused
                    // for later rows. As long as the number series returns a positive value, at
                    // most one number is drawn per call.
                    int num1 = 0;
                    int documentType = details.DocumentType;
                    DBReports dbReports = new DBReports();
                    DataTable dt = new DataTable();
                    // flag1 marks a stored PDF in modes 2 and 3, flag2 a printed copy in mode 1,
                    // and flag3 a print in mode 0. flag1 and flag2 are cleared for each row, so
                    // their final value comes from the last row; flag3 is never cleared, so it
                    // stays set once any row prints in mode 0.
                    bool flag1 = false;
                    bool flag2 = false;
                    bool flag3 = false;
                    string to = string.Empty;
                    bool flag4;
                    try
                    {
                        // The recipient is the request-specific address when filled, otherwise the
                        // default address, otherwise the empty string. flag4 records whether that
                        // address passed the validity check, and any exception from the check
                        // counts as invalid.
                        if (!string.IsNullOrEmpty(tbx_email_p_request.Text))
                            to = tbx_email_p_request.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                            to = tbx_email_p_default.Text;
                        flag4 = GlobalFunctionsFunc.IsValidEmailAdresse(to);
                    }
                    catch
                    {
                        flag4 = false;
                    }
                    try
                    {
                        // The loop runs once for each row returned for this document type, report
                        // type and group; if no rows come back, no flag is set and the failure
                        // message is shown. Each row's Numcopies column is cast with (int), so a
                        // value that is not a boxed int throws and ends in the outer catch.
                        dt = dbReports.GetSystemFileReportToPrint(documentType, details.ReportType, details.ReportGroup);
                        for (int index = 0; index < dt.Rows.Count; ++index)
                        {
                            // A fresh report_classes instance is created for every report row, so
                            // nothing carries over from one row's build to the next.
                            report_classes reportClasses = new report_classes(details, false, false);
                            flag1 = false;
                            flag2 = false;
                            // Modes 0 and 1 take the print path and modes 2 and 3 take the PDF
                            // path. Any mode above 3 matches neither branch, so no flag is set and
                            // the summary reports that nothing could be printed.
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (num1 <= 0)
                                {
                                    // Mode 0 reuses the voucher number from the grid, while mode 1
                                    // draws the next number from the "Forespørgsel"/"Køb" series.
                                    // The mode 0 message later calls its output a draft.
                                    if (GlobalVar.PrintOutputTo == 0)
                                        num1 = result2;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        num1 = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
                                }
                                // Flags are only set when PrintPurchOrderFlow reports success.
                                // This row's Numcopies value is the copy count passed here, not
                                // GlobalVar.PrintCopies.
                                if (reportClasses.PrintPurchOrderFlow(details, result1, num1, (int)dt.Rows[index]["Numcopies"], _report_lang, "Forespørgsel", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        flag3 = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        // In mode 1 the printed document is also built as a PDF
                                        // and stored with the second-to-last bool false. Any
                                        // exception here is discarded, so flag2 stays true even if
                                        // storing fails.
                                        flag2 = true;
                                        try
                                        {
                                            FastReport.Report report = reportClasses.Build_KrePurchDoc(details, result1, num1, 1, _report_lang, "Forespørgsel", "PurchRequest");
                                            if (report != null)
                                            {
                                                reportClasses.ReportToDatabaseOrderDoc(report, num1.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", to, 0, string.Empty, 20, str, result1, false, DocHistoryDocTypes.KreditorOrderOffer, result2.ToString());
                                                report.Dispose();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {
                                // With an invalid or empty address, this message appears once per
                                // report row and no number is drawn from the series.
                                if (flag4)
                                {
                                    if (num1 <= 0)
                                        num1 = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
                                    int num2 = 0;
                                    try
                                    {
                                        // Built with a single copy regardless of the dialog's copy
                                        // count. A null report leaves flag1 false, so that row
                                        // counts as not produced.
                                        FastReport.Report report = reportClasses.Build_KrePurchDoc(details, result1, num1, 1, _report_lang, "TilbForespørgselud", "PurchRequest");
                                        if (report != null)
                                        {
                                            // The value returned from storing the document is kept
                                            // in num2 so the mail step can refer to the stored
                                            // PDF. Unlike mode 1, this call passes true as the
                                            // second-to-last bool.
                                            num2 = reportClasses.ReportToDatabaseOrderDoc(report, num1.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", to, 0, string.Empty, 20, str, result1, true, DocHistoryDocTypes.KreditorOrderOffer, result2.ToString());
                                            report.Dispose();
                                            flag1 = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A build or storage failure is reported here and the loop
                                        // goes on with the next report row; flag1 stays false for
                                        // this row.
                                        MessageBox.Show("Fejl ved dannelse af PDF [ Fejl: " + ex.Message + " ]", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    // Mode 2 ends after storing the PDF. Mode 3 also prepares a
                                    // mail, but only when this row's PDF was actually stored.
                                    if (GlobalVar.PrintOutputTo == 2)
                                    {
                                    }
                                    else if (GlobalVar.PrintOutputTo == 3 && flag1)
                                    {
                                        // With BilagsNr 1045 and num1 77, the subject is
                                        // "Forespørgsel: 1045-77 - " followed by the creditor
                                        // number and name from the form, and the attachment key is
                                        // "1045-77". No copy recipients are passed.
                                        string SUBJECT = "Forespørgsel: " + result2.ToString() + "-" + num1.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                        string TOstr = to;
                                        string BECnoneList = string.Empty;
                                        string AttachmentFromV3 = result2.ToString() + "-" + num1.ToString();
                                        string MailType = "Forespørgsel";
                                        Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(SUBJECT, TOstr, BECnoneList, AttachmentFromV3, MailType, num2);
                                    }
                                }
                                else
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch covers the report lookup and the whole loop, including the
                        // cast of Numcopies. After it, the summary message below is still shown,
                        // based on whatever flags were set before the exception.
                        MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                    // The checks run in a fixed order, so a stored PDF wins over a printer print,
                    // which wins over a mode 0 print. Only the first two return true; mode 0
                    // output returns false and the message marks it as a draft.
                    if (flag1)
                    {
                        MessageBox.Show("Forespørgsel " + result2.ToString() + "-" + num1.ToString() + " er lavet som PDF Forespørgsel!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else if (flag2)
                    {
                        MessageBox.Show("Forespørgsel " + result2.ToString() + "-" + num1.ToString() + " er udskrevet til printer!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else if (flag3)
                    {
                        MessageBox.Show("Forespørgsel " + result2.ToString() + "-" + num1.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = false;
                    }
                    else
                    {
                        MessageBox.Show("Forespørgsel " + result2.ToString() + "-" + num1.ToString() + " kunne ikke udskrives!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Follows the same path as change_orderstatus_tilbud. It differs only in the report key
        /// "PurchRequisition", the recipient field tbx_email_p_requisition, the "Rekvisition"
        /// number series, the document history type KreditorOrderRequisition and the numeric
        /// argument 21 passed when storing. Its result follows the same rules: true only for a
        /// stored PDF or a mode 1 print from the last report row.
        /// </summary>
        private bool change_orderstatus_ordre()
        {
            bool flag = false;
            if (gridBilag.ActiveRow != null)
            {
                string _report_lang = "dk";
                ReportDetail details = new ReportDetail(null, "PurchRequisition", 2, null, 8, _report_lang);
                PromptPrint_lang promptPrintLang = new PromptPrint_lang(false, true, "PurchRequisition", "Rekvisition", "System")
                {
                    tbNumberOfCopies = { Value = details.NumCopies }
                };
                // The dialog outcome maps to the shared globals exactly as for the request: OK
                // reads the controls, Cancel stores -1, and anything else falls back to mode 0
                // with one copy.
                DialogResult dialogResult = promptPrintLang.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    _report_lang = promptPrintLang.cb_report.Value.ToString();
                    int.TryParse(Convert.ToString(promptPrintLang.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (int)promptPrintLang.tbNumberOfCopies.Value;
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
                promptPrintLang.Dispose();
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int result1 = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out result1);
                    int result2 = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out result2);
                    string str = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    // _no is drawn lazily and shared across report rows. In mode 0 it is the
                    // grid's BilagsNr; in modes 1 to 3 it comes from the "Rekvisition"/"Køb"
                    // series the first time a row needs it.
                    int _no = 0;
                    int documentType = details.DocumentType;
                    DBReports dbReports = new DBReports();
                    DataTable dt = new DataTable();
                    bool flag1 = false;
                    bool flag2 = false;
                    bool flag3 = false;
                    string to = string.Empty;
                    bool flag4;
                    try
                    {
                        // The requisition-specific address takes priority over the default one;
                        // with both empty, the empty string fails validation, and modes 2 and 3
                        // then show the invalid-address message.
                        if (!string.IsNullOrEmpty(tbx_email_p_requisition.Text))
                            to = tbx_email_p_requisition.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                            to = tbx_email_p_default.Text;
                        flag4 = GlobalFunctionsFunc.IsValidEmailAdresse(to);
                    }
                    catch
                    {
                        flag4 = false;
                    }
                    try
                    {
                        // Each row returned for the requisition report produces one print or PDF
                        // pass; flag1 and flag2 are cleared per row, so the final message reflects
                        // the last row.
                        dt = dbReports.GetSystemFileReportToPrint(documentType, details.ReportType, details.ReportGroup);
                        for (int index = 0; index < dt.Rows.Count; ++index)
                        {
                            report_classes reportClasses = new report_classes(details, false, false);
                            flag1 = false;
                            flag2 = false;
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (_no <= 0)
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        _no = result2;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        _no = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
                                }
                                // Success from PrintPurchOrderFlow is required before a flag is
                                // set; in mode 1 the same number is then used to store a PDF copy
                                // whose exceptions are discarded.
                                if (reportClasses.PrintPurchOrderFlow(details, result1, _no, (int)dt.Rows[index]["Numcopies"], _report_lang, "Rekvisition", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        flag3 = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        flag2 = true;
                                        try
                                        {
                                            FastReport.Report report = reportClasses.Build_KrePurchDoc(details, result1, _no, 1, _report_lang, "Rekvisition", "PurchRequisition");
                                            if (report != null)
                                            {
                                                reportClasses.ReportToDatabaseOrderDoc(report, _no.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", to, 0, string.Empty, 21, str, result1, false, DocHistoryDocTypes.KreditorOrderRequisition, result2.ToString());
                                                report.Dispose();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {
                                if (flag4)
                                {
                                    if (_no <= 0)
                                        _no = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
                                    int num = 0;
                                    try
                                    {
                                        // The PDF is always built with one copy. flag1 is set only
                                        // after both building and storing finish without an
                                        // exception and with a non-null report.
                                        FastReport.Report report = reportClasses.Build_KrePurchDoc(details, result1, _no, 1, _report_lang, "Rekvisition", "PurchRequisition");
                                        if (report != null)
                                        {
                                            num = reportClasses.ReportToDatabaseOrderDoc(report, _no.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", to, 0, string.Empty, 21, str, result1, true, DocHistoryDocTypes.KreditorOrderRequisition, result2.ToString());
                                            report.Dispose();
                                            flag1 = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Fejl ved dannelse af PDF [ Fejl: " + ex.Message + " ]", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    if (GlobalVar.PrintOutputTo == 2)
                                    {
                                    }
                                    else if (GlobalVar.PrintOutputTo == 3 && flag1)
                                    {
                                        // The subject and attachment key use BilagsNr followed by
                                        // the requisition number, for example "Rekvisition:
                                        // 1045-78 - " followed by the creditor number and name,
                                        // with attachment key "1045-78".
                                        string SUBJECT = "Rekvisition: " + result2.ToString() + "-" + _no.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                        string TOstr = to;
                                        string BECnoneList = string.Empty;
                                        string AttachmentFromV3 = result2.ToString() + "-" + _no.ToString();
                                        string MailType = "Rekvisition";
                                        Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(SUBJECT, TOstr, BECnoneList, AttachmentFromV3, MailType, num);
                                    }
                                }
                                else
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                    // The same order applies: PDF first, then printer, then mode 0, then failure.
                    // Only the first two return true.
                    if (flag1)
                    {
                        MessageBox.Show("Rekvisition " + result2.ToString() + "-" + _no.ToString() + " er gemt som PDF Rekvisition!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else if (flag2)
                    {
                        MessageBox.Show("Rekvisition " + result2.ToString() + "-" + _no.ToString() + " er udskrevet til printer!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else if (flag3)
                    {
                        MessageBox.Show("Rekvisition " + result2.ToString() + "-" + _no.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = false;
                    }
                    else
                    {
                        MessageBox.Show("Rekvisition " + result2.ToString() + "-" + _no.ToString() + " kunne ikke udskrives!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// The third variant of the same path. It uses the report key "PurchDeliverynote", the
        /// address field tbx_email_p_delivery_note, the "Følgeseddel" number series, the document
        /// history type KreditorOrderDeliverynote and the numeric argument 22 when storing. The
        /// return value follows the same rules as the other two.
        /// </summary>
        private bool change_orderstatus_folgeseddel()
        {
            bool flag = false;
            if (gridBilag.ActiveRow != null)
            {
                string _report_lang = "dk";
                ReportDetail details = new ReportDetail(null, "PurchDeliverynote", 6, null, 8, _report_lang);
                PromptPrint_lang promptPrintLang = new PromptPrint_lang(false, true, "PurchDeliverynote", "Følgeseddel", "System")
                {
                    tbNumberOfCopies = { Value = details.NumCopies }
                };
                // OK copies the language, mode and copies into the globals, Cancel stores -1 and
                // ends the method, and other results default to mode 0 with one copy.
                DialogResult dialogResult = promptPrintLang.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    _report_lang = promptPrintLang.cb_report.Value.ToString();
                    int.TryParse(Convert.ToString(promptPrintLang.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (int)promptPrintLang.tbNumberOfCopies.Value;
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
                promptPrintLang.Dispose();
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int result1 = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out result1);
                    int result2 = 0;
                    int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out result2);
                    string str = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    // Starts at 0 so the first report row assigns it: the grid's BilagsNr in mode
                    // 0, or a number from the "Følgeseddel"/"Køb" series in the other modes.
                    int _no = 0;
                    int documentType = details.DocumentType;
                    DBReports dbReports = new DBReports();
                    DataTable dt = new DataTable();
                    bool flag1 = false;
                    bool flag2 = false;
                    bool flag3 = false;
                    string to = string.Empty;
                    bool flag4;
                    try
                    {
                        // The delivery-note address is preferred over the default address, and an
                        // exception during validation is treated as an invalid address.
                        if (!string.IsNullOrEmpty(tbx_email_p_delivery_note.Text))
                            to = tbx_email_p_delivery_note.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                            to = tbx_email_p_default.Text;
                        flag4 = GlobalFunctionsFunc.IsValidEmailAdresse(to);
                    }
                    catch
                    {
                        flag4 = false;
                    }
                    try
                    {
                        dt = dbReports.GetSystemFileReportToPrint(documentType, details.ReportType, details.ReportGroup);
                        for (int index = 0; index < dt.Rows.Count; ++index)
                        {
                            report_classes reportClasses = new report_classes(details, false, false);
                            flag1 = false;
                            flag2 = false;
                            // Modes 0 and 1 print through PrintPurchOrderFlow with this row's
                            // Numcopies, modes 2 and 3 build a PDF, and any other mode leaves all
                            // flags false.
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                if (_no <= 0)
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        _no = result2;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        _no = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
                                }
                                if (reportClasses.PrintPurchOrderFlow(details, result1, _no, (int)dt.Rows[index]["Numcopies"], _report_lang, "Følgeseddel", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        flag3 = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        flag2 = true;
                                        try
                                        {
                                            FastReport.Report report = reportClasses.Build_KrePurchDoc(details, result1, _no, 1, _report_lang, "Følgeseddel", "PurchDeliverynote");
                                            if (report != null)
                                            {
                                                reportClasses.ReportToDatabaseOrderDoc(report, _no.ToString(), "PurchDeliverynote", "Følgeseddel", 1, "pdf", to, 0, string.Empty, 22, str, result1, false, DocHistoryDocTypes.KreditorOrderDeliverynote, result2.ToString());
                                                report.Dispose();
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {
                                if (flag4)
                                {
                                    if (_no <= 0)
                                        _no = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
                                    int num = 0;
                                    try
                                    {
                                        // A single-copy PDF is built with the drawn number, and
                                        // its stored reference is kept in num for the mail step in
                                        // mode 3.
                                        FastReport.Report report = reportClasses.Build_KrePurchDoc(details, result1, _no, 1, _report_lang, "Følgeseddel", "PurchDeliverynote");
                                        if (report != null)
                                        {
                                            num = reportClasses.ReportToDatabaseOrderDoc(report, _no.ToString(), "PurchDeliverynote", "Følgeseddel", 1, "pdf", to, 0, string.Empty, 22, str, result1, true, DocHistoryDocTypes.KreditorOrderDeliverynote, result2.ToString());
                                            report.Dispose();
                                            flag1 = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Fejl ved dannelse af PDF [ Fejl: " + ex.Message + " ]", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    if (GlobalVar.PrintOutputTo == 2)
                                    {
                                    }
                                    else if (GlobalVar.PrintOutputTo == 3 && flag1)
                                    {
                                        // The subject and attachment key follow the same pattern
                                        // as the other documents, with BilagsNr and the
                                        // delivery-note number joined by a hyphen.
                                        string SUBJECT = "Følgeseddel: " + result2.ToString() + "-" + _no.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                        string TOstr = to;
                                        string BECnoneList = string.Empty;
                                        string AttachmentFromV3 = result2.ToString() + "-" + _no.ToString();
                                        string MailType = "Følgeseddel";
                                        Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(SUBJECT, TOstr, BECnoneList, AttachmentFromV3, MailType, num);
                                    }
                                }
                                else
                                    MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches failures from the report lookup or the loop. The summary below
                        // still runs and reports whatever the flags show.
                        MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                    // A stored PDF takes priority over printer output, which takes priority over
                    // mode 0 output. Mode 0 returns false and is reported as a draft.
                    if (flag1)
                    {
                        MessageBox.Show("Følgeseddel " + result2.ToString() + "-" + _no.ToString() + " er lavet som PDF følgeseddel!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else if (flag2)
                    {
                        MessageBox.Show("Følgeseddel " + result2.ToString() + "-" + _no.ToString() + " er udskrevet til printer!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else if (flag3)
                    {
                        MessageBox.Show("Følgeseddel " + result2.ToString() + "-" + _no.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = false;
                    }
                    else
                    {
                        MessageBox.Show("Følgeseddel " + result2.ToString() + "-" + _no.ToString() + " kunne ikke udskrives!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Does no work and always returns true, so any caller that branches on its result always
        /// takes the success path.
        /// </summary>
        private bool change_orderstatus_FakUdlaes()
        {
            bool flag1 = true;
            return flag1;
        }
    }
}
