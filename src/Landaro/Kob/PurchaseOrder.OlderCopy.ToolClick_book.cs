/*
 * Books the open purchase invoice order shown in this form and then carries the result into stock,
 * printing, a document-scan export and linked work orders. Before anything is saved, the order
 * must pass three gates in turn: a dimension check when the settings require one, the check total,
 * and a search for other orders that reuse its requisition number. It then saves the order,
 * collects the final accounting values through a prompt dialog and books the invoice inside a
 * tracked database transaction that is committed or rolled back on the booking result. After a
 * commit it recalculates stock for stocked products, prints the defined reports if asked, and
 * writes an XML file with a ready marker for the scan provider. When the lines are tied to work
 * orders, it adds a line to each work order and pushes the affected work orders to the mobile
 * integration. Problems are gathered in the form's error_msg_sb, error_msg_pl and warning_msg
 * lists and shown together at the end.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Landaro.Functions;
using Landaro.ThirdParty.Reeft;

using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using ToolLib;
using DialogResult = System.Windows.Forms.DialogResult;
using LandaroFunc = Landaro.Functions.GlobalFunctionsFunc;
using MessageBoxLandaro = Landaro.Utilities.MessageBoxLandaro;
using Params = Landaro.Parameters;

#endregion

#pragma warning disable 219

namespace Landaro.Kob
{
    public partial class PurchaseOrder : Form
    {
                /// <summary>
        /// kontrol  - og bogfør fakturaordren
        /// </summary>
        private void ToolClick_book()
        {
            // One db_conn serves the whole booking. Its da and cn are passed to line validation,
            // booking, stock recalculation, line lookup, work order lookups and the mobile sync
            // updates, so all of them share one connection. It is disposed when this using block
            // ends.
            using (var cls_db_conn = new db_conn(this.Name))
            {
                // conti gates everything below. Only the dimension check can set it to false, and
                // then the outer else shows the information box and nothing is saved or booked.
                bool conti = true;
                // Runs only when the creditor settings demand a dimension at booking time. The
                // combo value must parse to a positive int. For example, an empty combo text
                // leaves dim at -1, a value "3" gives 3 and booking continues, and a value "abc"
                // fails TryParse, which sets dim to 0. Both -1 and 0 block booking.
                if (Parameters.creditor_settings.check_for_dimension_by_end)
                {
                    try
                    {
                        int dim = -1;
                        // Value is read only when the combo shows text, so an empty combo blocks
                        // booking without touching the selected value.
                        if ((CbDimension.Text) != "")
                        {
                            object selectedValue = this.CbDimension.Value;
                            int.TryParse(Convert.ToString(selectedValue), out dim);
                        }
                        // A dimension of zero or less counts as missing. Any exception while
                        // reading the combo is caught just below and also counts as missing.
                        if (dim <= 0) conti = false;
                    }
                    catch { conti = false; }
                }

                // Past this point the dimension rule is met, or it does not apply.
                if (conti)
                {
                    // check_total decides whether booking may go on. When it returns false, the
                    // else branch shows the "Check total" box with the text of
                    // tbx_total_check_error, and nothing is saved.
                    if (check_total())
                    {

                        // STOP_YON set to true means booking may proceed. Only a duplicate
                        // requisition number turns it to false, and then every step below,
                        // including the final error display, is skipped.
                        bool STOP_YON = true;
                        // The duplicate search runs only when the header has a requisition number.
                        // An order without one never blocks on this rule.
                        if (!string.IsNullOrEmpty(bsHeaderItem.requisition_number))
                        {
                            // Looks among unbooked purchase orders of the active company with the
                            // same invoice customer number and requisition number. The id
                            // condition leaves out the order being booked, so it cannot match
                            // itself.
                            var PurchTable_TMPobj = PurchaseOrderContext.PurchTable_TMP
                                                    .Where(w =>
                                                        w.Company == GlobalVar.ActiveId &&
                                                        w.FakKundeNr == bsHeaderItem.FakKundeNr &&
                                                        w.requisition_number == bsHeaderItem.requisition_number &&
                                                        w.id != bsHeaderItem.id
                                                    )
                                                    .FirstOrDefault();
                            // Looks among booked orders with the same company, customer number and
                            // requisition number. There is no id condition here.
                            var PurchTableObj = PurchaseOrderContext.PurchTable
                                                    .Where(w =>
                                                        w.Company == GlobalVar.ActiveId &&
                                                        w.FakKundeNr == bsHeaderItem.FakKundeNr &&
                                                        w.requisition_number == bsHeaderItem.requisition_number
                                                       )
                                                   .FirstOrDefault();
                            // A match in either table blocks booking. The user sees only a desktop
                            // alert, with no entry in the error lists.
                            if (PurchTable_TMPobj != null || PurchTableObj != null)
                            {
                                STOP_YON = false;
                                string ordre_text = "";
                                // Builds the text naming the unbooked order's voucher number
                                // (BilagsNr).
                                if (PurchTable_TMPobj != null) ordre_text = "Ikke bogførte købsordre, " + PurchTable_TMPobj.BilagsNr + ", har samme rekvisitionsnummer.";
                                // When both tables match, this assignment overwrites the previous
                                // one, so the alert names only the booked order's voucher number.
                                // For example, unbooked 57 and booked 12 give a text about order
                                // 12.
                                if (PurchTableObj != null) ordre_text = "Bogførte købsordre, " + PurchTableObj.BilagsNr + ", har samme rekvisitionsnummer";
                                // The alert shows through DesktopAlert_header in a 300 by 200 box.
                                // That is the only feedback for a duplicate, because the error
                                // display further down sits inside the STOP_YON block.
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisitionsnummer tjek",ordre_text, "Bogføring", "Købsordre", new Size(300, 200));
                            }
                        }
                        // Normal booking path.
                        if (STOP_YON)
                        {
                            // Header totals are recalculated and the entity context is saved
                            // before validation and booking. The booking call further down
                            // receives the order only as head_id, not as the entity, so what it
                            // works from is the saved state.
                            UpdateHeaderTotals(true);
                            SavePurchaseOrderContext();

                            // These three form-level lists are reset on every run. error_msg_sb
                            // holds booking errors, which stop the booking and are shown first.
                            // error_msg_pl holds failures when creating work order lines.
                            // warning_msg holds notes such as a reopened work order. error_msg_sb
                            // and warning_msg are passed by ref into the booking call, which
                            // appends to them.
                            warning_msg = new List<string>();
                            error_msg_sb = new List<string>();
                            error_msg_pl = new List<string>();

                            // BOOK_FAILED is set only on the prompt path and, together with
                            // error_msg_sb, decides whether the completion block runs. ob and on
                            // are filled by Validate_InvoiceLines through ref. on later triggers
                            // work order line creation, and both choose the wording of the
                            // completion message.
                            bool BOOK_FAILED = false;
                            bool ob = false;
                            bool on = false;
                            // bill_nr stays 0 until the prompt or the number series supplies a
                            // value. Booking runs only when it is positive.
                            int bill_nr = 0;
                            string bill_nr_ext = "";
                            int bil_ang = 0;
                            // Defaults to the work date. The TryParse below replaces it, and when
                            // BilagsDato does not parse, DateTime.TryParse sets it to
                            // DateTime.MinValue instead of keeping the work date.
                            DateTime tran_date = GlobalVar.WorkDate;

                            // Without an active row in GridOrders nothing is validated or booked.
                            // The lists are still empty, so the closing error display shows
                            // nothing.
                            if (GridOrders.ActiveRow != null)
                            {
                                // Validates the invoice lines on the shared data adapter and
                                // reports through ob and on which kinds of follow-up lines the
                                // order contains. When it returns false, the method skips to the
                                // error display.
                                if (Validate_InvoiceLines(true, ref ob, true, ref on, cls_db_conn.da))
                                {
                                    int head_id = 0;
                                    // Header values are copied into locals through
                                    // Convert.ToString and TryParse. A null or non-numeric field
                                    // becomes 0 instead of throwing.
                                    int.TryParse(Convert.ToString(bsHeaderItem.id), out head_id);

                                    // scan_id is used only as the Id and RefId in the scan export
                                    // XML.
                                    string scan_id = Convert.ToString(bsHeaderItem.scan_id);

                                    int added_from = 0;
                                    // added_from is read only for the condition that decides
                                    // whether the scan export is written.
                                    int.TryParse(Convert.ToString(bsHeaderItem.added_from), out added_from);

                                    bil_ang = 0;
                                    // bil_ang, the header's BilagsNr as an int, is passed to the
                                    // booking call next to the invoice number.
                                    int.TryParse(Convert.ToString(bsHeaderItem.BilagsNr), out bil_ang);

                                    int tr_type = 0;
                                    // tr_type, the header's BilagsType, is passed to the booking
                                    // call. A value that does not parse becomes 0.
                                    int.TryParse(Convert.ToString(bsHeaderItem.BilagsType), out tr_type);

                                    int pay_term_cd = -1;
                                    // Starts at -1, but a failed TryParse sets it to 0.
                                    int.TryParse(Convert.ToString(bsHeaderItem.BetalBetNr), out pay_term_cd);

                                    // tran_date becomes the base for the due date, the finance
                                    // period check and the prompt's voucher date.
                                    DateTime.TryParse(Convert.ToString(bsHeaderItem.BilagsDato), out tran_date);
                                    string ik_client_no = Convert.ToString(bsHeaderItem.FakKundeNr);

                                    bill_nr_ext = "";
                                    // The external voucher number is taken from the form's text
                                    // box. This local is later copied into every work order line
                                    // as KreBilagsNr, while the header's KreBilagsNr is taken from
                                    // the prompt.
                                    bill_nr_ext = tbEksterntBilagsNr.Text;
                                    // Resets the window title to FormTitleText and stores a fresh
                                    // value from form_tools.UnikFormStamp in Tag.
                                    Text = FormTitleText;
                                    Tag = Convert.ToString(form_tools.UnikFormStamp());

                                    // Without booking permission in the system journal, an error
                                    // is added. It blocks every step below and appears in the
                                    // closing error display.
                                    if (!BookingFuncs.SysKladdeBookAllowed(true))
                                    {
                                        error_msg_sb = LandaroFunc.AddErrorMessage("Fejl i systemkladde, mangler tilladelse til bogføring, kontakt din Landaro forhandler", error_msg_sb);
                                    }

                                    // The checks below append errors to error_msg_sb instead of
                                    // returning early, so several problems can be reported at
                                    // once. The prompt appears only when the list is still empty.
                                    if (error_msg_sb.Count == 0)
                                    {
                                        //Get next invoice number

                                        bill_nr = 0;
                                        // duedate is just the transaction date. It is the input to
                                        // GetdueDate and the date checked against the finance
                                        // periods. due_date_today becomes what the prompt shows as
                                        // the due date.
                                        DateTime duedate = tran_date;
                                        DateTime due_date_today = DateTime.Today;
                                        // Takes the form's due date as a first value. When
                                        // cbForfald does not parse, TryParse sets MinValue. A
                                        // successful GetdueDate call below overwrites it in either
                                        // case.
                                        DateTime.TryParse(Convert.ToString(cbForfald.Value), out due_date_today);

                                        try
                                        {
                                            // Checks the payment term through the "Nr" cell of the
                                            // selected row. When no row is selected, SelectedRow
                                            // is null and the access throws, and the catch adds
                                            // the same error, so both failures read the same to
                                            // the user.
                                            if (!LandaroFunc.CheckPaymentTerms(Convert.ToString(cbBetaling.SelectedRow.Cells["Nr"].Value)))
                                                error_msg_sb = LandaroFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb);
                                        }
                                        catch
                                        {
                                            error_msg_sb = LandaroFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb);
                                        }

                                        try
                                        {
                                            // The (int) cast unboxes the cell value and throws
                                            // unless it holds an int. Any exception here or in
                                            // GetdueDate adds the due date error, and
                                            // due_date_today keeps the cbForfald value.
                                            due_date_today = LandaroFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, duedate);
                                        }
                                        catch
                                        {
                                            error_msg_sb = LandaroFunc.AddErrorMessage("Fejl i beregning af forfaldsdato med den valgte betalingsbetingelse! Vælg en anden og prøv igen!", error_msg_sb);
                                        }

                                        string text_message = "";
                                        // The finance period check uses duedate, which equals the
                                        // transaction date, not the computed due date. Its message
                                        // comes back through text_message by ref and is added as
                                        // an error.
                                        if (!db_finance_period_func.CheckFinancePeriode(duedate, ref text_message))
                                            error_msg_sb = LandaroFunc.AddErrorMessage(text_message, error_msg_sb);

                                        // Only an error-free run reaches the prompt, where the
                                        // user confirms or changes the date, due date, external
                                        // number and payment term.
                                        if (error_msg_sb.Count == 0)
                                        {
                                            //Promtp user for accounting information
                                            BOOK_FAILED = false;
                                            // The prompt is built for the invoice customer number
                                            // and prefilled from this form, so it opens with the
                                            // current values.
                                            FakPrompt_3 FakPrompt = new FakPrompt_3(null, null, ik_client_no);
                                            FakPrompt.cbBilagsDato.Value = tran_date;
                                            FakPrompt.cbForfald.Value = due_date_today;
                                            FakPrompt.tbEksterntBilagsNr.Value = this.tbEksterntBilagsNr.Value;
                                            // The print box is cleared here and again a few lines
                                            // below, and then checked only when
                                            // print_invoice_checked_by_default is set. That
                                            // setting alone decides the start state.
                                            FakPrompt.cb_PrintFak.CheckState = CheckState.Unchecked;

                                            // The prompt's payment combo shares this form's
                                            // _dtBetaling table, showing "Tekst" and storing "Nr",
                                            // and is set to the same term as the form.
                                            FakPrompt.cbBetaling.DataSource = this._dtBetaling;

                                            FakPrompt.cbBetaling.DisplayMember = "Tekst";
                                            FakPrompt.cbBetaling.ValueMember = "Nr";
                                            FakPrompt.cbBetaling.Value = this.cbBetaling.Value;

                                            // The number field is read-only and shows bill_nr,
                                            // which is 0 here. After OK its value is read back,
                                            // and 0 means the next number is drawn from the number
                                            // series.
                                            FakPrompt.tbNextFakNumber.ReadOnly = true;
                                            FakPrompt.tbNextFakNumber.Value = bill_nr;
                                            FakPrompt.cb_PrintFak.Checked = false;
                                            if (Params.creditor_settings.print_invoice_checked_by_default) FakPrompt.cb_PrintFak.Checked = true;

                                            // Totals come from the form's text boxes, parsed with
                                            // the current culture. Under a Danish culture
                                            // "1.234,50" gives 1234.50, and text that does not
                                            // parse, such as an empty box, gives 0.
                                            decimal net = 0.00M;
                                            decimal disc = 0.00M;
                                            decimal fraight = 0.00M;
                                            decimal vatsubj = 0.00M;
                                            decimal vatamt = 0.00M;
                                            decimal invamt = 0.00M;
                                            decimal roundingamt = 0.00M;
                                            decimal.TryParse(TbSubtotal.Text, out net);
                                            decimal.TryParse(tbBundRabatPct.Text, out disc);
                                            decimal.TryParse(tbFragt.Text, out fraight);
                                            decimal.TryParse(tbMomspligtigt.Text, out vatsubj);
                                            decimal.TryParse(tbMoms.Text, out vatamt);
                                            decimal.TryParse(tbTotal.Text, out invamt);
                                            // RoundingAmount is taken from the header entity, not
                                            // from a text box.
                                            decimal.TryParse(Convert.ToString(bsHeaderItem.RoundingAmount), out roundingamt);

                                            // The invoice sum shown before rounding equals the
                                            // total minus the rounding amount. For example, a
                                            // total of 1000.25 with rounding 0.25 shows a sum of
                                            // 1000.00 and a total of 1000.25.
                                            decimal invamt_after_round = invamt - roundingamt;

                                            FakPrompt.tbNetto.Value = net;
                                            FakPrompt.tbSlutrabat.Value = disc;
                                            FakPrompt.tbGebyr.Value = fraight;
                                            FakPrompt.tbMomspligtig.Value = vatsubj;
                                            FakPrompt.tbMoms.Value = vatamt;
                                            FakPrompt.TbxInvoiceSum.Value = invamt_after_round;
                                            FakPrompt.TbxInvoiceTotal.Value = invamt;
                                            FakPrompt.TbxRoundingAmount.Value = roundingamt;

                                            FakPrompt.Text = "Faktura informationer";

                                            // Only OK leads to booking. Any other result goes to
                                            // the else branch, which refreshes the form and marks
                                            // the run as failed without an error text.
                                            if (FakPrompt.ShowDialog() == DialogResult.OK)
                                            {
                                                // Any exception while reading the prompt, booking,
                                                // recalculating, printing or writing the export
                                                // lands in the catch below. The catch adds the
                                                // "prompt update" error and sets BOOK_FAILED.
                                                try
                                                {
                                                    BOOK_FAILED = false;

                                                    DateTime the_date = tran_date;
                                                    // The prompt's voucher date is written to both
                                                    // BilagsDato and LeveringsDato. When the value does
                                                    // not parse, both become DateTime.MinValue.
                                                    DateTime.TryParse(Convert.ToString(FakPrompt.cbBilagsDato.Value), out the_date);
                                                    bsHeaderItem.BilagsDato = the_date;
                                                    bsHeaderItem.LeveringsDato = the_date;
                                                    bsHeaderItem.BetalBetTxt = FakPrompt.cbBetaling.Text;

                                                    short act_pay_term = 0;
                                                    // The payment term number is parsed as a short. A
                                                    // value that does not parse stores 0 in BetalBetNr,
                                                    // while BetalBetTxt keeps the displayed text.
                                                    short.TryParse(Convert.ToString(FakPrompt.cbBetaling.Value), out act_pay_term);
                                                    bsHeaderItem.BetalBetNr = act_pay_term;

                                                    DateTime forfdate = DateTime.Now;
                                                    // The due date comes from the prompt. When it does
                                                    // not parse, TryParse sets MinValue, not the
                                                    // DateTime.Now start value.
                                                    DateTime.TryParse(Convert.ToString(FakPrompt.cbForfald.Value), out forfdate);
                                                    bsHeaderItem.ForfaldsDato = forfdate;
                                                    bsHeaderItem.KreBilagsNr = Convert.ToString(FakPrompt.tbEksterntBilagsNr.Value);

                                                    decimal inv_amount = 0;
                                                    decimal roundamt = 0;
                                                    decimal.TryParse(Convert.ToString(FakPrompt.TbxInvoiceTotal.Value), out inv_amount);
                                                    decimal.TryParse(Convert.ToString(FakPrompt.TbxRoundingAmount.Value), out roundamt);
                                                    // The header total and rounding are overwritten only
                                                    // when the prompt holds a nonzero rounding. The
                                                    // shown text comes from ToString("#,##0.00"), for
                                                    // example 1234.5 giving "1.234,50" under a Danish
                                                    // culture. The outer F2 format receives a string and
                                                    // leaves it unchanged.
                                                    if (roundamt != 0)
                                                    {
                                                        bsHeaderItem.Ialt = inv_amount;
                                                        tbTotal.Text = string.Format("{0:F2}", inv_amount.ToString("#,##0.00"));
                                                        tbRound.Text = string.Format("{0:F2}", roundamt.ToString("#,##0.00"));
                                                        bsHeaderItem.RoundingAmount = roundamt;
                                                    }

                                                    // The (int) cast unboxes the prompt value and throws
                                                    // unless it holds an int. The exception goes to the
                                                    // catch, before any transaction tracking has
                                                    // started.
                                                    bill_nr = (int)FakPrompt.tbNextFakNumber.Value;
                                                    // Saves the prompt's header changes before tracking
                                                    // starts, so the booking works from these values.
                                                    SavePurchaseOrderContext();

                                                    // Starts the tracked transaction around the booking.
                                                    // A true booking result commits it. A false result,
                                                    // or no invoice number, rolls it back.
                                                    DBTransactionTracking.StartTracking();

                                                    // The number series is asked for the next purchase
                                                    // invoice number only when the prompt gave none. A
                                                    // result of zero or less leads to the "next voucher
                                                    // number" error below.
                                                    if (bill_nr <= 0)
                                                        bill_nr = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Faktura", "Køb");

                                                    //Let's book the invoice
                                                    var BFuncs = new BookingFuncs();
                                                    DataTable data = new DataTable();

                                                    //Book invoice

                                                    int head_id_kre = 0;

                                                    // Booking needs a positive invoice number.
                                                    if (bill_nr > 0)
                                                    {

                                                        //Performance test
                                                        performance.use_stopwatch = false;
                                                        // Marks the start of the booking run for the
                                                        // performance timer. use_stopwatch is set to false
                                                        // just before.
                                                        performance.stopwatch("PurchaseOrder [ Bogføringskørsel start]", true, true);

                                                        // Books the invoice from head_id with the type,
                                                        // invoice number, voucher number and rounding
                                                        // amount. head_id_kre is filled by ref and later
                                                        // used to read the booked lines and to print. Errors
                                                        // and warnings are appended to the form's lists by
                                                        // ref, and the connection's da and cn carry the
                                                        // work.
                                                        if (BFuncs.BookPurchInvoice_LineTax(head_id, tr_type, bill_nr, bil_ang, false, false, roundamt, ref data, true, ref head_id_kre, ref this.error_msg_sb, ref this.warning_msg, cls_db_conn.da, cls_db_conn.cn))
                                                        {
                                                            // The commit happens before stock recalculation,
                                                            // printing and export, so a failure in those later
                                                            // steps does not undo the booking.
                                                            DBTransactionTracking.CommitTransAction();
                                                            BOOK_FAILED = false;
                                                            // Closes any open desktop alerts before the booking
                                                            // message is shown.
                                                            if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();

                                                            // Reads the booked lines by head_id_kre and sorts
                                                            // them by VareNr ascending, so rows with the same
                                                            // product are next to each other. The prev_prod_no
                                                            // comparison then treats each product once. For
                                                            // example, lines A, A, B give one pass for A and one
                                                            // for B.
                                                            DataTable Prt = db_purchase_func.get_PurchLine_on_head_id(head_id_kre, cls_db_conn.da);
                                                            //sort DataTable to Varenr ASC
                                                            Prt = Landaro.Functions.DataTableTools.resort(Prt, "VareNr", "ASC");

                                                            //Recalculate
                                                            string prev_prod_no = "";
                                                            // cnt_line drives the wait form's progress counter.
                                                            int cnt_line = 0;
                                                            this._runWaitForm = new CWaitFormSmall();
                                                            this._runWaitForm.Show();
                                                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                                            try
                                                            {
                                                                foreach (DataRow row in Prt.Rows)
                                                                {
                                                                    // The counter is incremented before it is passed, so
                                                                    // the first row shows 1 of N and the last shows N of
                                                                    // N.
                                                                    wait_form.set_counter(cnt_line += 1, Prt.Rows.Count, ref this._runWaitForm, "Opdatere lagerbeholdning ", "");

                                                                    //Are we dealing with an product row
                                                                    FakturaLineTypes WO_LineType = new FakturaLineTypes();
                                                                    int WO_LineTypint = -1;
                                                                    // A line type that does not parse becomes 0 before
                                                                    // the cast to FakturaLineTypes. Only product lines
                                                                    // go on to the stock step.
                                                                    int.TryParse(Convert.ToString(row["LinieType"]), out WO_LineTypint);
                                                                    WO_LineType = (FakturaLineTypes)WO_LineTypint;
                                                                    if (WO_LineType == FakturaLineTypes.produkt)
                                                                    {
                                                                        string Prod_no = "";
                                                                        Prod_no = Convert.ToString(row["VareNr"]);
                                                                        // prev_prod_no is updated before the stock code is
                                                                        // checked, so a repeat of a non-stocked product is
                                                                        // skipped as well.
                                                                        if (Prod_no != prev_prod_no)
                                                                        {
                                                                            prev_prod_no = Prod_no;
                                                                            Lagerkoder Ware_status = new Lagerkoder();
                                                                            int waretpint = -1;
                                                                            // Only products with stock code Lagerført or
                                                                            // Lagerstyret get their stock summary rebuilt from
                                                                            // inventory transactions. Other codes, including a
                                                                            // value that does not parse and becomes 0, are left
                                                                            // alone.
                                                                            int.TryParse(Convert.ToString(row["Lagerkode"]), out waretpint);
                                                                            Ware_status = (Lagerkoder)waretpint;
                                                                            if (Ware_status == Lagerkoder.Lagerført || Ware_status == Lagerkoder.Lagerstyret)
                                                                            {
                                                                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(Prod_no, cls_db_conn.da, false, false);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Reloads the cached product list once after all
                                                                // lines have been handled, so it reflects the new
                                                                // stock figures.
                                                                ProductTools.GetStaticProductsListEF();
                                                            }
                                                            catch (Exception ex)
                                                            {

                                                            }

                                                            // Closed after the try/catch, so the wait form
                                                            // closes both when the loop finishes and when an
                                                            // exception stops it early. The booking stays
                                                            // committed either way.
                                                            this._runWaitForm.CloseWaitForm(200);
                                                            this._runWaitForm.Dispose();

                                                            //
                                                            //Print invoice
                                                            DBReports aReport = new DBReports();
                                                            // Each row returned for the report's document type,
                                                            // report type and report group is one report that
                                                            // may be printed. No rows means no printing,
                                                            // whatever the print box says.
                                                            DataTable reports = new DataTable();
                                                            bool YESPRINT = false;
                                                            string PrintCountry = "dk";

                                                            // The report detail is built with fixed arguments
                                                            // and the country code "dk". Its DocumentType,
                                                            // ReportType, ReportGroup and NumCopies feed the
                                                            // lookup and the copies prompt.
                                                            ReportDetail reportobj = new ReportDetail(null, "KreditorFakKre", 4, null, 2, PrintCountry);

                                                            //Next we must check if invoice print is defined
                                                            reports = aReport.GetSystemFileReportToPrint(reportobj.DocumentType, reportobj.ReportType, reportobj.ReportGroup);

                                                            // For each defined report, the user is asked about
                                                            // output and copies again when the prompt's print
                                                            // box was checked. Two report rows mean two
                                                            // questions.
                                                            for (int row_num = 0; row_num < reports.Rows.Count; ++row_num)
                                                            {
                                                                if (FakPrompt.cb_PrintFak.CheckState == CheckState.Checked)
                                                                {
                                                                    //Prompt user for number of copies and output to
                                                                    PromptPrint PromptObj = new PromptPrint();
                                                                    // Preview, File and Email are removed from the
                                                                    // output choices, so only the remaining targets are
                                                                    // offered.
                                                                    List<RepOutputType> items_remove = new List<RepOutputType>();
                                                                    items_remove.Add(RepOutputType.Preview);
                                                                    items_remove.Add(RepOutputType.File);
                                                                    items_remove.Add(RepOutputType.Email);
                                                                    PromptObj.RemoveFromList = items_remove;
                                                                    // The copies field starts from reportobj.NumCopies.
                                                                    // The user's number goes to GlobalVar.PrintCopies,
                                                                    // while the print call below takes its copies from
                                                                    // the report row's "Numcopies" column.
                                                                    PromptObj.tbNumberOfCopies.Value = reportobj.NumCopies;

                                                                    // OK stores the chosen output index and copies.
                                                                    // Cancel stores -1 for both, which skips this
                                                                    // report. Any other result falls back to output 0
                                                                    // with one copy.
                                                                    DialogResult dialog_res = PromptObj.ShowDialog();
                                                                    if (dialog_res == DialogResult.OK)
                                                                    {
                                                                        GlobalVar.PrintOutputTo = PromptObj.cbPrintTypeOutput.SelectedIndex;
                                                                        GlobalVar.PrintCopies = (int)PromptObj.tbNumberOfCopies.Value;
                                                                    }
                                                                    else if (dialog_res == DialogResult.Cancel)
                                                                    {
                                                                        GlobalVar.PrintOutputTo = -1;
                                                                        GlobalVar.PrintCopies = -1;
                                                                    }
                                                                    else
                                                                    {
                                                                        GlobalVar.PrintOutputTo = 0;
                                                                        GlobalVar.PrintCopies = 1;
                                                                    }
                                                                    PromptObj.Dispose();

                                                                    // Prints only when an output target was chosen, with
                                                                    // -1 meaning cancelled. YESPRINT records that at
                                                                    // least one report was printed and selects the
                                                                    // "printed" wording.
                                                                    if (GlobalVar.PrintOutputTo > -1)
                                                                    {
                                                                        //Print using Fastreport
                                                                        var FRAction = new ReportsPurchase(reportobj);
                                                                        //We want to print the invoice_number and not the headerid, so we need to pass the BilagsNr to Print function
                                                                        FRAction.PrintPurchBilag(reportobj, head_id_kre, bill_nr, (int)reports.Rows[row_num]["Numcopies"], PrintCountry);
                                                                        YESPRINT = true;
                                                                    }
                                                                }
                                                            }

                                                            //The End
                                                            mcTab.Tabs[0].Enabled = true;
                                                            // Leaves only the first tab enabled and selects it.
                                                            // The same tab state is set again in the completion
                                                            // block below.
                                                            mcTab.Tabs[1].Enabled = false;
                                                            mcTab.Tabs[2].Enabled = false;
                                                            mcTab.Tabs[3].Enabled = false;
                                                            mcTab.SelectedTab = mcTab.Tabs[0];
                                                            mcTab.ActiveTab = mcTab.Tabs[0];

                                                            // The completion text depends on YESPRINT, ob and
                                                            // on. For example, with no printing, ob true and on
                                                            // false, the text says the invoice is booked and
                                                            // that project lines follow. With no printing and
                                                            // neither flag set, it only says the invoice is
                                                            // booked.
                                                            string sent_bill_mes = "";
                                                            if (YESPRINT)
                                                            {
                                                                if (ob && !on)
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " bogført, og udskrevet til printer!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes projektlinjer fra dette indkøb";
                                                                else if (!ob & on)
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " bogført, og udskrevet til printer!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes arbejdsordrelinjer fra dette indkøb";
                                                                else if (ob && on)
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " bogført, og udskrevet til printer!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes arbejdsordre og Projekt -linjer fra dette indkøb";
                                                                else
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " bogført, og udskrevet til printer!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes arbejdsordre og Projekt -linjer fra dette indkøb";
                                                            }
                                                            else
                                                            {
                                                                if (ob && !on)
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " er bogført!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes projektlinjer fra dette indkøb";
                                                                else if (!ob & on)
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " er bogført!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes arbejdsordrelinjer fra dette indkøb";
                                                                else if (ob && on)
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " er bogført!" +
                                                                        System.Environment.NewLine + "Efterfølgende oprettes arbejdsordre og Projekt fra dette indkøb";
                                                                else
                                                                    sent_bill_mes = "Indkøbsfaktura " + Convert.ToString(bill_nr) + " er bogført!";
                                                            }
                                                            // Every branch above sets a text, so a successful
                                                            // booking always ends with this desktop alert.
                                                            if (!string.IsNullOrEmpty(sent_bill_mes))
                                                            {
                                                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Bogført", sent_bill_mes, "FakturaBogført", "KøbsFaktura", new Size(300, 200));
                                                            }

                                                            //write xml file if E Direct and OCR Exist
                                                            if (Parameters.company_settings.doc_scan_provider.ToLower() == "ediva" && added_from == 7)
                                                            {
                                                                // The scan export is written only when the
                                                                // document-scan provider setting, lowercased, equals
                                                                // the compared name and the order's added_from
                                                                // equals 7.
                                                                List<XElement> listMessages = new List<XElement>();
                                                                // The Update message finds the scanned document by
                                                                // its Id (scan_id), sets Field15 to the booked
                                                                // invoice number and Entered to 1. Every value is
                                                                // written as a "v" attribute, for example an Id
                                                                // element with v set to the scan id.
                                                                XElement elementBookPaySepa = new XElement("Data",
                                                                        new XElement("Action", new XAttribute("v", "Update")),
                                                                        new XElement("Key", new XAttribute("v", "Id")),
                                                                        new XElement("Id", new XAttribute("v", scan_id)),
                                                                        new XElement("Field15", new XAttribute("v", bill_nr)),
                                                                        new XElement("Entered", new XAttribute("v", "1"))
                                                                );
                                                                listMessages.Add(elementBookPaySepa);


                                                                //Log Insert Element
                                                                List<XElement> listLogElements = new List<XElement>();
                                                                // Adds a log entry of Type 6 for the same scan id
                                                                // under the Document module.
                                                                XElement elementLog = new XElement("Log",
                                                                        new XElement("Action", new XAttribute("v", "Insert")),
                                                                        new XElement("Modul", new XAttribute("v", "Document")),
                                                                        new XElement("RefId", new XAttribute("v", scan_id)),
                                                                        new XElement("Type", new XAttribute("v", "6"))
                                                                        );
                                                                listLogElements.Add(elementLog);

                                                                // The Update element comes first and the log element
                                                                // second inside Transfer, under the TXTDIMMSG root.
                                                                List<XElement> allLines = new List<XElement>();
                                                                allLines.AddRange(listMessages);
                                                                allLines.AddRange(listLogElements);

                                                                // The file name stamp has 14 digits, day first, down
                                                                // to the second. A StreamWriter opened on a path
                                                                // creates the file or overwrites an existing one, so
                                                                // two exports in the same second share one file
                                                                // name.
                                                                string dateString = DateTime.Now.ToString("ddMMyyyyHHmmss");
                                                                string xmlvou = "vou" + dateString;
                                                                XDocument sDoc = new XDocument(
                                                                                    new XDeclaration("1.0", "UTF-8", ""),
                                                                                    new XComment("XML File generated by Landaro www.erp-vendor.example"),
                                                                                    new XElement("TXTDIMMSG",
                                                                                        new XElement("Transfer", allLines)
                                                                                    )
                                                                                );

                                                                // Writes vou plus the stamp plus ".xml" into the
                                                                // export folder. The Replace drops the space before
                                                                // self-closing tags, so an Action element ending in
                                                                // " />" is written ending in "/>".
                                                                using (StreamWriter xml_file = new StreamWriter(Parameters.company_settings.doc_scan_export_folder + @"\" + xmlvou + ".xml"))
                                                                {
                                                                    xml_file.WriteLine(Convert.ToString(sDoc).Replace(" />", "/>"));
                                                                }
                                                                //create red file
                                                                using (StreamWriter red_file = new StreamWriter(Parameters.company_settings.doc_scan_export_folder + @"\" + xmlvou + ".red"))
                                                                {
                                                                    // The .red marker file is written after the XML file
                                                                    // is closed and holds "Ready=" followed by the same
                                                                    // stamp.
                                                                    red_file.WriteLine("Ready=" + dateString);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // When booking returns false, the tracked
                                                            // transaction is rolled back and the form is
                                                            // refreshed. The errors the booking call appended to
                                                            // error_msg_sb appear in the closing display.
                                                            DBTransactionTracking.RollBackTracking();
                                                            this.ToolClick_refresh();
                                                            BOOK_FAILED = true;

                                                        }
                                                        // Marks the end of the booking run for the
                                                        // performance timer, after both success and failure.
                                                        performance.stopwatch("PurchaseOrder [ Bogføringskærsel slut]", false, true);
                                                    }
                                                    else
                                                    {
                                                        // No invoice number could be obtained, so an error
                                                        // is recorded and the tracked transaction is rolled
                                                        // back.
                                                        error_msg_sb = LandaroFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i hentning af næste bilagsnummer!", error_msg_sb);
                                                        DBTransactionTracking.RollBackTracking();
                                                        BOOK_FAILED = true;
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any exception in the prompt, booking or follow-up
                                                    // steps ends up here as a single generic error.
                                                    error_msg_sb = LandaroFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", error_msg_sb);
                                                    BOOK_FAILED = true;
                                                }
                                            }
                                            else
                                            {
                                                // The prompt was not confirmed, so the form is
                                                // refreshed and the completion block is skipped. No
                                                // error text is added.
                                                this.ToolClick_refresh();
                                                BOOK_FAILED = true;
                                            }
                                            // The prompt is disposed after both the OK path and
                                            // the other path.
                                            FakPrompt.Dispose();
                                        }

                                        // The completion block runs only when booking succeeded
                                        // and error_msg_sb is still empty. An error the booking
                                        // call appended while still returning true also skips it.
                                        if (!BOOK_FAILED && error_msg_sb.Count == 0)
                                        {
                                            //Theend
                                            //=============================
                                            mcTab.Tabs[0].Enabled = true;
                                            mcTab.Tabs[1].Enabled = false;
                                            mcTab.Tabs[2].Enabled = false;
                                            mcTab.Tabs[3].Enabled = false;
                                            mcTab.SelectedTab = mcTab.Tabs[0];
                                            mcTab.ActiveTab = mcTab.Tabs[0];

                                            // Passes two pipe-separated lists of toolbar keys to
                                            // ToolbarManagerEnableDisable. "book", "udlæs" and
                                            // "print draft" are in the second list.
                                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow|documents", "book|udlæs|print draft", ultraToolbarsManager1);

                                            // Work order lines are created only when
                                            // Validate_InvoiceLines set on.
                                            if (on)
                                            {
                                                //SplashScreen
                                                this._runWaitForm = new CWaitFormSmall();
                                                this._runWaitForm.Show();
                                                // The wait form shows the line being processed while
                                                // work order lines are created.
                                                _runWaitForm.Apptext(Application.ProductName, "Version: "+ Application.ProductVersion + " ... "+ MyAssemblyInfo.Copyright, 100);

                                                //Update OPGHVD or create project
                                                int proj_id = 0;
                                                // proj_id, new_proj_annex and proj_annex are not
                                                // reset between lines. Each line overwrites them
                                                // through TryParse, and a value that does not parse
                                                // becomes 0.
                                                int new_proj_annex = 0;
                                                int proj_annex = -1;

                                                int count_linie = 0;
                                                // Collects each work order id to push to the mobile
                                                // integration once. The ids are processed after all
                                                // lines are done.
                                                List<int> mobile_work_list = new List<int>();
                                                // Walks the header entity's PurchLine_TMP collection
                                                // in memory. count_linie numbers the lines in the
                                                // wait text and in the error messages.
                                                foreach (PurchLine_TMP row in bsHeaderItem.PurchLine_TMP) //Use entity object
                                                {
                                                    count_linie++;
                                                    _runWaitForm.settext1("Opretter arbejdsordre - [ Behandler Linje " + Convert.ToString(count_linie) + "/" + bsHeaderItem.PurchLine_TMP.Count.ToString() + "]..");
                                                    try
                                                    {
                                                        // Only lines with arbj_proj_type 1 and a work order
                                                        // id are transferred. Other lines are passed over
                                                        // silently.
                                                        if (row.arbj_proj_type is 1)
                                                        {
                                                            if (Convert.ToString(row.Proj_hvd_id) != "")
                                                            {
                                                                //Create/update work order
                                                                int.TryParse(Convert.ToString(row.Proj_hvd_id), out proj_id);
                                                                // Product, standard and bemærkning lines are copied
                                                                // to the work order. Any other line type is skipped
                                                                // without a message.
                                                                int.TryParse(Convert.ToString(row.LinieType), out proj_annex);
                                                                FakturaLineTypes WO_LineType = new FakturaLineTypes();
                                                                WO_LineType = (FakturaLineTypes)proj_annex;
                                                                if (WO_LineType == FakturaLineTypes.produkt || WO_LineType == FakturaLineTypes.standard || WO_LineType == FakturaLineTypes.bemærkning)
                                                                {
                                                                    bool mobile_sync = false;
                                                                    // Reads the active head and lines of the work order
                                                                    // with annex 0. When no active head exists, the
                                                                    // archived head is looked up instead.
                                                                    DataTable ds_opghvd_tmp = db_work_order_func.get_opghvd_tmp_on_annex_no(0, proj_id, cls_db_conn.da);
                                                                    DataTable ds_opglin_tmp = db_work_order_func.get_opglin_tmp_on_annex_no(0, proj_id, cls_db_conn.da);
                                                                    if (ds_opghvd_tmp.Rows.Count == 0)
                                                                    {
                                                                        DataTable dataTable = db_work_order_func.get_opghvd(0, proj_id, cls_db_conn.da);
                                                                        if (dataTable.Rows.Count > 0)
                                                                        {
                                                                            //move arhcive to active tables
                                                                            int av_type = 0;
                                                                            // When the archived work order can be moved back to
                                                                            // the active tables, the archived copy is deleted
                                                                            // and a warning says the work order was reopened.
                                                                            // The active tables are then read again.
                                                                            if (DBOpgavebilagFunc.Move_archive_to_active(proj_id, ref av_type))
                                                                            {
                                                                                DBOpgavebilagFunc.SletArkivBilagOpgave(0, proj_id);
                                                                                warning_msg = Functions.GlobalFunctionsFunc.AddErrorMessage("Arbejdsordre " + proj_id + " er blevet genåbnet!", warning_msg);

                                                                            }
                                                                            ds_opghvd_tmp = db_work_order_func.get_opghvd_tmp_on_annex_no(0, proj_id, cls_db_conn.da);
                                                                            ds_opglin_tmp = db_work_order_func.get_opglin_tmp_on_annex_no(0, proj_id, cls_db_conn.da);

                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // mobile_sync is true only when the work order was
                                                                        // already active at the start. A reopened work order
                                                                        // leaves it false, so it is never queued for the
                                                                        // mobile push.
                                                                        mobile_sync = true;
                                                                    }
                                                                    if (ds_opghvd_tmp.Rows.Count > 0)
                                                                    {
                                                                        bool mobil_app = false; //if workorder is Mobile based
                                                                        // new_proj_annex takes the work order's BilagsNr.
                                                                        int.TryParse(Convert.ToString(ds_opghvd_tmp.Rows[0]["BilagsNr"]), out new_proj_annex);
                                                                        // sync_to_mobil is read only when it is not DBNull.
                                                                        // TryParse accepts "True" or "False" in any letter
                                                                        // case, and any other text leaves mobil_app false.
                                                                        if (ds_opghvd_tmp.Rows[0]["sync_to_mobil"] != DBNull.Value) Boolean.TryParse(Convert.ToString(ds_opghvd_tmp.Rows[0]["sync_to_mobil"]), out mobil_app);
                                                                        string varenr = "";
                                                                        if (!string.IsNullOrEmpty(row.VareNr)) varenr = row.VareNr;
                                                                        // Builds a one-row invoice-line table for this
                                                                        // purchase line. Clear makes sure it starts empty.
                                                                        DataTable ds_opglin = LandaroFunc.CreateFakturaLineDataTable();
                                                                        ds_opglin.Clear();
                                                                        DataRow the_row = ds_opglin.NewRow();
                                                                        the_row["VareNr"] = (string)varenr;
                                                                        the_row["LineType"] = (int)WO_LineType;
                                                                        the_row["Tekst"] = (string)row.Betegnelse;
                                                                        the_row["Antal"] = row.Antal;
                                                                        // EkspNr carries the new purchase invoice number,
                                                                        // and KreBilagsNr carries the external number taken
                                                                        // from the form earlier.
                                                                        the_row["EkspNr"] = (int)bill_nr;
                                                                        the_row["KreBilagsNr"] = (string)bill_nr_ext;
                                                                        // A placeholder of 0. Both branches below replace
                                                                        // Pris with the sales price.
                                                                        the_row["Pris"] = 0.00M;

                                                                        decimal cost_price = 0.00M;
                                                                        decimal.TryParse(Convert.ToString(row.Pris), out cost_price);
                                                                        decimal disc_pct = 0.00M;
                                                                        decimal.TryParse(Convert.ToString(row.RabatPct), out disc_pct);
                                                                        decimal act_cost_price = 0.00M;
                                                                        // The cost price is net of the line discount,
                                                                        // rounded to 2 decimals with midpoints away from
                                                                        // zero. For example, 199.99 at 15 percent gives
                                                                        // 169.9915, which becomes 169.99, and 10.005 would
                                                                        // become 10.01.
                                                                        if (disc_pct != 0.00M) act_cost_price = cost_price * ((100.00M - disc_pct) / 100.00M);
                                                                        else act_cost_price = cost_price;
                                                                        act_cost_price = Math.Round(act_cost_price, 2, MidpointRounding.AwayFromZero);

                                                                        decimal list_price = 0.00M;
                                                                        decimal.TryParse(Convert.ToString(row.list_price), out list_price);

                                                                        the_row["list_price"] = list_price;
                                                                        the_row["KostPris"] = act_cost_price;
                                                                        the_row["lineDate"] = row.LeveringsDato;

                                                                        decimal sales_price = 0.00M;
                                                                        decimal.TryParse(Convert.ToString(row.sales_price), out sales_price);

                                                                        decimal price = 0.00M;
                                                                        // cal_avance_from chooses the base for the markup:
                                                                        // "cost_price" uses the net cost and "list_price"
                                                                        // uses the list price. Any other value leaves the
                                                                        // base at 0.
                                                                        if (Parameters.creditor_settings.cal_avance_from == "cost_price")
                                                                            price = act_cost_price;
                                                                        else if (Parameters.creditor_settings.cal_avance_from == "list_price")
                                                                            price = list_price;
                                                                        decimal avance = 0.00M;
                                                                        // Markup is (sales / base - 1) * 100, so a sales
                                                                        // price of 150 on a base of 120 gives 25. A zero
                                                                        // base, from the setting or from a zero price, gives
                                                                        // 100.
                                                                        if (price != 0) avance = ((sales_price / price) - 1) * 100;
                                                                        else avance = 100.00M;

                                                                        // A standard (finance) line becomes a product line
                                                                        // on the work order when an item number can be
                                                                        // assigned.
                                                                        if (WO_LineType == FakturaLineTypes.standard)
                                                                        {
                                                                            //finans post
                                                                            the_row["Pris"] = sales_price;

                                                                            string new_item_no = "";
                                                                            // With the setting on, the line's own VareNr is kept
                                                                            // if a product with that number exists. Otherwise
                                                                            // the configured finance-line item number is used.
                                                                            // With the setting off, the configured number is
                                                                            // always used.
                                                                            if (Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                                            {
                                                                                string find_item_no = row.VareNr;
                                                                                DataTable ds_item_no = db_products_func.get_product_by_product_no(find_item_no, true, cls_db_conn.da);
                                                                                if (ds_item_no.Rows.Count > 0)
                                                                                {
                                                                                    new_item_no = find_item_no;
                                                                                }
                                                                                else
                                                                                {
                                                                                    new_item_no = Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                new_item_no = Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                            }
                                                                            // When the resulting item number is empty, the row
                                                                            // keeps the original VareNr and the standard line
                                                                            // type.
                                                                            if (new_item_no != "")
                                                                            {
                                                                                the_row["VareNr"] = new_item_no;
                                                                                the_row["LineType"] = (int)FakturaLineTypes.produkt;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Other line types keep their item number and type
                                                                            // and are priced at the sales price.
                                                                            the_row["Pris"] = sales_price;
                                                                        }
                                                                        // RabatPct is 0 because the discount is already in
                                                                        // KostPris. The note links the line to the invoice,
                                                                        // for example "B:1042" for invoice 1042, and
                                                                        // came_from is set to "KO".
                                                                        the_row["RabatPct"] = 0.00M;
                                                                        the_row["avance"] = avance;
                                                                        the_row["note"] = (string)"B:" + bill_nr;
                                                                        the_row["came_from"] = "KO";

                                                                       string sx1 = row.Dim;
                                                                        int numx1 = 0;
                                                                        int.TryParse(Convert.ToString(sx1), out numx1);
                                                                        // The line's own Dim is used only when it parses to
                                                                        // a nonzero int. An empty, zero or non-numeric Dim
                                                                        // falls back to the work order head's Dim.
                                                                        if (numx1 != 0) the_row["Dim"] = row.Dim;
                                                                        else
                                                                        {
                                                                            object selectedValue = ds_opghvd_tmp.Rows[0]["Dim"];
                                                                            the_row["Dim"] = Convert.ToString(selectedValue);
                                                                        }

                                                                        ds_opglin.Rows.Add(the_row);
                                                                        // AcceptChanges leaves the added row in the
                                                                        // Unchanged state before the table is handed over.
                                                                        ds_opglin.AcceptChanges();


                                                                        try
                                                                        {
                                                                            // Each line gets its own SqlTracking transaction,
                                                                            // separate from the purchase booking, which is
                                                                            // already committed. A failed line is rolled back
                                                                            // and recorded in error_msg_pl, and the loop goes on
                                                                            // with the next line.
                                                                            SqlTracking.StartTracking();
                                                                            // BilagsType and BilagsNr of the head are read with
                                                                            // int.Parse, which throws on a value that does not
                                                                            // parse. That exception is caught below and reported
                                                                            // like a false result.
                                                                            if (WoFunctions.CreateWorkTaksLines(
                                                                                        ds_opghvd_tmp,
                                                                                        int.Parse(Convert.ToString(ds_opghvd_tmp.Rows[0]["BilagsType"])),
                                                                                        int.Parse(Convert.ToString(ds_opghvd_tmp.Rows[0]["BilagsNr"])),
                                                                                        ds_opglin,
                                                                                        SqlConnectTranactionsType.ToolClick_book,
                                                                                        true,
                                                                                        cls_db_conn)
                                                                            )
                                                                            {
                                                                                SqlTracking.CommitTransAction();
                                                                                // A work order is queued only when it was already
                                                                                // active, is marked for the mobile app, the mobile
                                                                                // app setting is on with a provider set, and the
                                                                                // provider equals the second name compared below.
                                                                                if (mobile_sync)
                                                                                {
                                                                                    if (mobil_app)
                                                                                    {
                                                                                        //Add to list, after create WO
                                                                                        //Update Mobile Work Order list
                                                                                        if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
                                                                                        {
                                                                                            if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                                            {
                                                                                            }
                                                                                            else if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                                                                                            {
                                                                                                int work_order_no = new_proj_annex;
                                                                                                int workorder_id = 0;
                                                                                                Boolean is_sync_2_mobil = false;
                                                                                                int.TryParse(Convert.ToString(ds_opghvd_tmp.Rows[0]["id"]), out workorder_id);
                                                                                                Boolean.TryParse(Convert.ToString(ds_opghvd_tmp.Rows[0]["is_sync_to_mobil"]), out is_sync_2_mobil);

                                                                                                // Adds the id only once, so a work order with
                                                                                                // several purchase lines is pushed once.
                                                                                                if (mobile_work_list.Count() > 0)
                                                                                                {
                                                                                                    if (!mobile_work_list.Contains(workorder_id)) mobile_work_list.Add(workorder_id);
                                                                                                }
                                                                                                else mobile_work_list.Add(workorder_id);

                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                SqlTracking.RollBackTracking();
                                                                                // The error names the line number and item number,
                                                                                // for example "Linjenr. 3 varenummer: 100-20".
                                                                                error_msg_pl = LandaroFunc.AddErrorMessage("Linjenr. " + count_linie + " varenummer: " + varenr + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                            }
                                                                        }
                                                                        catch
                                                                        {
                                                                            SqlTracking.RollBackTracking();
                                                                            error_msg_pl = LandaroFunc.AddErrorMessage("Linjenr. " + count_linie + " varenummer: " + varenr + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);

                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Reached when neither the active nor the archived
                                                                        // tables hold the work order.
                                                                        error_msg_pl = LandaroFunc.AddErrorMessage("Linjenr. " + count_linie + " fejlede: Arbejdsordre " + proj_id + "findes ikke!", error_msg_pl);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Any other exception on a line is reported with its
                                                        // line number and sent to the error log with the
                                                        // exception and a stamp from DateTime.Now, in which
                                                        // slashes and spaces become underscores and colons
                                                        // are removed. The loop then goes on.
                                                        error_msg_pl = LandaroFunc.AddErrorMessage("Linjenr. " + count_linie + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                        Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs ultraToolbarsManager1_ToolClick (#book)",ex, "");
                                                    }
                                                }

                                                //Update mobile app for each created WO
                                                if (mobile_work_list.Count() > 0)
                                                {
                                                    // Each queued work order is read again by id. A work
                                                    // order not yet synced is always sent. One already
                                                    // synced is sent again only when
                                                    // update_wo_mobile_by_save is on.
                                                    foreach (int mobile_workorderid in mobile_work_list)
                                                    {
                                                        DataTable ds_mobileapp_opghvd = new DataTable();
                                                        ds_mobileapp_opghvd = db_work_order_func.get_OPGHVD_TMP_by_id(mobile_workorderid, cls_db_conn.da);
                                                        int work_order_no = new_proj_annex;
                                                        int workorder_id = 0;
                                                        Boolean is_sync_2_mobil = false;
                                                        Boolean is_sync_2_mobil_success = true;
                                                        int.TryParse(Convert.ToString(ds_mobileapp_opghvd.Rows[0]["id"]), out workorder_id);
                                                        Boolean.TryParse(Convert.ToString(ds_mobileapp_opghvd.Rows[0]["is_sync_to_mobil"]), out is_sync_2_mobil);

                                                        if (!is_sync_2_mobil)
                                                        {
                                                            // The branch depends on whether the shared
                                                            // connection has both a data adapter and a
                                                            // connection.
                                                            if ((cls_db_conn.da != null) && (cls_db_conn.cn != null))
                                                            {
                                                                if (ds_mobileapp_opghvd.Rows.Count == 1)
                                                                {
                                                                    //Create as Desktop
                                                                    if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                    {
                                                                        // The head is sent through landaro_2_reeft.wo_head
                                                                        // only when exactly one row was read and the export
                                                                        // folder setting is not empty. On success, the
                                                                        // head's sync flag is set to true by id, and if that
                                                                        // update succeeds, the lines are marked
                                                                        // "sent_to_reeft".
                                                                        if (landaro_2_reeft.wo_head(ds_mobileapp_opghvd, true))
                                                                        {
                                                                            if (db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(workorder_id, is_sync_2_mobil_success, cls_db_conn.da, cls_db_conn.cn))
                                                                            {
                                                                                db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(workorder_id, "sent_to_reeft", cls_db_conn.da, cls_db_conn.cn);
                                                                            }
                                                                            if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                            {
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                using (db_conn cls_db_conn2 = new db_conn(this.Name))
                                                                {
                                                                    // Runs the same send-and-mark sequence as the branch
                                                                    // above.
                                                                    if (ds_mobileapp_opghvd.Rows.Count == 1)
                                                                    {
                                                                        //Create as Desktop
                                                                        if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                        {
                                                                            if (landaro_2_reeft.wo_head(ds_mobileapp_opghvd, true))
                                                                            {
                                                                                if (db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(workorder_id, is_sync_2_mobil_success, cls_db_conn.da, cls_db_conn.cn))
                                                                                {
                                                                                    db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(workorder_id, "sent_to_reeft", cls_db_conn.da, cls_db_conn.cn);
                                                                                }
                                                                                if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                {
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (is_sync_2_mobil)
                                                        {
                                                            // A work order that is already synced is sent again
                                                            // only with update_wo_mobile_by_save, using the same
                                                            // send-and-mark steps.
                                                            if (Parameters.workorder_settings.update_wo_mobile_by_save)
                                                            {
                                                                if ((cls_db_conn.da != null) && (cls_db_conn.cn != null))
                                                                {
                                                                    if (ds_mobileapp_opghvd.Rows.Count == 1)
                                                                    {
                                                                        //update WorkOrder
                                                                        if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                        {
                                                                            if (landaro_2_reeft.wo_head(ds_mobileapp_opghvd, true))
                                                                            {
                                                                                if (db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(workorder_id, is_sync_2_mobil_success, cls_db_conn.da, cls_db_conn.cn))
                                                                                {
                                                                                    db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(workorder_id, "sent_to_reeft", cls_db_conn.da, cls_db_conn.cn);
                                                                                }
                                                                                if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                {
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    using (db_conn cls_db_conn2 = new db_conn(this.Name))
                                                                    {
                                                                        // Runs the same steps as the connected branch above.
                                                                        if (ds_mobileapp_opghvd.Rows.Count == 1)
                                                                        {
                                                                            //update WorkOrder
                                                                            if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                            {
                                                                                if (landaro_2_reeft.wo_head(ds_mobileapp_opghvd, true))
                                                                                {
                                                                                    if (db_work_order_func.upd_work_order_mobil_sync_is_sync_by_id(workorder_id, is_sync_2_mobil_success, cls_db_conn.da, cls_db_conn.cn))
                                                                                    {
                                                                                        db_work_order_func.upd_work_order_lines_mobil_sync_is_sync(workorder_id, "sent_to_reeft", cls_db_conn.da, cls_db_conn.cn);
                                                                                    }
                                                                                    if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                    {
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // The wait form is closed after both the line loop
                                                // and the mobile push.
                                                this._runWaitForm.CloseWaitForm(200);
                                                this._runWaitForm.Dispose();
                                            }
                                            //Refresh with a select
                                            MainListData(bsHeaderItem.id);
                                            setcontrols(false);
                                        }
                                    }
                                }

                                //Show Error Message
                                bool NoWarnning = false;
                                // Booking errors are shown first, and work order line errors only
                                // when there are none. Warnings appear only when no error list was
                                // shown. For example, a reopened work order warning together with
                                // one failed line shows only the line failure.
                                if (error_msg_sb.Count > 0)
                                {
                                    LandaroFunc.ShowErrorMessage("Indkøbsfaktura", error_msg_sb);
                                    NoWarnning = true;
                                }
                                else
                                {
                                    if (error_msg_pl.Count > 0)
                                    {
                                        LandaroFunc.ShowErrorMessage("Projektline fejl:", error_msg_pl);
                                        NoWarnning = true;
                                    }
                                }
                                // Shows the collected warnings under "Linje information:", but
                                // only when no error box appeared.
                                if (this.warning_msg.Count > 0 && !NoWarnning)
                                    Functions.GlobalFunctionsFunc.ShowWarningMessage("Indkøbsfaktura", "Linje information:","", warning_msg, true);
                            }
                        }
                    }
                    else
                        MessageBoxLandaro.Show("Check total", "Total stemmer ikke overens med \"Check total\"" + System.Environment.NewLine + tbx_total_check_error.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    string msgtekst = "";
                    if (!conti) msgtekst = "Købs -faktura -ordre, opsætning tillader ikke at du bogføre uden at angive dimension!";
                    // The dimension rule blocked booking, so only this information box is shown
                    // and nothing is saved.
                    MessageBoxLandaroUtil.Show("Information!", msgtekst, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

    }
}
#pragma warning restore 219
