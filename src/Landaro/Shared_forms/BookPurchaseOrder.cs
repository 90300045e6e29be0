/*
 * Books one temporary purchase order into a purchase invoice, then runs the follow-up work that
 * hangs on the new invoice. BookOnId loads the temporary head and its lines and claims the order
 * by flagging it in progress. It takes the next invoice number and books inside a tracked
 * transaction that is committed or rolled back. After a commit it refreshes stock totals for the
 * booked products, may print the invoice, may add work order lines, and may drop an XML file for
 * the document-scan provider. Results go back through ref parameters, and every problem goes into
 * ErrorMsgList rather than being thrown to the caller.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using static Landaro.Utilities.AutoBookEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.Utilities.EF;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Threading;
using Infragistics.Documents.Excel;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Linq.Expressions;
using Landaro.Invoice.Print;
using Landaro.EDI.Send.Tools;
using Invoice.Model;
using Landaro.EDI.Newtonsoft.Json;
using Landaro.Invoice.Business;
using System.Net.Mail;
using Infragistics.Win.UltraWinEditGallery;
using GlobalFormLib;

namespace Landaro.Shared_forms
{
    public partial class BookPurchaseOrder
    {
        public BookPurchaseOrder()
        {
        }
        /// <summary>
        /// Results come back through refs: InvoiceNo is the number taken from the series,
        /// SupplierData is "number - name", New_hvd_id is set by BookPurchInvoice, and errors are
        /// added to ErrorMsgList. InvoiceNo is set as soon as a number is drawn, so it can be
        /// filled even when booking later fails.
        /// </summary>
        public static void BookOnId(BookPurchaseOrderList BookData, db_conn conn, ref List<MsgList> ErrorMsgList,ref int InvoiceNo, ref string SupplierData, ref int New_hvd_id)
        {

            // Stays 0 until the head's BilagsNr is read, so an error message built before that
            // point shows 0.
            int TempBilagsNr = 0;
            // True only between StartTracking and the commit, so the catch rolls back an open
            // transaction and never one already committed.
            bool TrackingOpen = false;
            try
            {
                // A null BookData does nothing and adds no message.
                if (BookData != null)
                {
                    // The context is built from a connection string returned by
                    // EF_Tools.ChangeConnStr, and it is disposed at the end of the block after all
                    // follow-up work.
                    using (var db = new LandaroPurchaseOrdersEntities(EF_Tools.ChangeConnStr("LandaroPurchaseOrdersEntities")))
                    {

                        // The head must belong to the active company; if no row matches, the call
                        // returns without a message.
                        var h = db.PurchTable_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == BookData.Id).FirstOrDefault();
                        if (h != null)
                        {
                            if (h.BookingInProgress == true && !(h.BookedDate < DateTime.Now.AddMinutes(-10)))
                            {
                                // Booking started less than 10 minutes ago and is still in progress - leave it alone. An older one is considered stale and is booked again.
                            }
                            else
                            {


                                // This is the string "0", the LockedBy value expected when
                                // background booking is on.
                                string datetimestr = Convert.ToString(0);
                                // Only a head that is locked and last modified by the current user
                                // id is booked. With background booking, LockedBy must be "0";
                                // otherwise it must be the current user name. Any other head is
                                // skipped silently.
                                if (h.Locked == true && ((h.m_by == GlobalVar._CurrentUserId
                                    && ((creditor_settings.buy_book_purchaseorder_background
                                    && h.LockedBy == datetimestr)

                                    ||
                                    (!creditor_settings.buy_book_purchaseorder_background
                                    && h.LockedBy == GlobalVar._CurrentUser)))))
                                {


                                    // Saved before any booking work, so another call within the
                                    // next 10 minutes sees the flag and leaves this order alone.
                                    h.BookingInProgress = true;
                                    h.BookedDate = DateTime.Now;
                                    db.SaveChanges();

                                    // Lines are read in LinieNr order and the same list is handed
                                    // to BookPurchInvoice and later to AddWorkOrderlines.
                                    List<PurchLine_TMP> PurchLine_TMP_List = db.PurchLine_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Hvd_id == BookData.Id).OrderBy(ob => ob.LinieNr).ToList();

                                    TempBilagsNr = h.BilagsNr;
                                    // The number draw and the booking both run inside this
                                    // tracking, so a failed booking rolls back the consumed number
                                    // as well.
                                    DBTransactionTracking.StartTracking();
                                    TrackingOpen = true;

                                    // A result of 0 or less is treated as failure by the check
                                    // below, which rolls back and reports the number error.
                                    int InvoiceNoTMP = db_no_serie_func.NummerSerie_Next_No_TA(GlobalVar.ActiveId, "Faktura", "Køb");
                                    InvoiceNo = InvoiceNoTMP;
                                    SupplierData = h.FakKundeNr + " - " + h.FakKundeNavn;



                                    DataTable headdata = new DataTable();

                                    if (InvoiceNoTMP > 0)
                                    {

                                        int added_from = 0;
                                        // If added_from can't be parsed it stays 0, which rules
                                        // out the scan-provider export further down.
                                        int.TryParse(Convert.ToString(h.added_from), out added_from);

                                        string docscanid = Convert.ToString(h.scan_id);
                                        decimal d_rounding_amount = 0M;
                                        decimal.TryParse(Convert.ToString(h.RoundingAmount), out d_rounding_amount);

                                        // A true result commits the tracking; New_hvd_id then
                                        // holds the booked head that the stock, print and work
                                        // order steps read from. A false result only rolls back,
                                        // with no message added at this level.
                                        if (BookPurchInvoice(h, PurchLine_TMP_List, InvoiceNoTMP,  ref headdata, true, ref New_hvd_id, conn, ref ErrorMsgList, false))
                                        {
                                            DBTransactionTracking.CommitTransAction();
                                            TrackingOpen = false;

                                            // The booked lines are reloaded from the database, not
                                            // taken from the temporary list.
                                            DataTable MyLinesTable = db_purchase_func.get_PurchLine_on_head_id(New_hvd_id, conn.da);
                                            // Sorting by VareNr puts equal products side by side
                                            // so PrevProduct can skip repeats. Lines for A, B, A
                                            // become A, A, B, giving two stock recalculations
                                            // instead of three.
                                            MyLinesTable = Landaro.Functions.DataTableTools.resort(MyLinesTable, "VareNr", "ASC");
                                            string PrevProduct = "";
                                            // Everything here runs after the commit, so a stock
                                            // failure does not undo the booking; it only adds an
                                            // error and printing still follows.
                                            try
                                            {
                                                foreach (DataRow dr in MyLinesTable.Rows)
                                                {

                                                    int LinieType = -1;
                                                    int.TryParse(Convert.ToString(dr["LinieType"]), out LinieType);
                                                    // Only lines with LinieType 1 are considered for
                                                    // stock; other line types are passed over.
                                                    if (LinieType == 1)
                                                    {

                                                        string ProdNr = "";
                                                        ProdNr = Convert.ToString(dr["VareNr"]);
                                                        if (ProdNr != PrevProduct)
                                                        {
                                                            PrevProduct = ProdNr;


                                                            Lagerkoder StockKeep = Lagerkoder.Nej;
                                                            int Lagerkode = -1;
                                                            // An unparsable Lagerkode stays -1, and the cast
                                                            // value then matches neither Lagerkoder.Ja nor
                                                            // Lagerkoder.Serie, so no recalculation happens.
                                                            int.TryParse(Convert.ToString(dr["Lagerkode"]), out Lagerkode);
                                                            StockKeep = (Lagerkoder)Lagerkode;
                                                            if (StockKeep == Lagerkoder.Ja || StockKeep == Lagerkoder.Serie)
                                                            {
                                                                Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(ProdNr, conn.da, false, false);
                                                            }

                                                        }
                                                    }
                                                }

                                                // Called once, after all products have been
                                                // recalculated.
                                                ProductTools.GetStaticProductsList(false);

                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorMsgList.Add(new MsgList { Type = "ERROR", NameLabel = "Bogfør købsordre", Name = "Lageropdatering", ShortText = "Lagerbeholdning kunne ikke opdateres!", Text = "Lagerbeholdning kunne ikke opdateres!", ExtraText = "Købsordre: " + h.BilagsNr + " Bogførte Bilagsnr: " + InvoiceNo + Environment.NewLine + ex.Message, BreakSwitch = false });
                                            }


                                            DBReports ReportsDB = new DBReports();
                                            DataTable repselect = new DataTable();
                                            string LanguageCode = "dk";
                                            ReportDetailData GetRepDetail = Landaro.Reports.ReportDetail.GetReportDetail(null, "KreditorFakKre", 4, null, 2, LanguageCode);

                                            // Each returned row is one report to print, and its
                                            // Numcopies column gives the copies passed to the
                                            // print call.
                                            repselect = ReportsDB.GetSystemFileReportToPrint(GetRepDetail.DocumentType, GetRepDetail.ReportType, GetRepDetail.ReportGroup);


                                            if (BookData.Print)
                                            {
                                                DialogResult dlgResult = DialogResult.Yes;
                                                // A PrintOutput of -1 means the user is asked first
                                                // whether to print at all.
                                                if (BookData.PrintOutput == -1)
                                                {
                                                    dlgResult = LandaroMessageBox.Show("Print bogført købsfaktura", "Købsfaktura: " + InvoiceNo.ToString() + " " + SupplierData + " er lige blevet bogført." + Environment.NewLine + "Ønsker du at printe den?", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                                                }

                                                if (dlgResult == DialogResult.Yes)
                                                {
                                                    for (int i = 0; i < repselect.Rows.Count; i++)
                                                    {
                                                        // Reset on each row because a prompt on an earlier
                                                        // row overwrites GlobalVar.PrintOutputTo; with -1
                                                        // the output dialog therefore opens again for every
                                                        // report row.
                                                        GlobalVar.PrintOutputTo = BookData.PrintOutput;


                                                        if (GlobalVar.PrintOutputTo == -1)
                                                        {
                                                            PromptPrint pp = new PromptPrint();

                                                            List<RepOutputType> rep_to_remove_from_list = new List<RepOutputType>();
                                                            // Mail, email and Peppol outputs are taken out of
                                                            // the dialog's choices, so only the remaining output
                                                            // types can be picked.
                                                            rep_to_remove_from_list.Add(RepOutputType.Send_Mail);
                                                            rep_to_remove_from_list.Add(RepOutputType.Email);
                                                            rep_to_remove_from_list.Add(RepOutputType.Peppol);



                                                            pp.RemoveFromList = rep_to_remove_from_list;
                                                            pp.tbNumberOfCopies.Value = GetRepDetail.NumCopies;


                                                            DialogResult dlgrslt = pp.ShowDialog();
                                                            // OK takes the chosen output and copies, Cancel sets
                                                            // -1 so the check below skips this report, and any
                                                            // other result falls back to output 0 with one copy.
                                                            if (dlgrslt == DialogResult.OK)
                                                            {
                                                                GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex;
                                                                GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value;
                                                            }
                                                            else if (dlgrslt == DialogResult.Cancel)
                                                            {
                                                                GlobalVar.PrintOutputTo = -1;
                                                                GlobalVar.PrintCopies = -1;
                                                            }
                                                            else
                                                            {
                                                                GlobalVar.PrintOutputTo = 0;
                                                                GlobalVar.PrintCopies = 1;
                                                            }


                                                            pp.Dispose();

                                                        }

                                                        if (GlobalVar.PrintOutputTo > -1)
                                                        {
                                                            var reports = new ReportsPurchase(GetRepDetail);
                                                            // Copied into locals so the print lambda captures
                                                            // fixed values.
                                                            var PrintNewID = New_hvd_id;
                                                            var PrintInvoiceNo = InvoiceNo;
                                                            
                                                            
                                                            if (creditor_settings.buy_book_purchaseorder_background)
                                                            {
                                                                // Background mode prints on a new
                                                                // single-threaded-apartment thread, as Windows Forms
                                                                // and COM printing components need. Join blocks
                                                                // until it finishes, so the loop index i read by the
                                                                // lambda is still current and reports print one
                                                                // after another.
                                                                Thread thread = new Thread((ThreadStart)(() => { reports.PrintPurchBilag(GetRepDetail, PrintNewID, PrintInvoiceNo, (Int32)repselect.Rows[i]["Numcopies"], LanguageCode, true); })); thread.SetApartmentState(ApartmentState.STA); thread.Start(); thread.Join();
                                                            }
                                                            else
                                                            {
                                                                reports.PrintPurchBilag(GetRepDetail, PrintNewID, PrintInvoiceNo, (Int32)repselect.Rows[i]["Numcopies"], LanguageCode, false);
                                                            }
                                                        }

                                                    }
                                                }
                                            }



                                            if (creditor_settings.external_no_field)
                                            {

                                                // Receives both the original temporary lines and the
                                                // new head id and invoice number, and shares the
                                                // same error list.
                                                AddWorkOrderlines(h, PurchLine_TMP_List, New_hvd_id, InvoiceNoTMP, conn, ref ErrorMsgList);

                                            }



                                            #region Update settings field in EDIVA
                                            // Runs only when the configured provider name contains
                                            // "ediva" in any letter case and the order came from
                                            // added_from 7, whose scan_id is then sent back.
                                            if (company_settings.doc_scan_provider.ToLower().Contains("ediva") && added_from == 7)
                                            {


                                                XName name_A = "TXTDIMMSG";


                                                List<XElement> Ediva_List = new List<XElement>();
                                                // The update record is keyed by the scan id, stores
                                                // the booked invoice number in Field15 and sets
                                                // Entered to 1.
                                                XElement UpdateCheck = new XElement("Data",
                                                    new XElement("Action", new XAttribute("v", "Update")),
                                                    new XElement("Key", new XAttribute("v", "Id")),
                                                    new XElement("Id", new XAttribute("v", docscanid)),
                                                    new XElement("Field15", new XAttribute("v", InvoiceNoTMP)),
                                                    new XElement("Entered", new XAttribute("v", "1")));
                                                Ediva_List.Add(UpdateCheck);

                                                List<XElement> Ediva_Log_List = new List<XElement>();
                                                // A log insert for the Document module with the scan
                                                // id as RefId and Type "6".
                                                XElement LogCheck = new XElement("Log", new XElement("Action", new XAttribute("v", "Insert")),
                                                        new XElement("Modul", new XAttribute("v", "Document")),
                                        new XElement("RefId", new XAttribute("v", docscanid)),
                                        new XElement("Type", new XAttribute("v", "6"))
                                                    );
                                                Ediva_Log_List.Add(LogCheck);


                                                // The update record comes before the log record
                                                // inside the TXTDIMMSG/Transfer wrapper.
                                                List<XElement> Merged_List = new List<XElement>();
                                                Merged_List.AddRange(Ediva_List);
                                                Merged_List.AddRange(Ediva_Log_List);

                                                DateTime NowDateTime_B = DateTime.Now;
                                                while (File.Exists(company_settings.ediva_export_folder + @"\vou" + NowDateTime_B.ToString("ddMMyyyyHHmmss") + ".xml"))
                                                    NowDateTime_B = NowDateTime_B.AddSeconds(1);
                                                // The file name uses the time down to the second; if
                                                // that name is already taken, the time is moved on a
                                                // second until the name is free.
                                                string NowStr = NowDateTime_B.ToString("ddMMyyyyHHmmss");
                                                // Only the .xml name is checked for being free; the
                                                // .red file takes the same base name.
                                                string Filename = "vou" + NowStr;


                                                XDocument DocXmlFull = new XDocument(
                                                        new XDeclaration("1.0", "UTF-8", ""),
                                                        new XComment("XML File generated by Landaro www.erp-vendor.example"),
                                                        new XElement(name_A,
                                                            new XElement("Transfer",
                                                                Merged_List))
                                                        );

                                                using (StreamWriter SW = new StreamWriter(company_settings.ediva_export_folder + @"\" + Filename + ".xml"))
                                                {

                                                    // Removing the space before "/>" makes empty
                                                    // elements appear as "<Name v=\"...\"/>".
                                                    SW.WriteLine(Convert.ToString(DocXmlFull).Replace(" />", "/>"));

                                                }
                                                // Written only after the XML file's writer is
                                                // closed; it holds "Ready=" followed by the same
                                                // time stamp used in the file name.
                                                using (StreamWriter R_SW = new StreamWriter(company_settings.ediva_export_folder + @"\" + Filename + ".red"))
                                                {

                                                    R_SW.WriteLine("Ready=" + NowStr);

                                                }


                                            }




                                            #endregion Update settings field in EDIVA

                                        }
                                        else
                                        {
                                            // TrackingOpen stays true on this path; only a later
                                            // exception would make the catch read it.
                                            DBTransactionTracking.RollBackTracking();
                                        }
                                    }
                                    else
                                    {
                                        DBTransactionTracking.RollBackTracking();
                                        // Rolls back the tracking started above, so the head keeps
                                        // its in-progress flag and no invoice is booked.
                                        ErrorMsgList.Add(new MsgList { Type = "ERROR", NameLabel = "Bogfør købsordre", Name = "Bilagsnummer", ShortText = "Bilaget kunne ikke opdateres, fejl i hentning af næste bilagsnummer!", Text = "Bilaget kunne ikke opdateres, fejl i hentning af næste bilagsnummer!", ExtraText = "Købsordre: " + h.BilagsNr, BreakSwitch = false });
                                    }


                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends up here as one collected error; tracking still open is rolled
                // back. If the failure comes after the commit, the invoice stays booked and the
                // message shows the posted invoice number.
                if (TrackingOpen) DBTransactionTracking.RollBackTracking();
                // The message carries the order id, its original BilagsNr and any invoice number
                // already drawn, so a failure after the commit can be traced to the posted
                // invoice.
                ErrorMsgList.Add(new MsgList { Type = "ERROR", NameLabel = "Bogfør købsordre", Name = "Prompt opdatering", ShortText = "Bilaget kunne ikke opdateres, fejl i prompt opdatering!", Text = "Bilaget kunne ikke opdateres, fejl i prompt opdatering!", ExtraText = "Købsordre: id=" + BookData.Id + " Bilagsnr: " + TempBilagsNr + " Bogførte Bilagsnr: " + InvoiceNo + Environment.NewLine + ex.Message, BreakSwitch = false });
            }
        }
    }

}
