/*
 * Opens the service agreement screen through the main form host and checks its list and its
 * product-line editing. The first test seeds SK- agreements in two companies, one of them
 * inactive. The second drives a card in edit with the mouse and key helpers of SalesOrderJobTests,
 * reading ServiceProduktLine after each Gem. Field reads private controls by reflection, and
 * Listed keeps only the sorted SK- texts so other rows in the database do not affect the
 * comparison.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The service agreement screen that the work order archive menu opens (001 MainformLandaro.WorkOrderMenuClicked, "Service kartotek").
    [Collection("Database")]
    public class ServiceTests
    {
        /// <summary>
        /// GetField returns null when no field has the name, so a renamed control fails here with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static string[] Listed(Form form) =>
            Field<UltraGrid>(form, "gridService").Rows.Cast<UltraGridRow>().Select(r => r.Cells["Text"].Value.ToString())
                .Where(t => t.StartsWith("SK-")).OrderBy(t => t).ToArray();

        [Fact]
        public void Service_list_opens_with_the_active_agreements_of_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // A connection file is written next to the test binaries before the screen opens and
            // deleted in finally.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // Three agreements: active in company 1, inactive in company 1, and active in company
            // 2; only the first should be listed.
            Exec("DELETE FROM ServiceKartotek WHERE Text LIKE 'SK-%';"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active) VALUES"
                + " (1, 9901, '1000', 'SK-Aktiv', 1), (1, 9902, '1000', 'SK-Inaktiv', 0), (2, 9903, '1000', 'SK-Andet firma', 1)");
            try
            {
                using (var form = MainFormHost.Open<LandaroServiceKartotek>("WorkOrder", "Service kartotek", "", 1))
                {
                    Assert.Equal(new[] { "SK-Aktiv" }, Listed(form));
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM ServiceKartotek WHERE Text LIKE 'SK-%'");
            }
        }

        // "Vareforbrug ved service" on a card in edit (Ret): a click on the empty lines grid, Down on the last line, and Enter on
        // or a double-click on a line open the line's edit template (its UI type FixedHideUnused), whose Gem stores the line,
        // and refuses a line without an item number.
        [Fact]
        public void Service_card_in_edit_stores_its_product_lines_through_the_line_template()
        {
            const string Clean = "DELETE FROM ServiceProduktLine WHERE ServiceNo = 99828; DELETE FROM ServiceKartotek WHERE ServiceNo = 99828;"
                + " DELETE FROM Debitor WHERE DebitorNr = 'SK-D1'; DELETE FROM Vare WHERE VareNr IN ('SK-1', 'SK-2');";
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            Exec(Clean + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'SK-D1', 'Servicekunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, VareType, Enhedsalg, Transportmaade, Salgsmomskode, is_active) VALUES"
                + " (1, 'SK-1', 1, 'Filter', 20, 50, 0, 0, 'stk', '', 0, 1), (1, 'SK-2', 1, 'Pakning', 5, 10, 0, 0, 'stk', '', 0, 1);"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active) VALUES (1, 99828, 'SK-D1', 'SK-Filterskift', 1);");
            ProductTools.GetStaticProductsList(true);
            // Rows joins each line's company, item and quantity with colons, in id order, and
            // separates lines with a bar, e.g. 1:SK-1:2|1:SK-2:1.
            Func<string> stored = () => PurchasePostingJobTests.Rows("SELECT Company, VareNr, Antal FROM ServiceProduktLine WHERE ServiceNo = 99828 ORDER BY id", ":");
            try
            {
                using (var form = MainFormHost.Open<LandaroServiceKartotek>("WorkOrder", "Service kartotek", "", 1))
                {
                    var cards = Field<UltraGrid>(form, "gridService");
                    var lines = Field<UltraGrid>(form, "gridProduktLinjer");
                    var template = Field<UltraGridRowEditTemplate>(form, "rowEditProduktLinjer");
                    var item = Field<UltraGridCellProxy>(form, "tbPriceGroup");
                    var quantity = Field<UltraGridCellProxy>(form, "tbPriceGroupAntal");
                    // A field typed into key by key and left with Tab; the template's Gem clicked.
                    Action<UltraGridCellProxy, string> type = (field, text) => { foreach (char ch in text) SalesOrderJobTests.Key(field, ch); SalesOrderJobTests.Press(field, Keys.Tab); };
                    Action gem = () => SalesOrderJobTests.ClickAt(Field<Control>(form, "buPrisSave"), 5, 5);
                    // The card is selected and put into edit before the Produkt tab is shown,
                    // since lines are edited only on a card in edit.
                    SalesOrderJobTests.Click(cards, cards.Rows.Single(r => Convert.ToInt32(r.Cells["ServiceNo"].Value) == 99828), "Text");
                    SalesOrderJobTests.Tool(form, "edit");
                    var tabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "mcTab");
                    tabs.SelectedTab = tabs.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().Single(t => t.Text == "Produkt");
                    Application.DoEvents();

                    // A click at 60,60 in the empty lines grid's inner view opens the template for
                    // a new line.
                    SalesOrderJobTests.ClickAt(lines.InnerView, 60, 60);
                    Assert.True(template.IsShown);
                    type(item, "SK-1");
                    type(quantity, "2");
                    gem();
                    Assert.Equal("1:SK-1:2", stored());

                    // Down on the last line opens the template for another new line, which is left
                    // without an item number.
                    SalesOrderJobTests.Press(lines, Keys.Down);
                    Assert.True(template.IsShown);
                    // Gem without an item is refused: one OK dialog is recorded, the template
                    // stays open and nothing new is stored.
                    gem();
                    // "Varenummer skal udfyldes!" (its caption), the template left open.
                    Assert.Equal(new[] { "www.landaro.example: OK" }, MainFormHost.Dialogs);
                    Assert.True(template.IsShown);
                    Assert.Equal("1:SK-1:2", stored());
                    type(item, "SK-2");
                    // The quantity was left empty, and the line is stored with 1.
                    gem();
                    Assert.Equal("1:SK-1:2|1:SK-2:1", stored());

                    SalesOrderJobTests.Click(lines, lines.Rows[0], "VareNr");
                    SalesOrderJobTests.Press(lines, Keys.Enter);
                    // On an existing line the item is read-only and only the quantity can change;
                    // Tab moves from the item to the quantity.
                    Assert.True(template.IsShown && item.ReadOnly && !quantity.ReadOnly);
                    SalesOrderJobTests.Press(item, Keys.Tab);
                    type(quantity, "5");
                    gem();

                    // A double-click on the second line.
                    SalesOrderJobTests.DoubleClick(lines, lines.Rows[1], lines.InnerView.Columns[0].Name);
                    // The template must hold the second row, so the new quantity goes to SK-2 and
                    // not to the line edited before.
                    Assert.True(template.IsShown && template.Row == lines.Rows[1] && !quantity.ReadOnly);
                    SalesOrderJobTests.Press(item, Keys.Tab);
                    type(quantity, "3");
                    gem();
                }
                Assert.Empty(MainFormHost.Errors);
                // The edits change quantities in place, so there are still two lines, now with 5
                // and 3.
                Assert.Equal("1:SK-1:5|1:SK-2:3", stored());
            }
            finally { Exec(Clean); }
        }
    }
}
