/*
 * Drives the purchase order screen through the running main form. Each test seeds a creditor, an
 * item and a purchase account range, sets the user's start-up flag, and lets the main form open
 * its start-up screens, then takes the one new PurchaseOrder child. Toolbar buttons are pressed by
 * invoking the form's private ToolClick handler through reflection, and private grids and lists
 * are read the same way, so the tests depend on those member names. Dialogs are answered through
 * MainFormHost.OnDialog, which is set per test and cleared in Dispose. Results are checked by
 * querying the temporary and posted purchase tables directly.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The purchase screens that the main form opens at start-up (001 MainformLandaro.OpenSetStartUpForms, the
    // purchase module's route): Købsordre and Bogførte købsordre, both the PurchaseOrder screen.
    [Collection("Database")]
    public class PurchaseScreensTests : IDisposable
    {
        /// <summary>
        /// Leftover rows are deleted before the inserts so a run after a failed one starts from the
        /// same data; the KONTBUY range 0 to 999 on both item and creditor groups covers group 1,
        /// used by the creditor and item below.
        /// </summary>
        private const string Setup =
            "DELETE FROM KONTBUY WHERE Company = 1; DELETE FROM Kreditor WHERE KreditorNr = 'PU-K1'; DELETE FROM Vare WHERE VareNr = 'PU-1';"
            + " INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe, VareKøbFinansNr, LagerRegFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1310', '5510', '5500');"
            + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PU-K1', 'Indkøb Leverandør', 1, 'DKK', 2, 2, 1, 1);"
            + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Lagerkode, is_active) VALUES (1, 'PU-1', 1, 'Indkøbsvare', 40, 100, 40, 2, 1)";

        /// <summary>
        /// Line rows are deleted before their headers, matched through Hvd_id, in both the
        /// temporary and posted tables; creditor postings and inventory transactions made by a test
        /// are removed by account and item number.
        /// </summary>
        private const string Cleanup =
            "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr = 'PU-K1'); DELETE FROM PurchTable_TMP WHERE FakKundeNr = 'PU-K1';"
            + " DELETE FROM PurchLine WHERE Hvd_id IN (SELECT id FROM PurchTable WHERE FakKundeNr = 'PU-K1'); DELETE FROM PurchTable WHERE FakKundeNr = 'PU-K1';"
            + " DELETE FROM Krepost WHERE KontoNr = 'PU-K1'; DELETE FROM InvenTransactions WHERE item_number = 'PU-1'; DELETE FROM Kreditor WHERE KreditorNr = 'PU-K1'; DELETE FROM Vare WHERE VareNr = 'PU-1';"
            + " DELETE FROM KONTBUY WHERE Company = 1";

        public PurchaseScreensTests()
        {
            var main = MainFormHost.Main;
            Exec(Setup);
            // Cached global lists are set to null, and the supplier and product lists are called
            // with true, so lists built before Setup ran do not hide the inserted creditor and
            // item.
            GlobalVar.FixedAccounts = null;
            GlobalVar.finance_period_list = null;
            Landaro.Functions.InMemoryLists.Suppliers(true);
            GlobalVar.VatCodeList = null;
            ProductTools.GetStaticProductsList(true);
            // Errors and dialogs recorded by earlier tests are cleared so the assertions see only
            // this test's.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            // Reset before cleanup so a handler from this test cannot answer dialogs in the next
            // one.
            MainFormHost.OnDialog = null;
            Exec(Cleanup);
            // Cleared again because the rounding-account test changes FasteKonti, and a cache
            // built from it would otherwise carry into later tests.
            GlobalVar.FixedAccounts = null;
            GlobalVar.finance_period_list = null;
        }

        /// <summary>
        /// Reads a non-public instance field by name; a wrong name gives a null FieldInfo and so a
        /// NullReferenceException rather than a clear assertion failure.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Simulates a toolbar click by calling the private handler with a new ButtonTool carrying
        /// only the key, so the handler sees the key and not the real tool from the form's toolbar.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // The user's start-up flag saved as the users screen saves it, then the main form's start-up screens.
        private static PurchaseOrder OpenAtStartUp(Action<user_settings> flag)
        {
            var main = MainFormHost.Main;
            // The stored settings are kept so they can be put back; Convert.ToString turns a NULL
            // into an empty string, which the restore below writes back as DBNull.
            string saved = Convert.ToString(Exec("SELECT settings FROM AppUsers WHERE Id = 1"));
            var settings = new user_settings(GlobalVar._CurrentUserId);
            flag(settings);
            user_settings.save_settings(settings);
            // The children already open are kept so only the screen this start-up opens is picked
            // out afterwards.
            Form[] before = main.MdiChildren;
            try
            {
                typeof(MainformLandaro).GetMethod("OpenSetStartUpForms", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            }
            finally
            {
                // Restoring in finally keeps a throwing start-up from leaving the flag set for
                // user 1 in later tests.
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new SqlParameter("@s", saved == "" ? (object)DBNull.Value : saved));
            }
            Application.DoEvents();
            // SingleOrDefault throws if two purchase screens opened and gives null if none did;
            // the next assert then reports every recorded dialog and error.
            var form = main.MdiChildren.Except(before).OfType<PurchaseOrder>().SingleOrDefault();
            Assert.True(form != null, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
            return form;
        }

        private static bool Pick(UltraGrid grid, string column, string value)
        {
            // Makes the first row whose cell text equals the value active; when no row matches,
            // the active row is left unchanged and false is returned.
            var row = grid.Rows.FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
            if (row != null) grid.ActiveRow = row;
            return row != null;
        }

        // Tilføj with the creditor chosen in the search it opens, then one line of 3 x PU-1.
        private static void AddOrderWithLine(PurchaseOrder form)
        {
            // Answers only the creditor search form: it activates the PU-K1 row and sets
            // DialogResult to OK, and comparing that assignment with OK makes the expression true.
            // For any other form, or when the row is missing, it returns false.
            MainFormHost.OnDialog = f => f is GlobalFormLib.SelectSearchFromGridForm_3 pick && Pick(pick.gridValgFrom, "KreditorNr", "PU-K1")
                && (f.DialogResult = DialogResult.OK) == DialogResult.OK;
            Tool(form, "add");
            // The header is bound to the new order without a fault (its payment code into the payment terms combo).
            Assert.Empty(MainFormHost.Dialogs);
            // Single also asserts that adding left exactly one line row in the grid.
            var line = Field<UltraGrid>(form, "GridLines").Rows.Single();
            line.Cells["VareNr"].Value = "PU-1";
            line.Cells["Antal"].Value = 3m;
            // Update commits the edited cells; the tests then read the line back from
            // PurchLine_TMP.
            line.Update();
        }

        // "Købsordre": Tilføj makes the order for the chosen creditor with the next number of the purchase series, with
        // the creditor's VAT code and payment terms, and the item typed into its line is saved with its name.
        [Fact]
        public void Purchase_order_screen_adds_an_order_for_the_chosen_creditor_and_saves_its_line()
        {
            using (var form = OpenAtStartUp(s => s.StartupPurchaseOrder = true))
            {
                // The series' Bilag value is read before adding, and the new order's BilagsNr must
                // equal it.
                int next = Convert.ToInt32(Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Købsordre' AND Modul = 'Køb'"));
                AddOrderWithLine(form);
                // Fields joined with '|': creditor name, document type 4, the series number, VAT
                // code 2 and payment terms 1, matching Momskode 2 and Betalingskode 1 given to
                // PU-K1 in Setup.
                Assert.Equal("Indkøb Leverandør|4|" + next + "|2|1", Convert.ToString(Exec(
                    "SELECT FakKundeNavn + '|' + CAST(BilagsType AS varchar(5)) + '|' + CAST(BilagsNr AS varchar(10)) + '|' + CAST(tax_code AS varchar(5)) + '|' + CAST(BetalBetNr AS varchar(5)) FROM PurchTable_TMP WHERE FakKundeNr = 'PU-K1'")));
                // The name comes from item PU-1, and the quantity is cast to int so 3 prints
                // without its decimal scale.
                Assert.Equal("Indkøbsvare|3", Convert.ToString(Exec(
                    "SELECT l.Betegnelse + '|' + CAST(CAST(l.Antal AS int) AS varchar(10)) FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PU-K1' AND l.VareNr = 'PU-1'")));
            }
        }

        // Bogfør checks the order first: with a fixed account missing (here the rounding account) it names the fault,
        // opens no invoice prompt and posts nothing.
        [Fact]
        public void Posting_an_order_that_fails_its_check_names_the_fault_and_posts_nothing()
        {
            // The rounding account is saved and then blanked, and FixedAccounts is cleared so the
            // screen reads the blank value; the finally writes the saved value back.
            string rounding = Convert.ToString(Exec("SELECT RoundingAccount FROM FasteKonti WHERE Company = 1"));
            Exec("UPDATE FasteKonti SET RoundingAccount = '' WHERE Company = 1");
            GlobalVar.FixedAccounts = null;
            try
            {
                using (var form = OpenAtStartUp(s => s.StartupPurchaseOrder = true))
                {
                    AddOrderWithLine(form);
                    bool prompted = false;
                    // Sets prompted only when a BookPurchaseOrderPrompt is shown, so the assert
                    // can tell whether posting got as far as the prompt.
                    MainFormHost.OnDialog = f => f is Landaro.Functions.BookPurchaseOrderPrompt && (prompted = true);
                    Tool(form, "book");

                    Assert.False(prompted);
                    Assert.Contains(Field<System.Collections.Generic.List<Landaro.Functions.MsgList>>(form, "ErrorMsgList"), m => m.Text.Contains("AfrundingsKonto mangler"));
                    // One header still in the temporary table and none in PurchTable shows the
                    // order was kept but not posted.
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable_TMP WHERE FakKundeNr = 'PU-K1'")));
                    Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable WHERE FakKundeNr = 'PU-K1'")));
                }
            }
            finally { Exec("UPDATE FasteKonti SET RoundingAccount = @r WHERE Company = 1", new SqlParameter("@r", rounding)); }
        }

        // "Bogførte købsordre": the same screen opened as the archive of posted orders: it lists the company's posted
        // order and offers no adding, deleting or posting.
        [Fact]
        public void Posted_purchase_orders_screen_lists_the_posted_order_read_only()
        {
            // A posted order with document type 5 is inserted directly so the archive has a known
            // row to find; Cleanup removes it through FakKundeNr.
            Exec("INSERT INTO PurchTable (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Valuta, Ialt)"
                + " VALUES (1, 5, 91701, @d, 'PU-K1', 'Indkøb Leverandør', 'DKK', 150)", new SqlParameter("@d", DateTime.Today));
            using (var form = OpenAtStartUp(s => s.StartupPurchaseOrderBooked = true))
            {
                // The posted-orders start-up flag must open the same screen in archive mode.
                Assert.True(form.FormIsArchive);
                Assert.True(Pick(Field<UltraGrid>(form, "GridOrders"), "BilagsNr", "91701"));
                var tools = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools;
                // Visible is checked, so the tools must be hidden and not merely disabled.
                Assert.False(tools["add"].SharedProps.Visible);
                Assert.False(tools["delline"].SharedProps.Visible);
                Assert.False(tools["book"].SharedProps.Visible);
                Assert.Empty(MainFormHost.Errors);
            }
        }
    }
}
