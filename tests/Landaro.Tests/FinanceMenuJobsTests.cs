/*
 * Drives the finance and purchase screens of the running main form through reflection and checks
 * what they write to the test database. Field and Call reach private controls and handlers, Tool
 * stands in for a toolbar click, and Items rebuilds the main menu so that each seeded item can be
 * clicked. Each test clears MainFormHost.Errors at its start and asserts it empty afterwards. Each
 * one undoes its database rows and copied files in a finally block, so later tests in the shared
 * "Database" collection start from the seed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The Finans and Køb menus (FinanceMenuClicked, PurchaseMenuClicked): each seeded item opens its screen, and the
    // finance jobs that only these items reach run on the shipped seed.
    [Collection("Database")]
    public class FinanceMenuJobsTests
    {
        /// <summary>
        /// Walks from the runtime type up through each base type, because GetField with Instance
        /// does not return private fields declared on a base class. The first type that declares
        /// the name wins; when none does it returns default(T), so a misspelled name yields null
        /// here rather than an exception. A field of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(form);
            }
            return default(T);
        }

        /// <summary>
        /// Finds a non-public instance method on the runtime type and invokes it, so an exception
        /// in the handler arrives wrapped in TargetInvocationException. DoEvents then pumps the
        /// messages the handler queued, such as new windows, closes and binding updates, before the
        /// caller asserts anything.
        /// </summary>
        internal static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            Application.DoEvents();
        }

        /// <summary>
        /// Calls the form's ToolClick handler as the toolbar would, with the form's own manager as
        /// sender and a new ButtonTool whose key is all that identifies the tool.
        /// </summary>
        private static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        // The menu as CreateMainMenu builds it from the seeded Modules and Module_Items rows.
        private static UltraExplorerBarItem[] Items(MainformLandaro main, string module)
        {
            // The menu control is read only after CreateMainMenu runs with true as its one
            // argument, so the items come from the rows as they stand at this call.
            typeof(MainformLandaro).GetMethod("CreateMainMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { true });
            var menu = (UltraExplorerBar)typeof(MainformLandaro).GetField("TelneDexMenuCtrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            // The module group's container must hold exactly one nested explorer bar, or Single
            // throws. Its items are flattened group by group in collection order, and the first
            // test's expected list depends on that order.
            return menu.Groups[module].Container.Controls.OfType<UltraExplorerBar>().Single()
                .Groups.Cast<UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).ToArray();
        }

        // The files that ship next to the program, put next to the program that runs the tests (the runner) as the
        // screens name it; returns those that were not there, for Remove.
        internal static string[] Beside(params string[] files)
        {
            // Only files absent before the copy are recorded, so Remove deletes just what this
            // call created. Files that already sat beside the runner are kept, though the copy
            // still overwrites them.
            var made = new System.Collections.Generic.List<string>();
            foreach (string file in files)
            {
                string to = System.IO.Path.Combine(Application.StartupPath, file);
                // Creates the Reports subfolder when it is missing, since File.Copy does not
                // create directories.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(to));
                if (!System.IO.File.Exists(to)) made.Add(to);
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), to, true);
            }
            return made.ToArray();
        }

        internal static void Remove(string[] made)
        {
            foreach (string file in made) System.IO.File.Delete(file);
        }

        [Fact]
        public void Finance_and_purchase_menu_items_open_their_screens()
        {
            var main = MainFormHost.Main;
            // The layouts and the bank file are copied before any item is clicked, and the finally
            // block removes them again even when a click throws.
            string[] made = Beside("Reports/CodepageLayout.xml", "Reports/CodePage.xml", "Landaro_Bank.INI");
            // ActiveStdMomsKode is loaded from the firm info of the active company before any
            // screen reads it.
            GlobalVar.ActiveStdMomsKode = Landaro.DAL.DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            // The periods, read again as after the login (the account period test leaves none).
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            // Cleared so that the final Assert.Empty sees only errors raised by these clicks.
            MainFormHost.Errors.Clear();
            var opened = new System.Collections.Generic.List<string>();
            try
            {
                foreach (var item in Items(main, "Finance").Concat(Items(main, "Purchase")))
                {
                    // The MDI children are captured before each click, so the difference
                    // afterwards is the form that item opened. SingleOrDefault gives null when
                    // nothing opened, which records the item as "Key=", as for the year close. It
                    // throws if one click opened two forms.
                    Form[] before = main.MdiChildren;
                    item.PerformClick();
                    Application.DoEvents();
                    Form form = main.MdiChildren.Except(before).SingleOrDefault();
                    opened.Add(item.Key + "=" + form?.GetType().Name);
                    // Closing each form keeps the next item's difference down to its own form.
                    form?.Close();
                }
            }
            finally { Remove(made); }
            // The year close on the seed's one account year says that the next year is missing and closes.
            Assert.Equal(new[] { "Kassekladder=SelectJournalEntry", "Kreditor betalinger=CreditorPayments", "Udvidet opgave søgning finansposter=LandaroSearchMoreFinPost",
                "Kontoplan=ChartOfAccounts", "Udskriv konto specifikationer=UdskrivFinSpec",
                "Finans afslut regnskabsår (Dan Primoposter)=", "VatDeclarationApi=VatDeclarationApi", "Bankafstemning=BankReconciliation",
                "Kassekladde Import=ImportLedger", "SAFT=SAFTForm", "Finansperioder=finance_period", "Finans Perioder (Opret regnskabsår)=FinansCreateYear",
                "Finans Fastekonti opsætning=FinansFasteKonti", "Momskonti=Momskonti", "FinansTaxOther=FinansTaxOther", "finance_groups=FormFinanceGroups",
                "LandaroBankDef=LandaroBankDef", "Købsordre=PurchaseOrder", "Søg i køb=LandaroSearchInPurchase", "Bogførte købsordre=PurchaseOrder", "Kreditorer=Kreditorkartotek",
                "Kreditor Grupper=KreditorGrupper", "OIO Import=oio_import_setting" }, opened);
            Assert.Empty(MainFormHost.Errors);
        }

        // The year after the seeded open year is created with its periods; the year close then offers the open year
        // with the new one as the year it carries into (on the seed's one year alone it refuses and closes).
        [Fact]
        public void Create_year_writes_the_next_years_periods_and_the_year_close_carries_into_it()
        {
            // Any 2027 periods are deleted first, so the screen proposes 2027 and the create
            // starts from no rows, whatever an earlier run left behind.
            Exec("DELETE FROM FinansPeriode WHERE Company = 1 AND YearStart = 2027");
            try
            {
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<FinansCreateYear>("Finance", "Finans Perioder (Opret regnskabsår)", "", 4);
                Assert.Equal(new DateTime(2027, 1, 1), Field<UltraDateTimeEditor>(form, "dtmStartNewYear").DateTime);
                Assert.Equal(new DateTime(2027, 12, 31), Field<UltraDateTimeEditor>(form, "dtmEndNewYear").DateTime);
                // Every MessageBoxForm is answered Yes so the creation's confirmations go through;
                // returning false marks any other form as not handled here.
                MainFormHost.OnDialog = f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.Yes; return true; };
                // The handler is reset in finally so that later tests do not get their message
                // boxes answered Yes.
                try { Call(form, "buNewYearCreate_Click", null, EventArgs.Empty); }
                finally { MainFormHost.OnDialog = null; }
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                // Only months 0, 1, 12 and 100 are compared: 0 and 100 come out Lukket, and 1 and
                // 12 Åben.
                Assert.Equal("0|Lukket 1|Åben 12|Åben 100|Lukket", string.Join(" ", Rows("SELECT Month, StatusType FROM FinansPeriode WHERE Company = 1 AND YearStart = 2027 ORDER BY Month")
                    .Where(r => new[] { 0, 1, 12, 100 }.Contains(Convert.ToInt32(r["Month"]))).Select(r => r["Month"] + "|" + r["StatusType"])));
                // The count of 14 is months 1 to 12 plus the two rows numbered 0 and 100.
                Assert.Equal(14, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FinansPeriode WHERE Company = 1 AND YearStart = 2027")));

                // With 2027 present, the close screen opens instead of refusing, offering 2026 as
                // the open year and 2027 as the year it carries into.
                var close = MainFormHost.Open<FinansCloseYear>("Finance", "Finans afslut regnskabsår (Dan Primoposter)", "", 3);
                Assert.Equal("2026", Field<UltraComboEditor>(close, "cbPrimoPeriode").Text);
                Assert.Equal("2027", Field<UltraTextEditor>(close, "tbNextYearPeriode").Text);
                close.Close();
            }
            finally
            {
                // Removed again so that the menu test's year close still sees the seed's single
                // year and closes.
                Exec("DELETE FROM FinansPeriode WHERE Company = 1 AND YearStart = 2027");
            }
        }

        // The account periods: March of the seeded year is blocked through the screen (edit, status, save); the
        // journals' posting check then refuses a posting dated in it.
        [Fact]
        public void Account_periods_block_a_month_and_a_posting_in_it_is_refused()
        {
            try
            {
                MainFormHost.Errors.Clear();
                var form = MainFormHost.Open<finance_period>("Finance", "Finansperioder", "", 4);
                var grid = Field<UltraGrid>(form, "gridFinansPrimoPerioder");
                // March 2026 is found by the grid's own year_start and month cells; Single throws
                // if the grid holds no such row or more than one.
                var march = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["year_start"].Value) == 2026 && Convert.ToInt32(r.Cells["month"].Value) == 3);
                grid.ActiveRow = march;
                grid.Selected.Rows.Clear();
                grid.Selected.Rows.Add(march);
                Tool(form, "edit");
                // Setting the text to "Spærret" picks the blocked status, which the database then
                // stores as status_type 1.
                Field<UltraComboEditor>(form, "cbPeriodeStatus").Text = "Spærret";
                // As the user leaves the combo: its binding writes the status to the period's row.
                form.ValidateChildren();
                Tool(form, "save");
                form.Close();
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT status_type FROM finance_period WHERE Company = 1 AND year_start = 2026 AND month = 3")));
                // CheckFinancePeriode returns false for a date in the blocked month and writes its
                // reason into message; 2 April, still open, returns true.
                string message = "";
                Assert.False(Landaro.DAL.db_finance_period_func.CheckFinancePeriode(new DateTime(2026, 3, 2), ref message));
                Assert.Equal("Bogføring er ikke tilladt på den angivne dato", message);
                Assert.True(Landaro.DAL.db_finance_period_func.CheckFinancePeriode(new DateTime(2026, 4, 2), ref message));
            }
            finally
            {
                // Reopens March with status_type 0 however far the test got, and clears the cached
                // period list.
                Exec("UPDATE finance_period SET status_type = 0 WHERE Company = 1 AND year_start = 2026 AND month = 3");
                GlobalVar.finance_period_list = null;
            }
        }

        /// <summary>
        /// Deletes the profile by name and deletes the journal's lines before the journal itself,
        /// since the lines are found through that journal's id. It runs before the test to clear
        /// leftovers, and again after it.
        /// </summary>
        private static void CleanLedgerImport() =>
            Exec("DELETE FROM ImportDef WHERE Name = 'Bankfil 852'; DELETE FROM KasseKladde WHERE KladdeId IN (SELECT id FROM KasseKladder WHERE Kladdenavn = 'Bank 852');"
                + " DELETE FROM KasseKladder WHERE Kladdenavn = 'Bank 852'");

        // The ledger import: a semicolon file (date;text;amount) read through a finance voucher profile of the user's
        // into the user's journal, on the bank account against an offset account.
        [Fact]
        public void Ledger_import_reads_a_file_into_a_journal()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kassekladde-852.csv");
            // Two lines with a decimal comma, which matches the profile's "," separator below; the
            // expected -35.00 and 12.50 are these values read with it.
            System.IO.File.WriteAllText(file, "2026-03-02;Gebyr;-35,00\r\n2026-03-03;Renter;12,50\r\n");
            CleanLedgerImport();
            var settings = new Landaro.GemDocuments.SettingCSVFile().CreteSettingCSVFile();
            var row = settings.NewRow();
            // Every column of the new settings row gets a value by its type: string "", bool
            // false, byte[] DBNull and anything else 0. The row is therefore complete before the
            // three settings the file needs are set.
            foreach (System.Data.DataColumn c in settings.Columns)
                row[c] = c.DataType == typeof(string) ? (object)"" : c.DataType == typeof(bool) ? (object)false : c.DataType == typeof(byte[]) ? DBNull.Value : (object)0;
            row["TypeSCV"] = 1; row["DecimalSeperator"] = ","; row["CodePage"] = 1252;
            settings.Rows.Add(row);
            var columns = Landaro.GemDocuments.GemFileFunctionsFunc.CreateDefDataTable();
            string[] fields = { "Dato", "Tekst", "Belob" };
            for (int i = 0; i < fields.Length; i++)
            {
                var c = columns.NewRow();
                foreach (System.Data.DataColumn col in columns.Columns) c[col] = col.DataType == typeof(bool) ? (object)false : "";
                // The file's columns are mapped by letter, with i = 0 giving 'A': A to Dato, B to
                // Tekst and C to Belob.
                c["FromFeltNavn"] = ((char)('A' + i)).ToString(); c["ToFeltNavn"] = fields[i]; c["DataToColoumn"] = true;
                columns.Rows.Add(c);
            }
            // The profile is stored as a finance voucher import, with the two tables serialized
            // into its setting and definition columns; SCOPE_IDENTITY in the same batch returns
            // its new id.
            int profile = Convert.ToInt32(Exec("INSERT INTO ImportDef (Company, Name, ImportType, ImportFileType, ImportSettingFile, ImportDefFile) VALUES (1, 'Bankfil 852', @t, 0, @s, @d); SELECT CAST(SCOPE_IDENTITY() AS int)",
                new System.Data.SqlClient.SqlParameter("@t", (int)ImportDefType.FinanceVoucher), BankReconciliationTests.Xml("@s", settings), BankReconciliationTests.Xml("@d", columns)));
            // A new journal, 'Bank 852' for company 1, receives the lines; its id is taken the
            // same way.
            int journal = Convert.ToInt32(Exec("INSERT INTO KasseKladder (Company, Kladdenavn, UserName, InUse, Standing, Keep, NummerSerieName, UdligningerPopup, valuta_col, dim_col)"
                + " VALUES (1, 'Bank 852', '', 0, 0, 0, 'Bilagsnr', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            try
            {
                MainFormHost.Errors.Clear();
                // using disposes the form even when a handler throws.
                using (var form = MainFormHost.Open<Landaro.ImportDef.Forms.ImportLedger>("Finance", "Kassekladde Import", "", 3))
                {
                    Field<UltraCombo>(form, "CbImpoertProfile").Value = profile;
                    Field<UltraTextEditor>(form, "tbFileName").Text = file;
                    Field<UltraCombo>(form, "CbLedgers").Value = journal;
                    Field<UltraCombo>(form, "CbAcounts").Value = "5820";
                    Field<UltraCombo>(form, "CbOffsetAcounts").Value = "1090";
                    // "Vis kladde" reads the file into the journal's lines, "Opret kladde" writes them.
                    Call(form, "BtnShowLedger_Click", null, EventArgs.Empty);
                    Call(form, "BtnCreateLedger_Click", null, EventArgs.Empty);
                }
                Assert.Empty(MainFormHost.Errors);
                // ORDER BY Dato puts the 2 March line before the 3 March one. The amounts are
                // formatted with the invariant culture, so the comparison does not depend on the
                // machine's culture.
                Assert.Equal(new[] { "Gebyr|-35.00", "Renter|12.50" }, Rows("SELECT Tekst, Belob FROM KasseKladde WHERE KladdeId = " + journal + " ORDER BY Dato")
                    .Select(r => r["Tekst"] + "|" + Convert.ToDecimal(r["Belob"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)));
            }
            finally
            {
                CleanLedgerImport();
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// Fills a DataTable through an adapter on the shared connection Conn; the adapter opens
        /// and closes a closed connection by itself. The rows are returned as an enumerable for
        /// LINQ.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Data.DataRow> Rows(string sql)
        {
            var dt = new System.Data.DataTable();
            new System.Data.SqlClient.SqlDataAdapter(sql, Conn).Fill(dt);
            return dt.Rows.Cast<System.Data.DataRow>();
        }
    }
}
