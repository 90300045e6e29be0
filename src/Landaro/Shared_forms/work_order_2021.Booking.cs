/*
 * Closes a work order from the toolbar. It checks for child orders and a payment term, validates
 * the header and lines, shows an OpgavePrompt filled from this form and from the temp header and
 * line tables, and then follows one of two invoice paths: time-and-material or final invoice. Both
 * paths prepare the lines the same way: unmarked rows are removed by position, assembly and
 * service assembly lines can be grouped, service lines with a zero price are removed, and
 * surcharge lines are added. SalesFunctions.create_invoice_from_module then runs inside a
 * SqlTracking transaction, and attachments, stock updates and line sorting follow the commit.
 * SaveWorkOrderContext runs before the temp tables are read, after the prompt's values are copied
 * back, and after the unlock, so the stored order matches the form at each of those points. Only
 * the final-invoice path sets the status to Afsluttet and, when the archive option is ticked,
 * moves the order to the archive and deletes its temp data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using SplashScreen;
using Landaro.Parameters;
using Infragistics.Win.UltraWinToolbars;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using OpgavePrompt = Landaro.Opgaver.OpgavePrompt;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : System.Windows.Forms.Form
    {
      /// <summary>
      /// Closes the current work order. It runs header and line validation, shows the closing
      /// prompt, and then takes one of two paths: a time-and-material invoice, which leaves the
      /// order open, or a final invoice, which can also set the status to finished and archive the
      /// order. Every failure is reported to the user or logged, and is never rethrown to the
      /// toolbar handler.
      /// </summary>
      private void ToolClick_book()
        {
            // Runs before any validation so the header totals and the temp line tables read below
            // no longer include the temporary editing line.
            RemoveTmpLine(true);
            // _validate starts true, and only the two basic checks below can set it to false.
            // Nothing sets it back to true, so a single failed check skips header validation and
            // the rest of the close, and the method ends with the collected message.
            bool _validate = true;
            // Collects the text of each failed basic check, each ending with a line break. With
            // both checks failing, the box in the final else branch shows two lines, the
            // child-order line first and the payment-term line second.
            string _validate_msg = "";

            // check for underarbejdsordrer fra curennt header - kan ikke bogføres
            var wo_lines_list = wo_HeaderList.Where(w => w.ParentId == CurrentWo_TmpHeader.Id);
            // Both checks below add to one message, so the user sees every reason at once instead
            // of fixing them one at a time.
            if (wo_lines_list.Count() > 0)
            {
                // Any entry in wo_HeaderList whose ParentId equals the current header's Id counts
                // as a child order. One child order is enough to block the close, whatever state
                // that child is in.
                _validate = false;
                _validate_msg += "Arbejdsordre med underarbejdsordre kan ikke bogføres før de underliggende arbejdsordre er afsluttet." + Environment.NewLine;
            }
            // A payment term is required because the due date is later computed from the selected
            // row's "Nr" cell. Without a selection that lookup would throw.
            if (cbBetaling.SelectedRow == null)
            {
                // Only whether cbBetaling has a selected row is checked here. The Nr cell of that
                // row is read later, for the due date shown in the prompt and again after the
                // prompt returns OK.
                _validate = false;
                _validate_msg += "Mangler en betalingsbetingelse under fakturaoplysninger." + Environment.NewLine;
            }

            // Header validation runs only after the basic checks pass. Its own message is shown
            // separately, in the else branch at the end of the method.
            if (_validate)
            {
                // val_msg is filled by validate_header through its out parameter. It is shown only
                // when that call returns false, in the else branch near the end of the method.
                string val_msg = "";
                // When validate_header returns false, nothing is saved, no prompt is shown, and
                // the method ends after one information box that lists the missing header fields
                // from val_msg.
                if (validate_header(out val_msg))
                {
                    // good first records whether the pre-booking steps ran without an exception.
                    // Further down it is reused as the outcome flag of the invoice and close
                    // steps, and is reset before each of them.
                    bool good = true;

                    // A missing exchange rate becomes 0. The rate is a price per 100 units of the
                    // base currency. With Kurs 745, an amount of 1000 becomes 1000 / (745 / 100) =
                    // 134.228…, which rounds to 134.23 on the Amount paths.
                    decimal _kurs = CurrentWo_TmpHeader.Kurs ?? 0;

                    #region Pre-booking Code

                    // Everything in this try only prepares the close. An exception here is logged,
                    // good becomes false, and the method ends before the closing prompt is built,
                    // so the user sees no box and only the log entry records the failure.
                    try
                    {
                        // Moves focus to the document tab control so any pending edit in a grid or
                        // editor is committed before the context is saved.
                        tcThisBilag.Focus();

                        // An empty status combo gets a fixed default so the cast to
                        // OpgaveStatusTypes below does not fail on null.
                        if (Cb_wo_status.Value == null)
                            Cb_wo_status.Value = 5;

                        OpgaveStatusTypes opgStatus = OpgaveStatusTypes.Igangværende;
                        // The cast overwrites the Igangværende initial value. The status value
                        // comes from the combo, not from the header.
                        opgStatus = (OpgaveStatusTypes)Cb_wo_status.Value;

                        // TryParse always writes its out argument. After the call, createdFrom is
                        // therefore the parsed number, or 0 when parsing failed, and the -1 start
                        // value only survives if the text itself is -1.
                        int createdFrom = -1;
                        // A null or non-numeric CreatedFrom leaves createdFrom at 0 after TryParse
                        // fails. Only a value above -1 is cast to WorkOrdreCreatedFrom, so 0 maps
                        // to whatever enum member has value 0.
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out createdFrom);
                        WorkOrdreCreatedFrom WoCreatedFrom = WorkOrdreCreatedFrom.None;
                        WoCreatedFrom = WorkOrdreCreatedFrom.None;
                        // A parsed value of -1 or lower keeps WoCreatedFrom at None. Zero and any
                        // positive value are cast directly, and C# allows that even when no
                        // WorkOrdreCreatedFrom member has that number.
                        if (createdFrom > -1)
                        {
                            WoCreatedFrom = (WorkOrdreCreatedFrom)createdFrom;
                        }

                        // Saves the header and lines first so the temp tables read further down
                        // match what is on screen.
                        SaveWorkOrderContext();

                        // hvis man Opretter/Åbner en Arbejdsordre og omgående afslutter. så mangler seneste timere (Timer der været startET/stoppet)
                        if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                        {
                            // The totals are recalculated only when the list has an active row and
                            // exactly one selected row. tbSubtotal and tbSubtotalRest, which
                            // decide the prompt layout below, then reflect the lines that
                            // SaveWorkOrderContext has just stored.
                            Calc_and_upd_header_total("ToolClick_book");
                        }

                    }
                    catch (Exception ex1)
                    {
                        good = false;
                        // The first part of the timestamp argument is the current time as text,
                        // with slashes and spaces turned into underscores and colons removed, so a
                        // time part of 10:15:30 becomes 101530. The location tag names this method
                        // and the pre-booking region, so the log points to this step.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), this.GetType().Name + ".cs ToolClick_book (#PreBookCode)", ex1, "");
                    }

                    #endregion Pre-booking Code

                    // good is false only when the pre-booking try failed. In that case the closing
                    // prompt is never created, and the logged exception is the only trace.
                    if (good)
                    {
                        // Line-level validation. When it fails, nothing is shown from this method
                        // and the close stops.
                        if (Validate_InvoiceLines(true, true))
                        {
                            // invOut_FakturaNr is written only through the out parameter of
                            // create_invoice_from_module. The result messages at the end test it
                            // for a value above 0 to choose between the invoice popup and a plain
                            // information box.
                            int invOut_FakturaNr = 0;
                            bool _create_header_head_text = false;
                            bool _SaveSinvoice = false;
                            // These tables are replaced by the database reads in the GetDataTables
                            // region. The new DataTable instances only make sure each variable
                            // refers to a table before those reads.
                            DataTable dt_OpgaveHvd = new DataTable();
                            DataTable dt_OpgaveLinie = new DataTable();
                            DataTable dt_OpgaveLinieToInvoice = new DataTable();
                            int OpgBilagType = 0;
                            int invOut_OrderId = 0;
                            // A document number that is not numeric makes Convert.ToInt32 throw.
                            // In that case the order id falls back to 0 and is shown as 0 in the
                            // prompt title and messages.
                            try
                            {
                                // OpgBilagType is set the same way in both branches, so only the
                                // parsing of tbBilagsNr can fail. Text such as 1234 gives an order
                                // id of 1234, while 12A4 or an empty box throws in Convert.ToInt32
                                // and gives 0 in the catch.
                                OpgBilagType = cbBilagsType.SelectedIndex;
                                invOut_OrderId = Convert.ToInt32(tbBilagsNr.Text);
                            }
                            catch
                            {
                                OpgBilagType = cbBilagsType.SelectedIndex;
                                invOut_OrderId = 0;
                            }
                            // IDOpgave2 is the temp header id used for the header and line reads,
                            // the item assembly lookup, the archive move and the temp delete.
                            // invOut_OrderId is the document number that is shown to the user and
                            // passed to invoice creation and to the service assembly lookup.
                            int IDOpgave2 = CurrentWo_TmpHeader.Id;
                            string OpgBesk = "";
                            string OpgLoes = "";
                            DataTable dtAktTyper = new DataTable();
                            DataTable dtKundeKartotek = new DataTable();

                            string _custVendNo = "";
                            string _docNo = "";
                            _custVendNo = CurrentWo_TmpHeader.FakKundeNr;
                            // _docNo is the header's BilagsNr as text. It can differ from
                            // invOut_OrderId, which is parsed from tbBilagsNr and falls back to 0
                            // when that text is not numeric.
                            _docNo = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);

                            // The closing prompt is built from the customer number and the
                            // document number as text.
                            OpgavePrompt dialog2 = new OpgavePrompt(false, 0, _custVendNo, _docNo);
                            // The prompt's document date starts at GlobalVar.WorkDate, not at this
                            // form's cbBilagsDato. The due date below is computed from the same
                            // work date, so the two prompt fields start out consistent.
                            dialog2.cbBilagsDato.Value = GlobalVar.WorkDate;

                            #region ForfaldsDato
                            try
                            {
                                // If the due-date lookup fails, the prompt keeps its default due
                                // date. The exception is swallowed.
                                dialog2.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);
                            }
                            catch { }

                            #endregion ForfaldsDato

                            dialog2.kurs_label = DisplayCurrency;

                            #region DataBinding
                            // The prompt shares the same payment list as this form and starts on
                            // the currently chosen payment term.
                            dialog2.cbBetaling.DataSource = list_payments;
                            // DisplayMember and ValueMember point to the Tekst and Nr members of
                            // the list_payments items. The prompt's Value is therefore the same
                            // payment number that cbBetaling.Value holds, and it can be copied
                            // straight back after the prompt closes.
                            dialog2.cbBetaling.DisplayMember = "Tekst";
                            dialog2.cbBetaling.ValueMember = "Nr";
                            dialog2.cbBetaling.Value = cbBetaling.Value;
                            // The description, solution and internal texts are copied into the
                            // prompt so the user can edit them there. The edited texts are written
                            // back to this form only when the prompt returns OK, and cancelling
                            // leaves the form's own texts unchanged.
                            dialog2.tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text;
                            dialog2.tbOpgLoesning.Text = tbOpgLoesning.Text;
                            dialog2.tbOpgInternTxt.Text = tbOpgInternTxt.Text;

                            #region GetDataTables
                            // All three reads use the one connection of this using block. It is
                            // disposed right after the reads and before the prompt is shown.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // Three reads on one connection: the header, all temp lines, and
                                // (with the false argument) only the lines still due for
                                // invoicing. The prompt label shows the last two counts as "x af
                                // y".
                                dt_OpgaveHvd = db_work_order_func.get_OPGHVD_TMP_by_id(IDOpgave2, conn.da);
                                // Reads every temp line of the header, invoiced or not. Its row
                                // count is the "y" of the "x af y" label, and it is also the count
                                // that the close branches test after the prompt returns OK.
                                dt_OpgaveLinie = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(IDOpgave2, conn.da);
                                // With the extra false argument, only lines still due for
                                // invoicing are read. This table is copied into the prompt, and
                                // the time-and-material path invoices from the prompt's copy of
                                // it.
                                dt_OpgaveLinieToInvoice = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(IDOpgave2, false, conn.da);
                            }
                            #endregion GetDataTables

                            #region calc totaler
                            decimal subtotal = 0.00M;
                            // The totals are parsed from the display text boxes. Unparseable text
                            // counts as 0, and that decides which of the three prompt layouts
                            // below is used.
                            decimal.TryParse(tbSubtotal.Text, out subtotal);
                            // tbSubtotalRest holds the part of the order that is not yet invoiced.
                            // A subtotal of 1,000 against a rest of 400 gives the rest label
                            // showing 400, while equal values give the full label.
                            decimal subtotalRest = 0.00M;
                            decimal.TryParse(tbSubtotalRest.Text, out subtotalRest);
                            // Both sums stay 0.00 when dt_Invoice_workorder has no rows, so an
                            // order without earlier invoices shows "Realiseret Faktura beløb: 0.00
                            // (0.00)".
                            decimal invoicedSubtotal = 0.00M;
                            decimal invoicedTotal = 0.00M;
                            // Sums what earlier invoices on this order have already billed. This
                            // is shown as the realised amount, for example two invoices of 400 and
                            // 600 show 1,000.00.
                            if (dt_Invoice_workorder.Rows.Count > 0)
                            {
                                // Compute returns DBNull when every invSubtotal is null. DBNull as
                                // text is empty, TryParse fails, and the sum keeps its 0.00.
                                decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out invoicedSubtotal);
                                // invIalt is summed the same way, and the realised label shows
                                // that total in brackets after the subtotal.
                                decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out invoicedTotal);
                            }
                            // Zero subtotal with lines present shows the totals in red and ticks
                            // the description option by default.
                            if (subtotal == 0.00M && grid_lines.Rows.Count > 0)
                            {
                                // When the remaining amount differs from the full subtotal, part
                                // has already been invoiced, so the label shows the remaining
                                // figures instead.
                                if (subtotal != subtotalRest)
                                    dialog2.lFakturaTotaler.Text = "Fakturatotaler (rest): " + tbSubtotalRest.Text + " + evt. Afgift (" + tbTotalRest.Text + ")";
                                else
                                    dialog2.lFakturaTotaler.Text = "Fakturatotaler: " + tbSubtotal.Text + " + evt. Afgift (" + tbTotal.Text + ")";

                                // Red marks a zero subtotal on an order that still has lines. The
                                // two other layouts use blue, both for an order without lines and
                                // for a normal nonzero total.
                                dialog2.lFakturaTotaler.ForeColor = Color.Red;
                                // The format "#,##0.00" adds group separators and two decimals
                                // according to the current culture, so 1234.5 shows as 1,234.50
                                // under an English culture.
                                dialog2.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + invoicedSubtotal.ToString("#,##0.00") + " (" + invoicedTotal.ToString("#,##0.00") + ")";
                                dialog2.lFakturaTotalerIsDone.ForeColor = Color.Green;

                                // The text for this invoice starts empty in every layout. Whatever
                                // the user types there is read back after OK as _invInfo and
                                // passed to invoice creation.
                                dialog2.tbOpgInfoToThisInvoiceTxt.Text = ""; dialog2.tbOpgInfoToThisInvoiceTxt.Enabled = true; dialog2.cbOverforNulFaktura.Enabled = true;

                                // The zero-invoice option starts unticked in all three layouts.
                                // After the prompt it matters only in the zero-subtotal case with
                                // one header and at least one line. Ticking it there is what lets
                                // an invoice be created for a zero amount.
                                dialog2.cbOverforNulFaktura.Checked = false;
                                // Attachments start unticked in every layout. When the user ticks
                                // the option, the documents chosen in the prompt are copied to the
                                // new invoice after its transaction commits.
                                dialog2.cbFiles.Enabled = true; dialog2.cbFiles.Checked = false;
                                // Only this red layout ticks the description option by default. A
                                // zero-value invoice therefore carries the order's description
                                // text unless the user unticks it.
                                dialog2.cbBeskrivelse.Enabled = true; dialog2.cbBeskrivelse.Checked = true;
                                // The reference option starts unticked. When ticked, the
                                // description line on the invoice starts with "Ref. Opgave:" and
                                // the order number.
                                dialog2.cbOpgaveNo.Enabled = true; dialog2.cbOpgaveNo.Checked = false;
                                // The document date, payment term and due date stay editable here,
                                // because an invoice can still be created from this zero-subtotal
                                // order.
                                dialog2.cbBilagsDato.Enabled = true; dialog2.cbBetaling.Enabled = true; dialog2.cbForfald.Enabled = true;
                                // Archiving starts ticked in all three layouts. A final invoice
                                // therefore archives the order unless the user unticks the option
                                // in the prompt.
                                dialog2.cbOpgaveAkiver.Checked = true;
                            }
                            else if (subtotal == 0.00M && grid_lines.Rows.Count == 0)
                            {
                                // With no lines and a zero subtotal, the label warns that the
                                // order will be closed without an invoice, in blue rather than
                                // red.
                                dialog2.lFakturaTotaler.Text = "Ingen linjer! Opgave afsluttes, ingen Faktura oprettes?"; dialog2.lFakturaTotaler.ForeColor = Color.Blue;
                                dialog2.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + invoicedSubtotal.ToString("#,##0.00") + " (" + invoicedTotal.ToString("#,##0.00") + ")"; dialog2.lFakturaTotalerIsDone.ForeColor = Color.Green;
                                dialog2.tbOpgInfoToThisInvoiceTxt.Text = ""; dialog2.tbOpgInfoToThisInvoiceTxt.Enabled = true; dialog2.cbOverforNulFaktura.Enabled = true;
                                dialog2.cbOverforNulFaktura.Checked = false;

                                // Unlike the red layout, the description option starts unticked
                                // here, because there are no lines to describe.
                                dialog2.cbBeskrivelse.Enabled = true; dialog2.cbBeskrivelse.Checked = false;
                                dialog2.cbFiles.Enabled = true; dialog2.cbFiles.Checked = false;
                                dialog2.cbOpgaveNo.Enabled = true; dialog2.cbOpgaveNo.Checked = false;
                                // With these three fields disabled, the values copied back after
                                // OK are the ones set before the prompt opened: the work date,
                                // this form's payment term and the computed due date.
                                dialog2.cbBilagsDato.Enabled = false; dialog2.cbBetaling.Enabled = false; dialog2.cbForfald.Enabled = false;
                                dialog2.cbOpgaveAkiver.Checked = true;
                            }
                            else if (subtotal != 0.00M)
                            {
                                // A nonzero subtotal uses the same rest-or-full label rule as the
                                // red layout, shown in blue.
                                if (subtotal != subtotalRest)
                                    dialog2.lFakturaTotaler.Text = "Fakturatotaler (rest): " + tbSubtotalRest.Text + " + evt. Afgift (" + tbTotalRest.Text + ")";
                                else
                                    dialog2.lFakturaTotaler.Text = "Fakturatotaler: " + tbSubtotal.Text + " + evt. Afgift (" + tbTotal.Text + ")";

                                dialog2.lFakturaTotaler.ForeColor = Color.Blue;
                                dialog2.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + invoicedSubtotal.ToString("#,##0.00") + " (" + invoicedTotal.ToString("#,##0.00") + ")";
                                dialog2.lFakturaTotalerIsDone.ForeColor = Color.Green;

                                dialog2.tbOpgInfoToThisInvoiceTxt.Text = ""; dialog2.tbOpgInfoToThisInvoiceTxt.Enabled = true; dialog2.cbOverforNulFaktura.Enabled = true;
                                dialog2.cbOverforNulFaktura.Checked = false;
                                dialog2.cbFiles.Enabled = true; dialog2.cbFiles.Checked = false;
                                dialog2.cbBeskrivelse.Enabled = true; dialog2.cbBeskrivelse.Checked = false;
                                dialog2.cbOpgaveNo.Enabled = true; dialog2.cbOpgaveNo.Checked = false;
                                dialog2.cbBilagsDato.Enabled = true; dialog2.cbBetaling.Enabled = true; dialog2.cbForfald.Enabled = true;
                                dialog2.cbOpgaveAkiver.Checked = true;
                            }

                            #endregion calc totaler

                            // The title shows the number parsed from tbBilagsNr, which is 0 when
                            // that text was not numeric.
                            dialog2.Text = "Opgaveafslutning " + invOut_OrderId.ToString();
                            // The prompt gets copies, so its edits and marks do not touch these
                            // tables. Its own _dtOpgLinjer copy is read back after it closes.
                            dialog2._dtOpgLinjer = dt_OpgaveLinieToInvoice.Copy();
                            // The header copy is only for the prompt's own use. After OK, this
                            // method reads the header again from the database instead of using
                            // that copy.
                            dialog2._dtOpgHvd = dt_OpgaveHvd.Copy();
                            // The project type list is passed to the prompt only when it has been
                            // loaded. Otherwise _dtOpgTypes keeps whatever value the prompt gave
                            // it itself.
                            if (list_project_types != null)
                                dialog2._dtOpgTypes = ListConverter.ListConverter_ToDataTable(list_project_types);
                            // For example, three lines still due out of five temp lines gives
                            // "Linjer til faktura: 3 af 5".
                            dialog2.lCountRowsToInvoice.Text = "Linjer til faktura: " + dt_OpgaveLinieToInvoice.Rows.Count.ToString() + " af " + dt_OpgaveLinie.Rows.Count.ToString();
                            #endregion DataBinding
                            // ShowDialog blocks until the prompt closes. Any result other than OK
                            // skips the whole close and only disposes the prompt, so nothing is
                            // saved or invoiced.
                            DialogResult dialogResult = dialog2.ShowDialog();

                            #region Afslutning Dialog Svaret
                            if (dialogResult == DialogResult.OK)
                            {
                                // This answer is always Yes, so the following block always runs
                                // when the prompt returns OK.
                                DialogResult dialogResultYNInv = DialogResult.Yes;
                                if (dialogResultYNInv == DialogResult.Yes)
                                {
                                    // The wait cursor is set back to Default at the end of this
                                    // block, whichever branch runs.
                                    Cursor.Current = Cursors.WaitCursor;
                                    // The wait form is created here and closed at the end of
                                    // whichever branch runs below.
                                    _runWaitForm = new CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                    // settext1 is called again with a new text when invoice
                                    // creation starts, so the wait form shows the step in
                                    // progress.
                                    _runWaitForm.settext1("Afslutter Arbejdsordre.", 200);
                                    //copy
                                    cbBilagsDato.Value = dialog2.cbBilagsDato.Value;
                                    // The due-date line below reads cbBetaling.SelectedRow after
                                    // this assignment, so it uses the payment term that was chosen
                                    // in the prompt.
                                    cbBetaling.Value = dialog2.cbBetaling.Value;
                                    tbOpgBeskrivelse.Text = dialog2.tbOpgBeskrivelse.Text;
                                    // With this setting on, the description gets two trailing line
                                    // breaks after trimming, so later appended text starts after a
                                    // blank line.
                                    if(workorder_settings.wo_booked_LineBreak_DescriptionLine)
                                        tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text.Trim() + Environment.NewLine + Environment.NewLine;
                                    tbOpgLoesning.Text = dialog2.tbOpgLoesning.Text;
                                    tbOpgInternTxt.Text = dialog2.tbOpgInternTxt.Text;
                                    // The due date is recomputed from the document date the user
                                    // chose in the prompt. It does not keep the prompt's own
                                    // due-date field.
                                    cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text)); ;
                                    // The delivery date is set to the same value as the document
                                    // date chosen in the prompt.
                                    cbLevDato.Value = cbBilagsDato.Value;
                                    // Saves the prompt's choices before the header is read again,
                                    // so the invoice is built from the edited header.
                                    SaveWorkOrderContext();

                                    // sker grundet Prompten
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        // Reads the header again because the save above changed it
                                        // from the prompt values.
                                        dt_OpgaveHvd = db_work_order_func.get_OPGHVD_TMP_by_id(IDOpgave2, conn.da);
                                    }

                                    // These three prompt choices are read after the save. They
                                    // decide the description line, its reference text and the
                                    // archiving in the branches below.
                                    bool _createLineDescriptionFromHeader = dialog2.cbBeskrivelse.Checked;
                                    bool _create_Ref_Header_EndUp = dialog2.cbOpgaveNo.Checked;
                                    // _opgaveAfsluttes is acted on only in the final-invoice path.
                                    // The time-and-material path never archives.
                                    bool _opgaveAfsluttes = dialog2.cbOpgaveAkiver.Checked;

                                    int intTmp = 0;
                                    // A null or unparseable invoice type becomes 0 and is then
                                    // cast to WorkOrderInvoiceType. The none check below deals
                                    // with that case.
                                    int.TryParse(((object)dialog2.cbInvoiceType.Value).ToString(), out intTmp);
                                    // _ProjectInvoiceType is not declared in this method, so it is
                                    // a member of the form, and the chosen invoice type stays set
                                    // after this method returns.
                                    _ProjectInvoiceType = (WorkOrderInvoiceType)intTmp;

                                    // createInvoice changes the outcome only when the
                                    // zero-subtotal test below holds. In every other case it stays
                                    // true.
                                    bool createInvoice = true;

                                    // Only a zero-subtotal order with one header and at least one
                                    // line lets the user skip creating an invoice with the
                                    // zero-invoice option. Every other case creates an invoice.
                                    if (subtotal == decimal.Zero && dt_OpgaveHvd.Rows.Count == 1 && dt_OpgaveLinie.Rows.Count > 0)
                                        createInvoice = dialog2.cbOverforNulFaktura.Checked;
                                    else
                                        createInvoice = true;

                                    // _invInfo is passed to create_invoice_from_module as the
                                    // extra text for this invoice. It is empty unless the user
                                    // typed something in the prompt.
                                    string _invInfo = dialog2.tbOpgInfoToThisInvoiceTxt.Text;

                                    // good is reset here. From this point each branch must set it
                                    // explicitly for the order to be closed.
                                    good = false;
                                    // _tmp_open decides whether either invoice path runs at all.
                                    // When it is false, only the wait form is closed and the order
                                    // stays open.
                                    bool _tmp_open = false;
                                    // If no invoice type was chosen, the user is asked. Yes
                                    // continues as a final invoice. No ends the action, and
                                    // _tmp_open stays false.
                                    if (_ProjectInvoiceType == WorkOrderInvoiceType.none)
                                    {
                                        // The question box gives the title first and then the
                                        // text, with its lines separated by \n.
                                        if (MessageBoxLandaro.Show("Fakturatype!", "Faktura type ikke valgt!\n\nVil du fortsætte?\nVed JA, sættes fakturatype til [Slutfaktura]\nVed NEJ, afbrydes denne handling!",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            _tmp_open = true;
                                            _ProjectInvoiceType = WorkOrderInvoiceType.EndInvoice;
                                        }
                                        else
                                        {
                                            _tmp_open = false;
                                        }
                                    }
                                    else
                                    {
                                        _tmp_open = true;
                                    }
                                    // newWOProjectInvoiceId is passed to MoveBatchSerieNoLocation
                                    // and to the sort calls. It is 0 unless
                                    // create_invoice_from_module sets it through its out
                                    // parameter.
                                    int newWOProjectInvoiceId = 0;
                                    if (_tmp_open)
                                    {
                                        // linesToInvoice stays empty unless the lines mode or the
                                        // marked-lines mode fills it. Only in those modes does
                                        // this path mark lines as invoiced and update stock from
                                        // them.
                                        DataTable linesToInvoice = new DataTable();
                                        // Time-and-material invoice path. After a successful
                                        // invoice the order is unlocked and refreshed, but its
                                        // status is not set to finished here.
                                        if (_ProjectInvoiceType == WorkOrderInvoiceType.TimeMaterialeInvoice)
                                        {
                                            int I_cbInvoiceAmountType = 0;
                                            // A null amount-type or line-item-type value parses as
                                            // 0 and becomes the enum's 0 member, which matches
                                            // none of the handled cases.
                                            int.TryParse(((object)dialog2.cbInvoiceAmountType.Value).ToString(), out I_cbInvoiceAmountType);
                                            WorkOrderInvoiceAmountType _cbInvoiceAmountType = WorkOrderInvoiceAmountType.None;
                                            _cbInvoiceAmountType = (WorkOrderInvoiceAmountType)I_cbInvoiceAmountType;

                                            int I_cbLineItemType = 0;
                                            // The line item type decides below whether the Amount
                                            // line's text is read from the finance table or the
                                            // item table, and whether its LineType is 1 or 2.
                                            int.TryParse(((object)dialog2.cbLineItemType.Value).ToString(), out I_cbLineItemType);
                                            WorkOrderInvoiceLineType _cbLineItemType = WorkOrderInvoiceLineType.None;
                                            _cbLineItemType = (WorkOrderInvoiceLineType)I_cbLineItemType;

                                            decimal _AmountSolut = 0.00M;
                                            // Only the Amount case reads a value here. The Amount
                                            // branch further down parses the same field again, so
                                            // this switch has no effect on the result.
                                            switch (_cbInvoiceAmountType)
                                            {
                                                case WorkOrderInvoiceAmountType.AllTimeAndExtLinesAndHeard:
                                                    break;

                                                case WorkOrderInvoiceAmountType.LinesMarked:
                                                    break;

                                                case WorkOrderInvoiceAmountType.Amount:
                                                    _AmountSolut = 0.00M;
                                                    decimal.TryParse(((object)dialog2.tbAmountTastInvoice.Value).ToString(), out _AmountSolut);
                                                    break;

                                                case WorkOrderInvoiceAmountType.Deposit:
                                                    break;
                                            }

                                            // good is cleared again, so that only a branch below
                                            // that succeeds can close the order.
                                            good = false;

                                            // Requires exactly one header row and at least one
                                            // temp line, and the invoice not skipped in the
                                            // prompt. The else-if chain below covers the other
                                            // combinations.
                                            if ((dt_OpgaveHvd.Rows.Count == 1 && dt_OpgaveLinie.Rows.Count > 0) && createInvoice)
                                            {
                                                // The wait form text changes before the invoice work
                                                // starts, so a user watching it sees that creation
                                                // is in progress.
                                                _runWaitForm.settext1("Opretter Arbejdsordre faktura.", 200);
                                                // _pos records the step reached. The catch shows it
                                                // in the error title, so a failure report points to
                                                // the stage.
                                                int _pos = 0;
                                                // _tracking is true only between StartTracking and a
                                                // commit or rollback. The catch therefore rolls back
                                                // only a transaction that is still open.
                                                bool _tracking = false;
                                                try
                                                {
                                                    decimal invOut_Discount_pct = 0.0M;
                                                    // The order's overall discount percentage goes to
                                                    // invoice creation as a whole-invoice discount. An
                                                    // empty value gives 0.
                                                    decimal.TryParse(dt_OpgaveHvd.Rows[0]["BundRabatPct"].ToString(), out invOut_Discount_pct);
                                                    // Holds the extra invoice lines that do not come
                                                    // from work-order lines: the header description
                                                    // line, or the single Amount line.
                                                    DataTable dtInvoiceLinewoLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                    // Clear empties any rows in the table from
                                                    // CreateFakturaLineDataTable but keeps its columns,
                                                    // so only rows added below go to invoice creation.
                                                    dtInvoiceLinewoLines.Clear();
                                                    // _pos 1 means the extra-line table is ready. An
                                                    // exception while the description line is built is
                                                    // reported with 1.
                                                    _pos = 1;
                                                    // The description line is added only when the header
                                                    // has a description. It has quantity 1 and every
                                                    // price 0, so it carries text and never changes the
                                                    // totals.
                                                    if (_createLineDescriptionFromHeader)
                                                    {
                                                        // The row is created before the description check,
                                                        // but it is added to the table only when the
                                                        // description is not empty, so an empty description
                                                        // adds no invoice line.
                                                        DataRow newRow_Dtfav_fakturalin2 = dtInvoiceLinewoLines.NewRow();
                                                        newRow_Dtfav_fakturalin2["VareNr"] = "";
                                                        newRow_Dtfav_fakturalin2["LineType"] = 0;  //ordrelinjer

                                                        // OpgBeskrivelse comes from the header read after
                                                        // the save, so it holds the text as edited in the
                                                        // prompt, including any trailing line breaks from
                                                        // the description setting.
                                                        if (dt_OpgaveHvd.Rows[0]["OpgBeskrivelse"].ToString() != "")
                                                        {
                                                            // With the reference option ticked, the order number
                                                            // goes on the first text row, for example "Ref.
                                                            // Opgave: 1234" followed by the description.
                                                            if (_create_Ref_Header_EndUp)
                                                                newRow_Dtfav_fakturalin2["Tekst"] = "Ref. Opgave: " + invOut_OrderId + Environment.NewLine + dt_OpgaveHvd.Rows[0]["OpgBeskrivelse"];
                                                            else if (_create_Ref_Header_EndUp == false)
                                                                newRow_Dtfav_fakturalin2["Tekst"] = dt_OpgaveHvd.Rows[0]["OpgBeskrivelse"];

                                                            // Quantity 1 with Pris and PrisRV both 0 gives a
                                                            // line whose totals are 0.
                                                            newRow_Dtfav_fakturalin2["Antal"] = 1;
                                                            newRow_Dtfav_fakturalin2["Pris"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["PrisRV"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["RabatPct"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["avance"] = 0.00M;

                                                            newRow_Dtfav_fakturalin2["list_price"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["note"] = "";
                                                            // came_from "AO" and time_entry_id 0 are the same
                                                            // values that the Amount line below uses.
                                                            newRow_Dtfav_fakturalin2["came_from"] = "AO";
                                                            newRow_Dtfav_fakturalin2["time_entry_id"] = 0;
                                                            dtInvoiceLinewoLines.Rows.Add(newRow_Dtfav_fakturalin2); dtInvoiceLinewoLines.AcceptChanges();
                                                        }
                                                    }

                                                    _pos = 2;
                                                    // runTimeQuantities stays false unless one of the
                                                    // amount-type branches below sets it. While it is
                                                    // false, the zero-price removal, the surcharges and
                                                    // invoice creation all stay off, and good ends up
                                                    // false.
                                                    bool runTimeQuantities = false;

                                                    // AllTimeAndExtLinesAndHeard and LinesMarked share
                                                    // this branch. LinesMarked only adds the removal of
                                                    // the rows the user did not mark.
                                                    if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.AllTimeAndExtLinesAndHeard ||
                                                        _cbInvoiceAmountType == WorkOrderInvoiceAmountType.LinesMarked)
                                                    {
                                                        // _pos 3 covers the marked-line filter and the item
                                                        // assembly merge. An exception in either is reported
                                                        // with 3.
                                                        _pos = 3;
                                                        // Starts from the prompt's copy of the lines to
                                                        // invoice, which replaces the full temp line table
                                                        // read earlier.
                                                        dt_OpgaveLinie = dialog2._dtOpgLinjer.Copy();
                                                        #region check selected lines to invoices

                                                        // The marked table is matched to the lines by row
                                                        // position only. Row n of _dtOpgLinjerMarked decides
                                                        // whether row n of dt_OpgaveLinie is removed, so
                                                        // both tables must be in the same order and have the
                                                        // same row count.
                                                        if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.LinesMarked)
                                                        {
                                                            DataTable dtInvoiceLinesSelected = new DataTable();
                                                            // The prompt keeps its own marked table. Copying it
                                                            // means the loop below reads a fixed set of rows,
                                                            // whatever the prompt does later.
                                                            dtInvoiceLinesSelected = dialog2._dtOpgLinjerMarked.Copy();

                                                            // The counter starts at -1 and is raised before each
                                                            // use, so the first marked row is index 0 and lines
                                                            // up with the first line.
                                                            int _counterDataRow = -1;
                                                            foreach (DataRow drSelected in dtInvoiceLinesSelected.Rows)
                                                            {
                                                                _counterDataRow++;
                                                                bool is_selected_check = false;
                                                                // is_selected is parsed from its text, and
                                                                // bool.TryParse accepts only true or false in any
                                                                // case. An empty or null value therefore counts as
                                                                // not selected, and its line is deleted.
                                                                bool.TryParse(drSelected["is_selected"].ToString(), out is_selected_check);
                                                                if (!is_selected_check)
                                                                {
                                                                    // Delete only marks the row while the loop runs. The
                                                                    // index stays valid because AcceptChanges, which
                                                                    // actually removes the rows, runs after the loop.
                                                                    dt_OpgaveLinie.Rows[_counterDataRow].Delete();
                                                                }
                                                            }
                                                            // For example, marking rows 0 and 2 of four lines
                                                            // leaves two rows after AcceptChanges, and they are
                                                            // renumbered 0 and 1.
                                                            dt_OpgaveLinie.AcceptChanges();
                                                        }
                                                        #endregion check selected lines to invoices
                                                        // Snapshot taken before the assembly merge below.
                                                        // These are the original lines that are later marked
                                                        // as invoiced and used for the stock update, even
                                                        // when the invoice itself gets merged lines.
                                                        linesToInvoice = dt_OpgaveLinie.Copy();

                                                        // Assembly merge. The result table starts empty, so
                                                        // only lines that match a row returned by
                                                        // Task_assembly_lines go on to the invoice. Lines
                                                        // with no match are left out.
                                                        if (dialog2.cb_assembly_lines.Checked)
                                                        {
                                                            // The returned rows give the VareNr, Betegnelse,
                                                            // PrisRV, RabatPct, Lokation, Dim and EkspNr matched
                                                            // against the lines below. They also give the
                                                            // prices, VAT data and markup bases that the merged
                                                            // lines take over.
                                                            DataTable dtMaterialeAssTotal = DBOpgavebilagFunc.Task_assembly_lines(0, IDOpgave2);
                                                            // With no assembly rows, the merge is skipped
                                                            // entirely and dt_OpgaveLinie keeps every line
                                                            // unchanged.
                                                            if (dtMaterialeAssTotal.Rows.Count > 0)
                                                            {
                                                                // Clone copies only the columns. dtTmp2 starts empty
                                                                // with the same schema, so the ItemArray adds below
                                                                // fit its columns.
                                                                DataTable dtTmp2 = dt_OpgaveLinie.Clone();
                                                                foreach (DataRow dr1 in dtMaterialeAssTotal.Rows)
                                                                {
                                                                    // Assembly rows with no sales price are skipped, and
                                                                    // the lines belonging to them are not carried over.
                                                                    if (dr1["PrisRV"] != DBNull.Value)
                                                                    {
                                                                        // A new view on dt_OpgaveLinie is made for each
                                                                        // assembly row. Each filter sees every line, so a
                                                                        // line can be picked up by more than one assembly
                                                                        // row.
                                                                        DataView dv11 = new DataView(dt_OpgaveLinie);
                                                                        // Lines are grouped on item number, text, sales
                                                                        // price, discount and EkspNr. Single quotes are
                                                                        // doubled only in the text, because that is the
                                                                        // field that goes into the filter between quotes.
                                                                        string testFilter = "(VareNr = '" + dr1["VareNr"] + "') AND (Betegnelse = '" + dr1["Betegnelse"].ToString().Replace("'", "''") + "') AND (PrisRV = '" + dr1["PrisRV"] + "') AND (RabatPct = '" + dr1["RabatPct"] + "') ";
                                                                        // With the multi-store module, an empty location
                                                                        // also matches lines whose location is null, so
                                                                        // blank and missing count as the same location.
                                                                        if (LicenseUtils.ModMultiStore)
                                                                            testFilter += "AND " + (string.IsNullOrEmpty(Convert.ToString(dr1["Lokation"])) ? "(Lokation = '" + dr1["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + dr1["Lokation"] + "') ");
                                                                        // The dimension is matched the same way, and only
                                                                        // when the dimension module is licensed.
                                                                        if (LicenseUtils.ModDim)
                                                                            testFilter += "AND " + (string.IsNullOrEmpty(Convert.ToString(dr1["Dim"])) ? "(Dim = '" + dr1["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + dr1["Dim"] + "') ");
                                                                        // EkspNr is always part of the match, so lines with
                                                                        // the same item but a different EkspNr stay in
                                                                        // separate groups.
                                                                        testFilter += "AND (EkspNr = '" + dr1["EkspNr"] + "')";
                                                                        dv11.RowFilter = testFilter;

                                                                        // ToTable copies the matching rows. The changes to
                                                                        // Antal and prices below touch only this copy and
                                                                        // never change dt_OpgaveLinie.
                                                                        DataTable dt1 = dv11.ToTable();
                                                                        decimal total11 = 0.0M;
                                                                        foreach (DataRow dr in dt1.Rows)
                                                                        {
                                                                            decimal qa = 0.0M;
                                                                            // localFilter is assigned but never read.
                                                                            string localFilter = dr["Antal"].ToString();
                                                                            // A quantity that does not parse counts as 0 in the
                                                                            // group sum.
                                                                            decimal.TryParse(dr["Antal"].ToString(), out qa);
                                                                            total11 += qa;
                                                                        }
                                                                        // A group whose quantities add up to zero adds no
                                                                        // line. For example, +2 and -2 cancel out and the
                                                                        // group is dropped from the invoice.
                                                                        if (total11 != 0.0M)
                                                                        {
                                                                            bool _firstuse = true;
                                                                            foreach (DataRow dr in dt1.Rows)
                                                                            {
                                                                                // Only the first row of the group is kept, holding
                                                                                // the group total. Lines of 2, 3 and 5 become one
                                                                                // line with Antal 10.
                                                                                if (_firstuse == true)
                                                                                {
                                                                                    dr["Antal"] = total11;
                                                                                    decimal _cost_price = 0.00M; decimal.TryParse(dr1["VareKøbsPris"].ToString(), out _cost_price);
                                                                                    // Cost price and list price come from the assembly
                                                                                    // row, not the work-order line, so the merged line
                                                                                    // carries the assembly's prices.
                                                                                    dr["VareKøbsPris"] = _cost_price;
                                                                                    decimal _list_price = 0.00M; decimal.TryParse(dr1["list_price"].ToString(), out _list_price);
                                                                                    dr["list_price"] = _list_price;
                                                                                    // PrisRV1 and Pris1 are the assembly row's two sale
                                                                                    // prices. PrisRV1 feeds IaltRV and Pris1 feeds Ialt
                                                                                    // in the two calculate_line_total calls below.
                                                                                    decimal PrisRV1 = 0.00M; decimal.TryParse(dr1["PrisRV"].ToString(), out PrisRV1);
                                                                                    decimal Pris1 = 0.00M; decimal.TryParse(dr1["Pris"].ToString(), out Pris1);
                                                                                    // The discount, VAT code and VAT percentage all come
                                                                                    // from the assembly row, so the merged line is
                                                                                    // priced as the assembly and not as its first
                                                                                    // work-order line.
                                                                                    decimal pctDiscount1 = 0.00M; decimal.TryParse(dr1["RabatPct"].ToString(), out pctDiscount1);
                                                                                    int SalesVareMomsKode1 = 0; int.TryParse(dr1["VareMomsKode"].ToString(), out SalesVareMomsKode1);
                                                                                    decimal pctMoms1 = 0.00M; decimal.TryParse(dr1["MomsPct"].ToString(), out pctMoms1);
                                                                                    decimal MomsBeloeb1 = 0.00M; decimal.TryParse(dr1["Moms"].ToString(), out MomsBeloeb1);
                                                                                    decimal IaltRV = 0.00M; decimal.TryParse(dr1["IaltRV"].ToString(), out IaltRV);

                                                                                    // calculate_line_total fills the VAT amount through
                                                                                    // ref. The second call overwrites it, so Moms is the
                                                                                    // VAT of the Ialt line and not of IaltRV.
                                                                                    dr["IaltRV"] = calculate_line_total(total11, PrisRV1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                    dr["Ialt"] = calculate_line_total(total11, Pris1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                    dr["Moms"] = MomsBeloeb1;

                                                                                    // avance
                                                                                    decimal _avance_calc = 0.00M;
                                                                                    // The markup is based on cost price or list price
                                                                                    // depending on the sales setting. Any other setting
                                                                                    // value leaves the base at 0, and the markup is then
                                                                                    // 0.
                                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                                        _avance_calc = _cost_price;
                                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                                        _avance_calc = _list_price;
                                                                                    // For example, PrisRV 150 against a base of 100
                                                                                    // gives ((150 / 100) - 1) * 100 = 50 percent. A zero
                                                                                    // base skips the division, and the markup is then 0.
                                                                                    if (_avance_calc != 0.00M)
                                                                                        dr["avance"] = (((PrisRV1 / _avance_calc) - 1.00M) * 100.00M);
                                                                                    else dr["avance"] = 0;
                                                                                    // ItemArray copies the values into a new row,
                                                                                    // because a row cannot be added to a second table.
                                                                                    dtTmp2.Rows.Add(dr.ItemArray);
                                                                                    // Once _firstuse is cleared, the other rows of the
                                                                                    // group are still looped over but never added, so
                                                                                    // they do not reach the invoice.
                                                                                    _firstuse = false;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // From here on, dt_OpgaveLinie holds only the merged
                                                                // lines.
                                                                dt_OpgaveLinie = dtTmp2;
                                                            }
                                                        }

                                                        // Lines and time go through the zero-price removal
                                                        // and surcharge steps, and then into invoice
                                                        // creation.
                                                        runTimeQuantities = true;

                                                        // _pos 4 marks the end of this branch, and step 9 is
                                                        // set right after the branches.
                                                        _pos = 4;
                                                    }
                                                    else if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.Amount)
                                                    {
                                                        // _pos 5 covers reading the amount, choosing the
                                                        // text and building the single line, including the
                                                        // division by the exchange rate.
                                                        _pos = 5;
                                                        // The amount box is parsed from its text. An empty
                                                        // or non-numeric value gives 0, which then fails the
                                                        // check below.
                                                        decimal.TryParse(((object)dialog2.tbAmountTastInvoice.Value).ToString(), out _AmountSolut);
                                                        // The shown text of the chosen line item becomes the
                                                        // VareNr of the amount line, and an empty text stops
                                                        // the Amount invoice.
                                                        string _res = ((object)dialog2.cbLineItem.Text).ToString();
                                                        // A fixed amount needs an amount above 0 and a
                                                        // chosen item. Otherwise runTimeQuantities stays
                                                        // false, no invoice is created, and good stays
                                                        // false.
                                                        if (_AmountSolut > 0.00M && _res != "")
                                                        {
                                                            // All work-order lines are cleared. The invoice gets
                                                            // only the single amount line built below.
                                                            dt_OpgaveLinie.Clear();

                                                            // tbVareText is optional. Any typed text is used as
                                                            // it stands, and only an empty box falls back to the
                                                            // chosen item's name.
                                                            string _txtVare = ((object)dialog2.tbVareText.Text).ToString();
                                                            // With no typed text, the name of the chosen item is
                                                            // used. SelectedIndex is taken as a row index into
                                                            // the prompt's finance table or item table, so those
                                                            // tables must be in the same order as the combo
                                                            // list.
                                                            if (_txtVare == "")
                                                            {
                                                                if (_cbLineItemType == WorkOrderInvoiceLineType.FinancialItem)
                                                                {
                                                                    _txtVare = dialog2._dtFinans.Rows[dialog2.cbLineItem.SelectedIndex]["Beskrivelse"].ToString();
                                                                }
                                                                else if (_cbLineItemType == WorkOrderInvoiceLineType.Product)
                                                                {
                                                                    _txtVare = dialog2._dtVare.Rows[dialog2.cbLineItem.SelectedIndex]["Navn"].ToString();
                                                                }
                                                            }

                                                            // The entered amount is in the invoice currency, and
                                                            // PrisRV is converted to the base currency using the
                                                            // per-100 rate. A rate of 0 makes this divide by
                                                            // zero, which is caught and reported with step 5.
                                                            decimal _PrisRV1 = Math.Round(_AmountSolut / (_kurs / 100M), 2, MidpointRounding.AwayFromZero);

                                                            DataRow newRow_Dtfav_fakturalin2 = dtInvoiceLinewoLines.NewRow();
                                                            newRow_Dtfav_fakturalin2["VareNr"] = _res; //list item no
                                                            // 1 marks an item line. Any other line-item type is
                                                            // written as 2.
                                                            newRow_Dtfav_fakturalin2["LineType"] = (_cbLineItemType == WorkOrderInvoiceLineType.Product ? 1 : 2);
                                                            newRow_Dtfav_fakturalin2["Tekst"] = _txtVare;
                                                            // The line has quantity 1 and no discount, so its
                                                            // value is exactly the entered amount.
                                                            newRow_Dtfav_fakturalin2["Antal"] = 1.00M;
                                                            newRow_Dtfav_fakturalin2["Pris"] = _AmountSolut;
                                                            newRow_Dtfav_fakturalin2["PrisRV"] = _PrisRV1;
                                                            newRow_Dtfav_fakturalin2["RabatPct"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["avance"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["list_price"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["note"] = "";
                                                            newRow_Dtfav_fakturalin2["came_from"] = "AO";
                                                            newRow_Dtfav_fakturalin2["time_entry_id"] = 0;
                                                            dtInvoiceLinewoLines.Rows.Add(newRow_Dtfav_fakturalin2); dtInvoiceLinewoLines.AcceptChanges();

                                                            // Only a valid amount switches on the invoice step.
                                                            // The zero-price removal and the surcharges then run
                                                            // on the emptied line table.
                                                            runTimeQuantities = true;
                                                        }
                                                        else runTimeQuantities = false;

                                                        // _pos 6 is set whether or not the amount was valid.
                                                        _pos = 6;
                                                    }
                                                    else if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.Deposit)
                                                    {
                                                        _pos = 7;
                                                        runTimeQuantities = true;
                                                        // A deposit clears all lines. The invoice is created
                                                        // with only the extra lines, and with the
                                                        // description line if it was added.
                                                        good = true;
                                                        dt_OpgaveLinie.Clear();
                                                        _pos = 8;
                                                    }

                                                    // _pos 9 covers the service assembly merge that
                                                    // follows.
                                                    _pos = 9;

                                                    // Merge of service assembly lines. It looks these up
                                                    // by the document number, not by the header id used
                                                    // for item assemblies.
                                                    if (dialog2.cb_assembly_service_lines.Checked)
                                                    {
                                                        DataTable dtMaterialeAssTotal = DBOpgavebilagFunc.Task_assembly_service_lines(0, invOut_OrderId);
                                                        if (dtMaterialeAssTotal.Rows.Count > 0)
                                                        {
                                                            // Starts from a full copy. Existing service lines
                                                            // (VareType "1") are removed, and grouped service
                                                            // lines are added back below.
                                                            DataTable dtTmp2 = dt_OpgaveLinie.Copy();

                                                            // Runs backwards so Delete and the indexes stay
                                                            // consistent. The rows are removed by AcceptChanges
                                                            // after the loop.
                                                            for (int i = dtTmp2.Rows.Count - 1; i >= 0; i--)
                                                            {
                                                                DataRow dr = dtTmp2.Rows[i];
                                                                if (dr["VareType"].ToString() == "1")
                                                                    dr.Delete();
                                                            }
                                                            // After AcceptChanges, dtTmp2 holds only the
                                                            // non-service lines. The grouped service lines are
                                                            // added after them, so on the invoice table every
                                                            // service line comes after the other lines.
                                                            dtTmp2.AcceptChanges();
                                                            // Each service assembly row adds at most one line to
                                                            // dtTmp2.
                                                            foreach (DataRow dr1 in dtMaterialeAssTotal.Rows)
                                                            {
                                                                if (dr1["PrisRV"] != DBNull.Value)
                                                                {
                                                                    // The view reads dt_OpgaveLinie, which still has its
                                                                    // service lines, because they were removed only from
                                                                    // the copy.
                                                                    DataView dv11 = new DataView(dt_OpgaveLinie);
                                                                    // Groups service lines (VareType "1") on sales
                                                                    // price, discount and dimension. Other lines are
                                                                    // already kept in dtTmp2.
                                                                    dv11.RowFilter = "(PrisRV = '" + dr1["PrisRV"] + "') AND (RabatPct = '" + dr1["RabatPct"] + "') AND (Dim = '" + dr1["Dim"] + "') AND (VareType = '1') ";
                                                                    DataTable dt1 = dv11.ToTable();
                                                                    decimal total11 = 0.0M;

                                                                    foreach (DataRow dr in dt1.Rows)
                                                                    {
                                                                        decimal qa = 0.0M;
                                                                        string localFilter = dr["Antal"].ToString();
                                                                        decimal.TryParse(dr["Antal"].ToString(), out qa);
                                                                        total11 += qa;
                                                                    }
                                                                    // A group whose quantities add up to 0 adds no
                                                                    // service line, the same as in the item merge.
                                                                    if (total11 != 0.0M)
                                                                    {
                                                                        bool _firstuse = true;
                                                                        foreach (DataRow dr in dt1.Rows)
                                                                        {
                                                                            if (_firstuse == true)
                                                                            {
                                                                                int count = 0;
                                                                                // count comes from the service assembly row. A
                                                                                // missing or non-numeric value gives 0, so the first
                                                                                // matching line is then copied unchanged.
                                                                                int.TryParse(dr1["count"].ToString(), out count);
                                                                                // Only groups built from more than one assembly
                                                                                // entry become one service line, using the service
                                                                                // item from the settings and the text typed in the
                                                                                // prompt. Otherwise the first matching line is
                                                                                // copied as it is.
                                                                                if (count > 1)
                                                                                {
                                                                                    dr["LinieType"] = "1";
                                                                                    dr["VareNr"] = workorder_settings.wo_prompt_assembly_service_product;
                                                                                    dr["Betegnelse"] = dialog2.tb_txt_service_line.Text;
                                                                                    // For example, three matching service lines of 1, 2
                                                                                    // and 1.5 hours give one line with Antal 4.5 and the
                                                                                    // prices of the assembly row.
                                                                                    dr["Antal"] = total11;

                                                                                    decimal _cost_price = 0.00M; decimal.TryParse(dr1["VareKøbsPris"].ToString(), out _cost_price);
                                                                                    dr["VareKøbsPris"] = _cost_price;
                                                                                    decimal _list_price = 0.00M; decimal.TryParse(dr1["list_price"].ToString(), out _list_price);
                                                                                    dr["list_price"] = _list_price;
                                                                                    decimal PrisRV1 = 0.00M; decimal.TryParse(dr1["PrisRV"].ToString(), out PrisRV1);
                                                                                    decimal Pris1 = 0.00M; decimal.TryParse(dr1["Pris"].ToString(), out Pris1);
                                                                                    decimal pctDiscount1 = 0.00M; decimal.TryParse(dr1["RabatPct"].ToString(), out pctDiscount1);
                                                                                    int SalesVareMomsKode1 = 0; int.TryParse(dr1["VareMomsKode"].ToString(), out SalesVareMomsKode1);
                                                                                    decimal pctMoms1 = 0.00M; decimal.TryParse(dr1["MomsPct"].ToString(), out pctMoms1);
                                                                                    decimal MomsBeloeb1 = 0.00M; decimal.TryParse(dr1["Moms"].ToString(), out MomsBeloeb1);
                                                                                    decimal IaltRV = 0.00M; decimal.TryParse(dr1["IaltRV"].ToString(), out IaltRV);

                                                                                    dr["IaltRV"] = calculate_line_total(total11, PrisRV1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                    dr["Ialt"] = calculate_line_total(total11, Pris1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                    dr["Moms"] = MomsBeloeb1;

                                                                                    // avance
                                                                                    decimal _avance_calc = 0.00M;
                                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                                        _avance_calc = _cost_price;
                                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                                        _avance_calc = _list_price;
                                                                                    if (_avance_calc != 0.00M)
                                                                                        dr["avance"] = (((PrisRV1 / _avance_calc) - 1.00M) * 100.00M);
                                                                                    else dr["avance"] = 0;

                                                                                    // ItemArray carries the edited values into a new row
                                                                                    // of dtTmp2.
                                                                                    dtTmp2.Rows.Add(dr.ItemArray);
                                                                                }
                                                                                else dtTmp2.Rows.Add(dr.ItemArray);

                                                                                // After the first row of a group is handled, the
                                                                                // other rows of that group are dropped.
                                                                                _firstuse = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Other line types are kept once, and service lines
                                                            // are replaced by the group lines.
                                                            dt_OpgaveLinie = dtTmp2;
                                                        }
                                                    }

                                                    // _pos 10 covers the zero-price removal, the
                                                    // surcharge lines and the start of the tracked
                                                    // transaction.
                                                    _pos = 10;

                                                    // Removes service lines with a zero sales price and
                                                    // adds the surcharge lines. Both run only when an
                                                    // invoice will actually be created.
                                                    if (runTimeQuantities)
                                                        RemoveServiceZeroSalesPriceLines(dt_OpgaveLinie);
                                                    // The surcharge lines are added after the zero-price
                                                    // removal, so that removal never sees them.
                                                    if (runTimeQuantities)
                                                        AddLinesProductSurchargeAndServiceSurcharge(dt_OpgaveLinie);

                                                    if (runTimeQuantities)
                                                    {

                                                        // Invoice creation and marking the lines as invoiced
                                                        // happen inside one tracked transaction, so a failed
                                                        // mark undoes the invoice as well.
                                                        SqlTracking.StartTracking();
                                                        _tracking = true;
                                                        // The id is reset right before the call, so the
                                                        // value afterwards comes from this call only.
                                                        newWOProjectInvoiceId = 0;
                                                        // _pos 11 marks the invoice creation call itself.
                                                        _pos = 11;
                                                        // On success, it returns the invoice number and the
                                                        // new invoice id. Both are used below for documents,
                                                        // stock, sorting and the message.
                                                        if (SalesFunctions.create_invoice_from_module(4, out invOut_FakturaNr, dt_OpgaveHvd, dt_OpgaveLinie, dtInvoiceLinewoLines, FakturaCreatedFrom.WorkOrderModule, invOut_OrderId, invOut_Discount_pct, (ProjectInvoiceType)_ProjectInvoiceType, _invInfo, SqlConnectTranactionsType.OpenAndCommit, DateTime.MinValue, out newWOProjectInvoiceId, true))
                                                        {
                                                            // With lines, the work-order lines must be marked
                                                            // before the commit. A deposit or amount invoice has
                                                            // no lines and commits straight away.
                                                            if (dt_OpgaveLinie.Rows.Count > 0)
                                                            {
                                                                // _pos 12 covers marking the lines and the two stock
                                                                // updates after the commit.
                                                                _pos = 12;
                                                                // Marks the snapshot taken before any merge, so
                                                                // every original line is recorded as invoiced.
                                                                if (GlobalFunctionsFunc.mark_work_order_lines(linesToInvoice))
                                                                {
                                                                    SqlTracking.CommitTransAction();
                                                                    _tracking = false;
                                                                    // kalder ud for at få fat i fakturalines opdateret
                                                                    using (db_conn conn = new db_conn(this.Name))
                                                                    {
                                                                        // Stock is updated on a new connection after the
                                                                        // commit: first from the new invoice's lines, then
                                                                        // from the original work-order lines.
                                                                        InventoryFunctions.update_inventory_from_inven_transactions(newWOProjectInvoiceId, "FAKLIN_TMP", conn.da);
                                                                        module_functions.update_inventory_from_inven_transactions(linesToInvoice, conn.da);
                                                                    }
                                                                    // good becomes true only after both stock updates
                                                                    // return. An exception in them reaches the catch
                                                                    // with _pos 12 after the commit, and the catch then
                                                                    // finds _tracking already false and rolls nothing
                                                                    // back.
                                                                    good = true;
                                                                }
                                                                else
                                                                {
                                                                    // A failed mark rolls back the invoice created
                                                                    // above. good stays false, so no result box is shown
                                                                    // and the order stays locked and open.
                                                                    SqlTracking.RollBackTracking();
                                                                    _tracking = false;
                                                                    good = false;
                                                                }
                                                                _pos = 13;
                                                            }
                                                            else
                                                            {
                                                                SqlTracking.CommitTransAction();
                                                                _tracking = false;
                                                                good = true;
                                                                _pos = 14;
                                                            }
                                                            _pos = 15;
                                                            if (good)
                                                            {
                                                                // Attachments are copied after the commit. Any error
                                                                // here is swallowed, so the invoice stays even if a
                                                                // document fails to attach.
                                                                try
                                                                {
                                                                    #region att docs. flyttes til hvis parametre er sat rigtigt.
                                                                    // This is the attachments option from the prompt.
                                                                    // When it is unticked, no document is copied.
                                                                    if (dialog2.cbFiles.Checked)
                                                                    {
                                                                        if (dialog2._dtDocumentsValg.Rows.Count > 0)
                                                                        {
                                                                            DataTable dtTmp3 = dialog2._dtDocumentsValg.Copy();
                                                                            // dtAdd1 starts as an empty table with the same
                                                                            // columns as the chosen documents, and one row per
                                                                            // document is added to it.
                                                                            DataTable dtAdd1 = dtTmp3.Copy();
                                                                            dtAdd1.Clear();
                                                                            for (int i = 0; i < dtTmp3.Rows.Count; i++)
                                                                            {
                                                                                DataRow dr1 = dtAdd1.NewRow();
                                                                                dr1["Company"] = dtTmp3.Rows[i]["Company"];
                                                                                // Each selected document is linked to the new
                                                                                // invoice number. Its document type and modified-by
                                                                                // are reset, and it is written as unlocked.
                                                                                dr1["DocumentTypesId"] = 0;
                                                                                // DocumentData, the file name, extension and size,
                                                                                // and the description are copied unchanged, so the
                                                                                // invoice gets the same file content.
                                                                                dr1["DocumentData"] = dtTmp3.Rows[i]["DocumentData"];
                                                                                dr1["FromModule"] = dtTmp3.Rows[i]["FromModule"];
                                                                                dr1["FromSubModule"] = 1;
                                                                                dr1["FromLinkId"] = invOut_FakturaNr;
                                                                                dr1["KontoNr"] = dtTmp3.Rows[i]["KontoNr"];
                                                                                dr1["FileExtension"] = dtTmp3.Rows[i]["FileExtension"];
                                                                                dr1["FileName"] = dtTmp3.Rows[i]["FileName"];
                                                                                dr1["FileSize"] = dtTmp3.Rows[i]["FileSize"];
                                                                                dr1["Description"] = dtTmp3.Rows[i]["Description"];
                                                                                // The created and modified dates become the time of
                                                                                // the copy, while CreatedBy keeps the original
                                                                                // creator.
                                                                                dr1["CreatedDate"] = DateTime.Now;
                                                                                dr1["ModifiedDate"] = DateTime.Now;
                                                                                dr1["CreatedBy"] = dtTmp3.Rows[i]["CreatedBy"];
                                                                                dr1["ModifiedBy"] = 0;
                                                                                dr1["Locked"] = false;
                                                                                dr1["LockedBy"] = dtTmp3.Rows[i]["LockedBy"];
                                                                                dtAdd1.Rows.Add(dr1);
                                                                                dtAdd1.AcceptChanges();
                                                                                // dtAdd1 keeps growing, so index i points to the row
                                                                                // just added. Only that one row is inserted each
                                                                                // time.
                                                                                ToolLib.DbFunctionsAll.DoInsert(dtAdd1, i, 1, true);
                                                                            }
                                                                        }
                                                                    }
                                                                    #endregion

                                                                }
                                                                catch { }
                                                            }
                                                            // _pos 16 covers the sorting of the new invoice's
                                                            // lines.
                                                            _pos = 16;
                                                            // Sorting is applied to the new invoice's lines on
                                                            // their own connection. SortLineFromWo.None skips
                                                            // it.
                                                            if (sales_settings.sort_linjes_from_wo != SortLineFromWo.None)
                                                            {
                                                                // The sort gets its own connection, which is opened
                                                                // only when a sort mode is set.
                                                                using (db_conn conn = new db_conn(this.Name))
                                                                {
                                                                    // Stilling af liner i ordre
                                                                    if (sales_settings.sort_linjes_from_wo == SortLineFromWo.LineDate)
                                                                        SalesFunctions.SortLinesOnDate(newWOProjectInvoiceId, conn);
                                                                    else if (sales_settings.sort_linjes_from_wo == SortLineFromWo.Startlinetext_productservice)
                                                                        SalesFunctions.SortLinesOnTextProductService(newWOProjectInvoiceId, conn);
                                                                    else if (sales_settings.sort_linjes_from_wo == SortLineFromWo.Startlinetext_serviceproduct)
                                                                        SalesFunctions.SortLinesOnTextServiceProduct(newWOProjectInvoiceId, conn);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Creation failed, so the tracked transaction is
                                                            // rolled back and nothing from this attempt stays.
                                                            SqlTracking.RollBackTracking();
                                                            _tracking = false;
                                                            good = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No invoice step ran, for example an Amount with 0
                                                        // or an empty line item, or an amount type no branch
                                                        // handles. The order stays open without any message.
                                                        good = false;
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any exception in the steps above ends up here. The
                                                    // title carries the last _pos reached, to show where
                                                    // it stopped.
                                                    if (_tracking)
                                                        SqlTracking.RollBackTracking();
                                                    MessageBox.Show("Opgave " + invOut_OrderId + " blev ikke afsluttet!\nTjek opgave hoved/linjer og prøv igen!!", "www.vendor.example error_code: (" + _pos.ToString() + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    good = false;
                                                }
                                            }
                                            else if ((dt_OpgaveHvd.Rows.Count == 1 && dt_OpgaveLinie.Rows.Count > 0) && createInvoice == false)
                                            {
                                                // A zero-subtotal order with the zero-invoice option
                                                // left unticked is closed without an invoice, and
                                                // invOut_FakturaNr stays 0.
                                                good = true;
                                            }
                                            else if (dt_OpgaveHvd.Rows.Count == 0)
                                            {
                                                // No temp header row was found for IDOpgave2, so
                                                // nothing can be invoiced or closed.
                                                MessageBox.Show("Opgave " + invOut_OrderId + " blev ikke afsluttet!\nTjek opgave hoved/linjer og prøv igen.!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                good = false;
                                            }
                                            else if (dt_OpgaveLinie.Rows.Count == 0)
                                            {
                                                // With a header but no lines, the user must confirm
                                                // first. The default button is the second one, No,
                                                // so pressing Enter does not close the order.
                                                DialogResult _dr1 = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?" + "\nuden linjer på!", "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                                if (_dr1 == DialogResult.Yes)
                                                {
                                                    good = true;
                                                }
                                                else
                                                {
                                                    good = false;
                                                }
                                            }
                                            else
                                            {
                                                // This branch is reached when the header read
                                                // returned more than one row while lines exist.
                                                MessageBox.Show("Opgave " + invOut_OrderId + " fejl!\nTjek opgave hoved/linjer og prøv igen.!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                good = false;
                                            }

                                            // The wait form is closed before any result message or
                                            // list refresh, whatever the outcome was.
                                            _runWaitForm.CloseWaitForm(200);
                                            // Dispose runs right after CloseWaitForm, and the next
                                            // close creates a new wait form.
                                            _runWaitForm.Dispose();

                                            #region AfslutOpgaveYesInvoice
                                            // Time-and-material success. The lock is cleared both
                                            // in the in-memory list and on the current header so
                                            // both match after the save. First throws if the
                                            // current id is not in the list.
                                            if (good)
                                            {
                                                // unlock
                                                wo_HeaderList.First(wo => wo.Id == CurrentWo_TmpHeader.Id).Locked = false;
                                                wo_HeaderList.First(wo => wo.Id == CurrentWo_TmpHeader.Id).LockedBy = "";
                                                CurrentWo_TmpHeader.Locked = false;
                                                CurrentWo_TmpHeader.LockedBy = "";
                                                // The planned end date becomes today. The status is
                                                // not changed on this path.
                                                CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                // m_date and m_by record when and by which user the
                                                // header was last changed.
                                                CurrentWo_TmpHeader.m_date = DateTime.Now;
                                                CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                                                // Batch and serial locations are moved using the new
                                                // invoice id. With no invoice this id is 0.
                                                MoveBatchSerieNoLocation(newWOProjectInvoiceId);

                                                // Saves the unlock and the dates before the list is
                                                // refreshed, so the refresh shows them.
                                                SaveWorkOrderContext();

                                                #region ToolbarManagerEnableDisable
                                                // The list must come back with the first tab
                                                // selected, and the book/export/print tools
                                                // disabled, before the refresh.
                                                if (mcTab.SelectedTab.Index == 1)
                                                {
                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                }

                                                // The document tab control is also set back to its
                                                // first tab.
                                                if (tcThisBilag.SelectedTab.Index != 0)
                                                {
                                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                                }
                                                // The first list of tool keys is enabled and the
                                                // second is disabled, with the keys separated by
                                                // "|".
                                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                mcTab.ActiveTab = mcTab.Tabs[0];

                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                mcTab.ActiveTab = mcTab.Tabs[0];

                                                // unlock tabs
                                                mcTab.Tabs[0].Enabled = true;
                                                // Only the first of the five tabs stays enabled
                                                // after the close.
                                                mcTab.Tabs[1].Enabled = false;
                                                mcTab.Tabs[2].Enabled = false;
                                                mcTab.Tabs[3].Enabled = false;
                                                mcTab.Tabs[4].Enabled = false;
                                                #endregion ToolbarManagerEnableDisable

                                                #region GridRefresh
                                                // Reloads the order list so the closed or invoiced
                                                // order shows its new state.
                                                refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book", true);

                                                #endregion GridRefresh

                                                #region Advisering

                                                // A positive invoice number means an invoice was
                                                // created. Otherwise only a plain information box is
                                                // shown.
                                                if (invOut_FakturaNr > 0)
                                                {
                                                    // The popup title shows the document number, its
                                                    // text shows the new invoice number, and its size is
                                                    // 300 by 200 pixels.
                                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1,
                                                        "Opgave " + invOut_OrderId + " information!",
                                                        "Ordre " + invOut_FakturaNr + " er oprettet!",
                                                        "Arbejdsordre",
                                                        "Arbejdsordre",
                                                        new System.Drawing.Size(300, 200));
                                                }
                                                else
                                                {
                                                    // Without an invoice, only an information box naming
                                                    // the order is shown.
                                                    MessageBox.Show("Opgave " + invOut_OrderId + " information!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                #endregion Advisering

                                                // Any desktop alerts still open are closed after the
                                                // result is shown.
                                                if (ultraDesktopAlert1.HasOpenWindows)
                                                {
                                                    ultraDesktopAlert1.CloseAll();
                                                }
                                            }
                                            #endregion AfslutOpgaveYesInvoice
                                        }
                                        else if (_ProjectInvoiceType == WorkOrderInvoiceType.EndInvoice)
                                        {
                                            #region Slutfaktura udfra AO
                                            // Final invoice path. Besides invoicing, it sets the
                                            // status to finished and can archive the order.
                                            int I_cbInvoiceAmountType = 0;
                                            // The amount type and line item type are parsed the
                                            // same way as on the time-and-material path, and a
                                            // value that does not parse gives 0.
                                            int.TryParse(((object)dialog2.cbInvoiceAmountType.Value).ToString(), out I_cbInvoiceAmountType);
                                            WorkOrderInvoiceAmountType _cbInvoiceAmountType = WorkOrderInvoiceAmountType.None;
                                            _cbInvoiceAmountType = (WorkOrderInvoiceAmountType)I_cbInvoiceAmountType;

                                            int I_cbLineItemType = 0;
                                            int.TryParse(((object)dialog2.cbLineItemType.Value).ToString(), out I_cbLineItemType);
                                            WorkOrderInvoiceLineType _cbLineItemType = WorkOrderInvoiceLineType.None;
                                            _cbLineItemType = (WorkOrderInvoiceLineType)I_cbLineItemType;

                                            decimal _AmountSolut = 0.00M;

                                            switch (_cbInvoiceAmountType)
                                            {
                                                case WorkOrderInvoiceAmountType.AllTimeAndExtLinesAndHeard:
                                                    break;

                                                case WorkOrderInvoiceAmountType.LinesMarked:
                                                    break;

                                                case WorkOrderInvoiceAmountType.Amount:
                                                    _AmountSolut = 0.00M;
                                                    decimal.TryParse(((object)dialog2.tbAmountTastInvoice.Value).ToString(), out _AmountSolut);
                                                    break;

                                                // AllExtLinesAndHeard is handled only on this path.
                                                case WorkOrderInvoiceAmountType.AllExtLinesAndHeard:
                                                    break;

                                                case WorkOrderInvoiceAmountType.Deposit:
                                                    break;
                                            }
                                            // good is cleared. Only AllExtLinesAndHeard, Deposit
                                            // or a successful invoice can set it again.
                                            good = false;
                                            // Same header and line requirement as the
                                            // time-and-material path.
                                            if ((dt_OpgaveHvd.Rows.Count == 1 && dt_OpgaveLinie.Rows.Count > 0) && createInvoice)
                                            {
                                                _runWaitForm.settext1("Opretter Arbejdsordre faktura.", 200);
                                                // On this path _pos stays 0 while the description
                                                // line is built, whereas the time-and-material path
                                                // sets 1 before it.
                                                int _pos = 0;
                                                bool _tracking = false;
                                                try
                                                {
                                                    // This is the same extra-line table as on the other
                                                    // path. It carries the description line or the
                                                    // single Amount line.
                                                    DataTable dtInvoiceLinewoLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                    dtInvoiceLinewoLines.Clear();

                                                    // No description line is added for
                                                    // AllExtLinesAndHeard, because no invoice is created
                                                    // for that type.
                                                    if (_createLineDescriptionFromHeader && _cbInvoiceAmountType != WorkOrderInvoiceAmountType.AllExtLinesAndHeard)
                                                    {
                                                        DataRow newRow_Dtfav_fakturalin2 = dtInvoiceLinewoLines.NewRow();
                                                        newRow_Dtfav_fakturalin2["VareNr"] = "";
                                                        newRow_Dtfav_fakturalin2["LineType"] = 0;  //ordrelinjer
                                                        // An empty description adds no line, even when the
                                                        // description option is ticked.
                                                        if (dt_OpgaveHvd.Rows[0]["OpgBeskrivelse"].ToString() != "")
                                                        {
                                                            if (_create_Ref_Header_EndUp)
                                                                newRow_Dtfav_fakturalin2["Tekst"] = "Ref. Opgave: " + invOut_OrderId + Environment.NewLine + dt_OpgaveHvd.Rows[0]["OpgBeskrivelse"];
                                                            else if (_create_Ref_Header_EndUp == false)
                                                                newRow_Dtfav_fakturalin2["Tekst"] = dt_OpgaveHvd.Rows[0]["OpgBeskrivelse"];

                                                            newRow_Dtfav_fakturalin2["Antal"] = 1;
                                                            newRow_Dtfav_fakturalin2["Pris"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["PrisRV"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["RabatPct"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["avance"] = 0.00M;

                                                            newRow_Dtfav_fakturalin2["list_price"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["note"] = "";
                                                            newRow_Dtfav_fakturalin2["came_from"] = "AO";
                                                            newRow_Dtfav_fakturalin2["time_entry_id"] = 0;
                                                            dtInvoiceLinewoLines.Rows.Add(newRow_Dtfav_fakturalin2); dtInvoiceLinewoLines.AcceptChanges();
                                                        }
                                                    }
                                                    _pos = 1;
                                                    decimal invOut_Discount_pct = 0.0M;
                                                    // BundRabatPct is read after the description line
                                                    // here, so a failure reading it is reported with
                                                    // _pos 1.
                                                    decimal.TryParse(dt_OpgaveHvd.Rows[0]["BundRabatPct"].ToString(), out invOut_Discount_pct);
                                                    _pos = 2;
                                                    bool runTimeQuantities = false;

                                                    if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.AllTimeAndExtLinesAndHeard ||
                                                        _cbInvoiceAmountType == WorkOrderInvoiceAmountType.LinesMarked)
                                                    {
                                                        _pos = 3;
                                                        // Falls back to the lines still due for invoicing
                                                        // when the full line table has a different row
                                                        // count. This path does not use the prompt's copy.
                                                        if(dt_OpgaveLinie.Rows.Count != dt_OpgaveLinieToInvoice.Rows.Count)
                                                            dt_OpgaveLinie = dt_OpgaveLinieToInvoice.Copy();

                                                        #region check selected lines to invoices

                                                        // Same positional matching as on the
                                                        // time-and-material path. The marked table must line
                                                        // up row by row with dt_OpgaveLinie.
                                                        if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.LinesMarked)
                                                        {
                                                            DataTable dtInvoiceLinesSelected = new DataTable();
                                                            dtInvoiceLinesSelected = dialog2._dtOpgLinjerMarked.Copy();

                                                            // For example, marked flags true, false and true on
                                                            // three lines delete only the second line, leaving
                                                            // two lines to invoice.
                                                            int _counterDataRow = -1;
                                                            foreach (DataRow drSelected in dtInvoiceLinesSelected.Rows)
                                                            {
                                                                _counterDataRow++;
                                                                bool is_selected_check = false;
                                                                bool.TryParse(drSelected["is_selected"].ToString(), out is_selected_check);
                                                                if (!is_selected_check)
                                                                {
                                                                    dt_OpgaveLinie.Rows[_counterDataRow].Delete();
                                                                }
                                                            }
                                                            dt_OpgaveLinie.AcceptChanges();
                                                        }
                                                        #endregion check selected lines to invoices

                                                        // This snapshot is not passed to a marking call on
                                                        // this path.
                                                        linesToInvoice = dt_OpgaveLinie.Copy();

                                                        // runTimeQuantities true sends the filtered lines
                                                        // through the assembly merge, the zero-price
                                                        // removal, the surcharges and invoice creation.
                                                        runTimeQuantities = true;

                                                        _pos = 4;
                                                    }
                                                    else if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.Amount)
                                                    {
                                                        // _pos 5 and 6 bracket the Amount branch, the same
                                                        // as on the other path.
                                                        _pos = 5;
                                                        decimal.TryParse(((object)dialog2.tbAmountTastInvoice.Value).ToString(), out _AmountSolut);
                                                        string _res = ((object)dialog2.cbLineItem.Text).ToString();

                                                        // This is the same check as on the other path: the
                                                        // amount must be above 0 and the line item text must
                                                        // not be empty.
                                                        if (_AmountSolut > 0.00M && _res != "")
                                                        {
                                                            // Clearing removes every work-order line, so the
                                                            // invoice holds only the amount line and any
                                                            // description line.
                                                            dt_OpgaveLinie.Clear();
                                                            string _txtVare = ((object)dialog2.tbVareText.Text).ToString();
                                                            if (_txtVare == "")
                                                            {
                                                                if (_cbLineItemType == WorkOrderInvoiceLineType.FinancialItem)
                                                                {
                                                                    _txtVare = dialog2._dtFinans.Rows[dialog2.cbLineItem.SelectedIndex]["Beskrivelse"].ToString();
                                                                }
                                                                else if (_cbLineItemType == WorkOrderInvoiceLineType.Product)
                                                                {
                                                                    _txtVare = dialog2._dtVare.Rows[dialog2.cbLineItem.SelectedIndex]["Navn"].ToString();
                                                                }
                                                            }

                                                            // For example, 500 at Kurs 745 gives 500 / 7.45 =
                                                            // 67.114…, which rounds to 67.11. At Kurs 100 the
                                                            // amount stays 500.
                                                            decimal _PrisRV1 = Math.Round(_AmountSolut / (_kurs / 100M), 2, MidpointRounding.AwayFromZero);

                                                            DataRow newRow_Dtfav_fakturalin2 = dtInvoiceLinewoLines.NewRow();
                                                            newRow_Dtfav_fakturalin2["VareNr"] = _res; //list item no
                                                            // A Product gives LineType 1, and a FinancialItem or
                                                            // None gives 2.
                                                            newRow_Dtfav_fakturalin2["LineType"] = (_cbLineItemType == WorkOrderInvoiceLineType.Product ? 1 : 2);
                                                            newRow_Dtfav_fakturalin2["Tekst"] = _txtVare;
                                                            newRow_Dtfav_fakturalin2["Antal"] = 1.00M;
                                                            newRow_Dtfav_fakturalin2["Pris"] = _AmountSolut;
                                                            newRow_Dtfav_fakturalin2["PrisRV"] = _PrisRV1;
                                                            newRow_Dtfav_fakturalin2["RabatPct"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["avance"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["list_price"] = 0.00M;
                                                            newRow_Dtfav_fakturalin2["note"] = "";
                                                            newRow_Dtfav_fakturalin2["came_from"] = "AO";
                                                            newRow_Dtfav_fakturalin2["time_entry_id"] = 0;
                                                            dtInvoiceLinewoLines.Rows.Add(newRow_Dtfav_fakturalin2); dtInvoiceLinewoLines.AcceptChanges();

                                                            runTimeQuantities = true;
                                                        }
                                                        else runTimeQuantities = false;

                                                        _pos = 6;
                                                    }
                                                    else if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.AllExtLinesAndHeard)
                                                    {
                                                        // No invoice is created, but good is true, so the
                                                        // order is still set to finished and can be
                                                        // archived.
                                                        _pos = 7;
                                                        // With runTimeQuantities false, the assembly merges
                                                        // still check their prompt options, but the
                                                        // zero-price removal, the surcharges and invoice
                                                        // creation are skipped for this type.
                                                        runTimeQuantities = false;
                                                        good = true;
                                                        _pos = 8;
                                                    }
                                                    else if (_cbInvoiceAmountType == WorkOrderInvoiceAmountType.Deposit)
                                                    {
                                                        _pos = 9;
                                                        // Deposit sets good before the invoice call. A
                                                        // failed creation later sets it back to false, and
                                                        // then the order is not finished.
                                                        runTimeQuantities = true;
                                                        good = true;
                                                        dt_OpgaveLinie.Clear();
                                                        _pos = 10;
                                                    }

                                                    // _pos 11 covers the item assembly merge.
                                                    _pos = 11;

                                                    // The assembly merge is skipped for
                                                    // AllExtLinesAndHeard and Deposit, whose lines are
                                                    // not invoiced here.
                                                    if (dialog2.cb_assembly_lines.Checked && (_cbInvoiceAmountType != WorkOrderInvoiceAmountType.AllExtLinesAndHeard && _cbInvoiceAmountType != WorkOrderInvoiceAmountType.Deposit))
                                                    {
                                                        // Item assemblies are looked up by the temp header
                                                        // id, the same as on the other path.
                                                        DataTable dtMaterialeAssTotal = DBOpgavebilagFunc.Task_assembly_lines(0, IDOpgave2);
                                                        if (dtMaterialeAssTotal.Rows.Count > 0)
                                                        {
                                                            DataTable dtTmp2 = dt_OpgaveLinie.Clone();
                                                            foreach (DataRow dr1 in dtMaterialeAssTotal.Rows)
                                                            {
                                                                if (dr1["PrisRV"] != DBNull.Value)
                                                                {
                                                                    DataView dv11 = new DataView(dt_OpgaveLinie);
                                                                    // The filter is built the same way as on the
                                                                    // time-and-material path: single quotes in the text
                                                                    // are doubled, and the location and dimension parts
                                                                    // are added only under their licences.
                                                                    string testFilter = "(VareNr = '" + dr1["VareNr"] + "') AND (Betegnelse = '" + dr1["Betegnelse"].ToString().Replace("'", "''") + "') AND (PrisRV = '" + dr1["PrisRV"] + "') AND (RabatPct = '" + dr1["RabatPct"] + "') ";
                                                                    if (LicenseUtils.ModMultiStore)
                                                                        testFilter += "AND " + (string.IsNullOrEmpty(Convert.ToString(dr1["Lokation"])) ? "(Lokation = '" + dr1["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + dr1["Lokation"] + "') ");
                                                                    if (LicenseUtils.ModDim)
                                                                        testFilter += "AND " + (string.IsNullOrEmpty(Convert.ToString(dr1["Dim"])) ? "(Dim = '" + dr1["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + dr1["Dim"] + "') ");
                                                                    testFilter += "AND (EkspNr = '" + dr1["EkspNr"] + "')";
                                                                    dv11.RowFilter = testFilter;

                                                                    DataTable dt1 = dv11.ToTable();
                                                                    decimal total11 = 0.0M;
                                                                    foreach (DataRow dr in dt1.Rows)
                                                                    {
                                                                        decimal qa = 0.0M;
                                                                        string localFilter = dr["Antal"].ToString();
                                                                        decimal.TryParse(dr["Antal"].ToString(), out qa);
                                                                        total11 += qa;
                                                                    }
                                                                    // Groups whose quantities cancel to zero are dropped
                                                                    // here as well.
                                                                    if (total11 != 0.0M)
                                                                    {
                                                                        bool _firstuse = true;
                                                                        foreach (DataRow dr in dt1.Rows)
                                                                        {
                                                                            if (_firstuse == true)
                                                                            {
                                                                                // The first row of each group carries the group
                                                                                // total and the assembly row's prices.
                                                                                dr["Antal"] = total11;
                                                                                decimal _cost_price = 0.00M; decimal.TryParse(dr1["VareKøbsPris"].ToString(), out _cost_price);
                                                                                dr["VareKøbsPris"] = _cost_price;
                                                                                decimal _list_price = 0.00M; decimal.TryParse(dr1["list_price"].ToString(), out _list_price);
                                                                                dr["list_price"] = _list_price;
                                                                                decimal PrisRV1 = 0.00M; decimal.TryParse(dr1["PrisRV"].ToString(), out PrisRV1);
                                                                                decimal Pris1 = 0.00M; decimal.TryParse(dr1["Pris"].ToString(), out Pris1);
                                                                                decimal pctDiscount1 = 0.00M; decimal.TryParse(dr1["RabatPct"].ToString(), out pctDiscount1);
                                                                                int SalesVareMomsKode1 = 0; int.TryParse(dr1["VareMomsKode"].ToString(), out SalesVareMomsKode1);
                                                                                decimal pctMoms1 = 0.00M; decimal.TryParse(dr1["MomsPct"].ToString(), out pctMoms1);
                                                                                decimal MomsBeloeb1 = 0.00M; decimal.TryParse(dr1["Moms"].ToString(), out MomsBeloeb1);
                                                                                decimal IaltRV = 0.00M; decimal.TryParse(dr1["IaltRV"].ToString(), out IaltRV);

                                                                                // IaltRV and Ialt are recalculated for the total
                                                                                // quantity, and the VAT amount comes from the second
                                                                                // call.
                                                                                dr["IaltRV"] = calculate_line_total(total11, PrisRV1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                dr["Ialt"] = calculate_line_total(total11, Pris1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                dr["Moms"] = MomsBeloeb1;

                                                                                // avance
                                                                                decimal _avance_calc = 0.00M;
                                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                                    _avance_calc = _cost_price;
                                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                                    _avance_calc = _list_price;
                                                                                // A zero cost-price or list-price base gives a
                                                                                // markup of 0.
                                                                                if (_avance_calc != 0.00M)
                                                                                    dr["avance"] = (((PrisRV1 / _avance_calc) - 1.00M) * 100.00M);
                                                                                else dr["avance"] = 0;

                                                                                dtTmp2.Rows.Add(dr.ItemArray);
                                                                                _firstuse = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // From here on dt_OpgaveLinie holds only the merged
                                                            // lines. Lines that matched no assembly row were not
                                                            // copied into dtTmp2.
                                                            dt_OpgaveLinie = dtTmp2;
                                                        }
                                                    }

                                                    // _pos 12 covers the service assembly merge.
                                                    _pos = 12;

                                                    if (dialog2.cb_assembly_service_lines.Checked)
                                                    {
                                                        // Same service assembly grouping as on the
                                                        // time-and-material path, also looked up by the
                                                        // document number.
                                                        DataTable dtMaterialeAssTotal = DBOpgavebilagFunc.Task_assembly_service_lines(0, invOut_OrderId);
                                                        if (dtMaterialeAssTotal.Rows.Count > 0)
                                                        {
                                                            // The copy keeps every line, and the backward loop
                                                            // then removes the service lines with VareType "1".
                                                            DataTable dtTmp2 = dt_OpgaveLinie.Copy();

                                                            for (int i = dtTmp2.Rows.Count - 1; i >= 0; i--)
                                                            {
                                                                DataRow dr = dtTmp2.Rows[i];
                                                                if (dr["VareType"].ToString() == "1")
                                                                    dr.Delete();
                                                            }
                                                            dtTmp2.AcceptChanges();
                                                            foreach (DataRow dr1 in dtMaterialeAssTotal.Rows)
                                                            {
                                                                if (dr1["PrisRV"] != DBNull.Value)
                                                                {
                                                                    DataView dv11 = new DataView(dt_OpgaveLinie);
                                                                    // Service lines are grouped on PrisRV, RabatPct and
                                                                    // Dim only. Dim is matched here with no licence
                                                                    // check, unlike the item merge.
                                                                    dv11.RowFilter = "(PrisRV = '" + dr1["PrisRV"] + "') AND (RabatPct = '" + dr1["RabatPct"] + "') AND (Dim = '" + dr1["Dim"] + "') AND (VareType = '1') ";
                                                                    DataTable dt1 = dv11.ToTable();
                                                                    decimal total11 = 0.0M;

                                                                    foreach (DataRow dr in dt1.Rows)
                                                                    {
                                                                        decimal qa = 0.0M;
                                                                        string localFilter = dr["Antal"].ToString();
                                                                        decimal.TryParse(dr["Antal"].ToString(), out qa);
                                                                        total11 += qa;
                                                                    }
                                                                    if (total11 != 0.0M)
                                                                    {
                                                                        bool _firstuse = true;
                                                                        foreach (DataRow dr in dt1.Rows)
                                                                        {
                                                                            if (_firstuse == true)
                                                                            {
                                                                                int count = 0;
                                                                                // A count of 1 or less copies the first matching
                                                                                // service line unchanged into dtTmp2.
                                                                                int.TryParse(dr1["count"].ToString(), out count);
                                                                                if (count > 1)
                                                                                {
                                                                                    dr["LinieType"] = "1";
                                                                                    dr["VareNr"] = workorder_settings.wo_prompt_assembly_service_product;
                                                                                    dr["Betegnelse"] = dialog2.tb_txt_service_line.Text;
                                                                                    // For example, two service lines of 4 and 3 hours
                                                                                    // with the same price, discount and Dim become one
                                                                                    // line with Antal 7.
                                                                                    dr["Antal"] = total11;

                                                                                    decimal _cost_price = 0.00M; decimal.TryParse(dr1["VareKøbsPris"].ToString(), out _cost_price);
                                                                                    dr["VareKøbsPris"] = _cost_price;
                                                                                    decimal _list_price = 0.00M; decimal.TryParse(dr1["list_price"].ToString(), out _list_price);
                                                                                    dr["list_price"] = _list_price;
                                                                                    decimal PrisRV1 = 0.00M; decimal.TryParse(dr1["PrisRV"].ToString(), out PrisRV1);
                                                                                    decimal Pris1 = 0.00M; decimal.TryParse(dr1["Pris"].ToString(), out Pris1);
                                                                                    decimal pctDiscount1 = 0.00M; decimal.TryParse(dr1["RabatPct"].ToString(), out pctDiscount1);
                                                                                    int SalesVareMomsKode1 = 0; int.TryParse(dr1["VareMomsKode"].ToString(), out SalesVareMomsKode1);
                                                                                    decimal pctMoms1 = 0.00M; decimal.TryParse(dr1["MomsPct"].ToString(), out pctMoms1);
                                                                                    decimal MomsBeloeb1 = 0.00M; decimal.TryParse(dr1["Moms"].ToString(), out MomsBeloeb1);
                                                                                    decimal IaltRV = 0.00M; decimal.TryParse(dr1["IaltRV"].ToString(), out IaltRV);

                                                                                    dr["IaltRV"] = calculate_line_total(total11, PrisRV1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                    dr["Ialt"] = calculate_line_total(total11, Pris1, pctDiscount1, SalesVareMomsKode1, ref pctMoms1, ref MomsBeloeb1);
                                                                                    dr["Moms"] = MomsBeloeb1;

                                                                                    // avance
                                                                                    decimal _avance_calc = 0.00M;
                                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                                        _avance_calc = _cost_price;
                                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                                        _avance_calc = _list_price;
                                                                                    if (_avance_calc != 0.00M)
                                                                                        dr["avance"] = (((PrisRV1 / _avance_calc) - 1.00M) * 100.00M);
                                                                                    else dr["avance"] = 0;

                                                                                    dtTmp2.Rows.Add(dr.ItemArray);
                                                                                }
                                                                                else dtTmp2.Rows.Add(dr.ItemArray);

                                                                                _firstuse = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // dt_OpgaveLinie now holds the non-service lines
                                                            // followed by the grouped service lines.
                                                            dt_OpgaveLinie = dtTmp2;
                                                        }
                                                    }
                                                    // Both adjustments run only when an invoice will be
                                                    // created.
                                                    if (runTimeQuantities)
                                                        RemoveServiceZeroSalesPriceLines(dt_OpgaveLinie);
                                                    if (runTimeQuantities)
                                                        AddLinesProductSurchargeAndServiceSurcharge(dt_OpgaveLinie);

                                                    // _pos 13 covers invoice creation, the stock update,
                                                    // attachments, the mobile app update and sorting.
                                                    _pos = 13;

                                                    if (runTimeQuantities)
                                                    {
                                                        // Here the transaction commits as soon as creation
                                                        // succeeds. No separate line-marking step sits
                                                        // inside it.
                                                        SqlTracking.StartTracking();
                                                        _tracking = true;
                                                        newWOProjectInvoiceId = 0;
                                                        // _openCreateFakturaSucc holds the result of
                                                        // create_invoice_from_module and decides between
                                                        // commit and rollback.
                                                        bool _openCreateFakturaSucc = false;

                                                        // The arguments are the same as on the other path:
                                                        // the order's discount percentage, and
                                                        // _ProjectInvoiceType cast to ProjectInvoiceType.
                                                        _openCreateFakturaSucc = SalesFunctions.create_invoice_from_module(4, out invOut_FakturaNr, dt_OpgaveHvd, dt_OpgaveLinie, dtInvoiceLinewoLines, FakturaCreatedFrom.WorkOrderModule, invOut_OrderId, invOut_Discount_pct, (ProjectInvoiceType)_ProjectInvoiceType, _invInfo, SqlConnectTranactionsType.OpenAndCommit, DateTime.MinValue, out newWOProjectInvoiceId, true);

                                                        if (_openCreateFakturaSucc)
                                                        {
                                                            SqlTracking.CommitTransAction();
                                                            _tracking = false;
                                                            // kalder ud for at få fat i fakturalines opdateret
                                                            using (db_conn conn = new db_conn(this.Name))
                                                            {
                                                                // Stock is updated only from the new invoice's lines
                                                                // on this path.
                                                                InventoryFunctions.update_inventory_from_inven_transactions(newWOProjectInvoiceId, "FAKLIN_TMP", conn.da);
                                                            }
                                                            // good is set after the stock update. An exception
                                                            // there reaches the catch after the commit, with
                                                            // _tracking already false, so nothing is rolled
                                                            // back.
                                                            good = true;

                                                            // Attachment errors are swallowed, as on the other
                                                            // path.
                                                            try
                                                            {
                                                                #region att docs. flyttes til hvis parametre er sat rigtigt.
                                                                // Attachments are copied one row at a time, as on
                                                                // the other path, and linked to the new invoice
                                                                // number.
                                                                if (dialog2.cbFiles.Checked)
                                                                {
                                                                    if (dialog2._dtDocumentsValg.Rows.Count > 0)
                                                                    {
                                                                        DataTable dtTmp3 = dialog2._dtDocumentsValg.Copy();
                                                                        DataTable dtAdd1 = dtTmp3.Copy();
                                                                        dtAdd1.Clear();
                                                                        for (int i = 0; i < dtTmp3.Rows.Count; i++)
                                                                        {
                                                                            DataRow dr1 = dtAdd1.NewRow();
                                                                            dr1["Company"] = dtTmp3.Rows[i]["Company"];
                                                                            dr1["DocumentTypesId"] = 0;
                                                                            dr1["DocumentData"] = dtTmp3.Rows[i]["DocumentData"];
                                                                            dr1["FromModule"] = dtTmp3.Rows[i]["FromModule"];
                                                                            dr1["FromSubModule"] = 1;
                                                                            // FromLinkId holds the new invoice number, so the
                                                                            // copied documents belong to the invoice.
                                                                            dr1["FromLinkId"] = invOut_FakturaNr;
                                                                            dr1["KontoNr"] = dtTmp3.Rows[i]["KontoNr"];
                                                                            dr1["FileExtension"] = dtTmp3.Rows[i]["FileExtension"];
                                                                            dr1["FileName"] = dtTmp3.Rows[i]["FileName"];
                                                                            dr1["FileSize"] = dtTmp3.Rows[i]["FileSize"];
                                                                            dr1["Description"] = dtTmp3.Rows[i]["Description"];
                                                                            dr1["CreatedDate"] = DateTime.Now;
                                                                            dr1["ModifiedDate"] = DateTime.Now;
                                                                            dr1["CreatedBy"] = dtTmp3.Rows[i]["CreatedBy"];
                                                                            dr1["ModifiedBy"] = 0;
                                                                            dr1["Locked"] = false;
                                                                            dr1["LockedBy"] = dtTmp3.Rows[i]["LockedBy"];
                                                                            dtAdd1.Rows.Add(dr1);
                                                                            dtAdd1.AcceptChanges();
                                                                            ToolLib.DbFunctionsAll.DoInsert(dtAdd1, i, 1, true);
                                                                        }
                                                                    }
                                                                }
                                                                #endregion
                                                            }
                                                            catch { }

                                                            using (db_conn conn = new db_conn(this.Name))
                                                            {
                                                                try
                                                                {
                                                                    // When a mobile field app is configured, its project
                                                                    // status is updated after the invoice is created.
                                                                    // Failures are only logged.
                                                                    if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                                                    {
                                                                        // Apacta
                                                                        if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                        {
                                                                            string opgMobilId111 = "";
                                                                            opgMobilId111 = CurrentWo_TmpHeader.mobil_id;
                                                                            // invOut_OrderId is replaced by the header's
                                                                            // document number here. Later messages use that
                                                                            // value.
                                                                            invOut_OrderId = CurrentWo_TmpHeader.BilagsNr;
                                                                            ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, IDOpgave2, company_settings.mobil_app_data_06);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // The log tag names the toolbar handler and the
                                                                    // mobile app step. The timestamp is formatted as in
                                                                    // the pre-booking log.
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), this.GetType().Name + ".cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                                }

                                                            }

                                                        }
                                                        else
                                                        {
                                                            // A failed creation rolls back the tracked
                                                            // transaction and leaves good false, so the status
                                                            // is not changed.
                                                            SqlTracking.RollBackTracking();
                                                            _tracking = false;
                                                            good = false;
                                                        }


                                                        // The sort runs after either outcome. After a failed
                                                        // creation, newWOProjectInvoiceId is 0.
                                                        if (sales_settings.sort_linjes_from_wo != SortLineFromWo.None)
                                                        {
                                                            using (db_conn conn = new db_conn(this.Name))
                                                            {
                                                                // Stilling af liner i ordre
                                                                if (sales_settings.sort_linjes_from_wo == SortLineFromWo.LineDate)
                                                                    SalesFunctions.SortLinesOnDate(newWOProjectInvoiceId, conn);
                                                                else if (sales_settings.sort_linjes_from_wo == SortLineFromWo.Startlinetext_productservice)
                                                                    SalesFunctions.SortLinesOnTextProductService(newWOProjectInvoiceId, conn);
                                                                else if (sales_settings.sort_linjes_from_wo == SortLineFromWo.Startlinetext_serviceproduct)
                                                                    SalesFunctions.SortLinesOnTextServiceProduct(newWOProjectInvoiceId, conn);
                                                            }
                                                        }
                                                    }
                                                    // _pos 14 is reached only when no step above threw
                                                    // an exception.
                                                    _pos = 14;
                                                }
                                                catch
                                                {
                                                    // The title carries the _pos of the final-invoice
                                                    // steps, which are numbered separately from the
                                                    // other path.
                                                    if (_tracking)
                                                        SqlTracking.RollBackTracking();
                                                    MessageBox.Show("Opgave " + invOut_OrderId + " blev ikke afsluttet!\nTjek opgave hoved/linjer og prøv igen!!", "www.vendor.example ToInvoice_Err: " + _pos.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    good = false;
                                                }
                                            }
                                            else if ((dt_OpgaveHvd.Rows.Count == 1 && dt_OpgaveLinie.Rows.Count > 0) && createInvoice == false)
                                            {
                                                // As on the other path, a zero-subtotal order with
                                                // the zero-invoice option unticked is closed without
                                                // an invoice. Here its status is also set to
                                                // finished.
                                                good = true;
                                            }
                                            else if (dt_OpgaveHvd.Rows.Count == 0)
                                            {
                                                MessageBox.Show("Opgave " + invOut_OrderId + " blev ikke afsluttet!\nTjek opgave hoved/linjer og prøv igen.!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                good = false;
                                            }
                                            else if (dt_OpgaveLinie.Rows.Count == 0)
                                            {
                                                // Yes closes the order without lines, and on this
                                                // path it also sets the status to finished.
                                                DialogResult _dr1 = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?" + "\nuden linjer på!", "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                                if (_dr1 == DialogResult.Yes)
                                                {
                                                    good = true;
                                                }
                                                else
                                                {
                                                    good = false;
                                                }
                                            }
                                            else
                                            {
                                                // This branch is reached when there is more than one
                                                // header row and lines are present.
                                                MessageBox.Show("Opgave " + invOut_OrderId + " fejl!\nTjek opgave hoved/linjer og prøv igen.!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                good = false;
                                            }


                                            #endregion

                                            // The wait form closes here before the status update
                                            // and the refresh.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();

                                            #region AfslutOpgaveYesInvoice
                                            if (good)
                                            {
                                                // opgStatusDone is Afsluttet and is stored on the
                                                // header as its int value.
                                                OpgaveStatusTypes opgStatusDone = OpgaveStatusTypes.Afsluttet;
                                                // unlock
                                                CurrentWo_TmpHeader.Locked = false;
                                                // The lock is cleared only on CurrentWo_TmpHeader
                                                // here. This path does not touch wo_HeaderList,
                                                // unlike the other path.
                                                CurrentWo_TmpHeader.LockedBy = "";
                                                CurrentWo_TmpHeader.OpgStatus = (int)opgStatusDone;
                                                // The planned end date becomes today, as on the
                                                // time-and-material path.
                                                CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                CurrentWo_TmpHeader.m_date = DateTime.Now;
                                                CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                                                // Batch and serial numbers are moved using the
                                                // invoice id, which is 0 when no invoice was
                                                // created.
                                                MoveBatchSerieNoLocation(newWOProjectInvoiceId);

                                                // The finished status, the unlock and the dates are
                                                // saved before the archive move and the temp delete
                                                // below.
                                                SaveWorkOrderContext();

                                                // Archiving runs only when the archive option stayed
                                                // ticked in the prompt.
                                                if (_opgaveAfsluttes)
                                                {
                                                    #region Lock Move Data
                                                    // header relateret filer flyttes nu
                                                    using (db_conn conn = new db_conn(this.Name))
                                                    {
                                                        int _new_email_id = 0;
                                                        // Moves the order's files to the archive. The mobile
                                                        // app update, stock changes and temp deletion happen
                                                        // only when this succeeds.
                                                        if (DBOpgavebilagFunc.MoveToFinishToArcive(IDOpgave2, true, ref _new_email_id))
                                                        {
                                                            #region Apacta - Afslut projekt
                                                            try
                                                            {
                                                                // On this path the mobile app update runs only after
                                                                // a successful archive move, and its failures are
                                                                // only logged.
                                                                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                                                {
                                                                    // Apacta
                                                                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                    {
                                                                        string opgMobilId111 = "";
                                                                        opgMobilId111 = CurrentWo_TmpHeader.mobil_id;
                                                                        invOut_OrderId = CurrentWo_TmpHeader.BilagsNr;
                                                                        ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, IDOpgave2, company_settings.mobil_app_data_06);
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex)
                                                            {
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), this.GetType().Name + ".cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                            }

                                                            #endregion Apacta - Afslut projekt

                                                            // Reads the temp lines again so their stock
                                                            // transactions can be removed before the temp data
                                                            // is deleted.
                                                            DataTable dtRet72 = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(IDOpgave2, conn.da);
                                                            // When there are no temp lines, there is nothing to
                                                            // undo in stock, and the temp order is deleted
                                                            // straight away.
                                                            if (dtRet72.Rows.Count > 0)
                                                            {
                                                                foreach (DataRow dr in dtRet72.Rows)
                                                                {
                                                                    long id = 0;
                                                                    // A missing or non-numeric identification_id gives
                                                                    // 0, and that line is skipped.
                                                                    long.TryParse(dr["identification_id"].ToString(), out id);
                                                                    string varebeve = "";
                                                                    varebeve = dr["VareNr"].ToString();
                                                                    // Only lines with a positive identification id have
                                                                    // stock transactions to delete.
                                                                    if (id > 0)
                                                                    {
                                                                        dt_inven_transact = new DataTable();

                                                                        // Deletes the stock transactions tied to this line's
                                                                        // identification_id and keeps the returned table in
                                                                        // dt_inven_transact.
                                                                        dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(id, conn.da);
                                                                    }
                                                                }

                                                                // Stock is recalculated for all the lines' items
                                                                // once their transactions are gone.
                                                                module_functions.update_inventory_from_inven_transactions(dtRet72, conn.da);
                                                            }
                                                            // Deletes the temp order last, after the stock work
                                                            // has read its lines.
                                                            DBOpgavebilagFunc.SletTempBilagOpgave(IDOpgave2);
                                                        }
                                                    }
                                                    #endregion move data
                                                }

                                                #region ToolbarManagerEnableDisable
                                                // This is the same tab and toolbar reset as on the
                                                // time-and-material path.
                                                if (mcTab.SelectedTab.Index == 1)
                                                {
                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                }

                                                if (tcThisBilag.SelectedTab.Index != 0)
                                                {
                                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                                }
                                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                mcTab.ActiveTab = mcTab.Tabs[0];

                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                mcTab.ActiveTab = mcTab.Tabs[0];

                                                // unlock tabs
                                                mcTab.Tabs[0].Enabled = true;
                                                mcTab.Tabs[1].Enabled = false;
                                                mcTab.Tabs[2].Enabled = false;
                                                mcTab.Tabs[3].Enabled = false;
                                                mcTab.Tabs[4].Enabled = false;
                                                #endregion ToolbarManagerEnableDisable

                                                #region GridRefresh
                                                // Reloads the list so the finished order drops out
                                                // of or updates in the current view.
                                                refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 03", true);

                                                #endregion GridRefresh

                                                // Here any open desktop alerts are closed before the
                                                // result popup, while the time-and-material path
                                                // closes them after it.
                                                if (ultraDesktopAlert1.HasOpenWindows)
                                                {
                                                    ultraDesktopAlert1.CloseAll();
                                                }

                                                #region Advisering

                                                // A positive invoice number shows the popup.
                                                // AllExtLinesAndHeard, a zero-invoice close or a
                                                // close without lines shows the plain confirmation
                                                // instead.
                                                if (invOut_FakturaNr > 0)
                                                {
                                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1,
                                                        "Opgave " + invOut_OrderId + " information!",
                                                        "Ordre " + invOut_FakturaNr + " er oprettet!",
                                                        "Arbejdsordre",
                                                        "Arbejdsordre",
                                                        new System.Drawing.Size(300, 200));
                                                }
                                                else
                                                {
                                                    // No invoice was created, so only the close is
                                                    // confirmed.
                                                    MessageBox.Show("Opgave " + invOut_OrderId + " er afsluttet!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                #endregion Advisering
                                            }
                                            #endregion AfslutOpgaveYesInvoice
                                        }
                                        else
                                        {
                                            // This branch is reached for an invoice type other
                                            // than time-and-material or final invoice. The prompt
                                            // values are already saved, and now only the wait form
                                            // is closed.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        // This branch is reached when the user answered No to the
                                        // missing invoice type question. The prompt values are
                                        // already saved, but no invoice is created and the order
                                        // stays open.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                    }
                                    // The cursor is reset for every outcome inside the OK block.
                                    Cursor.Current = Cursors.Default;
                                }
                            }
                            #endregion Afslutning Dialog Svaret 1
                            // The prompt is disposed here because the fields read after it closed
                            // are no longer needed.
                            dialog2.Dispose();
                        }
                    }
                }
                else // header submode
                {
                    // val_msg lists the header fields that the work-order setup requires before a
                    // close.
                    MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre opsætning tillader ikke at du afslutter en arbejdsordre uden at angive:" + val_msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else
            {
                // Shows every reason gathered by the child-order and payment-term checks.
                MessageBoxLandaro.Show("Validering", _validate_msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
