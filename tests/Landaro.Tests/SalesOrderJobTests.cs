using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // "Salgsordre" (SalesMenuClicked): the SalesOrder screen makes a draft for the customer picked in its search, opens
    // it again with its lines, and books it through its toolbar and BookSalesOrderPrompt; the main form's task loop
    // posts the queued order (BookSalesOrder, BookingFuncs). The chart and customer rows are those of PostingTests.
    [Collection("Database")]
    public class SalesOrderJobTests
    {
        private static readonly string OrgLayout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "frx", "_Org", "System", "DebitorFakKre_dk.frx");

        internal static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        internal static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static string Lines(UltraGrid grid) =>
            string.Join("|", grid.Rows.Where(r => Convert.ToString(r.Cells["id"].Value) != "").Select(r => r.Cells["LinieType"].Value + ":" + r.Cells["VareNr"].Value + ":" + r.Cells["Betegnelse"].Value));

        [Fact]
        public void Sales_order_is_drafted_reopened_with_its_lines_and_booked_to_the_invoice_the_customer_and_the_ledger()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var setup = new PostingTests();
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND KontoNr IN ('1010', '14100', '5600');"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Debpost WHERE KontoNr = 'PT-D1'; DELETE FROM finance_period WHERE Company = 1 AND year_text = 'SOJ'";
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime workDate = GlobalVar.WorkDate;
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1';"
                + " INSERT INTO finance_period (Company, month, start_date, end_date, year_text, year_start, year_end, status_type, is_closed) VALUES (1, @m, @first, @last, 'SOJ', @y, @y, 0, 0)",
                new SqlParameter("@m", first.Month), new SqlParameter("@first", first), new SqlParameter("@last", first.AddMonths(1).AddDays(-1)), new SqlParameter("@y", first.Year));
            // What the login and the start leave: the work date, the period list to load, the lists in memory, the invoice layouts.
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            Directory.CreateDirectory(Path.GetDirectoryName(OrgLayout));
            File.WriteAllText(OrgLayout, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><ReportPage Name=\"Page1\"/></Report>");
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    // The user picks the payment terms (the customer has none) and accepts.
                    book.CbPayment.Value = 1;
                    f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                }
                return false;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    var grid = Field<UltraGrid>(form, "GridLines");
                    // Faktura pressed on the screen's ribbon, as a user does.
                    Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["addinvoice"].PerformClick();
                    // The new draft opens with its head and an empty line to type in.
                    Assert.Equal(1, grid.Rows.Count);
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // An item line (2 x 100, 25 % VAT) and a text line, as the line grid stores them.
                    Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris, VareSalgsFinansNr,"
                        + " VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from, NetWeight, GrossWeight, LagerKode)"
                        + " SELECT Company, BilagsType, BilagsNr, 1, 1, 'PT-1', 'Posting vare', 2, 'stk', 0, 100, 200, 1, 1, 40, '1010', '1310', '5500', LeveringsDato, 25, 50, 2, 2, 0, 0, id, 100, 200, 50, 1, 0, 0, '', 0, 0, 2 FROM FAKHVD_TMP WHERE id = @id;"
                        + " INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, OrdreAntal, LevAntal, RestAntal, FakAntal, Pris, Ialt, FakHvd_id, tax_code, came_from, NetWeight, GrossWeight, MomsPct, Moms, RabatPct, AfgiftPrLine, AfgiftPrLineRV, PrisRV, IaltRV, MomsRV, LagerKode)"
                        + " SELECT Company, BilagsType, BilagsNr, 2, 0, '', 'Levering aftalt', 0, 0, 0, 0, 0, 0, 0, id, 1, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id));
                    Tool(form, "udlæs");

                    // Opened again from the list: the head and both lines are bound.
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Assert.Equal("1:PT-1:Posting vare|0::Levering aftalt", Lines(grid));
                    Assert.Equal(250m, Convert.ToDecimal(Exec("SELECT Ialt FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id))));

                    // Bogfør: the prompt is accepted with payment terms; with background booking set the order is queued, locked by the queue.
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }

                // The main form's task loop posts the queue, on a thread of its own as the loop runs it.
                var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
                loop.Start();
                for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();

                Assert.Equal("250.00|PT-1|200.00", Convert.ToString(Exec("SELECT CAST(h.Ialt AS varchar(20)) + '|' + l.VareNr + '|' + CAST(l.Ialt AS varchar(20)) FROM FAKHVD h JOIN FAKLIN l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'PT-D1' AND l.LinieType = 1")));
                int bilagsNr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'"));
                Assert.Equal(250m, Convert.ToDecimal(Exec("SELECT SUM(BelobRV) FROM Debpost WHERE Company = 1 AND KontoNr = 'PT-D1' AND BilagsNr = @nr", new SqlParameter("@nr", bilagsNr))));
                Assert.Equal("-200.00|-50.00|250.00", string.Join("|", new[] { "1010", "14100", "5600" }.Select(k => Convert.ToDecimal(Exec(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = @nr", new SqlParameter("@k", k), new SqlParameter("@nr", bilagsNr)))
                    .ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar.SalesOrderToBook.Clear();
                Exec(Clean);
                File.Delete(OrgLayout);
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
                setup.Dispose();
            }
        }
    }
}
