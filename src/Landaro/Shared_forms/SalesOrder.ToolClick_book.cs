/*
 * Books the sales order shown on the form after the user confirms a booking prompt. The method
 * saves the form's header, reloads the temporary invoice header and lines, and validates them.
 * Only when validation finds nothing does it fill a BookSalesOrderPrompt from customer settings
 * and form fields and show it. After OK, the chosen dates, payment terms and output options are
 * written back to both the header and the form, and the header is saved. The order is then either
 * queued for background booking or booked at once, with an optional immediate POS payment.
 * Afterwards the tabs, toolbar and lists are reset and reloaded.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using static Landaro.Utilities.AutoBookEntities;
using Landaro.Utilities.EF;
using FastReport.Data;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        private void ToolClick_book()
        {
            try
            {
                // The connection is opened under the form's name, and its data adapter is used
                // later for customer settings, due dates and the detail reload. Any exception
                // inside the using block goes to the catch at the end, which logs it and shows its
                // message.
                using (db_conn _db_conn = new db_conn(this.Name))
                {
                    // The header list is rebuilt from the dataset table and saved first, so the
                    // temporary header read below holds what the user has just edited. Only
                    // element 0 of this list is used afterwards.
                    _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                    SaveHeader(_db_conn, 0);

                    // Validation messages are collected fresh on each booking attempt, so results
                    // from an earlier click never mix with this one.
                    ErrorMsgList = new List<Functions.MsgList>();

                    // Without an active grid row nothing is booked, although the header has
                    // already been saved above.
                    if (GridOrders.ActiveRow != null)
                    {
                        // The row index is captured before anything is reloaded, so that
                        // MainListData can reopen the list at the same position after booking.
                        int activeRowIndex = GridOrders.ActiveRow.Index;

                        using (LandaroSalesOrdersEntities db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                        {
                            // RemoveTmpLine runs before the lines are queried, so validation sees
                            // the lines as they stand after that call.
                            RemoveTmpLine(true);

                            //Opdater ordre header
                            int HeaderId;
                            // If the id cannot be parsed, HeaderId stays 0, and the query below is
                            // made with that value.
                            int.TryParse(Convert.ToString(_head_list[0].id), out HeaderId);

                            // The temporary header is matched on both id and active company. When
                            // no row matches, the method ends without any message.
                            FAKHVD_TMP InvoiceHeader = (from w in db.FAKHVD_TMP
                                                        where w.id == HeaderId &&
                                                              w.Company == GlobalVar.ActiveId
                                                        select w).FirstOrDefault();

                            if (InvoiceHeader != null)
                            {
                                // All temporary lines of this header for the active company are
                                // loaded once and passed to both validators.
                                var InvoiceLines = (from w in db.FAKLIN_TMP
                                                    where w.FakHvd_id == InvoiceHeader.id &&
                                                          w.Company == GlobalVar.ActiveId
                                                    select w).ToList();

                                // Header and line checks add their messages to one list. An empty
                                // list allows booking, one message is shown inline, and two or
                                // more offer the DebugForm list.
                                ErrorMsgList.AddRange(BookSalesOrder.ValidateHeader(InvoiceHeader, InvoiceLines));
                                ErrorMsgList.AddRange(BookSalesOrder.ValidateLines(InvoiceHeader, InvoiceLines));

                                if (ErrorMsgList.Count == 0)
                                {
                                    // Focus is moved to the tab control and then to tbFakNavn, and
                                    // RemoveTmpLine is called a second time before the prompt
                                    // opens.
                                    mcTabMain.Focus();
                                    RemoveTmpLine(true);
                                    if (!tbFakNavn.ContainsFocus)
                                    {
                                        tbFakNavn.Focus();
                                    }

                                    // The form switches to the tab at index 1 when that tab is not
                                    // already selected, setting both SelectedTab and ActiveTab.
                                    if (mcTabMain.SelectedTab.Index != 1)
                                    {
                                        mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                                        mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                                    }

                                    // Customer settings are looked up from the customer number
                                    // text on the form. They supply the default invoice report and
                                    // the number series.
                                    debitor_settings _debitor_settings = new debitor_settings(cbFakKundeNr.Text, _db_conn.da);

                                    //Faktura report/nr serie fra kundekort hvis de er tomme fra kunde
                                    string PrintReport = "";
                                    string BookNumberSeriesName = "";

                                    // An empty report name in the customer settings falls back to
                                    // DebitorFakKre_dk.frx. Any other value is used exactly as it
                                    // stands.
                                    if (_debitor_settings.report_invoice == "")
                                    {
                                        PrintReport = "DebitorFakKre_dk.frx";                                        
                                    }
                                    else
                                    {
                                        PrintReport = _debitor_settings.report_invoice;
                                    }

                                    // An empty number series in the customer settings falls back
                                    // to the series named Faktura.
                                    if (_debitor_settings.number_serie_invoice == "")
                                    {
                                        BookNumberSeriesName = "Faktura";
                                    }
                                    else
                                    {
                                        BookNumberSeriesName = _debitor_settings.number_serie_invoice;
                                    }

                                    // The report detail record is used here only to prefill the
                                    // number of copies in the prompt.
                                    ReportDetailData _reportDetailData = ReportDetail.GetReportDetail(null, "DebitorFakKre", 4, null, 1, "dk");

                                    // The check always targets the Faktura series in Salg,
                                    // whatever series name the customer settings gave.
                                    Landaro.DAL.db_no_serie_func.Check_NumberSerie(GlobalVar.ActiveId, "Faktura", "Salg", true);

                                    using (BookSalesOrderPrompt _BookSalesOrderPrompt = new BookSalesOrderPrompt())
                                    {
                                        _BookSalesOrderPrompt.Report = PrintReport;
                                        _BookSalesOrderPrompt.NumberSerie = BookNumberSeriesName;
                                        _BookSalesOrderPrompt.AnnexNo = InvoiceHeader.BilagsNr;

                                        // Both the booking date and the default due date start
                                        // from the global work date, not from today's clock.
                                        DateTime CurrentDate = GlobalVar.WorkDate;

                                        _BookSalesOrderPrompt.CbAnnexDate.Value = CurrentDate;

                                        Int16 PaymentId;
                                        // The form's payment value is converted to text and
                                        // parsed, so an empty or non-numeric value gives PaymentId
                                        // 0.
                                        Int16.TryParse(Convert.ToString(Convert.ToString(cbBetaling.Value)), out PaymentId);

                                        _BookSalesOrderPrompt.PaymentId = PaymentId;

                                        // The due date shown in the prompt is computed from the
                                        // payment id and the work date.
                                        _BookSalesOrderPrompt.CbDueDate.Value = GlobalFunctionsFunc.get_due_date((Int16)PaymentId, CurrentDate, _db_conn.da);

                                        _BookSalesOrderPrompt.CbxPrintInvoice.Checked = CbPrintInvoice.Checked;

                                        _BookSalesOrderPrompt.TbxNumberOfCopies.Value = _reportDetailData.NumCopies;

                                        _BookSalesOrderPrompt.CbxEmailInvoice.Checked = CbEmailInvoice.Checked;

                                        String EmailStr = "";

                                        // The email address is taken from the booking address
                                        // first and then from the default address. When both are
                                        // empty, the prompt's field is left empty.
                                        if (!String.IsNullOrEmpty(tbx_email_s_book.Text))
                                        {
                                            EmailStr = tbx_email_s_book.Text;
                                        }
                                        else if (!String.IsNullOrEmpty(tbx_email_s_default.Text))
                                        {
                                            EmailStr = tbx_email_s_default.Text;
                                        }

                                        _BookSalesOrderPrompt.TbxSendToEmail.Text = EmailStr;

                                        _BookSalesOrderPrompt.CbxOioInvoice.Checked = CbOioInvoice.Checked;

                                        // The dialog title is made from the header's customer
                                        // number and customer name, not from the form fields.
                                        _BookSalesOrderPrompt.Text = "Bogfør Salgsordre: " + InvoiceHeader.FakKundeNr + " (" + InvoiceHeader.FakKundeNavn + ")";
                                        _BookSalesOrderPrompt.CbAnnexDate.Focus();

                                        DialogResult dr;

                                        // When the order total is exactly zero, the
                                        // immediate-payment option is disabled, so the user cannot
                                        // request a POS payment for an empty amount.
                                        if (InvoiceHeader.Ialt == 0.00m)
                                        {
                                            _BookSalesOrderPrompt.CbxImmediatePayment.Enabled = false;
                                        }

                                        dr = _BookSalesOrderPrompt.ShowDialog();

                                        // Any result other than OK only re-enables the toolbar,
                                        // and nothing is written to the header.
                                        if (dr == DialogResult.OK)
                                        {
                                            // ScanMsgList holds the checks made after the prompt
                                            // closes. In this method only the delivery-note check
                                            // below adds to it, and it adds one entry at most.
                                            List<Functions.MsgList> ScanMsgList = new List<Functions.MsgList>();

                                            // When the sales setting asks for it, line prices are
                                            // updated before booking, using the value false.
                                            if (sales_settings.opt_upd_line_prices_before_book)
                                            {
                                                this.upd_line_prices(false);
                                            }

                                            // BookMethod stays 0 unless formType is 1. For
                                            // formType 0, and for any other value, SelectedMethod
                                            // remains Invoice.
                                            int BookMethod = 0;
                                            InvoiceMethod SelectedMethod = InvoiceMethod.Invoice;
                                            SelectedMethod = InvoiceMethod.Invoice;
                                            if (formType == 0)
                                            {
                                                SelectedMethod = InvoiceMethod.Invoice;
                                            }
                                            else if (formType == 1)
                                            {
                                                // A prompt value that cannot be parsed leaves
                                                // BookMethod at 0.
                                                int.TryParse(Convert.ToString(_BookSalesOrderPrompt.RdoBookMethod.Value), out BookMethod);

                                                SelectedMethod = InvoiceMethod.Invoice;

                                                // Without the order-flow license, SelectedMethod
                                                // stays Invoice even if the prompt chose another
                                                // method. The raw BookMethod still goes into the
                                                // booking list.
                                                if (LicenseUtils.SalesOrderflow)
                                                {
                                                    SelectedMethod = (InvoiceMethod)BookMethod;
                                                }

                                                // Choosing delivery notes produces one ERROR message
                                                // with the annex number as extra text. That message
                                                // blocks the booking and is shown through the
                                                // single-message branch further down.
                                                if (SelectedMethod == InvoiceMethod.DeliveryNote)
                                                {
                                                    Functions.MsgList _Msg = new Functions.MsgList
                                                    {
                                                        Type = "ERROR",
                                                        NameLabel = " Salgsordre",
                                                        Name = "Bogf\u00F8r",
                                                        ShortText = "Bogf\u00F8ring metode f\u00F8lgeseddler, kan ikke benyttes p\u00E5 nuv\u00E6rende tidspunkt!",
                                                        Text = "Bogf\u00F8ring metode f\u00F8lgeseddler, kan ikke benyttes p\u00E5 nuv\u00E6rende tidspunkt!",
                                                        ExtraText = Convert.ToString(InvoiceHeader.BilagsNr),
                                                        BreakSwitch = false
                                                    };

                                                    ScanMsgList.Add(_Msg);
                                                }
                                            }

                                            if (!ScanMsgList.Any())
                                            {
                                                // The due date is worked out from the payment terms
                                                // as a fallback, kept when the prompt's text cannot
                                                // be parsed.
                                                DateTime DueDate = GlobalFunctionsFunc.get_due_date((Int16)PaymentId, CurrentDate, _db_conn.da);
                                                if (DateTime.TryParse(_BookSalesOrderPrompt.CbDueDate.Text.ToString(), out DateTime PromptDueDate))
                                                    DueDate = PromptDueDate;
                                                // Whatever due date results is also shown in the
                                                // form's due-date field.
                                                cbForfald.Value = DueDate;

                                                string ReportLanguage = (_BookSalesOrderPrompt.CbReportLayout.Value).ToString();

                                                string NumberSeriesName = _BookSalesOrderPrompt.CbNumberSeriesName.Text;

                                                // An empty series name in the prompt falls back to
                                                // Faktura.
                                                if (string.IsNullOrEmpty(NumberSeriesName))
                                                {
                                                    NumberSeriesName = "Faktura";
                                                }

                                                DateTime BookDate;
                                                // If the annex date cannot be parsed, BookDate keeps
                                                // the default DateTime value, and that value is then
                                                // written to the form and to the header.
                                                DateTime.TryParse(Convert.ToString(_BookSalesOrderPrompt.CbAnnexDate.Value), out BookDate);
                                                cbBilagsDato.Value = BookDate;

                                                // The delivery date is set to the booking date, so
                                                // both fields always match after booking.
                                                InvoiceHeader.BilagsDato = BookDate;
                                                InvoiceHeader.LeveringsDato = BookDate;

                                                InvoiceHeader.BetalBetTxt = _BookSalesOrderPrompt.CbPayment.Text;

                                                Int16 BookPaymentId;
                                                // The payment id chosen in the prompt replaces the
                                                // form's value and the header's payment number. A
                                                // value that cannot be parsed gives 0.
                                                Int16.TryParse(Convert.ToString(Convert.ToString(_BookSalesOrderPrompt.CbPayment.Value)), out BookPaymentId);
                                                cbBetaling.Value = BookPaymentId;
                                                InvoiceHeader.BetalBetNr = BookPaymentId;

                                                DateTime DueDateHvd;
                                                // The prompt's due-date value is parsed first. If
                                                // that fails, DueDate is used, which already came
                                                // from the prompt text or from the payment terms.
                                                if (!DateTime.TryParse(Convert.ToString(_BookSalesOrderPrompt.CbDueDate.Value), out DueDateHvd))
                                                    DueDateHvd = DueDate;

                                                InvoiceHeader.ForfaldsDato = DueDateHvd;
                                                // The print, email, address and OIO choices made in
                                                // the prompt are stored on the header. The
                                                // modification time and user are stamped on it as
                                                // well.
                                                InvoiceHeader.print_invoice = _BookSalesOrderPrompt.CbxPrintInvoice.Checked;
                                                InvoiceHeader.PDFviaEmail = _BookSalesOrderPrompt.CbxEmailInvoice.Checked;
                                                InvoiceHeader.email_s_book = _BookSalesOrderPrompt.TbxSendToEmail.Text;
                                                InvoiceHeader.OIO_invoice = _BookSalesOrderPrompt.CbxOioInvoice.Checked;
                                                InvoiceHeader.m_date = DateTime.Now;
                                                InvoiceHeader.m_by = GlobalVar._CurrentUserId;

                                                // Both POS flags are reset before booking. After an
                                                // immediate payment, only the booked invoice's flags
                                                // are changed below.
                                                InvoiceHeader.paid_from_pos = false;
                                                InvoiceHeader.allow_paid_from_pos = true;

                                                int PrintOutput, PrintCopies, EmailOutput;
                                                // Output mode, copy count and email mode each become
                                                // 0 when their prompt value cannot be parsed.
                                                int.TryParse(Convert.ToString(_BookSalesOrderPrompt.RdoPrintOutput.Value), out PrintOutput);
                                                int.TryParse(Convert.ToString(_BookSalesOrderPrompt.TbxNumberOfCopies.Value), out PrintCopies);
                                                int.TryParse(Convert.ToString(_BookSalesOrderPrompt.RdoEmailOutput.Value), out EmailOutput);

                                                bool ImmediatePayment = _BookSalesOrderPrompt.CbxImmediatePayment.Checked;

                                                // The header changes are saved before the booking
                                                // list is built, because the list carries only the
                                                // header id and output options, not these fields.
                                                db.SaveChanges();

                                                // Printer is left empty and AllowOioOrEmail is
                                                // always true. InvoiceMethod gets the raw prompt
                                                // number and not the enum chosen above.
                                                BookSalesOrderList _BookingList = new BookSalesOrderList
                                                {
                                                    Id = InvoiceHeader.id,
                                                    PrintOutput = PrintOutput,
                                                    PrintCopies = PrintCopies,
                                                    EmailOutput = EmailOutput,
                                                    ReportLanguage = ReportLanguage,
                                                    InvoiceMethod = BookMethod,
                                                    Printer = "",
                                                    NumberSerieName = NumberSeriesName,
                                                    AllowOioOrEmail = true
                                                };

                                                // Background booking is used only when the setting
                                                // is on and no immediate payment was asked for. An
                                                // immediate payment always books at once.
                                                if (sales_settings.sale_book_salesorder_background && !@ImmediatePayment)
                                                {
                                                    // The order is locked with LockedBy set to 0 in both
                                                    // the dataset row and the entity, and the booking
                                                    // list is stored as XML on the header.
                                                    _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = true;
                                                    _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] = Convert.ToString(0);

                                                    InvoiceHeader.Locked = true;
                                                    InvoiceHeader.LockedBy = Convert.ToString(0);
                                                    InvoiceHeader.AutoBookSettings = XmlTools.ObjectToXMLGeneric<BookSalesOrderList>(_BookingList);

                                                    // The list is added to the global queue, and the
                                                    // header is saved again so that the lock and the XML
                                                    // settings are stored.
                                                    GlobalVar.SalesOrderToBook.Add(_BookingList);
                                                    db.SaveChanges();
                                                }
                                                else
                                                {
                                                    List<Functions.MsgList> BookErrorMsgList = new List<Functions.MsgList>();
                                                    int GetNo = 0;
                                                    string ResultText = "";
                                                    int New_hvd_id = 0;

                                                    // Booking returns its results through ref
                                                    // parameters: the error list, the invoice number in
                                                    // GetNo, a result text, and the id of the new booked
                                                    // header. It is called with the immediate-payment
                                                    // choice and false.
                                                    BookSalesOrder.BookOnId_VATLines(_BookingList, ref BookErrorMsgList, ref GetNo, ref ResultText, ref New_hvd_id, ImmediatePayment, false);

                                                    // Errors take precedence. When there are none and
                                                    // GetNo is 0, no message is shown, but the form is
                                                    // still reset below.
                                                    if (BookErrorMsgList.Count > 0)
                                                    {
                                                        if (MessageBox.Show("Der er fundet mangler i salgsordre." + Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?", "",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                                        {
                                                            // The debug form is created and shown through Invoke
                                                            // on this form. It is shown modeless, with this form
                                                            // sent behind it.
                                                            this.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                DebugForm _debugForm = new DebugForm
                                                                {
                                                                    Text = "Salgsordre bogføring",
                                                                    Tag = "",
                                                                    StartPosition = FormStartPosition.CenterScreen,
                                                                    MsgList = BookErrorMsgList,
                                                                    TopMost = true
                                                                };

                                                                SendToBack();
                                                                _debugForm.BringToFront();
                                                                _debugForm.Show();
                                                            } ));
                                                        }
                                                    }
                                                    else if (GetNo > 0)
                                                    {
                                                        // For an immediate payment, the employee record for
                                                        // the current user in the active company is looked
                                                        // up.
                                                        if (ImmediatePayment)
                                                        {
                                                            Medarbejder _user = new Medarbejder();

                                                            using (LandaroStdDirectoriesEntities db3 = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                            {
                                                                _user = (from w in db3.Medarbejder
                                                                         where w.Company == GlobalVar.ActiveId &&
                                                                               w.user_id == GlobalVar._CurrentUserId
                                                                         select w).FirstOrDefault();
                                                            }

                                                            bool IsPosUser;
                                                            // When no employee record exists, the nullable flag
                                                            // converts to an empty string. The parse then fails,
                                                            // so IsPosUser is false and the setup message is
                                                            // shown.
                                                            bool.TryParse(Convert.ToString(_user?.IsPosUser), out IsPosUser);

                                                            if (IsPosUser)
                                                            {
                                                                using (LandaroSalesOrdersEntities db2 = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                                {
                                                                    // The booked invoice is read from FAKHVD by the id
                                                                    // the booking returned, not from the temporary
                                                                    // table.
                                                                    FAKHVD _FAKHVD = (from w in db2.FAKHVD
                                                                                      where w.id == New_hvd_id
                                                                                      select w).FirstOrDefault();

                                                                    // If the POS payment completes, both flags are set
                                                                    // to true. If it fails, POS payment stays allowed
                                                                    // only when the invoice total is not zero.
                                                                    if (BookSalesOrder.FinishImmediatePayment(_FAKHVD, _user))
                                                                    {
                                                                        _FAKHVD.paid_from_pos = true;
                                                                        _FAKHVD.allow_paid_from_pos = true;
                                                                        db2.SaveChanges();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (_FAKHVD.Ialt == 0.00m)
                                                                        {
                                                                            _FAKHVD.paid_from_pos = false;
                                                                            _FAKHVD.allow_paid_from_pos = false;
                                                                            db2.SaveChanges();
                                                                        }
                                                                        else
                                                                        {
                                                                            _FAKHVD.paid_from_pos = false;
                                                                            _FAKHVD.allow_paid_from_pos = true;
                                                                            db2.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                LandaroMessageBox.Show("Medarbejderen " + _user?.Username + " - " + _user?.Name + " skal være sat op til POS",  "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                        }

                                                        // On success, a popup shows the invoice number and
                                                        // result text, the booking is written to the order
                                                        // log, and the form is refreshed.
                                                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Bogføring", "Faktura: " + Convert.ToString(GetNo) + Environment.NewLine + Convert.ToString(ResultText),
                                                           "FakturaBogført", "SalgsFaktura", new Size(300, 200));

                                                        Log_files.AddToLandaroLog(MainModuls.Orders, "SalesOrder", "Salgsordre " + GetNo + " bogført");

                                                        ToolClick_refresh();
                                                    }
                                                }

                                                // Any desktop alerts still open, such as the popup
                                                // above, are closed before the form is reset.
                                                if (DesktopAlert_header.HasOpenWindows)
                                                {
                                                    DesktopAlert_header.CloseAll();
                                                }

                                                // After the prompt returns OK and the scan passes,
                                                // the form always returns to the first tab, and the
                                                // tab at index 1 is disabled. This happens whether
                                                // booking was queued, succeeded or returned errors.
                                                ultraToolbarsManager1.Enabled = true;
                                                mcTabMain.Tabs[0].Enabled = true;
                                                mcTabMain.Tabs[1].Enabled = false;
                                                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                                mcTabMain.ActiveTab = mcTabMain.Tabs[0];

                                                // The first pipe-separated list names the add,
                                                // delete-line, load, refresh, exit and documents
                                                // tools. The second names the book, export and
                                                // print-draft tools.
                                                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|documents", "book|udlæs|print draft", ultraToolbarsManager1);

                                                // The order details and the main list are reloaded,
                                                // with the list reopened at the row index saved
                                                // before booking.
                                                OrderDetailData(_db_conn.da);
                                                MainListData(true, activeRowIndex);
                                            }
                                            else if (ScanMsgList.Count == 1)
                                            {
                                                // A single scan message, here the delivery-note
                                                // error, is shown directly with its text and extra
                                                // text.
                                                Functions.MsgList _Msg = ScanMsgList.FirstOrDefault();

                                                LandaroMessageBox.Show(_Msg.Text + Environment.NewLine + _Msg.ExtraText, _Msg.ShortText,
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                if (LandaroMessageBox.Show("Der er fundet mangler i salgsordren." + Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?", "", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information) == DialogResult.Yes)
                                                {
                                                    DebugForm _debugForm = new DebugForm
                                                    {
                                                        Text = "Salgsordre bogføring",
                                                        Tag = "",
                                                        StartPosition = FormStartPosition.CenterScreen,
                                                        MsgList = ScanMsgList,
                                                        TopMost = true
                                                    };

                                                    SendToBack();
                                                    _debugForm.BringToFront();
                                                    _debugForm.Show();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            ultraToolbarsManager1.Enabled = true;
                                        }

                                        _BookSalesOrderPrompt.Dispose();
                                    }

                                    // Once the prompt is closed, the toolbar is always left
                                    // enabled, whatever the dialog result was.
                                    if (!ultraToolbarsManager1.Enabled)
                                    {
                                        ultraToolbarsManager1.Enabled = true;
                                    }

                                    ultraToolbarsManager1.Enabled = true;
                                }
                                else if (ErrorMsgList.Count == 1)
                                {
                                    // A single validation error is shown in one message box with
                                    // its text and extra text.
                                    LandaroMessageBox.Show("Der skal laves en ændring i salgsordren" + Environment.NewLine + Environment.NewLine + ErrorMsgList[0].Text + Environment.NewLine + ErrorMsgList[0].ExtraText,
                                        "Fejl log", MessageBoxButtons.OK, MessageBoxIcon.None);
                                }
                                else if (ErrorMsgList.Count > 1)
                                {
                                    // Two or more validation errors offer a DebugForm titled
                                    // Salgsordre that lists all of them.
                                    if (LandaroMessageBox.Show("Der er fundet mangler i salgsordren." + Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?", "", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Information) == DialogResult.Yes)
                                    {
                                        DebugForm _debugForm = new DebugForm
                                        {
                                            Text = "Salgsordre",
                                            Tag = "",
                                            StartPosition = FormStartPosition.CenterScreen,
                                            MsgList = ErrorMsgList,
                                            TopMost = true
                                        };

                                        SendToBack();
                                        _debugForm.BringToFront();
                                        _debugForm.Show();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error log key is the current time as text, with slashes and spaces turned
                // into underscores and colons removed. The user then sees the exception message.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs ToolClick_book (#FULL)", ex, "");
                LandaroMessageBox.Show("Fejl: " + ex.Message, "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
