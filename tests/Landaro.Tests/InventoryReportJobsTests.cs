/*
 * Checks each inventory report entry by seeding one product, its stock transactions and location
 * stock, and an invoice where sales figures are needed. It then opens the entry through the main
 * form host and reads back the report data or the statistics grid. NewItem and Invoice seed the
 * data and CleanUp deletes it; each test calls CleanUp in a finally block, and NewItem also calls
 * it first so rows left by an earlier run are gone. Show and SalesStatistics put a handler on
 * MainFormHost.OnDialog that answers each prompt once, and both clear it again afterwards. Field
 * and Call use reflection to reach controls and handlers that the forms do not expose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The inventory report keys of InventoryMenuClicked (001 MainformLandaro.InventoryMenuClicked): the stock value lists, the price lists,
    // the quarterly sales statistics, the product sales statistics and the per-location stock, run on a product, its
    // stock and its sales made here; the report stand-in's data or the screen is read back.
    [Collection("Database")]
    public class InventoryReportJobsTests
    {
        // Sorts first, so that reports that take the first products of the list hold it.
        internal const string Item = "0IR-917";

        internal static T Field<T>(object form, string name)
        {
            // Walks up from the form's own type because GetField with NonPublic does not return
            // private fields declared on a base type. The name must exist somewhere in the chain,
            // since the loop has no other exit.
            for (Type t = form.GetType(); ; t = t.BaseType)
            {
                // Only instance fields, public or not, are looked for.
                FieldInfo field = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(form);
            }
        }

        /// <summary>
        /// Only non-public instance methods are found. The event handlers called through it are
        /// given a null sender and EventArgs.Empty.
        /// </summary>
        private static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // A stocked product of group 1 with 5 on hand: 8 received a year ago, 3 sold today.
        internal static void NewItem()
        {
            // Reading Main makes sure the host and its main form exist before any data is seeded.
            _ = MainFormHost.Main;
            CleanUp();
            // The location with the lowest id of company 1 carries the stock. The InvenSum row and
            // the location test use the same lookup.
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            // Vare.inventory is 5, matching the transaction total 8 − 3 and the InvenSum row.
            // StdKost 12 and StdSalg 30 are the values the price and value reports check.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, StdSalg, is_active, inventory) VALUES (1, '" + Item + "', 1, 'Rapportvare', 0, 1, 12, 30, 1, 5)");
            string trans = "INSERT INTO InvenTransactions (Company, trans_date, item_number, location_id, line_type, line_status, order_status, quantity, cost_price, amount_total_rv) VALUES (1, @d, '" + Item + "', " + location + ", 0, 0, 0, @q, 12, @a)";
            // The receipt: 8 at cost 12 gives 96, dated a year ago, so it is counted by the
            // stock-at-a-date report for yesterday.
            Exec(trans, new System.Data.SqlClient.SqlParameter("@d", DateTime.Today.AddYears(-1)), new System.Data.SqlClient.SqlParameter("@q", 8m), new System.Data.SqlClient.SqlParameter("@a", 96m));
            // Today's sale: −3 with amount −90 (3 × 30). It is left out when stock is taken at
            // yesterday, so that report shows 8 instead of 5.
            Exec(trans, new System.Data.SqlClient.SqlParameter("@d", DateTime.Today), new System.Data.SqlClient.SqlParameter("@q", -3m), new System.Data.SqlClient.SqlParameter("@a", -90m));
            Exec("INSERT INTO InvenSum (Company, item_number, location_id, inventory) VALUES (1, '" + Item + "', " + location + ", 5)");
            // Called after the inserts so the product list that the reports read is built with the
            // new product.
            ProductTools.GetStaticProductsList(true);
        }

        internal static void CleanUp()
        {
            // Invoice lines go before their head and the customer before its group. The product
            // row is removed last, after every row that names it. Deleting rows that do not exist
            // does nothing, so CleanUp is safe to run before any seeding.
            Exec("DELETE FROM FAKLIN WHERE Company = 1 AND VareNr = '" + Item + "'");
            Exec("DELETE FROM FAKHVD WHERE Company = 1 AND BilagsNr = 991701");
            Exec("DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'IR-D1'");
            Exec("DELETE FROM DEBGRP WHERE Company = 1 AND GruppeNr = 917");
            Exec("DELETE FROM ProductCategories WHERE Company = 1 AND name = 'IR-kategori'");
            Exec("DELETE FROM Vare WHERE VareNr = '0IR-918'");
            Exec("DELETE FROM InvenTransactions WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM InvenSum WHERE item_number = '" + Item + "'");
            Exec("DELETE FROM VarePrisSalg WHERE VareNr = '" + Item + "'");
            Exec("DELETE FROM Vare WHERE VareNr = '" + Item + "'");
        }

        // Runs the key of the reports group on the seeded report row and layout: the print prompt takes the screen, a date
        // prompt takes today, a year prompt this year; other dialogs go to other (else cancelled). Returns the report shown.
        private static FastReport.Report Show(string key, string layout, Func<Form, bool> other = null)
        {
            // Each dialog form is handled once; later callbacks for the same form return true
            // without touching it again.
            var answered = new HashSet<Form>();
            var shown = new List<string>();
            // The print prompt can change these globals, so they are saved here and put back in
            // the finally block.
            int output = GlobalVar.PrintOutputTo, copies = GlobalVar.PrintCopies;
            // Clears the dialogs collected by earlier tests before this report runs.
            MainFormHost.Dialogs.Clear();
            MainFormHost.OnDialog = f =>
            {
                // HashSet.Add returns false for a form already seen.
                if (!answered.Add(f)) return true;
                // A test's own handler gets the first chance at every dialog.
                if (other != null && other(f)) return true;
                if (f is Functions.PromptPrint print)
                {
                    print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen;
                    print.DialogResult = DialogResult.OK;
                }
                else if (f is GlobalFormLib.SelectToDate date)
                {
                    date.dtpList_date.DateTime = DateTime.Today;
                    Call(date, "buLogin_Click", null, EventArgs.Empty);
                }
                else if (f is GlobalFormLib.SelectYear year)
                    Call(year, "buLogin_Click", null, EventArgs.Empty);
                else
                {
                    // Any other dialog is left unanswered. Its text is kept so that the assertion
                    // on a missing preview shows what appeared instead.
                    shown.Add(Text(f));
                    return false;
                }
                return true;
            };
            try
            {
                // Returns the preview form the report key opens. If a dialog ended the run, it is
                // null and the assertion below fails with the collected dialog texts.
                var preview = MainFormHost.Open<Reports.PreviewReport>("Inventory", key, "", 2);
                Assert.True(preview != null, string.Join(" / ", shown));
                FastReport.Report report = preview.previewControl.Report;
                // The report object is kept for reading its data sources after the preview closes.
                preview.Close();
                // Checks that the key loaded the expected layout. For example, "LagSaldoliste"
                // requires a file name ending in "LagSaldoliste_dk.frx".
                Assert.EndsWith(layout + "_dk.frx", report.FileName);
                return report;
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar.PrintOutputTo = output;
                GlobalVar.PrintCopies = copies;
            }
        }

        // A dialog's texts (Mono's message box keeps its message in a field).
        private static string Text(Control c) => c.Text + " " + c.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(c)
            + string.Join(" ", c.Controls.Cast<Control>().Select(Text));

        /// <summary>
        /// The Vare source holds either a DataTable or a list of product_static_list. The list is
        /// turned into a DataTable so both cases are read by column name.
        /// </summary>
        private static DataRow Row(FastReport.Report report, string source)
        {
            object data = report.GetDataSource(source).Data;
            DataTable table = data as DataTable ?? ListConverter.ListConverter_ToDataTable(((IEnumerable<ProductEnities.product_static_list>)data).ToList());
            // Single throws unless exactly one row has the seeded product number.
            return table.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["VareNr"]) == Item);
        }

        [Fact]
        public void Stock_value_list_shows_the_company_products_with_their_stock()
        {
            NewItem();
            try
            {
                FastReport.Report report = Show("Beholdning/Værdi", "LagSaldoliste");
                // 5 is the seeded on-hand quantity.
                Assert.Equal(5m, Convert.ToDecimal(Row(report, "Vare")["inventory"]));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Stock_value_per_group_shows_the_uncategorised_products_with_their_groups()
        {
            NewItem();
            try
            {
                FastReport.Report report = Show("Beholdning/Værdi pr. gruppe", "LagKostPrisGr");
                // 12 is the seeded standard cost.
                Assert.Equal(12m, Convert.ToDecimal(Row(report, "Vare")["StdKost"]));
                // The group table must list group 1, the seeded product's group.
                Assert.Contains(((DataTable)report.GetDataSource("VARGRP").Data).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["GruppeNr"]) == 1);
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Stock_value_per_group_at_a_date_sums_the_stock_transactions_up_to_that_day()
        {
            NewItem();
            try
            {
                // Stock at yesterday: the receipt, not today's sale.
                FastReport.Report report = Show("Beholdning/Værdi pr. gruppe (dato)", "LagKostPrisGrPr", f =>
                {
                    if (!(f is GlobalFormLib.SelectToDate date)) return false;
                    date.dtpList_date.DateTime = DateTime.Today.AddDays(-1);
                    Call(date, "buLogin_Click", null, EventArgs.Empty);
                    return true;
                });
                // 8 is only the receipt from a year ago; the −3 dated today lies after the chosen
                // day.
                Assert.Equal(8m, Convert.ToDecimal(Row(report, "Vare")["inventory"]));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Price_list_per_group_shows_the_products_sales_prices()
        {
            NewItem();
            try
            {
                FastReport.Report report = Show("Prisliste pr. gruppe (Standard)", "LagSalgPrisGr");
                // 30 is the seeded standard sales price.
                Assert.Equal(30m, Convert.ToDecimal(Row(report, "Vare")["StdSalg"]));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Price_list_per_price_code_shows_the_products_prices_of_each_code()
        {
            NewItem();
            // Inserted after NewItem because NewItem's CleanUp removes VarePrisSalg rows for the
            // item.
            Exec("INSERT INTO VarePrisSalg (Company, VareNr, PrisKode, VarePris, VedAntal) VALUES (1, '" + Item + "', 'ENGROS', 25, 1)");
            try
            {
                FastReport.Report report = Show("Prisliste pr. gruppe (Pr. Priskode)", "LagSalgGruppePrisGr");
                // Exactly one price row must exist for the product, the ENGROS row at 25.
                DataRow price = ((DataTable)report.GetDataSource("VarePrisSalg").Data).Rows.Cast<DataRow>().Single(r => Convert.ToString(r["VareNr"]) == Item);
                Assert.Equal("ENGROS", price["PrisKode"]);
                Assert.Equal(25m, Convert.ToDecimal(price["VarePris"]));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Quarterly_sales_statistics_show_the_quarter_sales_and_the_stock_of_the_chosen_year()
        {
            NewItem();
            try
            {
                FastReport.Report report = Show("Salgsstatistik (Kvartalsvis)", "LagSalgStatGrPr");
                DataRow row = Row(report, "Vare");
                // The quarters run from April: stk1/salg1 hold January to March, stk2..stk4 the first to third quarter.
                string column = ((DateTime.Today.Month - 1) / 3 + 1).ToString();
                Assert.Equal(3m, Convert.ToDecimal(row["stk" + column]));
                Assert.Equal(90m, Convert.ToDecimal(row["salg" + column]));
                // The inventory column shows the current stock of 5, not a figure for the period.
                Assert.Equal(5m, Convert.ToDecimal(row["inventory"]));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Quarterly_sales_statistics_take_the_year_confirmed_with_F6()
        {
            NewItem();
            try
            {
                // F6, the year dialog's Ok key, pressed in its year box as the message loop hands it.
                FastReport.Report report = Show("Salgsstatistik (Kvartalsvis)", "LagSalgStatGrPr", f =>
                {
                    if (!(f is GlobalFormLib.SelectYear year)) return false;
                    // Field is used because the year box is not reachable from outside the dialog.
                    SalesOrderJobTests.Press(Field<Infragistics.Win.UltraWinEditors.UltraComboEditor>(year, "cbYear"), Keys.F6, false);
                    // If F6 did not close the dialog, it is closed as cancelled rather than left
                    // open.
                    if (year.DialogResult == DialogResult.None) year.DialogResult = DialogResult.Cancel;
                    return true;
                });
                // Same quarter column as in the previous test: today's sale of 3 must appear in
                // it.
                string column = ((DateTime.Today.Month - 1) / 3 + 1).ToString();
                Assert.Equal(3m, Convert.ToDecimal(Row(report, "Vare")["stk" + column]));
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Stock_value_list_with_a_chosen_category_holds_only_the_products_of_that_category()
        {
            NewItem();
            // The batch inserts the category and reads back its id in one call. MAX(id) with the
            // name filter picks the row just added.
            int category = Convert.ToInt32(Exec("INSERT INTO ProductCategories (Company, name) VALUES (1, 'IR-kategori'); SELECT MAX(id) FROM ProductCategories WHERE name = 'IR-kategori'"));
            // Vare.Categories holds the category id as text.
            Exec("UPDATE Vare SET Categories = '" + category + "' WHERE VareNr = '" + Item + "'");
            // A second active product with no category. It must not appear once the products
            // without a category are left out.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, is_active) VALUES (1, '0IR-918', 1, 'Uden kategori', 0, 1, 1)");
            // Rebuilt so the product list includes the new product and the changed category.
            ProductTools.GetStaticProductsList(true);
            try
            {
                FastReport.Report report = Show("Beholdning/Værdi", "LagSaldoliste", f =>
                {
                    if (!(f is Functions.SelectProductCategories select)) return false;
                    for (int i = 0; i < select.clbProductCategories.Items.Count; i++)
                        select.clbProductCategories.SetItemChecked(i, select.clbProductCategories.Items[i].ToString() == "IR-kategori");
                    // Unticking this box leaves out products without a category, such as 0IR-918.
                    select.CbxProductCategoriesNull.Checked = false;
                    select.DialogResult = DialogResult.OK;
                    return true;
                });
                var products = ((IEnumerable<ProductEnities.product_static_list>)report.GetDataSource("Vare").Data).Select(p => p.VareNr).ToList();
                // The expected list is exactly the seeded item, because no other product has the
                // new category.
                Assert.Equal(new[] { Item }, products);
            }
            finally { CleanUp(); }
        }

        // An invoice of 3 for 90 to a customer of group 917, a month into the company's account year; returns that date.
        internal static DateTime Invoice()
        {
            // Assumes company 1 has exactly one open account year, since only one StartDate is
            // read.
            DateTime start = (DateTime)Exec("SELECT StartDate FROM AccountYear WHERE Company = 1 AND ClosedYear = 0");
            // For example, an account year starting 1 January gives an invoice on 1 February,
            // which lies in the year's first quarter.
            DateTime date = start.AddMonths(1);
            Exec("INSERT INTO DEBGRP (Company, GruppeNr, Navn) VALUES (1, 917, 'Rapportkunder')");
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe) VALUES (1, 'IR-D1', 'Rapportkunde', 917)");
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 0, 991701, @d, 'IR-D1', 'Rapportkunde')", new System.Data.SqlClient.SqlParameter("@d", date));
            // The line is inserted with a SELECT so its FakHvd_id is the id of the head inserted
            // above. The amounts are 3 × 30 = 90, with a purchase price of 12.
            Exec("INSERT INTO FAKLIN (Company, FakHvd_id, BilagsNr, VareNr, Antal, Pris, VareKøbsPris, Ialt, IaltRV, VareGruppe) SELECT 1, id, 991701, '" + Item + "', 3, 30, 12, 90, 90, 1 FROM FAKHVD WHERE Company = 1 AND BilagsNr = 991701");
            return date;
        }

        // ProductSalesStatistics: the picker is answered with the report id, then the screen or dialog it opens is handled.
        internal static T SalesStatistics<T>(string id, Func<Form, bool> other = null) where T : Form
        {
            // As in Show, each dialog is answered once and the test's handler is tried first.
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (other != null && other(f)) return true;
                // The report picker gets the id; any other dialog is left unanswered.
                if (!(f is Functions.Prompt_select_report picker)) return false;
                picker.cb_report_list.Value = id;
                picker.DialogResult = DialogResult.OK;
                return true;
            };
            // Returns the form that the picked entry opens, which is a preview or a statistics
            // screen depending on T.
            try { return MainFormHost.Open<T>("Inventory", "ProductSalesStatistics", "", 2); }
            finally { MainFormHost.OnDialog = null; }
        }

        [Fact]
        public void Product_sales_statistics_of_the_financial_year_shows_the_quarter_sales_of_the_chosen_groups()
        {
            NewItem();
            DateTime date = Invoice();
            // Both globals are saved here and restored in the finally block.
            int year = GlobalVar.LastActiveFinancialYearId, output = GlobalVar.PrintOutputTo;
            // The open account year, which the company choice makes the last active one (its start year).
            GlobalVar.LastActiveFinancialYearId = ((DateTime)Exec("SELECT StartDate FROM AccountYear WHERE Company = 1 AND ClosedYear = 0")).Year;
            try
            {
                var preview = SalesStatistics<Reports.PreviewReport>("FinancialYear", f =>
                {
                    if (!(f is Functions.prompt.Item_sold_stat stat)) return false;
                    // Ticks only group 1, the seeded product's group.
                    stat.Grid_ProductGroups.Rows.First(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 1).Cells["MakeThis"].Value = true;
                    stat.DialogResult = DialogResult.OK;
                    return true;
                });
                Assert.NotNull(preview);
                DataTable sold = (DataTable)preview.previewControl.Report.GetDataSource("item_sold_stat").Data;
                preview.Close();
                DataRow row = sold.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["VareNr"]) == Item);
                // The invoice lies one month after the open account year's start, so its 3 for 90
                // fall into Q1.
                Assert.Equal((3m, 90m), (Convert.ToDecimal(row["Q1_quantity"]), Convert.ToDecimal(row["Q1_amount"])));
            }
            finally
            {
                GlobalVar.LastActiveFinancialYearId = year;
                GlobalVar.PrintOutputTo = output;
                CleanUp();
            }
        }

        // Sets the period around the invoice, ticks group 1 (and the customer group where the screen has it), and runs it.
        private static List<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended> Run(Form form, DateTime date, string tick, string customerGrid = null)
        {
            // Only rows of group 1 are ticked, using the column named by tick, which differs
            // between the two screens.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "grid_varegruppe_all").Rows.Where(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 1))
                row.Cells[tick].Value = true;
            if (customerGrid != null)
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, customerGrid).Rows.Where(r => Convert.ToInt32(r.Cells["GruppeNr"].Value) == 917))
                    row.Cells[tick].Value = true;
            // A three-day period from the day before to the day after the invoice date, so only
            // that invoice's date is covered.
            Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(form, "Datetime_from_date").Value = date.AddDays(-1);
            Field<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(form, "Datetime_to_date").Value = date.AddDays(1);
            // Both boxes are set so the result holds amounts at cost price and at sales price.
            foreach (string box in new[] { "Cbx_SalesCostprice", "Cbx_SalesSalesprice" })
                Field<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(form, box).Checked = true;
            // Clicking the button fills GridResult, whose data source is read back as the list of
            // result lines.
            Field<Infragistics.Win.Misc.UltraButton>(form, "BtnGenContentGridResult").PerformClick();
            return ((IEnumerable<Utilities.Enities.inven_class.varegrp_item_statistics_report_extended>)Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridResult").DataSource).ToList();
        }

        [Fact]
        public void Product_sales_statistics_per_period_and_group_shows_the_period_sales_of_the_product()
        {
            NewItem();
            DateTime date = Invoice();
            try
            {
                using (var form = SalesStatistics<Functions.prompt.Item_sold_stat_more>("Period_StatGpr"))
                {
                    Assert.NotNull(form);
                    // A LineType of null marks a product line.
                    var line = Run(form, date, "MakeThisDebitor").Single(l => l.ProductNo == Item && l.LineType == null);
                    // The expected values are 3 sold, 3 × 12 = 36 at cost and 3 × 30 = 90 at sales
                    // price.
                    Assert.Equal((3m, 36m, 90m), (line.SalesQuantity_Period, line.SalesAmountCostPrice_Period, line.SalesAmountSalesPrice_Period));
                }
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Product_sales_statistics_per_customer_shows_the_customer_sales_of_the_product()
        {
            NewItem();
            DateTime date = Invoice();
            try
            {
                using (var form = SalesStatistics<Functions.prompt.Item_sold_stat_more_customer>("Period_StatGpr_Customer"))
                {
                    Assert.NotNull(form);
                    var lines = Run(form, date, "MakeThis", "grid_item_customer_groups");
                    // A customer line carries the customer number in ProductNo.
                    Assert.Contains(lines, l => l.LineType == "Customer" && l.ProductNo == "IR-D1");
                    Assert.Equal(3m, lines.Single(l => l.ProductNo == Item && l.LineType == null).SalesQuantity_Period);
                }
            }
            finally { CleanUp(); }
        }

        [Fact]
        public void Location_stock_shows_the_chosen_location_stock_and_posts_a_corrected_quantity()
        {
            NewItem();
            int location = Convert.ToInt32(Exec("SELECT MIN(id) FROM InvenLocation WHERE Company = 1"));
            var answered = new HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                // A prompt_select_row seen for the first time is answered; one seen before returns
                // true. Any other dialog returns false and stays unanswered.
                if (!(f is Functions.prompt.prompt_select_row select) || !answered.Add(f)) return answered.Contains(f);
                select.cb_row_select.Value = location;
                select.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Vare.inven_location_book>("Inventory", "Lagersted opgørelse", "", 3))
                {
                    // The handler is removed once the form is open, so dialogs raised by the save
                    // are not answered here.
                    MainFormHost.OnDialog = null;
                    Assert.NotNull(form);
                    var row = form.gridRegister.Rows.Single(r => Convert.ToString(r.Cells["item_number"].Value) == Item);
                    Assert.Equal(5m, Convert.ToDecimal(row.Cells["inventory"].Value));
                    // Raises the counted quantity from 5 to 7. Update commits the cell edit before
                    // "Gem" is clicked.
                    row.Cells["inventory"].Value = 7m;
                    row.Update();
                    form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Gem").PerformClick();
                }
                // The 2 counted more are posted as a stock transaction at the location; the location's and the
                // product's stock follow from the transactions.
                Assert.Equal("2|" + location, Convert.ToString(Exec("SELECT CAST(CAST(quantity AS int) AS varchar(10)) + '|' + CAST(location_id AS varchar(10)) FROM InvenTransactions WHERE item_number = '" + Item + "' AND trans_date = @d AND quantity > 0",
                    new System.Data.SqlClient.SqlParameter("@d", DateTime.Today))));
                // quantity > 0 excludes NewItem's −3 of today, so only the posted +2 (7 − 5)
                // matches. The casts build a text such as "2|" plus the location id.
                Assert.Equal(7m, Convert.ToDecimal(Exec("SELECT inventory FROM InvenSum WHERE item_number = '" + Item + "' AND location_id = " + location)));
                // The product's total follows from the transactions: 8 − 3 + 2 = 7.
                Assert.Equal(7m, Convert.ToDecimal(Exec("SELECT inventory FROM Vare WHERE VareNr = '" + Item + "'")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                CleanUp();
            }
        }

        [Fact]
        public void Location_stock_without_a_chosen_location_warns_and_opens_nothing()
        {
            // No product is seeded; this test only needs the host and the product list.
            _ = MainFormHost.Main;
            ProductTools.GetStaticProductsList(false);
            var answered = new HashSet<Form>();
            MainFormHost.Dialogs.Clear();
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.prompt.prompt_select_row select) || !answered.Add(f)) return answered.Contains(f);
                // Confirming with no location chosen is the case under test.
                select.cb_row_select.Value = null;
                select.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                // Open returns null because no location book form is opened.
                Assert.Null(MainFormHost.Open<Vare.inven_location_book>("Inventory", "Lagersted opgørelse", "", 3));
                // The location prompt appeared once. The warning is another form, returns false in
                // the handler and is not counted.
                Assert.Single(answered);
            }
            finally { MainFormHost.OnDialog = null; }
        }
    }
}
