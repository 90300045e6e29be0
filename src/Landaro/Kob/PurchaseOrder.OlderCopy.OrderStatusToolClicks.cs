using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Parameters;
using FastReport;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Reports.Classes;
using ToolLib;

namespace Landaro.Kob
{
    public partial class PurchaseOrder : Form
    {
        #region Order
        #region ToolClick_Requisition
        /// <summary>
        /// The status change, print and inventory update at the end run whenever the user answers
        /// Yes to the first confirmation, whether or not an electronic order is actually sent; conn
        /// supplies the data adapter for firm info, purchase lines and inventory work.
        /// </summary>
        void ToolClick_Requisition(DAL.db_conn conn)
        {
            // With no active row, or a row with index -1, the method returns without any dialog,
            // status change or save.
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
            {
                // The question shows the creditor number and name taken from the active grid row;
                // answering No leaves the order and inventory untouched.
                if (MessageBoxLandaro.Show("Bestilling", "Ønsker du at sende denne bestilling afsted til " + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() + " - " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString(), "www.landaro.dk", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) //ConfirmedToSend
                {
                    string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(); //Regnskabets nr. i Regnskabet
                    // Looks up the OIO import setup for this creditor number; an empty table skips
                    // the whole sending block, but the status change below still happens.
                    DataTable dt_OIO = DBOioImportFunc.get_oio_import_by_creditor(FakKundeNr);
                    if (dt_OIO.Rows.Count != 0)
                    {
                        // Checks that the first returned row belongs to the same creditor number
                        // before its send_orders flag is trusted for sending.
                        if (GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() == dt_OIO.Rows[0]["creditor"].ToString())
                        {
                            bool ConfirmedToSend = false;
                            // A missing or unparsable send_orders value leaves ConfirmedToSend
                            // false, so nothing is sent; bool.TryParse accepts "True" or "false"
                            // but not "1" or "0".
                            bool.TryParse(dt_OIO.Rows[0]["send_orders"].ToString(), out ConfirmedToSend);

                            bool OrderedSent = false;
                            // The already-sent state is read from the grid cell, not from
                            // bsHeaderItem, so it reflects what the grid currently shows for this
                            // row.
                            bool.TryParse(GridOrders.ActiveRow.Cells["order_sent"].Value.ToString(), out OrderedSent);

                            // When the order was sent before, answering No to the resend question
                            // cancels only the electronic send; the status change further down
                            // still runs.
                            if (OrderedSent)
                            {
                                if (MessageBoxLandaro.Show("Bestilling", "Der er allerede sendt en bestilling, ønsker du at sende denne bestilling igen ? ", "www.landaro.dk", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    ConfirmedToSend = false;
                                }
                            }
                            if (ConfirmedToSend)
                            {
                                #region leveringsoplysninger
                                string LevNavn = bsHeaderItem.LevKundeNavn;
                                string LevAdr1 = bsHeaderItem.LevKundeAdr1;
                                string LevPostNr = bsHeaderItem.LevKundePostNr;
                                string LevBy = bsHeaderItem.LevKundeBy;

                                // Here error acts as "may proceed": it starts true, turns false
                                // when the delivery address is incomplete, and returns to true
                                // only when the firm address can fill all four fields.
                                bool error = true;
                                if (!string.IsNullOrEmpty(LevNavn) && !string.IsNullOrEmpty(LevAdr1) && !string.IsNullOrEmpty(LevPostNr) && !string.IsNullOrEmpty(LevBy))
                                {

                                }
                                else
                                {
                                    error = false;
                                    // Answering No leaves error false, so the block below reports
                                    // that no order was sent.
                                    var result = MessageBoxLandaro.Show("Leveringsadresse", "Leveringsadressen er ikke udfyldt korrekt. " + Environment.NewLine + "Ønsker du at bruge Fakturaadressen/firmaadressen som leveringsadresse??", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                    if (result == DialogResult.Yes) //brug firma adresse
                                    {
                                        // An empty firm info table also leaves error false, so
                                        // nothing is sent.
                                        DataTable dt = db_firminfo_func.GetFirmInfo(conn.da);
                                        if (dt.Rows.Count != 0)
                                        {
                                            if (string.IsNullOrEmpty(dt.Rows[0]["Navn"].ToString()) || string.IsNullOrEmpty(dt.Rows[0]["Adresse1"].ToString()) || string.IsNullOrEmpty(dt.Rows[0]["PostNr"].ToString()) || string.IsNullOrEmpty(dt.Rows[0]["Bynavn"].ToString()))
                                            {
                                                error = false;
                                                MessageBoxLandaro.Show("Firmaadresse", "Der er mangler i firmaadressen. " + Environment.NewLine + "Ret firmaadressen til under firmaoplysninger og prøv igen.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                // The firm address is copied into both the bound
                                                // header item and the delivery text boxes so the
                                                // screen and the saved data agree.
                                                bsHeaderItem.LevKundeNavn = dt.Rows[0]["Navn"].ToString();
                                                bsHeaderItem.LevKundeAdr1 = dt.Rows[0]["Adresse1"].ToString();
                                                bsHeaderItem.LevKundePostNr = dt.Rows[0]["PostNr"].ToString();
                                                bsHeaderItem.LevKundeBy = dt.Rows[0]["Bynavn"].ToString();
                                                tbLevNavn.Text = dt.Rows[0]["Navn"].ToString();
                                                tbLevAdr1.Text = dt.Rows[0]["Adresse1"].ToString();
                                                tbLevPostNr.Text = dt.Rows[0]["PostNr"].ToString();
                                                tbLevBy.Text = dt.Rows[0]["Bynavn"].ToString();
                                                error = true;
                                            }
                                        }
                                    }
                                }
                                #endregion
                                if (error)
                                {
                                    // Loads the temporary purchase lines for the current header
                                    // id; create_OIO_ordre receives the tables and reports success
                                    // as a bool.
                                    DataTable dthead = db_purchase_func.get_PurchLine_TMP_on_head_id(bsHeaderItem.id, conn.da);
                                    DataTable dtlines = db_purchase_func.get_PurchLine_TMP_on_head_id(bsHeaderItem.id, conn.da); //hent linie data i en tabel
                                    if (Functions.oio_create_order_nodes.create_OIO_ordre(dthead, dtlines))
                                    {
                                        // order_sent is set only after a successful
                                        // create_OIO_ordre; it is persisted by the
                                        // SavePurchaseOrderContext call further down.
                                        bsHeaderItem.order_sent = true; //ordrer er sendt til leverandør
                                        MessageBoxLandaro.Show("Bestilling", "Bestilling er sendt.", "www.landaro.dk", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                        MessageBoxLandaro.Show("Bestilling", "Der opstod en fejl i oprettelsen af bestillingen og den er derfor ikke blevet sendt.", "www.landaro.dk", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                    MessageBoxLandaro.Show("Bestilling", "Der er ikke blevet sendt nogen bestilling.", "www.landaro.dk", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }

                    // Reached after any Yes to the first confirmation, regardless of the send
                    // outcome; the status text comes from the enum description and the id from the
                    // enum value, and the label mirrors the text.
                    bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.Requisition);
                    bsHeaderItem.OrdreStatus_id = (int)PurchStatus.Requisition;
                    LblStatus.Text = bsHeaderItem.OrdreStatus;
                    // Saving here persists the new status, the sent flag and any copied delivery
                    // address before the print dialog and the inventory update run.
                    SavePurchaseOrderContext();
                    // The bool returned by the print method is ignored, so a cancelled or failed
                    // print does not undo the status change already saved.
                    PrintOrderStatusRequisition(); //til ClickPrint
                    // Passes the Requisition line status and the matching order status id so each
                    // item line's inventory transaction carries both.
                    SetInventoryLineStatus(Utilities.Inven_trans_line_status.Requisition, (int)PurchStatus.Requisition, conn);
                }
            }
        }
        #endregion
        #region ToolClick_DeliveryNote
        /// <summary>
        /// Same sequence as the requisition action but without an active-row check, confirmation or
        /// electronic sending: set status, save, print the delivery note, update inventory lines.
        /// </summary>
        void ToolClick_DeliveryNote(DAL.db_conn conn)
        {
            bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.DeliveryNote);
            bsHeaderItem.OrdreStatus_id = (int)PurchStatus.DeliveryNote;
            LblStatus.Text = bsHeaderItem.OrdreStatus;
            SavePurchaseOrderContext();
            PrintOrderStatusDeleveryNote(); //til ClickPrint
            SetInventoryLineStatus(Utilities.Inven_trans_line_status.DeliveryNote, (int)PurchStatus.DeliveryNote, conn);
        }
        #endregion
        #region ToolClick_Invoice
        /// <summary>
        /// Same sequence again for the invoice status, with no print step between saving and the
        /// inventory update.
        /// </summary>
        void ToolClick_Invoice(DAL.db_conn conn)
        {
            bsHeaderItem.OrdreStatus = SystemEnums.GetDescription(PurchStatus.Invoice);
            bsHeaderItem.OrdreStatus_id = (int)PurchStatus.Invoice;
            LblStatus.Text = bsHeaderItem.OrdreStatus;
            SavePurchaseOrderContext();
            SetInventoryLineStatus(Utilities.Inven_trans_line_status.Invoice, (int)PurchStatus.Invoice, conn);
        }
        #endregion
        #region SetInventoryLineStatus
        /// <summary>
        /// Goes through the item lines of the order. A line with a positive identification_id, an
        /// item number and exactly one matching inventory transaction gets that row updated and its
        /// product's inventory sum recomputed. Any other item line gets a new transaction created
        /// from the purchase line. Lines of other types are left as they are.
        /// </summary>
        void SetInventoryLineStatus(Inven_trans_line_status LineStatus, int order_status, DAL.db_conn conn)
        {
            // Takes the order's lines as a list; an order with no lines skips the loop and the
            // final save.
            List<PurchLine_TMP> arrPurchLine = bsHeaderItem.PurchLine_TMP.ToList();
            if (arrPurchLine.Count > 0)
            {
                long new_inven_id = 0;
                foreach (PurchLine_TMP linie in arrPurchLine)
                {
                    int LinieType = 0;
                    // The line type is parsed from its string form; an unparsable value becomes 0
                    // and is then compared with PurchLineType.Item.
                    int.TryParse(linie.LinieType.ToString(), out LinieType);
                    if (LinieType == (int)PurchLineType.Item)
                    {
                        new_inven_id = 0;
                        // A null or non-numeric identification_id gives 0, which sends the line
                        // down the creation path below.
                        long.TryParse(System.Convert.ToString(linie.identification_id), out new_inven_id);

                        bool error = false;
                        if (new_inven_id > 0 && !string.IsNullOrEmpty(linie.VareNr))
                        {
                            // The shared _dt_inven_transact field is cleared and then replaced by
                            // the lookup result, so after the loop it holds the table for the last
                            // updated line.
                            _dt_inven_transact.Clear();
                            _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, new_inven_id);
                            // Zero matches, or more than one, counts as error and leads to a new
                            // transaction being created for this line.
                            if (_dt_inven_transact.Rows.Count == 1)
                            {
                                string strInvenStatus = SystemEnums.GetDescription(LineStatus);
                                // Posting text joins the status description with the voucher
                                // number; for description D and BilagsNr 1005 it becomes "D
                                // (B:1005)".
                                _dt_inven_transact.Rows[0]["posting_text"] = strInvenStatus + " (B:" + bsHeaderItem.BilagsNr + ")";
                                _dt_inven_transact.Rows[0]["line_status"] = (int)LineStatus;
                                _dt_inven_transact.Rows[0]["line_action"] = (int)LineActionType.Update;
                                _dt_inven_transact.Rows[0]["order_status"] = order_status;
                                // Writes the changed row back to the database, keyed on the id
                                // column.
                                DbFunctionsAll.DoUpdate(_dt_inven_transact, 0, 1, true, "id");


                                // Recomputes the stored inventory summary for this item number,
                                // because the transaction row it derives from has just changed.
                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(linie.VareNr, conn.da, false, false);
                            }
                            else { error = true; }
                        }
                        else { error = true; }

                        // Creation path: the header's status id, bottom discount percentage and
                        // exchange rate are parsed from their string forms, and any that cannot be
                        // parsed becomes 0. The callers set OrdreStatus_id just before this call,
                        // so the new transaction gets the new status.
                        if (error)
                        {
                            int OrdreStatus_id = 0;
                            int.TryParse(System.Convert.ToString(bsHeaderItem.OrdreStatus_id), out OrdreStatus_id);
                            decimal BundRabatPct = 0;
                            decimal.TryParse(System.Convert.ToString(bsHeaderItem.BundRabatPct), out BundRabatPct);
                            decimal Kurs = 0;
                            decimal.TryParse(System.Convert.ToString(bsHeaderItem.Kurs), out Kurs);

                            // new_inven_id is passed by ref, and the resulting id is stored on the
                            // line so a later status change finds this transaction through the
                            // update path instead of creating another.
                            InventoryFunctions.InvenTransactionsFromPurchaseOrderLines(linie, OriginalProductNo, this_order_processing, LineStatus, OrdreStatus_id, BundRabatPct, ref new_inven_id, bsHeaderItem.FakKundeNr, bsHeaderItem.FakKundeNavn, bsHeaderItem.Valuta, Kurs, 0, conn.da, conn.cn);
                            linie.identification_id = new_inven_id;
                        }
                        // line_action is reset to 0 on every item line, on both the update and the
                        // creation path.
                        linie.line_action = 0;
                    } //itemlinier
                }
                // One save at the end persists the identification_id and line_action changes made
                // to the lines.
                SavePurchaseOrderContext();
            }
        }
        #endregion
        #region PrintOrderStatusRequest
        /// <summary>
        /// Prints the purchase request for the active grid row. Returns true only after a stored
        /// PDF or a printer output; screen output and failures return false, as does a cancelled
        /// dialog.
        /// </summary>
        bool PrintOrderStatusRequest()
        {
            bool returnResult = false;
            if (GridOrders.ActiveRow != null)
            {
                // "dk" is only the default report number; on OK it is replaced by the report
                // picked in the dialog.
                string ReportNo = "dk";
                // This constant goes to ReportToDatabaseOrderDoc as the order status of the stored
                // document.
                const int OrderStatus = 20;
                ReportDetail rd = new ReportDetail(null, "PurchRequest", 1, null, (int)Gtables.Kob, ReportNo);

                PromptPrint_lang frm_prompt_print = new PromptPrint_lang(false, true, "PurchRequest", "Forespørgsel", "System");
                // The dialog is prefilled with the number of copies from the report detail.
                frm_prompt_print.tbNumberOfCopies.Value = rd.NumCopies;
                DialogResult retVal = frm_prompt_print.ShowDialog();
                if (retVal == DialogResult.OK)
                {
                    #region gem værdier til udskrivning
                    ReportNo = frm_prompt_print.cb_report.Value.ToString();
                    // An unparsable output value leaves GlobalVar.PrintOutputTo at 0, because
                    // int.TryParse writes 0 to its out argument on failure.
                    int.TryParse(System.Convert.ToString(frm_prompt_print.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (int)frm_prompt_print.tbNumberOfCopies.Value;
                    #endregion
                }
                else if (retVal == DialogResult.Cancel)
                {
                    // Cancel sets both print settings to -1, which makes the check below skip all
                    // printing and return false.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any other dialog result falls back to output 0 with one copy.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                frm_prompt_print.Dispose();
                // Only output values 0 to 3 do anything in the loop below; other values above -1
                // fall through to the "could not be printed" message.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int id = 0;
                    // The order id and grid voucher number are parsed from the active row, and
                    // unparsable cells become 0.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out id);
                    int BilagsNrInGrid = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNrInGrid);
                    string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(); //Regnskabets nr. i Regnskabet
                    int numcopies = 1;
                    int BilagsNr = 0;
                    int PrintDocType = rd.DocumentType;

                    DBReports dbrep = new DBReports();
                    DataTable dt = new DataTable();
                    bool isPDF = false;
                    bool isPrinted = false;
                    bool isViewer = false;
                    string ToEmailAddr = "";
                    bool EmailAddrIsValid = false;
                    try
                    {
                        // The request-specific email field is preferred over the default one; with
                        // both empty the address stays "" and its validity is left to
                        // IsValidEmailAdresse. Any exception here counts as an invalid address.
                        if (!string.IsNullOrEmpty(tbx_email_p_request.Text))
                            ToEmailAddr = tbx_email_p_request.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                            ToEmailAddr = tbx_email_p_default.Text;
                        if (GlobalFunctionsFunc.IsValidEmailAdresse(ToEmailAddr))
                            EmailAddrIsValid = true;
                        else
                            EmailAddrIsValid = false;
                    }
                    catch
                    {
                        EmailAddrIsValid = false;
                    }
                    #region Print
                    try
                    {
                        // One pass is made per report row returned for this document type, report
                        // type and group, and each row's Numcopies is used for its printing.
                        dt = dbrep.GetSystemFileReportToPrint(PrintDocType, rd.ReportType, rd.ReportGroup);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Fresh report helpers are made per row, and isPDF and isPrinted are
                            // reset per row while isViewer is not. After the loop the PDF and
                            // printer flags reflect the last row, and isViewer stays true once any
                            // row went to screen.
                            ReportsPurchase ReportsPurchase = new ReportsPurchase(rd);
                            ReportFunctions ReportFunc = new ReportFunctions(rd, false, false);
                            isPDF = false;
                            isPrinted = false;
                            #region gem værdier til udskrivning
                            if (GlobalVar.PrintOutputTo < 2)
                            {

                                // The voucher number is chosen once. Output 0 reuses the grid
                                // number (grid 1005 gives 1005), and output 1 draws the next
                                // number from the series on the first row, which later rows reuse.
                                if (!(BilagsNr > 0))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        BilagsNr = BilagsNrInGrid;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        BilagsNr = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
                                }
                            }
                            #endregion gem værdier til udskrivning

                            #region printe
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                // PrintPurchOrderFlow reports success as a bool. On success,
                                // output 0 marks screen output, and output 1 marks printed output
                                // and also builds one copy to store as a PDF document record.
                                if (ReportsPurchase.PrintPurchOrderFlow(rd, id, BilagsNr, (int)dt.Rows[i]["Numcopies"], ReportNo, "Forespørgsel", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        isViewer = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        isPrinted = true;

                                        // A failure while building or storing the PDF is
                                        // swallowed, so the printer result still counts as
                                        // printed.
                                        try
                                        {
                                            Report r = ReportsPurchase.Build_KrePurchDoc(rd, id, BilagsNr, 1, ReportNo, "Forespørgsel", "PurchRequest"); //Generer rapporten
                                            if (r != null)
                                            {
                                                // The returned document id is discarded on this
                                                // path; the bool argument is false here and true on
                                                // the email path below.
                                                ReportFunc.ReportToDatabaseOrderDoc(r, BilagsNr.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", ToEmailAddr, 0, "", OrderStatus, FakKundeNr, id, false, DocHistoryDocTypes.PurchRequest, BilagsNrInGrid.ToString());
                                                r.Dispose();
                                            }
                                        }
                                        catch
                                        {
                                            //fejl ved PDF
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3) //Preview
                            {
                                // Outputs 2 and 3 both need a valid email address; otherwise each
                                // report row shows the invalid-address message and no PDF is made.
                                if (EmailAddrIsValid)
                                {
                                    // A new number is drawn from the series only if no voucher
                                    // number has been chosen yet in this call.
                                    if (!(BilagsNr > 0))
                                        BilagsNr = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");


                                    int new_docForm_id = 0;
                                    try
                                    {
                                        Report r = ReportsPurchase.Build_KrePurchDoc(rd, id, BilagsNr, 1, ReportNo, "TilbForespørgselud", "PurchRequest"); //Generer rapporten
                                        if (r != null)
                                        {
                                            // The returned id of the stored document is what the
                                            // mail draft refers to; it stays 0 if building fails
                                            // or no report is returned.
                                            new_docForm_id = ReportFunc.ReportToDatabaseOrderDoc(r, BilagsNr.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", ToEmailAddr, 0, "", OrderStatus, FakKundeNr, id, true, DocHistoryDocTypes.PurchRequest, BilagsNrInGrid.ToString());
                                            r.Dispose();
                                            isPDF = true;
                                        }
                                    }
                                    catch
                                    {
                                        //fejl ved PDF
                                    }

                                    // Output 2 ends with the stored PDF and takes no further step.
                                    if (GlobalVar.PrintOutputTo == 2) //Preview
                                    {
                                    }
                                    else if (GlobalVar.PrintOutputTo == 3) //Preview + attachment
                                    {
                                        // With grid number 1005 and voucher number 42, the subject
                                        // reads "Forespørgsel: 1005-42 - " followed by the
                                        // creditor number and name from the form.
                                        string Subject = "Forespørgsel: " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                        string ToAddress = ToEmailAddr;
                                        string CcAddress = "";
                                        string DocNumber = BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString();
                                        string DocType = "Forespørgsel";
                                        // Creates a mail draft referring to the stored document
                                        // id; this also runs when building the PDF failed, and
                                        // then passes id 0.
                                        Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(Subject, ToAddress, CcAddress, DocNumber, DocType, new_docForm_id);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            #endregion printe
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception ends the loop for all remaining rows and shows the stack
                        // trace; the flags keep whatever had been set so far.
                        System.Windows.Forms.MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                    #endregion Print

                    #region UpdateBilagsUdskrevetFakturaegnePå
                    // The result is chosen in the order PDF, then printer, then screen, and each
                    // message shows the grid number and voucher number, such as "1005-42".
                    if (isPDF)
                    {
                        System.Windows.Forms.MessageBox.Show("Forespørgsel " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " er lavet som PDF Forespørgsel!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        returnResult = true;
                    }
                    else if (isPrinted)
                    {
                        System.Windows.Forms.MessageBox.Show("Forespørgsel " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " er udskrevet til printer!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        returnResult = true;
                    }
                    else if (isViewer)
                    {
                        System.Windows.Forms.MessageBox.Show("Forespørgsel " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Screen output is treated as a draft and returns false.
                        returnResult = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Forespørgsel " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " kunne ikke udskrives!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        returnResult = false;
                    }
                    #endregion
                }
            }
            return returnResult;
        }
        #endregion
        #region PrintOrderStatusRequisition
        /// <summary>
        /// Prints the requisition for the active grid row with the same flow as the request print,
        /// using requisition report names, its own email field and the "Rekvisition" number series.
        /// Results are shown as desktop pop-ups, and unlike the request print, screen output also
        /// returns true.
        /// </summary>
        bool PrintOrderStatusRequisition()
        {
            bool returnResult = false;
            if (GridOrders.ActiveRow != null)
            {
                string ReportNo = "dk";
                // This constant goes to ReportToDatabaseOrderDoc as the order status of the stored
                // requisition document.
                const int OrderStatus = 21;
                // The report detail is built for the requisition report name, and its NumCopies
                // prefills the dialog below.
                ReportDetail rd = new ReportDetail(null, "PurchRequisition", 2, null, (int)Gtables.Kob, ReportNo);

                PromptPrint_lang frm_prompt_print = new PromptPrint_lang(false, true, "PurchRequisition", "Rekvisition", "System");
                frm_prompt_print.tbNumberOfCopies.Value = rd.NumCopies;
                DialogResult retVal = frm_prompt_print.ShowDialog();
                if (retVal == DialogResult.OK)
                {
                    #region gem værdier til udskrivning
                    ReportNo = frm_prompt_print.cb_report.Value.ToString();
                    // An unparsable output value leaves GlobalVar.PrintOutputTo at 0, which means
                    // screen output.
                    int.TryParse(System.Convert.ToString(frm_prompt_print.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (int)frm_prompt_print.tbNumberOfCopies.Value;
                    #endregion
                }
                else if (retVal == DialogResult.Cancel)
                {
                    // Cancel sets both print settings to -1, so nothing is printed and false is
                    // returned.
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    // Any other dialog result falls back to output 0 with one copy.
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }
                frm_prompt_print.Dispose();
                if (GlobalVar.PrintOutputTo > -1)
                {
                    int id = 0;
                    // The order id and grid voucher number are parsed from the active row, and
                    // unparsable cells become 0.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out id);
                    int BilagsNrInGrid = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNrInGrid);
                    string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(); //Regnskabets nr. i Regnskabet
                    int BilagsNr = 0;
                    int PrintDocType = rd.DocumentType;

                    DBReports dbrep = new DBReports();
                    DataTable dt = new DataTable();
                    bool isPDF = false;
                    bool isPrinted = false;
                    bool isViewer = false;
                    string ToEmailAddr = "";
                    bool EmailAddrIsValid = false;
                    try
                    {
                        // The requisition email field takes priority over the default email field;
                        // any exception while choosing or checking the address counts as invalid.
                        if (!string.IsNullOrEmpty(tbx_email_p_requisition.Text))
                            ToEmailAddr = tbx_email_p_requisition.Text;
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                            ToEmailAddr = tbx_email_p_default.Text;
                        if (GlobalFunctionsFunc.IsValidEmailAdresse(ToEmailAddr))
                            EmailAddrIsValid = true;
                        else
                            EmailAddrIsValid = false;
                    }
                    catch
                    {
                        EmailAddrIsValid = false;
                    }
                    #region Print
                    try
                    {
                        // One pass is made per report row returned for the requisition document
                        // type, and each row's Numcopies is used for printing.
                        dt = dbrep.GetSystemFileReportToPrint(PrintDocType, rd.ReportType, rd.ReportGroup);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // isPDF and isPrinted are reset per row while isViewer is not, so
                            // after the loop the PDF and printer flags reflect the last row only.
                            ReportsPurchase ReportsPurchase = new ReportsPurchase(rd);
                            ReportFunctions ReportFunc = new ReportFunctions(rd, false, false);
                            isPDF = false;
                            isPrinted = false;
                            #region gem værdier til udskrivning
                            if (GlobalVar.PrintOutputTo < 2)
                            {

                                // Output 0 reuses the grid voucher number, and output 1 draws the
                                // next requisition number once, which later rows reuse.
                                if (!(BilagsNr > 0))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        BilagsNr = BilagsNrInGrid;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                        BilagsNr = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
                                }
                            }
                            #endregion gem værdier til udskrivning

                            #region printe
                            if (GlobalVar.PrintOutputTo < 2)
                            {
                                // On success, output 0 marks screen output, and output 1 marks
                                // printed output and also stores one copy as a PDF document
                                // record.
                                if (ReportsPurchase.PrintPurchOrderFlow(rd, id, BilagsNr, (int)dt.Rows[i]["Numcopies"], ReportNo, "Rekvisition", true))
                                {
                                    if (GlobalVar.PrintOutputTo == 0)
                                        isViewer = true;
                                    else if (GlobalVar.PrintOutputTo == 1)
                                    {
                                        isPrinted = true;

                                        // A failure while building or storing the PDF is
                                        // swallowed, so isPrinted stays true.
                                        try
                                        {
                                            Report r = ReportsPurchase.Build_KrePurchDoc(rd, id, BilagsNr, 1, ReportNo, "Rekvisition", "PurchRequisition"); //Generer rapporten
                                            if (r != null)
                                            {
                                                ReportFunc.ReportToDatabaseOrderDoc(r, BilagsNr.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", ToEmailAddr, 0, "", OrderStatus, FakKundeNr, id, false, DocHistoryDocTypes.PurchRequisition, BilagsNrInGrid.ToString());
                                                r.Dispose();
                                            }
                                        }
                                        catch
                                        {
                                            //fejl ved PDF
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3) //Preview
                            {
                                // Outputs 2 and 3 need a valid email address; otherwise each
                                // report row shows the invalid-address message and nothing is
                                // stored.
                                if (EmailAddrIsValid)
                                {
                                    if (!(BilagsNr > 0))
                                        BilagsNr = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");


                                    int new_docForm_id = 0;
                                    try
                                    {
                                        Report r = ReportsPurchase.Build_KrePurchDoc(rd, id, BilagsNr, 1, ReportNo, "Rekvisition", "PurchRequisition"); //Generer rapporten
                                        if (r != null)
                                        {
                                            // The stored document id is kept for the mail draft
                                            // and stays 0 if the report could not be built.
                                            new_docForm_id = ReportFunc.ReportToDatabaseOrderDoc(r, BilagsNr.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", ToEmailAddr, 0, "", OrderStatus, FakKundeNr, id, true, DocHistoryDocTypes.PurchRequisition, BilagsNrInGrid.ToString());
                                            r.Dispose();
                                            isPDF = true;
                                        }
                                    }
                                    catch
                                    {
                                        //fejl ved PDF
                                    }

                                    // Output 2 ends with the stored PDF.
                                    if (GlobalVar.PrintOutputTo == 2) //Preview
                                    {
                                    }
                                    else if (GlobalVar.PrintOutputTo == 3) //Preview + attachment
                                    {
                                        // With grid number 1005 and voucher number 42, the subject
                                        // reads "Rekvisition: 1005-42 - " followed by the creditor
                                        // number and name from the form.
                                        string Subject = "Rekvisition: " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                        string ToAddress = ToEmailAddr;
                                        string CcAddress = "";
                                        string DocNumber = BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString();
                                        string DocType = "Rekvisition";
                                        // The mail draft refers to new_docForm_id, which is 0 when
                                        // building the PDF failed.
                                        Landaro.MailService.mail_service_functions.Create_mail_to_Outlook(Subject, ToAddress, CcAddress, DocNumber, DocType, new_docForm_id);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            #endregion printe
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception ends the loop for all remaining rows and shows the stack
                        // trace; the flags keep what had been set before it.
                        System.Windows.Forms.MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }
                    #endregion Print

                    #region UpdateBilagsUdskrevetFakturaegnePå
                    // The result is chosen in the order PDF, then printer, then screen, and each
                    // is shown as a 300 by 200 desktop pop-up with DesktopAlert_header and the
                    // voucher number.
                    if (isPDF)
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " er gemt som PDF rekvisition!", "Rekvisition nr. " + BilagsNr, "Nr." + BilagsNr, new Size(300, 200));
                        returnResult = true;
                    }
                    else if (isPrinted)
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " er udskrevet til printer!", "Rekvisition nr. " + BilagsNr, "Nr." + BilagsNr, new Size(300, 200));
                        returnResult = true;
                    }
                    else if (isViewer)
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Rekvisition nr. " + BilagsNr, "Nr." + BilagsNr, new Size(300, 200));
                        // Screen output counts as success here, unlike in the request print.
                        returnResult = true;
                    }
                    else
                    {
                        // Reached when no flag was set, for example after an invalid email
                        // address, a failed flow, an exception before any output, or an output
                        // value outside 0 to 3.
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + BilagsNrInGrid.ToString() + "-" + BilagsNr.ToString() + " kunne ikke udskrives!", "Rekvisition nr. " + BilagsNr, "Nr." + BilagsNr, new Size(300, 200));
                        returnResult = false;
                    }
                    #endregion
                }
            }
            return returnResult;
        }
        #endregion
        #endregion
    }
}
