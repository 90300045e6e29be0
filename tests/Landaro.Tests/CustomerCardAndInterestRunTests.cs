/*
 * These tests open the customer card and the interest and reminder run through MainFormHost
 * against the shared database, and reach the forms' private fields and event handlers by
 * reflection to act as the user would. Customers() seeds two customers and one open entry, then
 * reloads the in-memory customer list; it must run before a card test opens its form. Each test
 * removes its rows in a finally block with Clean. MainFormHost.OnDialog is set to answer dialogs
 * for a test and is reset to null afterwards, so later tests don't inherit the handler.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms.Customer;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The customer card ("Debitorer") and the interest and reminder run ("Rente / rykker") of SalesMenuClicked, opened
    // through the main form's dispatch.
    [Collection("Database")]
    public class CustomerCardAndInterestRunTests
    {
        /// <summary>
        /// Reads an instance field by name, public or not; if no field has that name, GetField
        /// returns null and the call throws NullReferenceException, and a wrong T throws
        /// InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Acts as a toolbar click by invoking the form's private ToolClick handler directly, with
        /// the toolbar manager as sender and a new ButtonTool whose key is the one the handler
        /// switches on.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Entries go first, then customers; both match only the I208B- prefix, so no other data is
        /// touched.
        /// </summary>
        private const string Clean = "DELETE FROM Debpost WHERE KontoNr LIKE 'I208B-%'; DELETE FROM Debitor WHERE DebitorNr LIKE 'I208B-%'";

        // Two customers in group 1 with payment terms; the second has an open entry of 10 days ago.
        private static void Customers()
        {
            // Reading Main makes sure the host's main form exists before its recorded errors and
            // dialogs are cleared.
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // Only I208B-2 gets an entry, with voucher 99281 and both its date and due date set to
            // ten days before today, so the search test can tell the two customers' entries apart.
            Exec(Clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active)"
                + " VALUES (1, 'I208B-1', 'Kunde En', 1, 'DKK', 1, 1, 1, 1), (1, 'I208B-2', 'Kunde To', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, Valuta, BilagsType, Closed, UdlignetBelobRV, InterestAmount, ReminderCode, Kurs, UdligningsID)"
                + " VALUES (1, @d, @d, 99281, 'Faktura', 'I208B-2', 500, 'DKK', 'F', 0, 0, 0, 0, 100, 0)", new SqlParameter("@d", DateTime.Today.AddDays(-10)));
            Functions.InMemoryLists.Customers(true);
        }

        /// <summary>
        /// Single throws if the customer is missing from the grid or appears twice.
        /// </summary>
        private static UltraGridRow Row(Form form, string customer) =>
            Field<UltraGrid>(form, "gridDebitor").Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == customer);

        // "Debitorer": Ret, the name cleared, Gem refused: the screen stays in edit mode with the list tabs shut, so the
        // unsaved customer can't be left through them.
        [Fact]
        public void Customer_card_keeps_the_list_tabs_shut_after_a_refused_save()
        {
            Customers();
            try
            {
                using (var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    Row(form, "I208B-1").Activate();
                    Tool(form, "edit");
                    var name = Field<UltraTextEditor>(form, "eNavn");
                    name.Text = "";
                    // Pushes the empty text through the bindings so the save sees the cleared name
                    // and not the value still held in the bound data.
                    foreach (Binding b in name.DataBindings) b.WriteValue();
                    Tool(form, "save");
                    // Lets queued window messages run before the state is checked.
                    Application.DoEvents();

                    var tabs = Field<UltraTabControl>(form, "mcTab");
                    Assert.False(tabs.Tabs[0].Enabled);
                    Assert.False(tabs.Tabs[5].Enabled);
                    // Save still enabled shows the screen is still in edit mode, and the unchanged
                    // name in the database shows the save was refused.
                    Assert.True(Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["save"].SharedProps.Enabled);
                    Assert.Equal("Kunde En", Exec("SELECT Navn FROM Debitor WHERE DebitorNr = 'I208B-1'"));
                }
            }
            finally { Exec(Clean); }
        }

        // "Debitorer" on its entries tab, a customer chosen in the search: the entries tab shows again, with the chosen
        // customer's entries.
        [Fact]
        public void Customer_card_search_returns_to_the_entries_tab_with_the_chosen_customers_entries()
        {
            Customers();
            // When the search dialog opens, it picks I208B-2 while I208B-1 is the active row.
            MainFormHost.OnDialog = SalesOrderJobTests.PickCustomer("I208B-2");
            try
            {
                using (var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    Row(form, "I208B-1").Activate();
                    var tabs = Field<UltraTabControl>(form, "mcTab");
                    tabs.SelectedTab = tabs.Tabs["entries"];
                    Tool(form, "search");
                    Application.DoEvents();

                    Assert.Equal("entries", tabs.SelectedTab.Key);
                    Assert.Equal("I208B-2", Convert.ToString(Field<UltraGrid>(form, "gridDebitor").ActiveRow.Cells["DebitorNr"].Value));
                    // The single open entry seeded for I208B-2 is all the entries grid should
                    // hold.
                    Assert.Equal(new[] { 99281 }, Field<UltraGrid>(form, "gridPoster").Rows.Select(r => Convert.ToInt32(r.Cells["BilagsNr"].Value)));
                }
            }
            finally { MainFormHost.OnDialog = null; Exec(Clean); }
        }

        // "Rente / rykker": an interest date after the voucher date, both set to it (Yes); then a voucher date before
        // it, refused (No): the voucher date goes back to the date both were set to, so the rule holds.
        [Fact]
        public void Interest_run_refused_voucher_date_goes_back_to_the_date_last_agreed()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            // The first prompt is answered Yes and the second No; a third prompt would find the
            // queue empty, and Dequeue would throw.
            var answers = new System.Collections.Generic.Queue<DialogResult>(new[] { DialogResult.Yes, DialogResult.No });
            MainFormHost.OnDialog = f =>
            {
                // Leaves alone any form that isn't a message box or that already has an answer,
                // returning false so it is handled elsewhere.
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = answers.Dequeue();
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Rentekørsel>("Sales", "Rente / rykker", "", 0))
                {
                    var interest = Field<UltraDateTimeEditor>(form, "dtp_rente_rykke_date");
                    var voucher = Field<UltraDateTimeEditor>(form, "dtp_annex_date");
                    // The AfterCloseUp handler is called directly with each editor as sender, the
                    // way closing that editor's calendar would call it.
                    MethodInfo closeUp = form.GetType().GetMethod("dates_AfterCloseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                    // Interest date five days ahead, after the voucher date, so the first prompt
                    // comes up and is answered Yes.
                    interest.Value = DateTime.Today.AddDays(5);
                    closeUp.Invoke(form, new object[] { interest, EventArgs.Empty });
                    // Voucher date two days ahead, before the interest date of five days ahead, so
                    // the second prompt is answered No.
                    voucher.Value = DateTime.Today.AddDays(2);
                    closeUp.Invoke(form, new object[] { voucher, EventArgs.Empty });

                    // An empty queue shows both prompts were shown and answered.
                    Assert.Empty(answers);
                    Assert.Equal(DateTime.Today.AddDays(5), voucher.DateTime.Date);
                    Assert.Equal(DateTime.Today.AddDays(5), interest.DateTime.Date);
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally { MainFormHost.OnDialog = null; }
        }
    }
}
