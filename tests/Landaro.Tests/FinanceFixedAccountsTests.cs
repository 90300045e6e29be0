/*
 * Drives finance screens of the main window through reflection and checks the rows they leave in
 * the database. Field and Tool reach private controls and the toolbar click handler, including
 * those declared on a base form. StartUp briefly rewrites the settings of user 1 so that the main
 * form's start-up routine opens a single screen. Shown and AnswerYes hook the dialogs that a step
 * raises. The tests share GlobalVar.ActiveId, MainFormHost.OnDialog and fixed account numbers, so
 * each one seeds its own rows and cleans them up in finally, with the company set back to 1.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The company's fixed accounts (FinansFasteKonti: one row per company, id 0) and the finance jobs of the
    // start-up screens that no other test runs: "kontoplan" renumbers an account, "kassekladder" deletes a journal.
    [Collection("Database")]
    public class FinanceFixedAccountsTests
    {
        /// <summary>
        /// Walks from the form's own type up through its base types, because GetField with Instance
        /// flags does not return private fields declared on a base class. A name that no type
        /// declares gives default(T), which is null for a control.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            return default(T);
        }

        private static void Tool(Form form, string key)
        {
            MethodInfo m = null;
            // DeclaredOnly together with the loop finds the handler on whichever class declares
            // it, stopping at the most derived one. If no class declares it, m stays null and
            // Invoke throws.
            for (Type t = form.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            // The handler receives a new ButtonTool that carries only the key, so it runs as for a
            // click on that key.
            m.Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });
            // Lets messages posted by the handler run before the caller asserts on the screen or
            // on the database.
            Application.DoEvents();
        }

        // The start-up screens for a user whose settings name the one given, as the main form runs them.
        private static T StartUp<T>(string setting) where T : Form
        {
            var main = MainFormHost.Main;
            // Puts the active company's standard code into GlobalVar before the start-up screens
            // open outside the main form's usual start.
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            // The current settings of user 1 are kept so that finally can put them back. The value
            // may be null.
            object saved = Exec("SELECT settings FROM AppUsers WHERE Id = 1");
            // For "StartupAccountChart" the XML is <root><settings><accounts /><explorer_menu
            // /><StartupAccountChart>true</StartupAccountChart></settings></root>, so only that
            // start-up screen is flagged. The name is concatenated in, so it must be a valid
            // element name.
            Exec("UPDATE AppUsers SET settings = '<root><settings><accounts /><explorer_menu /><" + setting + ">true</" + setting + "></settings></root>' WHERE Id = 1");
            try
            {
                // The snapshot makes Except yield only the windows this call opened. Single throws
                // if no window of type T opened, or if more than one did.
                Form[] before = main.MdiChildren;
                typeof(MainformLandaro).GetMethod("OpenSetStartUpForms", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Application.DoEvents();
                return main.MdiChildren.Except(before).OfType<T>().Single();
            }
            finally
            {
                // A null read is written back as SQL NULL through the parameter.
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new System.Data.SqlClient.SqlParameter("@s", saved ?? DBNull.Value));
                // Reloads user 1's settings in memory, so later tests no longer see the start-up
                // flag.
                Landaro.Parameters.current_user.set_settings(1);
            }
        }

        // The texts of the message boxes shown while the action runs (a message box draws its text itself), each closed.
        private static System.Collections.Generic.List<string> Shown(Action action)
        {
            var shown = new System.Collections.Generic.List<string>();
            // Each dialog is recorded as all of its private string fields joined by spaces, and
            // the handler returns false.
            MainFormHost.OnDialog = f => { shown.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string))); return false; };
            try { action(); }
            finally { MainFormHost.OnDialog = null; }
            return shown;
        }

        // A message box answered Yes (as the user confirms); it is closed whatever the answer does.
        private static bool AnswerYes(Form f)
        {
            // Forms whose type name lacks "MessageBox" are left to the host, and false is returned
            // for them.
            if (!f.GetType().FullName.Contains("MessageBox")) return false;
            // On a modal form, setting DialogResult to Yes ends the dialog. If the setter throws,
            // or the result is not kept, finally closes a form that is still visible, so the test
            // does not hang on it.
            try { f.DialogResult = DialogResult.Yes; }
            finally { if (!f.IsDisposed && f.Visible && f.DialogResult != DialogResult.Yes) f.Close(); }
            return true;
        }

        // Each company holds its own row with id 0: the row of a company that has none is made beside another
        // company's and saved through the ribbon without touching the other's.
        [Fact]
        public void Fixed_accounts_of_a_new_company_are_made_beside_another_companys_and_saved()
        {
            // Company 92 holds a row that must survive, while company 93 starts with no fixed
            // accounts.
            const string clean = "DELETE FROM FasteKonti WHERE Company IN (92, 93); DELETE FROM FinansKonti WHERE Company = 93";
            Exec(clean + "; INSERT INTO FasteKonti (id, Company, Fejlkonto) VALUES (0, 92, '97607');"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES (93, '97608', 'Fejlkonto', 'Balance', 'Konto', 97608, 0)");
            FinansFasteKonti form = null;
            try
            {
                var main = MainFormHost.Main;
                MainFormHost.Errors.Clear();
                // Company 93 is made active before the menu click, so the screen opens for a
                // company that has no row yet.
                GlobalVar.ActiveId = 93;
                Form[] before = main.MdiChildren;
                typeof(MainformLandaro).GetMethod("FinanceMenuClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { "Finans Fastekonti opsætning", "", 4 });
                Application.DoEvents();
                form = main.MdiChildren.Except(before).OfType<FinansFasteKonti>().Single();
                // Opening the screen by itself has created company 93's row with id 0.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FasteKonti WHERE Company = 93 AND id = 0")));
                Tool(form, "edit");
                Field<UltraCombo>(form, "cbFejlKonto").Text = "97608";
                Tool(form, "save");
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("97608", Convert.ToString(Exec("SELECT Fejlkonto FROM FasteKonti WHERE Company = 93 AND id = 0")));
                // Company 92's row, which also has id 0, keeps 97607, so the save matched on
                // company and not on id alone.
                Assert.Equal("97607", Convert.ToString(Exec("SELECT Fejlkonto FROM FasteKonti WHERE Company = 92 AND id = 0")));
                // The save reloaded the in-memory fixed accounts of the company it saved.
                Assert.Equal("97608", GlobalVar.FixedAccounts.Fejlkonto);
            }
            finally
            {
                // Runs before the cleanup, so a form left open by a failed assert does not stay
                // among the MDI children.
                if (form != null && !form.IsDisposed) form.Close();
                Exec(clean);
                GlobalVar.ActiveId = 1;
                // Company 1's fixed accounts are reloaded, so later tests do not read company
                // 93's.
                Landaro.Functions.UpdInMemoryLists.upd_FixedAccounts(true);
            }
        }

        /// <summary>
        /// Covers 97502 too, because it is the renumber target. Lines are deleted before their
        /// journals, since the subquery finds them through the journal ids.
        /// </summary>
        private const string CleanRenumber = "DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn LIKE 'FFK %');"
            + " DELETE FROM KasseKladder WHERE Kladdenavn LIKE 'FFK %';"
            + " DELETE FROM Finansposter WHERE KontoNr IN ('97501', '97502', '97503');"
            + " DELETE FROM FinansKonti WHERE KontoNr IN ('97501', '97502', '97503')";

        // The account 97501 with a ledger entry, 97503 without, and a journal whose lines name 97501 as account and as
        // contra account.
        private static int AccountWithEntries(bool journalInUse)
        {
            // Starts with CleanRenumber, so a second call in the same test seeds the same rows
            // again.
            Exec(CleanRenumber + "; INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, account_no, Blocked) VALUES"
                + " (1, '97501', 'Husleje', 'Drift', 'Konto', 97501, 0), (1, '97503', 'Bank', 'Status', 'Konto', 97503, 0);"
                + " INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV) VALUES (1, '2026-02-01', 1, 'Husleje', '97501', 800)");
            // SCOPE_IDENTITY returns the new journal's id. InUse comes from the parameter, so an
            // open journal can be simulated.
            int journal = Convert.ToInt32(Exec("INSERT INTO KasseKladder (Company, Kladdenavn, UserName, InUse, Standing, Keep, NummerSerieName, UdligningerPopup, valuta_col, dim_col)"
                + " VALUES (1, 'FFK Bank', '', @u, 0, 0, 'Bilagsnr', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", new System.Data.SqlClient.SqlParameter("@u", journalInUse)));
            Exec("INSERT INTO KasseKladde (Company, KladdeId, Dato, BilagsNr, DType, DKontoNr, MType, Mkonto, Tekst, Belob, BelobRV, Valuta, Kurs, line_no, post_type, due_date) VALUES"
                + " (1, @j, '2026-03-02', 1, 'Finans', '97501', 'Finans', '97503', 'Husleje', 800, 800, 'DKK', 100, 1, 'Finance', '2026-03-02'),"
                + " (1, @j, '2026-03-02', 2, 'Finans', '97503', 'Finans', '97501', 'Retur', 100, 100, 'DKK', 100, 2, 'Finance', '2026-03-02')",
                new System.Data.SqlClient.SqlParameter("@j", journal));
            return journal;
        }

        // "kontoplan", change of account number: the account picked in the chart gets the new number typed, and its
        // ledger entries and the journal lines on it (as account and as contra account) follow.
        private static void Renumber(string to)
        {
            var form = StartUp<ChartOfAccounts>("StartupAccountChart");
            try
            {
                var grid = Field<UltraGrid>(form, "gridKonti");
                // Single throws unless 97501 appears exactly once in the chart.
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "97501");
                Application.DoEvents();
                Tool(form, "accountnochange");
                // The tool has copied the active row's number into tKontoNr, which shows the
                // change starts from the right account.
                Assert.Equal("97501", Field<UltraTextEditor>(form, "tKontoNr").Text);
                Field<UltraTextEditor>(form, "eNytKontoNr").Text = to;
                // PerformClick runs the button's Click handler, as a user's click would.
                Field<Button>(form, "bNytKontoNr").PerformClick();
                Application.DoEvents();
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// Counts the account, its ledger entries, and the journal lines naming it as account and
        /// as contra account. After seeding, 97501 gives "1|1|1|1" and an unused number gives
        /// "0|0|0|0".
        /// </summary>
        private static string Where(string account) => Exec("SELECT COUNT(*) FROM FinansKonti WHERE Company = 1 AND KontoNr = '" + account + "'")
            + "|" + Exec("SELECT COUNT(*) FROM Finansposter WHERE Company = 1 AND KontoNr = '" + account + "'")
            + "|" + Exec("SELECT COUNT(*) FROM KasseKladde WHERE Company = 1 AND DKontoNr = '" + account + "'")
            + "|" + Exec("SELECT COUNT(*) FROM KasseKladde WHERE Company = 1 AND Mkonto = '" + account + "'");

        [Fact]
        public void Chart_of_accounts_renumbers_an_account_with_its_entries_and_journal_lines()
        {
            AccountWithEntries(false);
            try
            {
                // Every count moves from 97501 to 97502.
                Assert.Contains(Shown(() => Renumber("97502")), d => d.Contains("Kontonummerændringen er gennemført"));
                Assert.Equal("0|0|0|0", Where("97501"));
                Assert.Equal("1|1|1|1", Where("97502"));
                // account_no, the numeric copy of the number, follows as well.
                Assert.Equal("97502", Convert.ToString(Exec("SELECT account_no FROM FinansKonti WHERE Company = 1 AND KontoNr = '97502'")));
            }
            finally
            {
                Exec(CleanRenumber);
            }
        }

        // The change is refused, and nothing moves, when the new number is taken or a journal is open.
        [Fact]
        public void Chart_of_accounts_renumber_is_refused_for_a_taken_number_or_while_a_journal_is_open()
        {
            try
            {
                AccountWithEntries(false);
                // 97503 was seeded by AccountWithEntries, so it counts as taken.
                Assert.Contains(Shown(() => Renumber("97503")), d => d.Contains("findes i forvejen"));
                Assert.Equal("1|1|1|1", Where("97501"));

                // Reseeds with the journal marked InUse.
                AccountWithEntries(true);
                Assert.Contains(Shown(() => Renumber("97502")), d => d.Contains("åbne kassekladder"));
                Assert.Equal("1|1|1|1", Where("97501"));
                // The refused number has received nothing.
                Assert.Equal("0|0|0|0", Where("97502"));
            }
            finally
            {
                Exec(CleanRenumber);
            }
        }

        // "kontoplan", delete (confirmed): offered only for an account without ledger entries, which then goes.
        [Fact]
        public void Chart_of_accounts_deletes_only_an_account_without_entries()
        {
            AccountWithEntries(false);
            var form = StartUp<ChartOfAccounts>("StartupAccountChart");
            try
            {
                var grid = Field<UltraGrid>(form, "gridKonti");
                var tools = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1");
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "97501");
                Application.DoEvents();
                // Delete is disabled because 97501 has a ledger entry.
                Assert.False(tools.Tools["delete"].SharedProps.Enabled);
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "97503");
                // As the user clicks it: the one row selected.
                grid.Selected.Rows.Clear();
                grid.ActiveRow.Selected = true;
                Application.DoEvents();
                Assert.True(tools.Tools["delete"].SharedProps.Enabled);
                // The confirmation is answered Yes.
                MainFormHost.OnDialog = AnswerYes;
                try { Tool(form, "delete"); }
                finally { MainFormHost.OnDialog = null; }
                // "0|1" means 97503 is deleted and 97501 is untouched.
                Assert.Equal("0|1", Exec("SELECT COUNT(*) FROM FinansKonti WHERE Company = 1 AND KontoNr = '97503'") + "|" + Exec("SELECT COUNT(*) FROM FinansKonti WHERE Company = 1 AND KontoNr = '97501'"));
                // The chart's grid no longer lists the deleted account.
                Assert.DoesNotContain(grid.Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["KontoNr"].Value) == "97503");
            }
            finally
            {
                form.Close();
                Exec(CleanRenumber);
            }
        }

        // "kassekladder", delete journal (confirmed): its lines go; a journal that is not kept goes with them, a
        // kept one stays, free for the next user.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Journal_delete_removes_its_lines_and_the_journal_unless_it_is_kept(bool keep)
        {
            int journal = AccountWithEntries(false);
            // Each case of the theory gives the seeded journal its own Keep flag.
            Exec("UPDATE KasseKladder SET Keep = @k WHERE id = @j", new System.Data.SqlClient.SqlParameter("@k", keep), new System.Data.SqlClient.SqlParameter("@j", journal));
            // The snapshot is taken before the picker opens, so finally also closes the picker and
            // the journal window it opens.
            Form[] before = MainFormHost.Main.MdiChildren;
            try
            {
                var picker = StartUp<SelectJournalEntry>("StartupFinanceJournal");
                var grid = Field<UltraGrid>(picker, "gridKasseKladder");
                // The journal is picked by its id, not by its name.
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["Id"].Value) == journal);
                Tool(picker, "vaelgkladde");
                // Choosing the journal in the picker opens its journal window as a new MDI child.
                var form = MainFormHost.Main.MdiChildren.Except(before).OfType<FinansKassekladde_3_2>().Single();
                MainFormHost.OnDialog = AnswerYes;
                try { Tool(form, "deletedbooksheet"); }
                finally { MainFormHost.OnDialog = null; }
                // The lines are gone in both cases, whether the journal is kept or not.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                // The screen closes itself, which frees a kept journal.
                Assert.Equal(keep ? "1|False" : "0|", Exec("SELECT COUNT(*) FROM KasseKladder WHERE id = " + journal) + "|" + Exec("SELECT InUse FROM KasseKladder WHERE id = " + journal));
            }
            finally
            {
                // Under Mono the journal's close is refused (its empty rate field fails its binding's validation):
                // what does not close is disposed.
                foreach (Form f in MainFormHost.Main.MdiChildren.Except(before)) { f.Close(); if (!f.IsDisposed) f.Dispose(); }
                // Removes the journal if the test failed before deleting it.
                Exec(CleanRenumber);
            }
        }
    }
}
