using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work order, project and report reads of the data layer (Landaro.DAL).
    [Collection("Database")]
    public class WorkOrderReadTests
    {
        // A work order of text lines only (quantity 0) is summed for the project invoice; with two companies chosen in the
        // employee draft, each order's time-line list holds its own company's lines only.
        [Fact]
        public void Work_order_lines_are_summed_and_time_lines_kept_to_their_company()
        {
            _ = MainFormHost.Main;
            try
            {
                Exec("INSERT INTO OPGLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, VareNr, Betegnelse, Antal) VALUES (1, 0, 992128, 1, '', 'Tekst', 0), (1, 0, 992128, 2, '', 'Mere tekst', 0)");
                Assert.Equal(2, DBOpgavebilagFunc.Task_assembly_lines_project(0, 992128).Rows.Count);

                Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgTitle) VALUES (1, 0, 992128, 'A'), (2, 0, 992128, 'B')");
                int own = Convert.ToInt32(Exec("INSERT INTO Work_task_lines_Temp (Company, hvd_company, work_order_id, line_invoiceType, start_datetime, employee_id) VALUES (1, 1, 992128, 2, @d, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", new System.Data.SqlClient.SqlParameter("@d", DateTime.Today)));
                Exec("INSERT INTO Work_task_lines_Temp (Company, hvd_company, work_order_id, line_invoiceType, start_datetime, employee_id) VALUES (1, 2, 992128, 2, @d, 1)", new System.Data.SqlClient.SqlParameter("@d", DateTime.Today));
                DataTable dt = DBOpgavebilagFunc.get_OPGHVD_TMP_joinby_Work_task_lines_Temp(0, DateTime.Today, DateTime.Today, new List<int>(), new List<int> { 1, 2 });
                Assert.Equal(own.ToString(), Convert.ToString(dt.Rows.Cast<DataRow>().First(r => Convert.ToString(r["OpgTitle"]) == "A")["Work_task_lines_Temp_id"]));
            }
            finally
            {
                Exec("DELETE FROM OPGLIN_TMP WHERE BilagsNr = 992128; DELETE FROM OPGHVD_TMP WHERE BilagsNr = 992128; DELETE FROM Work_task_lines_Temp WHERE work_order_id = 992128");
            }
        }

        // A project with lines up to number 4 gives its next line number 5.
        [Fact]
        public void Next_project_line_follows_the_highest()
        {
            _ = MainFormHost.Main;
            try
            {
                Exec("INSERT INTO PROJLIN_TMP (Company, BilagsType, BilagsNr, LinieNr) VALUES (1, 0, 992128, 4)");
                Assert.Equal(5, DBProjbilagFunc.GetNextLinieNrProj(0, 992128));
            }
            finally
            {
                Exec("DELETE FROM PROJLIN_TMP WHERE BilagsNr = 992128");
            }
        }

        // A new report layout saved while another user saves one: the editor goes on with its own report.
        [Fact]
        public void New_report_keeps_its_own_id_when_another_is_saved_meanwhile()
        {
            _ = MainFormHost.Main;
            try
            {
                var db = new DBReports();
                Assert.True(db.CreateReport("I2128-mine", "Test", "<Report/>"));
                Exec("INSERT INTO Reports (Company, Reportname, ReportType, Reportcontent) VALUES (2, 'I2128-other', 'Test', '<Report/>')");
                Assert.Equal("I2128-mine", Convert.ToString(Exec("SELECT Reportname FROM Reports WHERE id = " + db.GetReportId())));
            }
            finally
            {
                Exec("DELETE FROM Reports WHERE Reportname LIKE 'I2128-%'");
            }
        }
    }
}
