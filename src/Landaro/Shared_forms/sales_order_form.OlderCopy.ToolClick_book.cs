/*
 * Books the sales order in the active grid row. It first saves the header and reloads the
 * temporary invoice header and lines through Entity Framework, then validates them. If they pass,
 * it fills a BookSalesOrderPrompt from customer settings and form controls. On OK, it copies the
 * prompt's dates, payment terms and output choices onto the temporary header and saves. It then
 * either queues the order for background booking, with the header locked and the settings stored
 * as XML, or books it at once through BookSalesOrder.BookOnId, with an optional immediate POS
 * payment. Afterwards the tabs, toolbar and lists are reset to the same row. Problems are shown in
 * a message box for a single message or a DebugForm list for several, and any exception is sent to
 * the error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Parameters;
using static Landaro.Utilities.AutoBookEntities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Runs the whole booking flow from one toolbar click. It assumes the header table in
        /// _ds_head holds at least one row, because both _head_list[0] and Rows[0] are read without
        /// checks; an empty table throws and ends in the catch at the bottom.
        /// </summary>
        private void ToolClick_book()
        {
            // The try wraps every step, so a database, parsing or indexing exception anywhere in
            // the flow is passed to Log_files.Error_log_email in the catch and is not rethrown.
            try
            {
                // This connection is used for SaveHeader, the customer settings, both due-date
                // calculations and the final OrderDetailData reload, and is disposed when the
                // method leaves this block.
                using (db_conn conn = new db_conn(Name))
                {
                    // _head_list is rebuilt from the dataset before SaveHeader, so the header id
                    // read below comes from the current table. The header is saved before the
                    // Entity Framework read of FAKHVD_TMP that follows.
                    _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                    SaveHeader(conn, 0);
                    // The validation list is recreated on every click, so messages from an earlier
                    // attempt never count towards the error total checked below.
                    ErrorMsgList = new List<MsgList>();

                    // Without an active grid row the method does nothing and shows no message.
                    if (GridOrders.ActiveRow != null)
                    {
                        // The row index is kept so that MainListData can reselect the same
                        // position after the list is reloaded at the end.
                        int row_idx = GridOrders.ActiveRow.Index;
                        // The header entity read through this context is edited later. Both
                        // SaveChanges calls commit those edits, so the context has to stay open
                        // until the booking branch finishes.
                        using (var db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                        {
                            // Temporary lines are cleared before the lines are loaded for
                            // validation, and again once validation has passed.
                            RemoveTmpLine(true);
                            int HeaderId;
                            // If the id does not parse, HeaderId stays 0 and the lookup below
                            // searches for id 0.
                            int.TryParse(Convert.ToString(_head_list[0].id), out HeaderId);
                            // The header is matched on both id and the active company.
                            // FirstOrDefault returns null when nothing matches, and the null case
                            // skips the whole flow without any message.
                            FAKHVD_TMP InvoiceHeader =
                                db.FAKHVD_TMP.Where(w => w.id == HeaderId && w.Company == GlobalVar.ActiveId)
                                    .FirstOrDefault();
                            if (InvoiceHeader != null)
                            {
                                // Lines are matched by header id and company and loaded once with
                                // ToList, so both validators work on the same list.
                                List<FAKLIN_TMP> InvoiceLines =
                                    db.FAKLIN_TMP.Where(w => w.FakHvd_id == InvoiceHeader.id && w.Company == GlobalVar.ActiveId).ToList();

                                // Header and line messages are collected together. An empty list
                                // goes on to the prompt, exactly one message is shown directly,
                                // and two or more lead to a question and a DebugForm.
                                ErrorMsgList.AddRange(BookSalesOrder.ValidateHeader(InvoiceHeader, InvoiceLines));
                                ErrorMsgList.AddRange(BookSalesOrder.ValidateLines(InvoiceHeader, InvoiceLines));

                                if (ErrorMsgList.Count == 0)
                                {
                                    // Focus is moved to the tab control and then to tbFakNavn,
                                    // unless tbFakNavn already holds focus. Tab index 1 is then
                                    // made both selected and active before the prompt opens.
                                    mcTabMain.Focus();

                                    RemoveTmpLine(true);

                                    if (tbFakNavn.ContainsFocus == false)
                                    {
                                        tbFakNavn.Focus();
                                    }

                                    if (mcTabMain.SelectedTab.Index != 1)
                                    {
                                        mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                                        mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                                    }

                                    // Customer-specific settings for the number in cbFakKundeNr
                                    // decide the report and number series. An empty report falls
                                    // back to DebitorFakKre_dk.frx, and an empty series falls back
                                    // to "Faktura".
                                    var debitor_settings = new debitor_settings(cbFakKundeNr.Text, conn.da);

                                    var new_Report = "";
                                    if (debitor_settings.report_invoice == "")
                                    {
                                        new_Report = @"DebitorFakKre_dk.frx";
                                    }
                                    else
                                    {
                                        new_Report = debitor_settings.report_invoice;
                                    }

                                    var number_serie_invoice = "";
                                    if (debitor_settings.number_serie_invoice == "")
                                    {
                                        number_serie_invoice = "Faktura";
                                    }
                                    else
                                    {
                                        number_serie_invoice = debitor_settings.number_serie_invoice;
                                    }

                                    // Only NumCopies from this report detail is used, as the
                                    // default copy count in the prompt.
                                    ReportDetailData report_Detail = ReportDetail.GetReportDetail(null, "DebitorFakKre", 4, null, 1, "dk");

                                    // The invoice number series is checked for the active company
                                    // before the prompt opens. The check uses the fixed name
                                    // "Faktura" whatever series the customer settings chose above.
                                    db_no_serie_func.Check_NumberSerie(GlobalVar.ActiveId, "Faktura", "Salg", true);

                                    // The prompt starts with the header's annex number, the global
                                    // work date as annex date, and the payment id from cbBetaling,
                                    // which is 0 if its value does not parse. The due date is
                                    // computed from that payment id and the work date.
                                    var bookingPromt = new BookSalesOrderPrompt();
                                    bookingPromt.Report = new_Report;
                                    bookingPromt.NumberSerie = number_serie_invoice;
                                    bookingPromt.AnnexNo = InvoiceHeader.BilagsNr;
                                    DateTime AnnexDate = GlobalVar.WorkDate;
                                    bookingPromt.CbAnnexDate.Value = AnnexDate;
                                    Int16 PaymentId;
                                    Int16.TryParse(Convert.ToString(Convert.ToString(cbBetaling.Value)), out PaymentId);
                                    bookingPromt.PaymentId = PaymentId;
                                    bookingPromt.CbDueDate.Value = GlobalFunctionsFunc.get_due_date(PaymentId, AnnexDate, conn.da);
                                    // The print, email and OIO check boxes start as they stand on
                                    // the form, and the copy count comes from the report detail.
                                    bookingPromt.CbxPrintInvoice.Checked = CbPrintInvoice.Checked;
                                    bookingPromt.TbxNumberOfCopies.Value = report_Detail.NumCopies;

                                    bookingPromt.CbxEmailInvoice.Checked = CbEmailInvoice.Checked;
                                    // The send-to address prefers tbx_email_s_book, then
                                    // tbx_email_s_default, and stays an empty string when both are
                                    // empty.
                                    string email_s = "";
                                    if (!String.IsNullOrEmpty(tbx_email_s_book.Text))
                                    {
                                        email_s = tbx_email_s_book.Text;
                                    }
                                    else if (!String.IsNullOrEmpty(tbx_email_s_default.Text))
                                    {
                                        email_s = tbx_email_s_default.Text;
                                    }
                                    bookingPromt.TbxSendToEmail.Text = email_s;
                                    bookingPromt.CbxOioInvoice.Checked = CbOioInvoice.Checked;

                                    // The prompt caption shows the customer number followed by the
                                    // customer name in brackets.
                                    bookingPromt.Text = "Bogfør Salgsordre: " + InvoiceHeader.FakKundeNr + " (" +
                                                        InvoiceHeader.FakKundeNavn + ")";

                                    bookingPromt.CbAnnexDate.Focus();

                                    // A header total of exactly 0.00 disables the immediate
                                    // payment box, so the user cannot tick it for a zero invoice.
                                    if (InvoiceHeader.Ialt == 0.00M)
                                    {
                                        bookingPromt.CbxImmediatePayment.Enabled = false;
                                    }

                                    // The prompt is modal. OK runs the booking branch, and every
                                    // other result only re-enables the toolbar and disposes the
                                    // prompt.
                                    DialogResult result = bookingPromt.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        var book_errorlist = new List<MsgList>();

                                        // When the sales setting asks for it, line prices are
                                        // refreshed before anything is written to the header.
                                        if (Parameters.sales_settings.opt_upd_line_prices_before_book)
                                        {
                                            upd_line_prices(false);
                                        }

                                        // InvoiceMethodInt stays 0 and the method stays
                                        // NoStocksInvoice unless formType is 1. Any formType other
                                        // than 0 or 1 is handled like 0.
                                        int InvoiceMethodInt = 0;
                                        InvoiceMethod InvoiceMethod = InvoiceMethod.NoStocksInvoice;
                                        InvoiceMethod = InvoiceMethod.NoStocksInvoice;

                                        if (formType == 0)
                                        {
                                            InvoiceMethod = InvoiceMethod.NoStocksInvoice;
                                        }
                                        else if (formType == 1)
                                        {
                                            // For formType 1 the chosen radio value is parsed into
                                            // InvoiceMethodInt, with 0 if it does not parse.
                                            int.TryParse(
                                                Convert.ToString(bookingPromt.RdoBookMethod.Value),
                                                out InvoiceMethodInt);

                                            // The enum takes the parsed value only when the
                                            // SalesOrderflow license is set. InvoiceMethodInt
                                            // keeps the parsed number either way, and it is this
                                            // integer that goes into the booking settings.
                                            InvoiceMethod = InvoiceMethod.NoStocksInvoice;
                                            if (LicenseUtils.SalesOrderflow)
                                            {
                                                InvoiceMethod = (InvoiceMethod) InvoiceMethodInt;
                                            }

                                            // The DelNotes method is rejected with a single ERROR
                                            // message carrying the annex number. That message
                                            // blocks booking and is shown by the one-error branch
                                            // further down.
                                            if (InvoiceMethod == InvoiceMethod.DelNotes)
                                            {
                                                var ErrorMsg = new MsgList
                                                {
                                                    Type = "ERROR",
                                                    NameLabel = " Salgsordre",
                                                    Name = "Bogfør",
                                                    ShortText = "Bogføring metode følgeseddler, kan ikke benyttes på nuværende tidspunkt!",
                                                    Text = "Bogføring metode følgeseddler, kan ikke benyttes på nuværende tidspunkt!",
                                                    ExtraText = Convert.ToString(InvoiceHeader.BilagsNr),
                                                    BreakSwitch = false
                                                };
                                                book_errorlist.Add(ErrorMsg);
                                            }
                                        }

                                        // Only an empty booking error list lets the prompt values
                                        // reach the header.
                                        if (book_errorlist.Any() == false)
                                        {
                                            // This starts from the calculated due date. If the
                                            // prompt's text does not parse, the calculated date
                                            // is kept.
                                            DateTime calc_date = GlobalFunctionsFunc.get_due_date(PaymentId, AnnexDate,
                                                conn.da);
                                            DateTime temp_date;
                                            if (!DateTime.TryParse(bookingPromt.CbDueDate.Text.ToString(), out temp_date)) temp_date = calc_date;
                                            // The form's due-date control receives the date parsed
                                            // from the prompt text, or the calculated date when
                                            // that text does not parse.
                                            cbForfald.Value = temp_date;

                                            // The chosen report layout is passed on as text in the
                                            // booking settings as ReportLanguage.
                                            string res_lang = bookingPromt.CbReportLayout.Value.ToString();
                                            // An empty number series name from the prompt falls
                                            // back to "Faktura".
                                            var selected_number_series_name =
                                                bookingPromt.CbNumberSeriesName.Text;
                                            if (string.IsNullOrEmpty(selected_number_series_name))
                                            {
                                                selected_number_series_name = "Faktura";
                                            }

                                            //Kun i forbindelse med bogføring skal bogføringsdato overføres til headeren.
                                            //Ellers kommer der fejl i forbindelse med datoer.
                                            DateTime temp_AnnexDate;
                                            // If the annex date does not parse, TryParse leaves
                                            // DateTime.MinValue. That value is then written to the
                                            // form control and to both the annex and delivery
                                            // dates of the header.
                                            DateTime.TryParse(Convert.ToString(bookingPromt.CbAnnexDate.Value), out temp_AnnexDate);
                                            cbBilagsDato.Value = temp_AnnexDate;
                                            InvoiceHeader.BilagsDato = temp_AnnexDate;
                                            InvoiceHeader.LeveringsDato = temp_AnnexDate;

                                            // Payment text and number come from the prompt's
                                            // payment box. A number that does not parse becomes 0
                                            // on both the form and the header.
                                            InvoiceHeader.BetalBetTxt = bookingPromt.CbPayment.Text;
                                            Int16 temp_Payment;
                                            Int16.TryParse(Convert.ToString(bookingPromt.CbPayment.Value), out temp_Payment);
                                            cbBetaling.Value = temp_Payment;
                                            InvoiceHeader.BetalBetNr = temp_Payment;

                                            DateTime temp_DueDate;
                                            // The header due date tries the prompt's Value first
                                            // and falls back to temp_date. The order is therefore
                                            // Value, then Text, then the calculated date.
                                            if (!DateTime.TryParse(Convert.ToString(bookingPromt.CbDueDate.Value), out temp_DueDate)) temp_DueDate = temp_date;
                                            InvoiceHeader.ForfaldsDato = temp_DueDate;

                                            // The output choices made in the prompt are stored on
                                            // the header, including the possibly edited send-to
                                            // address.
                                            InvoiceHeader.print_invoice = bookingPromt.CbxPrintInvoice.Checked;
                                            InvoiceHeader.PDFviaEmail = bookingPromt.CbxEmailInvoice.Checked;
                                            InvoiceHeader.email_s_book = bookingPromt.TbxSendToEmail.Text;
                                            InvoiceHeader.OIO_invoice = bookingPromt.CbxOioInvoice.Checked;

                                            // The modification stamp is set, and the POS flags are
                                            // reset to not paid but payable before booking starts.
                                            InvoiceHeader.m_date = DateTime.Now;
                                            InvoiceHeader.m_by = GlobalVar._CurrentUserId;
                                            InvoiceHeader.paid_from_pos = false;
                                            InvoiceHeader.allow_paid_from_pos = true;

                                            // Print output, copy count and email output are parsed
                                            // as integers, and each becomes 0 when its control
                                            // value does not parse.
                                            int forwardToPrint;
                                            int.TryParse(Convert.ToString(bookingPromt.RdoPrintOutput.Value), out forwardToPrint);
                                            int numberOfCopies;
                                            int.TryParse(Convert.ToString(bookingPromt.TbxNumberOfCopies.Value), out numberOfCopies);
                                            int sendEmail;
                                            int.TryParse(Convert.ToString(bookingPromt.RdoEmailOutput.Value), out sendEmail);

                                            // The immediate payment choice decides both background
                                            // or foreground booking and the POS step after a
                                            // successful booking.
                                            bool bookImmediately = bookingPromt.CbxImmediatePayment.Checked;

                                            // The header edits are committed here because the
                                            // booking settings below carry only the header id, not
                                            // the entity.
                                            db.SaveChanges();

                                            // The settings bundle identifies the order by id and
                                            // carries the output, layout, method and number series
                                            // choices, with an empty printer name and OIO or email
                                            // allowed.
                                            BookSalesOrderList AutoBookSetting = new BookSalesOrderList
                                            {
                                                Id = InvoiceHeader.id,
                                                PrintOutput = forwardToPrint,
                                                PrintCopies = numberOfCopies,
                                                EmailOutput = sendEmail,
                                                ReportLanguage = res_lang,
                                                InvoiceMethod = InvoiceMethodInt,
                                                Printer = "",
                                                NumberSerieName = selected_number_series_name,
                                                AllowOioOrEmail = true
                                            };

                                            // Background booking is used only when the sales
                                            // setting enables it and immediate payment is not
                                            // ticked. Immediate payment therefore always books in
                                            // the foreground.
                                            if ((Parameters.sales_settings.sale_book_salesorder_background == true) && (bookImmediately == false))
                                            {
                                                // The order is locked both in the form's dataset and
                                                // on the entity, with LockedBy set to "0".
                                                _ds_head.Tables[_head_table_name].Rows[0]["Locked"] = true;
                                                _ds_head.Tables[_head_table_name].Rows[0]["LockedBy"] =
                                                    Convert.ToString(0);

                                                InvoiceHeader.Locked = true;
                                                InvoiceHeader.LockedBy = Convert.ToString(0);
                                                // The settings are stored as XML on the header and
                                                // added to the global queue
                                                // GlobalVar.SalesOrderToBook. The second SaveChanges
                                                // then persists the lock and the XML.
                                                InvoiceHeader.AutoBookSettings =
                                                    XmlTools
                                                        .ObjectToXMLGeneric<BookSalesOrderList>(
                                                            AutoBookSetting);
                                                GlobalVar.SalesOrderToBook.Add(AutoBookSetting);

                                                db.SaveChanges();
                                            }
                                            else
                                            {
                                                // BookOnId returns its results through ref
                                                // parameters: a message list, the new annex number,
                                                // a booking message and the id of the booked header.
                                                var bookErrorMsgList = new List<MsgList>();
                                                int new_AnnexNo = 0;
                                                string Bookingmsg = "";
                                                int New_hvd_id = 0;
                                                BookSalesOrder.BookOnId(AutoBookSetting, ref bookErrorMsgList, ref new_AnnexNo, ref Bookingmsg, ref New_hvd_id, bookImmediately);
                                                // Booking messages trigger a Yes/No question. Only
                                                // Yes opens a DebugForm with the list.
                                                if (bookErrorMsgList.Count > 0)
                                                {
                                                    if (MessageBox.Show(
                                                            "Der er fundet mangler i salgsordre." + Environment.NewLine +
                                                            "Ønsker du at se en liste med ændringer der skal laves?", "",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                                                        DialogResult.Yes)
                                                    {
                                                        // The DebugForm is created through Invoke so that it
                                                        // is built on the form's UI thread. It is shown
                                                        // modeless and topmost while this form is sent to
                                                        // the back.
                                                        this.Invoke(new MethodInvoker(delegate
                                                        {
                                                            DebugForm frm = new DebugForm();
                                                            frm.Text = "Salgsordre bogføring";
                                                            frm.Tag = "";
                                                            frm.StartPosition = FormStartPosition.CenterScreen;
                                                            frm.MsgList = bookErrorMsgList;
                                                            frm.TopMost = true;
                                                            this.SendToBack();
                                                            frm.BringToFront();
                                                            frm.Show();
                                                        }));
                                                    }
                                                }
                                                else
                                                {
                                                    // A booking counts as done only when no messages
                                                    // came back and the new annex number is above 0.
                                                    // With 0 and no messages, nothing is shown or
                                                    // logged.
                                                    if (new_AnnexNo > 0)
                                                    {
                                                        // The immediate payment step runs only after a
                                                        // successful foreground booking.
                                                        if (bookImmediately)
                                                        {
                                                            // The employee is looked up for the current user
                                                            // within the active company. If no employee record
                                                            // exists, the result is null, and the user is then
                                                            // treated as not set up for the till.
                                                            Medarbejder medarbejder = new Medarbejder();
                                                            // The employee record is looked up for the current
                                                            // user in the active company, and the directories
                                                            // context is closed right after the lookup.
                                                            using (var db_dir = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                                            {
                                                                medarbejder = db_dir.Medarbejder.Where(w =>
                                                                    w.Company == GlobalVar.ActiveId
                                                                    && w.user_id == GlobalVar._CurrentUserId
                                                                )
                                                                .FirstOrDefault();
                                                            }

                                                            bool IsPosUser;
                                                            // A missing employee gives an empty string, so the
                                                            // parse fails and IsPosUser stays false, the same as
                                                            // an employee whose flag is not set.
                                                            bool.TryParse(medarbejder != null ? Convert.ToString(medarbejder.IsPosUser) : "", out IsPosUser);
                                                            if (IsPosUser)
                                                            {
                                                                using (var db1 = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                                {
                                                                    // The booked invoice is found by the id returned
                                                                    // from BookOnId. This lookup is not filtered by
                                                                    // company.
                                                                    FAKHVD faktura = db1.FAKHVD
                                                                        .Where(w => w.id == New_hvd_id).FirstOrDefault();
                                                                    // A completed payment marks the invoice as paid from
                                                                    // POS. If the payment is not completed, a 0.00 total
                                                                    // disallows later POS payment and any other total
                                                                    // leaves it allowed.
                                                                    if (BookSalesOrder.FinishImmediatePayment(faktura, medarbejder))
                                                                    {
                                                                        faktura.paid_from_pos = true;
                                                                        faktura.allow_paid_from_pos = true;
                                                                        db1.SaveChanges();
                                                                    }
                                                                    else
                                                                    {
                                                                        if (faktura.Ialt == 0.00M)
                                                                        {
                                                                            faktura.paid_from_pos = false;
                                                                            faktura.allow_paid_from_pos = false;
                                                                            db1.SaveChanges();
                                                                        }
                                                                        else
                                                                        {
                                                                            faktura.paid_from_pos = false;
                                                                            faktura.allow_paid_from_pos = true;
                                                                            db1.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A user without POS setup is named by username and
                                                                // name, or by user id when no employee record
                                                                // exists. The invoice then stays booked with the
                                                                // flags set before booking.
                                                                LandaroMessageBox.Show("Medarbejderen " + (medarbejder != null ? medarbejder.Username + " - " + medarbejder.Name : Convert.ToString(GlobalVar._CurrentUserId)) + " skal være sat op til POS", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                        }

                                                        // The popup shows the new invoice number and the
                                                        // booking message, and the sales log records the
                                                        // booked number.
                                                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Bogføring",
                                                            "Faktura: " + Convert.ToString(new_AnnexNo) + Environment.NewLine +
                                                            Bookingmsg, "FakturaBogført", "SalgsFaktura",
                                                            new Size(300, 200));
                                                        Log_files.AddToLandaroLog(MainModuls.Sales, "sales_order_form", "Salgsordre " + new_AnnexNo + " bogført");
                                                    }
                                                }
                                            }

                                            // Open desktop alerts on DesktopAlert_header are
                                            // closed before the form is reset.
                                            if (DesktopAlert_header.HasOpenWindows)
                                            {
                                                DesktopAlert_header.CloseAll();
                                            }

                                            // This reset runs after background queuing and after
                                            // foreground booking, whether or not the booking
                                            // returned messages.
                                            ultraToolbarsManager1.Enabled = true;

                                            // Tab 0 is enabled and selected again, and tab 1,
                                            // where the prompt flow started, is disabled.
                                            mcTabMain.Tabs[0].Enabled = true;
                                            mcTabMain.Tabs[1].Enabled = false;
                                            mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                            mcTabMain.ActiveTab = mcTabMain.Tabs[0];

                                            // The first pipe-separated key list is enabled and the
                                            // second disabled, so booking, export and draft
                                            // printing are switched off until the data reloads.
                                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|documents", "book|udlæs|print draft", ultraToolbarsManager1);
                                            // Order details are reloaded on the open connection,
                                            // and the main list is refreshed with the row index
                                            // saved before booking.
                                            OrderDetailData(conn.da); MainListData(true, row_idx);
                                        }
                                        else if (book_errorlist.Count == 1)
                                        {
                                            var ErrorMsg = book_errorlist.FirstOrDefault();
                                            LandaroMessageBox.Show(
                                                ErrorMsg.Text + Environment.NewLine +
                                                ErrorMsg.ExtraText, ErrorMsg.ShortText, MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information);
                                        }
                                        else
                                        {
                                            // Several booking errors lead to a Yes/No question,
                                            // and only Yes opens the DebugForm list.
                                            if (
                                                LandaroMessageBox.Show(
                                                    "Der er fundet mangler i salgsordren." + Environment.NewLine +
                                                    "Ønsker du at se en liste med ændringer der skal laves?", "",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                                                DialogResult.Yes)
                                            {
                                                DebugForm frm = new DebugForm();
                                                frm.Text = "Salgsordre bogføring";
                                                frm.Tag = "";
                                                frm.StartPosition = FormStartPosition.CenterScreen;
                                                frm.MsgList = book_errorlist;
                                                frm.TopMost = true;
                                                this.SendToBack();
                                                frm.BringToFront();
                                                frm.Show();
                                            }
                                        }

                                        // On the OK path the prompt is disposed once booking and
                                        // the reset are done.
                                        bookingPromt.Dispose();
                                    }
                                    else if (result != DialogResult.OK)
                                    {
                                        // Cancel or any other result only re-enables the toolbar
                                        // and disposes the prompt. The form and header stay as
                                        // they were before the prompt opened.
                                        ultraToolbarsManager1.Enabled = true;
                                        bookingPromt.Dispose();
                                    }

                                    // The toolbar ends up enabled whatever result the prompt
                                    // returned.
                                    if (ultraToolbarsManager1.Enabled == false)
                                    {
                                        ultraToolbarsManager1.Enabled = true;
                                    }
                                    ultraToolbarsManager1.Enabled = true;
                                }
                                else if (ErrorMsgList.Count == 1)
                                {
                                    // A single validation message is shown with its text and extra
                                    // text, with only an OK button.
                                    LandaroMessageBox.Show(
                                        "Der skal laves en ændring i salgsordren" + Environment.NewLine +
                                        Environment.NewLine +
                                        ErrorMsgList[0].Text + Environment.NewLine + ErrorMsgList[0].ExtraText,
                                        "Fejl log", MessageBoxButtons.OK, MessageBoxIcon.None);
                                }
                                else if ((ErrorMsgList.Count > 1) && (LandaroMessageBox.Show("Der er fundet mangler i salgsordren."
                                                                + Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?",
                                                                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes))
                                {
                                    DebugForm frm = new DebugForm();
                                    frm.Text = "Salgsordre";
                                    frm.Tag = "";
                                    frm.StartPosition = FormStartPosition.CenterScreen;
                                    frm.MsgList = ErrorMsgList;
                                    frm.TopMost = true;
                                    this.SendToBack();
                                    frm.BringToFront();
                                    frm.Show();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The time stamp is made file-name friendly by turning slashes and spaces into
                // underscores and removing colons, so a value shaped like "dd/MM/yyyy HH:mm:ss"
                // becomes "dd_MM_yyyy_HHmmss". The actual shape depends on the current culture.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ToolClick_book (#FULL)", ex, "");
            }
        }
    }
}
