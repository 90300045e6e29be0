/*
 * Seeds one item group, one item, a customer group with two customers and four posted invoices for
 * that item. It then runs the two item sales statistics screens over 2024 and checks the lines
 * they put in their result grid. xUnit creates a new instance for each test, so the constructor
 * cleans and seeds before every test and Dispose cleans up after it. Run ticks the test's groups
 * in the screens' selection grids, sets the period and column boxes, presses the screen's generate
 * button and returns the grid's lines. The tests compare those lines with sums worked out from the
 * invoices, and the last test covers the realized work order prompt's choice of statuses.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions.prompt;
using Landaro.Utilities;
using Xunit;
using ReportLine = Landaro.Utilities.Enities.inven_class.varegrp_item_statistics_report_extended;

namespace Landaro.Tests
{
    // Behind the licence: the item sold statistics screens of 030 (prompt/Item_sold_stat_more_extended and _customer),
    // which the inventory menu opens, compute their grid from posted invoices the test makes in the seeded database.
    [Collection("Database")]
    public class FunctionPromptTests : IDisposable
    {
        /// <summary>
        /// Group numbers shared by the seeding, the cleanup and the row ticks in Run, so all three
        /// agree.
        /// </summary>
        private const int Group = 9301;
        private const int CustomerGroup = 93;

        public FunctionPromptTests()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // Clears rows that a stopped run may have left, so the inserts start from nothing.
            Cleanup();
            DatabaseTests.Exec("INSERT INTO VARGRP (Company, GruppeNr, Navn) VALUES (1, @g, 'Statistikgruppe')", new SqlParameter("@g", Group));
            DatabaseTests.Exec("INSERT INTO Vare (Company, VareNr, Navn, Gruppe) VALUES (1, 'STAT-1', 'Statistikvare', @g)", new SqlParameter("@g", Group));
            DatabaseTests.Exec("INSERT INTO DEBGRP (Company, GruppeNr, Navn) VALUES (1, @g, 'Statistikkunder')", new SqlParameter("@g", CustomerGroup));
            DatabaseTests.Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe) VALUES (1, 'STAT-D1', 'Kunde 1', @g)", new SqlParameter("@g", CustomerGroup));
            DatabaseTests.Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe) VALUES (1, 'STAT-D2', 'Kunde 2', @g)", new SqlParameter("@g", CustomerGroup));
            // Two invoices of the period (February and May) for customer 1, one for customer 2, and one outside the period.
            Invoice(990101, new DateTime(2024, 2, 10), "STAT-D1", 2m, 100m, 60m, 180m);
            // Arguments are quantity, price, cost and line total. February's 2 x 100 is 200 at
            // price but 180 invoiced, May's 3 x 100 is 300, customer 2's 1 x 120 is 120, and the
            // cost is 60 a unit throughout.
            Invoice(990102, new DateTime(2024, 5, 3), "STAT-D1", 3m, 100m, 60m, 300m);
            Invoice(990103, new DateTime(2024, 5, 20), "STAT-D2", 1m, 120m, 60m, 120m);
            // This December 2023 invoice, 7 x 60 = 420 at cost, falls in the year before the
            // period.
            Invoice(990104, new DateTime(2023, 12, 31), "STAT-D1", 7m, 100m, 60m, 700m);
        }

        /// <summary>
        /// Runs after each test, so the seeded rows never outlive it.
        /// </summary>
        public void Dispose() => Cleanup();

        private static void Cleanup()
        {
            // Lines are removed before the headers they point to, and the item and customers
            // before their groups.
            DatabaseTests.Exec("DELETE FROM FAKLIN WHERE Company = 1 AND VareNr = 'STAT-1'");
            // Headers are found by the voucher number range the test uses, 990100 to 990199.
            DatabaseTests.Exec("DELETE FROM FAKHVD WHERE Company = 1 AND BilagsNr BETWEEN 990100 AND 990199");
            DatabaseTests.Exec("DELETE FROM Vare WHERE Company = 1 AND VareNr = 'STAT-1'");
            DatabaseTests.Exec("DELETE FROM VARGRP WHERE Company = 1 AND GruppeNr = @g", new SqlParameter("@g", Group));
            DatabaseTests.Exec("DELETE FROM Debitor WHERE Company = 1 AND DebitorNr LIKE 'STAT-D%'");
            DatabaseTests.Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr = @g", new SqlParameter("@g", CustomerGroup));
        }

        /// <summary>
        /// Posts a one-line invoice: the header is inserted, its id is read back by voucher number,
        /// and the line is tied to that id and to the test's item group.
        /// </summary>
        private static void Invoice(int no, DateTime date, string customer, decimal quantity, decimal price, decimal cost, decimal total)
        {
            // The customer number fills both the customer number field and the customer name
            // field.
            DatabaseTests.Exec(
                "INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 0, @no, @date, @cust, @cust)",
                new SqlParameter("@no", no), new SqlParameter("@date", date), new SqlParameter("@cust", customer));
            // Cleanup has deleted this voucher range beforehand, so exactly one header matches the
            // number.
            object id = DatabaseTests.Exec("SELECT id FROM FAKHVD WHERE Company = 1 AND BilagsNr = @no", new SqlParameter("@no", no));
            DatabaseTests.Exec(
                "INSERT INTO FAKLIN (Company, FakHvd_id, BilagsNr, VareNr, Antal, Pris, VareKøbsPris, Ialt, VareGruppe) VALUES (1, @id, @no, 'STAT-1', @q, @p, @c, @t, @g)",
                new SqlParameter("@id", Convert.ToInt32(id)), new SqlParameter("@no", no), new SqlParameter("@q", quantity), new SqlParameter("@p", price),
                new SqlParameter("@c", cost), new SqlParameter("@t", total), new SqlParameter("@g", Group));
        }

        private static T Field<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Opens the screen, ticks the test's groups in the named grids, sets the period and the chosen columns and
        // runs the screen's own button; gives the lines it shows. Quarters are shown only when named among the boxes.
        private static List<ReportLine> Run(Form form, string tick, bool withDiscounts, params (string grid, int group)[] groups) =>
            Run(form, tick, withDiscounts, new[] { "Cbx_SalesCostprice", "Cbx_SalesSalesprice", "Cbx_Quarters" }, groups);

        /// <summary>
        /// Rows of each named grid are matched on GruppeNr and ticked in the screen's own tick
        /// column, whose name differs between the two screens. The period is always the whole of
        /// 2024.
        /// </summary>
        private static List<ReportLine> Run(Form form, string tick, bool withDiscounts, string[] boxes, params (string grid, int group)[] groups)
        {
            form.Show();
            Application.DoEvents();
            foreach (var (grid, group) in groups)
                foreach (UltraGridRow row in Field<UltraGrid>(form, grid).Rows.Where(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == group))
                    row.Cells[tick].Value = true;
            Field<UltraDateTimeEditor>(form, "Datetime_from_date").Value = new DateTime(2024, 1, 1);
            Field<UltraDateTimeEditor>(form, "Datetime_to_date").Value = new DateTime(2024, 12, 31);
            // Unchecked first, so quarters are on only when the box list names them.
            Field<UltraCheckEditor>(form, "Cbx_Quarters").Checked = false;
            foreach (string box in boxes)
                Field<UltraCheckEditor>(form, box).Checked = true;
            // With discounts on, the screens take the invoiced line totals instead of quantity
            // times price, as the discount test shows.
            Field<UltraCheckEditor>(form, "Cbx_WithDiscounts").Checked = withDiscounts;
            Field<Infragistics.Win.Misc.UltraButton>(form, "BtnGenContentGridResult").PerformClick();
            // The grid's DataSource is taken as the list of report lines; the cast fails if the
            // screen bound something else.
            return ((IEnumerable<ReportLine>)Field<UltraGrid>(form, "GridResult").DataSource).ToList();
        }

        [Fact]
        public void Item_sales_statistics_sums_the_period_per_product_and_splits_it_into_quarters()
        {
            using (var form = new Item_sold_stat_more_extended())
            {
                List<ReportLine> lines = Run(form, "MakeThisDebitor", false, ("grid_varegruppe_all", Group));

                // Product lines carry no LineType; headers and totals do.
                Assert.Equal(new[] { "GroupHeader", null, "SubGroupTotal", "GroupTotal" }, lines.Select(l => l.LineType));
                // Index 1 is the only product line of the one ticked group.
                ReportLine product = lines[1];
                Assert.Equal(("STAT-1", "Statistikvare", "Statistikgruppe"), (product.ProductNo, product.ProductName, product.ProductGroup));
                // The invoice of December 2023 lies outside the period.
                Assert.Equal(6m, product.SalesQuantity_Period);
                // Cost is 60 a unit, so 2 + 3 + 1 units give 360.
                Assert.Equal(360m, product.SalesAmountCostPrice_Period);
                // At price without discounts: 200 + 300 + 120 = 620.
                Assert.Equal(620m, product.SalesAmountSalesPrice_Period);
                // February's 120 falls in the first quarter, and May's 180 + 60 = 240 in the
                // second.
                Assert.Equal((120m, 240m), (product.SalesAmountCostPrice_1Quarter, product.SalesAmountCostPrice_2Quarter));
                // No sales fall in the third quarter, so its value stays null instead of 0.
                Assert.Null(product.SalesAmountCostPrice_3Quarter);
                // On the price side, February gives 200 and May gives 300 + 120 = 420.
                Assert.Equal((200m, 420m), (product.SalesAmountSalesPrice_1Quarter, product.SalesAmountSalesPrice_2Quarter));
                // The group total at index 3 carries the same 6 units.
                Assert.Equal(6m, lines[3].SalesQuantity_Period);
                form.Close();
            }
        }

        [Fact]
        public void Item_sales_statistics_with_discounts_takes_the_invoiced_line_totals()
        {
            using (var form = new Item_sold_stat_more_extended())
            {
                // Single also asserts that there is only one product line for the item.
                ReportLine product = Run(form, "MakeThisDebitor", true, ("grid_varegruppe_all", Group)).Single(l => l.ProductNo == "STAT-1" && l.LineType == null);
                // Invoiced totals give 180 + 300 + 120 = 600, which is 20 below the 620 at price
                // because of February's discount.
                Assert.Equal(600m, product.SalesAmountSalesPrice_Period);
                Assert.Equal((180m, 420m), (product.SalesAmountSalesPrice_1Quarter, product.SalesAmountSalesPrice_2Quarter));
                form.Close();
            }
        }

        [Fact]
        public void Item_sales_statistics_per_customer_shows_each_customer_of_the_chosen_groups_with_its_own_sales()
        {
            using (var form = new Item_sold_stat_more_customer())
            {
                // Both the item group and the customer group are ticked; this screen's tick column
                // is MakeThis.
                List<ReportLine> lines = Run(form, "MakeThis", false, ("grid_varegruppe_all", Group), ("grid_item_customer_groups", CustomerGroup));

                // Each customer's block opens with a header holding its number; its product lines follow.
                var products = new Dictionary<string, ReportLine>();
                // Holds the number of the latest customer header; Add throws if one customer shows
                // the item twice.
                string customer = null;
                foreach (ReportLine line in lines)
                {
                    if (line.LineType == "Customer") customer = line.ProductNo;
                    else if (line.LineType == null && line.ProductNo == "STAT-1") products.Add(customer, line);
                }
                Assert.Equal(new[] { "STAT-D1", "STAT-D2" }, products.Keys.OrderBy(k => k));
                // Customer 1 has the February and May invoices: 2 + 3 = 5 units, 200 + 300 = 500
                // at price and 120 + 180 = 300 at cost.
                Assert.Equal((5m, 500m, 300m), (products["STAT-D1"].SalesQuantity_Period, products["STAT-D1"].SalesAmountSalesPrice_Period, products["STAT-D1"].SalesAmountCostPrice_Period));
                // Customer 2 has only the May invoice of 1 x 120.
                Assert.Equal((1m, 120m), (products["STAT-D2"].SalesQuantity_Period, products["STAT-D2"].SalesAmountSalesPrice_Period));
                // Only May's 3 x 100 lies in customer 1's second quarter.
                Assert.Equal(300m, products["STAT-D1"].SalesAmountSalesPrice_2Quarter);
                form.Close();
            }
        }
        [Fact]
        public void Item_sales_statistics_show_a_product_whose_statistics_group_is_gone_with_an_empty_statistics_group()
        {
            _ = MainFormHost.Main; // closes a message box the screen may show
            // Sets a statistics id on the item; Dispose deletes the item, so the change does not
            // outlast the test.
            DatabaseTests.Exec("UPDATE Vare SET item_statistics_id = 999301 WHERE Company = 1 AND VareNr = 'STAT-1'");
            using (var form = new Item_sold_stat_more_extended())
                Assert.Equal("", Run(form, "MakeThisDebitor", false, ("grid_varegruppe_all", Group)).Single(l => l.ProductNo == "STAT-1" && l.LineType == null).ProductSubGroup);
            using (var form = new Item_sold_stat_more_customer())
                Assert.Equal(new[] { "", "" }, Run(form, "MakeThis", false, ("grid_varegruppe_all", Group), ("grid_item_customer_groups", CustomerGroup))
                    .Where(l => l.ProductNo == "STAT-1" && l.LineType == null).Select(l => l.ProductSubGroup));
        }

        // Without quarters, the subtotal still sums the year before's cost price of the period (7 x 60 in December 2023).
        [Fact]
        public void Item_sales_statistics_subtotal_sums_the_year_befores_cost_price_without_quarters()
        {
            // Quarters stay off, and sales price is not among the chosen columns.
            string[] boxes = { "Cbx_SalesCostprice", "Cbx_SalesCostprice_YearBefore" };
            using (var form = new Item_sold_stat_more_extended())
                Assert.Equal(420m, Run(form, "MakeThisDebitor", false, boxes, ("grid_varegruppe_all", Group))
                    .Single(l => l.LineType == "SubGroupTotal").SalesAmountCostPrice_Period_YearBefore);
            using (var form = new Item_sold_stat_more_customer())
                Assert.Equal(420m, Run(form, "MakeThis", false, boxes, ("grid_varegruppe_all", Group), ("grid_item_customer_groups", CustomerGroup))
                    .Where(l => l.LineType == "SubGroupTotal").Sum(l => l.SalesAmountCostPrice_Period_YearBefore));
        }

        [Fact]
        public void Realized_work_order_prompt_returns_the_ticked_statuses_and_runs_only_with_one_ticked()
        {
            using (var form = new Landaro.Function.WorkOrder_realized())
            {
                form.Show();
                Application.DoEvents();
                var run = Field<Infragistics.Win.Misc.UltraButton>(form, "BtnRun");
                // Marking every status enables the run button.
                Field<Infragistics.Win.Misc.UltraButton>(form, "BtnMarkAllStatus").PerformClick();
                Assert.True(run.Enabled);
                // Unticks every status except Igang.
                foreach (UltraGridRow row in Field<UltraGrid>(form, "GridDataStatus").Rows.Where(r => Convert.ToInt32(r.Cells["Id"].Value) != (int)OpgaveStatusTypes.Igang))
                    row.Cells["MakeThis"].Value = false;
                run.PerformClick();
                // Running returns only the ticked status and closes the prompt with OK.
                Assert.Equal(new[] { (int)OpgaveStatusTypes.Igang }, form.ListSelStatus);
                Assert.Equal(DialogResult.OK, form.DialogResult);

                // With no status ticked, the run button is disabled.
                Field<Infragistics.Win.Misc.UltraButton>(form, "BtnUnmarkAllStatus").PerformClick();
                Assert.False(run.Enabled);
                form.Close();
            }
        }
    }
}
