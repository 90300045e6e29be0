/*
 * Drives two shared screens against the database. QueryForm_2's active and inactive lists must
 * save their moves to Debitor on OK, and BookedFinans must show only the KasseKladdeBogf lines of
 * one guid. Setup points GlobalVar at the test database and writes DbConnectAll.xml beside the
 * test binaries; each test deletes that file and its own rows in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The screens that the customer, creditor and work order forms open (002 Debitorkartotek, Kreditorkartotek).
    [Collection("Database")]
    public class SharedScreensTests
    {
        /// <summary>
        /// Reads a non-public instance field by reflection; a wrong name makes GetField return null
        /// and the call throw.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Company 1 is made active, matching the Company of every row these tests insert.
        /// </summary>
        private static string Setup()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            return file;
        }

        [Fact]
        public void Active_inactive_lists_save_the_status_of_the_customers_moved_on_ok()
        {
            string file = Setup();
            Exec("DELETE FROM Debitor WHERE DebitorNr LIKE 'QF-%';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'QF-1', 'Aktiv', 1), (1, 'QF-2', 'Inaktiv', 0)");
            try
            {
                // Clone copies only the columns, so both lists share one schema.
                var active = new DataTable(); active.Columns.Add("DebitorNr"); active.Columns.Add("is_active", typeof(int));
                var inactive = active.Clone();
                active.Rows.Add("QF-1", 1); inactive.Rows.Add("QF-2", 0);
                // As Debitorkartotek's "aktiv/inaktiv" key opens it.
                using (var frm = new QueryForm_2("DebitorNr", true, false))
                {
                    frm._dt_list1 = active; frm._dt_list2 = inactive;
                    frm.Show();
                    // Lets the shown form finish loading and bind its grids before their rows are
                    // used.
                    Application.DoEvents();
                    var g1 = Field<UltraGrid>(frm, "grid_list1");
                    var g2 = Field<UltraGrid>(frm, "grid_list2");
                    MethodInfo move = typeof(QueryForm_2).GetMethod("MoveRow", BindingFlags.NonPublic | BindingFlags.Instance);
                    // QF-1 goes from the active list to the inactive one, then QF-2 back the other
                    // way; after OK their stored statuses are swapped, as the checks below expect.
                    g1.ActiveRow = g1.Rows[0];
                    move.Invoke(frm, new object[] { g1, frm._dt_list1, frm._dt_list2, 1 });
                    // Found by value, since the first move added QF-1 to this list.
                    g2.ActiveRow = g2.Rows.Cast<UltraGridRow>().First(r => r.Cells["DebitorNr"].Value.ToString() == "QF-2");
                    move.Invoke(frm, new object[] { g2, frm._dt_list2, frm._dt_list1, 0 });
                    Field<UltraButton>(frm, "bu_ok").PerformClick();
                }
                Assert.Equal(0, Convert.ToInt32(Exec("SELECT is_active FROM Debitor WHERE Company = 1 AND DebitorNr = 'QF-1'")));
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT is_active FROM Debitor WHERE Company = 1 AND DebitorNr = 'QF-2'")));
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM Debitor WHERE DebitorNr LIKE 'QF-%'");
            }
        }

        [Fact]
        public void Booked_journal_screen_shows_only_the_lines_of_the_posting()
        {
            string file = Setup();
            string guid = Guid.NewGuid().ToString();
            // Two lines share the guid and one does not; only the shared two may appear.
            Exec("DELETE FROM KasseKladdeBogf WHERE Tekst LIKE 'BF-%';"
                + " INSERT INTO KasseKladdeBogf (Company, BilagsNr, Tekst, Belob, unique_guid) VALUES (1, 7, 'BF-1', 100, @g), (1, 7, 'BF-2', -100, @g), (1, 8, 'BF-3', 50, 'other')",
                new System.Data.SqlClient.SqlParameter("@g", guid));
            try
            {
                using (var bf = new BookedFinans(guid) { Text = "Bogført kassekladde" })
                {
                    bf.Show();
                    Application.DoEvents();
                    // Sorted, so the grid's row order does not matter.
                    var texts = ((DataTable)bf.gridBookedFinans.DataSource).Rows.Cast<DataRow>().Select(r => r["Tekst"].ToString()).OrderBy(t => t);
                    Assert.Equal(new[] { "BF-1", "BF-2" }, texts);
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM KasseKladdeBogf WHERE Tekst LIKE 'BF-%'");
            }
        }
    }
}
