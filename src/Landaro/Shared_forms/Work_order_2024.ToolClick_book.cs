/*
 * Runs the "book" action of the work order form: it saves the current temporary work order, checks
 * its header and lines, and opens a finish prompt where the user picks invoice date, payment
 * terms, texts, invoice type, lines and documents. If the user confirms, those choices go into a
 * BookWorkOrderList entry. The entry is either queued in GlobalVar.WorkOrderToBook with the header
 * locked, or booked at once through BookWorkOrder.BookOnId, depending on
 * workorder_settings.wo_to_so_background. After a booking the form returns to its first tabs,
 * switches toolbar tools and refreshes the work order list. Validation errors stop the flow and
 * are shown as one message or in a DebugForm list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL.Helpers;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using static Landaro.Utilities.AutoBookEntities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.Loader;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Kern = Landaro.Functions.GlobalFunctionsFunc;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms {
    public partial class Work_order_2024 : Form {
        /// <summary>
        /// Control flows through three stages: a guarded pre-save, validation of the stored header
        /// and lines, then the modal prompt and the booking. The action flag links the first two
        /// stages. A failure in the pre-save is logged and ends the method without opening the
        /// prompt.
        /// </summary>
        private void ToolClick_book() {
            // Called once before the pre-save and again inside the database context, so no
            // temporary line is present in either the save or the validation.
            RemoveTmpLine(true);
            var action = true;
            try {
                // Moving focus raises the Leave and Validating events of the control that had it,
                // so a pending edit is handled before the save below reads the form.
                tcThisBilag.Focus();
                // A work order without a chosen status gets 5 before it is saved.
                if (Cb_wo_status.Value == null)
                    Cb_wo_status.Value = 5;

                // When no secondary number is set, the voucher number is copied in as text so the
                // header never reaches validation with that field empty.
                if (string.IsNullOrEmpty(CurrentWo_TmpHeader.second_wo_no))
                    CurrentWo_TmpHeader.second_wo_no = Convert.ToString(CurrentWo_TmpHeader.BilagsNr);

                SaveWorkOrderContext();
                // Header totals are recomputed only when exactly one list row is selected and it
                // is the active one; with several or no selected rows the stored totals are used
                // as they are.
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                    Calc_and_upd_header_total("ToolClick_book", false);
            } catch (Exception ex) {
                // Clearing the flag skips the whole booking part below. The user sees no message;
                // the exception only goes to the error log.
                action = false;
                // The log key is the current time as text with slashes and spaces replaced by
                // underscores and colons removed, so it can serve as a file-name-like tag.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs ToolClick_book (#PreBookCode)", ex, "");
            }

            // CurrentWo_TmpHeader is checked again because the pre-save ran inside the try and
            // nothing above guarantees it is set.
            if (action && CurrentWo_TmpHeader != null) {
                // This context owns WoHeader and its changes. Its SaveChanges calls further down
                // write the prompt's date, terms and text edits back to the temporary header row.
                using (LandaroStdDirectoriesEntities ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) {
                    RemoveTmpLine(true);
                    // ErrorMsgList is a form field. It is replaced on each run so errors from an
                    // earlier attempt are not counted again.
                    ErrorMsgList = new List<MsgList>();

                    int HeaderId;
                    // A failed parse leaves HeaderId at 0, so the lookup below uses 0 as the id.
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out HeaderId);

                    // The header is read only within the active company. If nothing matches, the
                    // method ends quietly with no message.
                    OPGHVD_TMP WoHeader =
                        ctx.OPGHVD_TMP.Where(w => w.Id == HeaderId && w.Company == GlobalVar.ActiveId).FirstOrDefault();
                    if (WoHeader != null) {
                        List<OPGLIN_TMP> Wo_LineList =
                            ctx.OPGLIN_TMP.Where(w => w.wo_head_id == WoHeader.Id && w.Company == GlobalVar.ActiveId)
                                .ToList();
                        // The header is validated from the in-memory CurrentWo_TmpHeader, while
                        // the lines come from the database, so both must agree after
                        // SaveWorkOrderContext.
                        ErrorMsgList.AddRange(BookWorkOrder.ValidateHeader(CurrentWo_TmpHeader));
                        ErrorMsgList.AddRange(BookWorkOrder.ValidateLines(CurrentWo_TmpHeader, Wo_LineList));

                        // bookTheWorkOrder decides whether the form is reset after the prompt. It
                        // becomes true only on the Aconto or Slutfaktura path.
                        var bookTheWorkOrder = false;
                        var aconto_invoice_only = false;
                        if (ErrorMsgList.Count == 0) {
                            int currentBilagsNr;
                            // Used only for the prompt title; text that is not a number shows as
                            // 0.
                            int.TryParse(tbBilagsNr.Text, out currentBilagsNr);
                            // The prompt's default due date comes from the selected payment term
                            // and the work date. A payment term row must be selected here, and its
                            // Nr cell must hold an int for the cast.
                            var loesningsDato =
                                Kern.GetdueDate((int) cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);

                            // A second, short-lived context is used only to read child and
                            // grandchild headers, so nothing here is tracked by ctx.
                            using (LandaroStdDirectoriesEntities ctx_ = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"))) {
                                var WoHeaderChildItem_Tmp_List =
                                    ctx_.OPGHVD_TMP.Where(w => w.ParentId == CurrentWo_TmpHeader.Id).ToList();
                                // Any direct child with status below 5 restricts the prompt to
                                // on-account invoicing. Otherwise each child's own children are
                                // checked the same way. For example, child A at 5 with a
                                // grandchild at 3 still sets the flag.
                                if (WoHeaderChildItem_Tmp_List.Where(w => w.OpgStatus < 5).Any()) aconto_invoice_only = true;
                                else
                                    foreach (var ChildItem in WoHeaderChildItem_Tmp_List)
                                        if (ctx_.OPGHVD_TMP.Where(w => w.ParentId == ChildItem.Id && w.OpgStatus != 5)
                                                .Where(w => w.OpgStatus < 5).Any())
                                            aconto_invoice_only = true;
                            }

                            // The prompt starts from the form's current values, while the totals
                            // and invoiced sums below are passed in as decimals it can compare.
                            var FinishWoPromptInv = new FinishWoPrompt();
                            FinishWoPromptInv.CbInvoiceDate.Value = GlobalVar.WorkDate;
                            FinishWoPromptInv.cbForfald.Value = loesningsDato;
                            FinishWoPromptInv.CbTermsOfPayment.DataSource = list_payments;
                            FinishWoPromptInv.CbTermsOfPayment.DisplayMember = "Tekst";
                            FinishWoPromptInv.CbTermsOfPayment.ValueMember = "Nr";
                            FinishWoPromptInv.CbTermsOfPayment.Value = cbBetaling.Value;
                            FinishWoPromptInv.TbxWoDescription.Text = tbOpgBeskrivelse.Text;
                            FinishWoPromptInv.TbxWoSolution.Text = tbOpgLoesning.Text;
                            FinishWoPromptInv.TbxWoInternTxt.Text = tbOpgInternTxt.Text;
                            FinishWoPromptInv._GridLinesCount = GridLines.Rows.Count;

                            decimal fakturatotal;
                            decimal fakturatotalrest;
                            decimal fakturasubtotal;
                            decimal fakturasubtotalrest;
                            // The totals are parsed from the displayed text boxes. Any box that
                            // does not parse gives 0, and a 0 subtotal later enables the zero-line
                            // invoice choice.
                            decimal.TryParse(tbTotal.Text, out fakturatotal);
                            FinishWoPromptInv._fakturaTotal = fakturatotal;
                            decimal.TryParse(tbTotalRest.Text, out fakturatotalrest);
                            FinishWoPromptInv._fakturaTotalRest = fakturatotalrest;
                            decimal.TryParse(tbSubtotal.Text, out fakturasubtotal);
                            FinishWoPromptInv._fakturaSubTotal = fakturasubtotal;
                            decimal.TryParse(tbSubtotalRest.Text, out fakturasubtotalrest);
                            FinishWoPromptInv._fakturaSubTotalRest = fakturasubtotalrest;
                            FinishWoPromptInv.AcontoInvoiceOnly = aconto_invoice_only;
                            decimal Erfaktureret_nu = 0.00m;
                            decimal Erfaktureret_total = 0.00m;
                            // The sums are taken only when invoices already exist for this work
                            // order. If Compute yields no value, its text does not parse and the
                            // sum stays 0.
                            if (dt_invoice_workorder.Rows.Count > 0) {
                                decimal.TryParse(dt_invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out Erfaktureret_nu);
                                decimal.TryParse(dt_invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out Erfaktureret_total);
                            }
                            FinishWoPromptInv._fakturaIsSubTotal = Erfaktureret_nu;
                            FinishWoPromptInv._fakturaIsIalt = Erfaktureret_total;

                            FinishWoPromptInv.Text = "Opgaveafslutning " + currentBilagsNr;

                            // Only lines never sent to invoice, where the flag is false or null,
                            // are offered for invoicing.
                            List<OPGLIN_TMP> dtLedigeRessource = Wo_LineList.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).ToList();
                            FinishWoPromptInv.WoLines = dtLedigeRessource;
                            FinishWoPromptInv.WoHeader = WoHeader;
                            if (list_project_types != null) FinishWoPromptInv._dtOpgTypes = list_project_types.ListConverter_ToDataTable("ProjTaskTypes");
                            // The label counts offered lines against all lines. With 5 lines of
                            // which 2 were already invoiced it reads 3 of 5.
                            FinishWoPromptInv.lCountRowsToInvoice.Text = "Linjer til faktura: " + dtLedigeRessource.Count().ToString() + " af " + Wo_LineList.Count().ToString();

                            try {
                            // Everything up to the end of this block runs only when the user
                            // confirms. Cancel just disposes the prompt and leaves
                            // bookTheWorkOrder false.
                            if (FinishWoPromptInv.ShowDialog() == DialogResult.OK) {
                                Cursor.Current = Cursors.WaitCursor;
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Afslutter Arbejdsordre.");

                                DateTime faktureresDato;
                                // If the chosen date cannot be parsed, DateTime.MinValue is used
                                // as invoice, delivery and due-date base.
                                DateTime.TryParse(Convert.ToString(FinishWoPromptInv.CbInvoiceDate.Value), out faktureresDato);
                                cbBilagsDato.Value = faktureresDato;
                                // Each prompt value is written both to the form control and to the
                                // tracked WoHeader, so the screen and the row stay in step.
                                WoHeader.BilagsDato = faktureresDato;
                                short betalId;
                                short.TryParse(Convert.ToString(FinishWoPromptInv.CbTermsOfPayment.Value), out betalId);
                                cbBetaling.Value = betalId;
                                WoHeader.BetalBetNr = betalId;
                                tbOpgBeskrivelse.Text = FinishWoPromptInv.TbxWoDescription.Text;
                                WoHeader.OpgBeskrivelse = FinishWoPromptInv.TbxWoDescription.Text;
                                // The two line breaks are added only to the text box after
                                // WoHeader already holds the untrimmed text, so the stored
                                // description does not get them from this step.
                                if (workorder_settings.wo_booked_LineBreak_DescriptionLine)
                                    tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text.Trim() + Environment.NewLine + Environment.NewLine;
                                tbOpgLoesning.Text = FinishWoPromptInv.TbxWoSolution.Text;
                                WoHeader.OpgLoesning = FinishWoPromptInv.TbxWoSolution.Text;
                                tbOpgInternTxt.Text = FinishWoPromptInv.TbxWoInternTxt.Text;
                                WoHeader.OpgInternTxt = FinishWoPromptInv.TbxWoInternTxt.Text;

                                // The due date is recomputed from the confirmed invoice date and
                                // the payment term just set on cbBetaling, replacing the default
                                // shown in the prompt.
                                var forfaldsDato =
                                    Kern.GetdueDate((int) cbBetaling.SelectedRow.Cells["Nr"].Value, faktureresDato);
                                cbForfald.Value = forfaldsDato;
                                WoHeader.ForfaldsDato = forfaldsDato;

                                cbLevDato.Value = faktureresDato;
                                WoHeader.LeveringsDato = faktureresDato;

                                // Saves the form's work order state again so the confirmed values
                                // are stored before the booking entry is built.
                                SaveWorkOrderContext();

                                var bool_toggle_tekstlinje = FinishWoPromptInv.CbxSoTextLineDesciption.Checked;
                                var string_tekstlinje = FinishWoPromptInv.TbxWoLineDescription.Text;
                                var AfsluttMig = FinishWoPromptInv.cbOpgaveAkiver.Checked;

                                int wo_FakturaType;
                                int.TryParse(Convert.ToString(FinishWoPromptInv.RdoInvoiceType.Value), out wo_FakturaType);
                                var WoFakturaType_ = WorkOrderInvoiceType.Intet_valgt;
                                // A value that does not parse casts 0 to the invoice type enum.
                                WoFakturaType_ = (WorkOrderInvoiceType) wo_FakturaType;
                                var CreateZeroLineInvoice = true;
                                // The prompt's zero-line checkbox counts only when the subtotal is
                                // 0 and lines exist; in every other case a zero-line invoice is
                                // allowed.
                                if (fakturasubtotal == 0.00m && WoHeader != null && Wo_LineList.Count > 0) {
                                    CreateZeroLineInvoice = FinishWoPromptInv.CbxZeroLineInvoice.Checked;
                                }

                                // Other info
                                var InfoToThisInvoice = FinishWoPromptInv.TbxWoInfoToThisInvoiceTxt.Text;
                                int invoiceStatus;
                                int.TryParse(Convert.ToString(FinishWoPromptInv.CbInvoiceStatus.Value), out invoiceStatus);

                                bool wo_fakturaType_confirmUpdate = false;
                                // With no invoice type chosen, Yes continues as Slutfaktura and No
                                // stops the action without booking or resetting the form.
                                if (WoFakturaType_ == WorkOrderInvoiceType.Intet_valgt) {
                                    if (LandaroMessageBox.Show("Faktura type ikke valgt!\n\nVil du fortsætte?\nVed JA, sættes fakturatype til [Slutfaktura]\nVed NEJ, afbrydes denne handling!",
                                            "Fakturatype!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                        wo_fakturaType_confirmUpdate = true;
                                        WoFakturaType_ = WorkOrderInvoiceType.Slutfaktura;
                                    } else {
                                        wo_fakturaType_confirmUpdate = false;
                                    }
                                } else wo_fakturaType_confirmUpdate = true;

                                if (wo_fakturaType_confirmUpdate) {
                                    // Only Aconto and Slutfaktura lead to booking; any other type
                                    // ends with bookTheWorkOrder false.
                                    if (WoFakturaType_ == WorkOrderInvoiceType.Aconto || WoFakturaType_ == WorkOrderInvoiceType.Slutfaktura) {
                                        var invoiceAmountSelected_qty = 0;
                                        int.TryParse(Convert.ToString(FinishWoPromptInv.CbInvoiceType.Value), out invoiceAmountSelected_qty);
                                        var invoiceAmountType_ = WorkOrderInvoiceAmountType.Intet_valgt;
                                        // The amount type and line type are cast from the prompt's
                                        // combo values the same way, with 0 when the value does
                                        // not parse.
                                        invoiceAmountType_ = (WorkOrderInvoiceAmountType) invoiceAmountSelected_qty;

                                        var invoiceLineSelected_qty = 0;
                                        int.TryParse(Convert.ToString(FinishWoPromptInv.CbLineItemType.Value), out invoiceLineSelected_qty);
                                        var invoiceLineType_ = WorkOrderInvoiceLineType.Intet_valgt;
                                        invoiceLineType_ = (WorkOrderInvoiceLineType) invoiceLineSelected_qty;

                                        // Writes the header changes made above through ctx before
                                        // booking reads the work order.
                                        ctx.SaveChanges();

                                        // Only rows whose is_selected parses as true contribute
                                        // their id. An id that does not parse is added as 0.
                                        var MarkedDataTable = FinishWoPromptInv.dt_WoMarkedLines.Copy();
                                        var MarkedLineIds = new List<int>();
                                        foreach (DataRow markedRow in MarkedDataTable.Rows) {
                                            bool isSelected;
                                            bool.TryParse(Convert.ToString(markedRow["is_selected"]), out isSelected);
                                            if (isSelected) {
                                                int id;
                                                int.TryParse(Convert.ToString(markedRow["id"]), out id);
                                                MarkedLineIds.Add(id);
                                            }
                                        }

                                        var AmountToInvoice_Amount = 0.00m;
                                        // Amount, item number and description describe the single
                                        // line used when an amount rather than the lines
                                        // themselves is invoiced.
                                        decimal.TryParse(Convert.ToString(FinishWoPromptInv.TbxLineAmount.Value), out AmountToInvoice_Amount);
                                        var AmountToInvoice_ItemNo = FinishWoPromptInv.TbxLineItem.Text;
                                        var AmountToInvoice_Description = FinishWoPromptInv.TbxLineDescription.Text;

                                        var AssemblyLines = FinishWoPromptInv.CbxAssemblyLines.Checked;
                                        var AssemblyServiceLines = FinishWoPromptInv.CbxAssemblyServiceLines.Checked;
                                        var ServiceDescription = FinishWoPromptInv.TbxServiceLineText.Text;
                                        var AttachDocuments = FinishWoPromptInv.CbxAttachFiles.Checked;

                                        var dtValedFiles = FinishWoPromptInv._dtDocumentsValg;
                                        var SelectedDocuments = new List<string>();
                                        // Each chosen document is passed as its DocumentId when
                                        // that is positive, otherwise as a full path. Invalid
                                        // file-name characters are removed first, so "a:b.pdf" in
                                        // folder C:\x becomes C:\x\ab.pdf.
                                        foreach (DataRow dataRow in dtValedFiles.Rows) {
                                            long docindex;
                                            long.TryParse(Convert.ToString(dataRow["DocumentId"]), out docindex);
                                            var _filePath = Convert.ToString(dataRow["file_path"]);
                                            var _fileName = Convert.ToString(dataRow["FileName"]);
                                            var _fileNameCute = string.Concat(_fileName.Split(Path.GetInvalidFileNameChars()));
                                            var file_full_path = Path.Combine(_filePath, _fileNameCute);
                                            if (docindex > 0)
                                                SelectedDocuments.Add(Convert.ToString(docindex));
                                            else if (!string.IsNullOrEmpty(file_full_path)) SelectedDocuments.Add(file_full_path);
                                        }

                                        // This entry carries every prompt choice to the booking
                                        // code, whether it is booked now or queued.
                                        var wo_bookEntry = new BookWorkOrderList {
                                            Id = WoHeader.Id,
                                            WorkOrderNo = WoHeader.BilagsNr,

                                            CreateZeroLineInvoice = CreateZeroLineInvoice,
                                            AddDescriptionLine = bool_toggle_tekstlinje,
                                            DescriptionLineContent = string_tekstlinje,
                                            WorkOrderInvoiceAmountType = invoiceAmountType_,
                                            MarkedLineIds = MarkedLineIds,
                                            AmountToInvoice_Amount = AmountToInvoice_Amount,
                                            AmountToInvoice_ItemNo = AmountToInvoice_ItemNo,
                                            AmountToInvoice_ItemType = invoiceLineType_,
                                            AmountToInvoice_Description = AmountToInvoice_Description,
                                            AssemblyLines = AssemblyLines,
                                            AssemblyServiceLines = AssemblyServiceLines,
                                            ServiceDescription = ServiceDescription,
                                            InvoiceType = WoFakturaType_,
                                            InfoToThisInvoice = InfoToThisInvoice,
                                            InvoiceStatus = invoiceStatus,
                                            AttachDocuments = AttachDocuments,
                                            SelectedDocumentIdOrPath = SelectedDocuments,
                                            SendWoToArchive = AfsluttMig
                                        };

                                        // Background path: nothing is booked here. The header is
                                        // locked, marked as booked, stamped with user and time,
                                        // and given the serialized entry so the settings are kept
                                        // with the row.
                                        if (workorder_settings.wo_to_so_background) {
                                            WoHeader.Locked = true;
                                            WoHeader.LockedBy = Convert.ToString(0);
                                            WoHeader.BookingInProgress = false;
                                            WoHeader.BookedDate = DateTime.Now;
                                            WoHeader.m_date = DateTime.Now;
                                            WoHeader.m_by = GlobalVar._CurrentUserId;

                                            // The matching in-memory list item is locked too, so
                                            // the list shows the lock before it is refreshed.
                                            var item = wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).FirstOrDefault();
                                            if (item != null) {
                                                item.Locked = true;
                                                item.LockedBy = Convert.ToString(0);
                                            }
                                            WoHeader.AutoBookSettings = XmlTools.ObjectToXMLGeneric(wo_bookEntry);
                                            // The entry is queued in GlobalVar.WorkOrderToBook,
                                            // and the row changes are saved after it. No invoice
                                            // number comes back on this path, so no success popup
                                            // is shown.
                                            GlobalVar.WorkOrderToBook.Add(wo_bookEntry);
                                            ctx.SaveChanges();
                                        } else {
                                            var BookErrorMsgList = new List<MsgList>();
                                            var bookedInvoiceSalesId = 0;
                                            var bookedInvoiceSalesNo = "";
                                            var bookedInvoiceSalesHeaderId = 0;

                                            // Immediate path: booking returns its errors and the
                                            // created sales invoice id, number and header id
                                            // through the ref arguments.
                                            BookWorkOrder.BookOnId(wo_bookEntry,
                                                ref BookErrorMsgList, ref bookedInvoiceSalesId, ref bookedInvoiceSalesNo, ref bookedInvoiceSalesHeaderId,
                                                true);

                                            // Any booking error takes precedence over a returned
                                            // invoice id. The user may open the list of errors,
                                            // and the form still counts as booked afterwards.
                                            if (BookErrorMsgList.Count > 0) {
                                                if (MessageBox.Show(
                                                        "Der er mangler i arbejdsordre." + Environment.NewLine +
                                                        "Ønsker du at se en liste med fejlende?",
                                                        "Fejl log", MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                                                    Invoke((MethodInvoker) delegate {
                                                        var debug = new DebugForm {
                                                            Text = "Arbejdsordre bogføring",
                                                            Tag = "",
                                                            StartPosition = FormStartPosition.CenterScreen,
                                                            MsgList = BookErrorMsgList,
                                                            TopMost = true
                                                        };
                                                        // The work order form is sent back so the topmost
                                                        // error list is not hidden behind it.
                                                        SendToBack();
                                                        debug.BringToFront();
                                                        debug.Show();
                                                    });
                                                }
                                            } else if (bookedInvoiceSalesId > 0) {
                                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Arbejdsordre til salgsordre",
                                                    "Faktura: " + bookedInvoiceSalesId + Environment.NewLine + bookedInvoiceSalesNo, "Oprettet salgsfaktura", "Arbejdsordre", new Size(300, 200));

                                                Log_files.AddToLandaroLog(MainModuls.Arbejdsordre, "Work_order_2024", "Arbejdsordre " + WoHeader.BilagsNr + " er overført til Salgsordre " + bookedInvoiceSalesId);
                                            }
                                        }

                                        if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();

                                        // Set on both the background and the immediate path,
                                        // including after booking errors, so the form is reset in
                                        // either case.
                                        bookTheWorkOrder = true;
                                    } else bookTheWorkOrder = false;
                                }
                                Cursor.Current = Cursors.Default;
                            }
                            } finally {
                            // The finally block disposes the prompt and closes the wait form even
                            // if booking throws. The wait form exists only after OK, hence the
                            // null checks.
                            Cursor.Current = Cursors.Default;

                            FinishWoPromptInv.Dispose();
                            _runWaitForm?.CloseWaitForm(200);
                            _runWaitForm?.Dispose();
                            _runWaitForm = null;
                            }
                            // After a booking the form returns to the first main tab and first
                            // voucher tab, swaps the available toolbar tools, and leaves only the
                            // first main tab enabled.
                            if (bookTheWorkOrder) {
                                if (mcTab.SelectedTab.Index == 1) {
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }

                                if (tcThisBilag.SelectedTab.Index != 0) {
                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                }

                                // The tool keys are given as two pipe-separated lists, and
                                // MenuClass applies them to this form's toolbar manager.
                                MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];

                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];

                                mcTab.Tabs[0].Enabled = true;
                                mcTab.Tabs[1].Enabled = false;
                                mcTab.Tabs[2].Enabled = false;
                                mcTab.Tabs[3].Enabled = false;
                                mcTab.Tabs[4].Enabled = false;
                                mcTab.Tabs[5].Enabled = false;

                                // The list is reloaded so the booked or queued work order shows
                                // its new state.
                                Refresh_wo_listview("ultraToolbarsManager1_ToolClick book");
                            }
                        } else if (ErrorMsgList.Count == 1) {
                            LandaroMessageBox.Show(
                                "Der er fundet en fejl i arbejdsordren" + Environment.NewLine + Environment.NewLine +
                                ErrorMsgList[0].Text + Environment.NewLine + ErrorMsgList[0].ExtraText,
                                "Fejl log", MessageBoxButtons.OK, MessageBoxIcon.None);
                        } else if (ErrorMsgList.Count <= 1) {
                        } else if (LandaroMessageBox.Show("Der er mangler i arbejdsorderen." + Environment.NewLine + "Ønsker du at se en liste med fejlende?",
                                "Fejl log", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                            // The error list window is not modal, so this method returns while the
                            // window stays open.
                            var debug = new DebugForm {
                                Text = "Salgsordre",
                                Tag = "",
                                StartPosition = FormStartPosition.CenterScreen,
                                MsgList = ErrorMsgList,
                                TopMost = true
                            };
                            SendToBack();
                            debug.BringToFront();
                            debug.Show();
                        }
                    }
                }
            }
        }
    }
}
