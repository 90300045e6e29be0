using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The report jobs of issue 21 not covered elsewhere: the Settings report list System (a listed report opened in the
    // designer with the data it gathers) and the finance balance over the account year's periods.
    [Collection("Database")]
    public class ReportJobsTests
    {
        private static readonly string Base = AppDomain.CurrentDomain.BaseDirectory;

        public ReportJobsTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static void Type(Control editor, string text)
        {
            editor.Text = text;
            foreach (Binding b in editor.DataBindings) b.WriteValue();
        }

        private static void Report(string name, int type, int fileInUse) =>
            Exec("INSERT INTO Rapporter (Company, ReportType, ReportGroup, DocumentType, ReportName, FileInUse, OtherLayoutToPDF, UseOnListe, UseWindowsDefault, AllowEdit, NumCopies) VALUES (1, @t, 0, 0, @n, @f, 0, 0, 0, 1, 1)",
                new System.Data.SqlClient.SqlParameter("@t", type), new System.Data.SqlClient.SqlParameter("@n", name), new System.Data.SqlClient.SqlParameter("@f", fileInUse));

        private static void DropReports(params string[] names)
        {
            foreach (string name in names)
                Exec("DELETE FROM Rapporter WHERE Company = 1 AND ReportName = @n", new System.Data.SqlClient.SqlParameter("@n", name));
        }

        [Fact]
        public void System_key_opens_a_listed_report_in_the_designer_with_the_accounts_it_gathers_and_allows_no_new_report()
        {
            DropReports("TestSysFoerst", "TestSysRap");
            Exec("DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97301'");
            string org = Path.Combine(Base, "Reports", "frx", "_Org", "System");
            string copy = Path.Combine(Base, "Reports", "frx", "System", "TestSysRap_dk.frx");
            try
            {
                Report("TestSysFoerst", 1, 0);
                Report("TestSysRap", 1, 0);
                Report("TestEgenRap2", 2, 0);
                Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97301', 'Rapportkonto', 'Status', 'Konto', 0, 0)");
                Directory.CreateDirectory(org);
                File.WriteAllText(Path.Combine(org, "TestSysRap_dk.frx"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><ReportPage Name=\"Page1\"/></Report>");

                MainformLandaro main = MainFormHost.Main;
                using (var form = MainFormHost.Open<Reports.Reports>("Settings", "System", "", 2))
                {
                    var names = Field<DataTable>(form, "_dtRapporter").Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ReportName"])).ToList();
                    Assert.Contains("TestSysRap", names);
                    Assert.DoesNotContain("TestEgenRap2", names);
                    Assert.False(Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["add"].SharedProps.Enabled);

                    UltraGrid grid = Field<UltraGrid>(form, "GridReports");
                    grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["ReportName"].Value) == "TestSysRap").Activate();
                    Form[] before = main.MdiChildren;
                    Tool(form, "editreport");
                    Application.DoEvents();

                    var designer = main.MdiChildren.Except(before).OfType<Reports.EditReport>().Single();
                    FastReport.Report report = Field<FastReport.Report>(designer, "ReportSYS");
                    var accounts = (DataTable)report.GetDataSource("Finanskonti").Data;
                    designer.Close();
                    form.Close();

                    Assert.Contains(accounts.Rows.Cast<DataRow>(), r => Convert.ToString(r["KontoNr"]) == "97301");
                }
            }
            finally
            {
                DropReports("TestSysFoerst", "TestSysRap", "TestEgenRap2");
                Exec("DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97301'");
                File.Delete(Path.Combine(org, "TestSysRap_dk.frx"));
                File.Delete(copy);
            }
        }

        // The account year 2026 as finance periods (opening, March, closing), loaded as the start loads the list.
        private static void Periods(bool make)
        {
            Exec("DELETE FROM finance_period WHERE Company = 1 AND year_text = 'RJT'");
            if (make)
                Exec("INSERT INTO finance_period (Company, month, start_date, end_date, year_text, year_start, year_end, status_type, is_closed) VALUES"
                    + " (1, 0, '2026-01-01', '2026-01-01', 'RJT', 2026, 2026, 0, 0), (1, 3, '2026-03-01', '2026-03-31', 'RJT', 2026, 2026, 0, 0),"
                    + " (1, 100, '2026-12-31', '2026-12-31', 'RJT', 2026, 2026, 0, 0)");
            using (var db = new Landaro.DAL.db_conn("ReportJobsTests"))
                typeof(MainformLandaro).GetMethod("run_globale_value", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainFormHost.Main, new object[] { db.da });
        }

        private static bool Balance(DateTime from, DateTime to) =>
            new Reports.ReportsFinance(null).Print_balance(null, from, to, "", true, "Balance", true, false, null);

        [Fact]
        public void Balance_over_a_period_of_the_account_year_shows_the_accounts_with_their_period_postings()
        {
            Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr = '97311'; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97311'");
            int output = GlobalVar.PrintOutputTo;
            try
            {
                Periods(true);
                Exec("INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, Type, KontoType, Saldo, Blocked) VALUES (1, '97311', 'Kasse', 'Status', 'Konto', 0, 0)");
                Exec("INSERT INTO Finansposter (Company, Dato, BilagsNr, Tekst, KontoNr, BelobRV) VALUES (1, '2026-03-05', 1, 'Indskud', '97311', 125.50)");
                Form[] before = MainFormHost.Main.MdiChildren;
                GlobalVar.PrintOutputTo = 4;

                Assert.True(Balance(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31)));

                var shown = MainFormHost.Main.MdiChildren.Except(before).OfType<Reports.grid_to_excel>().Single();
                var balance = (DataTable)shown.bs_grid_to_excel.DataSource;
                shown.Close();
                DataRow row = balance.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["KontoNr"]) == "97311");
                Assert.Equal(125.50m, Convert.ToDecimal(row["Perioden"]));
                Assert.Equal(new DateTime(2026, 1, 1), GlobalVar._YearStartDate);
            }
            finally
            {
                GlobalVar.PrintOutputTo = output;
                Exec("DELETE FROM Finansposter WHERE Company = 1 AND KontoNr = '97311'; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr = '97311'");
                Periods(false);
            }
        }

        [Fact]
        public void Balance_is_refused_for_a_month_without_a_period_and_for_a_period_running_past_the_account_year()
        {
            try
            {
                Periods(true);
                MainFormHost.Dialogs.Clear();

                Assert.False(Balance(new DateTime(2026, 4, 1), new DateTime(2026, 4, 30)));
                Assert.False(Balance(new DateTime(2026, 3, 1), new DateTime(2027, 2, 28)));

                // The month's own check (Primo/ultimo), then the year's bounds.
                Assert.Equal(new[] { "Primo/ultimo", "www.company.example" }, MainFormHost.Dialogs.Select(d => d.Split(':')[0]));
            }
            finally { Periods(false); }
        }
    }
}
