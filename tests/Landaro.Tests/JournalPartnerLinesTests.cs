/*
 * Database tests that run the cash journal (Kassekladder) from end to end: create a named journal
 * in the picker, open it, type voucher lines cell by cell with key presses, post with the toolbar,
 * and check open items, ledger entries and the lines left in the journal. Field and Tool search
 * the form's base types as well as its own type. Rows and Amounts turn a query's result into one
 * string in invariant format, for exact comparison. Both tests clear the Clean rows before and
 * after, close every MDI child they opened, and set MainFormHost.OnDialog to null again in
 * finally.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Finans -> Kassekladder: a journal with a creditor voucher and a customer voucher against a finance account, typed
    // through the grid and booked to the creditor's and the customer's open items and the ledger.
    [Collection("Database")]
    public class JournalPartnerLinesTests
    {
        /// <summary>
        /// Walks from the runtime type up through its base types and returns the first matching
        /// field, public or not.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            // Gives default(T), null for a control, when no type declares the name, so a wrong
            // name shows up as a null reference where the field is used.
            return default(T);
        }

        private static void Tool(Form form, string key)
        {
            MethodInfo m = null;
            // DeclaredOnly makes each level report only its own handler; the loop stops at the
            // most derived type that declares one.
            for (Type t = form.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            m.Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });
            // Pumps queued window messages, so that a form or dialog opened by the tool has
            // appeared when Tool returns.
            Application.DoEvents();
        }

        private static System.Collections.Generic.IEnumerable<System.Data.DataRow> Rows(string sql)
        {
            var table = new System.Data.DataTable();
            // Fill opens the connection if it is closed and closes it again afterwards.
            new System.Data.SqlClient.SqlDataAdapter(sql, Conn).Fill(table);
            return table.Rows.Cast<System.Data.DataRow>();
        }

        /// <summary>
        /// Columns are joined with "|" and rows with a space, decimals as 0.00 in invariant
        /// culture: a row (Kreditor, JP-K1, 1000m, payout) becomes "Kreditor|JP-K1|1000.00|payout".
        /// </summary>
        private static string Amounts(string sql) =>
            string.Join(" ", Rows(sql).Select(r => string.Join("|", r.ItemArray.Select(v => v is decimal d ? d.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) : Convert.ToString(v)))));

        /// <summary>
        /// Journal lines go before their header, because they are found through a subquery on
        /// KasseKladder; open items go before their creditor and customer.
        /// </summary>
        private const string Clean = "DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn = 'JP Kladde');"
            + " DELETE FROM KasseKladder WHERE Kladdenavn = 'JP Kladde';"
            + " DELETE FROM KasseKladdeBogf WHERE Tekst LIKE 'JP betaling%'; DELETE FROM KasseKladderBogf WHERE name = 'JP Kladde';"
            + " DELETE FROM Finansposter WHERE Tekst LIKE 'JP betaling%';"
            + " DELETE FROM Krepost WHERE KontoNr = 'JP-K1'; DELETE FROM Kreditor WHERE KreditorNr = 'JP-K1';"
            + " DELETE FROM Debpost WHERE KontoNr = 'JP-D1'; DELETE FROM Debitor WHERE DebitorNr = 'JP-D1'";

        // Every cell ended with Enter, or with Tab (which drops the post type's list down as it moves onto it).
        [Theory]
        [InlineData(Keys.Enter)]
        [InlineData(Keys.Tab)]
        public void Journal_with_a_creditor_and_a_customer_line_is_booked_to_their_open_items(Keys key)
        {
            var main = MainFormHost.Main;
            Exec(Clean);
            // The user's own creditor and customer.
            Exec("INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'JP-K1', 'Kladde Leverandør', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'JP-D1', 'Kladde Kunde', 1, 'DKK', 1, 1)");
            // The company's standard VAT code, an empty finance period list and reloaded customers
            // are set up before the journal screen is opened.
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            InMemoryLists.Customers(true);
            // Snapshot of the open MDI children, so the forms this test opens can be found with
            // Except and closed in finally.
            Form[] before = main.MdiChildren;
            try
            {
                // Cleared so that the final check sees only errors raised during this run.
                MainFormHost.Errors.Clear();
                // Creates the journal through the picker and reads its id back from the database,
                // because the grid row is chosen by that id.
                var picker = MainFormHost.Open<SelectJournalEntry>("Finance", "Kassekladder", "", 0);
                Tool(picker, "add");
                Field<UltraTextEditor>(picker, "tbKladdeNavn").Text = "JP Kladde";
                Tool(picker, "save");
                int journal = Convert.ToInt32(Exec("SELECT id FROM KasseKladder WHERE Company = 1 AND Kladdenavn = 'JP Kladde'"));
                var journals = Field<UltraGrid>(picker, "gridKasseKladder");
                journals.ActiveRow = journals.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["Id"].Value) == journal);
                Tool(picker, "vaelgkladde");
                // Choosing the journal must open exactly one new journal screen.
                var form = main.MdiChildren.Except(before).OfType<FinansKassekladde_3_2>().Single();

                // Two vouchers: the creditor paid from the bank account, the customer's payment received into it; each cell
                // ended with the key, and the key through the line's last columns stores the line and opens the next one.
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                // Each tuple is voucher number, type, account and amount; each voucher balances,
                // 1000 against -1000 and -400 against 400.
                foreach (var line in new[] { ("1", "Kreditor", "JP-K1", "1000"), ("1", "Finans", "5820", "-1000"), ("2", "Debitor", "JP-D1", "-400"), ("2", "Finans", "5820", "400") })
                {
                    foreach (var cell in new[] { ("BilagsNr", line.Item1), ("DType", line.Item2), ("DKontoNr", line.Item3), ("Tekst", "JP betaling"), ("Belob", line.Item4) })
                        SalesOrderJobTests.TypeCell(grid, cell.Item1, cell.Item2, key);
                    var row = grid.ActiveRow;
                    // Presses the key at most 8 times, until the active row changes; the check
                    // below then expects the new add row with Dato active.
                    for (int i = 0; i < 8 && grid.ActiveRow == row; i++) SalesOrderJobTests.Press(grid, key);
                    Assert.True(grid.ActiveRow.IsTemplateAddRow && grid.ActiveCell.Column.Key == "Dato");
                }
                // The journal holds the four lines typed, no empty line beside them.
                Assert.Equal("Debitor|JP-D1|-400.00|deposit Finans|5820|-1000.00|finance Finans|5820|400.00|finance Kreditor|JP-K1|1000.00|payout",
                    Amounts("SELECT DType, DKontoNr, Belob, post_type FROM KasseKladde WHERE KladdeId = " + journal + " ORDER BY DType, Belob"));

                // "Ønsker du at bogføre kladden ??": yes; any other box is kept to be shown.
                var shown = new System.Collections.Generic.List<string>();
                MainFormHost.OnDialog = f =>
                {
                    if (f is PromptMessage) { f.DialogResult = DialogResult.Yes; return true; }
                    // Collects the text of every non-public string field of the box, so the check
                    // below can search it for the error message.
                    shown.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string)));
                    return false;
                };
                try { Tool(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }

                Assert.DoesNotContain(shown, d => d.Contains("fejl i kladden"));
                Assert.Equal("1000.00", Amounts("SELECT BelobRV FROM Krepost WHERE KontoNr = 'JP-K1'"));
                Assert.Equal("-400.00", Amounts("SELECT BelobRV FROM Debpost WHERE KontoNr = 'JP-D1'"));
                Assert.Equal("-1000.00 400.00", Amounts("SELECT BelobRV FROM Finansposter WHERE Company = 1 AND KontoNr = '5820' AND Tekst LIKE 'JP betaling%' ORDER BY BelobRV"));
                // Posting empties the journal: all four lines are gone once they are booked.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                // Close and then, if the form is still not disposed, Dispose, so no journal screen
                // is left over for the next test.
                foreach (Form f in main.MdiChildren.Except(before)) { f.Close(); if (!f.IsDisposed) f.Dispose(); }
                Exec(Clean);
            }
        }

        // A customer deleted after its line was typed: Bogfør posts none of the journal, not the other voucher either, and
        // the journal keeps its lines.
        [Fact]
        public void Journal_with_a_line_of_a_deleted_customer_posts_nothing_and_is_kept()
        {
            var main = MainFormHost.Main;
            Exec(Clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'JP-D1', 'Kladde Kunde', 1, 'DKK', 1, 1)");
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            InMemoryLists.Customers(true);
            Form[] before = main.MdiChildren;
            try
            {
                var picker = MainFormHost.Open<SelectJournalEntry>("Finance", "Kassekladder", "", 0);
                Tool(picker, "add");
                Field<UltraTextEditor>(picker, "tbKladdeNavn").Text = "JP Kladde";
                Tool(picker, "save");
                int journal = Convert.ToInt32(Exec("SELECT id FROM KasseKladder WHERE Company = 1 AND Kladdenavn = 'JP Kladde'"));
                var journals = Field<UltraGrid>(picker, "gridKasseKladder");
                journals.ActiveRow = journals.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["Id"].Value) == journal);
                Tool(picker, "vaelgkladde");
                var form = main.MdiChildren.Except(before).OfType<FinansKassekladde_3_2>().Single();
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                // The first voucher uses finance accounts only, 250 against -250, so any failure
                // comes from the customer voucher.
                foreach (var line in new[] { ("1", "Finans", "5820", "250"), ("1", "Finans", "5820", "-250"), ("2", "Debitor", "JP-D1", "-400"), ("2", "Finans", "5820", "400") })
                {
                    foreach (var cell in new[] { ("BilagsNr", line.Item1), ("DType", line.Item2), ("DKontoNr", line.Item3), ("Tekst", "JP betaling"), ("Belob", line.Item4) })
                        SalesOrderJobTests.TypeCell(grid, cell.Item1, cell.Item2, Keys.Enter);
                    var row = grid.ActiveRow;
                    for (int i = 0; i < 8 && grid.ActiveRow == row; i++) SalesOrderJobTests.Press(grid, Keys.Enter);
                }
                // The customer is deleted after its line was stored and before posting.
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'JP-D1'");

                // The assignment always yields Yes, so the lambda answers and handles only
                // PromptMessage and returns false for any other dialog.
                MainFormHost.OnDialog = f => f is PromptMessage && (f.DialogResult = DialogResult.Yes) == DialogResult.Yes;
                try { Tool(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }

                // No ledger entries for either voucher, including the finance-only one.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter WHERE Tekst LIKE 'JP betaling%'")));
                // All four typed lines are still in the journal.
                Assert.Equal(4, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
            }
            finally
            {
                foreach (Form f in main.MdiChildren.Except(before)) { f.Close(); if (!f.IsDisposed) f.Dispose(); }
                Exec(Clean);
            }
        }
    }
}
