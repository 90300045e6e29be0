/*
 * Moves a purchase order through its status stages (request, requisition, delivery note and
 * invoice) and offers helper actions on the order list: showing a transaction, reprinting a posted
 * invoice, searching, showing a creditor's posted entries and opening documents. Each status step
 * works on the same shared state: the bound header bsHeaderItem, the wait form _runWaitForm and
 * the active row of GridOrders. Each step sets the header status, drops the temporary typing line,
 * saves, prints, and then calls SetInventoryLineStatus, in that order. SetInventoryLineStatus
 * brings the matching inventory transactions to the new status or creates them. The print prompts
 * store their choices in GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, and the printing code
 * then reads them from there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using GlobalCacheAll;
using Landaro.ImportDef;
using Landaro.Reports;

using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using Landaro.ThirdParty.ContextMenus;

using System.IO.Packaging;
using Landaro.MailService;
using GemBox.Spreadsheet;

using Landaro.EDI;
using Newtonsoft.Json;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Moves the order to the request status and shows the wait form for the whole run.
        /// PrintOrderStatusRequest hides this wait form while its print prompt is open and shows it
        /// again afterwards, so the form has to exist before the print call and is only closed at
        /// the end.
        /// </summary>
        private void ToolClick_Request(db_conn conn)
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Ordrestatus.. [ Forspørgsel ]..");

            // The status text comes from the enum's description and the numeric id from the same
            // enum value, so the two fields stay in step; the label then shows the same text.
            bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.Forespøgsel);
            bsHeaderItem.OrdreStatus_id = (int)PurchStatus.Forespøgsel;
            LblStatus.Text = bsHeaderItem.OrdreStatus;

            // Drops the blank line left for typing, then saves the header before printing and
            // before the stock update, so both see the new status.
            RemoveTmpLine(false);
            SavePurchaseOrderContext(true);
            // The print result is not checked, so the stock lines are moved to OrderRequest even
            // when the print prompt was cancelled.
            PrintOrderStatusRequest();

            _runWaitForm.SetLoaderText("Ordrestatus.. [ Skifter status på lagerposter ]..");
            // The first argument is written to each matched transaction's line_status and the
            // second to its order_status.
            SetInventoryLineStatus(Inven_trans_line_status.OrderRequest, (int)PurchStatus.Forespøgsel, conn);

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Does nothing at all, not even a status change, unless the grid has an active row and
        /// grid_row_id is zero or more. For a creditor set up in the OIO import table with
        /// send_orders on, it first tries to send the order electronically, after checking the
        /// delivery address. Afterwards it sets the Rekvisition status, saves, prints and updates
        /// the stock lines as the other status steps do.
        /// </summary>
        private void ToolClick_Requisition(db_conn conn)
        {
            if (GridOrders.ActiveRow != null && grid_row_id > -1)
            {
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Ordrestatus.. [ Rekvisition ]..");

                try
                {
                    // The creditor number is read from the grid row at index grid_row_id, and that
                    // number is used to look up the creditor's OIO import settings.
                    DataTable dtOioCreditor = DBOioImportFunc.get_oio_import_by_creditor(GridOrders.Rows[grid_row_id].Cells["FakKundeNr"].Value.ToString());
                    // Sending is only considered when the lookup returned a row whose creditor
                    // text equals the order's FakKundeNr exactly, as an ordinal, case-sensitive
                    // string comparison.
                    if (dtOioCreditor.Rows.Count >0 && GridOrders.Rows[grid_row_id].Cells["FakKundeNr"].Value.ToString() == dtOioCreditor.Rows[0]["creditor"].ToString())
                    {
                        bool send_orders = false;
                        // bool.TryParse only accepts "True" or "False" text, in any case. A stored
                        // "1", or an empty value from DBNull, leaves send_orders false, so nothing
                        // is sent.
                        bool.TryParse(dtOioCreditor.Rows[0]["send_orders"].ToString(), out send_orders);

                        bool order_sent = false;
                        // order_sent comes from the grid cell. If the order was already sent,
                        // answering No to the resend question turns sending off for this click
                        // only.
                        bool.TryParse(GridOrders.Rows[grid_row_id].Cells["order_sent"].Value.ToString(), out order_sent);
                        if (order_sent)
                        {
                            if (LandaroMessageBox.Show("Der er allerede sendt en bestilling, ønsker du at sende denne bestilling igen ? ", "Bestilling", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                send_orders = false;
                            }
                        }

                        if (send_orders)
                        {
                            string levNavn = bsHeaderItem.LevKundeNavn;
                            string levAdr1 = bsHeaderItem.LevKundeAdr1;
                            string levPostnr = bsHeaderItem.LevKundePostNr;
                            string levBy = bsHeaderItem.LevKundeBy;

                            bool ok_send_orders = true;
                            // If any of the four delivery fields is empty, sending stays blocked
                            // unless the user agrees to use the company address and that address
                            // is itself complete.
                            if (string.IsNullOrEmpty(levNavn) || string.IsNullOrEmpty(levAdr1) || string.IsNullOrEmpty(levPostnr) || string.IsNullOrEmpty(levBy))
                            {
                                ok_send_orders = false;
                                if (LandaroMessageBox.Show("Leveringsadressen er ikke udfyldt korrekt. " + Environment.NewLine + "Ønsker du at bruge Fakturaadressen/firmaadressen som leveringsadresse??", "Leveringsadresse", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    // When CompanyInfo returns null, ok_send_orders stays false
                                    // and the "no order sent" message follows.
                                    if (InMemoryLists.CompanyInfo() != null)
                                    {
                                        if (string.IsNullOrEmpty(InMemoryLists.CompanyInfo().Navn) || string.IsNullOrEmpty(InMemoryLists.CompanyInfo().Adresse1) || string.IsNullOrEmpty(InMemoryLists.CompanyInfo().PostNr) || string.IsNullOrEmpty(InMemoryLists.CompanyInfo().Bynavn))
                                        {
                                            ok_send_orders = false;
                                            LandaroMessageBox.Show("Der er mangler i firmaadressen. " + Environment.NewLine + "Ret firmaadressen til under firmaoplysninger og prøv igen.", "Firmaadresse", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                        {
                                            // The company address is copied both to the header and
                                            // to the text boxes, so the screen and the record
                                            // agree. It is saved by SavePurchaseOrderContext
                                            // further down.
                                            bsHeaderItem.LevKundeNavn = InMemoryLists.CompanyInfo().Navn;
                                            bsHeaderItem.LevKundeAdr1 = InMemoryLists.CompanyInfo().Adresse1;
                                            bsHeaderItem.LevKundePostNr = InMemoryLists.CompanyInfo().PostNr;
                                            bsHeaderItem.LevKundeBy = InMemoryLists.CompanyInfo().Bynavn;

                                            tbLevNavn.Text = InMemoryLists.CompanyInfo().Navn;
                                            tbLevAdr1.Text = InMemoryLists.CompanyInfo().Adresse1;
                                            tbLevPostNr.Text = InMemoryLists.CompanyInfo().PostNr;
                                            tbLevBy.Text = InMemoryLists.CompanyInfo().Bynavn;
                                            ok_send_orders = true;
                                        }
                                    }
                                }
                            }

                            if (ok_send_orders)
                            {
                                // Two separate tables are loaded by the same query on the header
                                // id and passed to create_OIO_ordre as its two arguments.
                                DataTable bsPurchLine = db_purchase_func.get_PurchLine_TMP_on_head_id(bsHeaderItem.id, conn.da);
                                DataTable bsPurchLineToSend = db_purchase_func.get_PurchLine_TMP_on_head_id(bsHeaderItem.id, conn.da);

                                bool bResult = oio_create_order_nodes.create_OIO_ordre(bsPurchLine, bsPurchLineToSend);
                                if (bResult)
                                {
                                    // order_sent is only set on the header here. It is stored by
                                    // the save that follows the status change below.
                                    bsHeaderItem.order_sent = true;
                                    LandaroMessageBox.Show("Bestilling er sendt.", "Bestilling", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Der opstod en fejl i oprettelsen af bestillingen og den er derfor ikke blevet sendt.", "Bestilling", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("Der er ikke blevet sendt nogen bestilling.", "Bestilling", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch { }


                // Reached whether sending succeeded, was declined or threw, because the empty
                // catch above stops any exception from the sending block. Once the guard at the
                // top has passed, the status therefore always becomes Rekvisition.
                bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.Rekvisition);
                bsHeaderItem.OrdreStatus_id = (int)PurchStatus.Rekvisition;
                LblStatus.Text = bsHeaderItem.OrdreStatus;

                RemoveTmpLine(false);
                SavePurchaseOrderContext(true);
                // As in the request step, the print result is not checked before the stock lines
                // are moved to OrderRequisition.
                PrintOrderStatusRequisition();

                _runWaitForm.SetLoaderText("Ordrestatus.. [ Skifter status på lagerposter ]..");
                SetInventoryLineStatus(Inven_trans_line_status.OrderRequisition, (int)PurchStatus.Rekvisition, conn);

                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }
        }
        /// <summary>
        /// Sets the order to FolgeSeddel. Then it drops the blank line left for typing, saves, prints
        /// the delivery note and moves the stock lines to OrderDelevery.
        /// </summary>
        private void ToolClick_DeliveryNote(db_conn conn)
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Ordrestatus.. [ Følgeseddel ]..");

            bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.FolgeSeddel);
            bsHeaderItem.OrdreStatus_id = (int)PurchStatus.FolgeSeddel;
            LblStatus.Text = bsHeaderItem.OrdreStatus;

            RemoveTmpLine(false);
            SavePurchaseOrderContext(true);
            // The delivery note is printed from the order as it was just saved, and the stock
            // update runs whatever the print outcome.
            PrintOrderStatusDeleveryNote();

            _runWaitForm.SetLoaderText("Ordrestatus.. [ Skifter status på lagerposter ]..");
            SetInventoryLineStatus(Inven_trans_line_status.OrderDelevery, (int)PurchStatus.FolgeSeddel, conn);

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Sets the order to Faktura, drops the blank line left for typing, prints its invoice draft
        /// and moves the stock lines to OrderInvoice.
        /// </summary>
        private void ToolClick_Invoice(db_conn conn)
        {
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Ordrestatus.. [ faktura ]..");

            bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.Faktura);
            bsHeaderItem.OrdreStatus_id = (int)PurchStatus.Faktura;
            LblStatus.Text = bsHeaderItem.OrdreStatus;

            RemoveTmpLine(false);
            // As in the other status steps, the header is saved with its new status before the
            // invoice is printed and before the stock lines are updated.
            SavePurchaseOrderContext(true);
            PrintOrderStatusInvoice(conn);

            _runWaitForm.SetLoaderText("Ordrestatus.. [ Skifter status på lagerposter ]..");
            SetInventoryLineStatus(Inven_trans_line_status.OrderInvoice, (int)PurchStatus.Faktura, conn);

            _runWaitForm.CloseWaitForm();
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Opens the transaction view for the TransAkt id in the active row. There are five
        /// outcomes. With no active row, nothing happens. With an empty value, a "not found"
        /// message is shown. A value that is not a number, or that overflows a long, makes
        /// long.Parse throw, and the inner catch shows a generic error. Zero or a negative number
        /// gets the "cannot be shown" message. A positive id opens the view. A null cell value
        /// makes ToString throw, and the outer catch reports that exception's message.
        /// </summary>
        private void ToolClick_Transakt()
        {
            try
            {
                if (GridOrders.ActiveRow != null)
                {
                    if (GridOrders.ActiveRow.Cells["TransAkt"].Value.ToString() != "")
                    {
                        try
                        {
                            if (long.Parse(GridOrders.ActiveRow.Cells["TransAkt"].Value.ToString()) > 0)
                            {
                                // The view is made a child of this form's MDI parent and shown
                                // without blocking, so several transaction views can be open at
                                // once.
                                TransAktShow NewForm = new TransAktShow(long.Parse(GridOrders.ActiveRow.Cells["TransAkt"].Value.ToString()))
                                {
                                    Text = "TransaktionsId ( " + GridOrders.ActiveRow.Cells["TransAkt"].Value.ToString() + " )",
                                    MdiParent = this.MdiParent,
                                    StartPosition = FormStartPosition.CenterScreen,
                                    Top = 0,
                                    Left = 0
                                };
                                NewForm.Show();
                            }
                            else
                            {
                                LandaroMessageBox.Show("Transaktionsid 0 kan ikke vises!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        catch
                        {
                            LandaroMessageBox.Show("Fejl, prøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Transaktionsid findes ikke!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                LandaroMessageBox.Show("Fejl, prøv igen!" + Environment.NewLine + Environment.NewLine + ex.Message, "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Prints the posted invoice of the active order of the archive through the purchase
        /// invoice layout, as its posting prints it, to the output and copies the prompt gives.
        /// </summary>
        private void ToolClick_print()
        {
            if (GridOrders.ActiveRow == null)
                return;
            // Report details are looked up with the fixed key "KreditorFakKre", document type 4,
            // group 2 and country code "dk". Their NumCopies is only the default that the prompt
            // starts with.
            ReportDetailData repdata = ReportDetail.GetReportDetail(null, "KreditorFakKre", 4, null, 2, "dk");
            PromptPrint _Prompt = new PromptPrint();
            _Prompt.tbNumberOfCopies.Value = repdata.NumCopies;
            if (_Prompt.ShowDialog() == DialogResult.OK)
            {
                // The chosen output index and copy count go into the global print settings instead
                // of being passed to the print call.
                GlobalVar.PrintOutputTo = _Prompt.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)_Prompt.tbNumberOfCopies.Value;
                DataTable dt = new DBReports().GetSystemFileReportToPrint(repdata.DocumentType, repdata.ReportType, repdata.ReportGroup);
                // One print is made for each configured report file row, each with that row's
                // Numcopies. When no file rows are configured, nothing is printed even after OK.
                for (int i = 0; i < dt.Rows.Count; i++)
                    new ReportsPurchase(repdata).PrintPurchBilag(repdata, Convert.ToInt32(GridOrders.ActiveRow.Cells["id"].Value), Convert.ToInt32(GridOrders.ActiveRow.Cells["BilagsNr"].Value), (int)dt.Rows[i]["Numcopies"], "dk", false);
            }
            // The prompt is disposed whether or not the user pressed OK.
            _Prompt.Dispose();
        }

        /// <summary>
        /// Finds an order of the list through the purchase order search and makes it the active row.
        /// </summary>
        private void SearchItem()
        {
            DialogResult result = DialogResult.None;
            // The whole PurchaseOrderList is turned into a DataTable named "PurchTable" for the
            // search dialog. The dialog returns the chosen row's "id" value and reports its
            // outcome through the ref parameter.
            string id = F5_search.search_of_purch_order(ListConverter.ListConverter_ToDataTable(PurchaseOrderList, "PurchTable"), "", ref result, "id");
            GridOrders.Focus();
            // The row is only selected after OK with a non-empty id. long.Parse throws if the
            // returned id is not numeric.
            if (result == DialogResult.OK && !string.IsNullOrEmpty(id))
                GridFunction.select_row_from_id(GridOrders, long.Parse(id));
        }

        /// <summary>
        /// Shows the posted entries of the active order's creditor.
        /// </summary>
        private void ToolClick_showposter()
        {
            // Convert.ToString turns a null creditor value into an empty string, so rows without a
            // creditor are skipped instead of throwing.
            if (GridOrders.ActiveRow != null && Convert.ToString(GridOrders.ActiveRow.Cells["FakKundeNr"].Value) != "")
            {
                // Shown as a modal dialog, and disposed by the using block when it closes.
                using (Form frm = new ShowPosterFormKladde(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Kreditor") { Text = "Kreditor poster tilhørende konto " + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() })
                    frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the documents of the active order, under the module and sub-module that
        /// BindingDocuments counts them by, and counts them again afterwards.
        /// </summary>
        private void ToolClick_documents()
        {
            // Without the documents license, only the license message is shown and no document
            // dialog opens.
            if (!LicenseUtils.Documents)
                LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (GridOrders.ActiveRow == null)
                LandaroMessageBox.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // The archive view files the documents under Indkoebsordre, and any other view
                // files them under Salgsbilag. Both use the creditor number and the order's
                // BilagsNr as keys, and deleting is allowed.
                using (DocumentsPopup Docs = new DocumentsPopup(DocumentFromModule.Kreditor, IsArchive ? DocumentFromSubModule.Indkoebsordre : DocumentFromSubModule.Salgsbilag, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString()) { AllowDelete = true })
                {
                    Docs.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Kreditor: (" + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    Docs.ShowDialog();
                }
                BindingDocuments();
            }
        }

        /// <summary>
        /// Brings the inventory transactions of the order's item lines to the given status. Only
        /// lines whose LinieType equals InvenType.Vare are handled. A line with a positive
        /// identification_id is matched by that id. A line without an id is matched on annex
        /// number, item number, quantity, account, location and a still-empty order_status, and the
        /// found id is then stored on the line. A line with no match, or with no item number, gets
        /// a new transaction through InventoryFunctions. With no lines at all, nothing is saved.
        /// </summary>
        private void SetInventoryLineStatus(Inven_trans_line_status LineStatus, int order_status, db_conn conn)
        {
            List<Utilities.EF.PurchLine_TMP> bsLines = bsHeaderItem.PurchLine_TMP.ToList();
            if (bsLines.Count > 0)
            {
                Int64 _identification_id = 0;
                using (Utilities.EF.LandaroInventoryEntities db = new Utilities.EF.LandaroInventoryEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "SetInventoryLineStatus")))
                {
                    // All item transactions of the active company and the order's creditor account
                    // are loaded once. The lookups below run on this in-memory list, and because
                    // the loaded entities are tracked, changes to them are written by SaveChanges.
                    List<Utilities.EF.InvenTransactions> transactions = db.InvenTransactions.Where(w => w.Company == GlobalVar.ActiveId && w.account == bsHeaderItem.FakKundeNr && w.line_type == (int)InvenType.Vare).ToList();
                    List<string> _products_list = new List<string>();
                    foreach (Utilities.EF.PurchLine_TMP line in bsLines)
                    {
                        // A LinieType that does not parse leaves the value at 0.
                        int.TryParse(line.LinieType.ToString(), out int LinieType);
                        if (LinieType == (int)InvenType.Vare)
                        {
                            _identification_id = 0;
                            // A null identification_id becomes an empty string and so parses to 0,
                            // which sends the line to the matching by line values.
                            Int64.TryParse(Convert.ToString(line.identification_id), out _identification_id);

                            Boolean bResult = false;
                            // The transaction text is the status description followed by the order
                            // number; for BilagsNr 1042 it ends in " (B:1042)".
                            string posting_text = SystemEnums.GetDescription(LineStatus);
                            int.TryParse(Convert.ToString(line.Lokation), out int LokationId);

                            if (_identification_id > 0 && !string.IsNullOrEmpty(line.VareNr))
                            {
                                Utilities.EF.InvenTransactions _InvenTransaction = transactions.Where(w => w.identification_id == _identification_id).FirstOrDefault();
                                if (_InvenTransaction != null)
                                {
                                    _InvenTransaction.posting_text = posting_text + " (B:" + bsHeaderItem.BilagsNr.ToString() + ")";
                                    _InvenTransaction.line_status = (int)LineStatus;
                                    _InvenTransaction.line_action = (int)Inven_trans_line_action.oprettet;
                                    _InvenTransaction.order_status = order_status;
                                    // Each matched line is saved at once, one SaveChanges call per
                                    // line. A product number is added to the update list only once
                                    // per call.
                                    db.SaveChanges();
                                    if (!_products_list.Contains(line.VareNr))
                                    {
                                        _products_list.Add(line.VareNr);
                                    }
                                }
                                else
                                {
                                    // No transaction carries this id, so a new transaction is
                                    // created for the line further down.
                                    bResult = true;
                                }
                            }
                            else if (_identification_id == 0 && !string.IsNullOrEmpty(line.VareNr))
                            {
                                // order_status == null limits the match to transactions that no
                                // status step has linked yet. The quantity must be equal to the
                                // line's Antal exactly.
                                Utilities.EF.InvenTransactions _InvenTransaction = transactions.Where(w => w.annex_no == line.BilagsNr && w.item_number == line.VareNr && w.quantity == line.Antal && w.account == bsHeaderItem.FakKundeNr && w.location_id == LokationId && w.line_type == 1 && w.order_status == null).FirstOrDefault();
                                if (_InvenTransaction != null)
                                {
                                    _InvenTransaction.posting_text = posting_text + " (B:" + bsHeaderItem.BilagsNr.ToString() + ")";
                                    _InvenTransaction.line_status = (int)LineStatus;
                                    _InvenTransaction.line_action = (int)Inven_trans_line_action.oprettet;
                                    _InvenTransaction.order_status = order_status;
                                    db.SaveChanges();

                                    // The adopted id is saved on the line at once, so a later
                                    // status step matches this line by id instead of by its
                                    // values.
                                    line.identification_id = _InvenTransaction.identification_id;
                                    SavePurchaseOrderContext(false);
                                    if (!_products_list.Contains(line.VareNr))
                                    {
                                        _products_list.Add(line.VareNr);
                                    }
                                }
                                else
                                {
                                    bResult = true;
                                }
                            }
                            else
                            {
                                // Lines without an item number, or with a negative id, also get a
                                // new transaction.
                                bResult = true;
                            }


                            if (bResult)
                            {
                                // Null or unparsable header values become 0. Convert.ToString and
                                // TryParse both use the current culture, so a decimal such as the
                                // discount percent reads back unchanged.
                                int conv_val = 0;
                                int.TryParse(Convert.ToString(bsHeaderItem.OrdreStatus_id), out conv_val);
                                decimal conv_dec_val = 0;
                                decimal.TryParse(Convert.ToString(bsHeaderItem.BundRabatPct), out conv_dec_val);
                                decimal conv_dec_val_kurs = 0;
                                decimal.TryParse(Convert.ToString(bsHeaderItem.Kurs), out conv_dec_val_kurs);

                                // _identification_id is passed by ref, and whatever value it holds
                                // afterwards is written to the line.
                                InventoryFunctions.InvenTransactionsFromPurchaseOrderLines(line, OriginalProductNo, this_order_processing, LineStatus, conv_val, conv_dec_val, ref _identification_id, bsHeaderItem.FakKundeNr, bsHeaderItem.FakKundeNavn, bsHeaderItem.Valuta, conv_dec_val_kurs, 0, conn.da, conn.cn, false);
                                line.identification_id = _identification_id;
                            }

                            // line_action is reset for every item line, whether its transaction
                            // was matched or created.
                            line.line_action = 0;
                        }
                    }

                    // The product numbers are deduplicated only within this call before they are
                    // appended to the global update list.
                    GlobalVar.ProductToUpdInventory.AddRange(_products_list);
                }
                // The final save stores the id and line_action changes made to the lines above.
                SavePurchaseOrderContext(true);
            }
        }
        /// <summary>
        /// Prints or sends the purchase request for the active row and returns true only when a PDF
        /// was stored or PDF output succeeded; screen output returns false. Without an active row
        /// it shows no prompt and returns false. The print prompt decides the output, and the
        /// chosen output picks the order number: the order's own BilagsNr for screen, or a new
        /// number from the "Forespørgsel"/"Køb" series for PDF and email.
        /// </summary>
        private Boolean PrintOrderStatusRequest()
        {
            Boolean bResult = false;
            if (GridOrders.ActiveRow != null)
            {
                #region get_reportDetails

                string _ReportCountryCode = "dk";
                ReportDetailData _ReportDetails = ReportDetail.GetReportDetail(null, "PurchRequest", 1, null, 8, _ReportCountryCode);

                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.SetLoaderText("Ordrestatus.. [ Forspørgsel ]..");
                    _runWaitForm.Hide();
                }

                PromptPrint_lang PromptPrint = new PromptPrint_lang(false, true, "PurchRequest", "Forespørgsel", "System");
                PromptPrint.tbNumberOfCopies.Value = _ReportDetails.NumCopies;
                DialogResult dlgresult = PromptPrint.ShowDialog();
                if (dlgresult == DialogResult.OK)
                {
                    // The country code picked in the prompt replaces the default "dk" for every
                    // print below.
                    _ReportCountryCode = PromptPrint.cb_report.Value.ToString();

                    // If the selected item's DataValue does not parse, PrintOutputTo becomes 0.
                    int.TryParse(Convert.ToString(PromptPrint.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (int)PromptPrint.tbNumberOfCopies.Value;
                }
                else if (dlgresult == DialogResult.Cancel)
                {
                    // -1 marks a cancelled prompt. The check further down then skips all printing,
                    // so no number is drawn and the method returns false.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any dialog result other than OK or Cancel falls back to screen output with
                    // one copy.
                    GlobalVar.PrintOutputTo = (int)LayOutTypes.Screen;
                    GlobalVar.PrintCopies = 1;
                }

                PromptPrint.Dispose();

                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.SetLoaderText("Ordrestatus.. [ Forspørgsel ]..");
                    _runWaitForm.Show();
                }

                #endregion

                if ((int)GlobalVar.PrintOutputTo > -1)
                {
                    int ProcessId = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out ProcessId);
                    int OrderNo = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out OrderNo);
                    string CustomerNo = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    int orderId = 0;
                    int EkspeditionDocType = _ReportDetails.DocumentType;

                    DBReports p_fm = new DBReports();
                    DataTable dtfile = new DataTable();

                    Boolean createdPDF = false;
                    Boolean printoutputprinter = false;
                    Boolean printoutputscreen = false;

                    Boolean bHasEmailAdr = false;
                    string email_adr = "";
                    try
                    {
                        // The request-specific address box is preferred over the default one. The
                        // address is then checked by IsValidEmailAdresse, and an exception there
                        // counts as having no address.
                        if (!string.IsNullOrEmpty(tbx_email_p_request.Text))
                        {
                            email_adr = tbx_email_p_request.Text;
                        }
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                        {
                            email_adr = tbx_email_p_default.Text;
                        }

                        if (GlobalFunctionsFunc.IsValidEmailAdresse(email_adr))
                        {
                            bHasEmailAdr = true;
                        }
                        else
                        {
                            bHasEmailAdr = false;
                        }
                    }
                    catch { bHasEmailAdr = false; }


                    try
                    {
                        dtfile = p_fm.GetSystemFileReportToPrint(EkspeditionDocType, _ReportDetails.ReportType, _ReportDetails.ReportGroup);
                        for (int iR = 0; iR < dtfile.Rows.Count; iR++)
                        {
                            ReportsPurchase pr = new ReportsPurchase(_ReportDetails);
                            ReportFunctions pd = new ReportFunctions(_ReportDetails, false, false);
                            createdPDF = false;
                            printoutputprinter = false;

                            // Every output value below Email is treated as a print output, but
                            // only Screen and PDF get an order number here; for any other such
                            // value, orderId stays 0 when it is passed on.
                            if ((int)GlobalVar.PrintOutputTo < (int)LayOutTypes.Email)
                            {
                                // The number is only drawn while orderId is still 0 or less. With
                                // two report file rows and PDF output, the first row draws the
                                // next series number and the second row reuses it.
                                if (orderId <= 0)
                                {
                                    if (GlobalVar.PrintOutputTo == (int)LayOutTypes.Screen)
                                    {
                                        orderId = OrderNo;
                                    }
                                    else if (GlobalVar.PrintOutputTo == (int)LayOutTypes.PDF)
                                    {
                                        orderId = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
                                    }
                                }

                                // Only a successful print sets the outcome flags. For PDF, a
                                // single-copy report is also built and stored in the database. Any
                                // failure while building or storing that copy is ignored, and the
                                // printer flag stays set.
                                if (pr.PrintPurchOrderFlow(_ReportDetails, ProcessId, orderId, (int)dtfile.Rows[iR]["Numcopies"], _ReportCountryCode, "Forespørgsel", true))
                                {
                                    if (GlobalVar.PrintOutputTo == (int)LayOutTypes.Screen)
                                    {
                                        printoutputscreen = true;
                                    }
                                    else if (GlobalVar.PrintOutputTo == (int)LayOutTypes.PDF)
                                    {
                                        printoutputprinter = true;
                                        try
                                        {
                                            global::FastReport.Report _FReport = pr.Build_KrePurchDoc(_ReportDetails, ProcessId, orderId, 1, _ReportCountryCode, "Forespørgsel", TableNames.FR_ReportName_PurchRequest);
                                            if (_FReport != null)
                                            {
                                                pd.ReportToDatabaseOrderDoc(_FReport, orderId.ToString(), TableNames.FR_ReportName_PurchRequest, "Forespørgsel", (int)LayOutTypes.PDF, "pdf",
                                                    email_adr, 0, "",
                                                    (int)DocExpTypes.TilKjøpsbilag, CustomerNo, ProcessId,
                                                    false,
                                                    DocHistoryDocTypes.Purchase, OrderNo.ToString());

                                                _FReport.Dispose();
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                            else if ((int)GlobalVar.PrintOutputTo == (int)LayOutTypes.Email || (int)GlobalVar.PrintOutputTo == (int)LayOutTypes.MailServicePDFdocHistory)
                            {
                                // Email and MailServicePDFdocHistory both need a valid address.
                                // Without one, only a message is shown, and no number is drawn for
                                // this row.
                                if (bHasEmailAdr)
                                {
                                    if (orderId <= 0)
                                    {
                                        orderId = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
                                    }

                                    int newDocId = 0;

                                    try
                                    {
                                        global::FastReport.Report _FReport = pr.Build_KrePurchDoc(_ReportDetails, ProcessId, orderId, 1, _ReportCountryCode, "TilbForespørgselud", TableNames.FR_ReportName_PurchRequest);
                                        if (_FReport != null)
                                        {
                                            // newDocId, the id of the stored document, is kept for
                                            // the mail call below.
                                            newDocId = pd.ReportToDatabaseOrderDoc(_FReport, orderId.ToString(), TableNames.FR_ReportName_PurchRequest, "Forespørgsel", (int)LayOutTypes.PDF, "pdf",
                                                email_adr, 0, "",
                                                (int)DocExpTypes.TilKjøpsbilag, CustomerNo, ProcessId,
                                                true,
                                                DocHistoryDocTypes.Purchase, OrderNo.ToString());

                                            _FReport.Dispose();
                                            // createdPDF is only set once the report was built and
                                            // stored without an exception.
                                            createdPDF = true;
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // The log entry's name is built from the current time,
                                        // with '/' and spaces replaced by '_' and ':' removed.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs PrintOrderStatusRequest", exc, "");
                                        LandaroMessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + exc.Message + " ]");
                                    }

                                    // A mail is only created for MailServicePDFdocHistory and only
                                    // after the PDF was stored. Plain Email output stores the PDF
                                    // but creates no mail here.
                                    if ((int)GlobalVar.PrintOutputTo == (int)LayOutTypes.MailServicePDFdocHistory && createdPDF)
                                    {
                                        // The subject joins the order number and the drawn number
                                        // with a dash, for example "17-305", followed by the
                                        // creditor number and name.
                                        string subject = "Forespørgsel: " + OrderNo.ToString() + "-" + orderId.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                        string to = email_adr;
                                        string cc = "";
                                        string ordId = OrderNo.ToString() + "-" + orderId.ToString();

                                        string identificationId = "Forespørgsel";
                                        mail_service_functions.Create_mail_to_Outlook(subject, to, cc, ordId, identificationId, newDocId);
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    catch (Exception Fejl)
                    {
                        LandaroMessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + Fejl.StackTrace + " ]");
                    }


                    // createdPDF takes precedence over the printer flag, and the printer flag over
                    // the screen flag. createdPDF and printoutputprinter are reset on each loop
                    // row, so they reflect the last row. printoutputscreen is never reset, so it
                    // stays true once any row printed to screen.
                    string msg = "";
                    if (createdPDF)
                    {
                        msg = "Forespørgsel " + OrderNo.ToString() + "-" + orderId.ToString() + " er lavet som PDF Forespørgsel!";
                        bResult = true;
                    }
                    else if (printoutputprinter)
                    {
                        msg = "Forespørgsel " + OrderNo.ToString() + "-" + orderId.ToString() + " er udskrevet til printer!";
                        bResult = true;
                    }
                    else if (printoutputscreen)
                    {
                        msg = "Forespørgsel " + OrderNo.ToString() + "-" + orderId.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde";
                        bResult = false;
                    }
                    else
                    {
                        msg = "Forespørgsel " + OrderNo.ToString() + "-" + orderId.ToString() + " kunne ikke udskrives!";
                        bResult = false;
                    }

                    if (!string.IsNullOrEmpty(msg))
                    {
                        // The outcome message is shown in a desktop popup of 300 by 200 pixels.
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Forespørgsel", msg, "Rekvisition nr. " + orderId.ToString(), "Nr." + orderId.ToString(), new Size(300, 200));
                    }

                }
            }

            return bResult;
        }
    }
}
