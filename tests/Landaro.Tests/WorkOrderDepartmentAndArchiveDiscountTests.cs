using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The work order screens: the order list of an employee who sees only some departments, and the
    // archive's footer discount.
    [Collection("Database")]
    public class WorkOrderDepartmentAndArchiveDiscountTests : IDisposable
    {
        private const string Clean = "DELETE FROM OPGHVD_TMP WHERE BilagsNr IN (990431, 990432); DELETE FROM Medarbejder WHERE Username = 'i204c';";

        public WorkOrderDepartmentAndArchiveDiscountTests()
        {
            _ = MainFormHost.Main;
            Exec(Clean);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
        }

        public void Dispose()
        {
            GlobalVar._CurrentMedarbejderId = 0;
            current_employee.set_settings(0);
            Exec(Clean);
        }

        // An employee limited to department 2 (the employee card's department choice) opens the work orders: the list
        // holds the orders of department 2, not those of another department.
        [Fact]
        public void Work_order_list_of_an_employee_limited_to_a_department_shows_that_departments_orders_only()
        {
            int employee = Convert.ToInt32(Exec("INSERT INTO Medarbejder (Company, Username, Name, IsActive, department) VALUES (1, 'i204c', 'Afdeling 2', 1, 2);"
                + " SELECT CAST(SCOPE_IDENTITY() AS int)"));
            employee_settings.save_settings(new employee_settings(employee) { all_departments = false, departments = new List<int> { 2 } });
            Exec("INSERT INTO OPGHVD_TMP (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, department) VALUES"
                + " (1, 0, 990431, 1, 'Egen afdeling', 2), (1, 0, 990432, 1, 'Anden afdeling', 3);");
            // The user's employee and department access, as the login sets them.
            GlobalVar._CurrentMedarbejderId = employee;
            current_employee.set_settings(employee);

            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                var listed = Field<UltraGrid>(form, "Grid_list").Rows.Select(r => Convert.ToInt32(r.Cells["BilagsNr"].Value)).ToList();
                Assert.Contains(990431, listed);
                Assert.DoesNotContain(990432, listed);
            }
            Assert.Empty(MainFormHost.Errors);
        }

        // "Arbejdsordre arkiv": a footer discount above 100 % is refused with a message whose caption is "Rabat fejl!"
        // and whose text explains the limits.
        [Fact]
        public void Archive_refuses_a_footer_discount_above_100_with_its_message_under_its_caption()
        {
            using (var form = MainFormHost.Open<work_order>("WorkOrder", "Arbejdsordre arkiv", "", 1))
            {
                var discount = Field<UltraTextEditor>(form, "tbBundRabatPct");
                discount.Value = 150.00m;
                Call(form, "tbBundRabatPct_Leave", discount, EventArgs.Empty);
                Assert.Equal(0.00m, Convert.ToDecimal(discount.Value));
            }
            Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("Rabat fejl!:"));
            Assert.Empty(MainFormHost.Errors);
        }
    }
}
