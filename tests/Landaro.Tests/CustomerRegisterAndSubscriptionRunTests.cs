/*
 * These tests cover the customer register ("Debitorer") and the subscription run
 * ("Abonnementskørsel"), driven through MainFormHost against the shared database. Private controls
 * are reached by reflection, toolbar clicks are made by calling the form's ToolClick handler, and
 * Type enters a value and writes it through the editor's bindings, as typing would. Each test
 * first deletes, then seeds its own rows, and the same Clean string removes them again in finally.
 * After cleanup the in-memory customer list is reloaded. Dialogs are answered through
 * MainFormHost.OnDialog, which is reset to null at the end of each test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.ABB;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The sales jobs of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked) whose main action no other test runs: the customer
    // register's create, edit and find ("Debitorer") and the subscription run's invoicing ("Abonnementskørsel").
    [Collection("Database")]
    public class CustomerRegisterAndSubscriptionRunTests
    {
        /// <summary>
        /// Unlike its twin in the card tests, this looks only at non-public fields; a public field
        /// name gives null from GetField and a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Acts as a toolbar click by invoking the private ToolClick handler with a new ButtonTool
        /// that carries the given key.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Types a value into an editor as the user does, then hands it to the editor's bindings.
        private static void Type(Control editor, object value)
        {
            // An editor with a writable Value gets the value as given (an int stays an int); any
            // other editor gets it as text, where Convert.ToString(null) yields an empty string.
            var v = editor.GetType().GetProperty("Value");
            if (v != null && v.CanWrite) v.SetValue(editor, value); else editor.Text = Convert.ToString(value);
            // Without WriteValue the bound data keeps its old value until the control is
            // validated, and the save would not see the typed value.
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // "Debitorer": a customer added in a group with a collective account is saved; edited, its new name is stored;
        // picked in the search, it becomes the register's active row.
        [Fact]
        public void Customer_register_creates_edits_and_finds_a_customer()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            _ = MainFormHost.Main;
            // Removes both customers and group 915, so a failed earlier run leaves nothing behind
            // for the inserts to collide with.
            const string Clean = "DELETE FROM Debitor WHERE DebitorNr IN ('I15-D0', 'I15-D1'); DELETE FROM DEBGRP WHERE GruppeNr = 915";
            // Group 915 has the collective account 5600; I15-D0 is a second customer, so the grid
            // has a row other than the new one to activate before the search.
            Exec(Clean + "; INSERT INTO DEBGRP (GruppeNr, Company, Navn, SamleFinansNr) VALUES (915, 1, 'Med samlekonto', '5600');"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta, Gruppe) VALUES (1, 'I15-D0', 'Anden Kunde', 1, 'DKK', 915)");
            try
            {
                using (var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    Tool(form, "add");
                    Type(Field<UltraTextEditor>(form, "eDebitorNr"), "I15-D1");
                    Type(Field<UltraTextEditor>(form, "eNavn"), "Ny Kunde");
                    Type(Field<Control>(form, "eGruppe"), 915);
                    Type(Field<Control>(form, "eBetalingskode"), 1);
                    Type(Field<Control>(form, "cb_vat_code"), 1);
                    Tool(form, "save");
                    Application.DoEvents();
                    // No dialog recorded means the save raised no message.
                    Assert.Empty(MainFormHost.Dialogs);
                    // The query matches only if number, name and company all hold, so one value
                    // checks the whole save.
                    Assert.Equal(915, Convert.ToInt32(Exec("SELECT Gruppe FROM Debitor WHERE Company = 1 AND DebitorNr = 'I15-D1' AND Navn = 'Ny Kunde'")));

                    Tool(form, "edit");
                    Type(Field<UltraTextEditor>(form, "eNavn"), "Rettet Kunde");
                    Tool(form, "save");
                    Application.DoEvents();
                    Assert.Equal("Rettet Kunde", Convert.ToString(Exec("SELECT Navn FROM Debitor WHERE Company = 1 AND DebitorNr = 'I15-D1'")));

                    var grid = Field<UltraGrid>(form, "gridDebitor");
                    // Moves away from the new customer so that its becoming the active row can
                    // only come from the search.
                    grid.Rows.First(r => Convert.ToString(r.Cells["DebitorNr"].Value) != "I15-D1").Activate();
                    MainFormHost.OnDialog = f =>
                    {
                        if (!(f is Functions.search_form_debitor pick)) return false;
                        // FirstOrDefault leaves ActiveRow null if I15-D1 isn't listed, and the
                        // active-row assertion below then fails.
                        pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "I15-D1");
                        f.DialogResult = DialogResult.OK;
                        return true;
                    };
                    Tool(form, "search");
                    Assert.Equal("I15-D1", Convert.ToString(grid.ActiveRow.Cells["DebitorNr"].Value));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
                Landaro.Functions.InMemoryLists.Customers(true);
            }
        }

        // "Abonnementskørsel": the marked subscription of the month, approved, becomes a draft invoice to its customer
        // with the subscription line and its amount, and the line's next billing date moves on by its interval.
        [Fact]
        public void Subscription_run_invoices_the_marked_subscription_and_moves_its_next_billing_date()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            _ = MainFormHost.Main;
            // The first day of the current month is both the start and the next billing date, so
            // the line is due in this month's run.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Invoice lines are removed through their heads, selected by customer, before the
            // heads themselves; subscription lines go before their card and type, and the customer
            // goes last.
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'I15-A1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'I15-A1';"
                + " DELETE FROM AbbLines WHERE Company = 1 AND AbbNr = 9915; DELETE FROM AbbKart WHERE Company = 1 AND AbbNr = 9915;"
                + " DELETE FROM AbbType WHERE Company = 1 AND TypeBeskrivelse = 'I15 type'; DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'I15-A1'";
            // The line has Interval 0, and the final assertion expects the next billing date to
            // move on by one month from it.
            Exec(Clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta, Gruppe, Momskode, vat_code, Betalingskode) VALUES (1, 'I15-A1', 'Abonnent', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO AbbType (Company, TypeBeskrivelse, VareNr) VALUES (1, 'I15 type', '');"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9915, 1, 'I15-A1', 0, 2);"
                + " INSERT INTO AbbLines (AbbNr, AbbType, Company, DebitorNr, Tekst, Antal, Pris, Ialt, StartDato, NextFaktura, Interval, PriceFromVare, PrintTextLine, PrintTypeText, PrintPeriodText, line_no, VareNr)"
                + " SELECT 9915, Id, 1, 'I15-A1', 'Serviceaftale', 1, 250, 250, @first, @first, 0, 0, 0, 0, 0, 1, 'PT-1' FROM AbbType WHERE Company = 1 AND TypeBeskrivelse = 'I15 type'",
                new SqlParameter("@first", first));
            Landaro.Functions.InMemoryLists.Customers(true);
            // The sales accounts and the item PT-1 of PostingTests: the subscription line sells that item.
            var setup = new PostingTests();
            Exec("UPDATE Vare SET Transportmaade = '3', Salgsmomskode = 0 WHERE Company = 1 AND VareNr = 'PT-1'");
            try
            {
                MainFormHost.OnDialog = f =>
                {
                    // Only the run's confirmation box, recognised by its caption, is answered Yes;
                    // every other form is passed on.
                    if (f.GetType().Name != "MessageBoxForm" || !f.Text.StartsWith("Opkrævningskørsel")) return false;
                    f.DialogResult = DialogResult.Yes;
                    return true;
                };
                // Not in a using block: approving is expected to close the form, which IsDisposed
                // checks.
                var form = MainFormHost.Open<AbbCharging>("Sales", "Abonnementskørsel");
                var lines = Field<DataTable>(form, "InvLines");
                // Single throws unless I15-A1 appears exactly once among the run's lines; only
                // that line is marked for invoicing.
                lines.AsEnumerable().Single(r => Convert.ToString(r["DebitorNr"]) == "I15-A1")["MakeThisDebitor"] = true;
                form.GetType().GetMethod("uBuGodkend_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                Application.DoEvents();
                Assert.True(form.IsDisposed);

                var invoice = new DataTable();
                using (var da = new SqlDataAdapter("SELECT l.Betegnelse, l.Antal, l.Pris FROM FAKLIN_TMP l JOIN FAKHVD_TMP h ON h.id = l.FakHvd_id WHERE h.FakKundeNr = 'I15-A1'", Conn))
                    da.Fill(invoice);
                // Single requires exactly one draft line for the customer; only the start of its
                // text is checked.
                DataRow line = invoice.Rows.Cast<DataRow>().Single();
                Assert.StartsWith("Serviceaftale", Convert.ToString(line["Betegnelse"]));
                Assert.Equal(new[] { 1m, 250m }, new[] { Convert.ToDecimal(line["Antal"]), Convert.ToDecimal(line["Pris"]) });
                Assert.Equal(first.AddMonths(1), Convert.ToDateTime(Exec("SELECT NextFaktura FROM AbbLines WHERE Company = 1 AND AbbNr = 9915")).Date);
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
                setup.Dispose();
                Landaro.Functions.InMemoryLists.Customers(true);
            }
        }
    }
}
