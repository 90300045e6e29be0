/*
 * Finishes the current work order and books it to a sales invoice, all from one toolbar action.
 * The order is first saved, then its header and lines are read from OPGHVD_TMP and OPGLIN_TMP and
 * validated. If there are no errors, a completion dialog is filled from the form, and its dates,
 * terms and texts are written back to both the form controls and the loaded header. The invoice
 * type and amount type chosen in the dialog decide which lines and extra rows go to
 * SalesFunctions.create_invoice_from_module. After a successful call the chosen lines are marked,
 * stock is updated, attachments are copied and the new sales order lines are sorted; with a final
 * invoice the order is also set to Afsluttet and can be archived. Form fields such as
 * CurrentWo_TmpHeader, wo_HeaderList, ErrorMsgList, _runWaitForm and the text boxes are shared
 * state, read and written at several points, and SaveWorkOrderContext runs before validation,
 * after the dialog and after the status change.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region Methods

        /// <summary>
        /// Runs the whole booking flow and returns nothing. The result is the changed form state
        /// plus whatever message boxes are shown on the way. The flow is a chain of gates: the
        /// preparation block must not throw, CurrentWo_TmpHeader must be set, the header must exist
        /// in the database for the active company, validation must find no errors, the dialog must
        /// end with OK, and an invoice type must be chosen or accepted. A failed gate ends the
        /// method, sometimes with a message and sometimes with none.
        /// </summary>
        private void ToolClick_book_direct()
        {
            // This is the first of two RemoveTmpLine calls. It runs before the status default and
            // the save below, and the second runs after the save, just before the header and lines
            // are read for validation.
            RemoveTmpLine();
            // un stays true unless the preparation block throws. When it is false, nothing below
            // runs: no validation, no dialog and no message beyond the log entry.
            bool un = true;

            try
            {
                // Focus is moved to tcThisBilag before the status is read and the context is
                // saved, so it is taken away from whatever control the user was last working in.
                tcThisBilag.Focus();

                // Only a null value is replaced. A status the user already chose, whatever its
                // number, is kept as it is.
                if (Cb_wo_status.Value == null)
                {
                    // An order without a status gets 5 before it is saved.
                    Cb_wo_status.Value = 5;
                }

                // This save runs before the header and lines are loaded back from OPGHVD_TMP and
                // OPGLIN_TMP below, so the validation and the dialog use whatever that load
                // returns after the save.
                SaveWorkOrderContext();

                // ActiveRow alone is not enough. When several rows are selected the totals are not
                // recalculated, but the booking still goes on with the totals already shown in the
                // text boxes.
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                {
                    // Header totals are recalculated only when exactly one order is selected in
                    // the list.
                    Calc_and_upd_header_total("ToolClick_book");
                }
            }
            catch (Exception ex)
            {
                // No message box is shown for this failure; the exception goes only to the log.
                // The status default or the save may already have taken effect before the
                // exception was thrown.
                un = false;
                // The timestamp is made file-name friendly by removing slashes, spaces and colons.
                // An error here skips the whole booking.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs ToolClick_book (#PreBookCode)", ex);
            }

            // The header rate is read once here, before the status and dialog steps, and is used
            // only by the fixed-amount branch. A null Kurs becomes 0.
            decimal tjuuuu = (CurrentWo_TmpHeader?.Kurs).GetValueOrDefault();

            // Everything below depends on the preparation block having finished without an
            // exception.
            if (un == true)
            {
                // A null CurrentWo_TmpHeader ends the method here without any message or dialog.
                if (CurrentWo_TmpHeader != null)
                {
                    // edb is used only to read the header and its lines. SaveChanges is not called
                    // on it in this method. The WoHeader and line entities read through it are
                    // changed below and serve as data for the dialog and for the invoice call,
                    // which receives them as tables.
                    using (LandaroStdDirectoriesEntities edb = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        #region Validate header & lines

                        // Temporary rows are removed again before validation, so they are never
                        // checked or billed.
                        RemoveTmpLine();

                        // ErrorMsgList is a form field. It is replaced with a new list on each
                        // run, so errors from an earlier attempt are never added to the new ones.
                        ErrorMsgList = new List<MsgList>();

                        int HeaderId = 0;
                        // Parsing the id through a string yields 0 if it cannot be read, and no
                        // header matches id 0.
                        int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out HeaderId);

                        // The company filter means a header with the same id but another company
                        // is not used. If no header matches, the method ends without a message,
                        // because the WoHeader check below has no else branch.
                        OPGHVD_TMP WoHeader = edb.OPGHVD_TMP
                            .Where(w => w.Id == HeaderId && w.Company == GlobalVar.ActiveId)
                            .FirstOrDefault();

                        if (WoHeader != null)
                        {
                            // Lines are sorted by LinieNr. This order carries into the dialog,
                            // into the list that is billed, and into the group ordering of both
                            // merges, which take the lowest LinieNr of each group.
                            List<OPGLIN_TMP> WoLines = edb.OPGLIN_TMP
                                .Where(w => w.wo_head_id == WoHeader.Id && w.Company == GlobalVar.ActiveId)
                                .OrderBy(ob => ob.LinieNr)
                                .ToList();

                            // Header and line errors are collected together. Any error stops
                            // invoicing and is shown below.
                            ErrorMsgList.AddRange(BookWorkOrder.ValidateHeader(CurrentWo_TmpHeader));
                            // Header validation uses CurrentWo_TmpHeader, the form's in-memory
                            // header, and not the WoHeader just read from the database. Line
                            // validation uses CurrentWo_TmpHeader together with the database lines
                            // in WoLines.
                            ErrorMsgList.AddRange(BookWorkOrder.ValidateLines(CurrentWo_TmpHeader, WoLines));

                            if (ErrorMsgList.Count == 0)
                            {
                                #region No Erros, create WO invoice

                                // The four values below track the booking. annex_no is the work
                                // order number, sub_code and sales_annex_create_from_others
                                // identify the sales order used, and booking decides whether the
                                // invoice call runs.
                                int annex_no = 0;
                                // sub_code ends up holding the sales order id and
                                // sales_annex_create_from_others its order number. Both are set
                                // only by the linked-order lookup or by the invoice call through
                                // ref, so each stays 0 when no invoice is created.
                                int sub_code = 0;
                                int sales_annex_create_from_others = 0;
                                // booking is set by each amount-type branch below and is read
                                // once, to decide whether create_invoice_from_module is called at
                                // all.
                                bool booking = false;

                                // annex_no is parsed from tbBilagsNr and becomes 0 if the text is
                                // not a number. Both merges keep only lines with BilagsNr equal to
                                // annex_no, so with 0, and line numbers other than 0, they find no
                                // groups and leave WoLines unchanged.
                                int.TryParse(tbBilagsNr.Text, out annex_no);

                                // HeaderIdText keeps the header id for the end of the method,
                                // where it is used for the archive move, for reloading the lines
                                // for the stock reversal, and for deleting the temporary order.
                                int HeaderIdText = CurrentWo_TmpHeader.Id;

                                // This default due date counts from the work date and is only a
                                // proposal for the dialog.
                                DateTime firstDueDate = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), GlobalVar.WorkDate);

                                // t starts false and can only be set to true by the child-order
                                // checks below. Its value ends up in
                                // FinishWoDlg.AcontoInvoiceOnly.
                                bool t = false;

                                // A separate context, cdb, is opened only for the child-order
                                // check. It is disposed before the dialog is built.
                                using (LandaroStdDirectoriesEntities cdb = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                {
                                    // childOrders is an IQueryable, so every use below sends its
                                    // own database query: one for the Any check and one more for
                                    // the foreach.
                                    IQueryable<OPGHVD_TMP> childOrders = cdb.OPGHVD_TMP.Where(w => w.ParentId == CurrentWo_TmpHeader.Id);

                                    // t becomes true when any direct child order, or any child of
                                    // a child, has OpgStatus other than 5. Only these two levels
                                    // are checked. The dialog then offers only an aconto invoice.
                                    if (childOrders.Where(w => w.OpgStatus != 5).Any())
                                    {
                                        t = true;
                                    }
                                    else
                                    {
                                        // This loop runs only when every direct child has status
                                        // 5. It stops looking at depth two and keeps iterating
                                        // after the first hit.
                                        foreach (OPGHVD_TMP ChildItem in childOrders)
                                        {
                                            // Each direct child costs one more database query for
                                            // its own children. Grandchildren of children are not
                                            // looked at.
                                            if (cdb.OPGHVD_TMP.Where(w => w.ParentId == ChildItem.Id && w.OpgStatus != 5).Any())
                                            {
                                                t = true;
                                            }
                                        }
                                    }
                                }

                                // A new dialog is created for every booking. It is disposed after
                                // ShowDialog returns, whether the user pressed OK or cancelled.
                                FinishWoPrompt FinishWoDlg = new FinishWoPrompt();
                                // The invoice date starts at the work date, and the due date
                                // starts at the value GetdueDate computed from the form's payment
                                // terms and the work date.
                                FinishWoDlg.CbInvoiceDate.Value = GlobalVar.WorkDate;
                                FinishWoDlg.cbForfald.Value = firstDueDate;

                                // The payment terms list is bound with Tekst as the text shown and
                                // Nr as the value. This is the same Nr that GetdueDate reads from
                                // cbBetaling.
                                FinishWoDlg.CbTermsOfPayment.DataSource = list_payments;
                                FinishWoDlg.CbTermsOfPayment.DisplayMember = "Tekst";
                                FinishWoDlg.CbTermsOfPayment.ValueMember = "Nr";

                                // The value is set after the binding, so the dialog opens with the
                                // form's current payment terms selected.
                                FinishWoDlg.CbTermsOfPayment.Value = cbBetaling.Value;

                                // Description, solution and internal text are copied into the
                                // dialog here. After OK they are copied back from the dialog to
                                // both the form and WoHeader.
                                FinishWoDlg.TbxWoDescription.Text = tbOpgBeskrivelse.Text;
                                FinishWoDlg.TbxWoSolution.Text = tbOpgLoesning.Text;
                                FinishWoDlg.TbxWoInternTxt.Text = tbOpgInternTxt.Text;
                                // This is the row count of the form's GridLines grid. It can
                                // differ from WoLines, which was read from the database.
                                FinishWoDlg._GridLinesCount = GridLines.Rows.Count;

                                // Each total is parsed from the form's text box, and a text that
                                // does not parse, such as an empty box, gives 0. fakSubTotal is
                                // used again after the dialog: a value of exactly 0 is what makes
                                // the zero-line checkbox count.
                                decimal fakTotal = 0;
                                decimal.TryParse(tbTotal.Text, out fakTotal);
                                FinishWoDlg._fakturaTotal = fakTotal;

                                // The same parsing is used for the remaining total, tbTotalRest,
                                // and for the remaining subtotal below. Each value is passed to
                                // the dialog without any check.
                                decimal fakTotalRest = 0;
                                decimal.TryParse(tbTotalRest.Text, out fakTotalRest);
                                FinishWoDlg._fakturaTotalRest = fakTotalRest;

                                decimal fakSubTotal = 0;
                                decimal.TryParse(tbSubtotal.Text, out fakSubTotal);
                                FinishWoDlg._fakturaSubTotal = fakSubTotal;

                                decimal fakSubTotalRest = 0;
                                decimal.TryParse(tbSubtotalRest.Text, out fakSubTotalRest);
                                FinishWoDlg._fakturaSubTotalRest = fakSubTotalRest;

                                // The child-order result limits the dialog. A true value is passed
                                // on as AcontoInvoiceOnly.
                                FinishWoDlg.AcontoInvoiceOnly = t;

                                // Both sums start at 0 and keep that value when
                                // dt_invoice_workorder has no rows.
                                decimal fakturaIsSubtotal = 0.00M;
                                decimal fakturaIsIalt = 0.00M;

                                if (dt_invoice_workorder.Rows.Count > 0)
                                {
                                    // DataTable.Compute returns DBNull when every value in the
                                    // column is null. Its string is empty, so TryParse fails and
                                    // the sum stays 0.
                                    decimal.TryParse(dt_invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out fakturaIsSubtotal);
                                    decimal.TryParse(dt_invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out fakturaIsIalt);
                                }

                                FinishWoDlg._fakturaIsSubTotal = fakturaIsSubtotal;
                                FinishWoDlg._fakturaIsIalt = fakturaIsIalt;

                                // The caption is the text plus the order number: for annex_no 1042
                                // it reads Opgaveafslutning 1042, and it reads Opgaveafslutning 0
                                // when tbBilagsNr did not parse.
                                FinishWoDlg.Text = ("Opgaveafslutning ") + annex_no;

                                // Only lines not yet sent to an invoice go to the dialog; a null
                                // flag counts as not sent. The dialog caption shows this count
                                // against the full line count, for example "Linjer til faktura: 3
                                // af 5".
                                List<OPGLIN_TMP> query_WoLines = WoLines.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).ToList();

                                // The dialog gets the unsent subset of the lines together with the
                                // WoHeader entity from edb. Lines ticked in the dialog come back
                                // later through dt_WoMarkedLines, which is read only in
                                // prompt-selection mode.
                                FinishWoDlg.WoLines = query_WoLines;
                                FinishWoDlg.WoHeader = WoHeader;

                                // When list_project_types is null, _dtOpgTypes is not set here and
                                // the dialog keeps whatever value it already has.
                                if (list_project_types != null)
                                {
                                    FinishWoDlg._dtOpgTypes = ListConverter.ListConverter_ToDataTable(list_project_types, "ProjTaskTypes");
                                }

                                FinishWoDlg.lCountRowsToInvoice.Text = "Linjer til faktura: " + query_WoLines.Count() + " af " + WoLines.Count();

                                // Everything from here runs only after OK. Cancel skips straight
                                // to disposing the dialog, so neither the form nor WoHeader is
                                // changed.
                                if (FinishWoDlg.ShowDialog() == DialogResult.OK)
                                {
                                    // The wait cursor and the wait form are both cleared on each
                                    // of the three branches that follow. The cursor is reset at
                                    // the end of this block.
                                    Cursor.Current = Cursors.WaitCursor;

                                    // _runWaitForm is a form field. A new wait form is created on
                                    // each booking and is closed and disposed in each branch
                                    // below.
                                    _runWaitForm = new WaitFormSmall();

                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Afslutter Arbejdsordre.");

                                    DateTime invoiceDate = new DateTime();
                                    // An invoice date that does not parse leaves
                                    // DateTime.MinValue. That value is then written to the form,
                                    // to WoHeader, to the delivery date and into the due-date
                                    // calculation.
                                    DateTime.TryParse(Convert.ToString(FinishWoDlg.CbInvoiceDate.Value), out invoiceDate);

                                    // Each dialog value is written twice: once to the form
                                    // control, and once to the WoHeader entity that later goes to
                                    // the invoice call as its header table.
                                    cbBilagsDato.Value = invoiceDate;
                                    WoHeader.BilagsDato = invoiceDate;

                                    short paymentsTerms = 0;
                                    // Payment terms are parsed as a short, and a value that cannot
                                    // be parsed becomes 0.
                                    short.TryParse(Convert.ToString(FinishWoDlg.CbTermsOfPayment.Value), out paymentsTerms);

                                    // The due-date call below reads cbBetaling.SelectedRow, so
                                    // this assignment has to come before it.
                                    cbBetaling.Value = paymentsTerms;
                                    WoHeader.BetalBetNr = paymentsTerms;

                                    // The description written here may get trailing blank lines in
                                    // the text box just below. WoHeader.OpgBeskrivelse does not
                                    // get them.
                                    tbOpgBeskrivelse.Text = FinishWoDlg.TbxWoDescription.Text;
                                    WoHeader.OpgBeskrivelse = FinishWoDlg.TbxWoDescription.Text;

                                    // The trailing blank lines are added only to the text box.
                                    // WoHeader keeps the text from the dialog without them.
                                    if (Landaro.Parameters.workorder_settings.wo_booked_LineBreak_DescriptionLine == true)
                                    {
                                        tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text.Trim() + Environment.NewLine + Environment.NewLine;
                                    }

                                    // Solution and internal text are copied the same way as the
                                    // description, with no extra formatting.
                                    tbOpgLoesning.Text = FinishWoDlg.TbxWoSolution.Text;
                                    WoHeader.OpgLoesning = FinishWoDlg.TbxWoSolution.Text;

                                    tbOpgInternTxt.Text = FinishWoDlg.TbxWoInternTxt.Text;
                                    WoHeader.OpgInternTxt = FinishWoDlg.TbxWoInternTxt.Text;

                                    // The due date is recomputed from the invoice date and the
                                    // payment terms just chosen, which replaces the work-date
                                    // default shown in the dialog.
                                    DateTime dueDate = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), invoiceDate);
                                    // The new due date replaces the dialog's default in both the
                                    // form control and WoHeader.ForfaldsDato.
                                    cbForfald.Value = dueDate;
                                    WoHeader.ForfaldsDato = dueDate;

                                    // The delivery date is also set to the invoice date, in the
                                    // form and in WoHeader.LeveringsDato.
                                    cbLevDato.Value = invoiceDate;
                                    WoHeader.LeveringsDato = invoiceDate;

                                    // The dialog values are saved before any invoicing, so they
                                    // persist even if invoicing fails.
                                    SaveWorkOrderContext();

                                    // These two values control the optional text row that is
                                    // placed at the top of dt_InvoiceLines before any other
                                    // invoice row.
                                    bool cbxSoTextLineDesciption = FinishWoDlg.CbxSoTextLineDesciption.Checked;
                                    string soTxtString = FinishWoDlg.TbxWoLineDescription.Text;

                                    // rculOpgAk is the archive checkbox. It is read only after a
                                    // final invoice has been booked.
                                    bool rculOpgAk = FinishWoDlg.cbOpgaveAkiver.Checked;

                                    int rdoInvoiceType = 0;
                                    int.TryParse((FinishWoDlg.RdoInvoiceType.Value).ToString(), out rdoInvoiceType);

                                    WorkOrderInvoiceType invoiceType = WorkOrderInvoiceType.None;
                                    // The int is cast straight to the enum. A number that matches
                                    // no member is kept as it is: it is not None, so isBreak
                                    // becomes true, but it is neither Aconto nor SlutFaktura. The
                                    // wait form is then closed with nothing booked and no message.
                                    invoiceType = (WorkOrderInvoiceType)(rdoInvoiceType);

                                    // Kør igennem alle 0,00 Kronor linjer 
                                    bool cbxzeroLinjeInvoice = true;
                                    // The choice to skip zero-value invoicing is asked for only
                                    // when the subtotal is 0 and the order has lines; otherwise
                                    // invoicing always runs.
                                    if (fakSubTotal == 0.0M && WoHeader != null && WoLines.Count > 0)
                                    {
                                        // In every other case cbxzeroLinjeInvoice stays true, so
                                        // the checkbox has no effect and invoicing goes ahead.
                                        cbxzeroLinjeInvoice = FinishWoDlg.CbxZeroLineInvoice.Checked;
                                    }

                                    // The free text goes to the invoice call as
                                    // fak_linje_free_text.
                                    string invFreeText = FinishWoDlg.TbxWoInfoToThisInvoiceTxt.Text;

                                    int invoiceStatus = 0;
                                    // The invoice status is parsed to an int, 0 if unreadable, and
                                    // goes to the invoice call as ePenStatus.
                                    int.TryParse(Convert.ToString(FinishWoDlg.CbInvoiceStatus.Value), out invoiceStatus);

                                    bool isBreak = false;

                                    // isBreak true means go on. With no invoice type chosen,
                                    // answering yes turns the invoice into a final invoice and
                                    // answering no stops without any change.
                                    if(invoiceType == WorkOrderInvoiceType.None)
                                    {
                                        if (LandaroMessageBox.Show("Faktura type ikke valgt!\n\nVil du fortsætte?\nVed JA, sættes fakturatype til [Slutfaktura]\nVed NEJ, afbrydes denne handling!",
                                                                "Fakturatype!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // Choosing Yes changes the local invoiceType. The
                                            // completion steps at the end then treat the order as
                                            // a final invoice, including the status change and the
                                            // archive option.
                                            isBreak = true;
                                            invoiceType = WorkOrderInvoiceType.SlutFaktura;
                                        }
                                        else
                                        {
                                            // Choosing No leaves isBreak false. The outer else
                                            // then closes the wait form without any further
                                            // message.
                                            isBreak = false;
                                        }
                                    }
                                    else
                                    {
                                        isBreak = true;
                                    }

                                    if (isBreak == true)
                                    {
                                        // This list is filled only in whole-order and
                                        // prompt-selection modes. The marking step further down
                                        // uses it and runs only when WoLines still has lines after
                                        // the branches.
                                        List<OPGLIN_TMP> WoLineUseToMarked = new List<OPGLIN_TMP>();

                                        // Aconto and final invoices follow the same path through
                                        // invoicing. The type changes only what is passed as
                                        // wo_invoice_type and what happens to the order after a
                                        // successful booking.
                                        if (invoiceType == WorkOrderInvoiceType.Aconto || invoiceType == WorkOrderInvoiceType.SlutFaktura)
                                        {
                                            #region - CASE 1

                                            int cbInvoiceTypeRdo = 0;
                                            // CbInvoiceType holds the amount type and
                                            // CbLineItemType the kind of item for a fixed-amount
                                            // line. Both are cast to their enums in the same way
                                            // as the invoice type.
                                            int.TryParse((FinishWoDlg.CbInvoiceType.Value).ToString(), out cbInvoiceTypeRdo);

                                            WorkOrderInvoiceAmountType InvoiceAmonutType = WorkOrderInvoiceAmountType.None;
                                            InvoiceAmonutType = (WorkOrderInvoiceAmountType)(cbInvoiceTypeRdo);

                                            int cbLineItemTypeRdo = 0;
                                            int.TryParse((FinishWoDlg.CbLineItemType.Value).ToString(), out cbLineItemTypeRdo);

                                            WorkOrderInvoiceLineType SelectedLineItemType = WorkOrderInvoiceLineType.None;
                                            SelectedLineItemType = (WorkOrderInvoiceLineType)(cbLineItemTypeRdo);

                                            decimal NumTextFieldValue = 0.00M;

                                            if (InvoiceAmonutType == WorkOrderInvoiceAmountType.ValgFraPrompten ||
                                                InvoiceAmonutType == WorkOrderInvoiceAmountType.Hele_Arbejdsordren)
                                            {
                                                // ValgFraPrompten or all
                                            }
                                            else if (InvoiceAmonutType == WorkOrderInvoiceAmountType.SumToInvoice)
                                            {
                                                // Sume Belæb som skal faktureres
                                                NumTextFieldValue = 0.00M;
                                                decimal.TryParse((FinishWoDlg.TbxLineAmount.Value).ToString(), out NumTextFieldValue);
                                            }

                                            // bklend is the overall result of this case. Only when
                                            // it is true do the completion steps run: unlocking,
                                            // status change, archiving, moving tabs and the final
                                            // message.
                                            bool bklend = false;

                                            // Sørg for kun at der oprettes linjer, hvis der er linjer
                                            if (WoHeader != null && WoLines.Count > 0 && cbxzeroLinjeInvoice == true)
                                            {
                                                _runWaitForm.SetLoaderText("Opretter Arbejdsordre faktura.", 200);

                                                #region Create invoice and init datatable

                                                // debugCase records how far the invoicing block got.
                                                // The catch below puts the last value reached into
                                                // the title of its error message.
                                                int debugCase = 0;

                                                try
                                                {

                                                    decimal invoiceBundRabatPct = 0.00M;
                                                    // WoHeader.BundRabatPct is parsed through a string,
                                                    // so a null value becomes 0. The result goes to the
                                                    // invoice call as bundrabatPct.
                                                    decimal.TryParse(Convert.ToString(WoHeader.BundRabatPct), out invoiceBundRabatPct);

                                                    // CreateFakturaLineDataTable supplies the columns
                                                    // that the rows below fill in. Clear makes sure the
                                                    // table starts with no rows.
                                                    DataTable dt_InvoiceLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                    dt_InvoiceLines.Clear();

                                                    // Placeholders in the header text template are
                                                    // filled from the work order header. Dates use the
                                                    // dd.MM.yyyy format, and a missing date becomes an
                                                    // empty string.
                                                    if (cbxSoTextLineDesciption == true)
                                                    {
                                                        // Each Replace swaps every occurrence of its
                                                        // placeholder and is case sensitive, so a
                                                        // placeholder typed with other casing stays in the
                                                        // text. A null header field removes the placeholder,
                                                        // because string.Replace treats a null new value as
                                                        // empty.
                                                        soTxtString = soTxtString.Replace("[Titel]", WoHeader.OpgTitle);
                                                        soTxtString = soTxtString.Replace("[ArbejdsordreNr]", Convert.ToString(WoHeader.BilagsNr));
                                                        soTxtString = soTxtString.Replace("[Beskrivelse]", WoHeader.OpgBeskrivelse);
                                                        soTxtString = soTxtString.Replace("[InternTekst]", WoHeader.OpgInternTxt);
                                                        soTxtString = soTxtString.Replace("[Løsning]", WoHeader.OpgLoesning);
                                                        soTxtString = soTxtString.Replace("[Kunderef]", WoHeader.KundeReference);
                                                        soTxtString = soTxtString.Replace("[PlanlagtStart]", WoHeader.OpgPlanStartDate != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.OpgPlanStartDate) : "");
                                                        soTxtString = soTxtString.Replace("[PlanlagtSlut]", WoHeader.OpgPlanSlutDate != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.OpgPlanSlutDate) : "");
                                                        soTxtString = soTxtString.Replace("[Bilagsdato]", WoHeader.BilagsDato != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.BilagsDato) : "");
                                                        soTxtString = soTxtString.Replace("[OprettelseDato]", WoHeader.OpgCreatedDate != null ? String.Format("{0:dd.MM.yyyy}", WoHeader.OpgCreatedDate) : "");

                                                        // The row is created before the empty check but is
                                                        // added only when there is text. A row that is not
                                                        // added is simply discarded.
                                                        DataRow soRow = dt_InvoiceLines.NewRow();
                                                        soRow["VareNr"] = "";
                                                        // An empty VareNr together with LineType 0 gives a
                                                        // text-only row with quantity 1 and every price 0.
                                                        // came_from is set to AO, as on the fixed-amount row
                                                        // below.
                                                        soRow["LineType"] = 0;

                                                        // An empty template after substitution adds no text
                                                        // row at all.
                                                        if (!string.IsNullOrEmpty(soTxtString))
                                                        {
                                                            soRow["Tekst"] = soTxtString;
                                                            soRow["Antal"] = 1;
                                                            soRow["Pris"] = 0.00M;
                                                            soRow["PrisRV"] = 0.00M;
                                                            soRow["RabatPct"] = 0.00M;
                                                            soRow["avance"] = 0.00M;
                                                            soRow["list_price"] = 0.00M;
                                                            soRow["note"] = "";
                                                            soRow["came_from"] = "AO";
                                                            soRow["time_entry_id"] = 0;
                                                            dt_InvoiceLines.Rows.Add(soRow);
                                                            // AcceptChanges marks the new row as unchanged.
                                                            // dt_InvoiceLines is later passed as dt_to_lines to
                                                            // the invoice call.
                                                            dt_InvoiceLines.AcceptChanges();
                                                        }
                                                    }  
                                                    debugCase = 1;

                                                    // booking is reset before the branches. An amount
                                                    // type none of them handles, such as None, leaves it
                                                    // false, and the block then ends with bklend false
                                                    // and no message.
                                                    booking = false;

                                                    debugCase = 2;

                                                    // Faktura hele Arbejdsordren
                                                    if (InvoiceAmonutType == WorkOrderInvoiceAmountType.Hele_Arbejdsordren ||
                                                        InvoiceAmonutType == WorkOrderInvoiceAmountType.ValgFraPrompten)
                                                    {
                                                        debugCase = 3;

                                                        // From here on, only lines not yet sent to an
                                                        // invoice are billed.
                                                        if (WoLines.Count != query_WoLines.Count())
                                                        {
                                                            WoLines = query_WoLines;
                                                        }
                                                        
                                                        // Only prompt-selection mode reads the dialog's
                                                        // ticked lines. Whole-order mode bills every unsent
                                                        // line.
                                                        if (InvoiceAmonutType == WorkOrderInvoiceAmountType.ValgFraPrompten)
                                                        {
                                                            // A null table applies no filter, so every unsent
                                                            // line is billed just as in whole-order mode.
                                                            DataTable dtWoLinesMarked = FinishWoDlg.dt_WoMarkedLines;

                                                            if (dtWoLinesMarked != null)
                                                            {
                                                                // The loop reads from a copy, so the dialog's own
                                                                // table is not touched while the lines are removed.
                                                                DataTable dt = dtWoLinesMarked.Copy();

                                                                // Rows that are not ticked in the dialog are removed
                                                                // from the lines to bill. Ids that are not found are
                                                                // ignored.
                                                                foreach (DataRow item in dt.Rows)
                                                                {
                                                                    bool issel = false;
                                                                    // A missing or unreadable is_selected value counts
                                                                    // as false, so that line is removed from the lines
                                                                    // to bill.
                                                                    bool.TryParse(Convert.ToString(item["is_selected"]), out issel);

                                                                    if (issel == false)
                                                                    {
                                                                        int LineId = 0;
                                                                        int.TryParse(Convert.ToString(item["id"]), out LineId);
                                                                        OPGLIN_TMP LineItem = WoLines.Where(w => w.Id == LineId).FirstOrDefault();

                                                                        if (LineItem != null)
                                                                        {
                                                                            WoLines.Remove(LineItem);
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

                                                        // WoLineUseToMarked holds the line objects chosen
                                                        // for invoicing, taken before any merge. The merges
                                                        // below change fields on some of these same objects,
                                                        // such as Antal and totals, because the list holds
                                                        // references and not copies.
                                                        WoLines.ToList().ForEach(item =>
                                                        {
                                                            WoLineUseToMarked.Add(item);
                                                        });

                                                        booking = true;

                                                        debugCase = 4;
                                                    }
                                                    else if (InvoiceAmonutType == WorkOrderInvoiceAmountType.SumToInvoice)
                                                    {
                                                        debugCase = 5;

                                                        // Sume Belæb som skal faktureres
                                                        NumTextFieldValue = 0.00M;
                                                        // The amount is read again from TbxLineAmount. A
                                                        // value that does not parse gives 0, which the check
                                                        // just below rejects.
                                                        decimal.TryParse((FinishWoDlg.TbxLineAmount.Value).ToString(), out NumTextFieldValue);

                                                        // strAccount is the text of the chosen account or
                                                        // product. It becomes the VareNr of the fixed-amount
                                                        // row.
                                                        string strAccount = FinishWoDlg.TbxLineItem.Text;

                                                        // A fixed amount is billed only when it is above
                                                        // zero and an account or product was chosen;
                                                        // otherwise nothing is booked.
                                                        if (NumTextFieldValue > 0.00M && (strAccount != ""))
                                                        {
                                                            // The work order lines are dropped. A fixed-amount
                                                            // invoice carries only the rows in dt_InvoiceLines:
                                                            // the optional text row and the amount row built
                                                            // here.
                                                            WoLines = new List<OPGLIN_TMP>();

                                                            string lineText = FinishWoDlg.TbxLineDescription.Text;

                                                            // An empty line text falls back to the account
                                                            // description or the product name of the chosen
                                                            // item.
                                                            if (string.IsNullOrEmpty(lineText))
                                                            {
                                                                if (SelectedLineItemType == WorkOrderInvoiceLineType.Account)
                                                                {
                                                                    int SelectedItem = 0;
                                                                    // The account number is parsed from
                                                                    // TbxLineItem.Value and looked up in the cached
                                                                    // account list. When nothing matches, the line text
                                                                    // stays empty.
                                                                    int.TryParse(Convert.ToString(FinishWoDlg.TbxLineItem.Value), out SelectedItem);

                                                                    FinansKonti RBItem = InMemoryLists.FinancialAccounts().Where(w => w.account_no == SelectedItem).FirstOrDefault();

                                                                    if (RBItem != null)
                                                                    {
                                                                        lineText = RBItem.Beskrivelse;
                                                                    }
                                                                }
                                                                else if (SelectedLineItemType == WorkOrderInvoiceLineType.Produkt)
                                                                {
                                                                    // The product is looked up by TbxLineItem.Value as a
                                                                    // string, and its Navn becomes the line text.
                                                                    lineText = ProductTools.GetStaticProduct(Convert.ToString(FinishWoDlg.TbxLineItem.Value)).Navn;
                                                                }
                                                            }

                                                            // The fixed amount is converted with the header rate
                                                            // Kurs, read as a percentage: 1,000.00 at Kurs 750
                                                            // gives 1,000.00 / 7.50 = 133.33, rounded half away
                                                            // from zero to two decimals. A Kurs of 0 makes this
                                                            // divide by zero, which the surrounding catch
                                                            // reports as error code 5.
                                                            decimal PricePrivatCost = Math.Round(NumTextFieldValue / (tjuuuu / 100), 2, MidpointRounding.AwayFromZero);

                                                            DataRow customeRow = dt_InvoiceLines.NewRow();
                                                            customeRow["VareNr"] = strAccount;
                                                            // LineType 1 marks a product line and 2 an account
                                                            // line. The same mapping is used for the text row,
                                                            // which has LineType 0.
                                                            customeRow["LineType"] = SelectedLineItemType == WorkOrderInvoiceLineType.Produkt ? 1 : 2;
                                                            customeRow["Tekst"] = lineText;
                                                            customeRow["Antal"] = 1.00M;
                                                            // Pris holds the amount as entered, and PrisRV holds
                                                            // the result of dividing it by the header rate.
                                                            customeRow["Pris"] = NumTextFieldValue;
                                                            customeRow["PrisRV"] = PricePrivatCost;
                                                            customeRow["RabatPct"] = 0.00M;
                                                            customeRow["avance"] = 0.00M;
                                                            customeRow["list_price"] = 0.00M;
                                                            customeRow["note"] = "";
                                                            customeRow["came_from"] = "AO";
                                                            customeRow["time_entry_id"] = 0;
                                                            dt_InvoiceLines.Rows.Add(customeRow);
                                                            dt_InvoiceLines.AcceptChanges();

                                                            // booking is true while WoLines is empty, so the
                                                            // invoice is built only from dt_InvoiceLines. Later
                                                            // the success branch sees no lines, skips marking
                                                            // and stock updates, and sets bklend to true.
                                                            booking = true;
                                                        }
                                                        else
                                                        {
                                                            // An amount of 0 or less, or an empty account text,
                                                            // leaves booking false. The block then sets bklend
                                                            // to false, so the order is not completed and no
                                                            // message is shown.
                                                            booking = false;
                                                        }

                                                        debugCase = 6;
                                                    }
                                                    else if (InvoiceAmonutType == WorkOrderInvoiceAmountType.LineAndLineInvAccount)
                                                    {
                                                        debugCase = 7;

                                                        // Line-account billing sets booking to false, so no
                                                        // invoice is created in this method for it.
                                                        booking = false;
                                                        // bklend is set true here, but because booking is
                                                        // false the check below sets it back to false. In
                                                        // this mode the method ends with no invoice and
                                                        // without completing the order.
                                                        bklend = true;
                                                        WoLines = new List<OPGLIN_TMP>();

                                                        debugCase = 8;
                                                    }
                                                    else if (InvoiceAmonutType == WorkOrderInvoiceAmountType.KontantBilagsLinjer)
                                                    {
                                                        debugCase = 9;

                                                        // Cash-voucher billing clears the work order lines,
                                                        // so the invoice is built only from dt_InvoiceLines,
                                                        // for example the optional text line.
                                                        booking = true;
                                                        // This bklend value is later replaced by the result
                                                        // of the invoice call. With no work order lines the
                                                        // success branch sets it true again, and a failed
                                                        // call sets it false.
                                                        bklend = true;
                                                        WoLines = new List<OPGLIN_TMP>();

                                                        debugCase = 10;
                                                    }

                                                    debugCase = 11;

                                                    // The merges are skipped for line-account and
                                                    // cash-voucher billing, which have already emptied
                                                    // WoLines. For a fixed amount they run over the
                                                    // empty list and find no groups.
                                                    if (FinishWoDlg.CbxAssemblyLines.Checked == true && InvoiceAmonutType != WorkOrderInvoiceAmountType.LineAndLineInvAccount && InvoiceAmonutType != WorkOrderInvoiceAmountType.KontantBilagsLinjer)
                                                    {
                                                        // Assembly merge: lines with the same product, text,
                                                        // prices, discount, location, dimension, VAT code,
                                                        // VAT percent and EkspNr collapse into one line.
                                                        // Groups are ordered by their lowest line number, so
                                                        // the invoice keeps the order in which each group
                                                        // first appeared.
                                                        var results = (from Lines in WoLines
                                                                       where
                                                                           Lines.Company == GlobalVar.ActiveId &&
                                                                           Lines.BilagsType == 0 &&
                                                                           Lines.wo_head_id == WoHeader.Id &&
                                                                           Lines.BilagsNr == annex_no &&
                                                                           (Lines.is_sendt_to_invoice == false || Lines.is_sendt_to_invoice == null)
                                                                       group Lines by new
                                                                       {
                                                                           Lines.VareNr,
                                                                           Lines.Betegnelse,
                                                                           Lines.Pris,
                                                                           Lines.PrisRV,
                                                                           Lines.RabatPct,
                                                                           Lines.Lokation,
                                                                           Lines.Dim,
                                                                           Lines.VareMomsKode,
                                                                           Lines.MomsPct,
                                                                           Lines.EkspNr
                                                                       } into LinesGrouped
                                                                       orderby LinesGrouped.Min(m => m.LinieNr), LinesGrouped.Min(m => m.VareNr)
                                                                       select new
                                                                       {
                                                                           // VareKoebsPris and list_price are averages weighted
                                                                           // by quantity. For example, lines of 2 at cost 10
                                                                           // and 1 at cost 16 give (20 + 16) / 3 = 12. A group
                                                                           // whose quantities add up to 0 gets 0, so there is
                                                                           // no division by zero.
                                                                           Pris = LinesGrouped.Key.Pris,
                                                                           PrisRV = LinesGrouped.Key.PrisRV,
                                                                           RabatPct = LinesGrouped.Key.RabatPct,
                                                                           Lokation = LinesGrouped.Key.Lokation,
                                                                           Dim = LinesGrouped.Key.Dim,
                                                                           VareMomsKode = LinesGrouped.Key.VareMomsKode,
                                                                           MomsPct = LinesGrouped.Key.MomsPct,
                                                                           EkspNr = LinesGrouped.Key.EkspNr,
                                                                           Ialt = LinesGrouped.Sum(s => s.Ialt),
                                                                           IaltRV = LinesGrouped.Sum(s => s.IaltRV),
                                                                           Antal = LinesGrouped.Sum(s => s.Antal),
                                                                           Moms = LinesGrouped.Sum(s => s.Moms),
                                                                           MomsRV = LinesGrouped.Sum(s => s.MomsRV),
                                                                           VareKoebsPris = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : (LinesGrouped.Sum(s => s.VareKøbsPris * s.Antal) / LinesGrouped.Sum(s => s.Antal)),
                                                                           list_price = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : (LinesGrouped.Sum(s => s.list_price * s.Antal) / LinesGrouped.Sum(s => s.Antal)),
                                                                           EkspNrMarked = LinesGrouped.Key.EkspNr.Contains("%P|%") ? 1 : 0,
                                                                           VareNr = LinesGrouped.Key.VareNr,
                                                                           Betegnelse = LinesGrouped.Key.Betegnelse,
                                                                           Count = LinesGrouped.Count()
                                                                       }).ToList();

                                                        // When at least one group exists, WoLines is
                                                        // replaced by one line per group. Lines that failed
                                                        // any filter condition are in no group: another
                                                        // company, BilagsType not 0, another BilagsNr, or
                                                        // already sent. They are therefore left out of the
                                                        // merged list and are not billed.
                                                        if (results.Count > 0)
                                                        {
                                                            // dt_lines collects one line object for each group
                                                            // whose total quantity is not 0.
                                                            var dt_lines = new List<OPGLIN_TMP>();

                                                            foreach (var LineItem in results)
                                                            {
                                                                // The lines of each group are found again by
                                                                // comparing every key field, because the projected
                                                                // result keeps only the sums and averages.
                                                                var thislines = WoLines
                                                                    .Where(Lines =>
                                                                        Lines.Company == GlobalVar.ActiveId &&
                                                                        Lines.BilagsType == 0 &&
                                                                        Lines.wo_head_id == WoHeader.Id &&
                                                                        Lines.BilagsNr == annex_no &&
                                                                        (Lines.is_sendt_to_invoice == false || Lines.is_sendt_to_invoice == null) &&

                                                                        Lines.VareNr == LineItem.VareNr &&
                                                                        Lines.Betegnelse == LineItem.Betegnelse &&
                                                                        Lines.Pris == LineItem.Pris &&
                                                                        Lines.PrisRV == LineItem.PrisRV &&
                                                                        Lines.RabatPct == LineItem.RabatPct &&
                                                                        Lines.Lokation == LineItem.Lokation &&
                                                                        Lines.Dim == LineItem.Dim &&
                                                                        Lines.VareMomsKode == LineItem.VareMomsKode &&
                                                                        Lines.MomsPct == LineItem.MomsPct &&
                                                                        Lines.EkspNr == LineItem.EkspNr
                                                                        ).ToList();

                                                                // A group whose quantities cancel out, for example
                                                                // +2 and -2, is left out of dt_lines entirely, so
                                                                // none of its lines reach the invoice.
                                                                if (thislines.Sum(s => s.Antal) != 0)
                                                                {
                                                                    var firstrun = true;

                                                                    // AntalSum is summed again over the same lines and
                                                                    // therefore equals the group's Antal from the query.
                                                                    decimal AntalSum = 0.00M;
                                                                    
                                                                    foreach (var item in thislines)
                                                                    {
                                                                        AntalSum = AntalSum + item.Antal;
                                                                    }

                                                                    foreach (var item in thislines)
                                                                    {
                                                                        // Only the first line of each group is kept and
                                                                        // rewritten with the summed quantity; the other
                                                                        // lines in the group are dropped from the list that
                                                                        // is billed.
                                                                        if (firstrun == true)
                                                                        {
                                                                            item.Antal = AntalSum;

                                                                            // Cost and list price are replaced by the group's
                                                                            // weighted averages, so the one remaining line
                                                                            // carries the average cost at the summed quantity.
                                                                            item.VareKøbsPris = LineItem.VareKoebsPris;
                                                                            item.list_price = LineItem.list_price;

                                                                            decimal dPrisRV = LineItem.PrisRV;
                                                                            decimal dPris = LineItem.Pris;
                                                                            decimal dRabat = LineItem.RabatPct;

                                                                            int vMomskod = 0;
                                                                            // The VAT code is parsed through a string, and a
                                                                            // value that cannot be parsed becomes 0.
                                                                            int.TryParse(Convert.ToString(LineItem.VareMomsKode), out vMomskod);

                                                                            decimal dMomsPct = LineItem.MomsPct;
                                                                            // farFaktOMomsBelob starts as the group's summed
                                                                            // Moms before it is passed by ref to the two total
                                                                            // calculations.
                                                                            decimal farFaktOMomsBelob = LineItem.Moms;

                                                                            // Calculate_line_total takes VAT percent and VAT
                                                                            // amount by ref. The second call, on Pris, leaves
                                                                            // its VAT in farFaktOMomsBelob, and that VAT is the
                                                                            // one stored in Moms.
                                                                            item.IaltRV = Calculate_line_total(AntalSum, dPrisRV, dRabat, vMomskod, ref dMomsPct, ref farFaktOMomsBelob);
                                                                            item.Ialt = Calculate_line_total(AntalSum, dPris, dRabat, vMomskod, ref dMomsPct, ref farFaktOMomsBelob);
                                                                            item.Moms = farFaktOMomsBelob;
                                                                            
                                                                            decimal cal_from = 0.00M;

                                                                            // The setting must match the text cost_price or
                                                                            // list_price exactly, including case, for a
                                                                            // reference price to be used.
                                                                            if (Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                            {
                                                                                cal_from = LineItem.VareKoebsPris;
                                                                            }
                                                                            else if (Parameters.sales_settings.cal_avance_from == "list_price")
                                                                            {
                                                                                cal_from = LineItem.list_price;
                                                                            }

                                                                            if (cal_from != 0.00M)
                                                                            {
                                                                                // Markup is a percentage of the reference price
                                                                                // chosen in sales settings. With PrisRV 150 and cost
                                                                                // 100 it is (150 / 100 - 1) * 100 = 50. A zero
                                                                                // reference price, or a setting that is neither
                                                                                // value, gives 0.
                                                                                item.avance = (dPrisRV / cal_from - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                item.avance = 0.00M;
                                                                            }

                                                                            // The changed line is kept, and firstrun set to
                                                                            // false makes the loop skip every other line of the
                                                                            // group.
                                                                            dt_lines.Add(item);
                                                                            firstrun = false;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The billed list becomes the merged lines only when
                                                            // at least one group was found; otherwise WoLines is
                                                            // left unchanged.
                                                            WoLines = new List<OPGLIN_TMP>();
                                                            WoLines = dt_lines;
                                                        }
                                                    }

                                                    debugCase = 12;

                                                    // This merge runs after the product merge, so when
                                                    // both boxes are ticked it groups the lines that the
                                                    // product merge left.
                                                    if (FinishWoDlg.CbxAssemblyServiceLines.Checked == true && InvoiceAmonutType != WorkOrderInvoiceAmountType.LineAndLineInvAccount && InvoiceAmonutType != WorkOrderInvoiceAmountType.KontantBilagsLinjer)
                                                    {
                                                        // Service merge: only lines with Varetype 1 are
                                                        // grouped, and only by price, cost price, discount,
                                                        // dimension, VAT code and VAT percent. Product
                                                        // number and text are not part of the key, so
                                                        // different service items at the same price merge.
                                                        var resultsVareTyp = (from Lines in WoLines
                                                                              where
                                                                                  Lines.Company == GlobalVar.ActiveId &&
                                                                                  Lines.BilagsType == 0 &&
                                                                                  Lines.Varetype == 1 &&
                                                                                  Lines.BilagsNr == annex_no &&
                                                                                  (Lines.is_sendt_to_invoice == false || Lines.is_sendt_to_invoice == null)
                                                                              group Lines by new
                                                                              {
                                                                                  // Unlike the product merge, this filter has no
                                                                                  // wo_head_id condition. WoLines holds only this
                                                                                  // header's lines, because it was loaded or rebuilt
                                                                                  // from them.
                                                                                  Lines.Pris,
                                                                                  Lines.PrisRV,
                                                                                  Lines.RabatPct,
                                                                                  Lines.Dim,
                                                                                  Lines.VareMomsKode,
                                                                                  Lines.MomsPct
                                                                              } into LinesGrouped
                                                                              orderby LinesGrouped.Min(m => m.LinieNr)
                                                                              select new
                                                                              {
                                                                                  // As in the product merge, cost and list price are
                                                                                  // averages weighted by quantity, and a group whose
                                                                                  // quantities add up to 0 gets 0.
                                                                                  Pris = LinesGrouped.Key.Pris,
                                                                                  PrisRV = LinesGrouped.Key.PrisRV,
                                                                                  RabatPct = LinesGrouped.Key.RabatPct,
                                                                                  Dim = LinesGrouped.Key.Dim,
                                                                                  VareMomsKode = LinesGrouped.Key.VareMomsKode,
                                                                                  MomsPct = LinesGrouped.Key.MomsPct,
                                                                                  Ialt = LinesGrouped.Sum(s => s.Ialt),
                                                                                  IaltRV = LinesGrouped.Sum(s => s.IaltRV),
                                                                                  Antal = LinesGrouped.Sum(s => s.Antal),
                                                                                  Moms = LinesGrouped.Sum(s => s.Moms),
                                                                                  VareKoebsPris = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : (LinesGrouped.Sum(s => s.VareKøbsPris * s.Antal) / LinesGrouped.Sum(s => s.Antal)),
                                                                                  list_price = LinesGrouped.Sum(s => s.Antal) == 0 ? 0 : (LinesGrouped.Sum(s => s.list_price * s.Antal) / LinesGrouped.Sum(s => s.Antal)),
                                                                                  Count = LinesGrouped.Count()
                                                                              }).ToList();

                                                        if (resultsVareTyp.Count > 0)
                                                        {
                                                            // The new list is made of the non-service lines
                                                            // followed by one line per service group. A service
                                                            // line that fails the filter conditions is in
                                                            // neither part, so it drops out.
                                                            var AssemblyServiceList = new List<OPGLIN_TMP>();

                                                            // Lines that are not services are copied first and
                                                            // unchanged. The merged service lines follow them,
                                                            // so services end up after all other lines in the
                                                            // list that is billed.
                                                            WoLines
                                                              .Where(w => w.Varetype != 1)
                                                              .ToList().ForEach(item =>
                                                              {
                                                                  // Non-service lines keep their order from WoLines
                                                                  // and are added without any change.
                                                                  AssemblyServiceList.Add(item);
                                                              });

                                                            foreach (var LineItem in resultsVareTyp)
                                                            {
                                                                var thislinesVareTyp = WoLines
                                                                            .Where(Lines =>
                                                                                Lines.Company == GlobalVar.ActiveId &&
                                                                                Lines.BilagsType == 0 &&
                                                                                Lines.Varetype == 1 &&
                                                                                Lines.BilagsNr == annex_no &&
                                                                                (Lines.is_sendt_to_invoice == false || Lines.is_sendt_to_invoice == null) &&

                                                                                Lines.Pris == LineItem.Pris &&
                                                                                Lines.PrisRV == LineItem.PrisRV &&
                                                                                Lines.RabatPct == LineItem.RabatPct &&
                                                                                Lines.Dim == LineItem.Dim &&
                                                                                Lines.VareMomsKode == LineItem.VareMomsKode &&
                                                                                Lines.MomsPct == LineItem.MomsPct
                                                                                ).ToList();

                                                                // A service group whose quantities add up to 0 is
                                                                // dropped, for example 3 hours and a correction of
                                                                // -3 at the same price.
                                                                if (thislinesVareTyp.Sum(s => s.Antal) != 0)
                                                                {
                                                                    var firstrun = true;

                                                                    decimal AntalSum = 0.00M;

                                                                    foreach (var item in thislinesVareTyp)
                                                                    {
                                                                        AntalSum = AntalSum + item.Antal;
                                                                    }

                                                                    foreach (var item in thislinesVareTyp)
                                                                    {
                                                                        if (firstrun == true)
                                                                        {
                                                                            // A group of several service lines becomes one line
                                                                            // carrying the assembly service product and the text
                                                                            // from the dialog. A group of one line keeps its own
                                                                            // product and text.
                                                                            if (LineItem.Count > 1)
                                                                            {
                                                                                // LinieType is set to 1 only when a group of several
                                                                                // lines is merged. A single line keeps its own
                                                                                // LinieType.
                                                                                item.LinieType = 1;     // Tjenesteydelse linje type
                                                                                // The product number comes from the work order
                                                                                // settings and the text from the dialog's service
                                                                                // line box, so a merged line shows none of the
                                                                                // original items' numbers or texts.
                                                                                item.VareNr = Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_product;
                                                                                item.Betegnelse = FinishWoDlg.TbxServiceLineText.Text;
                                                                                item.Antal = AntalSum;

                                                                                item.VareKøbsPris = LineItem.VareKoebsPris;
                                                                                item.list_price = LineItem.list_price;

                                                                                decimal dPrisRV = LineItem.PrisRV;
                                                                                decimal dPris = LineItem.Pris;
                                                                                decimal dRabat = LineItem.RabatPct;

                                                                                int vMomskod = 0;
                                                                                int.TryParse(Convert.ToString(LineItem.VareMomsKode), out vMomskod);

                                                                                decimal dMomsPct = LineItem.MomsPct;
                                                                                decimal farFaktOMomsBelob = LineItem.Moms;

                                                                                // As in the product merge, the VAT left by the
                                                                                // second call, on Pris, is the value stored in Moms.
                                                                                item.IaltRV = Calculate_line_total(AntalSum, dPrisRV, dRabat, vMomskod, ref dMomsPct, ref farFaktOMomsBelob);
                                                                                item.Ialt = Calculate_line_total(AntalSum, dPris, dRabat, vMomskod, ref dMomsPct, ref farFaktOMomsBelob);
                                                                                item.Moms = farFaktOMomsBelob;

                                                                                decimal cal_from = 0.00M;

                                                                                if (Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                                {
                                                                                    cal_from = LineItem.VareKoebsPris;
                                                                                }
                                                                                else if (Parameters.sales_settings.cal_avance_from == "list_price")
                                                                                {
                                                                                    cal_from = LineItem.list_price;
                                                                                }

                                                                                if (cal_from != 0.00M)
                                                                                {
                                                                                    // Markup is computed as in the product merge. With
                                                                                    // PrisRV 80 and list price 64, for example, it is
                                                                                    // (80 / 64 - 1) * 100 = 25.
                                                                                    item.avance = (dPrisRV / cal_from - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    item.avance = 0.00M;
                                                                                }

                                                                                AssemblyServiceList.Add(item);
                                                                            }
                                                                            else
                                                                            {
                                                                                // A group with one line is added without change, so
                                                                                // its stored totals, VAT and avance go to the
                                                                                // invoice as they are.
                                                                                AssemblyServiceList.Add(item);
                                                                            }

                                                                            firstrun = false;
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // This replacement happens only when at least one
                                                            // service group exists, so an order without service
                                                            // lines keeps WoLines as it was.
                                                            WoLines = new List<OPGLIN_TMP>();
                                                            WoLines = AssemblyServiceList;
                                                        }
                                                    }

                                                    debugCase = 13;

                                                    if (booking == true)
                                                    {
                                                        // Both helpers receive the final WoLines, after both
                                                        // merges. This is the list that goes to the invoice
                                                        // call as dt_lines a few steps further on.
                                                        RemoveServiceZeroSalesPriceLines(WoLines);

                                                        AddLinesProductSurchargeAndServiceSurcharge(WoLines);

                                                        #region Sales order link

                                                        debugCase = 11;

                                                        // sub_code is reset here, so only the linked-order
                                                        // lookup or the invoice call can set the sales order
                                                        // id.
                                                        sub_code = 0;

                                                        // create_outer is passed to the invoice call as
                                                        // createOuter.
                                                        bool create_outer = false;

                                                        // For whole-order or selected-line billing, a
                                                        // linked, unarchived sales order that has no lines
                                                        // yet is reused. Its number and id come back through
                                                        // sales_annex_create_from_others and sub_code. A
                                                        // linked order that already has lines, or no linked
                                                        // order, leads to a new order.
                                                        if (InvoiceAmonutType == WorkOrderInvoiceAmountType.Hele_Arbejdsordren ||
                                                            InvoiceAmonutType == WorkOrderInvoiceAmountType.ValgFraPrompten)
                                                        {
                                                            using (LandaroSalesOrdersEntities adb = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                            {
                                                                // The link is made through link_id on the work order
                                                                // header. Archived sales orders are skipped, and if
                                                                // several match only the first one is used.
                                                                var LinkedSO = adb.FAKHVD_TMP
                                                                    .Where(w => w.Company == GlobalVar.ActiveId && w.link_id == WoHeader.link_id && w.archived != true).FirstOrDefault();

                                                                if (LinkedSO != null)
                                                                {
                                                                    // A single existing line is enough to stop the
                                                                    // linked sales order from being reused.
                                                                    if (adb.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == LinkedSO.id).Any())
                                                                    {
                                                                        create_outer = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        create_outer = false;
                                                                        sales_annex_create_from_others = LinkedSO.BilagsNr;
                                                                        sub_code = LinkedSO.id;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    create_outer = true;
                                                                }
                                                            }
                                                        }
                                                        else if (InvoiceAmonutType == WorkOrderInvoiceAmountType.SumToInvoice ||
                                                                InvoiceAmonutType == WorkOrderInvoiceAmountType.LineAndLineInvAccount ||
                                                                InvoiceAmonutType == WorkOrderInvoiceAmountType.KontantBilagsLinjer)
                                                        {
                                                            // Fixed-amount, line-account and cash-voucher modes
                                                            // always pass createOuter as true and do not look
                                                            // for a linked order.
                                                            create_outer = true;
                                                        }

                                                        List<OPGHVD_TMP> myWoBilag = new List<OPGHVD_TMP>();

                                                        // The header is sent as a one-row table built from
                                                        // this one-item list.
                                                        myWoBilag.Add(WoHeader);

                                                        // Both the order number and the sub code are passed
                                                        // by ref. After a successful call they identify the
                                                        // sales order that was created or reused, and stock
                                                        // updates, attachments, sorting and batch moves all
                                                        // use them.
                                                        if (SalesFunctions.create_invoice_from_module(
                                                                eFromModule: 4,
                                                                var_FromLinkId: ref sales_annex_create_from_others,
                                                                dt_From: ListConverter.ListConverter_ToDataTable(myWoBilag),
                                                                dt_lines: ListConverter.ListConverter_ToDataTable(WoLines),
                                                                dt_to_lines: dt_InvoiceLines,
                                                                eCreatedFrom: FakturaCreatedFrom.ArbejdsOrdre,
                                                                sales_annex_from_previous: annex_no,
                                                                bundrabatPct: invoiceBundRabatPct,
                                                                wo_invoice_type: invoiceType,
                                                                fak_linje_free_text: invFreeText,
                                                                eSqlTransType: SqlConnectTranactionsType.ExternalConnection,
                                                                RequestedDeliveryDate: DateTime.MinValue,
                                                                var_sub_code: ref sub_code,
                                                                canCreateNewDraft: true,
                                                                ePenStatus: invoiceStatus,
                                                                createOuter: create_outer))
                                                        {
                                                            #region Success, update lines

                                                            // If no lines remain to bill, for example when only
                                                            // a text line or a fixed amount was invoiced,
                                                            // marking and stock updates are skipped and the
                                                            // order still counts as booked.
                                                            if (WoLines.Count > 0)
                                                            {
                                                                debugCase = 12;

                                                                // The lines are marked as sent using the list taken
                                                                // before merging, so every original line chosen is
                                                                // flagged, including lines a merge dropped. If
                                                                // marking fails, tracking is rolled back and the
                                                                // order is not finished.
                                                                if (GlobalFunctionsFunc.mark_work_order_lines(WoLineUseToMarked))
                                                                {
                                                                    debugCase = 12001;

                                                                    // One db_conn, named after the form, serves both
                                                                    // stock updates and is disposed when the block ends.
                                                                    using (db_conn dbDA = new db_conn(this.Name))
                                                                    {
                                                                        // Stock is updated first from the new invoice lines,
                                                                        // then from the work order lines that were just
                                                                        // marked. Both calls share one connection.
                                                                        InventoryFunctions.update_inventory_from_inven_transactions(sub_code, "FAKLIN_TMP", true, dbDA.da);

                                                                        debugCase = 12002;

                                                                        // This call gets WoLineUseToMarked, the list of line
                                                                        // objects chosen for invoicing, and not the merged
                                                                        // WoLines. It uses the table name OPGLIN_TMP.
                                                                        InventoryFunctions.update_inventory_from_inven_transactions(ListConverter.ListConverter_ToDataTable(WoLineUseToMarked, "OPGLIN_TMP"), true, dbDA.da);
                                                                        debugCase = 12003;
                                                                    }

                                                                    debugCase = 12004;

                                                                    // Only here, after marking and both stock updates,
                                                                    // does an invoice that has work order lines count as
                                                                    // completed.
                                                                    bklend = true;
                                                                }
                                                                else
                                                                {
                                                                    SqlTracking.RollBackTracking();
                                                                    bklend = false;
                                                                }

                                                                debugCase = 13;
                                                            }
                                                            else
                                                            {
                                                                bklend = true;
                                                                debugCase = 14;
                                                            }

                                                            #endregion

                                                            debugCase = 15;

                                                            #region Biflag Attchfiles

                                                            // Attachments are copied only when the booking
                                                            // counts as completed. A failure while copying gives
                                                            // a warning and leaves bklend unchanged, so the
                                                            // booking stands.
                                                            if (bklend)
                                                            {
                                                                try
                                                                {
                                                                    // Both the checkbox and at least one chosen document
                                                                    // are needed. The chosen documents are in the
                                                                    // dialog's _dtDocumentsValg table.
                                                                    if (FinishWoDlg.CbxAttachFiles.Checked == true &&
                                                                    FinishWoDlg._dtDocumentsValg.Rows.Count > 0)
                                                                    {
                                                                        // _dtDocumentsInsert is a copy with its rows
                                                                        // cleared, which gives an empty table with the same
                                                                        // columns as the chosen documents.
                                                                        DataTable _dtDocuments = FinishWoDlg._dtDocumentsValg.Copy();
                                                                        DataTable _dtDocumentsInsert = _dtDocuments.Copy();
                                                                        _dtDocumentsInsert.Clear();

                                                                        for (int i = 0; i < _dtDocuments.Rows.Count; i++)
                                                                        {
                                                                            DataRow customeRow = _dtDocumentsInsert.NewRow();

                                                                            customeRow["Company"] = _dtDocuments.Rows[i]["Company"];
                                                                            // DocumentTypesId and ModifiedBy are set to 0,
                                                                            // FromSubModule to 1 and Locked to false on every
                                                                            // copied row. The other fields come from the chosen
                                                                            // document.
                                                                            customeRow["DocumentTypesId"] = 0;
                                                                            customeRow["DocumentData"] = _dtDocuments.Rows[i]["DocumentData"];
                                                                            customeRow["FromModule"] = _dtDocuments.Rows[i]["FromModule"];
                                                                            customeRow["FromSubModule"] = 1;
                                                                            // Attachments are linked to the sales order number
                                                                            // returned by the invoice call, not to the work
                                                                            // order.
                                                                            customeRow["FromLinkId"] = sales_annex_create_from_others;
                                                                            customeRow["KontoNr"] = _dtDocuments.Rows[i]["KontoNr"];
                                                                            customeRow["FileExtension"] = _dtDocuments.Rows[i]["FileExtension"];
                                                                            customeRow["FileName"] = _dtDocuments.Rows[i]["FileName"];
                                                                            customeRow["FileSize"] = _dtDocuments.Rows[i]["FileSize"];
                                                                            customeRow["Description"] = _dtDocuments.Rows[i]["Description"];
                                                                            // Both the created and modified dates are set to the
                                                                            // moment of copying, not to the dates of the
                                                                            // original document.
                                                                            customeRow["CreatedDate"] = DateTime.Now;
                                                                            customeRow["ModifiedDate"] = DateTime.Now;
                                                                            customeRow["CreatedBy"] = _dtDocuments.Rows[i]["CreatedBy"];
                                                                            customeRow["ModifiedBy"] = 0;
                                                                            customeRow["Locked"] = false;
                                                                            customeRow["LockedBy"] = _dtDocuments.Rows[i]["LockedBy"];

                                                                            _dtDocumentsInsert.Rows.Add(customeRow);
                                                                            _dtDocumentsInsert.AcceptChanges();

                                                                            // Rows build up in _dtDocumentsInsert, so index i
                                                                            // points at the row just added, and each row is
                                                                            // inserted once.
                                                                            ToolLib.DbFunctionsAll.DoInsert(_dtDocumentsInsert, i, 1, true);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception exAttach)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                        "Work_order_2024.cs ToolClick_book (#Attach files)", exAttach);
                                                                    // Only a warning is shown. The invoice and the line
                                                                    // marking done before are kept.
                                                                    LandaroMessageBox.Show("Vedhæftede filer blev ikke overført til ordren.", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                                    
                                                                }
                                                            }

                                                            debugCase = 16;

                                                            #endregion

                                                            #region Sort lines

                                                            // Sorting by setting: 1 sorts by date, 2 by text,
                                                            // product, service, 3 by text, service, product. 0
                                                            // or any other value leaves the lines as created.
                                                            if (Parameters.sales_settings.sort_linjes_from_wo != 0)
                                                            {
                                                                // Sorting works on the sales order identified by
                                                                // sub_code and opens its own connection only when a
                                                                // sort setting is active.
                                                                using (db_conn DA = new db_conn(this.Name))
                                                                {
                                                                    if (Parameters.sales_settings.sort_linjes_from_wo == 1)
                                                                    {
                                                                        SalesFunctions.SortLinesOnDate(sub_code, DA);
                                                                    }
                                                                    else if (Parameters.sales_settings.sort_linjes_from_wo == 2)
                                                                    {
                                                                        SalesFunctions.SortLinesOnTextProductService(sub_code, DA);
                                                                    }
                                                                    else if (Parameters.sales_settings.sort_linjes_from_wo == 3)
                                                                    {
                                                                        SalesFunctions.SortLinesOnTextServiceProduct(sub_code, DA);
                                                                    }
                                                                }
                                                            }
                                                            #endregion

                                                            #endregion
                                                        }
                                                        else
                                                        {
                                                            #region Fail create outgoing invoice, delete all
                                                            // A failed invoice call leaves the order open. No
                                                            // message is shown here, and no work order lines are
                                                            // marked.
                                                            bklend = false;
                                                            #endregion
                                                        }
                                                    }
                                                    else
                                                    {
                                                        bklend = false;
                                                    }

                                                }
                                                catch (Exception exRun)
                                                {
                                                    // The dialog title carries the last debugCase
                                                    // reached. The values 11, 12 and 13 are set in two
                                                    // places each, so these codes do not point to a
                                                    // single step.
                                                    LandaroMessageBox.Show(("Opgave ") + annex_no + (" blev ikke afsluttet!\nTjek opgave hoved/linjer og prøv igen!!"), 
                                                                        "www.landaro.dk error_code: (" + debugCase + ")", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                    // After an exception bklend is false, so the order
                                                    // is not completed. Steps finished before the
                                                    // exception are not undone in this method.
                                                    bklend = false;
                                                }
                                                #endregion
                                            }
                                            else if(WoHeader != null && WoLines.Count > 0 && cbxzeroLinjeInvoice == false)
                                            {
                                                // With the zero-value box unticked, nothing is
                                                // invoiced, but the order is still treated as
                                                // completed and the completion steps run.
                                                bklend = true;
                                            }
                                            else if(WoHeader == null)
                                            {
                                                LandaroMessageBox.Show(("Opgave ") + annex_no + (" blev ikke afsluttet!\nTjek opgave hoved/linjer og prøv igen.!"), 
                                                                    "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                bklend = false;
                                            }
                                            else if (WoLines.Count == 0)
                                            {
                                                // The default button is No, so pressing Enter does
                                                // not finish an order that has no lines.
                                                if (LandaroMessageBox.Show("Er du sikker på du vil afslutte denne opgave?\nuden linjer på!",
                                                                    "Afslut opgave", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                                {
                                                    bklend = true;
                                                }
                                                else
                                                {
                                                    bklend = false;
                                                }

                                            }
                                            else
                                            {
                                                LandaroMessageBox.Show(("Opgave ") + annex_no + (" fejl!\nTjek opgave hoved/linjer og prøv igen.!!"), 
                                                                    "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                bklend = false;
                                            }
                                            #endregion

                                            // The wait form is closed here for every outcome of
                                            // this case, before the completion steps and their
                                            // messages.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();

                                            if (bklend == true)   // Completed and booked
                                            {
                                                // First throws when the current order is missing
                                                // from wo_HeaderList; that exception is not caught
                                                // here.
                                                var customer = (from w in wo_HeaderList where w.Id == CurrentWo_TmpHeader.Id select w).First();
                                                // The lock is cleared on the matching entry in
                                                // wo_HeaderList and again on CurrentWo_TmpHeader.
                                                customer.Locked = false;
                                                customer.LockedBy = "";

                                                CurrentWo_TmpHeader.Locked = false;
                                                CurrentWo_TmpHeader.LockedBy = "";

                                                // Only a final invoice sets the order to Afsluttet
                                                // and sets the planned end to today. An aconto
                                                // invoice leaves the status unchanged.
                                                if (invoiceType == WorkOrderInvoiceType.SlutFaktura)
                                                {
                                                    OpgaveStatusTypes tempStatus = OpgaveStatusTypes.TilSlutSeddel;

                                                    tempStatus = OpgaveStatusTypes.Afsluttet;

                                                    // The status is stored as the enum's int value, and
                                                    // m_date and m_by record the time and the current
                                                    // user id of the change.
                                                    CurrentWo_TmpHeader.OpgStatus = (int)tempStatus;
                                                    CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                                    CurrentWo_TmpHeader.m_date = DateTime.Now;
                                                    CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;
                                                }

                                                // Batch and serial number locations are moved
                                                // against the sales order id from the invoice call.
                                                // The id is 0 when no invoice was created.
                                                MoveBatchSerieNoLocation(sub_code);

                                                // This third save comes after the lock and status
                                                // changes above, and before the archive step.
                                                SaveWorkOrderContext();

                                                if (invoiceType == WorkOrderInvoiceType.SlutFaktura)
                                                {
                                                    // Archiving runs only for a final invoice with the
                                                    // archive box ticked. Deleting the temporary order
                                                    // and reversing stock happen only if the move to the
                                                    // archive succeeds.
                                                    if (rculOpgAk == true)
                                                    {
                                                        using (db_conn DA = new db_conn(this.Name))
                                                        {
                                                            int work_order_id_new = 0;

                                                            // Sletter Tmp opgave
                                                            if (DBOpgavebilagFunc.MoveToFinishToArcive(HeaderIdText, true, ref work_order_id_new))
                                                            {
                                                                #region apacta

                                                                try
                                                                {
                                                                    // The field-service app is told about the closed
                                                                    // order only when the app is enabled and a provider
                                                                    // is set. Provider names are compared in lower case,
                                                                    // and a failure is logged without stopping the
                                                                    // archive.
                                                                    if (Landaro.Parameters.company_settings.mobil_app_status == true &&
                                                                        string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider) == false)
                                                                    {
                                                                        // Each provider value gets its own status call. Any
                                                                        // other provider value makes no call at all.
                                                                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                        {
                                                                            // annex_no is reloaded from the header, so the
                                                                            // messages at the end show the order's own number.
                                                                            annex_no = CurrentWo_TmpHeader.BilagsNr;

                                                                            Landaro.ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, HeaderIdText, Parameters.company_settings.mobil_app_data_06);
                                                                        }
                                                                        else if (Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                                                        {
                                                                            // The call receives the order's mobil_id with the
                                                                            // values 6 and true.
                                                                            LandaroMobileAPI.ApiPatchWorkOrdersStatusOnID(CurrentWo_TmpHeader.mobil_id, 6, true);
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                        "Work_order_2024.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex);
                                                                }

                                                                #endregion

                                                                // The lines are read through DA.da after the archive
                                                                // move and before the temporary order is deleted.
                                                                DataTable dt_opgaver = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(HeaderIdText, DA.da);

                                                                #region remove inaventory

                                                                if (dt_opgaver.Rows.Count > 0)
                                                                {
                                                                    // Stock transactions tied to each archived line are
                                                                    // deleted, then stock is recalculated from the lines
                                                                    // so the reversal takes effect.
                                                                    foreach (DataRow dt_row in dt_opgaver.Rows)
                                                                    {
                                                                        long identification_id = 0;
                                                                        // When identification_id is missing, unreadable or
                                                                        // 0, no stock transaction is deleted for that line.
                                                                        long.TryParse(dt_row["identification_id"].ToString(), out identification_id);

                                                                        if (identification_id > 0)
                                                                        {
                                                                            // dt_inven_transact is a form field. It receives the
                                                                            // result of the delete call, and each line with an
                                                                            // id replaces the previous value.
                                                                            dt_inven_transact = new DataTable();

                                                                            dt_inven_transact = Landaro.DAL.db_inven_transactions_func
                                                                                 .delete_inven_transactions_by_identification_id(identification_id, DA.da);

                                                                        }
                                                                    }

                                                                    // Stock is recalculated from every reloaded line,
                                                                    // including lines without an identification_id.
                                                                    InventoryFunctions.update_inventory_from_inven_transactions(dt_opgaver, true, DA.da);
                                                                }

                                                                #endregion

                                                                // The temporary order is deleted last, after its
                                                                // lines have been read for the stock reversal.
                                                                DBOpgavebilagFunc.SletTempBilagOpgave(HeaderIdText);
                                                            }
                                                        }
                                                    }
                                                }

                                                #region Move tabs and statusbar message

                                                // After booking, the form returns to the first tab.
                                                // Only the first tab stays enabled, and the toolbar
                                                // allows adding and loading while it disables
                                                // booking and printing.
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

                                                // The first string lists the tools to enable and the
                                                // second the tools to disable, with names separated
                                                // by the pipe character.
                                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt",
                                                    "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist",
                                                    ultraToolbarsManager1);

                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                mcTab.ActiveTab = mcTab.Tabs[0];

                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                mcTab.ActiveTab = mcTab.Tabs[0];
                                                // Tabs are addressed by index 0 to 5, so the tab
                                                // control must have at least six tabs.
                                                mcTab.Tabs[0].Enabled = true;
                                                mcTab.Tabs[1].Enabled = false;
                                                mcTab.Tabs[2].Enabled = false;
                                                mcTab.Tabs[3].Enabled = false;
                                                mcTab.Tabs[4].Enabled = false;
                                                mcTab.Tabs[5].Enabled = false;

                                                #endregion

                                                // The order list is refreshed after the save and
                                                // after any archive step. The string passed names
                                                // the caller.
                                                Refresh_wo_listview("ultraToolbarsManager1_ToolClick book");

                                                // A popup names the sales order when one was created
                                                // or reused; otherwise a plain information box is
                                                // shown.
                                                if (sales_annex_create_from_others > 0)
                                                {
                                                    // The popup uses DesktopAlert_header at a fixed size
                                                    // of 300 by 200. For order 1042 and sales order 5120
                                                    // it reads Opgave 1042 information! with the text
                                                    // Ordre 5120 er oprettet!.
                                                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opgave " + annex_no + " information!", "Ordre " + sales_annex_create_from_others + " er oprettet!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                                }
                                                else
                                                {
                                                    LandaroMessageBox.Show(("Opgave ") + annex_no + (" information!"), "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                // Any window still open on DesktopAlert_header is
                                                // closed right after the message has been shown.
                                                if (DesktopAlert_header.HasOpenWindows)
                                                {
                                                    DesktopAlert_header.CloseAll();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // This branch runs when the invoice type is neither
                                            // Aconto nor SlutFaktura, which includes a value that
                                            // matches no enum member. Nothing is booked and no
                                            // message is shown.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        // This branch runs when the user answered No to the
                                        // question about the missing invoice type.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                    }

                                    // The cursor is reset at the end of the OK branch, after any
                                    // of the three wait-form branches.
                                    Cursor.Current = Cursors.Default;
                                }

                                FinishWoDlg.Dispose();
                                #endregion
                            }
                            else
                            {
                                // A single validation error is shown directly. Several errors are
                                // listed in a separate window only if the user asks for it.
                                if (ErrorMsgList.Count == 1)
                                {
                                    // The single error is shown under a fixed heading, with its
                                    // Text and ExtraText on separate lines.
                                    LandaroMessageBox.Show("Der skal laves en ændring i arbejdsordren" + Environment.NewLine + Environment.NewLine + ErrorMsgList[0].Text + Environment.NewLine + ErrorMsgList[0].ExtraText, "Fejl log");
                                }
                                else if (ErrorMsgList.Count > 1)
                                {
                                    if (LandaroMessageBox.Show("Der er fundet mangler i arbejdsorderen." + Environment.NewLine + "Ønsker du at se en liste med ændringer der skal laves?",
                                                "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                    {
                                        // DebugForm is shown without blocking, through Show, so
                                        // this method returns while the error list stays open.
                                        DebugForm df = new DebugForm
                                        {
                                            Text = "Arbejdsordre",
                                            Tag = "",
                                            StartPosition = FormStartPosition.CenterScreen,
                                            MsgList = ErrorMsgList,
                                            TopMost = true
                                        };

                                        // The form is sent back so the topmost error list stays
                                        // visible.
                                        SendToBack();
                                        df.BringToFront();
                                        df.Show();
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
        }
        #endregion
    }
}
