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
    // The purchase order posted through its screen (001 MainformLandaro.OpenSetStartUpForms, the purchase module's
    // route): lines typed into the order's grid, the order received and invoiced, then Bogfør; the invoice number drawn
    // from its series; the OIOUBL invoice (011) that the sales posting sends for a posted invoice.
    [Collection("Database")]
    public class PurchasePostingJobTests : IDisposable
    {
        private const string Setup =
            "DELETE FROM KONTBUY WHERE Company = 1; DELETE FROM Kreditor WHERE KreditorNr = 'PP-K1'; DELETE FROM Vare WHERE VareNr = 'PP-1';"
            + " INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe, VareKøbFinansNr, LagerRegFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1310', '5510', '5500');"
            + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PP-K1', 'Bogfør Leverandør', 1, 'DKK', 2, 2, 1, 1);"
            + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Lagerkode, is_active) VALUES (1, 'PP-1', 1, 'Bogførvare', 40, 100, 40, 2, 1);"
            + " DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500', '5510');"
            + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1310', 'Varekøb', 'Drift', 1310), (1, '5500', 'Lager', 'Status', 5500),"
            + " (1, '5510', 'Lagerregulering', 'Status', 5510)";

        // The ledger entries of the test's own invoice: its voucher number (which a sales invoice of other tests may
        // share, each document type drawing from its own series) with the supplier's invoice number typed at Bogfør.
        private const string OwnEntries = "Company = 1 AND Eksternt_BilagsNr = 'LF-4711' AND BilagsNr IN (SELECT BilagsNr FROM PurchTable WHERE FakKundeNr = 'PP-K1')";

        private const string Cleanup =
            "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1'); DELETE FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1';"
            + " DELETE FROM Finansposter WHERE " + OwnEntries + ";"
            + " DELETE FROM PurchLine WHERE Hvd_id IN (SELECT id FROM PurchTable WHERE FakKundeNr = 'PP-K1'); DELETE FROM PurchTable WHERE FakKundeNr = 'PP-K1';"
            + " DELETE FROM Krepost WHERE KontoNr = 'PP-K1'; DELETE FROM InvenTransactions WHERE item_number = 'PP-1'; DELETE FROM InvenSum WHERE item_number = 'PP-1';"
            + " DELETE FROM Kreditor WHERE KreditorNr = 'PP-K1'; DELETE FROM Vare WHERE VareNr = 'PP-1'; DELETE FROM Documents WHERE KontoNr = 'PP-K1';"
            + " DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500', '5510');"
            + " DELETE FROM KONTBUY WHERE Company = 1";

        public PurchasePostingJobTests()
        {
            var main = MainFormHost.Main;
            Exec(Cleanup);
            Exec(Setup);
            GlobalVar.FixedAccounts = null;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.finance_period_class.finance_period_data>();
            Landaro.Functions.InMemoryLists.Suppliers(true);
            GlobalVar.VatCodeList = null;
            GlobalVar.tax_code_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.tax_code_class.tax_code_data>();
            GlobalVar.FinancialAccountList = null;
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            GlobalVar.PurchaseOrderToBook.Clear();
            Exec(Cleanup);
            GlobalVar.FixedAccounts = null;
            GlobalVar.FinancialAccountList = null;
            LoadTaxCodes();
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.finance_period_class.finance_period_data>();
        }

        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        internal static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        internal static void Key(Form form, Keys key) => SalesOrderJobTests.Press(Field<UltraGrid>(form, "GridLines"), key);

        // A cell typed into as its user does: the cell made active, its value entered, then Enter (or the key given).
        internal static void Type(Form form, string column, object value, Keys key = Keys.Enter)
        {
            var grid = Field<UltraGrid>(form, "GridLines");
            SalesOrderJobTests.TypeCell(grid, column, Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture), key);
        }

        // The rows of a query, each as its values joined (numbers without trailing zeros), rows joined by '|'.
        internal static string Rows(string sql, string sep)
        {
            var table = new System.Data.DataTable();
            new SqlDataAdapter(sql, Conn).Fill(table);
            return string.Join("|", table.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(sep, r.ItemArray.Select(v => v is decimal d ? d.ToString("0.##") : Convert.ToString(v)))));
        }

        // The next number of the purchase invoice series.
        private static int InvoiceSeries() => Convert.ToInt32(Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Faktura' AND Modul = 'Køb'"));

        private static bool Pick(UltraGrid grid, string column, string value)
        {
            var row = grid.Rows.FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
            if (row != null) grid.ActiveRow = row;
            return row != null;
        }

        // The user's start-up flag saved as the users screen saves it, then the main form's start-up screens.
        internal static PurchaseOrder OpenAtStartUp()
        {
            var main = MainFormHost.Main;
            string saved = Convert.ToString(Exec("SELECT settings FROM AppUsers WHERE Id = 1"));
            var settings = new user_settings(GlobalVar._CurrentUserId);
            settings.StartupPurchaseOrder = true;
            user_settings.save_settings(settings);
            Form[] before = main.MdiChildren;
            try
            {
                Call(main, "OpenSetStartUpForms");
            }
            finally
            {
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new SqlParameter("@s", saved == "" ? (object)DBNull.Value : saved));
            }
            Application.DoEvents();
            var form = main.MdiChildren.Except(before).OfType<PurchaseOrder>().SingleOrDefault();
            Assert.True(form != null, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
            return form;
        }

        // The creditor chosen in Tilføj's search; the prompt of Bogfør is accepted as its user accepts it.
        internal static void Answer(string creditor = "PP-K1") =>
            MainFormHost.OnDialog = f => (f is GlobalFormLib.SelectSearchFromGridForm_3 pick && Pick(StartToolsTests.AfterFilterPass(pick).gridValgFrom, "KreditorNr", creditor)
                || f is Landaro.Functions.BookPurchaseOrderPrompt prompt && (prompt.tbEksterntBilagsNr.Value = "LF-4711") != null) && (f.DialogResult = DialogResult.OK) == DialogResult.OK;

        internal static void AddOrder(PurchaseOrder form, string creditor = "PP-K1")
        {
            Answer(creditor);
            Tool(form, "add");
        }

        // "Købsordre": orders made directly as a request, a delivery note and an invoice by their keys on the screen's
        // ribbon, each but the last closed with Udlæs: each is stored for the creditor chosen in its search, in its status.
        [Fact]
        public void Purchase_order_is_made_directly_as_a_request_a_delivery_note_and_an_invoice()
        {
            using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
            {
                Answer();
                InventoryJobsTests.Press(form, "addrequest");
                InventoryJobsTests.Press(form, "udlæs");
                InventoryJobsTests.Press(form, "adddeliverynote");
                InventoryJobsTests.Press(form, "udlæs");
                InventoryJobsTests.Press(form, "addinvoice");
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            Assert.Equal("1 Forespørgsel|3 Følgeseddel|6 Faktureret", Rows("SELECT OrdreStatus_id, OrdreStatus FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1' ORDER BY id", " "));
        }

        // "Købsordre": Tilføj for a creditor with a popup note shows the note in a window that stays (the screen's alert
        // does not close by itself); a click on its close button closes it, and Ordreflow's Følgeseddel receives the order.
        [Fact]
        public void Purchase_order_creditors_popup_note_closes_by_its_close_button_and_the_order_is_received()
        {
            Exec("UPDATE Kreditor SET PopupNotat = 'Ring før levering' WHERE KreditorNr = 'PP-K1'");
            using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
            {
                AddOrder(form);
                var note = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<Label>().Any(l => l.Text == "Kreditor BEMÆRK!") && f.Visible);
                SalesOrderJobTests.ClickAt(note.Controls.OfType<Label>().SelectMany(l => l.Controls.OfType<Button>()).Single(), 10, 10);
                Assert.False(!note.IsDisposed && note.Visible);
                InventoryJobsTests.Press(form, "purchdeliverynote");
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            Assert.Equal("3 Følgeseddel", Rows("SELECT OrdreStatus_id, OrdreStatus FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1'", " "));
        }

        // The key pressed on the screen's ribbon, its dialogs answered as its user answers them: a print prompt on Skærm (or
        // `output`) and the invoice prompt accepted, the order of number `pick` chosen in the search; a window that only
        // shows (the documents, the entries) is read by `seen` and closed. Returns the report that the key showed in its preview window:
        // its layout and the item numbers of its lines.
        private static string Press(PurchaseOrder form, string key, string pick = null, Action<Form> seen = null, RepOutputType output = RepOutputType.Screen)
        {
            Form[] before = MainFormHost.Main.MdiChildren;
            MainFormHost.OnDialog = f =>
            {
                if (f is Landaro.Functions.PromptPrint_lang print) SalesOrderJobTests.Press(print.cbPrintTypeOutput, Keys.Up);
                if (f is Landaro.Functions.PromptPrint prompt) prompt.cbPrintTypeOutput.SelectedIndex = (int)output;
                if (f is GlobalFormLib.SelectSearchFromGridForm_3 search && !Pick(StartToolsTests.AfterFilterPass(search).gridValgFrom, "BilagsNr", pick)) return false;
                if (f is DocumentsPopup || f is Landaro.Functions.ShowPosterFormKladde) { seen(f); return false; }
                return (f is Landaro.Functions.PromptPrint_lang || f is Landaro.Functions.PromptPrint || f is FakPrompt || f is GlobalFormLib.SelectSearchFromGridForm_3)
                    && (f.DialogResult = DialogResult.OK) == DialogResult.OK;
            };
            try { InventoryJobsTests.Press(form, key); }
            finally { MainFormHost.OnDialog = null; }
            var preview = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.PreviewReport>().SingleOrDefault();
            if (preview == null) return "";
            using (preview)
                return System.IO.Path.GetFileName(preview.previewControl.Report.FileName) + ":" + string.Join("|",
                    ((System.Data.DataTable)preview.previewControl.Report.GetDataSource("Fakturalinjer").Data).Rows.Cast<System.Data.DataRow>().Select(r => r["VareNr"]));
        }

        // "Købsordre": an order of one line (3 x PP-1); each entry of its Ordreflow shows the document it names with the
        // order's line, Faktura its invoice draft, which Udskriv kladde shows again; both show it with Vis udskrift too.
        // With a second order made, Søg finds the first in the list, and Dokumenter (licensed) opens the first's documents.
        [Fact]
        public void Purchase_order_flow_entries_and_keys_print_search_and_open_its_documents()
        {
            using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
            {
                AddOrder(form);
                Type(form, "VareNr", "PP-1");
                Type(form, "Antal", 3m);
                Key(form, Keys.Down);
                Tool(form, "refresh");
                Assert.Equal("PurchRequest_dk.frx:PP-1", Press(form, "purchrequest"));
                Assert.Equal("PurchRequisition_dk.frx:PP-1", Press(form, "purchrequisition"));
                Assert.Equal("PurchDeliverynote_dk.frx:PP-1", Press(form, "purchdeliverynote"));
                Assert.Equal("KreditorFakKre_dk.frx:PP-1", Press(form, "purchreadyinvoice"));
                Assert.Equal("KreditorFakKre_dk.frx:PP-1", Press(form, "print draft"));
                Assert.Equal("KreditorFakKre_dk.frx:PP-1|KreditorFakKre_dk.frx:PP-1",
                    Press(form, "purchreadyinvoice", output: RepOutputType.Preview) + "|" + Press(form, "print draft", output: RepOutputType.Preview));

                var orders = Field<UltraGrid>(form, "GridOrders");
                string first = Convert.ToString(orders.ActiveRow.Cells["BilagsNr"].Value);
                Press(form, "udlæs");
                AddOrder(form);
                Press(form, "udlæs");
                Assert.NotEqual(first, Convert.ToString(orders.ActiveRow.Cells["BilagsNr"].Value));
                Press(form, "search", first);
                Assert.Equal(first, Convert.ToString(orders.ActiveRow.Cells["BilagsNr"].Value));
                // Documents, as a licence that holds them leaves the program.
                string documents = null;
                LicenseUtils.Documents = true;
                try { Press(form, "documents", seen: f => documents = ((DocumentsPopup)f).lNavnDocumentFrom.Text); }
                finally { LicenseUtils.Documents = false; }
                Assert.Equal("Dokumenter: Ordre nr. " + first + "  - Kreditor: (PP-K1) Bogfør Leverandør", documents);
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
        }

        // A file attached to the shown order through its Dokumenter window, as a licence that holds documents leaves the program.
        private static void Attach(PurchaseOrder form)
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Leverandørfaktura.txt");
            System.IO.File.WriteAllText(file, "LF-4711");
            var answers = MainFormHost.OnDialog;
            MainFormHost.Dialogs.Clear();
            LicenseUtils.Documents = true;
            try { Press(form, "documents", seen: f => ((DocumentsPopup)f).AddDocument(file)); }
            finally { LicenseUtils.Documents = false; MainFormHost.OnDialog = answers; }
            MainFormHost.Dialogs.RemoveAll(d => d.StartsWith("Dokumenter:"));
        }

        // "Købsordre": two item lines (3 and 2 x PP-1 at 40) typed into the grid, each left with Down, the second after
        // the first is stored; Opdater reloads the order (the empty line that Down left is dropped); the supplier's total
        // typed into the check total; received (Følgeseddel), invoiced (Faktura), then Bogfør (the cursor left in Bundrabat %)
        // with the supplier's invoice number, posted by the main form's queue as the program is set by default, and Luk
        // closes the screen without a fault: the posted invoice holds the two
        // lines, each with its price and total, and no empty one, the creditor owes 250 (200 + 25% VAT), the ledger
        // takes the purchase, the VAT and the collective account, and the item's stock movements of 3 and 2 are posted;
        // the invoice takes the next number of its series. In the archive the posted invoice prints and shows its entry. A file
        // attached to the order, and to the posted invoice, is counted on Dokumenter at each load without a message.
        [Fact]
        public void Purchase_order_typed_received_invoiced_and_posted_through_its_screen()
        {
            var main = MainFormHost.Main;
            using (var form = OpenAtStartUp())
            {
                AddOrder(form);
                Type(form, "VareNr", "PP-1");
                Type(form, "Antal", 3m);
                Key(form, Keys.Down);
                Type(form, "VareNr", "PP-1");
                Type(form, "Antal", 2m);
                Key(form, Keys.Down);
                Tool(form, "refresh");
                // A file attached through Dokumenter (licensed): Opdater and Bogfør load the order without a message
                // and the key's badge counts it.
                Attach(form);
                Tool(form, "refresh");
                Assert.Empty(MainFormHost.Dialogs);
                Assert.Equal("1", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["documents"].SharedProps.NotificationBadgeText);
                var check = Field<Control>(form, "tbx_total_check_value");
                check.GetType().GetProperty("Value").SetValue(check, 250m);
                foreach (Binding b in check.DataBindings) b.WriteValue();
                Tool(form, "purchdeliverynote");
                Tool(form, "purchreadyinvoice");
                MainFormHost.Dialogs.Clear();
                Field<Control>(form, "tbBundRabatPct").Focus();
                Tool(form, "book");
                Assert.Single(GlobalVar.PurchaseOrderToBook);
                Assert.Empty(MainFormHost.Dialogs);
                int number = InvoiceSeries();

                // The main form's task loop posts the queue, on a thread of its own as the loop runs it.
                var loop = new System.Threading.Thread(() => Call(main, "RunQueues"));
                loop.Start();
                for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
                Tool(form, "exitform");
                Application.DoEvents();

                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                Assert.True(form.IsDisposed);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1'")));
                Assert.Equal("1:PP-1:3:120|1:PP-1:2:80", Rows("SELECT l.LinieType, l.VareNr, l.Antal, l.Ialt FROM PurchLine l JOIN PurchTable h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PP-K1' ORDER BY l.id", ":"));
                // The invoice took the number its series held, and the series moved on.
                Assert.Equal(number, Convert.ToInt32(Exec("SELECT BilagsNr FROM PurchTable WHERE FakKundeNr = 'PP-K1'")));
                Assert.Equal(number + 1, InvoiceSeries());
                Assert.Equal("-250:LF-4711", Rows("SELECT BelobRV, KreBilagsNr FROM Krepost WHERE KontoNr = 'PP-K1'", ":"));
                Assert.Equal("1310:200|14200:50|6800:-250", Rows("SELECT KontoNr, SUM(BelobRV) FROM Finansposter WHERE " + OwnEntries + " GROUP BY KontoNr ORDER BY KontoNr", ":"));
                Assert.Equal("3:" + (int)Inven_trans_line_status.Financial + "|2:" + (int)Inven_trans_line_status.Financial, Rows("SELECT quantity, line_status FROM InvenTransactions WHERE item_number = 'PP-1'", ":"));
            }

            // "Bogførte købsordre": the posted invoice picked, a file attached to it, Opdater and picked again: its badge counts the
            // file without a message; Udskriv shows it with its two lines (also with Vis udskrift), and Vis poster the creditor's entry of it.
            using (var archive = MainFormHost.Open<PurchaseOrder>("Purchase", "Bogførte købsordre", "", 1))
            {
                var posted = Field<UltraGrid>(archive, "GridOrders");
                Assert.True(Pick(posted, "FakKundeNr", "PP-K1"));
                Attach(archive);
                Tool(archive, "refresh");
                Assert.True(Pick(posted, "FakKundeNr", "PP-K1"));
                Application.DoEvents();
                Assert.Empty(MainFormHost.Dialogs);
                Assert.Equal("1", Field<UltraToolbarsManager>(archive, "ultraToolbarsManager1").Tools["documents"].SharedProps.NotificationBadgeText);
                Assert.Equal("KreditorFakKre_dk.frx:PP-1|PP-1", Press(archive, "print"));
                Assert.Equal("KreditorFakKre_dk.frx:PP-1|PP-1", Press(archive, "print", output: RepOutputType.Preview));
                string entries = null;
                Press(archive, "showposter", seen: f => entries = string.Join("|", ((System.Data.DataTable)((Landaro.Functions.ShowPosterFormKladde)f).gridPoster.DataSource).Rows
                    .Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["BelobRV"]).ToString("0.##") + ":" + r["KreBilagsNr"])));
                Assert.Equal("-250:LF-4711", entries);
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
        }

        // A creditor saved through its card on the seed's creditor group and purchase VAT code takes an order of one
        // line (3 x PP-1 at 40), received, invoiced and posted: the creditor owes 150 and the ledger takes the
        // purchase, the VAT and the group's collective account.
        [Fact]
        public void Purchase_order_of_a_creditor_saved_through_its_card_is_posted()
        {
            var main = MainFormHost.Main;
            Exec("DELETE FROM Kreditor WHERE KreditorNr = 'PP-K1'");
            using (var card = KreditorJobsTests.OpenAtStartUp<Kreditorkartotek>(s => s.StartupCreditor = true))
                KreditorJobsTests.AddCreditor(card, "PP-K1", 1);
            using (var form = OpenAtStartUp())
            {
                AddOrder(form);
                // The line typed with Tab.
                Type(form, "VareNr", "PP-1", Keys.Tab);
                Type(form, "Antal", 3m, Keys.Tab);
                Key(form, Keys.Down);
                Tool(form, "refresh");
                var check = Field<Control>(form, "tbx_total_check_value");
                check.GetType().GetProperty("Value").SetValue(check, 150m);
                foreach (Binding b in check.DataBindings) b.WriteValue();
                Tool(form, "purchdeliverynote");
                Tool(form, "purchreadyinvoice");
                Tool(form, "book");
                Assert.Single(GlobalVar.PurchaseOrderToBook);
                var loop = new System.Threading.Thread(() => Call(main, "RunQueues"));
                loop.Start();
                for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            Assert.Equal("-150:LF-4711", Rows("SELECT BelobRV, KreBilagsNr FROM Krepost WHERE KontoNr = 'PP-K1'", ":"));
            Assert.Equal("1310:120|14200:30|6800:-150", Rows("SELECT KontoNr, SUM(BelobRV) FROM Finansposter WHERE " + OwnEntries + " GROUP BY KontoNr ORDER BY KontoNr", ":"));
        }

        // "Købsordre" with two orders of one line (1 x PP-1), the newer shown (the list's first row): Opdater pressed twice
        // keeps it shown, and Bogfør queues that order.
        [Fact]
        public void Purchase_order_shown_stays_through_two_refreshes_and_is_the_one_booked()
        {
            using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
            {
                var orders = Field<UltraGrid>(form, "GridOrders");
                for (int i = 0; i < 2; i++)
                {
                    AddOrder(form);
                    Type(form, "VareNr", "PP-1");
                    Type(form, "Antal", 1m);
                    Key(form, Keys.Down);
                }
                string shown = Convert.ToString(orders.ActiveRow.Cells["id"].Value);
                Tool(form, "refresh");
                Tool(form, "refresh");
                Assert.Equal(shown, Convert.ToString(orders.ActiveRow.Cells["id"].Value));
                var check = Field<Control>(form, "tbx_total_check_value");
                check.GetType().GetProperty("Value").SetValue(check, 50m);
                foreach (Binding b in check.DataBindings) b.WriteValue();
                Tool(form, "purchdeliverynote");
                Tool(form, "purchreadyinvoice");
                Tool(form, "book");
                Assert.Equal(shown, Convert.ToString(Assert.Single(GlobalVar.PurchaseOrderToBook).Id));
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
        }

        // "Købsordre": an order of two lines (3 and 2 x PP-1) stored and shown again by Opdater, the cursor on its first line;
        // a click on Nummer of the lines' add row, PP-1 typed there with Return and the line gone through with Tab: the order
        // holds three lines, the first two as they were, and received, invoiced and Bogfør book all three.
        [Fact]
        public void Purchase_order_line_added_by_a_click_on_the_add_row_keeps_the_other_lines_and_is_booked()
        {
            var main = MainFormHost.Main;
            using (var form = OpenAtStartUp())
            {
                AddOrder(form);
                foreach (var quantity in new[] { 3m, 2m })
                {
                    Type(form, "VareNr", "PP-1");
                    Type(form, "Antal", quantity);
                    Key(form, Keys.Down);
                }
                Tool(form, "refresh");
                var grid = Field<UltraGrid>(form, "GridLines");
                SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, "VareNr");
                SalesOrderJobTests.TypeCell(grid, "VareNr", "PP-1", Keys.Enter, true);
                for (int i = 0; i < 10 && grid.ActiveRow?.Index == 2; i++) Key(form, Keys.Tab);
                Tool(form, "refresh");
                var check = Field<Control>(form, "tbx_total_check_value");
                check.GetType().GetProperty("Value").SetValue(check, 300m);
                foreach (Binding b in check.DataBindings) b.WriteValue();
                Tool(form, "purchdeliverynote");
                Tool(form, "purchreadyinvoice");
                Tool(form, "book");
                var loop = new System.Threading.Thread(() => Call(main, "RunQueues"));
                loop.Start();
                for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            Assert.Equal("PP-1:3:120|PP-1:2:80|PP-1:1:40", Rows("SELECT l.VareNr, l.Antal, l.Ialt FROM PurchLine l JOIN PurchTable h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PP-K1' ORDER BY l.LinieNr", ":"));
        }

        // "Købsordre": two lines of a stock item typed (3 x PP-1 ended with Return, 2 x PP-1 with Tab, each through its last
        // cell, so the next blank line opens), then at once Ordreflow's Følgeseddel: the order is received without a fault and
        // its wait window closes, the blank line is not stored, the lines' stock moves to the delivery status; Faktura and
        // Bogfør book the two lines.
        [Fact]
        public void Purchase_order_flow_right_after_typing_its_lines_stores_no_blank_line_and_is_booked()
        {
            var main = MainFormHost.Main;
            Exec("UPDATE Vare SET Lagerkode = " + (int)Lagerkoder.LagerVarer + " WHERE VareNr = 'PP-1'");
            using (var form = OpenAtStartUp())
            {
                AddOrderTypedUpToItsBlankLine(form);
                var waiting = Application.OpenForms.OfType<Utilities.Loader.WaitFormSmall>().ToList();
                Tool(form, "purchdeliverynote");
                Assert.DoesNotContain(Application.OpenForms.OfType<Utilities.Loader.WaitFormSmall>().Except(waiting), f => f.Visible);
                Assert.Equal("3 Følgeseddel", Rows("SELECT OrdreStatus_id, OrdreStatus FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1'", " "));
                Assert.Equal("PP-1:3|PP-1:2", Rows("SELECT l.VareNr, l.Antal FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PP-K1' ORDER BY l.LinieNr", ":"));
                Assert.Equal("3:" + (int)Inven_trans_line_status.OrderDelevery + "|2:" + (int)Inven_trans_line_status.OrderDelevery, Rows("SELECT quantity, line_status FROM InvenTransactions WHERE item_number = 'PP-1' ORDER BY quantity DESC", ":"));
                // Opdater shows the order's totals, which the supplier's total typed into the check total matches.
                Tool(form, "refresh");
                var check = Field<Control>(form, "tbx_total_check_value");
                check.GetType().GetProperty("Value").SetValue(check, 250m);
                foreach (Binding b in check.DataBindings) b.WriteValue();
                Tool(form, "purchreadyinvoice");
                Tool(form, "book");
                var loop = new System.Threading.Thread(() => Call(main, "RunQueues"));
                loop.Start();
                for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            Assert.Equal("PP-1:3:120|PP-1:2:80", Rows("SELECT l.VareNr, l.Antal, l.Ialt FROM PurchLine l JOIN PurchTable h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PP-K1' ORDER BY l.LinieNr", ":"));
            Assert.Equal("1310:200|14200:50|6800:-250", Rows("SELECT KontoNr, SUM(BelobRV) FROM Finansposter WHERE " + OwnEntries + " GROUP BY KontoNr ORDER BY KontoNr", ":"));
        }

        // A new order's two item lines typed, one ended with Enter and one with Tab, so the next blank line is open.
        private static void AddOrderTypedUpToItsBlankLine(PurchaseOrder form)
        {
            AddOrder(form);
            var grid = Field<UltraGrid>(form, "GridLines");
            foreach (var line in new[] { (3m, Keys.Enter), (2m, Keys.Tab) })
            {
                int row = grid.ActiveRow.Index;
                Type(form, "VareNr", "PP-1", line.Item2);
                Type(form, "Antal", line.Item1, line.Item2);
                for (int i = 0; i < 15 && grid.ActiveRow?.Index == row; i++) Key(form, line.Item2);
            }
        }

        // Købsordre's Ordreflow -> Forespørgsel and -> Rekvisition, each pressed right after an order's lines are typed:
        // the order takes the step's status with its two lines and not the blank typing line, and no wait window stays.
        [Fact]
        public void Request_and_requisition_right_after_typing_store_no_blank_line()
        {
            Exec("UPDATE Vare SET Lagerkode = " + (int)Lagerkoder.LagerVarer + " WHERE VareNr = 'PP-1'");
            using (var form = OpenAtStartUp())
                foreach (var step in new[] { ("purchrequest", "1 Forespørgsel"), ("purchrequisition", "2 Rekvisition") })
                {
                    AddOrderTypedUpToItsBlankLine(form);
                    var waiting = Application.OpenForms.OfType<Utilities.Loader.WaitFormSmall>().ToList();
                    Tool(form, step.Item1);
                    Assert.DoesNotContain(Application.OpenForms.OfType<Utilities.Loader.WaitFormSmall>().Except(waiting), f => f.Visible);
                    const string order = "(SELECT MAX(id) FROM PurchTable_TMP WHERE FakKundeNr = 'PP-K1')";
                    Assert.Equal(step.Item2, Rows("SELECT OrdreStatus_id, OrdreStatus FROM PurchTable_TMP WHERE id = " + order, " "));
                    Assert.Equal("PP-1:3|PP-1:2", Rows("SELECT VareNr, Antal FROM PurchLine_TMP WHERE Hvd_id = " + order + " ORDER BY LinieNr", ":"));
                }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
        }

        // The invoice number as the purchase posting draws it (BookPurchaseOrder.BookOnId): inside the tracked
        // transaction, so a posting that is rolled back gives its number back to the series; a series the company
        // lacks gives no number (0), which the posting reports instead of posting.
        [Fact]
        public void Invoice_number_of_a_rolled_back_posting_goes_back_to_its_series_and_a_missing_series_gives_none()
        {
            int number = InvoiceSeries();
            Landaro.Functions.DBTransactionTracking.StartTracking();
            try
            {
                Assert.Equal(number, Landaro.DAL.db_no_serie_func.NummerSerie_Next_No_TA(1, "Faktura", "Køb"));
                Assert.Equal(0, Landaro.DAL.db_no_serie_func.NummerSerie_Next_No_TA(1, "Ingen serie", "Køb"));
            }
            finally
            {
                Landaro.Functions.DBTransactionTracking.RollBackTracking();
            }
            Assert.Equal(number, InvoiceSeries());
        }

        // A sales invoice posted by the main form's queue for a customer who pays by FI card 71 (BookSalesOrder.BookOnId,
        // OIO on): the posting gives the invoice its FIK payment id (the customer and invoice numbers with a check digit)
        // and sends the OIOUBL invoice (NES5Invoice on DataInvoice) through the connector that oioubl.config beside the
        // program names, as <invoice number>_<ticks of its date>.xml: its number, the FI card's payment means and id.
        [Fact]
        public void Posted_sales_invoice_of_an_fi_card_71_customer_goes_out_as_an_oioubl_invoice_with_its_payment_id()
        {
            var main = MainFormHost.Main;
            // The outbound folder that the shipped oioubl.config names, beside the program (the start makes it).
            string outbound = System.IO.Path.GetFullPath(Landaro.Functions.oio_config.GetSectionOIOConfig("diskfileconnector", "outbound"));
            const string Clean = "DELETE FROM DocInvoice WHERE invoice_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = '990771'); DELETE FROM FAKLIN WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = '990771'); DELETE FROM FAKHVD WHERE FakKundeNr = '990771';"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = '990771'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = '990771';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND Tekst LIKE '%D:990771 %'; DELETE FROM Debpost WHERE KontoNr = '990771'; DELETE FROM InvenTransactions WHERE item_number = 'PP-1';"
                + " DELETE FROM Debitor WHERE DebitorNr = '990771'; DELETE FROM DebIndbetal WHERE Navn = 'PP FI 71'; DELETE FROM IndbetalArtDef WHERE ArtEnumId = 990071; DELETE FROM OIOUBL WHERE Company = 1";
            try
            {
                System.IO.Directory.CreateDirectory(outbound);
                // The company's OIOUBL set-up and an EAN customer's head, as the posting checks them before it sends.
                Exec(Clean + "; INSERT INTO OIOUBL (Company, Protocol, EndPointID, MomsNr, Firmanavn, Gade, PostNr, ByNavn, FIKKreditorID) VALUES (1, 'OIOUBL', '5790000000002', 'DK11223344', 'Demo ApS', 'Vej 1', '8000', 'Aarhus', '87654321');"
                    + " INSERT INTO IndbetalArtDef (Company, ArtEnumId, ArtEnumDesc) VALUES (1, 990071, '+71');"
                    + " INSERT INTO DebIndbetal (Company, Navn, AntalDebKonto, AntalFaktura, AntalMax, OcrArtId, OcrLinje, CreditorNoOCR) VALUES (1, 'PP FI 71', 6, 8, 14, 990071, 1, '87654321');"
                    + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, IndBetalingsId) SELECT 1, '990771', 'OIO Kunde', 1, 'DKK', 1, Id FROM DebIndbetal WHERE Navn = 'PP FI 71'");
                DateTime day = DateTime.Today;
                int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, BilagsDato, ForfaldsDato, LeveringsDato, MomsKode, FakKundeNr, FakKundeNavn, FakKundeGruppe, Valuta, Kurs,"
                    + " Subtotal, BundRabatPct, Fragt, Momspligtigt, MomsPct, Moms, Ialt, SubtotalRV, tax_code, VægtIalt, KontantRabat, ReportFile_Id, OrdreStatus_id, hvd_id, hvd_id_tmp, MomspligtigtRV, MomsRV, IaltRV,"
                    + " invoice_type, excise_tax_hvd, excise_tax_hvd_RV, is_not_detail_invoice, not_detail_line_amount, no_excise_tax, delivery_id, Locked, LockedBy, m_by, BetalBetNr, OIO_invoice,"
                    + " EANNr, EANKontakt, FinansKontoNo, KundeReference, FakKundeAdr1, FakKundePostNr, FakKundeBy, FakKundeLand, BetalBetTxt)"
                    + " VALUES (1, 4, 9907, @d, @d, @d, 1, '990771', 'OIO Kunde', 1, 'DKK', 100, 200, 0, 0, 200, 25, 50, 250, 200, 1, 0, 0, 0, 0, 0, 0, 200, 50, 250, 0, 0, 0, 0, 0, 0, 0, 1, '0', 1, 1, 1,"
                    + " '5790000000001', 'Indkøb', '4711', 'Ref 1', 'Gade 1', '8000', 'Aarhus', 'DK', 'Netto 8 dage');"
                    + " SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@d", day)));
                Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris, VareSalgsFinansNr,"
                    + " VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from,"
                    + " NetWeight, GrossWeight, AfgiftPrEnhed, AfgiftPrEnhedRV, VægtPrEnhed)"
                    + " VALUES (1, 4, 9907, 1, 1, 'PP-1', 'Bogførvare', 2, 'stk', 0, 100, 200, 1, 1, 40, '1310', '5510', '5500', @d, 25, 50, 2, 2, 0, 0, @id, 100, 200, 50, 1, 0, 0, '', 0, 0, 0, 0, 0)",
                    new SqlParameter("@d", day), new SqlParameter("@id", id));
                GlobalVar.SalesOrderToBook.Add(new AutoBookEntities.BookSalesOrderList { Id = id, NumberSerieName = "Faktura", ReportLanguage = "dk", Printer = "", AllowOioOrEmail = true });

                var loop = new System.Threading.Thread(() => Call(main, "RunQueues"));
                loop.Start();
                for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();

                int number = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = '990771'"));
                string fik = Convert.ToString(Exec("SELECT FIK_ID FROM FAKHVD WHERE FakKundeNr = '990771'"));
                Assert.Matches("^\\+71< *990771" + number.ToString("D8") + "[0-9]\\+87654321<$", fik);
                string file = System.IO.Path.Combine(outbound, number + "_" + day.Ticks + ".xml");
                Assert.True(System.IO.File.Exists(file), string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
                var xml = new System.Xml.XmlDocument();
                xml.Load(file);
                var ns = new System.Xml.XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("i", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                string Value(string path) => xml.SelectSingleNode(path, ns)?.InnerText;
                Assert.Equal(number.ToString(), Value("/i:Invoice/cbc:ID"));
                Assert.Equal("93:71:" + fik.Substring(4).Split('+')[0].Trim() + ":87654321", Value("/i:Invoice/cac:PaymentMeans/cbc:PaymentMeansCode") + ":" + Value("/i:Invoice/cac:PaymentMeans/cbc:PaymentID")
                    + ":" + Value("/i:Invoice/cac:PaymentMeans/cbc:InstructionID") + ":" + Value("/i:Invoice/cac:PaymentMeans/cac:CreditAccount/cbc:AccountID"));
                Assert.Equal("250.00", Value("/i:Invoice/cac:LegalMonetaryTotal/cbc:PayableAmount"));
            }
            finally
            {
                GlobalVar.SalesOrderToBook.Clear();
                Exec(Clean);
                foreach (string sent in System.IO.Directory.GetFiles(outbound)) System.IO.File.Delete(sent);
            }
        }
    }
}
