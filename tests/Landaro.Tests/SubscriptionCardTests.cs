using System;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.FinanceScreensTests;

namespace Landaro.Tests
{
    // The subscription card of one customer, as the customer card (002 Subscriptions) and the CRM list (020 AbbKart) open it.
    [Collection("Database")]
    public class SubscriptionCardTests
    {
        private const string Clean = "DELETE FROM AbbLines WHERE DebitorNr = 'AK-1'; DELETE FROM AbbKart WHERE DebitorNr = 'AK-1';"
            + " DELETE FROM Vare WHERE VareNr = 'AK-V1'; DELETE FROM Debitor WHERE DebitorNr = 'AK-1'";

        private static UltraTabControl LinesTab(Func<Form> open, string records, out Form form)
        {
            _ = MainFormHost.Main;
            Exec(Clean);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'AK-1', 'Abonnent', 1, 'DKK', 1, 1, 1, 1);" + records);
            MainFormHost.Errors.Clear();
            ProductTools.GetStaticProductsList(true);
            form = open();
            form.Show();
            Application.DoEvents();
            var tabs = Field<UltraTabControl>(form, "mcTab");
            tabs.SelectedTab = tabs.Tabs[2];
            Application.DoEvents();
            return tabs;
        }

        // A customer with no subscription yet: "Tilføj linje" on the lines tab begins no line, and the card's tabs and
        // list stay open to add a card first.
        [Fact]
        public void Add_line_for_a_customer_without_subscriptions_begins_no_line()
        {
            try
            {
                var tabs = LinesTab(() => new Landaro.Shared_forms.Subscriptions("AK-1"), "", out Form form);
                using (form)
                {
                    Assert.Null(Field<UltraGrid>(form, "gridAbbList").ActiveRow);
                    Press(form, "addline");
                    Assert.True(tabs.Tabs[0].Enabled && tabs.Tabs[1].Enabled && Field<UltraGrid>(form, "gridLinjer").Enabled);
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                Exec(Clean);
            }
        }

        // A new line of the customer's subscription: the item number typed and left fills in the item's price and, as the
        // F5 search does, its standard cost.
        [Fact]
        public void Item_number_typed_on_a_new_subscription_line_fills_in_the_items_cost_price()
        {
            try
            {
                LinesTab(() => new Landaro.ABB.AbbKart("AK-1"), " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'AK-V1', 1, 'Service', 40, 100, 0, 0, '', 1);"
                    + " INSERT INTO AbbKart (AbbNr, Company, DebitorNr, KontaktId, Status) VALUES (9951, 1, 'AK-1', 0, 2)", out Form form);
                using (form)
                {
                    Press(form, "addline");
                    var item = Field<Control>(form, "tbVareNummer");
                    item.Focus();
                    Application.DoEvents();
                    item.Text = "AK-V1";
                    // Leaving the field, as Tab does (Mono under Xvfb raises no Leave for a focus moved in-process).
                    form.GetType().GetMethod("tbVareNummer_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { item, EventArgs.Empty });
                    Assert.Equal("100|40", Field<UltraNumericEditor>(form, "tbPris").Value + "|" + Field<UltraNumericEditor>(form, "tbCostPrice").Value);
                }
                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
            }
            finally
            {
                Exec(Clean);
            }
        }
    }
}
