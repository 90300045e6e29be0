/*
 * Tests for the work order integrations. One drives the Apacta import from the work order screen's
 * local menu against a service started in the test, and checks the work orders, lines, documents
 * and app statuses it leaves behind. Another writes the active customers into a file in the Reeft
 * connector's folder, and a third reads a Reeft order line back. Static settings
 * (company_settings, workorder_settings, the license flag, ServicePointManager's limit) are
 * changed during the tests, and each change is undone in a finally block through a saved value or
 * a returned restore action, together with the rows the test inserted.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Apacta;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty.Reeft;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The integrations of the work orders: the Apacta import that the work order screen's local menu
    // runs ("Hent på alle"), against the Apacta stand-in (stubs/Apacta) at appSettings ApactaUrl, and the master
    // data that the settings menu's "Landaro2Reeft stamdata" writes for the Reeft connector into its folder.
    [Collection("Database")]
    public class ApactaReeftTests
    {
        /// <summary>
        /// Used both as the service's token and as the company's mobile app auth id, so the two
        /// match.
        /// </summary>
        internal const string Key = "apacta-test-key";

        // The company's mobile app settings as the company screen saves them for Apacta; the old ones are given back.
        internal static Action UseApacta(string statusToGet, string statusAfterGet)
        {
            // The seven settings are read into locals before they are overwritten; the returned
            // action writes these copies back.
            bool status = company_settings.mobil_app_status;
            string provider = company_settings.mobil_app_provider, auth = company_settings.mobil_app_auth_id, get = company_settings.mobil_app_data_01, after = company_settings.mobil_app_data_02;
            int autoGet = company_settings.mobil_app_auto_get_start, daysBack = company_settings.mobil_app_get_days_back;
            company_settings.mobil_app_status = true;
            company_settings.mobil_app_provider = "apacta";
            company_settings.mobil_app_auth_id = Key;
            // The test passes the statuses to fetch, separated by "|", here and the status that
            // fetched projects move to in the next setting.
            company_settings.mobil_app_data_01 = statusToGet;
            company_settings.mobil_app_data_02 = statusAfterGet;
            company_settings.mobil_app_auto_get_start = 0;
            company_settings.mobil_app_get_days_back = 0;
            // The closure captures the locals above, so calling it restores the values as they
            // were when UseApacta ran.
            return () =>
            {
                company_settings.mobil_app_status = status;
                company_settings.mobil_app_provider = provider;
                company_settings.mobil_app_auth_id = auth;
                company_settings.mobil_app_data_01 = get;
                company_settings.mobil_app_data_02 = after;
                company_settings.mobil_app_auto_get_start = autoGet;
                company_settings.mobil_app_get_days_back = daysBack;
            };
        }

        /// <summary>
        /// Calls the private Local_menu_ItemClick with a null sender and an item of the given key,
        /// as a click on that menu entry would.
        /// </summary>
        private static void LocalMenu(Work_order_2024 form, string key) =>
            form.GetType().GetMethod("Local_menu_ItemClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, new ItemEventArgs(new UltraExplorerBarItem(key)) });

        /// <summary>
        /// Creates a project whose description repeats its name, for the given contact and status,
        /// and returns the id the service gives back.
        /// </summary>
        internal static string Project(ApactaService apacta, string name, string contactId, string status) =>
            (string)apacta.Add("projects", new { name, description = name, contact_id = contactId, project_status_id = status, created = "2026-03-02T08:00:00", modified = "2026-03-02T08:00:00" })["id"];

        [Fact]
        public void Fetching_all_from_Apacta_makes_the_projects_of_the_status_set_up_work_orders_of_their_customers_and_moves_them_on_in_the_app()
        {
            Assert.NotNull(MainFormHost.Main);
            MainFormHost.Errors.Clear();
            // The employee's mobil_id matches the day sheet's created_by_id, and their Product_no
            // is AP-T, which is why the hours are later found as AP-T lines.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Gruppe, Valuta, Momskode, is_active) VALUES (1, 'AP-D1', 'Apacta kunde', 1, 'DKK', 1, 1);"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active) VALUES (1, 'AP-T', 1, 'Montørtime', 300, 450, 300, 0, 0, 1, 'time', 0, '', 1);"
                + " INSERT INTO Medarbejder (Company, Username, Name, IsActive, mobil_id, Product_no) VALUES (1, 'aptest', 'Apacta Montør', 1, 'ap-user-1', 'AP-T')");
            // After the inserts, the product list is reloaded, FixedAccounts is cleared and the
            // customer list is reloaded; the finally block repeats this after the deletes.
            Landaro.Utilities.ProductTools.GetStaticProductsList(true);
            Landaro.Utilities.GlobalVar.FixedAccounts = null;
            Landaro.Functions.InMemoryLists.Customers(true);
            // Starts as a no-op, so the finally block can call it even when the test fails before
            // UseApacta has run.
            Action restore = () => { };
            // Mono holds a connection for each response that the code reads to its end and leaves open (.NET gives it
            // back at the end), and the import leaves several open: room for them, as .NET has.
            int connections = System.Net.ServicePointManager.DefaultConnectionLimit;
            // The old limit is restored in finally.
            System.Net.ServicePointManager.DefaultConnectionLimit = 100;
            // A drawing attached to the project in the app comes along as a document of the work order.
            bool documents = Landaro.Utilities.LicenseUtils.Documents;
            // Turned on so the attachment below is taken in as a document; the old flag is put
            // back in finally.
            Landaro.Utilities.LicenseUtils.Documents = true;
            // A temporary file whose file URL the project's attachment points to.
            string drawing = Path.GetTempFileName();
            File.WriteAllText(drawing, "Tegning");
            using (var apacta = new ApactaService(ConfigurationManager.AppSettings["ApactaUrl"]) { Token = Key })
            {
                // These stay null until created; the cleanup passes "" in their place, so its
                // parameters always have a value.
                string open = null, done = null, file = null;
                try
                {
                    // The service is started before anything is added to it.
                    apacta.Start();
                    // The contact's erp_id is the customer number AP-D1, which the work order is
                    // expected to be billed to.
                    string contact = (string)apacta.Add("contacts", new { name = "Apacta kunde", erp_id = "AP-D1", created = "2026-03-01T08:00:00", modified = "2026-03-01T08:00:00" })["id"];
                    // st-open is in the list of statuses to fetch.
                    open = Project(apacta, "Ny varmepumpe", contact, "st-open");
                    // The montør's approved day sheet on it: two and a half hours.
                    apacta.Add("forms", new { project_id = open, is_draft = false, deleted = "false", form_date = "2026-03-02", time_from = "08:00", time_to = "10:30",
                        work_description = "Pumpe skiftet", created_by_id = "ap-user-1", created_by = new { id = "ap-user-1", full_name = "Apacta Montør" },
                        created = "2026-03-02T11:00:00", modified = "2026-03-02T11:00:00", approved = "2026-03-02T11:00:00", form_fields = new object[0], products = new object[0], forms_products = new object[0] });
                    // A project of a status that is not fetched stays in the app.
                    done = Project(apacta, "Afsluttet sag", contact, "st-done");
                    // Registered under the project's files endpoint with the temporary file's URL;
                    // its id is what the Documents row is found by.
                    file = (string)apacta.Add("projects/" + open + "/files", new { project_id = open, name = "tegning.txt", extension = "txt", file_url = new Uri(drawing).AbsoluteUri })["id"];
                    // Cleared here so the assertion that no message comes counts only what the
                    // import shows.
                    MainFormHost.Dialogs.Clear();

                    using (var form = MainFormHost.Open<Work_order_2024>("WorkOrder", "Arbejdsordre", "", 0))
                    {
                        // The settings are switched only after the screen is open, and the restore
                        // action is kept for the finally block.
                        restore = UseApacta("st-open|st-fetched", "st-fetched");
                        LocalMenu(form, "apacta_refresh_all");
                        Assert.Empty(MainFormHost.Errors);
                        // The work order header is found by mobil_id equal to the project id;
                        // billing customer and title are read as one joined value.
                        Assert.Equal("AP-D1|Ny varmepumpe", Convert.ToString(Exec("SELECT FakKundeNr + '|' + OpgTitle FROM OPGHVD_TMP WHERE mobil_id = @m", new SqlParameter("@m", open))));
                        // st-done is not in the fetch list, so no work order is made for that
                        // project.
                        Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE mobil_id = @m", new SqlParameter("@m", done))));
                        // The import moves the fetched project to the status after fetching, in
                        // the service's own data.
                        Assert.Equal("st-fetched", (string)apacta.Items("projects").Single(p => (string)p["id"] == open)["project_status_id"]);
                        // 08:00 to 10:30 is 2.5 hours, summed over the AP-T lines of this work
                        // order.
                        Assert.Equal(2.5m, Convert.ToDecimal(Exec("SELECT SUM(l.Antal) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.mobil_id = @m AND l.VareNr = 'AP-T'", new SqlParameter("@m", open))));
                        Assert.Equal("tegning.txt", Convert.ToString(Exec("SELECT FileName FROM Documents WHERE Mobil_id = @f", new SqlParameter("@f", file))));
                        // The file's details are read as a file: the project's file list is asked for once, and no message comes.
                        Assert.Single(apacta.Requests, r => r.Key == "GET projects/" + open + "/files");
                        // Cleared before the import, so this holds only for what the import itself
                        // shows.
                        Assert.Empty(MainFormHost.Dialogs);

                        // Fetched again, the project is the same work order and the day sheet the same line.
                        LocalMenu(form, "apacta_refresh_all");
                        // A second fetch of the same project keeps one header and the same 2.5
                        // hours, so neither the work order nor its line is duplicated.
                        Assert.Equal(1, Convert.ToInt32(Exec("SELECT COUNT(*) FROM OPGHVD_TMP WHERE mobil_id = @m", new SqlParameter("@m", open))));
                        Assert.Equal(2.5m, Convert.ToDecimal(Exec("SELECT SUM(l.Antal) FROM OPGLIN_TMP l JOIN OPGHVD_TMP h ON h.Id = l.wo_head_id WHERE h.mobil_id = @m AND l.VareNr = 'AP-T'", new SqlParameter("@m", open))));
                    }
                }
                finally
                {
                    // The settings, license flag, temporary file and connection limit are restored
                    // before the rows are deleted.
                    restore();
                    Landaro.Utilities.LicenseUtils.Documents = documents;
                    File.Delete(drawing);
                    System.Net.ServicePointManager.DefaultConnectionLimit = connections;
                    // The lines are deleted before their headers, found through the headers'
                    // mobil_id.
                    Exec("DELETE FROM OPGLIN_TMP WHERE wo_head_id IN (SELECT Id FROM OPGHVD_TMP WHERE mobil_id IN (@a, @b)); DELETE FROM OPGHVD_TMP WHERE mobil_id IN (@a, @b); DELETE FROM Documents WHERE Mobil_id = @f;"
                        + " DELETE FROM Debitor WHERE DebitorNr = 'AP-D1'; DELETE FROM Vare WHERE VareNr = 'AP-T'; DELETE FROM Medarbejder WHERE Username = 'aptest'", new SqlParameter("@a", open ?? ""), new SqlParameter("@b", done ?? ""), new SqlParameter("@f", file ?? ""));
                    Landaro.Functions.InMemoryLists.Customers(true);
                    Landaro.Utilities.GlobalVar.FixedAccounts = null;
                    Landaro.Utilities.ProductTools.GetStaticProductsList(true);
                }
            }
        }

        // The Reeft connector's folder as the work order settings keep it (their row of Parameters); the old row is given back.
        private static Action UseReeftFolder(string folder)
        {
            // The raw settings row is kept; if the query gives null, the restore deletes the row
            // instead of updating it.
            object saved = Exec("SELECT ParmIniFile FROM Parameters WHERE Company = 1 AND ParmName = 'workorder_settings' AND ParmUserId = '0'");
            // The settings are loaded before the folder is changed, so the save writes back the
            // other settings as they were read.
            workorder_settings.get_settings(1, 0, 1);
            workorder_settings.wo_landaro_2_reeft_folder = folder;
            workorder_settings.save_settings(1, 0, 1);
            return () =>
            {
                if (saved == null)
                    Exec("DELETE FROM Parameters WHERE Company = 1 AND ParmName = 'workorder_settings' AND ParmUserId = '0'");
                else
                    Exec("UPDATE Parameters SET ParmIniFile = @p WHERE Company = 1 AND ParmName = 'workorder_settings' AND ParmUserId = '0'", new SqlParameter("@p", saved));
                // Reloaded after the row is put back, so the static settings match the table
                // again.
                workorder_settings.get_settings(1, 0, 1);
            };
        }

        private static void SendCustomersToReeft()
        {
            // Opens the settings screen, calls its private customer button handler and disposes
            // the form.
            using (var form = MainFormHost.Open<landaro_to_reeft>("Settings", "Landaro2Reeft stamdata", "", 4))
                form.GetType().GetMethod("btn_debitor_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Sending_all_customers_to_Reeft_writes_the_active_ones_into_a_file_in_the_connectors_folder()
        {
            Assert.NotNull(MainFormHost.Main);
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // "N" formats the Guid as 32 hex digits without hyphens, giving each run its own
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "reeft-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // RF-D1 is active and has an address; RF-D2 is inactive and must not appear in the
            // file.
            Exec("INSERT INTO Debitor (Company, DebitorNr, Navn, Adresse1, PostNr, Bynavn, Gruppe, Valuta, Momskode, is_active) VALUES"
                + " (1, 'RF-D1', 'Reeft kunde', 'Havnevej 1', '8000', 'Aarhus', 1, 'DKK', 1, 1), (1, 'RF-D2', 'Tidligere kunde', '', '', '', 1, 'DKK', 1, 0)");
            Landaro.Functions.InMemoryLists.Customers(true);
            Action restore = UseReeftFolder(folder);
            try
            {
                SendCustomersToReeft();

                Assert.Empty(MainFormHost.Errors);
                // Exactly one cu_*.txt file is expected in the folder; it is read as Windows-1252.
                string text = File.ReadAllText(Directory.GetFiles(folder, "cu_*.txt").Single(), System.Text.Encoding.GetEncoding(1252));
                // The expected fields are separated by ";": a leading 5, then the quoted number,
                // name, address, an empty field, postcode and city.
                Assert.Contains("5;\"RF-D1\";\"Reeft kunde\";\"Havnevej 1\";\"\";\"8000\";\"Aarhus\"", text);
                Assert.DoesNotContain("RF-D2", text);
                // A dialog whose entry starts with "Reeft:" follows a successful write.
                Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("Reeft:"));

                // Without its folder the connector gets nothing, and the user is told.
                Directory.Delete(folder, true);
                // Cleared so that the checks below see only the second send's dialogs.
                MainFormHost.Dialogs.Clear();
                SendCustomersToReeft();
                // The send does not create the missing folder.
                Assert.False(Directory.Exists(folder));
                Assert.Contains(MainFormHost.Dialogs, d => d.StartsWith("Advarsel!:"));
                Assert.DoesNotContain(MainFormHost.Dialogs, d => d.StartsWith("Reeft:"));
            }
            finally
            {
                // Restores the folder setting before the customers are deleted.
                restore();
                Exec("DELETE FROM Debitor WHERE DebitorNr IN ('RF-D1', 'RF-D2')");
                Landaro.Functions.InMemoryLists.Customers(true);
                // Deleted only if it still exists, since the second part of the test has already
                // removed it.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        // An order line written for Reeft reads back as the same order when a comment holds the separator.
        [Fact]
        public void Reeft_order_line_with_the_separator_in_its_comment_reads_back_as_the_order()
        {
            // The comment holds ";", the same character used as the separator.
            var order = new Landaro.Utilities.reeft_ordre("", ';') { Kommentar = "Ring først; nøgle under måtten", Land = "DK" };
            // Writes the order as a line with number 1001 and parses that line again with the same
            // separator; the asserts check that the number and the country come back.
            var read = new Landaro.Utilities.reeft_ordre(Landaro.Utilities.reeft_ordre.return_line(1001, order, ";"), ';');
            Assert.Equal("1001", read.Sagsnummer);
            Assert.Equal("DK", read.Land);
        }
    }
}
