/*
 * Tests of the KomOgGaa clocking import, run against both the Landaro database and the clocking
 * database, which is reached through KomOgGaaEntities. The constructor saves three
 * company_settings values, inserts a clocking company whose api_key is ApiKey, and turns clocking
 * on with that key. Dispose puts the settings back and deletes the rows from both databases. Each
 * test seeds hour types or work sessions on the clocking side, drives the work order screen or the
 * time type screen through reflection, then counts the rows that the import left in Landaro's
 * tables. xUnit builds a new instance for every test, so each test gets this setup and cleanup.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Opgaver;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The clocking import from KomOgGaa (003 LandaroKomOgGaaFunctions) where the program starts it: the work
    // order screen, when an order synced with the clocking app is laid back (its sessions become the employee's
    // hours), and the time type screen on opening (the app's hour types become Landaro's time entry types).
    // The clocking company is the one that the company's API key names.
    [Collection("Database")]
    public class KomOgGaaImportTests : IDisposable
    {
        /// <summary>
        /// These are static, so every test in a run uses the same company id and key; the company
        /// row is inserted by each constructor and deleted by each Dispose.
        /// </summary>
        private static readonly Guid ApiKey = Guid.NewGuid();
        private static readonly Guid ClockingCompany = Guid.NewGuid();
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the settings as they
        /// were before the test changed them.
        /// </summary>
        private readonly bool _active = company_settings.clocking_active;
        private readonly string _key = company_settings.landaro_clocking_api_key;
        private readonly bool _sessions = company_settings.landaro_clocking_workorder_reg;

        public KomOgGaaImportTests()
        {
            // Main is read only to make sure the host exists; the local is unused.
            var main = MainFormHost.Main;
            // The error list is cleared, so Assert.Empty later sees only this test's errors.
            MainFormHost.Errors.Clear();
            Clocking("INSERT INTO company (company_id, api_key, name) VALUES (@c, @k, 'KG test')");
            company_settings.clocking_active = true;
            company_settings.landaro_clocking_api_key = ApiKey.ToString();
        }

        public void Dispose()
        {
            company_settings.clocking_active = _active;
            company_settings.landaro_clocking_api_key = _key;
            company_settings.landaro_clocking_workorder_reg = _sessions;
            // Hour types, sessions and orders are deleted before their company row.
            Clocking("DELETE FROM hourtypes WHERE company_id = @c; DELETE FROM worksessions WHERE company_id = @c;"
                + " DELETE FROM workorders WHERE company_id = @c; DELETE FROM company WHERE company_id = @c");
            // Child rows are deleted before the employee, journal, order header and debtor they
            // point to; the debtor and the 'kgtest' employee come from the work order test.
            Exec("DELETE FROM Work_task_lines_Temp WHERE employee_id IN (SELECT Id FROM Medarbejder WHERE Username = 'kgtest');"
                + " DELETE FROM MedarbTimeEntryTypes WHERE employee_id IN (SELECT Id FROM Medarbejder WHERE Username = 'kgtest');"
                + " DELETE FROM MedarbKladde WHERE UserName = 'kgtest'; DELETE FROM Medarbejder WHERE Username = 'kgtest';"
                + " DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'KG-D1');"
                + " DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'KG-D1'; DELETE FROM Debitor WHERE DebitorNr = 'KG-D1';");
            // The cached fixed accounts are reset and the customer list is reloaded, so no cached
            // list still holds the deleted KG-D1.
            GlobalVar.FixedAccounts = null;
            Landaro.Functions.InMemoryLists.Customers(true);
            // LOWER makes the delete catch the 'kg kørsel ' type that one test inserts in lower
            // case.
            Exec("DELETE FROM TimeEntryTypes WHERE Company = 1 AND LOWER(name) LIKE 'kg %'");
        }

        // The clocking database, through the program's own context of it.
        private static void Clocking(string sql, params SqlParameter[] parameters)
        {
            // @c and @k always go first, and any extra parameters are appended after them;
            // ToArray<object> fits ExecuteSqlCommand's params object[] argument.
            using (var db = new Landaro.Utilities.EF.KomOgGaaEntities())
                db.Database.ExecuteSqlCommand(sql, new[] { new SqlParameter("@c", ClockingCompany), new SqlParameter("@k", ApiKey) }.Concat(parameters).ToArray<object>());
        }

        private static void HourType(string name, bool active, bool isInternal = false)
        {
            // Each hour type gets a fresh id and priority 0; a caller that needs a known id has to
            // update it afterwards.
            Clocking("INSERT INTO hourtypes (hourtype_id, company_id, hourtype_name, priority, active, internal) VALUES (@h, @c, @n, 0, @a, @i)",
                new SqlParameter("@h", Guid.NewGuid()), new SqlParameter("@n", name), new SqlParameter("@a", active), new SqlParameter("@i", isInternal));
        }

        /// <summary>
        /// Unlike the journal test's Tool, this passes a null sender, and the handler name starts
        /// with a capital U.
        /// </summary>
        private static void WoTool(Form form, string key) =>
            form.GetType().GetMethod("UltraToolbarsManager1_ToolClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool(key)) });

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        [Fact]
        public void A_clocked_session_on_a_synced_work_order_becomes_an_hour_line_in_the_employees_journal_when_the_order_is_laid_back()
        {
            Guid order = Guid.NewGuid(), employee = Guid.NewGuid(), hourType = Guid.NewGuid(), clocking = Guid.NewGuid(), session = Guid.NewGuid();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'KG-D1', 'Kom og gå kunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Medarbejder (Company, Username, Name, IsActive, clocking_id) VALUES (1, 'kgtest', 'KG Montør', 1, @e)",
                new SqlParameter("@e", employee.ToString()));
            // The fixed accounts and the customer list are rebuilt after the insert, so the new
            // debtor KG-D1 is in the in-memory lists when the form opens.
            GlobalVar.FixedAccounts = null;
            Landaro.Functions.InMemoryLists.Customers(true);
            // The hour type is created through HourType, and the batch below then changes its id
            // to hourType, so both sessions can name it.
            HourType("KG Montage", true);
            // A session of someone that no Landaro employee is linked to goes first; it makes no line and stays unseen.
            Clocking("UPDATE hourtypes SET hourtype_id = @h WHERE company_id = @c AND hourtype_name = 'KG Montage';"
                + " INSERT INTO worksessions (session_id, company_id, employee_id, clocking_id, workorder_id, start_time, end_time, seen, hourtype_id)"
                + " VALUES (@s2, @c, @e2, @cl, @o, '2026-03-02 08:00', '2026-03-02 09:00', 0, @h);"
                + " INSERT INTO worksessions (session_id, company_id, employee_id, clocking_id, workorder_id, start_time, end_time, seen, hourtype_id, user_comment)"
                + " VALUES (@s, @c, @e, @cl, @o, '2026-03-02 08:00', '2026-03-02 10:30', 0, @h, 'Pumpe skiftet')",
                new SqlParameter("@h", hourType), new SqlParameter("@s", session), new SqlParameter("@e", employee), new SqlParameter("@cl", clocking), new SqlParameter("@o", order),
                new SqlParameter("@s2", Guid.NewGuid()), new SqlParameter("@e2", Guid.NewGuid()));

            // The company's setting that work orders are clocked on.
            company_settings.landaro_clocking_workorder_reg = true;

            using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
            {
                // The private add method is invoked with the customer number before the first
                // udlæs; the order is then found by FakKundeNr.
                form.GetType().GetMethod("ToolClick_add", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { "KG-D1" });
                WoTool(form, "udlæs");
                // The order as the clocking sync leaves one that it gave to the app: flagged and holding the app's id.
                Exec("UPDATE OPGHVD_TMP SET sync_to_clocking_system = 1, clocking_id = @o WHERE FakKundeNr = 'KG-D1'", new SqlParameter("@o", order.ToString()));
                int id = Convert.ToInt32(Exec("SELECT Id FROM OPGHVD_TMP WHERE FakKundeNr = 'KG-D1'"));
                // The overload taking one string is chosen by its parameter types.
                form.GetType().GetMethod("Refresh_wo_listview", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(form, new object[] { "test" });
                UltraGrid list = Field<UltraGrid>(form, "Grid_list");
                // The list row of that order is made active, so indlæs loads that order.
                list.ActiveRow = list.Rows.First(r => Convert.ToInt32(r.Cells["Id"].Value) == id);
                WoTool(form, "indlæs");
                // The clocking box ticked, as the user ticks it on an order that is synced with the app.
                Field<CheckBox>(form, "checkbox_sync_to_clocking_system").Checked = true;
                WoTool(form, "udlæs");
                // The pull runs on its own tasks: wait for the session's line.
                for (int i = 0; i < 200 && Convert.ToInt32(Exec("SELECT COUNT(*) FROM Work_task_lines_Temp WHERE session_id = @s", new SqlParameter("@s", session.ToString()))) == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }

            Assert.Empty(MainFormHost.Errors);
            // The session ran 08:00–10:30, so it becomes 2.5 hours, joined through the employee's
            // clocking_id, the order's BilagsNr and the time type named after the hour type.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Work_task_lines_Temp w JOIN Medarbejder m ON m.Id = w.employee_id JOIN OPGHVD_TMP o ON o.BilagsNr = w.work_order_id"
                + " JOIN TimeEntryTypes t ON t.id = w.time_entry_types_id WHERE m.Username = 'kgtest' AND o.FakKundeNr = 'KG-D1' AND t.name = 'KG Montage' AND w.quantityReal = 2.5 AND w.start_datetime = '2026-03-02 08:00'")));
            // Both sessions share the clocking id, so a count of 1 shows the unlinked session made
            // no line.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM Work_task_lines_Temp WHERE clocking_id = @cl", new SqlParameter("@cl", clocking.ToString()))));
            using (var db = new Landaro.Utilities.EF.KomOgGaaEntities())
                Assert.Equal(new[] { false, true }, db.worksessions.Where(w => w.company_id == ClockingCompany).OrderBy(w => w.id).Select(w => w.seen).ToArray());
        }

        /// <summary>
        /// Opening the form runs the import, and disposing it right away leaves only the database
        /// rows to check.
        /// </summary>
        private static void OpenTimeTypes()
        {
            using (var form = MainFormHost.Open<TimeEntryTypesForm>("Settings", "Timetyper", "", 1))
                Assert.NotNull(form);
            Assert.Empty(MainFormHost.Errors);
        }

        [Fact]
        public void Opening_the_time_types_makes_the_clocking_hour_types_into_time_entry_types()
        {
            // The hour type is internal, which the row below must show as internal_type = 1.
            HourType("KG Værksted", true, true);

            OpenTimeTypes();

            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM TimeEntryTypes WHERE Company = 1 AND name = 'KG Værksted' AND line_text = 'KG Værksted' AND is_active = 1 AND internal_type = 1 AND clocking_id IS NOT NULL")));
            // A second opening finds the type by its clocking id and makes no other.
            OpenTimeTypes();
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM TimeEntryTypes WHERE Company = 1 AND name = 'KG Værksted'")));
        }

        [Fact]
        public void A_landaro_type_of_the_same_name_is_taken_over_and_its_active_flag_follows_the_app()
        {
            // The Landaro row is in lower case with a trailing space, has its own line text
            // 'gammel' and product P1, and is active; the app's type is inactive.
            Exec("INSERT INTO TimeEntryTypes (Company, name, line_text, product_no, is_active) VALUES (1, 'kg kørsel ', 'gammel', 'P1', 1)");
            HourType("KG Kørsel", false);

            OpenTimeTypes();

            // One row matches both spellings, so the import reused the existing row and added
            // none.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM TimeEntryTypes WHERE Company = 1 AND LOWER(name) LIKE 'kg k%'")));
            // The import overwrote the name, the line text and is_active from the app, and left
            // product_no at P1.
            Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM TimeEntryTypes WHERE Company = 1 AND name = 'KG Kørsel' AND line_text = 'KG Kørsel' AND product_no = 'P1' AND is_active = 0")));
        }

        [Fact]
        public void A_key_that_no_clocking_company_holds_imports_nothing()
        {
            HourType("KG Fremmed", true);
            // This replaces the constructor's key with a fresh guid that no clocking company
            // holds; Dispose restores the original key.
            company_settings.landaro_clocking_api_key = Guid.NewGuid().ToString();

            OpenTimeTypes();

            Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM TimeEntryTypes WHERE Company = 1 AND LOWER(name) LIKE 'kg %'")));
        }
    }
}
