/*
 * Adds a time type and an employee through their settings screens and checks that the saved rows
 * carry company 1, which is set as the active id in GlobalVar. Both tests write a DbConnectAll.xml
 * beside the test binaries that points to the test connection string, and delete it in finally.
 * The third test toggles the employee screen's side menu from the ribbon and checks that no error
 * was recorded.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Opgaver;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The employee screens that the settings menu opens (001 MainformLandaro.Designer, "Medarbejdere", "Timetyper").
    [Collection("Database")]
    public class EmployeeTests
    {
        /// <summary>
        /// Only non-public instance fields are found.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // Raises the screen's ribbon handler for a tool key, as a click on the tool does.
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        [Fact]
        public void Time_type_screen_adds_a_type_and_saves_it_for_the_active_company()
        {
            // Sets the connection string and active company 1 in GlobalVar before the screen
            // opens.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            // Connection file written into the test's base directory and deleted in finally.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // The 'TT-' name prefix marks test rows, so leftovers are removed both before and
            // after.
            Exec("DELETE FROM TimeEntryTypes WHERE name LIKE 'TT-%'");
            try
            {
                using (var form = MainFormHost.Open<TimeEntryTypesForm>("Settings", "Timetyper", "", 1))
                {

                    Tool(form, "add");
                    var name = Field<UltraTextEditor>(form, "TbxName");
                    name.Text = "TT-Overtid";
                    // The text is written to its binding by hand before save, since no focus
                    // change does it.
                    name.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                // Expected "1|True|False": company 1, active, and not an internal type.
                Assert.Equal("1|True|False", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + CASE WHEN is_active = 1 THEN 'True' ELSE 'False' END + '|' + " +
                    "CASE WHEN internal_type = 1 THEN 'True' ELSE 'False' END FROM TimeEntryTypes WHERE name = 'TT-Overtid'")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM TimeEntryTypes WHERE name LIKE 'TT-%'");
            }
        }

        [Fact]
        public void Employee_screen_adds_an_employee_and_saves_it_for_the_active_company()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // The 'ME-' name prefix marks test employees, which are deleted before and after.
            Exec("DELETE FROM Medarbejder WHERE Name LIKE 'ME-%'");
            try
            {
                using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Medarbejdere>("Settings", "Medarbejdere", "", 1))
                {

                    Tool(form, "add");
                    var name = Field<UltraTextEditor>(form, "eNavn");
                    name.Text = "ME-Jens Hansen";
                    name.DataBindings["Text"].WriteValue();
                    var first = Field<UltraTextEditor>(form, "TbxFirstName");
                    first.Text = "Jens";
                    first.DataBindings["Text"].WriteValue();
                    Tool(form, "save");
                }

                // Expects company 1 and the first name that was entered.
                Assert.Equal("1|Jens", Convert.ToString(Exec(
                    "SELECT CAST(Company AS varchar(10)) + '|' + first_name FROM Medarbejder WHERE Name = 'ME-Jens Hansen'")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM Medarbejder WHERE Name LIKE 'ME-%'");
            }
        }

        // "Medarbejdere": the ribbon's Menu key opens the side menu (its work-hour templates), folded first at no width.
        [Fact]
        public void Employee_screen_opens_its_side_menu_from_the_ribbon()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Medarbejdere>("Settings", "Medarbejdere", "", 1))
            {
                var menu = Field<Control>(form, "local_menu");
                // The first press leaves the menu hidden. The second shows it with a width above
                // zero.
                InventoryJobsTests.Press(form, "localmenu");
                Assert.False(menu.Visible);
                InventoryJobsTests.Press(form, "localmenu");
                Assert.True(menu.Visible && menu.Width > 0);
                Assert.Empty(MainFormHost.Errors);
            }
        }
    }
}
