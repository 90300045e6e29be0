using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Bank;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finans -> Kreditor betalinger (005 CreditorPayments) from posted purchase invoices to their settlement: the open
    // items paid into a bank file and a payment journal, which Kassekladder books once and which settles what it pays.
    [Collection("Database")]
    public class CreditorPaymentSettlementTests : IDisposable
    {
        private const string Journals = "(SELECT id FROM KasseKladder WHERE Kladdenavn LIKE 'Kreditor betalinger%')";

        private const string Cleanup =
            "DELETE FROM UdlignKladde WHERE KontoNr LIKE 'CP-K%'; DELETE FROM Udligninger WHERE KontoNr LIKE 'CP-K%';"
            + " DELETE FROM KasseKladde WHERE KladdeId IN " + Journals + "; DELETE FROM KasseKladder WHERE Kladdenavn LIKE 'Kreditor betalinger%';"
            + " DELETE FROM Finansposter WHERE BilagsNr IN (SELECT BilagsNr FROM Krepost WHERE KontoNr LIKE 'CP-K%');"
            + " DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr LIKE 'CP-K%'); DELETE FROM PurchTable_TMP WHERE FakKundeNr LIKE 'CP-K%';"
            + " DELETE FROM PurchLine WHERE Hvd_id IN (SELECT id FROM PurchTable WHERE FakKundeNr LIKE 'CP-K%'); DELETE FROM PurchTable WHERE FakKundeNr LIKE 'CP-K%';"
            + " DELETE FROM Krepost WHERE KontoNr LIKE 'CP-K%'; DELETE FROM InvenTransactions WHERE item_number = 'CP-1'; DELETE FROM InvenSum WHERE item_number = 'CP-1';"
            + " DELETE FROM Kreditor WHERE KreditorNr LIKE 'CP-K%'; DELETE FROM Vare WHERE VareNr = 'CP-1';"
            + " DELETE FROM KONTBUY WHERE Company = 1";

        private readonly string _dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kreditorbetalinger") + "/";
        private readonly string[] _made;

        public CreditorPaymentSettlementTests()
        {
            var main = MainFormHost.Main;
            Exec(Cleanup);
            // The user's own item, bought at 50.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Lagerkode, is_active) VALUES (1, 'CP-1', 0, 'Papir', 50, 100, 50, 2, 1)");
            // The company's name, as the company choice sets it (the bank file's reference of a creditor without our number).
            GlobalVar.ActiveCompanyName = Convert.ToString(Exec("SELECT NAME FROM Companies WHERE id = 1"));
            GlobalVar.FixedAccounts = null;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.finance_period_class.finance_period_data>();
            GlobalVar.VatCodeList = null;
            GlobalVar.tax_code_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.tax_code_class.tax_code_data>();
            GlobalVar.FinancialAccountList = null;
            ProductTools.GetStaticProductsList(true);
            if (System.IO.Directory.Exists(_dir)) System.IO.Directory.Delete(_dir, true);
            System.IO.Directory.CreateDirectory(_dir);
            _made = FinanceMenuJobsTests.Beside("Reports/CodepageLayout.xml", "Reports/CodePage.xml", "Landaro_Bank.INI");
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            GlobalVar.PurchaseOrderToBook.Clear();
            Exec(Cleanup);
            GlobalVar.FinancialAccountList = null;
            LoadTaxCodes();
            GlobalVar.finance_period_list = null;
            System.IO.Directory.Delete(_dir, true);
            FinanceMenuJobsTests.Remove(_made);
        }

        private static string Rows(string sql) => PurchasePostingJobTests.Rows(sql, ":");

        // "Kreditorer": Tilføj, then Ret with its number as its name (Kreditor betalinger lists creditors by name), the bank
        // details typed on the card and the creditor taken into all payment proposals, Gem.
        private static void AddCreditor(Kreditorkartotek card, string no, string reg, string account)
        {
            KreditorJobsTests.AddCreditor(card, no, 1);
            var grid = KreditorJobsTests.Field<UltraGrid>(card, "gridKreditor");
            grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == no);
            KreditorJobsTests.Tool(card, "edit");
            KreditorJobsTests.Type(card, "eNavn", no);
            KreditorJobsTests.Type(card, "tbBankRegNr", reg);
            KreditorJobsTests.Type(card, "tbBankkonto", account);
            KreditorJobsTests.Type(card, "cbBankThisCreditor", 1);
            KreditorJobsTests.Tool(card, "save");
            Application.DoEvents();
        }

        // "Købsordre" for the creditor: one line of CP-1 typed into the grid, received, invoiced and put to Bogfør.
        private static void OrderAndBook(string creditor, decimal quantity)
        {
            using (var form = PurchasePostingJobTests.OpenAtStartUp())
            {
                PurchasePostingJobTests.AddOrder(form, creditor);
                PurchasePostingJobTests.Type(form, "VareNr", "CP-1");
                PurchasePostingJobTests.Type(form, "Antal", quantity);
                PurchasePostingJobTests.Key(form, Keys.Down);
                PurchasePostingJobTests.Tool(form, "refresh");
                var check = PurchasePostingJobTests.Field<Control>(form, "tbx_total_check_value");
                check.GetType().GetProperty("Value").SetValue(check, quantity * 62.5m);
                foreach (Binding b in check.DataBindings) b.WriteValue();
                PurchasePostingJobTests.Tool(form, "purchdeliverynote");
                PurchasePostingJobTests.Tool(form, "purchreadyinvoice");
                PurchasePostingJobTests.Tool(form, "book");
            }
        }

        // Settings "Købskontering": the purchase account rule of the seed's creditor group, on the seed's accounts. The
        // creditors (number, reg. no., account) saved through Kreditorer, and the purchase invoice of each order (creditor,
        // quantity) posted by the main form's task loop.
        private static void Bought(string[][] creditors, params (string creditor, decimal quantity)[] orders)
        {
            using (var rule = MainFormHost.Open<Købskontering>("Settings", "Købskontering", "", 1))
            {
                FinanceScreensTests.Tool(rule, "add");
                FinanceScreensTests.Field<UltraComboEditor>(rule, "eFraKreditorGruppe").Text = "Leverandører";
                FinanceScreensTests.Field<UltraComboEditor>(rule, "eTilKreditorGruppe").Text = "Leverandører";
                FinanceScreensTests.Field<UltraCombo>(rule, "eVareSalgsKonto").Text = "1320";
                FinanceScreensTests.Field<UltraCombo>(rule, "eVareForbrugsKonto").Text = "1320";
                FinanceScreensTests.Field<UltraCombo>(rule, "eLagerNavn").Text = "Varelager";
                FinanceScreensTests.Tool(rule, "save");
            }
            using (var card = KreditorJobsTests.OpenAtStartUp<Kreditorkartotek>(s => s.StartupCreditor = true))
                foreach (string[] creditor in creditors) AddCreditor(card, creditor[0], creditor[1], creditor[2]);
            Landaro.Functions.InMemoryLists.Suppliers(true);
            foreach (var order in orders) OrderAndBook(order.creditor, order.quantity);
            Assert.True(GlobalVar.PurchaseOrderToBook.Count == orders.Length, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
            var loop = new System.Threading.Thread(() => KreditorJobsTests.Call(MainFormHost.Main, "RunQueues"));
            loop.Start();
            for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
        }

        private static CreditorPayments OpenPayments() => MainFormHost.Open<CreditorPayments>("Finance", "Kreditor betalinger", "", 0);

        private static UltraGridRow[] Lines(CreditorPayments form, string creditor)
        {
            var creditors = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridDebitor");
            creditors.ActiveRow = creditors.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == creditor);
            Application.DoEvents();
            return FinanceMenuJobsTests.Field<UltraGrid>(form, "gridPoster").Rows.Cast<UltraGridRow>().ToArray();
        }

        // Two creditors with their bank details and a third without, saved through Kreditorer, and a purchase invoice of
        // each posted by the main form's task loop (187,50, 125,00 and 62,50 owed). Kreditor betalinger: the settings
        // saved at one opening are read at the next; each creditor's open item is double-clicked and its payment
        // confirmed; the one without a bank account is refused by the screen's check; "Dan bankfil" writes the bank
        // file of the two and the journal "Kreditor betalinger" on 5820. Kassekladder books that journal: the payments
        // go to the creditors, both invoices are closed with their settled amounts, the settlements are written, the
        // journal and its settlement lines are gone, so a second Bogfør finds nothing; Kreditor betalinger lists only
        // the creditor who was not paid.
        [Fact]
        public void Creditor_payment_journal_booked_once_settles_the_paid_invoices()
        {
            Bought(new[] { new[] { "CP-K1", "1234", "0001234567" }, new[] { "CP-K2", "5678", "0007654321" }, new[] { "CP-K3", "", "" } }, ("CP-K1", 3m), ("CP-K2", 2m), ("CP-K3", 1m));
            Assert.Equal("CP-K1:-187,5:False|CP-K2:-125:False|CP-K3:-62,5:False", Rows("SELECT KontoNr, BelobRV, Closed FROM Krepost WHERE KontoNr LIKE 'CP-K%' ORDER BY KontoNr"));

            var form = OpenPayments();
            FinanceMenuJobsTests.Field<UltraTextEditor>(form, "tbOutPutDir").Text = _dir;
            FinanceMenuJobsTests.Field<UltraComboEditor>(form, "cbPrisFilTegnAdskiller").SelectedIndex = 1;
            FinanceMenuJobsTests.Field<UltraComboEditor>(form, "cbPrisFilDecimal").Value = ",";
            FinanceMenuJobsTests.Field<UltraCombo>(form, "cbFinansKonto").Value = "5820";
            FinanceMenuJobsTests.Call(form, "buSaveOpsat_Click", null, EventArgs.Empty);
            form.Close();

            form = OpenPayments();
            Assert.Equal(_dir, FinanceMenuJobsTests.Field<UltraTextEditor>(form, "tbOutPutDir").Text);
            Assert.Equal("5820", Convert.ToString(FinanceMenuJobsTests.Field<UltraCombo>(form, "cbFinansKonto").Value));
            var lines = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridPoster");
            MainFormHost.OnDialog = f => { if (f.GetType().Name != "CreditorMakePayment") return false; f.DialogResult = DialogResult.OK; return true; };
            try
            {
                foreach (string creditor in new[] { "CP-K1", "CP-K2", "CP-K3" })
                {
                    var line = Assert.Single(Lines(form, creditor));
                    lines.ActiveRow = line;
                    FinanceMenuJobsTests.Call(form, "gridPoster_DoubleClickRow", lines, new DoubleClickRowEventArgs(line, RowArea.Cells));
                }
                // The creditor without a bank account is refused.
                var refused = Lines(form, "CP-K3").Single();
                Assert.Equal(false, refused.Cells["MakeCreditorLineIsOk"].Value);
                Assert.Contains("Fejl i registeringsnummer", Convert.ToString(refused.Cells["ErrorText"].Value));
                // "Vil du danne betalingskladde nu?": yes.
                MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.Yes; return true; };
                FinanceMenuJobsTests.Call(form, "buBeregn_Click", null, EventArgs.Empty);
            }
            finally { MainFormHost.OnDialog = null; }
            if (!form.IsDisposed) form.Close();
            Assert.Empty(MainFormHost.Errors);
            string file = Assert.Single(System.IO.Directory.GetFiles(_dir));
            Assert.Equal(2, System.IO.File.ReadAllLines(file).Count(l => l.Contains("1234") && l.Contains("0001234567") || l.Contains("5678") && l.Contains("0007654321")));
            Assert.Equal("CP-K1:187,5:5820|CP-K2:125:5820", Rows("SELECT DKontoNr, Belob, MKonto FROM KasseKladde WHERE KladdeId IN " + Journals + " ORDER BY DKontoNr"));
            int journal = Convert.ToInt32(Exec("SELECT id FROM KasseKladder WHERE Kladdenavn LIKE 'Kreditor betalinger%'"));

            // Kassekladder: the payment journal picked and booked; Bogfør's question answered yes.
            for (int pass = 0; pass < 2; pass++)
            {
                var picker = MainFormHost.Open<SelectJournalEntry>("Finance", "Kassekladder", "", 0);
                Assert.Empty(MainFormHost.Errors);
                var journals = FinanceMenuJobsTests.Field<UltraGrid>(picker, "gridKasseKladder");
                var row = journals.Rows.Cast<UltraGridRow>().SingleOrDefault(r => Convert.ToInt32(r.Cells["Id"].Value) == journal);
                if (pass == 1)
                {
                    // Booked: the journal is gone.
                    Assert.Null(row);
                    picker.Close();
                    break;
                }
                journals.ActiveRow = row;
                Form[] before = MainFormHost.Main.MdiChildren;
                FinanceScreensTests.Tool(picker, "vaelgkladde");
                var kladde = MainFormHost.Main.MdiChildren.Except(before).OfType<FinansKassekladde_3_2>().Single();
                MainFormHost.OnDialog = f => { if (!(f is PromptMessage)) return false; f.DialogResult = DialogResult.Yes; return true; };
                try { FinanceScreensTests.Press(kladde, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                if (!kladde.IsDisposed) kladde.Close();
            }
            Assert.True(MainFormHost.Errors.Count == 0 && !MainFormHost.Dialogs.Any(d => d.Contains("Cannot insert")), string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));

            // Each payment posted once, each invoice closed with its settled amount, the settlements written.
            Assert.Equal("CP-K1:-187,5:True:-187,5|CP-K1:187,5:True:187,5|CP-K2:-125:True:-125|CP-K2:125:True:125|CP-K3:-62,5:False:0",
                Rows("SELECT KontoNr, BelobRV, Closed, UdlignetBelobRV FROM Krepost WHERE KontoNr LIKE 'CP-K%' ORDER BY KontoNr, BelobRV"));
            Assert.Equal("CP-K1:2|CP-K2:2", Rows("SELECT KontoNr, COUNT(*) FROM Udligninger WHERE KontoNr LIKE 'CP-K%' GROUP BY KontoNr ORDER BY KontoNr"));
            Assert.Equal("0:0", Rows("SELECT (SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal + "), (SELECT COUNT(*) FROM UdlignKladde WHERE KasseKladdeId = " + journal + ")"));

            // Kreditor betalinger lists only the creditor who was not paid.
            var again = OpenPayments();
            Assert.Equal(new[] { "CP-K3" }, FinanceMenuJobsTests.Field<UltraGrid>(again, "gridDebitor").Rows.Cast<UltraGridRow>()
                .Select(r => Convert.ToString(r.Cells["KreditorNr"].Value)).Where(n => n.StartsWith("CP-K")).ToArray());
            again.Close();
        }

        // Kreditor betalinger with CP-K1 (187,50 owed) and, listed below it, CP-K2 with two purchase invoices (125,00 and
        // 62,50): CP-K2 ticked by a double-click; its first open item double-clicked and paid with the payment dialog's OK,
        // which moves the creditor list up to CP-K1; CP-K2 clicked again, its second open item paid so. No error comes up,
        // and "Dan bankfil" writes both payments into the bank file and the journal.
        [Fact]
        public void Creditor_payment_pays_the_first_and_second_open_item_double_clicked()
        {
            Bought(new[] { new[] { "CP-K1", "1234", "0001234567" }, new[] { "CP-K2", "5678", "0007654321" } }, ("CP-K1", 3m), ("CP-K2", 2m), ("CP-K2", 1m));
            var form = OpenPayments();
            FinanceMenuJobsTests.Field<UltraTextEditor>(form, "tbOutPutDir").Text = _dir;
            FinanceMenuJobsTests.Field<UltraComboEditor>(form, "cbPrisFilTegnAdskiller").SelectedIndex = 1;
            FinanceMenuJobsTests.Field<UltraComboEditor>(form, "cbPrisFilDecimal").Value = ",";
            FinanceMenuJobsTests.Field<UltraCombo>(form, "cbFinansKonto").Value = "5820";
            var creditors = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridDebitor");
            var lines = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridPoster");
            Func<UltraGridRow> paid = () => creditors.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "CP-K2");
            MainFormHost.OnDialog = f => { if (!(f is CreditorMakePayment)) return false; ((Button)f.AcceptButton).PerformClick(); return true; };
            try
            {
                SalesOrderJobTests.DoubleClick(creditors, paid(), "KreditorNr");
                for (int item = 0; item < 2; item++)
                {
                    SalesOrderJobTests.Click(creditors, paid(), "KreditorNr");
                    Assert.Equal(2, lines.Rows.Count);
                    SalesOrderJobTests.DoubleClick(lines, lines.Rows[item], "KreBilagsNr");
                    Assert.Equal("CP-K1", Convert.ToString(creditors.ActiveRow.Cells["KreditorNr"].Value));
                }
                MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.Yes; return true; };
                SalesOrderJobTests.ClickAt(FinanceMenuJobsTests.Field<Control>(form, "buBeregn"), 5, 5);
            }
            finally { MainFormHost.OnDialog = null; }
            if (!form.IsDisposed) form.Close();
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            string file = Assert.Single(System.IO.Directory.GetFiles(_dir));
            Assert.Equal(2, System.IO.File.ReadAllLines(file).Count(l => l.Contains("5678") && l.Contains("0007654321")));
            Assert.Equal("CP-K2:62,5:5820|CP-K2:125:5820", Rows("SELECT DKontoNr, Belob, MKonto FROM KasseKladde WHERE KladdeId IN " + Journals + " ORDER BY Belob"));
        }

        // A .tmp file left in the output folder by an earlier run: "Dan bankfil" in Jyske Bank's format writes CP-K1's
        // payment (187,50) into the bank file without the old file's records, and leaves the old file as it was.
        [Fact]
        public void Jyske_bank_file_holds_this_runs_payment_and_not_a_file_left_in_the_folder()
        {
            Bought(new[] { new[] { "CP-K1", "1234", "0001234567" } }, ("CP-K1", 3m));
            string old = _dir + "B_1_tidligere_1.tmp";
            System.IO.File.WriteAllText(old, "GAMMEL BETALING\r\n");
            var form = OpenPayments();
            FinanceMenuJobsTests.Field<UltraTextEditor>(form, "tbOutPutDir").Text = _dir;
            FinanceMenuJobsTests.Field<UltraComboEditor>(form, "cbPrisFilDecimal").Value = ",";
            FinanceMenuJobsTests.Field<UltraCombo>(form, "cbFinansKonto").Value = "5820";
            FinanceMenuJobsTests.Field<UltraCombo>(form, "cbBankFormat").Value = 2;
            var creditors = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridDebitor");
            var lines = FinanceMenuJobsTests.Field<UltraGrid>(form, "gridPoster");
            Func<UltraGridRow> creditor = () => creditors.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "CP-K1");
            MainFormHost.OnDialog = f => { if (!(f is CreditorMakePayment)) return false; ((Button)f.AcceptButton).PerformClick(); return true; };
            try
            {
                SalesOrderJobTests.DoubleClick(creditors, creditor(), "KreditorNr");
                SalesOrderJobTests.Click(creditors, creditor(), "KreditorNr");
                SalesOrderJobTests.DoubleClick(lines, Assert.Single(lines.Rows.Cast<UltraGridRow>()), "KreBilagsNr");
                MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.No; return true; };
                SalesOrderJobTests.ClickAt(FinanceMenuJobsTests.Field<Control>(form, "buBeregn"), 5, 5);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                if (!form.IsDisposed) form.Close();
            }
            Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            string file = System.IO.File.ReadAllText(Assert.Single(System.IO.Directory.GetFiles(_dir, "*.dat")));
            Assert.Contains("0000000018750+", file);
            Assert.DoesNotContain("GAMMEL", file);
            Assert.Equal("GAMMEL BETALING\r\n", System.IO.File.ReadAllText(old));
        }
    }
}
