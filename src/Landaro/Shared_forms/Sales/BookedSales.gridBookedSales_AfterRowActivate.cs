/*
 * Event handlers for the booked sales form, most of them reading cells of the active row in
 * gridBookedSales. Activating a booked row sets the window title, the booked-by login, the
 * pay-from-point-of-sale caption, the work order button, the form field WorkOrderNo and the
 * documents ribbon state. One button rebuilds the e-invoice document through OIOFacade and may
 * pass it on through IDSolution. Another stores a resent PDF invoice, can queue it for mail and
 * then updates the printed and PDF flags. The remaining handlers fill the batch and serial number
 * controls for an item line, set up printing, block Delete on the grid and lay out the dropdowns
 * and the serial grid.
 */
#region

using Landaro.DAL;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.ThirdParty.IDSolution;
using Landaro.Utilities;
using static Landaro.Utilities.AutoBookEntities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities.EF;
using Landaro.Reports;
using System.Drawing;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

#endregion

namespace Landaro.Shared_forms.Sales
{
    public partial class BookedSales : Form
    {
        #region Events

        /// <summary>
        /// Runs each time a booked sales row becomes active, so every control it sets shows the
        /// current row. Index -1 is rejected as well as a null row, so only a real data row is
        /// read.
        /// </summary>
        private void gridBookedSales_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
            {
                // id stays 0 when the cell is null or does not parse. Nothing below uses it.
                int id = 0;
                if (gridBookedSales.ActiveRow.Cells["id"].Value != null)
                    Int32.TryParse(gridBookedSales.ActiveRow.Cells["id"].Value.ToString(), out id);
                this.Text = "Bogførte salgsordrer:  ( " + gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString() + " )";

                // m_by holds the id of the user who booked the row. A null or non-numeric value
                // leaves _BookedBy at 0, and the lookup below then matches only a user row whose
                // id is 0.
                int _BookedBy = 0;
                Int32.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["m_by"].Value), out _BookedBy);
                // Looks the id up in the dt_appusers table. When no user matches, Tbx_BookBy is
                // not assigned and keeps the login shown for the previously active row.
                var rows = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new { Loginname = b.Field<string>("Loginname") }).ToList();
                var user = rows.FirstOrDefault();
                if (user != null)
                    Tbx_BookBy.Text = user.Loginname;

                // The connection is opened only for its data adapter, which the document lookup
                // below uses. It is disposed when the block ends.
                using (db_conn conn = new db_conn())
                {
                    bool paid_from_pos;
                    // A value that does not parse as a boolean counts as false, so the caption
                    // without the paid suffix is shown.
                    Boolean.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["paid_from_pos"].Value), out paid_from_pos);
                    if (paid_from_pos)
                    {
                        CbxAllowPaidFromPos.Text = "Kan betales fra Dallelix (Er betalt)";
                    }
                    else
                    {
                        CbxAllowPaidFromPos.Text = "Kan betales fra Dallelix";
                    }

                    int invoice_no;
                    // invoice_no is parsed but not used further down in this handler.
                    int.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["BilagsNr"].Value), out invoice_no);

                    // WorkOrderNo is form-level state that the work order button relies on. It is
                    // parsed from ProjNr and kept only when CreatedFrom is 1 and the number is
                    // positive. For example, ProjNr 512 with CreatedFrom 2 ends with WorkOrderNo 0
                    // and the button disabled.
                    int.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["ProjNr"].Value), out WorkOrderNo);
                    int CreatedFrom;
                    int.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["CreatedFrom"].Value), out CreatedFrom);
                    if (CreatedFrom == 1 && WorkOrderNo > 0)
                    {
                        BtnOpenWo.Enabled = true;
                    }
                    else
                    {
                        WorkOrderNo = 0;
                        BtnOpenWo.Enabled = false;
                    }

                    Boolean existG = false;
                    int backgroundcolor = 0;
                    // document_exist reports whether documents exist for the customer number and
                    // invoice number of the row, and it also returns a colour through
                    // backgroundcolor. Both values, with the two images, decide how the documents
                    // tool in the ribbon looks.
                    existG = db_documents_func.document_exist(gridBookedSales.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 7, gridBookedSales.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da, ref backgroundcolor);

                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", existG, backgroundcolor, _image_documents_exits, _image_documents);
                }
            }
        }

        /// <summary>
        /// Rebuilds the e-invoice for the active booked row. It needs the OIOInvoiceSale licence
        /// and at least one of the EAN number and EAN contact fields filled. If either condition
        /// fails, execution falls through to the message at the end.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.OIOInvoiceSale)
            {
                if (!string.IsNullOrEmpty(tbEAN.Text) || !string.IsNullOrEmpty(tbEankontakt.Text))
                {
                    if (LandaroMessageBox.Show("Ønsker du at genskabe E-faktura??", "www.vendor.example", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) ==
                        DialogResult.OK)
                    {
                        string ErrorText = "";
                        // Validate_EAN_faktura checks the EAN, contact, account, reference and
                        // address fields together and writes the reason for a failure into
                        // ErrorText. That text is shown in the else branch.
                        if (Validatecontent.Validate_EAN_faktura(tbEAN.Text, tbEankontakt.Text, tbEanFinKonto.Text, tbKundeRef.Text, eDebitorNr.Text, eNavn.Text,
                           eAdresse1.Text, ePostNr.Text, eBy.Text, Convert.ToString(cb_land.Value), tbBetaling.Text, true, ref ErrorText))
                        {
                            try
                            {
                                decimal InvoiceAmount;
                                InvoiceAmount = 0;
                                // This is the only null check on the active row in this handler.
                                // The FIK_ID and other cell reads below assume a row exists. Any
                                // exception they raise goes to the catch, which shows its message.
                                if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
                                    decimal.TryParse(gridBookedSales.ActiveRow.Cells["Ialt"].Value.ToString(), out InvoiceAmount);

                                // The document kind passed to CreateDocument is 4 and changes to 5
                                // only when Ialt is negative. For example, -250.00 gives 5, while
                                // 0 or a value that does not parse stays 4.
                                int CreditNote = 4;
                                if (InvoiceAmount < 0)
                                {
                                    CreditNote = 5;
                                }

                                int Norefund = 0;
                                // Convert.ToString turns a null FIK_ID into an empty string, so a
                                // missing value leaves Norefund at 0 instead of throwing.
                                if (Convert.ToString(gridBookedSales.ActiveRow.Cells["FIK_ID"].Value).StartsWith("+71"))
                                {
                                    Norefund = 1;
                                }

                                int invoice_number = 0;
                                Int32.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["Bilagsnr"].Value), out invoice_number);
                                int docType = 0;
                                Int32.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["BilagsType"].Value), out docType);
                                int newid = 0;
                                Int32.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["ID"].Value), out newid);
                                DateTime date;
                                DateTime.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["BilagsDato"].Value), out date);
                                // The report language defaults to "dk". It is replaced only when
                                // the row carries AutoBookSettings XML that deserialises into a
                                // BookSalesOrderList.
                                string ReportLanguage = "dk";
                                string AutoBookSettings = Convert.ToString(gridBookedSales.ActiveRow.Cells["AutoBookSettings"].Value);
                                if (!String.IsNullOrEmpty(AutoBookSettings))
                                {
                                    BookSalesOrderList ss = new BookSalesOrderList();
                                    ss = XmlTools.XMLToObject<BookSalesOrderList>(AutoBookSettings);
                                    if (ss != null)
                                    {
                                        ReportLanguage = ss.ReportLanguage;
                                    }
                                }

                                // The report detail is looked up by the row's BilagsType and the
                                // chosen language, and it is reused for the optional PDF.
                                ReportDetailData reportdetails = ReportDetail.GetReportDetail(null,
                                    "DebitorFakKre", docType, null, 1, ReportLanguage);
                                var reports1 = new ReportsSales(reportdetails, false, false);

                                string pdfFile = "";
                                // The PDF is rendered as Base64 only when the company setting asks
                                // for it. Otherwise an empty string goes to CreateDocument.
                                if (company_settings.idsolution_send_pdf)
                                    pdfFile = reports1.Report_PdfToBase64_Invoice(reportdetails, newid, false);

                                // The document reference joins the invoice number and the ticks of
                                // the voucher date. For example, invoice 1234 gives "1234_"
                                // followed by the ticks. If BilagsDato does not parse, date is the
                                // default DateTime, whose ticks are 0, giving "1234_0".
                                string p_invo_no = invoice_number + "_" + date.Ticks;

                                com.landaro.oio.implementations.OIOFacade oioObj = new com.landaro.oio.implementations.OIOFacade();
                                oioObj.CreateDocument(
                       CreditNote,
                       eBilagsNr.Text,
                       GlobalVar._CurrentUser, Norefund,
                       p_invo_no, pdfFile);

                                // The confirmation is shown before any IDSolution send, so a
                                // failure in the send still leaves the message visible. The catch
                                // below shows the message of any exception.
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "E-Faktura", "E-faktura er genskabt", "EFaktura", "BogførteSalg", new Size(300, 200));
                                // doc_scan_provider is split on commas and matched exactly.
                                // "Other,IDSolution" enables the send, but "Other, IDSolution"
                                // does not, because of the leading space.
                                List<string> e_accounts = company_settings.doc_scan_provider.Split(',').ToList();
                                if (company_settings.doc_scan_status && e_accounts.Contains("IDSolution"))
                                {
                                    if (company_settings.idsolution_send_invoice)
                                    {
                                        // The disk file connector's outbound configuration section
                                        // is loaded just before RunSendOIOUBL.
                                        oio_config.GetSectionOIOConfig("diskfileconnector", "outbound");
                                        IDSolutionFunctions.RunSendOIOUBL();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "E-Faktura", ex.Message, "EFaktura", "BogførteSalg", new Size(300, 200));
                            }
                            // Returns whether the rebuild succeeded or failed, so the EAN-required
                            // message at the end is shown only when the licence is missing or both
                            // EAN fields are empty.
                            return;
                        }
                        else
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "E-Faktura", ErrorText, "EFaktura", "BogførteSalg", new Size(300, 200));
                    }
                    // Reached when the confirmation is cancelled or after the validation error is
                    // shown. It likewise skips the closing message.
                    return;
                }
            }
            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "E-Faktura", "EAN Nummer og EAN Kontakt skal være udfyldt", "EFaktura", "BogførteSalg", new Size(300, 200));
        }

        /// <summary>
        /// Resends the invoice of the active row as a PDF to the address in tbPDFMailAdresse.
        /// Nothing happens without an active row, and nothing happens unless the user answers Yes.
        /// </summary>
        private void btn_pdf_faktura_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbPDFMailAdresse.Text))
            {
                if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
                {
                    int FakHvd_id = 0;
                    Int32.TryParse(gridBookedSales.ActiveRow.Cells["id"].Value.ToString(), out FakHvd_id);

                    if (LandaroMessageBox.Show("Ønsker du at gensende PDF-faktura??", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                        DialogResult.Yes)
                    {
                        try
                        {
                            // The customer's own invoice layout wins. An empty report_invoice
                            // falls back to DebitorFakKre_dk.frx.
                            debitor_settings setting_debitator = new debitor_settings(eDebitorNr.Text);
                            string faktura_filename = "";
                            if (setting_debitator.report_invoice == "")
                            {
                                faktura_filename = "DebitorFakKre_dk.frx";
                            }
                            else
                            {
                                faktura_filename = setting_debitator.report_invoice;
                            }
                            PromptPrint_booked_invoice dialog_print = new PromptPrint_booked_invoice(faktura_filename, false);
                            // Printer, Mail and Preview are removed from the dialog's output
                            // choices, leaving the user to pick a report layout for the stored
                            // PDF.
                            var _list_exclude_outputtypes = new List<RepOutputType>();
                            _list_exclude_outputtypes.Add(RepOutputType.Printer);
                            _list_exclude_outputtypes.Add(RepOutputType.Mail);
                            _list_exclude_outputtypes.Add(RepOutputType.Preview);
                            dialog_print.RemoveFromList = _list_exclude_outputtypes;
                            if (dialog_print.ShowDialog() == DialogResult.OK)
                            {
                                decimal InvoiceAmount = 0;
                                // Ialt is parsed as a decimal here. A value that does not parse
                                // leaves InvoiceAmount at 0.
                                if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
                                    decimal.TryParse(gridBookedSales.ActiveRow.Cells["Ialt"].Value.ToString(), out InvoiceAmount);

                                // Here the 4 or 5 worked out from the sign of Ialt is passed as
                                // the document type to GetReportDetail, and the language is always
                                // "dk".
                                int CreditNote = 4;
                                if (InvoiceAmount < 0)
                                {
                                    CreditNote = 5;
                                }

                                string ReportLanguage = "dk";
                                ReportDetailData reportdetails = ReportDetail.GetReportDetail(null, "DebitorFakKre",
                                    CreditNote, null, 1, ReportLanguage);
                                int out_i = 0;
                                Int32.TryParse(eBilagsNr.Text, out out_i);
                                var salesdetails = new SalesDocDetails(FakHvd_id);
                                
                                var reports = new ReportsSales(reportdetails, false, false);
                                using (db_conn conn = new db_conn())
                                {
                                    // Stores the rendered PDF against the invoice id, together
                                    // with the layout chosen in the dialog, the "gensendt" marker
                                    // and the mail address. It shares the connection opened above.
                                    reports.ReportToDatabase_invoice(reportdetails.ReportName, "Faktura",
                                        FakHvd_id, 0, reportdetails.FileInUse,
                                        dialog_print.cb_report.Value.ToString(), "pdf", "gensendt",
                                        tbPDFMailAdresse.Text, reportdetails.OtherLayoutToPDF, true, conn.da, conn.cn);

                                    // The mail queue step has its own catch. A failure there is
                                    // logged, and the flag updates below still run.
                                    try
                                    {
                                        if (LicenseUtils.MailService)
                                        {
                                            // Only the first row returned for the invoice id is
                                            // queued. With the MailService licence off, or with no
                                            // matching row, nothing is queued and no confirmation
                                            // is shown.
                                            DataTable dt = DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, conn.da);
                                            if (dt.Rows.Count > 0)
                                            {
                                                Landaro.MailService.mail_service_functions.Create_invoice_mail_to_queue(dt.Rows[0], tbPDFMailAdresse.Text, "Salgsordre");
                                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "PDF-Faktura", "PDF-faktura ligger klart til at blive sendt via LANDARO mailservice", "PDFFaktura", "BogførteSalg", new Size(300, 200));
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch",
                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)",
                                        ex, "");
                                    }
                                }

                                // These flags are written only when the print dialog was
                                // confirmed, as long as no exception occurred first.
                                DBSalgsbilag db = new DBSalgsbilag();
                                // The invoice is marked as not printed and as sent as PDF by
                                // email. The DBSalgsbilag instance is disposed right after.
                                db.Upd_FakHvd_IsPrinted(0, FakHvd_id);
                                db.Upd_FakHvd_PDFviaEmail(1, FakHvd_id);
                                db.Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "PDF-Faktura", ex.Message, "PDFFaktura", "BogførteSalg", new Size(300, 200));
                        }
                    }
                }
            }
            else
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "PDF-Faktura", "Email skal være udfyldt", "PDFFaktura", "BogførteSalg", new Size(300, 200));
        }

        /// <summary>
        /// Sets up printing of the grid with a bold centred title, a right-aligned footer holding
        /// the date and time of printing, landscape pages and all columns fitted into one page
        /// width.
        /// </summary>
        private void gridBookedSales_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            var sTitle = "Fakturajournal (Salg)";

            e.DefaultLogicalPageLayoutInfo.PageHeader = sTitle;
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;


            // The footer text is built when printing starts, so every page of one print shows the
            // same time.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + System.DateTime.Today.ToLongDateString() + " " + System.DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Repeats the landscape orientation and the one-page width fitting for the print preview.
        /// </summary>
        private void gridBookedSales_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Delete is marked as handled whenever a data row is active, which stops further
        /// processing of the key for the booked sales grid.
        /// </summary>
        private void gridBookedSales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (gridBookedSales.ActiveRow != null && gridBookedSales.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Hides every column of the salesperson dropdown and then shows only Name, captioned
        /// "Sælger", at visible position 1. This handler turns row selectors on, and clicking
        /// anywhere selects the whole single row.
        /// </summary>
        private void cb_SalesPerson_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var index = 0;

            cb_SalesPerson.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_SalesPerson.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_SalesPerson.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            var band = e.Layout.Bands[0];

            // Hiding all columns first means any column added later to the data source stays
            // hidden unless it is shown explicitly, as Name is below.
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            index++;
            band.Columns["Name"].Header.Caption = "Sælger";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = index;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern for the department dropdown: all columns hidden, then only name shown,
        /// sorted ascending and read-only.
        /// </summary>
        private void cbDepartments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var index = 0;

            cbDepartments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            cbDepartments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbDepartments.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            var band = e.Layout.Bands[0];

            // Besides hiding each column, the loop assigns it to GridFilter.@default.
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            index++;
            band.Columns["name"].Header.Caption = "Afdeling";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].Header.VisiblePosition = index;
            band.Columns["name"].SortIndicator = SortIndicator.Ascending; //Set as default
            band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["name"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            //Til clickcell skal vælges i stedet for row!
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same layout as the department dropdown, applied to the job type dropdown.
        /// </summary>
        private void CbTaskType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var index = 0;

            CbTaskType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            CbTaskType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            CbTaskType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

            var band = e.Layout.Bands[0];

            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            index++;
            band.Columns["name"].Header.Caption = "Jobtype";
            band.Columns["name"].Width = 150;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].Header.VisiblePosition = index;
            band.Columns["name"].SortIndicator = SortIndicator.Ascending; //Set as default
            band.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["name"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            //Til clickcell skal vælges i stedet for row!
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Fills the batch number box and the serial number grid for the item line just activated.
        /// A null serial_number cell leaves the serial grid as it was.
        /// </summary>
        private void gridVarelinjer_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridVarelinjer.ActiveRow != null)
            {
                try
                {
                    if (gridVarelinjer.ActiveRow.Cells["batch_number"].Value != null)
                    {
                        tb_batch_number.Text = Convert.ToString(gridVarelinjer.ActiveRow.Cells["batch_number"].Value);
                    }
                    if (gridVarelinjer.ActiveRow.Cells["serial_number"].Value != null)
                    {
                        // The list is rebuilt from the cell's serial string. When that string is
                        // empty, or parses to no serial numbers, the inventory table is queried
                        // instead.
                        _serie_no_list = new List<string>();
                        if (Convert.ToString(gridVarelinjer.ActiveRow.Cells["serial_number"].Value) != "")
                        {
                            _serie_no_list = module_functions.serie_no_string_to_list(Convert.ToString(gridVarelinjer.ActiveRow.Cells["serial_number"].Value));
                        }

                        if (_serie_no_list.Count == 0)
                        {
                            // The fallback reads serial numbers stored for the active company, the
                            // invoice number of the active booked sales row and this line's item
                            // number. It therefore depends on gridBookedSales having an active
                            // row.
                            using (var ctx = new LandaroInventoryEntities(EF_Tools.ChangeConnStr($"{typeof(LandaroInventoryEntities).Name}", "update_invensum_from_inven_trensactions_one_product01")))
                            {
                                int InvoiceNo;
                                Int32.TryParse(Convert.ToString(gridBookedSales.ActiveRow.Cells["BilagsNr"].Value), out InvoiceNo);
                                var ItemNo = Convert.ToString(gridVarelinjer.ActiveRow.Cells["VareNr"].Value);
                                _serie_no_list = ctx.inven_serie_no
                              .Where(w => w.Company == GlobalVar.ActiveId && w.invoice_no == InvoiceNo && w.item_no == ItemNo)
                              .Select(s => s.serie_number).ToList();
                            }
                        }
                        // After binding, the selection and active row are cleared, so no serial
                        // number appears chosen when a new line is activated.
                        grid_serie_numbers.SetDataBinding(_serie_no_list, "");
                        grid_serie_numbers.Selected.Rows.Clear();
                        grid_serie_numbers.ActiveRow = null;
                    }
                }

                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Lays out the serial number grid. Only the value column is shown, captioned "Serie nr.",
        /// and its cells can be activated and selected but not edited.
        /// </summary>
        private void grid_serie_numbers_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var index = 0;
            grid_serie_numbers.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_serie_numbers.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var band = e.Layout.Bands[0];
            for (var i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            index++;
            band.Columns["value"].Header.Caption = "Serie nr.";
            band.Columns["value"].Width = 125;
            band.Columns["value"].Header.VisiblePosition = index;
            band.Columns["value"].Hidden = false;
            band.Columns["value"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["value"].CellActivation = Activation.ActivateOnly;

            // The shared override helper runs first, and the lines after it set the delete prompt,
            // single row selection and cell-select click action on top of it.
            ultragrid.set_grid_override_settings(grid_serie_numbers, true, true, true, false,
                AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);

            grid_serie_numbers.DisplayLayout.ShowDeleteRowsPrompt = false;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            //Til clickcell skal vælges i stedet for row!
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
        }

        #endregion Events
    }
}
