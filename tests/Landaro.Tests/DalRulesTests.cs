/*
 * Calls the data layer's helpers and entity classes directly, with GlobalVar pointed at the test
 * connection and set to company 90, and checks their results against rows inserted by each test.
 * xUnit builds a new instance for every test, so the constructor and Dispose run Cleanup before
 * and after each one. Dispose also sets the active company back to 1, which the screen tests in
 * the same Database collection work under; the collection keeps these tests from running in
 * parallel with them while GlobalVar is changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // Rules of the data layer (Landaro.DAL) that the jobs rest on: sort text, grid layouts, the
    // financial year, ledger postings and the balance, against the seeded database. Rows are written
    // under a company of their own and removed again.
    [Collection("Database")]
    public class DalRulesTests : IDisposable
    {
        /// <summary>
        /// Company 90 keeps the inserted rows apart from the seed data of company 1, which Cleanup
        /// never touches.
        /// </summary>
        private const int Company = 90;

        public DalRulesTests()
        {
            GlobalVar.ConnectionString = DatabaseTests.Conn;
            GlobalVar.ActiveId = Company;
            Cleanup();
        }

        public void Dispose()
        {
            Cleanup();
            GlobalVar.ActiveId = 1;
        }

        private static void Cleanup()
        {
            // Deletes only company 90 rows, table by table, through a parameter; only the table
            // names are joined into the text.
            foreach (string table in new[] { "InvenLocation", "GridLayouts", "finance_period", "Finansposter", "FinansKonti", "Vare", "FAKHVD_TMP" })
                Exec("DELETE FROM " + table + " WHERE Company = @c", new SqlParameter("@c", Company));
        }

        [Fact]
        public void Location_sort_text_takes_known_columns_with_a_direction_and_refuses_anything_else()
        {
            Exec("INSERT INTO InvenLocation (Company, LocationName) VALUES (@c, 'A-lager'), (@c, 'B-lager')", new SqlParameter("@c", Company));
            using (var db = new DBVare())
            {
                // Accepted: a bracketed, lower-case column name, two spaces before the direction,
                // and a second column without one.
                DataTable dt = db.GetAllInvenLocations("[locationname]  desc, id");
                Assert.Equal(new[] { "B-lager", "A-lager" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["LocationName"]));

                // Refused with ArgumentException: an empty text, an unknown column, an unknown
                // direction word, an empty item between commas, a second column without a comma,
                // and a semicolon.
                foreach (string bad in new[] { "", "Navn", "LocationName down", "LocationName,,id", "LocationName ASC id", "LocationName;DELETE" })
                    Assert.Throws<ArgumentException>(() => db.GetAllInvenLocations(bad));
            }
            // The screens read through the wrapper, which gives an empty table on a refused sort.
            Assert.Empty(DBVareFunc.GetAllInvenLocations("id; DELETE FROM InvenLocation").Rows);
        }

        [Fact]
        public void Grid_layout_is_kept_per_user_overwritten_on_save_and_empty_when_missing()
        {
            GlobalVar._CurrentUserId = 1;
            // A second save for the same user, form and grid overwrites the first, so only { 3, 4,
            // 5 } is read back.
            DBGridLayoutFunc.upd_GridLayout(new byte[] { 1, 2 }, "Form1", "grid1");
            DBGridLayoutFunc.upd_GridLayout(new byte[] { 3, 4, 5 }, "Form1", "grid1");
            Assert.Equal(new byte[] { 3, 4, 5 }, DBGridLayoutFunc.sel_GridLayout("Form1", "grid1"));
            // A grid with no saved layout gives an empty array, not null.
            Assert.Empty(DBGridLayoutFunc.sel_GridLayout("Form1", "grid2"));

            GlobalVar._CurrentUserId = 2;
            // User 2 gets no layout for the grid that user 1 saved.
            Assert.Empty(DBGridLayoutFunc.sel_GridLayout("Form1", "grid1"));

            GlobalVar._CurrentUserId = 1;
            // The delete takes the grid name before the form name, the reverse of upd_GridLayout
            // and sel_GridLayout.
            DBGridLayoutFunc.del_GridLayout("grid1", "Form1");
            Assert.Empty(DBGridLayoutFunc.sel_GridLayout("Form1", "grid1"));
        }

        [Fact]
        public void Financial_year_runs_from_its_opening_period_to_the_end_of_its_closing_month()
        {
            // Month 0 rows are opening periods and month 100 is the closing period of 2025/2026;
            // 2026/2027 gets an opening period only.
            Exec("INSERT INTO finance_period (Company, month, start_date, end_date, year_start, year_end) VALUES " +
                 "(@c, 0, '2025-07-01', '2025-07-01', 2025, 2026), (@c, 100, '2026-06-01', '2026-06-01', 2025, 2026), " +
                 "(@c, 0, '2026-07-01', '2026-07-01', 2026, 2027)", new SqlParameter("@c", Company));
            DateTime primo = DateTime.MinValue, ultimo = DateTime.MinValue;

            // 15 March 2026 lies in 2025/2026, so primo is the opening date 1 July 2025 and ultimo
            // the last day of the closing month, 30 June 2026, compared by its date part.
            Assert.True(DBFinansPerioderFunc.GetPrimoUltimoFromDate(new DateTime(2026, 3, 15), ref primo, ref ultimo));
            Assert.Equal(new DateTime(2025, 7, 1), primo);
            Assert.Equal(new DateTime(2026, 6, 30), ultimo.Date);

            // A year with an opening but no closing period, and a date before every year.
            Assert.False(DBFinansPerioderFunc.GetPrimoUltimoFromDate(new DateTime(2026, 8, 1), ref primo, ref ultimo));
            // The year without a closing period returns false, yet primo is already set to its
            // opening date.
            Assert.Equal(new DateTime(2026, 7, 1), primo);
            Assert.False(DBFinansPerioderFunc.GetPrimoUltimoFromDate(new DateTime(2024, 1, 1), ref primo, ref ultimo));
            // With no year found both values fall back to January 1900.
            Assert.Equal(new DateTime(1900, 1, 1), primo);
            Assert.Equal(new DateTime(1900, 1, 31), ultimo.Date);
        }

        [Fact]
        public void Ledger_posting_takes_the_active_company_currency_and_rate_100_when_left_unset()
        {
            // The posting leaves currency and rate unset, so these must come from the active
            // company's settings.
            GlobalVar.ActiveStdValuta = "DKK";
            var post = new NorraRixpost { Dato = new DateTime(2026, 3, 10, 14, 30, 0), BilagsNr = 7, KontoNr = "1000", BelobRV = 125.50m, Tekst = "Test", TransAkt = 42 };
            var creator = new LandaroCreateFromEnities();

            // The posting is written over the tracking connection and its transaction, which the
            // select below also has to use to see the row.
            GlobalVar.ConnectWithTracking();
            try
            {
                Assert.True(creator.CreateFinansPostTransActions(post));
                var cmd = new SqlCommand("SELECT Company, Dato, Valuta, Kurs, BelobRV FROM Finansposter WHERE TransAkt = 42 AND Company = @c",
                    GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                cmd.Parameters.AddWithValue("@c", Company);
                var dt = new DataTable();
                using (var reader = cmd.ExecuteReader())
                    dt.Load(reader);
                DataRow row = Assert.Single(dt.Rows.Cast<DataRow>());
                // The time of day 14:30 is not kept; only the date is stored.
                Assert.Equal(new DateTime(2026, 3, 10), (DateTime)row["Dato"]);
                Assert.Equal("DKK", row["Valuta"]);
                // Kurs 100 is stored because the posting left the rate unset.
                Assert.Equal(100m, (decimal)row["Kurs"]);
                Assert.Equal(125.50m, (decimal)row["BelobRV"]);
            }
            finally
            {
                // Closes the tracking connection in finally even when an assertion fails.
                GlobalVar.disConnectTracking(true);
            }

            // Without the open posting connection nothing is written.
            Assert.False(creator.CreateFinansPostTransActions(post));
        }

        [Fact]
        public void Voucher_is_locked_by_the_first_user_who_opens_it_until_it_is_released()
        {
            // Company 90 has a single temporary voucher, so the id select below returns that one
            // row.
            Exec("INSERT INTO FAKHVD_TMP (Company, BilagsNr) VALUES (@c, 1)", new SqlParameter("@c", Company));
            int id = (int)Exec("SELECT id FROM FAKHVD_TMP WHERE Company = @c", new SqlParameter("@c", Company));
            using (var cn = new SqlConnection(DatabaseTests.Conn))
            {
                cn.Open();

                string by;
                GlobalVar._CurrentUser = "Anna";
                // The first user's check returns true with an empty name, as no one held the
                // voucher before.
                Assert.True(DBBilagFunc.Check_Closed_Bilag("FAKHVD_TMP", id, out by));
                Assert.Equal("", by);
                GlobalVar._CurrentUser = "Bo";
                // A second user's check returns true and names the first user as the holder.
                Assert.True(DBBilagFunc.check_closed_bilag_WOC("FAKHVD_TMP", id, out by, cn));
                Assert.Equal("Anna", by);
                Assert.True(DBBilagFunc.is_bilag_closed_WOC("FAKHVD_TMP", id, out by, cn));
                Assert.Equal("Anna", by);

                // Releasing over the same connection makes the closed check return false again.
                Assert.True(DBBilagFunc.open_bilag_WOC("FAKHVD_TMP", id, cn));
                Assert.False(DBBilagFunc.is_bilag_closed_WOC("FAKHVD_TMP", id, out by, cn));
                // A voucher id that does not exist returns false.
                Assert.False(DBBilagFunc.Check_Closed_Bilag("FAKHVD_TMP", id + 1000, out by));
            }
        }

        [Fact]
        public void Product_lookup_brings_an_archived_product_back_only_when_asked_to()
        {
            // Two archived products and two active ones with numeric numbers, used to check the
            // order of the rebuilt list.
            Exec("INSERT INTO Vare (Company, VareNr, Navn, is_active) VALUES (@c, 'ARK-1', 'Arkiveret', 0), (@c, '12', 'Tolv', 1), (@c, '7', 'Syv', 1), (@c, '8', 'Udgået', 0)", new SqlParameter("@c", Company));
            Func<bool> active = () => (bool)Exec("SELECT is_active FROM Vare WHERE Company = @c AND VareNr = 'ARK-1'", new SqlParameter("@c", Company));
            using (var c = new db_conn("test", false))
            {
                // Without permission to reactivate, an archived product is not found and stays
                // archived.
                Assert.Empty(db_products_func.get_product_by_product_no("ARK-1", false, c.da).Rows);
                Assert.False(active());
                Assert.Single(db_products_func.get_product_by_product_no("ARK-1", true, c.da).Rows);
                Assert.True(active());
                // The reactivation rebuilds the in-memory list of active products, numbers in numeric order.
                Assert.Equal(new[] { "7", "12", "ARK-1" }, GlobalVar._dtStaticVare.Rows.Cast<DataRow>().Select(r => (string)r["VareNr"]));

                // Every product is archived again before each further lookup, so each overload is
                // checked for reactivating on its own.
                Exec("UPDATE Vare SET is_active = 0 WHERE Company = @c", new SqlParameter("@c", Company));
                Assert.Single(db_products_func.get_product_by_product_no("ARK-1", true, Landaro.Utilities.active_status.active, c.da).Rows);
                Assert.True(active());

                Exec("UPDATE Vare SET is_active = 0 WHERE Company = @c", new SqlParameter("@c", Company));
                Assert.Single(db_products_func.get_product_by_no("ARK-1", true, c.da, c.cn).Rows);
                Assert.True(active());
                // An empty number gives a table without columns, not only without rows.
                Assert.Empty(db_products_func.get_product_by_no("", true, c.da, c.cn).Columns);
            }
        }

        [Fact]
        public void Balance_sums_period_last_year_and_year_to_date_and_totals_the_ranges_of_a_summary_account()
        {
            // The year starts on 1 January 2026, so year to date for March runs from 1 January to
            // 31 March.
            GlobalVar._YearStartDate = new DateTime(2026, 1, 1);
            Exec("INSERT INTO FinansKonti (Company, KontoNr, account_no, Beskrivelse, Type, KontoType, Sammentaelling) VALUES " +
                 "(@c, '1000', 1000, 'Salg', 'Resultatopgørelse', 'Konto', ''), " +
                 "(@c, '1010', 1010, 'Vareforbrug', 'Resultatopgørelse', 'Konto', ''), " +
                 "(@c, '1090', 1090, 'Resultat', 'Resultatopgørelse', 'Sammentælling', '1000-1010'), " +
                 "(@c, '5000', 5000, 'Bank', 'Status', 'Konto', ''), " +
                 "(@c, '5090', 5090, 'I alt', 'Status', 'Sammentælling', '1000-1090|5000')", new SqlParameter("@c", Company));
            // Voucher 0 on the 5000 account is the opening posting; the 2025 posting on 1000 only
            // counts for last year.
            Exec("INSERT INTO Finansposter (Company, Dato, BilagsNr, KontoNr, BelobRV, Dim) VALUES " +
                 "(@c, '2026-03-10', 1, '1000', -100, ''), (@c, '2026-02-10', 2, '1000', -50, ''), (@c, '2025-03-05', 3, '1000', -70, ''), " +
                 "(@c, '2026-03-15', 1, '1010', 40, ''), " +
                 "(@c, '2026-01-01', 0, '5000', 1000, ''), (@c, '2026-03-10', 1, '5000', 100, '')", new SqlParameter("@c", Company));

            DataTable balance = DBFinansKontiFunc.GetBalance(new DateTime(2026, 3, 1), new DateTime(2026, 3, 31), "");

            Func<string, decimal[]> figures = konto => balance.Rows.Cast<DataRow>().Where(r => (string)r["KontoNr"] == konto)
                .Select(r => new[] { (decimal)r["Perioden"], (decimal)r["PeriodenLY"], (decimal)r["Saldo"], (decimal)r["SaldoLY"] }).Single();
            // 1000: the period is the March posting, -100; last year's March is -70; year to date
            // is -100 + -50 = -150.
            Assert.Equal(new[] { -100m, -70m, -150m, -70m }, figures("1000"));
            Assert.Equal(new[] { 40m, 0m, 40m, 0m }, figures("1010"));
            // A status account's balance takes the opening posting (voucher 0); its period does not.
            Assert.Equal(new[] { 100m, 0m, 1100m, 0m }, figures("5000"));
            // 1090 totals the range 1000-1010: period -100 + 40 = -60 and year to date -150 + 40 =
            // -110.
            Assert.Equal(new[] { -60m, -70m, -110m, -70m }, figures("1090"));
            // A summary inside a range is skipped, so 1090 is not counted twice.
            Assert.Equal(new[] { 40m, -70m, 990m, -70m }, figures("5090"));
        }
    }
}
