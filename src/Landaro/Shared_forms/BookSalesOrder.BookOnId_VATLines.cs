/*
 * Books a single temporary sales order of the active company as a sales invoice, then produces its
 * outputs. The header is loaded and claimed by setting BookingInProgress, and the line quantities
 * are rewritten for either a manual partial delivery or a full invoice. Line and header totals are
 * recalculated, with an excise line added in the full case, and the adjusted order goes to
 * BookSalesInvoice_VATLines together with both database handles. After a successful booking the
 * method updates inventory, stores a PDF copy of the invoice and writes a settlement row back when
 * the order came from a finance work order. When BookData allows it, the invoice is also sent as
 * OIO, by e-mail or through the mail client, and printed. Problems are mostly reported by adding
 * MsgList entries to the caller's list, and a non-empty list at the end leaves the header marked
 * as in progress.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using static Landaro.Utilities.AutoBookEntities;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Biblioteket indeholder klasser til bogføring af salgsordre
    /// </summary>
    public partial class BookSalesOrder
    {
        /// <summary>
        /// Results reach the caller only through the ref parameters. InvoiceNo and New_hvd_id are
        /// written only after a successful booking, and CustomerData as soon as the order passes
        /// the lock check. ErrorMsgList collects messages without being cleared first, so entries
        /// already in it on entry count in every later emptiness check. ImmediatePayment relaxes
        /// only the LockedBy comparison. RunInBackground selects both the expected LockedBy value
        /// and whether report output runs on a separate STA thread.
        /// </summary>
        public static void BookOnId_VATLines(BookSalesOrderList BookData, ref List<MsgList> ErrorMsgList, ref int InvoiceNo, ref string CustomerData, ref int New_hvd_id, bool ImmediatePayment, bool RunInBackground)
        {
            // A null BookData makes the whole method a no-op: no message is added and every ref
            // argument keeps the value the caller passed in.
            if (BookData != null)
            {
                // This context tracks the header and lines loaded below, so every change made to
                // them stays pending until SaveChanges is called on it. It is also handed to the
                // booking call and is disposed when the method ends.
                using (var Orders_ef_db = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    //Henter ordren, for at kunne låse den/se om den er låst og evt. hvem der bogføre den lige nu...
                    var InvoiceHeader = Orders_ef_db.FAKHVD_TMP.Where(w => w.id == BookData.Id && w.Company == GlobalVar.ActiveId).FirstOrDefault();
                    // A header that does not exist, or that belongs to a company other than
                    // GlobalVar.ActiveId, ends the method silently without an error message.
                    if (InvoiceHeader != null)
                    {
                        //Sikres mod evt, hvis IE af en eller anden gren sætter ordrens booking in progress til true, men ikke nulstiller if nedenfor...
                        if (InvoiceHeader.BookingInProgress == true &&
                            !(InvoiceHeader.BookedDate < DateTime.Now.AddMinutes(-5)))
                        { }
                        else
                        {
                            // This branch runs only when no booking is marked as in progress, or
                            // when the mark is stale. With BookedDate at 10:00, a call at 10:03 is
                            // stopped by the empty block above, while a call at 10:06 gets here
                            // because BookedDate is then older than five minutes. The lock string
                            // is the numeric value of Locked_by_types.AutoBook written as text,
                            // which is how a background lock is recognised in LockedBy.
                            string AutoBook_LockString = Convert.ToString((int)Locked_by_types.AutoBook);
                            // Operator precedence matters here: Locked must be true and m_by must
                            // equal the current user id in every case, and ImmediatePayment only
                            // replaces the LockedBy comparison. Without ImmediatePayment, a
                            // background run needs LockedBy to be the AutoBook string, and an
                            // interactive run needs it to be the current user name. If this check
                            // fails, nothing is booked, nothing is saved and no message is added.
                            if (InvoiceHeader.Locked == true && InvoiceHeader.m_by == GlobalVar._CurrentUserId &&
                               (((RunInBackground == true && InvoiceHeader.LockedBy == AutoBook_LockString) ||
                                (RunInBackground == false && InvoiceHeader.LockedBy == GlobalVar._CurrentUser)) || ImmediatePayment == true))
                            {
                                //Vent med at booke ordren...
                                InvoiceHeader.BookingInProgress = true;
                                // BookedDate is the timestamp the five-minute staleness check
                                // above compares against, so it is refreshed each time a booking
                                // starts here.
                                InvoiceHeader.BookedDate = DateTime.Now;
                                // A null VAT code and a null default sales VAT account are filled
                                // in before anything else reads them, and are saved together with
                                // the in-progress mark.
                                if (InvoiceHeader.MomsKode == null)
                                    InvoiceHeader.MomsKode = 0;
                                if (InvoiceHeader.StdMomsKtoNr == null)
                                    InvoiceHeader.StdMomsKtoNr = Landaro.Parameters.finance_settings.default_sales_vat;
                                // Saving here, before any calculation, persists the in-progress
                                // mark. Another call that loads the same header then sees
                                // BookingInProgress and the new BookedDate, and stops at the guard
                                // above for the next five minutes.
                                Orders_ef_db.SaveChanges();

                                // Lines are ordered by LinieNr, so the error messages and the
                                // per-line updates below follow the order's line sequence.
                                List<FAKLIN_TMP> Invoice_Lines = Orders_ef_db.FAKLIN_TMP.Where(w => w.FakHvd_id == InvoiceHeader.id && w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.LinieNr).ToList();
                                // Null invoiced quantities become 0, so that Antal - FakAntal
                                // below gives a number rather than null for these lines.
                                foreach (var line in Invoice_Lines.Where(w => w.FakAntal == null).ToList())
                                {
                                    line.FakAntal = (decimal)0.00;
                                }
                                // A partial booking is turned into a full one when nothing would
                                // be left over. If every line other than those with LinieType 0
                                // has Antal - FakAntal equal to LevAntal (for example Antal 10,
                                // FakAntal 4, LevAntal 6), the method becomes AllInvoice. A single
                                // line with Antal 10, FakAntal 4 and LevAntal 5 keeps the
                                // requested method. The change is written into the caller's
                                // BookData object.
                                if (BookData.InvoiceMethod != (int)InvoiceMethod.AllInvoice)
                                {
                                    //Har ordren ikke restantal, skal alt bogføres...
                                    if (!Invoice_Lines.Any(w => ((w.Antal - w.FakAntal) != w.LevAntal && !w.LinieType.Equals(0))))
                                        BookData.InvoiceMethod = (int)InvoiceMethod.AllInvoice;
                                }

                                // CustomerData is set before any booking work, so the caller gets
                                // it even when booking fails later. The print prompt further down
                                // also shows it.
                                CustomerData = InvoiceHeader.FakKundeNr + " - " + InvoiceHeader.FakKundeNavn;

                                // The named connection supplies conn.cn and conn.da, which every
                                // data helper call below uses, including the calls made from the
                                // STA threads. It is disposed when this block ends.
                                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn("BookSalesOrder BookOnId"))
                                {

                                    Landaro.Functions.BookingFuncs bFuncs = new Landaro.Functions.BookingFuncs();
                                    // invoice_type is passed by ref to the booking call. The value
                                    // it holds afterwards is what selects the report layout, both
                                    // for the stored PDF and for the output section.
                                    int invoice_type = 4;  //4 - Salgsfaktura
                                    DataTable dataMomsFunc = new DataTable();
                                    int invoice_id = 0;
                                    // The order's own voucher number is kept apart from
                                    // invoice_no, which the booking call returns.
                                    int eks_billag_id = InvoiceHeader.BilagsNr;
                                    InvoiceMethod BookingMethod = InvoiceMethod.AllInvoice;

                                    var CalcSalesLine = true;
                                    // BookingMethod comes from BookData after the promotion above.
                                    // Only Manually and AllInvoice are handled below; any other
                                    // value leaves CalcSalesLine true and goes to booking with the
                                    // quantities and totals exactly as loaded.
                                    BookingMethod = (InvoiceMethod)BookData.InvoiceMethod;

                                    // Manual booking invoices only the delivered quantity
                                    // (LevAntal) of each line and keeps the rest as a remainder.
                                    // Before that, it refuses partial delivery of serial-numbered
                                    // lines.
                                    if (BookingMethod == InvoiceMethod.Manually)
                                    {
                                        CalcSalesLine = true;

                                        int Discontinued_Line_Nr = 0;
                                        for (int i = 0; i < Invoice_Lines.Count(); i++)
                                        {
                                            // A line blocks the booking when it has a serial
                                            // number, something is being delivered, and the
                                            // delivery is not the full ordered quantity. For
                                            // example, Antal 3 with LevAntal 1 is refused, while
                                            // LevAntal 3 or LevAntal 0 is accepted.
                                            if (Invoice_Lines[i].serial_number != "" && Invoice_Lines[i].LevAntal != (decimal)0.00 && Invoice_Lines[i].Antal != Invoice_Lines[i].LevAntal)
                                            {
                                                CalcSalesLine = false;
                                                Discontinued_Line_Nr = Invoice_Lines[i].LinieNr;
                                                Discontinued_Line_Nr = Discontinued_Line_Nr + 1;
                                                string msg = "Varenr.: [" + Invoice_Lines[i].VareNr + "] " + "Linje nr. " + Discontinued_Line_Nr.ToString() + " har serie nr. angivet!" + Environment.NewLine +
                                                "Linjer med serie nr. angivet kan ikke delleveres." + Environment.NewLine + Environment.NewLine +
                                                "-Ret [Lever nu] til det fulde antal på linjen!, eller" + Environment.NewLine  +
                                                "-Del linje op i flere linjer!";
                                                MsgList ActiveOrder = new MsgList
                                                {
                                                    Type = "ERROR",
                                                    NameLabel = " Salgsordre",
                                                    Name = "Bogfør",
                                                    ShortText = msg,
                                                    Text = msg,
                                                    ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                    BreakSwitch = false
                                                };

                                                // The loop does not stop at the first hit, so each
                                                // offending line gets its own message. CalcSalesLine
                                                // stays false, so nothing is booked.
                                                ErrorMsgList.Add(ActiveOrder);

                                            }
                                        }
                                        //FakAntal restsæt til 0, hvis der er true for CalcSalesLine...
                                        if (ErrorMsgList.Count() == 0)
                                        {
                                            // This step runs only when ErrorMsgList is empty. That
                                            // includes messages the caller put in the list before
                                            // the call, not only those from the serial-number
                                            // check.
                                            for (int i = 0; i < Invoice_Lines.Count(); i++)
                                            {
                                                // Each line with a non-negative delivered quantity
                                                // is rewritten so that Antal is the amount invoiced
                                                // now and RestAntal is what is left. For example,
                                                // Antal 10, FakAntal 2 and LevAntal 5 give RestAntal
                                                // 3 and Antal 5, and FakAntal, FlgseddelAntal and
                                                // LevAntal are reset to 0. Lines with a negative or
                                                // null LevAntal are left unchanged.
                                                if (Invoice_Lines[i].LevAntal >= (decimal)0.00)
                                                {
                                                    Invoice_Lines[i].RestAntal = Invoice_Lines[i].Antal - (Invoice_Lines[i].FakAntal + Invoice_Lines[i].LevAntal);
                                                    Invoice_Lines[i].Antal = Invoice_Lines[i].LevAntal;
                                                    Invoice_Lines[i].FakAntal = 0;
                                                    Invoice_Lines[i].FlgseddelAntal = 0;
                                                    Invoice_Lines[i].LevAntal = 0;
                                                }
                                            }
                                            // Line amounts are recalculated from the rewritten
                                            // quantities, passing 5 unchanged, and the header
                                            // totals follow only if that succeeds. The header is
                                            // passed by ref, so the total calculation can replace
                                            // the reference.
                                            CalcSalesLine = Landaro.Functions.BookingFuncs.calc_sales_lines(InvoiceHeader, Invoice_Lines, 5);
                                            if (CalcSalesLine)
                                                CalcSalesLine = Landaro.Functions.BookingFuncs.calc_head_totals_tax_to_subtotal(ref InvoiceHeader, Invoice_Lines);
                                        }
                                    }
                                    else if (BookingMethod == InvoiceMethod.AllInvoice)
                                    {
                                        // A full booking invoices everything not yet invoiced on
                                        // each line and leaves no remainder.
                                        CalcSalesLine = true;
                                        for (int i = 0; i < Invoice_Lines.Count(); i++)
                                        {
                                            decimal New_LevAntal = (decimal)0.00;
                                            // Antal - FakAntal is null when either value is null.
                                            // Its ToString is then empty, TryParse fails and
                                            // New_LevAntal becomes 0, so such a line is skipped
                                            // like one with nothing left.
                                            decimal? Register = Invoice_Lines[i].Antal - Invoice_Lines[i].FakAntal;
                                            decimal.TryParse(Register.ToString(), out New_LevAntal);
                                            // Only lines with something left are changed. Antal 10
                                            // and FakAntal 4 give Antal 6 with RestAntal 0, while
                                            // Antal 5 and FakAntal 5 leave the line untouched.
                                            if (New_LevAntal != (decimal)0.00)
                                            {
                                                Invoice_Lines[i].RestAntal = 0;     //Bogføres alle linjer i ordren, så bliver restantal = 0
                                                Invoice_Lines[i].Antal = New_LevAntal;
                                                Invoice_Lines[i].FakAntal = 0;
                                                Invoice_Lines[i].FlgseddelAntal = 0;
                                                Invoice_Lines[i].LevAntal = 0;
                                            }
                                        }
                                        // The first pass gives calc_sales_lines an extra true flag
                                        // and uses calc_head_totals, whose header result supplies
                                        // the excise amounts read next.
                                        CalcSalesLine = Landaro.Functions.BookingFuncs.calc_sales_lines(InvoiceHeader, Invoice_Lines, 5, true);
                                        if (CalcSalesLine)
                                            CalcSalesLine = Landaro.Functions.BookingFuncs.calc_head_totals(InvoiceHeader, Invoice_Lines);

                                        if (CalcSalesLine)
                                        {
                                            // The header excise totals are read through ToString
                                            // and TryParse, so a null value counts as 0 and adds
                                            // no excise line.
                                            decimal invoice_excise_tax = 0.00M; decimal invoice_excise_tax_RV = 0.00M;
                                            decimal.TryParse(InvoiceHeader.excise_tax_hvd.ToString(), out invoice_excise_tax);
                                            decimal.TryParse(InvoiceHeader.excise_tax_hvd_RV.ToString(), out invoice_excise_tax_RV);
                                            // An excise line is inserted only when both amounts
                                            // have the same sign. Positive amounts give quantity
                                            // 1, and negative ones give quantity -1 with the
                                            // amounts negated, so -50 and -40 are passed as 50 and
                                            // 40 with quantity -1. Mixed signs, or a zero in
                                            // either amount, add nothing.
                                            if (invoice_excise_tax > 0.00M && invoice_excise_tax_RV > 0.00M)
                                            {
                                                Insert_one_line_invoice_tax_line(InvoiceHeader, Invoice_Lines, Landaro.Parameters.sales_settings.excise_tax_item_no, 1, invoice_excise_tax,
                                                    invoice_excise_tax_RV, 0, conn.cn, conn.da);
                                            }
                                            else if (invoice_excise_tax < 0.00M && invoice_excise_tax_RV < 0.00M)
                                            {
                                                Insert_one_line_invoice_tax_line(InvoiceHeader, Invoice_Lines, Landaro.Parameters.sales_settings.excise_tax_item_no, -1, invoice_excise_tax * -1,
                                                    invoice_excise_tax_RV * -1, 0, conn.cn, conn.da);
                                            }
                                        }
                                        // This runs a second calculation so that the line and
                                        // header totals include any inserted excise line, only
                                        // when the first pass succeeded.
                                        if (CalcSalesLine)
                                            CalcSalesLine = Landaro.Functions.BookingFuncs.calc_sales_lines(InvoiceHeader, Invoice_Lines, 5);
                                        // The final header totals come from
                                        // calc_head_totals_tax_to_subtotal, as in the manual
                                        // branch, so both methods hand the booking call a header
                                        // totalled the same way.
                                        if (CalcSalesLine)
                                            CalcSalesLine = Landaro.Functions.BookingFuncs.calc_head_totals_tax_to_subtotal(ref InvoiceHeader, Invoice_Lines);
                                    }

                                    // Any failed calculation or refused serial line skips booking
                                    // entirely and goes straight to the final error check.
                                    if (CalcSalesLine)
                                    {
                                        int eh_iWOrder = -1;
                                        // int.TryParse writes 0 when it fails, so a null or
                                        // non-numeric CreatedFrom gives 0 rather than the -1 start
                                        // value. Only a stored negative number leaves
                                        // InvoiceCreatedFrom at its default.
                                        Int32.TryParse(InvoiceHeader.CreatedFrom.ToString(), out eh_iWOrder);

                                        //Udligningsskema for finansordre
                                        DataTable WorkOrderFakturaUpdate = Landaro.DAL.db_work_order_func.get_workorder_invoice_by_annex_no(0, conn.da);
                                        FakturaCreatedFrom InvoiceCreatedFrom = FakturaCreatedFrom.created_in_logistic;
                                        InvoiceCreatedFrom = FakturaCreatedFrom.created_in_logistic;
                                        // Any non-negative CreatedFrom number is cast to
                                        // FakturaCreatedFrom as it stands. Only finance_work_order
                                        // changes what happens below.
                                        if (eh_iWOrder > -1)
                                            InvoiceCreatedFrom = (FakturaCreatedFrom)eh_iWOrder;
                                        if (InvoiceCreatedFrom == FakturaCreatedFrom.finance_work_order)
                                        {
                                            // The table read above is used here for its columns
                                            // only. Its rows are cleared, and exactly one row is
                                            // built from the booked order's header and line sums.
                                            WorkOrderFakturaUpdate.Clear();
                                            decimal InvoiceHVD_Excise_tax = 0.00M;
                                            decimal InvoiceHVD_subtotal = 0.00M;
                                            decimal InvoiceHVD_sum_moms = 0.00M;
                                            decimal InvoiceHVD_ialt = 0.00M;
                                            decimal WO_Lin_Cost_Inventory = 0.00M;
                                            decimal WO_Lin_Cost_Service = 0.00M;
                                            decimal WO_Lin_Cost_Finance = 0.00M;
                                            decimal WO_Lin_Sales_Inventory = 0.00M;
                                            decimal WO_Lin_Sales_Service = 0.00M;
                                            decimal WO_Lin_Sales_Finance = 0.00M;
                                            // The six totals are accumulated by reference from the
                                            // order lines, split into sales and cost for each item
                                            // type.
                                            Landaro.Functions.GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(Invoice_Lines, ref WO_Lin_Sales_Inventory, ref WO_Lin_Cost_Inventory, ref WO_Lin_Sales_Service,
                                                ref WO_Lin_Cost_Service, ref WO_Lin_Sales_Finance, ref WO_Lin_Cost_Finance);

                                            int ProjNr = 0; int invoice_type_mode = 0;
                                            // Each TryParse leaves its target at 0 when the header
                                            // value is null or unparsable, so a null subtotal or
                                            // VAT amount writes 0 into the row.
                                            int.TryParse(InvoiceHeader.ProjNr.ToString(), out ProjNr);
                                            int.TryParse(InvoiceHeader.invoice_type.ToString(), out invoice_type_mode);    //0 = Booked from logistik, 1 = Sales from finance, 3 = Worklog from finance, 4 = Workorder from finance
                                            decimal.TryParse(InvoiceHeader.excise_tax_hvd.ToString(), out InvoiceHVD_Excise_tax);
                                            decimal.TryParse(InvoiceHeader.Subtotal.ToString(), out InvoiceHVD_subtotal);
                                            decimal.TryParse(InvoiceHeader.Ialt.ToString(), out InvoiceHVD_ialt);
                                            decimal.TryParse(InvoiceHeader.Moms.ToString(), out InvoiceHVD_sum_moms);

                                            DataRow drNewRowWfk;
                                            drNewRowWfk = WorkOrderFakturaUpdate.NewRow();
                                            drNewRowWfk["Company"] = GlobalVar.ActiveId;
                                            drNewRowWfk["BilagsNr"] = ProjNr;    //Fixed Finance work order nr.
                                            drNewRowWfk["hvd_id"] = 0;  //HVD ID blank
                                            // The subtotal includes the excise tax: a subtotal of
                                            // 1000 and excise of 50 give invSubtotal 1050. invIalt
                                            // and intMoms are copied as they stand.
                                            drNewRowWfk["invSubtotal"] = InvoiceHVD_subtotal + InvoiceHVD_Excise_tax;
                                            drNewRowWfk["invIalt"] = InvoiceHVD_ialt;
                                            drNewRowWfk["intMoms"] = InvoiceHVD_sum_moms;
                                            // invBilagNr is a placeholder. It is overwritten with
                                            // the booked invoice number after a successful
                                            // booking, before the row is written.
                                            drNewRowWfk["invBilagNr"] = 0;
                                            drNewRowWfk["invDate"] = InvoiceHeader.BilagsDato;
                                            drNewRowWfk["invForfald"] = InvoiceHeader.ForfaldsDato;
                                            drNewRowWfk["invoice_type"] = invoice_type_mode;
                                            drNewRowWfk["invVareCost"] = WO_Lin_Cost_Inventory;
                                            drNewRowWfk["invYdelseCost"] = WO_Lin_Cost_Service;
                                            drNewRowWfk["invFinansCost"] = WO_Lin_Cost_Finance;
                                            drNewRowWfk["invVareSales"] = WO_Lin_Sales_Inventory;
                                            drNewRowWfk["invYdelseSales"] = WO_Lin_Sales_Service;
                                            drNewRowWfk["invFinansSales"] = WO_Lin_Sales_Finance;
                                            WorkOrderFakturaUpdate.Rows.Add(drNewRowWfk);
                                            WorkOrderFakturaUpdate.AcceptChanges();
                                        }

                                        int invoice_no = 0;
                                        string Invoice_Validate_Message = "";
                                        // The actual posting is done by this call. It gets the
                                        // adjusted header and lines, the original voucher number,
                                        // both database handles and the shared error list. It
                                        // returns true on success and fills invoice_type,
                                        // invoice_no and invoice_id by reference; everything after
                                        // it depends on those values.
                                        if (BookSalesInvoice_VATLines(InvoiceHeader, Invoice_Lines, ref invoice_type, ref invoice_no, ref invoice_id,
                                                    ref ErrorMsgList, ref Invoice_Validate_Message, eks_billag_id, BookData, conn, Orders_ef_db
                                            ))
                                        {
                                            // The caller's InvoiceNo and New_hvd_id are set only
                                            // here, so a failed booking leaves them as passed in.
                                            InvoiceNo = invoice_no;
                                            New_hvd_id = invoice_id;
                                            // This table holds the booked invoice header read back
                                            // by id. The OIO step reads its first row, and the
                                            // e-mail branches reload it after the report has been
                                            // written.
                                            DataTable Invoice_Print_Table = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);
                                            //Opdaterer lagerbeholdning...
                                            Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(invoice_id, "FAKLIN", false, conn.da);
                                            using (var ef_db = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                            {
                                                // A PDF copy is stored only once per company,
                                                // invoice id and invoice number, so a repeated run
                                                // for an invoice that already has one adds no second
                                                // row.
                                                if (!ef_db.DocInvoice.Any(w => w.company == GlobalVar.ActiveId && w.invoice_id == invoice_id && w.invoice_no == invoice_no))
                                                {
                                                    //Tilføjer rapporten til databasen PDF returneres som Base64
                                                    string Base64Invoice = "";
                                                    // In background mode the report is rendered on a new
                                                    // thread set to the single-threaded apartment state;
                                                    // the interactive branch renders on the calling
                                                    // thread. The same pattern is used for every report
                                                    // call below.
                                                    if (RunInBackground)
                                                    {
                                                        Landaro.Utilities.ReportDetailData getrepdet = Landaro.Reports.ReportDetail.GetReportDetail(null, "DebitorFakKre", invoice_type, null, (int)Utilities.ReportGroups.Salgsbilag, BookData.ReportLanguage);
                                                        Landaro.Reports.ReportsSales Print = new Landaro.Reports.ReportsSales(getrepdet);

                                                        System.Threading.Thread threadDatabase = new System.Threading.Thread(delegate ()
                                                        {
                                                            Base64Invoice = Print.Report_PdfToBase64_Invoice(getrepdet, invoice_id, true);
                                                        });
                                                        threadDatabase.SetApartmentState(System.Threading.ApartmentState.STA);
                                                        threadDatabase.Start();
                                                        // Join blocks until the thread ends. The call
                                                        // therefore stays synchronous, and Base64Invoice,
                                                        // written by the delegate, holds its result when it
                                                        // is read below.
                                                        threadDatabase.Join();
                                                    }
                                                    else
                                                    {
                                                        Landaro.Utilities.ReportDetailData getrepdet = Landaro.Reports.ReportDetail.GetReportDetail(null, "DebitorFakKre", invoice_type, null, (int)Utilities.ReportGroups.Salgsbilag, BookData.ReportLanguage);
                                                        Landaro.Reports.ReportsSales Print = new Landaro.Reports.ReportsSales(getrepdet);
                                                        Base64Invoice = Print.Report_PdfToBase64_Invoice(getrepdet, invoice_id, true);
                                                    }

                                                    // An empty result stores nothing. Otherwise the
                                                    // Base64 text is decoded and kept as bytes, stamped
                                                    // with the current time and user.
                                                    if (!String.IsNullOrEmpty(Base64Invoice))
                                                    {
                                                        byte[] bytes = Convert.FromBase64String(Base64Invoice);
                                                        Landaro.Utilities.EF.DocInvoice Ins_DocInvoice = new Landaro.Utilities.EF.DocInvoice
                                                        {
                                                            company = GlobalVar.ActiveId,
                                                            invoice_id = invoice_id,
                                                            invoice_no = invoice_no,
                                                            base64 = bytes,
                                                            c_date = DateTime.Now,
                                                            c_by = Landaro.Utilities.GlobalVar._CurrentUserId
                                                        };
                                                        ef_db.DocInvoice.Add(Ins_DocInvoice);
                                                        ef_db.SaveChanges();
                                                    }
                                                }
                                            }
                                            try
                                            {
                                                // The settlement row is written only for orders
                                                // created from a finance work order, and only when
                                                // the single row built earlier exists; it first gets
                                                // the new invoice number. Any exception here is
                                                // logged and swallowed, so the booking and the
                                                // output steps still continue.
                                                if (InvoiceCreatedFrom == FakturaCreatedFrom.finance_work_order)   //Opdater faktura til finans...
                                                    if (WorkOrderFakturaUpdate.Rows.Count == 1)
                                                    {
                                                        WorkOrderFakturaUpdate.Rows[0]["invBilagNr"] = invoice_no;
                                                        WorkOrderFakturaUpdate.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DoInsert_WOC(WorkOrderFakturaUpdate, 0, 1, true, conn.cn);
                                                    }
                                            }
                                            catch (Exception ex)
                                            {
                                                string Catchheader = "TryCatch";
                                                DateTime localDate = DateTime.Now;
                                                // The log name is the current time in the current
                                                // culture's format, with slashes and spaces turned
                                                // into underscores and colons removed.
                                                string Catchname = localDate.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                                Log_files.Error_log_email(Catchheader, Catchname, "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)", ex, "");
                                            }

                                            //////Bilagsopsætning
                                            if ((BookData.AllowOioOrEmail))
                                            {
                                                // This whole output section runs only when
                                                // BookData.AllowOioOrEmail is true. The three header
                                                // output flags are read via Convert.ToString and
                                                // bool.TryParse, so a null flag counts as false.
                                                bool print_invoice_ok_checkbox = false; //Bool check for print OK hak på bilagsopsætning... (Prompt ved udprint...)
                                                bool.TryParse(Convert.ToString(InvoiceHeader.print_invoice), out print_invoice_ok_checkbox);
                                                bool OIO_invoice_ok_checkbox = false;   //Bool check for prnt OK hak på bilagsopsætning til OID/EAN
                                                bool.TryParse(Convert.ToString(InvoiceHeader.OIO_invoice), out OIO_invoice_ok_checkbox);
                                                bool pdf_invoice_ok_checkbox = false;   //Bool check for prnt OK hak på bilagsopsætning til Email
                                                bool.TryParse(Convert.ToString(InvoiceHeader.PDFviaEmail), out pdf_invoice_ok_checkbox);

                                                //Hvis salgsbilag sættes op til EAN - OIO eller PDF direkte på mail til kunden skal bogføre her så give true dette holder det her og bogføre som normalt...
                                                bool continue_print_if_errors = true;

                                                DBReports DBReps = new DBReports();
                                                DataTable repselect = new DataTable();
                                                // The report layout is chosen by the booked
                                                // document's type, as for the stored PDF above.
                                                Landaro.Utilities.ReportDetailData GetRepDetail = Landaro.Reports.ReportDetail.GetReportDetail(null, "DebitorFakKre", invoice_type, null, (int)Utilities.ReportGroups.Salgsbilag, BookData.ReportLanguage);
                                                // repselect lists the system report files for the
                                                // chosen document type, report type and group. The
                                                // loop below makes one pass per row, so with no rows
                                                // nothing is e-mailed or printed.
                                                repselect = DBReps.GetSystemFileReportToPrint(GetRepDetail.DocumentType, GetRepDetail.ReportType, GetRepDetail.ReportGroup);
                                                Landaro.Reports.ReportsSales Print = new Landaro.Reports.ReportsSales(GetRepDetail);

                                                // OIO sending comes first, and a failure here blocks
                                                // the e-mail and print steps that follow.
                                                if (OIO_invoice_ok_checkbox)
                                                {
                                                    try
                                                    {
                                                        int EAN_consumer_nummber = 0;
                                                        // The first row of the read-back invoice is
                                                        // required: an empty table throws here and ends in
                                                        // the catch below as an OIO error message. A FIK_ID
                                                        // beginning with +71 sets the consumer flag passed
                                                        // to CreateDocument to 1; otherwise it stays 0.
                                                        if (Invoice_Print_Table.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                            EAN_consumer_nummber = 1;

                                                        int VoucherNo = 0; int.TryParse(Invoice_Print_Table.Rows[0]["Bilagsnr"].ToString(), out VoucherNo);
                                                        DateTime VoucherDate; DateTime.TryParse(Invoice_Print_Table.Rows[0]["BilagsDato"].ToString(), out VoucherDate);
                                                        // The reference joins the voucher number and the
                                                        // tick count of the voucher date. Voucher 1234 with
                                                        // an unparsable date gives 1234_0, because TryParse
                                                        // leaves VoucherDate at the default DateTime, whose
                                                        // Ticks is 0.
                                                        string CompanyReference = VoucherNo.ToString() + "_" + VoucherDate.Ticks.ToString();

                                                        string oio_attachment = "";
                                                        // A PDF attachment is rendered only when the company
                                                        // setting asks for it, with false as the last
                                                        // argument where the stored copy above used true.
                                                        // Otherwise an empty attachment is passed on.
                                                        if (Landaro.Parameters.company_settings.idsolution_send_pdf)
                                                        {
                                                            if (RunInBackground)
                                                            {
                                                                System.Threading.Thread threadDatabase = new System.Threading.Thread(delegate ()
                                                                {
                                                                    oio_attachment = Print.Report_PdfToBase64_Invoice(GetRepDetail, invoice_id, false);
                                                                });
                                                                threadDatabase.SetApartmentState(System.Threading.ApartmentState.STA);
                                                                threadDatabase.Start();
                                                                threadDatabase.Join();
                                                            }
                                                            else
                                                            {
                                                                oio_attachment = Print.Report_PdfToBase64_Invoice(GetRepDetail, invoice_id, false);
                                                            }
                                                        }

                                                        com.landaro.oio.implementations.OIOFacade oio = new com.landaro.oio.implementations.OIOFacade();
                                                        oio.CreateDocument(invoice_type, invoice_no.ToString(),
                                                            GlobalVar._CurrentUser, EAN_consumer_nummber, CompanyReference,
                                                            oio_attachment
                                                            );
                                                        continue_print_if_errors = true;
                                                        // After the document is created, an outbound send
                                                        // run starts only when all three conditions hold.
                                                        // Document scanning must be on, the comma-separated
                                                        // provider setting must contain the complementer's
                                                        // enum name as an exact element, and invoice sending
                                                        // to it must be enabled.
                                                        if (Landaro.Parameters.company_settings.doc_scan_status &&
                                                            Landaro.Parameters.company_settings.doc_scan_provider.Split(',').ToList().Contains(Landaro.Parameters.eLogisticComplementersList.IDSolution.ToString())
                                                            && Landaro.Parameters.company_settings.idsolution_send_invoice)
                                                        {
                                                            Landaro.Functions.oio_config.GetSectionOIOConfig("diskfileconnector", "outbound");
                                                            Landaro.ThirdParty.IDSolution.IDSolutionFunctions.RunSendOIOUBL();
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // Any exception in the OIO step sets
                                                        // continue_print_if_errors to false. No e-mail,
                                                        // mail-client or print output is then attempted for
                                                        // this invoice, and the user is told to reprint from
                                                        // the booked invoice.
                                                        continue_print_if_errors = false;
                                                        MsgList BookError = new MsgList
                                                        {
                                                            Type = "ERROR",
                                                            NameLabel = " Salgsordre",
                                                            Name = "OIO faktura",
                                                            ShortText = "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                            Text = "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                            ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                            BreakSwitch = false
                                                        };
                                                        ErrorMsgList.Add(BookError);
                                                    }
                                                }

                                                if (continue_print_if_errors)
                                                {
                                                    try
                                                    {
                                                        //Instans af SalesDoc til log salgsbilag...
                                                        SalesDocDetails Log_SalesDoc = new SalesDocDetails(invoice_id);

                                                        // Every pass repeats both the e-mail step and the
                                                        // print step. With two report rows the mail steps
                                                        // run twice, and each print uses its own row's copy
                                                        // count.
                                                        for (int i = 0; i < repselect.Rows.Count; i++)
                                                        {
                                                            //Skriv til sendelog kun, hvis flag er sat til udsend per email...
                                                            if (pdf_invoice_ok_checkbox)
                                                            {
                                                                // These are process-wide settings. PrintOutputTo
                                                                // here decides which mail branch runs, and the print
                                                                // step further down overwrites it again.
                                                                GlobalVar.PrintOutputTo = BookData.EmailOutput;
                                                                GlobalVar.PrintCopies = BookData.PrintCopies;
                                                                // The recipient is taken from email_s_book when
                                                                // present, else from PDFEmail; otherwise it stays
                                                                // empty.
                                                                string SentToEmailThis = "";
                                                                if (!String.IsNullOrEmpty(InvoiceHeader.email_s_book))
                                                                {
                                                                    SentToEmailThis = InvoiceHeader.email_s_book;
                                                                }
                                                                else if (!String.IsNullOrEmpty(InvoiceHeader.PDFEmail))
                                                                {
                                                                    SentToEmailThis = InvoiceHeader.PDFEmail;
                                                                }
                                                                if (GlobalVar.PrintOutputTo == 2)       //Email PDF udskrivningskopi...
                                                                {
                                                                    try
                                                                    {
                                                                        string SentToAddress = SentToEmailThis;
                                                                        // Extra recipients are added only when the primary
                                                                        // address is non-empty and contains @ and a dot.
                                                                        // Each debitor invoice address that passes the same
                                                                        // check is trimmed and appended after a semicolon. A
                                                                        // primary address that fails the check is still
                                                                        // passed on unchanged, with no extra recipients.
                                                                        if ((SentToAddress != "" && SentToAddress.Contains("@") && SentToAddress.Contains(".")))
                                                                        {
                                                                            //Henter adresser og kommaseperere dem til det_to_string string...
                                                                            DataTable dt_Addresses = Landaro.DAL.db_addresses_func.get_invoice_addresses(InvoiceHeader.FakKundeNr, "debitor", conn.da);
                                                                            if (dt_Addresses.Rows.Count > 0)
                                                                            {
                                                                                foreach (DataRow oRows in dt_Addresses.Rows)
                                                                                {
                                                                                    //Mail adressen skal have en gyldig opstilling...
                                                                                    if (oRows["email"].ToString() != "" && oRows["email"].ToString().Contains("@") && oRows["email"].ToString().Contains("."))
                                                                                        SentToAddress = SentToAddress + ";" + oRows["email"].ToString().Trim();
                                                                                }
                                                                            }
                                                                        }
                                                                        // The PDF e-mail copy is written to the database
                                                                        // through the report class, with SentToAddress as
                                                                        // the recipient list. In background mode this runs
                                                                        // on an STA thread that is joined at once, and the
                                                                        // delegate uses conn.da and conn.cn while the
                                                                        // calling thread waits.
                                                                        if (RunInBackground)
                                                                        {
                                                                            System.Threading.Thread threadDatabase = new System.Threading.Thread(delegate ()
                                                                            {
                                                                                Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1,
                                                                                    GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf",
                                                                                    "", SentToAddress, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                            });
                                                                            threadDatabase.SetApartmentState(System.Threading.ApartmentState.STA);
                                                                            threadDatabase.Start();
                                                                            threadDatabase.Join();
                                                                        }
                                                                        else
                                                                        {
                                                                            Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1,
                                                                                    GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf",
                                                                                    "", SentToAddress, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                        }
                                                                        try
                                                                        {
                                                                            // With the mail service licensed, the invoice row is
                                                                            // read again and queued for mailing to
                                                                            // SentToEmailThis: the single primary address, not
                                                                            // the semicolon list built above. Failures in this
                                                                            // inner block are only logged, while failures in the
                                                                            // outer block become a PDF error message.
                                                                            if (LicenseUtils.MailService)
                                                                            {
                                                                                Invoice_Print_Table = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);
                                                                                if (Invoice_Print_Table.Rows.Count > 0)
                                                                                {
                                                                                    Landaro.MailService.mail_service_functions.Create_invoice_mail_to_queue(Invoice_Print_Table.Rows[0], SentToEmailThis, "Salgsordre");
                                                                                }
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            string Catchheader = "TryCatch";
                                                                            DateTime localDate = DateTime.Now;
                                                                            string Catchname = localDate.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                                                            Log_files.Error_log_email(Catchheader, Catchname, "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                                                        }
                                                                    }
                                                                    catch
                                                                    {
                                                                        MsgList BookError = new MsgList
                                                                        {
                                                                            Type = "ERROR",
                                                                            NameLabel = " Salgsordre",
                                                                            Name = "PDF faktura",
                                                                            ShortText = "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                            Text = "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                            ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                                            BreakSwitch = false
                                                                        };

                                                                        ErrorMsgList.Add(BookError);
                                                                    }
                                                                }
                                                                else if (GlobalVar.PrintOutputTo == 3)   //Email Outlook udskrivningskopi...
                                                                {
                                                                    // The mail-client branch (output type 3) builds the
                                                                    // same recipient list and writes the PDF copy the
                                                                    // same way. It then prepares a mail for the user's
                                                                    // client from the reloaded invoice row.
                                                                    try
                                                                    {
                                                                        string SentToAddress = SentToEmailThis;
                                                                        if ((SentToAddress != "" && SentToAddress.Contains("@") && SentToAddress.Contains(".")))
                                                                        {
                                                                            //Henter adresser og kommaseperere dem til det_to_string string...
                                                                            DataTable dt_Addresses = Landaro.DAL.db_addresses_func.get_invoice_addresses(InvoiceHeader.FakKundeNr, "debitor", conn.da);
                                                                            if (dt_Addresses.Rows.Count > 0)
                                                                            {
                                                                                foreach (DataRow oRows in dt_Addresses.Rows)
                                                                                {
                                                                                    //Mail adressen skal have en gyldig opstilling...
                                                                                    if (oRows["email"].ToString() != "" && oRows["email"].ToString().Contains("@") && oRows["email"].ToString().Contains("."))
                                                                                        SentToAddress = SentToAddress + ";" + oRows["email"].ToString().Trim();
                                                                                }
                                                                            }
                                                                        }

                                                                        if (RunInBackground)
                                                                        {
                                                                            System.Threading.Thread threadDatabase = new System.Threading.Thread(delegate ()
                                                                            {
                                                                                Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1,
                                                                                    GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf",
                                                                                    "", SentToAddress, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                            });
                                                                            threadDatabase.SetApartmentState(System.Threading.ApartmentState.STA);
                                                                            threadDatabase.Start();
                                                                            threadDatabase.Join();
                                                                        }
                                                                        else
                                                                        {
                                                                            Print.ReportToDatabase_invoice(GetRepDetail.ReportName, "Faktura", invoice_id, 1,
                                                                                    GetRepDetail.FileInUse, BookData.ReportLanguage, "pdf",
                                                                                    "", SentToAddress, GetRepDetail.OtherLayoutToPDF, true, conn.da, conn.cn);
                                                                        }


                                                                        //Outlook data til mailen...
                                                                        Invoice_Print_Table = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);
                                                                        if (Invoice_Print_Table.Rows.Count > 0)
                                                                        {
                                                                            int Report_File_Db_Id = 0;
                                                                            // DBNull fields keep their 0 defaults, so a null
                                                                            // report file id, total or voucher number gives 0 in
                                                                            // the mail.
                                                                            if (Invoice_Print_Table.Rows[0]["ReportFile_Id"] != DBNull.Value)
                                                                                int.TryParse(Invoice_Print_Table.Rows[0]["ReportFile_Id"].ToString(), out Report_File_Db_Id);

                                                                            decimal Decimal_Ialt = 0.00M;
                                                                            if (Invoice_Print_Table.Rows[0]["Ialt"] != DBNull.Value)
                                                                                decimal.TryParse(Invoice_Print_Table.Rows[0]["Ialt"].ToString(), out Decimal_Ialt);

                                                                            int BilagsNr = 0;
                                                                            if (Invoice_Print_Table.Rows[0]["BilagsNr"] != DBNull.Value)
                                                                                int.TryParse(Invoice_Print_Table.Rows[0]["BilagsNr"].ToString(), out BilagsNr);

                                                                            string DocName = "Faktura";
                                                                            // A negative total turns the document name into its
                                                                            // credit-note form, chosen per report language. For
                                                                            // example, uk with Ialt -250 gives Credit note, and
                                                                            // de with Ialt 400 gives Rechnung; any language not
                                                                            // listed falls back to Faktura or Kreditnota. A null
                                                                            // ReportLanguage throws at ToLower and is logged by
                                                                            // the catch below.
                                                                            if (Decimal_Ialt < 0.00M)
                                                                                DocName = "Kreditnota";

                                                                            switch (BookData.ReportLanguage.ToLower())
                                                                            {
                                                                                case "uk":
                                                                                    DocName = "Invoice";
                                                                                    if (Decimal_Ialt < 0.00M)
                                                                                        DocName = "Credit note";
                                                                                    break;
                                                                                case "de":
                                                                                    DocName = "Rechnung";
                                                                                    if (Decimal_Ialt < 0.00M)
                                                                                        DocName = "Kredit";
                                                                                    break;
                                                                                case "no":
                                                                                    DocName = "Faktura";
                                                                                    if (Decimal_Ialt < 0.00M)
                                                                                        DocName = "kreditt";
                                                                                    break;
                                                                                default:
                                                                                    DocName = "Faktura";
                                                                                    if (Decimal_Ialt < 0.00M)
                                                                                        DocName = "Kreditnota";
                                                                                    break;
                                                                            }

                                                                            // The subject line joins the document name, voucher
                                                                            // number, customer number and customer name, for
                                                                            // example Invoice: 1234 - 100 followed by the name.
                                                                            string Outlook_Main_Heading = DocName + ": " + BilagsNr.ToString() + " - " + InvoiceHeader.FakKundeNr + " " + InvoiceHeader.FakKundeNavn;

                                                                            string _sent_to_string = SentToAddress;
                                                                            string _folderFile = "";
                                                                            string _printer_sales_doc_number = BilagsNr.ToString();
                                                                            string _document_type_name = DocName;

                                                                            // Only the heading, recipients, voucher number,
                                                                            // document name, report file id, invoice id and
                                                                            // total are passed; the folder-file argument is
                                                                            // empty.
                                                                            Landaro.MailService.mail_service_functions.Create_mail_to_Outlook_invoice(Outlook_Main_Heading, _sent_to_string, _folderFile,
                                                                                    _printer_sales_doc_number, _document_type_name, Report_File_Db_Id, invoice_id,
                                                                                    Decimal_Ialt);
                                                                        }
                                                                    }
                                                                    catch (Exception ex)
                                                                    {
                                                                        // Errors in the mail-client branch are only logged.
                                                                        // Unlike the PDF branch, no message is added to
                                                                        // ErrorMsgList.
                                                                        string Catchheader = "TryCatch";
                                                                        DateTime localDate = DateTime.Now;
                                                                        string Catchname = localDate.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                                                        Log_files.Error_log_email(Catchheader, Catchname, "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#Bogfør til Outlook)", ex, "");
                                                                    }
                                                                }
                                                            }

                                                            // Printing is independent of the e-mail flag and
                                                            // runs when the header's print flag is set, still
                                                            // subject to the OIO outcome above.
                                                            if (print_invoice_ok_checkbox)
                                                            {
                                                                try
                                                                {
                                                                    //Prompt hvis der er valgt det i salg opsætning...
                                                                    DialogResult RevertResult = DialogResult.Yes;
                                                                    // A PrintOutput of -1 means ask first. The user sees
                                                                    // the new invoice number and CustomerData and can
                                                                    // decline, which skips printing for this report row.
                                                                    if (BookData.PrintOutput == -1)
                                                                    {
                                                                        RevertResult = LandaroMessageBox.Show("Print bogført salgsfaktura", "Salgsfaktura: " + InvoiceNo.ToString() + " "
                                                                            + CustomerData + " er lige blevet bogført." + Environment.NewLine + "Ønsker du at printe den?",
                                                                            MessageBoxButtons.YesNo, MessageBoxIcon.None);
                                                                    }

                                                                    if (RevertResult == DialogResult.Yes)
                                                                    {
                                                                        // The print output and copies come from BookData and
                                                                        // replace the values the e-mail step put in the same
                                                                        // globals.
                                                                        GlobalVar.PrintOutputTo = BookData.PrintOutput;
                                                                        GlobalVar.PrintCopies = BookData.PrintCopies;
                                                                        // When the output is still -1, a print-choice dialog
                                                                        // is shown without the e-mail PDF, mail-client and
                                                                        // export options, starting from the report's own
                                                                        // copy count.
                                                                        if (GlobalVar.PrintOutputTo == -1)
                                                                        {
                                                                            Landaro.Functions.PromptPrint pr = new Landaro.Functions.PromptPrint
                                                                            {
                                                                                RemoveFromList = new List<RepOutputType>
                                                                                {
                                                                                    Landaro.Utilities.RepOutputType.Email_PDF,
                                                                                    Landaro.Utilities.RepOutputType.Outlook,
                                                                                    Landaro.Utilities.RepOutputType.Export
                                                                                }
                                                                            };
                                                                            pr.tbNumberOfCopies.Value = GetRepDetail.NumCopies;
                                                                            DialogResult result = pr.ShowDialog();
                                                                            if (result == DialogResult.OK)
                                                                            {
                                                                                // The selected list index is used directly as the
                                                                                // output type. The copy count chosen here is stored
                                                                                // in GlobalVar.PrintCopies, while the print call
                                                                                // below takes its count from the report row.
                                                                                GlobalVar.PrintOutputTo = pr.cbPrintTypeOutput.SelectedIndex;
                                                                                GlobalVar.PrintCopies = Convert.ToInt32(pr.tbNumberOfCopies.Value);
                                                                            }
                                                                            else if (result == DialogResult.Cancel)
                                                                            {
                                                                                // Cancel keeps -1, which stops printing at the check
                                                                                // below.
                                                                                GlobalVar.PrintOutputTo = -1;
                                                                                GlobalVar.PrintCopies = -1;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Any other dialog result falls back to output 0
                                                                                // with one copy.
                                                                                GlobalVar.PrintOutputTo = 0;
                                                                                GlobalVar.PrintCopies = 1;
                                                                            }
                                                                            pr.Dispose();
                                                                        }
                                                                        // Only a non-negative output type prints.
                                                                        if (GlobalVar.PrintOutputTo > -1)
                                                                        {
                                                                            // The separate STA thread is used only for
                                                                            // background runs without immediate payment, and the
                                                                            // last argument of PrintSalgsBilag follows the same
                                                                            // choice.
                                                                            if (RunInBackground && !ImmediatePayment)
                                                                            {
                                                                                System.Threading.Thread threadDatabase = new System.Threading.Thread(delegate ()
                                                                                {
                                                                                    // The delegate captures the loop variable i, but
                                                                                    // Join completes before the loop advances, so it
                                                                                    // still reads this pass's row. A DBNull Numcopies
                                                                                    // makes Convert.ToInt32 throw, which ends in the
                                                                                    // print error message.
                                                                                    Print.PrintSalgsBilag(GetRepDetail, invoice_id, Convert.ToInt32(repselect.Rows[i]["Numcopies"]), BookData.ReportLanguage, false, conn.da, true);
                                                                                });
                                                                                threadDatabase.SetApartmentState(System.Threading.ApartmentState.STA);
                                                                                threadDatabase.Start();
                                                                                threadDatabase.Join();
                                                                            }
                                                                            else
                                                                            {
                                                                                Print.PrintSalgsBilag(GetRepDetail, invoice_id, Convert.ToInt32(repselect.Rows[i]["Numcopies"]), BookData.ReportLanguage, false, conn.da, false);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    // A print failure does not undo the booking. The
                                                                    // message tells the user to reprint from the booked
                                                                    // invoice, and because the list is then non-empty,
                                                                    // the header is flagged below.
                                                                    MsgList BookError = new MsgList
                                                                    {
                                                                        Type = "ERROR",
                                                                        NameLabel = " Salgsordre",
                                                                        Name = "Print faktura",
                                                                        ShortText = "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                        Text = "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!",
                                                                        ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                                        BreakSwitch = false
                                                                    };
                                                                    ErrorMsgList.Add(BookError);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // An exception outside the inner handlers stops the
                                                        // remaining report rows and is reported with its
                                                        // stack trace in the message text.
                                                        MsgList BookError = new MsgList
                                                        {
                                                            Type = "ERROR",
                                                            NameLabel = " Salgsordre",
                                                            Name = "Salgsbilagsopsætning",
                                                            ShortText = "Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!",
                                                            Text = "Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!",
                                                            ExtraText = "Bilagsnr: " + Convert.ToString(InvoiceHeader.BilagsNr),
                                                            BreakSwitch = false
                                                        };
                                                        ErrorMsgList.Add(BookError);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Any message in the list reaches this point, including ones
                                // present on entry and non-fatal output errors after a successful
                                // booking. SaveChanges writes every change pending in
                                // Orders_ef_db, not only this flag. Because BookingInProgress
                                // stays true and BookedDate keeps the value set at the start, a
                                // new attempt on this order is ignored until that date is more
                                // than five minutes old.
                                if (ErrorMsgList.Count > 0)
                                {
                                    InvoiceHeader.BookingInProgress = true;
                                    Orders_ef_db.SaveChanges();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

}
