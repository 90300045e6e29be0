/*
 * Posts one draft sales invoice as part of the interest run and then sends it to the chosen output
 * channels: OIO e-invoice, PDF by email and printer. The draft header is read once, and its output
 * flags are overridden by the interest checkbox and the form's interest output settings. EAN
 * details, the email address and the invoice lines are then checked. Posting takes a number from
 * the invoice series and runs inside a tracked transaction, which is committed before any output
 * is made. The caller gets back a message text for the user and a status string in `type`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.BusinessLogic;
using System.Net.Mail;
using Landaro.ThirdParty;
using System.Diagnostics;

namespace Landaro.Debitor
{
    public partial class Rentekørsel : Form
    {
        /// <summary>
        /// Posts the draft with id FakHvd_tmp_id and returns the collected user messages, prefixed
        /// with the annex number, or an empty string when nothing went wrong. `type` receives the
        /// last status set along the way: "OIO", "PDF", "PRINT", "BOGFØRT" or "ERROR". It stays
        /// empty when the draft is locked, or when no report layout rows were processed. Side
        /// effects land in form members: BogfBilagsNr, FakHvd_id, PDF and this.Tag.
        /// </summary>
        private string bogfør_invoice(int FakHvd_tmp_id, string tmp_annex_no, out string type,
            PromptRenteRykker _promptFormRenteRykker, OutputMetodeRenteRykker _outPutMetodeRykker)
        {
            // The same connection's data adapter and connection (d.da, d.cn) are passed to the
            // posting call and to the printed-flag updates, so all database work in this method
            // shares one connection, which is disposed on return.
            using (db_conn d = new db_conn())
            {
                // Collects every user-facing message. Each failure path appends a line to it
                // rather than stopping the method.
                string action_string_user = "";
                // Starts empty so the caller can tell that no step set a status. Later assignments
                // overwrite each other, so the final value reflects the last step that ran.
                type = "";
                // Only the first row of the draft header is ever read. An empty result falls
                // through to the error branch at the end of the method.
                DataTable dtInvoiceKlade = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, d.da);
                if (dtInvoiceKlade.Rows.Count != 0)
                {
                    bool PrintOk = false;

                    // These header values are collected only for the EAN validation that runs when
                    // OIO output is chosen.
                    string EanNr = dtInvoiceKlade.Rows[0]["EANNr"].ToString();
                    string EANKontakt = dtInvoiceKlade.Rows[0]["EANKontakt"].ToString();
                    string FinansKontoNo = dtInvoiceKlade.Rows[0]["FinansKontoNo"].ToString();
                    string KundeReference = dtInvoiceKlade.Rows[0]["KundeReference"].ToString();
                    string FakKundeNr = dtInvoiceKlade.Rows[0]["FakKundeNr"].ToString();
                    string FakKundeNavn = dtInvoiceKlade.Rows[0]["FakKundeNavn"].ToString();
                    string FakKundeAdr1 = dtInvoiceKlade.Rows[0]["FakKundeAdr1"].ToString();
                    string FakKundePostNr = dtInvoiceKlade.Rows[0]["FakKundePostNr"].ToString();
                    string FakKundeBy = dtInvoiceKlade.Rows[0]["FakKundeBy"].ToString();
                    string BetalBetNr = dtInvoiceKlade.Rows[0]["BetalBetNr"].ToString();
                    string BetalBetTxt = dtInvoiceKlade.Rows[0]["BetalBetTxt"].ToString();
                    string PDFEmail = "";
                    // The booking email column takes precedence over the address typed on the
                    // invoice. If both are empty, or either column is missing and throws, PDFEmail
                    // stays empty, and that later fails the address check when PDF by email is
                    // chosen.
                    try
                    {
                        // Hvis modulet Email er valgt benyttes den definerede adresse
                        if (!string.IsNullOrEmpty(dtInvoiceKlade.Rows[0]["email_s_book"].ToString()))
                            PDFEmail = dtInvoiceKlade.Rows[0]["email_s_book"].ToString();
                        // Benyt den i fakturaen indtastede email
                        else if (!string.IsNullOrEmpty(dtInvoiceKlade.Rows[0]["PDFEmail"].ToString()))
                            PDFEmail = dtInvoiceKlade.Rows[0]["PDFEmail"].ToString();
                    }
                    catch { PDFEmail = ""; }
                    // When true, each processed report layout row ends by setting type to
                    // "BOGFØRT", marking a posting made without any output.
                    bool valider = false;

                    bool PrintInvoice = false;
                    bool OIOInvoice = false;
                    // TryParse leaves the flag false for an empty or non-boolean value, so a
                    // missing setting means that channel is off.
                    Boolean.TryParse(dtInvoiceKlade.Rows[0]["OIO_invoice"].ToString(), out OIOInvoice);

                    Boolean.TryParse(dtInvoiceKlade.Rows[0]["print_invoice"].ToString(), out PrintInvoice);
                    bool PDFviaEmail = false;
                    Boolean.TryParse(dtInvoiceKlade.Rows[0]["PDFviaEmail"].ToString(), out PDFviaEmail);



                    // The interest checkbox decides the output. Checked applies the interest
                    // output method, unchecked posts silently, and the indeterminate state keeps
                    // the header flags with valider false.
                    if (cbRente.CheckState == CheckState.Checked)
                    {
                        // Posting without showing anything: every channel is switched off and the
                        // run is marked as a plain posting.
                        if (_outPutMetodeRente == OutputMetodeRenteRykker.UdenVisning)
                        {
                            PrintInvoice = false;
                            OIOInvoice = false;
                            PDFviaEmail = false;
                            valider = true;
                        }
                        else if (_outPutMetodeRente == OutputMetodeRenteRykker.VisIndstillinger)
                        {
                            // Re-reads the same header columns as above, so this method leaves the
                            // draft's own output settings in force.
                            Boolean.TryParse(dtInvoiceKlade.Rows[0]["print_invoice"].ToString(), out PrintInvoice);
                            Boolean.TryParse(dtInvoiceKlade.Rows[0]["OIO_invoice"].ToString(), out OIOInvoice);
                            Boolean.TryParse(dtInvoiceKlade.Rows[0]["PDFviaEmail"].ToString(), out PDFviaEmail);
                            valider = false;
                        }
                        if (_outPutMetodeRente == OutputMetodeRenteRykker.ForudbestemtVedIndstillinger)
                        {
                            // Uses the channels preset on the form's interest settings instead of
                            // the draft's own flags.
                            PrintInvoice = _PrintRente;
                            OIOInvoice = _OIORente;
                            PDFviaEmail = _PDFRente;
                            valider = false;

                            //Rykke Send med skal kun ske i pdf...
                            if (!PrintInvoice && !PDFviaEmail)
                                PrintInvoice = true;
                        }
                    }
                    else if (cbRente.CheckState == CheckState.Unchecked)
                    {
                        // With the checkbox unchecked, the invoice is only posted and no output is
                        // produced.
                        PrintInvoice = false;
                        OIOInvoice = false;
                        PDFviaEmail = false;
                        valider = true;
                    }

                    bool isLocke = false;
                    // A locked draft skips the whole posting block, so the method returns with
                    // type still empty and no message added.
                    Boolean.TryParse(dtInvoiceKlade.Rows[0]["Locked"].ToString(), out isLocke);
                    if (!isLocke)
                    {
                        // Both checks start as passed, so a channel that is not selected can never
                        // block the posting.
                        bool EANValid = true, EMailValid = true;

                        // The validator appends its own explanation to action_string_user through
                        // the ref parameter when the EAN data is incomplete.
                        if (OIOInvoice)
                            EANValid = Validatecontent.Validate_EAN_faktura(EanNr, EANKontakt, FinansKontoNo, KundeReference, FakKundeNr, FakKundeNavn, FakKundeAdr1, FakKundePostNr, FakKundeBy, BetalBetTxt, false, ref action_string_user);

                        if (PDFviaEmail)
                        {
                            try
                            {
                                // The MailAddress constructor throws for an empty or malformed
                                // address. That exception is the only check made here, and the
                                // created object is discarded.
                                MailAddress m = new MailAddress(PDFEmail);
                                EMailValid = true;
                            }
                            catch
                            {
                                EMailValid = false;
                                action_string_user += "Kladde Faktura " + tmp_annex_no + ", Den indtastet email-adr er ikke gyldig!\n\n";
                            }
                        }

                        // A failed EAN or email check only sets type to "ERROR"; the explanation
                        // has already been added by the check itself.
                        if (EANValid && EMailValid)
                        {
                            int tmp_bilagsnr = 0;
                            Int32.TryParse(dtInvoiceKlade.Rows[0]["BilagsNr"].ToString(), out tmp_bilagsnr);
                            DataTable dtInvoiceKladeLines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_tmp_id, d.da);
                            // The draft lines are validated against the customer group from the
                            // header before any number is taken or anything is posted.
                            if (Validatecontent.Validate_InvoiceLines(dtInvoiceKladeLines, dtInvoiceKlade.Rows[0]["FakKundeGruppe"].ToString(), false))
                            {
                                // Gives the form a fresh unique stamp in its Tag before posting.
                                this.Tag = form_tools.UnikFormStamp().ToString();
                                // Resetting the member guarantees that the check below fetches a
                                // new number from the series for every invoice.
                                BogfBilagsNr = 0;
                                bool bookingAllowed = true;

                                // If the system journal does not allow posting, the draft is left
                                // unposted and a message asks the user to contact the dealer.
                                if (!BookingFuncs.SysKladdeBookAllowed(true))
                                {
                                    bookingAllowed = false;
                                    action_string_user += "Kladde Faktura " + tmp_annex_no + ", Fejl i systemkladde, kontakt forhandler!\n\r";
                                }

                                if (bookingAllowed)
                                {
                                    // The report lookup keeps using this value. The posting call
                                    // receives only the copy tmp_DT by ref, so any change the
                                    // posting makes to it does not alter which report is chosen.
                                    int DocumentType = 4; //Kreditnote
                                    BogfBilagsNr = 0;
                                    try
                                    {
                                        // Everything after this point either commits the tracked
                                        // transaction or calls RollBackTracking, including the
                                        // outer catch.
                                        BookingFuncs.StartTracking();

                                        //Alle nummerserier startet bruges nu, skal der overføres til exist. bilag skal dette ændres.
                                        if (BogfBilagsNr <= 0)
                                            BogfBilagsNr = BookingFuncs.NummerSerie_Next_No_TA("Faktura", "Salg");

                                        BookingFuncs BF = new BookingFuncs();
                                        string infostring = "";
                                        if (BogfBilagsNr > 0)
                                        {
                                            int tmp_DT = DocumentType; //4=Kreditnote, 5=Debitnote
                                            DataTable dtKladdeReference = new DataTable();
                                            // Reset so that the posting call's ref output is the
                                            // only source of the posted header id, which the
                                            // reports and the flag updates use.
                                            FakHvd_id = 0;
                                            // Posts the draft under BogfBilagsNr. On failure it
                                            // can leave an explanation in infostring, which is
                                            // appended to the user messages further down.
                                            if (BF.BogførSalgsFaktura_one_conn(ref tmp_DT, BogfBilagsNr, FakHvd_tmp_id, true, false, true, ref dtKladdeReference, null, ref FakHvd_id, ref infostring, 0, d.da, d.cn))
                                            {
                                                // The commit happens before any output, so a failing
                                                // OIO, PDF or print step does not undo the posting.
                                                // The messages instead tell the user to reprint from
                                                // the posted invoices.
                                                BookingFuncs.CommitTransAction();

                                                bool OIO_Ok = true;
                                                if (OIOInvoice)
                                                {
                                                    #region OIO_faktura
                                                    try
                                                    {
                                                        int EAN = 0;
                                                        // EAN is passed to the OIO document creation as 1
                                                        // only when the FIK id starts with "+71", and as 0
                                                        // otherwise.
                                                        if (dtInvoiceKlade.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                            EAN = 1;
                                                        int Bilagsnr = 0;
                                                        Int32.TryParse(dtInvoiceKlade.Rows[0]["Bilagsnr"].ToString(), out Bilagsnr);
                                                        DateTime BilagsDato;
                                                        DateTime.TryParse(dtInvoiceKlade.Rows[0]["BilagsDato"].ToString(), out BilagsDato);
                                                        // Builds the collection id from the draft's number
                                                        // and date ticks. For example, number 1250 gives
                                                        // "1250_" followed by the ticks, and an unparseable
                                                        // date leaves DateTime.MinValue, giving "1250_0".
                                                        string OIO_collection_id = Bilagsnr + "_" + BilagsDato.Ticks;
                                                        com.landaro.oio.implementations.OIOFacade Faktura = new com.landaro.oio.implementations.OIOFacade();
                                                        // The OIO document is created from the posted number
                                                        // and the document type returned by the posting
                                                        // call, not from the draft id.
                                                        Faktura.CreateDocument(tmp_DT, BogfBilagsNr.ToString(), GlobalVar._CurrentUser, EAN, OIO_collection_id);
                                                        OIO_Ok = true;
                                                        type = "OIO";
                                                    }
                                                    catch
                                                    {
                                                        // A failed OIO creation skips the PDF and print
                                                        // block below, because OIO_Ok becomes false.
                                                        type = "ERROR";
                                                        OIO_Ok = false;
                                                        action_string_user += "Bogført Faktura " + BogfBilagsNr.ToString() + ", fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                    }
                                                    #endregion
                                                }

                                                DBReports Dbr = new DBReports();
                                                DataTable dtFaktura = new DataTable();
                                                if (OIO_Ok)
                                                {
                                                    try
                                                    {
                                                        // The report language is fixed to "dk" whatever
                                                        // language the customer prints in.
                                                        string Land_Code = "dk"; //Land - landekoden er altid uafhængig af landeudskrift

                                                        ReportDetail RD;
                                                        RD = new ReportDetail(null, "DebitorFakKre", DocumentType, null, 1, Land_Code);

                                                        #region RaportDefaultPrinter
                                                        // A printer entered on the interest prompt form
                                                        // becomes the report's default printer and
                                                        // suppresses the printer dialog.
                                                        if (_promptFormRenteRykker.tbRenteDefaultPrinter.Text.Length > 0)
                                                        {
                                                            RD.RaportDefaultPrinter = _promptFormRenteRykker.tbRenteDefaultPrinter.Text;
                                                            RD.printer_dialog = false;
                                                        }
                                                        #endregion
                                                        // Each returned row is a report layout to produce,
                                                        // and its Numcopies column sets the copy count for
                                                        // both PDF and print.
                                                        dtFaktura = Dbr.GetSystemFileReportToPrint(RD.DocumentType, RD.ReportType, RD.ReportGroup);

                                                        SalesDocDetails SD = new SalesDocDetails(FakHvd_id);

                                                        for (int i = 0; i < dtFaktura.Rows.Count; i++)
                                                        {
                                                            // A new report object is created for every layout
                                                            // row, so each row's PDF and print run independently
                                                            // of the others.
                                                            report_classes Rc = new report_classes(RD, false, false);
                                                            if (PDFviaEmail)
                                                            {
                                                                try
                                                                {
                                                                    // Stores the rendered PDF in the database under the
                                                                    // "Rentenota" label and the chosen address, and
                                                                    // returns the new row id. That id is used to fetch
                                                                    // the stored file for the mail queue.
                                                                    int new_db_rowid = Rc.ReportToDatabase_invoice(RD.ReportName, "Faktura", FakHvd_id, (int)dtFaktura.Rows[i]["Numcopies"], RD.FileInUse,
                                                                        Land_Code, "pdf", "Rentenota", PDFEmail, RD.OtherLayoutToPDF);
                                                                    type = "PDF";
                                                                    try
                                                                    {
                                                                        // Only with the mail service module licensed is the
                                                                        // stored PDF queued for sending. Without it, the PDF
                                                                        // is only saved.
                                                                        if (LicenseUtils.ModMailService)
                                                                        {
                                                                            DataTable attch_flle = MailService.LandaroDataFunc.get_reportfile_on_id(new_db_rowid);
                                                                            if (attch_flle.Rows.Count > 0)
                                                                            {
                                                                                DataRow dra = attch_flle.Rows[0];
                                                                                MailService.mail_service_functions.Create_mail_to_queue(dra, "Debitor Rentenota");
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex_error)
                                                                    {
                                                                        // Builds the log file name from the current time
                                                                        // with slashes and spaces turned into underscores
                                                                        // and colons removed. A queueing error is only
                                                                        // logged, and type stays "PDF".
                                                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                            "Rentekørsel.cs buGodkend_Click (#Rentenota)", ex_error, "");
                                                                    }

                                                                    // The form's PDF counter is raised only when
                                                                    // printing is also requested for the same invoice.
                                                                    if (PrintInvoice)
                                                                    {
                                                                        PDF++;
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    type = "ERROR";
                                                                    action_string_user += "Bogført Faktura " + BogfBilagsNr.ToString() + ", fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til pdf!\n\n";
                                                                }
                                                            }

                                                            if (PrintInvoice)
                                                            {
                                                                try
                                                                {
                                                                    PromptPrint _promptPrint = new PromptPrint(false);
                                                                    _promptPrint.tbNumberOfCopies.Value = RD.NumCopies;
                                                                    // The form-level interest printer overrides any
                                                                    // printer taken from the prompt form earlier.
                                                                    if (!string.IsNullOrEmpty(_defaultPrinterRente))
                                                                    {
                                                                        RD.RaportDefaultPrinter = _defaultPrinterRente;
                                                                        RD.printer_dialog = false;
                                                                    }
                                                                    int PrintOutputTo = 1;
                                                                    // Global print settings are set just before
                                                                    // printing, presumably for the report code to read.
                                                                    GlobalVar.PrintOutputTo = PrintOutputTo;
                                                                    GlobalVar.PrintCopies = 1;

                                                                    // Prints the posted invoice by its header id with
                                                                    // this layout's copy count.
                                                                    Rc.PrintSalgsBilag(RD, FakHvd_id, (int)dtFaktura.Rows[i]["Numcopies"], Land_Code, true);
                                                                    type = "PRINT";
                                                                }
                                                                catch
                                                                {
                                                                    // A print failure does not stop the remaining layout
                                                                    // rows; it only records the error.
                                                                    type = "ERROR";
                                                                    // Ingen printer er defineret!!!
                                                                    action_string_user += "Bogført Faktura " + BogfBilagsNr.ToString() + ", fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                                }
                                                            }
                                                            // Applies when output was switched off, so the
                                                            // status reports a plain posting and overwrites any
                                                            // earlier status.
                                                            if (valider)
                                                            {
                                                                type = "BOGFØRT";
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Catches setup failures in the report block, such
                                                        // as a missing layout. The message carries the stack
                                                        // trace, and type keeps whatever it last held.
                                                        action_string_user += "Bogført Faktura " + BogfBilagsNr.ToString() + ", Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                    }
                                                }

                                                // With no output channel, the posted invoice is
                                                // marked as printed and PDF by email is cleared.
                                                // Otherwise it stays marked as not printed.
                                                if (!PrintInvoice && !PDFviaEmail)
                                                {
                                                    db_salgsbilag_func.Upd_FakHvd_IsPrinted(1, FakHvd_id, d.da, d.cn);
                                                    db_salgsbilag_func.Upd_FakHvd_PDFviaEmail(0, FakHvd_id, d.da, d.cn);
                                                }
                                                else
                                                {
                                                    // The PDF-by-email flag is cleared only when PDF was
                                                    // not a chosen channel, so a PDF invoice keeps its
                                                    // stored flag.
                                                    if (!PDFviaEmail)
                                                    {
                                                        db_salgsbilag_func.Upd_FakHvd_PDFviaEmail(0, FakHvd_id, d.da, d.cn);
                                                    }
                                                    db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, FakHvd_id, d.da, d.cn);
                                                }
                                            }
                                            else
                                            {
                                                // A failed posting undoes the tracked work. Any
                                                // explanation the posting left in infostring is
                                                // appended below.
                                                BookingFuncs.RollBackTracking();
                                                type = "ERROR";
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the number series returned no usable
                                            // number, so nothing was posted.
                                            BookingFuncs.RollBackTracking();
                                            type = "ERROR";
                                            infostring = "Bilaget kunne ikke opdateres. Fejl i bilagsnummer!";
                                        }

                                        // Adds the posting routine's or number-series message
                                        // once, after either outcome.
                                        if (!String.IsNullOrEmpty(infostring))
                                            action_string_user += infostring;
                                    }
                                    catch
                                    {
                                        // Any exception from posting onward lands here and undoes
                                        // the tracked work.
                                        BookingFuncs.RollBackTracking();
                                        type = "ERROR";
                                        action_string_user += "Kladde Faktura " + tmp_annex_no + ", Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n";
                                    }
                                }
                            }
                            else
                            {
                                // Invalid invoice lines stop the posting before a number is taken.
                                type = "ERROR";
                                action_string_user += "Kladde Faktura " + tmp_annex_no + ", Fejl i en linje!\n\r";
                            }
                        }
                        else
                            type = "ERROR";

                    }
                }
                else
                {
                    // Reached when the draft lookup returned no header row.
                    type = "ERROR";
                    action_string_user += "Kladde Faktura " + tmp_annex_no + ", Bilaget er låst og kan ikke bogføres fra massefakturering!\n\n";
                }

                // Messages are prefixed with the annex number only when there is something to
                // report, so success returns an empty string.
                if (!String.IsNullOrEmpty(action_string_user))
                    action_string_user = "kladde Faktura " + tmp_annex_no + "\n\r" + action_string_user;

                // The caller receives the message text, while the status travels in the out
                // parameter `type`.
                return action_string_user;
            }
        }
    }
}
