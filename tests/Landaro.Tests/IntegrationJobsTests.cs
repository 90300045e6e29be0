/*
 * Runs the main form's data-import loop on a thread of its own against DataImport rows queued as
 * JSON invoices, then reads back the row's status and the sales order it produced. Each test
 * instance inserts its own customer and item, points the API fallback customer and product at them
 * and restores both in Dispose; xUnit builds a new instance per test, so this set-up wraps every
 * test. RunDataImport waits for the row to be handled, cancels the loop and fails if the thread
 * does not end. One test starts the form's real worker instead, and one sets up posting accounts
 * to check a posted order's customer entries.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Newtonsoft.Json;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The integration jobs as the main form starts them: the data-import loop (bw_DataImport_DoWork) turns the
    // API's DataImport rows into sales orders.
    [Collection("Database")]
    public class IntegrationJobsTests : IDisposable
    {
        /// <summary>
        /// Tags every queued row, so Clean removes only this class's rows.
        /// </summary>
        private const string From = "ij-test";

        // One pass of the main form's data-import loop, run on its own thread as its worker runs it, until the row
        // is handled (imported or given an error text); then the loop is cancelled.
        private static void RunDataImport(MainformLandaro main, int id)
        {
            typeof(MainformLandaro).GetField("LandaroIsActiveted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, true);
            // A fresh worker is passed as sender rather than the form's bw_DataImport; cancelling
            // it below is how this loop is asked to stop.
            var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            var loop = new Thread(() => typeof(MainformLandaro).GetMethod("bw_DataImport_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { worker, new DoWorkEventArgs(null) }));
            loop.Start();
            // The main form's thread keeps handling its messages meanwhile, as it does while the worker runs.
            var until = DateTime.Now.AddSeconds(60);
            // Polls until the row is imported or carries an error text, for at most 60 seconds; on
            // timeout nothing fails here and the caller's Row assertion shows the state.
            while (DateTime.Now < until && Convert.ToInt32(Exec("SELECT COUNT(*) FROM DataImport WHERE id = @id AND (imported = 1 OR error_text IS NOT NULL)", new SqlParameter("@id", id))) == 0)
                Pump();
            worker.CancelAsync();
            // Once cancelled the loop may still finish its current pass, so it gets up to 120
            // seconds before the assertion.
            until = DateTime.Now.AddSeconds(120);
            while (loop.IsAlive && DateTime.Now < until)
                Pump();
            Assert.False(loop.IsAlive, "the import loop did not stop");
        }

        private static void Pump()
        {
            System.Windows.Forms.Application.DoEvents();
            // 50 ms between polls, so a 60 second wait makes at most about 1200 checks.
            Thread.Sleep(50);
        }

        /// <summary>
        /// Queues the invoice for company 1 as an unclaimed, unimported SalesOrder row and returns
        /// its new id.
        /// </summary>
        private static int Queue(ApiInvoiceData invoice) => Convert.ToInt32(Exec(
            "INSERT INTO DataImport (company, import_to, import_from, c_date, data, import_in_progress, imported) VALUES (1, 'SalesOrder', @from, @d, @data, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
            new SqlParameter("@from", From), new SqlParameter("@d", DateTime.Now), new SqlParameter("@data", JsonConvert.SerializeObject(invoice))));

        /// <summary>
        /// Order lines go before heads because lines refer to heads by FakHvd_id.
        /// </summary>
        private static void Clean() => Exec("DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE Company = 1 AND FakKundeNr = 'IJ-D1');"
            + " DELETE FROM FAKHVD_TMP WHERE Company = 1 AND FakKundeNr = 'IJ-D1'; DELETE FROM DataImport WHERE import_from = @from;"
            + " DELETE FROM Debitor WHERE DebitorNr = 'IJ-D1'; DELETE FROM Vare WHERE VareNr = 'IJ-1'", new SqlParameter("@from", From));

        /// <summary>
        /// One line: 2 at 100 gives 200 net and 50 VAT, which is 250 in total.
        /// </summary>
        private static ApiInvoiceData Invoice(string product) => new ApiInvoiceData
        {
            CustomerNumber = "IJ-D1", Date = new DateTime(2026, 6, 15),
            Lines = new System.Collections.Generic.List<Line>
            {
                new Line { LineNumber = 1, ProductNumber = product, Description = "Webvare", Quantity = 2, SalesPrice = 100, TotalNetAmount = 200, TotalVatAmount = 50 }
            }
        };

        private readonly MainformLandaro _main = MainFormHost.Main;
        /// <summary>
        /// Captured before the constructor overwrites them, so Dispose can put the user's values
        /// back.
        /// </summary>
        private readonly string _customer = Landaro.Parameters.generally_settings.api_default_customer, _product = Landaro.Parameters.generally_settings.api_default_product;

        public IntegrationJobsTests()
        {
            Clean();
            // The customer and the item that the fallback settings below point at.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode) VALUES (1, 'IJ-D1', 'Web Kunde', 1, 'DKK', 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, is_active) VALUES (1, 'IJ-1', 1, 'Webvare', 40, 100, 40, 10, 2, 1)");
            InMemoryLists.Customers(true);
            Landaro.Parameters.generally_settings.api_default_customer = "IJ-D1";
            Landaro.Parameters.generally_settings.api_default_product = "IJ-1";
        }

        public void Dispose()
        {
            Landaro.Parameters.generally_settings.api_default_customer = _customer;
            Landaro.Parameters.generally_settings.api_default_product = _product;
            Clean();
            InMemoryLists.Customers(true);
        }

        /// <summary>
        /// Builds "imported|in progress|error", with COALESCE turning a null error into nothing, so
        /// a clean import reads "1|0|".
        /// </summary>
        private static string Row(int id) => Convert.ToString(Exec("SELECT CAST(imported AS varchar(1)) + '|' + CAST(import_in_progress AS varchar(1)) + '|' + COALESCE(error_text, '') FROM DataImport WHERE id = @id", new SqlParameter("@id", id)));

        // The lines of the order made from the row (found by the row's api id): customer, product, quantity, total.
        private static string Order(int id) => Convert.ToString(Exec(
            "SELECT h.FakKundeNr + '|' + l.VareNr + '|' + CAST(CAST(l.Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.Ialt AS decimal(18,2)) AS varchar(20))"
            + " FROM FAKHVD_TMP h JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.Company = 1 AND h.api_id = (SELECT api_id FROM DataImport WHERE id = @id)", new SqlParameter("@id", id)));

        [Fact]
        public void Data_import_turns_an_api_row_into_a_sales_order_with_its_lines_and_marks_the_row_imported()
        {
            int id = Queue(Invoice("IJ-1"));

            RunDataImport(_main, id);

            Assert.Equal("1|0|", Row(id));
            Assert.Equal("IJ-D1|IJ-1|2.00|200.00", Order(id));
        }

        [Fact]
        public void Data_import_leaves_the_row_waiting_with_an_error_while_no_fallback_customer_is_set()
        {
            // An empty fallback customer; the constructor's value returns in Dispose.
            Landaro.Parameters.generally_settings.api_default_customer = "";
            int id = Queue(Invoice("IJ-1"));

            RunDataImport(_main, id);

            // Not imported and not in progress, with an error text, so the row still waits for a
            // later pass.
            Assert.StartsWith("0|0|1 ERROR:", Row(id));
            Assert.Contains("fallback debitor", Row(id));
            Assert.Equal("", Order(id));
        }

        [Fact]
        public void Data_import_puts_an_unknown_product_on_the_fallback_product_and_leaves_the_order_unposted()
        {
            ApiInvoiceData invoice = Invoice("IJ-UKENDT");
            // postInvoice is set, yet the expected warning says the invoice cannot be posted
            // automatically once its product fell back to IJ-1.
            invoice.postInvoice = true;
            int id = Queue(invoice);

            RunDataImport(_main, id);

            Assert.StartsWith("1|0|1 Warning:", Row(id));
            Assert.Contains("Faktura kan ikke blive bogført automatisk", Row(id));
            Assert.Equal("IJ-D1|IJ-1|2.00|200.00", Order(id));
        }

        // With the company's mobile app on ArkaMobile, the main form's data-import worker, started as the main form starts
        // it (Run_bw_DataImport), stays busy through its passes and the app sync until it is cancelled.
        [Fact]
        public void Data_import_worker_stays_busy_through_the_mobile_app_sync_until_cancelled()
        {
            bool status = Landaro.Parameters.company_settings.mobil_app_status, loop = Landaro.Parameters.company_settings.arkamobil_background_loop;
            string provider = Landaro.Parameters.company_settings.mobil_app_provider;
            // The form's own worker, which Run_bw_DataImport starts, unlike RunDataImport's fresh
            // one.
            var worker = (BackgroundWorker)typeof(MainformLandaro).GetField("bw_DataImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_main);
            try
            {
                typeof(MainformLandaro).GetField("LandaroIsActiveted", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_main, true);
                Landaro.Parameters.company_settings.mobil_app_status = true;
                Landaro.Parameters.company_settings.arkamobil_background_loop = true;
                Landaro.Parameters.company_settings.mobil_app_provider = "arkamobile";
                // A row of the loop's first job: claimed when a pass begins.
                int marker = Convert.ToInt32(Exec("INSERT INTO DataImport (company, import_to, import_from, c_date, data, import_in_progress, imported) VALUES (1, 'none', @from, @d, '', 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)",
                    new SqlParameter("@from", From), new SqlParameter("@d", DateTime.Now)));
                typeof(MainformLandaro).GetMethod("Run_bw_DataImport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, null);
                var until = DateTime.Now.AddSeconds(60);
                while (DateTime.Now < until && Convert.ToInt32(Exec("SELECT COUNT(*) FROM DataImport WHERE id = @id AND import_date IS NOT NULL", new SqlParameter("@id", marker))) == 0)
                    Pump();
                // Two more seconds of pumping, so a worker that ended right after the first pass
                // would already show as not busy.
                for (until = DateTime.Now.AddSeconds(2); DateTime.Now < until; ) Pump();
                Assert.True(worker.IsBusy, "the worker ended while its loop runs on");
            }
            finally
            {
                // Runs even if the assertion fails, so the form's worker never keeps running into
                // later tests; the marker row goes with Clean in Dispose.
                worker.CancelAsync();
                for (var until = DateTime.Now.AddSeconds(60); worker.IsBusy && DateTime.Now < until; ) Pump();
                Landaro.Parameters.company_settings.mobil_app_status = status;
                Landaro.Parameters.company_settings.arkamobil_background_loop = loop;
                Landaro.Parameters.company_settings.mobil_app_provider = provider;
            }
            // Checked after the settings are restored, so a failure here still leaves them as they
            // were.
            Assert.False(worker.IsBusy, "the worker did not stop");
        }

        [Fact]
        public void Data_import_posts_an_order_that_asks_for_it_when_nothing_is_amiss()
        {
            // The accounts a sales posting needs (as PostingTests sets them), removed again after.
            const string accounts = "DELETE FROM KONTSALE WHERE Company = 1; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1010', '5600');";
            // Points customer group 1 at collection account 5600 and sends all item and customer
            // groups 0 to 999 to sales account 1010.
            Exec(accounts + " UPDATE DEBGRP SET SamleFinansNr = '5600' WHERE Company = 1 AND GruppeNr = 1;"
                + " INSERT INTO KONTSALE (Company, FraVareGruppe, TilVareGruppe, FraDebitorGruppe, TilDebitorGruppe, VareSalgFinansNr, VareForbrugFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1010', '1310', '5500');"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES"
                + " (1, '1010', 'Salg', 'Drift', 1010), (1, '5600', 'Debitorer', 'Status', 5600)");
            ApiInvoiceData invoice = Invoice("IJ-1");
            invoice.postInvoice = true;
            int id = Queue(invoice);
            try
            {
                RunDataImport(_main, id);

                // A posted order leaves no error text on the row, and the row stays imported.
                Assert.Equal("1|0|", Row(id));
                // The posted invoice's customer entries must add up to 250, the invoice's 200 net
                // plus 50 VAT.
                Assert.Equal(250m, Convert.ToDecimal(Exec("SELECT SUM(d.BelobRV) FROM Debpost d JOIN FAKHVD h ON h.BilagsNr = d.BilagsNr AND h.Company = d.Company"
                    + " WHERE h.Company = 1 AND h.BilagsType = 4 AND h.FakKundeNr = 'IJ-D1' AND d.KontoNr = 'IJ-D1'")));
            }
            finally
            {
                // Removes the postings, inventory moves and posted invoice first, then resets the
                // group account and removes the added accounts through the same delete text used
                // before the insert.
                Exec("DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE Company = 1 AND FakKundeNr = 'IJ-D1');"
                    + " DELETE FROM Debpost WHERE Company = 1 AND KontoNr = 'IJ-D1'; DELETE FROM InvenTransactions WHERE Company = 1 AND item_number = 'IJ-1';"
                    + " DELETE FROM FAKLIN WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE Company = 1 AND FakKundeNr = 'IJ-D1');"
                    + " DELETE FROM FAKHVD WHERE Company = 1 AND FakKundeNr = 'IJ-D1'; UPDATE DEBGRP SET SamleFinansNr = NULL WHERE Company = 1 AND GruppeNr = 1; " + accounts);
            }
        }
    }
}
