using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.AutoBookEntities;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class BookSalesOrder
    {
        /// <summary>
        /// Posts the draft order through the sales posting (Landaro.Salg.BookSalesInvoice) on the
        /// voucher date of the order. On success the new FAKHVD id, its voucher number and type
        /// (4 invoice, 5 credit note) are handed back; the posting's error messages go to ErrorMsgList.
        /// </summary>
        private static bool BookSalesInvoice(EF.FAKHVD_TMP InvoiceHeader, List<EF.FAKLIN_TMP> InvoiceLines, ref int invoiceTypeId, ref int invoice_no, ref int invoice_id,
            ref List<MsgList> ErrorMsgList, ref string message, int OldBilagsNr, BookSalesOrderList BookData, db_conn conn, EF.LandaroSalesOrdersEntities efsalesOrders)
        {
            // The posting reads the draft from the tables and passes over a locked draft, so the
            // booking's own lock is released and the draft's changes are saved first.
            InvoiceHeader.Locked = false;
            efsalesOrders.SaveChanges();

            DateTime annex_date = InvoiceHeader.BilagsDato ?? DateTime.Now.Date;
            List<MsgList> msgs = Landaro.Salg.BookSalesInvoice.book_Invoice_WithOutPrint(InvoiceHeader.id, ref invoice_id, annex_date, (InvoiceMethod)BookData.InvoiceMethod, conn.da, conn.cn);
            ErrorMsgList.AddRange(msgs.Where(w => w.Type != "SUCCESS"));
            message = string.Join(Environment.NewLine, msgs.Where(w => w.Type == "ERROR").Select(s => s.Text));

            if (invoice_id <= 0 || msgs.Any(w => w.Type == "ERROR"))
                return false;

            DataTable booked = db_salgsbilag_func.get_all_fakhvd_by_id(invoice_id, conn.da);
            if (booked.Rows.Count == 0)
                return false;
            invoice_no = Convert.ToInt32(booked.Rows[0]["BilagsNr"]);
            // The posted head is an invoice (4); the posting makes a negative total a credit note (5).
            invoiceTypeId = Convert.ToDecimal(booked.Rows[0]["Ialt"]) < 0 ? 5 : Convert.ToInt32(booked.Rows[0]["BilagsType"]);
            return true;
        }

        /// <summary>
        /// The same posting for the VAT-lines variant of the booking (BookOnId_VATLines).
        /// </summary>
        private static bool BookSalesInvoice_VATLines(EF.FAKHVD_TMP InvoiceHeader, List<EF.FAKLIN_TMP> InvoiceLines, ref int invoiceTypeId, ref int invoice_no, ref int invoice_id,
            ref List<MsgList> ErrorMsgList, ref string message, int OldBilagsNr, BookSalesOrderList BookData, db_conn conn, EF.LandaroSalesOrdersEntities efsalesOrders)
        {
            return BookSalesInvoice(InvoiceHeader, InvoiceLines, ref invoiceTypeId, ref invoice_no, ref invoice_id, ref ErrorMsgList, ref message, OldBilagsNr, BookData, conn, efsalesOrders);
        }
    }
}
