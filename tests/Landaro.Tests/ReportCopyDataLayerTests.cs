using System;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Data layer: a report row copied from company 1 when a new report file is made.
    [Collection("Database")]
    public class ReportCopyDataLayerTests
    {
        // A second company takes company 1's report row and is told so; a name that company 1 lacks copies nothing and says so.
        [Fact]
        public void Report_copied_from_company_one_is_reported_as_copied()
        {
            Exec("DELETE FROM Rapporter WHERE Company = 2");
            GlobalVar.ConnectionString = Conn;
            try
            {
                using (var c = new db_conn("test", false))
                {
                    GlobalVar.ActiveId = 2;
                    Assert.True(ReportFunctions.add_report_to_database("DebitorFakKre", 4, c.da));
                    Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Rapporter WHERE Company = 2 AND ReportName = 'DebitorFakKre' AND DocumentType = 4")));
                    Assert.False(ReportFunctions.add_report_to_database("Findes ikke", 4, c.da));
                }
            }
            finally
            {
                GlobalVar.ActiveId = 1;
                Exec("DELETE FROM Rapporter WHERE Company = 2");
            }
        }
    }
}
