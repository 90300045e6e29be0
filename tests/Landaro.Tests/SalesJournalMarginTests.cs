/*
 * Checks that both sales journal builders, the one in ReportsSales and the one in report_classes,
 * give the same goods margin for one invoice that the test writes to the seeded database. The
 * invoice's head and line are deleted before the test and again in its finally block, using the
 * same statements.
 */
using System;
using System.Data;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    [Collection("Database")]
    public class SalesJournalMarginTests
    {
        // The sales journal's DG columns are the margin in percent of the sales, in both journal builders:
        // a goods line of 400 with no cost gives 100, not 400.
        [Fact]
        public void Sales_journal_gives_the_goods_margin_in_percent()
        {
            // The test needs the main form host to be up, so it fails here first if the host is
            // missing.
            Assert.NotNull(MainFormHost.Main);
            // The lines go before the head that they point to through FakHvd_id. A row left by a
            // failed run would otherwise be read again by the Select below.
            const string drop = "DELETE FROM FAKLIN WHERE Company = 1 AND BilagsNr = 991241; DELETE FROM FAKHVD WHERE Company = 1 AND BilagsNr = 991241";
            Exec(drop);
            try
            {
                Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, Subtotal, SubtotalRV) VALUES (1, 4, 991241, '2031-05-01', 'I4-D1', 'Kunde', 400, 400)");
                // INSERT … SELECT takes the head's generated id into FakHvd_id, which ties the
                // line to the head just written.
                Exec("INSERT INTO FAKLIN (Company, BilagsType, BilagsNr, LinieNr, FakHvd_id, LinieType, VareNr, Varetype, Antal, VareKøbsPris, Ialt)"
                    + " SELECT 1, 4, 991241, 1, id, 1, 'I4-V1', 0, 4, 50, 400 FROM FAKHVD WHERE Company = 1 AND BilagsNr = 991241");
                // The invoice's own date is used as both ends of the period, so the journal covers
                // that one day only.
                DateTime day = new DateTime(2031, 5, 1);
                DataTable journal = null, older = null;
                // Both builders fill their table through ref and return true on success, grouped
                // by customer number.
                Assert.True(Reports.ReportsSales.build_Sales_Journal_data(day, day, ref journal, "FakKundeNr", null));
                Assert.True(Reports.report_classes.build_Sales_Journal_data(day, day, ref older, "FakKundeNr"));
                foreach (DataTable t in new[] { journal, older })
                    Assert.Equal(100m, Convert.ToDecimal(t.Select("BilagsNr = 991241")[0]["DG_products"]));
            }
            finally { Exec(drop); }
        }
    }
}
