/*
 * Tests the employee screen's save to the Apacta service and its button for adding a time type.
 * Each test seeds an employee with NewEmployee and selects its grid row with ActivateEmployee. It
 * then raises ribbon tools or button handlers by reflection and checks the database and the host's
 * error list. The Apacta test starts an ApactaService from the app settings with the test token.
 * It turns on the company's Apacta settings and undoes them in finally through the action that
 * UseApacta returns.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Apacta;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms.all_modules;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The employee screen (settings menu "Medarbejdere"): its save that sends the employee to Apacta, and its time
    // types that it adds to an employee.
    [Collection("Database")]
    public class EmployeeScreenTests
    {
        /// <summary>
        /// Only non-public instance fields are found.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string name, params object[] args) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        private static void Tool(Form form, string key) =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)));

        /// <summary>
        /// Username 'me202' is how the tests find the employee again. They delete it by that name
        /// both before and after. The product number is passed as a parameter.
        /// </summary>
        private static int NewEmployee(string productNo) => Convert.ToInt32(Exec(
            "INSERT INTO Medarbejder (Company, Username, Name, IsActive, first_name, last_name, email, Password, Product_no, show_on_mobilapp, ShowOnCalendar, ShowOnWorkorder)"
            + " VALUES (1, 'me202', 'ME-Anna Berg', 1, 'Anna', 'Berg', 'anna@example.dk', 'pw202', @p, 1, 1, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", new SqlParameter("@p", productNo)));

        /// <summary>
        /// First throws if the employee is not shown in the grid.
        /// </summary>
        private static void ActivateEmployee(Medarbejdere form, int id) =>
            Field<UltraGrid>(form, "GridEmployees").Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id).Activate();

        // An employee whose hour product is no longer in the register, saved with Apacta on and the question answered
        // Yes: the employee goes to Apacta at price 0 and keeps the id that Apacta gave.
        [Fact]
        public void Employee_saved_to_Apacta_with_a_product_that_is_gone_is_sent_and_linked()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            Exec("DELETE FROM Medarbejder WHERE Username = 'me202'");
            // Product number "ME-GONE" does not exist in the product register.
            int id = NewEmployee("ME-GONE");
            // Starts as a no-op so that finally can always call it, even if UseApacta was never
            // reached.
            Action restore = () => { };
            MainFormHost.OnDialog = f =>
            {
                // Answers Yes only to a message box that has no result yet.
                if (f.GetType().Name != "MessageBoxForm" || f.DialogResult != DialogResult.None) return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            // The service is disposed after the try/finally has restored the settings and removed
            // the employee.
            using (var apacta = new ApactaService(ConfigurationManager.AppSettings["ApactaUrl"]) { Token = ApactaReeftTests.Key })
            {
                try
                {
                    apacta.Start();
                    using (var form = MainFormHost.Open<Medarbejdere>("Settings", "Medarbejdere", "", 1))
                    {
                        // The company's Apacta settings, as the company screen saves them.
                        restore = ApactaReeftTests.UseApacta("", "");
                        ActivateEmployee(form, id);
                        // "edit" comes before "save", as a user would press them.
                        Tool(form, "edit");
                        Tool(form, "save");
                    }
                    Assert.Empty(MainFormHost.Errors);
                    // Finds the Apacta user whose erp_id is the local employee id. Single fails if
                    // there are none or more than one.
                    var user = apacta.Items("users").Single(u => (string)u["erp_id"] == id.ToString());
                    Assert.Equal("0", Convert.ToString(user["sale_price"]));
                    // mobil_id stores the id that Apacta returned for the user.
                    Assert.Equal((string)user["id"], Convert.ToString(Exec("SELECT mobil_id FROM Medarbejder WHERE id = " + id)));
                }
                finally
                {
                    MainFormHost.OnDialog = null;
                    restore();
                    Exec("DELETE FROM Medarbejder WHERE Username = 'me202'");
                }
            }
        }

        // "Tilføj timetype" clicked with no time type chosen: nothing is added and the screen goes on.
        [Fact]
        public void Add_time_type_with_none_chosen_adds_nothing()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            Exec("DELETE FROM Medarbejder WHERE Username = 'me202'");
            // An empty product number, because this test does not involve the product.
            int id = NewEmployee("");
            try
            {
                using (var form = MainFormHost.Open<Medarbejdere>("Settings", "Medarbejdere", "", 1))
                {
                    ActivateEmployee(form, id);
                    Tool(form, "edit");
                    // The handler is raised with the button as sender while no time type is
                    // chosen.
                    Call(form, "BtnAddTimeEntryType_Click", Field<Control>(form, "BtnAddTimeEntryType"), EventArgs.Empty);
                }
                Assert.Empty(MainFormHost.Errors);
                // No time-type row is added for the employee.
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM MedarbTimeEntryTypes WHERE employee_id = " + id)));
            }
            finally
            {
                Exec("DELETE FROM MedarbTimeEntryTypes WHERE employee_id = " + id + "; DELETE FROM Medarbejder WHERE Username = 'me202'");
            }
        }
    }
}
