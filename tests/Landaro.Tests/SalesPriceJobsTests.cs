using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Sales keys of SalesMenuClicked (001 MainformLandaro.SalesMenuClicked): customer/product discounts ("Prisrabat"), margins
    // ("Avance") and sales price codes ("Salg Priskoder"), each made through its screen's toolbar and read back; the
    // invoice lines in progress at a date ("Igangværende pr. dato") and the customer sales per month ("Debitor salg pr. mdr.").
    [Collection("Database")]
    public class SalesPriceJobsTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        // Types a value into an editor of the form and writes it through its binding, as leaving the field does.
        private static void Type(Form form, string name, object value)
        {
            Control editor = Field<Control>(form, name);
            var v = editor.GetType().GetProperty("Value");
            if (v != null && v.CanWrite) v.SetValue(editor, value); else editor.Text = Convert.ToString(value);
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        // Types a number into a relation box and presses Enter, whose handler looks it up and puts its id into the
        // disabled bound box beside it.
        private static void Press(Form form, string name, string text)
        {
            Control box = Field<Control>(form, name);
            box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static void Main()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        private const string Clean = "DELETE FROM VareCustDiscount WHERE Company = 1 AND (ItemRelation IN (SELECT id FROM Vare WHERE VareNr = 'SP-1') OR AccountRelation IN (SELECT id FROM Debitor WHERE DebitorNr = 'SP-D1'));"
            + " DELETE FROM VareCustAvance WHERE Company = 1 AND ItemRelation IN (SELECT id FROM Vare WHERE VareNr = 'SP-1'); DELETE FROM Vare WHERE VareNr IN ('SP-1', 'SP-2'); DELETE FROM Debitor WHERE DebitorNr = 'SP-D1'";

        // An item and a customer; returns their ids (the relations the discount rows hold).
        private static (int item, int customer) ItemAndCustomer()
        {
            Exec(Clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'SP-1', 1, 'Pris vare', 40, 100, 2, 1);"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, is_active) VALUES (1, 'SP-D1', 'Pris Kunde', 1, 'DKK', 1)");
            return (Convert.ToInt32(Exec("SELECT id FROM Vare WHERE VareNr = 'SP-1'")), Convert.ToInt32(Exec("SELECT id FROM Debitor WHERE DebitorNr = 'SP-D1'")));
        }

        // What a sales order line of the item for the customer gets from the discount rules (SalesOrder's line pricing).
        private static (decimal price, decimal amount, decimal pct) Discount(decimal qty, string product = "SP-1")
        {
            decimal price = 0, amount = 0, pct = 0;
            using (var db = new Landaro.DAL.db_conn("SalesPriceJobsTests"))
                ItemCustDiscount.GetFromDiscount(product, "SP-D1", qty, "DKK", ref price, ref amount, ref pct, db.da);
            return (price, amount, pct);
        }

        // "Prisrabat": a 10 % discount of the item for the customer, chosen by number in the screen's relation boxes and
        // saved, is stored with the item and the customer and given to the customer's order line of that item alone.
        [Fact]
        public void Discount_made_in_the_screen_is_given_on_the_customers_order_line()
        {
            Main();
            var (item, customer) = ItemAndCustomer();
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Lagerkode, is_active) VALUES (1, 'SP-2', 1, 'Anden vare', 30, 60, 2, 1)");
            ProductTools.GetStaticProductsList(true, active_status.A, null);   // read again, as after a product is saved
            try
            {
                using (var form = MainFormHost.Open<VareCustDiscount>("Sales", "Prisrabat", "", 3))
                {
                    Tool(form, "add");
                    Type(form, "cbItemCode", (int)DiscountCode.Specific);
                    Press(form, "cbx_ItemRelation_display", "SP-1");
                    Type(form, "cbAccountCode", (int)DiscountCode.Specific);
                    Press(form, "cbx_AccountRelation_display", "SP-D1");
                    Type(form, "cbDiscType", (int)DiscountType.Procent);
                    Type(form, "tbRate", 10m);
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(10m, Convert.ToDecimal(Exec("SELECT Rate FROM VareCustDiscount WHERE Company = 1 AND ItemRelation = @i",
                    new System.Data.SqlClient.SqlParameter("@i", item))));
                Assert.Equal((0m, 0m, 10m), Discount(1));
                Assert.Equal((0m, 0m, 0m), Discount(1, "SP-2"));
            }
            finally
            {
                Exec(Clean);
            }
        }

        // The rules a discount row is applied by: the line's quantity must reach the row's Qty, the day must lie in its
        // period, a price row replaces the price and an amount row is taken off the line; a row for the customer's
        // group (Debitor.Gruppe, "Debitorgruppe") applies to the customer; the first row found ends the search unless
        // it says search again (then the customer's all-items row of 3 % is added too).
        [Theory]
        [InlineData("0, 0, 0, 5, 10, NULL, 1, 0", 4, 0, 0, 0)]      // quantity 4 below the row's 5: nothing
        [InlineData("0, 0, 0, 5, 10, NULL, 1, 0", 5, 0, 0, 10)]     // quantity reached: 10 %
        [InlineData("0, 0, 0, 0, 10, '2001-01-01', 1, 0", 1, 0, 0, 0)] // period ended
        [InlineData("0, 0, 2, 0, 80, NULL, 1, 0", 1, 80, 0, 0)]     // fixed price
        [InlineData("0, 0, 1, 0, 15, NULL, 1, 0", 1, 0, 15, 0)]     // amount off the line
        [InlineData("0, 2, 0, 0, 7, NULL, 1, 0", 1, 0, 0, 7)]       // customer group 1
        [InlineData("0, 0, 0, 0, 10, NULL, 1, 1", 1, 0, 0, 13)]     // search again: the all-items row adds 3 %
        public void Discount_rules_by_quantity_period_type_group_and_search(string row, int qty, int price, int amount, int pct)
        {
            Main();
            var (item, customer) = ItemAndCustomer();
            try
            {
                // ItemCode, AccountCode (0 customer, 2 customer group), DiscType, Qty, Rate, ToDate, SearchSimilar, SearchAgain
                string[] v = row.Split(',');
                string relation = v[1].Trim() == "2" ? "1" : customer.ToString();
                Exec("INSERT INTO VareCustDiscount (Company, ItemCode, ItemRelation, AccountCode, AccountRelation, DiscType, Qty, Rate, ToDate, SearchSimilar, SearchAgain, Currency)"
                    + $" VALUES (1, {v[0]}, {item}, {v[1]}, {relation}, {v[2]}, {v[3]}, {v[4]}, {v[5]}, {v[6]}, {v[7]}, 'DKK');"
                    + $" INSERT INTO VareCustDiscount (Company, ItemCode, ItemRelation, AccountCode, AccountRelation, DiscType, Qty, Rate, SearchSimilar, SearchAgain, Currency) VALUES (1, 3, 0, 0, {customer}, 0, 0, 3, 1, 0, 'DKK')");
                Assert.Equal(((decimal)price, (decimal)amount, (decimal)pct), Discount(qty));
            }
            finally
            {
                Exec(Clean);
            }
        }

        // "Avance": a 25 % margin of the item for the customer, made through the screen, is the margin that the
        // customer's order line of the item gets.
        [Fact]
        public void Margin_made_in_the_screen_is_given_on_the_customers_order_line()
        {
            Main();
            var (item, customer) = ItemAndCustomer();
            try
            {
                using (var form = MainFormHost.Open<VareCustAvance>("Sales", "Avance", "", 3))
                {
                    Tool(form, "add");
                    Type(form, "cbItemCode", (int)AvanceCode.Specific);
                    Type(form, "cbx_ItemRelation", item);
                    Type(form, "cbAccountCode", (int)AvanceCode.Specific);
                    Type(form, "cbx_AccountRelation", customer);
                    Type(form, "cbDiscType", (int)AvanceType.Procent);
                    Type(form, "tbRate", 25m);
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(25m, Convert.ToDecimal(Exec("SELECT Rate FROM VareCustAvance WHERE Company = 1 AND ItemRelation = @i", new System.Data.SqlClient.SqlParameter("@i", item))));
                decimal avance = 0;
                using (var db = new Landaro.DAL.db_conn("SalesPriceJobsTests"))
                    ItemCustAvance.GetFromAvance("SP-1", "SP-D1", 1, "DKK", ref avance, db);
                Assert.Equal(25m, avance);
            }
            finally
            {
                Exec(Clean);
            }
        }

        // "Salg Priskoder" (group 4): a price code added and saved through the screen is stored for the company.
        [Fact]
        public void Sales_price_code_is_added_and_saved()
        {
            Main();
            Exec("DELETE FROM VareSalgPrisKode WHERE Company = 1 AND PrisKode = 'SP9'");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Vare.VareSalgPrisKode>("Sales", "Salg Priskoder", "", 4))
                {
                    Tool(form, "add");
                    Type(form, "tbPrisKode", "SP9");
                    Type(form, "tbBeskrivelse", "Forhandler");
                    Type(form, "cbInklMoms", true);
                    Tool(form, "save");
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal("Forhandler", Exec("SELECT Beskrivelse FROM VareSalgPrisKode WHERE Company = 1 AND PrisKode = 'SP9'"));
            }
            finally
            {
                Exec("DELETE FROM VareSalgPrisKode WHERE Company = 1 AND PrisKode = 'SP9'");
            }
        }
    

        // A posted invoice of the customer (FAKHVD/FAKLIN): one line of the item, dated and delivered as given.
        private static void Invoice(string customer, int bilag, DateTime dato, DateTime levering, decimal ialt) =>
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 4, @b, @d, @c, 'Pris Kunde');"
                + " INSERT INTO FAKLIN (Company, BilagsType, BilagsNr, LinieNr, VareNr, Betegnelse, Antal, Pris, Ialt, IaltRV, LeveringsDato, FakHvd_id)"
                + " SELECT 1, 4, @b, 1, 'SP-1', 'Pris vare', 1, @a, @a, @a, @l, id FROM FAKHVD WHERE Company = 1 AND BilagsNr = @b",
                new System.Data.SqlClient.SqlParameter("@b", bilag), new System.Data.SqlClient.SqlParameter("@d", dato), new System.Data.SqlClient.SqlParameter("@c", customer),
                new System.Data.SqlClient.SqlParameter("@a", ialt), new System.Data.SqlClient.SqlParameter("@l", levering));

        private const string CleanInvoices = "DELETE FROM FAKLIN WHERE Company = 1 AND BilagsNr BETWEEN 990501 AND 990509; DELETE FROM FAKHVD WHERE Company = 1 AND BilagsNr BETWEEN 990501 AND 990509;"
            + " DELETE FROM Debpost WHERE Company = 1 AND KontoNr = 'SP-D1'";

        // "Igangværende pr. dato": at the chosen date, the lines of invoices dated from that day on that were delivered
        // before it are listed in the grid screen; a line delivered on or after the date is not.
        [Fact]
        public void Ongoing_lines_at_a_date_are_listed()
        {
            Main();
            ItemAndCustomer();
            Exec(CleanInvoices);
            DateTime day = new DateTime(2026, 3, 15);
            Invoice("SP-D1", 990501, day, day.AddDays(-10), 120m);
            Invoice("SP-D1", 990502, day.AddDays(2), day, 80m);
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Prompt_single_date prompt)) return false;
                prompt.cb_date.Value = day;
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var grid = MainFormHost.Open<Landaro.Reports.grid_to_excel>("Sales", "Igangværende pr. dato", "", 2))
                {
                    var rows = ((DataTable)grid.bs_grid_to_excel.DataSource).Rows.Cast<DataRow>().Where(r => Convert.ToInt32(r["BilagsNr"]) >= 990501 && Convert.ToInt32(r["BilagsNr"]) <= 990509).ToList();
                    Assert.Equal(990501, Convert.ToInt32(Assert.Single(rows)["BilagsNr"]));
                    Assert.Equal(120m, Convert.ToDecimal(rows[0]["Ialt"]));
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(CleanInvoices + "; " + Clean);
            }
        }

        // "Debitor salg pr. mdr." with its two reports: the customer's invoiced amounts of the chosen months, one
        // column a month and their total, are the report's data.
        [Theory]
        [InlineData("Debs_monthly_sales")]
        [InlineData("Debs_monthly_sales_budget")]
        public void Customer_sales_per_month_are_summed_from_the_invoices(string report)
        {
            Main();
            ItemAndCustomer();
            Exec(CleanInvoices + ";"
                + " INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, BilagsType, Closed, UdlignetBelobRV)"
                + " VALUES (1, '2026-02-10', '2026-03-10', 990503, 'Faktura', 'SP-D1', 250, 0, 'DKK', 250, 0, 100, '4', 0, 0)");
            Invoice("SP-D1", 990501, new DateTime(2026, 1, 20), new DateTime(2026, 1, 20), 100m);
            Invoice("SP-D1", 990502, new DateTime(2026, 2, 10), new DateTime(2026, 2, 10), 250m);
            Invoice("SP-D1", 990503, new DateTime(2026, 2, 12), new DateTime(2026, 2, 12), 50m);
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                switch (f)
                {
                    case Prompt_select_report pick: pick.cb_report_list.Value = report; break;
                    case prompt_select_debtor deb:
                        deb.dtpFromDate.Value = new DateTime(2026, 1, 1);
                        deb.dtpToDate.Value = new DateTime(2026, 2, 28);
                        deb.clbDebtors.SetItemChecked(deb.clbDebtors.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("SP-D1 ")), true);
                        break;
                    case PromptPrint print: print.cbPrintTypeOutput.SelectedIndex = (int)RepOutputType.Screen; break;
                    default: return false;
                }
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var preview = MainFormHost.Open<Landaro.Reports.PreviewReport>("Sales", "Debitor salg pr. mdr.", "", 2))
                {
                    DataRow row = ((DataTable)preview.previewControl.Report.GetDataSource("Debtor").Data).Rows.Cast<DataRow>().Single();
                    Assert.Equal("SP-D1", row["debtor_no"]);
                    Assert.Equal((100m, 300m, 400m), (Convert.ToDecimal(row["month_1"]), Convert.ToDecimal(row["month_2"]), Convert.ToDecimal(row["month_total"])));
                }
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(CleanInvoices + "; " + Clean);
            }
        }
    }
}
