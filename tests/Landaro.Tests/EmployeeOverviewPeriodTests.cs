/*
 * Checks that the employee overview, opened through the work-order key "Medarbejder oversigt",
 * shows only the time lines whose start falls inside the chosen period. It seeds one journal, work
 * order and invoice, plus three time lines, all for employee 9927. The date dialog is answered
 * with a period that ends on the day before the last two lines start. In the employee prompt the
 * test ticks the employee and two reference types, records the grid rows, and cancels. The clean
 * script runs before the seeding and again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The work-order key Medarbejder oversigt (001 MainformLandaro.WorkOrderMenuClicked): the employee prompt lists the time lines of the period.
    [Collection("Database")]
    public class EmployeeOverviewPeriodTests
    {
        [Fact]
        public void Employee_overview_leaves_out_lines_that_start_at_midnight_after_the_end_date()
        {
            // Deletes everything seeded for employee 9927, order 990932 and invoice 990931.
            string clean = "DELETE FROM Work_task_lines_Temp WHERE employee_id = 9927; DELETE FROM MedarbKladde WHERE MedarbejderId = 9927;"
                + " DELETE FROM OPGHVD_TMP WHERE Company = 1 AND BilagsNr = 990932; DELETE FROM FAKHVD_TMP WHERE Company = 1 AND BilagsNr = 990931;";
            // end is twenty days back, and next is the midnight right after end.
            DateTime end = DateTime.Today.AddDays(-20), next = end.AddDays(1);
            // Three lines: one starts at 08:00 on end, and two start exactly at next, one on the
            // work order and one on the invoice. Only the first lies inside the period.
            Exec(clean + " INSERT INTO MedarbKladde (Company, KladdeNavn, InUse, MedarbejderId, ShowBooked, is_active) VALUES (1, 'Kladde 9927', 0, 9927, 0, 1);"
                + " INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgTitle, OpgBeskrivelse, FakKundeNr) VALUES (1, 0, 990932, 0, 'Tag', 'Tagrende', 'MO-1');"
                + " INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn) VALUES (1, 4, 990931, 'MO-1', 'Kunde');"
                + " INSERT INTO Work_task_lines_Temp (Company, employee_id, work_order_id, hvd_company, line_type, line_invoiceType, start_datetime, end_datetime, description, quantity, registered) VALUES"
                + " (1, 9927, 990932, 1, 1, 2, @in, @next, 'x', 1, 0), (1, 9927, 990932, 1, 1, 2, @next, @next, 'x', 1, 0), (1, 9927, 990931, 1, 1, 1, @next, @next, 'x', 1, 0);",
                new SqlParameter("@in", end.AddHours(8)), new SqlParameter("@next", next));
            // Id of the only line that starts before next, which is the one row the grid should
            // show.
            string inside = Convert.ToString(Exec("SELECT id FROM Work_task_lines_Temp WHERE employee_id = 9927 AND start_datetime < @next", new SqlParameter("@next", next)));
            // Clears the errors so that Assert.Empty reflects only this test.
            MainFormHost.Errors.Clear();
            string shown = null;
            MainFormHost.OnDialog = f =>
            {
                if (f is GlobalFormLib.SelectFromToDates dates)
                {
                    // The period runs from the day before end to end, so a start at the following
                    // midnight falls outside it.
                    dates.dtpListStartDate.DateTime = end.AddDays(-1);
                    dates.dtpListSlutDate.DateTime = end;
                    dates.DialogResult = DialogResult.OK;
                }
                else if (f is Function.employee_draft_promt prompt && shown == null)
                {
                    UltraListView Lv(string name) => (UltraListView)typeof(Function.employee_draft_promt).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(prompt);
                    // Ticks the list item whose Tag is 9927. Single fails if that employee is
                    // missing or listed twice.
                    Lv("Lv_employees").Items.Cast<UltraListViewItem>().Single(i => Convert.ToString(i.Tag) == "9927").CheckState = CheckState.Checked;
                    // Ticks both the invoice/order type and the work-order type, so the invoice
                    // line is tested as well.
                    foreach (UltraListViewItem i in Lv("Lv_references").Items)
                        if (new[] { "Faktura/Ordre", "Arbejdsordre" }.Contains(Convert.ToString(i.Value))) i.CheckState = CheckState.Checked;
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(Function.employee_draft_promt).GetField("Grid_data", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(prompt);
                    // Each grid row becomes "type id", and the rows are joined with commas.
                    shown = string.Join(",", ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["item_type_name"] + " " + r["Work_task_lines_Temp_id"]));
                    prompt.DialogResult = DialogResult.Cancel;
                }
                else return false;
                return true;
            };
            try
            {
                MainFormHost.Open<Form>("WorkOrder", "Medarbejder oversigt", "", 2);
                Assert.Empty(MainFormHost.Errors);
                // Exactly one row is expected: the work-order line inside the period.
                Assert.Equal("Arbejdsordre " + inside, shown);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(clean);
            }
        }
    }
}
