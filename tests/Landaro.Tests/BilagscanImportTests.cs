/*
 * Runs single passes of the main form's background purchase-import loop against two HTTP services
 * that each test class instance starts on this machine: a voucher-scanning service and a document
 * service. The constructor seeds two suppliers and a product, starts both services, raises their
 * connection limits, switches to a non-admin user and turns on both background imports; Dispose
 * puts back each value it changed. Each test saves a scan setup for one provider with ScanSetup,
 * adds a voucher or document to that service, and runs RunImportPass. It then reads the resulting
 * purchase with Purchase or checks the state the service recorded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using Landaro.Parameters;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The purchase imports of the main form's data-import loop (bw_DataImport_DoWork): the scanned vouchers of
    // Bilagscan/Paperflow and the OIOUBL documents of IDSolution, each from its service's replacement on this machine.
    [Collection("Database")]
    public class BilagscanImportTests : IDisposable
    {
        /// <summary>
        /// Must be the same number that ScanSetup saves and that vouchers are added under, so the
        /// import's request finds the test's vouchers.
        /// </summary>
        private const int Organization = 77;
        private const string ApiKey = "bs-key";
        /// <summary>
        /// The file bytes attached to each voucher. The first test checks that exactly these bytes
        /// end up in Documents.
        /// </summary>
        private static readonly byte[] Pdf = { 0x25, 0x50, 0x44, 0x46, 0x2d, 0x31, 0x2e, 0x34, 0x0a };

        private readonly MainformLandaro _main = MainFormHost.Main;
        internal readonly Bilagscan.PaperflowService _paperflow = new Bilagscan.PaperflowService() { Email = "bogholder@demo.dk", Password = "scan&1" };
        private readonly IDSolution.DocumentService _idsolution = new IDSolution.DocumentService() { ApiKey = ApiKey };
        /// <summary>
        /// The company's saved settings, read before any test's ScanSetup overwrites them, so
        /// Dispose can write them back.
        /// </summary>
        private readonly string _settings = Convert.ToString(Exec("SELECT settings FROM FIRMINFO WHERE Company = 1"));
        /// <summary>
        /// The creditor import settings as they were before the constructor changed them, restored
        /// in Dispose.
        /// </summary>
        private readonly bool _paperflowImport = creditor_settings.buy_paperflow_background_import, _paperflowCheck = creditor_settings.buy_paperflow_import_check_window,
            _idsolutionImport = creditor_settings.buy_idsolution_background_import, _idsolutionCheck = creditor_settings.buy_idsolution_import_check_window;
        private readonly int _paperflowUser = creditor_settings.buy_paperflow_background_userid, _idsolutionUser = creditor_settings.buy_idsolution_background_userid;
        private readonly object _activated;
        private readonly int _limit;

        /// <summary>
        /// Purchase lines are deleted before their headers because they are found through the
        /// header ids. The "BS-K" prefix and the 'bs-test' source mark the rows these tests create.
        /// </summary>
        private static void Clean() => Exec("DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr LIKE 'BS-K%');"
            + " DELETE FROM PurchTable_TMP WHERE FakKundeNr LIKE 'BS-K%'; DELETE FROM Documents WHERE KontoNr LIKE 'BS-K%'; DELETE FROM DataImport WHERE import_from = 'bs-test';"
            + " DELETE FROM Kreditor WHERE KreditorNr LIKE 'BS-K%'; DELETE FROM Vare WHERE VareNr = 'BS-1'");

        public BilagscanImportTests()
        {
            // Runs first so rows left by an earlier failed run do not collide with the inserts
            // below.
            Clean();
            // A supplier found by number, one found by SE number that books each invoice on one line (action 4), the scan's default product.
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active, SECVR) VALUES (1, 'BS-K1', 'Scan Leverandør', 1, 'DKK', 1, 1, 1, 1, '11223344');"
                + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active, SECVR, invoice_line_action) VALUES (1, 'BS-K2', 'Faktura Leverandør', 1, 'DKK', 1, 1, 1, 1, '55667788', 4);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, is_active, Varetype) VALUES (1, 'BS-1', 1, 'Indkøb scannet', 0, 0, 0, 0, 2, 1, 1)");
            // Saved before RunImportPass sets this flag to true, so Dispose can restore it.
            _activated = typeof(MainformLandaro).GetField("LandaroIsActiveted", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_main);
            _paperflow.Start();
            _idsolution.Start();
            // The calls leave their responses open, which under Mono keeps each connection taken (two per host by default).
            _limit = System.Net.ServicePointManager.FindServicePoint(new Uri(_paperflow.Prefix)).ConnectionLimit;
            System.Net.ServicePointManager.FindServicePoint(new Uri(_paperflow.Prefix)).ConnectionLimit = 100;
            System.Net.ServicePointManager.FindServicePoint(new Uri(_idsolution.Prefix)).ConnectionLimit = 100;
            // The user that the imports run for (the loop leaves the ADMIN user's session out).
            GlobalVar._CurrentUser = "bogholder";
            // Both imports are switched on for the current user, with the check-window setting
            // off.
            creditor_settings.buy_paperflow_background_import = creditor_settings.buy_idsolution_background_import = true;
            creditor_settings.buy_paperflow_background_userid = creditor_settings.buy_idsolution_background_userid = GlobalVar._CurrentUserId;
            creditor_settings.buy_paperflow_import_check_window = creditor_settings.buy_idsolution_import_check_window = false;
        }

        // The company's document scan set-up, saved as the integration screen saves it (the imports reload it).
        internal static void ScanSetup(string provider)
        {
            company_settings.settings = 1;
            company_settings.doc_scan_status = true;
            company_settings.doc_scan_provider = provider;
            company_settings.doc_scan_default_product = "BS-1";
            company_settings.paperflow_email = "bogholder@demo.dk";
            company_settings.paperflow_password = "scan&1";
            company_settings.paperflow_organization = Organization;
            company_settings.idsolution_api_key = ApiKey;
            // Tests add documents at status 1000 and expect them to be moved to 1100 after the
            // import.
            company_settings.idsolution_status_get_purchase_order = 1000;
            company_settings.idsolution_status_after_get_purchase_order = 1100;
            // Writes the settings to FIRMINFO, which Dispose overwrites again with the saved
            // _settings.
            company_settings.save_settings();
        }

        public void Dispose()
        {
            _paperflow.Dispose();
            _idsolution.Dispose();
            System.Net.ServicePointManager.FindServicePoint(new Uri(_paperflow.Prefix)).ConnectionLimit = _limit;
            System.Net.ServicePointManager.FindServicePoint(new Uri(_idsolution.Prefix)).ConnectionLimit = _limit;
            typeof(MainformLandaro).GetField("LandaroIsActiveted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_main, _activated);
            creditor_settings.buy_paperflow_background_import = _paperflowImport;
            creditor_settings.buy_paperflow_import_check_window = _paperflowCheck;
            creditor_settings.buy_paperflow_background_userid = _paperflowUser;
            creditor_settings.buy_idsolution_background_import = _idsolutionImport;
            creditor_settings.buy_idsolution_import_check_window = _idsolutionCheck;
            creditor_settings.buy_idsolution_background_userid = _idsolutionUser;
            GlobalVar._CurrentUser = "admin";
            // A company whose settings were NULL gets NULL back rather than an empty string.
            Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new SqlParameter("@s", (object)_settings ?? DBNull.Value));
            company_settings.settings = 1;
            Clean();
        }

        // One whole pass of the loop, run on its own thread as its worker runs it: a row of its first job (the API data
        // import, which claims every waiting row of the company) marks that the pass began; then the loop is cancelled
        // and ends after that pass.
        internal void RunImportPass()
        {
            // Set true for the pass, and the value saved in the constructor is put back in
            // Dispose.
            typeof(MainformLandaro).GetField("LandaroIsActiveted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_main, true);
            // The marker row's import_date is filled in once the first job claims it, which is the
            // sign that the pass has begun.
            int marker = Convert.ToInt32(Exec("INSERT INTO DataImport (company, import_to, import_from, c_date, data, import_in_progress, imported) VALUES (1, 'none', 'bs-test', @d, '', 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new SqlParameter("@d", DateTime.Now)));
            // The worker is passed as the sender, so the loop sees CancelAsync through it.
            // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation is
            // true.
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            var loop = new Thread(() =>
            {
                typeof(MainformLandaro).GetMethod("bw_DataImport_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, new object[] { worker, new DoWorkEventArgs(null) });
            });
            loop.Start();
            // Waits up to 60 seconds for the marker to be claimed, pumping messages so any work
            // the loop hands to the UI thread can run meanwhile.
            var until = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < until && Convert.ToInt32(Exec("SELECT COUNT(*) FROM DataImport WHERE id = @id AND import_date IS NOT NULL", new SqlParameter("@id", marker))) == 0)
                Pump();
            // Cancels only after the pass has begun, so the loop finishes that one pass and stops.
            // The thread then gets up to 120 seconds to end.
            worker.CancelAsync();
            until = DateTime.Now.AddSeconds(120);
            while (loop.IsAlive && DateTime.Now < until)
                Pump();
            Assert.False(loop.IsAlive, "the import loop did not stop");
        }

        private static void Pump()
        {
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(50);
        }

        // The purchase made from a scan or document: supplier, supplier's invoice number and, per line, product, quantity and total.
        internal static string Purchase(string scanId) => string.Join(";", new[] { Convert.ToString(Exec(
            "SELECT h.FakKundeNr + '|' + COALESCE(h.KreBilagsNr, '') + '|' + CAST(h.added_from AS varchar(5)) FROM PurchTable_TMP h WHERE h.Company = 1 AND h.scan_id = @s", new SqlParameter("@s", scanId))) }
            .Concat(Lines(scanId)));

        private static IEnumerable<string> Lines(string scanId)
        {
            using (var da = new SqlDataAdapter("SELECT l.VareNr, l.Antal, l.Ialt FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.scan_id = @s ORDER BY l.LinieNr", Conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@s", scanId);
                var t = new System.Data.DataTable();
                da.Fill(t);
                // The invariant culture and "0.00" make 10 print as "10.00" whatever the machine's
                // culture.
                return t.Rows.Cast<System.Data.DataRow>().Select(r => r["VareNr"] + "|" + Convert.ToDecimal(r["Antal"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + "|" + Convert.ToDecimal(r["Ialt"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToList();
            }
        }

        [Fact]
        public void Voucher_import_makes_a_purchase_of_each_new_scanned_voucher_keeps_its_pdf_and_marks_it_seen()
        {
            ScanSetup("Bilagscan");
            // Add returns the voucher's id, which the import stores as the purchase's scan_id. Its
            // one line, 10 at 100, totals 1000.
            int id = _paperflow.Add(Organization,
                new Dictionary<string, string> { { "creditor_number", "BS-K1" }, { "voucher_number", "F-4711" }, { "invoice_date", "2026-06-15" }, { "total_amount_incl_vat", "1250" } },
                new[] { new Dictionary<string, string> { { "description", "Skruer" }, { "quantity", "10" }, { "unit_price", "100" }, { "amount", "1000" } } }, Pdf);

            RunImportPass();

            // The line carries the default product BS-1 from ScanSetup, not the voucher's
            // description.
            Assert.Equal("BS-K1|F-4711|4;BS-1|10.00|1000.00", Purchase(id.ToString()));
            Assert.True((bool)_paperflow.Vouchers[id]["seen"]);
            Assert.Equal(Pdf, (byte[])Exec("SELECT DocumentData FROM Documents WHERE Company = 1 AND KontoNr = 'BS-K1'"));
        }

        [Fact]
        public void Voucher_import_finds_the_supplier_by_se_number_and_books_a_per_invoice_supplier_on_one_line_without_vat()
        {
            ScanSetup("Bilagscan");
            int id = _paperflow.Add(Organization,
                new Dictionary<string, string> { { "company_vat_reg_no", "55667788" }, { "voucher_number", "F-88" }, { "total_amount_incl_vat", "1250" } },
                new[] { new Dictionary<string, string> { { "description", "Fragt" }, { "amount", "400" } } }, Pdf);

            RunImportPass();

            Assert.Equal("BS-K2|F-88|4;BS-1|1.00|1000.00", Purchase(id.ToString()));
        }

        [Fact]
        public void Voucher_import_is_left_out_of_the_admin_users_session()
        {
            // The services start after the constructor switched users, but the loop sees the admin
            // user, so it sends no request: the voucher stays unseen and Purchase returns "".
            ScanSetup("Bilagscan");
            int id = _paperflow.Add(Organization, new Dictionary<string, string> { { "creditor_number", "BS-K1" } }, new Dictionary<string, string>[0], Pdf);
            GlobalVar._CurrentUser = "admin";

            RunImportPass();

            Assert.Empty(_paperflow.Requests);
            Assert.False((bool)_paperflow.Vouchers[id]["seen"]);
            Assert.Equal("", Purchase(id.ToString()));
        }

        /// <summary>
        /// Builds a minimal UBL document whose root element and namespace follow type, which lets
        /// the same body stand as an ApplicationResponse. The supplier's CompanyID is BS-K1's SECVR
        /// with the "DK" prefix, and its one line is 10 × 100 = 1000 for item BS-1.
        /// </summary>
        private static string Invoice(string number, string type = "Invoice") =>
            "<" + type + " xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:" + type + "-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\""
            + " xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\"><cbc:UBLVersionID>2.0</cbc:UBLVersionID><cbc:ID>" + number + "</cbc:ID>"
            + "<cbc:IssueDate>2026-06-15</cbc:IssueDate><cbc:InvoiceTypeCode>380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
            + "<cac:AccountingSupplierParty><cac:Party><cac:PartyName><cbc:Name>Scan Leverandør</cbc:Name></cac:PartyName><cac:PartyTaxScheme><cbc:CompanyID>DK11223344</cbc:CompanyID>"
            + "<cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:PartyTaxScheme></cac:Party></cac:AccountingSupplierParty>"
            + "<cac:AccountingCustomerParty><cac:Party><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
            + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">250.00</cbc:TaxAmount></cac:TaxTotal>"
            + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">1000.00</cbc:LineExtensionAmount><cbc:PayableAmount currencyID=\"DKK\">1250.00</cbc:PayableAmount></cac:LegalMonetaryTotal>"
            + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">10</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">1000.00</cbc:LineExtensionAmount>"
            + "<cac:Item><cbc:Description>Skruer</cbc:Description><cbc:Name>Skruer</cbc:Name><cac:SellersItemIdentification><cbc:ID>BS-1</cbc:ID></cac:SellersItemIdentification></cac:Item>"
            + "<cac:Price><cbc:PriceAmount currencyID=\"DKK\">100.00</cbc:PriceAmount></cac:Price></cac:InvoiceLine></" + type + ">";

        [Fact]
        public void Document_import_makes_a_purchase_of_each_waiting_oioubl_invoice_and_moves_it_on_to_the_status_after_import()
        {
            ScanSetup("IDSolution");
            // The document is added at status 1000, the status ScanSetup tells the import to
            // fetch.
            string id = _idsolution.Add("DK11223344", 1000, new Dictionary<string, string> { { "OIOUBL", Invoice("INV-77") } });

            RunImportPass();

            Assert.Equal("BS-K1|INV-77|9;BS-1|10.00|1000.00", Purchase(id));
            Assert.Equal("1100", (string)_idsolution.Documents[id]["statusCode"]);
        }

        [Fact]
        public void Document_import_moves_a_document_with_no_oioubl_invoice_on_without_a_purchase()
        {
            // Neither document carries an OIOUBL invoice: one has only a PDF and the other an
            // ApplicationResponse. Both still move to 1100, and Purchase gives "" for each, so
            // together they read "|".
            ScanSetup("IDSolution");
            string pdfOnly = _idsolution.Add("DK11223344", 1000, new Dictionary<string, string> { { "PDF", "JVBERi0xLjQK" } });
            string response = _idsolution.Add("DK11223344", 1000, new Dictionary<string, string> { { "OIOUBL", Invoice("AR-1", "ApplicationResponse") } });

            RunImportPass();

            Assert.Equal("1100|1100", _idsolution.Documents[pdfOnly]["statusCode"] + "|" + _idsolution.Documents[response]["statusCode"]);
            Assert.Equal("|", Purchase(pdfOnly) + "|" + Purchase(response));
        }
    }
}
