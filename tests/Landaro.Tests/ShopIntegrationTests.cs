using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using Landaro.ThirdParty.Shipmondo;
using Landaro.Utilities;
using Shipmondo;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // "Opret forsendelse" in the sales order's side menu (the Shipmondo group that customer setting 00003 adds): the
    // order's delivery address and the company as sender go to AddShipment, which books the shipment at the Shipmondo
    // API that appSettings "ShipmondoUrl" names (stubs/Shipmondo here); "Oversigt" lists the booked shipments.
    [Collection("Database")]
    public class ShopIntegrationTests : IDisposable
    {
        private const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'SH-D1');"
            + " DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'SH-D1'; DELETE FROM Debitor WHERE DebitorNr = 'SH-D1';"
            + " DELETE FROM Parameters WHERE Company = 1 AND ParmName = 'shipmondo'";
        private readonly ShipmondoService _service;
        private readonly MainformLandaro _main;
        private readonly bool _setting00003 = developer_settings.CustomerSetting00003;
        private readonly System.Collections.Concurrent.ConcurrentBag<string> _messages = new System.Collections.Concurrent.ConcurrentBag<string>();

        private static string Texts(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Texts));

        public ShopIntegrationTests()
        {
            _main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            _service = new ShipmondoService(ConfigurationManager.AppSettings["ShipmondoUrl"]) { User = "landaro", Key = "sm-key", Balance = 500m };
            _service.AddProduct("gls", "GLS", "DK", "DK", new ShipmondoService.Product { Code = "GLSDK_SD", Name = "GLS Shop Delivery", RequiredParcelFields = "quantity,weight", Price = 45m });
            _service.Printers.Add(new[] { "lager-pc", "Zebra", "Lager", "zpl" });
            _service.Start();
            Exec(Clean + "; INSERT INTO Debitor (Company, DebitorNr, Navn, Adresse1, PostNr, Bynavn, Email, Mobil, Gruppe, Valuta, Momskode, is_active)"
                + " VALUES (1, 'SH-D1', 'Shop Kunde', 'Havnevej 2', '5000', 'Odense C', 'kunde@shop.example', '22334455', 1, 'DKK', 1, 1)");
            Functions.InMemoryLists.Customers(true);
            // The account and the default carrier and product, as the Shipmondo settings screen saves them.
            ShipmondoParameters.User = "landaro";
            ShipmondoParameters.Key = "sm-key";
            ShipmondoParameters.CarrierCode = "gls";
            ShipmondoParameters.ProductCode = "GLSDK_SD";
            ShipmondoParameters.save_settings(1, 0, 1);
            Functions.UpdInMemoryLists.upd_ShipmondoParameters(true);
            developer_settings.CustomerSetting00003 = true;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is Functions.search_form_debitor pick))
                {
                    _messages.Add(Texts(f));
                    return false;
                }
                // The customer is picked; the search closes whatever the pick does.
                try { pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "SH-D1"); }
                finally { f.DialogResult = DialogResult.OK; }
                return true;
            };
        }

        public void Dispose()
        {
            MainFormHost.OnDialog = null;
            foreach (Form f in _main.MdiChildren) f.Close();
            developer_settings.CustomerSetting00003 = _setting00003;
            _service.Dispose();
            Exec(Clean);
            Functions.InMemoryLists.Customers(true);
            Functions.UpdInMemoryLists.upd_ShipmondoParameters(true);
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);

        private static void Call(object form, string method, params object[] args) =>
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

        // The Shipmondo side-menu item of the sales order screen clicked; returns the window it opened.
        private T SideMenu<T>(Shared_forms.SalesOrder order, string key) where T : Form
        {
            Form[] before = _main.MdiChildren;
            var menu = Field<UltraExplorerBar>(order, "local_menu");
            Call(order, "local_menu_ItemClick", menu, new ItemEventArgs(menu.Groups["Shipmondo"].Items[key]));
            Application.DoEvents();
            return _main.MdiChildren.Except(before).OfType<T>().Single();
        }

        // "Salgsordre" through the dispatch, with a new draft for SH-D1 (picked in the customer search).
        private static Shared_forms.SalesOrder NewOrder()
        {
            var order = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0);
            Call(order, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(order, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("addinvoice")));
            return order;
        }

        private static void AddParcel(AddShipment screen, string name, int weight)
        {
            Field<UltraTextEditor>(screen, "TbxParcelName").Text = name;
            screen.TbxParcelWeightInGram.Value = weight;
            Call(screen, "BtnAddParcel_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void Shipment_of_a_sales_order_is_booked_at_Shipmondo_with_its_address_and_parcels_and_listed()
        {
            var order = NewOrder();
            var screen = SideMenu<AddShipment>(order, "ShipmondoAdd");
            // The carrier and product of the settings are chosen from what the API offers for DK -> DK.
            Assert.Equal("gls|GLSDK_SD", Field<UltraComboEditor>(screen, "CbxCarrier").Value + "|" + Field<UltraComboEditor>(screen, "CbxProductCode").Value);
            AddParcel(screen, "Kasse 1", 2500);
            AddParcel(screen, "Kasse 2", 800);
            Call(screen, "BtnSendRequest_Click", null, EventArgs.Empty);

            Assert.True(screen.RequestSendt);
            Assert.True(screen.IsDisposed);
            var sent = _service.Shipments.Single();
            Assert.Equal("Shop Kunde|Havnevej 2|5000|Odense C|DK",
                string.Join("|", new[] { "name", "address1", "zipcode", "city", "country_code" }.Select(k => (string)sent["receiver"][k])));
            Assert.Equal("Demo ApS|Hovedgaden 1|8000|DK", string.Join("|", new[] { "name", "address1", "zipcode", "country_code" }.Select(k => (string)sent["sender"][k])));
            Assert.Equal("GLSDK_SD|1x2500|1x800", (string)sent["product_code"] + "|" + string.Join("|", sent["parcels"].Select(p => p["quantity"] + "x" + p["weight"])));
            Assert.Empty(MainFormHost.Errors);

            // "Oversigt" lists what the account holds: the shipment and the balance less its price (2 x 45).
            var list = SideMenu<ListOfShipments>(order, "ShipmondoList");
            var rows = Field<UltraGrid>(list, "GridParcel").Rows;
            Assert.Equal("1|Shop Kunde|Odense C", string.Join(";", rows.Select(r => r.Cells["Id"].Value + "|" + r.Cells["ReceiverName"].Value + "|" + r.Cells["ReceiverCity"].Value)));
            Assert.Contains("410,00", Field<Control>(list, "LblBalance").Text);
        }

        [Fact]
        public void Shipment_without_parcels_is_not_sent_and_one_the_API_refuses_keeps_the_screen_open()
        {
            var order = NewOrder();
            var screen = SideMenu<AddShipment>(order, "ShipmondoAdd");

            // No parcel: the screen marks it and sends nothing.
            Call(screen, "BtnSendRequest_Click", null, EventArgs.Empty);
            Assert.True(Field<Control>(screen, "ValParcels").Visible);
            Assert.False(screen.RequestSendt);

            // A parcel without its required weight is not added.
            AddParcel(screen, "Kasse", 0);
            Assert.True(Field<Control>(screen, "ValParcelWeightInGram").Visible);
            Assert.Empty(screen.ThisShipment.Parcels);

            // The account cannot pay the shipment: the API refuses it, the error is shown and the screen stays open.
            _service.Balance = 10m;
            AddParcel(screen, "Kasse", 1200);
            Call(screen, "BtnSendRequest_Click", null, EventArgs.Empty);
            Assert.Empty(_service.Shipments);
            Assert.False(screen.RequestSendt);
            Assert.False(screen.IsDisposed);
            Assert.Equal(DialogResult.Cancel, screen.DialogResult);
            Assert.Contains(_messages, m => m.Contains("422"));
        }
    }
}
