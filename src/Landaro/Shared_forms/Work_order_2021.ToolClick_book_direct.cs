/*
 * Books the open work order to a sales invoice from the work order screen. The screen state is
 * saved, then the header and lines are read back and validated, and FinishWoPrompt opens filled
 * with dates, payment terms, texts and totals. The prompt's choices are written onto both the
 * screen controls and the loaded OPGHVD_TMP row. Depending on the chosen amount mode, the order
 * lines are filtered and can be merged into grouped lines, then passed with extra table lines to
 * create_invoice_from_module inside tracking, after which the original lines are marked and stock
 * is updated. The local sizeIsOk flag carries success through these steps and decides whether the
 * header is unlocked, closed, maybe archived, and the screen returned to its first tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.EDI._3party;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.EF;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTree;
using Microsoft.Win32;
using Z.BulkOperations;
using Landaro.Utilities.Loader;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using OpgaveLinjetype = Landaro.Utilities.WorkOrderLineTypes;
using InvSendFromModule = Landaro.Utilities.Faktura_linje_type;
using WorkOrderType = Landaro.Utilities.BilagsTyper;
using DocumentTypeFunctions = Landaro.Functions.DocumentType;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Finishes the open work order. It saves and validates it, asks for invoice options in
        /// FinishWoPrompt, builds and creates the sales invoice, marks the invoiced lines, updates
        /// stock, and on a finishing invoice can archive the order and push its status to the
        /// mobile app. Nothing is invoiced when validation fails or the prompt is cancelled.
        /// </summary>
        private void ToolClick_book_direct()
        {
            // Temporary lines are removed before the save, so they never reach the database or the
            // header totals.
            RemoveTmpLine(true);

            // sizeIsOk is the single success flag for the whole flow. A false value here skips the
            // booking block, and later it decides whether the header is unlocked and the screen
            // reset.
            bool sizeIsOk = true;

            // Only the focus change, the save and the totals step are inside this guard. An
            // exception in any of them skips the whole booking, and the user sees nothing beyond
            // what the error log call does.
            try
            {
                // Moving focus off the grid first makes pending cell edits commit before the
                // context is saved.
                tcThisBilag.Focus();

                // A work order without a status is given status 5 so the save below has a value to
                // store.
                if (Cb_wo_status.Value == null)
                {
                    // The status is put on the combo box before SaveWorkOrderContext runs, so the
                    // save sees a status that is not null. The number is used as it stands and is
                    // not checked against a list here.
                    Cb_wo_status.Value = 5;
                }
                // SaveWorkOrderContext is called three times in this method: here before
                // validation, after the prompt values are copied onto the header, and after the
                // header is unlocked and its status set. Each call comes after the values it must
                // store have been changed, so moving a call ahead of those assignments would lose
                // them.
                SaveWorkOrderContext();
                // ActiveRow is tested first, so Selected.Rows is read only when a row is active. A
                // grid with several selected rows, or none, skips the recalculation.
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                {
                    // Header totals are recalculated only when exactly one row is active and
                    // selected. Otherwise the stored totals are used as they are.
                    Calc_and_upd_header_total("ToolClick_book");
                }
            }
            catch (Exception ex)
            {
                // Once sizeIsOk is false here it stays false for the rest of the method, because
                // the only places that set it back to true are inside the booking block, which
                // this flag keeps from running.
                sizeIsOk = false;
                                        // A failure in the pre-save step is logged and stops the
                                        // booking. The file name part is the current time with
                                        // slashes, spaces and colons removed.
                                        Log_files.Error_log_email("TryCatch",
                       DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                       "work_order_2021.cs ToolClick_book (#PreBookCode)", ex, "");
            }
            // This is the currency rate of the header, captured before the prompt. It divides the
            // percentage amount further down, so a rate of 0 makes that division throw.
            decimal per_Kurs = CurrentWo_TmpHeader?.Kurs ?? 0;

            // Both conditions must hold: the pre-save succeeded and a header is loaded on screen.
            // If either fails, the method ends with no prompt and no message to the user.
            if (sizeIsOk == true && CurrentWo_TmpHeader != null)
            {
                // One EF context covers reading the header and its lines. Invoice creation and
                // marking use their own connections inside this block.
                using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Temporary lines are removed again here, after the pre-save, because the
                    // header totals calculation may have added new ones.
                    RemoveTmpLine(true);
                    // ErrorMsgList is a form-level field and is replaced on every booking, so
                    // messages from an earlier attempt never mix with this one. The same list
                    // object is later handed to DebugForm when more than one error is found.
                    ErrorMsgList = new List<MsgList>();

                    // The header id is read back as an int. A parse failure gives 0, which matches
                    // no row, so nothing is booked.
                    int HeaderId; int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out HeaderId);

                    // Filtering on the active company keeps a matching id that belongs to another
                    // company from being loaded.
                    var WoHeader = db.OPGHVD_TMP
                                      .Where(w => w.Id == HeaderId && w.Company == GlobalVar.ActiveId)
                                      .FirstOrDefault();

                    // When no header matches the id and the active company, the method ends
                    // without a prompt, a message or any change.
                    if (WoHeader != null)
                    {
                        // These are all lines of the order in line-number order, including lines
                        // already sent to invoice. The Count of this list drives the empty-order
                        // and zero-invoice branches below.
                        var WoLinesTmp = db.OPGLIN_TMP
                                      .Where(w => w.wo_head_id == WoHeader.Id && w.Company == GlobalVar.ActiveId)
                                      .OrderBy(ob => ob.LinieNr)
                                      .ToList();

                        // Header and line errors are collected together. Any error at all stops
                        // the booking and is shown to the user instead.
                        ErrorMsgList.AddRange(BookWorkOrder.ValidateHeader(CurrentWo_TmpHeader));
                        // ValidateHeader receives the in-memory CurrentWo_TmpHeader from the
                        // screen, not the WoHeader row just read. ValidateLines gets that same
                        // screen header together with the lines read from the database.
                        ErrorMsgList.AddRange(BookWorkOrder.ValidateLines(CurrentWo_TmpHeader, WoLinesTmp));

                        // With no errors the prompt flow runs. The else branch at the end only
                        // reports the errors and changes nothing in the order.
                        if (ErrorMsgList.Count == 0)
                        {
                            /*******************     Arbejdsordre    ***************************/
                            int AnnexNoServer = 0;
                            // The work order number comes from the screen text. If it fails to
                            // parse it becomes 0, and the grouping filters below then match no
                            // lines.
                            int.TryParse(tbBilagsNr.Text, out AnnexNoServer);

                            // SalesOrderNo stays 0 unless an open invoice is found or a new one is
                            // created further down. Its value at the end chooses between the popup
                            // that names the order number and the plain information box.
                            int SalesOrderNo = 0;

                            // head_id is taken from the screen header before the prompt opens. It
                            // is used later for the archive move, for reading the lines for stock
                            // cleanup and for removing the temporary order, and it is not touched
                            // when AnnexNoServer is replaced near the end.
                            int head_id = CurrentWo_TmpHeader.Id;
                            // The default due date is the work date plus the current payment
                            // terms. It is worked out again after the prompt from the chosen
                            // invoice date.
                            DateTime dt_due_date = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), GlobalVar.WorkDate);

                            // The prompt is created once and disposed only at the end of the
                            // no-error branch. Its controls and fields are read after ShowDialog
                            // returns, so it must stay alive until the booking is done.
                            var frm_pro = new FinishWoPrompt();

                            // The prompt opens with the program work date as invoice date and,
                            // next to it, the due date just worked out from that same date.
                            frm_pro.CbInvoiceDate.Value = GlobalVar.WorkDate;
                            frm_pro.cbForfald.Value = dt_due_date;


                            // The payment term list is bound with Nr as the value member, so the
                            // prompt's selected value is the term number. That number is later
                            // parsed into a short and written back to the header.
                            frm_pro.CbTermsOfPayment.DataSource = list_payments;
                            frm_pro.CbTermsOfPayment.DisplayMember = "Tekst";
                            frm_pro.CbTermsOfPayment.ValueMember = "Nr";
                            // The prompt starts on the payment term currently chosen on the work
                            // order screen.
                            frm_pro.CbTermsOfPayment.Value = cbBetaling.Value;


                            // The description, solution and internal text go into the prompt and
                            // are copied back from it after OK, so any edit made in the prompt
                            // replaces the screen texts and the header fields.
                            frm_pro.TbxWoDescription.Text = tbOpgBeskrivelse.Text;
                            frm_pro.TbxWoSolution.Text = tbOpgLoesning.Text;
                            frm_pro.TbxWoInternTxt.Text = tbOpgInternTxt.Text;

                            // The prompt receives the totals already shown on screen, parsed from
                            // the text boxes. Text that cannot be parsed becomes 0.
                            frm_pro._GridLinesCount = GridLines.Rows.Count;

                            decimal fakturaTotal = 0;
                            decimal.TryParse(tbTotal.Text, out fakturaTotal);
                            // Of these four screen totals, only fakturaSubTotal is read again in
                            // this method, for the zero-invoice check after the prompt. The others
                            // only inform the prompt.
                            frm_pro._fakturaTotal = fakturaTotal;

                            decimal fakturaTotalRest = 0;
                            decimal.TryParse(tbTotalRest.Text, out fakturaTotalRest);
                            frm_pro._fakturaTotalRest = fakturaTotalRest;

                            decimal fakturaSubTotal = 0;
                            decimal.TryParse(tbSubtotal.Text, out fakturaSubTotal);
                            frm_pro._fakturaSubTotal = fakturaSubTotal;

                            decimal fakturaSubTotalRest = 0;
                            decimal.TryParse(tbSubtotalRest.Text, out fakturaSubTotalRest);
                            frm_pro._fakturaSubTotalRest = fakturaSubTotalRest;

                            decimal fakturaIsSubTotal = 0.00M;
                            decimal fakturaIsIalt = 0.00M;
                            // These are the amounts already invoiced on this order. Compute on an
                            // empty table could give DBNull, so the sums run only when rows exist.
                            if (dt_Invoice_workorder.Rows.Count > 0)
                            {
                                // Compute sums each column over all rows, and the result is turned
                                // into text before parsing. When the sum itself is DBNull, the
                                // text is empty, the parse fails and the amount stays 0.
                                decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out  fakturaIsSubTotal);
                                decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out  fakturaIsIalt);
                            }
                            frm_pro._fakturaIsSubTotal = fakturaIsSubTotal;
                            frm_pro._fakturaIsIalt = fakturaIsIalt;

                            // The prompt title ends with the order number parsed from the screen,
                            // so a failed parse shows 0 there.
                            frm_pro.Text = "Opgaveafslutning " + AnnexNoServer.ToString();


                            // Only lines never sent to invoice are offered. A null flag counts as
                            // not sent.
                            List<OPGLIN_TMP> WoLines = WoLinesTmp.Where(w => w.is_sendt_to_invoice == null || w.is_sendt_to_invoice == false).ToList();


                            // The prompt gets the filtered list of uninvoiced lines and the
                            // database header row. Because the same list and header instances are
                            // used below, any change the prompt makes to them is seen by the
                            // invoice build.
                            frm_pro.WoLines = WoLines;
                            frm_pro.WoHeader = WoHeader;

                            // The project task types are converted to a DataTable only when the
                            // list exists. Otherwise the prompt's table is left as the prompt
                            // itself set it.
                            if (list_project_types != null)
                            {
                                frm_pro._dtOpgTypes = ListConverter.ListConverter_ToDataTable<ProjTaskTypes>(list_project_types, "ProjTaskTypes");
                            }

                            // This shows the count of uninvoiced lines against all lines, for
                            // example "Linjer til faktura: 3 af 5".
                            frm_pro.lCountRowsToInvoice.Text = "Linjer til faktura: " + WoLines.Count().ToString() + " af " + WoLinesTmp.Count().ToString();



                            // The dialog result gates everything below. On Cancel only the prompt
                            // is disposed and the order is left as it was.
                            if (frm_pro.ShowDialog() == DialogResult.OK)
                            {
                                // The wait cursor and the small wait form appear only after OK.
                                // The form is kept in the _runWaitForm field and closed after the
                                // booking block, before the outcome is looked at.
                                Cursor.Current = Cursors.WaitCursor;
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Afslutter Arbejdsordre.");

                                DateTime dtInvoiceDate = new DateTime();
                                // A date that fails to parse leaves DateTime's default value, and
                                // that value is then written as the document date.
                                DateTime.TryParse(Convert.ToString(frm_pro.CbInvoiceDate.Value), out dtInvoiceDate);
                                // Each prompt value is written in a pair, to the screen control
                                // and to the header row. The same pairing follows for the payment
                                // term, the three texts, the due date and the delivery date, so
                                // the next save and the invoice build read the same values.
                                this.cbBilagsDato.Value = dtInvoiceDate;
                                WoHeader.BilagsDato = dtInvoiceDate;


                                short termOfPaymentNo = 0;
                                // The payment term number is stored as a short. A failed parse
                                // gives 0.
                                short.TryParse(Convert.ToString(frm_pro.CbTermsOfPayment.Value), out termOfPaymentNo);
                                // cbBetaling is set before the due date is recalculated, because
                                // that calculation reads cbBetaling.SelectedRow and not
                                // termOfPaymentNo. Swapping these steps would base the due date on
                                // the old payment term.
                                this.cbBetaling.Value = termOfPaymentNo;
                                WoHeader.BetalBetNr = termOfPaymentNo;

                                tbOpgBeskrivelse.Text = frm_pro.TbxWoDescription.Text;
                                WoHeader.OpgBeskrivelse = frm_pro.TbxWoDescription.Text;

                                // The setting changes only the text box. The header field was set
                                // on the line above and keeps the text without the added blank
                                // lines.
                                if (Landaro.Parameters.workorder_settings.wo_booked_LineBreak_DescriptionLine)
                                {
                                    // When the setting is on, two blank lines are added to the
                                    // on-screen description only. The header keeps the text
                                    // exactly as the user entered it.
                                    tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text.Trim() + Environment.NewLine + Environment.NewLine;
                                }


                                tbOpgLoesning.Text = frm_pro.TbxWoSolution.Text;
                                WoHeader.OpgLoesning = frm_pro.TbxWoSolution.Text;


                                tbOpgInternTxt.Text = frm_pro.TbxWoInternTxt.Text;
                                WoHeader.OpgInternTxt = frm_pro.TbxWoInternTxt.Text;

                                // The due date is recalculated from the chosen invoice date. It
                                // reads the payment term row selected in cbBetaling, which was set
                                // just above.
                                DateTime dt_due_date1 = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), dtInvoiceDate);
                                cbForfald.Value = dt_due_date1;
                                // The due date goes to both the screen and the header, so the
                                // invoice build sees the date based on the chosen invoice date and
                                // not the default shown in the prompt.
                                WoHeader.ForfaldsDato = dt_due_date1;


                                // The delivery date is set to the invoice date.
                                cbLevDato.Value = dtInvoiceDate;
                                WoHeader.LeveringsDato = dtInvoiceDate;


                                // The prompt values are saved to the order before the invoice is
                                // built, so the invoice sees the updated header.
                                SaveWorkOrderContext();


                                // These prompt values are read once into locals.
                                // firstLineText_customer decides whether a leading text line is
                                // built, firstLineText holds its template, and toWorkOrderStatus
                                // later decides whether a finishing order is archived.
                                var firstLineText_customer = frm_pro.CbxSoTextLineDesciption.Checked;
                                var firstLineText = frm_pro.TbxWoLineDescription.Text;
                                var toWorkOrderStatus = frm_pro.cbOpgaveAkiver.Checked;

                                var InvoiceTypeId = 0;
                                // The radio value is parsed as text into an int. A missing or
                                // non-numeric value gives 0 before the cast below.
                                int.TryParse(Convert.ToString(frm_pro.RdoInvoiceType.Value), out InvoiceTypeId);
                                WorkOrderInvoiceType InvoiceType = WorkOrderInvoiceType.Finishing;
                                // The radio value is cast straight to the enum. An unparsed value
                                // gives 0, which is the value the None check below tests for.
                                InvoiceType = (WorkOrderInvoiceType)InvoiceTypeId;

                                // A true value lets the invoice block run. It becomes false only
                                // when the subtotal is 0, the order has lines and the zero-line
                                // box in the prompt is unticked.
                                var WoHideZeroInvoiceYesNo = true;
                                // The zero-invoice choice is asked only when the subtotal is 0 and
                                // there are lines. In every other case the invoice is created.
                                if ((fakturaSubTotal == 0.00M) && WoHeader != null && WoLinesTmp.Count > 0)
                                    WoHideZeroInvoiceYesNo = frm_pro.CbxZeroLineInvoice.Checked;

                                var WoInfoToThisInvoiceTxt = frm_pro.TbxWoInfoToThisInvoiceTxt.Text;

                                var InvoiceStatus = 0;
                                // InvoiceStatus is the status chosen in the prompt and is passed
                                // straight to the invoice creation. A failed parse sends 0.
                                int.TryParse(Convert.ToString(frm_pro.CbInvoiceStatus.Value), out InvoiceStatus);

                                var checkType = false;
                                // checkType is the gate for the whole booking block below. It is
                                // true for any chosen type, and for None only after the user
                                // answers yes.
                                if (InvoiceType == WorkOrderInvoiceType.None)
                                {
                                    // With no invoice type chosen, the user either continues as a
                                    // finishing invoice or aborts. An abort leaves sizeIsOk false.
                                    if (LandaroMessageBox.Show("Faktura type ikke valgt!\n\n" +
                                                                 "Vil du fortsætte?\n" +
                                                                 "Ved JA, sættes fakturatype til [Slutfaktura]\n" +
                                                                 "Ved NEJ, afbrydes denne handling!",
                                                                 "Fakturatype!",
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        checkType = true;
                                        // Choosing yes both allows the booking and changes
                                        // InvoiceType, so the later Finishing checks for closing
                                        // and archiving also apply.
                                        InvoiceType = WorkOrderInvoiceType.Finishing;
                                    }
                                    else
                                    {
                                        checkType = false;
                                    }
                                }
                                else
                                {
                                    checkType = true;
                                }


                                // link_id gets the invoice id from the reuse check or from
                                // create_invoice_from_module. It stays 0 when no invoice step
                                // runs, and that 0 is still passed on after a successful finish.
                                int link_id = 0;
                                // From here on, success must be proved again by a later step, so
                                // the flag is reset to false.
                                sizeIsOk = false;
                                // When the user declines the missing-type question, checkType is
                                // false, the whole booking block is skipped and sizeIsOk stays
                                // false, so the order is neither unlocked nor closed.
                                if (checkType)
                                {

                                    // These are the original lines to flag as invoiced. They are
                                    // captured before grouping replaces WoLines with summed rows.
                                    List<OPGLIN_TMP> WoLineUseToMarked = new List<OPGLIN_TMP>();

                                    // Only these two types build an invoice. A type value that is
                                    // not None, Finishing or OnAccount sets checkType true but
                                    // matches no branch, so sizeIsOk stays false and nothing is
                                    // booked.
                                    if (InvoiceType == WorkOrderInvoiceType.Finishing || InvoiceType == WorkOrderInvoiceType.OnAccount)
                                    {
                                        // Both mode values come from prompt combo boxes, are
                                        // parsed as text and cast straight to their enums. A
                                        // failed parse gives the enum value 0.
                                        var InvAmountTypeId = 0;
                                        int.TryParse(Convert.ToString(frm_pro.CbInvoiceType.Value), out InvAmountTypeId);
                                        WorkOrderInvoiceAmountType InvAmountType = WorkOrderInvoiceAmountType.Table;
                                        InvAmountType = (WorkOrderInvoiceAmountType)InvAmountTypeId;

                                        var LineItemTypeTypeId = 0;
                                        int.TryParse(Convert.ToString(frm_pro.CbLineItemType.Value), out LineItemTypeTypeId);
                                        WorkOrderInvoiceLineType LineItemType = WorkOrderInvoiceLineType.Product;
                                        LineItemType = (WorkOrderInvoiceLineType)LineItemTypeTypeId;

                                        decimal tbxAmount_Value = 0.00M;
                                        // An amount is read only for the percentage mode. It is
                                        // read again inside that branch below.
                                        if (InvAmountType != WorkOrderInvoiceAmountType.Table
                                            && InvAmountType != WorkOrderInvoiceAmountType.ToLine)
                                        {
                                            if (InvAmountType == WorkOrderInvoiceAmountType.SowProsents)
                                            {
                                                tbxAmount_Value = 0.00M;
                                                decimal.TryParse(Convert.ToString(frm_pro.TbxLineAmount.Value), out tbxAmount_Value);
                                            }
                                        }

                                        // With a subtotal other than 0 the zero-invoice flag stays
                                        // true, so any order that has lines and a header takes
                                        // this path.
                                        if (WoHeader != null &&
                                            WoLinesTmp.Count > 0 && WoHideZeroInvoiceYesNo)
                                        {
                                            _runWaitForm.SetLoaderText("Opretter Arbejdsordre faktura.", 200);

                                            // no and trackingOpen are declared outside the try, so
                                            // the catch can show how far the booking got and roll
                                            // back only when a tracking scope is open.
                                            int no = 0;
                                            bool trackingOpen = false;
                                            try
                                            {
                                                decimal Bundrabat = 0.00M;
                                                // The header's BundRabatPct is parsed from text, so
                                                // null or an unparsable value gives 0. The value is
                                                // passed unchanged to the invoice creation.
                                                decimal.TryParse(Convert.ToString(WoHeader.BundRabatPct), out Bundrabat);

                                                // tableLines holds lines that do not come from order
                                                // rows: the optional leading text line and the
                                                // single amount line of the percentage mode. It is
                                                // sent beside WoLines when the invoice is created.
                                                DataTable tableLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                tableLines.Clear();

                                                //Ordre information
                                                if (firstLineText_customer)
                                                {
                                                    //Linietekst replace begin
                                                    firstLineText = firstLineText.Replace("[Titel]", WoHeader.OpgTitle);
                                                    // Placeholders in the first-line text are replaced
                                                    // with header fields. Dates use the pattern
                                                    // dd.MM.yyyy, and a missing date becomes an empty
                                                    // string.
                                                    firstLineText = firstLineText.Replace("[ArbejdsordreNr]", Convert.ToString(WoHeader.BilagsNr));
                                                    // Placeholders are replaced one after the other on
                                                    // the same string, so text put in by an earlier
                                                    // replacement is searched by the later ones. For
                                                    // example, a title that itself contains [Kunderef]
                                                    // ends up with the customer reference in its place.
                                                    firstLineText = firstLineText.Replace("[Beskrivelse]", WoHeader.OpgBeskrivelse);
                                                    firstLineText = firstLineText.Replace("[InternTekst]", WoHeader.OpgInternTxt);
                                                    firstLineText = firstLineText.Replace("[Løsning]", WoHeader.OpgLoesning);
                                                    firstLineText = firstLineText.Replace("[Kunderef]", WoHeader.KundeReference);
                                                    var PLS = (WoHeader.OpgPlanStartDate != null) ? string.Format("{0:dd.MM.yyyy}", WoHeader.OpgPlanStartDate) : "";
                                                    var PLE = (WoHeader.OpgPlanSlutDate != null) ? string.Format("{0:dd.MM.yyyy}", WoHeader.OpgPlanSlutDate) : "";
                                                    var BTD = (WoHeader.BilagsDato != null) ? string.Format("{0:dd.MM.yyyy}", WoHeader.BilagsDato) : "";
                                                    var OPD = (WoHeader.OpgCreatedDate != null) ? string.Format("{0:dd.MM.yyyy}", WoHeader.OpgCreatedDate) : "";
                                                    firstLineText = firstLineText.Replace("[PlanlagtStart]", PLS);
                                                    firstLineText = firstLineText.Replace("[PlanlagtSlut]", PLE);
                                                    firstLineText = firstLineText.Replace("[Bilagsdato]", BTD);
                                                    firstLineText = firstLineText.Replace("[OprettelseDato]", OPD);
                                                    //Linietekst replace slut

                                                    DataRow nRow2 = tableLines.NewRow();
                                                    // VareNr and LineType are set before the text check,
                                                    // but the row is only added to the table when the
                                                    // text is not empty, so an empty text leaves no row
                                                    // behind.
                                                    nRow2["VareNr"] = "";
                                                    nRow2["LineType"] = (int)WorkOrderInvoiceLineType.Text;
                                                    // An empty text after replacement adds no leading
                                                    // text line.
                                                    if (!string.IsNullOrEmpty(firstLineText))
                                                    {
                                                        nRow2["Tekst"] = firstLineText;
                                                        // The text line carries quantity 1 and zero price,
                                                        // converted price, discount, avance and list price,
                                                        // with time entry 0.
                                                        nRow2["Antal"] = 1;
                                                        nRow2["Pris"] = 0.00m;
                                                        nRow2["PrisRV"] = 0.00m;
                                                        nRow2["RabatPct"] = 0.00m;
                                                        nRow2["avance"] = 0.00m;
                                                        nRow2["list_price"] = 0.00m;
                                                        nRow2["note"] = "";
                                                        nRow2["came_from"] = "AO";
                                                        nRow2["time_entry_id"] = 0;
                                                        tableLines.Rows.Add(nRow2);
                                                        // AcceptChanges sets the added row's state to
                                                        // Unchanged. The row stays in the table.
                                                        tableLines.AcceptChanges();
                                                    }
                                                }

                                                // The value of no shows in the error box title. It
                                                // is a rough marker of how far the booking got
                                                // before an exception, and values repeat later on.
                                                no = 1;
                                                // createSO starts false and each amount mode sets
                                                // it. An amount mode that matches none of the
                                                // branches below leaves it false, and only a true
                                                // value leads to tracking and invoice creation.
                                                bool createSO = false;

                                                no = 2;
                                                // Table and ToLine both invoice the order lines
                                                // themselves. ToLine also applies the ticks the user
                                                // set in the prompt.
                                                if (InvAmountType == WorkOrderInvoiceAmountType.Table
                                                    || InvAmountType == WorkOrderInvoiceAmountType.ToLine)
                                                {
                                                    no = 3;
                                                    // Already-invoiced lines are dropped, so only
                                                    // uninvoiced lines are processed from here.
                                                    if (WoLines.Count != WoLinesTmp.Count())
                                                    {
                                                        // After this assignment WoLinesTmp and WoLines are
                                                        // the same list object, so lines removed from
                                                        // WoLines in ToLine mode also disappear from
                                                        // WoLinesTmp. When the counts are equal the two stay
                                                        // separate lists with the same items.
                                                        WoLinesTmp = WoLines;
                                                    }

                                                    if (InvAmountType == WorkOrderInvoiceAmountType.ToLine)
                                                    {
                                                        // In ToLine mode, lines not ticked in the prompt are
                                                        // removed from WoLines. They are not marked as
                                                        // invoiced either.
                                                        DataTable AssemblyList = frm_pro.dt_WoMarkedLines.Copy();

                                                        // Each row of the copied table stands for one order
                                                        // line, with its selection in is_selected and its
                                                        // line id in id.
                                                        foreach (DataRow LinesRow in AssemblyList.Rows)
                                                        {
                                                            // A missing or unparsable is_selected value parses
                                                            // as false, so that line counts as not ticked and is
                                                            // removed from the invoice.
                                                            bool Marked; bool.TryParse(Convert.ToString(LinesRow["is_selected"]), out Marked);
                                                            if (Marked == false)
                                                            {
                                                                // An id that fails to parse becomes 0, and then only
                                                                // a line with id 0 would be removed for that row.
                                                                int LineId; int.TryParse(Convert.ToString(LinesRow["id"]), out LineId);
                                                                var del_items = WoLines.Where(w => w.Id == LineId).FirstOrDefault();
                                                                if (del_items != null)
                                                                {
                                                                    WoLines.Remove(del_items);
                                                                }

                                                            }
                                                        }

                                                    }




                                                    // The line list is copied element by element,
                                                    // because WoLines is reassigned to grouped rows
                                                    // later.
                                                    WoLines.ToList().ForEach(item =>
                                                    {
                                                        // WoLineUseToMarked holds the same line objects as
                                                        // WoLines, not copies. Changes made to a kept line
                                                        // during the merge below are therefore also on the
                                                        // object that gets marked.
                                                        WoLineUseToMarked.Add(item);
                                                    });



                                                    // createSO is true even when ToLine has removed
                                                    // every line. The invoice is then created with no
                                                    // order lines and, if that call succeeds, the commit
                                                    // path without marking is taken.
                                                    createSO = true;

                                                    no = 4;
                                                }
                                                else if (InvAmountType == WorkOrderInvoiceAmountType.SowProsents)  //Sow in proscents = 2
                                                {
                                                    no = 5;
                                                    // The amount is parsed again from the prompt
                                                    // control. A failed parse gives 0, which fails the
                                                    // check below, so nothing is invoiced.
                                                    decimal.TryParse(Convert.ToString(frm_pro.TbxLineAmount.Value), out tbxAmount_Value);
                                                    var lineItem = frm_pro.TbxLineItem.Text;
                                                    // A line is created only when the amount is greater
                                                    // than 0 and an item is chosen. Otherwise no invoice
                                                    // is made.
                                                    if ((tbxAmount_Value > 0.00M) && lineItem != "")
                                                    {
                                                        // The order lines are cleared, so the invoice has
                                                        // only the single amount line and no order lines are
                                                        // marked.
                                                        WoLines = new List<OPGLIN_TMP>();

                                                        var lineDescription = frm_pro.TbxLineDescription.Text;
                                                        // A description typed in the prompt is used as it
                                                        // is. Only an empty one is filled from the chosen
                                                        // account or product.
                                                        if (String.IsNullOrEmpty(lineDescription))
                                                        {
                                                            // With no description typed, the description is
                                                            // taken from the account name or the product name.
                                                            if (LineItemType == WorkOrderInvoiceLineType.Account)
                                                            {
                                                                int SelectedItem;
                                                                // A failed parse of the account number gives 0. If
                                                                // no account matches, lineDescription stays empty
                                                                // and the line is created without text.
                                                                int.TryParse(Convert.ToString(frm_pro.TbxLineItem.Value), out SelectedItem);

                                                                var acc_line = Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.account_no == SelectedItem).FirstOrDefault();
                                                                if (acc_line != null)
                                                                {
                                                                    lineDescription = acc_line.Beskrivelse;
                                                                }
                                                            }
                                                            else if (LineItemType == WorkOrderInvoiceLineType.Product)
                                                            {
                                                                // The product is looked up by the prompt value as
                                                                // text, and its Navn becomes the line description.
                                                                lineDescription = ProductTools.GetStaticProduct(Convert.ToString(frm_pro.TbxLineItem.Value)).Navn;
                                                            }
                                                        }

                                                        // The converted amount is worked out only here. The
                                                        // Table and ToLine modes send order lines with their
                                                        // own converted prices.
                                                        decimal pctCalAmount = decimal.Zero;
                                                        // The price in the other currency is the amount
                                                        // divided by rate/100. For example, 1000 at rate 750
                                                        // gives 1000 / 7.5 = 133.33, rounded away from zero.
                                                        pctCalAmount = Math.Round((tbxAmount_Value / (per_Kurs / 100.00M)), 2, MidpointRounding.AwayFromZero);

                                                        DataRow row = tableLines.NewRow();
                                                        // The item number typed or chosen in the prompt
                                                        // becomes VareNr, whether it is a product or an
                                                        // account.
                                                        row["VareNr"] = lineItem;
                                                        // Line type 1 is used for a product and 2 otherwise.
                                                        row["LineType"] = (LineItemType == WorkOrderInvoiceLineType.Product)
                                                            ? 1
                                                            : 2;
                                                        row["Tekst"] = lineDescription;
                                                        row["Antal"] = 1.00m;
                                                        // Pris holds the amount as typed in the prompt, and
                                                        // PrisRV holds the same amount converted with the
                                                        // header rate.
                                                        row["Pris"] = tbxAmount_Value;
                                                        row["PrisRV"] = pctCalAmount;
                                                        row["RabatPct"] = 0.00m;
                                                        row["avance"] = 0.00m;
                                                        row["list_price"] = 0.00m;
                                                        row["note"] = "";
                                                        row["came_from"] = "AO";
                                                        row["time_entry_id"] = 0;
                                                        tableLines.Rows.Add(row);
                                                        tableLines.AcceptChanges();
                                                        // Here createSO is true with WoLines empty, so no
                                                        // order lines are marked and the transaction commits
                                                        // straight after the invoice is created.
                                                        createSO = true;
                                                    }
                                                    else
                                                    {
                                                        // With createSO false, nothing is invoiced and
                                                        // sizeIsOk stays false, so the order is neither
                                                        // unlocked nor closed.
                                                        createSO = false;
                                                    }

                                                    no = 6;
                                                }
                                                else if (InvAmountType == WorkOrderInvoiceAmountType.SowAmount) //Sow in amount = 3
                                                {
                                                    no = 7;
                                                    // Because createSO stays false, this mode ends the
                                                    // booking without an invoice and with sizeIsOk
                                                    // false.
                                                    createSO = false;
                                                    // SowAmount never creates an invoice.
                                                    WoLines = new List<OPGLIN_TMP>();

                                                    no = 8;
                                                }
                                                else if (InvAmountType == WorkOrderInvoiceAmountType.AmountFromOneLine) //Sow from wo line = 4
                                                {
                                                    no = 9;
                                                    // The invoice is created even when tableLines is
                                                    // empty, that is, when the leading text option is
                                                    // off.
                                                    createSO = true;

                                                    // AmountFromOneLine creates an invoice with no order
                                                    // lines. Only the table lines built above are sent.
                                                    WoLines = new List<OPGLIN_TMP>();

                                                    no = 10;
                                                }

                                                // In the percentage mode WoLines is already empty
                                                // when the merge steps below run, so the grouping
                                                // finds no groups and WoLines stays empty.
                                                no = 11;

                                                // Merging identical lines is skipped for the amount
                                                // modes, because those have no order lines to merge.
                                                if (frm_pro.CbxAssemblyLines.Checked && 
                                                    InvAmountType != WorkOrderInvoiceAmountType.SowAmount && 
                                                    InvAmountType != WorkOrderInvoiceAmountType.AmountFromOneLine)
                                                {

                                                    // Lines are grouped by item, price, discount,
                                                    // location, dimension and VAT. Cost and list price
                                                    // are averaged by quantity, for example 2@10 and
                                                    // 3@20 give 16. A zero total quantity gives 0 and
                                                    // does not divide.
                                                    var Assembly_lines = WoLines
                                                                        .Where(Lines => Lines.Company == GlobalVar.ActiveId && Lines.BilagsType == (int)WorkOrderType.WorkOrder
                                                                        && Lines.wo_head_id == WoHeader.Id
                                                                        && Lines.BilagsNr == AnnexNoServer
                                                                        && (Lines.is_sendt_to_invoice == null || Lines.is_sendt_to_invoice == false))
                                                                        .GroupBy(Lines => new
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
                                                                        })
                                                                        .OrderBy(ob => ob.Min(m => m.LinieNr))
                                                                        .ThenBy(tb => tb.Min(m => m.VareNr))
                                                                        .Select(LinesGrouped => new
                                                                        {
                                                                            LinesGrouped.Key.VareNr,
                                                                            LinesGrouped.Key.Betegnelse,
                                                                            LinesGrouped.Key.Pris,
                                                                            LinesGrouped.Key.PrisRV,
                                                                            LinesGrouped.Key.RabatPct,
                                                                            LinesGrouped.Key.Lokation,
                                                                            LinesGrouped.Key.Dim,
                                                                            LinesGrouped.Key.VareMomsKode,
                                                                            LinesGrouped.Key.MomsPct,
                                                                            LinesGrouped.Key.EkspNr,
                                                                            TotalIALT = LinesGrouped.Sum(s => s.Ialt),
                                                                            IaltRV = LinesGrouped.Sum(s => s.IaltRV),
                                                                            TotalAntal = LinesGrouped.Sum(s => s.Antal),
                                                                            Moms = LinesGrouped.Sum(s => s.Moms),
                                                                            MomsRV = LinesGrouped.Sum(s => s.MomsRV),
                                                                            VareKøbsPris = ((LinesGrouped.Sum(s => s.Antal) == 0)
                                                                                ? 0 : LinesGrouped.Sum(s => (s.VareKøbsPris * s.Antal))
                                                                                / LinesGrouped.Sum(s => s.Antal)),
                                                                            list_price = ((LinesGrouped.Sum(s => s.Antal) == 0)
                                                                                ? 0 : LinesGrouped.Sum(s => (s.list_price * s.Antal))
                                                                                / LinesGrouped.Sum(s => s.Antal)),
                                                                            is_edi_sales = LinesGrouped.Key.EkspNr.Contains("%P|%") == true ? 1 : 0,
                                                                            Line_count = LinesGrouped.Count()
                                                                        }).ToList();

                                                    // An empty grouping result, for example when no line
                                                    // carries this order number, leaves WoLines
                                                    // unchanged.
                                                    if (Assembly_lines.Count != 0)
                                                    {
                                                        // AssemblyList collects one kept line per group with
                                                        // a quantity other than zero, and replaces WoLines
                                                        // at the end of this step.
                                                        var AssemblyList = new List<OPGLIN_TMP>();


                                                        // The groups are walked in the grouping order, by
                                                        // lowest line number and then item number, so the
                                                        // merged lines keep the order of the first line in
                                                        // each group.
                                                        foreach (var LineItem in Assembly_lines)
                                                        {
                                                            // This match uses the same fields as the grouping,
                                                            // so it picks up only the lines of this group.
                                                            var FilterdList = WoLines
                                                                  .Where(w => w.VareNr == LineItem.VareNr
                                                                  && w.Betegnelse == LineItem.Betegnelse
                                                                  && w.Lokation == LineItem.Lokation
                                                                  && w.Pris == LineItem.Pris
                                                                  && w.RabatPct == LineItem.RabatPct
                                                                  && w.PrisRV == LineItem.PrisRV
                                                                  && w.MomsPct == LineItem.MomsPct
                                                                  && w.VareMomsKode == LineItem.VareMomsKode
                                                                  && w.EkspNr == LineItem.EkspNr
                                                                  && w.Dim == LineItem.Dim).ToList();

                                                            // The quantity is summed again from the matched
                                                            // lines. For example, three lines of the same item
                                                            // at price 100 with quantities 2, 1 and -1 form one
                                                            // group, AmountTotal is 2, the first line gets
                                                            // quantity 2 and the other two are left out.
                                                            decimal AmountTotal = 0.00M;
                                                            foreach (var AmountLine in FilterdList)
                                                            {
                                                                AmountTotal = AmountTotal + AmountLine.Antal;
                                                            }


                                                            // Groups whose quantity nets to zero are left out of
                                                            // the invoice entirely.
                                                            if (AmountTotal != 0.00M)
                                                            {
                                                                // j is true only for the first matched line, so each
                                                                // group adds exactly one line to AssemblyList.
                                                                bool j = true;
                                                                foreach (var item in FilterdList)
                                                                {
                                                                    // Only the first line of each group is kept and
                                                                    // rewritten with the summed quantity. The other
                                                                    // lines are dropped from the invoice list.
                                                                    if (j)
                                                                    {


                                                                        // The kept line is an order line object, so its
                                                                        // quantity, cost price, list price, totals, VAT and
                                                                        // avance are overwritten in place with the group
                                                                        // values.
                                                                        item.Antal = AmountTotal;

                                                                        // The cost and list price come from the
                                                                        // quantity-weighted averages of the group, not from
                                                                        // the kept line's own values.
                                                                        decimal VarekoebsPris = LineItem.VareKøbsPris;
                                                                        item.VareKøbsPris = VarekoebsPris;

                                                                        decimal list_Price = LineItem.list_price;
                                                                        item.list_price = list_Price;

                                                                        decimal PrisRV = LineItem.PrisRV;
                                                                        decimal Price = LineItem.Pris;
                                                                        decimal lineDiscount = LineItem.RabatPct;

                                                                        // The VAT code is parsed from text, and a failed
                                                                        // parse passes 0 to Calculate_line_total.
                                                                        int wo_lm_code; int.TryParse(Convert.ToString(LineItem.VareMomsKode), out wo_lm_code);
                                                                        decimal wo_moms_pct = LineItem.MomsPct;
                                                                        decimal wo_moms = LineItem.Moms;
                                                                        decimal in_ialt_rv = LineItem.IaltRV;

                                                                        // The same VAT ref variables feed both calls, so the
                                                                        // VAT that ends up on Moms comes from the second
                                                                        // call, which uses the Pris line total.
                                                                        item.IaltRV = Calculate_line_total(AmountTotal, PrisRV, lineDiscount, wo_lm_code,
                                                                        ref wo_moms_pct, ref wo_moms);

                                                                        // MomsRV takes the VAT from the first call, which
                                                                        // used the converted price PrisRV.
                                                                        item.MomsRV = wo_moms;


                                                                        item.Ialt = Calculate_line_total(AmountTotal, Price, lineDiscount, wo_lm_code,
                                                                        ref wo_moms_pct, ref wo_moms);

                                                                        // The VAT from the second call, based on Pris,
                                                                        // replaces the summed group VAT on the kept line.
                                                                        item.Moms = wo_moms;


                                                                        // The basis is reset for each kept line, so one
                                                                        // group's setting result never carries over to the
                                                                        // next group.
                                                                        decimal BasisKUP = 0;

                                                                        // Avance is calculated on the cost price or the list
                                                                        // price, depending on the setting. Any other
                                                                        // setting, or a zero basis, gives 0.
                                                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                        {
                                                                            BasisKUP = VarekoebsPris;
                                                                        }
                                                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                        {
                                                                            BasisKUP = list_Price;
                                                                        }

                                                                        if (BasisKUP != decimal.Zero)
                                                                        {
                                                                            // This is the markup in percent. For example, PrisRV
                                                                            // 150 on a basis of 100 gives 50.
                                                                            item.avance = (((PrisRV / BasisKUP) - 1) * 100);
                                                                        }
                                                                        else
                                                                        {
                                                                            item.avance = decimal.Zero;
                                                                        }

                                                                        // Only lines whose group quantity is not zero reach
                                                                        // AssemblyList, so the new WoLines can be shorter
                                                                        // than the number of groups.
                                                                        AssemblyList.Add(item);
                                                                        j = false;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                        // After this, WoLines holds one line per group. The
                                                        // original lines stay in WoLineUseToMarked.
                                                        WoLines = new List<OPGLIN_TMP>();
                                                        // The new list replaces WoLines only when at least
                                                        // one group was found.
                                                        WoLines = AssemblyList;
                                                    }
                                                }
                                                no = 12;
                                                // When both merge boxes are ticked, this step works
                                                // on the output of the item merge above, so lines
                                                // already summed per item can be summed again per
                                                // price.
                                                if (frm_pro.CbxAssemblyServiceLines.Checked &&
                                                    InvAmountType != WorkOrderInvoiceAmountType.SowAmount &&
                                                    InvAmountType != WorkOrderInvoiceAmountType.AmountFromOneLine)
                                                {
                                                    // Service lines are grouped by price, discount,
                                                    // dimension and VAT without looking at the item, so
                                                    // different services at the same price are merged.
                                                    var AssemblyServiceWo_lines = WoLines
                                                        .Where(Lines => Lines.Company == GlobalVar.ActiveId && Lines.BilagsType == (int)WorkOrderType.WorkOrder
                                                        && Lines.Varetype == (int)OpgaveLinjetype.Service
                                                        && Lines.BilagsNr == AnnexNoServer
                                                        && (Lines.is_sendt_to_invoice == null || Lines.is_sendt_to_invoice == false))
                                                        .GroupBy(Lines => new
                                                        {
                                                            Lines.Pris,
                                                            Lines.PrisRV,
                                                            Lines.RabatPct,
                                                            Lines.Dim,
                                                            Lines.VareMomsKode,
                                                            Lines.MomsPct
                                                        })
                                                     .OrderBy(ob => ob.Min(m => m.LinieNr))
                                                     .Select(LinesGrouped => new
                                                     {
                                                         LinesGrouped.Key.Pris,
                                                         LinesGrouped.Key.PrisRV,
                                                         LinesGrouped.Key.RabatPct,
                                                         LinesGrouped.Key.Dim,
                                                         LinesGrouped.Key.VareMomsKode,
                                                         LinesGrouped.Key.MomsPct,
                                                         TotalIALT = LinesGrouped.Sum(s => s.Ialt),
                                                         IaltRV = LinesGrouped.Sum(s => s.IaltRV),
                                                         TotalAntal = LinesGrouped.Sum(s => s.Antal),
                                                         Moms = LinesGrouped.Sum(s => s.Moms),

                                                         VareKøbsPris = ((LinesGrouped.Sum(s => s.Antal) == 0) ? 0
                                                         : LinesGrouped.Sum(s => (s.VareKøbsPris * s.Antal)) / LinesGrouped.Sum(s => s.Antal)),

                                                         list_price = ((LinesGrouped.Sum(s => s.Antal) == 0) ? 0
                                                         : LinesGrouped.Sum(s => (s.list_price * s.Antal)) / LinesGrouped.Sum(s => s.Antal)),
                                                         Count = LinesGrouped.Count()
                                                     }).ToList();

                                                    // With no service groups found, WoLines is left as
                                                    // the earlier steps made it.
                                                    if (AssemblyServiceWo_lines.Count != 0)
                                                    {
                                                        // AssemblyServiceList starts with the lines that are
                                                        // not services and then receives one line per
                                                        // service group.
                                                        var AssemblyServiceList = new List<OPGLIN_TMP>();

                                                        // Non-service lines pass through unchanged.
                                                        WoLines
                                                        .Where(w => w.Varetype != (int)OpgaveLinjetype.Service)
                                                        .ToList()
                                                        .ForEach(item =>
                                                                {
                                                                    // Service lines that the grouping filter leaves out,
                                                                    // for example ones with another BilagsNr, are
                                                                    // neither passed through here nor grouped, so they
                                                                    // drop out of WoLines.
                                                                    AssemblyServiceList.Add(item);
                                                                });

                                                        foreach (var LineItem in AssemblyServiceWo_lines)
                                                        {
                                                            // The match repeats the grouping fields and the
                                                            // service check, so it picks up exactly the service
                                                            // lines of this group.
                                                            var AssemblyServiceList_tmp = WoLines
                                                                .Where(w => w.Pris == LineItem.Pris
                                                                && w.Varetype == (int)OpgaveLinjetype.Service
                                                                && w.RabatPct == LineItem.RabatPct
                                                                && w.PrisRV == LineItem.PrisRV
                                                                && w.MomsPct == LineItem.MomsPct
                                                                && w.VareMomsKode == LineItem.VareMomsKode
                                                                && w.Dim == LineItem.Dim).ToList();

                                                            // A service group whose quantities net to zero adds
                                                            // no line, so all its service lines leave the
                                                            // invoice.
                                                            decimal AmountTotal = 0.00M;
                                                            foreach (var AmountLine in AssemblyServiceList_tmp)
                                                            {
                                                                AmountTotal = AmountTotal + AmountLine.Antal;
                                                            }


                                                            if (AmountTotal != 0.00M)
                                                            {
                                                                bool j = true;
                                                                foreach (var item in AssemblyServiceList_tmp)
                                                                {
                                                                    // As in the item merge, j limits each group to its
                                                                    // first matched line.
                                                                    if (j)
                                                                    {
                                                                        // Groups with more than one line are replaced by the
                                                                        // configured service product and the text from the
                                                                        // prompt. A group with a single line keeps its own
                                                                        // item.
                                                                        if (LineItem.Count > 1)
                                                                        {
                                                                            // A merged group is turned into a line of type 1
                                                                            // with the product from the setting, so several
                                                                            // services at the same price show as one product
                                                                            // line.
                                                                            item.LinieType = 1;
                                                                            item.VareNr = Landaro.Parameters.workorder_settings.wo_prompt_assembly_service_product;
                                                                            // The line text comes from the prompt, so every
                                                                            // merged service group gets the same text.
                                                                            item.Betegnelse = frm_pro.TbxServiceLineText.Text;

                                                                            // The quantity, prices, totals, VAT and avance of
                                                                            // the kept line are overwritten with the group
                                                                            // values, in the same way as in the item merge.
                                                                            item.Antal = AmountTotal;

                                                                            decimal VarekoebsPris = LineItem.VareKøbsPris;
                                                                            item.VareKøbsPris = VarekoebsPris;

                                                                            decimal list_Price = LineItem.list_price;
                                                                            item.list_price = list_Price;

                                                                            decimal PrisRV = LineItem.PrisRV;
                                                                            decimal Price = LineItem.Pris;
                                                                            decimal lineDiscount = LineItem.RabatPct;

                                                                            int wo_lm_code; int.TryParse(Convert.ToString(LineItem.VareMomsKode), out wo_lm_code);
                                                                            decimal wo_moms_pct = LineItem.MomsPct;
                                                                            decimal wo_moms = LineItem.Moms;
                                                                            decimal in_ialt_rv = LineItem.IaltRV;

                                                                            item.IaltRV = Calculate_line_total(AmountTotal, PrisRV, lineDiscount, wo_lm_code,
                                                                            ref wo_moms_pct, ref wo_moms);


                                                                            // Moms is taken from the second call, based on Pris.
                                                                            // MomsRV is not set in this step, so the kept line
                                                                            // keeps its own converted VAT.
                                                                            item.Ialt = Calculate_line_total(AmountTotal, Price, lineDiscount, wo_lm_code,
                                                                            ref wo_moms_pct, ref wo_moms);

                                                                            item.Moms = wo_moms;


                                                                            decimal BasisKUP = 0;

                                                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                                            {
                                                                                BasisKUP = VarekoebsPris;
                                                                            }
                                                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                                            {
                                                                                BasisKUP = list_Price;
                                                                            }

                                                                            if (BasisKUP != decimal.Zero)
                                                                            {
                                                                                item.avance = (((PrisRV / BasisKUP) - 1) * 100);
                                                                            }
                                                                            else
                                                                            {
                                                                                item.avance = decimal.Zero;
                                                                            }
                                                                            AssemblyServiceList.Add(item);
                                                                        }
                                                                        else
                                                                        {
                                                                            // A group with one line adds that line unchanged.
                                                                            AssemblyServiceList.Add(item);
                                                                        }

                                                                        j = false;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                        // The list of non-service lines followed by the
                                                        // merged service lines replaces WoLines.
                                                        WoLines = new List<OPGLIN_TMP>();
                                                        WoLines = AssemblyServiceList;
                                                    }
                                                }

                                                // Any line this call takes out of WoLines is still
                                                // in WoLineUseToMarked, which was captured earlier.
                                                if (createSO)
                                                {
                                                    // Service lines with a zero sales price are removed
                                                    // first, then surcharge lines are added. This order
                                                    // keeps the removal from affecting the surcharge
                                                    // step.
                                                    RemoveServiceZeroSalesPriceLines(WoLines);
                                                }

                                                if (createSO)
                                                {
                                                    AddLinesProductSurchargeAndServiceSurcharge(WoLines);
                                                }


                                                // From here the steps write to the database, so this
                                                // value in the error title shows that the failure
                                                // came after the lines were built.
                                                no = 13;

                                                if (createSO == true)
                                                {

                                                    // Tracking covers invoice creation and line marking,
                                                    // so a failure in marking rolls both back.
                                                    SqlTracking.StartTracking();
                                                    // trackingOpen is set right after tracking starts
                                                    // and cleared after each commit or rollback, so the
                                                    // catch only rolls back while the scope is still
                                                    // open.
                                                    trackingOpen = true;

                                                    link_id = 0;
                                                    // The marker goes back to 11 here, so the error
                                                    // title values 11 to 13 can come from either the
                                                    // merge steps or the invoice steps.
                                                    no = 11;

                                                    // checkRecreate is passed to
                                                    // create_invoice_from_module and tells it whether an
                                                    // existing invoice was found for reuse.
                                                    bool checkRecreate = false;

                                                    List<OPGHVD_TMP> posted_wo_header_tmp = null;
                                                    // A separate sales order context is opened only for
                                                    // this lookup and closed before the invoice is
                                                    // created.
                                                    using (var db_temp = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                                    {
                                                        // If an open sales invoice is already linked to this
                                                        // order, that invoice is reused. Otherwise recreate
                                                        // is set so that a new one is made.
                                                        var check_no = db_temp.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.link_id == WoHeader.link_id && w.archived != true).FirstOrDefault();

                                                        // If several open invoices share the link id,
                                                        // FirstOrDefault takes one of them without a set
                                                        // order.
                                                        if (check_no != null)
                                                        {
                                                            checkRecreate = false;
                                                            SalesOrderNo = check_no.BilagsNr;
                                                            link_id = check_no.id;
                                                        }
                                                        else
                                                        {
                                                            checkRecreate = true;
                                                            SalesOrderNo = 0;
                                                            link_id = 0;
                                                        }
                                                    }

                                                    // The invoice creation takes the header as a
                                                    // DataTable, so a one-item list holding WoHeader is
                                                    // built and converted.
                                                    posted_wo_header_tmp = new List<OPGHVD_TMP>();
                                                    posted_wo_header_tmp.Add(WoHeader);


                                                    // SalesOrderNo and link_id are returned by reference
                                                    // and identify the created invoice. Later steps use
                                                    // link_id for stock, sorting and batch moves.
                                                    if (SalesFunctions.create_invoice_from_module((int)InvSendFromModule.WorkOrder, ref SalesOrderNo,
                                                    ListConverter.ListConverter_ToDataTable<OPGHVD_TMP>(posted_wo_header_tmp),
                                                    ListConverter.ListConverter_ToDataTable<OPGLIN_TMP>(WoLines),
                                                    tableLines,
                                                    FakturaCreatedFrom.WorkOrder,
                                                    AnnexNoServer,
                                                    Bundrabat,
                                                    InvoiceType,
                                                    WoInfoToThisInvoiceTxt,
                                                    SqlConnectTranactionsType.NoTransactions,
                                                    DateTime.MinValue,
                                                    ref link_id,
                                                    InvoiceStatus,
                                                    true,
                                                    checkRecreate)
                                                    )
                                                    {
                                                        // With no order lines, as in the amount modes, there
                                                        // is nothing to mark, so the transaction commits
                                                        // straight away.
                                                        if (WoLines.Count > 0)
                                                        {
                                                            // Marking runs only when there are invoice lines,
                                                            // and it uses WoLineUseToMarked, which is all the
                                                            // original uninvoiced lines in Table mode and only
                                                            // the ticked lines in ToLine mode.
                                                            no = 12;


                                                            // Stock is updated only after marking succeeds and
                                                            // the transaction commits, so a rollback never
                                                            // leaves stock moved.
                                                            if (Landaro.Functions.GlobalFunctionsFunc.mark_work_order_lines(WoLineUseToMarked))
                                                            {
                                                                // The commit comes before the stock updates, so
                                                                // those updates run outside the tracked scope.
                                                                SqlTracking.CommitTransAction();
                                                                trackingOpen = false;

                                                                // The stock updates share one db_conn named after
                                                                // this form, and it is closed after both calls.
                                                                using (var db1 = new db_conn(this.Name))
                                                                {
                                                                    // Stock is updated first from the new invoice lines
                                                                    // and then from the marked order lines.
                                                                    InventoryFunctions.update_inventory_from_inven_transactions(link_id, "FAKLIN_TMP", true, db1.da);

                                                                    // The second update works from the marked order
                                                                    // lines, turned into a table named OPGLIN_TMP.
                                                                    InventoryFunctions.update_inventory_from_inven_transactions(ListConverter.ListConverter_ToDataTable<OPGLIN_TMP>(WoLineUseToMarked, "OPGLIN_TMP"), true, db1.da);
                                                                }

                                                                sizeIsOk = true;

                                                            }
                                                            else
                                                            {
                                                                // A failed marking rolls back the tracked scope and
                                                                // leaves sizeIsOk false, so the order stays locked
                                                                // and open.
                                                                SqlTracking.RollBackTracking();
                                                                trackingOpen = false;
                                                                sizeIsOk = false;
                                                            }

                                                            no = 13;
                                                        }
                                                        else
                                                        {
                                                            // The commit without marking happens when WoLines is
                                                            // empty, as in the percentage mode, in
                                                            // AmountFromOneLine, or in ToLine with nothing
                                                            // ticked.
                                                            SqlTracking.CommitTransAction();
                                                            trackingOpen = false;

                                                            sizeIsOk = true;

                                                            no = 14;
                                                        }

                                                        no = 15;




                                                        // sizeIsOk is false here only when marking failed
                                                        // above.
                                                        if (sizeIsOk)
                                                        {
                                                            try
                                                            {
                                                                // Attachments are saved one row at a time, each
                                                                // linked by the sales order number. Errors here are
                                                                // swallowed and do not undo the invoice.
                                                                if (frm_pro.CbxAttachFiles.Checked && frm_pro._dtDocumentsValg.Rows.Count > 0)
                                                                {
                                                                    // The selected documents table is copied twice: once
                                                                    // to read from, and once, cleared, to collect the
                                                                    // rows to insert with the same columns.
                                                                    var dtWebData = frm_pro._dtDocumentsValg.Copy();
                                                                    var dtinstWebData = dtWebData.Copy();
                                                                    dtinstWebData.Clear();

                                                                    // Exactly one row is added to dtinstWebData in each
                                                                    // pass, so the index webdata is always the position
                                                                    // of the row just added, and DoInsert is pointed at
                                                                    // that new row.
                                                                    for (int webdata = 0; webdata < dtWebData.Rows.Count; webdata++)
                                                                    {
                                                                        DataRow nRow = dtinstWebData.NewRow();
                                                                        nRow["Company"] = dtWebData.Rows[webdata]["Company"];
                                                                        // The document type and sub-module are fixed values
                                                                        // here. The company, data, module, account, file
                                                                        // data, description, creator and lock holder come
                                                                        // from the selected document.
                                                                        nRow["DocumentTypesId"] = (int)DocumentTypeFunctions.Documents;
                                                                        nRow["DocumentData"] = dtWebData.Rows[webdata]["DocumentData"];
                                                                        nRow["FromModule"] = dtWebData.Rows[webdata]["FromModule"];
                                                                        nRow["FromSubModule"] = (int)InvSendFromModule.CashInvoice;
                                                                        // The attachment is linked by the sales order
                                                                        // number, not by link_id.
                                                                        nRow["FromLinkId"] = SalesOrderNo;
                                                                        nRow["KontoNr"] = dtWebData.Rows[webdata]["KontoNr"];
                                                                        nRow["FileExtension"] = dtWebData.Rows[webdata]["FileExtension"];
                                                                        nRow["FileName"] = dtWebData.Rows[webdata]["FileName"];
                                                                        nRow["FileSize"] = dtWebData.Rows[webdata]["FileSize"];
                                                                        nRow["Description"] = dtWebData.Rows[webdata]["Description"];
                                                                        // Both dates are the current time, ModifiedBy is 0
                                                                        // and the attachment starts unlocked.
                                                                        nRow["CreatedDate"] = DateTime.Now;
                                                                        nRow["ModifiedDate"] = DateTime.Now;
                                                                        nRow["CreatedBy"] = dtWebData.Rows[webdata]["CreatedBy"];
                                                                        nRow["ModifiedBy"] = 0;
                                                                        nRow["Locked"] = false;
                                                                        nRow["LockedBy"] = dtWebData.Rows[webdata]["LockedBy"];
                                                                        dtinstWebData.Rows.Add(nRow);
                                                                        dtinstWebData.AcceptChanges();

                                                                        ToolLib.DbFunctionsAll.DoInsert(dtinstWebData, webdata, (int)TableId.DocumentsLines, true);
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception)
                                                            {

                                                            }


                                                        }
                                                        else
                                                        {
                                                            // This branch is reached only after a failed
                                                            // marking, which has already rolled back once.
                                                            SqlTracking.RollBackTracking();
                                                            trackingOpen = false;
                                                            sizeIsOk = false;
                                                        }

                                                        // The sort setting is converted to an int three
                                                        // times below. A value that is neither NoSorting nor
                                                        // one of the three sort kinds opens a connection and
                                                        // sorts nothing.
                                                        no = 16;

                                                        // Invoice lines are re-sorted according to the
                                                        // setting. This runs even when the flow above ended
                                                        // in a rollback.
                                                        if (Convert.ToInt32(Landaro.Parameters.sales_settings.sort_linjes_from_wo) != (int)SortOrderLines.NoSorting)
                                                        {
                                                            using (var db1 = new db_conn(this.Name))
                                                            {

                                                                if (Convert.ToInt32(Landaro.Parameters.sales_settings.sort_linjes_from_wo) == (int)SortOrderLines.Date)
                                                                {
                                                                    // The sort functions get link_id, the id returned
                                                                    // from the invoice creation, to choose which invoice
                                                                    // to sort.
                                                                    SalesFunctions.SortLinesOnDate(link_id, db1);

                                                                }
                                                                else if (Convert.ToInt32(Landaro.Parameters.sales_settings.sort_linjes_from_wo) == (int)SortOrderLines.ProdukServiceMessage)
                                                                {
                                                                    SalesFunctions.SortLinesOnTextProductService(link_id, db1);
                                                                }
                                                                else if (Convert.ToInt32(Landaro.Parameters.sales_settings.sort_linjes_from_wo) == (int)SortOrderLines.ServiceProductMessage)
                                                                {
                                                                    SalesFunctions.SortLinesOnTextServiceProduct(link_id, db1);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When create_invoice_from_module returns false, the
                                                        // scope is rolled back and sizeIsOk stays false, so
                                                        // no lines are marked and no stock is moved.
                                                        SqlTracking.RollBackTracking();
                                                        trackingOpen = false;
                                                        sizeIsOk = false;
                                                    }


                                                }
                                                else
                                                {
                                                    // This else covers every mode that left createSO
                                                    // false, and keeps the order locked and open.
                                                    sizeIsOk = false;
                                                }
                                            }
                                            catch (System.Exception)
                                            {
                                                // An exception after the commit, for example in the
                                                // stock update, does not roll back, because
                                                // trackingOpen is already false. The invoice stays,
                                                // but sizeIsOk becomes false, so the order is not
                                                // unlocked or closed.
                                                if (trackingOpen)
                                                {
                                                    SqlTracking.RollBackTracking();
                                                }
                                                // Any exception while building or creating the
                                                // invoice ends here. The title shows the last value
                                                // of no.
                                                LandaroMessageBox.Show("Opgave " + AnnexNoServer.ToString() + " blev ikke afsluttet!\n" +
                                                                         "Tjek opgave hoved/linjer og prøv igen!!",
                                                                         "www.landaro.dk error_code: (" + no.ToString() + ")",
                                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                // After the message the flow carries on to close the
                                                // wait form with sizeIsOk false.
                                                sizeIsOk = false;
                                            }
                                        }
                                        else if (WoHeader != null && WoLinesTmp.Count > 0 && WoHideZeroInvoiceYesNo == false)
                                        {
                                            // The user chose to skip a zero-value invoice, so the
                                            // order still counts as finished.
                                            sizeIsOk = true;
                                        }
                                        else if (WoHeader == null)
                                        {
                                            LandaroMessageBox.Show("Opgave " + AnnexNoServer.ToString() + " blev ikke afsluttet!\n" +
                                                                     "Tjek opgave hoved/linjer og prøv igen.!",
                                                                     "www.landaro.dk",
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            sizeIsOk = false;
                                        }
                                        else if (WoLinesTmp.Count == 0)
                                        {
                                            // An order with no lines can be finished only after
                                            // the user confirms. The default button is No.
                                            if (LandaroMessageBox.Show("Er du sikker på du vil afslutte denne opgave?\nuden linjer på!",
                                                                 "Afslut opgave",
                                                                 MessageBoxButtons.YesNo,
                                                                 MessageBoxIcon.Question,
                                                                 MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                            {
                                                // Confirming finishes the order with no invoice.
                                                // SalesOrderNo stays 0, so the plain information box
                                                // is shown at the end.
                                                sizeIsOk = true;
                                            }
                                            else
                                            {
                                                sizeIsOk = false;
                                            }
                                        }
                                        else
                                        {
                                            LandaroMessageBox.Show("Opgave " + AnnexNoServer.ToString() + " fejl!\n" +
                                                                     "Tjek opgave hoved/linjer og prøv igen.!!",
                                                                     "www.landaro.dk",
                                                                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            sizeIsOk = false;
                                        }
                                    }
                                }
                                // The wait form is closed on every path that went through the
                                // prompt.
                                _runWaitForm.CloseWaitForm(200);
                                // The wait form is disposed here but the field still holds the
                                // object until the next booking replaces it.
                                _runWaitForm.Dispose();




                                // All the closing steps below run only after a successful booking,
                                // a skipped zero invoice or a confirmed order without lines.
                                if (sizeIsOk)
                                {
                                    // The header is unlocked both in the list and in the current
                                    // object, so the saved record is released. First throws if the
                                    // list no longer has the header.
                                    wo_HeaderList.Where(w => w.Id == CurrentWo_TmpHeader.Id).First().Locked = false;
                                    // The list is searched a second time for the same header to
                                    // clear LockedBy.
                                    wo_HeaderList.Where(w => w.Id == CurrentWo_TmpHeader.Id).First().LockedBy = "";

                                    // The screen header object is unlocked too, so the save below
                                    // writes the released state.
                                    CurrentWo_TmpHeader.Locked = false;
                                    CurrentWo_TmpHeader.LockedBy = "";

                                    // Only a finishing invoice closes the order. An on-account
                                    // invoice leaves the order open.
                                    if (InvoiceType == WorkOrderInvoiceType.Finishing)
                                    {
                                        OpgaveStatusTypes status = OpgaveStatusTypes.New;
                                        status = OpgaveStatusTypes.ClosedAndInvoice;

                                        // Only the screen header object gets the closed status
                                        // here. It reaches the database through the save below.
                                        CurrentWo_TmpHeader.OpgStatus = (int)status;
                                        // The planned end date becomes today and the change date
                                        // and user are set to now and the current user.
                                        CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                        CurrentWo_TmpHeader.m_date = DateTime.Now;
                                        CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;
                                    }

                                    // Batch and serial locations are moved using the invoice link
                                    // id. That id is 0 when no invoice was created.
                                    MoveBatchSerieNoLocation(link_id);

                                    // This save stores the unlock and, for a finishing invoice,
                                    // the closed status and the dates set above.
                                    SaveWorkOrderContext();


                                    //Apacta Start
                                    if (InvoiceType == WorkOrderInvoiceType.Finishing)
                                    {
                                        // Archiving happens only for a finishing invoice when the
                                        // archive box is ticked. The mobile status update and
                                        // stock cleanup run only after the archive step succeeds.
                                        if (toWorkOrderStatus)
                                        {
                                            using (var db1 = new db_conn(this.Name))
                                            {
                                                int return_value = 0;
                                                // The archive move works on head_id. return_value is
                                                // filled by reference but not read afterwards. A
                                                // false result skips the mobile update, the stock
                                                // cleanup and the removal of the temporary order.
                                                if (DBOpgavebilagFunc.MoveToFinishToArcive(head_id, true, ref return_value))
                                                {
                                                    // update wo status in Landaro Mobile
                                                    try
                                                    {
                                                        // The mobile provider is chosen by name, ignoring
                                                        // case. Failures are logged so the archive is not
                                                        // undone.
                                                        if (Landaro.Parameters.company_settings.mobil_app_status
                                                        && !String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                                                        {
                                                            // Two provider names are handled, compared in lower
                                                            // case. Any other name sends no status update.
                                                            if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                            {
                                                                var MobilId = CurrentWo_TmpHeader.mobil_id;
                                                                // AnnexNoServer is replaced with the header's
                                                                // BilagsNr here, so the closing message below shows
                                                                // that number.
                                                                AnnexNoServer = CurrentWo_TmpHeader.BilagsNr;

                                                                // The result of the status update is not acted on.
                                                                // It gets the mobile id, head_id and one company
                                                                // setting.
                                                                if (Landaro.ThirdParty.Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, head_id,
                                                                    Landaro.Parameters.company_settings.mobil_app_data_06))
                                                                { }

                                                            }
                                                            else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                                                            {
                                                                // The second provider gets the closed and invoiced
                                                                // status value for the mobile id.
                                                                Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiPatchWorkOrdersStatusOnID(CurrentWo_TmpHeader.mobil_id, (int)OpgaveStatusTypes.ClosedAndInvoice);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // The log call gets the same file name made from the
                                                        // current time as the pre-save log, with a marker
                                                        // naming this mobile update step.
                                                        Log_files.Error_log_email("TryCatch",
                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                            "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", ex, "");
                                                    }

                                                    // After archiving, the stock transactions of the
                                                    // order lines are deleted and stock is recalculated.
                                                    // The temporary order is then removed.
                                                    DataTable dtInvTrans = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(head_id, db1.da);

                                                    // The lines are read by head_id after the archive
                                                    // move. An empty result skips the stock cleanup and
                                                    // only the temporary order is removed.
                                                    if (dtInvTrans.Rows.Count > 0)
                                                    {

                                                        foreach (DataRow dataRow in dtInvTrans.Rows)
                                                        {
                                                            long identification_id = 0;
                                                            // A missing or unparsable identification_id gives 0,
                                                            // and only ids greater than 0 have stock
                                                            // transactions deleted.
                                                            long.TryParse(dataRow["identification_id"].ToString(), out identification_id);
                                                            string vareNr = dataRow["VareNr"].ToString();

                                                            if (identification_id > 0)
                                                            {
                                                                // Each call replaces the form field
                                                                // dt_inven_transact with the returned table, so
                                                                // after the loop it holds the result of the last
                                                                // deletion only.
                                                                dt_inven_transact = new DataTable();
                                                                dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db1.da);
                                                            }
                                                        }

                                                        // Stock is recalculated once from the whole line
                                                        // table, including lines whose identification id was
                                                        // 0.
                                                        InventoryFunctions.update_inventory_from_inven_transactions(dtInvTrans, true, db1.da);
                                                    }


                                                    // The temporary order is removed only after the
                                                    // stock cleanup, while its lines could still be read
                                                    // above.
                                                    DBOpgavebilagFunc.SletTempBilagOpgave(head_id);
                                                }
                                            }
                                        }
                                    }
                                    //Apacta slut



                                    // Luk tab
                                    if (mcTab.SelectedTab.Index == 1)
                                    {
                                        // A screen left on the second main tab is moved back to
                                        // the first one.
                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                        mcTab.ActiveTab = mcTab.Tabs[0];
                                    }

                                    // The order's own tab control is also set back to its first
                                    // tab.
                                    if (tcThisBilag.SelectedTab.Index != 0)
                                    {
                                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                    }


                                    // Slå toolbuttons Til/Fra
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt",
                                                                 "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);


                                    // Gå til nu startsiden
                                    mcTab.SelectedTab = this.mcTab.Tabs[0]; mcTab.ActiveTab = this.mcTab.Tabs[0];

                                    // The first main tab is selected and enabled, and tabs 1 to 4
                                    // are disabled, so the user lands on the list page with the
                                    // detail tabs shut.
                                    mcTab.SelectedTab = this.mcTab.Tabs[0]; mcTab.ActiveTab = this.mcTab.Tabs[0];
                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.Tabs[1].Enabled = false;
                                    mcTab.Tabs[2].Enabled = false;
                                    mcTab.Tabs[3].Enabled = false;
                                    mcTab.Tabs[4].Enabled = false;

                                    // The list view is reloaded after the save, so it shows the
                                    // unlocked and possibly closed or removed order.
                                    Refresh_wo_listview("ultraToolbarsManager1_ToolClick book");

                                    // A sales order number greater than 0 means an invoice was
                                    // created or reused, and that number is shown in the alert.
                                    if (SalesOrderNo > 0)
                                    {
                                        // The popup names both the work order number and the sales
                                        // order number. The size is set in pixels.
                                        MessageBoxLandaro_popup.Show(DesktopAlert_header, 
                                            "Opgave " + AnnexNoServer.ToString() + " information!", 
                                            "Ordre " + SalesOrderNo.ToString() + " er oprettet!",
                                            "Arbejdsordre", 
                                            "Arbejdsordre", new Size(300, 200));
                                    }
                                    else
                                    {
                                        // This box shows only the work order number, as no sales
                                        // order number is known.
                                        LandaroMessageBox.Show("Opgave " + AnnexNoServer.ToString() + " information!",
                                                                 "www.landaro.dk",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }


                                    // Any window still open on DesktopAlert_header is closed at
                                    // this point.
                                    if (DesktopAlert_header.HasOpenWindows)
                                    {
                                        DesktopAlert_header.CloseAll();
                                    }
                                }
                            }
                            // The cursor is reset also when the prompt was cancelled, where it was
                            // never changed.
                            Cursor.Current = Cursors.Default;

                            // The prompt is disposed on every path through the no-error branch,
                            // after all its values have been read.
                            frm_pro.Dispose();
                        }
                        else
                        {
                            // A single error is shown directly. Several errors are listed on
                            // request in a separate window.
                            if (ErrorMsgList.Count == 1)
                            {
                                // The single error shows its Text and ExtraText under a fixed
                                // heading, with no icon.
                                Landaro.Utilities.LandaroMessageBox.Show("Der skal laves en ændring i arbejdsordren" + Environment.NewLine +
                                                        Environment.NewLine + (ErrorMsgList[0].Text) + Environment.NewLine + ErrorMsgList[0].ExtraText, "Fejl log",
                                                        MessageBoxButtons.OK, MessageBoxIcon.None);
                            }
                            else if (ErrorMsgList.Count > 1)
                            {
                                // With several errors the user is first asked. Answering no shows
                                // nothing more.
                                if (LandaroMessageBox.Show("Der er fundet mangler i arbejdsorderen." + Environment.NewLine +
                              "Ønsker du at se en liste med ændringer der skal laves?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    DebugForm d1 = new DebugForm();
                                    d1.Text = "Arbejdsordre";
                                    d1.Tag = "";
                                    d1.StartPosition = FormStartPosition.CenterScreen;
                                    d1.MsgList = ErrorMsgList;
                                    d1.TopMost = true;
                                    // DebugForm is shown with Show, not ShowDialog, so this method
                                    // returns while the list stays open. TopMost, SendToBack and
                                    // BringToFront keep the list in front of this form.
                                    this.SendToBack();
                                    d1.BringToFront();
                                    d1.Show();
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
