using System;
using System.Data;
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
    // The finance start-up screens (001 MainformLandaro.OpenSetStartUpForms): "kassekladder" opens the journal
    // picker (036 SelectJournalEntry, a KladdeOpretVaelg) and the picked journal (FinansKassekladde_3_2).
    [Collection("Database")]
    public class FinanceScreensTests
    {
        // The text a dialog shows: its controls' texts and its own text fields (a message box draws its text itself).
        private static string Text(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Text));
        private static string DialogText(Form f) => Text(f) + " " + string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string));

        private static FieldInfo FieldInfoOf(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f;
            }
            return null;
        }

        internal static T Field<T>(object form, string name) => (T)FieldInfoOf(form.GetType(), name).GetValue(form);

        internal static void Tool(Form form, string key)
        {
            Type t = form.GetType();
            MethodInfo m = null;
            for (; m == null && t != null; t = t.BaseType)
                m = t.GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            m.Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });
            Application.DoEvents();
        }

        // Presses the key on the screen's own toolbar (built by MenuClass.CreateTab from the seeded ribbon rows).
        internal static void Press(Form form, string key)
        {
            Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools[key].PerformClick();
            Application.DoEvents();
        }

        // Runs the start-up screens for a user whose settings name the one given, and returns the window it opened.
        private static T StartUp<T>(string setting) where T : Form
        {
            var main = MainFormHost.Main;
            // The company's standard VAT code, as the company choice sets it (MainformLandaro.Mainform_Load).
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            object saved = Exec("SELECT settings FROM AppUsers WHERE Id = 1");
            Exec("UPDATE AppUsers SET settings = '<root><settings><accounts /><explorer_menu /><" + setting + ">true</" + setting + "></settings></root>' WHERE Id = 1");
            try
            {
                Form[] before = main.MdiChildren;
                typeof(MainformLandaro).GetMethod("OpenSetStartUpForms", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Application.DoEvents();
                return main.MdiChildren.Except(before).OfType<T>().Single();
            }
            finally
            {
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new System.Data.SqlClient.SqlParameter("@s", saved ?? DBNull.Value));
                Parameters.current_user.set_settings(1);
            }
        }

        private static void CleanJournals()
        {
            Exec("DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn LIKE 'FST %');"
                + " DELETE FROM KasseKladder WHERE Kladdenavn LIKE 'FST %';"
                + " DELETE FROM KasseKladdeBogf WHERE DKontoNr IN ('97101', '97102'); DELETE FROM KasseKladderBogf WHERE name LIKE 'FST %';"
                + " DELETE FROM Finansposter WHERE KontoNr IN ('97101', '97102');"
                + " DELETE FROM FinansKonti WHERE KontoNr IN ('97101', '97102')");
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
        }

        // Opens the picked journal from the picker that the start-up screens show.
        private static FinansKassekladde_3_2 OpenJournal(int journal)
        {
            var picker = StartUp<SelectJournalEntry>("StartupFinanceJournal");
            var grid = Field<UltraGrid>(picker, "gridKasseKladder");
            grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["Id"].Value) == journal);
            Form[] before = MainFormHost.Main.MdiChildren;
            Tool(picker, "vaelgkladde");
            return MainFormHost.Main.MdiChildren.Except(before).OfType<FinansKassekladde_3_2>().Single();
        }

        // Two accounts and an empty journal.
        private static int JournalWithAccounts()
        {
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES"
                + " (1, '97101', 'Salg', 'Drift', 'Konto', 0, 0), (1, '97102', 'Bank', 'Status', 'Konto', 0, 0)");
            return Convert.ToInt32(Exec("INSERT INTO KasseKladder (Company, Kladdenavn, UserName, InUse, Standing, Keep, NummerSerieName, UdligningerPopup, valuta_col, dim_col)"
                + " VALUES (1, 'FST Bank', '', 0, 0, 0, 'Bilagsnr', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
        }

        // Two lines of one voucher typed into the journal's grid as its user types them (on its new row: the voucher,
        // the account, the text and the amount), each cell ended with Tab, and Tab through the line's last columns.
        private static void TypeLines(FinansKassekladde_3_2 form, decimal first, decimal second)
        {
            var grid = Field<UltraGrid>(form, "gridFinansLinje");
            foreach (var line in new[] { ("97102", first), ("97101", second) })
            {
                foreach (var cell in new[] { ("BilagsNr", "1"), ("DKontoNr", line.Item1), ("Tekst", "Indbetaling"), ("Belob", line.Item2.ToString()) })
                {
                    SalesOrderJobTests.TypeCell(grid, cell.Item1, cell.Item2, Keys.Tab);
                }
                var row = grid.ActiveRow;
                for (int i = 0; i < 8 && grid.ActiveRow == row; i++) SalesOrderJobTests.Press(grid, Keys.Tab);
            }
        }

        [Fact]
        public void Start_up_journal_picker_creates_a_journal_and_opens_it_locked()
        {
            CleanJournals();
            try
            {
                var picker = StartUp<SelectJournalEntry>("StartupFinanceJournal");
                Assert.Equal("Kassekladder", picker.Text);
                Tool(picker, "add");
                Field<UltraTextEditor>(picker, "tbKladdeNavn").Text = "FST Kasse";
                Tool(picker, "save");
                int journal = Convert.ToInt32(Exec("SELECT id FROM KasseKladder WHERE Company = 1 AND Kladdenavn = 'FST Kasse'"));

                var grid = Field<UltraGrid>(picker, "gridKasseKladder");
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["Id"].Value) == journal);
                Form[] before = MainFormHost.Main.MdiChildren;
                Tool(picker, "vaelgkladde");
                var form = MainFormHost.Main.MdiChildren.Except(before).OfType<FinansKassekladde_3_2>().Single();
                Assert.Equal(journal, form.current_id);
                Assert.Equal("Kassekladde: FST Kasse", form.Text);
                // The journal is locked to the user who opened it.
                Assert.True(Convert.ToBoolean(Exec("SELECT InUse FROM KasseKladder WHERE id = " + journal)));
                Assert.Equal("admin", Convert.ToString(Exec("SELECT UserName FROM KasseKladder WHERE id = " + journal)));
                form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        [Fact]
        public void Balanced_journal_is_posted_to_the_ledger()
        {
            CleanJournals();
            int journal = JournalWithAccounts();
            try
            {
                var form = OpenJournal(journal);
                TypeLines(form, 250m, -250m);
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                Assert.Equal("0,00", Field<UltraTextEditor>(form, "tbBalanceSaldo").Text.Replace(".", ","));
                MainFormHost.OnDialog = f =>
                {
                    if (f is PromptMessage) { f.DialogResult = DialogResult.Yes; return true; }
                    return false;
                };
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }

                var posted = new DataTable();
                new System.Data.SqlClient.SqlDataAdapter("SELECT KontoNr, BelobRV FROM Finansposter WHERE Company = 1 AND KontoNr IN ('97101', '97102') ORDER BY KontoNr", Conn).Fill(posted);
                Assert.Equal(new[] { "97101|-250.00", "97102|250.00" },
                    posted.Rows.Cast<DataRow>().Select(r => r["KontoNr"] + "|" + Convert.ToDecimal(r["BelobRV"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        // Finans -> Kassekladder: a stored line clicked in its text (the click selects the row), its Tekst and Beløb typed
        // over key by key in their editors (each key as the message loop hands it, then its character), each ended with
        // Enter or Tab, the key pressed on through the line: the cursor leaves the corrected cell, and the line is stored
        // with the text and amount typed as the row is left.
        [Theory]
        [InlineData(Keys.Enter)]
        [InlineData(Keys.Tab)]
        public void Stored_line_clicked_and_corrected_is_stored(Keys key)
        {
            CleanJournals();
            int journal = JournalWithAccounts();
            try
            {
                var form = OpenJournal(journal);
                TypeLines(form, 250m, -250m);
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                var row = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["DKontoNr"].Value) == "97102");
                SalesOrderJobTests.Click(grid, row, "Tekst");
                SalesOrderJobTests.TypeCell(grid, "Tekst", "Husleje dec", key, true);
                Assert.NotEqual("Dato", grid.ActiveCell?.Column.Key);
                SalesOrderJobTests.TypeCell(grid, "Belob", "450", key, true);
                for (int i = 0; i < 8 && grid.ActiveRow == row; i++) SalesOrderJobTests.Press(grid, key);
                Assert.Equal("Husleje dec|450.00", Exec("SELECT Tekst + '|' + CAST(Belob AS varchar(20)) FROM KasseKladde WHERE KladdeId = " + journal + " AND DKontoNr = '97102'"));
                form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        // Finans -> Kassekladder: a stored line's Tekst typed over and ended with Tab, then a click on the form's Eksternt
        // bilagsnr, and Bogfør: the line is booked with the text typed (the grid commits its row as the focus leaves it).
        [Fact]
        public void Stored_line_corrected_then_a_click_on_the_form_is_booked_with_the_correction()
        {
            CleanJournals();
            int journal = JournalWithAccounts();
            try
            {
                var form = OpenJournal(journal);
                TypeLines(form, 250m, -250m);
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                SalesOrderJobTests.Click(grid, grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["DKontoNr"].Value) == "97102"), "Tekst");
                SalesOrderJobTests.TypeCell(grid, "Tekst", "Husleje dec", Keys.Tab, true);
                var box = Field<UltraTextEditor>(form, "tb_eksternt_bilagsnr");
                SalesOrderJobTests.ClickAt(box, 5, 5);
                MainFormHost.OnDialog = f => f is PromptMessage && (f.DialogResult = DialogResult.Yes) == DialogResult.Yes;
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.StartsWith("Husleje dec (", Convert.ToString(Exec("SELECT Tekst FROM Finansposter WHERE Company = 1 AND KontoNr = '97102'")));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        // Finans -> Kassekladder: a journal with stored lines opened again (the cursor on the new line that the screen fills),
        // a click on the form's Eksternt bilagsnr, and Bogfør: the new line nobody typed is not stored, the two lines are booked.
        [Fact]
        public void Journal_opened_and_left_for_the_form_stores_no_empty_line_and_is_booked()
        {
            CleanJournals();
            int journal = JournalWithAccounts();
            try
            {
                var form = OpenJournal(journal);
                TypeLines(form, 250m, -250m);
                form.Close();
                form = OpenJournal(journal);
                SalesOrderJobTests.ClickAt(Field<UltraTextEditor>(form, "tb_eksternt_bilagsnr"), 5, 5);
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                MainFormHost.OnDialog = f => f is PromptMessage && (f.DialogResult = DialogResult.Yes) == DialogResult.Yes;
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Equal("97101;-250|97102;250",
                    PurchasePostingJobTests.Rows("SELECT KontoNr, BelobRV FROM Finansposter WHERE Company = 1 AND KontoNr IN ('97101', '97102') ORDER BY KontoNr", ";"));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        // Finans -> Kassekladder: a stored line's MK (a drop-down list of "", U and I) clicked, `i` typed in it (the screen's
        // key for incoming VAT) and ended with Enter, Tab on through the line: the line keeps "I", and Bogfør books its VAT.
        [Fact]
        public void Incoming_vat_key_typed_in_a_stored_line_is_kept_and_its_vat_booked()
        {
            CleanJournals();
            int journal = JournalWithAccounts();
            try
            {
                var form = OpenJournal(journal);
                TypeLines(form, 250m, -250m);
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                var row = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["DKontoNr"].Value) == "97102");
                SalesOrderJobTests.Click(grid, row, "MomsKode");
                SalesOrderJobTests.TypeCell(grid, "MomsKode", "i", Keys.Enter, true);
                Assert.Equal("I", row.Cells["MomsKode"].Value);
                for (int i = 0; i < 8 && grid.ActiveRow == row; i++) SalesOrderJobTests.Press(grid, Keys.Tab);
                MainFormHost.OnDialog = f => f is PromptMessage && (f.DialogResult = DialogResult.Yes) == DialogResult.Yes;
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Equal(50m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Finansposter WHERE Company = 1 AND KontoNr = '14200' AND Tekst LIKE 'Indbetaling (%'")));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr = '14200' AND Tekst LIKE 'Indbetaling (%'");
                CleanJournals();
            }
        }

        // Finans -> Kassekladder: new lines typed key by key from the add row (each key as the message loop hands it to the
        // grid or the cell's editor, then its character), each cell ended with Enter or Tab (the type, posting type and VAT
        // cells left as they are): the first with no click first, the second straight after it, the third after a click on
        // a stored line and then on the add row's Dato. Each line is stored with its typed date, text and amount, and booked.
        [Theory]
        [InlineData(Keys.Enter)]
        [InlineData(Keys.Tab)]
        public void New_line_typed_key_by_key_from_the_add_row_is_stored_and_booked(Keys key)
        {
            CleanJournals();
            // What the start leaves: the finance periods, loaded as they are first read.
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            int journal = JournalWithAccounts();
            try
            {
                var form = OpenJournal(journal);
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                var lines = new[] { (15, 7, 250), (16, 8, 300), (17, 9, 350) };
                foreach (var line in lines)
                {
                    if (line.Item1 == 17)
                    {
                        SalesOrderJobTests.Click(grid, grid.Rows[0], "Tekst");
                        SalesOrderJobTests.Click(grid, grid.Rows.TemplateAddRow, "Dato");
                    }
                    foreach (var text in new[] { line.Item1 + "-03-2026", line.Item2.ToString(), "", "97102", "Husleje", line.Item3.ToString(), "", "", "97101" })
                    {
                        SalesOrderJobTests.Type(grid, text);
                        SalesOrderJobTests.Press(grid, key);
                    }
                }
                Assert.Equal(string.Join("|", lines.Select(l => new DateTime(2026, 3, l.Item1) + ";" + l.Item2 + ";97102;Husleje;" + l.Item3 + ";97101")),
                    PurchasePostingJobTests.Rows("SELECT Dato, BilagsNr, DKontoNr, Tekst, Belob, Mkonto FROM KasseKladde WHERE KladdeId = " + journal + " ORDER BY Dato", ";"));
                MainFormHost.OnDialog = f =>
                {
                    if (f is PromptMessage) { f.DialogResult = DialogResult.Yes; return true; }
                    return false;
                };
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Equal(string.Join("|", new[] { ("97101", -1), ("97102", 1) }.SelectMany(a => lines.Select(l => a.Item1 + ";" + new DateTime(2026, 3, l.Item1) + ";" + a.Item2 * l.Item3))),
                    PurchasePostingJobTests.Rows("SELECT KontoNr, Dato, BelobRV FROM Finansposter WHERE Company = 1 AND KontoNr IN ('97101', '97102') ORDER BY KontoNr, Dato", ";"));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        // Finans -> Kassekladder, a journal whose account list opens by itself at Konto: two lines typed key by key, each cell
        // ended with Enter or Tab, each account picked in the list (Down to its row and Return; its row clicked and Return),
        // and the main form activated again as the list closes (as the window manager does). Each line keeps its date,
        // voucher and account, and both are booked.
        [Theory]
        [InlineData(Keys.Enter)]
        [InlineData(Keys.Tab)]
        public void Account_picked_from_the_list_keeps_the_line_and_is_booked(Keys key)
        {
            CleanJournals();
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            int journal = JournalWithAccounts();
            Exec("UPDATE KasseKladder SET Auto_F5 = 1 WHERE id = " + journal);
            try
            {
                var form = OpenJournal(journal);
                var grid = Field<UltraGrid>(form, "gridFinansLinje");
                string account = null;
                var picked = new System.Collections.Generic.HashSet<Form>();
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 pick)) return false;
                    if (!picked.Add(pick)) return true;
                    var list = StartToolsTests.AfterFilterPass(pick).gridValgFrom;
                    MainFormHost.ActivateAfter(pick);
                    if (account == "97101")
                    {
                        SalesOrderJobTests.Click(list, list.Rows.First(r => Convert.ToString(r.Cells["KontoNr"].Value) == account), "KontoNr");
                        // Return a moment later, as a user presses it: the click on the list has left the search box as it was.
                        StartToolbarJobsTests.Until(() => false, 500);
                    }
                    else while (Convert.ToString(list.ActiveRow.Cells["KontoNr"].Value) != account) SalesOrderJobTests.Press(list, Keys.Down);
                    SalesOrderJobTests.Press(list, Keys.Enter);
                    return true;
                };
                var lines = new[] { (15, "97102", 250), (16, "97101", -250) };
                foreach (var line in lines)
                {
                    account = line.Item2;
                    foreach (var text in new[] { line.Item1 + "-03-2026", "7", "", "Husleje", line.Item3.ToString(), "", "", "" })
                    {
                        SalesOrderJobTests.Type(grid, text);
                        SalesOrderJobTests.Press(grid, key);
                    }
                }
                MainFormHost.OnDialog = null;
                Assert.Equal(string.Join("|", lines.Select(l => new DateTime(2026, 3, l.Item1) + ";7;" + l.Item2 + ";" + l.Item3)),
                    PurchasePostingJobTests.Rows("SELECT Dato, BilagsNr, DKontoNr, Belob FROM KasseKladde WHERE KladdeId = " + journal + " ORDER BY Dato", ";"));
                MainFormHost.OnDialog = f => f is PromptMessage && (f.DialogResult = DialogResult.Yes) == DialogResult.Yes;
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Equal("97101;-250|97102;250",
                    PurchasePostingJobTests.Rows("SELECT KontoNr, BelobRV FROM Finansposter WHERE Company = 1 AND KontoNr IN ('97101', '97102') ORDER BY KontoNr", ";"));
                if (!form.IsDisposed) form.Close();
            }
            finally
            {
                MainFormHost.OnDialog = null;
                CleanJournals();
            }
        }

        [Fact]
        public void Unbalanced_journal_is_refused_and_nothing_is_posted()
        {
            CleanJournals();
            int journal = JournalWithAccounts();
            var shown = new System.Collections.Generic.List<string>();
            try
            {
                var form = OpenJournal(journal);
                TypeLines(form, 250m, -200m);
                MainFormHost.OnDialog = f => { shown.Add(DialogText(f)); return false; };
                try { Press(form, "bogforkladde"); }
                finally { MainFormHost.OnDialog = null; }
                Assert.Contains(shown, d => d.Contains("ubalance på 50,00") || d.Contains("ubalance på 50.00"));
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Finansposter WHERE KontoNr IN ('97101', '97102')")));
                Assert.Equal(2, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }

        // "kontoplan": the chart of accounts shows each account with its balance, the sum of its ledger entries
        // of the account year (entries of other years left out).
        [Fact]
        public void Start_up_chart_of_accounts_shows_the_balance_of_the_account_year()
        {
            CleanJournals();
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES (1, '97101', 'Salg test', 'Drift', 'Konto', 97101, 0);"
                + " INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV) VALUES"
                + " (1, '2026-02-01', 1, 'Salg', '97101', -300), (1, '2026-04-01', 2, 'Salg', '97101', -120.50), (1, '2025-12-31', 3, 'Salg', '97101', -1000)");
            try
            {
                var form = StartUp<ChartOfAccounts>("StartupAccountChart");
                var row = Field<UltraGrid>(form, "gridKonti").Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "97101");
                Assert.Equal(-420.50m, Convert.ToDecimal(row.Cells["Saldo"].Value));
                form.Close();
            }
            finally
            {
                CleanJournals();
            }
        }
    }
}
