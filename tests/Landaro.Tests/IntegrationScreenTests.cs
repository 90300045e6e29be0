/*
 * Drives the Integration settings form through reflection inside the shared test host. Each of the
 * two tests first keeps company 1's settings column from FIRMINFO, and in a finally block writes
 * it back and reloads company_settings. The first test stores three fetch values through
 * company_settings, runs the form's edit and save handlers, and checks that the saved XML text
 * still holds them. The second test seeds a customer and fills and starts a local mobile API
 * service. It points the settings at that service, clicks the customer update button, and checks
 * that the id the service gave the customer is written back to Debitor.mobil_id.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using LandaroMobileApi;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The integration screen (settings menu "Integration"): its Apacta settings, saved again, and the
    // customer transfer to the field-service app (stubs/LandaroMobileApi at appSettings LandaroMobileApiUrl).
    [Collection("Database")]
    public class IntegrationScreenTests
    {
        /// <summary>
        /// Calls the form's private toolbar handler directly with a freshly built ButtonTool
        /// carrying the key, so the handler branches on the key alone and the tool need not exist
        /// on the form's toolbar.
        /// </summary>
        private static void Tool(Form form, string key)
        {
            // The form must declare a non-public ultraToolbarsManager1 field; otherwise GetField
            // returns null and GetValue throws.
            var manager = (UltraToolbarsManager)form.GetType().GetField("ultraToolbarsManager1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            // Invoke wraps any exception thrown inside the handler in a TargetInvocationException,
            // which fails the test.
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { manager, new ToolClickEventArgs(new ButtonTool(key)) });
        }

        // A company that fetches only new cases at start, cases and lines on opening, and 14 days back: the screen
        // shows these choices, so that editing and saving another setting keeps them.
        [Fact]
        public void Integration_screen_keeps_the_saved_apacta_fetch_choices_when_saved_again()
        {
            // Main is read and its value discarded, so whatever the property sets up happens
            // before the settings are touched.
            MainFormHost.Main.ToString();
            // Kept as object so a NULL column can be written back unchanged in the finally block;
            // if no row comes back, DBNull is written instead.
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1");
            // Only message boxes are answered, with Yes; any other form gets false, so this
            // handler leaves it alone.
            MainFormHost.OnDialog = f =>
            {
                if (f.GetType().Name != "MessageBoxForm") return false;
                f.DialogResult = DialogResult.Yes;
                return true;
            };
            try
            {
                // Loads company 1 into the static settings before the values are changed, so
                // save_settings writes them together with everything else that was loaded.
                company_settings.set_settings(1);
                company_settings.mobil_app_provider = "apacta";
                company_settings.mobil_app_auto_get_start = 2;
                company_settings.mobil_app_auto_get_detail = 3;
                company_settings.mobil_app_get_days_back = 14;
                company_settings.save_settings();

                using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Integration>("Settings", "Integration", "", 4))
                {
                    // Edit comes before save, so the save writes what the opened form holds, and
                    // the assertions show that the form carried the three values through.
                    Tool(form, "edit");
                    Tool(form, "save");
                }
                // Each value is checked as its own XML element with exactly that content in the
                // stored text.
                string saved = Convert.ToString(Exec("SELECT settings FROM FIRMINFO WHERE Company = 1"));
                Assert.Contains("<mobil_app_auto_get_start>2</mobil_app_auto_get_start>", saved);
                Assert.Contains("<mobil_app_auto_get_detail>3</mobil_app_auto_get_detail>", saved);
                Assert.Contains("<mobil_app_get_days_back>14</mobil_app_get_days_back>", saved);
            }
            finally
            {
                // Cleared so that this handler can't answer dialogs in later tests that share the
                // host.
                MainFormHost.OnDialog = null;
                // The type is set explicitly so the parameter is NVarChar whether the kept value
                // is text or DBNull.
                Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new System.Data.SqlClient.SqlParameter("@s", settings ?? DBNull.Value) { SqlDbType = System.Data.SqlDbType.NVarChar });
                // Reloads the static settings from the restored row, so later tests don't see the
                // values stored here.
                company_settings.set_settings(1);
            }
        }

        // "Opdater/opret alle" on the Landaro Mobil tab: a customer that the app doesn't know by id, number or CVR is
        // looked up by name, past an app customer that has no name, and sent to the app.
        [Fact]
        public void Customer_transfer_to_the_app_passes_an_app_customer_without_a_name()
        {
            MainFormHost.Main.ToString();
            // Deletes before it inserts, so a row left by a failed run can't duplicate the
            // customer; the empty mobil_id leaves the app without an id for it.
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'I2-D1'; INSERT INTO Debitor (Company, DebitorNr, Navn, Adresse1, PostNr, Bynavn, Gruppe, Valuta, Momskode, Betalingskode, is_active, mobil_id)"
                + " VALUES (1, 'I2-D1', 'Navnekunde', 'Servicevej 3', '8000', 'Aarhus', 1, 'DKK', 1, 1, 1, '')");
            // Called after the insert and again after the delete in cleanup, so the in-memory
            // customer list matches the table in both states.
            Landaro.Functions.InMemoryLists.Customers(true);
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1");
            // The service is disposed when this block ends, after the finally below has restored
            // the settings and the connection limit.
            using (var api = new MobileApiService(ConfigurationManager.AppSettings["LandaroMobileApiUrl"]))
            {
                // A company, a department and an employee are chained by the ids the service
                // returns, and then one app customer is added with only an ERP number and no name,
                // which is the entry the name lookup has to pass.
                JObject company = api.Add("Companies", new { name = "Servicefirma" });
                JObject department = api.Add("Departments", new { name = "Service", companyId = company["id"] });
                JObject employee = api.Add("Employees", new { name = "Montør", departmentId = department["id"] });
                api.Add("Customers", new { erpNumber = "APP-1", companyId = company["id"] });
                // Registers a login for the employee; the same user name and password go into the
                // settings below, so the screen signs in as this employee.
                api.Account("montor@servicefirma.dk", "hemmelig", (string)employee["id"]);
                api.Start();
                // Mono keeps a connection taken for each response left open (see MobileSyncTests).
                System.Net.ServicePoint connections = System.Net.ServicePointManager.FindServicePoint(new Uri(api.Prefix));
                // The old limit is kept for the finally block, because a ServicePoint is shared
                // process-wide for this URI, and a raised limit of 100 would otherwise stay for
                // later tests.
                int limit = connections.ConnectionLimit;
                connections.ConnectionLimit = 100;
                company_settings.set_settings(1);
                // The status flag and the provider string select the app transfer; the credentials
                // match the account registered above.
                company_settings.mobil_app_status = true;
                company_settings.mobil_app_provider = "arkamobile";
                company_settings.arkamobil_username = "montor@servicefirma.dk";
                company_settings.arkamobil_password = "hemmelig";
                company_settings.save_settings();
                try
                {
                    using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Integration>("Settings", "Integration", "", 4))
                    {
                        // Edit is pressed first, then the transfer button is clicked with
                        // PerformClick; the transfer runs before the form is disposed.
                        Tool(form, "edit");
                        ((Infragistics.Win.Misc.UltraButton)form.GetType().GetField("BtnArkeMobileUpdCustomer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                    }
                    // Single fails if the transfer created no app customer, or more than one, for
                    // that ERP number.
                    JObject customer = api.Items("Customers").Single(c => (string)c["erpNumber"] == "I2-D1");
                    // The id that the service assigned must be in the customer's mobil_id, which
                    // shows that the transfer got past the nameless app customer and finished.
                    Assert.Equal((string)customer["id"], Convert.ToString(Exec("SELECT mobil_id FROM Debitor WHERE DebitorNr = 'I2-D1'")));
                }
                finally
                {
                    Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new System.Data.SqlClient.SqlParameter("@s", settings ?? DBNull.Value) { SqlDbType = System.Data.SqlDbType.NVarChar });
                    company_settings.set_settings(1);
                    connections.ConnectionLimit = limit;
                    // The test customer is removed after the settings are restored, and the list
                    // is refreshed once more so it no longer holds the customer.
                    Exec("DELETE FROM Debitor WHERE DebitorNr = 'I2-D1'");
                    Landaro.Functions.InMemoryLists.Customers(true);
                }
            }
        }
    }
}
