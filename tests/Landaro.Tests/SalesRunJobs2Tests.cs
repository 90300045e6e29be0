/*
 * Drives the interest and reminder run, the order archive, subscriptions and invoice import
 * through the main form host. Private controls and handlers are reached by reflection. Main resets
 * the recorded errors and dialogs and runs CleanUp. It then inserts customers SR2-D1 and SR2-D0
 * and refreshes the in-memory customer list, so every test starts from the same rows. CleanUp runs
 * again in each finally. The interest tests also construct PostingTests and dispose it last. Tests
 * that set MainFormHost.OnDialog reset it to null in their finally blocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Sales jobs of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked): the interest and reminder run, the order archive and the
    // subscriptions, opened through the main form's dispatch and run on rows the test makes.
    [Collection("Database")]
    public class SalesRunJobs2Tests
    {
        /// <summary>
        /// CleanUp's Finansposter pattern repeats this number literally as '%(D:SR2-D1 %', so
        /// changing the constant means changing that pattern too.
        /// </summary>
        private const string Customer = "SR2-D1";

        /// <summary>
        /// Searches public and non-public instance fields. The cast throws if the field holds
        /// another type, and an unknown name fails at GetValue.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls a private handler with the form as sender and EventArgs.Empty, which is the shape
        /// of a click handler.
        /// </summary>
        private static void Call(object form, string name) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>
        /// Simulates a ribbon click by calling the private ToolClick handler directly. It passes a
        /// newly made ButtonTool that carries only the key, so code that switches on the key runs.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// FAKLIN goes before FAKHVD because its rows are found through the headers' ids; deleting
        /// headers first would leave the lines behind. Ledger postings are matched by the customer
        /// number inside their text. Debitor rows are deleted last.
        /// </summary>
        private static void CleanUp() =>
            Exec("DELETE FROM Debpost WHERE KontoNr IN (@k, 'SR2-D0'); DELETE FROM AbbKart WHERE DebitorNr IN (@k, 'SR2-D0'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr IN (@k, 'SR2-D0');"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr IN (@k, 'SR2-D0')); DELETE FROM FAKHVD WHERE FakKundeNr IN (@k, 'SR2-D0'); DELETE FROM DebpostRykker WHERE KontoNr IN (@k, 'SR2-D0');"
                + " DELETE FROM DebRenteRykkerHist WHERE DebitorNr IN (@k, 'SR2-D0'); DELETE FROM Finansposter WHERE Tekst LIKE '%(D:SR2-D1 %' OR Tekst LIKE '%(D:SR2-D0 %';"
                + " DELETE FROM Debitor WHERE DebitorNr IN (@k, 'SR2-D0')", new SqlParameter("@k", Customer));

        // The main form with the test's customer (and SR2-D0) in the company's customer list.
        private static MainformLandaro Main()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var main = MainFormHost.Main;
            // Cleaning first means the insert starts with no rows of either customer left by an
            // aborted run.
            CleanUp();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta) VALUES (1, @k, 'Rykker Kunde', 1, 'DKK'), (1, 'SR2-D0', 'Anden Kunde', 1, 'DKK')", new SqlParameter("@k", Customer));
            // Refreshes the list after the insert, so screens built from it include both
            // customers.
            Landaro.Functions.InMemoryLists.Customers(true);
            return main;
        }

        // An open customer entry of 1000 kr., due 40 days ago.
        private static void OverdueEntry(string customer = Customer, int voucher = 99201) =>
            Exec("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, Valuta, BilagsType, Closed, UdlignetBelobRV, InterestAmount, ReminderCode)"
                + " VALUES (1, @d, @f, @v, 'Faktura', @k, 1000, 'DKK', 'F', 0, 0, 0, 0)",
                new SqlParameter("@d", DateTime.Today.AddDays(-50)), new SqlParameter("@f", DateTime.Today.AddDays(-40)), new SqlParameter("@k", customer), new SqlParameter("@v", voucher));

        // "Rente / rykker": interest and a first reminder calculated for the overdue entry of the customer marked in the list.
        [Fact]
        public void Interest_run_calculates_interest_and_the_first_reminder_for_the_marked_customers_overdue_entry()
        {
            Main();
            // The chart and posting rules of the posting tests; the fee account is the company's fixed one.
            var setup = new PostingTests();
            // The finally block runs CleanUp before disposing the posting setup.
            try
            {
                OverdueEntry();
                using (var form = MainFormHost.Open<Rentekørsel>("Sales", "Rente / rykker", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "gridDebitor");
                    var row = grid.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == Customer);
                    // Before the run, the grid shows the whole 1000 as the overdue balance.
                    Assert.Equal(1000m, Convert.ToDecimal(row.Cells["ForfaldenDebSaldo"].Value));
                    row.Cells["MakeThisDebitor"].Value = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbRente").Checked = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbRykker").Checked = true;
                    // Calculates within the form only; nothing is approved here.
                    Call(form, "buBeregn_Click");

                    // Follows the grid row's DataRow through the Rel_Debitor_Poster relation.
                    // Single requires exactly one entry.
                    DataRow entry = ((DataRowView)row.ListObject).Row.GetChildRows("Rel_Debitor_Poster").Single();
                    // The expected interest is recomputed with the same booking function at rate
                    // 1.5 for 40 days, then rounded to two decimals away from zero.
                    decimal interest = Math.Round(BusinessLogic.BookingFuncs.CalculateInterestAmount(1000m, 0m, 1.5m, DateTime.Today.AddDays(-40), DateTime.Today, InterestMethod.Exact), 2, MidpointRounding.AwayFromZero);
                    Assert.True(interest > 0m);
                    Assert.Equal(interest, Convert.ToDecimal(entry["InterestAmount"]));
                    Assert.Equal(DateTime.Today, Convert.ToDateTime(entry["LastInterestDate"]));
                    // The reminder code rises from 0 to 1.
                    Assert.Equal(1, Convert.ToInt32(entry["ReminderCode"]));
                    Assert.Equal(interest, Convert.ToDecimal(Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "tbRenteOverAll").Value));
                    // The overall fee shows 100 for the single marked customer.
                    Assert.Equal(100m, Convert.ToDecimal(Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "tbGebyrOverAll").Value));
                    Assert.True(Field<Infragistics.Win.Misc.UltraButton>(form, "buGodkend").Enabled);
                }
                // Checked after the form is disposed, so errors raised on closing are counted too.
                Assert.Empty(MainFormHost.Errors);
            }
            finally { CleanUp(); setup.Dispose(); }
        }

        // "Rente / rykker" approved: the interest and the fee are booked as an invoice to each marked customer, whose entry
        // carries them, and the overdue entry keeps its first reminder.
        [Fact]
        public void Interest_run_approval_books_the_interest_and_fee_invoice_and_marks_the_overdue_entry_reminded()
        {
            Main();
            var setup = new PostingTests();
            try
            {
                // Customers in group 1 with payment terms.
                Exec("UPDATE Debitor SET Gruppe = 1, Momskode = 1, vat_code = 1, Betalingskode = 1 WHERE DebitorNr IN (@k, 'SR2-D0')", new SqlParameter("@k", Customer));
                OverdueEntry();
                // A second voucher number keeps the two customers' entries apart.
                OverdueEntry("SR2-D0", 99202);
                // The approval's prompt is answered OK, the interest note booked without printing it.
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is PromptRenteRykker prompt)) return false;
                    // The no-printing output is chosen, so the interest note is booked without
                    // being printed.
                    prompt.cbPrintTypeOutputRente.SelectedIndex = (int)OutputMetodeRenteRykker.IngenUdskrivning;
                    prompt.DialogResult = DialogResult.OK;
                    return true;
                };
                decimal interest;
                using (var form = MainFormHost.Open<Rentekørsel>("Sales", "Rente / rykker", "", 0))
                {
                    // Marks both test customers by their shared prefix.
                    foreach (var row in Field<UltraGrid>(form, "gridDebitor").Rows.Where(r => Convert.ToString(r.Cells["DebitorNr"].Value).StartsWith("SR2-D")))
                        row.Cells["MakeThisDebitor"].Value = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbRente").Checked = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbRykker").Checked = true;
                    Call(form, "buBeregn_Click");
                    // Both customers have the same entry, 1000 due 40 days ago, so half of the
                    // overall interest is one customer's interest.
                    interest = Convert.ToDecimal(Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "tbRenteOverAll").Value) / 2;
                    Call(form, "buGodkend_Click");
                }
                // Booked: the draft is gone; the invoice holds the fee line and the interest line of the overdue invoice.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP WHERE FakKundeNr = @k", new SqlParameter("@k", Customer))));
                // The other marked customer, after the first, gets its own.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD WHERE FakKundeNr = 'SR2-D0'")));
                // Always binds @k and @v, with voucher 0 by default. Queries that do not use @v
                // ignore it. It reads over the shared Conn.
                DataTable Rows(string sql, int voucher = 0)
                {
                    var table = new DataTable();
                    using (var da = new SqlDataAdapter(sql, Conn))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@k", Customer);
                        da.SelectCommand.Parameters.AddWithValue("@v", voucher);
                        da.Fill(table);
                    }
                    return table;
                }
                // Ordered by line number, which puts the fee line before the interest line.
                var lines = Rows("SELECT l.Betegnelse, l.Pris FROM FAKLIN l JOIN FAKHVD h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = @k ORDER BY l.LinieNr");
                Assert.Equal(new[] { "Gebyr tilskrivning", "Rentetilskrivning vedrørende faktura: 99201" }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Betegnelse"])));
                Assert.Equal(new[] { 100m, interest }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["Pris"])));
                DataRow head = Rows("SELECT BilagsNr, Ialt, Moms FROM FAKHVD WHERE FakKundeNr = @k").Rows.Cast<DataRow>().Single();
                // Ialt minus Moms is compared with the net sum, so the check holds whatever the
                // VAT rate is.
                Assert.Equal(100m + interest, Convert.ToDecimal(head["Ialt"]) - Convert.ToDecimal(head["Moms"]));
                // The customer owes the invoice: its entry carries the interest and the reminder code of the overdue entry,
                // which keeps its first reminder of today.
                DataRow entry = Rows("SELECT BelobRV, InterestAmount, ReminderCode FROM Debpost WHERE KontoNr = @k AND BilagsNr = @v", Convert.ToInt32(head["BilagsNr"])).Rows.Cast<DataRow>().Single();
                // The entry carries the invoice total, the interest and reminder code 1.
                Assert.Equal(new[] { Convert.ToDecimal(head["Ialt"]), interest, 1m }, new[] { entry["BelobRV"], entry["InterestAmount"], entry["ReminderCode"] }.Select(o => Convert.ToDecimal(o)));
                DataRow overdue = Rows("SELECT ReminderCode, LastReminder FROM Debpost WHERE KontoNr = @k AND BilagsNr = 99201").Rows.Cast<DataRow>().Single();
                Assert.Equal(1, Convert.ToInt32(overdue["ReminderCode"]));
                // Only the date part is compared, so any time of day stored with the reminder is
                // ignored.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(overdue["LastReminder"]).Date);
                // The interest note's history row is committed, and the run leaves no tracked transaction open.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM DebRenteRykkerHist WHERE DebitorNr = @k AND DocType = 0", new SqlParameter("@k", Customer))));
                // The tracking connection must not be left open by the approval.
                Assert.NotEqual(ConnectionState.Open, GlobalVar.sqlTransactiontrackingConnection.State);
                Assert.Empty(MainFormHost.Errors);
            }
            finally { MainFormHost.OnDialog = null; CleanUp(); setup.Dispose(); }
        }

        // "Rente / rykker" approved for a second reminder: an older entry reminded three days ago takes interest only,
        // and the letter still goes out for the entry raised to the second reminder, with its history row.
        [Fact]
        public void Interest_run_approval_sends_the_reminder_when_an_interest_only_entry_comes_last()
        {
            Main();
            var setup = new PostingTests();
            try
            {
                Exec("UPDATE Debitor SET Gruppe = 1, Momskode = 1, vat_code = 1, Betalingskode = 1 WHERE DebitorNr = @k", new SqlParameter("@k", Customer));
                // Both entries start at reminder code 1. 99201 was last reminded 20 days ago and
                // 99204 only 3 days ago; they share the same due date.
                Exec("INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, Valuta, BilagsType, Closed, UdlignetBelobRV, InterestAmount, ReminderCode, LastReminder)"
                    + " VALUES (1, @d, @f, 99201, 'Faktura', @k, 1000, 'DKK', 'F', 0, 0, 0, 1, @r1), (1, @d2, @f, 99204, 'Faktura', @k, 500, 'DKK', 'F', 0, 0, 0, 1, @r2)",
                    new SqlParameter("@d", DateTime.Today.AddDays(-50)), new SqlParameter("@d2", DateTime.Today.AddDays(-60)), new SqlParameter("@f", DateTime.Today.AddDays(-40)),
                    new SqlParameter("@k", Customer), new SqlParameter("@r1", DateTime.Today.AddDays(-20)), new SqlParameter("@r2", DateTime.Today.AddDays(-3)));
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is PromptRenteRykker prompt)) return false;
                    prompt.cbPrintTypeOutputRente.SelectedIndex = (int)OutputMetodeRenteRykker.IngenUdskrivning;
                    prompt.DialogResult = DialogResult.OK;
                    return true;
                };
                using (var form = MainFormHost.Open<Rentekørsel>("Sales", "Rente / rykker", "", 0))
                {
                    Field<UltraGrid>(form, "gridDebitor").Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == Customer).Cells["MakeThisDebitor"].Value = true;
                    // Runs the second reminder level instead of the first.
                    Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "cbRunThisRykkerKode").Value = 2;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbRente").Checked = true;
                    Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, "cbRykker").Checked = true;
                    Call(form, "buBeregn_Click");
                    Call(form, "buGodkend_Click");
                }
                // The code-2 reminder history row names 99201, the entry reminded 20 days ago.
                Assert.Equal("99201", Convert.ToString(Exec("SELECT ThisInvoice FROM DebRenteRykkerHist WHERE DebitorNr = @k AND DocType = 1 AND ReminderCode = 2", new SqlParameter("@k", Customer))));
                Assert.Empty(MainFormHost.Errors);
            }
            finally { MainFormHost.OnDialog = null; CleanUp(); setup.Dispose(); }
        }

        // "Rente / rykker": an open entry without a due date is aged from its date when its customer's row is activated.
        [Fact]
        public void Interest_run_ages_an_open_entry_without_due_date_from_its_date()
        {
            Main();
            var setup = new PostingTests();
            try
            {
                // The due date column is left out of the insert, so the entry has no due date; it
                // is dated 50 days ago.
                Exec("INSERT INTO Debpost (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV, Valuta, BilagsType, Closed, UdlignetBelobRV, InterestAmount, ReminderCode)"
                    + " VALUES (1, @d, 99203, 'Faktura', @k, 1000, 'DKK', 'F', 0, 0, 0, 0)",
                    new SqlParameter("@d", DateTime.Today.AddDays(-50)), new SqlParameter("@k", Customer));
                using (var form = MainFormHost.Open<Rentekørsel>("Sales", "Rente / rykker", "", 0))
                {
                    // Activating the row fills the aging fields for that customer.
                    Field<UltraGrid>(form, "gridDebitor").Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == Customer).Activate();
                    // Aged from its date, the entry is 50 days old and lands in the 31-60 bucket;
                    // the 120 bucket stays empty.
                    Assert.Equal(1000m, Convert.ToDecimal(Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "tbSaldo31").Value));
                    Assert.Equal(0m, Convert.ToDecimal(Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(form, "tbSaldo120").Value));
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally { CleanUp(); setup.Dispose(); }
        }

        // Without a fee sales account in the fixed accounts the run can't book its fee: the screen says so and closes.
        [Fact]
        public void Interest_run_closes_at_its_start_without_a_fee_account()
        {
            Main();
            var setup = new PostingTests();
            // The fee account is saved before it is cleared, and the finally block writes it back.
            string fee = Convert.ToString(Exec("SELECT GebyrSalg FROM FasteKonti WHERE Company = 1"));
            Exec("UPDATE FasteKonti SET GebyrSalg = NULL WHERE Company = 1");
            try
            {
                var form = MainFormHost.Open<Rentekørsel>("Sales", "Rente / rykker", "", 0);
                // Processes pending messages, so a close queued while the form starts has run
                // before the check.
                Application.DoEvents();
                // Passes whether no form was returned or the form was already disposed.
                Assert.True(form == null || form.IsDisposed);
                // A message dialog beginning with this prefix was recorded.
                Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("www.company.example"));
            }
            finally { Exec("UPDATE FasteKonti SET GebyrSalg = @g WHERE Company = 1", new SqlParameter("@g", fee)); CleanUp(); setup.Dispose(); }
        }

        // "SalesOrderArchive": the order screen in archive mode lists the archived orders only and shows the active one's number.
        [Fact]
        public void Order_archive_lists_the_archived_orders_only()
        {
            Main();
            // Refreshes the static product list before the order screen opens.
            ProductTools.GetStaticProductsList(true);
            try
            {
                // Two orders of type 2 with the same status, differing only in the archived flag:
                // 99211 is archived, 99212 is not.
                Exec("INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn, archived, OrdreStatus_id, Valuta) VALUES"
                    + " (1, 2, 99211, @k, 'Rykker Kunde', 1, 2, 'DKK'), (1, 2, 99212, @k, 'Rykker Kunde', 0, 2, 'DKK')", new SqlParameter("@k", Customer));
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "SalesOrderArchive", "", 1))
                {
                    var numbers = Field<UltraGrid>(form, "GridOrders").Rows.Select(r => Convert.ToInt32(r.Cells["BilagsNr"].Value)).ToList();
                    Assert.Contains(99211, numbers);
                    Assert.DoesNotContain(99212, numbers);
                    // The title carries the active order's number, and only archived orders are
                    // listed.
                    Assert.Contains("99211", form.Text);
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally { CleanUp(); }
        }

        // "Abonnementer": Tilføj takes the customer picked in the search and the next subscription number; Gem stores the card.
        // A second Tilføj takes the number after it.
        [Fact]
        public void Subscriptions_add_cards_under_the_series_next_numbers_for_the_customer_picked_in_the_search()
        {
            Main();
            ProductTools.GetStaticProductsList(true);
            // The series' current number is the first card's expected number, and the finally
            // block restores it.
            object next = Exec("SELECT Bilag FROM NummerSerie WHERE Company = 1 AND SerieNavn = 'Abonnement' AND Modul = 'Salg'");
            // A card of another customer stands in the list.
            Exec("INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (99221, 1, 'SR2-D0', 0, 2)");
            // Works as a single expression for its side effects. It sets the active row to the
            // test customer, then sets OK. Single throws unless the customer appears exactly once.
            // Other forms get false.
            MainFormHost.OnDialog = f => f is Functions.search_form_debitor pick
                && (pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == Customer)) != null
                && (f.DialogResult = DialogResult.OK) == DialogResult.OK;
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.Subscriptions>("Sales", "Abonnementer", "", 1))
                {
                    // Pressed on the screen's ribbon, as a user does.
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["add"].PerformClick();
                    // The title shows the series number, then the customer's number and name.
                    Assert.Equal("Abonnement: " + next + " [" + Customer + " (Rykker Kunde)]", form.Text);
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["save"].PerformClick();
                    // A second card takes the series' following number.
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["add"].PerformClick();
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["save"].PerformClick();
                }
                // Each expected row joins number, company 1, status 2 and the creator into one
                // string.
                foreach (int n in new[] { Convert.ToInt32(next), Convert.ToInt32(next) + 1 })
                    Assert.Equal(n + "|1|2|admin", Convert.ToString(Exec(
                        "SELECT CAST(AbbNr AS varchar(10)) + '|' + CAST(Company AS varchar(5)) + '|' + CAST(Status AS varchar(5)) + '|' + OprettetAf FROM AbbKart WHERE DebitorNr = @k AND AbbNr = @n",
                        new SqlParameter("@k", Customer), new SqlParameter("@n", n))));
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                // Restoring the series means repeated runs take the same numbers.
                Exec("UPDATE NummerSerie SET Bilag = @n WHERE Company = 1 AND SerieNavn = 'Abonnement' AND Modul = 'Salg'", new SqlParameter("@n", next));
                CleanUp();
            }
        }
        // "Faktura import": Tilføj with no import profile chosen refuses with a message and makes no draft invoice.
        [Fact]
        public void Invoice_import_refuses_without_a_chosen_profile()
        {
            Main();
            try
            {
                // Counts every draft before the import, not only the test customer's.
                int before = Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP"));
                using (var form = MainFormHost.Open<ImportDef.Forms.ImportSalesOrder>("Sales", "Faktura import", "", 3))
                {
                    // An empty file name leaves no import profile chosen.
                    Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(form, "tbFileName").Text = "";
                    // Presses Tilføj through the ToolClick handler.
                    Tool(form, "add");
                }
                Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("www.vendor.example"));
                // An unchanged count shows no draft invoice was created.
                Assert.Equal(before, Convert.ToInt32(Exec("SELECT COUNT(*) FROM FAKHVD_TMP")));
                Assert.Empty(MainFormHost.Errors);
            }
            finally { CleanUp(); }
        }
    }
}
