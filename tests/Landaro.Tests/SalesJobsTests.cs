/*
 * Opens screens and reports of the main form's Sales menu through MainFormHost.Open, feeds them
 * rows the test inserts, and answers or cancels their dialogs through MainFormHost.OnDialog. Each
 * test then checks either the database or the data sources of the FastReport report a job put on
 * screen. Helpers build and drop customers with entries, type into bound editors, press toolbar
 * buttons, pick grid rows and collect dialog texts. Each test that sets OnDialog resets it to null
 * in a finally block, because the host is shared by the tests of the Database collection and a
 * handler left behind would answer the next test's dialogs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The sales jobs of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked) that the other sales tests leave: opened through the
    // main form's dispatch, run on rows the test makes, read back from the database or the report stand-in.
    [Collection("Database")]
    public class SalesJobsTests
    {
        /// <summary>
        /// Reads a private instance field by name and casts it; an unknown name makes GetField
        /// return null, so the call throws a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Writes every binding of the editor back to its source after setting the text, so a
        /// following save sees the value; numbers pass through Convert.ToString and are typed as
        /// their text in the current culture.
        /// </summary>
        private static void Type(Control editor, object value)
        {
            editor.Text = Convert.ToString(value);
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // The text a dialog shows: its controls' texts and its own text fields (a message box draws its text itself).
        private static string Text(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Text));
        /// <summary>
        /// Text walks the control tree recursively, adding each control's text before its
        /// children's; DialogText adds every non-public string field of the form's own type, and a
        /// null field joins as an empty string.
        /// </summary>
        private static string DialogText(Form f) => Text(f) + " " + string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string));

        // Runs an action and gives the texts of the dialogs it showed (each closed as its user would cancel it).
        private static System.Collections.Generic.List<string> Shown(Action action)
        {
            // Texts are collected in the order the dialogs appear; OnDialog is cleared in finally
            // even when the action throws, in which case no list is returned.
            var shown = new System.Collections.Generic.List<string>();
            MainFormHost.OnDialog = f => { shown.Add(DialogText(f)); return false; };
            try { action(); }
            finally { MainFormHost.OnDialog = null; }
            return shown;
        }

        /// <summary>
        /// Makes the first row whose cell reads as the value the active row; the tests rely on the
        /// form reacting to the new active row, and with no match the active row is left unchanged
        /// and false is returned.
        /// </summary>
        private static bool Pick(Infragistics.Win.UltraWinGrid.UltraGrid grid, string column, string value)
        {
            var row = grid.Rows.FirstOrDefault(r => Convert.ToString(r.Cells[column].Value) == value);
            if (row != null) grid.ActiveRow = row;
            return row != null;
        }

        private static MainformLandaro Main()
        {
            // Clears what earlier tests recorded, so assertions on Errors see only this test's
            // errors.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            return MainFormHost.Main;
        }

        // A customer of group 1 with its entries (date, due date, amount).
        private static void Customer(string no, params (string dato, string forfald, decimal belob)[] posts)
        {
            // Momskode and Gruppe are both 1, and is_active is not set; tests that need the
            // customer listed as active set it afterwards.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode) VALUES (1, @no, 'Salgsjob Kunde', 1, 'DKK', 1)", new SqlParameter("@no", no));
            // Voucher numbers restart at 990700 on each call, one per entry; each entry is open
            // (Closed 0, nothing settled), without VAT, with the same amount in the local and
            // currency columns at rate 100.
            int bilag = 990700;
            foreach (var p in posts)
                Exec("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                    + " VALUES (1, @d, @f, @b, 'Faktura', @no, @a, 0, 'DKK', @a, 0, 100, '4', 0, 0)",
                    new SqlParameter("@d", DateTime.Parse(p.dato)), new SqlParameter("@f", DateTime.Parse(p.forfald)), new SqlParameter("@b", bilag++),
                    new SqlParameter("@no", no), new SqlParameter("@a", p.belob));
        }

        private static void DropCustomer(string no)
        {
            // Entries are deleted before the customer, both in one batch.
            Exec("DELETE FROM Debpost WHERE Company = 1 AND KontoNr = @no; DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = @no", new SqlParameter("@no", no));
        }

        // The report that a job showed on the screen: the print prompt is answered with the screen, the date prompts
        // with the date given; any other dialog is recorded and cancelled.
        private static FastReport.Report ShowReport(string key, int subGroup, DateTime date)
        {
            // Each form is answered only once; if the host passes the same form again, the handler
            // returns true without changing it.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (f is Functions.PromptPrint print)
                {
                    // Screen output and OK make the job build a preview rather than print.
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.DialogResult = DialogResult.OK;
                }
                else if (f is Functions.select_date_currency sdc)
                {
                    sdc.dtpList_date.DateTime = date;
                    // The date dialog's button handler is called directly after the date is set,
                    // which makes the dialog take that date.
                    typeof(Functions.select_date_currency).GetMethod("buLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sdc, new object[] { null, EventArgs.Empty });
                }
                else
                    return false;
                return true;
            };
            try
            {
                // A null preview means the job opened none; callers turn that into a failure with
                // NotNull.
                var preview = MainFormHost.Open<Reports.PreviewReport>("Sales", key, "", subGroup);
                if (preview == null) return null;
                // The report is taken from the preview control before the form is closed, so the
                // test can still read its data sources.
                FastReport.Report report = preview.previewControl.Report;
                preview.Close();
                return report;
            }
            finally { MainFormHost.OnDialog = null; }
        }

        [Fact]
        public void Balance_list_shows_each_customers_balance_and_what_of_it_is_overdue_at_the_chosen_date()
        {
            Main();
            DropCustomer("SJ-D1");
            try
            {
                // Overdue at 31 March: the January invoice; the March invoice falls due in April; the May one is later.
                Customer("SJ-D1", ("2026-01-10", "2026-02-10", 500m), ("2026-03-20", "2026-04-20", 300m), ("2026-05-02", "2026-06-01", 1000m));

                // Worked example at 31 March: the balance is 500 + 300 = 800, as the May invoice
                // is dated later, and only the January invoice, due 10 February, is overdue,
                // giving 500.
                FastReport.Report report = ShowReport("Saldoliste", 2, new DateTime(2026, 3, 31));

                Assert.NotNull(report);
                // Single also checks that the customer appears only once in the list.
                DataRow row = ((DataTable)report.GetDataSource("DebitorSaldoliste").Data).Rows.Cast<DataRow>().Single(r => (string)r["DebitorNr"] == "SJ-D1");
                Assert.Equal(800m, Convert.ToDecimal(row["Saldo"]));
                Assert.Equal(500m, Convert.ToDecimal(row["Forfalden"]));
            }
            finally
            {
                DropCustomer("SJ-D1");
            }
        }

        [Fact]
        public void Customer_group_screen_adds_groups_with_their_collective_accounts_and_refuses_one_without()
        {
            Main();
            // Clears all three group numbers, including 918, which must stay absent.
            Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr IN (917, 918, 919)");
            try
            {
                using (var form = MainFormHost.Open<DebitorGrupper>("Sales", "Debitorgrupper", "", 4))
                {
                    Tool(form, "add");
                    // Type pushes each value into the bound row, so the save stores number, name
                    // and collective account.
                    Type(Field<Control>(form, "eNr"), 917);
                    Type(Field<Control>(form, "eNavn"), "Eksport");
                    Type(Field<Control>(form, "eSamlekonto"), "5600");
                    Tool(form, "save");
                    // A second new group in the same session is a row of its own.
                    Tool(form, "add");
                    Type(Field<Control>(form, "eNr"), 919);
                    Type(Field<Control>(form, "eNavn"), "Udland");
                    Type(Field<Control>(form, "eSamlekonto"), "5610");
                    Tool(form, "save");
                }
                // Bars join name and account, so one query checks both for each group.
                Assert.Equal("Eksport|5600", Convert.ToString(Exec("SELECT Navn + '|' + SamleFinansNr FROM DEBGRP WHERE Company = 1 AND GruppeNr = 917")));
                Assert.Equal("Udland|5610", Convert.ToString(Exec("SELECT Navn + '|' + SamleFinansNr FROM DEBGRP WHERE Company = 1 AND GruppeNr = 919")));

                using (var form = MainFormHost.Open<DebitorGrupper>("Sales", "Debitorgrupper", "", 4))
                {
                    Tool(form, "add");
                    Type(Field<Control>(form, "eNr"), 918);
                    Type(Field<Control>(form, "eNavn"), "Uden konto");
                    // Saving with no collective account must show a dialog whose text contains the
                    // required-field message; Shown cancels it, and the count below proves nothing
                    // was stored.
                    Assert.Contains(Shown(() => Tool(form, "save")), d => d.Contains("Samlekonto skal udfyldes"));
                }
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM DEBGRP WHERE Company = 1 AND GruppeNr = 918")));
            }
            finally
            {
                Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr IN (917, 918, 919)");
            }
        }

        // Debitorgrupper: Samlekonto is a drop-down list of the accounts. "5820" typed into it key by key (each key as the
        // message loop hands it, then its character) picks 5820 (not 5520, the first that "5" begins), and a key that makes
        // the text begin no account leaves it there; Gem stores 5820.
        [Fact]
        public void Customer_group_collective_account_typed_is_the_account_that_the_text_begins()
        {
            Main();
            // Clears group 916 from an earlier run before it is added.
            Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr = 916");
            try
            {
                using (var form = MainFormHost.Open<DebitorGrupper>("Sales", "Debitorgrupper", "", 4))
                {
                    Tool(form, "add");
                    Type(Field<Control>(form, "eNr"), 916);
                    Type(Field<Control>(form, "eNavn"), "Eksport");
                    // Keys go to the editor's first child control, which is focused first, as it
                    // would be for a typing user.
                    var box = Field<Control>(form, "eSamlekonto").Controls[0];
                    box.Focus();
                    // After '5', '8', '2', '0' the whole text must read 5820, not an account that
                    // only its first key begins.
                    foreach (char ch in "5820") SalesOrderJobTests.Key(box, ch);
                    Assert.Equal("5820", Field<Control>(form, "eSamlekonto").Text);
                    // '9' would make 58209, which begins no account, so the text stays 5820 and
                    // that is what the save stores.
                    SalesOrderJobTests.Key(box, '9');
                    Tool(form, "save");
                }
                Assert.Equal("5820", Convert.ToString(Exec("SELECT SamleFinansNr FROM DEBGRP WHERE Company = 1 AND GruppeNr = 916")));
            }
            finally
            {
                Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr = 916");
            }
        }

        // "Salgsordre": Tilføj faktura asks for the customer (picked in the customer search it opens) and makes the draft
        // invoice for that customer with the next number of the sales order series and the customer's name and group.
        [Fact]
        public void Sales_order_screen_adds_a_draft_invoice_for_the_customer_picked_in_the_search()
        {
            Main();
            // The PostingTests instance is relied on for the PT-D1 customer, whose name the check
            // expects as 'Posting Kunde'; it is disposed in finally.
            var setup = new PostingTests();
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'";
            // Removes drafts of PT-D1 left by earlier runs and sets it active, so the customer
            // search can list it.
            Exec(Clean + "; UPDATE Debitor SET is_active = 1 WHERE DebitorNr = 'PT-D1'");
            ProductTools.GetStaticProductsList(true);
            // The series number is read before the screen runs; the new draft must carry exactly
            // this number.
            int next = Convert.ToInt32(Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Salgsordre' AND Modul = 'Salg'"));
            // Only the customer search is answered: it picks PT-D1 and sets OK, and the assignment
            // inside the condition yields true only when the row was found; every other dialog
            // gets false.
            MainFormHost.OnDialog = f => f is Functions.search_form_debitor pick && Pick(pick.gridValgFrom, "DebitorNr", "PT-D1")
                && (f.DialogResult = DialogResult.OK) == DialogResult.OK;
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                    Tool(form, "addinvoice");

                // Name, type 4, the series number and group 1 are joined with bars into one
                // string.
                Assert.Equal("Posting Kunde|4|" + next + "|1", Convert.ToString(Exec(
                    "SELECT FakKundeNavn + '|' + CAST(BilagsType AS varchar(5)) + '|' + CAST(BilagsNr AS varchar(10)) + '|' + CAST(FakKundeGruppe AS varchar(5)) FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
                setup.Dispose();
            }
        }

        // "Abonnement typer": Tilføj makes a type for the active company, stamped with its creator; Gem stores it as typed,
        // its "calculated" box with it.
        [Fact]
        public void Subscription_type_screen_adds_a_type_for_the_active_company()
        {
            Main();
            ProductTools.GetStaticProductsList(true);
            // Removes the type left by an earlier run, so the check reads only this run's row.
            Exec("DELETE FROM AbbType WHERE TypeBeskrivelse = 'Månedlig service'");
            try
            {
                using (var form = MainFormHost.Open<Landaro.ABB.AbbTypes>("Sales", "Abonnement typer", "", 4))
                {
                    Tool(form, "add");
                    Type(Field<Control>(form, "tbText"), "Månedlig service");
                    var calculated = Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbCalculated");
                    calculated.Checked = true;
                    // Checked is written through the editor's bindings as well, since setting it
                    // alone leaves the bound row unchanged.
                    foreach (Binding b in calculated.DataBindings) b.WriteValue();
                    Tool(form, "save");
                }
                // Company 1, the creator as the Windows user name upper-cased, and the calculated
                // flag cast to 1.
                Assert.Equal("1|" + Environment.UserName.ToUpper() + "|1", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(5)) + '|' + OpretteAf + '|' + CAST(CAST(TypeIsCalculated AS int) AS varchar(1)) FROM AbbType WHERE TypeBeskrivelse = 'Månedlig service'")));
            }
            finally
            {
                Exec("DELETE FROM AbbType WHERE TypeBeskrivelse = 'Månedlig service'");
            }
        }

        // "Ordreoversigt": the open orders (drafts) of the company with their lines go to the report, each order with its
        // dimension read as a number.
        [Fact]
        public void Order_overview_shows_the_open_orders_with_their_lines_and_dimension()
        {
            Main();
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE Company = 1 AND BilagsNr = 990801; DELETE FROM FAKHVD_TMP WHERE Company = 1 AND BilagsNr = 990801";
            Exec(Clean);
            try
            {
                // Dim is stored as the text '7'; the report must show it as a number in dim_int.
                int id = Convert.ToInt32(Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn, Dim) VALUES (1, 2, 990801, 'SJ-D2', 'Oversigt Kunde', '7'); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, VareNr, Betegnelse, Antal, Pris, Ialt, FakHvd_id) VALUES (1, 2, 990801, 1, 'SJ-1', 'Oversigtsvare', 2, 50, 100, " + id + ")");

                FastReport.Report report = ShowReport("Ordreoversigt", 2, DateTime.Today);

                Assert.NotNull(report);
                DataRow order = ((DataTable)report.GetDataSource("Ordre").Data).Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["BilagsNr"]) == 990801);
                // Assert.Equal compares as object here, so it passes only when dim_int holds a
                // boxed Int32; a long or decimal 7 would not be equal.
                Assert.Equal(7, order["dim_int"]);
                Assert.Contains(((DataTable)report.GetDataSource("OrdreLinjer").Data).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["BilagsNr"]) == 990801 && (string)r["VareNr"] == "SJ-1");
            }
            finally
            {
                Exec(Clean);
            }
        }

        // "Kontoudtog" on a ledger with no entries opens with the entries grid's columns (the customers' relation is bound
        // with no current customer); once customers have entries, the entries grid shows those of the customer picked.
        [Fact]
        public void Account_statement_opens_on_an_empty_ledger_and_shows_the_picked_customers_entries()
        {
            Main();
            // The cached customer list is reloaded after dropping the rows, so later screens do
            // not list the removed customers.
            Action drop = () => { DropCustomer("SJ-D4"); DropCustomer("SJ-D5"); Landaro.Functions.InMemoryLists.Customers(true); };
            drop();
            try
            {
                // A customer with no entries, active so that the screen lists it.
                Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'SJ-D4', 'Uden poster', 1, 'DKK', 1, 1)");
                Landaro.Functions.InMemoryLists.Customers(true);
                using (var form = MainFormHost.Open<DebitorKontoudtog>("Sales", "Kontoudtog", "", 2))
                {
                    var poster = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridPoster");
                    // The entries grid must have its Dato column shown even when there are no
                    // entries.
                    Assert.False(poster.DisplayLayout.Bands[0].Columns["Dato"].Hidden);
                }
                DropCustomer("SJ-D4");
                // Customer restarts voucher numbers for each call, so SJ-D4's entry and SJ-D5's
                // first entry both get 990700.
                Customer("SJ-D4", ("2026-01-10", "2026-02-10", 300m));
                Customer("SJ-D5", ("2026-01-12", "2026-02-12", 500m), ("2026-01-20", "2026-02-20", 70m));
                // Customer does not set is_active, so both are made active here before the list is
                // reloaded.
                Exec("UPDATE Debitor SET is_active = 1 WHERE DebitorNr IN ('SJ-D4', 'SJ-D5')");
                Landaro.Functions.InMemoryLists.Customers(true);
                using (var form = MainFormHost.Open<DebitorKontoudtog>("Sales", "Kontoudtog", "", 2))
                {
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridDebitor");
                    var poster = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridPoster");
                    Assert.True(Pick(grid, "DebitorNr", "SJ-D5"));
                    // Amounts are sorted before comparing, so the grid's row order does not
                    // matter: 70 and 500 for SJ-D5.
                    Assert.Equal(new[] { 70m, 500m }, poster.Rows.Select(r => Convert.ToDecimal(r.Cells["BelobRV"].Value)).OrderBy(v => v));
                    Assert.True(Pick(grid, "DebitorNr", "SJ-D4"));
                    // Picking SJ-D4 afterwards leaves only its 300, so the grid shows the picked
                    // customer's entries alone.
                    Assert.Equal(new[] { 300m }, poster.Rows.Select(r => Convert.ToDecimal(r.Cells["BelobRV"].Value)));
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally { drop(); }
        }


        // "Kontoudtog": the customers are listed with their balances; Godkend prints the statement of each marked customer
        // for the period chosen (here to the screen) and notes it in the customer's document history.
        [Fact]
        public void Account_statement_prints_the_marked_customers_statement_and_notes_it_in_its_history()
        {
            Main();
            const string Clean = "DELETE FROM DocHistory WHERE Company = 1 AND KontoLink = 'SJ-D3'";
            DropCustomer("SJ-D3");
            Exec(Clean);
            // Cleared before and after the test, so a value set by another test does not carry
            // over.
            GlobalVar.FixedAccounts = null;
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                // The print prompt is answered with screen output and OK, so the statement is
                // shown, not printed.
                if (f is Functions.PromptPrint_lang print)
                {
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.DialogResult = DialogResult.OK;
                }
                else if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // The period 1 January to 31 March 2026 covers the January entry; these dates
                    // reappear in the expected history text.
                    dates.dtpListStartDate.DateTime = new DateTime(2026, 1, 1);
                    dates.dtpListSlutDate.DateTime = new DateTime(2026, 3, 31);
                    dates.DialogResult = DialogResult.OK;
                }
                else
                    return false;
                return true;
            };
            try
            {
                Customer("SJ-D3", ("2026-01-10", "2026-02-10", 500m));
                Exec("UPDATE Debitor SET is_active = 1 WHERE DebitorNr = 'SJ-D3'");
                Landaro.Functions.InMemoryLists.Customers(true);

                using (var form = MainFormHost.Open<DebitorKontoudtog>("Sales", "Kontoudtog", "", 2))
                {
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridDebitor");
                    Assert.True(Pick(grid, "DebitorNr", "SJ-D3"));
                    // 500 is the customer's one open entry.
                    Assert.Equal(500m, Convert.ToDecimal(grid.ActiveRow.Cells["DebSaldo"].Value));
                    // ClickRow marks the active row, then the approve handler runs with a null
                    // sender.
                    typeof(DebitorKontoudtog).GetMethod("ClickRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid.ActiveRow });
                    typeof(DebitorKontoudtog).GetMethod("buGodkend_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }

                // The short text, then the period as the two dates in the current culture's short
                // format, a newline and the output; the bar joins the two columns.
                Assert.Equal("Udskrevet kontoudtog|Periode " + new DateTime(2026, 1, 1).ToShortDateString() + "-" + new DateTime(2026, 3, 31).ToShortDateString() + "\nTil:Skærm",
                    Convert.ToString(Exec("SELECT DocTextShort + '|' + DocTextLong FROM DocHistory WHERE Company = 1 AND KontoLink = 'SJ-D3'")));
            }
            finally
            {
                // Clears the handler before the cleanup deletes rows and reloads the customer
                // list.
                MainFormHost.OnDialog = null;
                DropCustomer("SJ-D3");
                Exec(Clean);
                GlobalVar.FixedAccounts = null;
                Landaro.Functions.InMemoryLists.Customers(true);
            }
        }
    }
}
