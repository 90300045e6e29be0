/*
 * Tests of the subscription run and the subscription card screens, driven without user input: each
 * test seeds its own customers, items, types, cards and lines with Exec, opens a screen through
 * MainFormHost or its constructor, and calls the screen's private handlers and fields by
 * reflection through Field, Tool, SaveLineQuantity and ClickRow. Results are read back from
 * AbbLines or from the invoice tables FAKHVD_TMP and FAKLIN_TMP through Rows. The tests share
 * static state: GlobalVar, MainFormHost.OnDialog, which answers the dialogs a screen opens,
 * MainFormHost.Errors, and the in-memory customer and product lists, which are reloaded after
 * seeding. Each test deletes its rows before and after it runs, and resets OnDialog in finally
 * where it set it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.ABB;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The subscription run (020 AbbCharging, key "Abonnementskørsel") and the subscription card (020 AbbKart) as the
    // CRM list and the customer card open it.
    [Collection("Database")]
    public class SubscriptionTests
    {
        /// <summary>
        /// Two cards of the same customer, both with a line that starts and is due on the first of
        /// this month: 9901 with status 2 and 9902 with status 0. The run must list only 9901.
        /// </summary>
        [Fact]
        public void Subscription_run_lists_the_active_subscription_lines_due_in_the_month()
        {
            // The connection string, the active company and the connection file are set before the
            // screen opens; the file is deleted again in finally.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // The first of the current month falls inside this month's run whatever day the test
            // runs on.
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The fixed numbers are deleted first, so rows left by an earlier failed run cannot
            // double the result; @first fills both StartDato and NextFaktura.
            Exec("DELETE FROM AbbLines WHERE Company = 1 AND AbbNr IN (9901, 9902); DELETE FROM AbbKart WHERE Company = 1 AND AbbNr IN (9901, 9902);"
                + " DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'QS-1';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'QS-1', 'Abonnent', 1);"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, Status) VALUES (9901, 1, 'QS-1', 2), (9902, 1, 'QS-1', 0);"
                + " INSERT INTO AbbLines (AbbNr, Company, DebitorNr, Tekst, Antal, Pris, Ialt, StartDato, NextFaktura) VALUES"
                + " (9901, 1, 'QS-1', 'Aktiv', 1, 100, 100, @first, @first), (9902, 1, 'QS-1', 'Tilbud', 1, 100, 100, @first, @first)",
                new System.Data.SqlClient.SqlParameter("@first", first));
            try
            {
                using (var frm = MainFormHost.Open<AbbCharging>("Sales", "Abonnementskørsel"))
                {
                    // InvLines is read straight after opening, with no button pressed, so the
                    // screen has already filled its list by the time Open returns.
                    var lines = (DataTable)typeof(AbbCharging).GetField("InvLines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                    // Only QS-1's rows are compared, so lines of other customers in the shared
                    // database do not change the result.
                    var abbNrs = lines.AsEnumerable().Where(r => r["DebitorNr"].ToString() == "QS-1").Select(r => Convert.ToInt32(r["AbbNr"])).ToList();
                    Assert.Equal(new[] { 9901 }, abbNrs);
                }
            }
            finally
            {
                // Lines are deleted before their cards and cards before the customer, the reverse
                // of the insert order.
                Exec("DELETE FROM AbbLines WHERE Company = 1 AND AbbNr IN (9901, 9902); DELETE FROM AbbKart WHERE Company = 1 AND AbbNr IN (9901, 9902); DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'QS-1'");
                File.Delete(file);
            }
        }

        // "Abonnementskørsel": the line of a customer who pays in euro is invoiced at its price in euro, and in the home
        // currency at that price by the euro's rate (100 at 745 is 745.00).
        [Fact]
        public void Subscription_run_converts_a_euro_customers_line_price_to_the_home_currency()
        {
            // The property is read only for what its getter sets up in the host; the value is
            // discarded.
            _ = MainFormHost.Main;
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The invoice lines are deleted through their headers before the headers, and the rows
            // the test seeds are deleted after them.
            const string clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'SE-1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'SE-1';"
                + " DELETE FROM AbbLines WHERE Company = 1 AND AbbNr = 9916; DELETE FROM AbbKart WHERE Company = 1 AND AbbNr = 9916; DELETE FROM AbbType WHERE TypeBeskrivelse = 'SE-Service';"
                + " DELETE FROM Vare WHERE VareNr = 'SE-V1'; DELETE FROM Debitor WHERE DebitorNr = 'SE-1'; DELETE FROM VALUTA WHERE Company = 1 AND Valuta = 'EUR'";
            Exec(clean);
            // The user's own records: the euro and its rate, the customer who pays in it, the item and the card with its line.
            Exec("INSERT INTO VALUTA (Company, Valuta, Kurs, Beskrivelse, VarePrisIValuta) VALUES (1, 'EUR', 745, 'Euro', 0);"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'SE-1', 'Abonnent Euro', 1, 'EUR', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'SE-V1', 1, 'Service', 0, 100, 0, 0, '', 1);"
                + " INSERT INTO AbbType (Company, TypeBeskrivelse, VareNr) VALUES (1, 'SE-Service', 'SE-V1');"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9916, 1, 'SE-1', 0, 2);"
                + " INSERT INTO AbbLines (AbbNr, AbbType, Company, DebitorNr, Tekst, Antal, Pris, Ialt, StartDato, NextFaktura, Interval, PriceFromVare, PrintTextLine, PrintTypeText, PrintPeriodText, line_no, VareNr)"
                + " SELECT 9916, Id, 1, 'SE-1', 'Service', 1, 100, 100, @first, @first, 0, 0, 0, 0, 0, 1, 'SE-V1' FROM AbbType WHERE TypeBeskrivelse = 'SE-Service'",
                new System.Data.SqlClient.SqlParameter("@first", first));
            // Both cached lists are reloaded after the inserts, so the screens see the new
            // customer and item.
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // The hook answers only the run's confirmation dialog, with Yes; returning false
            // leaves every other dialog to the host.
            MainFormHost.OnDialog = f =>
            {
                if (f.Text != "Opkrævningskørsel") return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                // Mark all, then approve, in this order, as the two buttons would be pressed.
                using (var run = MainFormHost.Open<AbbCharging>("Sales", "Abonnementskørsel"))
                    foreach (var handler in new[] { "buMarkAllFrom_Click", "uBuGodkend_Click" })
                        typeof(AbbCharging).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { run, EventArgs.Empty });
                // Quantity 1, so the line total in the home currency, IaltRV, equals its unit
                // price PrisRV: 745.00.
                Assert.Equal(new[] { "100.00|745.00|745.00" }, Rows("SELECT CAST(CAST(l.Pris AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.PrisRV AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.IaltRV AS decimal(18,2)) AS varchar(20))"
                    + " FROM FAKHVD_TMP h JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'SE-1' AND l.VareNr = 'SE-V1'"));
            }
            finally
            {
                // The hook is cleared so later tests are not answered by it, and the customer list
                // is reloaded so it no longer holds the deleted customer.
                MainFormHost.OnDialog = null;
                Exec(clean);
                Functions.InMemoryLists.Customers(true);
            }
        }

        /// <summary>
        /// Fills a table from the query on the test connection and returns its first column as
        /// strings, in the query's own row order.
        /// </summary>
        private static string[] Rows(string sql)
        {
            var rows = new DataTable();
            new System.Data.SqlClient.SqlDataAdapter(sql, DatabaseTests.Conn).Fill(rows);
            return rows.AsEnumerable().Select(r => Convert.ToString(r[0])).ToArray();
        }

        /// <summary>
        /// Reads a private instance field by name; a misspelled name makes GetField return null and
        /// the call throw, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Ret linje, the quantity typed into Antal, Gem linje.
        private static void SaveLineQuantity(Form form, string quantity)
        {
            // Ret linje first, so the line fields are editable when the quantity is typed; the
            // focus and a pass of the message loop come before the text, as a user's typing would.
            Tool(form, "editline");
            var antal = Field<Control>(form, "tbAntal");
            antal.Focus();
            Application.DoEvents();
            antal.Text = quantity;
            // Gem linje stores what the fields hold at this point.
            Tool(form, "saveline");
        }

        // A click on the row of a grid whose cell in the column shows the value.
        private static void ClickRow(Infragistics.Win.UltraWinGrid.UltraGrid grid, string column, string value) =>
            SalesOrderJobTests.Click(grid, grid.Rows.First(r => Convert.ToString(r.Cells[column].Value) == value), column);

        /// <summary>
        /// Two customers, each with one card. The card opened for ABB-1 must hold only ABB-1's
        /// card, 9101, show it on tab index 1, and on save write the new status to that card alone.
        /// </summary>
        [Fact]
        public void Card_opened_for_a_customer_with_one_subscription_shows_that_card_and_saves_its_status()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            const string clean = "DELETE FROM AbbKart WHERE DebitorNr IN ('ABB-1', 'ABB-2'); DELETE FROM Debitor WHERE DebitorNr IN ('ABB-1', 'ABB-2')";
            Exec(clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'ABB-1', 'Abonnent', 1), (1, 'ABB-2', 'Anden kunde', 1);"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9101, 1, 'ABB-1', 0, 2), (9102, 1, 'ABB-2', 0, 2)");
            try
            {
                // CRMContacts: new ABB.AbbKart(_contact), title and position, then shown.
                using (var form = new Landaro.ABB.AbbKart("ABB-1") { Text = "Abonnement [ABB-1] Abonnent", StartPosition = FormStartPosition.CenterScreen })
                {
                    form.Show();
                    Application.DoEvents();

                    // _dsAbbCard is reached directly rather than by reflection; its AbbKart table
                    // must hold exactly the one card.
                    Assert.Equal(new[] { 9101 }, form._dsAbbCard.Tables["AbbKart"].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["AbbNr"])));
                    Assert.Equal(1, Field<UltraTabControl>(form, "mcTab").SelectedTab.Index);
                    Assert.Equal("9101", Field<UltraTextEditor>(form, "tbAbbNr").Text);

                    Tool(form, "edit");
                    var tbStatus = Field<UltraComboEditor>(form, "tbStatus");
                    // The status is chosen by its index, taken from the AbbStatus value Inaktiv;
                    // the assertion below expects it stored as 3.
                    tbStatus.SelectedIndex = (int)AbbStatus.Inaktiv;
                    // WriteValue pushes the index into the bound row now; without it the data
                    // source may not yet hold the change when the card is saved.
                    tbStatus.DataBindings["SelectedIndex"].WriteValue();
                    Tool(form, "save");
                }

                // Only the shown card is written; the other customer's card keeps its status.
                Assert.Equal("3|2", Convert.ToString(Exec(
                    "SELECT CAST(k.Status AS varchar(10)) + '|' + CAST((SELECT Status FROM AbbKart WHERE AbbNr = 9102 AND Company = 1) AS varchar(10))"
                    + " FROM AbbKart k WHERE k.AbbNr = 9101 AND k.Company = 1")));
            }
            finally
            {
                // The connection file is removed first, then the seeded rows.
                File.Delete(file);
                Exec(clean);
            }
        }

        // "Abonnementer" (Sales) on an empty subscription table as its user works it: a card for each of two customers, picked
        // in the debtor search and saved, with two lines of two subscription types typed and saved on each; deleting a line
        // with none chosen is refused; then "Abonnementskørsel" for the month invoices each card with its lines.
        [Fact]
        public void Cards_and_lines_typed_in_Abonnementer_are_invoiced_by_the_subscription_run()
        {
            // Two customers, two items and two types naming them are seeded; the cards and lines
            // themselves are created through the screen.
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM AbbLines WHERE DebitorNr IN ('SA-1', 'SA-2'); DELETE FROM AbbKart WHERE DebitorNr IN ('SA-1', 'SA-2'); DELETE FROM AbbType WHERE TypeBeskrivelse IN ('SA-Service', 'SA-Licens');"
                + " DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr IN ('SA-1', 'SA-2')); DELETE FROM FAKHVD_TMP WHERE FakKundeNr IN ('SA-1', 'SA-2');"
                + " DELETE FROM Vare WHERE VareNr IN ('SA-V1', 'SA-V2'); DELETE FROM Debitor WHERE DebitorNr IN ('SA-1', 'SA-2')";
            Exec(clean);
            // The user's own records: the customers, the items and the subscription types that name them.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'SA-1', 'Abonnent Et', 1, 'DKK', 1, 1, 1, 1), (1, 'SA-2', 'Abonnent To', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'SA-V1', 1, 'Service', 0, 100, 0, 0, '', 1), (1, 'SA-V2', 1, 'Licens', 0, 50, 0, 0, '', 1);"
                + " INSERT INTO AbbType (Company, TypeBeskrivelse, VareNr) VALUES (1, 'SA-Service', 'SA-V1'), (1, 'SA-Licens', 'SA-V2')");
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            // messages collects the text of dialogs the hook does not close; customer and type are
            // the values the hook picks in the two searches, set before each tool that opens one;
            // opened keeps when each search form was first seen.
            var messages = new System.Collections.Generic.List<string>();
            string customer = null, type = null;
            var opened = new System.Collections.Generic.Dictionary<Form, DateTime>();
            MainFormHost.OnDialog = f =>
            {
                // A dialog that already has a result is closing and is passed through.
                if (f.DialogResult != DialogResult.None) return false;
                // A search is picked from once its list has settled: its search pass, 200 ms after its text is set, activates the
                // first row.
                var (grid, column, value) = f is Functions.search_form_debitor debtor ? (debtor.gridValgFrom, "DebitorNr", customer)
                    : f is Functions.SelectSearchFromGridForm_4 types ? (types.gridValgFrom, "TypeBeskrivelse", type) : (null, null, null);
                if (grid != null)
                {
                    // Until 600 ms have passed since the form was first seen, the hook reports it
                    // handled without closing it, giving the 200 ms search pass time to fill the
                    // list.
                    if (!opened.ContainsKey(f)) opened[f] = DateTime.Now;
                    if (DateTime.Now - opened[f] < TimeSpan.FromMilliseconds(600)) return true;
                    // First throws if the value to pick is not in the list, so a missing customer
                    // or type fails the test here.
                    grid.ActiveRow = grid.Rows.First(r => Convert.ToString(r.Cells[column].Value) == value);
                }
                else if (f.Text == "Opkrævningskørsel") { f.DialogResult = DialogResult.Yes; return true; }
                else { messages.Add(Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f))); return false; }
                // OK closes the search with the active row as its choice.
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                // The screen opens on the Sales menu under its key "Abonnementer".
                using (var form = MainFormHost.Open<Landaro.Shared_forms.Subscriptions>("Sales", "Abonnementer", "", 1))
                {
                    // customer is set before "add", so the debtor search that follows picks this
                    // card's customer.
                    foreach (var card in new[] { "SA-1", "SA-2" })
                    {
                        customer = card;
                        Tool(form, "add");
                        Tool(form, "save");
                        // The new card has no line to delete.
                        Tool(form, "deleteline");
                        // Quantity 2 of the 100 item and 1 of the 50 item give line totals 200 and
                        // 50.
                        foreach (var (name, quantity) in new[] { ("SA-Service", 2m), ("SA-Licens", 1m) })
                        {
                            // The type is picked in the picker that the new line opens; leaving it fills in the text and price of
                            // its item; the quantity is typed.
                            type = name;
                            // type is set before "addline", so the picker the new line opens is
                            // answered with this type.
                            Tool(form, "addline");
                            // The picker's Leave handler is called directly, with no focus move,
                            // so the text and price of the type's item are filled in.
                            form.GetType().GetMethod("cbType_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                            var antal = Field<Control>(form, "tbAntal");
                            // The quantity is written to the bound row at once, before Gem linje
                            // reads it.
                            antal.Text = Convert.ToString(quantity);
                            antal.DataBindings[0].WriteValue();
                            Tool(form, "saveline");
                        }
                    }
                }
                // Each card's delete-line without a line is answered so (the customer search may also tell of an empty list
                // while its search pass runs).
                Assert.Equal(2, messages.Count(m => m == "Linje er ikke markeret!\nMarker linje og prøv igen!"));
                // No errors may be reported while cards and lines are typed.
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                // Each card with its two lines of the two types, their items' text and price and the line totals.
                Assert.Equal(new[] { "SA-1|SA-Service|Service|2.00|100.00|200.00", "SA-1|SA-Licens|Licens|1.00|50.00|50.00", "SA-2|SA-Service|Service|2.00|100.00|200.00", "SA-2|SA-Licens|Licens|1.00|50.00|50.00" }, Rows(
                    "SELECT k.DebitorNr + '|' + t.TypeBeskrivelse + '|' + l.Tekst + '|' + CAST(CAST(l.Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.Pris AS decimal(18,2)) AS varchar(20)) + '|' + CAST(l.Ialt AS varchar(20))"
                    + " FROM AbbLines l JOIN AbbKart k ON k.AbbNr = l.AbbNr AND k.Company = l.Company JOIN AbbType t ON t.Id = l.AbbType WHERE k.DebitorNr IN ('SA-1', 'SA-2') ORDER BY k.AbbNr, l.line_no"));

                // The run for this month lists the lines (they start today); all are marked and approved: one invoice a card,
                // with a line for each type's item, 250 + 25 % VAT.
                using (var run = MainFormHost.Open<AbbCharging>("Sales", "Abonnementskørsel"))
                    foreach (var handler in new[] { "buMarkAllFrom_Click", "uBuGodkend_Click" })
                        typeof(AbbCharging).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run, new object[] { run, EventArgs.Empty });
                // Each card's lines are 200 + 50 = 250, and 250 with 25 % VAT is 312.50; the
                // header total appears on both of a card's lines because the query joins each line
                // to its header.
                Assert.Equal(new[] { "SA-1|312.50|SA-V1", "SA-1|312.50|SA-V2", "SA-2|312.50|SA-V1", "SA-2|312.50|SA-V2" }, Rows("SELECT h.FakKundeNr + '|' + CAST(h.Ialt AS varchar(20)) + '|' + l.VareNr"
                    + " FROM FAKHVD_TMP h JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr IN ('SA-1', 'SA-2') ORDER BY h.FakKundeNr, l.LinieNr"));
                // The run must also report no errors.
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                // The hook is cleared before the cleanup, so later tests see the host's own dialog
                // handling.
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        // "Abonnementer": a stored card with no lines, chosen in the list after a card with a line; its first line's type picked
        // in the picker and left for Antal takes the text, item and price of the type's item, and Gem linje stores them.
        [Fact]
        public void First_line_of_a_card_without_lines_takes_its_type_item_and_price()
        {
            // Card 9801 has one line and card 9802 has none; the new line is added to 9802.
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM AbbLines WHERE DebitorNr = 'SB-1'; DELETE FROM AbbKart WHERE DebitorNr = 'SB-1'; DELETE FROM AbbType WHERE TypeBeskrivelse = 'SB-Service';"
                + " DELETE FROM Vare WHERE VareNr = 'SB-V1'; DELETE FROM Debitor WHERE DebitorNr = 'SB-1'";
            // Old rows are cleared before the seed.
            Exec(clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'SB-1', 'Abonnent', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'SB-V1', 1, 'Service', 0, 100, 0, 0, '', 1);"
                + " INSERT INTO AbbType (Company, TypeBeskrivelse, VareNr) VALUES (1, 'SB-Service', 'SB-V1');"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9801, 1, 'SB-1', 0, 0), (9802, 1, 'SB-1', 0, 0);"
                + " INSERT INTO AbbLines (AbbNr, AbbType, Company, DebitorNr, Tekst, Antal, Pris, Ialt, VareNr) SELECT 9801, Id, 1, 'SB-1', 'Service', 1, 100, 100, 'SB-V1' FROM AbbType WHERE TypeBeskrivelse = 'SB-Service'");
            ProductTools.GetStaticProductsList(true);
            MainFormHost.OnDialog = f =>
            {
                // Only the type picker that is still open is answered; every other dialog is left
                // to the host.
                if (!(f is Functions.SelectSearchFromGridForm_4 types) || f.DialogResult != DialogResult.None) return false;
                types.gridValgFrom.ActiveRow = types.gridValgFrom.Rows.First(r => Convert.ToString(r.Cells["TypeBeskrivelse"].Value) == "SB-Service");
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.Subscriptions>("Sales", "Abonnementer", "", 1))
                {
                    var list = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridAbbList");
                    // 9801 is made active first and 9802 second, so the card with no lines is
                    // chosen after a card that has one.
                    foreach (var card in new[] { "9801", "9802" })
                        list.ActiveRow = list.Rows.First(r => Convert.ToString(r.Cells["AbbNr"].Value) == card);
                    Tool(form, "addline");
                    var antal = Field<Control>(form, "tbAntal");
                    antal.Focus();
                    Application.DoEvents();
                    // Antal 3 with the item's price 100 gives the stored total 300.
                    antal.Text = "3";
                    Tool(form, "saveline");
                }
                // 9802's only line is the new one, with the text, item and price of SB-Service's
                // item.
                Assert.Equal(new[] { "Service|SB-V1|3.00|100.00|300.00" }, Rows("SELECT Tekst + '|' + VareNr + '|' + CAST(CAST(Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(Pris AS decimal(18,2)) AS varchar(20)) + '|' + CAST(Ialt AS varchar(20)) FROM AbbLines WHERE AbbNr = 9802"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        // "Abonnementer": after another card is clicked in the list and then the first again, each click on a line of the first
        // card shows that line in the line fields, and Ret linje, Antal, Gem linje store the line clicked.
        [Fact]
        public void Line_clicked_after_picking_cards_is_the_line_Gem_linje_stores()
        {
            // Card 9701 has two lines and 9702 one; the first card's lines are clicked after the
            // list has moved to 9702 and back.
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM AbbLines WHERE DebitorNr = 'SC-1'; DELETE FROM AbbKart WHERE DebitorNr = 'SC-1'; DELETE FROM Debitor WHERE DebitorNr = 'SC-1'";
            Exec(clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'SC-1', 'Abonnent', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9701, 1, 'SC-1', 0, 2), (9702, 1, 'SC-1', 0, 2);"
                + " INSERT INTO AbbLines (AbbNr, Company, DebitorNr, Tekst, Antal, Pris, Ialt, line_no) VALUES (9701, 1, 'SC-1', 'Pumpe', 1, 1000, 1000, 0), (9701, 1, 'SC-1', 'Rør', 3, 50, 150, 1), (9702, 1, 'SC-1', 'Filter', 2, 10, 20, 0)");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.Subscriptions>("Sales", "Abonnementer", "", 1))
                {
                    var tabs = Field<UltraTabControl>(form, "mcTab");
                    var list = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridAbbList");
                    var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridLinjer");
                    // 9702 is clicked before 9701, so 9701's lines are reloaded after another
                    // card's.
                    foreach (var card in new[] { "9702", "9701" })
                        ClickRow(list, "AbbNr", card);
                    // The lines grid is on the third tab.
                    tabs.SelectedTab = tabs.Tabs[2];
                    // Rør, then Pumpe; each click must move tbTekst to the line clicked.
                    foreach (var line in new[] { "Rør", "Pumpe" })
                    {
                        ClickRow(lines, "Tekst", line);
                        Assert.Equal(line, Field<Control>(form, "tbTekst").Text);
                    }
                    // Pumpe was clicked last, so it is the line saved: 5 × 1000 = 5000; Rør keeps
                    // 3 and 150.
                    SaveLineQuantity(form, "5");
                }
                Assert.Equal(new[] { "Pumpe|5.00|5000.00", "Rør|3.00|150.00" }, Rows("SELECT Tekst + '|' + CAST(CAST(Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(Ialt AS varchar(20)) FROM AbbLines WHERE AbbNr = 9701 ORDER BY line_no"));
            }
            finally
            {
                Exec(clean);
            }
        }

        // "Abonnementer": after the last line of a longer card is clicked, a card with fewer lines picked shows that card and its
        // first line, and Gem linje stores the line clicked there.
        [Fact]
        public void Card_with_fewer_lines_picked_after_the_last_line_of_a_longer_card_shows_its_own_lines()
        {
            // Card 9712 has three lines and 9711 two. After 9712's third line, Slange, is active,
            // 9711 is picked; 9711 has no third line.
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM AbbLines WHERE DebitorNr = 'SC-2'; DELETE FROM AbbKart WHERE DebitorNr = 'SC-2'; DELETE FROM Debitor WHERE DebitorNr = 'SC-2'";
            Exec(clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'SC-2', 'Abonnent', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9711, 1, 'SC-2', 0, 2), (9712, 1, 'SC-2', 0, 2);"
                + " INSERT INTO AbbLines (AbbNr, Company, DebitorNr, Tekst, Antal, Pris, Ialt, line_no) VALUES (9711, 1, 'SC-2', 'Pumpe', 1, 1000, 1000, 0), (9711, 1, 'SC-2', 'Rør', 3, 50, 150, 1),"
                + " (9712, 1, 'SC-2', 'Filter', 2, 10, 20, 0), (9712, 1, 'SC-2', 'Ventil', 1, 30, 30, 1), (9712, 1, 'SC-2', 'Slange', 4, 5, 20, 2)");
            // Errors are cleared so that only errors raised by this test count.
            MainFormHost.Errors.Clear();
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.Subscriptions>("Sales", "Abonnementer", "", 1))
                {
                    var tabs = Field<UltraTabControl>(form, "mcTab");
                    var list = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridAbbList");
                    var lines = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridLinjer");
                    ClickRow(list, "AbbNr", "9712");
                    tabs.SelectedTab = tabs.Tabs[2];
                    // Slange is the last of 9712's lines.
                    ClickRow(lines, "Tekst", "Slange");
                    tabs.SelectedTab = tabs.Tabs[0];
                    ClickRow(list, "AbbNr", "9711");
                    // A pass of the message loop lets the change of card finish before it is
                    // checked.
                    Application.DoEvents();
                    // Picking a card with fewer lines must raise no error.
                    Assert.Empty(MainFormHost.Errors);
                    Assert.Equal("9711", Field<Control>(form, "tbAbbNr").Text);
                    // The line fields must show 9711's first line, not a line of the card picked
                    // before.
                    Assert.Equal("Pumpe", Field<Control>(form, "tbTekst").Text);
                    tabs.SelectedTab = tabs.Tabs[2];
                    ClickRow(lines, "Tekst", "Pumpe");
                    // 8 × 1000 = 8000 for Pumpe; Rør keeps 3 and 150.
                    SaveLineQuantity(form, "8");
                }
                Assert.Equal(new[] { "Pumpe|8.00|8000.00", "Rør|3.00|150.00" }, Rows("SELECT Tekst + '|' + CAST(CAST(Antal AS decimal(18,2)) AS varchar(20)) + '|' + CAST(Ialt AS varchar(20)) FROM AbbLines WHERE AbbNr = 9711 ORDER BY line_no"));
            }
            finally
            {
                Exec(clean);
            }
        }
    }
}
