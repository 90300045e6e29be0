using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The stock step of the sales posting (043 BookingFuncs): an invoice with a stock item and a service, drafted and
    // booked through the SalesOrder screen ("Salgsordre") and posted by the main form's task loop. The chart, customer
    // and stock item PT-1 (stock code 2, "Styk og Kostpris") are those of PostingTests.
    [Collection("Database")]
    public class SalesStockPostingTests
    {
        private static readonly string OrgLayout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "frx", "_Org", "System", "DebitorFakKre_dk.frx");

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Tool(Form form, string key) =>
            form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key)) });

        private static decimal Sum(string sql, int nr, string key) =>
            Convert.ToDecimal(Exec(sql, new SqlParameter("@nr", nr), new SqlParameter("@k", key)));

        [Fact]
        public void A_sales_invoice_moves_the_stock_of_its_stock_line_and_posts_its_service_line()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            var setup = new PostingTests();
            const string Accounts = "'1010', '14100', '5600', '1310', '5500', '99999'";
            const string Clean = "DELETE FROM FAKLIN_TMP WHERE FakHvd_id IN (SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Finansposter WHERE Company = 1 AND BilagsNr IN (SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND KontoNr IN (" + Accounts + ");"
                + " DELETE FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1'); DELETE FROM FAKHVD WHERE FakKundeNr = 'PT-D1';"
                + " DELETE FROM Debpost WHERE KontoNr = 'PT-D1'; DELETE FROM finance_period WHERE Company = 1 AND year_text = 'SSP';"
                + " DELETE FROM Vare WHERE Company = 1 AND VareNr = 'SSP-Y'; DELETE FROM FinansKonti WHERE Company = 1 AND KontoNr IN ('1310', '5500')";
            object lastMove = Exec("SELECT COALESCE(MAX(id), 0) FROM InvenTransactions");
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime workDate = GlobalVar.WorkDate;
            // A service item as the item card keeps it (item type 1 "Ydelse", stock code 0), and the consumption and stock accounts in the chart.
            Exec(Clean + "; UPDATE Debitor SET is_active = 1, vat_code = 1 WHERE DebitorNr = 'PT-D1';"
                + " INSERT INTO Vare (Company, VareNr, Gruppe, Navn, StdKost, StdSalg, Sidstekost, Beholdning, Lagerkode, VareType, is_active) VALUES (1, 'SSP-Y', 1, 'Montage', 0, 300, 0, 0, 0, 1, 1);"
                + " INSERT INTO FinansKonti (Company, KontoNr, Beskrivelse, KontoType, account_no) VALUES (1, '1310', 'Vareforbrug', 'Drift', 1310), (1, '5500', 'Lager', 'Status', 5500);"
                + " INSERT INTO finance_period (Company, month, start_date, end_date, year_text, year_start, year_end, status_type, is_closed) VALUES (1, @m, @first, @last, 'SSP', @y, @y, 0, 0)",
                new SqlParameter("@m", first.Month), new SqlParameter("@first", first), new SqlParameter("@last", first.AddMonths(1).AddDays(-1)), new SqlParameter("@y", first.Year));
            GlobalVar.WorkDate = DateTime.Today;
            GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
            Functions.InMemoryLists.Customers(true);
            ProductTools.GetStaticProductsList(true);
            Directory.CreateDirectory(Path.GetDirectoryName(OrgLayout));
            File.WriteAllText(OrgLayout, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><ReportPage Name=\"Page1\"/></Report>");
            var answered = new System.Collections.Generic.HashSet<Form>();
            MainFormHost.OnDialog = f =>
            {
                if (f is Functions.search_form_debitor pick)
                {
                    pick.gridValgFrom.ActiveRow = pick.gridValgFrom.Rows.FirstOrDefault(r => Convert.ToString(r.Cells["DebitorNr"].Value) == "PT-D1");
                    f.DialogResult = DialogResult.OK;
                    return true;
                }
                if (f is Shared_forms.BookSalesOrderPrompt book)
                {
                    book.CbPayment.Value = 1;
                    f.DialogResult = answered.Add(f) ? DialogResult.OK : DialogResult.Cancel;
                    return true;
                }
                return false;
            };
            try
            {
                using (var form = MainFormHost.Open<Shared_forms.SalesOrder>("Sales", "Salgsordre", "", 0))
                {
                    Tool(form, "addinvoice");
                    int id = Convert.ToInt32(Exec("SELECT id FROM FAKHVD_TMP WHERE FakKundeNr = 'PT-D1'"));
                    // The stock line (2 x PT-1 at 100, cost 40) and the service line (1 x SSP-Y at 300), each with its item's type and stock code.
                    foreach (var l in new[] { new object[] { 1, "PT-1", "Posting vare", 2m, 100m, 40m, 2, 0 }, new object[] { 2, "SSP-Y", "Montage", 1m, 300m, 0m, 0, 1 } })
                        Exec("INSERT INTO FAKLIN_TMP (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Enhed, RabatPct, Pris, Ialt, VareMomsKode, VareGruppe, VareKøbsPris, VareSalgsFinansNr,"
                            + " VareForbrugFinansNr, LagerFinansNr, LeveringsDato, MomsPct, Moms, OrdreAntal, LevAntal, RestAntal, FakAntal, FakHvd_id, PrisRV, IaltRV, MomsRV, tax_code, AfgiftPrLine, AfgiftPrLineRV, came_from, NetWeight, GrossWeight, LagerKode, Varetype)"
                            + " SELECT Company, BilagsType, BilagsNr, @n, 1, @nr, @navn, @antal, 'stk', 0, @pris, @ialt, 1, 1, @kost, '1010', '1310', '5500', LeveringsDato, 25, @moms, @antal, @antal, 0, 0, id, @pris, @ialt, @moms, 1, 0, 0, '', 0, 0, @kode, @type"
                            + " FROM FAKHVD_TMP WHERE id = @id", new SqlParameter("@id", id), new SqlParameter("@n", l[0]), new SqlParameter("@nr", l[1]), new SqlParameter("@navn", l[2]), new SqlParameter("@antal", l[3]),
                            new SqlParameter("@pris", l[4]), new SqlParameter("@ialt", (decimal)l[3] * (decimal)l[4]), new SqlParameter("@moms", (decimal)l[3] * (decimal)l[4] / 4), new SqlParameter("@kost", l[5]),
                            new SqlParameter("@kode", l[6]), new SqlParameter("@type", l[7]));
                    Tool(form, "udlæs");
                    var orders = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(form, "GridOrders");
                    orders.ActiveRow = orders.Rows.First(r => Convert.ToInt32(r.Cells["id"].Value) == id);
                    Tool(form, "indlæs");
                    Tool(form, "book");
                    Assert.Contains(GlobalVar.SalesOrderToBook, b => b.Id == id);
                }
                decimal stock = Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'"));

                var loop = new System.Threading.Thread(() => typeof(MainformLandaro).GetMethod("RunQueues", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null));
                loop.Start();
                DateTime until = DateTime.Now.AddSeconds(120);
                while (!loop.Join(50) && DateTime.Now < until) Application.DoEvents();
                Assert.False(loop.IsAlive, "the task loop did not end");

                int nr = Convert.ToInt32(Exec("SELECT BilagsNr FROM FAKHVD WHERE FakKundeNr = 'PT-D1'"));
                Assert.Equal("PT-1|SSP-Y", string.Join("|", Enumerable.Range(1, 2).Select(n => Exec("SELECT VareNr FROM FAKLIN WHERE FakHvd_id IN (SELECT id FROM FAKHVD WHERE FakKundeNr = 'PT-D1') AND LinieNr = @n", new SqlParameter("@n", n)))));
                // Both lines' revenue and VAT against the customer; consumption and stock value for the stock line's cost only (2 x 40).
                Assert.Equal("-500.00|-125.00|625.00|80.00|-80.00|0.00", string.Join("|", new[] { "1010", "14100", "5600", "1310", "5500", "99999" }.Select(k => Sum(
                    "SELECT COALESCE(SUM(BelobRV), 0) FROM Finansposter WHERE Company = 1 AND KontoNr = @k AND BilagsNr = @nr", nr, k).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
                // The stock item's stock moved out by the quantity sold.
                Assert.Equal(-2m, Convert.ToDecimal(Exec("SELECT COALESCE(SUM(quantity), 0) FROM InvenTransactions WHERE Company = 1 AND item_number = 'PT-1'")) - stock);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                GlobalVar.SalesOrderToBook.Clear();
                Exec("DELETE FROM InvenTransactions WHERE Company = 1 AND item_number IN ('PT-1', 'SSP-Y') AND id > @last; " + Clean, new SqlParameter("@last", lastMove));
                File.Delete(OrgLayout);
                GlobalVar.WorkDate = workDate;
                GlobalVar.finance_period_list = new System.Collections.Generic.List<Utilities.Enities.finance_period_class.finance_period_data>();
                setup.Dispose();
            }
        }

        // "oio_import" of the purchase order screen's menu (PurchaseOrder, opened as the main form opens it at start-up):
        // each OIO import setting's folder is read, and an OIOUBL invoice that the supplier sent there becomes a draft
        // purchase invoice for the creditor whose VAT number the document names, with its lines; the file goes to Done,
        // an empty file to Ignore.
        [Fact]
        public void A_received_oioubl_invoice_becomes_a_purchase_invoice_of_its_supplier()
        {
            MainformLandaro main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            string folder = Path.Combine(Path.GetTempPath(), "landaro-oio-" + Guid.NewGuid().ToString("N"));
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr = '77001'); DELETE FROM PurchTable_TMP WHERE KreBilagsNr = '77001';"
                + " DELETE FROM oio_import_settings WHERE name = 'SSP'; DELETE FROM Kreditor WHERE Company = 1 AND KreditorNr = 'SSP-K1'";
            bool vatCode = Convert.ToInt32(Exec("SELECT COUNT(*) FROM tax_code WHERE Company = 1 AND id = 2")) == 0;
            Exec(Clean + (vatCode ? "; INSERT INTO tax_code (Company, vat_code_txt, vat_account, vat_rate, vat_type, id, is_active) VALUES (1, 'Købsmoms 25%', '14200', 25, 2, 2, 1)" : "")
                + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode) VALUES (1, 'SSP-K1', 'Grossist A/S', 1, 'DKK', 'DK29399018', 2, 1);"
                + " INSERT INTO oio_import_settings (Company, name, creditor, product, format, path_import, ftp_import) VALUES (1, 'SSP', 'SSP-K1', '', @f, @p, 0)",
                new SqlParameter("@f", (int)oio_purchase_import_formats.Default), new SqlParameter("@p", folder));
            GlobalVar.VatCodeList = null;
            GlobalVar.tax_code_list = new System.Collections.Generic.List<Utilities.Enities.tax_code_class.tax_code_data>();
            Directory.CreateDirectory(folder);
            const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            File.WriteAllText(Path.Combine(folder, "faktura-77001.xml"), "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                + "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\">"
                + "<cbc:UBLVersionID>2.0</cbc:UBLVersionID><cbc:CustomizationID>OIOUBL-2.02</cbc:CustomizationID><cbc:ID>77001</cbc:ID><cbc:IssueDate>2026-03-02</cbc:IssueDate>"
                + "<cbc:InvoiceTypeCode listAgencyID=\"320\" listID=\"urn:oioubl:codelist:invoicetypecode-1.1\">380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
                + "<cac:OrderReference><cbc:ID>IO-5</cbc:ID></cac:OrderReference>"
                + "<cac:AccountingSupplierParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK29399018</cbc:EndpointID><cac:PartyIdentification><cbc:ID schemeID=\"DK:CVR\">DK29399018</cbc:ID></cac:PartyIdentification>"
                + "<cac:PartyName><cbc:Name>Grossist A/S</cbc:Name></cac:PartyName><cac:PostalAddress><cbc:StreetName>Havnevej</cbc:StreetName><cbc:CityName>Aarhus</cbc:CityName><cbc:PostalZone>8000</cbc:PostalZone>"
                + "<cac:Country><cbc:IdentificationCode>DK</cbc:IdentificationCode></cac:Country></cac:PostalAddress></cac:Party></cac:AccountingSupplierParty>"
                + "<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK12345678</cbc:EndpointID><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
                + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">30.00</cbc:TaxAmount><cac:TaxSubtotal><cbc:TaxableAmount currencyID=\"DKK\">120.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=\"DKK\">30.00</cbc:TaxAmount>"
                + "<cac:TaxCategory><cbc:ID>StandardRated</cbc:ID><cbc:Percent>25</cbc:Percent><cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal></cac:TaxTotal>"
                + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">120.00</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID=\"DKK\">30.00</cbc:TaxExclusiveAmount>"
                + "<cbc:TaxInclusiveAmount currencyID=\"DKK\">150.00</cbc:TaxInclusiveAmount><cbc:PayableAmount currencyID=\"DKK\">150.00</cbc:PayableAmount></cac:LegalMonetaryTotal>"
                + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">3</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">120.00</cbc:LineExtensionAmount>"
                + "<cac:Item><cbc:Description>Skrue 5x40</cbc:Description><cbc:Name>Skrue</cbc:Name><cac:SellersItemIdentification><cbc:ID>G-540</cbc:ID></cac:SellersItemIdentification></cac:Item>"
                + "<cac:Price><cbc:PriceAmount currencyID=\"DKK\">40.00</cbc:PriceAmount><cbc:BaseQuantity unitCode=\"EA\">1</cbc:BaseQuantity></cac:Price></cac:InvoiceLine></Invoice>");
            // An empty file that lies beside it is set aside, not read.
            File.WriteAllText(Path.Combine(folder, "tom.xml"), "");
            // The program reads the document's amounts as a Danish Windows does (decimal comma).
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("da-DK");
            string saved = Convert.ToString(Exec("SELECT settings FROM AppUsers WHERE Id = 1"));
            Form form = null;
            try
            {
                var settings = new Landaro.Parameters.user_settings(GlobalVar._CurrentUserId);
                settings.StartupPurchaseOrder = true;
                Landaro.Parameters.user_settings.save_settings(settings);
                Form[] before = main.MdiChildren;
                typeof(MainformLandaro).GetMethod("OpenSetStartUpForms", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
                Application.DoEvents();
                form = main.MdiChildren.Except(before).OfType<Shared_forms.PurchaseOrder>().Single();
                form.GetType().GetMethod("local_menu_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("oio_import")) });

                string trail = string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString())).Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
                Assert.True(File.Exists(Path.Combine(folder, "Done", "faktura-77001.xml")), trail);
                Assert.True(File.Exists(Path.Combine(folder, "Ignore", "tom.xml")), trail);
                Assert.Equal("SSP-K1|Grossist A/S|2026-03-02|IO-5|150.00", Convert.ToString(Exec("SELECT FakKundeNr + '|' + FakKundeNavn + '|' + CONVERT(varchar(10), BilagsDato, 120) + '|' + OrdreReference + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchTable_TMP WHERE KreBilagsNr = '77001'")));
                Assert.Equal("G-540|3.00000|40.00000|120.00", Convert.ToString(Exec("SELECT VareNr + '|' + CAST(Antal AS varchar(20)) + '|' + CAST(Pris AS varchar(20)) + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr = '77001')")));
            }
            finally
            {
                form?.Close();
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Exec("UPDATE AppUsers SET settings = @s WHERE Id = 1", new SqlParameter("@s", saved == "" ? (object)DBNull.Value : saved));
                Exec(Clean + (vatCode ? "; DELETE FROM tax_code WHERE Company = 1 AND id = 2" : ""));
                LoadTaxCodes();
                Directory.Delete(folder, true);
            }
        }
    }
}
