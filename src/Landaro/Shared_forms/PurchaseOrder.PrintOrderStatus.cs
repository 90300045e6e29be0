/*
 * Prints purchase order documents for the row selected in GridOrders and handles the form's
 * side-menu commands. The requisition and delivery note methods share one pattern. A language
 * prompt sets the shared GlobalVar.PrintOutputTo and GlobalVar.PrintCopies, and the order id,
 * number and customer number are read from the active grid row. Each report configuration row from
 * DBReports then drives a print, a stored PDF or an Outlook mail, and a popup reports the outcome.
 * The invoice method validates lines and payment terms, lets the user confirm date and terms,
 * saves the order and prints a draft, while the menu handler opens one db_conn per click and
 * dispatches on the item key, with some helpers sharing the _runWaitForm field with the print
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.Loader;
using Landaro.DAL;
using Landaro.MailService;
using Landaro.ThirdParty.Bilagscan;
using Landaro.ThirdParty;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {

        #region Users functions for printing

        /// <summary>
        /// Returns true only when a popup for a stored PDF, a printout or a screen output was
        /// shown. It returns false with no active row, after a cancelled prompt, or when no
        /// configuration row produced output.
        /// </summary>
        private Boolean PrintOrderStatusRequisition()
        {
            Boolean ret_value = false;

            // Everything depends on a selected order row; with none the method returns false
            // without showing any prompt.
            if (GridOrders.ActiveRow != null)
            {
                // Default language; it is replaced by the prompt's choice only when the dialog
                // returns OK, so any other result keeps this value.
                string rep_language = "dk";
                // Requisition settings; repdata supplies the default copy count for the prompt and
                // the document type, report type and group used to fetch configuration rows below.
                ReportDetailData repdata = ReportDetail.GetReportDetail(null, "PurchRequisition", 2, null, 8, rep_language);

                #region Wait Load Window
                // The wait form is hidden while the modal prompt is open and shown again after it
                // closes. The IsDisposed check matters because ItemClick_oio_import disposes the
                // form but leaves _runWaitForm pointing at it.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.SetLoaderText("Ordrestatus.. [ Skifter status på lagerposter ]..");
                    _runWaitForm.Hide();
                }
                #endregion // Wait Load Window


                PromptPrint_lang _Prompt = new PromptPrint_lang(false, true, "PurchRequisition", "Rekvisition", "System");

                // Prefills the copy count from the report settings; the user may change it, and
                // only the OK branch copies it to GlobalVar.PrintCopies.
                _Prompt.tbNumberOfCopies.Value = repdata.NumCopies;
                DialogResult result = _Prompt.ShowDialog();
                // Three outcomes set the shared output mode: OK parses the selected output type,
                // Cancel stores -1 so everything below is skipped, and any other dialog result
                // falls back to mode 0 with one copy.
                if (result == DialogResult.OK)
                {
                    rep_language = _Prompt.cb_report.Value.ToString();
                    // PrintOutputTo is passed as the out argument, so if the selected item's value
                    // does not parse as an integer, TryParse writes 0 and the run proceeds as a
                    // copy print.
                    int.TryParse(Convert.ToString(_Prompt.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                    GlobalVar.PrintCopies = (Int32)_Prompt.tbNumberOfCopies.Value;
                }
                else if (result == DialogResult.Cancel)
                {
                    GlobalVar.PrintOutputTo = -1;
                    GlobalVar.PrintCopies = -1;
                }
                else
                {
                    GlobalVar.PrintOutputTo = 0;
                    GlobalVar.PrintCopies = 1;
                }

                // Every value needed from the prompt has been read above, so it is disposed before
                // the print work starts.
                _Prompt.Dispose();


                #region Wait Load Window
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.SetLoaderText("Ordrestatus.. [ Skifter status på lagerposter ]..");
                    _runWaitForm.Show();
                }
                #endregion // How a wait Loader

                // Modes used below: 0 and 1 go to printer or screen, 2 and 3 build a stored PDF
                // that needs a valid mail address, and 3 also opens an Outlook mail. A value above
                // 3 passes this check but matches no branch in the loop, so it ends in the failure
                // popup.
                if (GlobalVar.PrintOutputTo > -1)
                {
                    Int32 OrderId = 0;
                    // A cell value that does not parse as an integer leaves OrderId or OrderNr at
                    // 0, which then feeds the number choice and the popup text.
                    Int32.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out OrderId);
                    Int32 OrderNr = 0;
                    Int32.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out OrderNr);
                    // FakKundeNr is passed as text to ReportToDatabaseOrderDoc with each stored
                    // PDF.
                    string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                    #region Variables

                    // The document number shared by every configuration row. It starts at 0 and is
                    // chosen on the first row that needs one, so later rows reuse it instead of
                    // drawing another number from the series.
                    Int32 numberassignedToDoc = 0;


                    int DocType = repdata.DocumentType;


                    DBReports DAL = new DBReports();
                    DataTable dt = new DataTable();

                    // Flags read after the loop to pick the popup. SaveToDB and RepPrintOut are
                    // cleared at the start of each row but Repdisplay never is, so after several
                    // rows the first two reflect the last row while Repdisplay stays true once any
                    // row set it.
                    Boolean SaveToDB = false;

                    Boolean RepPrintOut = false;
                    Boolean Repdisplay = false;

                    string mail_address = "";
                    Boolean mail_address_validity = false;
                    #endregion // Variables

                    #region PDF EMAIL ADDRESS SETTINGS
                    // The requisition box wins over the default box. If both are empty,
                    // mail_address keeps its initial value and IsValidEmailAdresse decides, and
                    // any exception in this block leaves the address marked invalid.
                    try
                    {
                        if (!string.IsNullOrEmpty(tbx_email_p_requisition.Text))
                        {
                            mail_address = tbx_email_p_requisition.Text;
                        }
                        else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                        {
                            mail_address = tbx_email_p_default.Text;
                        }

                        if (GlobalFunctionsFunc.IsValidEmailAdresse(mail_address))
                        {
                            mail_address_validity = true;
                        }
                        else
                        {
                            mail_address_validity = false;
                        }
                    }
                    catch
                    {
                        mail_address_validity = false;
                    }
                    #endregion // PDF EMAIL ADDRESS SETTINGS

                    try
                    {

                        // Each returned row is one configured output of this document, and its
                        // Numcopies column sets the copy count for the print flow. With no rows
                        // the loop is skipped, every flag stays false and the failure popup shows
                        // number 0.
                        dt = DAL.GetSystemFileReportToPrint(DocType, repdata.ReportType, repdata.ReportGroup);

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            // Fresh report helpers are built for each row from the same repdata;
                            // both ReportFunctions flags are false in this method.
                            ReportsPurchase PrintInv = new ReportsPurchase(repdata);

                            ReportFunctions Payplanprint = new ReportFunctions(repdata, false, false);


                            SaveToDB = false;
                            RepPrintOut = false;

                            #region Select Printing Number
                            if (GlobalVar.PrintOutputTo < 2) // Printing to printer or screen
                            {
                                // Example: in mode 0 with OrderNr 1050 the copy carries 1050 and
                                // no series number is used. In mode 1 the first row draws the next
                                // number from the "Rekvisition"/"Køb" series and later rows keep
                                // it. If OrderNr is 0, mode 0 leaves the number at 0 and repeats
                                // this check on every row.
                                if (numberassignedToDoc <= 0) // First Time no number has been selected
                                {
                                    if (GlobalVar.PrintOutputTo == 0) // Printing Copy Screen/Printer
                                    {

                                        numberassignedToDoc = OrderNr;
                                    }
                                    else if (GlobalVar.PrintOutputTo == 1) // Printing Definitely
                                    {
                                        numberassignedToDoc = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
                                    }
                                }

                                // Build report
                                if (PrintInv.PrintPurchOrderFlow(repdata, OrderId, numberassignedToDoc, (int)dt.Rows[i]["Numcopies"], rep_language, "Rekvisition", true))
                                {
                                    // Only a true result from PrintPurchOrderFlow reaches these
                                    // flags. A false result leaves the row without a flag, and in
                                    // mode 1 the copy is then not stored either.
                                    if (GlobalVar.PrintOutputTo == 0) // PrintCopy (Nr ingen ambitioner om tælering)
                                    {
                                        RepPrintOut = true;
                                    }
                                    else if (GlobalVar.PrintOutputTo == 1) // Printing Definitely
                                    {
                                        // In mode 1 the print flow is followed by building one
                                        // more copy with Build_KrePurchDoc and storing it under
                                        // the numbered document. Any exception in this step is
                                        // caught without a message, so Repdisplay stays true even
                                        // if storing did not happen.
                                        Repdisplay = true;

                                        try
                                        {
                                            // Built separately from the print flow, with a single
                                            // copy, only for storage.
                                            global::FastReport.Report rep = PrintInv.Build_KrePurchDoc(repdata, OrderId, numberassignedToDoc,
                                                                                                                      1, rep_language, "Rekvisition", "PurchRequisition");   ///Rekvisition

                                            // A null report skips the database step without any
                                            // message.
                                            if (rep != null)
                                            {
                                                // Gemmer i Database.
                                                Payplanprint.ReportToDatabaseOrderDoc(rep, numberassignedToDoc.ToString(), "PurchRequisition", "Rekvisition", 1, ///Rekvisition
                                                    "pdf", mail_address, 0, "", 21, FakKundeNr, OrderId, false, DocHistoryDocTypes.PurchRequisition, OrderNr.ToString());    ///Rekvisition

                                                // The report is disposed after storing. The return
                                                // value of ReportToDatabaseOrderDoc is ignored in
                                                // mode 1, and its boolean argument is false here but
                                                // true in the PDF branch.
                                                rep.Dispose();
                                            }
                                        }
                                        catch
                                        {
                                        }

                                    }
                                }

                            }
                            else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                            {
                                // Without a valid address the row produces no document and draws
                                // no series number, and the invalid-address message is shown once
                                // for each configuration row.
                                if (mail_address_validity)
                                {
                                    #region Select Printing Number (2-)
                                    // In modes 2 and 3 the number comes from the
                                    // "Rekvisition"/"Køb" series, drawn on the first row and
                                    // reused by later rows.
                                    if (numberassignedToDoc <= 0) // First Time no number has been selected
                                    {
                                        numberassignedToDoc = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");   ///Rekvisition
                                    }
                                    #endregion // Select Printing Number (2-)
                                    // attachno receives the value returned by
                                    // ReportToDatabaseOrderDoc and stays 0 when the report is null
                                    // or building throws.
                                    Int32 attachno = 0;
                                    #region // Build report

                                    try
                                    {
                                        global::FastReport.Report rep = PrintInv.Build_KrePurchDoc(repdata, OrderId, numberassignedToDoc,
                                                                                                                  1, rep_language, "Rekvisition", "PurchRequisition");   ///Rekvisition

                                        if (rep != null)
                                        {
                                            attachno = Payplanprint.ReportToDatabaseOrderDoc(rep, numberassignedToDoc.ToString(), "PurchRequisition", "Rekvisition", 1, ///Rekvisition
                                                 "pdf", mail_address, 0, "", 21, FakKundeNr, OrderId, true, DocHistoryDocTypes.PurchRequisition, OrderNr.ToString());    ///Rekvisition

                                            rep.Dispose();
                                            // SaveToDB is set only after the PDF was actually
                                            // built and stored. A failure leaves it false; the
                                            // catch below shows its cause and the failure popup
                                            // reports it.
                                            SaveToDB = true;
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // The failure is logged with a timestamp in which slashes
                                        // and spaces become underscores and colons are removed,
                                        // then shown to the user; the loop carries on with the
                                        // next row.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "PurchaseOrder.cs PrintOrderStatusRequisition", exc, "");
                                        LandaroMessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + exc.Message + " ]");
                                    }
                                    #endregion // // Build report

                                    #region // Bygger E-mail Outlook

                                    // Mode 2 ends with the stored PDF. Mode 3 also requires
                                    // SaveToDB, so no mail is opened for a PDF that was not
                                    // stored.
                                    if (GlobalVar.PrintOutputTo == 2)
                                    {

                                    }
                                    else if (GlobalVar.PrintOutputTo == 3 && SaveToDB)
                                    {
                                        // Example: with OrderNr 1050 and document number 37 the
                                        // subject reads "Rekvisition: 1050-37 - " followed by the
                                        // customer number and name from the header fields, and the
                                        // body is "1050-37".
                                        string subject = "Rekvisition" + ": " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + " - " +
                                            cbFakKundeNr.Text + " " + tbFakNavn.Text;

                                        string to = mail_address;
                                        string cc = "";

                                        string body = OrderNr.ToString() + "-" + numberassignedToDoc.ToString();
                                        string rep_type = "Rekvisition";

                                        // Receives the attachno returned by the storing call in
                                        // this same row, so it relies on that call having
                                        // completed.
                                        mail_service_functions.Create_mail_to_Outlook(subject, to, cc, body, rep_type, attachno);
                                    }

                                    #endregion // // Bygger E-mail Outlook
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            #endregion // Select Printing Number

                        }
                    }

                    catch (Exception ex)
                    {
                        // Catches exceptions outside the inner handlers, such as from fetching the
                        // configuration rows or casting Numcopies to int. It ends the loop, and
                        // the flags set so far still decide the popup below.
                        LandaroMessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                    }

                    // Popups are checked in the order SaveToDB, RepPrintOut, Repdisplay, so a
                    // stored PDF outranks a printout. Each message shows OrderNr and the document
                    // number joined by a hyphen, for example "1050-37".
                    if (SaveToDB)
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() +
                                                                             " er gemt som PDF rekvisition!", "Rekvisition nr. " + numberassignedToDoc.ToString(), ///Rekvisition
                                                                             "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                        ret_value = true;
                    }
                    else if (RepPrintOut)
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + ///Rekvisition
                                                              " er udskrevet til printer!", "Rekvisition nr. " + numberassignedToDoc.ToString(), ///Rekvisition
                                                              "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                        ret_value = true;
                    }
                    else if (Repdisplay)
                    {
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + ///Rekvisition
                                                              " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Rekvisition nr. " + numberassignedToDoc.ToString(), ///Rekvisition
                                                              "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                        ret_value = true;
                    }
                    else
                    {
                        // Reached when no flag is set, which includes a missing configuration, an
                        // invalid address or a false print flow result; the method then returns
                        // false.
                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Rekvisition", "Rekvisition " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + ///Rekvisition
                                                              " kunne ikke udskrives!", "Rekvisition nr. " + numberassignedToDoc.ToString(), ///Rekvisition
                                                              "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                        ret_value = false;
                    }

                }
            }

            return ret_value;

        }

        /// <summary>
        /// Same flow as PrintOrderStatusRequisition, using the delivery note report key, its own
        /// mail box and the "Følgeseddel"/"Køb" series. The whole body sits in a try whose catch
        /// returns false, and a build failure in modes 2 and 3 is discarded without a message.
        /// </summary>
        private Boolean PrintOrderStatusDeleveryNote()
        {
            Boolean ret_value = false;
            try
            {
                if (GridOrders.ActiveRow != null)
                {
                    string rep_language = "dk";
                    // Delivery note settings, giving the default copy count and the keys for the
                    // configuration rows fetched below.
                    ReportDetailData repdata = ReportDetail.GetReportDetail(null, "PurchDeliverynote", 6, null, 8, rep_language);

                    #region Wait Load Window
                    // Same hide and show around the modal prompt as in the requisition method,
                    // here with the delivery note loader text.
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.SetLoaderText("Ordrestatus.. [ Følgeseddel ]..");
                        _runWaitForm.Hide();
                    }
                    #endregion // Wait Load Window


                    PromptPrint_lang _Prompt = new PromptPrint_lang(false, true, "PurchDeliverynote", "Følgeseddel", "System");

                    _Prompt.tbNumberOfCopies.Value = repdata.NumCopies;
                    DialogResult result = _Prompt.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        rep_language = _Prompt.cb_report.Value.ToString();
                        // As in the requisition method, an unparsable output value makes TryParse
                        // store 0 in the shared field, so the run becomes a copy print.
                        int.TryParse(Convert.ToString(_Prompt.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
                        GlobalVar.PrintCopies = (Int32)_Prompt.tbNumberOfCopies.Value;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel stores -1 in both shared values, which skips all printing and
                        // returns false.
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }

                    _Prompt.Dispose();


                    #region Wait Load Window
                    if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                    {
                        _runWaitForm.SetLoaderText("Ordrestatus.. [ Følgeseddel ]..");
                        _runWaitForm.Show();
                    }
                    #endregion // How a wait Loader

                    // Same mode split: 0 and 1 print or show, 2 and 3 build a stored PDF, and 3
                    // also opens Outlook.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        Int32 OrderId = 0;
                        Int32.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out OrderId);
                        Int32 OrderNr = 0;
                        Int32.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out OrderNr);
                        string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        #region Variables

                        // Number shared by all configuration rows; it is chosen on the first row
                        // that needs one.
                        Int32 numberassignedToDoc = 0;


                        int DocType = repdata.DocumentType;

                        DBReports DAL = new DBReports();
                        DataTable dt = new DataTable();

                        // Again only SaveToDB and RepPrintOut are reset per row, while Repdisplay
                        // keeps its value once set.
                        Boolean SaveToDB = false;

                        Boolean RepPrintOut = false;
                        Boolean Repdisplay = false;

                        string mail_address = "";
                        Boolean mail_address_validity = false;
                        #endregion // Variables

                        #region PDF EMAIL ADDRESS SETTINGS
                        try
                        {
                            // The delivery note box takes priority over the default box.
                            if (!string.IsNullOrEmpty(tbx_email_p_delivery_note.Text))
                            {
                                mail_address = tbx_email_p_delivery_note.Text;
                            }
                            else if (!string.IsNullOrEmpty(tbx_email_p_default.Text))
                            {
                                mail_address = tbx_email_p_default.Text;
                            }

                            if (GlobalFunctionsFunc.IsValidEmailAdresse(mail_address))
                            {
                                mail_address_validity = true;
                            }
                            else
                            {
                                mail_address_validity = false;
                            }
                        }
                        catch
                        {
                            mail_address_validity = false;
                        }
                        #endregion // PDF EMAIL ADDRESS SETTINGS


                        try
                        {
                            // No rows means no output and a failure popup with number 0.
                            dt = DAL.GetSystemFileReportToPrint(DocType, repdata.ReportType, repdata.ReportGroup);

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                ReportsPurchase PrintInv = new ReportsPurchase(repdata);

                                ReportFunctions Payplanprint = new ReportFunctions(repdata, false, false);

                                SaveToDB = false;
                                RepPrintOut = false;

                                #region Select Printing Number
                                if (GlobalVar.PrintOutputTo < 2) // Printing to printer or screen
                                {
                                    if (numberassignedToDoc <= 0) // First Time no number has been selected
                                    {
                                        if (GlobalVar.PrintOutputTo == 0) // Printing Copy Screen/Printer
                                        {

                                            // In mode 0 the order number itself becomes the
                                            // document number, while mode 1 draws from the
                                            // "Følgeseddel"/"Køb" series.
                                            numberassignedToDoc = OrderNr;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1) // Printing Definitely
                                        {
                                            numberassignedToDoc = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
                                        }
                                    }

                                    // Build report
                                    if (PrintInv.PrintPurchOrderFlow(repdata, OrderId, numberassignedToDoc, (int)dt.Rows[i]["Numcopies"], rep_language, "Følgeseddel", true))
                                    {
                                        if (GlobalVar.PrintOutputTo == 0) // PrintCopy (Nr ingen ambitioner om tælering)
                                        {
                                            RepPrintOut = true;
                                        }
                                        else if (GlobalVar.PrintOutputTo == 1) // Printing Definitely
                                        {
                                            // Unlike the requisition method, an exception while
                                            // building or storing the mode 1 copy is shown in a
                                            // message box. Repdisplay is already true, so the
                                            // screen popup is still shown.
                                            Repdisplay = true;

                                            try
                                            {
                                                global::FastReport.Report rep = PrintInv.Build_KrePurchDoc(repdata, OrderId, numberassignedToDoc,
                                                                                                                          1, rep_language, "Følgeseddel", "PurchDeliverynote");   ///Følgeseddel

                                                if (rep != null)
                                                {
                                                    // Gemmer i Database.
                                                    Payplanprint.ReportToDatabaseOrderDoc(rep, numberassignedToDoc.ToString(), "PurchDeliverynote", "Følgeseddel", 1, ///Følgeseddel
                                                        "pdf", mail_address, 0, "", 22, FakKundeNr, OrderId, false, DocHistoryDocTypes.PurchDeliveryNote, OrderNr.ToString());    ///Følgeseddel

                                                    // Stored with the delivery note history type; the
                                                    // returned value is not used in mode 1.
                                                    rep.Dispose();
                                                }
                                            }
                                            catch (Exception exc)
                                            {
                                                LandaroMessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + exc.Message + " ]");
                                            }

                                        }
                                    }

                                }
                                else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
                                {
                                    // An invalid address shows the message once per configuration
                                    // row and draws no series number.
                                    if (mail_address_validity)
                                    {
                                        #region Select Printing Number (2-)
                                        if (numberassignedToDoc <= 0) // First Time no number has been selected
                                        {
                                            numberassignedToDoc = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");   ///Følgeseddel
                                        }
                                        #endregion // Select Printing Number (2-)
                                        Int32 attachno = 0;
                                        #region // Build report

                                        try
                                        {
                                            global::FastReport.Report rep = PrintInv.Build_KrePurchDoc(repdata, OrderId, numberassignedToDoc,
                                                                                                                      1, rep_language, "Følgeseddel", "PurchDeliverynote");   ///Følgeseddel

                                            if (rep != null)
                                            {

                                                // The returned value becomes attachno for the
                                                // Outlook mail in mode 3; the boolean argument is
                                                // true here but false in mode 1.
                                                attachno = Payplanprint.ReportToDatabaseOrderDoc(rep, numberassignedToDoc.ToString(), "PurchDeliverynote", "Følgeseddel", 1, ///Følgeseddel
                                                     "pdf", mail_address, 0, "", 22, FakKundeNr, OrderId, true, DocHistoryDocTypes.PurchDeliveryNote, OrderNr.ToString());    ///Følgeseddel

                                                rep.Dispose();
                                                // Set only after storing has returned. Any exception
                                                // in this try is discarded and leaves SaveToDB
                                                // false, so mode 3 opens no mail and, since modes 2
                                                // and 3 set no other flag, the failure popup
                                                // follows.
                                                SaveToDB = true;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        #endregion // // Build report

                                        #region // Bygger E-mail Outlook

                                        if (GlobalVar.PrintOutputTo == 2)
                                        {

                                        }
                                        else if (GlobalVar.PrintOutputTo == 3 && SaveToDB)
                                        {
                                            // Subject follows the requisition pattern, for example
                                            // "Følgeseddel: 1050-37 - " followed by the customer
                                            // number and name.
                                            string subject = "Følgeseddel" + ": " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + " - " +
                                                cbFakKundeNr.Text + " " + tbFakNavn.Text;

                                            string to = mail_address;
                                            string cc = "";

                                            string body = OrderNr.ToString() + "-" + numberassignedToDoc.ToString();
                                            string rep_type = "Følgeseddel";

                                            mail_service_functions.Create_mail_to_Outlook(subject, to, cc, body, rep_type, attachno);
                                        }

                                        #endregion // // Bygger E-mail Outlook
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                #endregion // Select Printing Number

                            }
                        }

                        catch (Exception ex)
                        {
                            // Reports exceptions from fetching rows or from the loop; the popup
                            // below still runs with the flags set so far.
                            LandaroMessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + ex.StackTrace + " ]");
                        }

                        // Same popup priority as the requisition method: stored PDF, then
                        // printout, then screen, otherwise failure.
                        if (SaveToDB)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() +
                                                                                 " er gemt som PDF tilbud!", "Følgeseddel nr. " + numberassignedToDoc.ToString(), ///Følgeseddel
                                                                                 "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                            ret_value = true;
                        }
                        else if (RepPrintOut)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + ///Følgeseddel
                                                                " er udskrevet til printer!", "Følgeseddel nr. " + numberassignedToDoc.ToString(), ///Følgeseddel
                                                                "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                            ret_value = true;
                        }
                        else if (Repdisplay)
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + ///Følgeseddel
                                                                " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "Følgeseddel nr. " + numberassignedToDoc.ToString(), ///Følgeseddel
                                                                "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                            ret_value = true;
                        }
                        else
                        {
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Følgeseddel", "Følgeseddel " + OrderNr.ToString() + "-" + numberassignedToDoc.ToString() + ///Følgeseddel
                                                                " kunne ikke udskrives!", "Følgeseddel nr. " + numberassignedToDoc.ToString(), ///Følgeseddel
                                                                "Nr." + numberassignedToDoc.ToString(), new Size(300, 200));
                            ret_value = false;
                        }

                    }
                }

            }
            catch
            {
                // Exceptions outside the inner handlers, including from the settings lookup, the
                // prompt or the grid cells, land here and yield false without a message.
                ret_value = false;
            }

            return ret_value;
        }

        /// <summary>
        /// Returns true whenever validation and the payment terms check pass and the print prompt
        /// is confirmed, even if the invoice prompt is then cancelled or the update fails. It
        /// returns false on failed validation, unusable terms or a cancelled print prompt.
        /// </summary>
        private Boolean PrintOrderStatusInvoice(db_conn conn)
        {
            Boolean ret_value = false;

            #region Kontrol af Salgslinjers salgs antal
            // Passed by ref to Validate_InvoiceLines; its value is not read afterwards in this
            // method.
            Boolean er_txtbox_in_edit_mode = false;
            #endregion // Kontrol af Salgslinjers salgs antal

            // Validation runs on the connection's data access object before anything is read from
            // the grid; if it fails, the method returns false without showing any prompt.
            if (Validate_InvoiceLines(false, false, ref er_txtbox_in_edit_mode, conn.da))
            {
                Int32 OrderId = 0;
                Int32.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out OrderId);
                BilagsNr = 0;
                // BilagsNr is the form's field, not a local, so the parsed voucher number stays on
                // the form after this method; an unparsable cell leaves it at 0.
                Int32.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                // Resets the title and stamps Tag with a fresh value from form_tools.UnikFormStamp
                // before the prompts open.
                this.Text = FormTitleText;
                this.Tag = form_tools.UnikFormStamp().ToString();

                #region PURCH DOC
                DBReports DAL = new DBReports();
                DataTable dt = new DataTable();

                #region Kontrol af Betalingsbetingelse virker
                bool CheckPaymentTerms = false;
                try
                {
                    // Any exception, for example when no payment terms row is selected, counts as
                    // unusable terms and stops the method with a message before any prompt.
                    CheckPaymentTerms = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                }
                catch
                {
                    CheckPaymentTerms = false;
                }

                if (!CheckPaymentTerms)
                {
                    LandaroMessageBox.Show("Den valgte betalingsbetingelse virker ikke!\nVælg en anden og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                #endregion // Kontrol af Betalingsbetingelse virker

                PromptPrint _Prompt = new PromptPrint();
                // The two PDF preview types and the send-email type are removed from the print
                // prompt, so only the remaining output types can be chosen.
                List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                RemoveFromList.Add(RepOutputType.PDF_Preview);
                RemoveFromList.Add(RepOutputType.PDF_Preview_Email);
                RemoveFromList.Add(RepOutputType.Send_email);
                _Prompt.RemoveFromList = RemoveFromList;

                _Prompt.tbNumberOfCopies.Value = 1;
                if (_Prompt.ShowDialog() == DialogResult.OK)
                {
                    // The mode here is the combo's SelectedIndex, a position in the list left
                    // after the removals, rather than a parsed item value as in the other print
                    // methods.
                    GlobalVar.PrintOutputTo = _Prompt.cbPrintTypeOutput.SelectedIndex;
                    GlobalVar.PrintCopies = (Int32)_Prompt.tbNumberOfCopies.Value;

                    // The invoice prompt starts from the work date, the due date computed from the
                    // current payment terms for that date, and the current terms value.
                    FakPrompt FakPrompt = new FakPrompt(null, null);

                    FakPrompt.cbBilagsDato.Value = GlobalVar.WorkDate;
                    FakPrompt.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);

                    // The terms list is sorted by Tekst, kept in the _TermsOfPayment field and
                    // bound with Tekst shown and Nr as value.
                    _TermsOfPayment = InMemoryLists.TermsOfPayment()
                                  .OrderBy(ob => ob.Tekst)
                                  .ToList();

                    FakPrompt.cbBetaling.DataSource = _TermsOfPayment;
                    FakPrompt.cbBetaling.DisplayMember = "Tekst";
                    FakPrompt.cbBetaling.ValueMember = "Nr";

                    FakPrompt.cbBetaling.Value = cbBetaling.Value;

                    if (FakPrompt.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // Copies the confirmed date and terms back to the form. The due date
                            // is recomputed from the chosen terms and the date parsed from the
                            // date box text, and the delivery date is set equal to the document
                            // date.
                            cbBilagsDato.Value = FakPrompt.cbBilagsDato.Value;
                            cbBetaling.Value = FakPrompt.cbBetaling.Value;
                            cbForfald.Value = GlobalFunctionsFunc.GetdueDate((Int32)cbBetaling.SelectedRow.Cells["Nr"].Value,
                                DateTime.Parse(cbBilagsDato.Text));
                            cbLevDato.Value = cbBilagsDato.Value;

                            // The order is saved with the values just copied from the prompt
                            // before the draft is printed.
                            SavePurchaseOrderContext(true);

                            #region Print of purch order

                            string rep_language = "dk";
                            // Settings for the "KreditorFakKre" report; its document type, report
                            // type and group select the configuration rows below.
                            ReportDetailData repdata = Landaro.Reports.ReportDetail.GetReportDetail(null, "KreditorFakKre", 4, null, 2, rep_language);

                            dt = DAL.GetSystemFileReportToPrint(repdata.DocumentType, repdata.ReportType, repdata.ReportGroup);

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                ReportsPurchase PrintInv = new ReportsPurchase(repdata);

                                // Each configuration row prints the draft once, with a fixed count
                                // of 1 and language "dk".
                                PrintInv.PrintPurchBilagKladde(repdata, OrderId, BilagsNr, 1, "dk");
                            }
                            #endregion // Print of purch order
                        }
                        catch
                        {
                            // Shown when parsing the date, recomputing the due date, saving or
                            // printing throws; ret_value is still set to true below.
                            LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    ret_value = true;
                    FakPrompt.Dispose();
                }
                else
                {
                    // A cancelled print prompt returns false without opening the invoice prompt or
                    // saving.
                    ret_value = false;
                }

                _Prompt.Dispose();
                #endregion // PURCH DOC



            }

            return ret_value;
        }

        #endregion // Users functions for printing

        /// <summary>
        /// Collapses the side menu splitter on every click, then dispatches on the item key. Keys
        /// are compared case-sensitively, and a key not listed does nothing.
        /// </summary>
        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            local_menu_splitter.Collapsed = true;

            // One connection named after the form is opened per click and disposed when the switch
            // ends; only the OIO import receives it.
            using (db_conn conn = new db_conn(Name))
                switch (e.Item.Key)
                {
                    case "oio_import":

                        this.ItemClick_oio_import(conn);

                        break;

                    case "bilagscan_get_all":

                        this.ItemClick_bilagscan_get_all();

                        break;

                    case "bilagscan_get_successful":

                        this.ItemClick_bilagscan_get_successful();

                        break;

                    case "bilagscan_get_specific":

                        this.ItemClick_bilagscan_get_specific();

                        break;

                    case "Ediva_get_all":

                        this.ItemClick_Ediva_get_all();

                        break;

                    case "IDSolution_get_all":

                        this.ItemClick_IDSolution_get_all();

                        break;


                    // The export entries and the remaining IDSolution entries call their helpers
                    // without the connection.
                    case "list_to_excel":

                        this.ItemClick_list_to_excel();

                        break;

                    case "lines_to_excel":

                        this.ItemClick_lines_to_excel();

                        break;

                    case "Lines_to_file":

                        this.ItemClick_Lines_to_file();
                        break;


                    case "IDSolution_get_specific":

                        this.ItemClick_IDSolution_get_specific();

                        break;

                    case "IDSolution_get_overview":

                        this.ItemClick_IDSolution_get_overview();

                        break;


                }

        }

        private void ItemClick_oio_import(db_conn conn)
        {
            // A new wait form replaces whatever _runWaitForm held. The finally block closes and
            // disposes it even if an import throws, but the field keeps pointing at the disposed
            // form, and the print methods check IsDisposed before using it.
            _runWaitForm = new WaitFormSmall();
            try
            {
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("OIO køb import");


            // Each row of the OIO import settings is one source; its id is parsed, with 0 if
            // unparsable, and passed with the wait form to get_files.
            DataTable oio_files = db_OIOUBL_func.select_all_oio_import_settings(conn.da);
            foreach (DataRow dr in oio_files.Rows)
            {
                int __id = 0;
                int.TryParse(dr["id"].ToString(), out __id);

                Landaro.ThirdParty.OIO_Purchase.oio_files.get_files(
                    __id,
                    _runWaitForm,
                    true
                    );
            }

            // After importing, the main list is reloaded. With exactly one selected row it
            // reselects the current header id by row id, otherwise it selects the last row.
            if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
            {
                MainListData(true, bsHeaderItem.id, SelectRowOn.rowid);
            }
            else
            {
                MainListData(true, -1, SelectRowOn.lastrow);
            }

            }
            finally
            {
            _runWaitForm.CloseWaitForm(100);
            _runWaitForm.Dispose();
            }
        }

        private void ItemClick_bilagscan_get_all()
        {
            // The voucher list is fetched before the try, so an exception from
            // get_all_organization_vouchers is not logged by this method; only failures during the
            // import step are.
            List<get_vouchers_list> __vouchers = BilagScan_APIs.get_all_organization_vouchers(company_settings.paperflow_organization, false, false);

            try
            {
                if (__vouchers.Count != 0)
                {
                    // All voucher ids go in one call with the shared _runWaitForm, asking for a
                    // loader and for the vouchers to be marked as seen.
                    paperflow_add_annex.GetPaperflowVoucher(
                        __vouchers.Select(s => s.id).ToList(),
                        _runWaitForm,
                        WithLoader: true,
                        SetAsSeen: true
                        );
                }
                else
                {
                    // An empty list shows an information message instead of calling the import.
                    LandaroMessageBox.Show("Der ligger ikke nogen faktura og venter", "Bilagscan", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception __ex)
            {
                // Errors are logged with a timestamp in which slashes and spaces become
                // underscores and colons are removed, plus a source label; the user sees no
                // message.
                Log_files.Error_log_email(
                   "TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                   $"PurchaseOrder.cs ItemClick_bilagscan_get_all (#FULL)",
                   __ex, ""
               );
            }
        }

        /// <summary>
        /// Same as the full fetch, but it asks only for vouchers with status_successful set and
        /// fetches inside the try, so fetch errors are logged too.
        /// </summary>
        private void ItemClick_bilagscan_get_successful()
        {
            try
            {
                List<get_vouchers_list> __vouchers = BilagScan_APIs.get_all_organization_vouchers(
                    company_settings.paperflow_organization, false,
                    status_successful: true
                    );

                if (__vouchers.Count != 0)
                {
                    paperflow_add_annex.GetPaperflowVoucher(
                        __vouchers.Select(s => s.id).ToList(),
                        _runWaitForm,
                        WithLoader: true,
                        SetAsSeen: true
                        );
                }
                else
                {
                    LandaroMessageBox.Show("Der ligger ikke nogen faktura og venter", "Bilagscan", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception __ex)
            {
                Log_files.Error_log_email(
                    "TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    $"PurchaseOrder.cs ItemClick_bilagscan_get_successful (#FULL)",
                    __ex, ""
                );
            }
        }

        private void ItemClick_bilagscan_get_specific()
        {
            try
            {
                // Asks for one or more scan ids in a single text box.
                Prompt_single_tbx _propmt = new Prompt_single_tbx();
                _propmt.Text = "Købsordre import";
                _propmt.LblTextBox.Text = "Scannings Id";

                if (_propmt.ShowDialog() == DialogResult.OK)
                {
                    string id = _propmt.TbxData.Text;

                    // Spaces are removed and the text is split on commas, so "12, 34" becomes the
                    // ids "12" and "34", all passed in one call with the shared wait form.
                    paperflow_add_annex.GetPaperflowVoucher(
                    _propmt.TbxData.Text.Replace(" ", "").Split(',').ToList(),
                    _runWaitForm,
                    WithLoader: true,
                    SetAsSeen: true
                    );
                }
                // The prompt is disposed after the dialog closes, whether or not it returned OK.
                _propmt.Dispose();
            }
            catch (Exception __ex)
            {
                Log_files.Error_log_email(
                    "TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    $"PurchaseOrder.cs ItemClick_bilagscan_get_specific (#FULL)",
                    __ex, ""
                );
            }
        }

    }
}
