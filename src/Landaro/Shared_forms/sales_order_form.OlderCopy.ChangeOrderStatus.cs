/*
 * Drives the print and status actions of a sales-order form: printing a delivery note, printing a
 * draft invoice, printing a pick list, moving the order header between status stages, and
 * refreshing the documents icon on the ribbon. The print methods follow one path: read ids from
 * the active GridOrders row, show a print dialog, store the chosen output target and copy count in
 * GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, then hand the work to ReportsSales, mostly
 * once per row returned by DBReports.GetSystemFileReportToPrint. Each status method writes the
 * same status fields into the current row of _ds_head and into _head_list[0], then calls
 * SaveHeader and SetInventoryLineStatus on the connection it is given. The print methods return a
 * bool that the caller can use to tell whether anything was produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using FastReport;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.MailService;

using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using ToolLib;
using FileFormat = Infragistics.Documents.Excel.FileFormat;
using workbook = Infragistics.Documents.Excel.Workbook;
using worksheet = Infragistics.Documents.Excel.Worksheet;
using saveflags = Infragistics.Documents.Excel.SaveFlags;

using System.Data.SqlClient;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Formatting = System.Xml.Formatting;



namespace Landaro.Shared_forms
{
    public partial class sales_order_form
    {

        #region PrintOrderOrder Utilities

        /// <summary>
        /// Returns true only when at least one report row printed to screen or printer, or was
        /// stored for e-mail. It returns false when there is no active row, when the dialog is
        /// cancelled, when every pass fails, or when an exception reaches the outer catch.
        /// </summary>
        private bool PrintOrderStatusDeleveryNote()
        {
            bool printed = false;

            try
            {
                if (GridOrders.ActiveRow != null)
                {
                    // reportEnd is the layout suffix used in the file name. It starts as "dk", may
                    // be replaced by the suffix of the debtor's layout, and is finally replaced by
                    // the report the user picks in the dialog.
                    string reportEnd = "dk";
                    
                    var reportDetail = ReportDetail.GetReportDetail(null, "OrdreFolgeseddel", 6, null, 3, reportEnd);

                    var debPara = new debitor_settings(cbFakKundeNr.Text); 

                    string rapportName = "";
                    // When the debtor has no layout of its own, the default delivery-note file
                    // name with the "dk" suffix is used.
                    if (debPara.report_invoice == "")
                    {
                        rapportName = "OrdreFolgeseddel_" + "dk" + ".frx";
                    }
                    else
                    {
                        rapportName = debPara.report_invoice;
                    }
                    // The suffix comes from whichever name was chosen, so a layout set on the
                    // debtor decides the language of the delivery note.
                    reportEnd = get_filename_suffix(rapportName);

                    // A debtor layout that belongs to another report family keeps only its suffix
                    // and is rebuilt as a delivery-note name. For example, if the suffix is "en",
                    // rapportName becomes "OrdreFolgeseddel_en.frx".
                    if (!rapportName.StartsWith("OrdreFolgeseddel"))
                    {
                        rapportName = "OrdreFolgeseddel_" + reportEnd + ".frx";
                    }
                    
                    string fileName = rapport_file_exits(rapportName, "OrdreFolgeseddel");

                    // When the result of rapport_file_exits differs from the suffix, the user is
                    // told that the debtor's layout has no delivery-note version, and the suffix
                    // falls back to "dk".
                    if (reportEnd != fileName)
                    {
                        LandaroMessageBox.Show("Rapportlayout opsat på debitor, findes ikke som [Følgeseddel] rapportlayout!" + "\n" + "Rapportlayout _dk forvælges.", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        reportEnd = "dk";
                    }
                    
                    // The dialog opens with the resolved file name, and its copy count starts at
                    // the NumCopies of the report detail.
                    PromptPrint_lang PrintDialog = new PromptPrint_lang(true, true, "OrdreFolgeseddel_" + reportEnd + ".frx", "Følgeseddel", "System");

                    PrintDialog.tbNumberOfCopies.Value = reportDetail.NumCopies; 

                    DialogResult dr = PrintDialog.ShowDialog();

                    // There are three outcomes. OK takes the user's report, output target and
                    // copies. Cancel stores -1 in both globals, and the check below then skips all
                    // printing. Any other result means output to screen (0) with one copy.
                    if (dr == DialogResult.OK)
                    {
                        reportEnd = PrintDialog.cb_report.Value.ToString();
                        GlobalVar.PrintOutputTo = PrintDialog.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)PrintDialog.tbNumberOfCopies.Value;
                    }
                    else if(dr == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }

                    // The dialog is disposed only after every value has been read from its
                    // controls.
                    PrintDialog.Dispose();

                    // -1 is the value that Cancel sets, so only a cancelled dialog ends the method
                    // here, with printed still false.
                    if(GlobalVar.PrintOutputTo > -1)
                    {
                        int from = 0;
                        // TryParse leaves 0 in from and serie when a cell holds no number, so a
                        // blank cell does not throw here.
                        int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out from);

                        int serie = 0;
                        int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out serie);

                        string kundenr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        // nummer holds the delivery-note number. It stays 0 until the first pass
                        // assigns it, and later passes reuse it so all rows share one number.
                        int nummer = 0;
                        int ReportDocType = reportDetail.DocumentType;

                        DBReports dbRep = new DBReports();
                        System.Data.DataTable dtRep = new System.Data.DataTable();
                        bool print2Email = false;
                        bool print2Printer = false;
                        bool print2Screen = false;          
                        string emailto = "";

                        bool exemailadr = false;

                        try
                        {
                            // The delivery-note address takes precedence over the default address.
                            // If both are empty, emailto stays empty and the validity check below
                            // decides.
                            if (!string.IsNullOrEmpty(tbx_email_s_delivery_note.Text))
                            {
                                emailto = tbx_email_s_delivery_note.Text;
                            }
                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                            {
                                emailto = tbx_email_s_default.Text;
                            }

                            // exemailadr matters only for outputs 2 and 3. Screen and printer
                            // output go ahead even without a valid address.
                            if (GlobalFunctionsFunc.IsValidEmailAdresse(emailto))
                            {
                                exemailadr = true;
                            }
                            else
                            {
                                exemailadr = false;
                            }
                        }
                        catch
                        {
                            exemailadr = false;
                        }

                        try
                        {
                            // There is one pass per report row. If the query returns no rows, no
                            // flag is set and the summary below reports that the note could not be
                            // printed.
                            dtRep = dbRep.GetSystemFileReportToPrint(ReportDocType, reportDetail.ReportType, reportDetail.ReportGroup);

                            for (int i = 0; i < dtRep.Rows.Count; i++)
                            {
                                // Fresh report helpers are created for every pass, so nothing
                                // carries over from one row's build to the next.
                                ReportsSales repBil = new ReportsSales(reportDetail, false, false);
                                ReportFunctions repFunc = new ReportFunctions(reportDetail, false, false);

                                // The printer, e-mail and screen flags are kept across passes, so
                                // a success from any row counts in the summary message.

                                if (GlobalVar.PrintOutputTo < 2)
                                {
                                    // The number is chosen only once. Screen output (0) reuses the
                                    // order's BilagsNr, which is why the screen message calls the
                                    // result a draft. Printer output (1) draws the next number
                                    // from the "følgeseddel" series, so a printer run uses up a
                                    // series number.
                                    if (nummer <= 0)
                                    {
                                        if (GlobalVar.PrintOutputTo == 0)
                                        {
                                            nummer = serie;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1)
                                        {
                                            nummer = BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");
                                        }
                                    }

                                    // Each row prints its own Numcopies count, not the copy count
                                    // chosen in the dialog. Only a true result from
                                    // PrintSalgsBilagFlow counts as success.
                                    if (repBil.PrintSalgsBilagFlow(reportDetail, from, nummer, (int)dtRep.Rows[i]["Numcopies"], reportEnd, "Følgeseddel", true))
                                    {
                                        if (GlobalVar.PrintOutputTo == 0)
                                        {
                                            print2Screen = true;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1)
                                        {
                                            print2Printer = true;

                                            try
                                            {
                                                // After a successful printer run, a one-copy PDF of
                                                // the same note is built and stored through
                                                // ReportToDatabaseOrderDoc. Any failure here is only
                                                // logged, so the printer success still stands.
                                                Report debReport = repBil.Build_DebOrdreDoc(reportDetail, from, nummer, 1, reportEnd, "Følgeseddel", "OrdreFolgeseddel");
                                                if (debReport != null)
                                                {
                                                    repFunc.ReportToDatabaseOrderDoc(debReport, nummer.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", emailto, 0, "", 22, kundenr, from, false, DocHistoryDocTypes.Electronic, serie.ToString());
                                                    debReport.Dispose();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                            }
                                        }
                                    }
                                }
                                else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                                {
                                    // With an invalid or empty address, the message appears once
                                    // for each report row and nothing is stored.
                                    if (exemailadr)
                                    {
                                        if (nummer <= 0)
                                        {
                                            // The e-mail outputs always draw a series number and
                                            // never use BilagsNr, even for the first row.
                                            nummer = BookingFuncs.NummerSerie_Next_No("følgeseddel", "Salg");
                                        }
                                        
                                        try
                                        {
                                            Report salesOrder = repBil.Build_DebOrdreDoc(reportDetail, from, nummer, 1, reportEnd, "Følgeseddel", "OrdreFolgeseddel");

                                            if (salesOrder != null)
                                            {
                                                int id;
                                                try
                                                {
                                                    // The id returned by storing the PDF is the only
                                                    // handle used afterwards, both to look up the stored
                                                    // file and to attach it to the Outlook mail.
                                                    id = repFunc.ReportToDatabaseOrderDoc(salesOrder, nummer.ToString(), "OrdreFolgeseddel", "Følgeseddel", 1, "pdf", emailto, 0, "", 22, kundenr, from, true, DocHistoryDocTypes.Electronic, serie.ToString());
                                                }
                                                finally
                                                {
                                                    // The report is disposed once it has been stored,
                                                    // or storing failed, because only the stored id is
                                                    // used from here on.
                                                    salesOrder.Dispose();
                                                }

                                                // The e-mail flag is set as soon as the PDF is
                                                // stored. A later failure to queue or open the mail
                                                // is only logged, and the note still counts as
                                                // saved.
                                                print2Email = true;

                                                try
                                                {
                                                    // Output 2 queues the stored file through the mail
                                                    // service, and only when LicenseUtils.MailService is
                                                    // true. Without that license nothing is sent, but
                                                    // the pass still counts as saved. Output 3 opens an
                                                    // Outlook mail instead.
                                                    if (GlobalVar.PrintOutputTo == 2)
                                                    {
                                                        if (LicenseUtils.MailService)
                                                        {
                                                            System.Data.DataTable dt = LandaroDataFunc.get_reportfile_on_id(id);
                                                            if (dt.Rows.Count > 0)
                                                            {
                                                                mail_service_functions.Create_mail_to_queue(dt.Rows[0], "Salgsordre");
                                                            }
                                                        }
                                                    }
                                                    else if (GlobalVar.PrintOutputTo == 3)
                                                    {
                                                        // The subject is built from the series, number,
                                                        // customer number and name. For example, serie 1045,
                                                        // nummer 17, customer "2001" and name "X" give
                                                        // "Følgeseddel: 1045-17 - 2001 X".
                                                        string toEmail = "Følgeseddel: " + serie + "-" + nummer + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                        string toContact = emailto;
                                                        string toRegarding = "";
                                                        string toMsg = serie.ToString() + "-" + nummer.ToString();
                                                        string docGroup = "folgeseddel";
                                                        mail_service_functions.Create_mail_to_Outlook(toEmail, toContact, toRegarding, toMsg, docGroup, id);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#OrdreFolgeseddel)", ex, "");
                                        }
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("Den indtastet email-adr i " + '"' + "PDF Email" + '"' + " er ikke gyldig!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception from the report query or the loop ends the remaining
                            // passes. Flags already set by earlier passes still decide the summary
                            // below.
                            LandaroMessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }

                        // Only one summary is shown, chosen in the order e-mail, printer, screen.
                        // printed follows that summary.
                        if (print2Email)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + serie.ToString() + "-" + nummer.ToString() + " er gemt som PDF tilbud!", "Følgeseddel nr. " + nummer.ToString(), "Nr." + nummer.ToString(), new Size(300, 200));
                            printed =  true;
                        }
                        else if (print2Printer)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + serie.ToString() + "-" + nummer.ToString() + " er udskrevet til printer!", "Følgeseddel nr. " + nummer.ToString(), "Nr." + nummer.ToString(), new Size(300, 200));
                            printed = true;
                        }
                        else if (print2Screen)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + serie.ToString() + "-" + nummer.ToString() + " er udskrevet til skærm!" + "\n" + "Bemærk: Udskrevet som kladde", "Følgeseddel nr. " + nummer.ToString(), "Nr." + nummer.ToString(), new Size(300, 200));
                            printed = true;
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + serie.ToString() + "-" + nummer.ToString() + " kunne ikke udskrives!", "Følgeseddel nr. " + nummer.ToString(), "Nr." + nummer.ToString(), new Size(300, 200));
                            printed = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // An exception outside the inner handlers, for example from the settings lookup or
                // the dialog, ends the method with false and shows no message.
                printed = false;
            }

            return printed;
        }

        #endregion

        #region OrderStatusInvoice

        /// <summary>
        /// Saves the invoice date, payment terms and due date on the header, then prints the order
        /// as a draft invoice. Returns true only after the save and every report pass finish. It
        /// returns false when there is no active row, when the payment terms fail the check, when
        /// either dialog is not confirmed, or when the save or print throws.
        /// </summary>
        private bool PrintOrderStatusInvoice()
        {
            bool printed = false;

            if (GridOrders.ActiveRow != null)
            {
                RemoveTmpLine(true);

                int from = 0;
                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out from);

                string edtString = "";  

                try
                { 
                    edtString = SystemEnums.GetEnumFromDescription<OrdreStatus>(_head_list[0].OrdreStatus).ToString();
                }
                catch
                {
                }

                // The main tab is moved to index 1 before the dialogs open, unless it is already
                // selected.
                if (mcTabMain.SelectedTab.Index != 1)
                {
                    mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                    mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                }

                this.Tag = Landaro.Utilities.tools.UnikFormStamp().ToString(); 

                DBReports dbRep = new DBReports();
                System.Data.DataTable dtRep = new System.Data.DataTable();

                bool saveit = false;

                try
                { 
                    // If no payment term is selected, SelectedRow is null and the lookup throws.
                    // The catch then treats that the same as terms that fail the check.
                    saveit = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                }
                catch
                {
                    saveit = false;
                }

                // Invalid payment terms bring up a message and nothing is saved or printed.
                if (!saveit)
                {
                    LandaroMessageBox.Show("Den valgte betalingsbetingelse virker ikke!" + "\n" + "Vælg en anden og prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    printed = false;
                    return printed;
                }

                PromptPrint PrintDialog = new PromptPrint();
                try
                {
                // E-mail, PDF and web are removed from the output list, so this draft can only go
                // to the targets that remain.
                var removeList = new List<RepOutputType>();
                removeList.Add(RepOutputType.Email);
                removeList.Add(RepOutputType.Pdf);
                removeList.Add(RepOutputType.Web);

                PrintDialog.RemoveFromList = removeList;

                PrintDialog.tbNumberOfCopies.Value = 1;

                DialogResult dr = PrintDialog.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = PrintDialog.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)PrintDialog.tbNumberOfCopies.Value;
                    
                    // Without debtor-specific settings, the layout defaults to
                    // "DebitorFakKre_dk.frx" and the number series defaults to "Faktura".
                    var debPara = new debitor_settings(cbFakKundeNr.Text);

                    string rapport = "";
                    if (debPara.report_invoice == "")
                    {
                        rapport = "DebitorFakKre_dk.frx";
                    }
                    else
                    {
                        rapport = debPara.report_invoice;
                    }

                    string numberserie = "";
                    if (debPara.number_serie_invoice == "")
                    {
                        numberserie = "Faktura";
                    }
                    else
                    {
                        numberserie = debPara.number_serie_invoice;
                    }
                    
                    FakPrompt dialog = new FakPrompt(rapport, numberserie);
                    try
                    {
                    // The prompt opens with the global work date, and with a due date computed
                    // from the form's payment term and that work date.
                    dialog.cbBilagsDato.Value = GlobalVar.WorkDate;
                    dialog.cbForfald.Value = Landaro.Functions.GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);
                    
                    // The form-level _TermsOfPayment field is replaced with the terms sorted by
                    // Tekst and bound to the prompt, which preselects the form's current term.
                    _TermsOfPayment = Landaro.Functions.InMemoryLists.TermsOfPayment().OrderBy(ob => ob.Tekst).ToList();
                    dialog.cbBetaling.DataSource = _TermsOfPayment;
                    dialog.cbBetaling.DisplayMember = "Tekst";
                    dialog.cbBetaling.ValueMember = "Nr";
                    dialog.cbBetaling.Value = cbBetaling.Value;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {    
                            // The prompt's values are copied back. The due date is then recomputed
                            // from the chosen voucher date, not from the work date. If that date
                            // text does not parse, the catch below shows the update error and
                            // printed stays false.
                            cbBilagsDato.Value = dialog.cbBilagsDato.Value;
                            cbBetaling.Value = dialog.cbBetaling.Value;
                            cbForfald.Value = Landaro.Functions.GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
                             
                            // The header is saved before any printing, so it stays saved even if
                            // the print passes fail afterwards.
                            DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                            string reportEnd = "dk";
                            
                            var reportDetail = ReportDetail.GetReportDetail(null, "DebitorFakKre", 4, null, 1, reportEnd);

                            dtRep = dbRep.GetSystemFileReportToPrint(reportDetail.DocumentType, reportDetail.ReportType, reportDetail.ReportGroup);

                            for (int i = 0; i < dtRep.Rows.Count; i++)
                            {
                                OrdreStatus orderStatus = OrdreStatus.Dummie;

                                try
                                {
                                    // The status is read again on each pass. If the stored text
                                    // matches no OrdreStatus description, the error is logged and
                                    // OrdreStatus.Dummie is passed on.
                                    orderStatus = SystemEnums.GetEnumFromDescription<OrdreStatus>(_head_list[0].OrdreStatus);
                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                }
                                
                                // The report suffix comes from the prompt's report choice and is
                                // the same on every pass.
                                reportEnd = dialog.cb_report.Value.ToString();

                                ReportsSales repBil = new ReportsSales(reportDetail, false, false);
                                // The draft is printed with 1 as its copy argument. The copy count
                                // from the first dialog is stored only in GlobalVar.PrintCopies.
                                repBil.PrintOrdreBilagKladde(reportDetail, from, 1, reportEnd, orderStatus);                         
                            }

                            printed = true;
                        }
                        catch
                        {
                            LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            printed = false;
                        }
                    }
                    }
                    finally
                    {
                        // The prompt is disposed in a finally block, so it is released on every
                        // exit, including when it is not confirmed.
                        dialog.Dispose();
                    }
                }
                }
                finally
                {
                    // The print dialog is disposed in a finally block as well, so it is released
                    // however this block exits.
                    PrintDialog.Dispose();
                }
            }

            return printed;
        }
        #endregion

        #region OrderStatusUpdate
        /// <summary>
        /// Sets the order back to status 0: the invoice flag is cleared, the status text becomes
        /// the description of OrdreStatus value 0, and the id becomes 0. Unlike the other status
        /// methods, it does not rebuild _head_list, so the list keeps the object edited here.
        /// </summary>
        private void ChangeOrderStatusCreated(db_conn conn)
        {
            // The binding source's current item must be a DataRowView; otherwise the cast throws.
            // Its row is looked up in the table to get the index used for the writes below.
            DataRow dr = ((DataRowView)_bs_head.Current).Row;
            int i = _ds_head.Tables[this._head_table_name].Rows.IndexOf(dr);

            // FakUdlaest is stored as 0 or 1 in the table and as a bool in _head_list. Only the
            // invoice status sets it.
            _ds_head.Tables[this._head_table_name].Rows[i]["FakUdlaest"] = 0;
            // The stored status text and the in-memory list both get the description of value 0.
            _ds_head.Tables[this._head_table_name].Rows[i]["OrdreStatus"] = SystemEnums.GetDescription((OrdreStatus)0);
            _ds_head.Tables[this._head_table_name].Rows[i]["OrdreStatus_id"] = 0;

            _head_list[0].FakUdlaest = false;
            _head_list[0].OrdreStatus = SystemEnums.GetDescription((OrdreStatus)0);
            _head_list[0].OrdreStatus_id = 0;
            
            LblStatus.Text = _head_list[0].OrdreStatus;

            // The header is saved before the inventory lines are updated, and both use the
            // caller's connection. The last argument repeats the status id.
            SaveHeader(conn, 0);
            SetInventoryLineStatus(Inven_trans_line_status.Created, sale_purch_line_action.None, 0, conn); 
        }

        /// <summary>
        /// Moves the order to the offer status with id 1, clears the invoice flag, saves the header
        /// and marks the inventory lines as Offer.
        /// </summary>
        private void ChangeOrderStatusOffer(db_conn conn)
        {
            DataRow dr = ((DataRowView)_bs_head.Current).Row;
            int i = _ds_head.Tables[this._head_table_name].Rows.IndexOf(dr);

            _ds_head.Tables[this._head_table_name].Rows[i]["FakUdlaest"] = 0;
            _ds_head.Tables[this._head_table_name].Rows[i]["OrdreStatus"] = SystemEnums.GetDescription(OrdreStatus.Offer);
            _ds_head.Tables[this._head_table_name].Rows[i]["OrdreStatus_id"] = 1;

            _head_list[0].FakUdlaest = false;
            _head_list[0].OrdreStatus = SystemEnums.GetDescription(OrdreStatus.Offer);
            _head_list[0].OrdreStatus_id = 1;

            // The label is set from the edited list item before the list is rebuilt below. Both
            // give the same text because the table was updated first.
            LblStatus.Text = _head_list[0].OrdreStatus; 
            
            // _head_list is rebuilt from the table so that it matches the saved row. The objects
            // edited above are replaced by new ones.
            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[this._head_table_name]);

            SaveHeader(conn, 0);
            SetInventoryLineStatus(Inven_trans_line_status.Offer, sale_purch_line_action.None, 1, conn); 
        }

        /// <summary>
        /// Moves the order to the order status with id 2, using the same steps and order as the
        /// offer change.
        /// </summary>
        private void ChangeOrderStatusOrder(db_conn conn)
        {
            DataRow dr = ((DataRowView)_bs_head.Current).Row;
            int i = _ds_head.Tables[_head_table_name].Rows.IndexOf(dr);

            _ds_head.Tables[_head_table_name].Rows[i]["FakUdlaest"] = 0;
            _ds_head.Tables[_head_table_name].Rows[i]["OrdreStatus"] = SystemEnums.GetDescription(OrdreStatus.Order);
            _ds_head.Tables[_head_table_name].Rows[i]["OrdreStatus_id"] = 2;
            
            _head_list[0].FakUdlaest = false;
            _head_list[0].OrdreStatus = SystemEnums.GetDescription(OrdreStatus.Order);
            _head_list[0].OrdreStatus_id = 2;

            LblStatus.Text = _head_list[0].OrdreStatus;

            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

            SaveHeader(conn, 0);
            SetInventoryLineStatus(Inven_trans_line_status.Order, sale_purch_line_action.None, 2, conn); 
        }

        /// <summary>
        /// Moves the order to the delivery-note status with id 3, using the same steps and order as
        /// the offer change.
        /// </summary>
        private void ChangeOrderStatusDeleveryNote(db_conn conn)
        {
            DataRow dr = ((DataRowView)_bs_head.Current).Row;
            int i = _ds_head.Tables[_head_table_name].Rows.IndexOf(dr);

            _ds_head.Tables[_head_table_name].Rows[i]["FakUdlaest"] = 0;
            _ds_head.Tables[_head_table_name].Rows[i]["OrdreStatus"] = SystemEnums.GetDescription(OrdreStatus.DeleveryNote);
            _ds_head.Tables[_head_table_name].Rows[i]["OrdreStatus_id"] = 3;

            _head_list[0].FakUdlaest = false;
            _head_list[0].OrdreStatus = SystemEnums.GetDescription(OrdreStatus.DeleveryNote);
            _head_list[0].OrdreStatus_id = 3;

            LblStatus.Text = _head_list[0].OrdreStatus;

            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

            SaveHeader(conn, 0);
            SetInventoryLineStatus(Inven_trans_line_status.DeleveryNote, sale_purch_line_action.None, 3, conn); 
        }

        /// <summary>
        /// Moves the order to the invoice status with id 4. This is the only status change that
        /// sets FakUdlaest to 1 and true.
        /// </summary>
        private void ChangeOrderStatusInvoice(db_conn conn)
        {
            DataRow dr = ((DataRowView)_bs_head.Current).Row;
            int i = _ds_head.Tables[_head_table_name].Rows.IndexOf(dr); 
            
            _ds_head.Tables[_head_table_name].Rows[i]["FakUdlaest"] = 1;
            _ds_head.Tables[_head_table_name].Rows[i]["OrdreStatus"] = SystemEnums.GetDescription(OrdreStatus.Invoice);
            _ds_head.Tables[_head_table_name].Rows[i]["OrdreStatus_id"] = 4;

            _head_list[0].FakUdlaest = true;
            _head_list[0].OrdreStatus = SystemEnums.GetDescription(OrdreStatus.Invoice);
            _head_list[0].OrdreStatus_id = 4;

            LblStatus.Text = _head_list[0].OrdreStatus;

            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

            SaveHeader(conn, 0);
            SetInventoryLineStatus(Inven_trans_line_status.Invoice, sale_purch_line_action.None, 4, conn);  
        }
        #endregion

        #region Print Order pluk list
        /// <summary>
        /// Prints the pick list for the active order. Returns true when ReportsSales reports
        /// success, and also when the dialog is cancelled. It returns false when there is no active
        /// row, when output 2 or 3 is chosen (this path handles only 0 and 1), or when printing
        /// throws.
        /// </summary>
        private bool print_order_pluk_list()
        {
            bool printed = false;

            if (GridOrders.ActiveRow != null)
            {
                #region Prompts
                    
                string reportEnd = "dk";

                var reportDetail = ReportDetail.GetReportDetail(null, "OrdrePlukliste", 0, null, 0, reportEnd);

                // These defaults hold when the dialog is closed with a result other than OK or
                // Cancel: three levels, with both the detail list and the pick list printed to
                // screen.
                int numberoflevels = 3;
                bool printDetailList = false; 
                bool printPicklist = false;

                PromptPrint_picklist pp = new PromptPrint_picklist(false);
                pp.TbxNumberOfCopies.Value = reportDetail.NumCopies;

                // Without the ProductStatisticsGroups license, the dialog is locked to one level
                // and the detail list only, and the controls that would change this are disabled.
                if (LicenseUtils.ProductStatisticsGroups == false)
                {
                    pp.TbxNumbersOfLevels.Value = 1;
                    pp.CbxDetailList.CheckState = CheckState.Checked;
                    pp.CbxPickList.CheckState = CheckState.Unchecked;

                    pp.TbxNumbersOfLevels.Enabled = false;
                    pp.CbxPickList.Enabled = false;
                }    

                DialogResult dr = pp.ShowDialog();

                if (dr == DialogResult.OK)
                {
                    GlobalVar.PrintOutputTo = pp.CbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (int)pp.TbxNumberOfCopies.Value;
                    // If the levels box does not hold an integer, TryParse sets numberoflevels to
                    // 0, not to the default of 3.
                    int.TryParse(Convert.ToString(pp.TbxNumbersOfLevels.Value), out numberoflevels);
                    printDetailList = pp.CbxDetailList.Checked;
                    printPicklist = pp.CbxPickList.Checked;
                }
                else if(dr == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                    numberoflevels = 3;
                    printDetailList = false;
                    printPicklist = false;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                    numberoflevels = 3;
                    printDetailList = true;
                    printPicklist = true;
                }

                // The dialog is disposed only after all its values have been read.
                pp.Dispose();
                #endregion

                if(GlobalVar.PrintOutputTo > -1)
                {
                    int from = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out from);

                    int serie = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out serie);

                    var debNo = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    DBReports dbRep = new DBReports();
                    DataTable dtRep = new DataTable();

                    try
                    {
                            ReportsSales repSal = new ReportsSales(reportDetail, false, false);

                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                // The copy count chosen in the dialog goes straight to the pick
                                // list. Report rows from the database play no part in this path.
                                if (repSal.print_sales_order_pick_list(reportDetail, from, GlobalVar.PrintCopies, reportEnd, "Plukliste", true, numberoflevels, printDetailList, printPicklist, false))
                                {
                                    printed = true;
                                }
                            }
                    }
                    catch (Exception ex)
                    {
                        printed = false;
                        LandaroMessageBox.Show("Fejl i salgsordre plukliste udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                }
                else
                {
                    // A cancelled dialog counts as handled, so the caller receives true even
                    // though nothing was printed.
                    printed = true;
                }
            }

            return printed;
        }

        private bool print_order_pluk_list_old()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Updates the ribbon "documents" tool to show whether documents exist for the active
        /// order. The lookup uses the order's customer number and BilagsNr on a connection named
        /// after the form, and the connection is disposed when the method ends. Any error is shown
        /// as a message box.
        /// </summary>
        private void CheckContainDocument()
        {
            using (db_conn conn = new db_conn((this).Name))
            {
                try
                {
                    if (GridOrders.ActiveRow != null)
                    {
                        bool contains = false;
                        int numberDocs = 0;

                        //documents
                        contains = db_documents_func.document_exist(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da, ref numberDocs);
                        Landaro.Functions.RibbonMenu.Documents(ultraToolbarsManager1, "documents", contains, numberDocs, _image_documents_exits, _image_documents);
                    }
                    else
                    {
                        // With no active row, the tool falls back to the plain documents image.
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                    }
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show(ex.Message);
                }
            }
        }

    }
}
