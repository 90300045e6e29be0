/*
 * Runs two credit-note postings end to end against the test database. The first note is drafted
 * and booked through the Salgsordre screen. The second is put straight into the booking queue.
 * Both are posted by invoking the main form's private RunQueues on a worker thread while the test
 * thread pumps window messages. Each test seeds rows and drives forms through MainFormHost, with
 * dialog answers supplied by OnDialog. It then asserts the posted ledger, customer, stock or
 * OIOUBL file, and deletes what it created in finally. Rows are found by fixed customer numbers,
 * and each Clean string removes the rows those numbers reach.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.SalesOrderJobTests;

namespace Landaro.Tests
{
    // The posting jobs of the shared functions that no other test runs from their menu key: a credit note drafted on
    // the "Salgsordre" screen (SalesMenuClicked), booked through its toolbar and BookSalesOrderPrompt, and posted by the
    // main form's task loop (BookSalesOrder, BookingFuncs). The chart, customer and stock item PT-1 are those of PostingTests.
    [Collection("Database")]
    public class CreditNotePostingTests
    {

        // The returned goods: an invoice of -2 x PT-1 at 100 becomes a credit note (type 5) that takes back the
        // revenue, the VAT and the customer's due, and puts the goods and their cost back in stock.
        [Fact]
        public void Credit_note_booked_from_the_sales_order_screen_reverses_the_ledger_the_customer_and_the_stock()
        {
            MainformLandaro main = MainFormHost.Main;
            // Errors and Dialogs collect messages across tests; clearing them keeps earlier tests'
            // messages out of this one.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // The instance is kept so that finally can dispose it after this test's own rows are
            // gone.
            var setup = new PostingTests();
            // The order matters, because the final assertion sums these accounts in sequence.
            // 1010, 1310 and 5500 are the line's sales, consumption and stock accounts, and 99999
            // is expected to receive nothing.
            const string Accounts = "'1010', '14100', '5600', '1310', '5500', '99999'";
            // Child rows are deleted before their heads, for example lines and ledger entries
            // before FAKHVD, so the subqueries still find the heads they key on. Clean runs before
            // the test and again in finally, and it also drops the two accounts the setup inserts.
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND KontoNr IN (" + Accounts + ");"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Debpost WHERE KontoNr = 'PT-D1';"
                + " DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500')";
            // This is the highest stock-movement id before the test. Finally deletes only PT-1
            // movements above it and leaves those of other tests.
            object lastMove = Exec("SELECT COALESCE(MAX(id), 0) FROM InvenTransactions");
            // The work date is saved so finally can restore it after the test sets today's date.
            DateTime workDate = GlobalVar.WorkDate;
            // The customer is made active with VAT code 1, and accounts 1310 and 5500 are added.
            // Clean runs first in the same batch, so a rerun does not insert duplicate accounts.
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1';"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1310', 'Vareforbrug', 'Drift', 1310), (1, '5500', 'Lager', 'Status', 5500)");
            GlobalVar.WorkDate = DateTime.Today;
            // The period list is set to an empty list here and again in finally, so no periods
            // left by another test apply.
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // Remembers which booking prompts have been answered. HashSet.Add is true only the
            // first time a given instance is shown, so that showing gets OK, and any repeat of the
            // same form gets Cancel instead of looping.
            var answered = new System.Collections.Generic.HashSet<Form>();
            // The hook answers only the customer search and the booking prompt; returning false
            // tells the host the hook did not handle the dialog.
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    // If PT-D1 is not in the grid, ActiveRow becomes null but OK is still
                    // returned.
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    book.CbPayment.Value = 1;
                    // Payment choice 1 is set before the answer, so an accepted prompt carries it.
                    f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                }
                return false;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addinvoice");
                    // The draft's id is read by customer number. This works because Clean left no
                    // earlier PT-D1 draft, so addinvoice's draft is the only one.
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // The returned stock line, as the line grid stores it: -2 x PT-1 at 100 (cost 40), 25 % VAT.
                    Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris, VareSalgsFinansNr,"
                        + " VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from, NetWeight, GrossWeight, LagerKode, Varetype)"
                        + " SELECT Company, BilagsType, BilagsNr, 1, 1, 'PT-1', 'Posting vare', -2, 'stk', 0, 100, -200, 1, 1, 40, '1010', '1310', '5500', LeveringsDato, 25, -50, -2, -2, 0, 0, id, 100, -200, -50, 1, 0, 0, '', 0, 0, 2, 0"
                        + " FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id));
                    // Writing out and then reading back the draft, with its row active, brings the
                    // inserted line into the head. The total asserted next is -200 net plus -50
                    // VAT, which gives -250.
                    Tool(form, "udlæs");
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Assert.Equal(-250m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));
                    Tool(form, "book");
                    // Book posts nothing yet; it queues the draft in SalesOrderToBook for the task
                    // loop below.
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                // Stock of PT-1 before posting, so the final check measures only this posting's
                // movement: -2 sold comes back as +2.
                decimal stock = Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'"));

                // RunQueues is private, so it is found by reflection and run on its own thread.
                // The test thread keeps calling Application.DoEvents so any work the loop sends to
                // the UI thread can run instead of deadlocking.
                var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
                loop.Start();
                // The wait is at most 120 seconds, polled every 50 ms through Join's timeout. The
                // assertion after it fails if the loop is still running.
                DateTime until = DateTime.Now.AddSeconds(120);
                while (!loop.Join(50) && DateTime.Now < until) Application.DoEvents();
                Assert.False(loop.IsAlive, "the task loop did not end");

                // The posted invoice keeps its total's sign; the customer entry is the credit note's (type 5).
                Assert.Equal(-250m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD WHERE FakKundeNr = 'PT-D1'")));
                // The posted document number links the Debpost and Finansposter rows to this
                // credit note.
                int nr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'"));
                // The query groups by doc_type, so the single result "5|-250.00" shows that every
                // customer entry has type 5 and together they net to the total.
                Assert.Equal("5|-250.00", Convert.ToString(Exec("SELECT CAST(doc_type AS varchar(5)) + '|' + CAST(SUM(BelobRV) AS varchar(20)) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr GROUP BY doc_type", new SqlParameter("@nr", nr))));
                // The quotes are stripped, the list is split and trimmed, and each account is
                // summed in order. 200 and 50 take back the revenue and VAT, and -250 credits
                // 5600. -80 and 80 move the cost, 2 x 40, from 1310 back to 5500. 99999 nets to 0.
                Assert.Equal("200.00|50.00|-250.00|-80.00|80.00|0.00", string.Join("|", Accounts.Replace("'", "").Split(',').Select(k => Convert.ToDecimal(Exec(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = @nr", new SqlParameter("@k", k.Trim()), new SqlParameter("@nr", nr)))
                    .ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                Assert.Equal(2m, Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'")) - stock);
            }
            finally
            {
                // The hook is unset first so no later dialog is answered by this test's handler.
                MainFormHost.OnDialog = null;
                // The queue is cleared in case the loop failed and left the entry behind.
                GlobalVar.SalesOrderToBook.Clear();
                // Only movements newer than lastMove are removed, and this runs before Clean
                // deletes the heads.
                Exec("DELETE FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1' AND id > @last; " + Clean, new SqlParameter("@last", lastMove));
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
                // The PostingTests setup is disposed last, after this test's own rows are gone.
                setup.Dispose();
            }
        }

        // A credit note that the main form's queue posts for an EAN customer with OIO on (BookSalesOrder.BookOnId) goes
        // out through the connector that oioubl.config names as an OIOUBL credit note (OIOFacade: NES5Creditnote on
        // DataCreditnote), named <credit note number>_<ticks of its date>.xml. The chart is that of PurchasePostingJobTests.
        [Fact]
        public void Posted_credit_note_of_an_ean_customer_goes_out_as_an_oioubl_credit_note()
        {
            var main = MainFormHost.Main;
            // The outbound folder that the shipped oioubl.config names, beside the program (the start makes it).
            string outbound = Path.GetFullPath(Landaro.Functions.oio_config.GetSectionOIOConfig("diskfileconnector", "outbound"));
            // DocInvoice rows go before their FAKHVD heads. Ledger rows are matched by the
            // "D:991371 " text in Tekst. Clean also removes the customer and every OIOUBL row of
            // company 1, so each run seeds exactly one sender row.
            const string Clean = "DELETE FROM DocInvoice WHERE invoice_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = '991371'); DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = '991371'); DELETE FROM FAKHVD WHERE FakKundeNr = '991371';"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = '991371'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = '991371';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND Tekst LIKE '%D:991371 %'; DELETE FROM Debpost WHERE KontoNr = '991371'; DELETE FROM Debitor WHERE DebitorNr = '991371'; DELETE FROM OIOUBL WHERE Company = 1";
            // The using wraps the try, so the finally block and its Clean run before the
            // PurchasePostingJobTests chart is disposed.
            using (new PurchasePostingJobTests())
                try
                {
                    // The folder must exist, because the cleanup's Directory.GetFiles throws on a
                    // missing directory.
                    Directory.CreateDirectory(outbound);
                    // The customer row carries no EAN number; the EAN is given on the draft head
                    // below.
                    Exec(Clean + "; INSERT INTO OIOUBL (Company, Protocol, EndPointID, MomsNr, Firmanavn, Gade, PostNr, ByNavn, FIKKreditorID) VALUES (1, 'OIOUBL', '5790000000002', 'DK11223344', 'Demo ApS', 'Vej 1', '8000', 'Aarhus', '87654321');"
                        + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode) VALUES (1, '991371', 'OIO Kunde', 1, 'DKK', 1)");
                    // The same date is used for the document dates and for the ticks in the
                    // expected file name.
                    DateTime day = DateTime.Today;
                    // The draft head has BilagsType 4, a total of -250 (-200 net plus -50 VAT) and
                    // OIO_invoice set to 1. SCOPE_IDENTITY in the same batch returns its new id.
                    int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe, Valuta, Kurs,"
                        + " Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code, VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV,"
                        + " invoice_type, excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id, Locked, LockedBy, m_by, BetalBetNr, OIO_invoice,"
                        + " EANNr, EANKontakt, FinansKontoNo, KundeReference, FakKundeAdr1, FakKundePostNr, FakKundeBy, FakKundeLand, BetalBetTxt)"
                        + " VALUES (1, 4, 9913, @d, @d, @d, 1, '991371', 'OIO Kunde', 1, 'DKK', 100, -200, 0, 0, -200, 25, -50, -250, -200, 1, 0, 0, 0, 0, 0, 0, -200, -50, -250, 0, 0, 0, 0, 0, 0, 0, 1, '0', 1, 1, 1,"
                        + " '5790000000001', 'Indkøb', '4711', 'Ref 1', 'Gade 1', '8000', 'Aarhus', 'DK', 'Netto 8 dage');"
                        + " SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@d", day)));
                    // The single line is -2 x PP-1 at 100, giving -200 net and -50 VAT, which
                    // matches the head's totals; FakHvd_id ties it to the head.
                    Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris, VareSalgsFinansNr,"
                        + " VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from,"
                        + " NetWeight, GrossWeight, AfgiftPrEnhed, AfgiftPrEnhedRV, VægtPrEnhed)"
                        + " VALUES (1, 4, 9913, 1, 1, 'PP-1', 'Bogførvare', -2, 'stk', 0, 100, -200, 1, 1, 40, '1310', '5510', '5500', @d, 25, -50, -2, -2, 0, 0, @id, 100, -200, -50, 1, 0, 0, '', 0, 0, 0, 0, 0)",
                        new SqlParameter("@d", day), new SqlParameter("@id", id));
                    // The draft is queued directly, skipping the screen's Bogfør. AllowOioOrEmail
                    // is true, which is the case in which this test expects the OIOUBL file.
                    GlobalVar.SalesOrderToBook.Add(new AutoBookEntities.BookSalesOrderList { Id = id, NumberSerieName = "Faktura", ReportLanguage = "dk", Printer = "", AllowOioOrEmail = true });

                    // The same reflective task loop as in the first test, with the same 120-second
                    // limit.
                    var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
                    loop.Start();
                    DateTime until = DateTime.Now.AddSeconds(120);
                    while (!loop.Join(50) && DateTime.Now < until) Application.DoEvents();
                    Assert.False(loop.IsAlive, "the task loop did not end");

                    // The posted head's number is used both for the expected file name and for the
                    // document ID checked below.
                    int number = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = '991371'"));
                    string file = Path.Combine(outbound, number + "_" + day.Ticks + ".xml");
                    // On failure the message lists the captured dialogs and errors.
                    Assert.True(File.Exists(file), string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
                    var xml = new System.Xml.XmlDocument();
                    xml.Load(file);
                    var ns = new System.Xml.XmlNamespaceManager(xml.NameTable);
                    // XPath needs these prefixes because the document's elements sit in the UBL 2
                    // CreditNote, aggregate-component and basic-component namespaces.
                    ns.AddNamespace("c", "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2");
                    ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                    ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                    // A missing node yields null, which joins as an empty piece, so the assertion
                    // reports it instead of throwing.
                    string Value(string path) => xml.SelectSingleNode(path, ns)?.InnerText;
                    // A credit note document (not an invoice) of the credit note's number, its item line and the customer's EAN.
                    Assert.Equal(number + "|1|PP-1|5790000000001", Value("/c:CreditNote/cbc:ID") + "|" + xml.SelectNodes("/c:CreditNote/cac:CreditNoteLine", ns).Count
                        + "|" + Value("/c:CreditNote/cac:CreditNoteLine/cac:Item/cac:SellersItemIdentification/cbc:ID") + "|" + Value("/c:CreditNote/cac:AccountingCustomerParty/cac:Party/cbc:EndpointID"));
                }
                finally
                {
                    GlobalVar.SalesOrderToBook.Clear();
                    Exec(Clean);
                    // Every file in the outbound folder is removed, not only the one this test
                    // expects.
                    foreach (string sent in Directory.GetFiles(outbound)) File.Delete(sent);
                }
        }
    }
}
