/*
 * Sets up a customer, a product and a service call with one product line, then adds a sales
 * account rule. It approves the call into a temporary work order, loads and books that order on
 * the work order screen, runs the queued tasks, and checks the VAT and totals on the booked order
 * and its invoice. The constructor and Dispose run the same cleanup, so the test's rows are
 * removed both before and after the test.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // A service call's work order ("Service kald" then "Arbejdsordre") finished with the book tool: the order and its
    // invoice carry the customer's sales VAT code (vat_type 1) and its rate.
    [Collection("Database")]
    public class WorkOrderVatAndDeleteTests : IDisposable
    {
        /// <summary>
        /// Lines are deleted before their heads in each table pair. The last statement removes
        /// every KONTSALE row for company 1, so the rule added in the test is the only sales
        /// account rule it sees.
        /// </summary>
        private const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'WV-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'WV-D1';"
            + " DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'WV-D1'); DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'WV-D1';"
            + " DELETE FROM OPGLIN WHERE wo_head_id IN (SELECT Id FROM OPGHVD WHERE FakKundeNr = 'WV-D1'); DELETE FROM OPGHVD WHERE FakKundeNr = 'WV-D1';"
            + " DELETE FROM ServiceProduktLine WHERE ServiceNo = 99858; DELETE FROM ServiceKartotek WHERE ServiceNo = 99858;"
            + " DELETE FROM InvenTransactions WHERE item_number = 'WV-1'; DELETE FROM Debitor WHERE DebitorNr = 'WV-D1'; DELETE FROM Vare WHERE VareNr = 'WV-1';"
            + " DELETE FROM KONTSALE WHERE Company = 1;";

        public WorkOrderVatAndDeleteTests()
        {
            _ = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            Exec(Clean);
            GlobalVar.FixedAccounts = null;
            GlobalVar.WorkOrderToBook.Clear();
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            GlobalVar.WorkOrderToBook.Clear();
            Exec(Clean);
            GlobalVar.FixedAccounts = null;
        }

        [Fact]
        public void Service_calls_order_is_finished_into_an_invoice_with_the_customers_sales_vat()
        {
            // Due is the first of the current month. The call starts a year earlier with its next
            // date on that day, so it is due and the grid row lookup below can find it.
            DateTime due = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'WV-D1', 'Servicekunde', 1, 'DKK', 1, 1, 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'WV-1', 1, 'Filter', 20, 50, 20, 10, 2, 0, 'stk', 0, '0', 1);"
                + " INSERT INTO ServiceKartotek (Company, ServiceNo, DebitorNo, Text, is_active, StartDate, NextDate, Interval, ServiceType) VALUES (1, 99858, 'WV-D1', 'Filterskift', 1, @s, @d, 0, 0);"
                + " INSERT INTO ServiceProduktLine (Company, ServiceNo, VareNr, Antal) VALUES (1, 99858, 'WV-1', 2);",
                new SqlParameter("@s", due.AddYears(-1)), new SqlParameter("@d", due));
            // The in-memory customer and product lists are reloaded after the inserts, so the
            // forms see the new customer and product.
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            // The sales account rule that the invoice's lines are posted by, made on its register screen ("Salgskontering").
            using (var rules = MainFormHost.Open<Functions.RegisterForm>("Settings", "Salgskontering", "", 1))
            {
                System.Data.DataRow rule = rules.dtRegister.NewRow();
                // The group ranges 0 to 999 cover the groups inserted above: customer group 1 and
                // product group 1.
                rule["FraVareGruppe"] = 0; rule["TilVareGruppe"] = 999; rule["FraDebitorGruppe"] = 0; rule["TilDebitorGruppe"] = 999;
                rule["VareSalgFinansNr"] = "1010"; rule["VareForbrugFinansNr"] = "1310"; rule["LagerFinansNr"] = "5500";
                rules.dtRegister.Rows.Add(rule);
                // Save reports one row, the single rule added.
                Assert.Equal(1, rules.Save());
            }
            // Answers Yes to any MessageBoxForm that has no result yet. It returns false for every
            // other form, leaving that form unhandled here.
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            using (var form = MainFormHost.Open<ServiceCharging>("WorkOrder", "Service kald", "", 0))
            {
                // Single throws if no grid row, or more than one, has ServiceNo 99858, so a stray
                // leftover call fails the test here.
                Call(form, "ClickRow", Field<UltraGrid>(form, "GridServices").Rows.Single(r => Convert.ToInt32(r.Cells["ServiceNo"].Value) == 99858));
                Call(form, "BtnApproved_Click", form, EventArgs.Empty);
            }
            // The order takes the customer's sales VAT code and its 25 %.
            Assert.Equal("1|25.00", Convert.ToString(Exec("SELECT CAST(tax_code AS varchar(5)) + '|' + CAST(CAST(MomsPct AS decimal(5,2)) AS varchar(10)) FROM OPGHVD_TMP WHERE FakKundeNr = 'WV-D1'")));

            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                // The private find_WO_no field is set to the temporary order's BilagsNr, so the
                // load tool ("indlæs") picks up this order.
                form.GetType().GetField("find_WO_no", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(form, Convert.ToInt32(Exec("SELECT BilagsNr FROM OPGHVD_TMP WHERE FakKundeNr = 'WV-D1'")));
                Tool(form, "indlæs");
                Confirming();
                Tool(form, "book");
            }
            // The task loop's thread opens no window of its own: its wait forms open on the UI thread (Mono's window state
            // is not safe to share between threads).
            Control.CheckForIllegalCrossThreadCalls = true;
            // The finally block restores the flag even if a queue throws, so later tests run with
            // cross-thread checks off again.
            try { RunQueues(); }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }

            Assert.Empty(MainFormHost.Errors);
            // Booking moves the order into OPGHVD, and exactly one row must exist for the
            // customer.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD WHERE FakKundeNr = 'WV-D1'")));
            // The expected values follow from 2 units at StdSalg 50, which gives 100.00. VAT at
            // the customer's 25 % is then 25.00, and the head keeps 25.00 as its rate.
            Assert.Equal("100.00|25.00|25.00", Convert.ToString(Exec("SELECT CAST(CAST(SUM(l.Ialt) AS decimal(12,2)) AS varchar(20)) + '|' + CAST(CAST(SUM(l.Moms) AS decimal(12,2)) AS varchar(20)) + '|' + CAST(CAST(MAX(h.MomsPct) AS decimal(5,2)) AS varchar(10))"
                + " FROM FAKHVD_TMP h JOIN FAKLIN_TMP l ON l.FakHvd_id = h.id WHERE h.FakKundeNr = 'WV-D1'")));
        }
    }
}
