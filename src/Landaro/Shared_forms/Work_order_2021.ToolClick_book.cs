/*
 * Finishes (books) the work order that is open in the form. It saves the current edits, reloads
 * the work order's temporary header and lines from the database, validates them, and opens a
 * finishing dialog filled with the form's dates, payment terms, texts and totals. When the dialog
 * is accepted, the chosen values are written both to the form controls and to the header entity,
 * and the dialog's choices are packed into one booking request. That request is either queued
 * globally with its settings serialized onto the header, or booked at once with any booking errors
 * listed. After a finished booking the tabs and toolbar are reset and the work order list is
 * refreshed; validation errors are shown as one message or as a list window.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.CommonEnities;
using Landaro.Utilities.GlobalCache;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.Loader;
using Landaro.Utilities.MemoryCacheMdl;
using Landaro.Utilities.Xml;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.Serialization;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTree.ScrollTips;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {

        #region kladde eksistere kode
        /// <summary>
        /// Runs the whole booking flow in one call and returns nothing; results reach the user only
        /// through dialogs, form controls and the database. It relies on form fields such as
        /// CurrentWo_TmpHeader, list_payments, dt_Invoice_workorder and wo_HeaderList already being
        /// loaded for the open work order.
        /// </summary>
        private void ToolClick_book()
        {
            // Called again inside the database block below, so any temporary line is cleared both
            // before the pre-save here and before the lines are read back from the database.
            RemoveTmpLine(true);
            // ValidateOk turns false only when the preparation below throws; the method then ends
            // after logging, without any message box.
            bool ValidateOk = true;

            try
            {
                // Focus moves to the document tab control first, so focus leaves any editor that
                // was being edited before SaveWorkOrderContext runs.
                tcThisBilag.Focus();

                // An empty status combo gets the value 5 before saving, so the header is never
                // saved from here with no status value.
                if (Cb_wo_status.Value == null)
                {
                    Cb_wo_status.Value = 5;
                }
                SaveWorkOrderContext();

                // Header totals are recalculated only when exactly one work order row is both
                // active and selected in the list; with zero or several selected rows the totals
                // are left untouched. The string passed tells the method who called it.
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                {
                    Calc_and_upd_header_total("ToolClick_book");
                }
            }
            catch (Exception ex)
            {
                // The log entry name is built from the current time with slashes and spaces turned
                // into underscores and colons dropped, so it contains only characters that are
                // safe in a file name.
                ValidateOk = false;
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ToolClick_book (#PreBookCode)", ex, "");
            }

            // Booking goes on only when preparation did not throw and a temporary header is
            // loaded; otherwise nothing more happens.
            if (ValidateOk && CurrentWo_TmpHeader != null)
            {
                // WoHeader below is tracked by this context, so every SaveChanges that should
                // persist header edits must run before the using block ends and disposes it.
                using (LandaroStdDirectoriesEntities wo_shortSalesContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    RemoveTmpLine(true);
                    // The message list is replaced, so messages from an earlier booking attempt
                    // are not shown again.
                    ErrorMsgList = new System.Collections.Generic.List<MsgList>();

                    int HeaderId;
                    // The id goes through a string; if it cannot be parsed, HeaderId stays 0.
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out HeaderId);

                    // The header is read fresh from the database and also filtered on the active
                    // company, so a header with the same id in another company is never picked up.
                    // If none is found, the method ends without a message.
                    OPGHVD_TMP WoHeader = (from w in wo_shortSalesContext.OPGHVD_TMP
                                           where
                                              w.Id == HeaderId &&
                                              w.Company == GlobalVar.ActiveId
                                           select w).FirstOrDefault<OPGHVD_TMP>();
                    if (WoHeader != null)
                    {
                        //Hent linjer op igen fra DB efter endt redigering
                        System.Collections.Generic.List<OPGLIN_TMP> wo_tmpLines = (from w in wo_shortSalesContext.OPGLIN_TMP
                                                                                   where
                                                                                       w.wo_head_id == WoHeader.Id &&
                                                                                       w.Company == GlobalVar.ActiveId
                                                                                   select w).ToList<OPGLIN_TMP>();
                        // Set later from the dialog's archive checkbox and passed on as
                        // SendWoToArchive.
                        bool is_finished = false;

                        // The header check uses the in-memory CurrentWo_TmpHeader, while the line
                        // check uses the lines just reloaded from the database. Messages from both
                        // checks collect in ErrorMsgList, and the dialog opens only if it stays
                        // empty.
                        ErrorMsgList.AddRange(BookWorkOrder.ValidateHeader(CurrentWo_TmpHeader));
                        ErrorMsgList.AddRange(BookWorkOrder.ValidateLines(CurrentWo_TmpHeader, wo_tmpLines));
                        // Becomes true only after a booking request has been queued or booked; it
                        // decides whether the tabs and toolbar are reset after the dialog closes.
                        bool is_finish_OK = false;
                        if (ErrorMsgList.Count == 0)
                        {
                            int wonr;
                            // The number is used only in the dialog title; non-numeric text gives
                            // 0, e.g. "Opgaveafslutning 0".
                            int.TryParse(tbBilagsNr.Text, out wonr);

                            // The prefilled due date comes from the Nr of the selected payment
                            // term and the work date, so a payment term row must be selected at
                            // this point.
                            DateTime dueDate = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), GlobalVar.WorkDate);

                            // The dialog is disposed when this using block ends and also, earlier,
                            // in the finally block below.
                            using (FinishWoPrompt finishWo = new FinishWoPrompt())
                            {
                                finishWo.CbInvoiceDate.Value = GlobalVar.WorkDate;
                                finishWo.cbForfald.Value = dueDate;

                                // The payment terms are bound with Tekst shown and Nr as value,
                                // and the form's current value is set, so the work order's terms
                                // appear preselected.
                                finishWo.CbTermsOfPayment.DataSource = list_payments;
                                finishWo.CbTermsOfPayment.DisplayMember = "Tekst";
                                finishWo.CbTermsOfPayment.ValueMember = "Nr";
                                finishWo.CbTermsOfPayment.Value = cbBetaling.Value;

                                finishWo.TbxWoDescription.Text = tbOpgBeskrivelse.Text;
                                finishWo.TbxWoSolution.Text = tbOpgLoesning.Text;
                                finishWo.TbxWoInternTxt.Text = tbOpgInternTxt.Text;

                                finishWo._GridLinesCount = GridLines.Rows.Count;

                                decimal fakturaTotal, fakturaTotalRest, fakturaSubTotal, fakturaSubTotalRest;

                                // The totals are read back from the text boxes; text that cannot
                                // be parsed gives 0. fakturaSubTotal later decides whether the
                                // zero-line checkbox is used.
                                decimal.TryParse(tbTotal.Text, out fakturaTotal);

                                finishWo._fakturaTotal = fakturaTotal;

                                decimal.TryParse(tbTotalRest.Text, out fakturaTotalRest);
                                finishWo._fakturaTotalRest = fakturaTotalRest;
                                decimal.TryParse(tbSubtotal.Text, out fakturaSubTotal);
                                finishWo._fakturaSubTotal = fakturaSubTotal;
                                decimal.TryParse(tbSubtotalRest.Text, out fakturaSubTotalRest);
                                finishWo._fakturaSubTotalRest = fakturaSubTotalRest;
                                decimal fakturaIsSubTotal = 0;
                                decimal fakturaIsIalt = 0;

                                // The already-invoiced amounts are column sums over the invoices
                                // of this work order. With no rows both stay 0, and a sum that
                                // comes back as DBNull turns into empty text, which also parses to
                                // 0.
                                if (dt_Invoice_workorder.Rows.Count > 0)
                                {
                                    decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out fakturaIsSubTotal);
                                    decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out fakturaIsIalt);
                                }
                                finishWo._fakturaIsSubTotal = fakturaIsSubTotal;
                                finishWo._fakturaIsIalt = fakturaIsIalt;

                                finishWo.Text = "Opgaveafslutning " + wonr.ToString();

                                // Keeps the lines not yet sent to invoice. GetValueOrDefault turns
                                // a null flag into false, so null counts as not sent. The query is
                                // deferred and runs once for ToList and again for Count.
                                var rows_for_invoice = from w in wo_tmpLines
                                                       where
                                                           (bool)(!w.is_sendt_to_invoice.GetValueOrDefault() || w.is_sendt_to_invoice == null)
                                                       select w;

                                finishWo.WoLines = rows_for_invoice.ToList();
                                finishWo.WoHeader = WoHeader;

                                // The project types are converted to a table only when the list
                                // has been loaded; otherwise the dialog's _dtOpgTypes keeps
                                // whatever it held.
                                if(list_project_types != null)
                                {
                                    finishWo._dtOpgTypes = ListConverter.ListConverter_ToDataTable<ProjTaskTypes>(list_project_types, "ProjTaskTypes");
                                }

                                // With 10 lines of which 3 are already sent to invoice, this shows
                                // "Linjer til faktura: 7 af 10".
                                finishWo.lCountRowsToInvoice.Text = "Linjer til faktura: " + rows_for_invoice.Count().ToString() + " af " + wo_tmpLines.Count().ToString();

                                // The try/finally resets the cursor, disposes the dialog and
                                // closes the wait form even if booking throws. Exceptions from
                                // this block are not caught in this method.
                                try
                                {
                                // Everything below runs only when the dialog ends with OK. Cancel
                                // leaves is_finish_OK false, so only the earlier save has taken
                                // effect.
                                if (finishWo.ShowDialog() == DialogResult.OK)
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    // The wait form is kept in the _runWaitForm field so the
                                    // finally block can find and close it.
                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Afslutter Arbejdsordre.");

                                    DateTime WoInvoiceDate;
                                    // If the dialog value cannot be parsed, WoInvoiceDate stays
                                    // DateTime.MinValue, and that value is written to both the
                                    // control and the header.
                                    DateTime.TryParse(Convert.ToString(finishWo.CbInvoiceDate.Value), out WoInvoiceDate);
                                    cbBilagsDato.Value = WoInvoiceDate;
                                    WoHeader.BilagsDato = WoInvoiceDate;

                                    short WoInvoiceTerms;
                                    // Terms that cannot be parsed as a short give 0.
                                    short.TryParse(Convert.ToString(finishWo.CbTermsOfPayment.Value), out WoInvoiceTerms);
                                    cbBetaling.Value = WoInvoiceTerms;
                                    WoHeader.BetalBetNr = WoInvoiceTerms;

                                    //Skriv opdateret beskrivelse tilbage til Arbejdsordren
                                    tbOpgBeskrivelse.Text = finishWo.TbxWoDescription.Text;
                                    // Each dialog value is written to both the form control and
                                    // WoHeader, so the two agree. The entity changes reach the
                                    // database only through wo_shortSalesContext.SaveChanges
                                    // further down.
                                    WoHeader.OpgBeskrivelse = finishWo.TbxWoDescription.Text;

                                    // With this setting on, only the text box gets the trimmed
                                    // description plus two line breaks. WoHeader.OpgBeskrivelse
                                    // keeps the dialog text without them.
                                    if (Landaro.Parameters.workorder_settings.wo_booked_LineBreak_DescriptionLine)
                                    {
                                        tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text.Trim() + System.Environment.NewLine + System.Environment.NewLine;
                                    }
                                    tbOpgLoesning.Text = finishWo.TbxWoSolution.Text;
                                    WoHeader.OpgLoesning = finishWo.TbxWoSolution.Text;

                                    tbOpgInternTxt.Text = finishWo.TbxWoInternTxt.Text;
                                    WoHeader.OpgInternTxt = finishWo.TbxWoInternTxt.Text;

                                    // The due date is recalculated from the chosen invoice date
                                    // and the term just set in cbBetaling, so it can differ from
                                    // the prefilled due date when the user changed either one.
                                    DateTime DueDate = GlobalFunctionsFunc.GetdueDate(Convert.ToInt32(cbBetaling.SelectedRow.Cells["Nr"].Value), WoInvoiceDate);
                                    cbForfald.Value = DueDate;
                                    WoHeader.ForfaldsDato = DueDate;

                                    // The delivery date is set equal to the invoice date.
                                    cbLevDato.Value = WoInvoiceDate;
                                    WoHeader.LeveringsDato = WoInvoiceDate;

                                    //Update header
                                    SaveWorkOrderContext();

                                    bool addDescriptionLine;
                                    addDescriptionLine = finishWo.CbxSoTextLineDesciption.Checked;

                                    string descriptionLineContent;
                                    descriptionLineContent = finishWo.TbxWoLineDescription.Text;

                                    // A checked archive box makes the request carry
                                    // SendWoToArchive = true.
                                    is_finished = finishWo.cbOpgaveAkiver.Checked;

                                    int fakturaTyp;
                                    // RdoInvoiceType must have a value, since ToString is called
                                    // on it. The cast keeps any number, so a value that is not
                                    // named in the enum matches neither None nor the Final types
                                    // tested below.
                                    int.TryParse(finishWo.RdoInvoiceType.Value.ToString(), out fakturaTyp);

                                    WorkOrderInvoiceType fakturaType = WorkOrderInvoiceType.None;
                                    fakturaType = (WorkOrderInvoiceType)fakturaTyp;

                                    bool createZeroLineInvoice = true;

                                    // The zero-line checkbox is used only when the subtotal is 0
                                    // and lines exist. Example: subtotal 0 with 4 lines follows
                                    // the checkbox; subtotal 250 keeps true.
                                    if (fakturaSubTotal == 0 && WoHeader != null && wo_tmpLines.Count > 0)
                                    {
                                        createZeroLineInvoice = finishWo.CbxZeroLineInvoice.Checked;
                                    }
                                    string FakturaTextTillFakturen = finishWo.TbxWoInfoToThisInvoiceTxt.Text;

                                    int SagOpgFaktStatTil;
                                    // An invoice status that cannot be parsed is passed on as 0.
                                    int.TryParse(Convert.ToString(finishWo.CbInvoiceStatus.Value), out SagOpgFaktStatTil);

                                    bool CreateInvoice = false;

                                    // With no invoice type chosen, the user is asked. Yes books as
                                    // Final; No leaves CreateInvoice false, so nothing is booked,
                                    // but the header changes already saved by SaveWorkOrderContext
                                    // remain.
                                    if (fakturaType != WorkOrderInvoiceType.None)
                                    {
                                        CreateInvoice = true;
                                    }
                                    else
                                    {
                                        if (LandaroMessageBox.Show(
                                            "Faktura type ikke valgt!\n\n"
                                            + "Vil du fortsætte?\n"
                                            + "Ved JA, sættes fakturatype til [Slutfaktura]\n"
                                            + "Ved NEJ, afbrydes denne handling!", "Fakturatype!",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            CreateInvoice = true;
                                            fakturaType = WorkOrderInvoiceType.Final;
                                        }
                                        else
                                        {
                                            CreateInvoice = false;
                                        }
                                    }
                                    if (CreateInvoice)
                                    {
                                        System.Collections.Generic.List<OPGLIN_TMP> tempOpgLin = new System.Collections.Generic.List<OPGLIN_TMP>();

                                        // A booking request is built only for Final and
                                        // FinalPartial. Any other type skips booking and leaves
                                        // is_finish_OK false.
                                        if (fakturaType == WorkOrderInvoiceType.FinalPartial || fakturaType == WorkOrderInvoiceType.Final)
                                        {
                                            int fakturaType_en;
                                            // The amount type and line item type come from the
                                            // dialog combos as numbers and are cast to their
                                            // enums; the combo values must not be null.
                                            int.TryParse(finishWo.CbInvoiceType.Value.ToString(), out fakturaType_en);

                                            WorkOrderInvoiceAmountType fakturaBelobType_en = WorkOrderInvoiceAmountType.None;
                                            fakturaBelobType_en = (WorkOrderInvoiceAmountType)fakturaType_en;

                                            int fakturaLineType_en;
                                            int.TryParse(finishWo.CbLineItemType.Value.ToString(), out fakturaLineType_en);

                                            WorkOrderInvoiceLineType fakturaDtpLineType_en = WorkOrderInvoiceLineType.None;
                                            fakturaDtpLineType_en = (WorkOrderInvoiceLineType)fakturaLineType_en;

                                            // Persists the dates, terms and texts just written to
                                            // WoHeader before the request is queued or booked.
                                            wo_shortSalesContext.SaveChanges();

                                            // Only rows whose is_selected parses as true add their
                                            // id. An id that cannot be parsed is added as 0.
                                            // Example: rows marked "True", "False", "True" give
                                            // two ids.
                                            System.Data.DataTable dt_filteredWoMarkedLines = finishWo.dt_WoMarkedLines.Copy();

                                            System.Collections.Generic.List<int> markedLinesId = new System.Collections.Generic.List<int>();

                                            foreach (DataRow item in dt_filteredWoMarkedLines.Rows)
                                            {
                                                bool _isSelected;
                                                bool.TryParse(Convert.ToString(item["is_selected"]), out _isSelected);

                                                if (_isSelected)
                                                {
                                                    int _markedLinesId;
                                                    int.TryParse(Convert.ToString(item["id"]), out _markedLinesId);
                                                    markedLinesId.Add(_markedLinesId);
                                                }
                                            }
                                            decimal amountToInvoice_Amount;
                                            // An amount that cannot be parsed gives 0.
                                            decimal.TryParse(finishWo.TbxLineAmount.Value.ToString(), out amountToInvoice_Amount);

                                            string amountToInvoice_ItemNo = finishWo.TbxLineItem.Text;
                                            string amountToInvoice_Description = finishWo.TbxLineDescription.Text;
                                            bool assemblyLines = finishWo.CbxAssemblyLines.Checked;
                                            bool AssemblyServiceLines = finishWo.CbxAssemblyServiceLines.Checked;
                                            string ServiceDescription = finishWo.TbxServiceLineText.Text;
                                            bool attachFiles = finishWo.CbxAttachFiles.Checked;
                                            DataTable dt_selectedAttachments = finishWo._dtDocumentsValg;
                                            System.Collections.Generic.List<string> SelectedDocumentIdOrPath = new System.Collections.Generic.List<string>();

                                            // Each chosen attachment is passed by its document id
                                            // when that id is positive, otherwise by its full
                                            // path. Characters that are invalid in file names are
                                            // removed from the name, e.g. "a:b.pdf" becomes
                                            // "ab.pdf". When both folder and name are empty the
                                            // path is empty and the row is skipped.
                                            foreach (DataRow row in dt_selectedAttachments.Rows)
                                            {
                                                long documentId;
                                                long.TryParse(Convert.ToString(row["DocumentId"]), out documentId);

                                                string directory_path = Convert.ToString(row["file_path"]);
                                                string file_name = Convert.ToString(row["FileName"]);

                                                string CleanedFileName = string.Concat(file_name.Split(Path.GetInvalidFileNameChars()));

                                                string file_path = Path.Combine(directory_path, CleanedFileName);

                                                if (documentId > 0)
                                                {
                                                    SelectedDocumentIdOrPath.Add(Convert.ToString(documentId));
                                                }
                                                else if (!string.IsNullOrEmpty(file_path))
                                                {
                                                    SelectedDocumentIdOrPath.Add(file_path);
                                                }
                                            }

                                            // Collects every dialog choice into one request, which
                                            // is then either queued for background booking or
                                            // booked right away.
                                            AutoBookEntities.BookWorkOrderList bookWoList = new AutoBookEntities.BookWorkOrderList
                                            {
                                                Id = WoHeader.Id,
                                                WorkOrderNo = WoHeader.BilagsNr,
                                                CreateZeroLineInvoice = createZeroLineInvoice,
                                                AddDescriptionLine = addDescriptionLine,
                                                DescriptionLineContent = descriptionLineContent,
                                                WorkOrderInvoiceAmountType = fakturaBelobType_en,
                                                MarkedLineIds = markedLinesId,
                                                AmountToInvoice_Amount = amountToInvoice_Amount,
                                                AmountToInvoice_ItemNo = amountToInvoice_ItemNo,
                                                AmountToInvoice_ItemType = fakturaDtpLineType_en,
                                                AmountToInvoice_Description = amountToInvoice_Description,
                                                AssemblyLines = assemblyLines,
                                                AssemblyServiceLines = AssemblyServiceLines,
                                                ServiceDescription = ServiceDescription,
                                                InvoiceType = fakturaType,
                                                InfoToThisInvoice = FakturaTextTillFakturen,
                                                InvoiceStatus = SagOpgFaktStatTil,
                                                AttachDocuments = attachFiles,
                                                SelectedDocumentIdOrPath = SelectedDocumentIdOrPath,
                                                SendWoToArchive = is_finished
                                            };

                                            // For background booking the header is locked with
                                            // LockedBy "0", marked as not in progress, and stamped
                                            // with the booked date and modifying user. The request
                                            // is then stored on the header and added to
                                            // GlobalVar.WorkOrderToBook.
                                            if (workorder_settings.wo_to_so_background)
                                            {
                                                WoHeader.Locked = true;
                                                WoHeader.LockedBy = Convert.ToString("0");
                                                WoHeader.BookingInProgress = false;
                                                WoHeader.BookedDate = DateTime.Now;
                                                WoHeader.m_date = DateTime.Now;
                                                WoHeader.m_by = GlobalVar._CurrentUserId;

                                                // The matching row of the in-memory list is locked
                                                // too, so the list shows the lock without a reload;
                                                // if the list has no such row, nothing changes
                                                // there.
                                                WorkOrder_HeaderList _wo_HeaderList = wo_HeaderList.Where(wo => wo.Id == CurrentWo_TmpHeader.Id).FirstOrDefault();

                                                if (_wo_HeaderList != null)
                                                {
                                                    _wo_HeaderList.Locked = true;
                                                    _wo_HeaderList.LockedBy = Convert.ToString("0");
                                                }

                                                string xmlSettings = XmlTools.ObjectToXMLGeneric<AutoBookEntities.BookWorkOrderList>(bookWoList);

                                                // The header keeps an XML copy of the request, while
                                                // the object itself goes on the global list.
                                                WoHeader.AutoBookSettings = XmlTools.ObjectToXMLGeneric<AutoBookEntities.BookWorkOrderList>(bookWoList);

                                                GlobalVar.WorkOrderToBook.Add(bookWoList);

                                                wo_shortSalesContext.SaveChanges();
                                            }
                                            else
                                            {
                                                System.Collections.Generic.List<MsgList> BookErrorMsgList = new System.Collections.Generic.List<MsgList>();

                                                int Nav_invoicenumber = 0;
                                                string frm6_text = "";
                                                int ToSalesHeader = 0;

                                                // Direct booking: BookOnId fills the error list, the
                                                // created invoice number and a text through the ref
                                                // arguments.
                                                BookWorkOrder.BookOnId(bookWoList, ref BookErrorMsgList, ref Nav_invoicenumber, ref frm6_text, ref ToSalesHeader, true);

                                                // Booking errors do not stop the flow: is_finish_OK
                                                // is still set below, so the form is reset even when
                                                // errors are listed.
                                                if (BookErrorMsgList.Count > 0)
                                                {
                                                    if (MessageBox.Show("Der er mangler i arbejdsordre." + System.Environment.NewLine + "Ønsker du at se en liste med fejlende?", "Fejl log",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                                    {
                                                        // This is already on the form's UI thread, so Invoke
                                                        // runs the delegate at once.
                                                        this.Invoke(new MethodInvoker(
                                                        delegate
                                                        {
                                                            DebugForm frmMsgList = new DebugForm
                                                            {
                                                                Text = "Arbejdsordre bogføring",
                                                                Tag = "",
                                                                StartPosition = FormStartPosition.CenterScreen,
                                                                MsgList = BookErrorMsgList,
                                                                TopMost = true
                                                            };
                                                            // The list window is TopMost and shown modeless,
                                                            // with the form sent behind it, so the method
                                                            // continues while the list stays open.
                                                            this.SendToBack();
                                                            frmMsgList.BringToFront();
                                                            frmMsgList.Show();
                                                        }));

                                                    }
                                                }
                                                else
                                                {
                                                    // The popup and the log entry appear only when an
                                                    // invoice number above 0 came back; with no errors
                                                    // and number 0, nothing is shown.
                                                    if (Nav_invoicenumber > 0)
                                                    {
                                                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Arbejdsordre til salgsordre", "Faktura: " + Nav_invoicenumber.ToString() + System.Environment.NewLine + frm6_text, "Oprettet salgsfaktura", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                                        Log_files.AddToLandaroLog(MainModuls.WorkOrder, "work_order_2021", "Arbejdsordre " + WoHeader.BilagsNr.ToString() + " er overført til Salgsordre " + Nav_invoicenumber.ToString());
                                                    }
                                                }
                                            }
                                            // Any alert windows still open on DesktopAlert_header
                                            // are closed after the request has been queued or
                                            // booked.
                                            if (DesktopAlert_header.HasOpenWindows)
                                            {
                                                DesktopAlert_header.CloseAll();
                                            }
                                            is_finish_OK = true;
                                        }
                                    }
                                    Cursor.Current = Cursors.Default;
                                }
                                }
                                finally
                                {
                                // These clean-up steps also run after Cancel or an exception.
                                Cursor.Current = Cursors.Default;
                                finishWo.Dispose();
                                if (_runWaitForm != null)
                                {
                                    // The wait form is closed with the argument 200, disposed and
                                    // set to null, so a later call starts with no wait form.
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    _runWaitForm = null;
                                }
                                }

                                // After a finished booking, the UI goes back to the first tabs,
                                // and only tab 0 of mcTab stays enabled.
                                if (is_finish_OK)
                                {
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

                                    // Two pipe-separated lists of tool keys are handed to
                                    // MenuClass.ToolbarManagerEnableDisable, which switches the
                                    // toolbar to its state for no open work order.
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

                                    // The work order list is reloaded, and the string names the
                                    // caller.
                                    Refresh_wo_listview("ultraToolbarsManager1_ToolClick book");
                                }
                            }
                            // This return ends every path that got past validation, whether the
                            // dialog was accepted, cancelled or booked.
                            return;
                        }
                        else
                        {
                            // A single validation error is shown directly with its Text and
                            // ExtraText. Several errors lead to a question, and Yes opens the list
                            // window titled "Salgsordre".
                            if (ErrorMsgList.Count == 1)
                            {
                                Landaro.Utilities.LandaroMessageBox.Show("Der er fundet en fejl i arbejdsordren" + System.Environment.NewLine + System.Environment.NewLine +

                                    ErrorMsgList[0].Text + System.Environment.NewLine +
                                    ErrorMsgList[0].ExtraText, "Fejl log", MessageBoxButtons.OK, MessageBoxIcon.None);
                                return;
                            }
                            else if (ErrorMsgList.Count > 1)
                            {
                                if (LandaroMessageBox.Show("Der er mangler i arbejdsorderen." + System.Environment.NewLine + "Ønsker du at se en liste med fejlende?", "Fejl log",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {

                                    DebugForm frmMsgList = new DebugForm
                                    {
                                        Text = "Salgsordre",
                                        Tag = "",
                                        StartPosition = FormStartPosition.CenterScreen,
                                        MsgList = ErrorMsgList,
                                        TopMost = true
                                    };
                                    // As in the booking error case, the list window is shown
                                    // modeless above the form.
                                    this.SendToBack();
                                    frmMsgList.BringToFront();
                                    frmMsgList.Show();
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion kladde eksistere kode

    }
}
