/*
 * Exercises screens whose ribbon is built from seeded rows. One test opens each screen through its
 * menu key and lists any tool keys it lacks. Others press single tools on a customer card and on
 * the production list, then check the windows, dialogs or rows that result. Another test points
 * the menu library's connection string at an unreachable server to see RibbonTabUpdate return 0.
 * Each test seeds and deletes its own rows with Exec and answers dialogs through
 * MainFormHost.OnDialog. It resets the handler and the data in finally blocks, so later tests in
 * the Database collection start from the same state.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The screens that build their toolbar with MenuClass.CreateTab from the seeded ToolRibbon rows of their form name:
    // each opens through its menu key with the tools that its code names, and their main tools work when pressed.
    [Collection("Database")]
    public class ToolbarRibbonTests
    {
        /// <summary>
        /// Takes the first instance field of type UltraToolbarsManager, whatever its name; a form
        /// without one makes First throw InvalidOperationException.
        /// </summary>
        private static UltraToolbarsManager Toolbar(Form form) => (UltraToolbarsManager)form.GetType()
            .GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).First(f => f.FieldType == typeof(UltraToolbarsManager)).GetValue(form);

        // A user's click on the tool of the screen's ribbon (a missing key throws "Key not found").
        private static void Press(Form form, string key)
        {
            // DoEvents lets windows that the click handler creates come into being before the
            // caller looks at MdiChildren or the recorded dialogs.
            Toolbar(form).Tools[key].PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Returns null when the form has every key and at least one ribbon tab; otherwise it
        /// returns the type name and what is lacking. For example, keys "add|edit" on a form with
        /// only add and no tab give "TypeName: edit, (no tab)". A form that opened is always closed
        /// here, so no screen stays open for the next one.
        /// </summary>
        private static string Missing(Form form, string keys)
        {
            if (form == null) return "not opened: " + keys;
            UltraToolbarsManager bar = Toolbar(form);
            var missing = keys.Split('|').Where(k => !bar.Tools.Exists(k)).ToList();
            // A form whose tools exist but whose ribbon has no tab still counts as failing, marked
            // "(no tab)".
            if (bar.Ribbon.Tabs.Count == 0) missing.Add("(no tab)");
            form.Close();
            return missing.Count == 0 ? null : form.GetType().Name + ": " + string.Join(", ", missing);
        }

        [Fact]
        public void Screens_open_with_the_ribbon_tools_their_code_names()
        {
            // Main is read only for its getter, so the host window is there before any screen
            // opens. Errors is then cleared, so only errors from these screens are checked at the
            // end.
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            ProductTools.GetStaticProductsList(true);
            // Shared key sets: Cru is Crud without delete, for the screens listed without a delete
            // tool.
            const string Crud = "add|edit|delete|save|cancel|exitform", Cru = "add|edit|save|cancel|exitform";
            // Each entry pairs a factory that opens a screen with the pipe-separated keys its
            // ribbon must hold; the factories run one after another, inside the Select below.
            var screens = new List<Tuple<Func<Form>, string>>
            {
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1),
                    Crud + "|search|refresh|transakt|udligninger|period|booked|documents|records_documents|localmenu"),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0),
                    "add|book|ordreflow|orderconfirmation|offerdocument|orderreadyinvoice|orderdeliverynote|orderpickinglist|historyflow|showposter|localmenu|exitform"),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Shared_forms.Subscriptions>("Sales", "Abonnementer", "", 1),
                    "add|addline|saveline|deleteline|localmenu|refresh|exitform"),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0),
                    "add|indlæs|udlæs|book|delline|print draft|ordreflow|mps_plan|mps_calc_before|mps_go|mps_done|mps_calc_after|mps_status_back|showposter|batch_serie_no|documents|search|refresh|localmenu|exitform"),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Landaro.Functions.VareAvanceGroup>("Inventory", "Avancegrupper", "", 4), Cru),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Landaro.Functions.VareDiscountGroup>("Inventory", "Rabatgrupper", "", 4), Cru),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Landaro.Functions.category_group_value_types>("Production", "Variant typer (MPS)", "", 4), Crud + "|refresh"),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Functions.VareCustAvance>("Sales", "Avance", "", 3), Crud),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Functions.VareCustDiscount>("Sales", "Prisrabat", "", 3), Crud),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Functions.MedarbInternType>("WorkOrder", "Interne typer", "", 4), Cru),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Functions.MedarbKladdeOpret>("WorkOrder", "Medarbejderkladder", "", 4), Cru),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Opgaver.ProjTaskTypes>("WorkOrder", "Arbejdsordre typer", "", 4), Crud),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Landaro.ABB.AbbTypes>("Sales", "Abonnement typer", "", 4), Cru),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Shared_forms.LandaroServiceKartotek>("WorkOrder", "Service kartotek", "", 1), Crud + "|search|refresh|localmenu"),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Functions.Employee_Groups>("Settings", "EmployeeGroups", "", 1), Crud),
                Tuple.Create<Func<Form>, string>(() => MainFormHost.Open<Functions.add_departments>("Settings", "Afdelinger", "", 1), Crud + "|refresh"),
                // The journal picker's "overview" answer opens the employee journal of all journals.
                Tuple.Create<Func<Form>, string>(() =>
                {
                    // The assignment sets Ignore on the journal picker, and the comparison that
                    // follows is then true, so the answer and the handled result come from one
                    // expression; any other form gets false.
                    MainFormHost.OnDialog = f => f is Opgaver.EmployeeJournalSelect && (f.DialogResult = DialogResult.Ignore) == DialogResult.Ignore;
                    // The finally clears the handler as soon as the screen is open, so it cannot
                    // answer dialogs of the screens after it.
                    try { return MainFormHost.Open<Opgaver.EmployeeJournal>("WorkOrder", "Medarbejderkladde", "", 0); }
                    finally { MainFormHost.OnDialog = null; }
                }, Crud + "|refresh|quickstart|quickstop|book|oversigt|localmenu"),
                Tuple.Create<Func<Form>, string>(() => InventoryReportJobsTests.SalesStatistics<Functions.prompt.Item_sold_stat_more_extended>("Period_StatGpr_Extended"),
                    "Today|Yesterday|ThisWeek|LastWeek|ThisMonth|LastMonth|ThisQuarter|LastQuarter|ThisYear|LastYear|ThisFiscalYear|LastFiscalYear"),
            };
            // All screens are opened and checked before asserting, so one failing run lists every
            // screen with missing keys instead of stopping at the first.
            var missing = screens.Select(s => Missing(s.Item1(), s.Item2)).Where(m => m != null).ToList();
            Assert.Empty(missing);
            // A KeyNotFoundException logged while the screens opened fails the test even when
            // every listed key was found.
            Assert.DoesNotContain(MainFormHost.Errors, e => e is KeyNotFoundException);
        }

        // Debitorer: a customer with a posted entry gets its entry tools enabled on its row; booked, settlements and period open
        // their views of the customer.
        [Fact]
        public void Customer_card_tools_open_the_booked_sales_settlements_and_period_of_the_customer()
        {
            var main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            // Clean also runs before seeding, so rows left by an interrupted run do not make the
            // inserts collide.
            const string Customer = "TB-D1", Clean = "DELETE FROM Debpost WHERE KontoNr = @k; DELETE FROM Debitor WHERE DebitorNr = @k";
            Exec(Clean, new SqlParameter("@k", Customer));
            // A single open invoice entry of 500 dated today (BilagsType F, Closed 0, nothing
            // settled) gives the customer a posted entry for the tools to act on.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta) VALUES (1, @k, 'Bånd Kunde', 1, 'DKK');"
                + " INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, Tekst, KontoNr, BelobRV, Valuta, BilagsType, Closed, UdlignetBelobRV, TransAkt)"
                + " VALUES (1, @d, @d, 99361, 'Faktura', @k, 500, 'DKK', 'F', 0, 0, 99361)", new SqlParameter("@k", Customer), new SqlParameter("@d", DateTime.Today));
            // The in-memory customer list is fetched again after the insert, before the card
            // opens.
            Functions.InMemoryLists.Customers(true);
            var dialogs = new List<string>();
            // Every dialog is recorded by type name and cancelled, so the test can see which
            // dialogs udligninger and period open without either one going further.
            MainFormHost.OnDialog = f =>
            {
                dialogs.Add(f.GetType().Name);
                f.DialogResult = DialogResult.Cancel;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Debitorkartotek>("Sales", "Debitorer", "", 1))
                {
                    var grid = (UltraGrid)typeof(Debitorkartotek).GetField("gridDebitor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Single throws if the seeded customer is missing or appears twice; activating
                    // the row and pumping messages lets the row's handlers set the tools' Enabled
                    // state before it is read.
                    grid.Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == Customer).Activate();
                    Application.DoEvents();
                    ToolsCollection tools = Toolbar(form).Tools;
                    Assert.True(tools["transakt"].SharedProps.Enabled && tools["udligninger"].SharedProps.Enabled && tools["period"].SharedProps.Enabled);

                    // Snapshot used to tell the BookedSales window opened by booked apart from
                    // windows that were already open.
                    Form[] before = main.MdiChildren;
                    Press(form, "booked");
                    Assert.Contains(main.MdiChildren.Except(before), f => f is Shared_forms.Sales.BookedSales && f.Text == "Bogførte Salgsbilag " + Customer);

                    Press(form, "udligninger");
                    Press(form, "period");
                    // The order is checked as well: udligninger's dialog must come before
                    // period's, and any extra dialog recorded during the presses makes the
                    // sequences unequal.
                    Assert.Equal(new[] { "Udligninger_2", "SelectFromToDates" }, dialogs);
                    // BookedSales windows are MDI children of the main window and outlive the
                    // using block, so they are closed here.
                    foreach (Form f in main.MdiChildren.OfType<Shared_forms.Sales.BookedSales>().ToList()) f.Close();
                }
                // Checked after the card is disposed, so errors raised while closing count too.
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean, new SqlParameter("@k", Customer));
            }
        }

        // A ribbon tab written back while the database can't be reached shows its message and hands back 0.
        [Fact]
        public void Ribbon_tab_update_on_an_unreachable_database_returns_0()
        {
            _ = MainFormHost.Main;
            // One row in the shape RibbonTabUpdate is given: id 1, caption Rediger.
            var tab = new System.Data.DataTable("ToolRibbonTab");
            tab.Columns.Add("ToolRibbonTab_ID", typeof(int));
            tab.Columns.Add("ToolRibbonTab_Caption", typeof(string));
            tab.Rows.Add(1, "Rediger");
            // The global connection string is swapped for one to port 1 on the local machine with
            // a 2-second timeout. The finally restores it so later tests reach the database again.
            string database = MenuFormToolLib.Menuglobals._database;
            MenuFormToolLib.Menuglobals._database = "Data Source=127.0.0.1,1;Initial Catalog=Landaro;User ID=sa;Password=x;Connect Timeout=2";
            try { Assert.Equal(0, MenuFormToolLib.MenuFormData.RibbonTabUpdate(tab, 0)); }
            finally { MenuFormToolLib.Menuglobals._database = database; }
        }

        // Produktioner: Tilføj on the ribbon makes a production order for the product picked in the search.
        [Fact]
        public void Production_add_tool_makes_a_production_order_for_the_picked_product()
        {
            _ = MainFormHost.Main;
            // Lines are deleted before their heads, and the VareSamle row before the items it
            // names.
            const string Clean = "DELETE FROM mps_line_tmp WHERE hvd_id IN (SELECT id FROM mps_table_tmp WHERE item_number = 'TB-P1'); DELETE FROM mps_table_tmp WHERE item_number = 'TB-P1';"
                + " DELETE FROM VareSamle WHERE SamleVareNr = 'TB-P1'; DELETE FROM Vare WHERE VareNr IN ('TB-P1', 'TB-C1')";
            Exec(Clean);
            // TB-P1's VareSamle row lists 4 of TB-C1, so a production order for TB-P1 is expected
            // to get a TB-C1 line.
            Exec("INSERT INTO Vare (Company, VareNr, Gruppe, Navn, VareType, Lagerkode, StdKost, is_active) VALUES (1, 'TB-P1', 1, 'Stol', 5, 1, 20, 1), (1, 'TB-C1', 1, 'Ben', 0, 1, 5, 1);"
                + " INSERT INTO VareSamle (Company, SamleVareNr, VareNr, Navn, Antal, StdKost, LinieNr) VALUES (1, 'TB-P1', 'TB-C1', 'Ben', 4, 5, 1)");
            ProductTools.GetStaticProductsList(true);
            // The product search is answered with TB-P1, both through sel_product_no and by
            // activating its grid row. The quantity prompt is answered with 2. Any other form gets
            // false.
            MainFormHost.OnDialog = f =>
            {
                if (f is Landaro.Functions.search_form_products search)
                {
                    search.sel_product_no = "TB-P1";
                    ((UltraGrid)typeof(Landaro.Functions.search_form_products).GetField("gridValgFrom", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(search)).Rows.FirstOrDefault(r => Convert.ToString(r.Cells["VareNr"].Value) == "TB-P1")?.Activate();
                    f.DialogResult = DialogResult.OK;
                }
                else if (f is Landaro.Produktion.FaerdigmeldStyklistePrompt prompt)
                {
                    prompt.tbAntalFaerdig.Text = "2";
                    f.DialogResult = DialogResult.OK;
                }
                else return false;
                return true;
            };
            MainFormHost.Errors.Clear();
            try
            {
                // The using closes the screen right after the press; the check reads the database,
                // not the screen.
                using (var form = MainFormHost.Open<Landaro.Produktion.mps_table_form>("Production", "Produktioner", "", 0))
                    Press(form, "add");
                // The quantity is cast to decimal(18,2) so the text has two decimals, and
                // 2.00|TB-C1 means the head for TB-P1 has quantity 2 and a line for its component.
                Assert.Equal("2.00|TB-C1", Convert.ToString(Exec("SELECT CAST(CAST(h.quantity AS decimal(18,2)) AS varchar(20)) + '|' + l.item_number"
                    + " FROM mps_table_tmp h JOIN mps_line_tmp l ON l.hvd_id = h.id WHERE h.Company = 1 AND h.item_number = 'TB-P1'")));
                Assert.Empty(MainFormHost.Errors);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean);
            }
        }
    }
}
