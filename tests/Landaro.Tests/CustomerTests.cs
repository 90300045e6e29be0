/*
 * Checks that the account statement screen lists customers with ledger entries and their total and
 * overdue balances, and that the "Kun saldo" box decides whether a customer whose entries net to
 * zero is listed. The test points GlobalVar at the test database and writes the connection file
 * next to the test binaries before the screen is created. It reads the screen's private data set
 * rather than its grid. Rows, file and cached lists are removed again in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Shared_forms.Customer;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The customer screens that SalesMenuClicked opens (001 MainformLandaro.SalesMenuClicked).
    [Collection("Database")]
    public class CustomerTests
    {
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void Account_statement_screen_lists_customers_with_entries_with_their_balance_and_overdue_balance()
        {
            // The screen is created directly rather than through the main form, so the global
            // connection and company are set here.
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = 1;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbConnectAll.xml");
            DatabaseTests.WriteConnectionFile(file, DatabaseTests.Conn);
            // KU-1 has open, not yet due and settled entries, KU-2 none, and KU-3 two entries that
            // cancel out.
            Exec("DELETE FROM Debpost WHERE KontoNr LIKE 'KU-%'; DELETE FROM Debitor WHERE DebitorNr LIKE 'KU-%';"
                + " INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'KU-1', 'Kunde med poster', 1), (1, 'KU-2', 'Kunde uden poster', 1), (1, 'KU-3', 'Kunde i nul', 1)");
            DateTime today = DateTime.Today;
            string post = "INSERT INTO Debpost (Company, KontoNr, Dato, Forfaldsdato, BelobRV, UdlignetBelobRV, Closed) VALUES (1, @k, @d, @f, @b, @u, @c)";
            // Takes the account, posting and due dates as day offsets from today, the amount, the
            // settled amount and the closed flag, so the overdue split does not depend on the day
            // the test runs.
            Action<string, int, int, decimal, decimal, bool> add = (k, d, f, b, u, c) => Exec(post, new SqlParameter("@k", k), new SqlParameter("@d", today.AddDays(d)),
                new SqlParameter("@f", today.AddDays(f)), new SqlParameter("@b", b), new SqlParameter("@u", u), new SqlParameter("@c", c));
            add("KU-1", -40, -10, 1000m, 200m, false);  // overdue, partly settled
            add("KU-1", -5, 25, 250m, 0m, false);       // not yet due
            add("KU-1", -60, -30, 300m, 300m, true);    // settled
            add("KU-3", -20, -5, 500m, 0m, false);
            add("KU-3", -10, -5, -500m, 0m, false);
            // Cleared before and after the test, so no fixed accounts cached by another test are
            // used here.
            GlobalVar.FixedAccounts = null;
            InMemoryLists.Customers(true);
            try
            {
                // "Kontoudtog" opens the screen as below (without the main form as MDI parent).
                using (var form = new DebitorKontoudtog { Text = "Kontoudtog - salg" })
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Show();
                    Application.DoEvents();

                    // "Kun saldo" is ticked from the start: the customer whose entries net to
                    // nothing and the one without entries are left out.
                    Func<DataRow[]> listed = () => Field<DataSet>(form, "_dsDebitor").Tables["Debitor"].Rows.Cast<DataRow>()
                        .Where(r => r["DebitorNr"].ToString().StartsWith("KU-")).OrderBy(r => r["DebitorNr"].ToString()).ToArray();
                    var rows = listed();
                    Assert.Equal(new[] { "KU-1" }, rows.Select(r => r["DebitorNr"].ToString()));
                    // 1550 is the sum of all three KU-1 amounts, 1000 + 250 + 300, the settled
                    // entry included.
                    Assert.Equal(1550m, Convert.ToDecimal(rows[0]["DebSaldo"]));
                    // 800 is the open part of the one overdue, unsettled entry, 1000 - 200; the
                    // 250 is due in 25 days and the 300 is settled.
                    Assert.Equal(800m, Convert.ToDecimal(rows[0]["ForfaldenDebSaldo"]));

                    // Unticking reloads the list, which now also holds KU-3, whose 500 and -500
                    // net to 0; KU-2, without entries, is still left out.
                    Field<CheckBox>(form, "cbOnlySaldo").Checked = false;
                    rows = listed();
                    Assert.Equal(new[] { "KU-1", "KU-3" }, rows.Select(r => r["DebitorNr"].ToString()));
                    Assert.Equal(0m, Convert.ToDecimal(rows[1]["DebSaldo"]));
                }
            }
            finally
            {
                File.Delete(file);
                Exec("DELETE FROM Debpost WHERE KontoNr LIKE 'KU-%'; DELETE FROM Debitor WHERE DebitorNr LIKE 'KU-%'");
                GlobalVar.FixedAccounts = null;
                InMemoryLists.Customers(true);
            }
        }
    }
}
