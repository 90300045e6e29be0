/*
 * Tests three integrations through the hosted main form: the scan import of the purchase order
 * screen, a Shipmondo shipment from the sales order's side menu, and the product transfer to the
 * mobile app. The import and transfer tests change the company settings through
 * company_settings.save_settings, which stores them in FIRMINFO. Both therefore save the settings
 * column first and write it back in their finally blocks. The shipment test uses the
 * ShipmondoService held by the shop integration tests, which records each shipment sent. The
 * transfer test uses a MobileApiService whose records are created and then read back. Field, Call,
 * Type, Tool and OpenAtStartUp come from the using static imports.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty.Shipmondo;
using Landaro.Utilities;
using LandaroMobileApi;
using Newtonsoft.Json.Linq;
using Shipmondo;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.KreditorJobsTests;

namespace Landaro.Tests
{
    // The third-party imports and bookings: the Ediva import of the purchase order screen, the
    // Shipmondo shipment of the sales order's side menu and the product transfer to the field-service app.
    [Collection("Database")]
    public class EdivaShipmondoAndAppTransferTests
    {
        // "Indlæs" of the purchase order screen's Ediva group: an export file whose second account line has no amount
        // is not made into an invoice of its first line only; it goes to Ignore.
        [Fact]
        public void Ediva_file_with_a_line_without_amount_is_not_imported_with_its_other_lines_only()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // A uniquely named folder, so leftovers of another run are never read; it is deleted
            // with its Ignore subfolder at the end.
            string folder = Path.Combine(Path.GetTempPath(), "i206-ediva-" + Guid.NewGuid().ToString("N"));
            // Purchase lines are removed before their headers, then the test supplier.
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE FakKundeNr = 'I206-K1'); DELETE FROM PurchTable_TMP WHERE FakKundeNr = 'I206-K1';"
                + " DELETE FROM Kreditor WHERE KreditorNr = 'I206-K1'";
            string settings = Convert.ToString(Exec("SELECT settings FROM FIRMINFO WHERE Company = 1"));
            // The supplier number matches Field2 of the file's header.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, Momskode, vat_code, Betalingskode, is_active) VALUES (1, 'I206-K1', 'Ediva Leverandør', 1, 'DKK', 1, 1, 1, 1)");
            // Cleared here and again in finally, so this test and the next both start with no
            // value in it.
            GlobalVar.FixedAccounts = null;
            Directory.CreateDirectory(folder);
            // The two DataLine elements differ in Field6: 600 on the first and empty on the
            // second, the missing amount this test is about.
            File.WriteAllText(Path.Combine(folder, "ediva-4712.xml"), "<Export><Data><Id>4712</Id><Field1>1</Field1><Field2>I206-K1</Field2><Field3>Ediva Leverandør</Field3>"
                + "<Field4>2026-03-02</Field4><Field5>2026-03-02</Field5><Field6>2026-03-10</Field6><Field7>800</Field7><Field8>200</Field8><Field9>1000</Field9><Field10>DKK</Field10>"
                + "<Field11>F-2302</Field11><Field12>0</Field12><Field22>Kontorartikler</Field22>"
                + "<DataLine><Field1>K1</Field1><Field2>2710</Field2><Field3>Kontorartikler</Field3><Field5>I25</Field5><Field6>600</Field6><Field7>Papir</Field7></DataLine>"
                + "<DataLine><Field1>K1</Field1><Field2>2710</Field2><Field3>Kontorartikler</Field3><Field5>I25</Field5><Field6></Field6><Field7>Toner</Field7></DataLine></Data></Export>");
            try
            {
                company_settings.settings = 1;
                company_settings.doc_scan_status = true;
                company_settings.doc_scan_provider = "Ediva";
                company_settings.doc_scan_import_folder = folder;
                // The fields are set first and then saved, because the import reads its provider
                // and folder from the stored settings.
                company_settings.save_settings();
                using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                {
                    // The menu item is searched across every group by key; Single throws unless
                    // exactly one item has it.
                    UltraExplorerBarItem item = Field<UltraExplorerBar>(form, "local_menu").Groups.Cast<UltraExplorerBarGroup>().SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "Ediva_get_all");
                    Call(form, "local_menu_ItemClick", null, new ItemEventArgs(item));
                    // No header for the supplier, so not even the line that has an amount was
                    // imported.
                    Assert.Equal(0, Convert.ToInt32(Exec("SELECT COUNT(*) FROM PurchTable_TMP WHERE FakKundeNr = 'I206-K1'")));
                    // The file is moved into an Ignore subfolder; on failure, the message lists
                    // every file under the folder.
                    Assert.True(File.Exists(Path.Combine(folder, "Ignore", "ediva-4712.xml")), string.Join("\n", Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
                }
            }
            finally
            {
                // Restores the settings text saved before the test.
                Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new SqlParameter("@s", (object)settings ?? DBNull.Value));
                company_settings.settings = 1;
                Exec(Clean);
                GlobalVar.FixedAccounts = null;
                Directory.Delete(folder, true);
            }
        }

        // "Opret forsendelse": a product that the own agreement is open for, with the box left unticked, is booked
        // without the own agreement.
        [Fact]
        public void Shipment_with_own_agreement_unticked_is_booked_without_it()
        {
            // The shop integration test object sets up the service and is disposed with the using
            // block.
            using (var shop = new ShopIntegrationTests())
            {
                // The service sits in a private field of that object, so it is read by name.
                var service = (ShipmondoService)typeof(ShopIntegrationTests).GetField("_service", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shop);
                // OwnAgreementAvailable opens the own agreement box for this product, so leaving
                // it unticked is a real choice.
                service.AddProduct("gls", "GLS", "DK", "DK", new ShipmondoService.Product { Code = "GLSDK_HD", Name = "GLS Home Delivery", RequiredParcelFields = "quantity,weight", Price = 60m, OwnAgreementAvailable = true });
                var main = MainFormHost.Main;
                var order = MainFormHost.Open<SalesOrder>("Sales", "Salgsordre", "", 0);
                Call(order, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(order, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("addinvoice")));
                // The children before the menu click, so the new shipment screen is the one child
                // that was not there yet.
                Form[] before = main.MdiChildren;
                var menu = Field<UltraExplorerBar>(order, "local_menu");
                Call(order, "local_menu_ItemClick", menu, new ItemEventArgs(menu.Groups["Shipmondo"].Items["ShipmondoAdd"]));
                // Lets the shipment screen open before it is looked for.
                Application.DoEvents();
                var screen = main.MdiChildren.Except(before).OfType<AddShipment>().Single();

                Type(screen, "CbxProductCode", "GLSDK_HD");
                Field<UltraCheckEditor>(screen, "CbxOwnAgreement").Checked = false;
                Field<UltraTextEditor>(screen, "TbxParcelName").Text = "Kasse";
                // Weight in grams, one of the fields the product requires.
                screen.TbxParcelWeightInGram.Value = 1500;
                Call(screen, "BtnAddParcel_Click", null, EventArgs.Empty);
                // The parcel is added before the request is sent, so the request carries it.
                Call(screen, "BtnSendRequest_Click", null, EventArgs.Empty);

                Assert.True(screen.RequestSendt);
                var sent = service.Shipments.Single();
                // bool.ToString gives False, so the expected text is the product code, a bar and
                // False.
                Assert.Equal("GLSDK_HD|False", (string)sent["product_code"] + "|" + (bool)sent["own_agreement"]);
            }
        }

        // "Opdater/opret alle" products on the integration screen's Landaro Mobil tab: a new product reaches the app
        // with its sales price.
        [Fact]
        public void Product_transfer_to_the_app_sends_the_sales_price()
        {
            _ = MainFormHost.Main;
            // The product is shown in the app and has a sales price of 125.5, which the app must
            // receive.
            Exec("DELETE FROM Vare WHERE VareNr = 'I206-P1'; INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, Enhedsalg, Salgsmomskode, Transportmaade, is_active, show_on_mobilapp)"
                + " VALUES (1, 'I206-P1', 1, 'Varmepumpe', 80, 125.5, 80, 0, 0, 0, 'stk', 0, '', 1, 1)");
            // Called after the insert and again in finally after the delete.
            ProductTools.GetStaticProductsList(true);
            // Kept as the raw value and written back in finally as an nvarchar parameter.
            object settings = Exec("SELECT settings FROM FIRMINFO WHERE Company = 1");
            using (var api = new MobileApiService(ConfigurationManager.AppSettings["LandaroMobileApiUrl"]))
            {
                // Company, department and employee are created in order, each taking the id of the
                // record made before it; the account then binds the login to the employee.
                JObject company = api.Add("Companies", new { name = "Servicefirma" });
                JObject department = api.Add("Departments", new { name = "Service", companyId = company["id"] });
                JObject employee = api.Add("Employees", new { name = "Montør", departmentId = department["id"] });
                api.Account("montor@servicefirma.dk", "hemmelig", (string)employee["id"]);
                // Started once the records and the account exist.
                api.Start();
                // Mono keeps a connection taken for each response left open (see MobileSyncTests).
                System.Net.ServicePoint connections = System.Net.ServicePointManager.FindServicePoint(new Uri(api.Prefix));
                // The old limit is kept and restored in finally.
                int limit = connections.ConnectionLimit;
                connections.ConnectionLimit = 100;
                company_settings.set_settings(1);
                company_settings.mobil_app_status = true;
                company_settings.mobil_app_provider = "arkamobile";
                company_settings.arkamobil_username = "montor@servicefirma.dk";
                company_settings.arkamobil_password = "hemmelig";
                // Saved before the employee is cleared below, so that clearing changes only the
                // value held in memory.
                company_settings.save_settings();
                // The app employee as a program that has not yet logged in to this account holds it (the login fills it in).
                company_settings.arkamobil_employee = "";
                try
                {
                    using (var form = MainFormHost.Open<Landaro.Shared_forms.all_modules.Integration>("Settings", "Integration", "", 4))
                    {
                        // The edit tool comes first, so the screen is in edit mode when its update
                        // button is clicked.
                        Tool(form, "edit");
                        Field<Infragistics.Win.Misc.UltraButton>(form, "BtnArkeMobileUpdProducts").PerformClick();
                    }
                    JObject product = api.Items("Products").Single(p => (string)p["erpNumber"] == "I206-P1");
                    // The price the app holds must equal the StdSalg value of the inserted
                    // product.
                    Assert.Equal(125.5m, (decimal?)product["salesPrice"]);
                }
                finally
                {
                    Exec("UPDATE FIRMINFO SET settings = @s WHERE Company = 1", new SqlParameter("@s", settings ?? DBNull.Value) { SqlDbType = System.Data.SqlDbType.NVarChar });
                    company_settings.set_settings(1);
                    connections.ConnectionLimit = limit;
                    Exec("DELETE FROM Vare WHERE VareNr = 'I206-P1'");
                    ProductTools.GetStaticProductsList(true);
                }
            }
        }
    }
}
