/*
 * Runs the work-order overview reports against the database. Clean and WorkOrder seed and remove
 * work orders under two fixed numbers, Run answers the dialogs that opening the overview raises
 * and returns the report of the preview window, and Data and Holds read the report's data sources
 * back. The constructor sets the static globals to the test database and company 1; xUnit creates
 * a new instance for each test, so this happens before every test. Each test cleans both before
 * and after, so rows left by an earlier run do not affect it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work-order overview reports (WorkOrderMenuClicked "Arbejdsordre oversigt", sub-group 2): the report picker,
    // the print prompt and (cost prices) the period are answered as a user answers them; the report goes to the screen,
    // where its data is read back from the preview's report.
    [Collection("Database")]
    public class ProjectScreensTests
    {
        /// <summary>
        /// Order gets a line inside the cost-price test's period and OldOrder a line before it.
        /// </summary>
        private const int Order = 990511, OldOrder = 990512;

        public ProjectScreensTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
        }

        private static void Clean()
        {
            // Lines are deleted before heads; both statements are limited to company 1 and the two
            // test numbers.
            Exec("DELETE FROM OPGLIN_TMP WHERE Company = 1 AND BilagsNr IN (990511, 990512)");
            Exec("DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr IN (990511, 990512)");
        }

        // An open work order (type 0) with one line delivered on the date given.
        private static void WorkOrder(int no, string lineDate)
        {
            // SELECT SCOPE_IDENTITY returns the new head's id, which the line stores in
            // wo_head_id. The line is 2 units at 25 with Ialt 50; lineDate is concatenated into
            // the SQL, so it must be a date text the server parses.
            int head = Convert.ToInt32(Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus) VALUES (1, 0, " + no + ", 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            Exec("INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Antal, VareKøbsPris, Pris, Ialt, Varetype, LeveringsDato, wo_head_id) VALUES (1, 0, "
                + no + ", 1, 1, 'T4X', 2, 10, 25, 50, 2, '" + lineDate + "', " + head + ")");
        }

        // Chooses report id in the picker and the output in the print prompt (Cancel when output is null); a period
        // prompt gets from/to; any other dialog is recorded and cancelled.
        private static FastReport.Report Run(string id, RepOutputType? output, DateTime? from = null, DateTime? to = null)
        {
            // Each form is answered only the first time it reaches the callback.
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.Dialogs.Clear();
            MainFormHost.OnDialog = f =>
            {
                if (!answered.Add(f)) return true;
                if (f is Functions.Prompt_select_report picker)
                {
                    picker.cb_report_list.Value = id;
                    picker.DialogResult = DialogResult.OK;
                }
                else if (f is Functions.PromptPrint print)
                {
                    // The output is chosen by index, so the enum value must match the entry's
                    // position in the combo.
                    if (output.HasValue) print.cbPrintTypeOutput.SelectedIndex = (int)output.Value;
                    print.DialogResult = output.HasValue ? DialogResult.OK : DialogResult.Cancel;
                }
                else if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // from and to are read with .Value, so a report that raises the period prompt
                    // must be run with both dates or InvalidOperationException is thrown.
                    dates.dtpListStartDate.DateTime = from.Value;
                    dates.dtpListSlutDate.DateTime = to.Value;
                    dates.DialogResult = DialogResult.OK;
                }
                else
                    return false;
                return true;
            };
            try
            {
                // A null preview means no report window opened, as when the print prompt is
                // cancelled; the report is taken before Close so it can still be returned.
                var preview = MainFormHost.Open<Reports.PreviewReport>("WorkOrder", "Arbejdsordre oversigt", "", 2);
                if (preview == null) return null;
                FastReport.Report report = preview.previewControl.Report;
                preview.Close();
                return report;
            }
            finally { MainFormHost.OnDialog = null; }
        }

        private static DataTable Data(FastReport.Report report, string name) => (DataTable)report.GetDataSource(name).Data;

        private static bool Holds(DataTable table, int no) => table.Rows.Cast<DataRow>().Any(r => Convert.ToInt32(r["BilagsNr"]) == no);

        [Fact]
        public void Overview_shows_the_open_work_orders_with_their_lines_on_screen()
        {
            Clean();
            try
            {
                WorkOrder(Order, "2026-03-10");

                FastReport.Report report = Run("ArOrdreToDoOversigt", RepOutputType.Screen);

                Assert.NotNull(report);
                // ShowCount of 1 checks that the report was shown exactly once.
                Assert.Equal(1, report.ShowCount);
                Assert.True(Holds(Data(report, "Opgaver"), Order));
                Assert.True(Holds(Data(report, "OpgaveLinjer"), Order));
            }
            finally { Clean(); }
        }

        [Fact]
        public void Overview_with_lines_prints_through_its_own_report_layout()
        {
            Clean();
            try
            {
                WorkOrder(Order, "2026-03-10");

                FastReport.Report report = Run("AO_overview_lines", RepOutputType.Screen);

                Assert.NotNull(report);
                // The file name shows that this report id loads its own layout rather than that of
                // the plain overview.
                Assert.EndsWith("AO_overview_lines_dk.frx", report.FileName);
                Assert.True(Holds(Data(report, "OpgaveLinjer"), Order));
            }
            finally { Clean(); }
        }

        [Fact]
        public void Cost_price_overview_takes_the_work_orders_with_lines_in_the_chosen_period()
        {
            Clean();
            try
            {
                WorkOrder(Order, "2026-03-10");
                WorkOrder(OldOrder, "2026-01-10");

                // The period covers the month of Order's line but not that of OldOrder's.
                FastReport.Report report = Run("AO_cost_prices", RepOutputType.Screen, new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));

                Assert.NotNull(report);
                DataTable heads = Data(report, "Opgaver");
                Assert.True(Holds(heads, Order));
                Assert.False(Holds(heads, OldOrder));
                // The chosen start date is also handed to the report as its StartDato parameter.
                Assert.Equal(new DateTime(2026, 3, 1), report.GetParameterValue("StartDato"));
            }
            finally { Clean(); }
        }

        [Fact]
        public void Cancelling_the_print_prompt_prints_nothing_and_marks_no_output()
        {
            Clean();
            try
            {
                WorkOrder(Order, "2026-03-10");

                // With no output the print prompt is cancelled, so Run returns null and both print
                // globals are expected at -1.
                Assert.Null(Run("ArOrdreToDoOversigt", null));
                Assert.Equal(-1, GlobalVar.PrintOutputTo);
                Assert.Equal(-1, GlobalVar.PrintCopies);
            }
            finally { Clean(); }
        }
    }
}
