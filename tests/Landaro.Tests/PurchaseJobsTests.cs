using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The purchase jobs that the main form's start-up screens open (001 MainformLandaro.OpenSetStartUpForms, the
    // purchase module's route): the purchase order screen's line entry.
    [Collection("Database")]
    public class PurchaseJobsTests : IDisposable
    {
        private const string Setup =
            "DELETE FROM KONTBUY WHERE Company = 1; DELETE FROM Kreditor WHERE KreditorNr LIKE 'PJ-K%'; DELETE FROM Vare WHERE VareNr = 'PJ-1';"
            + " INSERT INTO KONTBUY (Company, FraVareGruppe, TilVareGruppe, FraKreditorGruppe, TilKreditorGruppe, VareKøbFinansNr, LagerRegFinansNr, LagerFinansNr) VALUES (1, 0, 999, 0, 999, '1310', '5510', '5500');"
            + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'PJ-K1', 'Job Leverandør', 1, 'DKK', 2, 2, 1, 1),"
            + " (1, 'PJ-K2', 'Anden Leverandør', 1, 'DKK', 2, 2, 1, 1);"
            + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Lagerkode, is_active) VALUES (1, 'PJ-1', 1, 'Jobvare', 40, 100, 40, 2, 1);"
            + " DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500', '5510');"
            + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1310', 'Varekøb', 'Drift', 1310),"
            + " (1, '5500', 'Lager', 'Status', 5500), (1, '5510', 'Lagerregulering', 'Status', 5510)";

        private const string Cleanup =
            "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr LIKE 'PJ-K%'); DELETE FROM PurchTable_TMP WHERE FakKundeNr LIKE 'PJ-K%';"
            + " DELETE FROM PurchLine WHERE Hvd_id IN (SELECT id FROM PurchTable WHERE FakKundeNr LIKE 'PJ-K%'); DELETE FROM PurchTable WHERE FakKundeNr LIKE 'PJ-K%';"
            + " DELETE FROM Kreditor WHERE KreditorNr LIKE 'PJ-K%'; DELETE FROM Vare WHERE VareNr = 'PJ-1';"
            + " DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500', '5510');"
            + " DELETE FROM KONTBUY WHERE Company = 1";

        public PurchaseJobsTests()
        {
            var main = MainFormHost.Main;
            Exec(Setup);
            GlobalVar.FixedAccounts = null;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.finance_period_class.finance_period_data>();
            Landaro.Functions.InMemoryLists.Suppliers(true);
            GlobalVar.VatCodeList = null;
            GlobalVar.FinancialAccountList = null;
            ProductTools.GetStaticProductsList(true);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            Exec(Cleanup);
            GlobalVar.FixedAccounts = null;
            GlobalVar.FinancialAccountList = null;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Landaro.Utilities.Enities.finance_period_class.finance_period_data>();
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        private static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        // The user's start-up flag saved as the users screen saves it, then the main form's start-up screens.
        private static T OpenAtStartUp<T>(Action<user_settings> flag) where T : Form
        {
            var main = MainFormHost.Main;
            string saved = Convert.ToString(Exec("SELECT settings FROM AppUsers WHERE Id = 1"));
            var settings = new user_settings(GlobalVar._CurrentUserId);
            flag(settings);
            user_settings.save_settings(settings);
            Form[] before = main.MdiChildren;
            try
            {
                Call(main, "OpenSetStartUpForms");
            }
            finally
            {
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new SqlParameter("@s", saved == "" ? (object)DBNull.Value : saved));
            }
            Application.DoEvents();
            var form = main.MdiChildren.Except(before).OfType<T>().SingleOrDefault();
            Assert.True(form != null, string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
            return form;
        }

        // A cell typed into as its user does: the cell made active, its value entered, then Enter.
        private static void Type(Form form, UltraGrid grid, string column, object value)
        {
            SalesOrderJobTests.TypeCell(grid, column, Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture), Keys.Enter);
        }

        // "Købsordre": Tilføj with the creditor clicked in the search (its second row, the focus leaving the empty search
        // box) and taken with Enter after the list's filter delay;
        // a line typed into the order's grid as its user types it (item number, Enter, quantity, Enter, Down)
        // takes the item's name, price and posting accounts (KONTBUY) and its total (3 x 40), and is stored with the order.
        [Fact]
        public void Purchase_order_line_typed_into_the_grid_takes_the_item_its_accounts_and_total()
        {
            using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
            {
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 pick)) return false;
                    var list = StartToolsTests.AfterFilterPass(pick).gridValgFrom;
                    SalesOrderJobTests.Click(list, list.Rows.First(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "PJ-K2"), "KreditorNr");
                    StartToolbarJobsTests.Until(() => false, 400);
                    SalesOrderJobTests.Press(list, Keys.Enter);
                    return true;
                };
                Tool(form, "add");
                Assert.Equal("PJ-K2", Convert.ToString(Exec("SELECT FakKundeNr FROM PurchTable_TMP WHERE FakKundeNr LIKE 'PJ-K%'")));
                var lines = Field<UltraGrid>(form, "GridLines");
                Type(form, lines, "VareNr", "PJ-1");
                Type(form, lines, "Antal", 3m);
                SalesOrderJobTests.Press(lines, Keys.Down);

                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                Assert.Equal("Vare", lines.Rows[0].Cells["LinieType"].Text);
                Assert.Equal("Jobvare|1|3|40|120|1310|5510|5500", Convert.ToString(Exec(
                    "SELECT l.Betegnelse + '|' + CAST(l.LinieType AS varchar(5)) + '|' + CAST(CAST(l.Antal AS int) AS varchar(10)) + '|' + CAST(CAST(l.Pris AS int) AS varchar(10)) + '|' + CAST(CAST(l.Ialt AS int) AS varchar(10))"
                    + " + '|' + l.VareSalgsFinansNr + '|' + l.VareForbrugFinansNr + '|' + l.LagerFinansNr FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PJ-K2' AND l.VareNr = 'PJ-1'")));
            }
        }

        // "Købsordre": an item number that the register lacks, ended with Enter, asks "Vare findes ikke!"; Ja opens the
        // product search, where the item is clicked and taken with Return. Each dialog, as it closes, has the main form
        // activated again (as the window manager does): the line keeps the item, its name and price, and is stored.
        [Fact]
        public void Purchase_order_line_takes_the_item_picked_in_the_product_search()
        {
            using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
            {
                var answered = new System.Collections.Generic.HashSet<Form>();
                MainFormHost.OnDialog = f =>
                {
                    if (!(f is GlobalFormLib.SelectSearchFromGridForm_3 || f is Landaro.Functions.search_form_products || f.Text == "www.order-desk.example")) return false;
                    if (!answered.Add(f)) return true;
                    MainFormHost.ActivateAfter(f);
                    if (f is GlobalFormLib.SelectSearchFromGridForm_3 creditors)
                    {
                        var list = StartToolsTests.AfterFilterPass(creditors).gridValgFrom;
                        SalesOrderJobTests.Click(list, list.Rows.First(r => Convert.ToString(r.Cells["KreditorNr"].Value) == "PJ-K1"), "KreditorNr");
                        SalesOrderJobTests.Press(list, Keys.Enter);
                    }
                    else if (f is Landaro.Functions.search_form_products products)
                    {
                        // The list shows the items that the search text (the number typed) finds, after its load and filter pass.
                        StartToolbarJobsTests.Until(() => products.gridValgFrom.Rows.Count == 1, 5000);
                        SalesOrderJobTests.Click(products.gridValgFrom, products.gridValgFrom.Rows.Single(r => Convert.ToString(r.Cells["VareNr"].Value) == "PJ-1"), "VareNr");
                        // Return as the dialog's loop hands it: the search disposes itself as it closes.
                        SalesOrderJobTests.Press(products.gridValgFrom.InnerView, Keys.Enter, false);
                    }
                    else f.DialogResult = DialogResult.Yes;
                    return true;
                };
                Tool(form, "add");
                var lines = Field<UltraGrid>(form, "GridLines");
                Type(form, lines, "VareNr", "PJ");
                Type(form, lines, "Antal", 3m);
                SalesOrderJobTests.Press(lines, Keys.Down);

                Assert.True(MainFormHost.Errors.Count == 0, string.Join("\n", MainFormHost.Errors));
                Assert.Equal("PJ-1|Jobvare|3|40|120", Convert.ToString(Exec("SELECT l.VareNr + '|' + l.Betegnelse + '|' + CAST(CAST(l.Antal AS int) AS varchar(10)) + '|' + CAST(CAST(l.Pris AS int) AS varchar(10))"
                    + " + '|' + CAST(CAST(l.Ialt AS int) AS varchar(10)) FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.FakKundeNr = 'PJ-K1'")));
            }
        }
    }
}
