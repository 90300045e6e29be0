/*
 * Runs one approved batch of interest notes and reminder letters over the form's customer table,
 * with form fields as shared state that lasts between runs: the tallies, the per-level voucher and
 * id lists, the letter flags and the booking ids. For each marked customer, the picked items pass
 * from _dsDebitor into a detached table. From there they go through booking, a tracked write-back
 * and copy, history inserts and letter output. Every database write in the loop goes through
 * GlobalVar's tracking connection and transaction. Each batch is opened with
 * SqlTracking.StartTracking and closed by CommitTransAction or, in its catch, RollBackTracking.
 * Letter output is steered through the global PrintOutputTo and PrintCopies settings.
 */
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.Debitor
{
    public partial class Rentekørsel : Form
    {


        /// <summary>
        /// Runs interest and reminders for every customer marked MakeThisDebitor. The steps are:
        /// count the marked customers and confirm the output choices in a prompt; pick overdue open
        /// items stamped for the run date; book one interest note with the fee where there is
        /// something to charge; write the items back and copy them to DebpostRykker; log history;
        /// print or mail reminder letters 1 to 4; then show one summary.
        /// </summary>
        private void buGodkend_Click(object sender, EventArgs e)
        {
            // conn.da is the adapter passed to every lookup. The connection is disposed when the
            // handler returns, after the summary.
            using (db_conn conn = new db_conn())
            {
                // The fee applies only when reminders are checked. An empty or unreadable fee
                // leaves 0, and a fee of 0 sends reminder customers to the no-fee branch.
                decimal fee_value = 0;

                // Only CheckState.Checked counts as on, here and in every later test of cbRykker
                // and cbRente, so a box left Indeterminate is treated as off. When reminders are
                // off, fee_value stays 0 for the whole run. The fee passed to booking and the
                // FeeToThis in every history row are then 0.
                if (cbRykker.CheckState == CheckState.Checked)
                {
                    // Value is turned into text and parsed back with the current culture on both
                    // sides, so an ordinary number comes through unchanged. A negative fee parses
                    // and stays negative. With interest off, a customer under a negative fee meets
                    // neither the booking test, which needs a fee above zero, nor the no-fee
                    // branch, which needs exactly zero, so it is skipped.
                    decimal.TryParse(tbRenteGebyr.Value.ToString(), out fee_value);
                }

                // The counters are fields read by the summary. They are reset on every approval so
                // that separate runs are not added together.
                error_msg = "";
                // OIO, PDF, PRINT and BOOKED count interest notes by the medium that
                // bogfør_invoice reports. PRINT_RYKKER and PDF_RYKKER count letter outcomes, and
                // ERROR counts failures of any kind. error_msg gathers the matching message lines.
                // All of them are read once, when the summary is built after the last customer.
                OIO = 0;
                PDF = 0;
                PRINT = 0;
                BOOKED = 0;
                ERROR = 0;
                // PDF_RYKKER goes up as soon as a mailed letter has been stored, inside the letter
                // code. PRINT_RYKKER goes up only in the tally at the end of each customer's pass,
                // so the two counters rise at different moments within a pass.
                PDF_RYKKER = 0;
                PRINT_RYKKER = 0;

                // Holds the level of the last failed letter, 1 to 4. It is reset for each customer
                // that books a note.
                int errorRykker = 0;

                // Holds the net interest of the booked note and is passed unchanged to every
                // letter and history row of the customer. It is reset to 0 for each customer with
                // picked items, and only the fee branch raises it. Letters from the no-fee branch
                // therefore always carry an interest of 0.
                decimal thisInterestAmountForBooking = 0;
                // Gathers the text returned by bogfør_invoice for one customer. Any non-empty
                // value stops that customer's write-back, history and letters. At the end of the
                // pass the text is copied into error_msg, followed by a dashed line.
                string error_booking = "";
                // Assigned only through the out parameter of bogfør_invoice. C# requires an out
                // argument to be set before the method returns normally, so the note tally reads
                // the value from the current customer's booking and never one left from an earlier
                // customer.
                string this_Outmedia = "";
                // The letter outcome for one customer. Each successful print sets it to "RYKKER"
                // and each failed letter sets it to "ERRORRYKKER", while a mailed letter that
                // succeeds leaves it unchanged. The tally at the end of the pass reads only the
                // last value written. Example: a successful print followed by a failed mailed
                // letter leaves "ERRORRYKKER".
                string EHF_type = "";
                // If the picker is empty or does not parse, annexDate stays DateTime.MinValue, and
                // that value goes into the letters and history rows.
                DateTime annexDate = DateTime.MinValue;
                // Value is first turned into text and then read back by TryParse under the same
                // culture, so annexDate holds whatever that text form carries. One annexDate
                // serves every customer in the run, in printed letters, PDFs and history rows
                // alike.
                if (dtp_annex_date.Value != null)
                    DateTime.TryParse(dtp_annex_date.Value.ToString(), out annexDate);

                // This counts only the marked customers, for display in the prompt. The run loop
                // below selects the same way.
                int maksAntal = 0;
                // The table is looked up by name on each pass. DataTableCollection returns null
                // for a name it does not hold, so the Debitor table must exist in _dsDebitor
                // before the button is pressed. Otherwise this loop throws before the prompt opens
                // and nothing is written.
                foreach (DataRow row in _dsDebitor.Tables["Debitor"].Rows)
                {
                    bool makeDeb = false;
                    // DBNull or text other than "True"/"False" parses as false, so such a customer
                    // is not selected.
                    bool.TryParse(row["MakeThisDebitor"].ToString(), out makeDeb);
                    if (makeDeb)
                    {
                        // Example: three rows whose MakeThisDebitor holds True, False and DBNull
                        // give maksAntal 1. The value only feeds the prompt. The run loop makes
                        // its own test and does not use this count.
                        maksAntal += 1;
                    }
                }

                // The prompt object outlives its dialog. Besides supplying the output choices read
                // after OK, it is handed to bogfør_invoice for every booked note. It is disposed
                // only at the end of the handler, after the whole customer loop has finished.
                Functions.PromptRenteRykker promptRenteRykker = new Functions.PromptRenteRykker();
                // The enum is cast straight to the combo index here, and the index is cast back to
                // the enum after the dialog. The enum values must therefore stay in the same order
                // as the combo items.
                promptRenteRykker.cbPrintTypeOutputRykker.SelectedIndex = (int)_outPutMetodeRykker;
                // The interest combo uses the same enum-to-index mapping as the reminder combo, so
                // the same ordering rule binds both.
                promptRenteRykker.cbPrintTypeOutputRente.SelectedIndex = (int)_outPutMetodeRente;
                // The prompt shows how many customers will be processed.
                promptRenteRykker.tbDebitorAll.Value = maksAntal;
                // The overall interest and fee totals are copied from the form for display only.
                // The run takes the fee from tbRenteGebyr and the interest from the InterestAmount
                // of each picked item, not from these totals.
                promptRenteRykker.tbRenteOverAll.Value = tbRenteOverAll.Value;
                promptRenteRykker.tbGebyrOverAll.Value = tbGebyrOverAll.Value;
                // Only the caption of the chosen level is shown. The fee branch compares each
                // item's level with _remienderCodesToRun, which is not read from this text here.
                promptRenteRykker.l_rykker_this.Text = cbRunThisRykkerKode.Text;
                // The dialog is modal, and nothing is written before it returns.
                DialogResult result = promptRenteRykker.ShowDialog();

                // Cancel leaves all data untouched. Only the prompt is disposed.
                if (result == DialogResult.OK)
                {
                    // Disabling the form blocks a second approval while a run is in progress. The
                    // form is re-enabled after the summary.
                    this.Enabled = false;

                    // The checkbox choices are copied into form fields before the first customer
                    // is processed. Every customer in the run therefore works from the same set of
                    // choices, even though the loop runs long after the prompt has closed.
                    _PrintRente = promptRenteRykker.cbPrintRente.CheckState == CheckState.Checked;
                    // _PrintRykker and _PDFRykker are read only when the reminder method is Promt.
                    // Under any other method the letters ignore these two boxes.
                    _PrintRykker = promptRenteRykker.cbPrintRykker.CheckState == CheckState.Checked;
                    _PDFRente = promptRenteRykker.cbPDFRente.CheckState == CheckState.Checked;
                    _PDFRykker = promptRenteRykker.cbPDFRykker.CheckState == CheckState.Checked;
                    _OIORente = promptRenteRykker.cbOIORente.CheckState == CheckState.Checked;
                    // Reminders never go out as e-invoices. Only the interest note has that
                    // option.
                    _OIORykker = false;
                    // The letter code in this handler reads only _defaultPrinterRykker.
                    // _defaultPrinterRente is not read anywhere in it, so a printer entered for
                    // interest does not reach the letters.
                    _defaultPrinterRente = promptRenteRykker.tbRenteDefaultPrinter.Text;
                    _defaultPrinterRykker = promptRenteRykker.tbRykkerDefaultPrinter.Text;
                    // C# enum casts do not check the range. An index of -1, which a combo returns
                    // when nothing is selected, is therefore stored as the enum value -1 as well.
                    _outPutMetodeRente = (OutputMetodeRenteRykker)promptRenteRykker.cbPrintTypeOutputRente.SelectedIndex;
                    // The reminder method decides, per customer, whether the print and PDF flags
                    // for letters come from the customer row, from the prompt, or from neither.
                    _outPutMetodeRykker = (OutputMetodeRenteRykker)promptRenteRykker.cbPrintTypeOutputRykker.SelectedIndex;

                    // The selection is read the same way as in the counting loop.
                    foreach (DataRow row in _dsDebitor.Tables["Debitor"].Rows)
                    {
                        bool makeDeb = false;
                        bool.TryParse(row["MakeThisDebitor"].ToString(), out makeDeb);
                        // A customer that is not marked is passed over with no lookup, no message
                        // and no count, and its items stay exactly as they were.
                        if (makeDeb)
                        {
                            // GetChildRows follows the Rel_Debitor_Poster relation in _dsDebitor.
                            // CopyToDataTable throws InvalidOperationException on an empty array,
                            // so each selected customer needs at least one child row. The copy is
                            // wanted only for its columns. Clear empties it, and ImportRow below
                            // refills it with the items that qualify.
                            DataRow[] foundDebitorPost = row.GetChildRows("Rel_Debitor_Poster");
                            DataTable dt = foundDebitorPost.CopyToDataTable();
                            // The copy is renamed "Debpost" before it is handed to DoUpdateTA for
                            // the write-back.
                            dt.TableName = "Debpost";
                            dt.Clear();
                            // Each child row is tested in turn. A row that fails any test is not
                            // imported, and no change is written to it in this run.
                            foreach (DataRow rowDebPost in foundDebitorPost)
                            {
                                DateTime date;
                                // Dato is the fallback when the due date is missing.
                                DateTime.TryParse(rowDebPost["Dato"].ToString(), out date);
                                DateTime dueDate;
                                DateTime.TryParse(rowDebPost["Forfaldsdato"].ToString(), out dueDate);
                                // new DateTime(1, 1, 1) equals DateTime.MinValue, which TryParse
                                // gives for null, empty or unparsable text. A missing due date
                                // therefore falls back to the entry date. If Dato is missing as
                                // well, the item counts as due at DateTime.MinValue and is overdue
                                // for any run date.
                                if (dueDate == new DateTime(1, 1, 1))
                                {
                                    dueDate = date;
                                }
                                bool isclosed = false;
                                // A Closed value that does not parse, such as DBNull or an empty
                                // string, leaves isclosed false, so the item counts as open.
                                bool.TryParse(rowDebPost["Closed"].ToString(), out isclosed);
                                int lastReminder = 0;
                                int.TryParse(rowDebPost["ReminderCode"].ToString(), out lastReminder);



                                // Both halves test the same due-date and open conditions and
                                // differ only in the checkbox. An item qualifies when it is
                                // overdue, not closed, and either interest or reminders are
                                // switched on. The comparison is strict and uses full DateTime
                                // values, so an item due exactly at the run date is not overdue.
                                if ((dueDate < dtp_rente_rykke_date.DateTime && isclosed == false && cbRente.CheckState == CheckState.Checked) || (dueDate < dtp_rente_rykke_date.DateTime && isclosed == false && cbRykker.CheckState == CheckState.Checked))
                                {
                                    // Example: an open item due the day before the run date, with
                                    // LastReminder on the run date at any hour, passes both tests.
                                    // The same item with LastReminder on an earlier day and no
                                    // interest stamp on the run date is left out.
                                    DateTime theLastReminder;
                                    DateTime.TryParse(rowDebPost["LastReminder"].ToString(), out theLastReminder);
                                    DateTime theLastInterestDate;
                                    DateTime.TryParse(rowDebPost["LastInterestDate"].ToString(), out theLastInterestDate);

                                    // Only items whose LastReminder or LastInterestDate already
                                    // equals the run date are taken. Overdue open items stamped
                                    // for any other day, or never stamped, are left out, so those
                                    // stamps must be on the rows before this button is pressed.
                                    // ToShortDateString on both sides ignores the time of day.
                                    // Both sides use the same culture, so this works as a plain
                                    // date comparison. A stamp that does not parse becomes
                                    // DateTime.MinValue and never matches a real run date.
                                    if (theLastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString() || theLastInterestDate.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString())
                                    {
                                        // ImportRow keeps the row's values and RowState, so
                                        // changes already made to it in _dsDebitor come along.
                                        dt.ImportRow(rowDebPost);
                                    }
                                }
                            }

                            DataTable dt_to_book;
                            dt_to_book = new DataTable();

                            // A customer with no picked item gets no lookups, no booking and no
                            // letter. It adds nothing to any counter or message, and
                            // tbDebitorRenteAll keeps the previous customer's sum.
                            if (dt.Rows.Count > 0)
                            {
                                dt_to_book = new DataTable();
                                // dt_to_book is a separate copy for CreateFakturaRente. dt remains
                                // the table whose rows are written back in the booking
                                // transaction.
                                dt_to_book = dt.Copy();
                                // Example: picked items with InterestAmount 12.50 and 7.50 give
                                // 20.00. The text box is overwritten for every customer, so after
                                // the run it shows the last customer's sum.
                                decimal sumInterestAmount = SumCollunmInDataTable("InterestAmount", dt_to_book, "");
                                tbDebitorRenteAll.Value = sumInterestAmount;
                                // DebitorNr, as text, is the key for every lookup and history row
                                // of this customer.
                                string debitorNo = row["DebitorNr"].ToString();
                                // The customer record sent to CreateFakturaRente comes from this
                                // fresh lookup through conn, not from the marked row in
                                // _dsDebitor. The letter settings further down (print_invoice,
                                // PDF, PDFMail) are read from the marked row instead.
                                DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(debitorNo, conn.da);
                                // dt_hist is used for its columns, and its rows are cleared before
                                // each history insert.
                                DataTable dt_hist = db_debitor_func.get_debitor_RenteRykkerHist_by_no(debitorNo, conn.da);

                                // These lists are per customer. The reset keeps one customer's
                                // vouchers out of the next customer's history rows.
                                _AllBilagRente = "";
                                _AllIdRente = "";
                                // Each level keeps its own pair of lists, so the history row for
                                // level N carries only the vouchers and ids of items whose level
                                // was N.
                                _AllBilagRykker1 = "";
                                _AllIdRykker1 = "";
                                _AllBilagRykker2 = "";
                                _AllIdRykker2 = "";
                                _AllBilagRykker3 = "";
                                _AllIdRykker3 = "";
                                _AllBilagRykker4 = "";
                                _AllIdRykker4 = "";

                                // The reset keeps a customer that books nothing from passing the
                                // previous customer's interest to its letters.
                                thisInterestAmountForBooking = 0;
                                // Booking text, letter outcome and level flags start empty for
                                // each customer.
                                error_booking = "";
                                EHF_type = "";
                                _DoRykker1 = false;
                                _DoRykker2 = false;
                                _DoRykker3 = false;
                                _DoRykker4 = false;

                                // A note is booked only when exactly one customer record is found
                                // and there is something to charge. That means a non-zero interest
                                // sum with interest on (negative sums included), or a fee above
                                // zero with reminders on. Reminders without a fee go to the branch
                                // further down. A customer that meets neither case is skipped with
                                // no count and no message.
                                if ((dt_debitor.Rows.Count == 1 && cbRente.CheckState == CheckState.Checked && sumInterestAmount != decimal.Zero) || (dt_debitor.Rows.Count == 1 && cbRykker.CheckState == CheckState.Checked && fee_value > 0))
                                {


                                    // The reset keeps the id from the previous customer out of
                                    // this booking.
                                    FakHvdTmp_id = 0;
                                    // CreateFakturaRente receives the single customer record, the
                                    // copy of the picked items and the fee. When it returns false,
                                    // this customer gets no booking, write-back, history, letter
                                    // or counter, and no message is added to the summary.
                                    bool createInvoice = CreateFakturaRente(dt_debitor, dt_to_book, fee_value);
                                    if (createInvoice)
                                    {
                                        // FakHvd_id is cleared before booking and tested
                                        // afterwards. A value above zero is taken as the sign that
                                        // the note was booked.
                                        FakHvd_id = 0;

                                        // bogfør_invoice returns error text, which is appended
                                        // here. Through this_Outmedia it reports how the note went
                                        // out, and that value drives the note counters after the
                                        // letters.
                                        error_booking += bogfør_invoice(FakHvdTmp_id, _NewTempBilagFaktura, out this_Outmedia, promptRenteRykker, _outPutMetodeRykker);

                                        _FakHvdBookedInvoice = new DataTable();
                                        // The booked header is read back by FakHvd_id through
                                        // conn. Its Ialt becomes the interest amount, and its
                                        // BilagsNr identifies the note's own open item for the
                                        // update further down.
                                        _FakHvdBookedInvoice = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, conn.da);
                                        // Write-backs, history and letters for this path go ahead
                                        // only when booking returned no error text, gave an id
                                        // above zero, and that id reads back as exactly one
                                        // header.
                                        if (string.IsNullOrEmpty(error_booking) && FakHvd_id > 0 && _FakHvdBookedInvoice.Rows.Count == 1)
                                        {
                                            thisInterestAmountForBooking = 0;
                                            // TryParse writes 0 on failure, so an empty or
                                            // unreadable Ialt counts as no amount.
                                            decimal.TryParse(_FakHvdBookedInvoice.Rows[0]["Ialt"].ToString(), out thisInterestAmountForBooking);
                                            // A BilagsNr that does not parse leaves 0, and the
                                            // note-item lookup below is then made with voucher
                                            // number 0.
                                            int BilagsNr = 0;
                                            // BilagsNr identifies the booked note's own open item
                                            // in the lookup below.
                                            int.TryParse(_FakHvdBookedInvoice.Rows[0]["BilagsNr"].ToString(), out BilagsNr);


                                            // Ialt is the whole booked note with the fee included,
                                            // so the fee is taken off to leave the interest alone.
                                            // Example: Ialt 145.00 with a fee of 100.00 leaves
                                            // 45.00 interest. With no fee the whole 145.00 counts
                                            // as interest. If Ialt did not parse, the base is 0
                                            // and the result is the fee as a negative amount.
                                            if (fee_value > 0)
                                            {
                                                thisInterestAmountForBooking = thisInterestAmountForBooking - fee_value;
                                            }

                                            // Asking for id 0 returns the DebpostRykker column
                                            // layout. Rows.Clear makes sure the table starts empty
                                            // before copies are added.
                                            DataTable dt_reminder_rente = db_debitorpost_func.get_debitor_posts_rykker_by_id(0, conn.da);
                                            // The table is renamed "DebpostRykker" before any copy
                                            // is added. Each insert below is given the whole table
                                            // together with a row position.
                                            dt_reminder_rente.TableName = "DebpostRykker";
                                            dt_reminder_rente.Rows.Clear();

                                            // This finds the open item created by booking the
                                            // note, looked up by its voucher number, document type
                                            // "F" and customer number. Only its first row is used
                                            // below.
                                            DataTable dt_post_to_update = db_debitorpost_func.get_debitor_posts_by_bilags_nr(BilagsNr, "F", debitorNo, conn.da);
                                            // One tracked transaction covers every write-back,
                                            // every DebpostRykker copy and every update of the
                                            // note's item for this customer. Any exception rolls
                                            // all of them back together. The catch reports the
                                            // failure, and the history row and the letters for
                                            // this customer are then skipped.
                                            bool writeBackOk = true;
                                            SqlTracking.StartTracking();
                                            // Every write that must be undone with the rest passes
                                            // GlobalVar.sqlTransactiontrackingConnection and
                                            // GlobalVar.Transaction. A statement run on any other
                                            // connection would sit outside this transaction and
                                            // would not be rolled back with it.
                                            try
                                            {
                                                // The loop runs over dt, the filtered items, and not
                                                // over dt_to_book.
                                                foreach (DataRow newreminderRow in dt.Rows)
                                                {
                                                    // The stamps are parsed again from the row itself,
                                                    // because dt holds imported copies and the parsed
                                                    // values from the selection loop no longer exist
                                                    // here.
                                                    DateTime theLastReminder = DateTime.MinValue;
                                                    DateTime.TryParse(newreminderRow["LastReminder"].ToString(), out theLastReminder);
                                                    DateTime theLastInterestDate = DateTime.MinValue;
                                                    DateTime.TryParse(newreminderRow["LastInterestDate"].ToString(), out theLastInterestDate);
                                                    // An item level that does not parse gives 0, which
                                                    // joins none of the four level lists below and sets
                                                    // no letter flag.
                                                    int reminder_code = 0;
                                                    int.TryParse(newreminderRow["ReminderCode"].ToString(), out reminder_code);


                                                    // This repeats the filter from the selection loop.
                                                    // Every row in dt already passed it there.
                                                    if (theLastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString() || theLastInterestDate.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString())
                                                    {

                                                        DateTime dueDate = DateTime.MinValue;
                                                        DateTime.TryParse(newreminderRow["Forfaldsdato"].ToString(), out dueDate);
                                                        DateTime date = DateTime.MinValue;
                                                        DateTime.TryParse(newreminderRow["Dato"].ToString(), out date);

                                                        if (dueDate == new DateTime(1, 1, 1))
                                                        {
                                                            // The fallback due date is written into the row, so
                                                            // both the write-back and the DebpostRykker copy
                                                            // store it. The assignment also marks the row as
                                                            // Modified.
                                                            newreminderRow["Forfaldsdato"] = date;
                                                            dueDate = date;

                                                        }


                                                        // The voucher and id lists and the letter flags are
                                                        // built only for items at the reminder level chosen
                                                        // for this run. Items at other levels are still
                                                        // written back and copied to DebpostRykker below,
                                                        // but they get no letter. Every item that passes has
                                                        // that one level. Resetting the four flags for each
                                                        // item therefore still leaves the chosen level's
                                                        // flag set, provided that level is 1 to 4.
                                                        if (reminder_code == _remienderCodesToRun)
                                                        {
                                                            _DoRykker1 = false;
                                                            _DoRykker2 = false;
                                                            _DoRykker3 = false;
                                                            _DoRykker4 = false;


                                                            // The four branches differ only in the level number
                                                            // and in which flag and which pair of lists they
                                                            // fill.
                                                            if (reminder_code == 1)
                                                            {
                                                                _DoRykker1 = true;

                                                                // Voucher numbers are joined with "," and ids with
                                                                // "|". Example: items 101 (id 55) and 102 (id 56)
                                                                // give "101,102" and "55|56". These strings go into
                                                                // ThisInvoice and ThisDebPostId in the history rows.
                                                                if (_AllBilagRykker1 == "")
                                                                {
                                                                    _AllBilagRykker1 = newreminderRow["BilagsNr"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllBilagRykker1 = _AllBilagRykker1 + "," + newreminderRow["BilagsNr"].ToString();
                                                                }

                                                                if (_AllIdRykker1 == "")
                                                                {
                                                                    // The id collected here is the item's "id" column.
                                                                    // DoUpdateTA is given the same column as its key for
                                                                    // the write-back below.
                                                                    _AllIdRykker1 = newreminderRow["id"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllIdRykker1 = _AllIdRykker1 + "|" + newreminderRow["id"].ToString();
                                                                }
                                                            }
                                                            else if (reminder_code == 2)
                                                            {
                                                                // A level 2 item fills _AllBilagRykker2 and
                                                                // _AllIdRykker2, with the same separators as level
                                                                // 1.
                                                                _DoRykker2 = true;
                                                                if (_AllBilagRykker2 == "")
                                                                {
                                                                    _AllBilagRykker2 = newreminderRow["BilagsNr"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllBilagRykker2 = _AllBilagRykker2 + "," + newreminderRow["BilagsNr"].ToString();
                                                                }

                                                                if (_AllIdRykker2 == "")
                                                                {
                                                                    _AllIdRykker2 = newreminderRow["id"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllIdRykker2 = _AllIdRykker2 + "|" + newreminderRow["id"].ToString();
                                                                }

                                                            }
                                                            else if (reminder_code == 3)
                                                            {
                                                                _DoRykker3 = true;
                                                                if (_AllBilagRykker3 == "")
                                                                {
                                                                    _AllBilagRykker3 = newreminderRow["BilagsNr"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllBilagRykker3 = _AllBilagRykker3 + "," + newreminderRow["BilagsNr"].ToString();
                                                                }

                                                                if (_AllIdRykker3 == "")
                                                                {
                                                                    _AllIdRykker3 = newreminderRow["id"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllIdRykker3 = _AllIdRykker3 + "|" + newreminderRow["id"].ToString();
                                                                }
                                                            }
                                                            else if (reminder_code == 4)
                                                            {
                                                                _DoRykker4 = true;
                                                                if (_AllBilagRykker4 == "")
                                                                {
                                                                    _AllBilagRykker4 = newreminderRow["BilagsNr"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllBilagRykker4 = _AllBilagRykker4 + "," + newreminderRow["BilagsNr"].ToString();
                                                                }

                                                                if (_AllIdRykker4 == "")
                                                                {
                                                                    _AllIdRykker4 = newreminderRow["id"].ToString();
                                                                }
                                                                else
                                                                {
                                                                    _AllIdRykker4 = _AllIdRykker4 + "|" + newreminderRow["id"].ToString();
                                                                }
                                                            }
                                                        }

                                                        // IndexOf scans dt.Rows for this exact row object,
                                                        // the one the foreach is holding. One full scan is
                                                        // therefore made for each item written back.
                                                        int index = dt.Rows.IndexOf(newreminderRow);
                                                        // DoUpdateTA takes the table and a row position, so
                                                        // the row's index is looked up first, with "id" as
                                                        // the key column. It gets the global tracking
                                                        // connection and transaction, the same pair used by
                                                        // every other write inside this try.
                                                        DbFunctionsAll.DoUpdateTA(dt, index, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);


                                                        // This copies the item as it stands at this run into
                                                        // DebpostRykker, field by field, including the new
                                                        // due date and stamps.
                                                        DataRow rowToAdd = dt_reminder_rente.NewRow();
                                                        // Company is copied from the item here. The history
                                                        // rows, by contrast, take the active company from
                                                        // GlobalVar.ActiveId.
                                                        rowToAdd["Company"] = newreminderRow["Company"];
                                                        rowToAdd["Dato"] = newreminderRow["Dato"];
                                                        rowToAdd["Forfaldsdato"] = newreminderRow["Forfaldsdato"];
                                                        rowToAdd["BilagsNr"] = newreminderRow["BilagsNr"];
                                                        rowToAdd["Tekst"] = newreminderRow["Tekst"];
                                                        rowToAdd["KontoNr"] = newreminderRow["KontoNr"];
                                                        rowToAdd["BelobRV"] = newreminderRow["BelobRV"];
                                                        rowToAdd["MomsbelobRV"] = newreminderRow["MomsbelobRV"];
                                                        rowToAdd["Valuta"] = newreminderRow["Valuta"];
                                                        rowToAdd["BelobVAL"] = newreminderRow["BelobVAL"];
                                                        rowToAdd["MomsbelobVAL"] = newreminderRow["MomsbelobVAL"];
                                                        rowToAdd["Kurs"] = newreminderRow["Kurs"];
                                                        rowToAdd["Dim"] = newreminderRow["Dim"];
                                                        rowToAdd["BilagsType"] = newreminderRow["BilagsType"];
                                                        rowToAdd["UdligningsID"] = newreminderRow["UdligningsID"];
                                                        // Closed is copied as it stands. For every copied
                                                        // item it holds a value that did not parse as true
                                                        // during selection.
                                                        rowToAdd["Closed"] = newreminderRow["Closed"];
                                                        rowToAdd["TransAkt"] = newreminderRow["TransAkt"];
                                                        rowToAdd["doc_type"] = newreminderRow["doc_type"];
                                                        rowToAdd["cdate"] = newreminderRow["cdate"];
                                                        rowToAdd["MomsKode"] = newreminderRow["MomsKode"];
                                                        rowToAdd["MomsPct"] = newreminderRow["MomsPct"];
                                                        rowToAdd["AppUsers_id"] = newreminderRow["AppUsers_id"];
                                                        // unique_guid is copied unchanged, so the
                                                        // DebpostRykker copy and the open item carry the
                                                        // same value.
                                                        rowToAdd["unique_guid"] = newreminderRow["unique_guid"];
                                                        rowToAdd["UdlignetBelobRV"] = newreminderRow["UdlignetBelobRV"];
                                                        // InterestAmount is the item's own stored amount,
                                                        // not the net interest of the booked note.
                                                        rowToAdd["InterestAmount"] = newreminderRow["InterestAmount"];
                                                        // ReminderCode is copied as stored on the item.
                                                        // Nothing in this handler assigns ReminderCode on a
                                                        // picked item, so the level in the copy is the level
                                                        // the item had at selection.
                                                        rowToAdd["ReminderCode"] = newreminderRow["ReminderCode"];
                                                        rowToAdd["LastReminder"] = newreminderRow["LastReminder"];
                                                        rowToAdd["LastInterestDate"] = newreminderRow["LastInterestDate"];
                                                        dt_reminder_rente.Rows.Add(rowToAdd);
                                                        // AcceptChanges marks the new row Unchanged. The
                                                        // insert is addressed by position: Count - 1 is the
                                                        // row just added. Rows pile up in dt_reminder_rente
                                                        // across the loop, which is why the last index is
                                                        // used and not 0.
                                                        dt_reminder_rente.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(dt_reminder_rente, dt_reminder_rente.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);




                                                        if (theLastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString())
                                                        {
                                                            // When the item was reminded on this run, and not
                                                            // only charged interest, the note's own open item
                                                            // takes over its InterestAmount, reminder level and
                                                            // both stamps. With several such items each one
                                                            // overwrites the same row, so the last item
                                                            // processed decides the values. If the lookup for
                                                            // the note's item found no row, Rows[0] throws and
                                                            // the whole batch for this customer is rolled back.
                                                            dt_post_to_update.Rows[0]["InterestAmount"] = newreminderRow["InterestAmount"];
                                                            dt_post_to_update.Rows[0]["ReminderCode"] = newreminderRow["ReminderCode"];
                                                            dt_post_to_update.Rows[0]["LastReminder"] = newreminderRow["LastReminder"];
                                                            dt_post_to_update.Rows[0]["LastInterestDate"] = newreminderRow["LastInterestDate"];
                                                            // The update of the note's item runs once for each
                                                            // reminded item, and every run of it is part of the
                                                            // batch opened above.
                                                            DbFunctionsAll.DoUpdateTA(dt_post_to_update, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        }
                                                    }
                                                }
                                                // The commit is reached only when every update and
                                                // insert for this customer returned without
                                                // throwing. Otherwise none of the batch is kept.
                                                SqlTracking.CommitTransAction();
                                            }
                                            catch
                                            {
                                                SqlTracking.RollBackTracking();
                                                writeBackOk = false;
                                                // A failed write-back counts as one error for the
                                                // customer but, unlike a failed letter, adds nothing
                                                // to err_list.
                                                ERROR += 1;
                                                error_msg += "Poster kunne ikke opdateres på debitor " + debitorNo + "\n\r";
                                            }
                                            // The interest-note history row is written only when
                                            // the write-back succeeded, interest is on and the net
                                            // interest after the fee is
                                            // not zero. Example: Ialt 100.00 with a 100.00 fee
                                            // nets 0, so no row is logged even though a note was
                                            // booked.
                                            if (writeBackOk && cbRente.CheckState == CheckState.Checked && thisInterestAmountForBooking != decimal.Zero)
                                            {
                                                // The interest history row runs in its own batch,
                                                // opened after the write-back batch was committed,
                                                // so a failure here cannot undo the write-back.
                                                SqlTracking.StartTracking();
                                                try
                                                {
                                                    // dt_hist is reused as a one-row buffer for every
                                                    // history insert: it is cleared, one fresh row is
                                                    // initialised by InitRecord, then the fields are
                                                    // filled. The fields are set after InitRecord, so
                                                    // they take precedence over anything it fills in.
                                                    dt_hist.Rows.Clear();
                                                    DataRow rowhist = dt_hist.NewRow();
                                                    DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                    rowhist["Company"] = GlobalVar.ActiveId;
                                                    rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                    // RunDate stores the full picker value, including
                                                    // any time part. The letters are given only its
                                                    // Date.
                                                    rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                    // ReminderCode 0 together with DocType 0 marks an
                                                    // interest note in the history. Letter rows use
                                                    // DocType 1 and their level, 1 to 4.
                                                    rowhist["ReminderCode"] = 0;
                                                    rowhist["DocText"] = "Rentenota tilskrevet";
                                                    rowhist["DocType"] = 0;
                                                    rowhist["ThisInvoice"] = _AllBilagRente;
                                                    rowhist["ThisDebPostId"] = _AllIdRente;
                                                    // FeeToThis records the run's fee as read from the
                                                    // form, which is 0 whenever reminders are off.
                                                    rowhist["FeeToThis"] = fee_value;
                                                    // This handler's own code never assigns
                                                    // BogfBilagsNr, so the row takes whatever value the
                                                    // field holds at this moment.
                                                    rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                    rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                    // c_date is the moment of the insert, while RunDate
                                                    // is the chosen run date. The two differ whenever
                                                    // the run is made for another day.
                                                    rowhist["c_date"] = DateTime.Now;
                                                    rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                    rowhist["annex_date"] = annexDate;

                                                    dt_hist.Rows.Add(rowhist);
                                                    // AcceptChanges comes before the insert. The insert
                                                    // is addressed by index 0, the only row in the
                                                    // buffer.
                                                    dt_hist.AcceptChanges();
                                                    DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    SqlTracking.CommitTransAction();
                                                }
                                                catch
                                                {
                                                    // A failed history insert is rolled back with no
                                                    // message and no counter. The note, the committed
                                                    // write-back and the letters that follow are not
                                                    // affected.
                                                    SqlTracking.RollBackTracking();

                                                }
                                            }

                                            // Reset for each customer that booked a note. A failed
                                            // letter sets it to that letter's level.
                                            errorRykker = 0;
                                            // Letters need both a committed write-back and
                                            // reminders switched on. A booked note with interest
                                            // only produces no letter and leaves EHF_type empty.
                                            if (writeBackOk && cbRykker.CheckState == CheckState.Checked)
                                            {
                                                string country_code = "dk";
                                                // Letters start from the "dk" layout. The customer's
                                                // report setting below may change the code.
                                                Reports.ReportDetail reportDetail = new Reports.ReportDetail(null, "DebRykker", null, null, null, country_code);

                                                // Both flags start false. Each output method below
                                                // keeps them false, reads them from the customer
                                                // row, or copies them from the prompt.
                                                bool print_invoice = false;
                                                bool pdf_invoice = false;
                                                // Outlook leaves both flags off, so in this branch
                                                // neither the print section nor the PDF section
                                                // produces a letter.
                                                if (_outPutMetodeRykker == OutputMetodeRenteRykker.Outlook)
                                                {
                                                    print_invoice = false;
                                                    pdf_invoice = false;
                                                }
                                                else if (_outPutMetodeRykker == OutputMetodeRenteRykker.Choose_each_debitor)
                                                {
                                                    // This is the per-customer choice from the customer
                                                    // row. DBNull, or text other than "True"/"False",
                                                    // parses as false. When neither flag is set,
                                                    // printing is the default.
                                                    bool.TryParse(row["print_invoice"].ToString(), out print_invoice);
                                                    bool.TryParse(row["PDF"].ToString(), out pdf_invoice);
                                                    if (!print_invoice && !pdf_invoice)
                                                        print_invoice = true;
                                                }

                                                // This is a separate if, not an else, but the method
                                                // cannot equal both Choose_each_debitor and Promt.
                                                // At most one of the two blocks sets the flags.
                                                if (_outPutMetodeRykker == OutputMetodeRenteRykker.Promt)
                                                {
                                                    // The prompt choice applies to every customer, again
                                                    // defaulting to print when both boxes are off. Any
                                                    // method other than these three leaves both flags
                                                    // false.
                                                    print_invoice = _PrintRykker;
                                                    pdf_invoice = _PDFRykker;
                                                    if (!print_invoice && !pdf_invoice)
                                                        print_invoice = true;
                                                }

                                                // PrintOutputTo and PrintCopies are global settings.
                                                // Each section below sets PrintOutputTo again before
                                                // it produces output.
                                                if (print_invoice)
                                                {
                                                    GlobalVar.PrintOutputTo = 1; //printer
                                                }
                                                // sendPDFToMail stays false unless PDF is wanted and
                                                // the address passes the check. While it is false,
                                                // the PDF section prints instead of mailing.
                                                bool sendPDFToMail = false;

                                                // The address check runs only when PDF is wanted.
                                                // With PDF off, sendPDFToMail stays false and
                                                // PDFMail is never read for this customer.
                                                if (pdf_invoice)
                                                {
                                                    //testing mail
                                                    try
                                                    {
                                                        // The MailAddress constructor serves only as an
                                                        // address check. It throws on null, on an empty
                                                        // string (which is what DBNull gives through
                                                        // ToString) and on a malformed address. The catch
                                                        // then switches to the printer.
                                                        System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(row["PDFMail"].ToString());
                                                        sendPDFToMail = true;
                                                        GlobalVar.PrintOutputTo = 2; //pdf
                                                    }
                                                    catch
                                                    {
                                                        sendPDFToMail = false;
                                                        // Setting print_invoice here makes the print section
                                                        // below run for a customer whose address failed the
                                                        // check.
                                                        print_invoice = true;
                                                        GlobalVar.PrintOutputTo = 1; //printer
                                                    }

                                                }



                                                // Each letter is produced as a single copy.
                                                GlobalVar.PrintCopies = 1;

                                                // rc is shared by every print call for this
                                                // customer. Each mailed level creates its own
                                                // report_classes.
                                                Reports.report_classes rc = new Reports.report_classes(reportDetail, false, false);
                                                // debitor_settings supplies the customer's own
                                                // report file. An empty setting means the default
                                                // reminder layout.
                                                Parameters.debitor_settings debitorSettings = new Parameters.debitor_settings(row["DebitorNr"].ToString());
                                                string report_file = "";
                                                if (debitorSettings.report_invoice == "")
                                                    report_file = "DebRykker_dk.frx";
                                                else
                                                    report_file = debitorSettings.report_invoice;
                                                // The country code for the letter is taken from the
                                                // chosen file's name. It replaces the "dk" used when
                                                // reportDetail was created.
                                                country_code = get_filename_suffix(report_file);
                                                // A customer's report setting may name a layout that
                                                // is not a reminder. Only file names starting with
                                                // "DebRykker" are reminder layouts, so any other
                                                // name is replaced by the reminder layout for the
                                                // same country code. Example: code "de" gives
                                                // "DebRykker_de.frx".
                                                if (!report_file.StartsWith("DebRykker"))
                                                {
                                                    report_file = "DebRykker_" + country_code + ".frx";
                                                }
                                                // rapport_file_exits is asked about the chosen
                                                // layout within the "DebRykker" family. Its answer
                                                // is compared with the wanted country code next.
                                                string found_suffix = rapport_file_exits(report_file, "DebRykker");
                                                // When the suffix found for the layout differs from
                                                // the wanted code, the letter falls back to "dk",
                                                // the same default reportDetail was created with.
                                                if (country_code != found_suffix)
                                                {
                                                    country_code = "dk";
                                                }

                                                // When both print and PDF are wanted, this section
                                                // and the PDF section both run, and each produces
                                                // its own letter.
                                                if (print_invoice)
                                                {
                                                    // Setting 1 again here undoes the 2 that a valid
                                                    // address left when both print and PDF are wanted.
                                                    // The PDF section sets 2 once more before it builds
                                                    // anything.
                                                    GlobalVar.PrintOutputTo = 1; //printer
                                                    // A printer named in the prompt is used without a
                                                    // dialog. With the field empty, reportDetail's
                                                    // printer settings stay as they are.
                                                    if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                    {
                                                        // The printer stays set on reportDetail for the rest
                                                        // of this customer, including the PDF section, which
                                                        // is handed the same reportDetail.
                                                        reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                        reportDetail.printer_dialog = false;
                                                    }

                                                    // Each reset of the flags clears all four before
                                                    // setting one, so at most one of the four level
                                                    // blocks runs per customer.
                                                    if (_DoRykker1)
                                                    {
                                                        //rykker 1
                                                        if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                        {
                                                            // EHF_type keeps only the latest letter outcome. The
                                                            // counters after the letter sections read it once.
                                                            EHF_type = "RYKKER";

                                                            // The history row gets its own short transaction
                                                            // after the letter is produced. A failed insert is
                                                            // rolled back with no message, and the letter still
                                                            // counts as printed.
                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                // A level 1 letter is logged with ReminderCode 1 and
                                                                // DocType 1.
                                                                rowhist["ReminderCode"] = 1;
                                                                // Printed letters log "Rykker N printet" with their
                                                                // level number. Mailed letters log a "sendt" text
                                                                // instead.
                                                                rowhist["DocText"] = "Rykker 1 printet";
                                                                rowhist["DocType"] = 1;
                                                                // ThisInvoice and ThisDebPostId take the level 1
                                                                // lists built during the write-back loop for this
                                                                // customer.
                                                                rowhist["ThisInvoice"] = _AllBilagRykker1;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker1;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                // InterestAmount logs the same net interest that was
                                                                // passed to PrintDebRykker for this letter.
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                // Because Rows.Clear ran first, index 0 is always
                                                                // the row just built for this level.
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }


                                                        }
                                                        else
                                                        {
                                                            // errorRykker takes the failed level, which goes
                                                            // into the message and later into err_list.
                                                            errorRykker = 1;

                                                            // A failure overwrites any earlier "RYKKER", so the
                                                            // customer is then tallied as an error rather than
                                                            // as printed.
                                                            EHF_type = "ERRORRYKKER";
                                                            // The message names the customer and the failed
                                                            // level. Messages gather in error_msg and are shown
                                                            // below the summary.
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                        }
                                                    }

                                                    // The level 2 block repeats the level 1 steps with
                                                    // the level number changed in the call, the history
                                                    // row and the message.
                                                    if (_DoRykker2)
                                                    {
                                                        //rykker 2
                                                        if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                        {
                                                            // A level 2 success marks the customer as printed
                                                            // through EHF_type, exactly as a level 1 success
                                                            // does.
                                                            EHF_type = "RYKKER";

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                // The level written to the history is fixed by this
                                                                // block, not read from the items. It is 2 because
                                                                // only items at level 2 set this flag.
                                                                rowhist["ReminderCode"] = 2;
                                                                rowhist["DocText"] = "Rykker 2 printet";
                                                                rowhist["DocType"] = 1;
                                                                // _AllBilagRykker2 holds only the vouchers of items
                                                                // whose level was 2.
                                                                rowhist["ThisInvoice"] = _AllBilagRykker2;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker2;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }


                                                        }
                                                        else
                                                        {
                                                            errorRykker = 2;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                        }
                                                    }

                                                    // The level 3 block follows the same steps, with 3
                                                    // in the call, the history row and the message.
                                                    if (_DoRykker3)
                                                    {
                                                        //rykker 3
                                                        if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                        {
                                                            EHF_type = "RYKKER";

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                rowhist["ReminderCode"] = 3;
                                                                rowhist["DocText"] = "Rykker 3 printet";
                                                                rowhist["DocType"] = 1;
                                                                rowhist["ThisInvoice"] = _AllBilagRykker3;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker3;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();

                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }

                                                        }
                                                        else
                                                        {
                                                            // errorRykker 3 is what err_list receives for this
                                                            // customer, since at most one level block runs in
                                                            // this section.
                                                            errorRykker = 3;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                        }
                                                    }

                                                    // The level 4 block follows the same steps, with 4
                                                    // in the call, the history row and the message.
                                                    if (_DoRykker4)
                                                    {
                                                        //rykker 4

                                                        if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                        {
                                                            EHF_type = "RYKKER";

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                rowhist["ReminderCode"] = 4;
                                                                rowhist["DocText"] = "Rykker 4 printet";
                                                                rowhist["DocType"] = 1;
                                                                rowhist["ThisInvoice"] = _AllBilagRykker4;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker4;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }

                                                        }
                                                        else
                                                        {
                                                            errorRykker = 4;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                        }
                                                    }



                                                }

                                                // The PDF section mails each level. Without a valid
                                                // address the print section above has printed it.
                                                if (pdf_invoice && sendPDFToMail)
                                                {
                                                    // PrintOutputTo is set to 2 before any PDF is built,
                                                    // replacing the 1 that the print section may have
                                                    // left.
                                                    GlobalVar.PrintOutputTo = 2; //pdf
                                                    if (_DoRykker1)
                                                    {
                                                        if (sendPDFToMail)
                                                        {
                                                            //rykker 1

                                                            Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                            // An exception from building or storing the PDF is
                                                            // caught by the handler at the end of this try,
                                                            // which reports the letter as failed.
                                                            try
                                                            {
                                                                // Build_DebRykkerPDF returning null is reported as a
                                                                // failed letter as well.
                                                                FastReport.Report PDFRapport1 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                                if (PDFRapport1 != null)
                                                                {
                                                                    // ReportToDatabase receives the built PDF together
                                                                    // with the customer's mail address and returns an
                                                                    // id, which the mail queue reads back below. The
                                                                    // report is disposed only after this call.
                                                                    int id = report_class.ReportToDatabase(PDFRapport1, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                                    // The report is released right after storing. The
                                                                    // queue step works from the stored id and does not
                                                                    // need the report object.
                                                                    PDFRapport1.Dispose();
                                                                    // A mailed letter is counted here directly, and this
                                                                    // path does not touch EHF_type.
                                                                    PDF_RYKKER += 1;

                                                                    try
                                                                    {
                                                                        // The letter is queued only when the mail-service
                                                                        // module is licensed. Otherwise nothing is queued.
                                                                        if (LicenseUtils.ModMailService)
                                                                        {
                                                                            DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                            // If the id reads back no rows, the letter is not
                                                                            // queued and nothing is reported.
                                                                            if (dtmaildia.Rows.Count > 0)
                                                                            {
                                                                                DataRow dr = dtmaildia.Rows[0];
                                                                                // Each level passes the stored row together with its
                                                                                // own text, from "Debitor rykker 1" to "Debitor
                                                                                // rykker 4".
                                                                                Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 1");
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // A failure to queue is only logged. The history row
                                                                        // below is still written, and the letter has already
                                                                        // been counted. The timestamp text has "/" and
                                                                        // spaces turned into "_" and ":" removed. Other date
                                                                        // separators a culture may use pass through
                                                                        // unchanged.
                                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker1)", ex);
                                                                    }

                                                                    // The history batch for a mailed letter also runs
                                                                    // when the mail module is unlicensed and nothing was
                                                                    // queued.
                                                                    SqlTracking.StartTracking();
                                                                    try
                                                                    {
                                                                        dt_hist.Rows.Clear();
                                                                        DataRow rowhist = dt_hist.NewRow();
                                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                        rowhist["ReminderCode"] = 1;
                                                                        // A mailed level 1 row reads "Rykker sendt" without
                                                                        // the number, while levels 2 to 4 read "Rykker 2
                                                                        // sendt" and so on. The level itself is always in
                                                                        // ReminderCode.
                                                                        rowhist["DocText"] = "Rykker sendt";
                                                                        rowhist["DocType"] = 1;
                                                                        rowhist["ThisInvoice"] = _AllBilagRykker1;
                                                                        rowhist["ThisDebPostId"] = _AllIdRykker1;
                                                                        rowhist["FeeToThis"] = fee_value;
                                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                        rowhist["c_date"] = DateTime.Now;
                                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                        rowhist["annex_date"] = annexDate;

                                                                        dt_hist.Rows.Add(rowhist);
                                                                        dt_hist.AcceptChanges();
                                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                        SqlTracking.CommitTransAction();

                                                                    }
                                                                    catch
                                                                    {
                                                                        SqlTracking.RollBackTracking();

                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A null build counts as a failed level 1 letter.
                                                                    // The message ends in " PDF!", which tells it apart
                                                                    // from a print failure.
                                                                    errorRykker = 1;

                                                                    EHF_type = "ERRORRYKKER";
                                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                // Any exception from building, storing or releasing
                                                                // the PDF lands here, as does one from opening the
                                                                // history batch. The queue step and the insert
                                                                // inside the history try have their own handlers.
                                                                errorRykker = 1;
                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                            }


                                                        }
                                                        else
                                                        {
                                                            // Without a valid address, the PDF choice falls back
                                                            // to printing this level, with the same printer rule
                                                            // as the print section.
                                                            if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                            {
                                                                reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                                reportDetail.printer_dialog = false;
                                                            }

                                                            //rykker 1
                                                            if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                            {
                                                                // The printed fallback is counted through EHF_type,
                                                                // like the print section.
                                                                EHF_type = "RYKKER";


                                                                SqlTracking.StartTracking();
                                                                try
                                                                {
                                                                    dt_hist.Rows.Clear();
                                                                    DataRow rowhist = dt_hist.NewRow();
                                                                    DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                    rowhist["Company"] = GlobalVar.ActiveId;
                                                                    rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                    rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                    rowhist["ReminderCode"] = 1;
                                                                    rowhist["DocText"] = "Rykker 1 printet";
                                                                    rowhist["DocType"] = 1;
                                                                    rowhist["ThisInvoice"] = _AllBilagRykker1;
                                                                    rowhist["ThisDebPostId"] = _AllIdRykker1;
                                                                    rowhist["FeeToThis"] = fee_value;
                                                                    rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                    rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                    rowhist["c_date"] = DateTime.Now;
                                                                    rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                    rowhist["annex_date"] = annexDate;

                                                                    dt_hist.Rows.Add(rowhist);
                                                                    dt_hist.AcceptChanges();
                                                                    DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                    SqlTracking.CommitTransAction();
                                                                }
                                                                catch
                                                                {
                                                                    SqlTracking.RollBackTracking();

                                                                }
                                                            }
                                                            else
                                                            {
                                                                errorRykker = 1;

                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                            }
                                                        }

                                                    }

                                                    // Level 2 takes the same PDF-or-print choice as
                                                    // level 1. The history text and queue subject carry
                                                    // the level number.
                                                    if (_DoRykker2)
                                                    {
                                                        if (sendPDFToMail)
                                                        {
                                                            //rykker 2

                                                            Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                            try
                                                            {
                                                                // Level 2 is passed as the level argument. The other
                                                                // arguments match the level 1 build.
                                                                FastReport.Report PDFRapport2 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                                if (PDFRapport2 != null)
                                                                {
                                                                    int id = report_class.ReportToDatabase(PDFRapport2, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                                    PDFRapport2.Dispose();
                                                                    PDF_RYKKER += 1;

                                                                    try
                                                                    {
                                                                        // Without the mail-service module the stored PDF is
                                                                        // not queued. It still counts under PDF_RYKKER and
                                                                        // still gets a "Rykker 2 sendt" history row.
                                                                        if (LicenseUtils.ModMailService)
                                                                        {
                                                                            DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                            if (dtmaildia.Rows.Count > 0)
                                                                            {
                                                                                DataRow dr = dtmaildia.Rows[0];
                                                                                Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 2");
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // The log location names level 2, so the log shows
                                                                        // which level's queueing failed.
                                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker2)", ex);
                                                                    }

                                                                    SqlTracking.StartTracking();
                                                                    try
                                                                    {
                                                                        dt_hist.Rows.Clear();
                                                                        DataRow rowhist = dt_hist.NewRow();
                                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                        rowhist["ReminderCode"] = 2;
                                                                        rowhist["DocText"] = "Rykker 2 sendt";
                                                                        rowhist["DocType"] = 1;
                                                                        rowhist["ThisInvoice"] = _AllBilagRykker2;
                                                                        rowhist["ThisDebPostId"] = _AllIdRykker2;
                                                                        rowhist["FeeToThis"] = fee_value;
                                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                        rowhist["c_date"] = DateTime.Now;
                                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                        rowhist["annex_date"] = annexDate;

                                                                        dt_hist.Rows.Add(rowhist);
                                                                        dt_hist.AcceptChanges();
                                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                        SqlTracking.CommitTransAction();

                                                                    }
                                                                    catch
                                                                    {
                                                                        SqlTracking.RollBackTracking();

                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    errorRykker = 2;

                                                                    EHF_type = "ERRORRYKKER";
                                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                // The catch adds the same message as a null build,
                                                                // so a thrown build and a null build look alike in
                                                                // the summary.
                                                                errorRykker = 2;
                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                            {
                                                                reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                                reportDetail.printer_dialog = false;
                                                            }

                                                            //rykker 2
                                                            if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                            {
                                                                EHF_type = "RYKKER";


                                                                SqlTracking.StartTracking();
                                                                try
                                                                {
                                                                    dt_hist.Rows.Clear();
                                                                    DataRow rowhist = dt_hist.NewRow();
                                                                    DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                    rowhist["Company"] = GlobalVar.ActiveId;
                                                                    rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                    rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                    rowhist["ReminderCode"] = 2;
                                                                    rowhist["DocText"] = "Rykker 2 printet";
                                                                    rowhist["DocType"] = 1;
                                                                    rowhist["ThisInvoice"] = _AllBilagRykker2;
                                                                    rowhist["ThisDebPostId"] = _AllIdRykker2;
                                                                    rowhist["FeeToThis"] = fee_value;
                                                                    rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                    rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                    rowhist["c_date"] = DateTime.Now;
                                                                    rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                    rowhist["annex_date"] = annexDate;

                                                                    dt_hist.Rows.Add(rowhist);
                                                                    dt_hist.AcceptChanges();
                                                                    DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                    SqlTracking.CommitTransAction();

                                                                }
                                                                catch
                                                                {
                                                                    SqlTracking.RollBackTracking();

                                                                }
                                                            }
                                                            else
                                                            {
                                                                errorRykker = 2;

                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                            }
                                                        }

                                                    }

                                                    // Level 3 takes the same PDF-or-print choice as
                                                    // level 1.
                                                    if (_DoRykker3)
                                                    {
                                                        if (sendPDFToMail)
                                                        {
                                                            //rykker 3

                                                            Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                            try
                                                            {
                                                                // country_code here is the code settled by the
                                                                // layout lookup above. A level 3 PDF follows the
                                                                // code taken from the customer's layout, or "dk"
                                                                // when that lookup disagreed.
                                                                FastReport.Report PDFRapport3 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                                if (PDFRapport3 != null)
                                                                {
                                                                    int id = report_class.ReportToDatabase(PDFRapport3, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                                    PDFRapport3.Dispose();
                                                                    PDF_RYKKER += 1;

                                                                    try
                                                                    {
                                                                        if (LicenseUtils.ModMailService)
                                                                        {
                                                                            DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                            if (dtmaildia.Rows.Count > 0)
                                                                            {
                                                                                DataRow dr = dtmaildia.Rows[0];
                                                                                Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 3");
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker3)", ex);
                                                                    }

                                                                    SqlTracking.StartTracking();
                                                                    try
                                                                    {
                                                                        dt_hist.Rows.Clear();
                                                                        DataRow rowhist = dt_hist.NewRow();
                                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                        rowhist["ReminderCode"] = 3;
                                                                        rowhist["DocText"] = "Rykker 3 sendt";
                                                                        rowhist["DocType"] = 1;
                                                                        rowhist["ThisInvoice"] = _AllBilagRykker3;
                                                                        rowhist["ThisDebPostId"] = _AllIdRykker3;
                                                                        rowhist["FeeToThis"] = fee_value;
                                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                        rowhist["c_date"] = DateTime.Now;
                                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                        rowhist["annex_date"] = annexDate;

                                                                        dt_hist.Rows.Add(rowhist);
                                                                        dt_hist.AcceptChanges();
                                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                        SqlTracking.CommitTransAction();

                                                                    }
                                                                    catch
                                                                    {
                                                                        SqlTracking.RollBackTracking();

                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    errorRykker = 3;

                                                                    EHF_type = "ERRORRYKKER";
                                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                errorRykker = 3;
                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                            {
                                                                reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                                reportDetail.printer_dialog = false;
                                                            }

                                                            //rykker 3
                                                            if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                            {
                                                                EHF_type = "RYKKER";


                                                                SqlTracking.StartTracking();
                                                                try
                                                                {
                                                                    dt_hist.Rows.Clear();
                                                                    DataRow rowhist = dt_hist.NewRow();
                                                                    DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                    rowhist["Company"] = GlobalVar.ActiveId;
                                                                    rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                    rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                    rowhist["ReminderCode"] = 3;
                                                                    rowhist["DocText"] = "Rykker 3 printet";
                                                                    rowhist["DocType"] = 1;
                                                                    rowhist["ThisInvoice"] = _AllBilagRykker3;
                                                                    rowhist["ThisDebPostId"] = _AllIdRykker3;
                                                                    rowhist["FeeToThis"] = fee_value;
                                                                    rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                    rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                    rowhist["c_date"] = DateTime.Now;
                                                                    rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                    rowhist["annex_date"] = annexDate;

                                                                    dt_hist.Rows.Add(rowhist);
                                                                    dt_hist.AcceptChanges();
                                                                    DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                    SqlTracking.CommitTransAction();
                                                                }
                                                                catch
                                                                {
                                                                    SqlTracking.RollBackTracking();

                                                                }
                                                            }
                                                            else
                                                            {
                                                                errorRykker = 3;

                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                            }
                                                        }

                                                    }

                                                    // Level 4 takes the same PDF-or-print choice as
                                                    // level 1.
                                                    if (_DoRykker4)
                                                    {
                                                        if (sendPDFToMail)
                                                        {
                                                            //rykker 4

                                                            Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                            try
                                                            {
                                                                FastReport.Report PDFRapport4 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                                if (PDFRapport4 != null)
                                                                {
                                                                    int id = report_class.ReportToDatabase(PDFRapport4, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                                    PDFRapport4.Dispose();
                                                                    PDF_RYKKER += 1;

                                                                    try
                                                                    {
                                                                        if (LicenseUtils.ModMailService)
                                                                        {
                                                                            DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                            if (dtmaildia.Rows.Count > 0)
                                                                            {
                                                                                DataRow dr = dtmaildia.Rows[0];
                                                                                Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 4");
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker4)", ex);
                                                                    }

                                                                    SqlTracking.StartTracking();
                                                                    try
                                                                    {
                                                                        dt_hist.Rows.Clear();
                                                                        DataRow rowhist = dt_hist.NewRow();
                                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                        rowhist["ReminderCode"] = 4;
                                                                        rowhist["DocText"] = "Rykker 4 sendt";
                                                                        rowhist["DocType"] = 1;
                                                                        rowhist["ThisInvoice"] = _AllBilagRykker4;
                                                                        rowhist["ThisDebPostId"] = _AllIdRykker4;
                                                                        rowhist["FeeToThis"] = fee_value;
                                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                        rowhist["c_date"] = DateTime.Now;
                                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                        rowhist["annex_date"] = annexDate;

                                                                        dt_hist.Rows.Add(rowhist);
                                                                        dt_hist.AcceptChanges();
                                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                        SqlTracking.CommitTransAction();

                                                                    }
                                                                    catch
                                                                    {
                                                                        SqlTracking.RollBackTracking();

                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    errorRykker = 4;

                                                                    EHF_type = "ERRORRYKKER";
                                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                errorRykker = 4;
                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                            {
                                                                reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                                reportDetail.printer_dialog = false;
                                                            }

                                                            //rykker 4
                                                            if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                            {
                                                                EHF_type = "RYKKER";


                                                                SqlTracking.StartTracking();
                                                                try
                                                                {
                                                                    dt_hist.Rows.Clear();
                                                                    DataRow rowhist = dt_hist.NewRow();
                                                                    DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                    rowhist["Company"] = GlobalVar.ActiveId;
                                                                    rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                    rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                    rowhist["ReminderCode"] = 4;
                                                                    rowhist["DocText"] = "Rykker 4 printet";
                                                                    rowhist["DocType"] = 1;
                                                                    rowhist["ThisInvoice"] = _AllBilagRykker4;
                                                                    rowhist["ThisDebPostId"] = _AllIdRykker4;
                                                                    rowhist["FeeToThis"] = fee_value;
                                                                    rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                    rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                    rowhist["c_date"] = DateTime.Now;
                                                                    rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                    rowhist["annex_date"] = annexDate;

                                                                    dt_hist.Rows.Add(rowhist);
                                                                    dt_hist.AcceptChanges();
                                                                    DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                    SqlTracking.CommitTransAction();
                                                                }
                                                                catch
                                                                {
                                                                    SqlTracking.RollBackTracking();

                                                                }
                                                            }
                                                            else
                                                            {
                                                                errorRykker = 4;

                                                                EHF_type = "ERRORRYKKER";
                                                                error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }


                                        // this_Outmedia comes from bogfør_invoice and counts the
                                        // interest note once for every customer whose note was
                                        // created, whether or not the later steps ran. A value
                                        // other than these five adds to no counter.
                                        if (this_Outmedia == "OIO")
                                        {
                                            // The note tally sits inside the createInvoice test,
                                            // so it also runs for a customer whose write-back or
                                            // letters were skipped.
                                            OIO += 1;
                                        }
                                        else if (this_Outmedia == "PDF")
                                        {
                                            PDF += 1;
                                        }
                                        else if (this_Outmedia == "PRINT")
                                        {
                                            PRINT += 1;
                                        }
                                        else if (this_Outmedia == "BOGFØRT")
                                        {
                                            // Notes that were only booked are counted under
                                            // BOOKED. The summary lists this count but leaves it
                                            // out of the total.
                                            BOOKED += 1;
                                        }
                                        else if (this_Outmedia == "ERROR")
                                        {
                                            // A failed note adds its FakHvd_id to err_list.
                                            err_list.Add(FakHvd_id);
                                            // A customer can raise ERROR more than once, because
                                            // the write-back catch, this note tally and the letter
                                            // tally below each add to it on their own.
                                            ERROR += 1;
                                        }

                                        // This adds at most one letter outcome per pass, however
                                        // many level blocks ran.
                                        if (EHF_type == "RYKKER")
                                        {
                                            // PRINT_RYKKER counts customers with a printed
                                            // outcome, not letters. Example: a customer with a
                                            // printed letter and a mailed letter adds one here and
                                            // one to PDF_RYKKER, which the mailed letter raised
                                            // itself.
                                            PRINT_RYKKER += 1;

                                        }
                                        else if (EHF_type == "RYKKERPDF")
                                        {
                                            PDF_RYKKER += 1;

                                        }
                                        else if (EHF_type == "ERRORRYKKER")
                                        {
                                            // For a failed letter, err_list receives the level
                                            // number (1 to 4) and not a document id, so the list
                                            // holds both kinds of value.
                                            err_list.Add(errorRykker);
                                            ERROR += 1;
                                        }

                                        // Booking errors are appended with a dashed line after
                                        // them, so each customer's text stands apart in the
                                        // summary.
                                        if (!string.IsNullOrEmpty(error_booking))
                                            error_msg += error_booking + "----------------------------------------" + "\n\r";


                                    }
                                }
                                else if (dt_debitor.Rows.Count == 1 && cbRykker.CheckState == CheckState.Checked && fee_value == 0)
                                {
                                    // This branch books no note, so there is no note item to
                                    // update. Only the picked items are written back and copied to
                                    // DebpostRykker.
                                    DataTable dt_reminder_rente = db_debitorpost_func.get_debitor_posts_rykker_by_id(0, conn.da);
                                    dt_reminder_rente.TableName = "DebpostRykker";
                                    dt_reminder_rente.Rows.Clear();

                                    // writeBackOk starts true and is cleared only by the catch
                                    // below. The letter step tests it.
                                    bool writeBackOk = true;
                                    SqlTracking.StartTracking();
                                    try
                                    {
                                        // Example: an item stamped with LastInterestDate on the
                                        // run date but LastReminder on an earlier day was picked
                                        // into dt. This loop neither writes it back nor copies it.
                                        foreach (DataRow newreminderRow in dt.Rows)
                                        {
                                            DateTime theLastReminder = DateTime.MinValue;
                                            DateTime.TryParse(newreminderRow["LastReminder"].ToString(), out theLastReminder);

                                            // Here only the reminder stamp counts. Interest alone
                                            // does not bring an item into this branch.
                                            if (theLastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString())
                                            {

                                                DateTime dueDate = DateTime.MinValue;
                                                DateTime.TryParse(newreminderRow["Forfaldsdato"].ToString(), out dueDate);
                                                DateTime date = DateTime.MinValue;
                                                DateTime.TryParse(newreminderRow["Dato"].ToString(), out date);

                                                // A missing due date falls back to the entry date,
                                                // as in the selection loop.
                                                if (dueDate == new DateTime(1, 1, 1))
                                                {
                                                    // Same as in the fee branch: the fallback due date
                                                    // is stored in the row before it is written back and
                                                    // copied.
                                                    newreminderRow["Forfaldsdato"] = date;
                                                    dueDate = date;
                                                }

                                                // Unlike the fee branch, there is no check against
                                                // _remienderCodesToRun here: items at every level
                                                // are collected. The flags are cleared for each
                                                // item, so the flag left set after the loop belongs
                                                // to the level of the last matching item.
                                                _DoRykker1 = false;
                                                _DoRykker2 = false;
                                                _DoRykker3 = false;
                                                _DoRykker4 = false;


                                                // The level is read after the flags were cleared. An
                                                // item whose level does not parse is read as 0 and
                                                // leaves all four flags false. If that item is the
                                                // last reminded one, no letter goes out for the
                                                // customer.
                                                int reminder_code = 0;
                                                int.TryParse(newreminderRow["ReminderCode"].ToString(), out reminder_code);
                                                // Example: reminded items at level 1 and then level
                                                // 2 leave only _DoRykker2 set, while both level
                                                // lists keep their vouchers. One level 2 letter goes
                                                // out, and only the level 2 lists reach its history
                                                // row.
                                                if (reminder_code == 1)
                                                {
                                                    _DoRykker1 = true;
                                                    if (_AllBilagRykker1 == "")
                                                    {
                                                        _AllBilagRykker1 = newreminderRow["BilagsNr"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllBilagRykker1 = _AllBilagRykker1 + "," + newreminderRow["BilagsNr"].ToString();
                                                    }

                                                    if (_AllIdRykker1 == "")
                                                    {
                                                        _AllIdRykker1 = newreminderRow["id"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllIdRykker1 = _AllIdRykker1 + "|" + newreminderRow["id"].ToString();
                                                    }
                                                }
                                                else if (reminder_code == 2)
                                                {
                                                    _DoRykker2 = true;
                                                    if (_AllBilagRykker2 == "")
                                                    {
                                                        _AllBilagRykker2 = newreminderRow["BilagsNr"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllBilagRykker2 = _AllBilagRykker2 + "," + newreminderRow["BilagsNr"].ToString();
                                                    }

                                                    if (_AllIdRykker2 == "")
                                                    {
                                                        _AllIdRykker2 = newreminderRow["id"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllIdRykker2 = _AllIdRykker2 + "|" + newreminderRow["id"].ToString();
                                                    }

                                                }
                                                else if (reminder_code == 3)
                                                {
                                                    _DoRykker3 = true;
                                                    if (_AllBilagRykker3 == "")
                                                    {
                                                        _AllBilagRykker3 = newreminderRow["BilagsNr"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllBilagRykker3 = _AllBilagRykker3 + "," + newreminderRow["BilagsNr"].ToString();
                                                    }

                                                    if (_AllIdRykker3 == "")
                                                    {
                                                        _AllIdRykker3 = newreminderRow["id"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllIdRykker3 = _AllIdRykker3 + "|" + newreminderRow["id"].ToString();
                                                    }
                                                }
                                                else if (reminder_code == 4)
                                                {
                                                    _DoRykker4 = true;
                                                    if (_AllBilagRykker4 == "")
                                                    {
                                                        _AllBilagRykker4 = newreminderRow["BilagsNr"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllBilagRykker4 = _AllBilagRykker4 + "," + newreminderRow["BilagsNr"].ToString();
                                                    }

                                                    if (_AllIdRykker4 == "")
                                                    {
                                                        _AllIdRykker4 = newreminderRow["id"].ToString();
                                                    }
                                                    else
                                                    {
                                                        _AllIdRykker4 = _AllIdRykker4 + "|" + newreminderRow["id"].ToString();
                                                    }
                                                }

                                                int index = dt.Rows.IndexOf(newreminderRow);
                                                // The write-back uses the same global connection and
                                                // transaction as the inserts, so a failure anywhere
                                                // in the loop rolls back every item for this
                                                // customer.
                                                DbFunctionsAll.DoUpdateTA(dt, index, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);


                                                // The field list matches the copy in the fee branch,
                                                // so a column added to DebpostRykker has to be added
                                                // in both places.
                                                DataRow rowToAdd = dt_reminder_rente.NewRow();
                                                rowToAdd["Company"] = newreminderRow["Company"];
                                                rowToAdd["Dato"] = newreminderRow["Dato"];
                                                rowToAdd["Forfaldsdato"] = newreminderRow["Forfaldsdato"];
                                                rowToAdd["BilagsNr"] = newreminderRow["BilagsNr"];
                                                rowToAdd["Tekst"] = newreminderRow["Tekst"];
                                                rowToAdd["KontoNr"] = newreminderRow["KontoNr"];
                                                rowToAdd["BelobRV"] = newreminderRow["BelobRV"];
                                                rowToAdd["MomsbelobRV"] = newreminderRow["MomsbelobRV"];
                                                rowToAdd["Valuta"] = newreminderRow["Valuta"];
                                                rowToAdd["BelobVAL"] = newreminderRow["BelobVAL"];
                                                rowToAdd["MomsbelobVAL"] = newreminderRow["MomsbelobVAL"];
                                                rowToAdd["Kurs"] = newreminderRow["Kurs"];
                                                rowToAdd["Dim"] = newreminderRow["Dim"];
                                                rowToAdd["BilagsType"] = newreminderRow["BilagsType"];
                                                rowToAdd["UdligningsID"] = newreminderRow["UdligningsID"];
                                                rowToAdd["Closed"] = newreminderRow["Closed"];
                                                rowToAdd["TransAkt"] = newreminderRow["TransAkt"];
                                                rowToAdd["doc_type"] = newreminderRow["doc_type"];
                                                rowToAdd["cdate"] = newreminderRow["cdate"];
                                                rowToAdd["MomsKode"] = newreminderRow["MomsKode"];
                                                rowToAdd["MomsPct"] = newreminderRow["MomsPct"];
                                                rowToAdd["AppUsers_id"] = newreminderRow["AppUsers_id"];
                                                rowToAdd["unique_guid"] = newreminderRow["unique_guid"];
                                                rowToAdd["UdlignetBelobRV"] = newreminderRow["UdlignetBelobRV"];
                                                rowToAdd["InterestAmount"] = newreminderRow["InterestAmount"];
                                                rowToAdd["ReminderCode"] = newreminderRow["ReminderCode"];
                                                rowToAdd["LastReminder"] = newreminderRow["LastReminder"];
                                                rowToAdd["LastInterestDate"] = newreminderRow["LastInterestDate"];
                                                dt_reminder_rente.Rows.Add(rowToAdd);
                                                // As in the fee branch, the row is passed to the
                                                // insert by position, Count - 1 being the copy just
                                                // added.
                                                dt_reminder_rente.AcceptChanges();
                                                DbFunctionsAll.DoInsertTA(dt_reminder_rente, dt_reminder_rente.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            }
                                        }
                                        // The single commit covers every reminded item. An item
                                        // without a reminder stamp adds nothing to the batch.
                                        SqlTracking.CommitTransAction();
                                    }
                                    catch
                                    {
                                        SqlTracking.RollBackTracking();
                                        writeBackOk = false;
                                        // A failed write-back counts one error. writeBackOk is
                                        // then false, so no letter is attempted and EHF_type stays
                                        // empty for this customer.
                                        ERROR += 1;
                                        error_msg += "Poster kunne ikke opdateres på debitor " + debitorNo + "\n\r";
                                    }

                                    // The letters go out only when the write-back succeeded; this
                                    // branch is reached only with reminders on.
                                    if (writeBackOk && cbRykker.CheckState == CheckState.Checked)
                                    {
                                        string country_code = "dk";
                                        // This branch does not consult the customer's report
                                        // setting, so its letters use "dk".
                                        Reports.ReportDetail reportDetail = new Reports.ReportDetail(null, "DebRykker", null, null, null, country_code);

                                        bool print_invoice = false;
                                        bool pdf_invoice = false;
                                        if (_outPutMetodeRykker == OutputMetodeRenteRykker.Outlook)
                                        {
                                            print_invoice = false;
                                            pdf_invoice = false;
                                        }
                                        else if (_outPutMetodeRykker == OutputMetodeRenteRykker.Choose_each_debitor)
                                        {
                                            // These are the per-customer flags from the customer
                                            // row. DBNull parses as false.
                                            bool.TryParse(row["print_invoice"].ToString(), out print_invoice);
                                            bool.TryParse(row["PDF"].ToString(), out pdf_invoice);
                                        }

                                        if (_outPutMetodeRykker == OutputMetodeRenteRykker.Promt)
                                        {
                                            print_invoice = _PrintRykker;
                                            pdf_invoice = _PDFRykker;
                                        }

                                        if (print_invoice)
                                        {
                                            GlobalVar.PrintOutputTo = 1; //printer
                                        }
                                        bool sendPDFToMail = false;

                                        if (pdf_invoice)
                                        {
                                            //testing mail
                                            try
                                            {
                                                // The address is the customer row's PDFMail text,
                                                // the same text later passed to ReportToDatabase for
                                                // each mailed letter.
                                                System.Net.Mail.MailAddress m = new System.Net.Mail.MailAddress(row["PDFMail"].ToString());
                                                sendPDFToMail = true;
                                                // In this branch a failed address check only resets
                                                // PrintOutputTo to 1. That value is what sends the
                                                // customer to the print section below.
                                                GlobalVar.PrintOutputTo = 2; //pdf
                                            }
                                            catch
                                            {
                                                sendPDFToMail = false;
                                                GlobalVar.PrintOutputTo = 1; //printer
                                            }

                                        }



                                        // Each letter is produced as a single copy, as in the fee
                                        // branch.
                                        GlobalVar.PrintCopies = 1;


                                        // rc serves every print call in this branch. Each mailed
                                        // level creates its own report_classes.
                                        Reports.report_classes rc = new Reports.report_classes(reportDetail, false, false);

                                        // Exactly one section runs in this branch, and
                                        // PrintOutputTo alone chooses it: 0 or 1 prints, 2 makes
                                        // PDFs. With a valid address the PDF section wins even
                                        // when print was also chosen, because the address check is
                                        // the last step to set PrintOutputTo.
                                        if (GlobalVar.PrintOutputTo == 0 || GlobalVar.PrintOutputTo == 1)
                                        {
                                            // The prompt's printer rule applies here as in the fee
                                            // branch.
                                            if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                            {
                                                // The printer named in the prompt stays set on
                                                // reportDetail for every level printed below.
                                                reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                reportDetail.printer_dialog = false;
                                            }

                                            // The level blocks in this print section match those
                                            // in the fee branch. Each logs its level and text
                                            // "Rykker N printet".
                                            if (_DoRykker1)
                                            {
                                                //rykker 1
                                                if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                {
                                                    // In this branch PrintDebRykker was called with
                                                    // fee_value 0 and an interest of 0, since nothing
                                                    // was booked.
                                                    EHF_type = "RYKKER";

                                                    SqlTracking.StartTracking();
                                                    try
                                                    {
                                                        dt_hist.Rows.Clear();
                                                        DataRow rowhist = dt_hist.NewRow();
                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        rowhist["ReminderCode"] = 1;
                                                        rowhist["DocText"] = "Rykker 1 printet";
                                                        rowhist["DocType"] = 1;
                                                        rowhist["ThisInvoice"] = _AllBilagRykker1;
                                                        rowhist["ThisDebPostId"] = _AllIdRykker1;
                                                        // FeeToThis is always 0 here, because this branch
                                                        // requires a fee of exactly zero.
                                                        rowhist["FeeToThis"] = fee_value;
                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                        rowhist["c_date"] = DateTime.Now;
                                                        // InterestAmount is 0 here, because the value was
                                                        // reset for this customer and only the fee branch
                                                        // raises it.
                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                        rowhist["annex_date"] = annexDate;

                                                        dt_hist.Rows.Add(rowhist);
                                                        dt_hist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    catch
                                                    {
                                                        SqlTracking.RollBackTracking();

                                                    }
                                                }
                                                else
                                                {
                                                    // Failures in this branch feed the same errorRykker,
                                                    // EHF_type and error_msg as the fee branch, and they
                                                    // are tallied at the end of the pass.
                                                    errorRykker = 1;

                                                    EHF_type = "ERRORRYKKER";
                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                }
                                            }

                                            // This block runs only when the last reminded item in
                                            // the write-back loop was at level 2.
                                            if (_DoRykker2)
                                            {
                                                //rykker 2
                                                if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                {
                                                    EHF_type = "RYKKER";

                                                    SqlTracking.StartTracking();
                                                    try
                                                    {
                                                        dt_hist.Rows.Clear();
                                                        DataRow rowhist = dt_hist.NewRow();
                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        rowhist["ReminderCode"] = 2;
                                                        rowhist["DocText"] = "Rykker 2 printet";
                                                        rowhist["DocType"] = 1;
                                                        rowhist["ThisInvoice"] = _AllBilagRykker2;
                                                        rowhist["ThisDebPostId"] = _AllIdRykker2;
                                                        rowhist["FeeToThis"] = fee_value;
                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                        rowhist["c_date"] = DateTime.Now;
                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                        rowhist["annex_date"] = annexDate;

                                                        dt_hist.Rows.Add(rowhist);
                                                        dt_hist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    catch
                                                    {
                                                        SqlTracking.RollBackTracking();

                                                    }


                                                }
                                                else
                                                {
                                                    errorRykker = 2;

                                                    EHF_type = "ERRORRYKKER";
                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                }
                                            }

                                            // Level 3 is printed only when the last reminded item
                                            // was at level 3. Earlier items at other levels get no
                                            // letter of their own.
                                            if (_DoRykker3)
                                            {
                                                //rykker 3
                                                if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                {
                                                    EHF_type = "RYKKER";

                                                    SqlTracking.StartTracking();
                                                    try
                                                    {
                                                        dt_hist.Rows.Clear();
                                                        DataRow rowhist = dt_hist.NewRow();
                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        rowhist["ReminderCode"] = 3;
                                                        rowhist["DocText"] = "Rykker 3 printet";
                                                        rowhist["DocType"] = 1;
                                                        rowhist["ThisInvoice"] = _AllBilagRykker3;
                                                        rowhist["ThisDebPostId"] = _AllIdRykker3;
                                                        rowhist["FeeToThis"] = fee_value;
                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                        rowhist["c_date"] = DateTime.Now;
                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                        rowhist["annex_date"] = annexDate;

                                                        dt_hist.Rows.Add(rowhist);
                                                        dt_hist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();

                                                    }
                                                    catch
                                                    {
                                                        SqlTracking.RollBackTracking();

                                                    }
                                                }
                                                else
                                                {
                                                    errorRykker = 3;

                                                    EHF_type = "ERRORRYKKER";
                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                }
                                            }

                                            // The level 4 letter likewise depends on the last
                                            // reminded item alone.
                                            if (_DoRykker4)
                                            {
                                                //rykker 4

                                                if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                {
                                                    EHF_type = "RYKKER";

                                                    SqlTracking.StartTracking();
                                                    try
                                                    {
                                                        dt_hist.Rows.Clear();
                                                        DataRow rowhist = dt_hist.NewRow();
                                                        DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                        rowhist["Company"] = GlobalVar.ActiveId;
                                                        rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                        rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        rowhist["ReminderCode"] = 4;
                                                        rowhist["DocText"] = "Rykker 4 printet";
                                                        rowhist["DocType"] = 1;
                                                        rowhist["ThisInvoice"] = _AllBilagRykker4;
                                                        rowhist["ThisDebPostId"] = _AllIdRykker4;
                                                        rowhist["FeeToThis"] = fee_value;
                                                        rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                        rowhist["c_date"] = DateTime.Now;
                                                        rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                        rowhist["annex_date"] = annexDate;

                                                        dt_hist.Rows.Add(rowhist);
                                                        dt_hist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    catch
                                                    {
                                                        SqlTracking.RollBackTracking();

                                                    }
                                                }
                                                else
                                                {
                                                    errorRykker = 4;

                                                    EHF_type = "ERRORRYKKER";
                                                    error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                }
                                            }
                                        }
                                        else if (GlobalVar.PrintOutputTo == 2)
                                        {
                                            // In the PDF section of this branch, each level is
                                            // mailed when sendPDFToMail is set and printed
                                            // otherwise.
                                            if (_DoRykker1)
                                            {
                                                // sendPDFToMail decides, level by level, between
                                                // mailing the letter and the print fallback below.
                                                if (sendPDFToMail)
                                                {
                                                    //rykker 1

                                                    Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                    try
                                                    {
                                                        // In this branch the build gets the "dk" code,
                                                        // because country_code never changes from its
                                                        // starting value here.
                                                        FastReport.Report PDFRapport1 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                        if (PDFRapport1 != null)
                                                        {
                                                            // The stored letter carries the same PDFMail text
                                                            // that passed the address check.
                                                            int id = report_class.ReportToDatabase(PDFRapport1, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                            PDFRapport1.Dispose();
                                                            // The letter is counted as mailed once it is stored,
                                                            // before queueing is tried.
                                                            PDF_RYKKER += 1;

                                                            try
                                                            {
                                                                if (LicenseUtils.ModMailService)
                                                                {
                                                                    DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                    if (dtmaildia.Rows.Count > 0)
                                                                    {
                                                                        DataRow dr = dtmaildia.Rows[0];
                                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 1");
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker1)", ex);
                                                            }

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                rowhist["ReminderCode"] = 1;
                                                                rowhist["DocText"] = "Rykker sendt";
                                                                rowhist["DocType"] = 1;
                                                                rowhist["ThisInvoice"] = _AllBilagRykker1;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker1;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();

                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A null build is reported with the " PDF!" suffix.
                                                            // The print fallback below reports with " print!".
                                                            errorRykker = 1;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        errorRykker = 1;
                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                    }


                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                    {
                                                        reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                        reportDetail.printer_dialog = false;
                                                    }

                                                    //rykker 1
                                                    if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                    {
                                                        // A printed fallback is tallied under PRINT_RYKKER
                                                        // through EHF_type, not under PDF_RYKKER.
                                                        EHF_type = "RYKKER";


                                                        SqlTracking.StartTracking();
                                                        try
                                                        {
                                                            dt_hist.Rows.Clear();
                                                            DataRow rowhist = dt_hist.NewRow();
                                                            DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                            rowhist["Company"] = GlobalVar.ActiveId;
                                                            rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                            rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            rowhist["ReminderCode"] = 1;
                                                            rowhist["DocText"] = "Rykker 1 printet";
                                                            rowhist["DocType"] = 1;
                                                            rowhist["ThisInvoice"] = _AllBilagRykker1;
                                                            rowhist["ThisDebPostId"] = _AllIdRykker1;
                                                            rowhist["FeeToThis"] = fee_value;
                                                            rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                            rowhist["c_date"] = DateTime.Now;
                                                            rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                            rowhist["annex_date"] = annexDate;

                                                            dt_hist.Rows.Add(rowhist);
                                                            dt_hist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        catch
                                                        {
                                                            SqlTracking.RollBackTracking();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        errorRykker = 1;

                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                    }
                                                }

                                            }

                                            if (_DoRykker2)
                                            {
                                                if (sendPDFToMail)
                                                {
                                                    //rykker 2

                                                    Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                    try
                                                    {
                                                        FastReport.Report PDFRapport2 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                        if (PDFRapport2 != null)
                                                        {
                                                            int id = report_class.ReportToDatabase(PDFRapport2, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                            PDFRapport2.Dispose();
                                                            PDF_RYKKER += 1;

                                                            try
                                                            {
                                                                if (LicenseUtils.ModMailService)
                                                                {
                                                                    DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                    if (dtmaildia.Rows.Count > 0)
                                                                    {
                                                                        DataRow dr = dtmaildia.Rows[0];
                                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 2");
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker2)", ex);
                                                            }

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                rowhist["ReminderCode"] = 2;
                                                                rowhist["DocText"] = "Rykker 2 sendt";
                                                                rowhist["DocType"] = 1;
                                                                rowhist["ThisInvoice"] = _AllBilagRykker2;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker2;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();

                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }
                                                        }
                                                        else
                                                        {
                                                            errorRykker = 2;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        errorRykker = 2;
                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                    {
                                                        reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                        reportDetail.printer_dialog = false;
                                                    }

                                                    //rykker 2
                                                    if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                    {
                                                        EHF_type = "RYKKER";


                                                        SqlTracking.StartTracking();
                                                        try
                                                        {
                                                            dt_hist.Rows.Clear();
                                                            DataRow rowhist = dt_hist.NewRow();
                                                            DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                            rowhist["Company"] = GlobalVar.ActiveId;
                                                            rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                            rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            rowhist["ReminderCode"] = 2;
                                                            rowhist["DocText"] = "Rykker 2 printet";
                                                            rowhist["DocType"] = 1;
                                                            rowhist["ThisInvoice"] = _AllBilagRykker2;
                                                            rowhist["ThisDebPostId"] = _AllIdRykker2;
                                                            rowhist["FeeToThis"] = fee_value;
                                                            rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                            rowhist["c_date"] = DateTime.Now;
                                                            rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                            rowhist["annex_date"] = annexDate;

                                                            dt_hist.Rows.Add(rowhist);
                                                            dt_hist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();

                                                        }
                                                        catch
                                                        {
                                                            SqlTracking.RollBackTracking();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        errorRykker = 2;

                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                    }
                                                }

                                            }

                                            if (_DoRykker3)
                                            {
                                                if (sendPDFToMail)
                                                {
                                                    //rykker 3

                                                    Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                    try
                                                    {
                                                        FastReport.Report PDFRapport3 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                        if (PDFRapport3 != null)
                                                        {
                                                            int id = report_class.ReportToDatabase(PDFRapport3, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                            PDFRapport3.Dispose();
                                                            PDF_RYKKER += 1;

                                                            try
                                                            {
                                                                if (LicenseUtils.ModMailService)
                                                                {
                                                                    DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                    if (dtmaildia.Rows.Count > 0)
                                                                    {
                                                                        DataRow dr = dtmaildia.Rows[0];
                                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 3");
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker3)", ex);
                                                            }

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                rowhist["ReminderCode"] = 3;
                                                                rowhist["DocText"] = "Rykker 3 sendt";
                                                                rowhist["DocType"] = 1;
                                                                rowhist["ThisInvoice"] = _AllBilagRykker3;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker3;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();

                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }
                                                        }
                                                        else
                                                        {
                                                            errorRykker = 3;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        errorRykker = 3;
                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                    }
                                                }
                                                else
                                                {
                                                    // When this level falls back to print, the prompt's
                                                    // printer is applied first, as in the print section.
                                                    if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                    {
                                                        reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                        reportDetail.printer_dialog = false;
                                                    }

                                                    //rykker 3
                                                    if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                    {
                                                        EHF_type = "RYKKER";


                                                        SqlTracking.StartTracking();
                                                        try
                                                        {
                                                            dt_hist.Rows.Clear();
                                                            DataRow rowhist = dt_hist.NewRow();
                                                            DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                            rowhist["Company"] = GlobalVar.ActiveId;
                                                            rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                            rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            rowhist["ReminderCode"] = 3;
                                                            rowhist["DocText"] = "Rykker 3 printet";
                                                            rowhist["DocType"] = 1;
                                                            rowhist["ThisInvoice"] = _AllBilagRykker3;
                                                            rowhist["ThisDebPostId"] = _AllIdRykker3;
                                                            rowhist["FeeToThis"] = fee_value;
                                                            rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                            rowhist["c_date"] = DateTime.Now;
                                                            rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                            rowhist["annex_date"] = annexDate;

                                                            dt_hist.Rows.Add(rowhist);
                                                            dt_hist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        catch
                                                        {
                                                            SqlTracking.RollBackTracking();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        errorRykker = 3;

                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                    }
                                                }

                                            }

                                            if (_DoRykker4)
                                            {
                                                if (sendPDFToMail)
                                                {
                                                    //rykker 4

                                                    Reports.report_classes report_class = new Reports.report_classes(reportDetail, false, false);
                                                    try
                                                    {
                                                        FastReport.Report PDFRapport4 = report_class.Build_DebRykkerPDF(reportDetail, row["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code);
                                                        if (PDFRapport4 != null)
                                                        {
                                                            int id = report_class.ReportToDatabase(PDFRapport4, row["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", row["PDFMail"].ToString(), 0, "", 11);
                                                            PDFRapport4.Dispose();
                                                            PDF_RYKKER += 1;

                                                            try
                                                            {
                                                                if (LicenseUtils.ModMailService)
                                                                {
                                                                    DataTable dtmaildia = Landaro.MailService.LandaroDataFunc.get_reportfile_on_id(id);
                                                                    if (dtmaildia.Rows.Count > 0)
                                                                    {
                                                                        DataRow dr = dtmaildia.Rows[0];
                                                                        Landaro.MailService.mail_service_functions.Create_mail_to_queue(dr, "Debitor rykker 4");
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker4)", ex);
                                                            }

                                                            SqlTracking.StartTracking();
                                                            try
                                                            {
                                                                dt_hist.Rows.Clear();
                                                                DataRow rowhist = dt_hist.NewRow();
                                                                DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                                rowhist["Company"] = GlobalVar.ActiveId;
                                                                rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                                rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                rowhist["ReminderCode"] = 4;
                                                                rowhist["DocText"] = "Rykker 4 sendt";
                                                                rowhist["DocType"] = 1;
                                                                rowhist["ThisInvoice"] = _AllBilagRykker4;
                                                                rowhist["ThisDebPostId"] = _AllIdRykker4;
                                                                rowhist["FeeToThis"] = fee_value;
                                                                rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                                rowhist["c_date"] = DateTime.Now;
                                                                rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                                rowhist["annex_date"] = annexDate;

                                                                dt_hist.Rows.Add(rowhist);
                                                                dt_hist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();

                                                            }
                                                            catch
                                                            {
                                                                SqlTracking.RollBackTracking();

                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A null level 4 build is reported with level 4 and
                                                            // the " PDF!" suffix, and err_list receives 4 in the
                                                            // tally.
                                                            errorRykker = 4;

                                                            EHF_type = "ERRORRYKKER";
                                                            error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        errorRykker = 4;
                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " PDF!" + "\n\r";
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_defaultPrinterRykker))
                                                    {
                                                        reportDetail.RaportDefaultPrinter = _defaultPrinterRykker;
                                                        reportDetail.printer_dialog = false;
                                                    }

                                                    //rykker 4
                                                    if (rc.PrintDebRykker(reportDetail, row["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, annexDate, fee_value, thisInterestAmountForBooking, false, country_code))
                                                    {
                                                        EHF_type = "RYKKER";


                                                        SqlTracking.StartTracking();
                                                        try
                                                        {
                                                            dt_hist.Rows.Clear();
                                                            DataRow rowhist = dt_hist.NewRow();
                                                            DbFunctionsAll.InitRecord(dt_hist, rowhist);

                                                            rowhist["Company"] = GlobalVar.ActiveId;
                                                            rowhist["DebitorNr"] = row["DebitorNr"].ToString();
                                                            rowhist["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            rowhist["ReminderCode"] = 4;
                                                            rowhist["DocText"] = "Rykker 4 printet";
                                                            rowhist["DocType"] = 1;
                                                            rowhist["ThisInvoice"] = _AllBilagRykker4;
                                                            rowhist["ThisDebPostId"] = _AllIdRykker4;
                                                            rowhist["FeeToThis"] = fee_value;
                                                            rowhist["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            rowhist["UserId"] = GlobalVar._CurrentUserId;
                                                            rowhist["c_date"] = DateTime.Now;
                                                            rowhist["InterestAmount"] = thisInterestAmountForBooking;
                                                            rowhist["annex_date"] = annexDate;

                                                            dt_hist.Rows.Add(rowhist);
                                                            dt_hist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(dt_hist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        catch
                                                        {
                                                            SqlTracking.RollBackTracking();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A failed printed fallback sets errorRykker to 4,
                                                        // the value err_list receives in the tally below.
                                                        errorRykker = 4;

                                                        EHF_type = "ERRORRYKKER";
                                                        error_msg += "Rykker kunne ikke dannes på debitor " + row["DebitorNr"].ToString() + ", Fejl rykker " + errorRykker.ToString() + " print!" + "\n\r";
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // These counters work as in the fee branch: one letter outcome
                                    // per pass, and a failed letter adds its level to err_list.
                                    if (EHF_type == "RYKKER")
                                    {
                                        // In this branch the tally also runs after a failed
                                        // write-back. EHF_type is then still empty from the
                                        // per-customer reset, so only the write-back error is
                                        // counted.
                                        PRINT_RYKKER += 1;
                                    }
                                    else if (EHF_type == "RYKKERPDF")
                                    {
                                        PDF_RYKKER += 1;
                                    }
                                    else if (EHF_type == "ERRORRYKKER")
                                    {
                                        err_list.Add(errorRykker);
                                        ERROR += 1;
                                    }

                                    // Any booking error text gathered so far is appended with a
                                    // dashed separator.
                                    if (!string.IsNullOrEmpty(error_booking))
                                        error_msg += error_booking + "----------------------------------------" + "\n\r";


                                }
                            }

                        } //makeDeb
                    }


                    // The total adds notes sent as e-invoice, as PDF or by print, plus printed and
                    // mailed letters. Booked-only notes and failures are listed but not added.
                    // Example: 2 e-invoices, 1 PDF note, 3 printed notes, 4 printed letters and 2
                    // mailed letters give 12.
                    string message = "Der er samlet behandlet/udskrevet " + (OIO + PDF + PRINT + PRINT_RYKKER + PDF_RYKKER) + " bilag." + "\n\r" +
                        "-RENTENOTA------------------------------" + "\n\r" +
                        "Rente E-faktura: " + OIO + " stk. " + "\n\r" +
                        "Rente PDF-mail: " + PDF + " stk. " + "\n\r" +
                        "Rente Udprint: " + PRINT + " stk. " + "\n\r" +
                        "Rente Bogført: " + BOOKED + " stk. " + "\n\r" +
                        "-RYKKER---------------------------------" + "\n\r" +
                        "Rykker Udprint: " + PRINT_RYKKER + " stk. " + "\n\r" +
                        "Rykker PDF-mail: " + PDF_RYKKER + " stk. " + "\n\r" +
                        "-ERROR RENTENOTA/RYKKER-----------------" + "\n\r" +
                        "Rente/Rykker Ikke udførte: " + ERROR + " stk. " + "\n\r" +
                        "----------------------------------------" + "\n\r" +
                        "";

                    // If any error text was gathered, it follows the summary and the box shows a
                    // warning icon.
                    if (!string.IsNullOrEmpty(error_msg))
                        MessageBox.Show(message + "\n\r" + error_msg, "Renterykker", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    else
                        MessageBox.Show(message, "Renterykker", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // MessageBox.Show blocks, so the form is re-enabled and reset_data runs only
                    // after the summary is closed.
                    this.Enabled = true;
                    // A cancelled prompt skips this call, so the form's data is left as it was.
                    reset_data(true);

                }
                // The prompt is disposed on both the OK and the cancel path.
                promptRenteRykker.Dispose();
            }
        }
    }
}
