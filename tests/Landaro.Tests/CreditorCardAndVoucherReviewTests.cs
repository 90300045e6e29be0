/*
 * Drives three purchase-side screens, each opened the way the main form opens it at start-up. The
 * tests search the creditor card, list one creditor's posted orders, and review a scanned voucher
 * into a draft invoice. The constructor seeds creditors I16-1 and I16-2, and Dispose removes them
 * and unhooks the dialog handler. Because xUnit builds a fresh instance per test, each test starts
 * from the same two rows. Dialogs are answered through MainFormHost.OnDialog, and private handlers
 * are called by name through the statically imported helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.KreditorJobsTests;

namespace Landaro.Tests
{
    // The purchase jobs that no other test runs, each from the main form's start-up screen that opens it
    // (001 MainformLandaro.OpenSetStartUpForms, the purchase module's route).
    [Collection("Database")]
    public class CreditorCardAndVoucherReviewTests : IDisposable
    {
        public CreditorCardAndVoucherReviewTests()
        {
            var main = MainFormHost.Main;
            // The creditors to search.
            Exec("DELETE FROM Kreditor WHERE KreditorNr LIKE 'I16-%';"
                + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'I16-1', 'Første Leverandør', 1, 'DKK', 1, 1, 1, 1), (1, 'I16-2', 'Anden Leverandør', 1, 'DKK', 1, 1, 1, 1)");
            Landaro.Functions.InMemoryLists.Suppliers(true);
            GlobalVar.FixedAccounts = null;
            // Cleared so the error assertions see only this test's messages.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            // Unhooking first stops this test's dialog handler from answering dialogs in later
            // tests.
            MainFormHost.OnDialog = null;
            Exec("DELETE FROM Kreditor WHERE KreditorNr LIKE 'I16-%'");
            GlobalVar.FixedAccounts = null;
        }

        // "Kreditorer", Søg: the creditor chosen in the search dialog becomes the card's active row and its fields.
        [Fact]
        public void Creditor_card_search_finds_the_chosen_creditor()
        {
            using (var form = OpenAtStartUp<Kreditorkartotek>(s => s.StartupCreditor = true))
            {
                // The handler chains its steps with &&. It acts only on the grid search dialog,
                // selects I16-2 after the filter pass, and then sets OK. If I16-2 is not found,
                // the assignment yields null and the chain stops, so OK is never set and the
                // handler returns false.
                MainFormHost.OnDialog = f => f is GlobalFormLib.SelectSearchFromGridForm_3 pick
                    && (StartToolsTests.AfterFilterPass(pick).gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "I16-2")) != null
                    && (f.DialogResult = DialogResult.OK) == DialogResult.OK;
                Tool(form, "search");
                // DoEvents lets the work queued by the search run before the card is read.
                Application.DoEvents();

                // Errors are asserted first, so a failure shows the captured messages rather than
                // a null-row exception.
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                Assert.Equal("I16-2", Convert.ToString(Field<UltraGrid>(form, "gridKreditor").ActiveRow.Cells["KreditorNr"].Value));
                Assert.Equal("Anden Leverandør", Field<Control>(form, "eNavn").Text);
            }
        }

        // "Kreditorer", Postliste: the posted purchase orders of the marked creditor open in the purchase order screen
        // as its archive, and only that creditor's are listed.
        [Fact]
        public void Creditor_card_posting_list_shows_the_posted_orders_of_the_marked_creditor()
        {
            // Two posted orders, one per creditor; only 91601 of I16-1 should reach the list.
            Exec("INSERT INTO PurchTable (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Valuta, Ialt) VALUES"
                + " (1, 5, 91601, @d, 'I16-1', 'Første Leverandør', 'DKK', 100), (1, 5, 91602, @d, 'I16-2', 'Anden Leverandør', 'DKK', 200)", new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            try
            {
                using (var form = OpenAtStartUp<Kreditorkartotek>(s => s.StartupCreditor = true))
                {
                    var grid = Field<UltraGrid>(form, "gridKreditor");
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "I16-1");
                    // The open child windows are recorded before the click, so Except can isolate
                    // the window the click opens. Single fails if none or more than one
                    // PurchaseOrder appears.
                    Form[] before = MainFormHost.Main.MdiChildren;
                    Tool(form, "booked");
                    Application.DoEvents();
                    using (var list = MainFormHost.Main.MdiChildren.Except(before).OfType<PurchaseOrder>().Single())
                    {
                        Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                        Assert.Equal("91601", string.Join(",", Field<UltraGrid>(list, "GridOrders").Rows.Select(r => Convert.ToString(r.Cells["BilagsNr"].Value))));
                    }
                }
            }
            finally
            {
                // Both seeded orders are removed even when an assertion fails.
                Exec("DELETE FROM PurchTable WHERE FakKundeNr LIKE 'I16-%'");
            }
        }

        // "Købsordre", Bilagscan "hent alle" with the review window set: the scanned voucher opens in its review screen
        // (PurchaseImportCheck), whose OK saves it as a draft purchase invoice of its supplier and marks it seen.
        [Fact]
        public void Purchase_order_bilagscan_import_reviews_the_voucher_and_saves_it_as_a_draft_invoice()
        {
            // The BilagscanImportTests instance supplies the _paperflow voucher store that the
            // import reads, and it cleans up when disposed.
            using (var scan = new BilagscanImportTests())
            {
                BilagscanImportTests.ScanSetup("Bilagscan");
                // Adds one voucher with its head fields, one line and a short file body. The
                // returned id is the key used by Purchase and Vouchers at the end.
                int id = scan._paperflow.Add(77,
                    new Dictionary<string, string> { { "creditor_number", "BS-K1" }, { "voucher_number", "F-1601" }, { "invoice_date", "2026-06-15" }, { "total_amount_incl_vat", "1250" } },
                    new[] { new Dictionary<string, string> { { "description", "Skruer" }, { "quantity", "10" }, { "unit_price", "100" }, { "amount", "1000" } } }, new byte[] { 0x25, 0x50, 0x44, 0x46 });
                using (var order = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                {
                    // The purchase settings that the screen's load read, with the review window set.
                    creditor_settings.buy_paperflow_import_check_window = true;
                    // The open child windows are recorded after the review setting is made, so the
                    // review window can be found by difference.
                    Form[] before = MainFormHost.Main.MdiChildren;
                    // The menu handler is called directly with a constructed bilagscan_get_all
                    // item instead of a click on the explorer bar.
                    Call(order, "local_menu_ItemClick", null, new ItemEventArgs(new UltraExplorerBarItem("bilagscan_get_all")));
                    PurchaseImportCheck check = null;
                    // The review window can appear after the handler returns. The loop pumps
                    // messages every 50 ms, for up to 30 seconds, until a new PurchaseImportCheck
                    // shows up.
                    for (var until = DateTime.Now.AddSeconds(30); check == null && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                    {
                        Application.DoEvents();
                        check = MainFormHost.Main.MdiChildren.Except(before).OfType<PurchaseImportCheck>().FirstOrDefault();
                    }
                    Assert.True(check != null, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
                    // Calls the review screen's OK handler directly, which saves the draft.
                    Call(check, "buOk_Click", null, EventArgs.Empty);

                    Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                    // Compares the saved draft's supplier and voucher number, and its line's
                    // quantity 10.00 and amount 1000.00, with the scanned values.
                    Assert.Equal("BS-K1|F-1601|4;BS-1|10.00|1000.00", BilagscanImportTests.Purchase(id.ToString()));
                    // The voucher in the store must now be flagged as seen.
                    Assert.True((bool)scan._paperflow.Vouchers[id]["seen"]);
                }
            }
        }
    }
}
