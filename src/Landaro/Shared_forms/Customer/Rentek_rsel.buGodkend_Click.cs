/*
 * Runs one interest and reminder pass over the debtors whose MakeThisDebitor flag is set in the
 * preloaded _dsDebitor dataset. After a confirmation prompt that fixes printers and output
 * methods, each marked debtor's open, overdue items stamped with the run date are gathered into a
 * working table. For a qualifying debtor an interest invoice is then created and booked, and the
 * items are written back and copied to the reminder table inside one tracked transaction. Reminder
 * letters for the selected level are then printed, or stored as PDF and queued for mail, and each
 * produced letter gets its own history row. Success and failure messages from every stage go into
 * one list, which is counted at the end into a summary and, for ERROR messages, a log file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using FastReport;
using Infragistics.Win.UltraWinEditors;
using ToolLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms.Customer
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// The handler works in three stages that must stay in this order: count and confirm,
        /// process each marked debtor, then summarise. Form-level fields (the counters,
        /// FakHvdTmp_id, FakHvd_id, the _AllBilag and _AllId collectors and the _DoRykker flags)
        /// carry state between this method and the calls it makes. They are reset at fixed points
        /// before those calls fill them or this method reads them.
        /// </summary>
        private void buGodkend_Click(object sender, EventArgs e)
        {
            // Reads go through this connection's adapter; every write in the run goes through the
            // shared tracking connection and GlobalVar.Transaction instead.
            using (DAL.db_conn _db = new DAL.db_conn())
            {
                // _renteGebyrLet is one fee value for the whole run. It is passed unchanged to
                // invoice creation and to every letter, deducted from each booked total when
                // positive, and written into every history row as FeeToThis.
                decimal _renteGebyrLet = 0.00m;
                // The fee is only read when reminders are selected. A blank or unparsable value
                // leaves it at 0, and 0 means no fee is deducted or printed.
                if (cbRykker.CheckState == CheckState.Checked) decimal.TryParse(tbRenteGebyr.Value.ToString(), out _renteGebyrLet);
                // The counters are reset on every click so the summary at the end covers only this
                // run.
                error_msg = "";
                // These counters are form fields, not locals, so their values remain after the
                // click until the next run resets them. Their real values are only assigned from
                // the message list after the debtor loop.
                OIO = 0;
                PDF = 0;
                PRINT = 0;
                BOOKED = 0;
                ERROR = 0;
                PDF_RYKKER = 0;
                PRINT_RYKKER = 0;
                // _MsgList gathers the messages of the whole run: the lists returned by
                // bogfør_invoice, plus the SUCCESS and ERRORRYKKER entries added in this handler.
                // It is not cleared per debtor, so the final counts span all debtors.
                List<Landaro.Functions.MsgList> _MsgList = new List<Functions.MsgList>();

                // _isErrorRykker holds the level of the letter that failed last for the current
                // debtor and is put into the error text. For example, a failed level 3 print gives
                // a text ending in "Fejl rykker 3 print!".
                int _isErrorRykker = 0;
                // _InterestAmount is declared outside the loop. It is set again for each debtor
                // from the booked invoice total minus the fee, and that net value is what the
                // letters and history rows receive.
                decimal _InterestAmount = 0.00m;

                // Stays DateTime.MinValue when the annex date picker is empty or unparsable. That
                // value is still written to history and passed to the reports.
                DateTime _AnnexDate = DateTime.MinValue;
                // Value is checked for null before ToString is called on it, because calling
                // ToString on a null Value would throw.
                if (dtp_annex_date.Value != null)
                    DateTime.TryParse(dtp_annex_date.Value.ToString(), out _AnnexDate);

                // This only counts the debtors for the confirmation prompt. The main loop repeats
                // the same MakeThisDebitor test, so the two must stay in step.
                int _RowCount = 0;
                // The count includes debtors that later turn out to have no qualifying items or a
                // failed invoice, so the figure shown in the prompt can be higher than the number
                // of debtors that get letters.
                foreach (DataRow _dr in _dsDebitor.Tables["Debitor"].Rows)
                {
                    Boolean _Make = false;
                    // A missing or non-boolean MakeThisDebitor value parses as false, so that
                    // debtor is skipped.
                    Boolean.TryParse(_dr["MakeThisDebitor"].ToString(), out _Make);
                    if (_Make)
                        _RowCount++;
                }

                // The prompt is prefilled with the screen's current output methods and totals, and
                // the user can still override them before confirming.
                PromptRenteRykker _PromptInvoice = new PromptRenteRykker();
                // The prompt's combo boxes are addressed by index, so their item order must match
                // the numeric values of the output method enum. The same cast is reversed when the
                // choices are read back below.
                _PromptInvoice.cbPrintTypeOutputRykker.SelectedIndex = (int) _outPutMetodeRykker;
                _PromptInvoice.cbPrintTypeOutputRente.SelectedIndex = (int) _outPutMetodeRente;
                // tbDebitorAll shows the marked-debtor count from the loop above. The interest and
                // fee totals are copied from the screen's own fields.
                _PromptInvoice.tbDebitorAll.Value = _RowCount;
                _PromptInvoice.tbRenteOverAll.Value = tbRenteOverAll.Value;
                _PromptInvoice.tbGebyrOverAll.Value = tbGebyrOverAll.Value;
                // The label shows the text of the selected reminder code, so the user can see
                // which level will be run before confirming.
                _PromptInvoice.l_rykker_this.Text = cbRunThisRykkerKode.Text;
                // Cancelling or closing the prompt skips the whole run. Only the disposal of the
                // prompt at the end still happens.
                if (_PromptInvoice.ShowDialog() == DialogResult.OK)
                {
                    // The form is disabled while the run is in progress. It is only re-enabled on
                    // the OK path, after the summary.
                    Enabled = false;
                    // _interest_reminder bundles the prompt's choices. It is passed to
                    // CreateFakturaRente and bogfør_invoice, and its reminder fields decide how
                    // letters are output further down.
                    InterestReminder_Output _interest_reminder = new InterestReminder_Output();
                    // Each flag is true only for a fully checked box, so an indeterminate check
                    // box counts as false.
                    _interest_reminder.PrintInterest = _PromptInvoice.cbPrintRente.CheckState == CheckState.Checked;
                    _interest_reminder.PrintReminder = _PromptInvoice.cbPrintRykker.CheckState == CheckState.Checked;
                    _interest_reminder.PdfInterest = _PromptInvoice.cbPDFRente.CheckState == CheckState.Checked;
                    _interest_reminder.PdfReminder = _PromptInvoice.cbPDFRykker.CheckState == CheckState.Checked;
                    _interest_reminder.OioInterest = _PromptInvoice.cbOIORente.CheckState == CheckState.Checked;
                    // Reminders are never sent as e-invoices. Only interest can use the OIO
                    // output.
                    _interest_reminder.OioReminder = false;

                    // When both interest and reminders are selected, each keeps its own printer
                    // and output method from the prompt.
                    if (cbRente.CheckState == CheckState.Checked && cbRykker.CheckState == CheckState.Checked)
                    {
                        // Two printers can be configured: the interest printer from
                        // tbRenteDefaultPrinter and the reminder printer from
                        // tbRykkerDefaultPrinter. An empty text leaves the report's own printer
                        // settings in place, because the preset is only applied when the text is
                        // not empty.
                        _interest_reminder.DefaultPrintInterest = _PromptInvoice.tbRenteDefaultPrinter.Text;
                        _interest_reminder.DefaultPrintReminder = _PromptInvoice.tbRykkerDefaultPrinter.Text;
                        // The enum values come back from the prompt's selected indexes, so the
                        // order rule noted where the prompt is prefilled applies here as well.
                        _interest_reminder.OutputMetodeInterest = (OutputMetodeRenteRykker) _PromptInvoice.cbPrintTypeOutputRente.SelectedIndex;
                        _interest_reminder.OutputMetodeReminder = (OutputMetodeRenteRykker) _PromptInvoice.cbPrintTypeOutputRykker.SelectedIndex;
                    }
                    else if (cbRente.CheckState == CheckState.Unchecked && cbRykker.CheckState == CheckState.Checked)
                    {
                        // When only reminders are selected, the interest settings are copied from
                        // the reminder side. Later code can then read either side and get the same
                        // values.
                        _interest_reminder.DefaultPrintInterest = _PromptInvoice.tbRykkerDefaultPrinter.Text;
                        _interest_reminder.DefaultPrintReminder = _PromptInvoice.tbRykkerDefaultPrinter.Text;
                        _interest_reminder.OutputMetodeInterest = (OutputMetodeRenteRykker) _PromptInvoice.cbPrintTypeOutputRykker.SelectedIndex;
                        _interest_reminder.OutputMetodeReminder = (OutputMetodeRenteRykker) _PromptInvoice.cbPrintTypeOutputRykker.SelectedIndex;
                    }
                    else if (cbRente.CheckState == CheckState.Checked && cbRykker.CheckState == CheckState.Unchecked)
                    {
                        // When only interest is selected, the interest settings are mirrored onto
                        // the reminder side as well.
                        _interest_reminder.DefaultPrintInterest = _PromptInvoice.tbRenteDefaultPrinter.Text;
                        _interest_reminder.DefaultPrintReminder = _PromptInvoice.tbRenteDefaultPrinter.Text;
                        _interest_reminder.OutputMetodeInterest = (OutputMetodeRenteRykker) _PromptInvoice.cbPrintTypeOutputRente.SelectedIndex;
                        _interest_reminder.OutputMetodeReminder = (OutputMetodeRenteRykker) _PromptInvoice.cbPrintTypeOutputRente.SelectedIndex;
                    }

                    // Each marked debtor goes through the same steps: build the qualifying item
                    // table, create and book the invoice, write the items back, then produce
                    // letters. If neither cbRente nor cbRykker is checked, none of the output
                    // branches above ran and the item test inside this loop fails for every item,
                    // so no debtor produces anything.
                    foreach (DataRow _dr in _dsDebitor.Tables["Debitor"].Rows)
                    {
                        Boolean _Make = false;
                        Boolean.TryParse(_dr["MakeThisDebitor"].ToString(), out _Make);
                        if (_Make)
                        {
                            // These are the debtor's open items, taken through the
                            // Rel_Debitor_Poster relation in the preloaded dataset.
                            DataRow[] _drlDeb = _dr.GetChildRows("Rel_Debitor_Poster");
                            // CopyToDataTable followed by Clear produces an empty table with the
                            // same schema as the items. CopyToDataTable needs at least one child
                            // row, because it throws on an empty sequence.
                            DataTable _TmpDebitorPost = _drlDeb.CopyToDataTable();
                            // The working table is renamed before any rows are imported into it.
                            // Its rows are copies made by ImportRow, so the rows that GetChildRows
                            // returned from _dsDebitor are not changed by this step.
                            _TmpDebitorPost.TableName = "Debpost";
                            _TmpDebitorPost.Clear();
                            // Each child row is tested in turn. A row that fails the tests leaves
                            // the working table unchanged.
                            foreach (DataRow _drDeb in _drlDeb)
                            {
                                DateTime _Forfalddag;
                                // A failed parse leaves DateTime.MinValue, which is 1/1/0001.
                                DateTime.TryParse(_drDeb["Dato"].ToString(), out _Forfalddag);
                                DateTime _Forfaldsdato;
                                DateTime.TryParse(_drDeb["Forfaldsdato"].ToString(), out _Forfaldsdato);
                                // An item with no usable due date is treated as due on its
                                // document date. For example, an empty Forfaldsdato with Dato
                                // 10.01 counts as due on 10.01.
                                if (_Forfaldsdato == new DateTime(1, 1, 1)) _Forfaldsdato = _Forfalddag;

                                // A missing Closed value parses as false, so such an item counts
                                // as open and can qualify.
                                Boolean _Closed = false;
                                Boolean.TryParse(_drDeb["Closed"].ToString(), out _Closed);

                                int _ReminderCode = 0;
                                int.TryParse(_drDeb["ReminderCode"].ToString(), out _ReminderCode);

                                // Both halves of this test share the same due-date and open-item
                                // test. An item qualifies when it is overdue against the run date,
                                // still open, and either interest or reminders is selected.
                                if ((_Forfaldsdato < dtp_rente_rykke_date.DateTime && !_Closed && cbRente.CheckState == CheckState.Checked)
                                    || (_Forfaldsdato < dtp_rente_rykke_date.DateTime && !_Closed && cbRykker.CheckState == CheckState.Checked))
                                {
                                    // These two stamps are the selection key for the run. For
                                    // example, with run date 15.03, an overdue open item whose
                                    // LastReminder is 15.03 is taken. An item whose stamps both
                                    // read 01.03 is left out even though it is overdue.
                                    DateTime _LastReminder;
                                    DateTime.TryParse(_drDeb["LastReminder"].ToString(), out _LastReminder);
                                    DateTime _LastInterestDate;
                                    DateTime.TryParse(_drDeb["LastInterestDate"].ToString(), out _LastInterestDate);

                                    // An item is only taken when an earlier step has already
                                    // stamped LastReminder or LastInterestDate with this run date.
                                    // ToShortDateString compares the calendar day only, in the
                                    // current culture, so the time of day is ignored.
                                    if (!(_LastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString()
                                          || _LastInterestDate.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString()))
                                        continue;
                                    // ImportRow keeps the row's values and its row state in the
                                    // new table. The DoUpdateTA calls later depend on this.
                                    _TmpDebitorPost.ImportRow(_drDeb);
                                }
                            }

                            // From here on _TmpDebitorPost1 is the table that is read and updated
                            // in this branch.
                            DataTable _TmpDebitorPost1 = new DataTable();
                            // Debtors with no qualifying items produce nothing at all: no invoice,
                            // no reminder and no history.
                            if (_TmpDebitorPost.Rows.Count > 0)
                            {
                                _TmpDebitorPost1 = new DataTable();
                                // Copy duplicates both the schema and the rows. Changes made to
                                // rows of _TmpDebitorPost1 below, such as the fallback due date,
                                // stay in this copy and do not reach _TmpDebitorPost or
                                // _dsDebitor.
                                _TmpDebitorPost1 = _TmpDebitorPost.Copy();
                                decimal _thisrente = 0.00m;
                                // This is the total interest across the debtor's qualifying items.
                                // A zero total blocks the interest-only path in the condition
                                // below.
                                _thisrente = Utilities.datatable_tools.SumCollunmInDataTable("InterestAmount", _TmpDebitorPost1);
                                // The form shows the current debtor's interest total here. The
                                // field is overwritten for each debtor, so after the run it holds
                                // the sum of the last debtor that had qualifying items.
                                tbDebitorRenteAll.Value = _thisrente;
                                // This debtor number drives every lookup, every letter call and
                                // every history row for this debtor.
                                string _DebitorNr = _dr["DebitorNr"].ToString();
                                // The debtor is looked up again by number. The run only proceeds
                                // when exactly one match is found.
                                DataTable _dt1 = db_debitor_func.get_debitor_by_debitor_no(_DebitorNr, _db.da);
                                // The history table is fetched here mainly for its schema. Before
                                // each history insert its rows are cleared and one new row is
                                // added, so the row to insert is always at index 0.
                                DataTable _TmpRenteRykkerHist = db_debitor_func.get_debitor_RenteRykkerHist_by_no(_DebitorNr, _db.da);
                                // The voucher and id collectors are fields, so they are cleared
                                // for each debtor. Otherwise values would carry over from the
                                // previous debtor.
                                _AllBilagRente = "";
                                _AllIdRente = "";
                                _AllBilagRykker1 = "";
                                _AllIdRykker1 = "";
                                _AllBilagRykker2 = "";
                                _AllIdRykker2 = "";
                                _AllBilagRykker3 = "";
                                _AllIdRykker3 = "";
                                _AllBilagRykker4 = "";
                                _AllIdRykker4 = "";
                                _InterestAmount = 0.00m;

                                // && binds tighter than ||. This reads as (one debtor AND interest
                                // AND total ≠ 0) OR (one debtor AND reminders).
                                if (_dt1.Rows.Count == 1 && cbRente.CheckState == CheckState.Checked && _thisrente != 0.00m
                                    || _dt1.Rows.Count == 1 && cbRykker.CheckState == CheckState.Checked)
                                {
                                    // CreateFakturaRente fills FakHvdTmp_id, so it is zeroed first
                                    // to avoid reusing the id from the previous debtor.
                                    FakHvdTmp_id = 0;
                                    // CreateFakturaRente receives the debtor row table, the
                                    // qualifying items, the fee and the output choices. Its false
                                    // result is the only failure signal checked here.
                                    if (CreateFakturaRente(_dt1, _TmpDebitorPost1, _renteGebyrLet, _interest_reminder) == false)
                                    {
                                        // If the invoice cannot be created, the rest of this
                                        // debtor is skipped, so its items are not marked and no
                                        // letters go out.
                                        continue;
                                    }

                                    // bogfør_invoice sets FakHvd_id when it books. The value 0
                                    // lets the check below detect a booking that did not happen.
                                    FakHvd_id = 0;
                                    // bogfør_invoice books the temporary invoice identified by
                                    // FakHvdTmp_id together with _NewTempBilagFaktura, using the
                                    // prompt and output choices. Its messages are kept in _List2
                                    // so the check below can see whether it reported anything at
                                    // all.
                                    List<MsgList> _List2 = bogfør_invoice(FakHvdTmp_id, _NewTempBilagFaktura, _PromptInvoice, _interest_reminder);
                                    // The booking messages are added to the run list straight
                                    // away. They are counted in the summary even if no booked
                                    // header is found afterwards.
                                    _MsgList.AddRange(_List2);

                                    // A booking that returns messages but yields zero or several
                                    // headers for FakHvd_id causes no item updates, no history and
                                    // no letters for this debtor. Its booking messages still count
                                    // in the summary.
                                    _FakHvdBookedInvoice = new DataTable();
                                    // The booked header is read back by FakHvd_id through the read
                                    // adapter. If booking left FakHvd_id at 0, the check that
                                    // follows fails and the debtor's letters are skipped.
                                    _FakHvdBookedInvoice = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, _db.da);

                                    // Items are only marked and letters only produced when booking
                                    // returned messages and exactly one booked header is found for
                                    // the new id.
                                    if (_List2.Count() > 0 && FakHvd_id > 0 && _FakHvdBookedInvoice.Rows.Count == 1)
                                    {
                                        //Kun hæve renterykkergebyr hvis faktura bogføres
                                        _InterestAmount = 0.00m;
                                        // Ialt is the booked invoice total. A failed parse leaves
                                        // 0, and a 0 skips the interest history row below.
                                        decimal.TryParse(_FakHvdBookedInvoice.Rows[0]["Ialt"].ToString(), out _InterestAmount);
                                        // The fee subtraction that follows only applies when the
                                        // fee is positive. For example, a booked total of 250.00
                                        // with a fee of 100.00 leaves an interest amount of
                                        // 150.00. With no fee, the full 250.00 is used.
                                        int _BilagsNr = 0;
                                        // BilagsNr is the voucher number of the booked invoice. It
                                        // is used to find that invoice's own item further down,
                                        // and a failed parse leaves 0.
                                        Int32.TryParse(_FakHvdBookedInvoice.Rows[0]["BilagsNr"].ToString(), out _BilagsNr);

                                        //hvis Renterykkigebyr så træk fra interestamount
                                        if (_renteGebyrLet > 0.00m) _InterestAmount = _InterestAmount - _renteGebyrLet;

                                        // Loading with id 0 is used only to get the schema of the
                                        // reminder table, and the rows are then cleared.
                                        DataTable _dtRykker = db_debitorpost_func.get_debitor_posts_rykker_by_id(0, _db.da);
                                        _dtRykker.TableName = "DebpostRykker";
                                        _dtRykker.Rows.Clear();
                                        // These are the debtor's items for the newly booked
                                        // invoice, looked up by voucher number and type "F". Only
                                        // the first row is updated further down.
                                        DataTable dt = db_debitorpost_func.get_debitor_posts_by_bilags_nr(_BilagsNr, "F", _DebitorNr, _db.da);

                                        // Everything up to the commit below (item updates,
                                        // reminder copies and the invoice item stamp) belongs to
                                        // one tracked transaction.
                                        SqlTracking.StartTracking();
                                        // The flags are reset once per debtor, so after the loop
                                        // they reflect every item at the selected level.
                                        _DoRykker1 = false;
                                        _DoRykker2 = false;
                                        _DoRykker3 = false;
                                        _DoRykker4 = false;
                                        // The loop walks every row of the working copy in import
                                        // order. Each row that passes the date test gets a
                                        // database update and a reminder copy, and it may also
                                        // stamp the invoice's item.
                                        foreach (DataRow _dr1 in _TmpDebitorPost1.Rows)
                                        {
                                            // The stamps are parsed again from the working copy,
                                            // which holds the values as they were when the items
                                            // were imported.
                                            DateTime _LastReminder;
                                            DateTime.TryParse(_dr1["LastReminder"].ToString(), out _LastReminder);
                                            DateTime _LastInterestDate;
                                            DateTime.TryParse(_dr1["LastInterestDate"].ToString(), out _LastInterestDate);
                                            // The parsed code decides which level's collectors, if
                                            // any, receive this item.
                                            int _ReminderCode = 0;
                                            Int32.TryParse(_dr1["ReminderCode"].ToString(), out _ReminderCode);


                                            //Rykker
                                            if (!(_LastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString()
                                                  || _LastInterestDate.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString()))
                                                continue;

                                            DateTime _Forfaldsdato;
                                            DateTime.TryParse(_dr1["Forfaldsdato"].ToString(), out _Forfaldsdato);
                                            DateTime _Forfalddag;
                                            DateTime.TryParse(_dr1["Dato"].ToString(), out _Forfalddag);
                                            if (_Forfaldsdato == new DateTime(1, 1, 1))
                                            {
                                                // The fallback due date is also written into the
                                                // row, so the update and the reminder copy both
                                                // store it.
                                                _dr1["Forfaldsdato"] = _Forfalddag;
                                                _Forfaldsdato = _Forfalddag;
                                            }

                                            // Only items whose level equals the selected reminder
                                            // code feed the letters. Items at other levels are
                                            // still updated and copied below.
                                            if (_ReminderCode == _remienderCodesToRun)
                                            {
                                                // Every item that sets a flag has the same code,
                                                // namely _remienderCodesToRun. So at most one of the
                                                // four _DoRykker flags is true after the loop, and
                                                // only that level's collectors are filled.
                                                if (_ReminderCode == 1)
                                                {
                                                    _DoRykker1 = true;
                                                    // The voucher numbers are joined with "," and the
                                                    // item ids with "|". For example, items 101 and 102
                                                    // give "101,102" and "7|9".
                                                    if (_AllBilagRykker1 == "") _AllBilagRykker1 = _dr1["BilagsNr"].ToString();
                                                    else _AllBilagRykker1 = _AllBilagRykker1 + "," + _dr1["BilagsNr"].ToString();

                                                    if (_AllIdRykker1 == "") _AllIdRykker1 = _dr1["id"].ToString();
                                                    else _AllIdRykker1 = _AllIdRykker1 + "|" + _dr1["id"].ToString();
                                                }
                                                else if (_ReminderCode == 2)
                                                {
                                                    // Level 2 uses the same join pattern as level 1,
                                                    // writing into its own pair of collectors.
                                                    if (_AllBilagRykker2 == "") _AllBilagRykker2 = _dr1["BilagsNr"].ToString();
                                                    else _AllBilagRykker2 = _AllBilagRykker2 + "," + _dr1["BilagsNr"].ToString();

                                                    if (_AllIdRykker2 == "") _AllIdRykker2 = _dr1["id"].ToString();
                                                    else _AllIdRykker2 = _AllIdRykker2 + "|" + _dr1["id"].ToString();
                                                    _DoRykker2 = true;
                                                }
                                                else if (_ReminderCode == 3)
                                                {
                                                    if (_AllBilagRykker3 == "") _AllBilagRykker3 = _dr1["BilagsNr"].ToString();
                                                    else _AllBilagRykker3 = _AllBilagRykker3 + "," + _dr1["BilagsNr"].ToString();

                                                    if (_AllIdRykker3 == "") _AllIdRykker3 = _dr1["id"].ToString();
                                                    else _AllIdRykker3 = _AllIdRykker3 + "|" + _dr1["id"].ToString();
                                                    _DoRykker3 = true;
                                                }
                                                else if (_ReminderCode == 4)
                                                {
                                                    if (_AllBilagRykker4 == "") _AllBilagRykker4 = _dr1["BilagsNr"].ToString();
                                                    else _AllBilagRykker4 = _AllBilagRykker4 + "," + _dr1["BilagsNr"].ToString();

                                                    if (_AllIdRykker4 == "") _AllIdRykker4 = _dr1["id"].ToString();
                                                    else _AllIdRykker4 = _AllIdRykker4 + "|" + _dr1["id"].ToString();
                                                    _DoRykker4 = true;
                                                }
                                            }

                                            // DoUpdateTA takes a row index, so the index is looked
                                            // up in the table that owns the row.
                                            int rowno = _TmpDebitorPost1.Rows.IndexOf(_dr1);
                                            // The item row goes back to the database inside the
                                            // open transaction, using the values stamped earlier,
                                            // including any fallback due date.
                                            DbFunctionsAll.DoUpdateTA(_TmpDebitorPost1, rowno, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                            // Each processed item is also copied field by field
                                            // into the reminder table. The column names must match
                                            // that table's schema.
                                            DataRow _drip1 = _dtRykker.NewRow();
                                            // The copy carries the accounting, currency and VAT
                                            // fields together with the reminder stamps. The
                                            // reminder table therefore records each item as it
                                            // stood in this run, including any fallback due date.
                                            _drip1["Company"] = _dr1["Company"];
                                            _drip1["Dato"] = _dr1["Dato"];
                                            _drip1["Forfaldsdato"] = _dr1["Forfaldsdato"];
                                            _drip1["BilagsNr"] = _dr1["BilagsNr"];
                                            _drip1["Tekst"] = _dr1["Tekst"];
                                            _drip1["KontoNr"] = _dr1["KontoNr"];
                                            _drip1["BelobRV"] = _dr1["BelobRV"];
                                            _drip1["MomsbelobRV"] = _dr1["MomsbelobRV"];
                                            _drip1["Valuta"] = _dr1["Valuta"];
                                            _drip1["BelobVAL"] = _dr1["BelobVAL"];
                                            _drip1["MomsbelobVAL"] = _dr1["MomsbelobVAL"];
                                            _drip1["Kurs"] = _dr1["Kurs"];
                                            _drip1["Dim"] = _dr1["Dim"];
                                            _drip1["BilagsType"] = _dr1["BilagsType"];
                                            _drip1["UdligningsID"] = _dr1["UdligningsID"];
                                            _drip1["Closed"] = _dr1["Closed"];
                                            _drip1["TransAkt"] = _dr1["TransAkt"];
                                            _drip1["doc_type"] = _dr1["doc_type"];
                                            _drip1["cdate"] = _dr1["cdate"];
                                            _drip1["MomsKode"] = _dr1["MomsKode"];
                                            _drip1["MomsPct"] = _dr1["MomsPct"];
                                            _drip1["AppUsers_id"] = _dr1["AppUsers_id"];
                                            _drip1["unique_guid"] = _dr1["unique_guid"];
                                            _drip1["UdlignetBelobRV"] = _dr1["UdlignetBelobRV"];
                                            // The interest amount, reminder code and both dates
                                            // are copied as found in the item. They are not
                                            // recalculated in this handler.
                                            _drip1["InterestAmount"] = _dr1["InterestAmount"];
                                            _drip1["ReminderCode"] = _dr1["ReminderCode"];
                                            _drip1["LastReminder"] = _dr1["LastReminder"];
                                            _drip1["LastInterestDate"] = _dr1["LastInterestDate"];
                                            _dtRykker.Rows.Add(_drip1);
                                            // AcceptChanges runs before DoInsertTA, and the insert
                                            // is addressed by index, so the new row is always the
                                            // last one.
                                            _dtRykker.AcceptChanges();
                                            DbFunctionsAll.DoInsertTA(_dtRykker, _dtRykker.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                            // opdate debpost med ny rykkergebyr og dato
                                            if (_LastReminder.ToShortDateString() == dtp_rente_rykke_date.DateTime.ToShortDateString())
                                            {
                                                //opdater denbetalingsbetingelserne på oprindelige debitorpostdt med rykker og dato
                                                dt.Rows[0]["InterestAmount"] = _dr1["InterestAmount"];
                                                dt.Rows[0]["ReminderCode"] = _dr1["ReminderCode"];
                                                dt.Rows[0]["LastReminder"] = _dr1["LastReminder"];
                                                dt.Rows[0]["LastInterestDate"] = _dr1["LastInterestDate"];
                                                // dt holds the booked invoice's own item, and row 0
                                                // is written back for each item whose LastReminder
                                                // matches the run date. Every write uses the open
                                                // transaction. For example, if items 101 and 102
                                                // both match, row 0 is written twice and ends with
                                                // the values of 102.
                                                DbFunctionsAll.DoUpdateTA(dt, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            }
                                        }

                                        // The commit happens before any letter is produced. A
                                        // failed print or PDF later on does not undo the item
                                        // updates.
                                        SqlTracking.CommitTransAction();

                                        // Interest history is only written when interest was
                                        // selected and the net interest after the fee is not zero.
                                        if (cbRente.CheckState == CheckState.Checked && _InterestAmount != 0.00m)
                                        {
                                            // Each history insert starts its own tracking and commits it.
                                            SqlTracking.StartTracking();
                                            // Clearing the table first removes any row left from
                                            // an earlier history insert, so index 0 is the new
                                            // row.
                                            _TmpRenteRykkerHist.Rows.Clear();
                                            // NewRow only creates a row with the table's schema.
                                            // The row joins the table when Rows.Add is called
                                            // after its fields are set.
                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                            // InitRecord runs before any field is set. The
                                            // assignments that follow overwrite whatever it placed
                                            // in those columns.
                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                            // Company comes from GlobalVar.ActiveId and UserId
                                            // from GlobalVar._CurrentUserId, so the history row
                                            // belongs to the active company and the current user.
                                            _dr2["Company"] = GlobalVar.ActiveId;
                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                            // RunDate keeps the picker's full DateTime, while the
                                            // letters below receive only its Date part.
                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                            // Reminder code 0 with DocType 0 marks an interest
                                            // note. Reminder letters use DocType 1 with codes 1 to
                                            // 4.
                                            _dr2["ReminderCode"] = 0;
                                            _dr2["DocText"] = "Rentenota tilskrevet";
                                            _dr2["DocType"] = 0;
                                            // _AllBilagRente and _AllIdRente are written as they
                                            // stand. This handler clears them per debtor and does
                                            // not fill them itself.
                                            _dr2["ThisInvoice"] = _AllBilagRente;
                                            _dr2["ThisDebPostId"] = _AllIdRente;
                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                            // FeeToThisByInvoice takes the BogfBilagsNr field as
                                            // it stands after booking.
                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                            _dr2["c_date"] = DateTime.Now;
                                            // The net amount after the fee is stored, which is the
                                            // value that was just tested for zero.
                                            _dr2["InterestAmount"] = _InterestAmount;
                                            // annex_date holds DateTime.MinValue when the annex
                                            // picker was empty or unparsable.
                                            _dr2["annex_date"] = _AnnexDate;
                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                            // AcceptChanges runs just before the insert call,
                                            // which receives the row by its index 0.
                                            _TmpRenteRykkerHist.AcceptChanges();
                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            // The commit follows the single insert, so the
                                            // interest history stays saved even if a later letter
                                            // for this debtor fails.
                                            SqlTracking.CommitTransAction();
                                        }

                                        // The error level starts at 0 for each debtor, so an error
                                        // text always names a level from this debtor's own
                                        // letters.
                                        _isErrorRykker = 0;
                                        if (cbRykker.CheckState == CheckState.Checked)
                                        {
                                            // The reminder report is always fetched in the "dk"
                                            // variant.
                                            string _report_suffix = "dk";

                                            // The report detail is looked up by the deb_rykker
                                            // type name and the suffix alone, and the other keys
                                            // are passed as null. rdd1 is fetched anew for each
                                            // debtor, so a preset printer is applied to it again
                                            // per debtor.
                                            ReportDetailData rdd1 = ReportDetail.GetReportDetail((int?) null, ReportType.deb_rykker.ToString(), (int?) null, (int?) null, (int?) null, _report_suffix);
                                            Boolean _PrintInvoice = false;
                                            Boolean _PDFInvoice = false;
                                            // With the OIO method neither flag is set here.
                                            // Reminders were already kept out of OIO output when
                                            // the output settings were built.
                                            if (_interest_reminder.OutputMetodeReminder == OutputMetodeRenteRykker.OIO)
                                            {
                                                _PrintInvoice = false;
                                                _PDFInvoice = false;
                                            }
                                            else if (_interest_reminder.OutputMetodeReminder == OutputMetodeRenteRykker.Standard)
                                            {
                                                // In Standard mode the debtor's own print_invoice
                                                // and PDF settings decide the output. Missing values
                                                // parse as false.
                                                Boolean.TryParse(_dr["print_invoice"].ToString(), out _PrintInvoice);
                                                Boolean.TryParse(_dr["PDF"].ToString(), out _PDFInvoice);
                                                // If a debtor has neither print nor PDF set, the
                                                // letter is printed so that it still goes out.
                                                if (_PrintInvoice == false && _PDFInvoice == false) _PrintInvoice = true;
                                            }

                                            // Forced mode ignores the debtor's settings and uses
                                            // the prompt's check boxes, again falling back to
                                            // print when neither is set.
                                            if (_interest_reminder.OutputMetodeReminder == OutputMetodeRenteRykker.Forced)
                                            {
                                                _PrintInvoice = _interest_reminder.PrintReminder;
                                                _PDFInvoice = _interest_reminder.PdfReminder;
                                                if (_PrintInvoice == false && _PDFInvoice == false) _PrintInvoice = true;
                                            }

                                            // GlobalVar.PrintOutputTo is shared state read by the
                                            // report classes, so it is set before ReportsSales is
                                            // created.
                                            if (_PrintInvoice)

                                                GlobalVar.PrintOutputTo = PrintOutput.Printer;

                                            // _OKPDF records whether the address check passed.
                                            // Both the output target and the choice between the
                                            // print block and the PDF block depend on it.
                                            Boolean _OKPDF = false;
                                            // PDF wins over print whenever the debtor's PDFMail
                                            // parses as a mail address.
                                            if (_PDFInvoice)
                                            {
                                                MailAddress emailaddress;
                                                try
                                                {
                                                    // MailAddress throws on an empty or malformed
                                                    // address. Here that is used as the validity check.
                                                    emailaddress = new MailAddress(_dr["PDFMail"].ToString());
                                                    // The flag and the PDF target are only set after the
                                                    // address has been accepted without an exception.
                                                    _OKPDF = true;
                                                    GlobalVar.PrintOutputTo = PrintOutput.PDF;
                                                }
                                                catch
                                                {
                                                    _OKPDF = false;
                                                    // When the address is invalid, the output falls back
                                                    // to printing, so a letter is still produced.
                                                    _PrintInvoice = true;
                                                    GlobalVar.PrintOutputTo = PrintOutput.Printer;
                                                }
                                            }

                                            // Exactly one copy of each reminder is produced.
                                            GlobalVar.PrintCopies = 1;

                                            // rs is created once per debtor with the form's
                                            // _printpreview field. It serves every level printed
                                            // for this debtor.
                                            ReportsSales rs = new ReportsSales(rdd1, false, _printpreview);

                                            // When PDF was chosen, this block is skipped and the
                                            // letters are handled in the PDF block below.
                                            if (GlobalVar.PrintOutputTo == PrintOutput.Printer || GlobalVar.PrintOutputTo == PrintOutput.Preview)
                                            {
                                                // A preset printer suppresses the printer dialog for
                                                // every letter in the run.
                                                if (!string.IsNullOrEmpty(_interest_reminder.DefaultPrintReminder))
                                                {
                                                    rdd1.RaportDefaultPrinter = _interest_reminder.DefaultPrintReminder;
                                                    // When the reminder printer text is empty, rdd1
                                                    // keeps the printer and dialog settings it was
                                                    // loaded with.
                                                    rdd1.printer_dialog = false;
                                                }

                                                // Each level is printed separately, using that
                                                // level's flag and collected vouchers.
                                                if (_DoRykker1)
                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                    {
                                                        // The level 1 letter was printed with the run date's
                                                        // Date part, the annex date, the fee and the net
                                                        // interest. This success entry is what the summary
                                                        // counts as one printed reminder.
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        // History is only written after a successful print.
                                                        // A failure adds an ERRORRYKKER message instead.
                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        // ReminderCode 1 marks the first reminder level.
                                                        // ThisInvoice and ThisDebPostId carry the level 1
                                                        // voucher and id lists joined earlier for this
                                                        // debtor.
                                                        _dr2["ReminderCode"] = 1;
                                                        _dr2["DocText"] = "Rykker 1 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker1;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker1;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        // The history row stores the net interest after the
                                                        // fee, which is the same value the letter received.
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        // Each printed level commits its own history row, so
                                                        // a failure at a later level leaves this row in
                                                        // place.
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        // A failed print writes no history for this level,
                                                        // so the history only lists letters that were
                                                        // actually produced.
                                                        _isErrorRykker = 1;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        // The text names the debtor number and the level.
                                                        // For debtor 1000 at level 1 it reads "Rykker kunne
                                                        // ikke dannes på debitor 1000, Fejl rykker 1
                                                        // print!".
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }

                                                if (_DoRykker2)
                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                    {
                                                        // Level 2 repeats the level 1 steps with code 2 and
                                                        // its own collectors. Since only one level flag can
                                                        // be set per debtor, at most one of these four print
                                                        // blocks runs.
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        // ReminderCode 2, together with the level 2 voucher
                                                        // and id lists, identifies the second level in the
                                                        // history.
                                                        _dr2["ReminderCode"] = 2;
                                                        _dr2["DocText"] = "Rykker 2 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker2;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker2;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        // The text ends in "print!", which keeps it apart
                                                        // from a PDF failure at the same level when distinct
                                                        // errors are counted.
                                                        _isErrorRykker = 2;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }

                                                if (_DoRykker3)
                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                    {
                                                        // Level 3 follows the same steps, using code 3 and
                                                        // the level 3 collectors.
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        // ReminderCode 3 and the level 3 lists identify the
                                                        // third level in the history.
                                                        _dr2["ReminderCode"] = 3;
                                                        _dr2["DocText"] = "Rykker 3 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker3;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker3;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        // A failed level 3 print adds one error naming level
                                                        // 3 and writes no history.
                                                        _isErrorRykker = 3;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }

                                                if (_DoRykker4)
                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                    {
                                                        // Level 4 follows the same steps, using code 4 and
                                                        // the level 4 collectors.
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        // ReminderCode 4 and the level 4 lists identify the
                                                        // fourth level in the history.
                                                        _dr2["ReminderCode"] = 4;
                                                        _dr2["DocText"] = "Rykker 4 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker4;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker4;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        // A failed level 4 print adds one error naming level
                                                        // 4 and writes no history.
                                                        _isErrorRykker = 4;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                            }

                                            // The PDF branch handles each level. Without a valid
                                            // address the printer block above has already printed.
                                            if (_PDFInvoice && _OKPDF)
                                            {
                                                // The target is set to PDF again right before the
                                                // PDF report objects are created.
                                                GlobalVar.PrintOutputTo = PrintOutput.PDF;
                                                //Rykker 1 pdf hvis der behøves 
                                                if (_DoRykker1)
                                                {
                                                    if (_OKPDF)
                                                    {
                                                        // PDF building uses its own report objects with
                                                        // preview switched off, separate from the print
                                                        // path.
                                                        ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                        // repf stores the built report. Like rs_interest1,
                                                        // it is created from rdd1 with both flags off.
                                                        ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                        try
                                                        {
                                                            // The PDF is built with the same arguments as the
                                                            // print call. A null result is handled as a failure
                                                            // below.
                                                            Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix);
                                                            if (reportIn != null)
                                                            {
                                                                // The PDF is stored in the database, and the
                                                                // returned id is used to find it again for the mail
                                                                // queue.
                                                                int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                                // The report is disposed once it has been stored.
                                                                reportIn.Dispose();
                                                                // RYKKERPDF is added as soon as the report is
                                                                // stored, before the mail step, so it counts even if
                                                                // queueing fails.
                                                                MsgList _MsgInfo = new MsgList();
                                                                _MsgInfo.Type = "SUCCESS";
                                                                _MsgInfo.Text = "RYKKERPDF";
                                                                _MsgList.Add(_MsgInfo);
                                                                // A failure to queue the mail is only logged. The
                                                                // letter still counts as a success and its history
                                                                // is still written.
                                                                try
                                                                {
                                                                    // Mails are queued only when the mail service
                                                                    // licence is active. Otherwise the PDF is just
                                                                    // stored.
                                                                    if (LicenseUtils.MailService)
                                                                    {
                                                                        // The stored report row is read back by the id that
                                                                        // ReportToDatabase returned. A mail is only queued
                                                                        // when that row is found, and an id with no row
                                                                        // leaves nothing queued and raises no error.
                                                                        DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                        // The text "Debitor rykker 1" is passed to the queue
                                                                        // with the report row. Each level passes its own
                                                                        // number.
                                                                        if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 1");
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // The timestamp has "/", " " and ":" removed so it
                                                                    // can be used in a file name. For example, 14:07:09
                                                                    // becomes 140709.
                                                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker1)", ex, "");
                                                                }

                                                                // History for a PDF letter is only written after the
                                                                // report has been stored. Its DocText describes a
                                                                // sent letter rather than a printed one.
                                                                SqlTracking.StartTracking();
                                                                _TmpRenteRykkerHist.Rows.Clear();
                                                                DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                                DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                                _dr2["Company"] = GlobalVar.ActiveId;
                                                                _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                                _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                _dr2["ReminderCode"] = 1;
                                                                _dr2["DocText"] = "Rykker sendt";
                                                                _dr2["DocType"] = 1;
                                                                _dr2["ThisInvoice"] = _AllBilagRykker1;
                                                                _dr2["ThisDebPostId"] = _AllIdRykker1;
                                                                _dr2["FeeToThis"] = _renteGebyrLet;
                                                                _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                                _dr2["c_date"] = DateTime.Now;
                                                                _dr2["InterestAmount"] = _InterestAmount;
                                                                _dr2["annex_date"] = _AnnexDate;
                                                                _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                                _TmpRenteRykkerHist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                // The level 1 PDF history is committed on its own,
                                                                // like the printed-letter history.
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            else
                                                            {
                                                                // A null report means nothing was stored, so no
                                                                // success, no mail and no history are recorded for
                                                                // this level.
                                                                _isErrorRykker = 1;
                                                                MsgList _MsgError = new MsgList();
                                                                _MsgError.Type = "ERRORRYKKER";
                                                                // For debtor 1000 this text reads "Rykker kunne ikke
                                                                // dannes på debitor 1000, Fejl rykker 1 PDF!".
                                                                _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                                _MsgList.Add(_MsgError);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // The catch covers building, storing, disposing, the
                                                            // success message and the history write alike. If
                                                            // the exception comes after RYKKERPDF was added, the
                                                            // run keeps both the success and the error message,
                                                            // and processing goes on with the next level.
                                                            _isErrorRykker = 1;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                        {
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPRINT";
                                                            _MsgList.Add(_MsgInfo);
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 1;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                }

                                                //Rykker 2 pdf hvis der behøves
                                                if (_DoRykker2)
                                                {
                                                    if (_OKPDF)
                                                    {
                                                        // Level 2 builds fresh report objects from rdd1,
                                                        // just as level 1 does.
                                                        ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                        ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                        try
                                                        {
                                                            // Level 2 is built with code 2 and the same date,
                                                            // fee and interest values as level 1.
                                                            Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix);
                                                            if (reportIn != null)
                                                            {
                                                                // The stored record uses the same document names and
                                                                // the same PDFMail address as the other levels.
                                                                int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                                reportIn.Dispose();
                                                                MsgList _MsgInfo = new MsgList();
                                                                _MsgInfo.Type = "SUCCESS";
                                                                _MsgInfo.Text = "RYKKERPDF";
                                                                _MsgList.Add(_MsgInfo);
                                                                try
                                                                {
                                                                    if (LicenseUtils.MailService)
                                                                    {
                                                                        DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                        // For this level the queue text is "Debitor rykker
                                                                        // 2".
                                                                        if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 2");
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker2)", ex, "");
                                                                }
                                                                // The level 2 PDF history uses the DocText "Rykker 2
                                                                // sendt" and the level 2 collectors.
                                                                SqlTracking.StartTracking();
                                                                _TmpRenteRykkerHist.Rows.Clear();
                                                                DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                                DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                                _dr2["Company"] = GlobalVar.ActiveId;
                                                                _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                                _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                _dr2["ReminderCode"] = 2;
                                                                _dr2["DocText"] = "Rykker 2 sendt";
                                                                _dr2["DocType"] = 1;
                                                                _dr2["ThisInvoice"] = _AllBilagRykker2;
                                                                _dr2["ThisDebPostId"] = _AllIdRykker2;
                                                                _dr2["FeeToThis"] = _renteGebyrLet;
                                                                _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                                _dr2["c_date"] = DateTime.Now;
                                                                _dr2["InterestAmount"] = _InterestAmount;
                                                                _dr2["annex_date"] = _AnnexDate;
                                                                _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                                _TmpRenteRykkerHist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            else
                                                            {
                                                                // A null level 2 report adds one PDF error naming
                                                                // level 2 and writes no history.
                                                                _isErrorRykker = 2;
                                                                MsgList _MsgError = new MsgList();
                                                                _MsgError.Type = "ERRORRYKKER";
                                                                _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                                _MsgList.Add(_MsgError);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // Any exception in the level 2 PDF steps is turned
                                                            // into a level 2 PDF error, and processing goes on
                                                            // with the next level.
                                                            _isErrorRykker = 2;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                        {
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPRINT";
                                                            _MsgList.Add(_MsgInfo);

                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 2;
                                                            _dr2["DocText"] = "Rykker 2 printet";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker2;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker2;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 2;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                }

                                                //Rykker 3 pdf hvis der behøves
                                                if (_DoRykker3)
                                                {
                                                    if (_OKPDF)
                                                    {
                                                        // Level 3 builds its own report objects from rdd1
                                                        // with both flags off.
                                                        ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                        ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                        try
                                                        {
                                                            // Level 3 is built with code 3 and the same date,
                                                            // fee and interest values.
                                                            Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix);
                                                            if (reportIn != null)
                                                            {
                                                                int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                                reportIn.Dispose();
                                                                MsgList _MsgInfo = new MsgList();
                                                                _MsgInfo.Type = "SUCCESS";
                                                                _MsgInfo.Text = "RYKKERPDF";
                                                                _MsgList.Add(_MsgInfo);
                                                                try
                                                                {
                                                                    if (LicenseUtils.MailService)
                                                                    {
                                                                        DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                        // For this level the queue text is "Debitor rykker
                                                                        // 3".
                                                                        if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 3");
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker3)", ex, "");
                                                                }
                                                                SqlTracking.StartTracking();
                                                                _TmpRenteRykkerHist.Rows.Clear();
                                                                DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                                DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                                _dr2["Company"] = GlobalVar.ActiveId;
                                                                _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                                _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                // ReminderCode 3 with the level 3 lists identifies
                                                                // this sent letter in the history.
                                                                _dr2["ReminderCode"] = 3;
                                                                _dr2["DocText"] = "Rykker 3 sendt";
                                                                _dr2["DocType"] = 1;
                                                                _dr2["ThisInvoice"] = _AllBilagRykker3;
                                                                _dr2["ThisDebPostId"] = _AllIdRykker3;
                                                                _dr2["FeeToThis"] = _renteGebyrLet;
                                                                _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                                _dr2["c_date"] = DateTime.Now;
                                                                _dr2["InterestAmount"] = _InterestAmount;
                                                                _dr2["annex_date"] = _AnnexDate;
                                                                _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                                _TmpRenteRykkerHist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            else
                                                            {
                                                                // A null level 3 report adds one PDF error naming
                                                                // level 3 and writes no history.
                                                                _isErrorRykker = 3;
                                                                MsgList _MsgError = new MsgList();
                                                                _MsgError.Type = "ERRORRYKKER";
                                                                _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                                _MsgList.Add(_MsgError);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // Any exception in the level 3 PDF steps becomes a
                                                            // level 3 PDF error.
                                                            _isErrorRykker = 3;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                        {
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPRINT";
                                                            _MsgList.Add(_MsgInfo);

                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 3;
                                                            _dr2["DocText"] = "Rykker 3 printet";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker3;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker3;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 3;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                }

                                                //Rykker 4 pdf hvis der behøves
                                                if (_DoRykker4)
                                                {
                                                    if (_OKPDF)
                                                    {
                                                        // Level 4 builds its own report objects from rdd1
                                                        // with both flags off.
                                                        ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                        ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                        try
                                                        {
                                                            // Level 4 is built with code 4 and the same date,
                                                            // fee and interest values.
                                                            Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix);
                                                            if (reportIn != null)
                                                            {
                                                                int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                                reportIn.Dispose();
                                                                MsgList _MsgInfo = new MsgList();
                                                                _MsgInfo.Type = "SUCCESS";
                                                                _MsgInfo.Text = "RYKKERPDF";
                                                                _MsgList.Add(_MsgInfo);
                                                                try
                                                                {
                                                                    if (LicenseUtils.MailService)
                                                                    {
                                                                        DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                        // For this level the queue text is "Debitor rykker
                                                                        // 4".
                                                                        if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 4");
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker4)", ex, "");
                                                                }
                                                                SqlTracking.StartTracking();
                                                                _TmpRenteRykkerHist.Rows.Clear();
                                                                DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                                DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                                _dr2["Company"] = GlobalVar.ActiveId;
                                                                _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                                _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                                // ReminderCode 4 with the level 4 lists identifies
                                                                // this sent letter in the history.
                                                                _dr2["ReminderCode"] = 4;
                                                                _dr2["DocText"] = "Rykker 4 sendt";
                                                                _dr2["DocType"] = 1;
                                                                _dr2["ThisInvoice"] = _AllBilagRykker4;
                                                                _dr2["ThisDebPostId"] = _AllIdRykker4;
                                                                _dr2["FeeToThis"] = _renteGebyrLet;
                                                                _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                                _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                                _dr2["c_date"] = DateTime.Now;
                                                                _dr2["InterestAmount"] = _InterestAmount;
                                                                _dr2["annex_date"] = _AnnexDate;
                                                                _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                                _TmpRenteRykkerHist.AcceptChanges();
                                                                DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            else
                                                            {
                                                                // A null level 4 report adds one PDF error naming
                                                                // level 4 and writes no history.
                                                                _isErrorRykker = 4;
                                                                MsgList _MsgError = new MsgList();
                                                                _MsgError.Type = "ERRORRYKKER";
                                                                _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                                _MsgList.Add(_MsgError);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // Any exception in the level 4 PDF steps becomes a
                                                            // level 4 PDF error.
                                                            _isErrorRykker = 4;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, _InterestAmount, false, _report_suffix))
                                                        {
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPRINT";
                                                            _MsgList.Add(_MsgInfo);

                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 4;
                                                            _dr2["DocText"] = "Rykker 4 printet";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker4;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker4;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 4;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_dt1.Rows.Count == 1 && cbRykker.CheckState == CheckState.Checked &&
                                         _renteGebyrLet == 0.00m)
                                {
                                    DataTable _dtRykker = db_debitorpost_func.get_debitor_posts_rykker_by_id(0, _db.da);
                                    _dtRykker.TableName = "DebpostRykker";
                                    _dtRykker.Rows.Clear();
                                    SqlTracking.StartTracking();
                                    foreach (DataRow _dr1 in _TmpDebitorPost.Rows)
                                    {
                                        DateTime _LastReminder;
                                        DateTime.TryParse(_dr1["LastReminder"].ToString(), out _LastReminder);

                                        //Rykker
                                        if (_LastReminder.ToShortDateString() != dtp_rente_rykke_date.DateTime.ToShortDateString()) continue;
                                        DateTime _Forfaldsdato;
                                        DateTime.TryParse(_dr1["Forfaldsdato"].ToString(), out _Forfaldsdato);
                                        DateTime _Forfalddag;
                                        DateTime.TryParse(_dr1["Dato"].ToString(), out _Forfalddag);
                                        if (_Forfaldsdato == new DateTime(1, 1, 1))
                                        {
                                            _dr1["Forfaldsdato"] = _Forfalddag;
                                            _Forfaldsdato = _Forfalddag;
                                        }

                                        _DoRykker1 = false;
                                        _DoRykker2 = false;
                                        _DoRykker3 = false;
                                        _DoRykker4 = false;
                                        int _ReminderCode = 0;
                                        Int32.TryParse(_dr1["ReminderCode"].ToString(), out _ReminderCode);
                                        if (_ReminderCode == 1)
                                        {
                                            _DoRykker1 = true;
                                            if (_AllBilagRykker1 == "") _AllBilagRykker1 = _dr1["BilagsNr"].ToString();
                                            else _AllBilagRykker1 = _AllBilagRykker1 + "," + _dr1["BilagsNr"].ToString();

                                            if (_AllIdRykker1 == "") _AllIdRykker1 = _dr1["id"].ToString();
                                            else _AllIdRykker1 = _AllIdRykker1 + "|" + _dr1["id"].ToString();
                                        }
                                        else if (_ReminderCode == 2)
                                        {
                                            _DoRykker2 = true;
                                            if (_AllBilagRykker2 == "") _AllBilagRykker2 = _dr1["BilagsNr"].ToString();
                                            else _AllBilagRykker2 = _AllBilagRykker2 + "," + _dr1["BilagsNr"].ToString();

                                            if (_AllIdRykker2 == "") _AllIdRykker2 = _dr1["id"].ToString();
                                            else _AllIdRykker2 = _AllIdRykker2 + "|" + _dr1["id"].ToString();
                                        }
                                        else if (_ReminderCode == 3)
                                        {
                                            _DoRykker3 = true;
                                            if (_AllBilagRykker3 == "") _AllBilagRykker3 = _dr1["BilagsNr"].ToString();
                                            else _AllBilagRykker3 = _AllBilagRykker3 + "," + _dr1["BilagsNr"].ToString();

                                            if (_AllIdRykker3 == "") _AllIdRykker3 = _dr1["id"].ToString();
                                            else _AllIdRykker3 = _AllIdRykker3 + "|" + _dr1["id"].ToString();
                                        }
                                        else if (_ReminderCode == 4)
                                        {
                                            _DoRykker4 = true;
                                            if (_AllBilagRykker4 == "") _AllBilagRykker4 = _dr1["BilagsNr"].ToString();
                                            else _AllBilagRykker4 = _AllBilagRykker4 + "," + _dr1["BilagsNr"].ToString();

                                            if (_AllIdRykker4 == "") _AllIdRykker4 = _dr1["id"].ToString();
                                            else _AllIdRykker4 = _AllIdRykker4 + "|" + _dr1["id"].ToString();
                                        }

                                        int rowno = _TmpDebitorPost.Rows.IndexOf(_dr1);
                                        DbFunctionsAll.DoUpdateTA(_TmpDebitorPost, rowno, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                        DataRow _drip1 = _dtRykker.NewRow();
                                        _drip1["Company"] = _dr1["Company"];
                                        _drip1["Dato"] = _dr1["Dato"];
                                        _drip1["Forfaldsdato"] = _dr1["Forfaldsdato"];
                                        _drip1["BilagsNr"] = _dr1["BilagsNr"];
                                        _drip1["Tekst"] = _dr1["Tekst"];
                                        _drip1["KontoNr"] = _dr1["KontoNr"];
                                        _drip1["BelobRV"] = _dr1["BelobRV"];
                                        _drip1["MomsbelobRV"] = _dr1["MomsbelobRV"];
                                        _drip1["Valuta"] = _dr1["Valuta"];
                                        _drip1["BelobVAL"] = _dr1["BelobVAL"];
                                        _drip1["MomsbelobVAL"] = _dr1["MomsbelobVAL"];
                                        _drip1["Kurs"] = _dr1["Kurs"];
                                        _drip1["Dim"] = _dr1["Dim"];
                                        _drip1["BilagsType"] = _dr1["BilagsType"];
                                        _drip1["UdligningsID"] = _dr1["UdligningsID"];
                                        _drip1["Closed"] = _dr1["Closed"];
                                        _drip1["TransAkt"] = _dr1["TransAkt"];
                                        _drip1["doc_type"] = _dr1["doc_type"];
                                        _drip1["cdate"] = _dr1["cdate"];
                                        _drip1["MomsKode"] = _dr1["MomsKode"];
                                        _drip1["MomsPct"] = _dr1["MomsPct"];
                                        _drip1["AppUsers_id"] = _dr1["AppUsers_id"];
                                        _drip1["unique_guid"] = _dr1["unique_guid"];
                                        _drip1["UdlignetBelobRV"] = _dr1["UdlignetBelobRV"];
                                        _drip1["InterestAmount"] = _dr1["InterestAmount"];
                                        _drip1["ReminderCode"] = _dr1["ReminderCode"];
                                        _drip1["LastReminder"] = _dr1["LastReminder"];
                                        _drip1["LastInterestDate"] = _dr1["LastInterestDate"];
                                        _dtRykker.Rows.Add(_drip1);
                                        _dtRykker.AcceptChanges();
                                        DbFunctionsAll.DoInsertTA(_dtRykker, _dtRykker.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    SqlTracking.CommitTransAction();


                                    if (cbRykker.CheckState == CheckState.Checked)
                                    {
                                        string _report_suffix = "dk";
                                        ReportDetailData rdd1 = ReportDetail.GetReportDetail((int?) null, ReportType.deb_rykker.ToString(), (int?) null, (int?) null, (int?) null, _report_suffix);
                                        Boolean _PrintInvoice = false;
                                        Boolean _PDFInvoice = false;
                                        if (_interest_reminder.OutputMetodeReminder == OutputMetodeRenteRykker.OIO)
                                        {
                                            _PrintInvoice = false;
                                            _PDFInvoice = false;
                                        }
                                        else if (_interest_reminder.OutputMetodeReminder == OutputMetodeRenteRykker.Standard)
                                        {
                                            Boolean.TryParse(_dr["print_invoice"].ToString(), out _PrintInvoice);
                                            Boolean.TryParse(_dr["PDF"].ToString(), out _PDFInvoice);
                                        }

                                        if (_interest_reminder.OutputMetodeReminder == OutputMetodeRenteRykker.Forced)
                                        {
                                            _PrintInvoice = _interest_reminder.PrintReminder;
                                            _PDFInvoice = _interest_reminder.PdfReminder;
                                        }

                                        if (_PrintInvoice)
                                            GlobalVar.PrintOutputTo = PrintOutput.Printer;

                                        Boolean _OKPDF = false;
                                        if (_PDFInvoice)
                                        {
                                            MailAddress emailaddress;
                                            try
                                            {
                                                emailaddress = new MailAddress(_dr["PDFMail"].ToString());
                                                _OKPDF = true;
                                                GlobalVar.PrintOutputTo = PrintOutput.PDF;
                                            }
                                            catch
                                            {
                                                _OKPDF = false;
                                                GlobalVar.PrintOutputTo = PrintOutput.Printer;
                                            }
                                        }

                                        GlobalVar.PrintCopies = 1;

                                        ReportsSales rs = new ReportsSales(rdd1, false, _printpreview);

                                        if (GlobalVar.PrintOutputTo == PrintOutput.Printer || GlobalVar.PrintOutputTo == PrintOutput.Preview)
                                        {
                                            if (!string.IsNullOrEmpty(_interest_reminder.DefaultPrintInterest))
                                            {
                                                rdd1.RaportDefaultPrinter = _interest_reminder.DefaultPrintInterest;
                                                rdd1.printer_dialog = false;
                                            }

                                            if (_DoRykker1)
                                                if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m,false, _report_suffix))
                                                {
                                                    MsgList _MsgInfo = new MsgList();
                                                    _MsgInfo.Type = "SUCCESS";
                                                    _MsgInfo.Text = "RYKKERPRINT";
                                                    _MsgList.Add(_MsgInfo);

                                                    SqlTracking.StartTracking();
                                                    _TmpRenteRykkerHist.Rows.Clear();
                                                    DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                    DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                    _dr2["Company"] = GlobalVar.ActiveId;
                                                    _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                    _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                    _dr2["ReminderCode"] = 1;
                                                    _dr2["DocText"] = "Rykker 1 printet";
                                                    _dr2["DocType"] = 1;
                                                    _dr2["ThisInvoice"] = _AllBilagRykker1;
                                                    _dr2["ThisDebPostId"] = _AllIdRykker1;
                                                    _dr2["FeeToThis"] = _renteGebyrLet;
                                                    _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                    _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                    _dr2["c_date"] = DateTime.Now;
                                                    _dr2["InterestAmount"] = _InterestAmount;
                                                    _dr2["annex_date"] = _AnnexDate;
                                                    _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                    _TmpRenteRykkerHist.AcceptChanges();
                                                    DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    SqlTracking.CommitTransAction();
                                                }
                                                else
                                                {
                                                    _isErrorRykker = 1;
                                                    MsgList _MsgError = new MsgList();
                                                    _MsgError.Type = "ERRORRYKKER";
                                                    _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                    _MsgList.Add(_MsgError);
                                                }

                                            if (_DoRykker2)
                                                if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m,false, _report_suffix))
                                                {
                                                    MsgList _MsgInfo = new MsgList();
                                                    _MsgInfo.Type = "SUCCESS";
                                                    _MsgInfo.Text = "RYKKERPRINT";
                                                    _MsgList.Add(_MsgInfo);

                                                    SqlTracking.StartTracking();
                                                    _TmpRenteRykkerHist.Rows.Clear();
                                                    DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                    DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                    _dr2["Company"] = GlobalVar.ActiveId;
                                                    _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                    _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                    _dr2["ReminderCode"] = 2;
                                                    _dr2["DocText"] = "Rykker 2 printet";
                                                    _dr2["DocType"] = 1;
                                                    _dr2["ThisInvoice"] = _AllBilagRykker2;
                                                    _dr2["ThisDebPostId"] = _AllIdRykker2;
                                                    _dr2["FeeToThis"] = _renteGebyrLet;
                                                    _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                    _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                    _dr2["c_date"] = DateTime.Now;
                                                    _dr2["InterestAmount"] = _InterestAmount;
                                                    _dr2["annex_date"] = _AnnexDate;
                                                    _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                    _TmpRenteRykkerHist.AcceptChanges();
                                                    DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    SqlTracking.CommitTransAction();
                                                }
                                                else
                                                {
                                                    _isErrorRykker = 2;
                                                    MsgList _MsgError = new MsgList();
                                                    _MsgError.Type = "ERRORRYKKER";
                                                    _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                    _MsgList.Add(_MsgError);
                                                }

                                            if (_DoRykker3)
                                                if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m,false, _report_suffix))
                                                {
                                                    MsgList _MsgInfo = new MsgList();
                                                    _MsgInfo.Type = "SUCCESS";
                                                    _MsgInfo.Text = "RYKKERPRINT";
                                                    _MsgList.Add(_MsgInfo);

                                                    SqlTracking.StartTracking();
                                                    _TmpRenteRykkerHist.Rows.Clear();
                                                    DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                    DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                    _dr2["Company"] = GlobalVar.ActiveId;
                                                    _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                    _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                    _dr2["ReminderCode"] = 3;
                                                    _dr2["DocText"] = "Rykker 3 printet";
                                                    _dr2["DocType"] = 1;
                                                    _dr2["ThisInvoice"] = _AllBilagRykker3;
                                                    _dr2["ThisDebPostId"] = _AllIdRykker3;
                                                    _dr2["FeeToThis"] = _renteGebyrLet;
                                                    _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                    _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                    _dr2["c_date"] = DateTime.Now;
                                                    _dr2["InterestAmount"] = _InterestAmount;
                                                    _dr2["annex_date"] = _AnnexDate;
                                                    _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                    _TmpRenteRykkerHist.AcceptChanges();
                                                    DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    SqlTracking.CommitTransAction();
                                                }
                                                else
                                                {
                                                    _isErrorRykker = 3;
                                                    MsgList _MsgError = new MsgList();
                                                    _MsgError.Type = "ERRORRYKKER";
                                                    _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                    _MsgList.Add(_MsgError);
                                                }

                                            if (_DoRykker4)
                                                if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m,false, _report_suffix))
                                                {
                                                    MsgList _MsgInfo = new MsgList();
                                                    _MsgInfo.Type = "SUCCESS";
                                                    _MsgInfo.Text = "RYKKERPRINT";
                                                    _MsgList.Add(_MsgInfo);

                                                    SqlTracking.StartTracking();
                                                    _TmpRenteRykkerHist.Rows.Clear();
                                                    DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                    DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                    _dr2["Company"] = GlobalVar.ActiveId;
                                                    _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                    _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                    _dr2["ReminderCode"] = 4;
                                                    _dr2["DocText"] = "Rykker 4 printet";
                                                    _dr2["DocType"] = 1;
                                                    _dr2["ThisInvoice"] = _AllBilagRykker4;
                                                    _dr2["ThisDebPostId"] = _AllIdRykker4;
                                                    _dr2["FeeToThis"] = _renteGebyrLet;
                                                    _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                    _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                    _dr2["c_date"] = DateTime.Now;
                                                    _dr2["InterestAmount"] = _InterestAmount;
                                                    _dr2["annex_date"] = _AnnexDate;
                                                    _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                    _TmpRenteRykkerHist.AcceptChanges();
                                                    DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    SqlTracking.CommitTransAction();
                                                }
                                                else
                                                {
                                                    _isErrorRykker = 4;
                                                    MsgList _MsgError = new MsgList();
                                                    _MsgError.Type = "ERRORRYKKER";
                                                    _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                    _MsgList.Add(_MsgError);
                                                }
                                        }
                                        else if (GlobalVar.PrintOutputTo == PrintOutput.PDF)
                                        {
                                            //Rykker 1 pdf hvis der behøves 
                                            if (_DoRykker1)
                                            {
                                                if (_OKPDF)
                                                {
                                                    ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                    ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                    try
                                                    {
                                                        Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix);
                                                        if (reportIn != null)
                                                        {
                                                            int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                            reportIn.Dispose();
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPDF";
                                                            _MsgList.Add(_MsgInfo);
                                                            try
                                                            {
                                                                if (LicenseUtils.MailService)
                                                                {
                                                                    DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                    if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 1");
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker1)", ex, "");
                                                            }

                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 1;
                                                            _dr2["DocText"] = "Rykker sendt";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker1;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker1;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 1;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        _isErrorRykker = 1;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_interest_reminder.DefaultPrintInterest))
                                                    {
                                                        rdd1.RaportDefaultPrinter = _interest_reminder.DefaultPrintInterest;
                                                        rdd1.printer_dialog = false;
                                                    }

                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 1, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix))
                                                    {
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        _dr2["ReminderCode"] = 1;
                                                        _dr2["DocText"] = "Rykker 1 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker1;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker1;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        _isErrorRykker = 1;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                            }

                                            //Rykker 2 pdf hvis der behøves
                                            if (_DoRykker2)
                                            {
                                                if (_OKPDF)
                                                {
                                                    ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                    ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                    try
                                                    {
                                                        Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix);
                                                        if (reportIn != null)
                                                        {
                                                            int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                            reportIn.Dispose();
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPDF";
                                                            _MsgList.Add(_MsgInfo);
                                                            try
                                                            {
                                                                if (LicenseUtils.MailService)
                                                                {
                                                                    DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                    if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 2");
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker2)", ex, "");
                                                            }
                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 2;
                                                            _dr2["DocText"] = "Rykker 2 sendt";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker2;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker2;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 2;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        _isErrorRykker = 2;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_interest_reminder.DefaultPrintInterest))
                                                    {
                                                        rdd1.RaportDefaultPrinter = _interest_reminder.DefaultPrintInterest;
                                                        rdd1.printer_dialog = false;
                                                    }

                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 2, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix))
                                                    {
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        _dr2["ReminderCode"] = 2;
                                                        _dr2["DocText"] = "Rykker 2 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker2;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker2;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        _isErrorRykker = 2;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                            }

                                            //Rykker 3 pdf hvis der behøves
                                            if (_DoRykker3)
                                            {
                                                if (_OKPDF)
                                                {
                                                    ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                    ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                    try
                                                    {
                                                        Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix);
                                                        if (reportIn != null)
                                                        {
                                                            int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                            reportIn.Dispose();
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPDF";
                                                            _MsgList.Add(_MsgInfo);
                                                            try
                                                            {
                                                                if (LicenseUtils.MailService)
                                                                {
                                                                    DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                    if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 3");
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker3)", ex, "");
                                                            }
                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 3;
                                                            _dr2["DocText"] = "Rykker 3 sendt";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker3;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker3;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 3;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        _isErrorRykker = 3;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_interest_reminder.DefaultPrintInterest))
                                                    {
                                                        rdd1.RaportDefaultPrinter = _interest_reminder.DefaultPrintInterest;
                                                        rdd1.printer_dialog = false;
                                                    }

                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 3, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix))
                                                    {
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        _dr2["ReminderCode"] = 3;
                                                        _dr2["DocText"] = "Rykker 3 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker3;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker3;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        _isErrorRykker = 3;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                            }

                                            //Rykker 4 pdf hvis der behøves
                                            if (_DoRykker4)
                                            {
                                                if (_OKPDF)
                                                {
                                                    ReportsSales rs_interest1 = new ReportsSales(rdd1, false, false);
                                                    ReportFunctions repf = new ReportFunctions(rdd1, false, false);
                                                    try
                                                    {
                                                        Report reportIn = rs_interest1.Build_DebRykkerPDF(rdd1, _dr["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix);
                                                        if (reportIn != null)
                                                        {
                                                            int _rep_id1 = repf.ReportToDatabase(reportIn, _dr["DebitorNr"].ToString(), "DebRykker", "Rykker", 1, "pdf", _dr["PDFMail"].ToString(), 0, "");
                                                            reportIn.Dispose();
                                                            MsgList _MsgInfo = new MsgList();
                                                            _MsgInfo.Type = "SUCCESS";
                                                            _MsgInfo.Text = "RYKKERPDF";
                                                            _MsgList.Add(_MsgInfo);
                                                            try
                                                            {
                                                                if (LicenseUtils.MailService)
                                                                {
                                                                    DataTable tmp_tbl = LandaroDataFunc.get_reportfile_on_id(_rep_id1);
                                                                    if (tmp_tbl.Rows.Count > 0) mail_service_functions.Create_mail_to_queue(tmp_tbl.Rows[0], "Debitor rykker 4");
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Rentekørsel.cs buGodkend_Click (#Rykker4)", ex, "");
                                                            }
                                                            SqlTracking.StartTracking();
                                                            _TmpRenteRykkerHist.Rows.Clear();
                                                            DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                            DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                            _dr2["Company"] = GlobalVar.ActiveId;
                                                            _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                            _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                            _dr2["ReminderCode"] = 4;
                                                            _dr2["DocText"] = "Rykker 4 sendt";
                                                            _dr2["DocType"] = 1;
                                                            _dr2["ThisInvoice"] = _AllBilagRykker4;
                                                            _dr2["ThisDebPostId"] = _AllIdRykker4;
                                                            _dr2["FeeToThis"] = _renteGebyrLet;
                                                            _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                            _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                            _dr2["c_date"] = DateTime.Now;
                                                            _dr2["InterestAmount"] = _InterestAmount;
                                                            _dr2["annex_date"] = _AnnexDate;
                                                            _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                            _TmpRenteRykkerHist.AcceptChanges();
                                                            DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            SqlTracking.CommitTransAction();
                                                        }
                                                        else
                                                        {
                                                            _isErrorRykker = 4;
                                                            MsgList _MsgError = new MsgList();
                                                            _MsgError.Type = "ERRORRYKKER";
                                                            _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                            _MsgList.Add(_MsgError);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        _isErrorRykker = 4;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " PDF!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(_interest_reminder.DefaultPrintInterest))
                                                    {
                                                        rdd1.RaportDefaultPrinter = _interest_reminder.DefaultPrintInterest;
                                                        rdd1.printer_dialog = false;
                                                    }

                                                    if (rs.PrintDebRykker(rdd1, _dr["DebitorNr"].ToString(), 4, dtp_rente_rykke_date.DateTime.Date, _AnnexDate, _renteGebyrLet, 0.00m, false, _report_suffix))
                                                    {
                                                        MsgList _MsgInfo = new MsgList();
                                                        _MsgInfo.Type = "SUCCESS";
                                                        _MsgInfo.Text = "RYKKERPRINT";
                                                        _MsgList.Add(_MsgInfo);

                                                        SqlTracking.StartTracking();
                                                        _TmpRenteRykkerHist.Rows.Clear();
                                                        DataRow _dr2 = _TmpRenteRykkerHist.NewRow();
                                                        DbFunctionsAll.InitRecord(_TmpRenteRykkerHist, _dr2);
                                                        _dr2["Company"] = GlobalVar.ActiveId;
                                                        _dr2["DebitorNr"] = _dr["DebitorNr"].ToString();
                                                        _dr2["RunDate"] = dtp_rente_rykke_date.DateTime;
                                                        _dr2["ReminderCode"] = 4;
                                                        _dr2["DocText"] = "Rykker 4 printet";
                                                        _dr2["DocType"] = 1;
                                                        _dr2["ThisInvoice"] = _AllBilagRykker4;
                                                        _dr2["ThisDebPostId"] = _AllIdRykker4;
                                                        _dr2["FeeToThis"] = _renteGebyrLet;
                                                        _dr2["FeeToThisByInvoice"] = BogfBilagsNr;
                                                        _dr2["UserId"] = GlobalVar._CurrentUserId;
                                                        _dr2["c_date"] = DateTime.Now;
                                                        _dr2["InterestAmount"] = _InterestAmount;
                                                        _dr2["annex_date"] = _AnnexDate;
                                                        _TmpRenteRykkerHist.Rows.Add(_dr2);
                                                        _TmpRenteRykkerHist.AcceptChanges();
                                                        DbFunctionsAll.DoInsertTA(_TmpRenteRykkerHist, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        SqlTracking.CommitTransAction();
                                                    }
                                                    else
                                                    {
                                                        _isErrorRykker = 4;
                                                        MsgList _MsgError = new MsgList();
                                                        _MsgError.Type = "ERRORRYKKER";
                                                        _MsgError.Text = "Rykker kunne ikke dannes på debitor " + _dr["DebitorNr"].ToString() + ", Fejl rykker " + _isErrorRykker + " print!";
                                                        _MsgList.Add(_MsgError);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The counts are taken from the message texts. Both the booking code and the
                    // letter code must use exactly these strings.
                    BOOKED = _MsgList.Where(o => (o.Type == "SUCCESS" && o.Text == "Bogført")).Count();
                    // This handler never adds messages with the texts "OIO", "PDF", "PRINT" or
                    // "Bogført" itself. These counts can only come from the lists returned by
                    // bogfør_invoice.
                    OIO = _MsgList.Where(o => (o.Type == "SUCCESS" && o.Text == "OIO")).Count();
                    PDF = _MsgList.Where(o => (o.Type == "SUCCESS" && o.Text == "PDF")).Count();
                    PRINT = _MsgList.Where(o => (o.Type == "SUCCESS" && o.Text == "PRINT")).Count();
                    // The reminder counts come from the RYKKERPRINT and RYKKERPDF messages added
                    // above, one for each produced letter.
                    PRINT_RYKKER = _MsgList.Where(o => (o.Type == "SUCCESS" && o.Text == "RYKKERPRINT")).Count();
                    PDF_RYKKER = _MsgList.Where(o => (o.Type == "SUCCESS" && o.Text == "RYKKERPDF")).Count();
                    // Reminder errors are counted as distinct combinations of type, Annex_no and
                    // text, not one per message.
                    ERROR = _MsgList.Select(m => new {m.Type, m.Annex_no, m.Text})
                        .Where(o => (o.Type == "ERRORRYKKER")).Distinct().Count();

                    // The total is the sum of the documents produced. Booked invoices are shown on
                    // their own line and are not included in it.
                    string _msg = "Der er samlet behandlet/udskrevet " + (OIO +PDF +PRINT +PRINT_RYKKER +PDF_RYKKER).ToString() + " bilag." + Environment.NewLine + Environment.NewLine
                        + "RENTENOTA" + Environment.NewLine
                        + "Rente E-faktura: " + OIO + " stk." + Environment.NewLine
                        + "Rente PDF-mail: " + PDF + " stk." + Environment.NewLine
                        + "Rente Udprint: " + PRINT + " stk." + Environment.NewLine
                        + "Rente Bogført: " + BOOKED + " stk." + Environment.NewLine + Environment.NewLine

                        + "RYKKER" + Environment.NewLine
                        + "Rykker Udprint: " + PRINT_RYKKER + " stk." + Environment.NewLine
                        + "Rykker PDF-mail: " + PDF_RYKKER + " stk." + Environment.NewLine + Environment.NewLine

                        + "ERROR RENTENOTA / RYKKER" + Environment.NewLine
                        + "Rente/Rykker Ikke udførte: " + ERROR + " stk.";
                    // Only messages of type "ERROR" are written to the log file. ERRORRYKKER
                    // messages appear only in the count.
                    IEnumerable<MsgList> _msgError = _MsgList.Where(o => o.Type == "ERROR");
                    // This handler creates no messages of type ERROR itself, so this path is only
                    // taken when booking reported them. Otherwise only the summary box is shown.
                    if (_msgError.Count() != 0)
                    {
                        // The form is sent back so the message box and Notepad can appear in front
                        // of it.
                        SendToBack();
                        // TopMost is cleared so the form does not stay above the message box or
                        // Notepad.
                        TopMost = false;

                        // _fileName names the log folder. The full path built further down shows
                        // that this folder sits under log in the application path.
                        string _fileName = "Masse_invoice";
                        // The log name is the current time with its separators removed, so each
                        // run gets its own file.
                        string _logFileName = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                        // Each ERROR message adds one line to the log. For example, Annex_no 1234
                        // with LineNo 2 and text "X" gives "Bilag: 1234, Linje: 2, Fejlbesked: X".
                        string _messageToLog = "";
                        foreach (MsgList _ml in _msgError)
                        {
                            _messageToLog = _messageToLog + "Bilag: " + _ml.Annex_no;
                            // LineNo 0 is taken as having no line number, so the Linje part is
                            // left out of that entry.
                            if (_ml.LineNo != 0)
                                _messageToLog = _messageToLog + ", Linje: " + _ml.LineNo;
                            _messageToLog = _messageToLog + ", Fejlbesked: " + _ml.Text + Environment.NewLine;
                        }

                        // The log file holds the summary followed by the error lines. The object
                        // returned by create_log_file is disposed as soon as it is created, which
                        // means it must implement IDisposable.
                        using (Utilities.Log_files.create_log_file(_fileName, _logFileName, _msg + Environment.NewLine + _messageToLog))
                        {
                        }

                        // Answering Yes opens the log file. No closes the box, and the handler
                        // goes on to re-enable the form.
                        if (LandaroMessageBox.Show(_msg + Environment.NewLine + "Klik JA for at se log fil.", "Massefakturering", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            // The path is rebuilt from the same folder and file name that were
                            // passed to create_log_file.
                            string filename = GlobalCacheMenu.Instance._appPath + "log\\" + _fileName + "\\" + _logFileName + ".txt";
                            // Process.Start launches Notepad with the file path as its argument
                            // and does not wait for it to close.
                            Process.Start("notepad.exe", filename);
                        }
                    }
                    else
                    {
                        // Without ERROR messages the summary is shown in a plain OK box with its
                        // own caption.
                        LandaroMessageBox.Show(_msg, "Rente / Rykker", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form is brought back to the front and kept on top only in this path.
                        // After the log path, TopMost stays false.
                        BringToFront();
                        TopMost = true;
                    }

                    // Enabled is restored on both summary paths, once the message box has been
                    // closed.
                    Enabled = true;
                    // The form is reloaded after the run, so it shows the stamped items and their
                    // new reminder levels.
                    reset_data(true);
                }

                // The prompt is disposed whether the user confirmed or cancelled.
                _PromptInvoice.Dispose();
            }
        }
    }
}
