/*
 * Tests the report list screen that the Settings module's report keys open, against the seeded
 * Rapporter rows. They check which reports each key lists, the group the Balance key rewrites,
 * saving copies and printer through the ribbon, and adding, designing and deleting an own report.
 * The constructor points the program's globals at the database before each test. Field and Tool
 * reach private members by reflection, Names reads the form's report table, and OpenList opens a
 * key's list and returns its names. Tests that change rows put them back in finally blocks, so the
 * other tests of the "Database" collection see the seed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The report list that the Settings report keys open (001 MainformLandaro.Designer.cs, group 2: Balance,
    // Bilag, Egne, System), opened with the dispatch's constructor arguments, on the report rows the seed holds.
    [Collection("Database")]
    public class ReportsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test; ActiveId 1
        /// matches the Company = 1 that every query in this class filters on.
        /// </summary>
        public ReportsTests()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
        }

        /// <summary>
        /// Reads an instance field, public or private, by its name; a name the form doesn't declare
        /// makes GetField return null and the call fail.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        /// <summary>
        /// Runs the form's private ToolClick handler directly with a new ButtonTool of that key, so
        /// the handler acts on the key whether or not the ribbon shows that tool.
        /// </summary>
        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        /// <summary>
        /// Rows in the Deleted state are skipped, because reading a column of a deleted DataRow
        /// throws; after the delete tool such a row can still sit in the table.
        /// </summary>
        private static List<string> Names(Reports.Reports form) =>
            Field<DataTable>(form, "_dtRapporter").Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => Convert.ToString(r["ReportName"])).ToList();

        /// <summary>
        /// The names are copied into a list before the form is closed and disposed by the using, so
        /// they stay readable afterwards.
        /// </summary>
        private static List<string> OpenList(string key)
        {
            using (var form = MainFormHost.Open<Reports.Reports>("Settings", key, "", 2))
            {
                var names = Names(form);
                form.Close();
                return names;
            }
        }

        /// <summary>
        /// Balance and System must not share the two sample reports, and Bilag's names must equal
        /// exactly these eight, with repeats removed and in ordinal order, so an extra or absent
        /// document report fails the test.
        /// </summary>
        [Fact]
        public void Balance_System_and_Bilag_keys_list_the_seeded_reports_of_their_type_or_with_a_document_type()
        {
            List<string> balance = OpenList("Balance"), system = OpenList("System"), bilag = OpenList("Bilag");

            Assert.Contains("Balance", balance);
            Assert.DoesNotContain("LagSaldoliste", balance);
            Assert.Contains("LagSaldoliste", system);
            Assert.DoesNotContain("Balance", system);
            Assert.Equal(new[] { "DebitorFakKre", "KreditorFakKre", "OrdreFolgeseddel", "OrdreOrdre", "OrdreTilbud", "PurchDeliverynote", "PurchRequest", "PurchRequisition" },
                bilag.Distinct().OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void Balance_key_moves_an_old_order_report_of_group_4_to_group_1()
        {
            // The report is put in group 4 first, so the assertion shows that opening the Balance
            // list itself wrote group 1; the finally sets group 0 again whatever the outcome.
            Exec("UPDATE Rapporter SET ReportGroup = 4 WHERE Company = 1 AND ReportName = 'OrdreOversigt'");
            try
            {
                OpenList("Balance");

                Assert.Equal(1, Convert.ToInt32(Exec("SELECT ReportGroup FROM Rapporter WHERE Company = 1 AND ReportName = 'OrdreOversigt'")));
            }
            finally { Exec("UPDATE Rapporter SET ReportGroup = 0 WHERE Company = 1 AND ReportName = 'OrdreOversigt'"); }
        }

        // Balance: a listed report's copies and printer, changed after the ribbon's edit key and stored by its save key.
        [Fact]
        public void Balance_key_saves_a_reports_copies_and_printer_through_the_ribbon()
        {
            // MainFormHost.Main is read only for its side effect, so the main form is in place
            // before the screen opens.
            _ = MainFormHost.Main;
            try
            {
                using (var form = MainFormHost.Open<Reports.Reports>("Settings", "Balance", "", 2))
                {
                    // The Balance row becomes the active row that edit and save work on; Single
                    // fails if the grid lists Balance no times or more than once.
                    Field<UltraGrid>(form, "GridReports").Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["ReportName"].Value) == "Balance").Activate();
                    RibbonKeysTests.Press(form, "edit");
                    Field<Control>(form, "Tbx_NumCopies").Text = "2";
                    Field<Control>(form, "tbRaportDefaultPrinter").Text = "Kontorprinter";
                    RibbonKeysTests.Press(form, "save");
                    form.Close();
                }
                // Both columns are read in one query, the copies cast to text and joined to the
                // printer by '|'; a NULL printer makes the whole value NULL, so the assertion
                // fails.
                Assert.Equal("2|Kontorprinter", Convert.ToString(Exec("SELECT CAST(NumCopies AS varchar(10)) + '|' + RaportDefaultPrinter FROM Rapporter WHERE Company = 1 AND ReportName = 'Balance'")));
            }
            finally { Exec("UPDATE Rapporter SET NumCopies = 1, RaportDefaultPrinter = NULL WHERE Company = 1 AND ReportName = 'Balance'"); }
        }

        // Egne: a report of the user's own added (its name typed and saved), opened in the designer (no layout of it
        // yet: the blank layout is taken when asked) and removed again.
        [Fact]
        public void Egne_key_adds_an_own_report_opens_it_in_the_designer_and_removes_it()
        {
            const string name = "TestEgenRapport";
            // This is the layout file that the finally deletes, so a layout written for the report
            // when the designer opens doesn't outlive the test.
            string blank = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "frx", "_Org", "User", name + "_dk.frx");
            // Removes a row of this name left by an earlier run, so the add starts with no such
            // report.
            Exec("DELETE FROM Rapporter WHERE Company = 1 AND ReportName = @n", new System.Data.SqlClient.SqlParameter("@n", name));
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            // Every MessageBoxForm is answered Yes, both the question about the blank layout and
            // the delete question; any other dialog returns false and is left to the host.
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Reports.Reports>("Settings", "Egne", "", 2))
                {
                    Tool(form, "add");
                    var editor = Field<Control>(form, "Tbx_ReportName");
                    editor.Text = name;
                    // WriteValue pushes the text into the bound row at once; setting Text alone
                    // doesn't write to the row until the editor is validated.
                    foreach (Binding b in editor.DataBindings) b.WriteValue();
                    Tool(form, "save");
                    // After save the row is already in the database, with ReportType 2.
                    Assert.Equal(2, Convert.ToInt32(Exec("SELECT ReportType FROM Rapporter WHERE Company = 1 AND ReportName = @n", new System.Data.SqlClient.SqlParameter("@n", name))));

                    UltraGrid grid = Field<UltraGrid>(form, "GridReports");
                    grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["ReportName"].Value) == name).Activate();
                    // The MDI children are noted before editreport, so the designer is found as
                    // the one new EditReport child; Single fails if none or several open.
                    Form[] before = main.MdiChildren;
                    Tool(form, "editreport");
                    // Runs the window messages that are waiting, so the designer is among the MDI
                    // children before they are read.
                    Application.DoEvents();
                    var designer = main.MdiChildren.Except(before).OfType<Reports.EditReport>().Single();
                    Assert.Equal("Rapport designer - " + name + "_dk", designer.Text);
                    Assert.EndsWith(name + "_dk.frx", Field<FastReport.Report>(designer, "ReportSYS").FileName);
                    designer.Close();

                    Tool(form, "delete");
                    // Names skips deleted rows, so this checks the screen's table; the count after
                    // the using checks the database.
                    Assert.DoesNotContain(name, Names(form));
                    form.Close();
                }
                Assert.Empty(MainFormHost.Errors);
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Rapporter WHERE Company = 1 AND ReportName = @n", new System.Data.SqlClient.SqlParameter("@n", name))));
            }
            finally
            {
                // Runs even when an assertion failed. The handler is cleared so later tests get no
                // Yes answers, and File.Delete does nothing if no layout was written.
                MainFormHost.OnDialog = null;
                Exec("DELETE FROM Rapporter WHERE Company = 1 AND ReportName = @n", new System.Data.SqlClient.SqlParameter("@n", name));
                File.Delete(blank);
            }
        }
    }
}
