using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The report list that the Settings report keys open (001 MainformLandaro.Designer.cs, group 2: Balance,
    // Bilag, Egne, System), opened with the dispatch's constructor arguments.
    [Collection("Database")]
    public class ReportsTests
    {
        public ReportsTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
        }

        private static DataTable OpenList(string key)
        {
            using (var form = MainFormHost.Open<Reports.Reports>("Settings", key, "", 2))
            {
                var table = (DataTable)typeof(Reports.Reports)
                    .GetField("_dtRapporter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Close();
                return table;
            }
        }

        [Fact]
        public void Balance_key_lists_the_company_reports_of_its_type_and_moves_old_order_reports_to_group_1()
        {
            Exec("DELETE FROM Rapporter WHERE ReportName IN ('OrdreOversigt', 'TestSystemRap')");
            try
            {
                Exec("INSERT INTO Rapporter (Company, ReportType, ReportGroup, DocumentType, ReportName, FileInUse, OtherLayoutToPDF, UseOnListe, UseWindowsDefault, AllowEdit, NumCopies) VALUES (1, 0, 4, 0, 'OrdreOversigt', 0, 0, 0, 0, 0, 1)");
                Exec("INSERT INTO Rapporter (Company, ReportType, ReportGroup, DocumentType, ReportName, FileInUse, OtherLayoutToPDF, UseOnListe, UseWindowsDefault, AllowEdit, NumCopies) VALUES (1, 1, 1, 0, 'TestSystemRap', 0, 0, 0, 0, 0, 1)");

                DataTable list = OpenList("Balance");

                var names = list.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ReportName"])).ToList();
                Assert.Contains("OrdreOversigt", names);
                Assert.DoesNotContain("TestSystemRap", names);
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT ReportGroup FROM Rapporter WHERE Company = 1 AND ReportName = 'OrdreOversigt'")));
            }
            finally
            {
                Exec("DELETE FROM Rapporter WHERE ReportName IN ('OrdreOversigt', 'TestSystemRap')");
            }
        }

        [Fact]
        public void Bilag_key_lists_the_document_reports_whatever_their_type()
        {
            Exec("DELETE FROM Rapporter WHERE ReportName IN ('TestBilagRap', 'TestRapUdenBilag')");
            try
            {
                Exec("INSERT INTO Rapporter (Company, ReportType, ReportGroup, DocumentType, ReportName, FileInUse, OtherLayoutToPDF, UseOnListe, UseWindowsDefault, AllowEdit, NumCopies) VALUES (1, 1, 1, 2, 'TestBilagRap', 0, 0, 0, 0, 0, 1)");
                Exec("INSERT INTO Rapporter (Company, ReportType, ReportGroup, DocumentType, ReportName, FileInUse, OtherLayoutToPDF, UseOnListe, UseWindowsDefault, AllowEdit, NumCopies) VALUES (1, 3, 1, 0, 'TestRapUdenBilag', 0, 0, 0, 0, 0, 1)");

                var names = OpenList("Bilag").Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ReportName"])).ToList();

                Assert.Contains("TestBilagRap", names);
                Assert.DoesNotContain("TestRapUdenBilag", names);
            }
            finally
            {
                Exec("DELETE FROM Rapporter WHERE ReportName IN ('TestBilagRap', 'TestRapUdenBilag')");
            }
        }
    }
}
