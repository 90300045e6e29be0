/*
 * Books the sales order or invoice open in the form as a posted invoice, produces its outputs and
 * then reloads the form. One handler runs a chain of gates in a fixed order: the customer's
 * blocked flag, ValidateInvoice, checks on the grid and the converted tables, the payment term,
 * the EAN, e-mail and system journal checks, and finally a modal prompt for date, due date, term,
 * number series and report. After the prompt the head is saved, the finance period and invoice
 * number are checked, and the TMP lines are rewritten for the chosen invoice method and
 * recalculated before the booking call. The document id and final number that the booking returns
 * then drive the stock update, the staged project or work order row, the e-invoice, the PDF or
 * mail, printing, the printed flag and the reload of the order list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net.Mime;
using Landaro.MailService;
using SplashScreen;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {


        /// <summary>
        /// The handler takes no arguments and returns nothing. It reads the form's controls,
        /// datasets and grid directly, and it reports every outcome through message boxes. It can
        /// leave in three ways: the early return when the user rejects the EAN question, the normal
        /// end of the outer try, and the outer catch. Each check stores its result in a local that
        /// the next step reads, so the order of the steps below matters.
        /// </summary>
        private void ToolClick_book()
        {


            // Everything runs inside this try. An exception from a call that has no local catch,
            // such as the list conversions, the head save or the due date calculation after the
            // prompt, ends the handler in the outer catch and skips all remaining steps.
            try
            {

                // withTransaction is the only gate between the customer check and the rest of the
                // method. It starts true, only a blocked customer found in the list turns it off,
                // and nothing later turns it back on.
                bool withTransaction = true;

                // Focus goes to the main tab control before any check runs. Later, tbFakNavn takes
                // focus to commit grid edits, and that second step is skipped when tbFakNavn
                // already holds focus.
                this.mcTabMain.Focus();

                // Test if no debitor is blocked
                if (withTransaction)
                {
                    #region --- Validate debitor ---
                    // The try covers the count, the lookup and the cast. If _debitor_list itself
                    // is null, Count() throws, and the catch lets booking go on as it would for an
                    // unblocked customer.
                    try
                    {
                        bool debitor_blocked = false;

                        // Check if debitor is blocked, and return (not book) if true 
                        if (_debitor_list.Count() > 0)
                        {
                            // When _debitor_list is empty, this block is skipped and
                            // withTransaction keeps its initial true. If several entries share the
                            // same number, FirstOrDefault takes the first one in list order, so
                            // only that entry's flag counts. An entry whose DebitorNr is null
                            // makes Equals throw, and the catch below then lets booking continue.
                            var debitor = new Utilities.Enities.debitor_class.debitor();
                            // The customer number is matched without regard to case. A customer
                            // that is not in the list, or whose Blocked value is null, counts as
                            // not blocked.
                            debitor = _debitor_list.Where(x => x.DebitorNr.Equals(cbFakKundeNr.Text, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                            if (debitor != null)
                            {
                                // Blocked is compared with null before the cast to bool, so only a
                                // value that is actually present is read.
                                if (debitor.Blocked != null)
                                    debitor_blocked = (bool)debitor.Blocked;
                                else
                                    debitor_blocked = false;
                            }

                            // A blocked customer stops booking before any data is read or changed.
                            if (debitor_blocked)
                                withTransaction = false;
                            else
                                withTransaction = true;
                        }
                    }
                    catch
                    {
                        // A failure while reading the blocked flag does not stop booking.
                        withTransaction = true; // If error in debitor validation, we allow to continue
                    }
                    #endregion

                    #region --- Validate message ---
                    // When the customer is blocked, this message is the only outcome. The whole
                    // transaction block is skipped, and control goes straight to turning the
                    // toolbar back on at the end of the try.
                    if (withTransaction == false)
                    {
                        string msg = "";

                        if (withTransaction == false)
                            msg += "Debitor [ " + this.cbFakKundeNr.Text 
                                + " ] er spærret, bogføring afbrydes!\n"
                                + "- Ophæv spærring på debitor kartoteket, og prøv igen!" 
                                + "\n\nNB: Husk hvis dette skærmbillede ikke genstartes, skal der trykkes Refresh.";

                        // The text names the customer number from cbFakKundeNr, asks the user to
                        // lift the block in the customer register, and reminds them to press
                        // Refresh if the screen is not restarted.
                        MessageBoxLandaroUtil.Show("Information!", msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    #endregion
                }

                // Start the transaction?
                if (withTransaction)
                {
                    // error_message collects the text of every later stage. The EAN validation,
                    // the finance period check and the booking call also write into it, the last
                    // two through ref parameters, so their text joins the same final warning.
                    string error_message = "";

                    // selected_payment holds the payment term number. It starts as the head's
                    // BetalBetNr and may be replaced by a different term picked in the prompt.
                    int selected_payment = 0;

                    // dt_payment receives only the row for the head's term, taken from
                    // _dt_payment. It is used for the due date preset in the prompt, while the
                    // final due date after the prompt is calculated from the full _dt_payment,
                    // because the term may have changed there.
                    DataTable dt_payment = new DataTable();

                    // Temporary lines are removed before the tables are converted, so they are
                    // never validated or booked.
                    RemoveTmpLine(true);

                    // Moving focus away from the grid commits any pending cell edit into the bound
                    // tables before they are read.
                    if (!tbFakNavn.ContainsFocus)
                        tbFakNavn.Focus();

                    List<Utilities.Enities.sales_head_class.sales_head_data> head_list = null;
                    // The head and line lists used for validation are built from the tables named
                    // by _head_table_name and _line_table_name. Later steps read only the first
                    // head, head_list[0]: the payment term, the invoice number fallback,
                    // CreatedFrom and the work order totals all come from it.
                    head_list = Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                    List<Utilities.Enities.sales_line_class.sales_line_data> line_list = null;
                    line_list = Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                    // msg gathers whatever ValidateInvoice returns. A non-empty list sends control
                    // to the branch that shows ERROR messages instead of booking.
                    List<Landaro.Functions.MsgList> msg = new List<Landaro.Functions.MsgList>();

                    // This connection lives only for the validation call and is disposed before
                    // the local checks. A second connection is opened later, and the EAN check,
                    // the booking, the output steps and the reload all share that one.
                    using (var db = new db_conn(this.Name))
                    {
                        // ValidateInvoice runs first. Any message it returns, of any type, skips
                        // the whole booking. Only messages of type ERROR are shown to the user.
                        msg.AddRange(Landaro.Salg.Forms.BookSalesInvoice.ValidateInvoice(head_list, line_list, db.da));
                    }

                    // The checks below run only when ValidateInvoice returned nothing. The head
                    // and line tests each require error_message to be empty, so at most one of the
                    // three grid, head and line messages is produced.
                    if (msg.Count() == 0)
                    {


                        // Test if any selected lines at this time
                        if (grid_sales_order_list.ActiveRow == null)
                            error_message += "System fejl: Grid ikke markeret ved indlæsning af denne faktura/ordre!" + Environment.NewLine;

                        // Test for empty datatable at this time
                        if (head_list.Count == 0 && string.IsNullOrEmpty(error_message))
                            error_message += ("System fejl: Ordre- Faktura- hoved mangler data!") + Environment.NewLine;

                        // Test for empty datatable at this time
                        if (line_list.Count == 0 && string.IsNullOrEmpty(error_message))
                            error_message += ("System fejl: Ingen Ordre- Faktura- linjer!") + Environment.NewLine;

                        // Each stage adds to error_message, and every later stage runs only while
                        // it is still empty. The first failing stage therefore decides what the
                        // user sees, and "Bogføring afbrydes!!" is appended once per stage that
                        // fails.
                        if (!string.IsNullOrEmpty(error_message))
                            error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;

                        else if (string.IsNullOrEmpty(error_message))
                        {
                            // At least one payment term must exist in the company before the
                            // order's own term is checked.
                            if (_dt_payment.Rows.Count == 0)
                                error_message += "Mangler betalingsbetingelse oprettet i Landaro Business+!" + System.Environment.NewLine
                                    + System.Environment.NewLine
                                    + "Handling:" + System.Environment.NewLine
                                    + "Gå til Generelt/Kartotek/Betalingbetingelser og opret mindst en betalingsbetingelse" + System.Environment.NewLine;

                            // The order's own term is checked only after the table was found to
                            // hold at least one payment term.
                            if (string.IsNullOrEmpty(error_message))
                            {
                                // A null or negative term number on the head stops booking. Term 0
                                // is accepted.
                                if (head_list[0].BetalBetNr != null && head_list[0].BetalBetNr >= 0)
                                {
                                    // The term number is turned into an int through its text form.
                                    // If that text does not parse as an integer, selected_payment
                                    // becomes 0.
                                    int.TryParse(head_list[0].BetalBetNr.ToString(), out selected_payment);
                                }
                                else
                                    error_message += "Betalingsbetingelse ikke angivet!" + System.Environment.NewLine;
                            }

                            // The lookup runs with whatever selected_payment now holds, including
                            // term 0.
                            if (string.IsNullOrEmpty(error_message))
                            {
                                // The term number must exist in the loaded payment table; the due
                                // date is calculated from that row.
                                dt_payment = Landaro.Functions.GlobalFunctionsFunc.get_one_payment_from_table(selected_payment, _dt_payment);

                                // An empty result means the term number is not in the loaded
                                // payment table, and the message sends the user to the payment
                                // term register.
                                if (dt_payment.Rows.Count == 0)
                                    error_message += "Betalingsbetingelse findes ikke, tjek om den findes i Generelt/Kartotek/Betalingbetingelser!" + System.Environment.NewLine;
                            }

                            // A failure in the payment stage adds the abort line. It also skips
                            // the second connection, the output choices, the prompt and the
                            // booking.
                            if (!string.IsNullOrEmpty(error_message))
                                error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;

                            else if (string.IsNullOrEmpty(error_message))
                            {
                                // From here on, all database work uses this connection through
                                // db.da and db.cn, up to the reload after a successful booking.
                                // The early return on the EAN question still disposes it, because
                                // it leaves from inside the using block.
                                using (var db = new db_conn(this.Name))
                                {
                                    // id identifies the order row being booked and is passed to
                                    // the booking call. An id cell that does not parse gives 0.
                                    int id = 0;
                                    // id comes from the active grid row, which was checked above
                                    // to be non-null.
                                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out id);

                                    // The three output choices are copied from the checkboxes
                                    // once. Apart from the default printout set below, the rest of
                                    // the method works from these locals.
                                    bool print_fak = cb_PrintFak.Checked;
                                    bool create_efak = cb_EFak.Checked;
                                    bool create_pdffak = cb_PDFFak.Checked;

                                    // If no output is selected, a printout is used as the default,
                                    // so every booked invoice produces at least one output path.
                                    if (!print_fak && !create_efak && !create_pdffak)
                                        print_fak = true;

                                    // The EAN and e-mail checks set these two flags. Whether
                                    // booking stops depends on the text those checks add to
                                    // error_message.
                                    bool controlOK_EAN = true;
                                    bool mailPDFOk = true;
                                    // emailAddr holds the single address chosen below. It is the
                                    // first recipient on the PDF and Outlook paths, and it is the
                                    // only address handed to the mail queue.
                                    string emailAddr = "";

                                    // An EAN number without an e-invoice needs confirmation.
                                    // Answering No returns at once and turns the toolbar back on,
                                    // and nothing has been saved at that point.
                                    if (!string.IsNullOrEmpty(tbEAN.Text) && !create_efak)
                                    {

                                        DialogResult dr = MessageBoxLandaroUtil.Show("Information!", "EANNr. er udfyldt, men EAN-faktura er sat til IKKE at blive dannet!\n\nEr det korrekt?\n\nJa: Fortsætter bogføring\nNej: Afbryder bogføring, og giver mulighed for at sætte EAN-faktura.", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                                        if (dr == System.Windows.Forms.DialogResult.No)
                                        {
                                            ultraToolbarsManager1.Enabled = true;
                                            return;
                                        }
                                    }

                                    // The EAN validation runs only when e-invoice output is
                                    // chosen. It receives the EAN number, contact, finance
                                    // account, customer reference, customer number, name, address,
                                    // postal code, city and payment text, along with the ref
                                    // error_message. Any text it leaves there stops booking at the
                                    // check below.
                                    if (create_efak)
                                        controlOK_EAN = Landaro.Functions.Validatecontent.Validate_EAN_faktura(tbEAN.Text,tbEankontakt.Text,tbEanFinKonto.Text,TbCustomerRef.Text,cbFakKundeNr.Text,
                                                                                                          tbFakNavn.Text,tbFakAdr1.Text,tbFakPostNr.Text,tbFakBy.Text,
                                                                                                          cbBetaling.Text,true,db.da, ref error_message);

                                    if (create_pdffak)
                                    {
                                        // An exception during address selection or validation is
                                        // treated like an invalid address. The same text is added,
                                        // and booking stops at the check below.
                                        try
                                        {
                                            // The address entered at booking takes priority over
                                            // the customer's default address. If both are empty,
                                            // validation runs on "" and PDF output is refused.
                                            if (!string.IsNullOrEmpty(tbx_email_s_book.Text))
                                                emailAddr = tbx_email_s_book.Text;
                                            else if (!string.IsNullOrEmpty(tbx_email_s_default.Text))
                                                emailAddr = tbx_email_s_default.Text;

                                            // emailAddr is validated as one string. A booking
                                            // address that is filled in is never replaced by the
                                            // default address, even when only the default would be
                                            // valid.
                                            if (!GlobalFunctionsFunc.IsValidEmailAdresse(emailAddr))
                                            {
                                                mailPDFOk = false;
                                                error_message += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                            }
                                        }
                                        catch
                                        {
                                            mailPDFOk = false;
                                            error_message += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }
                                    }

                                    // Test here if system kladde is allowed
                                    if (string.IsNullOrEmpty(error_message))
                                        if (Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowedSales(true, db.da) == false)
                                            error_message += "Fejl i systemkladde, kontakt forhandler";



                                    // The system journal test runs only when the earlier checks
                                    // left no text. It is the last test that can stop booking
                                    // before the prompt.
                                    if (!string.IsNullOrEmpty(error_message))
                                        error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;

                                    else if (string.IsNullOrEmpty(error_message))
                                    {
                                        // The second tab is shown before the prompt.
                                        if (mcTabMain.SelectedTab.Index != 1)
                                        {
                                            // Tab index 1 is selected and activated so that the
                                            // prompt opens over that tab. This is the same tab
                                            // that is disabled again once output is done.
                                            mcTabMain.SelectedTab = mcTabMain.Tabs[1];
                                            mcTabMain.ActiveTab = mcTabMain.Tabs[1];
                                        }

                                        // nextFakNumber can be set in three places: by the prompt,
                                        // by the BilagsNr fallback, and by the booking call, which
                                        // receives it by reference. Its final value is what the
                                        // e-invoice, the staged rows and the closing messages use.
                                        int nextFakNumber = 0;
                                        // report_group is used twice. It is the starting value of
                                        // book_fak_type for the booking call, and it is the report
                                        // group passed to the output lookup.
                                        int report_group = 4;

                                        // Fetch specific settings for debitor

                                        Landaro.Parameters.debitor_settings dtsetting = new Landaro.Parameters.debitor_settings(cbFakKundeNr.Text, db.da);

                                        string default_rep = "";
                                        // An empty customer setting falls back to the standard
                                        // Danish invoice report and the "Faktura" number series.
                                        if (dtsetting.report_invoice == "")
                                            default_rep = "DebitorFakKre_dk.frx";
                                        else
                                            default_rep = dtsetting.report_invoice;

                                        string default_serie = "";
                                        if (dtsetting.number_serie_invoice == "")
                                            default_serie = "Faktura";
                                        else
                                            default_serie = dtsetting.number_serie_invoice;

                                        // The prompt is created with the report and number series
                                        // defaults. Its remaining controls are then set one by one
                                        // before it is shown.
                                        Landaro.Shared_forms.FakPrompt FakPrompt = new Landaro.Shared_forms.FakPrompt(default_rep, default_serie);

                                        //Disable invoice or order if using order form to book invoice
                                        if (formType == 0)
                                        {
                                            // With formType 0, the document type is locked at
                                            // index 0 and the method is later always NORMAL. With
                                            // formType 1, the choice stays open and its value is
                                            // later cast to InvoiceMethod. Any other formType
                                            // leaves the control as designed, and booking uses
                                            // NORMAL.
                                            FakPrompt.cbBilagsType.Enabled = false;
                                            FakPrompt.cbBilagsType.SelectedIndex = 0;
                                        }
                                        //Enable invoice or order if using order form to to invoice
                                        else if (formType == 1)
                                        {
                                            FakPrompt.cbBilagsType.Enabled = true;
                                            FakPrompt.cbBilagsType.SelectedIndex = 0;
                                        }


                                        // The voucher date starts as the global work date.
                                        // dt_betaling_cb then serves as the voucher date for the
                                        // due date and the period check, and through cbBilagsDato
                                        // it also reaches the staged rows.
                                        DateTime dt_betaling_cb = Utilities.GlobalVar.WorkDate;
                                        FakPrompt.cbBilagsDato.Value = dt_betaling_cb;


                                        // The due date is preset from the work date and the
                                        // order's term. If that term cannot produce a due date,
                                        // the prompt is never shown.
                                        try { FakPrompt.cbForfald.Value = GlobalFunctionsFunc.get_due_date(selected_payment, dt_betaling_cb, dt_payment, db.da); }
                                        catch
                                        {
                                            // The failure is only recorded here. The prompt is
                                            // still configured, but the check below disposes it
                                            // without showing it.
                                            error_message += "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!" + System.Environment.NewLine;
                                        }

                                        // The payment combo lists every term in _dt_payment,
                                        // showing Tekst and storing Nr, and it starts at the term
                                        // shown on the form. The Nr it returns after OK can
                                        // replace selected_payment.
                                        FakPrompt.cbBetaling.DataSource = _dt_payment;
                                        FakPrompt.cbBetaling.DisplayMember = "Tekst";
                                        FakPrompt.cbBetaling.ValueMember = "Nr";
                                        FakPrompt.cbBetaling.Value = cbBetaling.Value;

                                        // 0 leaves the number open. After the prompt, 0 or less
                                        // falls back to BilagsNr on the head, and a number that is
                                        // still not positive stops booking.
                                        FakPrompt.tbNextFakNumber.Value = (int)nextFakNumber;

                                        FakPrompt.Text = "Faktura informationer";

                                        //Set focus invoice date, so user is forced to pickup a date
                                        FakPrompt.cbBilagsDato.Focus();

                                        // This is the last point where the prompt can be skipped.
                                        // When any text is present, the prompt is disposed and the
                                        // final warning shows the due date message.
                                        if (!string.IsNullOrEmpty(error_message))
                                        {
                                            error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;
                                            FakPrompt.Dispose();
                                        }
                                        else if (string.IsNullOrEmpty(error_message))
                                        {
                                            // The prompt is modal, so everything after this line
                                            // runs only once the user closes it. Only OK
                                            // continues; any other result turns the toolbar back
                                            // on and disposes the prompt.
                                            DialogResult result = FakPrompt.ShowDialog();

                                            if (result == System.Windows.Forms.DialogResult.OK)
                                            {
                                                // Update salesline entity with prices
                                                if (Landaro.Parameters.sales_settings.opt_upd_line_prices_before_book)
                                                    upd_line_prices(false);

                                                // selectedInvoiceType stays 0 unless formType is 1
                                                // and the prompt value parses.
                                                int selectedInvoiceType = 0;

                                                // invoicemethod decides how the TMP lines are
                                                // converted and rewritten below. With formType 0, or
                                                // any value other than 1, it remains NORMAL.
                                                InvoiceMethod invoicemethod;
                                                invoicemethod = InvoiceMethod.NORMAL;

                                                if (formType == 0)
                                                {
                                                    invoicemethod = InvoiceMethod.NORMAL;
                                                }
                                                else if (formType == 1)
                                                {
                                                    // Select opdated filter from Order/Invoice prompt
                                                    int.TryParse(FakPrompt.cbBilagsType.Value.ToString(), out selectedInvoiceType);
                                                    // The prompt value is cast directly to
                                                    // InvoiceMethod, so the list values must match the
                                                    // enum values. The queued delivery-note method
                                                    // replaces any previous text in error_message and
                                                    // stops booking.
                                                    invoicemethod = (InvoiceMethod)selectedInvoiceType;

                                                    // error_message is always empty at this point,
                                                    // because the prompt is shown only when it is, so
                                                    // replacing the text loses nothing. The stop for
                                                    // this method comes at the check after the period
                                                    // test, which runs after the head is saved, so this
                                                    // choice still saves the head.
                                                    if (invoicemethod == InvoiceMethod.DELIVERY_NOTE_IN_QUEUE)
                                                    {
                                                        error_message = "Bogføring metode følgeseddler, kan ikke benyttes på nuværende tidspunkt!" + System.Environment.NewLine;
                                                    }
                                                }



                                                int selected_payment_form_header = 0;
                                                // A prompt term that does not parse gives 0, which
                                                // keeps the head's term. For example, head term 3
                                                // with prompt term 5 books with term 5, while prompt
                                                // term 0 books with term 3.
                                                int.TryParse(FakPrompt.cbBetaling.Value.ToString(), out selected_payment_form_header);

                                                DateTime selected_bilagsdato = GlobalVar.WorkDate;
                                                DateTime.TryParse(FakPrompt.cbBilagsDato.Value.ToString(), out selected_bilagsdato);

                                                // The term chosen in the prompt wins only if it is
                                                // positive. A date that fails to parse resets the
                                                // voucher date to default(DateTime), because
                                                // TryParse always writes its out value.
                                                if (selected_payment_form_header > 0 && selected_payment_form_header != selected_payment)
                                                    selected_payment = selected_payment_form_header;

                                                // Picking a different date in the prompt replaces
                                                // the work date. dt_betaling_cb is then the date
                                                // used for the due date and for the finance period
                                                // check.
                                                if (selected_bilagsdato != dt_betaling_cb)
                                                    dt_betaling_cb = selected_bilagsdato;

                                                // Set selected payment also to text box, that will be added later
                                                cbBetaling.Value = selected_payment;
                                                // The form controls receive the final term and date.
                                                // The project and work order rows staged later read
                                                // cbBilagsDato and cbForfald, so these must be set
                                                // before that staging.
                                                cbBilagsDato.Value = dt_betaling_cb;

                                                // The due date is calculated for the final term and
                                                // date, but the value typed in the prompt is used
                                                // when it parses.
                                                DateTime forfaldDate = GlobalFunctionsFunc.get_due_date(selected_payment, dt_betaling_cb, _dt_payment, db.da);
                                                DateTime selectedForfaldDate = forfaldDate;

                                                // A due date typed into the prompt wins over the
                                                // calculation when its text parses as a date.
                                                // Otherwise the calculated date is used.
                                                if (!DateTime.TryParse(FakPrompt.cbForfald.Text.ToString(), out selectedForfaldDate))
                                                    selectedForfaldDate = forfaldDate;

                                                cbForfald.Value = selectedForfaldDate;


                                                // rep_invoice names the report layout chosen in the
                                                // prompt. It goes into the report description and
                                                // the print and PDF calls, and its lowercase text
                                                // also picks the wording of the Outlook mail.
                                                string rep_invoice = FakPrompt.cb_report.Value.ToString();

                                                // The number typed in the prompt is read here. A
                                                // value of 0 or less falls back to BilagsNr further
                                                // down.
                                                nextFakNumber = (int)FakPrompt.tbNextFakNumber.Value;

                                                // Save the head before booking
                                                int save_code = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", db.cn);

                                                // The number series name, like every other prompt
                                                // value, is read before Dispose, because the prompt
                                                // is not used after this.
                                                string number_serie_name = FakPrompt.cbNummerSerieName.Text;

                                                FakPrompt.Dispose();

                                                string period_message = "";
                                                // The voucher date must lie in an open finance
                                                // period.
                                                if (!Landaro.DAL.db_finance_period_func.CheckFinancePeriode(dt_betaling_cb, ref period_message))
                                                    error_message += period_message;

                                                if (!string.IsNullOrEmpty(error_message))
                                                {
                                                    // Unlike the earlier stops, this path turns the
                                                    // toolbar back on at once. The check at the end of
                                                    // the block would do the same.
                                                    ultraToolbarsManager1.Enabled = true;
                                                    error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;
                                                }
                                                else if (string.IsNullOrEmpty(error_message))
                                                {
                                                    // For example, a prompt number of 0 and a head
                                                    // BilagsNr of 1005 give 1005. A BilagsNr that does
                                                    // not parse gives 0, which leads to the number
                                                    // series error below.
                                                    if (!(nextFakNumber > 0))
                                                        int.TryParse(head_list[0].BilagsNr.ToString(), out nextFakNumber);

                                                    if (nextFakNumber > 0)
                                                    {
                                                        //
                                                        // Bogfør her
                                                        //

                                                        Landaro.BusinessLogic.BookingFuncs book_funcs = new Landaro.BusinessLogic.BookingFuncs();

                                                        // book_fak_type starts at report group 4 and is
                                                        // passed by reference. The value the booking returns
                                                        // is what the e-invoice uses.
                                                        int book_fak_type = report_group;

                                                        // The booking call sets FakDocumentID. It then
                                                        // identifies the booked document for every later
                                                        // step: reading back the head and lines, the stock
                                                        // update, the reports, the PDF, the mail and the
                                                        // printed flag.
                                                        int FakDocumentID = 0;

                                                        // selectedInvoice comes from the form's voucher
                                                        // number field, not from the prompt, and is passed
                                                        // to the booking call.
                                                        int selectedInvoice = 0;
                                                        // selectedInvoice is 0 when the number field does
                                                        // not parse.
                                                        int.TryParse(tbBilagsNr.Text, out selectedInvoice);

                                                        // The booking call fills book_message. A non-empty
                                                        // value triggers the error-account warnings at the
                                                        // end.
                                                        string book_message = "";

                                                        List<Utilities.Enities.sales_head_class.sales_head_data> book_head_list = new List<Utilities.Enities.sales_head_class.sales_head_data>();
                                                        // book_head_list and the org lists come from the TMP
                                                        // tables. The org lists stay unchanged for booking,
                                                        // while the book lists receive the rewritten
                                                        // quantities.
                                                        book_head_list = Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);

                                                        List<Utilities.Enities.sales_line_class.sales_line_data> book_line_list = new List<Utilities.Enities.sales_line_class.sales_line_data>();

                                                        List<Utilities.Enities.sales_head_class.sales_head_data> org_head_list = new List<Utilities.Enities.sales_head_class.sales_head_data>();
                                                        org_head_list = Utilities.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);

                                                        List<Utilities.Enities.sales_line_class.sales_line_data> org_line_list = new List<Utilities.Enities.sales_line_class.sales_line_data>();
                                                        org_line_list = Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);

                                                        bool calc_ok = true;

                                                        // Methods other than PARTIAL_DELIVERY and NORMAL
                                                        // leave the book line list empty and calc_ok true.
                                                        if (invoicemethod == InvoiceMethod.PARTIAL_DELIVERY)
                                                        {
                                                            // For partial delivery, the lines come from the
                                                            // lever_nu conversion of the TMP lines, and LevAntal
                                                            // carries the quantity to deliver now.
                                                            book_line_list = Utilities.list_converter.make_sales_line_data_list_from_table_lever_nu(_ds_lines.Tables["FAKLIN_TMP"]);

                                                            calc_ok = true;

                                                            // The serial check applies only when
                                                            // BatchSerie_new_way is on. Otherwise a line with a
                                                            // serial number may be part-delivered like any other
                                                            // line.
                                                            if (Utilities.GlobalVar.BatchSerie_new_way)
                                                            {
                                                                int linje_nr = 0;

                                                                // For example, a line with a serial number, Antal 5
                                                                // and LevAntal 2 fails. The same line with LevAntal
                                                                // 0 or LevAntal 5 passes.
                                                                for (int x = 0; x < book_line_list.Count(); x++)
                                                                {
                                                                    // With the new batch and serial handling, a line
                                                                    // that has a serial number may only be delivered in
                                                                    // full. A non-zero LevAntal that differs from Antal
                                                                    // marks the whole booking as not calculable, and
                                                                    // each offending line is listed.
                                                                    if (book_line_list[x].serial_number != "" && (book_line_list[x].LevAntal != 0 && book_line_list[x].Antal != book_line_list[x].LevAntal))
                                                                    {
                                                                        calc_ok = false;
                                                                        linje_nr = book_line_list[x].LinieNr;
                                                                        // LinieNr is shown one higher than it is stored, so
                                                                        // the message numbers lines from 1 for the user.
                                                                        linje_nr = linje_nr + 1;
                                                                        error_message += "Varenr.: [" + book_line_list[x].VareNr + "] Linje nr. " + linje_nr.ToString() + " har serie nr. angivet!" + Environment.NewLine;
                                                                    }
                                                                }

                                                                if (!calc_ok)
                                                                {
                                                                    // The guidance text is added once, after all failing
                                                                    // lines are listed. calc_ok false then sends the
                                                                    // method to the abort branch without booking.
                                                                    error_message += Environment.NewLine + "Linjer med serie nr. angivet kan ikke delleveres." + Environment.NewLine;
                                                                    error_message += Environment.NewLine + "-Ret [Lever nu] til det fulde antal på linjen!, eller" + Environment.NewLine;
                                                                    error_message += "-Del linje op i flere linjer!" + Environment.NewLine;
                                                                }
                                                            }

                                                            if (calc_ok)
                                                            {
                                                                // Workaround to make alt get invoiced
                                                                for (int x = 0; x < book_line_list.Count(); x++)
                                                                {
                                                                    // For example, Antal 10, FakAntal 3 and LevAntal 4
                                                                    // give RestAntal 10 - (3 + 4) = 3 and a booked Antal
                                                                    // of 4, and the three counters become 0. A line with
                                                                    // LevAntal 0 is left as it is and keeps its stored
                                                                    // quantities.
                                                                    if (book_line_list[x].LevAntal != 0)
                                                                    {

                                                                        // Workaround to track correct restquantity (REST)
                                                                        // Quantity = Netto sum for all invoices
                                                                        // LevAntal = Quantity to invoice now = Quantity used to calc. invoice
                                                                        // FakAntal = Quantity reg. before current invoice
                                                                        book_line_list[x].RestAntal = book_line_list[x].Antal - (book_line_list[x].FakAntal + book_line_list[x].LevAntal);

                                                                        // Then switch antal field to become the same qty as invoice
                                                                        book_line_list[x].Antal = book_line_list[x].LevAntal;

                                                                        // Then reset the fields, so next update will correct fields 
                                                                        book_line_list[x].FakAntal = 0;
                                                                        book_line_list[x].FlgseddelAntal = 0;
                                                                        book_line_list[x].LevAntal = 0;
                                                                    }
                                                                }

                                                                // The fourth argument is false here but true in the
                                                                // first NORMAL pass. Both methods finish with
                                                                // calc_head_totals_tax_to_subtotal.
                                                                calc_ok = BookingFuncs.calc_sales_lines(book_head_list, book_line_list,
                                                                                                  5,
                                                                                                  false, false);

                                                                // The head totals are rebuilt from the rewritten
                                                                // lines. A false result from either calculation
                                                                // stops booking before the booking call.
                                                                if (calc_ok)
                                                                    calc_ok = Landaro.BusinessLogic.BookingFuncs.calc_head_totals_tax_to_subtotal(ref book_head_list, book_line_list);
                                                            }
                                                        }
                                                        else if (invoicemethod == InvoiceMethod.NORMAL)
                                                        {
                                                            // NORMAL uses the alternative line conversion.
                                                            book_line_list = Utilities.list_converter.make_sales_line_data_list_from_table_alt(_ds_lines.Tables["FAKLIN_TMP"]);

                                                            calc_ok = true;

                                                            // Unlike partial delivery, every line is rewritten
                                                            // from its uninvoiced quantity, whatever its
                                                            // LevAntal.
                                                            for (int x = 0; x < book_line_list.Count(); x++)
                                                            {
                                                                decimal tmp_qty = 0;

                                                                // Only the quantity not yet invoiced is booked. For
                                                                // example, Antal 10 and FakAntal 6 give Antal 4 on
                                                                // the booked line, with the counters reset. A line
                                                                // whose difference is 0 keeps its stored values
                                                                // unchanged.
                                                                decimal.TryParse((book_line_list[x].Antal - book_line_list[x].FakAntal).ToString(), out tmp_qty);

                                                                // For example, Antal 2 with FakAntal 5 gives -3,
                                                                // which is booked as Antal -3. A difference of 0
                                                                // leaves the line with its stored counters.
                                                                if (tmp_qty != 0)
                                                                {
                                                                    // RestAntal becomes 0 because the whole remainder is
                                                                    // invoiced now.
                                                                    book_line_list[x].RestAntal = 0;
                                                                    book_line_list[x].Antal = tmp_qty;
                                                                    book_line_list[x].FakAntal = 0;
                                                                    book_line_list[x].FlgseddelAntal = 0;
                                                                    book_line_list[x].LevAntal = 0;
                                                                }
                                                            }

                                                            // This first pass sets line amounts and head totals
                                                            // so the excise duty on the head can be read. After
                                                            // the duty line is inserted, the lines are
                                                            // calculated again and the totals are rebuilt with
                                                            // tax added to the subtotal.
                                                            calc_ok = BookingFuncs.calc_sales_lines(book_head_list, book_line_list,
                                                                                                5,
                                                                                                true, false);

                                                            if (calc_ok)
                                                                calc_ok = BookingFuncs.calc_head_totals(book_head_list, book_line_list);

                                                            // Insert an added tax line, for exicse tax, not sales vat
                                                            if (calc_ok)
                                                            {
                                                                decimal excise_duty_amount_base = 0.0M;
                                                                // Duty amounts that do not parse count as 0, and a
                                                                // zero amount adds no duty line.
                                                                decimal.TryParse(book_head_list[0].excise_tax_hvd.ToString(), out excise_duty_amount_base);

                                                                decimal excise_duty_amount_base_RV = 0.0M;
                                                                decimal.TryParse(book_head_list[0].excise_tax_hvd_RV.ToString(), out excise_duty_amount_base_RV);

                                                                // The excise duty line is added only when the base
                                                                // and the RV amount have the same sign. If both are
                                                                // positive, a line with quantity 1 is added. If both
                                                                // are negative (an offset), quantity -1 is used and
                                                                // both amounts are flipped, so the unit amounts stay
                                                                // positive and the quantity carries the sign. Mixed
                                                                // signs or zero add no line.
                                                                if (excise_duty_amount_base > 0.0M && excise_duty_amount_base_RV > 0.0M)
                                                                {
                                                                    // The duty line uses the excise item number from the
                                                                    // sales settings and the INIT_NEW_LINE price method.
                                                                    // It is built against book_head_list[0] and
                                                                    // book_line_list on this connection. For example, a
                                                                    // base of 120 and an RV amount of 150 give a line
                                                                    // with quantity 1 and those two amounts.
                                                                    Insert_one_line_invoice_tax_line(book_head_list[0], book_line_list, Landaro.Parameters.sales_settings.excise_tax_item_no,
                                                                                    1.00M, excise_duty_amount_base, excise_duty_amount_base_RV,
                                                                                    Landaro.Utilities.assemble_product_salesprice_method.INIT_NEW_LINE, 
                                                                                    db.cn, db.da);
                                                                }
                                                                else if (excise_duty_amount_base < 0.0M && excise_duty_amount_base_RV < 0.0M)//Modregning
                                                                {
                                                                    // For example, amounts of -120 and -150 give
                                                                    // quantity -1 with unit amounts 120 and 150.
                                                                    Insert_one_line_invoice_tax_line(book_head_list[0], book_line_list, Landaro.Parameters.sales_settings.excise_tax_item_no,
                                                                                                    -1.00M, excise_duty_amount_base * -1.00M, excise_duty_amount_base_RV * -1.00M,
                                                                                                    Landaro.Utilities.assemble_product_salesprice_method.INIT_NEW_LINE, 
                                                                                                    db.cn, db.da);
                                                                }
                                                            }

                                                            // This recalculation must follow the duty insertion,
                                                            // so the added line is included in the line amounts
                                                            // and in the head totals below.
                                                            if (calc_ok)
                                                                calc_ok = BookingFuncs.calc_sales_lines(book_head_list, book_line_list,
                                                                                                5,
                                                                                                false, false);

                                                            if (calc_ok)
                                                                calc_ok = BookingFuncs.calc_head_totals_tax_to_subtotal(ref book_head_list, book_line_list);
                                                        }

                                                        // A failed calculation skips booking, staging and
                                                        // output, and only the abort line is added.
                                                        if (calc_ok)
                                                        {
                                                            // Which journal it was created from?
                                                            int FakturaCreated_from = -1;
                                                            // CreatedFrom is read from head_list, the head as it
                                                            // was loaded before the prompt, while the project
                                                            // values below come from the recalculated
                                                            // book_head_list.
                                                            int.TryParse(head_list[0].CreatedFrom.ToString(), out FakturaCreated_from);

                                                            // Get project table for temp insert of dataset after bookfun
                                                            DataTable dtproj = Landaro.DAL.db_project_func.get_proj_invoice_by_HvdId(0, db.da);

                                                            // Get workorder tabl for temp insert of dataset after book fun
                                                            DataTable dtWO = Landaro.DAL.db_work_order_func.get_workorder_invoice_by_annex_no(0, db.da);

                                                            // CreatedFrom is used only when it parses to 0 or
                                                            // higher. If it is missing or unparsable, the value
                                                            // stays -1 and the invoice counts as created from a
                                                            // normal order.
                                                            Utilities.FakturaCreatedFrom Faktura_from = FakturaCreatedFrom.CREATEDFROM_ORDER_NORMAL;

                                                            Faktura_from = FakturaCreatedFrom.CREATEDFROM_ORDER_NORMAL;

                                                            if (FakturaCreated_from > -1)
                                                            {
                                                                // A value of 0 or more is cast straight to
                                                                // FakturaCreatedFrom, so the stored number must
                                                                // match that enum's values. Only the project and
                                                                // journal members lead to a staged row.
                                                                Faktura_from = (FakturaCreatedFrom)FakturaCreated_from;
                                                            }

                                                            if (Faktura_from == FakturaCreatedFrom.CREATEDFROM_PROJECT)
                                                            {
                                                                // hvd_id and invoice_type come from the recalculated
                                                                // head. Values that do not parse become 0.
                                                                int hvd_id = 0;
                                                                int.TryParse(book_head_list[0].hvd_id.ToString(), out hvd_id);
                                                                int invoice_type = 0;
                                                                int.TryParse(book_head_list[0].invoice_type.ToString(), out invoice_type);

                                                                // A project row is staged before booking with
                                                                // invoice number 0. The real number becomes known
                                                                // only after booking, and it is written into this
                                                                // single row before the insert.
                                                                DataRow drproj = dtproj.NewRow();
                                                                drproj["Company"] = Utilities.GlobalVar.ActiveId;     //  -- Id of the caller active company 
                                                                drproj["hvd_id"] = hvd_id;                  //  -- Original salesid
                                                                // The project row takes its subtotal, total and VAT
                                                                // from book_head_list, so they match the
                                                                // recalculated invoice.
                                                                drproj["invSubtotal"] = book_head_list[0].Subtotal;    //  -- Invoice subtotal
                                                                drproj["invIalt"] = book_head_list[0].Ialt;            //  -- Invoice total for this invoice only
                                                                drproj["intMoms"] = book_head_list[0].Moms;            //  -- Invoice vat    for this invoice only
                                                                drproj["invBilagNr"] = 0;       //  -- Invoice number
                                                                drproj["invDate"] = cbBilagsDato.Value;           //  -- Invoice date
                                                                drproj["invForfald"] = cbForfald.Value;          // -- Calculated due date
                                                                drproj["invoice_type"] = invoice_type;  //  -- Invoice type
                                                                dtproj.Rows.Add(drproj);
                                                                // AcceptChanges sets the row state to Unchanged. The
                                                                // row waits in dtproj until the booking succeeds and
                                                                // is only written after that.
                                                                dtproj.AcceptChanges();
                                                            }
                                                            else if (Faktura_from == FakturaCreatedFrom.CREATEDFROM_JOURNAL)
                                                            {
                                                                // Only one work order row is staged, with 0 as the
                                                                // hvd_id value.
                                                                dtWO.Clear();

                                                                // The six sums start at 0 and are filled by
                                                                // reference by the summing call over book_line_list.
                                                                decimal GroupSum0 = 0.0M;
                                                                decimal GroupSum1 = 0.0M;
                                                                decimal GroupSum2 = 0.0M;
                                                                decimal GroupSum3 = 0.0M;
                                                                decimal GroupSum4 = 0.0M;
                                                                decimal GroupSum5 = 0.0M;

                                                                Landaro.Functions.GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(book_line_list, ref GroupSum0, ref GroupSum1, ref GroupSum2, ref GroupSum3, ref GroupSum4, ref GroupSum5);

                                                                int BilagsNr = 0;
                                                                // The work order number is read from ProjNr on the
                                                                // head.
                                                                int.TryParse(head_list[0].ProjNr.ToString(), out BilagsNr);
                                                                int invoice_type = 0;
                                                                int.TryParse(head_list[0].invoice_type.ToString(), out invoice_type);

                                                                
                                                                decimal excise_tax = 0.0M;
                                                                decimal orderSubtotal = 0.0M;
                                                                decimal orderToTal = 0.0M;
                                                                decimal orderVat = 0.0M;

                                                                // These four values come from head_list, so the work
                                                                // order row carries the order's totals as loaded,
                                                                // whereas the project row carries the recalculated
                                                                // totals. Values that do not parse become 0.
                                                                decimal.TryParse(head_list[0].excise_tax_hvd.ToString(), out excise_tax);
                                                                decimal.TryParse(head_list[0].Subtotal.ToString(), out orderSubtotal);
                                                                decimal.TryParse(head_list[0].Ialt.ToString(), out orderToTal);
                                                                decimal.TryParse(head_list[0].Moms.ToString(), out orderVat);

                                                                DataRow br = dtWO.NewRow();
                                                                br["Company"] = Utilities.GlobalVar.ActiveId;     //  -- Id of the caller active company 
                                                                br["BilagsNr"] = BilagsNr;       //  -- Work order number
                                                                br["hvd_id"] = 0;                  //  -- Original salesid
                                                                // The work order subtotal adds the excise duty to
                                                                // the order subtotal taken from the head list as it
                                                                // was loaded, not from the recalculated
                                                                // book_head_list.
                                                                br["invSubtotal"] = orderSubtotal + excise_tax;    //  -- Invoice subtotal
                                                                // Total and VAT are copied unchanged, and only the
                                                                // subtotal has the duty added. For example, an order
                                                                // subtotal of 1000 with duty 50 gives 1050 in
                                                                // invSubtotal, while invIalt keeps the order total.
                                                                br["invIalt"] = orderToTal;            //  -- Invoice total for this invoice only
                                                                br["intMoms"] = orderVat;            //  -- Invoice vat    for this invoice only
                                                                br["invBilagNr"] = 0;       //  -- Invoice number
                                                                br["invDate"] = cbBilagsDato.Value;           //  -- Invoice date
                                                                br["invForfald"] = cbForfald.Value;          // -- Calculated due date
                                                                br["invoice_type"] = invoice_type;  //  -- Invoice type
                                                                // Each cost and sales group sum fills a fixed
                                                                // column: sums 1, 3 and 5 are cost, and sums 0, 2
                                                                // and 4 are sales, paired as item, service and
                                                                // finance.
                                                                br["invVareCost"] = GroupSum1;
                                                                br["invYdelseCost"] = GroupSum3;
                                                                br["invFinansCost"] = GroupSum5;
                                                                br["invVareSales"] = GroupSum0;
                                                                br["invYdelseSales"] = GroupSum2;
                                                                br["invFinansSales"] = GroupSum4;

                                                                // Like the project row, this row waits in dtWO until
                                                                // the booking succeeds.
                                                                dtWO.Rows.Add(br);
                                                                dtWO.AcceptChanges();
                                                            }

                                                            // Optimized booking test
                                                            bool booking_optimized = true;
                                                            // optimeStopWatch turns on the timing messages, and
                                                            // it is set to true only inside the master user
                                                            // branch.
                                                            bool optimeStopWatch = false;

                                                            // The timing texts format Elapsed as hours, minutes,
                                                            // seconds and hundredths. For example, 1 minute and
                                                            // 2.345 seconds shows as 00:01:02.34, because 345
                                                            // milliseconds divided by 10 is 34 in integer
                                                            // division.
                                                            Stopwatch stopwatch = new Stopwatch();

                                                            // The timing and choice prompt appear only for the
                                                            // master user. Everyone else always uses the
                                                            // optimized stock update.
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                            {
                                                                optimeStopWatch = true;

                                                                // Yes keeps the optimized update, which refreshes
                                                                // stock once from the document's transactions after
                                                                // booking. No selects the update that runs product
                                                                // by product over the booked lines.
                                                                if (MessageBoxLandaroUtil.Show("Bogførings optimering", "Vil du teste denne faktura med optimering?\n\n[ Ja  ]=Optimeret bogføring\n[ Nej ]=Normal bogføring", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                                {
                                                                    booking_optimized = true;

                                                                    if (optimeStopWatch)
                                                                    {
                                                                        stopwatch.Stop();
                                                                        TimeSpan ts = stopwatch.Elapsed;
                                                                        // Format and display the TimeSpan value.
                                                                        string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                            ts.Hours, ts.Minutes, ts.Seconds,
                                                                            ts.Milliseconds / 10);

                                                                        // The START message shows the time at this point.
                                                                        // The SLUT message after the stock update shows it
                                                                        // again.
                                                                        MessageBox.Show("START optimeret " + elapsedTime);

                                                                        stopwatch.Start();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    booking_optimized = false;

                                                                    if (optimeStopWatch)
                                                                    {
                                                                        stopwatch.Stop();
                                                                        TimeSpan ts = stopwatch.Elapsed;
                                                                        // Format and display the TimeSpan value.
                                                                        string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                            ts.Hours, ts.Minutes, ts.Seconds,
                                                                            ts.Milliseconds / 10);

                                                                        MessageBox.Show("START normal " + elapsedTime);

                                                                        stopwatch.Start();
                                                                    }

                                                                }
                                                            }
                                                            else
                                                                booking_optimized = true;


                                                            // The booking receives both the original and the
                                                            // rewritten lists. On success it returns the
                                                            // document id, the final invoice number and any
                                                            // error-account note. On failure, the staged project
                                                            // and work order rows are never inserted.
                                                            if (book_funcs.book_sales_invoice_one_conn_partial_delivery(org_head_list, org_line_list,
                                                                                                                         book_head_list, book_line_list,
                                                                                                                         ref book_fak_type, number_serie_name,
                                                                                                                         ref nextFakNumber, id, true,
                                                                                                                         ref FakDocumentID, ref error_message,
                                                                                                                         ref book_message,
                                                                                                                         selectedInvoice, invoicemethod,
                                                                                                                         db.da, db.cn))
                                                            {
                                                                // Close and Kill alert window on screen if visible
                                                                if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();

                                                                // This head is read once, before any output, and the
                                                                // e-invoice uses it.
                                                                DataTable dt_salg_returns = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakDocumentID, db.da);

                                                                // Update invensum optimized first
                                                                if (booking_optimized)
                                                                {
                                                                    // This uses product numbers from transactions
                                                                    InventoryFunctions.update_inventory_from_inven_transactions(FakDocumentID, "FAKLIN", db.da);

                                                                    if (optimeStopWatch)
                                                                    {
                                                                        stopwatch.Stop();
                                                                        TimeSpan ts = stopwatch.Elapsed;
                                                                        // Format and display the TimeSpan value.
                                                                        string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                            ts.Hours, ts.Minutes, ts.Seconds,
                                                                            ts.Milliseconds / 10);

                                                                        MessageBox.Show("SLUT optimeret  " + elapsedTime);
                                                                    }
                                                                }
                                                                else if (!booking_optimized)
                                                                {
                                                                    // pick product nr from dt sales lines, not from temp table we are sure is selected in sort order and filtered
                                                                    DataTable dtlines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakDocumentID, db.da);

                                                                    // Sort to makesure, so selected items should always be in a higher order then the other iteminventransaction lines
                                                                    dtlines = DataTableTools.resort(dtlines, "VareNr", "ASC");

                                                                    // The lines were sorted by VareNr, so equal item
                                                                    // numbers sit next to each other, and old_item_no
                                                                    // lets each product be updated only once. For
                                                                    // example, lines with items A, A and B update A once
                                                                    // and B once.
                                                                    string old_item_no = "";
                                                                    foreach (DataRow item in dtlines.Rows)
                                                                    {
                                                                        // Only if not comments and not dimensions
                                                                        FakturaLineTypes linieType = 0;
                                                                        int linieTypeInt = -1;

                                                                        int.TryParse(item["LinieType"].ToString(), out linieTypeInt);
                                                                        linieType = (FakturaLineTypes)linieTypeInt;

                                                                        // Only normal lines whose stock code is 1 or 2
                                                                        // affect stock. Comments and other line types are
                                                                        // skipped.
                                                                        if (linieType == FakturaLineTypes.TYPE_NORMAL)
                                                                        {
                                                                            string itemno = "";
                                                                            itemno = item["VareNr"].ToString();

                                                                            // old_item_no changes only on normal lines, so a
                                                                            // line of another type between two lines of the same
                                                                            // item does not cause a second update.
                                                                            if (itemno != old_item_no)
                                                                            {
                                                                                old_item_no = itemno;

                                                                                Lagerkoder lagertype = 0;
                                                                                int lagertypeInt = -1;

                                                                                // A Lagerkode that does not parse becomes -1 before
                                                                                // the cast. Only the two stock codes listed below
                                                                                // lead to an update.
                                                                                int.TryParse(item["Lagerkode"].ToString(), out lagertypeInt);
                                                                                lagertype = (Lagerkoder)lagertypeInt;
                                                                                if (
                                                                                    lagertype == Lagerkoder.GodsOgLager_1 ||
                                                                                    lagertype == Lagerkoder.Lager_2
                                                                                    )
                                                                                {
                                                                                    InventoryFunctions.
                                                                                        update_invensum_from_inven_transactions_one_product
                                                                                            (itemno, db.da, false, false);
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    if (optimeStopWatch)
                                                                    {
                                                                        stopwatch.Stop();
                                                                        TimeSpan ts = stopwatch.Elapsed;
                                                                        // Format and display the TimeSpan value.
                                                                        string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                            ts.Hours, ts.Minutes, ts.Seconds,
                                                                            ts.Milliseconds / 10);

                                                                        MessageBox.Show("SLUT normal " + elapsedTime);
                                                                    }
                                                                }

                                                                // Insert project invoice after booking
                                                                try
                                                                {
                                                                    // Journalen som faktura er dannet fra
                                                                    if (Faktura_from == FakturaCreatedFrom.CREATEDFROM_PROJECT)
                                                                    {
                                                                        if (dtproj.Rows.Count == 1)
                                                                        {
                                                                            // This is inserted only when exactly one staged row
                                                                            // exists, which the project branch above guarantees.
                                                                            // A failure here is logged and does not undo the
                                                                            // booking.
                                                                            dtproj.Rows[0]["invBilagNr"] = nextFakNumber;
                                                                            dtproj.AcceptChanges();
                                                                            // The row is inserted through db.cn, the same
                                                                            // connection the booking used.
                                                                            int retcodeprojInv = ToolLib.DbFunctionsAll.
                                                                                                 DoInsert_WOC(dtproj, 0, 1, true, db.cn);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // error_history...
                                                                    Utilities.Log_files.Error_log_email(Convert.ToString(SendErrorer.TryCatch),
                                                                                                         DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                                         "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book__returnCodeProjectInv)",
                                                                                                         ex, "");
                                                                }

                                                                // Workorder
                                                                try
                                                                {
                                                                    if (Faktura_from == FakturaCreatedFrom.CREATEDFROM_JOURNAL)
                                                                    {
                                                                        if (dtWO.Rows.Count == 1)
                                                                        {
                                                                            // As with projects, the booked number replaces the 0
                                                                            // placeholder, and a failed insert is only logged.
                                                                            dtWO.Rows[0]["invBilagNr"] = nextFakNumber;
                                                                            dtWO.AcceptChanges();
                                                                            int retcodeWOInv = ToolLib.DbFunctionsAll.
                                                                                                DoInsert_WOC(dtWO, 0, 1, true, db.cn);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // error_history...
                                                                    Utilities.Log_files.Error_log_email(Convert.ToString(SendErrorer.TryCatch),
                                                                                                         DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                                         "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)",
                                                                                                         ex, "");
                                                                }

                                                                // executeOk starts true, so when no e-invoice is
                                                                // chosen, output goes straight on to the report
                                                                // steps. The three created and printed flags later
                                                                // decide the text of the final message.
                                                                bool executeOk = true;
                                                                bool created_OIO_fak = false;
                                                                bool created_pdfF = false;
                                                                bool printAllOk = false;

                                                                // The e-invoice is created once, before the report
                                                                // loop, from the head read back after booking.
                                                                if (create_efak)
                                                                {
                                                                    try
                                                                    {
                                                                        // The head read back after booking supplies FIK_ID,
                                                                        // Bilagsnr and BilagsDato. If no head row was found,
                                                                        // Rows[0] throws, the catch marks the e-invoice as
                                                                        // failed, and the report steps are skipped.
                                                                        int adrInd = 0;
                                                                        // An FIK_ID starting with "+71" selects address
                                                                        // index 1 for the e-document; any other value uses
                                                                        // index 0.
                                                                        if (dt_salg_returns.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                                            adrInd = 1;

                                                                        int bilagsNr = 0;
                                                                        int.TryParse(dt_salg_returns.Rows[0]["Bilagsnr"].ToString(), out bilagsNr);

                                                                        DateTime bilagsDato;
                                                                        // A date that does not parse leaves bilagsDato at
                                                                        // default(DateTime), whose Ticks is 0, so voucher
                                                                        // 1005 gives the identifier "1005_0".
                                                                        DateTime.TryParse(dt_salg_returns.Rows[0]["BilagsDato"].ToString(), out bilagsDato);
                                                                        // The document identifier combines the voucher
                                                                        // number with the voucher date in ticks. For
                                                                        // example, voucher 1005 gives "1005_" followed by
                                                                        // the tick count of that date.
                                                                        string identifier = bilagsNr.ToString() + "_" + bilagsDato.Ticks;

                                                                        com.landaro.oio.implementations.OIOFacade facade = new com.landaro.oio.implementations.OIOFacade();
                                                                        // CreateDocument receives the invoice type returned
                                                                        // by the booking, the final invoice number as text,
                                                                        // the current user, the address index and the
                                                                        // identifier.
                                                                        facade.CreateDocument(book_fak_type, nextFakNumber.ToString(), Utilities.GlobalVar._CurrentUser, adrInd, identifier);
                                                                        created_OIO_fak=true;
                                                                        executeOk = true;
                                                                    }
                                                                    catch
                                                                    {
                                                                        created_OIO_fak = false;
                                                                        // A failed e-invoice sets executeOk to false, which
                                                                        // skips every PDF, mail and print step below. The
                                                                        // booking itself is already done at this point.
                                                                        executeOk = false;
                                                                        error_message += "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                    }
                                                                }

                                                                DBReports dbRep = new DBReports();
                                                                // When the lookup returns no rows, the loop below
                                                                // does nothing, so no PDF, mail or printout is
                                                                // produced.
                                                                DataTable reports = new DataTable();


                                                                if (executeOk)
                                                                {
                                                                    // This try covers the report lookup, the whole loop
                                                                    // and the tab switch. An exception outside the inner
                                                                    // catches skips the rest of the loop.
                                                                    try
                                                                    {
                                                                        // The report is looked up by document type, report
                                                                        // type and group only, and rep_invoice selects the
                                                                        // layout.
                                                                        Landaro.Reports.ReportDetail rdParam = new Landaro.Reports.ReportDetail(null, "DebitorFakKre",
                                                                                                                                          report_group,
                                                                                                                                          null,
                                                                                                                                          1,
                                                                                                                                          rep_invoice);
                                                                        // Filter by comp end group only
                                                                        reports = dbRep.GetSystemFileReportToPrint(rdParam.DocumentType,
                                                                                                                    rdParam.ReportType, rdParam.ReportGroup);

                                                                        Landaro.Functions.SalesDocDetails salesDocDetails = new Landaro.Functions.SalesDocDetails(FakDocumentID);

                                                                        // Each report row returned for the group runs the
                                                                        // PDF step and the print step again. With two rows,
                                                                        // each chosen output runs twice, dialogs included.
                                                                        for (int i = 0; i < reports.Rows.Count; i++)
                                                                        {
                                                                            // PDF output in this round happens only when the PDF
                                                                            // checkbox was on when booking started.
                                                                            if (create_pdffak)
                                                                            {
                                                                                // With the Outlook setting, the user chooses between
                                                                                // PDF and Outlook. Without it, the PDF path is
                                                                                // always used.
                                                                                bool printInOutlooK = Landaro.Parameters.sales_settings.sales_invoice_to_outlook;

                                                                                if (printInOutlooK)
                                                                                {
                                                                                    //These are the choices when saving as PDF instead of Printing
                                                                                    Landaro.Functions.PromptPrint_lang frmprint = new Landaro.Functions.PromptPrint_lang(false, false, true,
                                                                                                                                                    true, "DebitorFakKre_" + rep_invoice + ".frx",
                                                                                                                                                    "Faktura", "System");
                                                                                    // Copies are fixed at 1 and made read-only, and the
                                                                                    // report picker and label5 are hidden, so the user
                                                                                    // chooses only the output type.
                                                                                    frmprint.tbNumberOfCopies.Value = 1;
                                                                                    frmprint.tbNumberOfCopies.ReadOnly = true;
                                                                                    frmprint.cb_report.Visible = false;
                                                                                    frmprint.cb_report.ReadOnly = true;
                                                                                    frmprint.label5.Visible = false;
                                                                                    DialogResult oio_result = frmprint.ShowDialog();
                                                                                    if (oio_result == System.Windows.Forms.DialogResult.OK)
                                                                                    {
                                                                                        // rep_invoice takes the hidden picker's value. That
                                                                                        // value is also used by the print step and by the
                                                                                        // language switch of the Outlook mail in this and
                                                                                        // later rounds.
                                                                                        rep_invoice = frmprint.cb_report.Value.ToString();
                                                                                        // With no output type selected, PrintOutputTo keeps
                                                                                        // whatever value it already had, and that value
                                                                                        // decides the branch below.
                                                                                        if (frmprint.cbPrintTypeOutput.SelectedIndex >= 0)
                                                                                        {
                                                                                            // The report output type is chosen by whether the
                                                                                            // selected output text contains "outlook". The
                                                                                            // Outlook path is signalled by the EXCEL output
                                                                                            // code, and any other choice means preview, which
                                                                                            // leads to the PDF path.
                                                                                            if (frmprint.cbPrintTypeOutput.Text.ToLower().Contains("outlook"))
                                                                                                Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.REPORT_OUTPUT_3_EXCEL;
                                                                                            else
                                                                                                Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.REPORT_OUTPUT_2_PREVIEW;
                                                                                        }
                                                                                        // PrintCopies is read from the read-only copies
                                                                                        // field, which was set to 1.
                                                                                        Utilities.GlobalVar.PrintCopies = Convert.ToInt32(frmprint.tbNumberOfCopies.Value);
                                                                                    }
                                                                                    else if (oio_result == System.Windows.Forms.DialogResult.Cancel)
                                                                                    {
                                                                                        // -1 in PrintOutputTo and PrintCopies means
                                                                                        // cancelled. Neither the PDF branch nor the Outlook
                                                                                        // branch matches it, so nothing is produced.
                                                                                        Utilities.GlobalVar.PrintOutputTo = -1;
                                                                                        Utilities.GlobalVar.PrintCopies = -1;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Any other dialog result sets the printer code with
                                                                                        // 1 copy. The printer code leads to neither the PDF
                                                                                        // branch nor the Outlook branch below, so nothing is
                                                                                        // produced in this round.
                                                                                        Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.REPORT_OUTPUT_0_PRINTER;
                                                                                        Utilities.GlobalVar.PrintCopies = 1;
                                                                                    }

                                                                                    frmprint.Dispose();
                                                                                }
                                                                                else if (!printInOutlooK)
                                                                                {
                                                                                    // Without the Outlook setting, no dialog is shown
                                                                                    // and the preview code is set directly, which leads
                                                                                    // to the PDF branch.
                                                                                    Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.REPORT_OUTPUT_2_PREVIEW;
                                                                                }

                                                                                // Here another if to see if the choice is PDF or Outlook from the index changed promt
                                                                                if (Utilities.GlobalVar.PrintOutputTo == (int)RepOutputType.REPORT_OUTPUT_2_PREVIEW)
                                                                                {
                                                                                    // The PDF path builds its own ReportsSales for
                                                                                    // rdParam. A failure while building the recipient
                                                                                    // list or storing the report clears created_pdfF.
                                                                                    Landaro.Reports.ReportsSales reps_print = new Landaro.Reports.ReportsSales(rdParam, false, false);

                                                                                    try
                                                                                    {
                                                                                        // The recipient list starts with emailAddr. The
                                                                                        // customer's invoice addresses are added only when
                                                                                        // that address is non-empty and contains "@" and
                                                                                        // ".", and each added address must pass the same
                                                                                        // test. For example, an address A with stored
                                                                                        // addresses B and an empty one gives "A;B".
                                                                                        string email = emailAddr;

                                                                                        if (email != "" && email.Contains("@") && email.Contains("."))
                                                                                        {
                                                                                            DataTable dt_email = Landaro.DAL.db_addresses_func.get_invoice_addresses(cbFakKundeNr.Text, "debitor", db.da);

                                                                                            if (dt_email.Rows.Count > 0)
                                                                                            {
                                                                                                foreach (DataRow r in dt_email.Rows)
                                                                                                {
                                                                                                    if (r["email"].ToString() != "" && r["email"].ToString().Contains("@") && r["email"].ToString().Contains("."))
                                                                                                    {
                                                                                                        // Only the added addresses are trimmed. A stored
                                                                                                        // customer address equal to emailAddr is added a
                                                                                                        // second time.
                                                                                                        email = email + ";" + r["email"].ToString().Trim();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }

                                                                                        // The PDF is stored for the document as "Faktura"
                                                                                        // with 1 copy, using rep_invoice as the layout and
                                                                                        // the combined recipient list.
                                                                                        reps_print.ReportToDatabase_invoice(rdParam.ReportName, "Faktura", FakDocumentID, 1, rdParam.FileInUse,
                                                                                                                            rep_invoice, "pdf", "", email, rdParam.OtherLayoutToPDF,
                                                                                                                            true, db.da, db.cn);

                                                                                        // Fire a mail if service is used
                                                                                        try
                                                                                        {
                                                                                            // Queuing the mail happens only with the mail
                                                                                            // service module. The head is re-read so the row
                                                                                            // reflects what the PDF step just stored, and a
                                                                                            // failure is logged without stopping the flow.
                                                                                            if (Landaro.Utilities.LicenseUtils.ModMailService == true)
                                                                                            {
                                                                                                dt_salg_returns = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakDocumentID, db.da);
                                                                                                if (dt_salg_returns.Rows.Count > 0)
                                                                                                {
                                                                                                    DataRow r = dt_salg_returns.Rows[0];

                                                                                                    // The queue receives the freshly read head row and
                                                                                                    // emailAddr on its own, not the combined list.
                                                                                                    mail_service_functions.Create_invoice_mail_to_queue(r, emailAddr, "Salgsordre");
                                                                                                }
                                                                                            }
                                                                                        }

                                                                                        catch (Exception ex)
                                                                                        {
                                                                                            // Write to error log to make notice on fatal error in program
                                                                                            // This error should not influence the procedure at this point..
                                                                                            Utilities.Log_files.Error_log_email(Convert.ToString(SendErrorer.TryCatch),
                                                                                                                                 DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                                                                 "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)",
                                                                                                                                 ex, "");
                                                                                        }

                                                                                        // created_pdfF is set after the mail queue step, so
                                                                                        // a failed queue still counts as a created PDF. Only
                                                                                        // a failure in the list or storage step clears it.
                                                                                        created_pdfF = true;
                                                                                    }
                                                                                    catch
                                                                                    {
                                                                                        created_pdfF = false;
                                                                                        error_message += "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                                    }
                                                                                }
                                                                                //Disse data overføres og sendes til udskrivning som Outlook.
                                                                                else if (Utilities.GlobalVar.PrintOutputTo == (int)RepOutputType.REPORT_OUTPUT_3_EXCEL)
                                                                                {
                                                                                    bool emailOutlook = false;

                                                                                    Landaro.Reports.ReportsSales reps_print = new Landaro.Reports.ReportsSales(rdParam, false, false);

                                                                                    try
                                                                                    {
                                                                                        string email = emailAddr;

                                                                                        // The recipient list is built the same way as on the
                                                                                        // PDF path.
                                                                                        if (email != "" && email.Contains("@") && email.Contains("."))
                                                                                        {
                                                                                            DataTable dt_email = Landaro.DAL.db_addresses_func.get_invoice_addresses(cbFakKundeNr.Text, "debitor", db.da);

                                                                                            if (dt_email.Rows.Count > 0)
                                                                                            {
                                                                                                foreach (DataRow r in dt_email.Rows)
                                                                                                {
                                                                                                    if (r["email"].ToString() != "" && r["email"].ToString().Contains("@") && r["email"].ToString().Contains("."))
                                                                                                    {
                                                                                                        email = email + ";" + r["email"].ToString().Trim();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }

                                                                                        //Gem Database rapporten til det opgivne antal kopier udover email kopi
                                                                                        reps_print.ReportToDatabase_invoice(rdParam.ReportName, "Faktura", FakDocumentID, 1, rdParam.FileInUse,
                                                                                                                            rep_invoice, "pdf", "", email, rdParam.OtherLayoutToPDF,
                                                                                                                            true, db.da, db.cn);

                                                                                        //Henter de ventende åbning kladder og sender dem til outlook

                                                                                        dt_salg_returns = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakDocumentID, db.da);

                                                                                        // Without a head row, no mail is created. With one,
                                                                                        // ReportFile_Id, Ialt and BilagsNr are read, and
                                                                                        // each stays 0 when its column is null.
                                                                                        if (dt_salg_returns.Rows.Count > 0)
                                                                                        {
                                                                                            int report_fileid = 0;

                                                                                            if (dt_salg_returns.Rows[0]["ReportFile_Id"] != DBNull.Value)
                                                                                                int.TryParse(dt_salg_returns.Rows[0]["ReportFile_Id"].ToString(), out report_fileid);

                                                                                            decimal ialt_tot = 0.0M;

                                                                                            if (dt_salg_returns.Rows[0]["Ialt"] != DBNull.Value)
                                                                                                decimal.TryParse(dt_salg_returns.Rows[0]["Ialt"].ToString(), out ialt_tot);

                                                                                            int bilag = 0;

                                                                                            if (dt_salg_returns.Rows[0]["BilagsNr"] != DBNull.Value)
                                                                                                int.TryParse(dt_salg_returns.Rows[0]["BilagsNr"].ToString(), out bilag);

                                                                                            string kreditord = "Faktura";

                                                                                            // A negative total turns the document word into the
                                                                                            // credit-note form. The report language code ("uk",
                                                                                            // "de", "no") chooses the wording. Any other code
                                                                                            // falls back to the Danish words.
                                                                                            if (ialt_tot < 0)
                                                                                                kreditord = "Kreditnota";

                                                                                            // For example, rep_invoice "UK" with a total of -100
                                                                                            // gives "Credit note", and "de" with a positive
                                                                                            // total gives "Rechnung".
                                                                                            switch (rep_invoice.ToLower())
                                                                                            {
                                                                                                case "uk":
                                                                                                    kreditord = "Invoice";
                                                                                                    if (ialt_tot < 0)
                                                                                                        kreditord = "Credit note";
                                                                                                    break;

                                                                                                case "de":
                                                                                                    kreditord = "Rechnung";
                                                                                                    if (ialt_tot < 0)
                                                                                                        kreditord = "Kredit";
                                                                                                    break;

                                                                                                case "no":
                                                                                                    kreditord = "Faktura";
                                                                                                    if (ialt_tot < 0)
                                                                                                        kreditord = "kreditt";
                                                                                                    break;

                                                                                                default:
                                                                                                    kreditord = "Faktura";
                                                                                                    if (ialt_tot < 0)
                                                                                                        kreditord = "Kreditnota";
                                                                                                    break;
                                                                                            }

                                                                                            // The attachment name is built from the document
                                                                                            // word, the voucher number, the customer number and
                                                                                            // the name. For example, it gives "Invoice: 1005 - "
                                                                                            // followed by the customer number, a space and the
                                                                                            // name.
                                                                                            string attachmentname = kreditord + ": " + bilag + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                                                            string recipients = email;
                                                                                            string ccmail = "";
                                                                                            string bilagstr = bilag.ToString();
                                                                                            string kredit = kreditord;

                                                                                            // The mail gets the combined list as recipients, no
                                                                                            // CC, the document word and number, the stored
                                                                                            // report file id, the document id and the total.
                                                                                            emailOutlook = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook_invoice(attachmentname, recipients,
                                                                                                                                ccmail, bilagstr, kredit,
                                                                                                                                report_fileid, FakDocumentID, ialt_tot);
                                                                                        }
                                                                                    }
                                                                                    catch (Exception ex)
                                                                                    {
                                                                                        //error_history...
                                                                                        Utilities.Log_files.Error_log_email(Convert.ToString(SendErrorer.TryCatch),
                                                                                                                             DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                                                             "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#Bogfør til Outlook)",
                                                                                                                             ex, "");
                                                                                        emailOutlook = false;
                                                                                    }
                                                                                }
                                                                            }

                                                                            // Print to printer or preview
                                                                            if (print_fak)
                                                                            {
                                                                                try
                                                                                {
                                                                                    // A new print dialog is built in each round.
                                                                                    // Preview, Excel and PDF are removed from its output
                                                                                    // list, and its copies field starts at
                                                                                    // rdParam.NumCopies.
                                                                                    Landaro.Reports.ReportsSales reps_print = new Landaro.Reports.ReportsSales(rdParam, false, false);

                                                                                    Landaro.Functions.PromptPrint frmprint = new Landaro.Functions.PromptPrint();
                                                                                    List<RepOutputType> remove_output_selection = new List<RepOutputType>();
                                                                                    remove_output_selection.Add(RepOutputType.REPORT_OUTPUT_2_PREVIEW);
                                                                                    remove_output_selection.Add(RepOutputType.REPORT_OUTPUT_3_EXCEL);
                                                                                    remove_output_selection.Add(RepOutputType.REPORT_OUTPUT_4_PDF);
                                                                                    frmprint.RemoveFromList = remove_output_selection;
                                                                                    frmprint.tbNumberOfCopies.Value = rdParam.NumCopies;
                                                                                    DialogResult result_print = frmprint.ShowDialog();
                                                                                    if (result_print == System.Windows.Forms.DialogResult.OK)
                                                                                    {
                                                                                        // The selected index is stored as the output type.
                                                                                        // This relies on the list order matching the
                                                                                        // RepOutputType values after preview, Excel and PDF
                                                                                        // are removed.
                                                                                        Utilities.GlobalVar.PrintOutputTo = (int)frmprint.cbPrintTypeOutput.SelectedIndex;
                                                                                        Utilities.GlobalVar.PrintCopies = (int)frmprint.tbNumberOfCopies.Value;
                                                                                    }
                                                                                    else if (result_print == System.Windows.Forms.DialogResult.Cancel)
                                                                                    {
                                                                                        Utilities.GlobalVar.PrintOutputTo = -1;
                                                                                        Utilities.GlobalVar.PrintCopies = -1;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        Utilities.GlobalVar.PrintOutputTo = (int)RepOutputType.REPORT_OUTPUT_0_PRINTER;
                                                                                        Utilities.GlobalVar.PrintCopies = 1;
                                                                                    }

                                                                                    frmprint.Dispose();

                                                                                    // Printing runs once for each report row returned
                                                                                    // for the group, using that row's Numcopies. A
                                                                                    // cancelled dialog (-1) skips printing for that row.
                                                                                    if (Utilities.GlobalVar.PrintOutputTo > -1)
                                                                                    {
                                                                                        // The print uses the row's Numcopies and
                                                                                        // rep_invoice, which the PDF dialog may have changed
                                                                                        // in this or an earlier round.
                                                                                        reps_print.PrintSalgsBilag(rdParam, FakDocumentID,
                                                                                                                    (int)reports.Rows[i]["Numcopies"],
                                                                                                                    rep_invoice, true, db.da);

                                                                                        // printAllOk becomes true as soon as one report row
                                                                                        // prints, and a failure in a later row does not
                                                                                        // reset it.
                                                                                        printAllOk = true;
                                                                                    }
                                                                                }
                                                                                catch
                                                                                {
                                                                                    // The catch sits inside the loop, so a failed print
                                                                                    // adds its text and the next report row is still
                                                                                    // tried.
                                                                                    error_message += "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!" + "\n\n";
                                                                                }
                                                                            }
                                                                        }

                                                                        // After output, the form goes back to the list tab
                                                                        // and the edit tab is disabled.
                                                                        mcTabMain.Tabs[0].Enabled = true;
                                                                        mcTabMain.Tabs[1].Enabled = false;
                                                                        mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                                                        mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // Any failure in report setup is reported together
                                                                        // with its stack trace, and the booking stays as it
                                                                        // is.
                                                                        error_message += "Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!" + "\n\n";
                                                                    }
                                                                }

                                                                // Mark the invoice as printed
                                                                Landaro.DAL.db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, FakDocumentID, db.da, db.cn);

                                                                // facType lists what was produced. The printed flag
                                                                // set just before is written after every successful
                                                                // booking, whether or not any output succeeded.
                                                                string facType = "";

                                                                // For example, an e-invoice plus a printout and no
                                                                // PDF give two lines: saved as OIO, and printed to
                                                                // printer or screen.
                                                                if (created_OIO_fak)
                                                                    facType = facType + "gemt som OIO." + Environment.NewLine;

                                                                if (created_pdfF)
                                                                    facType = facType + "gemt som PDF faktura." + Environment.NewLine;

                                                                if (printAllOk)
                                                                    facType = facType + "udskrevet til printer eller skærm.";


                                                                // With this setting on, a run with no output and no
                                                                // book_message shows nothing at all. With it off,
                                                                // only the error-account warning can appear.
                                                                if (Landaro.Parameters.sales_settings.prompt_invoice_after_done)
                                                                {
                                                                    // When the booking returned a message, the invoice
                                                                    // was posted to the error account. That warning is
                                                                    // shown as a blocking message box. A success without
                                                                    // a warning only uses the desktop alert.
                                                                    if (!string.IsNullOrEmpty(facType) && !string.IsNullOrEmpty(book_message))
                                                                        MessageBoxLandaroUtil.Show("Faktura bogføring",
                                                                            "Faktura " + nextFakNumber + " er " + Environment.NewLine + facType + Environment.NewLine +
                                                                            "OBS: Faktura " + nextFakNumber + " har bogført på fejlkonto!" +
                                                                            Environment.NewLine + Environment.NewLine + book_message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                                                    else if (!string.IsNullOrEmpty(facType))
                                                                        MessageBoxLandaro_popup.Show(DesktopAlert_header,
                                                                            "Faktura bogføring",
                                                                            "Faktura " + nextFakNumber + " er " + Environment.NewLine + facType,
                                                                            "Faktura nr. " + nextFakNumber,
                                                                            "fak" + nextFakNumber
                                                                            , new System.Drawing.Size(300, 200));
                                                                    else if (!string.IsNullOrEmpty(book_message))
                                                                        MessageBoxLandaroUtil.Show("OBS: fejlkonto bogføring",
                                                                            "Faktura " + nextFakNumber + " har bogført på fejlkonto!" +
                                                                            Environment.NewLine + Environment.NewLine + book_message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }
                                                                else
                                                                {
                                                                    if (!string.IsNullOrEmpty(book_message))
                                                                        MessageBoxLandaroUtil.Show("OBS: fejlkonto bogføring",
                                                                            "Faktura " + nextFakNumber + " har bogført på fejlkonto!" +
                                                                            Environment.NewLine + Environment.NewLine + book_message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }

                                                                // The toolbar is turned back on here and again at
                                                                // the end, so it is enabled again on every path that
                                                                // does not throw.
                                                                ultraToolbarsManager1.Enabled = true;

                                                                // The tab switch is repeated here, so it also
                                                                // happens when executeOk was false or the report
                                                                // setup failed.
                                                                mcTabMain.Tabs[0].Enabled = true;
                                                                mcTabMain.Tabs[1].Enabled = false;
                                                                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                                                mcTabMain.ActiveTab = mcTabMain.Tabs[0];

                                                                // A small wait form stays on screen while GetData
                                                                // and GetDataList reload the form, and it is closed
                                                                // and disposed afterwards.
                                                                _runWaitForm = new SplashScreen.CWaitFormSmall();

                                                                _runWaitForm.Show();
                                                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                                                _runWaitForm.settext1("Indlæser.. [ Salgsmodul ].." , 50);

                                                                // For example, an active row at visible index 5
                                                                // leads to GetDataList(4). With one row or no active
                                                                // row, selId stays -1 and GetDataList receives -2.
                                                                int selId = -1;
                                                                // The visible index of the active row is kept so
                                                                // that the list can be re-selected near the same
                                                                // place after the reload. -1 means no position was
                                                                // kept.
                                                                if (grid_sales_order_list.Rows.Count > 1)
                                                                    if (grid_sales_order_list.ActiveRow != null)
                                                                        selId = grid_sales_order_list.ActiveRow.VisibleIndex;

                                                                GetData(db.da);

                                                                // The reload runs after booking so that the booked
                                                                // order disappears from the open list and the form
                                                                // shows fresh data.
                                                                GetDataList(selId - 1, db.da);

                                                                _runWaitForm.settext1("Indlæser.. Succesfuldt.. " + " [ 'ok' ]" , 500);
                                                                _runWaitForm.CloseWaitForm(200);

                                                                _runWaitForm.Dispose();
                                                            }
                                                            else
                                                            {
                                                                // The booking call returned false. Its own text in
                                                                // error_message is followed by the abort line, and
                                                                // no stock update, staging or output runs.
                                                                error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The calculation failed. Any calculation or serial
                                                            // messages are followed by the abort line, and
                                                            // nothing is booked.
                                                            error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Neither the prompt nor BilagsNr gave a positive
                                                        // number, so booking stops with the number series
                                                        // message after the head was saved.
                                                        error_message += "Bilaget kunne ikke opdateres, fejl i bilagsnummer serie!" + System.Environment.NewLine;
                                                        error_message += System.Environment.NewLine + "Bogføring afbrydes!!" + System.Environment.NewLine;
                                                    }
                                                }
                                            }
                                            else if (result != System.Windows.Forms.DialogResult.OK)
                                            {
                                                // Cancelling the prompt ends booking without a
                                                // warning, because error_message is still empty. The
                                                // head has not been saved at this point.
                                                ultraToolbarsManager1.Enabled = true;

                                                FakPrompt.Dispose();
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // All collected errors, including output failures after a successful
                        // booking, are shown in one warning.
                        if (!string.IsNullOrEmpty(error_message))
                            MessageBoxLandaroUtil.Show("Advarsel!", error_message, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        // The toolbar is turned back on for every path through the booking block
                        // that reaches this point.
                        if (!ultraToolbarsManager1.Enabled)
                            ultraToolbarsManager1.Enabled = true;
                    }
                    else
                    {
                        // The type test is an exact, case-sensitive comparison with "ERROR".
                        // Messages of any other type stop booking without anything being shown.
                        IEnumerable<MsgList> msg_Error = msg.Where(o => o.Type == "ERROR");

                        if (msg_Error.Count() != 0)
                        {
                            // TopMost is turned off while the message box is shown and then set
                            // back, so the message box is not hidden behind the form.
                            TopMost = false;
                            // All error texts are joined, one per line, into a single message.
                            string tmpString = "";

                            foreach (MsgList r in msg_Error)
                            {
                                tmpString += r.Text + Environment.NewLine;
                            }

                            // The standard MessageBox is used here, and BringToFront follows so
                            // the form is in front again before TopMost is restored.
                            MessageBox.Show(tmpString, "Fakturering", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.BringToFront();
                            TopMost = true;
                        }
                    }
                }

                // This line also runs after the blocked-customer message and after the
                // ValidateInvoice messages. Neither of those paths turns the toolbar back on
                // anywhere else.
                ultraToolbarsManager1.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any unexpected exception is logged and shown to the user. The toolbar then keeps
                // whatever state it was in.
                Utilities.Log_files.Error_log_email(Convert.ToString(SendErrorer.TryCatch), DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ToolClick_book (#FULL)", ex, "");
                // Only the exception message is shown to the user. The full exception goes to the
                // error log call above.
                MessageBoxLandaroUtil.Show("Advarsel!", "Fejl: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
