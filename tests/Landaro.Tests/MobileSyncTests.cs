/*
 * Runs the program's mobile sync against a local HTTP service at the LandaroMobileApiUrl app
 * setting. The first two tests seed that service through MobileApiService with a company, a
 * department, an employee and a login account, then start it. They raise the connection limit for
 * its host and save company settings that turn the app sync on. They then drive a screen of the
 * program and compare the service's stored items with the mobil_id columns in the database. The
 * third test runs a bare HttpListener on the same URL with one connection allowed, to check that
 * two deletes in a row don't wait on each other. Whatever a test changes is restored in a finally
 * block: settings, connection limit, token and rows.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using LandaroMobileApi;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.WorkOrderPostingTests;

namespace Landaro.Tests
{
    // The mobile sync (003 LandaroMobileFunctions) against the field-service API stand-in (stubs/LandaroMobileApi) at
    // appSettings LandaroMobileApiUrl: the work order screen (WorkOrderMenuClicked "Arbejdsordre") sends an order
    // marked for the app when it is saved and the company's mobile app is "arkamobile".
    [Collection("Database")]
    public class MobileSyncTests
    {
        /// <summary>
        /// Removes the work orders and the customer of number MS-D1; it is called before the test
        /// and again in its finally block.
        /// </summary>
        private static void Clean() =>
            Exec("DELETE FROM OPGHVD_TMP WHERE FakKundeNr = 'MS-D1'; DELETE FROM Debitor WHERE DebitorNr = 'MS-D1';");

        [Fact]
        public void Saving_an_order_marked_for_the_app_sends_it_with_its_new_customer_and_keeps_their_app_ids()
        {
            var main = MainFormHost.Main;
            // Puts the company's standard VAT code, read from its firm info, into the session.
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            Clean();
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Adresse1, PostNr, Bynavn, Gruppe, Valuta, Momskode, Betalingskode, is_active, mobil_id)"
                + " VALUES (1, 'MS-D1', 'Mobilkunde', 'Servicevej 1', '8000', 'Aarhus', 1, 'DKK', 1, 1, 1, '');");
            GlobalVar.FixedAccounts = null;
            // The in-memory customer list is loaded again after the insert so that it includes
            // MS-D1.
            Functions.InMemoryLists.Customers(true);
            // The company's settings column is kept so the finally block can write it back after
            // save_settings below has stored the app settings.
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1");
            MainFormHost.Errors.Clear();
            using (var api = new MobileApiService(ConfigurationManager.AppSettings["LandaroMobileApiUrl"]))
            {
                // Each Add returns the stored item with its id. These ids tie the department to
                // the company and the employee to the department, and the account ties the login
                // to the employee.
                JObject company = api.Add("Companies", new { name = "Servicefirma" });
                JObject department = api.Add("Departments", new { name = "Service", companyId = company["id"] });
                JObject employee = api.Add("Employees", new { name = "Montør", departmentId = department["id"] });
                api.Account("montor@servicefirma.dk", "hemmelig", (string)employee["id"]);
                api.Start();
                // The calls leave their responses open, which under Mono keeps each connection taken (two per host by default;
                // .NET gives a connection back once its response is read to the end).
                System.Net.ServicePoint connections = System.Net.ServicePointManager.FindServicePoint(new Uri(api.Prefix));
                // The old limit is kept, and the limit is raised to 100 for this host so that
                // calls leaving their responses open don't use up the connections.
                int limit = connections.ConnectionLimit;
                connections.ConnectionLimit = 100;
                // The company's mobile app settings as the settings screen saves them (the login reads them again).
                company_settings.set_settings(1);
                company_settings.mobil_app_status = true;
                company_settings.mobil_app_provider = "arkamobile";
                company_settings.arkamobil_username = "montor@servicefirma.dk";
                company_settings.arkamobil_password = "hemmelig";
                company_settings.save_settings();
                try
                {
                    using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                    {
                        // Adds an order for MS-D1 through the form's private handler, marks it for
                        // the app and runs the udlæs tool, which saves it and sends it.
                        Call(form, "ToolClick_add", "MS-D1");
                        Field<CheckBox>(form, "checkbox_sync_to_mobil").Checked = true;
                        Tool(form, "udlæs");
                        Assert.Empty(MainFormHost.Errors);
                    }
                    // The service must hold exactly one customer, made from MS-D1. It carries the
                    // seeded company's id and points to an address item whose street is the
                    // customer's first address line.
                    JObject customer = Assert.Single(api.Items("Customers"));
                    Assert.Equal("MS-D1", (string)customer["erpNumber"]);
                    Assert.Equal((string)company["id"], (string)customer["companyId"]);
                    JObject address = api.Items("Addresses").Single(a => (string)a["id"] == (string)customer["addressId"]);
                    Assert.Equal("Servicevej 1", (string)address["streetName"]);
                    JObject order = Assert.Single(api.Items("WorkOrders"));
                    Assert.Equal((string)customer["id"], (string)order["customerId"]);
                    // The alternate address is the street, a comma, then postcode and town:
                    // 'Servicevej 1' + ',' + '8000 Aarhus'.
                    Assert.Equal("Servicevej 1,8000 Aarhus", (string)order["alternateAddress"]);
                    // Ids from the service are written back. The order's id goes to
                    // OPGHVD_TMP.mobil_id, where is_sync_to_mobil is also set, and the customer's
                    // id goes to Debitor.mobil_id.
                    Assert.Equal((string)order["id"], Convert.ToString(Exec("SELECT mobil_id FROM OPGHVD_TMP WHERE FakKundeNr = 'MS-D1'")));
                    Assert.True(Convert.ToBoolean(Exec("SELECT is_sync_to_mobil FROM OPGHVD_TMP WHERE FakKundeNr = 'MS-D1'")));
                    Assert.Equal((string)customer["id"], Convert.ToString(Exec("SELECT mobil_id FROM Debitor WHERE DebitorNr = 'MS-D1'")));
                }
                finally
                {
                    Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new System.Data.SqlClient.SqlParameter("@s", settings));
                    company_settings.set_settings(1);
                    connections.ConnectionLimit = limit;
                    Clean();
                    GlobalVar.FixedAccounts = null;
                }
            }
        }

        // "Debitorer": saving a customer whose stored app id and number the app doesn't hold updates the app's customer of
        // its CVR number.
        [Fact]
        public void Saving_a_customer_unknown_to_the_app_by_id_and_number_updates_the_app_customer_of_its_CVR_number()
        {
            var main = MainFormHost.Main;
            GlobalVar.ActiveStdMomsKode = DBFirminfoFunc.GetFirmInfoStdMomsKode(GlobalVar.ActiveId);
            GlobalVar.FixedAccounts = null;
            // MS-D2 has the stored app id 'gone', which the service does not hold, and CVR
            // 12345678. The service also has no customer with this number, so the CVR number is
            // the only link.
            Exec("DELETE FROM Debitor WHERE DebitorNr = 'MS-D2'; INSERT INTO Debitor (Company, DebitorNr, Navn, Adresse1, PostNr, Bynavn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, Rykkerkode, is_active, mobil_id, SECVR)"
                + " VALUES (1, 'MS-D2', 'Cvr Kunde', 'Servicevej 2', '8000', 'Aarhus', 1, 'DKK', 1, 1, 1, 0, 1, 'gone', '12345678');");
            Functions.InMemoryLists.Customers(true);
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1");
            MainFormHost.Errors.Clear();
            using (var api = new MobileApiService(ConfigurationManager.AppSettings["LandaroMobileApiUrl"]))
            {
                JObject company = api.Add("Companies", new { name = "Servicefirma" });
                JObject department = api.Add("Departments", new { name = "Service", companyId = company["id"] });
                JObject employee = api.Add("Employees", new { name = "Montør", departmentId = department["id"] });
                JObject address = api.Add("Addresses", new { streetName = "Gammel vej 1", companyId = company["id"] });
                // This app customer has no erpNumber. The save is expected to find it by
                // vatRegistrationNumber and give it the number MS-D2.
                JObject appCustomer = api.Add("Customers", new { fullName = "Kunde i appen", vatRegistrationNumber = "12345678", addressId = address["id"], companyId = company["id"] });
                api.Account("montor@servicefirma.dk", "hemmelig", (string)employee["id"]);
                api.Start();
                System.Net.ServicePoint connections = System.Net.ServicePointManager.FindServicePoint(new Uri(api.Prefix));
                int limit = connections.ConnectionLimit;
                connections.ConnectionLimit = 100;
                company_settings.set_settings(1);
                company_settings.mobil_app_status = true;
                company_settings.mobil_app_provider = "arkamobile";
                company_settings.arkamobil_username = "montor@servicefirma.dk";
                company_settings.arkamobil_password = "hemmelig";
                company_settings.save_settings();
                try
                {
                    using (var form = MainFormHost.Open<Shared_forms.Customer.Debitorkartotek>("Sales", "Debitorer", "", 1))
                    {
                        // Activates MS-D2's row, then runs the edit and save tools one after the
                        // other through the toolbar handler. The ButtonTool objects are new and
                        // carry only the tool keys.
                        Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "gridDebitor").Rows.Single(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "MS-D2").Activate();
                        foreach (string key in new[] { "edit", "save" })
                            Call(form, "ultraToolbarsManager1_ToolClick", Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "ultraToolbarsManager1"),
                                new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(new Infragistics.Win.UltraWinToolbars.ButtonTool(key)));
                    }
                    // The service must still hold one customer, the seeded one, now numbered
                    // MS-D2, and its id must be stored as the customer's mobil_id.
                    JObject customer = Assert.Single(api.Items("Customers"));
                    Assert.Equal((string)appCustomer["id"], (string)customer["id"]);
                    Assert.Equal("MS-D2", (string)customer["erpNumber"]);
                    Assert.Equal((string)customer["id"], Convert.ToString(Exec("SELECT mobil_id FROM Debitor WHERE DebitorNr = 'MS-D2'")));
                }
                finally
                {
                    Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new System.Data.SqlClient.SqlParameter("@s", settings));
                    company_settings.set_settings(1);
                    connections.ConnectionLimit = limit;
                    Exec("DELETE FROM Debitor WHERE DebitorNr = 'MS-D2'");
                }
            }
        }

        // Deleting the app's row of a line gives its connection back: with one connection to the app's host, the next
        // delete is not held up.
        [Fact]
        public void Deleting_app_product_rows_gives_each_connection_back()
        {
            string url = ConfigurationManager.AppSettings["LandaroMobileApiUrl"];
            using (var app = new System.Net.HttpListener())
            {
                // A minimal listener answers every request with the two-byte body {} and closes
                // the response. Its thread is a background thread, and its loop ends when
                // GetContext throws after the listener has been disposed.
                app.Prefixes.Add(url);
                app.Start();
                new System.Threading.Thread(() =>
                {
                    try { while (true) { var c = app.GetContext(); c.Response.OutputStream.Write(new byte[] { (byte)'{', (byte)'}' }, 0, 2); c.Response.Close(); } }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                System.Net.ServicePoint connections = System.Net.ServicePointManager.FindServicePoint(new Uri(url));
                int limit = connections.ConnectionLimit;
                // The connections that earlier calls' open responses hold under Mono are closed first.
                connections.CloseConnectionGroup("");
                // With one connection allowed, the second delete can only get a connection once
                // the first one has been given back.
                connections.ConnectionLimit = 1;
                string token = company_settings.arkamobil_token;
                // A token is put into the company settings for the delete calls, and the previous
                // token is restored in the finally block.
                company_settings.arkamobil_token = "token";
                try
                {
                    // The two deletes run one after the other on a worker thread. Because they are
                    // joined by &&, the second runs only if the first returned true.
                    var deletes = System.Threading.Tasks.Task.Run(() => ThirdParty.LandaroMobile.LandaroMobileAPI.ApiDeleteProductRowOnID("row-1", false)
                        && ThirdParty.LandaroMobile.LandaroMobileAPI.ApiDeleteProductRowOnID("row-2", false));
                    // Waits at most 10000 ms. A timeout or a false result fails the test with the
                    // message.
                    Assert.True(deletes.Wait(10000) && deletes.Result, "the second delete was held up");
                }
                finally
                {
                    connections.ConnectionLimit = limit;
                    company_settings.arkamobil_token = token;
                }
            }
        }
    }
}
