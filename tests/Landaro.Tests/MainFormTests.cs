/*
 * Drives the shared main form from MainFormHost through reflection. Private fields are read by
 * name, and private handlers are invoked with hand-made event arguments: the menu builder, the
 * status bar click, the toolbar click and the search key handler. The MDI children these handlers
 * open are then checked and closed. Because every test uses the same form instance, each test that
 * changes licence, toolbar or tabbed state puts it back in a finally block. The Database
 * collection keeps these tests from running in parallel with other tests of that collection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Landaro.Utilities;
using Xunit;

namespace Landaro.Tests
{
    // The main form's own work behind the licence: the module menus built from the Modules and Module_Items rows and
    // their clicks, the status bar's dashboard and the window tools of the toolbar.
    [Collection("Database")]
    public class MainFormTests
    {
        /// <summary>
        /// Reads a private instance field by name from MainformLandaro's type, so o must be that
        /// form. A wrong name makes GetField return null, and the call then fails with a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)typeof(MainformLandaro).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes the private CreateMainMenu with true as its one argument. Tests call it again
        /// after changing the licence so that the module groups are built anew.
        /// </summary>
        private static void CreateMainMenu(MainformLandaro main) =>
            typeof(MainformLandaro).GetMethod("CreateMainMenu", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { true });

        // The items of a module's menu: the explorer bar that CreateMainMenu puts in the module group's container.
        private static UltraExplorerBarItem MenuItem(MainformLandaro main, string module, string itemNameInCode) =>
            Field<UltraExplorerBar>(main, "TelneDexMenuCtrl").Groups[module].Container.Controls.OfType<UltraExplorerBar>().Single()
                .Groups.Cast<UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == itemNameInCode);

        /// <summary>
        /// Clicking the ProductGroups item of the Inventory group must open exactly one VareGrupper
        /// MDI child. Single throws if the click opened none or more than one.
        /// </summary>
        [Fact]
        public void Module_menu_is_built_from_the_rows_and_its_item_opens_its_screen()
        {
            var main = MainFormHost.Main;
            // The menu is built first because MenuItem finds the item through the explorer bar
            // that this call places in the group's container.
            CreateMainMenu(main);

            MenuItem(main, "Inventory", "ProductGroups").PerformClick();
            // DoEvents lets the messages queued by the click run before MdiChildren is read.
            Application.DoEvents();

            var form = main.MdiChildren.OfType<Landaro.Vare.VareGrupper>().Single();
            // Closing the child keeps the shared form free of it for later tests that look for
            // their own window among the MDI children.
            form.Close();
        }

        // Every screen of the program finds its resources: each Form and UserControl type of Landaro.exe made behind the
        // licence (its shortest constructor, with empty arguments). A constructor that needs more state than the session
        // holds may throw otherwise; a missing .resx (MissingManifestResourceException) fails.
        [Fact]
        public void Every_form_and_control_of_the_program_finds_its_resources()
        {
            // Reading Main makes the host create the main form and its session before any screen
            // is constructed.
            _ = MainFormHost.Main;
            var missing = new System.Collections.Generic.List<string>();
            // GetTypes also returns nested and non-public types, so the filter keeps each concrete
            // Form or UserControl type, with open generic types and the main form left out.
            var screens = typeof(MainformLandaro).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && !t.ContainsGenericParameters && (typeof(Form).IsAssignableFrom(t) || typeof(UserControl).IsAssignableFrom(t)) && t != typeof(MainformLandaro));
            foreach (Type t in screens)
            {
                // Takes the constructor with the fewest parameters, public or not. When several
                // tie, OrderBy keeps the order in which GetConstructors listed them.
                ConstructorInfo ctor = t.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .OrderBy(c => c.GetParameters().Length).FirstOrDefault();
                if (ctor == null) continue;
                try
                {
                    // Each argument is the default of its type: Activator.CreateInstance gives
                    // zero or false for value types, and null is passed for reference types. For
                    // example, a constructor (int id, string name) gets (0, null). The using
                    // disposes the screen at once.
                    using ((IDisposable)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray())) { }
                }
                catch (Exception e)
                {
                    // ctor.Invoke wraps a constructor's exception in a TargetInvocationException,
                    // so the whole InnerException chain is searched. Any other exception is
                    // ignored, and the break lists each type at most once.
                    for (Exception x = e; x != null; x = x.InnerException)
                        if (x is System.Resources.MissingManifestResourceException) { missing.Add(t.FullName); break; }
                }
            }
            // All failing type names are joined into one message, so a single run reports every
            // screen without its resources.
            Assert.True(missing.Count == 0, "No resources: " + string.Join(", ", missing));
        }

        [Fact]
        public void Module_menu_hides_a_module_that_the_licence_lacks()
        {
            var main = MainFormHost.Main;
            // The session's licence is kept so the finally block can put it back on the shared
            // form.
            var licensed = GlobalVar.LicenseAboDetails;
            try
            {
                // The inventory area (module 3 of the menu and of the licence) switched off.
                GlobalVar.LicenseAboDetails = new LandaroLicenseDetails
                {
                    Modules0 = licensed.Modules0, Modules1 = licensed.Modules1, Modules2 = licensed.Modules2, Modules3 = new string('0', 20),
                    Modules4 = licensed.Modules4, Modules5 = licensed.Modules5, Modules6 = licensed.Modules6, Modules7 = licensed.Modules7
                };
                // InitModules runs before CreateMainMenu so that the menu is built after the
                // module state has been taken from the altered licence.
                LicenseUtils.InitModules(true);
                CreateMainMenu(main);

                var menu = Field<UltraExplorerBar>(main, "TelneDexMenuCtrl");
                Assert.False(menu.Groups["Inventory"].Visible);
                Assert.True(menu.Groups["Sales"].Visible);
            }
            finally
            {
                // The licence, the module state and the menu are restored in the same order, so
                // later tests see the Inventory group again.
                GlobalVar.LicenseAboDetails = licensed;
                LicenseUtils.InitModules(true);
                CreateMainMenu(main);
            }
        }

        [Fact]
        public void Dashboard_panel_opens_one_dashboard()
        {
            var main = MainFormHost.Main;
            // The panel stands hidden in the Designer: its click is raised as the status bar raises it.
            var click = typeof(MainformLandaro).GetMethod("statusbar1_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // One argument array serves both invocations, so both clicks carry the same Dashboard
            // panel. Assert.Single then checks that the second click did not add a second
            // dashboard.
            var args = new object[] { main.statusbar1, new PanelEventArgs(main.statusbar1.Panels["Dashboard"]) };

            click.Invoke(main, args);
            Application.DoEvents();
            click.Invoke(main, args);
            Application.DoEvents();

            var dashboards = main.MdiChildren.OfType<Landaro.Dashboard.DashBoardWin8>().ToList();
            Assert.Single(dashboards);
            dashboards[0].Close();
        }

        [Fact]
        public void Tabbed_windows_tool_turns_the_tabbed_mdi_on_and_off()
        {
            var main = MainFormHost.Main;
            var toolbars = Field<UltraToolbarsManager>(main, "ultraToolbarsManager1");
            var tabbed = Field<Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager>(main, "ultraTabbedMdiManager1");
            // Checked is set to the opposite of the manager's current state before the handler
            // runs, and Enabled is expected to follow it. For example, if Enabled is false before,
            // Checked becomes true and Enabled must be true afterwards.
            var tool = (StateButtonTool)toolbars.Tools["tabbedmdi"];
            bool before = tabbed.Enabled;
            try
            {
                tool.Checked = !before;
                typeof(MainformLandaro).GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { toolbars, new ToolClickEventArgs(tool) });
                Assert.Equal(!before, tabbed.Enabled);
            }
            finally
            {
                // Both the tool's check and the manager's Enabled are set back, whether or not the
                // assertion passed, so the shared form keeps its tabbed mode.
                tool.Checked = before;
                tabbed.Enabled = before;
            }
        }

        [Fact]
        public void Global_search_box_opens_the_results_of_its_text_and_clears_the_box()
        {
            var main = MainFormHost.Main;
            // Any leftover row with BilagsNr 917101 is deleted first, then one invoice header is
            // inserted whose customer name contains the search text.
            DatabaseTests.Exec("DELETE FROM FAKHVD WHERE BilagsNr = 917101; INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn) VALUES (1, 1, 917101, 'GS-1', 'Globalsøg Kunde')");
            try
            {
                var box = Field<Infragistics.Win.UltraWinEditors.UltraTextEditor>(main, "TbxGlobalSearch");
                box.Text = "Globalsøg";
                // The key handler is invoked with Return as the key pressed in the box.
                typeof(MainformLandaro).GetMethod("TbxLandaroGlobalSearch_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { box, new KeyEventArgs(Keys.Return) });
                Application.DoEvents();

                // Last takes the most recently added search window in case another one is already
                // open on the shared form.
                var search = main.MdiChildren.OfType<LandaroGlobalSearch>().Last();
                // The private sales table of the search must hold the inserted header, matched by
                // BilagsNr converted to int.
                var sales = (System.Data.DataTable)typeof(LandaroGlobalSearch).GetField("_dtSearchSale", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search);
                Assert.Contains(sales.Rows.Cast<System.Data.DataRow>(), r => Convert.ToInt32(r["BilagsNr"]) == 917101);
                Assert.Equal("", box.Text);
                search.Close();
            }
            finally
            {
                DatabaseTests.Exec("DELETE FROM FAKHVD WHERE BilagsNr = 917101");
            }
        }
    }
}
