/*
 * Tests the bank reconciliation form by driving its private click handlers through reflection.
 * Each test clears its rows, seeds a bank account, ledger entries and an import profile with
 * Setup, and writes a semicolon statement file to one shared temp path. It then opens the form
 * with Open and checks the form's lists or the saved database rows. The order matters: CleanUp
 * runs before the test and again in finally, Setup comes before Open, and loading comes before
 * auto-reconcile, which comes before reconcile. Saves are not awaited, so tests poll the database
 * while pumping messages, and each test clears the host's error list before checking it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The bank reconciliation screen (002 Shared_forms.BankReconciliation), opened from its Finans menu item. A bank
    // statement file, read through an import
    // profile of the "Bankafstemning" type, is matched against the bank account's ledger entries.
    [Collection("Database")]
    public class BankReconciliationTests
    {
        /// <summary>
        /// These two account numbers and the profile name are the keys CleanUp deletes by, so every
        /// row a test adds must carry one of them to be removed afterwards.
        /// </summary>
        private const string Account = "95870";
        private const string Expense = "95871";
        private const string Profile = "Bankafstemning 958";

        /// <summary>
        /// Reads a field of the form by name, public or not, and casts it. A misspelled name makes
        /// GetField return null, which throws here, so the test fails instead of passing quietly.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Invokes a non-public instance handler with the form as sender and EventArgs.Empty, as a
        /// WinForms click would. A handler declared public is not found by these binding flags.
        /// </summary>
        private static void Call(object form, string name) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>
        /// Deletes the test's rows in an order where dependent rows go first. Nulling
        /// GlobalVar.CurrencyList drops the currency list held in memory, which may still include
        /// the USD row deleted just before.
        /// </summary>
        private static void CleanUp()
        {
            Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "'");
            Exec("DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('" + Account + "', '" + Expense + "')");
            Exec("DELETE FROM ImportDef WHERE Name = '" + Profile + "'");
            // Journal lines are found through their journal's id, so they must go before the
            // journals on the next line.
            Exec("DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn = '" + Profile + "')");
            Exec("DELETE FROM KasseKladder WHERE Kladdenavn = '" + Profile + "'");
            Exec("DELETE FROM VALUTA WHERE Company = 1 AND Valuta = 'USD'");
            GlobalVar.CurrencyList = null;
        }

        /// <summary>
        /// Serializes the table together with its schema, so reading it back restores the column
        /// types, and passes the bytes as a parameter for storage in ImportDef.
        /// </summary>
        internal static System.Data.SqlClient.SqlParameter Xml(string name, System.Data.DataTable table)
        {
            var stream = new System.IO.MemoryStream();
            table.WriteXml(stream, System.Data.XmlWriteMode.WriteSchema);
            return new System.Data.SqlClient.SqlParameter(name, stream.ToArray());
        }

        // The bank account, its ledger entries (date, text, amount) and a profile that reads the statement's
        // semicolon lines as date;text;amount.
        private static int Setup(params object[][] entries)
        {
            // Each entry array holds date, text and amount in that order, and the amount is stored
            // as BelobRV.
            Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, BankReconciliation) VALUES (1, '" + Account + "', 'Bank 958', 'Status', 'Konto', 1)");
            foreach (object[] e in entries)
                Exec("INSERT INTO Finansposter (Company, KontoNr, Dato, Tekst, BelobRV) VALUES (1, '" + Account + "', @d, @t, @b)",
                    new System.Data.SqlClient.SqlParameter("@d", e[0]), new System.Data.SqlClient.SqlParameter("@t", e[1]), new System.Data.SqlClient.SqlParameter("@b", e[2]));
            // The settings table comes from the import code's own builder, so its columns are the
            // ones the import reads. Each column first gets a neutral value (empty string, false,
            // DBNull for byte arrays, 0 otherwise) so no field is left unset, and only the fields
            // on the next lines are changed.
            var settings = new Landaro.GemDocuments.SettingCSVFile().CreteSettingCSVFile();
            var row = settings.NewRow();
            foreach (System.Data.DataColumn c in settings.Columns)
                row[c] = c.DataType == typeof(string) ? (object)"" : c.DataType == typeof(bool) ? (object)false : c.DataType == typeof(byte[]) ? DBNull.Value : (object)0;
            // Code page 1252 matches the encoding the date-and-text test writes its file in, so
            // the "ø" in "Løn" reads back unchanged.
            row["TypeSCV"] = 1; row["DecimalSeperator"] = ","; row["CodePage"] = 1252;
            settings.Rows.Add(row);
            // The column map has one row per statement field: i = 0 maps file column "A" to Dato,
            // i = 1 maps "B" to Tekst, and i = 2 maps "C" to Belob.
            var columns = Landaro.GemDocuments.GemFileFunctionsFunc.CreateDefDataTable();
            string[] fields = { "Dato", "Tekst", "Belob" };
            for (int i = 0; i < fields.Length; i++)
            {
                var c = columns.NewRow();
                foreach (System.Data.DataColumn col in columns.Columns) c[col] = col.DataType == typeof(bool) ? (object)false : "";
                c["FromFeltNavn"] = ((char)('A' + i)).ToString(); c["ToFeltNavn"] = fields[i]; c["DataToColoumn"] = true;
                columns.Rows.Add(c);
            }
            // The profile is stored with the bank-reconciliation import type, which the screen's
            // profile choice looks for. Its new id, read back through SCOPE_IDENTITY, is what Open
            // puts into the profile combo.
            return Convert.ToInt32(Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile) VALUES (1, '" + Profile + "', @t, 0, @s, @d); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new System.Data.SqlClient.SqlParameter("@t", (int)ImportDefType.BankReconciliation), Xml("@s", settings), Xml("@d", columns)));
        }

        // Opens the screen, chooses the profile, the statement file, the account and the period, and loads the lists.
        private static Landaro.Shared_forms.BankReconciliation Open(int profile, string file, DateTime from, DateTime to)
        {
            // Opens the form through the host from the Finance menu. Profile, file, account and
            // period are all set before the load handler, which reads them to fill both lists.
            var form = MainFormHost.Open<Landaro.Shared_forms.BankReconciliation>("Finance", "Bankafstemning", "", 3);
            Field<UltraCombo>(form, "CbImpoertProfile").Value = profile;
            Field<UltraTextEditor>(form, "tbFileName").Text = file;
            Field<UltraCombo>(form, "CbBankAcounts").Value = Account;
            Field<UltraDateTimeEditor>(form, "dtpFromDate").Value = from;
            Field<UltraDateTimeEditor>(form, "dtpToDate").Value = to;
            Call(form, "BtnLoadData_Click");
            return form;
        }

        [Fact]
        public void Auto_reconcile_matches_the_statement_lines_to_the_ledger_entries_and_saves_the_match()
        {
            // Reads the host's main form so it exists before any database or form work starts.
            _ = MainFormHost.Main;
            CleanUp();
            // Every test reuses this path. The Database collection keeps xUnit from running these
            // tests in parallel, so they do not overwrite each other's file.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankafstemning-958.csv");
            try
            {
                // Day 10 keeps the whole period inside the current month whatever its length. For
                // example, day-9 is the 1st and day+15 is the 25th.
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
                // The ledger has Husleje -1250 on day 10 and Indbetaling 17 800 on day 11. The
                // statement has Husleje -1250 on day 10 and Gebyr -35 on day 12. Only Husleje has
                // a partner of the same amount.
                int profile = Setup(new object[] { day, "Husleje", -1250m }, new object[] { day.AddDays(1), "Indbetaling 17", 800m });
                System.IO.File.WriteAllText(file, day.ToString("yyyy-MM-dd") + ";Husleje;-1250\r\n" + day.AddDays(2).ToString("yyyy-MM-dd") + ";Gebyr;-35\r\n");
                // Clearing the errors here means the final Assert.Empty only sees errors raised by
                // this form.
                MainFormHost.Errors.Clear();
                using (var form = Open(profile, file, day.AddDays(-9), day.AddDays(15)))
                {
                    Assert.Equal(2, Field<System.Collections.IList>(form, "SystemItemList").Count);
                    Assert.Equal(2, Field<System.Collections.IList>(form, "FileItemList").Count);
                    // Auto-reconcile pairs the lines, and only the reconcile handler starts saving
                    // the pairs.
                    Call(form, "BtnAutoReconcile_Click");
                    Call(form, "BtnReconcile_Click");
                    // The postings are saved without being awaited (SaveFinansposter): wait for the write.
                    for (int i = 0; i < 100 && Exec("SELECT Reconciled FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "' AND Tekst = 'Husleje'") is DBNull; i++)
                    { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    // Loaded again, the statement line that was matched is known by the lines saved on its posting.
                    Call(form, "BtnLoadData_Click");
                    // A fresh load rebuilds the list from the database, so the Reconciled flags
                    // come from the saved lines and not from the earlier pairing.
                    var lines = Field<System.ComponentModel.BindingList<Landaro.Shared_forms.BankReconciliation_Line>>(form, "FileItemList");
                    Assert.True(lines.Single(l => l.Tekst == "Husleje").Reconciled);
                    Assert.False(lines.Single(l => l.Tekst == "Gebyr").Reconciled);
                }
                // Checked after the using block, so errors raised while the form closes are
                // counted too.
                Assert.Empty(MainFormHost.Errors);
                string where = " FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "' AND Tekst = ";
                Assert.True(Convert.ToBoolean(Exec("SELECT Reconciled" + where + "'Husleje'")));
                // Only the text and amount part is matched, so the format of whatever precedes it
                // in the saved line does not affect the test.
                Assert.Contains("|Husleje|-1250", Convert.ToString(Exec("SELECT ReconciledFileLines" + where + "'Husleje'")));
                // The as bool? cast turns DBNull into false, so a posting never written and one
                // saved as false both count as open.
                Assert.False(Exec("SELECT Reconciled" + where + "'Indbetaling 17'") as bool? ?? false);
            }
            finally { System.IO.File.Delete(file); CleanUp(); }
        }

        /// <summary>
        /// The basic run: no extra clicks, and the journal account is kept in the company's
        /// currency.
        /// </summary>
        [Fact]
        public void The_statement_lines_left_open_become_lines_of_the_chosen_journal_against_the_bank_account() => JournalLinesWritten(null);

        // The journal account kept in another currency: the line's amount in the company's currency is reckoned at that
        // currency's rate (-35 at 690 is -241.50).
        [Fact]
        public void A_journal_line_on_an_account_in_another_currency_is_reckoned_at_its_rate() => JournalLinesWritten(null, "USD");

        // The journal lines are a plain list, which offers the grid no add row: a click just below the last line (where a
        // grid over a list that adds shows its add row), then one on line 1, leave the lines as they are to be written.
        [Fact]
        public void A_click_below_the_journal_lines_and_then_on_line_1_leaves_the_lines_to_be_written() => JournalLinesWritten(form =>
        {
            // Pumping messages first lets the grid lay out its rows, so the row rectangle read
            // next is filled in.
            var grid = Field<UltraGrid>(form, "GridJournal");
            Application.DoEvents();
            // The click lands 100 pixels in from the last row's left edge and half a row's height
            // below its bottom, which is the middle of where the next row would appear.
            var last = grid.InnerView.GetRowDisplayRectangle(grid.Rows.Count - 1, false);
            SalesOrderJobTests.ClickAt(grid.InnerView, last.Left + 100, last.Bottom + last.Height / 2);
            SalesOrderJobTests.Click(grid, grid.Rows[0], "Tekst");
        });

        // "Opret kladde" goes to the journal-lines tab, where the journal and its account are chosen, "Vis kladde" shows the
        // statement lines left open, the user's clicks are made there, and "Opret kladde" writes the lines.
        private static void JournalLinesWritten(Action<Landaro.Shared_forms.BankReconciliation> clicks, string currency = null)
        {
            _ = MainFormHost.Main;
            CleanUp();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankafstemning-958.csv");
            try
            {
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
                // Only Husleje is in the ledger, so after auto-reconcile the Gebyr -35 line is the
                // one statement line left open for the journal.
                int profile = Setup(new object[] { day, "Husleje", -1250m });
                // The journal is named after the profile so CleanUp finds it, and its id is what
                // the journal combo is set to.
                int journal = Convert.ToInt32(Exec("INSERT INTO KasseKladder (Company, Kladdenavn, UserName, InUse, Standing, Keep, NummerSerieName, UdligningerPopup, valuta_col, dim_col)"
                    + " VALUES (1, '" + Profile + "', '', 0, 0, 0, 'Bilagsnr', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                // With no currency given, Valuta is stored as NULL and the account is kept in the
                // company's currency.
                Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Valuta) VALUES (1, '" + Expense + "', 'Gebyrer 958', 'Resultatopgørelse', 'Konto', @v)",
                    new System.Data.SqlClient.SqlParameter("@v", (object)currency ?? DBNull.Value));
                // The expected -241.5 in the foreign-currency case equals -35 × 690 / 100.
                if (currency != null)
                    Exec("INSERT INTO VALUTA (Company, Valuta, Kurs, Beskrivelse, VarePrisIValuta) VALUES (1, @c, 690, 'Dollar', 0)", new System.Data.SqlClient.SqlParameter("@c", currency));
                System.IO.File.WriteAllText(file, day.ToString("yyyy-MM-dd") + ";Husleje;-1250\r\n" + day.AddDays(2).ToString("yyyy-MM-dd") + ";Gebyr;-35\r\n");
                MainFormHost.Errors.Clear();
                using (var form = Open(profile, file, day.AddDays(-9), day.AddDays(15)))
                {
                    // The journal and its account are chosen after reconciling and before the
                    // lines are shown, because the show handlers and the create handler read these
                    // two combos.
                    Call(form, "BtnAutoReconcile_Click");
                    Call(form, "BtnReconcile_Click");
                    Field<UltraCombo>(form, "CbJournal").Value = journal;
                    Field<UltraCombo>(form, "CbJournalAccount").Value = Expense;
                    Call(form, "BtnShowLedger_Click");
                    Call(form, "BtnShowJounalLines_Click");
                    // The optional clicks run after the lines are shown, since they click the
                    // journal grid that those handlers fill.
                    clicks?.Invoke(form);
                    Call(form, "BtnCreateJournal_Click");
                    // The reconciled posting's unawaited save ends before the rows are cleaned up.
                    for (int i = 0; i < 100 && Exec("SELECT Reconciled FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "' AND Tekst = 'Husleje'") is DBNull; i++)
                    { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                Assert.Empty(MainFormHost.Errors);
                // Exactly one line proves that the reconciled Husleje line was left out of the
                // journal.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM KasseKladde WHERE KladdeId = " + journal)));
                // CONVERT style 120 gives "yyyy-mm-dd hh:mi:ss", and varchar(10) keeps only the
                // date, so it compares with day+2 formatted the same way.
                Assert.Equal("Gebyr|" + Expense + "|" + Account + "|" + day.AddDays(2).ToString("yyyy-MM-dd"),
                    Convert.ToString(Exec("SELECT Tekst + '|' + DKontoNr + '|' + Mkonto + '|' + CONVERT(varchar(10), Dato, 120) FROM KasseKladde WHERE KladdeId = " + journal)));
                // Belob keeps the statement amount as read from the file, while BelobRV, checked
                // next, is in the company's currency.
                Assert.Equal(-35m, Convert.ToDecimal(Exec("SELECT Belob FROM KasseKladde WHERE KladdeId = " + journal)));
                Assert.Equal(currency == null ? -35m : -241.5m, Convert.ToDecimal(Exec("SELECT BelobRV FROM KasseKladde WHERE KladdeId = " + journal)));
            }
            finally { System.IO.File.Delete(file); CleanUp(); }
        }

        // With the date and text checks on, a statement line pairs only with a posting of the same amount that lies
        // within the day span and bears the same text; the checks narrow, the amount always has to match.
        [Fact]
        public void Auto_reconcile_with_the_date_and_text_checks_pairs_only_postings_within_the_day_span_and_of_the_same_text()
        {
            _ = MainFormHost.Main;
            CleanUp();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankafstemning-958.csv");
            try
            {
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
                // Each pair fails at most one check. Husleje has a matching amount and text but is
                // 3 days off, which exceeds the span of 1. Løn is on day 11 against the
                // statement's day 10, within the span, with the same text and amount, so it pairs.
                // Gebyr's text differs ("Gebyr bank"). Renter's amounts differ (12 against 13).
                int profile = Setup(new object[] { day, "Husleje", -1250m }, new object[] { day.AddDays(1), "Løn", 500m },
                    new object[] { day, "Gebyr", -35m }, new object[] { day, "Renter", 12m });
                // Written in code page 1252 to match the profile's CodePage, so "Løn" in the file
                // compares equal to the ledger's "Løn".
                System.IO.File.WriteAllText(file, day.AddDays(3).ToString("yyyy-MM-dd") + ";Husleje;-1250\r\n" + day.ToString("yyyy-MM-dd") + ";Løn;500\r\n"
                    + day.ToString("yyyy-MM-dd") + ";Gebyr bank;-35\r\n" + day.ToString("yyyy-MM-dd") + ";Renter;13\r\n", System.Text.Encoding.GetEncoding(1252));
                using (var form = Open(profile, file, day.AddDays(-9), day.AddDays(15)))
                {
                    // The checks are set after the load and before auto-reconcile, which reads
                    // them when it pairs.
                    Field<UltraCheckEditor>(form, "CbxCheckDate").Checked = true;
                    Field<UltraCheckEditor>(form, "CbxCheckText").Checked = true;
                    Field<UltraNumericEditor>(form, "TbxDaySpan").Value = 1;
                    Call(form, "BtnAutoReconcile_Click");
                    // After auto-reconcile, SelectedSystemItems holds the paired postings and
                    // SelectedFileItems holds the paired statement lines. The two sides of a pair
                    // share a ReconciledId.
                    var paired = Field<System.ComponentModel.BindingList<Landaro.Shared_forms.BankReconciliation_Line>>(form, "SelectedSystemItems");
                    Assert.Equal(new[] { "Løn" }, paired.Select(l => l.Tekst).ToArray());
                    var fileLines = Field<System.ComponentModel.BindingList<Landaro.Shared_forms.BankReconciliation_Line>>(form, "SelectedFileItems");
                    // Single also fails if any statement line other than Løn was paired.
                    Assert.Equal(paired[0].ReconciledId, fileLines.Single().ReconciledId);
                }
            }
            finally { System.IO.File.Delete(file); CleanUp(); }
        }

        // A statement line and a posting ticked by hand whose amounts differ do not balance: the posting stays open.
        [Fact]
        public void A_posting_ticked_by_hand_against_a_statement_line_of_another_amount_is_not_saved_as_reconciled()
        {
            _ = MainFormHost.Main;
            CleanUp();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankafstemning-958.csv");
            try
            {
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
                // The posting is -1250 and the statement line is -35, so the two ticked lines
                // cannot balance.
                int profile = Setup(new object[] { day, "Husleje", -1250m });
                System.IO.File.WriteAllText(file, day.ToString("yyyy-MM-dd") + ";Gebyr;-35\r\n");
                string reconciled = "SELECT Reconciled FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "' AND Tekst = 'Husleje'";
                using (var form = Open(profile, file, day.AddDays(-9), day.AddDays(15)))
                {
                    var system = Field<UltraGrid>(form, "GridSystemList");
                    var statement = Field<UltraGrid>(form, "GridFileList");
                    // Clicking the Selected cell ticks a line by hand, as a user would, without
                    // going through auto-reconcile.
                    SalesOrderJobTests.Click(system, system.Rows[0], "Selected");
                    SalesOrderJobTests.Click(statement, statement.Rows[0], "Selected");
                    Assert.Single(Field<System.Collections.IList>(form, "SelectedSystemItems"));
                    Assert.Single(Field<System.Collections.IList>(form, "SelectedFileItems"));
                    Call(form, "BtnReconcile_Click");
                    // Nothing should be written here, so the loop usually runs all 40 rounds
                    // (about 2 seconds), which gives any save time to land before the check.
                    for (int i = 0; i < 40 && Exec(reconciled) is DBNull; i++)
                    { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                Assert.False(Exec(reconciled) as bool? ?? false);
            }
            finally { System.IO.File.Delete(file); CleanUp(); }
        }

        [Fact]
        public void Undoing_the_reconciliation_of_the_period_reopens_its_reconciled_postings()
        {
            _ = MainFormHost.Main;
            CleanUp();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bankafstemning-958.csv");
            try
            {
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
                int profile = Setup(new object[] { day, "Husleje", -1250m });
                // Marks the posting as already reconciled, with an id and a saved file line, so
                // there is something for the undo to clear.
                Exec("UPDATE Finansposter SET Reconciled = 1, ReconciledId = 'r-958', ReconciledFileLines = 'x|Husleje|-1250' WHERE Company = 1 AND KontoNr = '" + Account + "'");
                System.IO.File.WriteAllText(file, day.ToString("yyyy-MM-dd") + ";Husleje;-1250\r\n");
                // Answers Yes to the confirmation the undo asks for. The finally block resets the
                // hook so later tests do not get the same answer.
                MainFormHost.OnDialog = f => { f.DialogResult = DialogResult.Yes; return true; };
                using (var form = Open(profile, file, day.AddDays(-9), day.AddDays(15)))
                {
                    Call(form, "BtnOpenInPeriod_Click");
                    // Polls until Reconciled reads false, for at most 100 rounds of 50 ms.
                    for (int i = 0; i < 100 && Convert.ToBoolean(Exec("SELECT Reconciled FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "'")); i++)
                    { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                }
                // If either text column were NULL, the concatenation would yield NULL and
                // Convert.ToString would give "", so "0||" shows that the flag is 0 and that both
                // columns hold empty strings.
                Assert.Equal("0||", Convert.ToString(Exec("SELECT CAST(CAST(Reconciled AS int) AS varchar(5)) + '|' + ReconciledId + '|' + ReconciledFileLines FROM Finansposter WHERE Company = 1 AND KontoNr = '" + Account + "'")));
            }
            finally { MainFormHost.OnDialog = null; System.IO.File.Delete(file); CleanUp(); }
        }
    }
}
