/*
 * Books one prepared sales order as a posted invoice, then stores, sends and prints it. BookOnId
 * loads the draft header and lines through Entity Framework, claims the order with
 * BookingInProgress, rewrites line quantities for the Delivered or Sepperate_delivery method, and
 * recalculates lines and totals with BookingFuncs. It then hands the draft to BookSalesInvoice.
 * After a successful posting it updates stock, saves a PDF copy in DocInvoice and, for work-order
 * costing orders, inserts a costing row. When BookData.AllowOioOrEmail is set it creates an
 * OIO/UBL document, writes the PDF for e-mail or Outlook and prints, changing the shared
 * GlobalVar.PrintOutputTo and PrintCopies as it goes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.ThirdParty.IDSolution;
using Landaro.Utilities;
using com.landaro.oio.implementations;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class BookSalesOrder
    {
        /// <summary>
        /// Books the prepared order with the given id as an invoice. Nothing happens if BookData is
        /// null, the header is missing for the active company, another booking is still running, or
        /// the lock check fails. Problems are added to ErrorMsgList, which the caller owns and may
        /// already hold entries. InvoiceNo and New_hvd_id are set only when BookSalesInvoice
        /// succeeds. CustomerData is set as soon as the lock check passes.
        /// </summary>
        public static void BookOnId(Landaro.Utilities.AutoBookEntities.BookSalesOrderList BookData, ref List<MsgList> ErrorMsgList, ref int InvoiceNo, ref string CustomerData, ref int New_hvd_id, Boolean ImmediatePayment)
        {
            // A null BookData returns at once, leaving ErrorMsgList and every ref argument as the
            // caller passed them.
            if (BookData != null)
            {
                // One context serves the whole booking. The header and lines loaded from it stay
                // tracked, so the SaveChanges inside BookSalesInvoice writes the reworked
                // quantities and totals before the posting reads the draft. The DocInvoice row is
                // later saved through the same context.
                using (EF.LandaroSalesOrdersEntities efsalesOrders = new EF.LandaroSalesOrdersEntities(EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    // The header must match both the id and the active company. An id that belongs
                    // to another company gives null, and the method then ends without a message.
                    EF.FAKHVD_TMP InvoiceHeader = efsalesOrders.FAKHVD_TMP.Where(w => w.id == BookData.Id && w.Company == GlobalVar.ActiveId).FirstOrDefault();
                    // A booking flag counts as stale after five minutes. A header with
                    // BookingInProgress set and BookedDate older than DateTime.Now minus 5 minutes
                    // can be booked again, so an interrupted run does not block the order forever.
                    if (InvoiceHeader != null && ((InvoiceHeader.BookingInProgress != true) || (InvoiceHeader.BookingInProgress == true && InvoiceHeader.BookedDate < DateTime.Now.AddMinutes(-5))))
                    {
                        // Convert.ToString(0) gives the text "0". That is the LockedBy value a
                        // background booking is expected to leave on the header.
                        string __isActiveWindow = Convert.ToString(0);
                        // The caller must hold the lock, and the header must have been modified by
                        // the current user. In background mode LockedBy must be the "0" string
                        // built above. Otherwise it must be the current user name.
                        // ImmediatePayment skips only the LockedBy part, not Locked or m_by.
                        if (InvoiceHeader.Locked == true && InvoiceHeader.m_by == GlobalVar._CurrentUserId
                            && ((Parameters.sales_settings.sale_book_salesorder_background == true && InvoiceHeader.LockedBy == __isActiveWindow || Parameters.sales_settings.sale_book_salesorder_background == false && InvoiceHeader.LockedBy == GlobalVar._CurrentUser) || ImmediatePayment == true))
                        {
                            // The flag and timestamp are saved before any line work. A parallel
                            // attempt then sees BookingInProgress and backs off for five minutes.
                            InvoiceHeader.BookingInProgress = true;
                            // This timestamp is what the five-minute staleness test above reads on
                            // the next attempt to book the same order.
                            InvoiceHeader.BookedDate = DateTime.Now;

                            // Missing VAT code and VAT account get defaults here so the later
                            // calculations never see null.
                            if (InvoiceHeader.MomsKode == null)
                                InvoiceHeader.MomsKode = 0;

                            // Only a null account is replaced. Any value already set, including 0,
                            // is kept as it is.
                            if (InvoiceHeader.StdMomsKtoNr == null)
                                InvoiceHeader.StdMomsKtoNr = Parameters.finance_settings.default_sales_vat;

                            // This save commits the booking flag, the timestamp and the VAT
                            // defaults before any line is touched. They stay in the database even
                            // when a later step stops the booking, so a retry within five minutes
                            // is refused by the check above.
                            efsalesOrders.SaveChanges();

                            // Lines are filtered by the same company as the header and come in
                            // LinieNr order. The serial-number errors of the Delivered method are
                            // reported in that order.
                            List<EF.FAKLIN_TMP> InvoiceLines = efsalesOrders.FAKLIN_TMP.Where(w => w.FakHvd_id == InvoiceHeader.id && w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.LinieNr).ToList();

                            // A null FakAntal would make Antal - FakAntal null below and hide the
                            // line from the comparisons, so it is set to zero first.
                            foreach (EF.FAKLIN_TMP line_ in InvoiceLines.Where(w => w.FakAntal == null).ToList())
                            {
                                // Only null values are touched here. A FakAntal that is already
                                // set, including a negative one, is left as it is.
                                line_.FakAntal = 0.00m;
                            }

                            // A method of 0 is kept as given. Only a non-zero method can be
                            // reduced to 0 by the test below.
                            if (BookData.InvoiceMethod != 0)
                            {
                                // Method 0 is used when every non-type-0 line has remaining
                                // quantity equal to delivered quantity, because invoicing
                                // delivered then gives the same result. Example: Antal 10,
                                // FakAntal 4, LevAntal 6 gives 10 - 4 = 6, which is equal, so that
                                // line does not force delivered mode.
                                if (!InvoiceLines.Where(w => (w.Antal - w.FakAntal) != w.LevAntal && w.LinieType.Equals(0) == false).Any())
                                {
                                    // BookData is the caller's object, so the caller sees the
                                    // changed method. BookSalesInvoice also casts this same field
                                    // when it calls the posting, so the posting receives method 0
                                    // too.
                                    BookData.InvoiceMethod = 0;
                                }
                            }

                            // Set here so the print prompt further down can show the customer.
                            CustomerData = InvoiceHeader.FakKundeNr + " - " + InvoiceHeader.FakKundeNavn;

                            // db_conn supplies the adapter (da) and connection (cn) used by the
                            // posting, the inventory update, the reports and the costing insert.
                            // It is disposed when this block ends, and the Join after each STA
                            // thread keeps every threaded use inside that lifetime.
                            using (var conn = new db_conn("BookSalesOrder BookOnId"))
                            {
                                BookingFuncs bFuncs = new BookingFuncs();

                                // 4 is the invoice document type. BookSalesInvoice may change it
                                // to 5 for a negative total, and the resulting value then selects
                                // the report for the stored PDF, the OIO document and printing.
                                int invoiceTypeId = 4;
                                // The posting sets this to the id of the new booked header. It
                                // stays 0 when the posting produces nothing.
                                int invoice_id = 0;
                                // The voucher number is captured before booking and passed to
                                // BookSalesInvoice as the old number.
                                int OldBilagsNr = InvoiceHeader.BilagsNr;
                                // It starts as true, so a method that is neither Delivered nor
                                // Sepperate_delivery goes straight to posting, with no line rework
                                // and no recalculation.
                                bool None0QuantityLevered = true;
                                InvoiceMethod _INVOICE_METHOD_ID = (InvoiceMethod)0;
                                // The cast accepts any integer. A value with no enum name matches
                                // neither branch below and takes the path with no rework.
                                _INVOICE_METHOD_ID = (InvoiceMethod)BookData.InvoiceMethod;

                                // Delivered invoices only what is being delivered now (LevAntal).
                                // The part still open is kept in RestAntal.
                                if (_INVOICE_METHOD_ID == InvoiceMethod.Delivered)
                                {
                                    None0QuantityLevered = true;
                                    int _index = 0;
                                    // The first pass only checks lines, and the second pass
                                    // further down changes them. Line data is therefore never
                                    // altered when a serial line fails.
                                    for (int i = 0; i < InvoiceLines.Count(); i++)
                                    {
                                        // Serial-numbered lines cannot be partly delivered. A line
                                        // with a delivered quantity that differs from its ordered
                                        // quantity produces an error and stops the booking.
                                        if (InvoiceLines[i].serial_number != "")
                                        {
                                            // A serial line with nothing delivered now passes.
                                            // Only a partial delivery of a serial line is refused.
                                            if (InvoiceLines[i].LevAntal != 0.00m)
                                            {
                                                // Example: Antal 3 and LevAntal 1 on a serial line
                                                // gives an error, while LevAntal 3 passes.
                                                if (InvoiceLines[i].Antal != InvoiceLines[i].LevAntal)
                                                {
                                                    None0QuantityLevered = false;
                                                    // LinieNr is shown plus one in the message. Line
                                                    // number 0 appears as "1".
                                                    _index = InvoiceLines[i].LinieNr;
                                                    _index++;
                                                    // The message names the item and the shown line
                                                    // number, then gives the user two ways out: set the
                                                    // delivery to the full quantity, or split the line.
                                                    string feedback_error = "Varenr.: [" + InvoiceLines[i].VareNr + "] " + "Linje nr" + ". " + _index + " " + $"har serie nr. angivet!{Environment.NewLine}" +
                                                               $"Linjer med serie nr. angivet kan ikke delleveres.{Environment.NewLine}{Environment.NewLine}"
                                                         + $"-Ret [Lever nu] til det fulde antal på linjen!, eller{Environment.NewLine}-Del linje op i flere linjer!";

                                                    MsgList error_message = new MsgList
                                                    {
                                                        Type = "ERROR",
                                                        NameLabel = " Salgsordre",
                                                        Name = "Bogfør",
                                                        ShortText = feedback_error,
                                                        Text = feedback_error,
                                                        ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                        BreakSwitch = false
                                                    };
                                                    // The loop keeps going after an error, so every
                                                    // failing serial line gets its own message before
                                                    // the booking stops.
                                                    ErrorMsgList.Add(error_message);
                                                }
                                            }
                                        }
                                    }

                                    // The whole list is counted, including entries the caller
                                    // passed in, so any earlier message also stops the delivered
                                    // booking.
                                    if (ErrorMsgList.Count() == 0)
                                    {
                                        for (int i = 0; i < InvoiceLines.Count(); i++)
                                        {
                                            // Lines with a negative LevAntal keep their quantities
                                            // unchanged.
                                            if (InvoiceLines[i].LevAntal >= 0.00m)
                                            {
                                                // The quantity left for a later invoice is recorded
                                                // before Antal is overwritten. Example: Antal 10,
                                                // FakAntal 2, LevAntal 5 gives RestAntal 3, and the
                                                // line is then invoiced with Antal 5.
                                                InvoiceLines[i].RestAntal = InvoiceLines[i].Antal - (InvoiceLines[i].FakAntal + InvoiceLines[i].LevAntal);
                                                // From here Antal holds only the quantity on this
                                                // invoice, and calc_sales_lines and the posting work
                                                // from that value.
                                                InvoiceLines[i].Antal = InvoiceLines[i].LevAntal;
                                                // Counters are zeroed so the booked line holds only
                                                // the quantity being invoiced now.
                                                InvoiceLines[i].FakAntal = 0.00m;
                                                InvoiceLines[i].FlgseddelAntal = 0.00m;
                                                // With FakAntal and LevAntal now 0, the line counts
                                                // as fully open on the draft that the posting reads.
                                                InvoiceLines[i].LevAntal = 0.00m;
                                            }
                                        }

                                        // Each calculation step must return true for the next one
                                        // to run. A false result leaves None0QuantityLevered
                                        // false, and no booking takes place.
                                        None0QuantityLevered = BookingFuncs.calc_sales_lines(InvoiceHeader, InvoiceLines, 5, false, false);

                                        if (None0QuantityLevered == true)
                                        {
                                            // The header is passed by ref, so whatever object the
                                            // call leaves in InvoiceHeader is the one that is
                                            // posted.
                                            None0QuantityLevered = BookingFuncs.calc_head_totals_tax_to_subtotal(ref InvoiceHeader, InvoiceLines);
                                        }
                                    }
                                }
                                else if (_INVOICE_METHOD_ID == InvoiceMethod.Sepperate_delivery)
                                {
                                    // Unlike the Delivered branch, this one has no serial-number
                                    // check and does not look at ErrorMsgList. Every line is
                                    // reworked even when the list already holds entries.
                                    None0QuantityLevered = true;
                                    for (int i = 0; i < InvoiceLines.Count(); i++)
                                    {
                                        decimal _temp_antal = 0.00m;
                                        // A null quantity turns into an empty string, and TryParse
                                        // then leaves 0. Such lines, and lines that are fully
                                        // invoiced, are skipped and keep their values.
                                        var value = InvoiceLines[i].Antal - InvoiceLines[i].FakAntal;
                                        decimal.TryParse(Convert.ToString(value), out _temp_antal);
                                        if (_temp_antal != 0.00m)
                                        {
                                            // Nothing is held back for a later invoice under this
                                            // method, so RestAntal is cleared on each line that is
                                            // reworked.
                                            InvoiceLines[i].RestAntal = 0.00m;
                                            // Each invoiced line carries only what is still
                                            // uninvoiced. Example: Antal 10, FakAntal 3 gives
                                            // Antal 7 and RestAntal 0.
                                            InvoiceLines[i].Antal = _temp_antal;
                                            InvoiceLines[i].FakAntal = 0.00m;
                                            InvoiceLines[i].FlgseddelAntal = 0.00m;
                                            InvoiceLines[i].LevAntal = 0.00m;
                                        }
                                    }

                                    // This first pass includes excise tax in the header totals,
                                    // and those totals decide the tax line below.
                                    None0QuantityLevered = BookingFuncs.calc_sales_lines(InvoiceHeader, InvoiceLines, 5, true, false);

                                    if (None0QuantityLevered == true)
                                    {
                                        // The excise fields read next come from the header as this
                                        // call leaves it. A false result skips the tax line and
                                        // all later steps.
                                        None0QuantityLevered = BookingFuncs.calc_head_totals(InvoiceHeader, InvoiceLines);
                                    }

                                    if (None0QuantityLevered == true)
                                    {
                                        decimal InvoiceHeader_excise_tax_hvd = 0.00m;
                                        // A null or unparsable excise amount counts as 0 and adds
                                        // no tax line.
                                        decimal.TryParse(Convert.ToString(InvoiceHeader.excise_tax_hvd), out InvoiceHeader_excise_tax_hvd);

                                        decimal InvoiceHeader_excise_tax_hvd_RV = 0.00m;
                                        decimal.TryParse(Convert.ToString(InvoiceHeader.excise_tax_hvd_RV), out InvoiceHeader_excise_tax_hvd_RV);

                                        // The tax line is added only when both excise amounts have
                                        // the same sign. When both are positive the line has
                                        // quantity 1. When both are negative it has quantity -1
                                        // with the amounts made positive. Zero or mixed signs add
                                        // no line.
                                        if (InvoiceHeader_excise_tax_hvd > 0 && InvoiceHeader_excise_tax_hvd_RV > 0)
                                            Insert_one_line_invoice_tax_line(InvoiceHeader, InvoiceLines, Parameters.sales_settings.excise_tax_item_no, 1.00m, InvoiceHeader_excise_tax_hvd, InvoiceHeader_excise_tax_hvd_RV, assemble_product_salesprice_method.Default, conn.cn, conn.da);
                                        else if (InvoiceHeader_excise_tax_hvd < 0 && InvoiceHeader_excise_tax_hvd_RV < 0)
                                            Insert_one_line_invoice_tax_line(InvoiceHeader, InvoiceLines, Parameters.sales_settings.excise_tax_item_no, -1.00m, InvoiceHeader_excise_tax_hvd * -1, InvoiceHeader_excise_tax_hvd_RV * -1, assemble_product_salesprice_method.Default, conn.cn, conn.da);

                                    }

                                    // The lines are recalculated because the inserted tax line
                                    // must be part of the lines and totals that get booked.
                                    if (None0QuantityLevered == true)
                                        None0QuantityLevered = BookingFuncs.calc_sales_lines(InvoiceHeader, InvoiceLines, 5, false, false);
                                    if (None0QuantityLevered == true)
                                    {
                                        // This ref-taking totals step runs last, after the tax
                                        // line is in, so the totals that get posted include it.
                                        None0QuantityLevered = BookingFuncs.calc_head_totals_tax_to_subtotal(ref InvoiceHeader, InvoiceLines);
                                    }
                                }

                                // True is also reached when the Delivered branch skipped its
                                // rework because ErrorMsgList already held entries. In that case
                                // the lines are posted with the quantities they were loaded with.
                                if (None0QuantityLevered == true)
                                {
                                    int CreatedFromId = -1;
                                    // If CreatedFrom cannot be parsed, TryParse sets the value to
                                    // 0, not -1. The check below then still casts it, and the
                                    // result is (FakturaCreatedFrom)0.
                                    int.TryParse(Convert.ToString(InvoiceHeader.CreatedFrom), out CreatedFromId);
                                    // This fetch serves as an empty table with the right columns.
                                    // It is cleared before the single costing row is added.
                                    DataTable workorderInv = db_work_order_func.get_workorder_invoice_by_annex_no(0, conn.da);
                                    // Default stays in force only when the parsed CreatedFrom
                                    // value is negative.
                                    FakturaCreatedFrom _faktura_created_from = 0;
                                    _faktura_created_from = FakturaCreatedFrom.Default;
                                    if (CreatedFromId > -1) _faktura_created_from = (FakturaCreatedFrom)CreatedFromId;

                                    // Only orders created from work-order costing get a costing
                                    // row. For every other order, workorderInv keeps the rows it
                                    // was fetched with and is not used again, because the insert
                                    // below checks the same condition.
                                    if (_faktura_created_from == FakturaCreatedFrom.WorkOrderCost)
                                    {
                                        workorderInv.Clear();

                                        // Every amount starts at 0. A null header field therefore
                                        // leaves 0 in the costing row instead of failing the
                                        // parse.
                                        decimal excise_tax_hvd = 0.00m;
                                        decimal salesvare = 0.00m;
                                        decimal salesydelse = 0.00m;
                                        decimal salesfinans = 0.00m;
                                        decimal costvare = 0.00m;
                                        decimal costydelse = 0.00m;
                                        decimal costfinans = 0.00m;
                                        decimal invSubtotal = 0.00m;
                                        decimal invIalt = 0.00m;
                                        decimal invMoms = 0.00m;
                                        // This fills the sales and cost sums per item type through
                                        // the ref arguments. The argument order pairs each sales
                                        // sum with its cost sum, so swapping two arguments would
                                        // move amounts between columns.
                                        GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(InvoiceLines,
                                          ref  salesvare, ref  costvare, ref  salesydelse, ref  costydelse, ref  salesfinans, ref  costfinans);

                                        int invProjnr = 0;
                                        int.TryParse(InvoiceHeader.ProjNr.ToString(), out invProjnr);
                                        int invoiceType = 0;
                                        int.TryParse(InvoiceHeader.invoice_type.ToString(), out invoiceType);
                                        decimal.TryParse(Convert.ToString(InvoiceHeader.excise_tax_hvd), out excise_tax_hvd);
                                        decimal.TryParse(Convert.ToString(InvoiceHeader.Subtotal), out invSubtotal);
                                        decimal.TryParse(Convert.ToString(InvoiceHeader.Ialt), out invIalt);
                                        decimal.TryParse(Convert.ToString(InvoiceHeader.Moms), out invMoms);
                                        // NewRow takes the column layout of the table fetched
                                        // above. Each name assigned below, such as intMoms, must
                                        // exist in that layout, or the DataRow indexer throws.
                                        DataRow row = workorderInv.NewRow();

                                        row["Company"] = GlobalVar.ActiveId;
                                        // The BilagsNr column of the costing row holds the project
                                        // number parsed above, not the order's voucher number.
                                        row["BilagsNr"] = invProjnr;
                                        // hvd_id stays 0 in the inserted row. Only invBilagNr is
                                        // updated after the posting.
                                        row["hvd_id"] = 0;
                                        // The work-order subtotal includes excise tax, so it is
                                        // larger than the invoice subtotal when excise is present.
                                        row["invSubtotal"] = invSubtotal + excise_tax_hvd;
                                        row["invIalt"] = invIalt;
                                        row["intMoms"] = invMoms;
                                        // The invoice number is not known yet. It is filled in
                                        // after booking, just before the insert.
                                        row["invBilagNr"] = 0;
                                        row["invDate"] = InvoiceHeader.BilagsDato;
                                        row["invForfald"] = InvoiceHeader.ForfaldsDato;
                                        row["invoice_type"] = invoiceType;
                                        row["invVareCost"] = costvare;
                                        row["invYdelseCost"] = costydelse;
                                        row["invFinansCost"] = costfinans;
                                        row["invVareSales"] = salesvare;
                                        row["invYdelseSales"] = salesydelse;
                                        row["invFinansSales"] = salesfinans;
                                        // The table now holds exactly one row. That is the row
                                        // count the insert after posting requires.
                                        workorderInv.Rows.Add(row);
                                        // After this the row state is Unchanged. The insert below
                                        // is given the table directly.
                                        workorderInv.AcceptChanges();


                                    }

                                    // BookSalesInvoice fills this from the BilagsNr of the booked
                                    // header it reads back.
                                    int invoice_no = 0;
                                    // This receives the posting's ERROR texts joined by new lines.
                                    // The non-success messages themselves are added to
                                    // ErrorMsgList inside BookSalesInvoice.
                                    var message = "";

                                    // BookSalesInvoice may change invoiceTypeId. The PDF below
                                    // uses the value it returns.
                                    if (BookSalesInvoice(InvoiceHeader, InvoiceLines, ref invoiceTypeId, ref invoice_no, ref invoice_id, ref ErrorMsgList, ref message, OldBilagsNr, BookData, conn, efsalesOrders))
                                    {
                                        // InvoiceNo must be set here, before the print prompt
                                        // further down, because that prompt shows it.
                                        InvoiceNo = invoice_no;
                                        New_hvd_id = invoice_id;
                                        // The booked header is read back. The OIO branch reads
                                        // FIK_ID, voucher number and date from this row.
                                        DataTable deb = db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);

                                        // Stock is updated only after a successful booking, from
                                        // the transactions of the new invoice.
                                        InventoryFunctions.update_inventory_from_inven_transactions(invoice_id, "FAKLIN", false, conn.da);

                                        //Udskriv bilag til Database
                                        if (!efsalesOrders.DocInvoice
                                            .Where(w => w.company == GlobalVar.ActiveId && w.invoice_id == invoice_id && w.invoice_no == invoice_no)
                                            .Any())
                                        {
                                            // The layout is looked up with the booked type (4 or
                                            // 5) and the order's report language, so credit notes
                                            // get the credit-note report.
                                            ReportDetailData invoiceReportDetail = ReportDetail.GetReportDetail(null, "DebitorFakKre", invoiceTypeId, null, 1, BookData.ReportLanguage);
                                            // The report returns the PDF as Base64 text, and it is
                                            // decoded to raw bytes before it is stored in the
                                            // base64 field.
                                            Byte[] SalesInvoicePDF = System.Convert.FromBase64String(new ReportsSales(invoiceReportDetail, false, false).Report_PdfToBase64_Invoice(invoiceReportDetail, invoice_id, false));

                                            EF.DocInvoice invoiceDoc = new EF.DocInvoice
                                            {
                                                company = GlobalVar.ActiveId,
                                                invoice_id = invoice_id,
                                                invoice_no = invoice_no,
                                                base64 = SalesInvoicePDF,
                                                c_date = DateTime.Now,
                                                c_by = GlobalVar._CurrentUserId
                                            };
                                            efsalesOrders.DocInvoice.Add(invoiceDoc);
                                            // The PDF copy is saved at once, so it stays stored
                                            // even when sending or printing fails later.
                                            efsalesOrders.SaveChanges();
                                        }

                                        //Indsæt i Workorder costing - Workorder Costing, Faktura fra serviceaftale
                                        try
                                        {
                                            // A costing failure is only logged. The invoice stays
                                            // booked, and sending and printing still go on.
                                            if (_faktura_created_from == FakturaCreatedFrom.WorkOrderCost && workorderInv.Rows.Count == 1)
                                            {
                                                // The posted invoice number replaces the 0 that was
                                                // put into invBilagNr when the row was built.
                                                workorderInv.Rows[0]["invBilagNr"] = invoice_no;
                                                workorderInv.AcceptChanges();
                                                ToolLib.DbFunctionsAll.DoInsert_WOC(workorderInv, 0, 1, true, conn.cn);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The second argument is the current time text, with
                                            // slashes and spaces turned into underscores and
                                            // colons dropped.
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)", ex, "");
                                        }
                                        //Indsæt i Workorder costing - Workorder Costing, Faktura fra serviceaftale - END

                                        if (BookData.AllowOioOrEmail)
                                        {
                                            // ForcePrint, the OIO flag and the PDF-by-mail flag
                                            // are read from header fields by parsing their text,
                                            // so null counts as false.
                                            bool ForcePrint = false;
                                            // A print_invoice value that does not parse as a
                                            // boolean means no forced print.
                                            bool.TryParse(Convert.ToString(InvoiceHeader.print_invoice), out ForcePrint);
                                            ///Er det en OIO faktura, eller Ubl faktura skal denne sendes per ubl/oio.
                                            bool _oio_invoice = false; bool.TryParse(Convert.ToString(InvoiceHeader.OIO_invoice), out _oio_invoice);
                                            bool sendPDFviaEmail = false; bool.TryParse(Convert.ToString(InvoiceHeader.PDFviaEmail), out sendPDFviaEmail);

                                            // It starts as true, so an order that is not an OIO
                                            // invoice goes straight on to mail and print.
                                            bool end_print = true;
                                            DBReports _report = new DBReports();
                                            DataTable repselect = new DataTable();

                                            // This report detail uses the booked document's type,
                                            // as the stored PDF does.
                                            var GetRepDetail = ReportDetail.GetReportDetail(null, "DebitorFakKre", invoiceTypeId, null, 1, BookData.ReportLanguage);
                                            // Each returned row is one configured output for this
                                            // document type. The loop further down runs once per
                                            // row and reads its Numcopies column when printing. No
                                            // rows means nothing is sent or printed.
                                            repselect = _report.GetSystemFileReportToPrint(GetRepDetail.DocumentType, GetRepDetail.ReportType, GetRepDetail.ReportGroup);

                                            // One report object serves the OIO attachment, the
                                            // database write for e-mail or Outlook, and printing.
                                            // Each STA thread below captures it.
                                            ReportsSales Print = new ReportsSales(GetRepDetail, false, false);

                                            if (_oio_invoice == true)
                                            {
                                                try
                                                {
                                                    int Currency = 0;
                                                    // FIK_ID starting with "+71" selects Currency 1,
                                                    // otherwise 0. deb must have a row here, or the
                                                    // catch below runs.
                                                    if (deb.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                        Currency = 1;

                                                    int bilagsNr = 0;
                                                    // Bilagsnr is read from the stored header, so the
                                                    // UBL id uses the posted voucher number.
                                                    int.TryParse(deb.Rows[0]["Bilagsnr"].ToString(), out bilagsNr);
                                                    DateTime bilagsdate = DateTime.Now;
                                                    // If the date does not parse, TryParse sets
                                                    // DateTime.MinValue, not the Now assigned above.
                                                    DateTime.TryParse(deb.Rows[0]["BilagsDato"].ToString(), out bilagsdate);

                                                    // Example: voucher 1234 gives "1234_" followed by
                                                    // the ticks of the voucher date.
                                                    string UBL_ID = Convert.ToString(bilagsNr) + "_" + bilagsdate.Ticks.ToString();
                                                    // It stays empty when idsolution_send_pdf is off,
                                                    // and that empty string is what CreateDocument
                                                    // receives as the attachment.
                                                    string oio_attachment = "";

                                                    if (Parameters.company_settings.idsolution_send_pdf == true && Parameters.sales_settings.sale_book_salesorder_background == true)
                                                    {
                                                        // The report is rendered on a separate STA thread in
                                                        // background mode. Join makes the call blocking, so
                                                        // oio_attachment is set before CreateDocument.
                                                        Thread newbieThread = new Thread(
                                                        delegate ()
                                                        {
                                                            oio_attachment = Print.Report_PdfToBase64_Invoice(GetRepDetail, invoice_id, false);
                                                        });
                                                        // The apartment state must be set before Start,
                                                        // because SetApartmentState throws once the thread
                                                        // is running.
                                                        newbieThread.SetApartmentState(ApartmentState.STA);
                                                        newbieThread.Start();
                                                        newbieThread.Join();
                                                    }
                                                    else if (Parameters.company_settings.idsolution_send_pdf == true && Parameters.sales_settings.sale_book_salesorder_background == false)
                                                    {
                                                        // Outside background mode the same PDF is rendered
                                                        // on the calling thread.
                                                        oio_attachment = Print.Report_PdfToBase64_Invoice(GetRepDetail, invoice_id, false);
                                                    }

                                                    OIOFacade oio = new OIOFacade();
                                                    // invoiceTypeId, as possibly changed by
                                                    // BookSalesInvoice, tells CreateDocument whether the
                                                    // document is an invoice (4) or a credit note (5).
                                                    oio.CreateDocument(invoiceTypeId, invoice_no.ToString(), GlobalVar._CurrentUser, Currency, UBL_ID, oio_attachment);
                                                    // On success, e-mail and printing follow. Any
                                                    // exception in this block makes end_print false, and
                                                    // only an error message is added.
                                                    end_print = true;

                                                    // The provider setting is split on commas, and
                                                    // "IDSolution" must match one entry exactly.
                                                    List<string> scanprov_string = Parameters.company_settings.doc_scan_provider.Split(',').ToList<string>();
                                                    // The document is sent on only when scanning is
                                                    // enabled, IDSolution is a listed provider and
                                                    // sending invoices is switched on. Otherwise it is
                                                    // only created.
                                                    if (Parameters.company_settings.doc_scan_status == true &&
                                                        scanprov_string.Contains("IDSolution") &&
                                                        Parameters.company_settings.idsolution_send_invoice == true)
                                                    {
                                                        oio_config.GetSectionOIOConfig("diskfileconnector", "outbound");
                                                        // This runs only after CreateDocument has returned
                                                        // without an exception. A failure here still counts
                                                        // as an OIO failure and stops mail and print.
                                                        IDSolutionFunctions.RunSendOIOUBL();
                                                    }
                                                }
                                                catch
                                                {
                                                    end_print = false;
                                                    MsgList error_message = new MsgList
                                                    {
                                                        Type = "ERROR",
                                                        NameLabel = " Salgsordre",
                                                        Name = "OIO faktura",
                                                        ShortText = "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                        Text = "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                        ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                        BreakSwitch = false
                                                    };
                                                    ErrorMsgList.Add(error_message);
                                                }
                                            }

                                            // Mail, Outlook and print run only when no OIO attempt
                                            // failed.
                                            if (end_print == true)
                                            {
                                                try
                                                {
                                                    // Any exception in this block that is not caught
                                                    // further in, including one from this constructor,
                                                    // ends the loop over report rows and is reported by
                                                    // the outer catch at the end.
                                                    SalesDocDetails SalesDetails = new SalesDocDetails(invoice_id);

                                                    // The e-mail or Outlook send and the print run once
                                                    // for each report row returned for this document
                                                    // type. With no rows nothing is sent or printed.
                                                    for (int i = 0; i < repselect.Rows.Count; i++)
                                                    {
                                                        ////Hvis faktura skal sendes pr. mail og ikke oio eller ubl faktura.
                                                        if (sendPDFviaEmail == true)
                                                        {
                                                            ///Sæt OutputType til email - 2
                                                            GlobalVar.PrintOutputTo = BookData.EmailOutput;

                                                            ///Sæt antal print - default 1
                                                            GlobalVar.PrintCopies = BookData.PrintCopies;

                                                            // This is rebuilt empty on each pass, so the address
                                                            // choice starts over for every report row.
                                                            string _sent_to_string = "";

                                                            // The booking e-mail address takes priority over the
                                                            // PDF e-mail address. If both are empty, no extra
                                                            // addresses are added.
                                                            if (!string.IsNullOrEmpty(InvoiceHeader.email_s_book))
                                                            {
                                                                _sent_to_string = InvoiceHeader.email_s_book;
                                                            }
                                                            else if (!string.IsNullOrEmpty(InvoiceHeader.PDFEmail))
                                                            {
                                                                _sent_to_string = InvoiceHeader.PDFEmail;
                                                            }

                                                            // EmailOutput 2 takes the e-mail path and 3 the
                                                            // Outlook path. Any other value sends nothing, and
                                                            // the pass goes on to printing.
                                                            if (GlobalVar.PrintOutputTo == 2)
                                                            {
                                                                try
                                                                {
                                                                    // This is a local copy, so the customer addresses
                                                                    // added below stay out of _sent_to_string and are
                                                                    // not stacked up over later passes.
                                                                    string _sent_to_addresses = _sent_to_string;

                                                                    // Extra addresses are gathered only when the main
                                                                    // address is non-empty and contains both "@" and
                                                                    // ".". An order with no main address is written
                                                                    // without any addresses.
                                                                    if (_sent_to_addresses != "" && _sent_to_addresses.Contains("@") && _sent_to_addresses.Contains("."))
                                                                    {
                                                                        // The invoice addresses are fetched for the invoice
                                                                        // customer number, using the debitor address type.
                                                                        DataTable __invoice_mail_addresses = db_addresses_func.get_invoice_addresses(InvoiceHeader.FakKundeNr, "debitor", conn.da);

                                                                        if (__invoice_mail_addresses.Rows.Count > 0)
                                                                        {
                                                                            foreach (DataRow _addresses_row in __invoice_mail_addresses.Rows)
                                                                            {
                                                                                if (_addresses_row["email"].ToString() != "" && _addresses_row["email"].ToString().Contains("@") && _addresses_row["email"].ToString().Contains("."))
                                                                                {
                                                                                    // Each qualifying address is trimmed and appended
                                                                                    // after ";". There is no duplicate check, so an
                                                                                    // address equal to the main one appears twice.
                                                                                    _sent_to_addresses = _sent_to_addresses + ";" + _addresses_row["email"].ToString().Trim();
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // The same STA-thread-and-Join pattern as above. The
                                                                    // report is written to the database with the
                                                                    // combined address list.
                                                                    if (Parameters.sales_settings.sale_book_salesorder_background == true)
                                                                    {
                                                                        Thread newbieThread = new Thread(
                                                                        delegate ()
                                                                        {
                                                                            Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1, GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf", "", _sent_to_addresses, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                        });
                                                                        newbieThread.SetApartmentState(ApartmentState.STA);
                                                                        newbieThread.Start();
                                                                        newbieThread.Join();
                                                                    }
                                                                    else
                                                                    {
                                                                        Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1, GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf", "", _sent_to_addresses, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                    }

                                                                    try
                                                                    {
                                                                        // The mail queue gets only _sent_to_string, without
                                                                        // the extra customer addresses. The header is read
                                                                        // again after the report has been written.
                                                                        if (LicenseUtils.MailService)
                                                                        {
                                                                            deb = db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);
                                                                            // When no stored header is found, the queue step is
                                                                            // skipped without a message.
                                                                            if (deb.Rows.Count > 0)
                                                                            {
                                                                                MailService.mail_service_functions.Create_invoice_mail_to_queue(deb.Rows[0], _sent_to_string, "Salgsordre");
                                                                            }
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                            "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                                                    }
                                                                }

                                                                catch
                                                                {
                                                                    // Any failure in the e-mail path outside the
                                                                    // mail-queue step becomes this user message. The
                                                                    // loop then goes on to printing for the same row.
                                                                    MsgList error_message = new MsgList
                                                                    {
                                                                        Type = "ERROR",
                                                                        NameLabel = " Salgsordre",
                                                                        Name = "PDF faktura",
                                                                        ShortText = "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                        Text = "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                        ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                                        BreakSwitch = false
                                                                    };
                                                                    ErrorMsgList.Add(error_message);
                                                                }
                                                            }
                                                            else if (GlobalVar.PrintOutputTo == 3) //Bogfør til Outlook
                                                            {
                                                                // Errors in the Outlook path are only logged. The
                                                                // e-mail path, by contrast, adds a user message.
                                                                try
                                                                {
                                                                    // Unlike the e-mail branch, the extra addresses are
                                                                    // added straight into _sent_to_string, so each pass
                                                                    // over the loop adds them again.
                                                                    if (_sent_to_string != "" && _sent_to_string.Contains("@") && _sent_to_string.Contains("."))
                                                                    {
                                                                        DataTable __invoice_mail_addresses = db_addresses_func.get_invoice_addresses(InvoiceHeader.FakKundeNr, "debitor", conn.da);

                                                                        if (__invoice_mail_addresses.Rows.Count > 0)
                                                                        {
                                                                            foreach (DataRow _addresses_row in __invoice_mail_addresses.Rows)
                                                                            {
                                                                                if (_addresses_row["email"].ToString() != "" && _addresses_row["email"].ToString().Contains("@") && _addresses_row["email"].ToString().Contains("."))
                                                                                {
                                                                                    _sent_to_string = _sent_to_string + ";" + _addresses_row["email"].ToString().Trim();
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    if (Parameters.sales_settings.sale_book_salesorder_background == true)
                                                                    {
                                                                        Thread newbieThread = new Thread(
                                                                        delegate ()
                                                                        {
                                                                            Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1, GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf", "", _sent_to_string, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                        });
                                                                        newbieThread.SetApartmentState(ApartmentState.STA);
                                                                        newbieThread.Start();
                                                                        newbieThread.Join();
                                                                    }
                                                                    else
                                                                    {
                                                                        Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1, GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf", "", _sent_to_string, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                    }

                                                                    // The header is read again so that ReportFile_Id and
                                                                    // the totals come from the stored invoice.
                                                                    deb = db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);
                                                                    // When no stored header is found, no Outlook mail is
                                                                    // created and no message is added.
                                                                    if (deb.Rows.Count > 0)
                                                                    {
                                                                        int ReportFile_Id = 0;
                                                                        // DBNull is checked before parsing. Fields that are
                                                                        // missing or unparsable leave 0 in ReportFile_Id,
                                                                        // Amount and BookNo.
                                                                        if (deb.Rows[0]["ReportFile_Id"] != DBNull.Value)
                                                                            int.TryParse(deb.Rows[0]["ReportFile_Id"].ToString(), out ReportFile_Id);

                                                                        decimal Amount = 0.00M;
                                                                        if (deb.Rows[0]["Ialt"] != DBNull.Value)
                                                                            decimal.TryParse(deb.Rows[0]["Ialt"].ToString(), out Amount);

                                                                        int BookNo = 0;
                                                                        if (deb.Rows[0]["BilagsNr"] != DBNull.Value)
                                                                            int.TryParse(deb.Rows[0]["BilagsNr"].ToString(), out BookNo);

                                                                        string PrintTypeName = "Faktura";
                                                                        // A negative total names the document a credit note.
                                                                        // Unknown language codes fall back to the Danish
                                                                        // names.
                                                                        if (Amount < 0.00M) PrintTypeName = "Kreditnota";

                                                                        // The language code is compared in lower case, so
                                                                        // "UK" and "uk" both pick the English names.
                                                                        switch (BookData.ReportLanguage.ToLower())
                                                                        {
                                                                            case "uk":
                                                                                PrintTypeName = "Invoice";
                                                                                if (Amount < 0.00M) PrintTypeName = "Credit note";
                                                                                break;
                                                                            case "de":
                                                                                PrintTypeName = "Rechnung";
                                                                                if (Amount < 0.00M) PrintTypeName = "Kredit";
                                                                                break;
                                                                            case "no":
                                                                                PrintTypeName = "Faktura";
                                                                                if (Amount < 0.00M) PrintTypeName = "kreditt";
                                                                                break;
                                                                            case "da":
                                                                            default:
                                                                                PrintTypeName = "Faktura";
                                                                                if (Amount < 0.00M) PrintTypeName = "Kreditnota";
                                                                                break;
                                                                        }

                                                                        // Example: booked number 1050 for customer 200 named
                                                                        // Test, with a positive total and Danish language,
                                                                        // gives "Faktura: 1050 - 200 Test".
                                                                        string MessageTitle = PrintTypeName + ": " + BookNo.ToString() + " - " +
                                                                                              InvoiceHeader.FakKundeNr + " " + InvoiceHeader.FakKundeNavn;

                                                                        string sendTo = _sent_to_string;

                                                                        string DocAttrNo = "";

                                                                        string DocNo = BookNo.ToString();

                                                                        string Doctype = PrintTypeName;

                                                                        // The Outlook mail points to the stored report file
                                                                        // through ReportFile_Id and carries the invoice id
                                                                        // and the total read from the stored header.
                                                                        MailService.mail_service_functions.Create_mail_to_Outlook_invoice(MessageTitle, sendTo, DocAttrNo, DocNo, Doctype, ReportFile_Id,
                                                                            invoice_id, Amount);
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                        "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#Bogfør til Outlook)", ex, "");
                                                                }
                                                            }
                                                        }

                                                        // Printing runs on each pass where the order asks
                                                        // for a forced print, whatever happened in the mail
                                                        // or Outlook step above.
                                                        if (ForcePrint == true)
                                                        {
                                                            try
                                                            {
                                                                DialogResult Result = DialogResult.Yes;

                                                                // -1 means ask the user first. Any other value
                                                                // prints without a question.
                                                                if (BookData.PrintOutput == -1)
                                                                {
                                                                    // The prompt shows InvoiceNo and CustomerData, which
                                                                    // were both set earlier in this method.
                                                                    Result =
                                                                         LandaroMessageBox.Show(
                                                                            "Print bogført salgsfaktura",
                                                                            "Salgsfaktura: " + InvoiceNo + " " + CustomerData + " er lige blevet bogført." + Environment.NewLine + "Ønsker du at printe den?",
                                                                            MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.None
                                                                    );
                                                                }

                                                                if (Result == DialogResult.Yes)
                                                                {
                                                                    // The order's output and copy count become the
                                                                    // global print settings. The dialog below can
                                                                    // replace them, and they stay set after this method
                                                                    // returns.
                                                                    GlobalVar.PrintOutputTo = BookData.PrintOutput;
                                                                    GlobalVar.PrintCopies = BookData.PrintCopies;

                                                                    // The dialog hides Mail, Outlook and Database, so
                                                                    // only printer-type outputs can be picked.
                                                                    if (GlobalVar.PrintOutputTo == -1) // Print default
                                                                    {
                                                                        PromptPrint fPrint = new PromptPrint();

                                                                        List<RepOutputType> _tmp_output_list = new List<RepOutputType>();

                                                                        _tmp_output_list.Add(RepOutputType.Mail);
                                                                        _tmp_output_list.Add(RepOutputType.Outlook);
                                                                        _tmp_output_list.Add(RepOutputType.Database);

                                                                        fPrint.RemoveFromList = _tmp_output_list;

                                                                        // The dialog opens with the copy count from the
                                                                        // report detail, not the order's PrintCopies.
                                                                        fPrint.tbNumberOfCopies.Value = GetRepDetail.NumCopies;

                                                                        DialogResult RetVal = fPrint.ShowDialog();
                                                                        if (RetVal == DialogResult.OK)
                                                                        {
                                                                            // The index selected in the combo box is taken
                                                                            // directly as the output number.
                                                                            GlobalVar.PrintOutputTo = fPrint.cbPrintTypeOutput.SelectedIndex;
                                                                            GlobalVar.PrintCopies = (int)fPrint.tbNumberOfCopies.Value;
                                                                        }
                                                                        else if (RetVal == DialogResult.Cancel)
                                                                        {
                                                                            // Cancel keeps the output at -1, which skips
                                                                            // printing below. Any result other than OK or Cancel
                                                                            // prints one copy to output 0.
                                                                            GlobalVar.PrintOutputTo = -1;
                                                                            // Both globals stay at -1 after this method returns,
                                                                            // until other code sets them again.
                                                                            GlobalVar.PrintCopies = -1;
                                                                        }
                                                                        else
                                                                        {
                                                                            GlobalVar.PrintOutputTo = 0;
                                                                            GlobalVar.PrintCopies = 1;
                                                                        }

                                                                        fPrint.Dispose();
                                                                    }

                                                                    // Output -1 at this point means the dialog was
                                                                    // cancelled, so this report row is not printed.
                                                                    if (GlobalVar.PrintOutputTo > -1)
                                                                    {
                                                                        // ImmediatePayment always prints on the calling
                                                                        // thread, even in background mode.
                                                                        if (Parameters.sales_settings.sale_book_salesorder_background == true && ImmediatePayment == false)
                                                                        {
                                                                            Thread newbieThread = new Thread(
                                                                            delegate ()
                                                                            {
                                                                                // The copy count comes from the report row, not from
                                                                                // GlobalVar.PrintCopies. The captured i is safe here
                                                                                // because Join waits before the loop moves on.
                                                                                Print.PrintSalgsBilag(GetRepDetail, invoice_id, (int)repselect.Rows[i]["Numcopies"], BookData.ReportLanguage, false, conn.da, true);
                                                                            });
                                                                            // The thread must finish before the next row or the
                                                                            // disposal of conn, and the Join after Start ensures
                                                                            // that.
                                                                            newbieThread.SetApartmentState(ApartmentState.STA);
                                                                            newbieThread.Start();
                                                                            newbieThread.Join();
                                                                        }
                                                                        else
                                                                        {
                                                                            // The last argument is false here and true in the
                                                                            // threaded call. Apart from that, both calls are the
                                                                            // same.
                                                                            Print.PrintSalgsBilag(GetRepDetail, invoice_id, (int)repselect.Rows[i]["Numcopies"], BookData.ReportLanguage, false, conn.da, false);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                // A print failure adds one message for this report
                                                                // row, and the loop goes on with the next row.
                                                                MsgList error_message = new MsgList
                                                                {
                                                                    Type = "ERROR",
                                                                    NameLabel = " Salgsordre",
                                                                    Name = "Print faktura",
                                                                    ShortText = "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                    Text = "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                    ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                                    BreakSwitch = false
                                                                };
                                                                ErrorMsgList.Add(error_message);
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The stack trace goes into the user message, and
                                                    // the invoice stays booked, so it can be printed
                                                    // again from the booked invoices.
                                                    MsgList error_message = new MsgList
                                                    {
                                                        Type = "ERROR",
                                                        NameLabel = " Salgsordre",
                                                        Name = "Salgsbilagsopsætning",
                                                        ShortText = "Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!",
                                                        Text = "Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!",
                                                        ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                        BreakSwitch = false
                                                    };
                                                    ErrorMsgList.Add(error_message);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
