/*
 * Tests how a scanned voucher becomes a draft purchase invoice, either through the review screen
 * opened from the purchase order screen or through the background import pass. Both paths add a
 * voucher with header and line fields to the scan service held by BilagscanImportTests, run the
 * import, and compare a flattened string of the saved draft with an expected one. Reviewed drives
 * the screen path, while the background test calls RunImportPass directly. Saved and Lines read
 * the draft from PurchTable_TMP and PurchLine_TMP, found by the scan id stored as text. Results
 * look like "supplier|voucher number;product|quantity|unit price".
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.KreditorJobsTests;

namespace Landaro.Tests
{
    // The scanned vouchers: the review screen that "Købsordre", Bilagscan "hent alle" opens
    // (PurchaseImportCheck) and the background import that books a voucher without it.
    [Collection("Database")]
    public class ScannedVoucherImportTests
    {
        /// <summary>
        /// Fixed attachment bytes passed with every voucher added to the scan service.
        /// </summary>
        private static readonly byte[] Pdf = { 0x25, 0x50, 0x44, 0x46 };

        // The voucher reviewed and saved through its review screen: supplier, invoice number and, per line, product,
        // quantity and unit price of the draft invoice.
        private static string Reviewed(BilagscanImportTests scan, Dictionary<string, string> header, Dictionary<string, string> line)
        {
            BilagscanImportTests.ScanSetup("Bilagscan");
            // Add returns the scan id, which later finds the saved draft through
            // PurchTable_TMP.scan_id.
            int id = scan._paperflow.Add(77, header, new[] { line }, Pdf);
            // Both lists are cleared so the failure message below shows only what this run
            // reported.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            using (var order = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
            {
                // Switched on before the menu click, so "hent alle" goes through the review window
                // that the loop below waits for.
                creditor_settings.buy_paperflow_import_check_window = true;
                // A snapshot of the open child forms, so the search finds only a review form
                // opened by this click and not one left from an earlier test.
                Form[] before = MainFormHost.Main.MdiChildren;
                Call(order, "local_menu_ItemClick", null, new ItemEventArgs(new UltraExplorerBarItem("bilagscan_get_all")));
                PurchaseImportCheck check = null;
                // Polls for up to 30 seconds every 50 ms, pumping messages with DoEvents so the
                // review form can appear, and stops as soon as one is found.
                for (var until = DateTime.Now.AddSeconds(30); check == null && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                {
                    Application.DoEvents();
                    check = MainFormHost.Main.MdiChildren.Except(before).OfType<PurchaseImportCheck>().FirstOrDefault();
                }
                // On timeout the message lists every dialog and error seen, to show why no review
                // form opened.
                Assert.True(check != null, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
                // OK saves the reviewed voucher while the order screen is still open.
                Call(check, "buOk_Click", null, EventArgs.Empty);
            }
            return Saved(id);
        }

        /// <summary>
        /// COALESCE turns a missing voucher number into an empty string, so a voucher without one
        /// reads "BS-K1|". Each line then follows after ";", e.g. "BS-K1|F-2061;BS-1|4.00|25.00".
        /// </summary>
        private static string Saved(int id) => Convert.ToString(Exec("SELECT h.FakKundeNr + '|' + COALESCE(h.KreBilagsNr, '') FROM PurchTable_TMP h WHERE h.Company = 1 AND h.scan_id = @s",
            new SqlParameter("@s", id.ToString()))) + ";" + string.Join(";", Lines(id));

        private static IEnumerable<string> Lines(int id)
        {
            // Lines are ordered by LinieNr, so the joined string keeps a stable order that the
            // expected value can match.
            using (var da = new SqlDataAdapter("SELECT l.VareNr, l.Antal, l.Pris FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.scan_id = @s ORDER BY l.LinieNr", Conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@s", id.ToString());
                var t = new System.Data.DataTable();
                da.Fill(t);
                // Invariant "0.00" formatting makes 10 read "10.00" on any machine culture.
                return t.Rows.Cast<System.Data.DataRow>().Select(r => r["VareNr"] + "|" + Convert.ToDecimal(r["Antal"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                    + "|" + Convert.ToDecimal(r["Pris"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToList();
            }
        }

        // A voucher whose voucher, order and requisition number the scan could not read (each field sent without a
        // value) still fills its supplier and lines.
        [Fact]
        public void Review_of_a_voucher_without_a_voucher_number_loads_its_supplier_and_lines()
        {
            // Voucher, order and requisition number are sent as null. The header still yields the
            // supplier with an empty voucher number, and the line yields 10 at 100.
            using (var scan = new BilagscanImportTests())
                Assert.Equal("BS-K1|;BS-1|10.00|100.00", Reviewed(scan,
                    new Dictionary<string, string> { { "creditor_number", "BS-K1" }, { "voucher_number", null }, { "order_number", null }, { "requisition_number", null },
                        { "invoice_date", "2026-06-15" }, { "total_amount_incl_vat", "1250" } },
                    new Dictionary<string, string> { { "description", "Skruer" }, { "quantity", "10" }, { "unit_price", "100" }, { "amount", "1000" } }));
        }

        // A line scanned with quantity, unit price and discount but no amount keeps its unit price, in the review
        // screen and in the background import alike.
        [Fact]
        public void Review_of_a_discounted_line_scanned_without_an_amount_keeps_its_unit_price()
        {
            // Quantity 4 at 25 with 10 % discount and no amount must keep 25.00 as the unit price,
            // not a discounted 22.50.
            using (var scan = new BilagscanImportTests())
                Assert.Equal("BS-K1|F-2061;BS-1|4.00|25.00", Reviewed(scan,
                    new Dictionary<string, string> { { "creditor_number", "BS-K1" }, { "voucher_number", "F-2061" }, { "invoice_date", "2026-06-15" } },
                    new Dictionary<string, string> { { "description", "Skruer" }, { "quantity", "4" }, { "unit_price", "25" }, { "discount_percentage", "10" } }));
        }

        /// <summary>
        /// The same kind of voucher as above, with its own voucher number, booked by the background
        /// pass without the review screen.
        /// </summary>
        [Fact]
        public void Background_import_of_a_discounted_line_scanned_without_an_amount_keeps_its_unit_price()
        {
            using (var scan = new BilagscanImportTests())
            {
                BilagscanImportTests.ScanSetup("Bilagscan");
                int id = scan._paperflow.Add(77,
                    new Dictionary<string, string> { { "creditor_number", "BS-K1" }, { "voucher_number", "F-2062" }, { "invoice_date", "2026-06-15" } },
                    new[] { new Dictionary<string, string> { { "description", "Skruer" }, { "quantity", "4" }, { "unit_price", "25" }, { "discount_percentage", "10" } } }, Pdf);

                // Runs one import pass directly, so the draft exists before Saved reads it.
                scan.RunImportPass();

                Assert.Equal("BS-K1|F-2062;BS-1|4.00|25.00", Saved(id));
            }
        }
    }
}
