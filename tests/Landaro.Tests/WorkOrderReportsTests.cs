/*
 * Seeds one work-order header and one line in the open-order tables under document number 990001,
 * runs the cost price overview builder for March 2026, and checks two things: that the header
 * comes back with a filled cost total, and that its line is listed. The rows are deleted both
 * before and after the test, so a row left by an aborted run cannot make the Single lookup below
 * find two headers.
 */
using System;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work-order cost price overview (ReportsWorkOrder.PrintArbejdsOrdreOversigt builds its data here).
    [Collection("Database")]
    public class WorkOrderReportsTests
    {
        public WorkOrderReportsTests()
        {
            // The report reads its connection and company from these globals, so they are set
            // before each test in the class.
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
        }

        [Fact]
        public void Cost_price_overview_lists_orders_with_lines_in_the_period_and_fills_their_cost_totals()
        {
            Exec("DELETE FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = 990001");
            Exec("DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = 990001");
            try
            {
                int head = Convert.ToInt32(Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus) VALUES (1, 9, 990001, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
                // The line's delivery date falls inside the period passed below, and wo_head_id
                // ties the line to the identity value of the header just inserted.
                Exec("INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Antal, VareKøbsPris, Pris, Ialt, Varetype, LeveringsDato, wo_head_id) VALUES (1, 9, 990001, 1, 1, 'T4X', 2, 10, 25, 50, 2, '2026-03-10', " + head + ")");

                DataTable heads = new DataTable(), lines = new DataTable();
                bool ok = Reports.ReportsWorkOrder.build_AO_cost_prices_overview(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), 2, ref heads, ref lines, null);

                Assert.True(ok);
                // Single also fails if the builder returned the order twice, so the result must
                // hold exactly one header row for 990001.
                DataRow row = heads.Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["BilagsNr"]) == 990001);
                Assert.NotEqual(DBNull.Value, row["cost_r_total"]);
                Assert.Contains(lines.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["BilagsNr"]) == 990001);
            }
            finally
            {
                Exec("DELETE FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr = 990001");
                Exec("DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = 990001");
            }
        }
    }
}
