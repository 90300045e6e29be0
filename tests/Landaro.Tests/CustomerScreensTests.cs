/*
 * Drives the customer, internal-type, chart-of-accounts, booked-sales, sales-search and CRM
 * contact screens inside the running main form, and checks what they store in the database and
 * what they show. Each test seeds its own rows with Exec, opens a screen through
 * MainFormHost.Open, and acts through the screen's private handlers and fields, reached by
 * reflection in Field, Tool and Type. The seeded rows are deleted again in finally, so a failing
 * assertion still leaves the database as it was. Main clears the host's collected errors first, so
 * a later Assert.Empty on them only sees errors raised during that test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.CRM;
using Landaro.Shared_forms.Customer;
using Landaro.Shared_forms.Sales;
using Landaro.Utilities;
using NorraRix;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The customer screens that SalesMenuClicked opens (001 MainformLandaro.SalesMenuClicked) and the CRM contacts of CrmMenuClicked
    // (001 MainformLandaro.CrmMenuClicked), each opened through the main form's dispatch.
    [Collection("Database")]
    public class CustomerScreensTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, so
        /// GetValue throws NullReferenceException, and a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Calls the form's private toolbar click handler directly, with the form's own toolbars
        /// manager as sender and a new ButtonTool carrying the key, so the handler branches on the
        /// key as if the ribbon button had been clicked.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Puts a value into an editor the way typing would, then pushes it into the bound data.
        /// </summary>
        private static void Type(Control editor, object value)
        {
            // Editors with a writable Value property get the value with its type kept, such as the
            // int group code; any other control gets its text form.
            var v = editor.GetType().GetProperty("Value");
            if (v != null && v.CanWrite) v.SetValue(editor, value); else editor.Text = Convert.ToString(value);
            // WriteValue copies the value into the data source right away, since no focus change
            // happens here; without it the save that follows could read the old bound value.
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Each test calls this first; the returned form is not used at the call sites.
        /// </summary>
        private static MainformLandaro Main()
        {
            // Errors collects across tests, so it must be emptied before each test's
            // Assert.Empty(MainFormHost.Errors).
            MainFormHost.Errors.Clear();
            return MainFormHost.Main;
        }

        /// <summary>
        /// Group 918 is created with only company and name, so it has no collective account; a save
        /// of a customer in that group must show a dialog starting with "Advarsel!" and write no
        /// Debitor row.
        /// </summary>
        [Fact]
        public void Customer_card_refuses_a_customer_whose_group_has_no_collective_account()
        {
            Main();
            // Removes any leftovers of an aborted earlier run first, so the insert of group 918
            // does not collide with an existing row.
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'CS-5'; DELETE FROM DEBGRP WHERE GruppeNr = 918");
            Exec("INSERT INTO DEBGRP (GruppeNr, Company, Navn) VALUES (918, 1, 'Uden samlekonto')");
            try
            {
                using (var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    // Dialogs raised while the screen opens are dropped, so the Contains check
                    // only matches a dialog raised by the save.
                    MainFormHost.Dialogs.Clear();
                    Tool(form, "add");
                    Type(Field<UltraTextEditor>(form, "eDebitorNr"), "CS-5");
                    Type(Field<UltraTextEditor>(form, "eNavn"), "Kunde Fem");
                    // eGruppe, eBetalingskode and cb_vat_code are read as plain Control because
                    // Type only needs their Value property or Text.
                    Type(Field<Control>(form, "eGruppe"), 918);
                    Type(Field<Control>(form, "eBetalingskode"), 1);
                    Type(Field<Control>(form, "cb_vat_code"), 1);
                    Tool(form, "save");
                    // Lets queued window messages run before the dialogs and the table are
                    // checked.
                    Application.DoEvents();
                    Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("Advarsel!"));
                    // A count of 0 shows the refusal happened before any insert.
                    Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Debitor WHERE DebitorNr = 'CS-5'")));
                }
            }
            finally
            {
                // Deletes the customer before the group, reversing the order they would have been
                // created in.
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'CS-5'; DELETE FROM DEBGRP WHERE GruppeNr = 918");
            }
        }

        // "Debitorer": Luk closes the screen as opened and with a customer clicked.
        [Fact]
        public void Customer_card_closes_with_its_close_key_as_opened_and_with_a_customer_clicked()
        {
            Main();
            // The customer is inserted without group, VAT or payment codes; this test only opens
            // and closes the screen and never saves it.
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'CS-6'; INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta) VALUES (1, 'CS-6', 'Kunde Seks', 1, 'DKK')");
            // Reloads the in-memory customer list after the insert, before any screen opens.
            Functions.InMemoryLists.Customers(true);
            try
            {
                // Runs twice on a fresh screen each time: first closed as opened, then closed
                // after the CS-6 row was activated in the grid.
                foreach (bool clicked in new[] { false, true })
                {
                    // Not wrapped in using, because the close key is expected to dispose the form
                    // itself, which IsDisposed checks.
                    var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1);
                    // Single fails the test if CS-6 is missing from the grid or appears more than
                    // once.
                    if (clicked) Field<UltraGrid>(form, "gridDebitor").Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "CS-6").Activate();
                    Application.DoEvents();
                    RibbonKeysTests.Press(form, "exitform");
                    Application.DoEvents();
                    Assert.True(form.IsDisposed);
                }
            }
            finally
            {
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'CS-6'");
            }
        }

        // "Debitorer": Ret, a name typed, Fortryd shows the stored name again; Ret + Gem then stores it unchanged.
        [Fact]
        public void Customer_card_cancel_shows_the_stored_name_and_the_next_save_keeps_it()
        {
            Main();
            // Unlike the CS-6 row, this one carries group, VAT code and reminder code, since this
            // test saves it.
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'CS-7'; INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, Rykkerkode, is_active) VALUES (1, 'CS-7', 'Kunde Syv', 1, 'DKK', 1, 0, 1)");
            Functions.InMemoryLists.Customers(true);
            try
            {
                using (var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    // Activating the row loads CS-7 into the card's editors before Ret.
                    Field<UltraGrid>(form, "gridDebitor").Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "CS-7").Activate();
                    Tool(form, "edit");
                    Type(Field<UltraTextEditor>(form, "eNavn"), "Kunde Syv Y");
                    // Fortryd must bring back the stored name, not the typed "Kunde Syv Y", in the
                    // name editor.
                    Tool(form, "cancel");
                    Assert.Equal("Kunde Syv", Field<UltraTextEditor>(form, "eNavn").Text);
                    Tool(form, "edit");
                    // Ret and Gem with nothing typed; the stored name must still be "Kunde Syv",
                    // so the cancelled text was not kept anywhere that this save writes.
                    Tool(form, "save");
                    Assert.Equal("Kunde Syv", Exec("SELECT Navn FROM Debitor WHERE DebitorNr = 'CS-7'"));
                }
            }
            finally
            {
                Exec("DELETE FROM Debitor WHERE DebitorNr = 'CS-7'");
            }
        }

        // "Interne typer": Ret, "Aktiv" unticked with a click, a click straight on Gem stores it unticked and shows it so.
        [Fact]
        public void Intern_types_card_saves_Aktiv_unticked_in_Ret()
        {
            Main();
            // The type starts active, so the click in Ret must untick it.
            Exec("DELETE FROM MedarbInternType WHERE TypeText = 'CS Kursus'; INSERT INTO MedarbInternType (Company, TypeText, IsActiv) VALUES (1, 'CS Kursus', 1)");
            try
            {
                // Opened under the WorkOrder menu with a last argument of 4, unlike the 1 the
                // sales screens pass.
                using (var form = MainFormHost.Open<Functions.MedarbInternType>("WorkOrder", "Interne typer", "", 4))
                {
                    Field<UltraGrid>(form, "gridMedarbInternType").Rows.Single(r => Convert.ToString(r.Cells["TypeText"].Value) == "CS Kursus").Activate();
                    Tool(form, "edit");
                    // Unticks through a click on the check editor rather than by setting Checked,
                    // so the change goes the way a user's click does.
                    SalesOrderJobTests.ClickAt(Field<UltraCheckEditor>(form, "rbIsActive"), 6, 8);
                    Tool(form, "save");
                    // IsActiv comes back from Exec as a boxed bool, so it is compared with false
                    // as an object.
                    Assert.Equal(false, Exec("SELECT IsActiv FROM MedarbInternType WHERE TypeText = 'CS Kursus'"));
                    // After the save the editor must still show the stored, unticked state.
                    Assert.False(Field<UltraCheckEditor>(form, "rbIsActive").Checked);
                }
            }
            finally
            {
                Exec("DELETE FROM MedarbInternType WHERE TypeText = 'CS Kursus'");
            }
        }

        // "Kontoplan": Ret, Periodisering ticked with a click, Gem stores it; a seed account clicked next (accrual NULL)
        // shows it unticked, and Ret + Gem leaves its accrual NULL.
        [Fact]
        public void Chart_of_accounts_card_shows_an_empty_accrual_unticked_and_Gem_leaves_it()
        {
            Main();
            try
            {
                // Opens the chart of accounts under the Finance menu.
                using (var form = MainFormHost.Open<ChartOfAccounts>("Finance", "Kontoplan", "", 1))
                {
                    var accounts = Field<UltraGrid>(form, "gridKonti");
                    var accrual = Field<UltraCheckEditor>(form, "CbxAccrual");
                    // Account 1395 is clicked and gets its accrual ticked and saved; the cell
                    // clicked is KontoNr.
                    SalesOrderJobTests.Click(accounts, accounts.Rows.Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "1395"), "KontoNr");
                    Tool(form, "edit");
                    SalesOrderJobTests.ClickAt(accrual, 6, 8);
                    Tool(form, "save");
                    // Clicking 1090 next must show its NULL accrual unticked, not carry over the
                    // ticked state of 1395.
                    SalesOrderJobTests.Click(accounts, accounts.Rows.Single(r => Convert.ToString(r.Cells["KontoNr"].Value) == "1090"), "KontoNr");
                    Assert.False(accrual.Checked);
                    Tool(form, "edit");
                    Tool(form, "save");
                    // The expected text joins rows with "|" and columns with ";": 1395 reads True
                    // after the save, and 1090 has nothing after its separator, meaning its
                    // accrual stayed NULL. The descending order puts '1395' before '1090' as
                    // strings.
                    Assert.Equal("1395;True|1090;", PurchasePostingJobTests.Rows("SELECT KontoNr, accrual FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1395', '1090') ORDER BY KontoNr DESC", ";"));
                }
            }
            finally
            {
                // Resets both seed accounts to a NULL accrual, so the next run and other tests see
                // the seed state.
                Exec("UPDATE FinansKonti SET accrual = NULL WHERE Company = 1 AND KontoNr IN ('1395', '1090')");
            }
        }

        /// <summary>
        /// An invoice dated today is listed by the booked-sales screen, and a double click on its
        /// row fills the lines grid with its single line.
        /// </summary>
        [Fact]
        public void Booked_sales_lists_a_posted_invoice_of_the_year_and_opens_its_lines()
        {
            Main();
            // Lines are deleted before the header they belong to.
            Exec("DELETE FROM FAKLIN WHERE VareNr = 'CS-V'; DELETE FROM FAKHVD WHERE BilagsNr = 917001");
            // Dated today so the invoice falls in the period the screen lists when it opens.
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 1, 917001, @d, 'CS-2', 'Fakturakunde')",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            // The line is tied to the header through the header's id, found by the voucher number
            // 917001.
            Exec("INSERT INTO FAKLIN (Company, FakHvd_id, VareNr, Betegnelse) SELECT 1, id, 'CS-V', 'Fakturalinje' FROM FAKHVD WHERE BilagsNr = 917001");
            try
            {
                using (var form = MainFormHost.Open<BookedSales>("Sales", "Bogførte salgsordre", "", 1))
                {
                    Assert.NotNull(form);
                    var grid = Field<UltraGrid>(form, "gridBookedSales");
                    UltraGridRow row = grid.Rows.Single(r => Convert.ToString(r.Cells["BilagsNr"].Value) == "917001");
                    grid.ActiveRow = row;
                    // The double-click handler gets null event args and works from the grid's
                    // ActiveRow set just before.
                    form.GetType().GetMethod("gridBookedSales_DoubleClickRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, null });
                    Application.DoEvents();
                    var lines = Field<UltraGrid>(form, "gridVarelinjer");
                    // The lines grid must hold exactly the one seeded line, CS-V.
                    Assert.Equal(new[] { "CS-V" }, lines.Rows.Select(r => Convert.ToString(r.Cells["VareNr"].Value)));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                Exec("DELETE FROM FAKLIN WHERE VareNr = 'CS-V'; DELETE FROM FAKHVD WHERE BilagsNr = 917001");
            }
        }

        // "Bogførte salgsordre": an invoice posted in a year before the listed period is listed after the ribbon's
        // Periode key takes its month, and its Transaktion key shows the ledger entries of the invoice's transaction.
        [Fact]
        public void Booked_sales_period_key_lists_an_older_invoice_and_its_transaction_key_shows_its_entries()
        {
            Main();
            // Ledger entries are removed before the invoice; the same text cleans up before and
            // after the test.
            const string clean = "DELETE FROM Finansposter WHERE TransAkt = 917301; DELETE FROM FAKHVD WHERE BilagsNr = 917003";
            // Dated in 2001, so it is outside the period the screen first lists, which the first
            // DoesNotContain checks.
            Exec(clean + "; INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, TransAkt) VALUES (1, 1, 917003, '2001-03-15', 'CS-2', 'Fakturakunde', 917301);"
                + " INSERT INTO Finansposter (Company, KontoNr, Dato, Tekst, BelobRV, TransAkt) VALUES (1, '1010', '2001-03-15', 'Faktura 917003', -100, 917301)");
            // Sets the host's dialog hook to WorkOrderTests.March2001 for the dialog the period
            // key shows; it is cleared in finally so later tests do not get it.
            MainFormHost.OnDialog = WorkOrderTests.March2001;
            try
            {
                using (var form = MainFormHost.Open<BookedSales>("Sales", "Bogførte salgsordre", "", 1))
                {
                    var grid = Field<UltraGrid>(form, "gridBookedSales");
                    Assert.DoesNotContain(grid.Rows, r => Convert.ToString(r.Cells["BilagsNr"].Value) == "917003");
                    // After the period key the invoice must be in the grid, or Single throws.
                    InventoryJobsTests.Press(form, "period");
                    grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["BilagsNr"].Value) == "917003");
                    // The MDI children are captured before the Transaktion key, so the screen it
                    // opens is found as the one new TransAktShow.
                    Form[] before = MainFormHost.Main.MdiChildren;
                    InventoryJobsTests.Press(form, "transakt");
                    // The new screen must list exactly the one seeded entry of transaction 917301,
                    // read by its Tekst column; using closes it afterwards.
                    using (var shown = MainFormHost.Main.MdiChildren.Except(before).OfType<Landaro.Functions.TransAktShow>().Single())
                        Assert.Equal(new object[] { "Faktura 917003" }, ((DataTable)shown.gridTransAkt.DataSource).Rows.Cast<DataRow>().Select(r => r["Tekst"]));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }

        /// <summary>
        /// A search for part of a customer name must find the one posted invoice with that name.
        /// </summary>
        [Fact]
        public void Search_in_sales_finds_a_posted_invoice_by_its_customer_name()
        {
            Main();
            Exec("DELETE FROM FAKHVD WHERE BilagsNr = 917002");
            // The customer name contains "Sogekunde"; the search text below is only that part of
            // it.
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 1, 917002, @d, 'CS-3', 'Sogekunde Unik')",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
            try
            {
                using (var form = MainFormHost.Open<LandaroSearchInSale>("Sales", "Søg i salg", "", 0))
                {
                    Assert.NotNull(form);
                    Field<UltraTextEditor>(form, "tbFaqSearch").Text = "Sogekunde";
                    // Calls the search button's click handler with a null sender.
                    form.GetType().GetMethod("uBuSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    var grid = Field<UltraGrid>(form, "gridFaq");
                    // Exactly one result is expected, so any other invoice whose customer name
                    // matches would fail this test.
                    Assert.Equal(new[] { "917002" }, grid.Rows.Select(r => Convert.ToString(r.Cells["BilagsNr"].Value)));
                    Assert.Empty(MainFormHost.Errors);
                }
            }
            finally
            {
                Exec("DELETE FROM FAKHVD WHERE BilagsNr = 917002");
            }
        }

        /// <summary>
        /// A contact with only a debtor number is listed as type D, and the work order action opens
        /// a new work order titled with the contact's debtor number and name.
        /// </summary>
        [Fact]
        public void Crm_contacts_lists_a_customer_contact_and_opens_a_new_work_order_for_it()
        {
            Main();
            Exec("DELETE FROM CRMContacts WHERE DebtorNo = 'CS-4'");
            // Creditor and member numbers are empty strings and the contact is not blocked.
            Exec("INSERT INTO CRMContacts (Company, Name, DebtorNo, CreditorNo, MemberNo, Blocked) VALUES (1, 'Kontakt Fire', 'CS-4', '', '', 0)");
            try
            {
                using (var form = MainFormHost.Open<CRMContacts>("Crm", "CRM kontakter", "", 1))
                {
                    Assert.NotNull(form);
                    var grid = Field<UltraGrid>(form, "gridCrm");
                    UltraGridRow row = grid.Rows.Single(r => Convert.ToString(r.Cells["DebtorNo"].Value) == "CS-4");
                    Assert.Equal("D", Convert.ToString(row.Cells["CrmType"].Value));
                    grid.ActiveRow = row;
                    // The row is made both active and selected before the handler runs.
                    row.Selected = true;
                    // Open forms are captured so the work order form can be found as the one form
                    // that appeared.
                    Form[] before = Application.OpenForms.Cast<Form>().ToArray();
                    form.GetType().GetMethod("grid_workorders_DoubleClickRow", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { null, null });
                    Application.DoEvents();
                    // Application.OpenForms is searched rather than MDI children; Single fails if
                    // no new work order form opened or more than one did.
                    var wo = Application.OpenForms.Cast<Form>().Except(before).OfType<Landaro.Shared_forms.work_order>().Single();
                    // The title combines "Arbejdsordre", the debtor number in parentheses and the
                    // contact name.
                    Assert.Equal("Arbejdsordre (CS-4) Kontakt Fire", wo.Text);
                    // Closed explicitly because it is not covered by the using block of the
                    // contacts screen.
                    wo.Close();
                }
            }
            finally
            {
                Exec("DELETE FROM CRMContacts WHERE DebtorNo = 'CS-4'");
            }
        }
    }
}
