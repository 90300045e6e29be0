/*
 * Runs the main form's login, with scripted answers to the login form and the employee prompt,
 * then opens each start-up screen through KreditorJobsTests.OpenAtStartUp with one start-up flag
 * set. Each screen test inserts its own rows with fixed keys, deletes those keys first so a rerun
 * starts clean, checks that the screen's grid lists them and deletes them again in a finally
 * block. Field reads private controls by reflection, and Lists compares grid cells as strings.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Dallelix;
using Landaro.MailService;
using Landaro.Shared_forms;
using Landaro.Shared_forms.Sales;
using Landaro.Utilities;
using Landaro.Vare;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The start's jobs that no other test runs (001 MainformLandaro): the login as the main form runs it, the mail
    // sender worker, and the start-up screens of the user's settings (OpenSetStartUpForms) for sales, inventory,
    // work orders and the till.
    [Collection("Database")]
    public class StartScreensAndLoginTests
    {
        /// <summary>
        /// Reads an instance field, public or private, by name and casts it to T.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Invokes a private instance method by name with the given arguments.
        /// </summary>
        private static void Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Compares as strings, so an int key such as 91411 matches a cell holding 91411 whatever
        /// its type.
        /// </summary>
        private static bool Lists(UltraGrid grid, string column, object value) =>
            grid.Rows.Any(r => Convert.ToString(r.Cells[column].Value) == Convert.ToString(value));

        // The main form's login: the user picked and the right password typed, the session is the user's; a user with
        // no employee in the company is asked, and one is made from the user when the prompt says so.
        [Fact]
        public void Login_sets_the_users_session_and_makes_the_employee_the_prompt_asks_for()
        {
            var main = MainFormHost.Main;
            // The login reads the database settings from GlobalVar, so they are filled from the
            // test connection string.
            var builder = new SqlConnectionStringBuilder(Conn);
            GlobalVar.Datasource = builder.DataSource;
            GlobalVar.Database = builder.InitialCatalog;
            GlobalVar.DBUser_ID = builder.UserID;
            GlobalVar.DBPassword = builder.Password;
            string role = GlobalVar._UserRole;
            int employee = GlobalVar._CurrentMedarbejderId;
            // Keeps the id of the employee linked to user 1, or null if none, and unlinks it so
            // the login finds no employee and asks.
            object linked = Exec("SELECT Id FROM Medarbejder WHERE Company = 1 AND user_id = 1");
            Exec("UPDATE Medarbejder SET user_id = NULL WHERE Company = 1 AND user_id = 1");
            bool loggedIn = false, asked = false;
            MainFormHost.OnDialog = f =>
            {
                // Only the first login form is answered: the admin user is picked by its id, the
                // password typed and the login button clicked through BeginInvoke once the
                // callback has returned.
                if (f is UserLogin.LoginForm login && !loggedIn)
                {
                    loggedIn = true;
                    Field<UltraCombo>(login, "CbLoginUsers").Value = login.AppUserList.Find(u => u.LoginName == "admin").Id;
                    Field<UltraTextEditor>(login, "TbxLoginPassword").Text = "landaro";
                    login.BeginInvoke(new Action(() => Field<Button>(login, "buLogin").PerformClick()));
                    return true;
                }
                // The first employee prompt is answered OK with auto-create checked, so an
                // employee is made from the user.
                if (f is Landaro.Functions.Prompt_select_employee prompt && !asked)
                {
                    asked = true;
                    prompt.cbx_auto_create_employee.Checked = true;
                    prompt.DialogResult = DialogResult.OK;
                    return true;
                }
                return false;
            };
            try
            {
                // The current user is cleared so the values checked below can only come from this
                // login.
                GlobalVar._CurrentUser = null;
                GlobalVar._CurrentUserId = 0;
                Call(main, "LoginForm");

                // On failure the message lists every dialog the host saw.
                Assert.True(asked, string.Join("\n", MainFormHost.Dialogs));
                Assert.False(Field<bool>(main, "abort"));
                Assert.Equal("admin", GlobalVar._CurrentUser);
                Assert.Equal(1, GlobalVar._CurrentUserId);
                Assert.Equal(1, GlobalVar.ActiveId);
                Assert.Equal(Convert.ToString(Exec("SELECT NAME FROM Companies WHERE id = 1")), GlobalVar.ActiveCompanyName);
                Assert.Equal(Convert.ToInt32(Exec("SELECT Id FROM Medarbejder WHERE Company = 1 AND user_id = 1")), GlobalVar._CurrentMedarbejderId);
                // The employee made gets the user's name.
                Assert.Equal("Administrator", Convert.ToString(Exec("SELECT Name FROM Medarbejder WHERE Company = 1 AND user_id = 1")));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                // Deletes the employee the login made, then links the kept employee back, if there
                // was one.
                Exec("DELETE FROM Medarbejder WHERE Company = 1 AND user_id = 1");
                if (linked != null) Exec("UPDATE Medarbejder SET user_id = 1 WHERE Id = @id", new SqlParameter("@id", linked));
                GlobalVar._UserRole = role;
                GlobalVar._CurrentMedarbejderId = employee;
            }
        }

        // "Salgsordre" at start-up: the order screen lists the open orders, not the archived ones.
        [Fact]
        public void Start_up_sales_orders_list_the_open_orders()
        {
            // Reading Main makes sure the host and its main form exist before the screen opens.
            _ = MainFormHost.Main;
            // Reloads the static product list before the sales screen opens.
            ProductTools.GetStaticProductsList(true);
            const string clean = "DELETE FROM FAKHVD_TMP WHERE Company = 1 AND BilagsNr IN (91411, 91412)";
            // One open order and one archived order (archived 1) for the same customer; only the
            // open one may be listed.
            Exec(clean + "; INSERT INTO FAKHVD_TMP (Company, BilagsType, BilagsNr, FakKundeNr, FakKundeNavn, archived, OrdreStatus_id, Valuta) VALUES"
                + " (1, 2, 91411, 'S14-D', 'Startkunde', 0, 2, 'DKK'), (1, 2, 91412, 'S14-D', 'Startkunde', 1, 2, 'DKK')");
            try
            {
                using (var form = KreditorJobsTests.OpenAtStartUp<SalesOrder>(s => s.StartupSalesOrder = true))
                {
                    var orders = Field<UltraGrid>(form, "GridOrders");
                    Assert.True(Lists(orders, "BilagsNr", 91411));
                    Assert.False(Lists(orders, "BilagsNr", 91412));
                }
            }
            finally { Exec(clean); }
        }

        // "Debitorer" at start-up: the customer register lists the company's customers.
        [Fact]
        public void Start_up_customers_list_the_customer()
        {
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM Debitor WHERE Company = 1 AND DebitorNr = 'S14-C1'";
            Exec(clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, is_active, Valuta, Gruppe) VALUES (1, 'S14-C1', 'Startkunde', 1, 'DKK', 1)");
            try
            {
                using (var form = KreditorJobsTests.OpenAtStartUp<Shared_forms.Customer.Debitorkartotek>(s => s.StartupCustomer = true))
                    Assert.True(Lists(Field<UltraGrid>(form, "gridDebitor"), "DebitorNr", "S14-C1"));
            }
            finally { Exec(clean); }
        }

        // "Arbejdsordre arkiv" at start-up: the archive lists the archived orders.
        [Fact]
        public void Start_up_work_order_archive_lists_the_archived_order()
        {
            _ = MainFormHost.Main;
            string clean = "DELETE FROM OPGHVD WHERE BilagsNr = 991401";
            // FixedAccounts is set to null before and after, so no value from another test reaches
            // this screen and none is left behind.
            GlobalVar.FixedAccounts = null;
            Exec("DELETE FROM OPGHVD WHERE BilagsNr = 991401; INSERT INTO OPGHVD (Company, BilagsType, BilagsNr, OpgStatus, OpgBeskrivelse, BilagsDato, OpgPlanStartDate) VALUES (1, 9, 991401, 5, 'Arkiveret start', @d, @d)",
                new SqlParameter("@d", DateTime.Today));
            try
            {
                using (var form = KreditorJobsTests.OpenAtStartUp<work_order>(s => s.StartupWorkOrderArchive = true))
                    Assert.True(Lists(Field<UltraGrid>(form, "grid_list"), "BilagsNr", 991401));
            }
            finally { Exec(clean); GlobalVar.FixedAccounts = null; }
        }

        // "Bogførte salgsordre" at start-up: the posted invoices of the year are listed.
        [Fact]
        public void Start_up_booked_sales_list_a_posted_invoice()
        {
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM FAKHVD WHERE Company = 1 AND BilagsNr = 91413";
            Exec(clean + "; INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn) VALUES (1, 1, 91413, @d, 'S14-D', 'Startkunde')",
                new SqlParameter("@d", DateTime.Today));
            try
            {
                using (var form = KreditorJobsTests.OpenAtStartUp<BookedSales>(s => s.StartupSalesOrderBooked = true))
                    Assert.True(Lists(Field<UltraGrid>(form, "gridBookedSales"), "BilagsNr", 91413));
            }
            finally { Exec(clean); }
        }

        // "Lagerkladder" at start-up: the inventory journals are listed.
        [Fact]
        public void Start_up_inventory_journals_list_the_journal()
        {
            _ = MainFormHost.Main;
            // SCOPE_IDENTITY gives the new journal's id, which is what the grid's Id column is
            // checked for.
            int journal = Convert.ToInt32(Exec("INSERT INTO InvenJourName (Company, JourName, annex_no_current, InUse, Keep) VALUES (1, 'Start 914', 0, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int)"));
            try
            {
                using (var form = KreditorJobsTests.OpenAtStartUp<InvenJourName>(s => s.StartupInventoryJournal = true))
                    Assert.True(Lists(Field<UltraGrid>(form, "gridInvenJourName"), "Id", journal));
            }
            finally { Exec("DELETE FROM InvenJourName WHERE Id = " + journal); }
        }

        // "Produkter" at start-up: the catalogue lists the inactive products beside the active ones.
        [Fact]
        public void Start_up_product_catalogue_lists_active_and_inactive_products()
        {
            _ = MainFormHost.Main;
            const string clean = "DELETE FROM Vare WHERE VareNr IN ('S14-A', 'S14-I')";
            Exec(clean + "; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, is_active) VALUES (1, 'S14-A', 1, 'Aktiv vare', 40, 100, 1), (1, 'S14-I', 1, 'Inaktiv vare', 40, 100, 0)");
            try
            {
                // Reloads the static list after the insert so both new products are in it; it is
                // reloaded again after they are deleted.
                ProductTools.GetStaticProductsList(true);
                using (var form = KreditorJobsTests.OpenAtStartUp<FormProductCatalog>(s => s.StartupProductList = true))
                {
                    var grid = Field<UltraGrid>(form, "gridVare_new");
                    Assert.True(Lists(grid, "VareNr", "S14-A"));
                    Assert.True(Lists(grid, "VareNr", "S14-I"));
                }
            }
            finally
            {
                Exec(clean);
                ProductTools.GetStaticProductsList(true);
            }
        }

        // "Arbejdsordre" at start-up: the work order screen adds an order for the chosen customer.
        [Fact]
        public void Start_up_work_order_screen_adds_an_order_for_the_customer()
        {
            // A WorkOrderPostingTests instance is held for the test and disposed after it;
            // customer WP-D1 is not inserted here.
            using (new WorkOrderPostingTests())
            using (var form = KreditorJobsTests.OpenAtStartUp<Work_order_2024>(s => s.StartupWorkOrder = true))
            {
                Call(form, "ToolClick_add", "WP-D1");
                // Exactly one temporary order for the customer shows the add ran once.
                Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE Company = 1 AND FakKundeNr = 'WP-D1'")));
            }
        }

        // "Dallelix Kasse" at start-up: the register picker comes first; the till opens for the chosen register and holds it.
        [Fact]
        public void Start_up_till_opens_for_the_chosen_register_and_holds_it()
        {
            _ = MainFormHost.Main;
            // Removes every register of company 1, so register 3 from the insert is the only one.
            const string clean = "DELETE FROM PosKasseKart WHERE Company = 1; DELETE FROM Debitor WHERE DebitorNr = 'POS-14'";
            Exec(clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, is_active) VALUES (1, 'POS-14', 'Kontantkunde', 1);"
                + " INSERT INTO PosKasseKart (Company, KasseNo, KasseTekst, Locked, DebitorNo, MorgenBeholdning) VALUES (1, 3, 'Kasse 3', 0, 'POS-14', 500)");
            bool picked = false;
            MainFormHost.OnDialog = f =>
            {
                // Only the first register picker is answered; any other dialog is closed as
                // cancelled.
                if (!(f is LandaroPosKasseValg valg) || picked) return false;
                picked = true;
                valg.tbKasseNo.Text = "3";
                // The Enter button is clicked through BeginInvoke, after the callback has returned
                // for the picker.
                valg.BeginInvoke(new Action(() => Field<Button>(valg, "buEnter").PerformClick()));
                return true;
            };
            LandaroPosSale2 till = null;
            try
            {
                till = KreditorJobsTests.OpenAtStartUp<LandaroPosSale2>(s => s.StartupCashRegister = true);
                // Closes the wait form if the till left one open.
                till._runWaitForm?.CloseWaitForm(0);
                Assert.Equal(3, till.CashRegister);
                Assert.Equal("Landaro POS [ Kasse3 ]", till.Text);
                // The till holds the register it opened by marking its row locked.
                Assert.Equal(true, Exec("SELECT Locked FROM PosKasseKart WHERE Company = 1 AND KasseNo = 3"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                // The till is disposed and the errors the host collected are cleared before the
                // rows are deleted.
                till?.Dispose();
                MainFormHost.Errors.Clear();
                Exec(clean);
            }
        }
    }
}
