/*
 * Closes the open work order in one pass: quick checks, header validation, status and line checks
 * for project orders, a closing dialog, and then one of three invoice-type paths. The header and
 * lines are read from the temporary tables through DAL connections into dtHvd and dtLin. They are
 * then filtered by the user's marks, replaced by a typed line or merged by assembly rows, and end
 * in invoice creation or a transfer to project lines inside a tracked SQL transaction.
 * WorkOrdersContext is saved before each DAL re-read, so the tables hold what the form holds at
 * that moment. After a successful path the header is unlocked and given an end date, the order may
 * be archived (except in the billed faktura path), and the form returns to its list tab. In the
 * newer batch/serial mode, serial reservations are then pointed at the lines of the invoice
 * identified by _FakturaHvd_Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using ToolLib;
using Landaro;
using Landaro.DAL;
using GlobalFormLib;
using System.Data.Entity;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Salg;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.ThirdParty;
using Landaro.Parameters;
using MenuToolLib;
using Landaro.Utilities.Data_class.WO;
using Landaro.Mailservice;
using Landaro.MailService;
using System.Data.SqlClient;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.EF;
using Landaro.BusinessLogic.Functions;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region Tool inits
        /// <summary>
        /// Closes the current work order from the "book" tool. It validates first, then asks how to
        /// close it, and then either creates an invoice or moves the lines to a project. After that
        /// it releases the order's lock, sets it to closed and can archive it. Messages are shown
        /// in Danish, as the users see them.
        /// </summary>
        private void ToolClick_book()
        {
            // Set to false by either pre-check below. When it is false, nothing else in the method
            // runs and error_text is shown in the validation box at the very end.
            bool Validate_at_book = true;
            // Gains one line for each failed check, each ending in Environment.NewLine. For
            // example, a child order plus a missing payment term gives a two-line message.
            string error_text = "";

            // An order with child work orders cannot be booked. This check only looks at the
            // in-memory header list, so children that are not loaded there are not counted.
            var SubWoList = wo_HeaderList.Where(w => w.ParentId == CurrentWo_TmpHeader.Id);
            // Count() runs the deferred Where over wo_HeaderList. A single loaded header whose
            // ParentId equals this order's Id is enough to block booking.
            if (SubWoList.Count() > 0)
            {
                Validate_at_book = false;
                // The text is appended, not assigned, so it is kept next to the payment-term
                // message when both checks fail.
                error_text = error_text + "Arbejdsordre med underarbejdsordre kan ikke bogføres før de underliggende arbejdsordre er afsluttet." + Environment.NewLine;
            }
            // A payment term is required here because the prompt's due date is computed from the
            // selected row's "Nr" cell.
            if (cbBetaling.SelectedRow == null)
            {
                // The check is made on the selected row, not on the combo value, because the due
                // date reads cbBetaling.SelectedRow.Cells["Nr"] both before the prompt and again
                // after it is confirmed.
                Validate_at_book = false;
                error_text = error_text + "Mangler en betalingsbetingelse under fakturaoplysninger." + Environment.NewLine;
            }
            // Both checks above are collected into error_text, so the user sees every problem in
            // one message rather than one at a time.
            if (Validate_at_book)
            {
                // validate_header fills this through its out parameter. It is shown only in the
                // information box at the bottom of the method, when validation fails.
                string error_to_validate = "";
                // validate_header applies the work order setup's mandatory fields. When it fails,
                // its text is appended to the message at the bottom of the method.
                if (validate_header(out error_to_validate))
                {
                    // Gate for the booking region. It is set to false by a declined or failed
                    // status check in the project block, or by any exception in the preparation
                    // try.
                    Boolean _goOn = true;
                    // Chooses between the invoice path and the project-lines path in every
                    // invoice-type branch. It also decides how the closing prompt is set up and
                    // which subtotals are summed.
                    Boolean _proj = false;
                    // Both project values are handed to OpgavePrompt and to
                    // CreateProjectLinesFromModule. They stay 0 when the header holds null or text
                    // that is not a number.
                    int _proj_no = 0;
                    int _proj_hvd_id = 0;
                    DataTable _dt_Proj_lines = new DataTable();
                    // Exchange rate used by the one-line invoice branch below. A missing rate
                    // becomes 0 here, while the final-invoice branch falls back to 100 instead.
                    decimal kurs = CurrentWo_TmpHeader.Kurs ?? 0;
                    #region Tryblock
                    // Only the preparation steps are inside this try. The booking region further
                    // down runs outside it, so exceptions there are not caught or logged by this
                    // handler.
                    try
                    {
                        // Moves focus off the edit controls before the values are read and saved,
                        // so a pending edit is committed first.
                        tcThisBilag.Focus();

                        // An empty status gets the same value that the "Færdig" prompt below
                        // applies, so the cast on the next lines always has a value.
                        if ((Cb_wo_status.Value == null)) Cb_wo_status.Value = 5;

                        // The starting value is overwritten on the next line. The direct cast
                        // unboxes Cb_wo_status.Value, so a value that is not boxed as the enum's
                        // underlying type throws and lands in the catch, which stops the booking.
                        Landaro.Utilities.OpgaveStatusTypes _orderStatus = OpgaveStatusTypes.udført;

                        _orderStatus = (Landaro.Utilities.OpgaveStatusTypes)(Cb_wo_status.Value);

                        int _createdFromValue = -1;
                        // CreatedFrom may be null or non-numeric. In that case TryParse leaves 0,
                        // which is still above -1 and therefore becomes the enum with value 0
                        // rather than arbOrdre.
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.CreatedFrom), out _createdFromValue);
                        WorkOrdreCreatedFrom _createdFrom = 0;
                        // arbOrdre is kept only when CreatedFrom parses to a negative number. Any
                        // value of 0 or more is cast over it just below.
                        _createdFrom = WorkOrdreCreatedFrom.arbOrdre;
                        if (_createdFromValue > -1)
                        {
                            // The cast does not check that the number is a defined member. An
                            // undefined value fails the project comparison below, and the order is
                            // then handled as a billed work order.
                            _createdFrom = (WorkOrdreCreatedFrom)_createdFromValue;
                        }
                        // Project handling only applies when the project module is licensed.
                        // Without it, _proj stays false and the order is always treated as a
                        // billed work order.
                        if (LicenseUtils.ModProjekt)
                        {
                            // Both branches read the project number and project header id. Only an
                            // order created from a project switches the flow to moving lines into
                            // a project.
                            if (_createdFrom == WorkOrdreCreatedFrom.project)
                            {
                                _proj_no = 0;
                                // Convert.ToString of a null value returns an empty string, so
                                // TryParse leaves 0 instead of throwing. The project header id on
                                // the next lines is read the same way.
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_no), out _proj_no);
                                _proj_hvd_id = 0;
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out _proj_hvd_id);
                                // Only this branch sets _proj. That later brings in the status and
                                // line checks, the project prompt layout and the transfer of lines
                                // to the project.
                                _proj = true;
                            }
                            else
                            {
                                _proj_no = 0;
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_no), out _proj_no);
                                _proj_hvd_id = 0;
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.proj_hvd_id), out _proj_hvd_id);
                                // The project numbers read in this branch are still passed to
                                // OpgavePrompt, so the dialog gets them even for a billed order.
                                _proj = false;
                            }
                        }
                        // Project orders must be finished and have all lines completed before they
                        // can be closed. Billed work orders skip this check.
                        if (_proj)
                        {
                            // _isAllLinesOk is a form field set outside this method. The three
                            // inner cases cover every way this condition can be true, and a
                            // finished status with all lines OK skips the whole block.
                            if ((_orderStatus != OpgaveStatusTypes.udført) || (!_isAllLinesOk))
                            {
                                // The user may accept setting the status to finished and continue.
                                // Any other combination stops the booking through _goOn.
                                if ((_orderStatus != OpgaveStatusTypes.udført) && (_isAllLinesOk))
                                {
                                    // Starts as No, so only an explicit Yes from the user changes
                                    // the status and lets the booking go on.
                                    DialogResult _result = DialogResult.No;

                                    // Asks whether to set the status to Færdig and continue
                                    // closing. The other two cases only inform and stop, without
                                    // offering a change.
                                    _result = MessageBox.Show("Opgave skal have status \"Færdig\" for at kunne afsluttes. " + Environment.NewLine +
                                        Environment.NewLine + "Ønsker du at ændre status til \"Færdig\" og derefter forsætte med" + Environment.NewLine + "\"Afslut opgave\" ??", "www.vendor.example",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                                    if (_result == DialogResult.Yes)
                                    {
                                        // The status is read back from the combo through the same
                                        // cast, so _orderStatus matches what the combo now holds.
                                        Cb_wo_status.Value = 5;
                                        _orderStatus = (Landaro.Utilities.OpgaveStatusTypes)(Cb_wo_status.Value);
                                    }
                                    else _goOn = false;
                                }
                                else if ((_orderStatus == OpgaveStatusTypes.udført) && (!_isAllLinesOk))
                                {
                                    // The status is finished but at least one line is not. No fix
                                    // is offered, so the user must complete the lines before
                                    // booking again.
                                    MessageBox.Show("Alle linjerne skal være afsluttet korrekt før at opgaven kan afsluttes og overføres til faktura!", "www.vendor.example",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    _goOn = false;
                                }
                                else if ((_orderStatus != OpgaveStatusTypes.udført) && (!_isAllLinesOk))
                                {
                                    // Both conditions fail. The user has to change the status and
                                    // complete every line before a new attempt.
                                    MessageBox.Show("Opgave skal have status færdig, samt alle linjer skal være afsluttede,\nfør den kan afsluttes og overføres til faktura!", "www.vendor.example",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    _goOn = false;
                                }
                            }
                        }
                        // Saves pending header edits before the header and lines are re-read
                        // through the separate DAL connection below, so the prompt sees the saved
                        // values.
                        WorkOrdersContext.SaveChanges();
                        // The header totals are recalculated only when exactly one row is active
                        // and selected in the order list.
                        if ((grid_list.ActiveRow != null) && (grid_list.Selected.Rows.Count == 1))
                        {
                            // The caller name is passed as a tag. With no active row, or with
                            // several rows selected, the header totals are not recalculated and
                            // keep their earlier values.
                            Calc_and_upd_header_total("ToolClick_book");
                        }
                    }
                    catch (Exception ex)
                    {
                        // No message box is shown to the user here. The exception goes only to
                        // Log_files.Error_log_email, and the booking region is skipped.
                        _goOn = false;
                        // The timestamp is stripped of '/', ' ' and ':' before it is passed to the
                        // logger.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ToolClick_book (#PreBookCode)", ex, "");
                    }
                    #endregion
                    // Everything below runs only when the checks and the status prompt allowed it.
                    if (_goOn)
                    {
                        #region Bogning start
                        // Validate_InvoiceLines must pass before the closing dialog is built.
                        if (Validate_InvoiceLines())
                        {
                            // Receives the new invoice header id by ref from
                            // create_invoice_from_module. It links copied files, the jobbank
                            // update, the inventory updates, the line sorting and the
                            // serial-number step to that invoice, and stays 0 when no invoice is
                            // created.
                            int _FakturaHvd_Id = 0;
                            // Each closing case below sets this flag. True leads to unlocking and
                            // saving the header, optional archiving, resetting the form and a
                            // result message. False leaves the order open.
                            bool _Success = false;
                            // Filled from the prompt only after OK and Yes. It is read only after
                            // a successful close, where it decides whether the order is archived.
                            bool _FinishWithoutInvoice = false;
                            DataTable dtHvd = new DataTable();
                            DataTable dtLin = new DataTable();
                            // _bilagsType is read from the combo index. _bilagsNr feeds the prompt
                            // title, every message, the "Ref. Opgave" text, the assembly lookups
                            // by document number and invoice creation. The mobile app blocks later
                            // overwrite it from the header.
                            int _bilagsType = 0;
                            int _bilagsNr = 0;
                            // Captured before the dialog, so the DAL reads, the assembly lookups,
                            // the archive move and the deletes all use the same temporary id.
                            int _CurrentWoTmpId = CurrentWo_TmpHeader.Id;
                            string _showKontoId = "";
                            string _showKontoName = "";
                            DataTable _dtKontoId = new DataTable();
                            DataTable _dtKontoName = new DataTable();
                            // The customer number and the document number are passed to the prompt
                            // constructor together with the project flag and project number.
                            string o_KontoNo = "";
                            string o_BilagsNr = "";
                            // A non-numeric document number falls back to 0. That 0 is then shown
                            // in the prompt title and in the messages.
                            try
                            {
                                _bilagsType = cbBilagsType.SelectedIndex;
                                // Convert.ToInt32 throws FormatException for empty or non-numeric
                                // text and OverflowException beyond the int range. For example,
                                // "12a" ends in the catch, and 0 is used in the title and in the
                                // messages.
                                _bilagsNr = Convert.ToInt32(tbBilagsNr.Text);
                            }
                            catch
                            {
                                _bilagsType = cbBilagsType.SelectedIndex;
                                _bilagsNr = 0;
                            }
                            // One prompt instance serves the whole method. Its controls and tables
                            // are read after ShowDialog returns, and it is disposed only at the
                            // end.
                            OpgavePrompt _OpgavePromt;
                            o_KontoNo = CurrentWo_TmpHeader.FakKundeNr;
                            o_BilagsNr = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);
                            _OpgavePromt = new OpgavePrompt(_proj, _proj_no, o_KontoNo, o_BilagsNr);

                            // The document date starts at the global work date. The user can
                            // change it, and the value is copied back to cbBilagsDato after
                            // confirmation.
                            _OpgavePromt.cbBilagsDato.Value = GlobalVar.WorkDate;

                            // If the payment term cannot be read as a number, the due date is left
                            // unset and the user can pick it in the prompt.
                            try
                            {
                                // cbBetaling.SelectedRow cannot be null at this point, because the
                                // earlier check stops the method when no payment term row is
                                // selected.
                                _OpgavePromt.cbForfald.Value = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), GlobalVar.WorkDate);
                            }
                            catch
                            {
                            }
                            // kurs_label gets the form's DisplayCurrency text, so the prompt shows
                            // the currency of the order.
                            _OpgavePromt.kurs_label = DisplayCurrency;
                            // The prompt's payment combo is bound to the same list_payments with
                            // the same display and value members. The value copied back after
                            // confirmation is therefore a key the form's own combo also holds.
                            _OpgavePromt.cbBetaling.DataSource = list_payments;
                            _OpgavePromt.cbBetaling.DisplayMember = "Tekst";
                            _OpgavePromt.cbBetaling.ValueMember = "Nr";
                            // Preselects the form's current payment term in the prompt, so an
                            // unchanged prompt keeps the term already chosen.
                            _OpgavePromt.cbBetaling.Value = cbBetaling.Value;

                            // The three task texts are copied into the prompt and copied back only
                            // after OK and Yes. Edits made in the dialog are dropped when the user
                            // cancels or answers No.
                            _OpgavePromt.tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text;
                            _OpgavePromt.tbOpgLoesning.Text = tbOpgLoesning.Text;
                            _OpgavePromt.tbOpgInternTxt.Text = tbOpgInternTxt.Text;

                            // Header and lines are read fresh from the temporary tables by the
                            // order's temp id, not taken from the grid. These tables are what get
                            // invoiced or moved.
                            using (DAL.db_conn wo_conn_2021 = new DAL.db_conn(this.Name))
                            {
                                // One row is expected. The booking branches handle zero rows and
                                // more than one row as separate error cases, and both show a
                                // message instead of booking.
                                dtHvd = DAL.db_work_order_func.get_OPGHVD_TMP_by_id(_CurrentWoTmpId, wo_conn_2021.da);

                                // These lines are the set counted in the prompt. They are later
                                // filtered by the user's marks, replaced by a typed line or merged
                                // by assembly rows before being invoiced or moved.
                                dtLin = DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(_CurrentWoTmpId, false, wo_conn_2021.da);
                            }

                            // The subtotal comes from the tbSubtotal text, not from dtLin. The
                            // prompt layout therefore follows the totals the form is showing.
                            decimal _Subtotal = 0.00m;
                            decimal _SubtotalRest = 0.00m;
                            // Both subtotals are parsed from the displayed text. Text that cannot
                            // be parsed counts as 0, which selects the zero-total branches below.
                            decimal.TryParse(tbSubtotal.Text, out _Subtotal);
                            // _SubtotalRest only chooses between the "rest" label and the plain
                            // label. It is not used in any amount that is booked.
                            decimal.TryParse(tbSubtotalRest.Text, out _SubtotalRest);


                            decimal _SubtotalFromCurrentFakdLines = 0.00m;
                            // Both sums stay 0 when dt_Invoice_workorder has no rows or when the
                            // order is a project order. In those cases the realised amount label
                            // shows 0.00.
                            decimal _TotalFromCurrentFakdLines = 0.00m;
                            // The amount already invoiced is summed only for billed work orders.
                            // For a project order it stays 0.
                            if (dt_Invoice_workorder.Rows.Count > 0 && !_proj)
                            {
                                // Compute returns DBNull when every invSubtotal value is null. Its
                                // empty string fails TryParse, so the sum stays 0 instead of
                                // throwing.
                                decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out _SubtotalFromCurrentFakdLines);
                                decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out _TotalFromCurrentFakdLines);
                            }
                            // For each kind of order the three branches cover every case: zero
                            // total with lines, zero total without lines, and a non-zero total.
                            if (!_proj)
                            {
                                // A zero total with lines shows the remaining amount in red when
                                // part of it is already invoiced. The description line is
                                // pre-ticked in this case.
                                if (_Subtotal == 0.00m && grid_lines.Rows.Count > 0) // Arbejdsordre faktura 
                                {
                                    // In this branch _Subtotal is 0, so the "rest" text appears
                                    // whenever the remaining subtotal is not 0. For example,
                                    // subtotal 0.00 with rest 250.00 shows the rest text.
                                    if (_Subtotal != _SubtotalRest) _OpgavePromt.lFakturaTotaler.Text = "Fakturatotaler (rest): " + tbSubtotalRest.Text +
                                                                        " + evt. Afgift (" + tbTotalRest.Text + ")";
                                    else _OpgavePromt.lFakturaTotaler.Text = "Fakturatotaler: " + tbSubtotal.Text +
                                                                        " + evt. Afgift (" + tbTotal.Text + ")";
                                    // Red marks a zero total that still has lines. The other two
                                    // billed branches use blue.
                                    _OpgavePromt.lFakturaTotaler.ForeColor = Color.Red;

                                    // "#,##0.00" uses the current culture's separators. For
                                    // example, 1234.5 is shown as 1,234.50 under an English
                                    // culture.
                                    _OpgavePromt.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + _SubtotalFromCurrentFakdLines.ToString("#,##0.00") + " (" + _TotalFromCurrentFakdLines.ToString("#,##0.00") + ")";
                                    _OpgavePromt.lFakturaTotalerIsDone.ForeColor = Color.Green;
                                    // The per-invoice text starts empty and editable in every
                                    // billed branch. It is later passed to invoice creation.
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text = "";
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Enabled = true;
                                    // The transfer-zero-lines box starts unticked here. It only
                                    // has an effect later, when the total is 0, there is exactly
                                    // one header and there are lines.
                                    _OpgavePromt.cbOverforNulFaktura.Checked = false;
                                    _OpgavePromt.cbFiles.Enabled = true;
                                    _OpgavePromt.cbFiles.Checked = false;
                                    _OpgavePromt.cbBeskrivelse.Enabled = true;
                                    // This is the only billed branch that pre-ticks the
                                    // description line. The other two leave it unticked.
                                    _OpgavePromt.cbBeskrivelse.Checked = true;
                                    _OpgavePromt.cbOpgaveNo.Enabled = true;
                                    _OpgavePromt.cbOpgaveNo.Checked = false;
                                    // Date, payment and due date stay editable here, because an
                                    // invoice can still be created from the lines.
                                    _OpgavePromt.cbBilagsDato.Enabled = true;
                                    _OpgavePromt.cbBetaling.Enabled = true;
                                    _OpgavePromt.cbForfald.Enabled = true;
                                    // Archiving is pre-ticked in all six prompt branches, for
                                    // billed and project orders alike. The user can untick it in
                                    // the prompt.
                                    _OpgavePromt.cbOpgaveAkiver.Checked = true;
                                }
                                else if (_Subtotal == 0.00m && grid_lines.Rows.Count == 0)
                                {
                                    // With no lines and a zero total there is nothing to invoice,
                                    // so the label says the order will close without an invoice.
                                    _OpgavePromt.lFakturaTotaler.Text = "Ingen linjer! Opgave afsluttes, ingen Faktura oprettes?";
                                    _OpgavePromt.lFakturaTotaler.ForeColor = Color.Blue;

                                    _OpgavePromt.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + _SubtotalFromCurrentFakdLines.ToString("#,##0.00") + " (" + _TotalFromCurrentFakdLines.ToString("#,##0.00") + ")";

                                    _OpgavePromt.lFakturaTotalerIsDone.ForeColor = Color.Green;
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text = "";
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Checked = false;
                                    _OpgavePromt.cbBeskrivelse.Enabled = true;
                                    _OpgavePromt.cbBeskrivelse.Checked = false;
                                    _OpgavePromt.cbFiles.Enabled = true;
                                    _OpgavePromt.cbFiles.Checked = false;
                                    _OpgavePromt.cbOpgaveNo.Enabled = true;
                                    _OpgavePromt.cbOpgaveNo.Checked = false;
                                    // Date, payment and due date are locked in this branch because
                                    // no invoice is expected. The values copied back after
                                    // confirmation are then the preset ones.
                                    _OpgavePromt.cbBilagsDato.Enabled = false;
                                    _OpgavePromt.cbBetaling.Enabled = false;
                                    _OpgavePromt.cbForfald.Enabled = false;
                                    _OpgavePromt.cbOpgaveAkiver.Checked = true;
                                }
                                else if (_Subtotal != 0.00m)
                                {
                                    // Same label choice as the zero-with-lines branch. For
                                    // example, a subtotal of 1,000.00 against a rest of 400.00
                                    // shows the rest text, and equal values show the plain totals.
                                    if (_Subtotal != _SubtotalRest) _OpgavePromt.lFakturaTotaler.Text = "Fakturatotaler (rest): " + tbSubtotalRest.Text +
                                                                        " + evt. Afgift (" + tbTotalRest.Text + ")";
                                    else _OpgavePromt.lFakturaTotaler.Text = "Fakturatotaler: " + tbSubtotal.Text +
                                                                        " + evt. Afgift (" + tbTotal.Text + ")";
                                    // Blue marks the normal case with an amount to invoice.
                                    _OpgavePromt.lFakturaTotaler.ForeColor = Color.Blue;

                                    _OpgavePromt.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + _SubtotalFromCurrentFakdLines.ToString("#,##0.00") + " (" + _TotalFromCurrentFakdLines.ToString("#,##0.00") + ")";

                                    _OpgavePromt.lFakturaTotalerIsDone.ForeColor = Color.Green;
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text = "";
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Checked = false;
                                    _OpgavePromt.cbFiles.Enabled = true;
                                    _OpgavePromt.cbFiles.Checked = false;
                                    _OpgavePromt.cbBeskrivelse.Enabled = true;
                                    // Unlike the zero-with-lines branch, the description line
                                    // starts unticked here.
                                    _OpgavePromt.cbBeskrivelse.Checked = false;
                                    _OpgavePromt.cbOpgaveNo.Enabled = true;
                                    _OpgavePromt.cbOpgaveNo.Checked = false;
                                    _OpgavePromt.cbBilagsDato.Enabled = true;
                                    _OpgavePromt.cbBetaling.Enabled = true;
                                    _OpgavePromt.cbForfald.Enabled = true;
                                    _OpgavePromt.cbOpgaveAkiver.Checked = true;

                                }

                            }
                            else if (_proj) // Projekt opgaver
                            {
                                // A project order can merge assembly lines. Date, payment and due
                                // date stay disabled in every project branch.
                                _OpgavePromt.cb_assembly_lines.Enabled = true;

                                // For a zero total with lines, transferring zero lines and adding
                                // the order number to the text are pre-ticked.
                                if (_Subtotal == 0.00m && grid_lines.Rows.Count > 0)
                                {
                                    // The labels get project wording. The billed branches keep the
                                    // prompt's own label texts.
                                    _OpgavePromt.label1.Text = "Opgaveoplysninger Dato og betaling";
                                    _OpgavePromt.label3.Text = "Opgaveoplysninger til projekt";
                                    // Project totals show the subtotal with the total in brackets
                                    // and no rest amount, because nothing already invoiced is
                                    // summed for project orders.
                                    _OpgavePromt.lFakturaTotaler.Text = "Opgavetotaler: " + tbSubtotal.Text +
                                                                        " (" + tbTotal.Text + ")";
                                    _OpgavePromt.lFakturaTotaler.ForeColor = Color.Red;

                                    // The realised amount label is blanked, because
                                    // _SubtotalFromCurrentFakdLines stays 0 for project orders.
                                    _OpgavePromt.lFakturaTotalerIsDone.Text = "";
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text = "";
                                    // The per-invoice text is disabled in both zero-total project
                                    // branches. It is enabled only when the project total is not
                                    // zero.
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Enabled = false;
                                    // The checkbox gets project wording in all three project
                                    // branches. Its value is read the same way as for billed
                                    // orders.
                                    _OpgavePromt.cbOverforNulFaktura.Text = "Overfør linjer som giver NUL";
                                    _OpgavePromt.cbOverforNulFaktura.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Checked = true;
                                    // File copying is disabled in both zero-total project
                                    // branches, and it starts unticked.
                                    _OpgavePromt.cbFiles.Enabled = false;
                                    _OpgavePromt.cbFiles.Checked = false;
                                    _OpgavePromt.cbBeskrivelse.Enabled = true;
                                    _OpgavePromt.cbBeskrivelse.Checked = true;
                                    _OpgavePromt.cbOpgaveNo.Enabled = true;
                                    _OpgavePromt.cbOpgaveNo.Checked = true;
                                    _OpgavePromt.cbBilagsDato.Enabled = false;
                                    _OpgavePromt.cbBetaling.Enabled = false;
                                    _OpgavePromt.cbForfald.Enabled = false;
                                    _OpgavePromt.cbOpgaveAkiver.Checked = true;

                                }
                                else if (_Subtotal == 0.00m && grid_lines.Rows.Count == 0)
                                {
                                    // No lines and no total: the label says the order closes and
                                    // no lines are moved to the project.
                                    _OpgavePromt.label1.Text = "Opgaveoplysninger Dato og betaling";
                                    _OpgavePromt.label3.Text = "Opgaveoplysninger til projekt";
                                    _OpgavePromt.lFakturaTotaler.Text = "Ingen linjer! Opgave afsluttes, ingen linjer overføres til projekt?";
                                    _OpgavePromt.lFakturaTotaler.ForeColor = Color.Blue;

                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text = "";
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Enabled = false;
                                    _OpgavePromt.cbOverforNulFaktura.Text = "Overfør linjer som giver NUL";
                                    _OpgavePromt.cbOverforNulFaktura.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Checked = false;
                                    _OpgavePromt.cbBeskrivelse.Enabled = true;
                                    _OpgavePromt.cbBeskrivelse.Checked = false;
                                    _OpgavePromt.cbFiles.Enabled = false;
                                    _OpgavePromt.cbFiles.Checked = false;
                                    // The order-number box is locked here. With no lines, the
                                    // transfer path that builds the "Ref. Opgave" text is never
                                    // entered.
                                    _OpgavePromt.cbOpgaveNo.Enabled = false;
                                    _OpgavePromt.cbOpgaveNo.Checked = false;
                                    _OpgavePromt.cbBilagsDato.Enabled = false;
                                    _OpgavePromt.cbBetaling.Enabled = false;
                                    _OpgavePromt.cbForfald.Enabled = false;
                                    _OpgavePromt.cbOpgaveAkiver.Checked = true;
                                }
                                else if (_Subtotal != 0.00m)
                                {
                                    // Non-zero project total: the per-invoice text and files
                                    // become available, and the zero-line option starts unticked.
                                    _OpgavePromt.label1.Text = "Opgaveoplysninger Dato og betaling";
                                    _OpgavePromt.label3.Text = "Opgaveoplysninger til projekt";
                                    _OpgavePromt.lFakturaTotaler.Text = "Opgavetotaler: " + tbSubtotal.Text +
                                                                        " (" + tbTotal.Text + ")";
                                    _OpgavePromt.lFakturaTotaler.ForeColor = Color.Blue;

                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text = "";
                                    _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Text = "Overfør linjer som giver NUL";
                                    _OpgavePromt.cbOverforNulFaktura.Enabled = true;
                                    _OpgavePromt.cbOverforNulFaktura.Checked = false;
                                    _OpgavePromt.cbFiles.Enabled = true;
                                    _OpgavePromt.cbFiles.Checked = false;
                                    _OpgavePromt.cbBeskrivelse.Enabled = true;
                                    _OpgavePromt.cbBeskrivelse.Checked = false;
                                    _OpgavePromt.cbOpgaveNo.Enabled = true;
                                    _OpgavePromt.cbOpgaveNo.Checked = false;
                                    // All three project branches keep date, payment and due date
                                    // locked. Only the billed branches with an expected invoice
                                    // enable them.
                                    _OpgavePromt.cbBilagsDato.Enabled = false;
                                    _OpgavePromt.cbBetaling.Enabled = false;
                                    _OpgavePromt.cbForfald.Enabled = false;
                                    _OpgavePromt.cbOpgaveAkiver.Checked = true;
                                }
                            }
                            _OpgavePromt.Text = "Opgaveafslutning " + Convert.ToString(_bilagsNr);

                            // The prompt gets copies of the tables, so its edits do not change
                            // dtLin and dtHvd directly. The one exception is the is_selected
                            // marks, which are read back later.
                            _OpgavePromt._dtOpgLinjer = dtLin.Copy();
                            _OpgavePromt._dtOpgHvd = dtHvd.Copy();

                            // When list_project_types is null, _dtOpgTypes is left as the prompt
                            // sets it.
                            if (list_project_types != null) _OpgavePromt._dtOpgTypes = ListConverter.ListConverter_ToDataTable<ProjTaskType>(list_project_types);

                            // The count compares the lines read from the temporary table with the
                            // rows already on invoice.
                            if (!_proj) _OpgavePromt.lCountRowsToInvoice.Text = "Linjer til faktura: " + dtLin.Rows.Count + " af " + dt_Invoice_workorder.Rows.Count;
                            else if (_proj) _OpgavePromt.lCountRowsToInvoice.Text = "Linjer til projekt: " + dtLin.Rows.Count;

                            // The dialog is modal. The prompt is not disposed afterwards, so its
                            // checkboxes, combos and tables can still be read below.
                            DialogResult dialogResult = _OpgavePromt.ShowDialog();

                            // Cancel in the prompt, or No in the confirmation, leaves the order
                            // unchanged.
                            if (dialogResult == DialogResult.OK)
                            {
                                DialogResult result;
                                // A second confirmation after the prompt. Answering No leaves the
                                // order and the form's fields as they were before the dialog.
                                result = MessageBox.Show("Ønsker du at afslutte opgaven nu?", "Arbejdsordre afsluttes!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    // The wait cursor is set back to the default near the end of
                                    // the Yes path, after every booking branch.
                                    Cursor.Current = Cursors.WaitCursor;
                                    // _runWaitForm is a form field. The booking paths close and
                                    // dispose it before showing their result message.
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                    _runWaitForm.settext1("Afslutter Arbejdsordre.", 200);


                                    // opdatter rettet betalings info fra dialog inon afslut ordren!!!
                                    cbBilagsDato.Value = _OpgavePromt.cbBilagsDato.Value;
                                    // The due-date line below reads cbBetaling.SelectedRow. It
                                    // therefore relies on the combo moving its selected row to
                                    // match the value copied here.
                                    cbBetaling.Value = _OpgavePromt.cbBetaling.Value;

                                    // The dialog's texts replace the form's texts before the save
                                    // below, so the re-read header carries them.
                                    tbOpgBeskrivelse.Text = _OpgavePromt.tbOpgBeskrivelse.Text;
                                    tbOpgLoesning.Text = _OpgavePromt.tbOpgLoesning.Text;
                                    tbOpgInternTxt.Text = _OpgavePromt.tbOpgInternTxt.Text;


                                    // The due date is recalculated from the confirmed document
                                    // date. DateTime.Parse uses the current culture to read the
                                    // date text.
                                    cbForfald.Value = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), DateTime.Parse(cbBilagsDato.Text));

                                    // The delivery date is set to the confirmed document date.
                                    cbLevDato.Value = cbBilagsDato.Value;

                                    // The header is saved and then re-read, so dtHvd carries the
                                    // date, payment and texts that were just confirmed.
                                    WorkOrdersContext.SaveChanges();

                                    // A new connection is opened for the re-read, because the
                                    // first one was disposed right after the first read.
                                    using (DAL.db_conn wo_conn_2021 = new DAL.db_conn(this.Name))
                                    {
                                        dtHvd = DAL.db_work_order_func.get_OPGHVD_TMP_by_id(_CurrentWoTmpId, wo_conn_2021.da);
                                    }


                                    Boolean _mark_file_as_arc = false;

                                    // The description checkbox decides whether the task
                                    // description is added as a text-only line, line type 0 with
                                    // price 0.
                                    _mark_file_as_arc = _OpgavePromt.cbBeskrivelse.Checked;
                                    // When ticked, the description line starts with "Ref. Opgave:
                                    // ", the document number and a line break. For example, number
                                    // 1042 puts "Ref. Opgave: 1042" above the description.
                                    Boolean _addOpgaveToText = _OpgavePromt.cbOpgaveNo.Checked;

                                    // The archive checkbox decides whether the order is moved to
                                    // the archive and its temporary rows are deleted after a
                                    // successful close.
                                    _FinishWithoutInvoice = _OpgavePromt.cbOpgaveAkiver.Checked;
                                    // TryParse falls back to 0 when the invoice type value is not
                                    // numeric. _ProjectInvoiceType is a form field, so the chosen
                                    // type stays set after this method ends.
                                    int _proj_invoice_typeValue = 0;
                                    int.TryParse(_OpgavePromt.cbInvoiceType.Value.ToString(), out _proj_invoice_typeValue);
                                    _ProjectInvoiceType = (ProjectInvoiceType)_proj_invoice_typeValue;
                                    // True means the invoice or project transfer runs. False means
                                    // an order with lines closes without one. For example, a zero
                                    // total, one header, three lines and the box unticked gives
                                    // false, and the branches close without booking.
                                    Boolean _is_not_finish_without_invoice = true;

                                    // The "transfer zero lines" choice counts only when the total
                                    // is zero and there is exactly one header with lines.
                                    // Otherwise the invoice or transfer always runs.
                                    if (_Subtotal == 0.00m && dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0)
                                        _is_not_finish_without_invoice = _OpgavePromt.cbOverforNulFaktura.Checked;
                                    else _is_not_finish_without_invoice = true;

                                    // Passed to create_invoice_from_module in both invoice paths.
                                    // The project transfer calls do not take it.
                                    string _wo_extra_invoice_text = _OpgavePromt.tbOpgInfoToThisInvoiceTxt.Text;

                                    // Check of faktura type!
                                    _Success = false;
                                    // With false, none of the invoice-type branches run, nothing
                                    // is booked and the order is not closed.
                                    Boolean _go_on_with_invoice_type = false;
                                    // If no invoice type is chosen, the user may continue as a
                                    // final invoice. Answering No skips all booking but still runs
                                    // the serial number step below.
                                    if (_ProjectInvoiceType == ProjectInvoiceType.notSelected)
                                    {
                                        // Called with the caption first and the message second,
                                        // the reverse of MessageBox.Show.
                                        if (Landaro.Utilities.MessageBoxLandaro.Show("Fakturatype!", "Faktura type ikke valgt!\n\nVil du fortsætte?\nVed JA, sættes fakturatype til [Slutfaktura]\nVed NEJ, afbrydes denne handling!",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            _go_on_with_invoice_type = true;
                                            // Yes sends the order into the final-invoice branch
                                            // below, whatever the prompt's invoice type combo
                                            // held.
                                            _ProjectInvoiceType = ProjectInvoiceType.slutfaktura;
                                        }
                                        else
                                        {
                                            _go_on_with_invoice_type = false;
                                        }
                                    }
                                    else
                                    {
                                        // Any chosen type continues. The branches below handle
                                        // faktura, slutfaktura and projektAfsluttelse, and any
                                        // other value books nothing.
                                        _go_on_with_invoice_type = true;
                                    }
                                    // Filled by ref by invoice creation. A value above 0 shows the
                                    // desktop popup that names the created order instead of a
                                    // plain message.
                                    int _last_created_invoice_id = 0;
                                    if (_go_on_with_invoice_type)
                                    {
                                        // dt_am is the line table passed to invoice creation. It
                                        // is a copy of dtLin for all or selected lines, stays
                                        // empty for oneLine, and is cleared for noLines.
                                        DataTable dt_am = new DataTable();

                                        // Invoice type "faktura". For a billed order it creates an
                                        // invoice. For a project order it moves the lines to the
                                        // project.
                                        if (_ProjectInvoiceType == ProjectInvoiceType.faktura)
                                        {
                                            int _invoice_amount_type_value = 0;
                                            // The amount type decides which lines reach the
                                            // invoice. A value that does not parse becomes 0
                                            // before the cast.
                                            int.TryParse(_OpgavePromt.cbInvoiceAmountType.Value.ToString(), out _invoice_amount_type_value);
                                            ProjektInvoiceAmountType _invoice_amount_type = 0;
                                            _invoice_amount_type = (ProjektInvoiceAmountType)_invoice_amount_type_value;

                                            int _invoice_line_item_type_value = 0;
                                            // The line item type decides whether a typed line
                                            // takes its text from the finance table or the product
                                            // table, and whether its LineType is 1 or 2.
                                            int.TryParse(_OpgavePromt.cbLineItemType.Value.ToString(), out _invoice_line_item_type_value);
                                            ProjectInvoiceLineType _invoice_line_item_type = 0;
                                            _invoice_line_item_type = (ProjectInvoiceLineType)_invoice_line_item_type_value;

                                            // Holds the typed amount for a one-line invoice. The
                                            // value is read again inside the booking try before it
                                            // is used.
                                            decimal _amount_test_invoice = 0.00m;
                                            // These empty branches do nothing. Only oneLine reads
                                            // an amount at this point.
                                            if (_invoice_amount_type == ProjektInvoiceAmountType.allLines)
                                            {

                                            }
                                            else if ((_invoice_amount_type == ProjektInvoiceAmountType.selectedLines) || (_invoice_amount_type == ProjektInvoiceAmountType.selectedLines))
                                            {
                                            }
                                            else if (_invoice_amount_type == ProjektInvoiceAmountType.oneLine)
                                            {
                                                _amount_test_invoice = 0.00m;
                                                decimal.TryParse(_OpgavePromt.tbAmountTastInvoice.Value.ToString(), out _amount_test_invoice);
                                            }
                                            else if (_invoice_amount_type == ProjektInvoiceAmountType.noLines)
                                            {
                                            }

                                            // Billed orders create an invoice, and project orders
                                            // move their lines to the project. Both follow the
                                            // same split by header and line count.
                                            if (!_proj)
                                            {
                                                _Success = false;
                                                // An invoice is created only when there is exactly
                                                // one header and at least one line. The remaining
                                                // cases are handled by the else-if chain further
                                                // down.
                                                if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (_is_not_finish_without_invoice))
                                                {
                                                    // The wait form text changes to show that the
                                                    // invoice is being created.
                                                    _runWaitForm.settext1("Opretter Arbejdsordre faktura.", 200);
                                                    // _try_where records the last step reached. It is
                                                    // shown as the error code when the catch below
                                                    // reports a failure.
                                                    int _try_where = 0;
                                                    // Any exception inside this try shows the error box
                                                    // with the last _try_where value, and the order
                                                    // stays open.
                                                    try
                                                    {
                                                        decimal _RabatPct = 0.00m;
                                                        // The header's bottom discount is read from dtHvd
                                                        // and passed to invoice creation. A null or
                                                        // non-numeric value gives 0.
                                                        decimal.TryParse(dtHvd.Rows[0]["BundRabatPct"].ToString(), out _RabatPct);

                                                        // The extra-line table holds the lines built in this
                                                        // method, either the description line or a typed
                                                        // line. It is passed to invoice creation alongside
                                                        // dt_am.
                                                        DataTable _LineExtral = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                        _LineExtral.Clear();
                                                        _try_where = 1;
                                                        // The description line is added only when the box is
                                                        // ticked and the header's description is not empty.
                                                        // Otherwise the new row is never added to the table.
                                                        if (_mark_file_as_arc)
                                                        {
                                                            DataRow _dr = _LineExtral.NewRow();
                                                            _dr["VareNr"] = "";
                                                            // LineType 0 makes this a text line with quantity 1,
                                                            // and every price, discount and margin is set to 0.
                                                            _dr["LineType"] = 0;
                                                            if (dtHvd.Rows[0]["OpgBeskrivelse"].ToString() != "")
                                                            {
                                                                if (_addOpgaveToText)
                                                                {
                                                                    // Used when the order-number box is ticked. The
                                                                    // description follows on its own line.
                                                                    _dr["Tekst"] = "Ref. Opgave: " + Convert.ToString(_bilagsNr) + Environment.NewLine + dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                else if (!_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                _dr["Antal"] = 1;
                                                                _dr["Pris"] = 0.00m;
                                                                _dr["PrisRV"] = 0.00m;
                                                                _dr["RabatPct"] = 0.00m;
                                                                _dr["avance"] = 0.00m;
                                                                _dr["list_price"] = 0.00m;
                                                                _dr["note"] = "";
                                                                // Every line this method creates gets the same
                                                                // came_from value and a time entry id of 0.
                                                                _dr["came_from"] = "AO";
                                                                _dr["time_entry_id"] = 0;
                                                                _LineExtral.Rows.Add(_dr);
                                                                // AcceptChanges leaves the added row in the
                                                                // Unchanged state.
                                                                _LineExtral.AcceptChanges();
                                                            }
                                                        }

                                                        _try_where = 2;
                                                        bool _try = false;
                                                        // All lines and selected lines share the copy into
                                                        // dt_am. Selected lines first drops the unticked
                                                        // rows from dtLin.
                                                        if ((_invoice_amount_type == ProjektInvoiceAmountType.allLines) || (_invoice_amount_type == ProjektInvoiceAmountType.selectedLines))
                                                        {
                                                            _try_where = 3;
                                                            // Lines the user did not tick are removed by
                                                            // position. This assumes _dtOpgLinjerMarked has the
                                                            // same rows in the same order as dtLin. Delete only
                                                            // marks a row, so the indexes stay valid until
                                                            // AcceptChanges removes the rows.
                                                            if (_invoice_amount_type == ProjektInvoiceAmountType.selectedLines)
                                                            {
                                                                DataTable dtUnMarkedLines = new DataTable();
                                                                // The marks come from the prompt's
                                                                // _dtOpgLinjerMarked table, not from the
                                                                // _dtOpgLinjer copy passed in before the dialog.
                                                                dtUnMarkedLines = _OpgavePromt._dtOpgLinjerMarked.Copy();
                                                                // Starts at -1 and is raised before use, so the
                                                                // first row uses index 0. For example, with three
                                                                // rows and only the second unticked, dtLin.Rows[1]
                                                                // is deleted.
                                                                int Idx = -1;
                                                                foreach (DataRow row in dtUnMarkedLines.Rows)
                                                                {
                                                                    Idx = Idx + 1;
                                                                    Boolean _selected = false;

                                                                    // A null mark gives an empty string, which TryParse
                                                                    // rejects. The row then counts as unticked and is
                                                                    // deleted.
                                                                    Boolean.TryParse(row["is_selected"].ToString(), out _selected);
                                                                    if (!_selected)
                                                                    {
                                                                        dtLin.Rows[Idx].Delete();
                                                                    }
                                                                }
                                                                // Removes the deleted rows, so dtLin holds only the
                                                                // ticked lines before it is copied into dt_am.
                                                                dtLin.AcceptChanges();
                                                            }
                                                            // dt_am is the line set that is passed to invoice
                                                            // creation.
                                                            dt_am = dtLin.Copy();

                                                            _try = true;

                                                            _try_where = 4;
                                                        }
                                                        else if (_invoice_amount_type == ProjektInvoiceAmountType.oneLine)
                                                        {
                                                            _try_where = 5;
                                                            // Value.ToString throws when the amount box has no
                                                            // value. The catch then shows error code 5.
                                                            decimal.TryParse(_OpgavePromt.tbAmountTastInvoice.Value.ToString(), out _amount_test_invoice);
                                                            // The combo's text is used as the item number of the
                                                            // typed line.
                                                            string pr_line_itemValue = _OpgavePromt.cbLineItem.Text;
                                                            // A one-line invoice needs an amount above 0 and a
                                                            // chosen item. The read lines are discarded and
                                                            // replaced by one typed line.
                                                            if (_amount_test_invoice > 0 && pr_line_itemValue != "")
                                                            {
                                                                // Clearing dtLin leaves dt_am as it was. dt_am is
                                                                // never filled in this branch, so the invoice gets
                                                                // its lines only from _LineExtral.
                                                                dtLin.Clear();
                                                                string txt = _OpgavePromt.tbVareText.Text;
                                                                // If no text is typed, the line uses the chosen
                                                                // item's description. The dialog's table row is
                                                                // found by the combo's selected index, so the two
                                                                // must stay aligned.
                                                                if (txt == "")
                                                                {
                                                                    if (_invoice_line_item_type == ProjectInvoiceLineType.finans)
                                                                    {
                                                                        // The finance row is found by the combo's index. An
                                                                        // index of -1 throws, and the catch reports code 5.
                                                                        txt = _OpgavePromt._dtFinans.Rows[_OpgavePromt.cbLineItem.SelectedIndex]["Beskrivelse"].ToString();
                                                                    }
                                                                    else if (_invoice_line_item_type == ProjectInvoiceLineType.varer)
                                                                    {
                                                                        // For products, the item's Navn column gives the
                                                                        // line text.
                                                                        txt = _OpgavePromt._dtVare.Rows[_OpgavePromt.cbLineItem.SelectedIndex]["Navn"].ToString();
                                                                    }
                                                                }

                                                                // The amount is converted with a rate per 100 and
                                                                // rounded away from zero to 2 decimals. For example,
                                                                // 745.00 at rate 745 gives 100.00.
                                                                decimal _e_PrisRV = Math.Round(_amount_test_invoice / (kurs / 100), 2, MidpointRounding.AwayFromZero);

                                                                DataRow _dr = _LineExtral.NewRow();
                                                                // The item number comes from the combo text, so the
                                                                // typed line points to the chosen account or
                                                                // product.
                                                                _dr["VareNr"] = pr_line_itemValue;
                                                                // Line type 1 marks a product. Every other item type
                                                                // is written as 2.
                                                                _dr["LineType"] = _invoice_line_item_type == ProjectInvoiceLineType.varer ? 1 : 2;
                                                                _dr["Tekst"] = txt;
                                                                _dr["Antal"] = 1.00m;
                                                                // Pris keeps the amount as typed, and PrisRV holds
                                                                // the converted amount computed above.
                                                                _dr["Pris"] = _amount_test_invoice;
                                                                _dr["PrisRV"] = _e_PrisRV;
                                                                _dr["RabatPct"] = 0.00m;
                                                                _dr["avance"] = 0.00m;
                                                                _dr["list_price"] = 0.00m;
                                                                _dr["note"] = "";
                                                                _dr["came_from"] = "AO";
                                                                _dr["time_entry_id"] = 0;
                                                                _LineExtral.Rows.Add(_dr);
                                                                _LineExtral.AcceptChanges();
                                                                _try = true;
                                                            }
                                                            else
                                                            {
                                                                _try = false;
                                                            }
                                                            _try_where = 6;
                                                        }
                                                        else if (_invoice_amount_type == ProjektInvoiceAmountType.noLines)
                                                        {
                                                            _try_where = 7;
                                                            // noLines sets _Success right away. Invoice creation
                                                            // below still runs, with the empty dt_am and any
                                                            // description line.
                                                            _try = true;
                                                            // køre ingenting og sluttes!? Derfor skal next sig til en pr faktura type
                                                            _Success = true;
                                                            dt_am.Clear();
                                                            _try_where = 8;
                                                        }

                                                        _try_where = 9;
                                                        // Read for billed orders too. This method sets the
                                                        // box enabled only for project orders.
                                                        var _proj_assembly_lines = _OpgavePromt.cb_assembly_lines.Checked;
                                                        // Merges duplicate lines. Each assembly row selects
                                                        // the matching lines in dt_am and keeps only the
                                                        // first one, with their quantities summed. For
                                                        // example, rows with quantity 2 and 3 become one row
                                                        // with quantity 5.
                                                        if (_proj_assembly_lines)
                                                        {
                                                            // Billed orders look up assembly rows by the
                                                            // temporary order id. Project orders look them up by
                                                            // document number.
                                                            DataTable _dt_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines(0, _CurrentWoTmpId);
                                                            if (_dt_assembly_lines.Rows.Count != 0)
                                                            {
                                                                // Clone copies the columns without rows, so the
                                                                // merged table starts empty and is filled only from
                                                                // matched groups.
                                                                DataTable _dt_new_table = dt_am.Clone();
                                                                foreach (DataRow _row in _dt_assembly_lines.Rows)
                                                                {
                                                                    // Assembly rows with a null PrisRV are skipped, so
                                                                    // lines that match only such rows are left out of
                                                                    // the merged table.
                                                                    if (_row["PrisRV"] != System.DBNull.Value)
                                                                    {
                                                                        // A new view over dt_am is filtered for each
                                                                        // assembly row, so every lookup searches all lines,
                                                                        // including lines already used by earlier groups.
                                                                        DataView myDataView = new DataView(dt_am);
                                                                        // Single quotes are doubled to match the DataView
                                                                        // filter syntax. An empty location or dimension also
                                                                        // matches null values.
                                                                        string _sqlQuery = "(VareNr = '" + _row["VareNr"].ToString().Replace("'", "''") + "') AND (Betegnelse = '" + _row["Betegnelse"].ToString().Replace("'", "''") + "')" +
                                                                          "AND (PrisRV = '" + _row["PrisRV"] + "')AND (RabatPct = '" + _row["RabatPct"] + "')AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Lokation"])) ? "(Lokation = '" + _row["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + _row["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Dim"])) ? "(Dim = '" + _row["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + _row["Dim"].ToString().Replace("'", "''") + "') ") +
                                                                          "AND (EkspNr = '" + _row["EkspNr"].ToString().Replace("'", "''") + "')";
                                                                        myDataView.RowFilter = _sqlQuery;
                                                                        // ToTable returns copies, so the changes made to
                                                                        // _first_row below do not touch dt_am.
                                                                        DataTable dt_to_set_new_value_in = myDataView.ToTable();
                                                                        decimal dtAntalSum = 0;
                                                                        foreach (DataRow _row_count in dt_to_set_new_value_in.Rows)
                                                                        {
                                                                            decimal _antal = 0;
                                                                            String str_antal = _row_count["Antal"].ToString();
                                                                            decimal.TryParse(_row_count["Antal"].ToString(), out _antal);
                                                                            dtAntalSum = dtAntalSum + _antal;
                                                                        }
                                                                        // Groups whose quantities add up to 0 are dropped
                                                                        // from the result.
                                                                        if (dtAntalSum != 0)
                                                                        {
                                                                            // Only the first filtered row is updated and added.
                                                                            // The other rows of the group are dropped.
                                                                            Boolean _do_once = true;
                                                                            foreach (DataRow _first_row in dt_to_set_new_value_in.Rows)
                                                                            {
                                                                                if (_do_once)
                                                                                {
                                                                                    // The merged line gets the summed quantity. Its
                                                                                    // prices, discount and VAT values come from the
                                                                                    // assembly row, not from the matched line.
                                                                                    _first_row["Antal"] = dtAntalSum;
                                                                                    decimal _pris = 0;
                                                                                    decimal.TryParse(_row["VareKøbsPris"].ToString(), out _pris);
                                                                                    _first_row["VareKøbsPris"] = _pris;
                                                                                    decimal _list_price = 0;
                                                                                    decimal.TryParse(_row["list_price"].ToString(), out _list_price);
                                                                                    _first_row["list_price"] = _list_price;
                                                                                    decimal _prisRV = 0;
                                                                                    decimal.TryParse(_row["PrisRV"].ToString(), out _prisRV);
                                                                                    decimal _pris_line = 0;
                                                                                    decimal.TryParse(_row["Pris"].ToString(), out _pris_line);
                                                                                    decimal _RabatPCT = 0;
                                                                                    decimal.TryParse(_row["RabatPct"].ToString(), out _RabatPCT);
                                                                                    int _VareMomsKode = 0;
                                                                                    // A VAT code that does not parse becomes 0 before it
                                                                                    // is passed to calculate_line_total.
                                                                                    int.TryParse(_row["VareMomsKode"].ToString(), out _VareMomsKode);
                                                                                    decimal _MomsPct = 0;
                                                                                    decimal.TryParse(_row["MomsPct"].ToString(), out _MomsPct);
                                                                                    decimal _Moms = 0;
                                                                                    decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                                                                    decimal _IaltRV = 0;
                                                                                    decimal.TryParse(_row["IaltRV"].ToString(), out _IaltRV);
                                                                                    // The same call is used for the foreign-currency and
                                                                                    // local totals, and the VAT from the second call is
                                                                                    // the one stored. _MomsPct and _Moms are passed by
                                                                                    // ref and can be changed by each call.
                                                                                    _first_row["IaltRV"] = calculate_line_total(dtAntalSum, _prisRV, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                    // Ialt uses the local price Pris with the same
                                                                                    // summed quantity and discount as IaltRV.
                                                                                    _first_row["Ialt"] = calculate_line_total(dtAntalSum, _pris_line, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                    _first_row["Moms"] = _Moms;

                                                                                    // Stays 0 for any setting other than cost_price or
                                                                                    // list_price, which gives a margin of 0.
                                                                                    decimal calc_avance_cost = 0;

                                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                        calc_avance_cost = _pris;
                                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                        calc_avance_cost = _list_price;

                                                                                    // Margin is measured against cost or list price,
                                                                                    // depending on the setting. For example, a price of
                                                                                    // 150 against a cost of 100 gives a margin of 50. A
                                                                                    // zero base gives a margin of 0.
                                                                                    if (calc_avance_cost != 0) _first_row["avance"] = ((_prisRV / calc_avance_cost) - 1) * 100;
                                                                                    else _first_row["avance"] = 0;

                                                                                    // ItemArray copies the values into the new table.
                                                                                    // The columns match because the table was cloned
                                                                                    // from dt_am.
                                                                                    _dt_new_table.Rows.Add(_first_row.ItemArray);
                                                                                    _do_once = false;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // The merged table replaces all lines, so lines with
                                                                // no matching assembly row are not invoiced.
                                                                dt_am = _dt_new_table;
                                                            }
                                                        }

                                                        // Set before invoice creation and then replaced by
                                                        // its result or by the catch.
                                                        _Success = true;
                                                        _try_where = 12;
                                                        // Invoice creation runs inside a tracked
                                                        // transaction. It is committed on success and rolled
                                                        // back when the call returns false.
                                                        Landaro.Utilities.SqlTracking.StartTracking();
                                                        _last_created_invoice_id = 0;
                                                        // Gets the header, the chosen lines and the extra
                                                        // lines. It returns the new invoice header id and
                                                        // the created order id through its ref parameters.
                                                        if (Landaro.Functions.SalesFunctions.create_invoice_from_module(4, ref _FakturaHvd_Id, dtHvd, dt_am, _LineExtral, FakturaCreatedFrom.arbOrdre, _bilagsNr, _RabatPct, _ProjectInvoiceType, _wo_extra_invoice_text, SqlConnectTranactionsType.openClose, DateTime.MinValue, ref _last_created_invoice_id, true))
                                                        {
                                                            // Committed before the file copy, jobbank and mobile
                                                            // app steps that follow.
                                                            Landaro.Utilities.SqlTracking.CommitTransAction();
                                                            _Success = true;

                                                            try
                                                            {
                                                                // Files are copied after the commit. A failure here
                                                                // is ignored and does not undo the invoice.
                                                                if (_OpgavePromt.cbFiles.Checked)
                                                                {
                                                                    // _dtDocumentsValg holds the files the user picked
                                                                    // in the prompt. An empty selection copies nothing.
                                                                    if (_OpgavePromt._dtDocumentsValg.Rows.Count > 0)
                                                                    {
                                                                        DataTable dt_doc_valg = _OpgavePromt._dtDocumentsValg.Copy();

                                                                        //For salgs filer
                                                                        //skal update bilags ID, Modul sektionen og billedets nummer, som starter med 1

                                                                        DataTable _table_for_insert = dt_doc_valg.Copy();
                                                                        // Clear keeps the columns, so the insert table
                                                                        // starts empty with the schema of the chosen files.
                                                                        _table_for_insert.Clear();
                                                                        // Each file row is added and then inserted by its
                                                                        // index, so the table keeps growing and row i is
                                                                        // always the file just added.
                                                                        for (int i = 0; i < dt_doc_valg.Rows.Count; i++)
                                                                        {
                                                                            DataRow dr = _table_for_insert.NewRow();
                                                                            dr["Company"] = dt_doc_valg.Rows[i]["Company"];
                                                                            // Each copy gets document type 0, ModifiedBy 0 and
                                                                            // an unlocked state. Company, data, module, account,
                                                                            // file name, extension, size, description, creator
                                                                            // and LockedBy are taken from the source row.
                                                                            dr["DocumentTypesId"] = 0;
                                                                            dr["DocumentData"] = dt_doc_valg.Rows[i]["DocumentData"];
                                                                            dr["FromModule"] = dt_doc_valg.Rows[i]["FromModule"];
                                                                            dr["FromSubModule"] = 1;
                                                                            // The copied file points to the new invoice header
                                                                            // id and is inserted with sub-module 1.
                                                                            dr["FromLinkId"] = _FakturaHvd_Id;
                                                                            dr["KontoNr"] = dt_doc_valg.Rows[i]["KontoNr"];
                                                                            dr["FileExtension"] = dt_doc_valg.Rows[i]["FileExtension"];
                                                                            dr["FileName"] = dt_doc_valg.Rows[i]["FileName"];
                                                                            dr["FileSize"] = dt_doc_valg.Rows[i]["FileSize"];
                                                                            dr["Description"] = dt_doc_valg.Rows[i]["Description"];

                                                                            // Both timestamps are set to the moment the file is
                                                                            // copied, not to the source file's dates.
                                                                            dr["CreatedDate"] = System.DateTime.Now;
                                                                            dr["ModifiedDate"] = System.DateTime.Now;
                                                                            dr["CreatedBy"] = dt_doc_valg.Rows[i]["CreatedBy"];
                                                                            dr["ModifiedBy"] = 0;
                                                                            dr["Locked"] = false;
                                                                            dr["LockedBy"] = dt_doc_valg.Rows[i]["LockedBy"];
                                                                            _table_for_insert.Rows.Add(dr);
                                                                            _table_for_insert.AcceptChanges();
                                                                            // DoInsert gets the whole table and the index of the
                                                                            // row just added.
                                                                            DbFunctionsAll.DoInsert(_table_for_insert, i, 1, true);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }

                                                            // _dt_proj_lin is a form field, not built in this
                                                            // method. Its rows are passed to upd_jobbank only
                                                            // when it has any.
                                                            if (_dt_proj_lin.Rows.Count > 0)
                                                            {
                                                                 // upd_jobbank gets the new invoice header id, to
                                                                 // link those rows to the invoice.
                                                                 Landaro.Functions.SalesFunctions.upd_jobbank(_dt_proj_lin, _FakturaHvd_Id, true);
                                                            }

                                                            using (DAL.db_conn salg_conn = new DAL.db_conn(this.Name))
                                                            {
                                                                try
                                                                {
                                                                    // The mobile app status update only runs when the
                                                                    // app is enabled and a provider is set. Errors are
                                                                    // logged and do not stop the close.
                                                                    if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                                                                    {
                                                                        // The provider name is compared in lower case, so
                                                                        // any capitalisation of the configured value
                                                                        // matches.
                                                                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                        {
                                                                            string apacta_project_id = "";
                                                                            apacta_project_id = CurrentWo_TmpHeader.mobil_id;
                                                                            // From here on, messages use the header's document
                                                                            // number instead of the value parsed from
                                                                            // tbBilagsNr.
                                                                            _bilagsNr = CurrentWo_TmpHeader.BilagsNr;
                                                                            // Passes the order's mobile id, the temporary id and
                                                                            // a company setting to the provider's status update.
                                                                            Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, _CurrentWoTmpId, Landaro.Parameters.company_settings.mobil_app_data_06);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A false result from invoice creation undoes the
                                                            // tracked transaction. The order stays open, and
                                                            // this branch shows no message.
                                                            Landaro.Utilities.SqlTracking.RollBackTracking();
                                                            _Success = false;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // The caption carries the last step reached. For
                                                        // example, code 5 means the failure came while
                                                        // reading the typed amount or the item text.
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen!!", "www.vendor.example error_code: (" + Convert.ToString(_try_where) + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        _Success = false;
                                                    }
                                                }
                                                else if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (!_is_not_finish_without_invoice))
                                                {
                                                    // The user chose not to transfer a zero total, so
                                                    // the order closes without an invoice.
                                                    _Success = true;
                                                }
                                                else if (dtHvd.Rows.Count == 0)
                                                {
                                                    // No header row was read for the temporary id, so
                                                    // nothing can be booked.
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen.!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }
                                                else if (dtLin.Rows.Count == 0)
                                                {
                                                    // Closing without lines needs an explicit Yes. The
                                                    // default button is No.
                                                    DialogResult _result = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?" + "\nuden linjer på!", "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                                    // Yes closes the order without lines and without an
                                                    // invoice.
                                                    if (_result == DialogResult.Yes)
                                                    {
                                                        _Success = true;
                                                    }
                                                    else
                                                    {
                                                        _Success = false;
                                                    }
                                                    // opgave er afsluttet uden linjer!
                                                }
                                                else
                                                {
                                                    // Reached only with more than one header row and at
                                                    // least one line, since every other combination is
                                                    // handled above.
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " fejl!" + "\nTjek opgave hoved/linjer og prøv igen.!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }

                                                // The wait form is closed before any message box is
                                                // shown.
                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                                // The billed faktura path unlocks the header and
                                                // gives it an end date, but it never archives the
                                                // order, whatever the archive box says.
                                                if (_Success)
                                                {
                                                    // The lock is released both in the context's tracked
                                                    // entity and on CurrentWo_TmpHeader before saving.
                                                    // This branch does not set the closed status the
                                                    // other branches set.
                                                    this.WorkOrdersContext.WO_OPGHVD_TMP.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().Locked = false;
                                                    this.WorkOrdersContext.WO_OPGHVD_TMP.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).First().LockedBy = "";
                                                    CurrentWo_TmpHeader.Locked = false;
                                                    CurrentWo_TmpHeader.LockedBy = "";

                                                    // The planned end date becomes today, and the
                                                    // modification stamp gets the current time and user.
                                                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                    CurrentWo_TmpHeader.m_date = DateTime.Now;
                                                    CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;
                                                    // One save writes the lock release and the stamps
                                                    // together.
                                                    WorkOrdersContext.SaveChanges();

                                                    // After closing, the view is reset to the list tab
                                                    // and the editing tabs are disabled until another
                                                    // order is opened.
                                                    if (mcTab.SelectedTab.Index == 1)
                                                    {
                                                        // Leaves the edit tab when it is selected, so the
                                                        // list tab is shown after the close.
                                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                                        mcTab.ActiveTab = mcTab.Tabs[0];
                                                    }
                                                    if (tcThisBilag.SelectedTab.Index != 0)
                                                    {
                                                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                                    }

                                                    // The first tool list is enabled and the second is
                                                    // disabled, which removes booking and printing for
                                                    // the closed order.
                                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                    mcTab.Tabs[0].Enabled = true;
                                                    mcTab.Tabs[1].Enabled = false;
                                                    mcTab.Tabs[2].Enabled = false;
                                                    mcTab.Tabs[3].Enabled = false;
                                                    mcTab.Tabs[4].Enabled = false;
                                                    // Refreshed with a caller tag that differs per path,
                                                    // so the call identifies which closing path ran.
                                                    refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book", true);
                                                    // A pop-up alert names the created order when one
                                                    // was made. Otherwise a plain information box is
                                                    // shown.
                                                    if (_last_created_invoice_id > 0)
                                                    {
                                                        // The popup is shown through ultraDesktopAlert1 at
                                                        // 300 by 200 and names the created order id.
                                                        Landaro.Functions.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Opgave " + _bilagsNr.ToString() + " information!", "Ordre " + Convert.ToString(_last_created_invoice_id) + " er oprettet!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                                    }

                                                    else
                                                    {
                                                        // Without a created order id, only the document
                                                        // number is shown.
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " information!", "www.vendor.example",
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                    }
                                                    if (this.ultraDesktopAlert1.HasOpenWindows)
                                                    {
                                                        this.ultraDesktopAlert1.CloseAll();
                                                    }
                                                }
                                            }
                                            else if (_proj)
                                            {
                                                // Starts false, so the order closes only when one of
                                                // the cases below succeeds.
                                                _Success = false;
                                                // Project branch: the lines are moved to the project
                                                // instead of being invoiced.
                                                if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (_is_not_finish_without_invoice))
                                                {
                                                    // The wait form text changes to show that project
                                                    // lines are being created.
                                                    _runWaitForm.settext1("Opretter Projetlinjer.", 200);
                                                    try
                                                    {
                                                        // Built the same way as in the billed path and
                                                        // passed to the project transfer as extra lines.
                                                        DataTable _LineExtral = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                        _LineExtral.Clear();

                                                        // The description line follows the billed rules: the
                                                        // box is ticked and the header's description is not
                                                        // empty.
                                                        if (_mark_file_as_arc)
                                                        {
                                                            DataRow _dr = _LineExtral.NewRow();
                                                            _dr["VareNr"] = "";
                                                            _dr["LineType"] = 0;
                                                            if (dtHvd.Rows[0]["OpgBeskrivelse"].ToString() != "")
                                                            {
                                                                if (_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = "Ref. Opgave: " + Convert.ToString(_bilagsNr) + Environment.NewLine + dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                else if (!_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                _dr["Antal"] = 1;
                                                                _dr["Pris"] = 0.00m;
                                                                _dr["PrisRV"] = 0.00m;
                                                                _dr["RabatPct"] = 0.00m;
                                                                _dr["avance"] = 0.00m;
                                                                _dr["list_price"] = 0.00m;
                                                                _dr["note"] = "";
                                                                _dr["came_from"] = "AO";
                                                                _dr["time_entry_id"] = 0;
                                                                _LineExtral.Rows.Add(_dr);
                                                                _LineExtral.AcceptChanges();
                                                            }
                                                        }

                                                        // Holds the assembly quantity of the current group.
                                                        // It is reset to 1 before each parse.
                                                        decimal _salg_am = 1.00m;
                                                        var _proj_assembly_lines = _OpgavePromt.cb_assembly_lines.Checked;
                                                        if (_proj_assembly_lines)
                                                        {
                                                            // Project merging looks up assembly lines by
                                                            // document number and also matches on art_id. The
                                                            // quantity is taken from the assembly row instead of
                                                            // being summed.
                                                            DataTable _dt_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines_project(0, _bilagsNr);
                                                            // When no assembly rows come back, dtLin is moved to
                                                            // the project unchanged.
                                                            if (_dt_assembly_lines.Rows.Count != 0)
                                                            {
                                                                // The merged table uses dtLin's columns, because
                                                                // project merging works on dtLin directly and not on
                                                                // dt_am.
                                                                DataTable _dt_new_table = dtLin.Clone();
                                                                foreach (DataRow _row in _dt_assembly_lines.Rows)
                                                                {
                                                                    if (_row["PrisRV"] != System.DBNull.Value)
                                                                    {
                                                                        DataView myDataView = new DataView(dtLin);
                                                                        // Like the billed filter, but it also matches
                                                                        // art_id, so only lines with the same art_id merge.
                                                                        string _sqlQuery = "(VareNr = '" + _row["VareNr"].ToString().Replace("'", "''") + "') AND (Betegnelse = '" + _row["Betegnelse"].ToString().Replace("'", "''") + "')" +
                                                                          "AND (PrisRV = '" + _row["PrisRV"] + "')AND (RabatPct = '" + _row["RabatPct"] + "')AND (art_id = '" + _row["art_id"] + "')AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Lokation"])) ? "(Lokation = '" + _row["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + _row["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Dim"])) ? "(Dim = '" + _row["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + _row["Dim"].ToString().Replace("'", "''") + "') ") +
                                                                          "AND (EkspNr = '" + _row["EkspNr"].ToString().Replace("'", "''") + "')";
                                                                        myDataView.RowFilter = _sqlQuery;
                                                                        DataTable dt_to_set_new_value_in = myDataView.ToTable();
                                                                        // Only the first matching line is kept and given the
                                                                        // assembly values. Further matches are dropped.
                                                                        Boolean _do_once = true;
                                                                        foreach (DataRow _first_row in dt_to_set_new_value_in.Rows)
                                                                        {
                                                                            if (_do_once)
                                                                            {
                                                                                _salg_am = 1.00m;
                                                                                // TryParse sets 0 on failure, so an unreadable
                                                                                // assembly quantity gives 0 rather than the default
                                                                                // 1. Unlike the billed merge, no zero-quantity check
                                                                                // follows.
                                                                                decimal.TryParse(_row["Antal"].ToString(), out _salg_am);
                                                                                _first_row["Antal"] = _salg_am;
                                                                                decimal _pris = 0;
                                                                                decimal.TryParse(_row["VareKøbsPris"].ToString(), out _pris);
                                                                                _first_row["VareKøbsPris"] = _pris;
                                                                                decimal _list_price = 0;
                                                                                decimal.TryParse(_row["list_price"].ToString(), out _list_price);
                                                                                _first_row["list_price"] = _list_price;
                                                                                decimal _prisRV = 0;
                                                                                decimal.TryParse(_row["PrisRV"].ToString(), out _prisRV);
                                                                                decimal _pris_line = 0;
                                                                                decimal.TryParse(_row["Pris"].ToString(), out _pris_line);
                                                                                decimal _RabatPCT = 0;
                                                                                decimal.TryParse(_row["RabatPct"].ToString(), out _RabatPCT);
                                                                                int _VareMomsKode = 0;
                                                                                int.TryParse(_row["VareMomsKode"].ToString(), out _VareMomsKode);
                                                                                decimal _MomsPct = 0;
                                                                                decimal.TryParse(_row["MomsPct"].ToString(), out _MomsPct);
                                                                                decimal _Moms = 0;
                                                                                decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                                                                decimal _IaltRV = 0;
                                                                                decimal.TryParse(_row["IaltRV"].ToString(), out _IaltRV);
                                                                                // Both totals are recomputed from the assembly
                                                                                // quantity and prices, with the same VAT handling as
                                                                                // the billed merge.
                                                                                _first_row["IaltRV"] = calculate_line_total(_salg_am, _prisRV, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                _first_row["Ialt"] = calculate_line_total(_salg_am, _pris_line, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                _first_row["Moms"] = _Moms;

                                                                                decimal calc_avance_cost = 0;

                                                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                    calc_avance_cost = _pris;
                                                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                    calc_avance_cost = _list_price;

                                                                                if (calc_avance_cost != 0)
                                                                                    _first_row["avance"] = ((_prisRV / calc_avance_cost) - 1) * 100;
                                                                                else _first_row["avance"] = 0;

                                                                                _dt_new_table.Rows.Add(_first_row.ItemArray);
                                                                                _do_once = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // dtLin is replaced, so only lines that matched a
                                                                // priced assembly row reach the project.
                                                                dtLin = _dt_new_table;
                                                            }
                                                        }
                                                        Boolean AddAssemblyFileFlag = false;

                                                        // The transfer to the project runs in its own
                                                        // tracked transaction, committed or rolled back by
                                                        // the result.
                                                        Landaro.Utilities.SqlTracking.StartTracking();

                                                        // Gets the header, the lines and the extra lines,
                                                        // the source kind, and the project number and header
                                                        // id read at the start of the method.
                                                        if (GlobalFunctionsFunc.CreateProjectLinesFromModule(dtHvd, dtLin, _LineExtral, WorkOrdreCreatedFrom.arbOrdre,
                                                               _proj_no, _proj_hvd_id, SqlConnectTranactionsType.openClose, ref AddAssemblyFileFlag, true))
                                                        {
                                                            Landaro.Utilities.SqlTracking.CommitTransAction();
                                                            _Success = true;
                                                        }
                                                        else
                                                        {
                                                            // A false result rolls back, and the order stays
                                                            // open without a message from this branch.
                                                            Landaro.Utilities.SqlTracking.RollBackTracking();
                                                            _Success = false;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // The caption here carries no step code, unlike the
                                                        // billed path.
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        _Success = false;
                                                    }
                                                }
                                                else if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (!_is_not_finish_without_invoice))
                                                {
                                                    // The user chose not to transfer a zero total, so
                                                    // the order closes with nothing moved to the
                                                    // project.
                                                    _Success = true;
                                                }
                                                else if (dtHvd.Rows.Count == 0)
                                                {
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen.!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }
                                                else if (dtLin.Rows.Count == 0)
                                                {
                                                    DialogResult _result = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?" + "\nuden linjer på!", "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                                    if (_result == DialogResult.Yes)
                                                    {
                                                        _Success = true;
                                                    }
                                                    else
                                                    {
                                                        _Success = false;
                                                    }
                                                    // opgave er afsluttet uden linjer!
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " fejl!" + "\nTjek opgave hoved/linjer og prøv igen.!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }

                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                                if (_Success)
                                                {
                                                    // A successful close unlocks the order and sets it
                                                    // to Lukket with today's end date.
                                                    OpgaveStatusTypes newStatus = new OpgaveStatusTypes();
                                                    // The default value from new is replaced by Lukket
                                                    // before it is used.
                                                    newStatus = OpgaveStatusTypes.Lukket;
                                                    CurrentWo_TmpHeader.Locked = false;
                                                    CurrentWo_TmpHeader.LockedBy = "";
                                                    // OpgStatus is stored as the enum's integer value.
                                                    CurrentWo_TmpHeader.OpgStatus = (int)newStatus;
                                                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                    WorkOrdersContext.SaveChanges();
                                                    if (_FinishWithoutInvoice)
                                                    {
                                                        using (DAL.db_conn wo_do_conn_2021 = new DAL.db_conn(this.Name))
                                                        {
                                                            int _new_job_hvd_id = 0;
                                                            // Archiving moves the order out of the temporary
                                                            // tables. The mobile app update and the deletion of
                                                            // temporary rows run only when the move succeeds.
                                                            if (Landaro.DAL.DBOpgavebilagFunc.MoveToFinishToArcive(_CurrentWoTmpId, true, ref _new_job_hvd_id))
                                                            {

                                                                // Apacta 2. 
                                                                try
                                                                {
                                                                    if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                                                                    {
                                                                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                        {
                                                                            string apacta_project_id = "";
                                                                            apacta_project_id = CurrentWo_TmpHeader.mobil_id;
                                                                            // As in the invoice path, the document number is
                                                                            // taken from the header here, and the final message
                                                                            // then shows it.
                                                                            _bilagsNr = CurrentWo_TmpHeader.BilagsNr;
                                                                            Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, _CurrentWoTmpId, Landaro.Parameters.company_settings.mobil_app_data_06);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                                }
                                                                Landaro.DAL.DBOpgavebilagFunc.SletTempBilagOpgave(_CurrentWoTmpId);

                                                                using (DAL.db_conn wo_del_conn_2021 = new DAL.db_conn(this.Name))
                                                                {
                                                                    // The temporary deleted-lines rows for this order
                                                                    // are removed after archiving.
                                                                    DAL.db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(_CurrentWoTmpId, wo_del_conn_2021.da, wo_del_conn_2021.cn);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Same reset as the billed path: the edit tab is
                                                    // left, the first sub-tab is selected, the toolbar
                                                    // tools are switched, the later tabs are disabled
                                                    // and the list is refreshed.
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
                                                    // The first list holds the tools to enable and the
                                                    // second the tools to disable, the same as in every
                                                    // success path.
                                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                    mcTab.Tabs[0].Enabled = true;
                                                    mcTab.Tabs[1].Enabled = false;
                                                    mcTab.Tabs[2].Enabled = false;
                                                    mcTab.Tabs[3].Enabled = false;
                                                    mcTab.Tabs[4].Enabled = false;
                                                    // Refreshed with its own caller tag, which differs
                                                    // from the billed path's tag.
                                                    refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 02", true);
                                                    // The message names the project only when a project
                                                    // header id is known.
                                                    if (_proj_hvd_id > 0)
                                                    {
                                                        // The message names the project header id, not the
                                                        // project number.
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " er afsluttet!" + "\n\nLinjer er overført til projekt " + _proj_hvd_id.ToString() + "!",
                                                              "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " er afsluttet!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    if (this.ultraDesktopAlert1.HasOpenWindows)
                                                    {
                                                        this.ultraDesktopAlert1.CloseAll();
                                                    }
                                                }
                                            }
                                        }
                                        else if (_ProjectInvoiceType == ProjectInvoiceType.slutfaktura)
                                        {
                                            // alle linjer

                                            Stopwatch stopWatch = new Stopwatch();

                                            // Parsed as in the faktura branch: an unreadable value
                                            // gives 0, and the cast below turns it into an amount
                                            // type.
                                            int _invoice_amount_typeValue = 0;
                                            int.TryParse(_OpgavePromt.cbInvoiceAmountType.Value.ToString(), out _invoice_amount_typeValue);
                                            // The allLines default is overwritten by the cast on
                                            // the next line.
                                            ProjektInvoiceAmountType _invoice_amount_type = ProjektInvoiceAmountType.allLines;
                                            _invoice_amount_type = (ProjektInvoiceAmountType)_invoice_amount_typeValue;

                                            int _invoice_line_item_typeValue = 0;
                                            int.TryParse(_OpgavePromt.cbLineItemType.Value.ToString(), out _invoice_line_item_typeValue);
                                            ProjectInvoiceLineType _invoice_line_item_type = ProjectInvoiceLineType.noType;
                                            _invoice_line_item_type = (ProjectInvoiceLineType)_invoice_line_item_typeValue;

                                            decimal _amount_test_invoice = 0.00m;

                                            if (_invoice_amount_type == ProjektInvoiceAmountType.allLines)
                                            {

                                            }
                                            else if ((_invoice_amount_type == ProjektInvoiceAmountType.selectedLines) || (_invoice_amount_type == ProjektInvoiceAmountType.noLines))
                                            {
                                            }
                                            else if (_invoice_amount_type == ProjektInvoiceAmountType.oneLine)
                                            {
                                                _amount_test_invoice = 0.00m;
                                                decimal.TryParse(_OpgavePromt.tbAmountTastInvoice.Value.ToString(), out _amount_test_invoice);
                                            }
                                            else if (_invoice_amount_type == ProjektInvoiceAmountType.lineAmounts)
                                            {
                                            }

                                            // Final invoices are built only for billed orders.
                                            // With _proj true this branch does nothing, and the
                                            // order stays open.
                                            if (!_proj)
                                            {
                                                _Success = false;
                                                // The same split by header and line count as in the
                                                // faktura branch decides what happens.
                                                if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (_is_not_finish_without_invoice))
                                                {
                                                    _runWaitForm.settext1("Opretter Arbejdsordre faktura.", 200);
                                                    // Holds the step reached for the error caption,
                                                    // which here reads "ToInvoice_Err" followed by the
                                                    // number.
                                                    int _try_where = 0;
                                                    try
                                                    {
                                                        DataTable _LineExtral = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                        _LineExtral.Clear();

                                                        // No description line is added when noLines is
                                                        // chosen.
                                                        if ((_mark_file_as_arc) && (_invoice_amount_type != ProjektInvoiceAmountType.noLines))
                                                        {
                                                            DataRow _dr = _LineExtral.NewRow();
                                                            _dr["VareNr"] = "";
                                                            _dr["LineType"] = 0;
                                                            if (dtHvd.Rows[0]["OpgBeskrivelse"].ToString() != "")
                                                            {
                                                                if (_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = "Ref. Opgave: " + Convert.ToString(_bilagsNr) + Environment.NewLine + dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                else if (!_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                _dr["Antal"] = 1;
                                                                _dr["Pris"] = 0.00m;
                                                                _dr["PrisRV"] = 0.00m;
                                                                _dr["RabatPct"] = 0.00m;
                                                                _dr["avance"] = 0.00m;
                                                                _dr["list_price"] = 0.00m;
                                                                _dr["note"] = "";
                                                                _dr["came_from"] = "AO";
                                                                _dr["time_entry_id"] = 0;
                                                                _LineExtral.Rows.Add(_dr);
                                                                _LineExtral.AcceptChanges();
                                                            }
                                                        }

                                                        _try_where = 1;
                                                        decimal _RabatPct = 0.00m;
                                                        // The bottom discount is read from the re-read
                                                        // header row, so a discount saved just before the
                                                        // re-read is used.
                                                        decimal.TryParse(dtHvd.Rows[0]["BundRabatPct"].ToString(), out _RabatPct);
                                                        bool _try = false;
                                                        // All lines and selected lines both copy dtLin into
                                                        // dt_am. Selected lines first removes the unticked
                                                        // rows.
                                                        if ((_invoice_amount_type == ProjektInvoiceAmountType.allLines) || (_invoice_amount_type == ProjektInvoiceAmountType.selectedLines))
                                                        {
                                                            _try_where = 2;
                                                            // When the read line count differs from the form's
                                                            // _dtOpgLin, that table is used instead. The
                                                            // selection by position below then applies to that
                                                            // table.
                                                            if (dtLin.Rows.Count != _dtOpgLin.Rows.Count)
                                                            {
                                                                // For example, four lines read but five rows in
                                                                // _dtOpgLin means the five-row table is the one
                                                                // filtered and invoiced.
                                                                dtLin = _dtOpgLin.Copy();
                                                            }
                                                            if (_invoice_amount_type == ProjektInvoiceAmountType.selectedLines)
                                                            {
                                                                DataTable dtUnMarkedLines = new DataTable();
                                                                dtUnMarkedLines = _OpgavePromt._dtOpgLinjerMarked.Copy();
                                                                int Idx = -1;
                                                                foreach (DataRow row in dtUnMarkedLines.Rows)
                                                                {
                                                                    Idx = Idx + 1;
                                                                    Boolean _selected = false;

                                                                    // A null mark counts as unticked, as in the faktura
                                                                    // branch.
                                                                    Boolean.TryParse(row["is_selected"].ToString(), out _selected);
                                                                    if (!_selected)
                                                                    {
                                                                        dtLin.Rows[Idx].Delete();
                                                                    }
                                                                }
                                                                dtLin.AcceptChanges();
                                                            }
                                                            dt_am = dtLin.Copy();
                                                            // Unlike the faktura branch, _Success gates the
                                                            // steps that follow here. Only true leads to the
                                                            // zero-price removal, the surcharges and invoice
                                                            // creation.
                                                            _Success = true;

                                                            _try_where = 3;
                                                        }
                                                        else if (_invoice_amount_type == ProjektInvoiceAmountType.oneLine)
                                                        {
                                                            _try_where = 4;
                                                            decimal.TryParse(_OpgavePromt.tbAmountTastInvoice.Value.ToString(), out _amount_test_invoice);
                                                            string pr_line_itemValue = _OpgavePromt.cbLineItem.Text;
                                                            // An amount of 0 or no chosen item sets _Success to
                                                            // false. No invoice is then created, and the order
                                                            // stays open without a message from this branch.
                                                            if (_amount_test_invoice > 0 && pr_line_itemValue != "")
                                                            {
                                                                // dtLin is cleared as in the faktura branch. The
                                                                // typed line and the description line are the only
                                                                // lines on the invoice.
                                                                dtLin.Clear();
                                                                string txt = _OpgavePromt.tbVareText.Text;
                                                                if (txt == "")
                                                                {
                                                                    if (_invoice_line_item_type == ProjectInvoiceLineType.finans)
                                                                    {
                                                                        txt = _OpgavePromt._dtFinans.Rows[_OpgavePromt.cbLineItem.SelectedIndex]["Beskrivelse"].ToString();
                                                                    }
                                                                    else if (_invoice_line_item_type == ProjectInvoiceLineType.varer)
                                                                    {
                                                                        txt = _OpgavePromt._dtVare.Rows[_OpgavePromt.cbLineItem.SelectedIndex]["Navn"].ToString();
                                                                    }
                                                                }
                                                                // A missing rate falls back to 100, which leaves the
                                                                // amount unchanged. For example, 500.00 stays
                                                                // 500.00.
                                                                decimal kurs_value = CurrentWo_TmpHeader.Kurs ?? 100.00m;

                                                                // For example, 100.00 at rate 745 gives 100 / 7.45 =
                                                                // 13.4228..., rounded to 13.42.
                                                                decimal _e_PrisRV = Math.Round(_amount_test_invoice / (kurs_value / 100), 2, MidpointRounding.AwayFromZero);

                                                                DataRow _dr = _LineExtral.NewRow();
                                                                _dr["VareNr"] = pr_line_itemValue;
                                                                _dr["LineType"] = _invoice_line_item_type == ProjectInvoiceLineType.varer ? 1 : 2;
                                                                _dr["Tekst"] = txt;
                                                                _dr["Antal"] = 1.00m;
                                                                _dr["Pris"] = _amount_test_invoice;
                                                                _dr["PrisRV"] = _e_PrisRV;
                                                                _dr["RabatPct"] = 0.00m;
                                                                _dr["avance"] = 0.00m;
                                                                _dr["list_price"] = 0.00m;
                                                                _dr["note"] = "";
                                                                _dr["came_from"] = "AO";
                                                                _dr["time_entry_id"] = 0;
                                                                _LineExtral.Rows.Add(_dr);
                                                                _LineExtral.AcceptChanges();
                                                                _Success = true;
                                                            }
                                                            else
                                                            {
                                                                _Success = false;
                                                            }
                                                            _try_where = 5;
                                                        }
                                                        else if (_invoice_amount_type == ProjektInvoiceAmountType.lineAmounts)
                                                        {
                                                            // lineAmounts books nothing here. _Success false
                                                            // stops the steps below, and the order stays open.
                                                            _try_where = 6;
                                                            // køre ingenting og sluttes!? Derfor skal next sig til en pr faktura type
                                                            _Success = false;
                                                            _try = true;
                                                            dt_am.Clear();
                                                            _try_where = 7;
                                                        }
                                                        else if (_invoice_amount_type == ProjektInvoiceAmountType.noLines)
                                                        {
                                                            // noLines clears every line. The invoice is then
                                                            // built from the extra text line only.
                                                            _try_where = 7;
                                                            // Both line tables are emptied, so invoice creation
                                                            // gets no regular lines.
                                                            dtLin.Clear();
                                                            dt_am.Clear();
                                                            // _Success true lets invoice creation run.
                                                            // _LineExtral is also empty at this point, because
                                                            // the description line is not built for noLines.
                                                            _Success = true;
                                                            _try_where = 8;
                                                        }

                                                        _try_where = 9;
                                                        var _proj_assembly_lines = _OpgavePromt.cb_assembly_lines.Checked;

                                                        // Lines are not merged for lineAmounts or noLines,
                                                        // since those leave no lines to merge.
                                                        if (_proj_assembly_lines && (_invoice_amount_type != ProjektInvoiceAmountType.lineAmounts) && (_invoice_amount_type != ProjektInvoiceAmountType.noLines))
                                                        {
                                                            // Looked up by the temporary id, as in the billed
                                                            // faktura merge.
                                                            DataTable _dt_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines(0, _CurrentWoTmpId);
                                                            if (_dt_assembly_lines.Rows.Count != 0)
                                                            {
                                                                DataTable _dt_new_table = dt_am.Clone();

                                                                foreach (DataRow _row in _dt_assembly_lines.Rows)
                                                                {
                                                                    if (_row["PrisRV"] != System.DBNull.Value)
                                                                    {
                                                                        DataView myDataView = new DataView(dt_am);
                                                                        string _sqlQuery = "(VareNr = '" + _row["VareNr"].ToString().Replace("'", "''") + "') AND (Betegnelse = '" + _row["Betegnelse"].ToString().Replace("'", "''") + "') AND (PrisRV = '" + _row["PrisRV"] + "') AND (RabatPct = '" + _row["RabatPct"] + "') AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Lokation"])) ? "(Lokation = '" + _row["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + _row["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Dim"])) ? "(Dim = '" + _row["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + _row["Dim"].ToString().Replace("'", "''") + "') ") +
                                                                          "AND (EkspNr = '" + _row["EkspNr"].ToString().Replace("'", "''") + "')";
                                                                        myDataView.RowFilter = _sqlQuery;
                                                                        DataTable dt_to_set_new_value_in = myDataView.ToTable();
                                                                        decimal dtAntalSum = 0;
                                                                        foreach (DataRow _row_count in dt_to_set_new_value_in.Rows)
                                                                        {
                                                                            decimal _antal = 0;
                                                                            String str_antal = _row_count["Antal"].ToString();
                                                                            decimal.TryParse(_row_count["Antal"].ToString(), out _antal);
                                                                            dtAntalSum = dtAntalSum + _antal;
                                                                        }
                                                                        // A group whose quantities cancel out, for example 2
                                                                        // and -2, is left out of the merged table.
                                                                        if (dtAntalSum != 0)
                                                                        {
                                                                            Boolean _do_once = true;
                                                                            foreach (DataRow _first_row in dt_to_set_new_value_in.Rows)
                                                                            {
                                                                                if (_do_once)
                                                                                {
                                                                                    _first_row["Antal"] = dtAntalSum;
                                                                                    decimal _pris = 0;
                                                                                    decimal.TryParse(_row["VareKøbsPris"].ToString(), out _pris);
                                                                                    _first_row["VareKøbsPris"] = _pris;
                                                                                    decimal _list_price = 0;
                                                                                    decimal.TryParse(_row["list_price"].ToString(), out _list_price);
                                                                                    _first_row["list_price"] = _list_price;
                                                                                    decimal _prisRV = 0;
                                                                                    decimal.TryParse(_row["PrisRV"].ToString(), out _prisRV);
                                                                                    decimal _pris_line = 0;
                                                                                    decimal.TryParse(_row["Pris"].ToString(), out _pris_line);
                                                                                    decimal _RabatPCT = 0;
                                                                                    decimal.TryParse(_row["RabatPct"].ToString(), out _RabatPCT);
                                                                                    int _VareMomsKode = 0;
                                                                                    int.TryParse(_row["VareMomsKode"].ToString(), out _VareMomsKode);
                                                                                    decimal _MomsPct = 0;
                                                                                    decimal.TryParse(_row["MomsPct"].ToString(), out _MomsPct);
                                                                                    decimal _Moms = 0;
                                                                                    decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                                                                    decimal _IaltRV = 0;
                                                                                    decimal.TryParse(_row["IaltRV"].ToString(), out _IaltRV);
                                                                                    _first_row["IaltRV"] = calculate_line_total(dtAntalSum, _prisRV, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                    _first_row["Ialt"] = calculate_line_total(dtAntalSum, _pris_line, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                    _first_row["Moms"] = _Moms;

                                                                                    decimal calc_avance_cost = 0;

                                                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                        calc_avance_cost = _pris;
                                                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                        calc_avance_cost = _list_price;

                                                                                    if (calc_avance_cost != 0) _first_row["avance"] = ((_prisRV / calc_avance_cost) - 1) * 100;
                                                                                    else _first_row["avance"] = 0;

                                                                                    _dt_new_table.Rows.Add(_first_row.ItemArray);
                                                                                    _do_once = false;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Lines that matched no priced assembly row are
                                                                // dropped by this replacement.
                                                                dt_am = _dt_new_table;
                                                            }
                                                        }
                                                        _try_where = 10;
                                                        // Read from a separate prompt checkbox. It runs
                                                        // after the assembly merge, so it works on the
                                                        // merged dt_am.
                                                        var _proj_assembly_service_lines = _OpgavePromt.cb_assembly_service_lines.Checked;

                                                        // Service-line merge. Every row with VareType "1" is
                                                        // removed first. The rows are then rebuilt from the
                                                        // assembly service lines, matched only on price,
                                                        // discount and dimension.
                                                        if (_proj_assembly_service_lines)
                                                        {
                                                            // Service assembly rows are looked up by document
                                                            // number, not by the temporary id.
                                                            DataTable _dt_assembly_lines = DBOpgavebilagFunc.Task_assembly_service_lines(0, _bilagsNr);
                                                            if (_dt_assembly_lines.Rows.Count != 0)
                                                            {
                                                                // Copy keeps the rows, unlike the Clone used by the
                                                                // other merges, so lines that are not services stay
                                                                // in the result.
                                                                DataTable _dt_new_table = dt_am.Copy();
                                                                // Rows are visited from the end. Delete only marks
                                                                // them, and AcceptChanges removes them afterwards.
                                                                for (int i = _dt_new_table.Rows.Count - 1; i >= 0; i--)
                                                                {
                                                                    DataRow dr = _dt_new_table.Rows[i];
                                                                    // VareType is compared as text. Only rows whose
                                                                    // value reads "1" are removed.
                                                                    if (dr["VareType"].ToString() == "1") dr.Delete();
                                                                }
                                                                _dt_new_table.AcceptChanges();

                                                                foreach (DataRow _row in _dt_assembly_lines.Rows)
                                                                {
                                                                    if (_row["PrisRV"] != System.DBNull.Value)
                                                                    {
                                                                        // The view runs over dt_am, which still holds the
                                                                        // removed service rows, so those rows are the ones
                                                                        // regrouped here.
                                                                        DataView myDataView = new DataView(dt_am);
                                                                        // Only price, discount and dimension are matched.
                                                                        // Different service items with the same price,
                                                                        // discount and dimension fall into one group.
                                                                        string _sqlQuery = "(PrisRV = '" + _row["PrisRV"] + "') AND (RabatPct = '" + _row["RabatPct"] + "') AND (Dim = '" + _row["Dim"].ToString().Replace("'", "''") + "') ";
                                                                        myDataView.RowFilter = _sqlQuery;
                                                                        DataTable dt_to_set_new_value_in = myDataView.ToTable();
                                                                        decimal dtAntalSum = 0;
                                                                        foreach (DataRow _row_count in dt_to_set_new_value_in.Rows)
                                                                        {
                                                                            decimal _antal = 0;
                                                                            String str_antal = _row_count["Antal"].ToString();
                                                                            decimal.TryParse(_row_count["Antal"].ToString(), out _antal);
                                                                            dtAntalSum = dtAntalSum + _antal;
                                                                        }
                                                                        if (dtAntalSum != 0)
                                                                        {
                                                                            Boolean _do_once = true;
                                                                            foreach (DataRow _first_row in dt_to_set_new_value_in.Rows)
                                                                            {
                                                                                if (_do_once)
                                                                                {
                                                                                    int _row_count_qty = 0;
                                                                                    // The assembly row's count column gives how many
                                                                                    // lines the group has. A non-numeric value gives 0,
                                                                                    // and the first row is copied unchanged.
                                                                                    int.TryParse(_row["count"].ToString(), out _row_count_qty);
                                                                                    // Groups that occur more than once become one line
                                                                                    // with the configured service product, the prompt's
                                                                                    // text and the summed quantity. A single occurrence
                                                                                    // is copied unchanged.
                                                                                    if (_row_count_qty > 1)
                                                                                    {
                                                                                        // LinieType is set to the text "1", and VareNr to
                                                                                        // the service product from the work order settings.
                                                                                        _first_row["LinieType"] = "1";
                                                                                        _first_row["VareNr"] = Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_product;
                                                                                        // The merged line's text comes from the prompt's
                                                                                        // service-line text box, not from the original
                                                                                        // lines.
                                                                                        _first_row["Betegnelse"] = _OpgavePromt.tb_txt_service_line.Text;

                                                                                        _first_row["Antal"] = dtAntalSum;
                                                                                        decimal _pris = 0;
                                                                                        decimal.TryParse(_row["VareKøbsPris"].ToString(), out _pris);
                                                                                        _first_row["VareKøbsPris"] = _pris;
                                                                                        decimal _list_price = 0;
                                                                                        decimal.TryParse(_row["list_price"].ToString(), out _list_price);
                                                                                        _first_row["list_price"] = _list_price;
                                                                                        decimal _prisRV = 0;
                                                                                        decimal.TryParse(_row["PrisRV"].ToString(), out _prisRV);
                                                                                        decimal _pris_line = 0;
                                                                                        decimal.TryParse(_row["Pris"].ToString(), out _pris_line);
                                                                                        decimal _RabatPCT = 0;
                                                                                        decimal.TryParse(_row["RabatPct"].ToString(), out _RabatPCT);
                                                                                        int _VareMomsKode = 0;
                                                                                        int.TryParse(_row["VareMomsKode"].ToString(), out _VareMomsKode);
                                                                                        decimal _MomsPct = 0;
                                                                                        decimal.TryParse(_row["MomsPct"].ToString(), out _MomsPct);
                                                                                        decimal _Moms = 0;
                                                                                        decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                                                                        decimal _IaltRV = 0;
                                                                                        decimal.TryParse(_row["IaltRV"].ToString(), out _IaltRV);
                                                                                        _first_row["IaltRV"] = calculate_line_total(dtAntalSum, _prisRV, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                        _first_row["Ialt"] = calculate_line_total(dtAntalSum, _pris_line, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                        _first_row["Moms"] = _Moms;

                                                                                        decimal calc_avance_cost = 0;

                                                                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                            calc_avance_cost = _pris;
                                                                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                            calc_avance_cost = _list_price;

                                                                                        if (calc_avance_cost != 0) _first_row["avance"] = ((_prisRV / calc_avance_cost) - 1) * 100;
                                                                                        else _first_row["avance"] = 0;

                                                                                        _dt_new_table.Rows.Add(_first_row.ItemArray);
                                                                                    }
                                                                                    else _dt_new_table.Rows.Add(_first_row.ItemArray);

                                                                                    _do_once = false;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                dt_am = _dt_new_table;
                                                            }
                                                        }
                                                        _try_where = 11;
                                                        // Zero-price service lines are removed and surcharge
                                                        // lines are added only when the previous steps
                                                        // succeeded.
                                                        if (_Success) RemoveServiceZeroSalesPriceLines(dt_am);
                                                        // Both helpers receive dt_am just before invoice
                                                        // creation, and only when the earlier steps
                                                        // succeeded.
                                                        if (_Success) AddLinesProductSurchargeAndServiceSurcharge(dt_am);

                                                        _try_where = 12;
                                                        // Faktura type er slutfaktura
                                                        if (_Success)
                                                        {
                                                            Landaro.Utilities.SqlTracking.StartTracking();
                                                            _last_created_invoice_id = 0;
                                                            // Called with the same arguments as in the faktura
                                                            // branch, except that _ProjectInvoiceType is
                                                            // slutfaktura here.
                                                            if (Landaro.Functions.SalesFunctions.create_invoice_from_module(4, ref _FakturaHvd_Id, dtHvd, dt_am, _LineExtral, FakturaCreatedFrom.arbOrdre, _bilagsNr, _RabatPct, _ProjectInvoiceType, _wo_extra_invoice_text, SqlConnectTranactionsType.openClose, DateTime.MinValue, ref _last_created_invoice_id, true))
                                                            {
                                                                // When the invoice has lines, the work order lines
                                                                // are marked before the commit. If marking fails,
                                                                // the whole invoice is rolled back.
                                                                if (dt_am.Rows.Count > 0)
                                                                {
                                                                    _try_where = 13;
                                                                    // Marks the lines left in dtLin, which after a
                                                                    // selection holds only the ticked lines.
                                                                    if (GlobalFunctionsFunc.mark_work_order_lines(dtLin))
                                                                    {
                                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                        // Stock is updated from the inventory transactions
                                                                        // only after the commit, first for the invoice lines
                                                                        // and then for the work order lines.
                                                                        using (DAL.db_conn salg_inven_upd_conn = new DAL.db_conn(this.Name))
                                                                        {
                                                                            // Stock is updated first from the new invoice's
                                                                            // temporary lines, found by the invoice header id.
                                                                            module_functions.update_inventory_from_inven_transactions(_FakturaHvd_Id, "FAKLIN_TMP", salg_inven_upd_conn.da);
                                                                            // Then stock is updated from the work order lines
                                                                            // that were just marked.
                                                                            module_functions.update_inventory_from_inven_transactions(dtLin, salg_inven_upd_conn.da);
                                                                        }

                                                                        _Success = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                        _Success = false;
                                                                    }
                                                                    _try_where = 14;
                                                                }
                                                                else
                                                                {
                                                                    // With no lines in dt_am, as in a one-line invoice
                                                                    // whose only line is in _LineExtral, nothing is
                                                                    // marked and the commit follows at once.
                                                                    Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                    _Success = true;
                                                                    _try_where = 15;
                                                                }
                                                                _try_where = 16;
                                                                // Files are copied only when the invoice was
                                                                // committed.
                                                                if (_Success)
                                                                {
                                                                    try
                                                                    {
                                                                        if (_OpgavePromt.cbFiles.Checked)
                                                                        {
                                                                            if (_OpgavePromt._dtDocumentsValg.Rows.Count > 0)
                                                                            {
                                                                                DataTable dt_doc_valg = _OpgavePromt._dtDocumentsValg.Copy();

                                                                                //For salgs filer
                                                                                //skal update bilags ID, Modul sektionen og billedets nummer, som starter med 1

                                                                                DataTable _table_for_insert = dt_doc_valg.Copy();
                                                                                _table_for_insert.Clear();
                                                                                // Same copy loop as in the faktura branch. Each copy
                                                                                // points to the new invoice header.
                                                                                for (int i = 0; i < dt_doc_valg.Rows.Count; i++)
                                                                                {
                                                                                    DataRow dr = _table_for_insert.NewRow();
                                                                                    dr["Company"] = dt_doc_valg.Rows[i]["Company"];
                                                                                    dr["DocumentTypesId"] = 0;
                                                                                    dr["DocumentData"] = dt_doc_valg.Rows[i]["DocumentData"];
                                                                                    dr["FromModule"] = dt_doc_valg.Rows[i]["FromModule"];
                                                                                    dr["FromSubModule"] = 1;
                                                                                    dr["FromLinkId"] = _FakturaHvd_Id;
                                                                                    dr["KontoNr"] = dt_doc_valg.Rows[i]["KontoNr"];
                                                                                    dr["FileExtension"] = dt_doc_valg.Rows[i]["FileExtension"];
                                                                                    dr["FileName"] = dt_doc_valg.Rows[i]["FileName"];
                                                                                    dr["FileSize"] = dt_doc_valg.Rows[i]["FileSize"];
                                                                                    dr["Description"] = dt_doc_valg.Rows[i]["Description"];

                                                                                    dr["CreatedDate"] = System.DateTime.Now;
                                                                                    dr["ModifiedDate"] = System.DateTime.Now;
                                                                                    dr["CreatedBy"] = dt_doc_valg.Rows[i]["CreatedBy"];
                                                                                    dr["ModifiedBy"] = 0;
                                                                                    dr["Locked"] = false;
                                                                                    dr["LockedBy"] = dt_doc_valg.Rows[i]["LockedBy"];
                                                                                    _table_for_insert.Rows.Add(dr);
                                                                                    _table_for_insert.AcceptChanges();
                                                                                    DbFunctionsAll.DoInsert(_table_for_insert, i, 1, true);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    catch
                                                                    {
                                                                    }
                                                                }
                                                                _try_where = 17;
                                                                // The invoice lines are re-sorted as the sales
                                                                // setting says: 1 by date, 2 text/product/service, 3
                                                                // text/service/product. 0 leaves the order as
                                                                // created.
                                                                if (Landaro.Parameters.sales_settings.sort_linjes_from_wo != 0)
                                                                {
                                                                    using (DAL.db_conn after_salg_conn = new DAL.db_conn(this.Name))
                                                                    {
                                                                        if (Landaro.Parameters.sales_settings.sort_linjes_from_wo == 1)
                                                                            Landaro.Functions.SalesFunctions.SortLinesOnDate(_FakturaHvd_Id, after_salg_conn);
                                                                        else if (Landaro.Parameters.sales_settings.sort_linjes_from_wo == 2)
                                                                            Landaro.Functions.SalesFunctions.SortLinesOnTextProductService(_FakturaHvd_Id, after_salg_conn);
                                                                        else if (Landaro.Parameters.sales_settings.sort_linjes_from_wo == 3)
                                                                            Landaro.Functions.SalesFunctions.SortLinesOnTextServiceProduct(_FakturaHvd_Id, after_salg_conn);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A false result from invoice creation rolls back,
                                                                // and the order stays open.
                                                                Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                _Success = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Reached when an earlier step set _Success to
                                                            // false, such as a one-line invoice without an
                                                            // amount, or lineAmounts.
                                                            _Success = false;
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Any exception in the final-invoice steps ends
                                                        // here, and the caption shows the last step reached.
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen!!", "www.vendor.example ToInvoice_Err: " + _try_where, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        _Success = false;
                                                    }
                                                }
                                                else if (dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0 && !_is_not_finish_without_invoice) // !_proj 
                                                {
                                                    _Success = true;
                                                }
                                                else if (dtHvd.Rows.Count == 0)
                                                {
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen.!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }
                                                else if (dtLin.Rows.Count == 0)
                                                {
                                                    DialogResult _result = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?" + "\nuden linjer på!", "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                                    if (_result == DialogResult.Yes)
                                                    {
                                                        _Success = true;
                                                    }
                                                    else
                                                    {
                                                        _Success = false;
                                                    }
                                                    // opgave er afsluttet uden linjer!
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " fejl!" + "\nTjek opgave hoved/linjer og prøv igen.!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }

                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                                if (_Success)
                                                {
                                                    OpgaveStatusTypes newStatus = new OpgaveStatusTypes();
                                                    newStatus = OpgaveStatusTypes.Lukket;
                                                    CurrentWo_TmpHeader.Locked = false;
                                                    CurrentWo_TmpHeader.LockedBy = "";
                                                    CurrentWo_TmpHeader.OpgStatus = (int)newStatus;
                                                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                    // This path also stamps the modification time and
                                                    // user, which the two project paths do not.
                                                    CurrentWo_TmpHeader.m_date = DateTime.Now;
                                                    CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;
                                                    WorkOrdersContext.SaveChanges();
                                                    if (_FinishWithoutInvoice)
                                                    {
                                                        using (DAL.db_conn wo_cc_conn_2021 = new DAL.db_conn(this.Name))
                                                        {
                                                            int _new_job_hvd_id = 0;
                                                            // When archiving a final-invoiced order, the
                                                            // inventory transactions of every remaining
                                                            // temporary line that has an identification id are
                                                            // deleted. Stock is then recalculated before the
                                                            // temporary order is deleted.
                                                            if (Landaro.DAL.DBOpgavebilagFunc.MoveToFinishToArcive(_CurrentWoTmpId, true, ref _new_job_hvd_id))
                                                            {
                                                                DataTable dt_Work_order_lines_deleted;
                                                                try
                                                                {
                                                                    if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                                                                    {
                                                                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                        {
                                                                            string apacta_project_id = "";
                                                                            apacta_project_id = CurrentWo_TmpHeader.mobil_id;
                                                                            _bilagsNr = CurrentWo_TmpHeader.BilagsNr;
                                                                            Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, _CurrentWoTmpId, Landaro.Parameters.company_settings.mobil_app_data_06);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                                }
                                                                // The temporary lines are read again after the
                                                                // archive move, before the temporary order is
                                                                // deleted.
                                                                dt_Work_order_lines_deleted = DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(_CurrentWoTmpId, wo_cc_conn_2021.da);

                                                                if (dt_Work_order_lines_deleted.Rows.Count > 0)
                                                                {
                                                                    foreach (DataRow workorder_line_deleted in dt_Work_order_lines_deleted.Rows)
                                                                    {
                                                                        long _identification_id = 0;
                                                                        // A null or non-numeric identification id gives 0,
                                                                        // and such lines are skipped.
                                                                        long.TryParse(workorder_line_deleted["identification_id"].ToString(), out _identification_id);
                                                                        string _identificationVareNr = "";
                                                                        _identificationVareNr = workorder_line_deleted["VareNr"].ToString();
                                                                        if (_identification_id > 0)
                                                                        {
                                                                            dt_inven_transact = new DataTable();
                                                                            // dt_inven_transact is a form field. It is replaced
                                                                            // for each line by the result of the delete call.
                                                                            dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, wo_cc_conn_2021.da);
                                                                        }
                                                                    }
                                                                    // Stock is recalculated once, from all the lines
                                                                    // read above, after every matching transaction was
                                                                    // deleted.
                                                                    Landaro.Functions.module_functions.update_inventory_from_inven_transactions(dt_Work_order_lines_deleted, wo_cc_conn_2021.da);
                                                                }

                                                                Landaro.DAL.DBOpgavebilagFunc.SletTempBilagOpgave(_CurrentWoTmpId);
                                                            }
                                                        }
                                                    }
                                                    // Same tab, toolbar and refresh reset as in the
                                                    // other success paths, with its own refresh tag.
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
                                                    mcTab.Tabs[0].Enabled = true;
                                                    mcTab.Tabs[1].Enabled = false;
                                                    mcTab.Tabs[2].Enabled = false;
                                                    mcTab.Tabs[3].Enabled = false;
                                                    mcTab.Tabs[4].Enabled = false;
                                                    refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 03", true);
                                                    // Here open alerts are closed before the popup is
                                                    // shown, not after it as in the faktura branch.
                                                    if (this.ultraDesktopAlert1.HasOpenWindows) this.ultraDesktopAlert1.CloseAll();
                                                    if (_last_created_invoice_id > 0)
                                                    {
                                                        Landaro.Functions.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Opgave " + _bilagsNr.ToString() + " information!", "Ordre " + Convert.ToString(_last_created_invoice_id) + " er oprettet!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " er afsluttet!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                            }
                                        }
                                        else if (_ProjectInvoiceType == ProjectInvoiceType.projektAfsluttelse)
                                        {
                                            // This branch acts only on project orders. For a
                                            // billed order it leaves _Success false, and nothing
                                            // more happens.
                                            if (_proj)
                                            {
                                                _Success = false;
                                                if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (_is_not_finish_without_invoice))
                                                {
                                                    _runWaitForm.settext1("Opretter Projetlinjer.", 200);
                                                    try
                                                    {
                                                        DataTable _LineExtral = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                        _LineExtral.Clear();
                                                        // Same description-line rules as the other paths:
                                                        // the box is ticked and the header's description is
                                                        // not empty.
                                                        if (_mark_file_as_arc)
                                                        {
                                                            DataRow _dr = _LineExtral.NewRow();
                                                            _dr["VareNr"] = "";
                                                            _dr["LineType"] = 0;
                                                            if (dtHvd.Rows[0]["OpgBeskrivelse"].ToString() != "")
                                                            {
                                                                if (_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = "Ref. Opgave: " + Convert.ToString(_bilagsNr) + Environment.NewLine + dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                else if (!_addOpgaveToText)
                                                                {
                                                                    _dr["Tekst"] = dtHvd.Rows[0]["OpgBeskrivelse"];
                                                                }
                                                                _dr["Antal"] = 1;
                                                                _dr["Pris"] = 0.00m;
                                                                _dr["PrisRV"] = 0.00m;
                                                                _dr["RabatPct"] = 0.00m;
                                                                _dr["avance"] = 0.00m;
                                                                _dr["list_price"] = 0.00m;
                                                                _dr["note"] = "";
                                                                _dr["came_from"] = "AO";
                                                                _dr["time_entry_id"] = 0;
                                                                _LineExtral.Rows.Add(_dr);
                                                                _LineExtral.AcceptChanges();
                                                            }
                                                        }

                                                        decimal _salg_am = 1.00m;
                                                        var _proj_assembly_lines = _OpgavePromt.cb_assembly_lines.Checked;
                                                        if (_proj_assembly_lines)
                                                        {
                                                            // Assembly rows for the project are looked up by
                                                            // document number, as in the project faktura path.
                                                            DataTable _dt_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines_project(0, _bilagsNr);
                                                            if (_dt_assembly_lines.Rows.Count != 0)
                                                            {
                                                                DataTable _dt_new_table = dtLin.Clone();
                                                                foreach (DataRow _row in _dt_assembly_lines.Rows)
                                                                {
                                                                    if (_row["PrisRV"] != System.DBNull.Value)
                                                                    {
                                                                        DataView myDataView = new DataView(dtLin);
                                                                        string _sqlQuery = "(VareNr = '" + _row["VareNr"].ToString().Replace("'", "''") + "') AND (Betegnelse = '" + _row["Betegnelse"].ToString().Replace("'", "''") + "')" +
                                                                          "AND (PrisRV = '" + _row["PrisRV"] + "')AND (RabatPct = '" + _row["RabatPct"] + "')AND (art_id = '" + _row["art_id"] + "')AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Lokation"])) ? "(Lokation = '" + _row["Lokation"] + "' OR Lokation IS NULL) " : "(Lokation = '" + _row["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
                                                                          (string.IsNullOrEmpty(Convert.ToString(_row["Dim"])) ? "(Dim = '" + _row["Dim"] + "' OR Dim IS NULL) " : "(Dim = '" + _row["Dim"].ToString().Replace("'", "''") + "') ") +
                                                                          "AND (EkspNr = '" + _row["EkspNr"].ToString().Replace("'", "''") + "')";
                                                                        myDataView.RowFilter = _sqlQuery;
                                                                        DataTable dt_to_set_new_value_in = myDataView.ToTable();
                                                                        Boolean _do_once = true;
                                                                        foreach (DataRow _first_row in dt_to_set_new_value_in.Rows)
                                                                        {
                                                                            if (_do_once)
                                                                            {
                                                                                _salg_am = 1.00m;
                                                                                // The assembly row's quantity replaces the line's
                                                                                // quantity. Unreadable text gives 0.
                                                                                decimal.TryParse(_row["Antal"].ToString(), out _salg_am);
                                                                                _first_row["Antal"] = _salg_am;
                                                                                decimal _pris = 0;
                                                                                decimal.TryParse(_row["VareKøbsPris"].ToString(), out _pris);
                                                                                _first_row["VareKøbsPris"] = _pris;
                                                                                decimal _list_price = 0;
                                                                                decimal.TryParse(_row["list_price"].ToString(), out _list_price);
                                                                                _first_row["list_price"] = _list_price;
                                                                                decimal _prisRV = 0;
                                                                                decimal.TryParse(_row["PrisRV"].ToString(), out _prisRV);
                                                                                decimal _pris_line = 0;
                                                                                decimal.TryParse(_row["Pris"].ToString(), out _pris_line);
                                                                                decimal _RabatPCT = 0;
                                                                                decimal.TryParse(_row["RabatPct"].ToString(), out _RabatPCT);
                                                                                int _VareMomsKode = 0;
                                                                                int.TryParse(_row["VareMomsKode"].ToString(), out _VareMomsKode);
                                                                                decimal _MomsPct = 0;
                                                                                decimal.TryParse(_row["MomsPct"].ToString(), out _MomsPct);
                                                                                decimal _Moms = 0;
                                                                                decimal.TryParse(_row["Moms"].ToString(), out _Moms);
                                                                                decimal _IaltRV = 0;
                                                                                decimal.TryParse(_row["IaltRV"].ToString(), out _IaltRV);
                                                                                _first_row["IaltRV"] = calculate_line_total(_salg_am, _prisRV, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                _first_row["Ialt"] = calculate_line_total(_salg_am, _pris_line, _RabatPCT, _VareMomsKode, ref _MomsPct, ref _Moms);
                                                                                _first_row["Moms"] = _Moms;

                                                                                decimal calc_avance_cost = 0;

                                                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                    calc_avance_cost = _pris;
                                                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                    calc_avance_cost = _list_price;

                                                                                if (calc_avance_cost != 0) _first_row["avance"] = ((_prisRV / calc_avance_cost) - 1) * 100;
                                                                                else _first_row["avance"] = 0;

                                                                                _dt_new_table.Rows.Add(_first_row.ItemArray);
                                                                                _do_once = false;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                dtLin = _dt_new_table;
                                                            }
                                                        }

                                                        Landaro.Utilities.SqlTracking.StartTracking();
                                                        Boolean AddAssemblyFileFlag = false;
                                                        // Same transfer call as the project faktura path, so
                                                        // both project paths move their lines the same way.
                                                        if (GlobalFunctionsFunc.CreateProjectLinesFromModule(dtHvd, dtLin, _LineExtral, WorkOrdreCreatedFrom.arbOrdre,
                                                            _proj_no, _proj_hvd_id, SqlConnectTranactionsType.openClose, ref AddAssemblyFileFlag, true))
                                                        {
                                                            Landaro.Utilities.SqlTracking.CommitTransAction();
                                                            _Success = true;
                                                        }
                                                        else
                                                        {
                                                            Landaro.Utilities.SqlTracking.RollBackTracking();
                                                            _Success = false;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        _Success = false;
                                                    }
                                                }
                                                else if ((dtHvd.Rows.Count == 1 && dtLin.Rows.Count > 0) && (!_is_not_finish_without_invoice))
                                                {

                                                    _Success = true;
                                                }
                                                else if (dtHvd.Rows.Count == 0)
                                                {
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " blev ikke afsluttet!" + "\nTjek opgave hoved/linjer og prøv igen.!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }
                                                else if (dtLin.Rows.Count == 0)
                                                {
                                                    DialogResult _result = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?" + "\nuden linjer på!", "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                                    if (_result == DialogResult.Yes)
                                                    {
                                                        _Success = true;
                                                    }
                                                    else
                                                    {
                                                        _Success = false;
                                                    }
                                                    // opgave er afsluttet uden linjer!
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Opgave " + _bilagsNr.ToString() + " fejl!" + "\nTjek opgave hoved/linjer og prøv igen.!!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    _Success = false;
                                                }

                                                _runWaitForm.CloseWaitForm(200);
                                                _runWaitForm.Dispose();
                                                if (_Success)
                                                {
                                                    // This project-closing path sets Lukket without
                                                    // modification stamps.
                                                    OpgaveStatusTypes newStatus = new OpgaveStatusTypes();
                                                    newStatus = OpgaveStatusTypes.Lukket;
                                                    CurrentWo_TmpHeader.Locked = false;
                                                    CurrentWo_TmpHeader.LockedBy = "";
                                                    CurrentWo_TmpHeader.OpgStatus = (int)newStatus;
                                                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                    WorkOrdersContext.SaveChanges();
                                                    // Archiving follows the project faktura path: move,
                                                    // mobile app status, then deletion of the temporary
                                                    // order and its deleted-lines rows.
                                                    if (_FinishWithoutInvoice)
                                                    {
                                                        using (DAL.db_conn wo_cc_conn_2021 = new DAL.db_conn(this.Name))
                                                        {
                                                            int _new_job_hvd_id = 0;
                                                            if (Landaro.DAL.DBOpgavebilagFunc.MoveToFinishToArcive(_CurrentWoTmpId, true, ref _new_job_hvd_id))
                                                            {
                                                                // Apacta 3.
                                                                try
                                                                {
                                                                    if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                                                                    {
                                                                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                        {
                                                                            string apacta_project_id = "";
                                                                            apacta_project_id = CurrentWo_TmpHeader.mobil_id;
                                                                            _bilagsNr = CurrentWo_TmpHeader.BilagsNr;
                                                                            Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, _CurrentWoTmpId, Landaro.Parameters.company_settings.mobil_app_data_06);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                                }
                                                                Landaro.DAL.DBOpgavebilagFunc.SletTempBilagOpgave(_CurrentWoTmpId);
                                                                using (DAL.db_conn wo_del_conn_2021 = new DAL.db_conn(this.Name))
                                                                {
                                                                    DAL.db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(_CurrentWoTmpId, wo_del_conn_2021.da, wo_del_conn_2021.cn);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Same form reset as the other success paths, with
                                                    // its own refresh tag.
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
                                                    mcTab.Tabs[0].Enabled = true;
                                                    mcTab.Tabs[1].Enabled = false;
                                                    mcTab.Tabs[2].Enabled = false;
                                                    mcTab.Tabs[3].Enabled = false;
                                                    mcTab.Tabs[4].Enabled = false;

                                                    refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 04", true);
                                                    // The project header id is known only when the
                                                    // header held a numeric value for it.
                                                    if (_proj_hvd_id > 0)
                                                    {
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " er afsluttet!" + "\n\nLinjer er overført til projekt " + _proj_hvd_id.ToString() + "!",
                                                              "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Opgave " + _bilagsNr.ToString() + " er afsluttet!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                    if (this.ultraDesktopAlert1.HasOpenWindows)
                                                    {

                                                        this.ultraDesktopAlert1.CloseAll();
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    // In the newer batch/serial mode, the serial numbers reserved
                                    // on the work order lines are re-linked to the created invoice
                                    // lines.
                                    if (GlobalVar.BatchSerie_new_way)
                                    {
                                        // Guards the serial step, which reads the header's lines
                                        // through the entity's WoLineTmp collection.
                                        if (CurrentWo_TmpHeader != null)
                                        {
                                            // Only lines with a serial number are handled. Both
                                            // conditions in the filter test serial_number.
                                            List<OPGLIN_TMP> _wo_line_with_serialnr_batchnr = CurrentWo_TmpHeader.WoLineTmp.Where(a => !string.IsNullOrEmpty(a.serial_number) && !string.IsNullOrEmpty(a.serial_number)).ToList();

                                            // One connection serves the invoice-line read, the
                                            // serial lookups and the final stock-date update.
                                            using (DAL.db_conn batch_serie_wo_conn = new DAL.db_conn(this.Name))
                                            {
                                                // The invoice lines are read by _FakturaHvd_Id. It
                                                // stays 0 when no invoice was created.
                                                DataTable _dt = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_FakturaHvd_Id, batch_serie_wo_conn.da);
                                                // Converted to a list, so each serial can be matched
                                                // against the invoice lines in memory.
                                                List<sales_line_data> sales_lines = list_converter.make_sales_line_data_list_from_table(_dt);

                                                try
                                                {
                                                    // Each work order line with a serial is handled in
                                                    // turn. With no such lines the loop is skipped, and
                                                    // only the stock-date update runs.
                                                    foreach (OPGLIN_TMP workorder_line in _wo_line_with_serialnr_batchnr)
                                                    {
                                                        // The serial reservation is keyed by document number
                                                        // and line id, joined with "|".
                                                        string _line_id = CurrentWo_TmpHeader.BilagsNr + "|" + workorder_line.Id;
                                                        // The item number and the work order head id narrow
                                                        // the serial lookup together with the line key.
                                                        string _vare_no = workorder_line.VareNr;
                                                        int _wo_HvdId = workorder_line.wo_head_id;
                                                        List<int> module_filter = new List<int>();
                                                        // Serials are looked up only for modules 5 and 6.
                                                        module_filter.Add(5);
                                                        module_filter.Add(6);
                                                        DataTable _dt_serie_no = Landaro.DAL.db_batch_serie_func.get_inven_serie_no_to_line(_vare_no, _line_id, _wo_HvdId, module_filter, batch_serie_wo_conn.da);
                                                        List<Landaro.Utilities.Enities.inven_class.inven_serie_no> inven_serie_nos = list_converter.make_inven_serie_no_list_from_table(_dt_serie_no);

                                                        // Each work order line is updated in its own
                                                        // transaction. A failure rolls back the open one and
                                                        // ends the loop for the remaining lines.
                                                        Landaro.Utilities.SqlTracking.StartTrackingOpen();

                                                        foreach (Landaro.Utilities.Enities.inven_class.inven_serie_no s_s_n in inven_serie_nos)
                                                        {
                                                            // Null entries in the serial list are skipped.
                                                            if (s_s_n != null)
                                                            {
                                                                // The invoice line is matched on serial, batch, line
                                                                // number and quantity. If no line matches,
                                                                // FirstOrDefault returns null and the next line
                                                                // fails.
                                                                sales_line_data _sales_line = sales_lines.Where(s => s.serial_number == workorder_line.serial_number && s.batch_number == workorder_line.batch_number && 
                                                                s.LinieNr == workorder_line.LinieNr && s.Antal == workorder_line.Antal).FirstOrDefault();
                                                                short _fak_module = 0;
                                                                // Module 6 is remapped to 4. Every other module is
                                                                // set to 0.
                                                                if (s_s_n.line_module == 6) _fak_module = 4; else _fak_module = 0;
                                                                // The new key joins the invoice line's document
                                                                // number and id with "|", in the same form as the
                                                                // work order key. For example, document 5001 and
                                                                // line id 17 give "5001|17".
                                                                string _debitor_no = string.Concat(_sales_line.BilagsNr, "|", _sales_line.id);
                                                                // sales_id is set to the invoice header id for every
                                                                // serial that is updated.
                                                                int _sales_lins_id = _FakturaHvd_Id;
                                                                s_s_n.line_module = _fak_module;
                                                                s_s_n.debitor_no = _debitor_no;
                                                                s_s_n.sales_id = _sales_lins_id;
                                                                // Each serial is updated inside the transaction
                                                                // opened for its work order line.
                                                                Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(s_s_n);
                                                            }
                                                        }
                                                        // Commits the serials of one work order line before
                                                        // the next line is handled.
                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                    }
                                                }
                                                catch
                                                {
                                                    // Rolls back only the transaction that was open when
                                                    // the exception was raised. Lines handled earlier
                                                    // stay committed.
                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                }
                                                // Runs after the loop whether or not the updates
                                                // succeeded.
                                                Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(batch_serie_wo_conn.da, batch_serie_wo_conn.cn);
                                            }

                                        }
                                    }
                                    // Restores the normal cursor at the end of the Yes path,
                                    // whichever booking branch ran.
                                    Cursor.Current = Cursors.Default;
                                }
                            }
                            // The prompt is disposed after every path, because it stays alive
                            // while its fields are read above.
                            _OpgavePromt.Dispose();
                        }
                        #endregion
                    }
                }
                else
                {
                    // Shown when the setup's mandatory fields are missing. The text returned by
                    // validate_header is appended.
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre opsætning tillader ikke at du afslutter en arbejdsordre uden at angive:" + error_to_validate, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            else Landaro.Utilities.MessageBoxLandaro.Show("Validering", error_text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
