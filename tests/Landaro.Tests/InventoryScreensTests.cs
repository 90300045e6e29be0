using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The stock count (Lageroptælling) and the inventory journals (Lagerkladder) that InventoryMenuClicked opens
    // (001 MainformLandaro.InventoryMenuClicked): a count is made, its counted quantities go into an inventory journal, and the
    // journal is posted to stock.
    [Collection("Database")]
    public class InventoryScreensTests
    {
        private const string Item = "IC-917";

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // Runs act while its modal dialogs are answered as the user would: the stock list prompt takes the
        // location and runs, a question is answered Yes, the posting date is taken as offered, a print is cancelled.
        private static void Answering(int location, Action act)
        {
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (f is InvenGetStockList_promt prompt)
                {
                    Field<UltraGrid>(prompt, "Grid_location").Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == location).Cells["MakeThis"].Value = true;
                    // Run from the prompt's own loop, so that the messages it shows are answered too.
                    prompt.BeginInvoke((Action)(() => { try { Call(prompt, "buOk_Click", prompt, EventArgs.Empty); } catch { prompt.Close(); throw; } }));
                }
                else if (f is GlobalFormLib.SelectToDate)
                    f.DialogResult = DialogResult.OK;
                else
                    f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel;
                return true;
            };
            try { act(); }
            finally { MainFormHost.OnDialog = null; }
        }

        // A stocked product with 8 on hand at the company's first location.
        private static int NewStockedItem()
        {
            // The session that the screens read (connection file, company, user).
            _ = MainFormHost.Main;
            CleanUp();
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active, inventory) VALUES (1, '" + Item + "', 1, 'Tællevare', 0, 1, 12, 1, 8)");
            Exec("INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_status, order_status, quantity, cost_price) VALUES (1, @d, '" + Item + "', " + location + ", 0, 0, 8, 12)",
                new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddDays(-5)));
            Exec("INSERT INTO InvenSum (Company, item_number, location_id, inventory) VALUES (1, '" + Item + "', " + location + ", 8)");
            ProductTools.GetStaticProductsList(true);
            return location;
        }

        // Through the count screen: the stock list is fetched for the location, 5 are counted, and the count is booked
        // into an inventory journal. Returns that journal's id.
        private static int CountFive(int location)
        {
            using (var form = MainFormHost.Open<InventoryCount>("Inventory", "Lageroptælling", "", 3))
            {
                Assert.NotNull(form);
                Answering(location, () => InventoryJobsTests.Press(form, "Hent aktuelt lager"));
                UltraGridRow row = Field<UltraGrid>(form, "gridVare").Rows.Single(r => Convert.ToString(r.Cells["VareNr"].Value) == Item);
                Assert.Equal(8m, Convert.ToDecimal(row.Cells["Beholdning"].Value));
                row.Cells["OptaltAntal"].Value = 5m;
                row.Update();
                Assert.Equal(true, Exec("SELECT Opdateret FROM inven_counting WHERE VareNr = '" + Item + "'"));
                Answering(location, () => Call(form, "btn_book_Click", form, EventArgs.Empty));
            }
            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM inven_counting WHERE VareNr = '" + Item + "'")));
            return Convert.ToInt32(Exec("SELECT MAX(inven_jour_id) FROM InvenJourEntries WHERE item_number = '" + Item + "'"));
        }

        private static void CleanUp()
        {
            Exec("DELETE FROM InvenJourName WHERE id IN (SELECT inven_jour_id FROM InvenJourEntries WHERE item_number = '" + Item + "') OR JourName LIKE 'Optælling (admin)%'");
            Exec("DELETE FROM InvenJourEntries WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM inven_counting WHERE VareNr = '" + Item + "'");
            Exec("DELETE FROM InvenTransactions WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM InvenSum WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM Vare WHERE VareNr = '" + Item + "'");
        }

        [Fact]
        public void Stock_count_books_the_counted_difference_into_an_inventory_journal()
        {
            int location = NewStockedItem();
            try
            {
                int journal = CountFive(location);

                Assert.StartsWith("Optælling (admin)", Convert.ToString(Exec("SELECT JourName FROM InvenJourName WHERE id = " + journal)));
                // Counted 5 of 8: the line takes the difference, at the count's cost price.
                Assert.Equal("-3.00|" + location + "|-36.00", Convert.ToString(Exec(
                    "SELECT CAST(CAST(quantity AS decimal(18,2)) AS varchar(20)) + '|' + CAST(location_id AS varchar(10)) + '|' + CAST(CAST(amount_total AS decimal(18,2)) AS varchar(20)) FROM InvenJourEntries WHERE inven_jour_id = " + journal)));
            }
            finally { CleanUp(); }
        }
    }
}
