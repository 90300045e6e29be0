/*
 * Integration tests that post sales and purchase invoices through the booking entry points the
 * order screens use, against a real database and on rows each test creates. Before every test, the
 * constructor writes the connection file and sets the global session values. It then rebuilds the
 * debtor, creditor and item, plus one catch-all sales rule and one catch-all purchase rule.
 * MakeSalesInvoice builds a temporary invoice and BookSales posts it. Each test then checks the
 * finance, debtor, creditor and stock rows by voucher number, or by a before/after difference, so
 * rows left behind by earlier runs do not affect the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;
using Xunit;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

namespace Landaro.Tests
{
    // Posting (043 BookingFuncs) through the entry the sales order screen calls, on rows the test makes.
    [Collection("Database")]
    public class PostingTests : IDisposable
    {
        /// <summary>
        /// The connection file sits beside the test binaries. The constructor writes it and Dispose
        /// deletes it.
        /// </summary>
        private readonly string _file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
        /// <summary>
        /// Every voucher, due and delivery date in the created invoices uses this one day.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 6, 15);

        /// <summary>
        /// xUnit builds a new instance for each fact, so this setup runs before every test. The
        /// order matters: rows are deleted before they are inserted again, so the numbers PT-D1,
        /// PT-K1 and PT-1 are never duplicated.
        /// </summary>
        public PostingTests()
        {
            DatabaseTests.WriteConnectionFile(_file, DatabaseTests.Conn);
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            GlobalVar._CurrentUserId = 1;
            // This is static state shared by the whole collection, which is why Dispose sets it
            // back to false.
            DbFunctionsAll.supresserrormessages = true;
            // The user's system journal starts empty, as after a finished booking.
            Exec("DELETE FROM SystemKladde WHERE UserId = 1 AND Company = 1; DELETE FROM KONTSALE WHERE Company = 1; DELETE FROM KONTBUY WHERE Company = 1;"
                + " DELETE FROM Debitor WHERE DebitorNr = 'PT-D1'; DELETE FROM Kreditor WHERE KreditorNr = 'PT-K1'; DELETE FROM Vare WHERE VareNr = 'PT-1';"
                + " UPDATE DEBGRP SET SamleFinansNr = '5600' WHERE Company = 1 AND GruppeNr = 1;"
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe, VareKøbFinansNr, LagerRegFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1310', '5510', '5500');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode) VALUES (1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 1);"
                + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta) VALUES (1, 'PT-K1', 'Posting Leverandør', 1, 'DKK');"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, is_active) VALUES (1, 'PT-1', 1, 'Posting vare', 40, 100, 40, 10, 2, 1);");
            // The chart accounts the posting rules name (an account missing from the chart is posted to the error account).
            Exec("DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1010', '5600');"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES"
                + " (1, '1010', 'Salg', 'Drift', 1010), (1, '5600', 'Debitorer', 'Status', 5600)");
        }

        /// <summary>
        /// Only the flag and the file are undone here. The debtor, creditor, item and posting rules
        /// are cleared by the next constructor instead.
        /// </summary>
        public void Dispose()
        {
            DbFunctionsAll.supresserrormessages = false;
            File.Delete(_file);
        }

        private static object Exec(string sql, params SqlParameter[] p) => DatabaseTests.Exec(sql, p);

        /// <summary>
        /// Each call uses its own connection, separate from the db_conn that the booking runs on.
        /// Fill opens and closes that connection itself.
        /// </summary>
        private static DataTable Rows(string sql, params SqlParameter[] p)
        {
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            using (var da = new SqlDataAdapter(sql, cn))
            {
                // A SqlParameter can belong to only one parameter collection. That is why every
                // call, even within one method, is given newly created parameters.
                da.SelectCommand.Parameters.AddRange(p);
                var dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Convert.ToDecimal throws on DBNull, so any query that may match no rows must wrap SUM in
        /// COALESCE.
        /// </summary>
        private static decimal Sum(string sql, int bilagsNr) => Convert.ToDecimal(Exec(sql, new SqlParameter("@nr", bilagsNr)));

        // The item's stock movements and the creditor's balance, over the test's own numbers.
        private static decimal Stock() => Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'"));
        /// <summary>
        /// Tests compare this sum before and after a booking, so older Krepost rows for PT-K1
        /// cancel out.
        /// </summary>
        private static decimal Due() => Convert.ToDecimal(Exec("SELECT COALESCE(SUM(BelobRV), 0) FROM Krepost WHERE Company = 1 AND KontoNr = 'PT-K1'"));

        // A sales invoice (type 4) on FAKHVD_TMP/FAKLIN_TMP for PT-D1 with one line of item PT-1: antal x 100, 25 % VAT.
        private static int MakeSalesInvoice(decimal antal)
        {
            // For example, antal 2 gives net 200, VAT 50 and total 250. Antal -1 gives -100, -25
            // and -125.
            decimal net = antal * 100m, vat = net * 0.25m;
            // BilagsNr 0 stands until booking assigns a number. SCOPE_IDENTITY returns the new
            // head's id, which the line and the booking refer to.
            int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code,"
                // The amounts and flags the order screen's create_fakhvd_tmp_TA always writes (0 / false when unset).
                + " VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV, invoice_type,"
                + " excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id)"
                + " VALUES (1, 4, 0, @d, @d, @d, 1, 'PT-D1', 'Posting Kunde', 1, 'DKK', 100, @net, 0, 0, @net, 25, @vat, @ialt, @net, 1,"
                + " 0, 0, 0, 0, 0, 0, @net, @vat, @ialt, 0, 0, 0, 0, 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@d", Day), new SqlParameter("@net", net), new SqlParameter("@vat", vat), new SqlParameter("@ialt", net + vat)));
            // FakHvd_id ties the line to the head. Its three account numbers match the catch-all
            // KONTSALE rule the constructor inserts.
            Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris,"
                + " VareSalgsFinansNr, VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from)"
                + " VALUES (1, 4, 0, 1, @type, 'PT-1', 'Posting vare', @antal, 'stk', 0, 100, @net, 1, 1, 40, '1010', '1310', '5500', @d, 25, @vat, @antal, @antal, 0, @antal, @id, 100, @net, @vat, 1, 0, 0, '')",
                new SqlParameter("@type", (int)FakturaLineTypes.Vare), new SqlParameter("@antal", antal), new SqlParameter("@net", net), new SqlParameter("@vat", vat),
                new SqlParameter("@d", Day), new SqlParameter("@id", id));
            return id;
        }

        // Books the temporary invoice as the sales order screen does (sales_order_form: book_sales_invoice_one_conn_partial_delivery
        // with the head and lines read back from the temporary tables).
        private static bool BookSales(int tmpId, ref int bilagsType, ref int bilagsNr, ref string error)
        {
            // accountError and fakHvdId are filled by the booking but not checked by any test.
            string accountError = "";
            int fakHvdId = 0;
            // The booking runs on this connection and data adapter, not on the ones Rows opens.
            using (var c = new db_conn("PostingTests", false))
            {
                // Head and lines are read back from the tables, so any UPDATE a test made after
                // MakeSalesInvoice is included.
                DataTable head = Rows("SELECT * FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId));
                DataTable lines = Rows("SELECT * FROM FAKLIN_TMP WHERE FakHvd_id = @id ORDER BY LinieNr", new SqlParameter("@id", tmpId));
                // bilagsType and bilagsNr are passed by ref. The tests read the returned number to
                // find the voucher and the returned type to see whether it became a credit note.
                return new BookingFuncs().book_sales_invoice_one_conn_partial_delivery(
                    list_converter.make_sales_head_data_list_from_table(head), list_converter.make_sales_line_data_list_from_table(lines),
                    list_converter.make_sales_head_data_list_from_table(head), list_converter.make_sales_line_data_list_from_table(lines),
                    ref bilagsType, "Faktura", ref bilagsNr, tmpId, false, ref fakHvdId, ref error, ref accountError, 0,
                    InvoiceMethod.Full, c.da, c.cn);
            }
        }

        [Fact]
        public void A_sales_invoice_is_refused_without_an_error_account_or_lines_and_posts_nothing()
        {
            // With no error account set, the booking must refuse the invoice.
            Exec("UPDATE FasteKonti SET Fejlkonto = NULL WHERE Company = 1");
            int tmpId = MakeSalesInvoice(1m);
            int bilagsType = 4, bilagsNr = 0;
            string error = "";
            int before = Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter"));

            // The finally block restores account 99999 even when the assertion fails, because the
            // later tests expect unmatched accounts to post there.
            try { Assert.False(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error)); }
            finally { Exec("UPDATE FasteKonti SET Fejlkonto = '99999' WHERE Company = 1"); }
            Assert.Contains("ingen fejlkonto", error);

            // With the error account back in place, removing the only line makes the second
            // refusal come from the empty invoice instead.
            Exec("DELETE FROM FAKLIN_TMP WHERE FakHvd_id = @id", new SqlParameter("@id", tmpId));
            error = "";
            Assert.False(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error));
            Assert.Contains("ingen linjer", error);

            // The count covers the whole table, so neither refused attempt may have written any
            // finance row.
            Assert.Equal(before, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter")));
            // A refused booking leaves the temporary head in place.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId))));
        }
        [Fact]
        public void A_sales_invoice_with_an_item_line_posts_revenue_vat_and_the_debtor_and_leaves_the_temporary_order()
        {
            int tmpId = MakeSalesInvoice(2m);
            int bilagsType = 4, bilagsNr = 0;
            string error = "";

            // The error text becomes the assertion message, so a failed booking shows its reason.
            Assert.True(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error), error);

            // Summing per account lets one string comparison check every account the voucher
            // touched.
            DataTable fp = Rows("SELECT KontoNr, SUM(BelobRV) AS Belob FROM Finansposter WHERE Company = 1 AND BilagsNr = @nr GROUP BY KontoNr ORDER BY KontoNr",
                new SqlParameter("@nr", bilagsNr));
            string posts = "";
            // Invariant culture fixes the decimal point, so the expected string does not depend on
            // the machine's culture.
            foreach (DataRow r in fp.Rows) posts += r["KontoNr"] + "=" + Convert.ToDecimal(r["Belob"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " ";
            // The stock item's consumption and stock value (1310, 5500: not in this chart) go to the error account and net to 0.
            Assert.Equal("1010=-200.00 14100=-50.00 5600=250.00 99999=0.00 ", posts);
            // The debtor ledger gets the invoice total: 200 net plus 50 VAT equals 250.
            Assert.Equal(250m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
            // Once booked, the temporary head is removed.
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId))));
        }

        [Fact]
        public void A_negative_invoice_posts_as_a_credit_note_with_the_entries_reversed()
        {
            // A quantity of -1 makes every amount negative: net -100, VAT -25, total -125.
            int tmpId = MakeSalesInvoice(-1m);
            int bilagsType = 4, bilagsNr = 0;
            string error = "";

            Assert.True(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error), error);

            // Type 4 comes back as 5, which marks the credit note.
            Assert.Equal(5, bilagsType);
            // Revenue on 1010 is reversed, from a credit of -100 to a debit of 100. The debtor
            // gets -125.
            Assert.Equal(100m, Sum("SELECT SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND KontoNr = '1010' AND BilagsNr = @nr", bilagsNr));
            Assert.Equal(-125m, Sum("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", bilagsNr));
        }

        [Fact]
        public void A_credit_note_with_a_bottom_discount_posts_a_balanced_voucher()
        {
            // 10 % bottom discount off the whole credit note, VAT base included: -100 net, -90 liable, -22.50 VAT.
            int tmpId = MakeSalesInvoice(-1m);
            // The discount is written only to the head, and the line keeps its undiscounted -100.
            Exec("UPDATE FAKHVD_TMP SET BundRabatPct = 10, Momspligtigt = -90, MomspligtigtRV = -90, Moms = -22.5, MomsRV = -22.5, Ialt = -112.5, IaltRV = -112.5 WHERE id = @id", new SqlParameter("@id", tmpId));
            int bilagsType = 4, bilagsNr = 0;
            string error = "";

            Assert.True(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error), error);

            // Debits and credits across all accounts of the voucher must cancel to zero.
            Assert.Equal(0m, Sum("SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND BilagsNr = @nr", bilagsNr));
            Assert.Equal(-112.5m, Sum("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", bilagsNr));
        }

        [Fact]
        public void A_finance_account_line_with_a_line_discount_posts_its_vat_with_the_sign_of_its_amount()
        {
            // One 100 line to account 1010 with 10 % line discount: 90 net, 22.50 VAT.
            int tmpId = MakeSalesInvoice(1m);
            // The line becomes a finance-account line, with VareNr holding account 1010. The line
            // and head amounts are rewritten together to stay consistent.
            Exec("UPDATE FAKLIN_TMP SET LinieType = @type, VareNr = '1010', RabatPct = 10, Ialt = 90, IaltRV = 90, Moms = 22.5, MomsRV = 22.5 WHERE FakHvd_id = @id;"
                + " UPDATE FAKHVD_TMP SET Subtotal = 90, SubtotalRV = 90, Momspligtigt = 90, MomspligtigtRV = 90, Moms = 22.5, MomsRV = 22.5, Ialt = 112.5, IaltRV = 112.5 WHERE id = @id",
                new SqlParameter("@type", (int)FakturaLineTypes.Finans), new SqlParameter("@id", tmpId));
            int bilagsType = 4, bilagsNr = 0;
            string error = "";

            Assert.True(BookSales(tmpId, ref bilagsType, ref bilagsNr, ref error), error);

            // Revenue is credited, so 90 net posts as -90.
            Assert.Equal(-90m, Sum("SELECT SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND KontoNr = '1010' AND BilagsNr = @nr", bilagsNr));
            // The VAT posted with that row carries the same sign as the amount: -22.50.
            Assert.Equal(-22.5m, Sum("SELECT SUM(MomsbelobRV) FROM Finansposter WHERE Company = 1 AND KontoNr = '1010' AND BilagsNr = @nr", bilagsNr));
        }

        [Fact]
        public void A_sales_order_queued_for_background_posting_is_posted_by_the_main_forms_task_loop()
        {
            var main = MainFormHost.Main;
            // As SalesOrder queues it when sales are posted in the background: locked by the queue, its settings in memory.
            int tmpId = MakeSalesInvoice(1m);
            // Voucher number 9101 and the lock are preset on the head. The line's invoice quantity
            // and weight and excise fields are zeroed.
            Exec("UPDATE FAKHVD_TMP SET BilagsNr = 9101, Locked = 1, LockedBy = '0', m_by = 1, BetalBetNr = 1 WHERE id = @id; UPDATE FAKLIN_TMP SET BilagsNr = 9101, FakAntal = 0, NetWeight = 0, GrossWeight = 0, AfgiftPrEnhed = 0, AfgiftPrEnhedRV = 0, VægtPrEnhed = 0 WHERE FakHvd_id = @id", new SqlParameter("@id", tmpId));
            // The queue entry carries the settings the loop books and prints with.
            GlobalVar.SalesOrderToBook.Add(new AutoBookEntities.BookSalesOrderList { Id = tmpId, NumberSerieName = "Faktura", ReportLanguage = "dk", Printer = "" });
            // The baselines let the assertions check only what the queued booking adds.
            decimal due = Convert.ToDecimal(Exec("SELECT COALESCE(SUM(BelobRV), 0) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1'"));
            int invoices = Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD WHERE Company = 1 AND FakKundeNr = 'PT-D1'"));

            // On a thread of its own, as the task loop runs it; the message boxes it raises are closed meanwhile.
            var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, null));
            // RunQueues, a private method of the main form, is invoked by reflection on this
            // thread.
            loop.Start();
            // The loop waits until the thread ends or three minutes pass, pumping window messages
            // every 50 ms. The assertions below run in either case.
            for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) System.Windows.Forms.Application.DoEvents();

            // A posted order is taken off the global queue.
            Assert.Empty(GlobalVar.SalesOrderToBook);
            Assert.Equal(invoices + 1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD WHERE Company = 1 AND FakKundeNr = 'PT-D1'")));
            // Antal 1 at 100 with 25 % VAT adds 125 to the debtor.
            Assert.Equal(125m, Convert.ToDecimal(Exec("SELECT COALESCE(SUM(BelobRV), 0) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1'")) - due);
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", tmpId))));
        }

        [Fact]
        public void A_purchase_invoice_posts_the_creditor_entry_and_balanced_finance_lines_and_receives_the_stock()
        {
            // The purchase head totals 3 x 40 = 120 net, 30 VAT and 150 overall, for creditor
            // PT-K1.
            int id = Convert.ToInt32(Exec("INSERT INTO PurchTable_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe,"
                + " Valuta, Kurs, Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, KontantRabat) VALUES (1, 4, 0, @d, @d, @d, 2, 'PT-K1', 'Posting Leverandør', 1, 'DKK', 100, 120, 0, 0, 120, 25, 30, 150, 0);"
                + " SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@d", Day)));
            // The line as the purchase screen fills it: the item's accounts from KONTBUY, its type and cost, 25 % VAT.
            Exec("INSERT INTO PurchLine_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Antal, Pris, Ialt, VareGruppe, Hvd_id, Dim,"
                + " Varetype, ItemPrics, RabatPct, MomsPct, Moms, VareSalgsFinansNr, VareForbrugFinansNr, LagerFinansNr)"
                + " VALUES (1, 4, 0, 1, @type, 'PT-1', 3, 40, 120, 1, @id, '', 0, 40, 0, 25, 30, '1310', '5510', '5500')", new SqlParameter("@type", (int)LineTypes.Vare), new SqlParameter("@id", id));
            // syskladde, newId and errors are filled by the booking, and newId locates the posted
            // PurchTable row.
            DataTable syskladde = new DataTable();
            int newId = 0;
            var errors = new List<string>();
            // Stock and creditor balance are taken before booking, so only the difference is
            // checked.
            decimal stock = Stock(), due = Due();

            // As the purchase order screen books (buy_order): the invoice number its prompt gives, the booking inside the
            // tracked transaction, then commit or roll back.
            int bilagsNr = Convert.ToInt32(Exec("SELECT COALESCE(MAX(BilagsNr), 0) + 1 FROM PurchTable WHERE Company = 1"));
            // StartTracking comes first and exactly one of commit or rollback follows, so the
            // tracked transaction ends on success and on failure alike.
            bool ok;
            BookingFuncs.StartTracking();
            using (var c = new db_conn("PostingTests", false))
                ok = new BookingFuncs().book_purch_invoice(id, 4, bilagsNr, 0, false, false, 0m, ref syskladde, true, ref newId, ref errors, c.da, c.cn);
            if (ok) BookingFuncs.CommitTransAction(); else BookingFuncs.RollBackTracking();

            Assert.True(ok, string.Join("\n", errors));
            // The creditor is credited the full 150.
            Assert.Equal(-150m, Due() - due);
            // The finance lines of the voucher cancel to zero.
            Assert.Equal(0m, Sum("SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND BilagsNr = @nr", bilagsNr));
            // The 30 of purchase VAT is posted to 14200.
            Assert.Equal(30m, Sum("SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = '14200' AND BilagsNr = @nr", bilagsNr));
            // The three received units show up as stock movements of item PT-1.
            Assert.Equal(3m, Stock() - stock);
            // The posted head has the new id and the chosen invoice number.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable WHERE id = @id AND BilagsNr = @nr", new SqlParameter("@id", newId), new SqlParameter("@nr", bilagsNr))));
        }
    }
}
