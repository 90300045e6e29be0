using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Renci.SshNet;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.KreditorJobsTests;

namespace Landaro.Tests
{
    // EDI over SFTP: the purchase order screen's OIO import ("oio_import") of an oio_import_settings row that fetches
    // from an SFTP server (038 SFtp_files) before it reads its folder. The server is stubs/Sftp (sshd on 127.0.0.1:22,
    // started by scripts/test.sh), its account named by the row as the program's settings name it.
    [Collection("Database")]
    public class SftpImportTests
    {
        private static readonly string User = Environment.GetEnvironmentVariable("SFTP_USER") ?? "landaro-edi";
        private static readonly string Password = Environment.GetEnvironmentVariable("SFTP_PASSWORD") ?? "Landaro-Edi-1";

        [Fact]
        public void An_oioubl_invoice_on_the_sftp_server_becomes_a_draft_purchase_invoice_and_moves_to_done_there()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            string folder = Path.Combine(Path.GetTempPath(), "landaro-edi-" + Guid.NewGuid().ToString("N"));
            string remote = "edi-" + Guid.NewGuid().ToString("N");
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr = '77023'); DELETE FROM PurchTable_TMP WHERE KreBilagsNr = '77023';"
                + " DELETE FROM oio_import_settings WHERE name = 'EDI'; DELETE FROM Kreditor WHERE Company = 1 AND KreditorNr = 'EDI-K1'";
            bool vatCode = Convert.ToInt32(Exec("SELECT COUNT(*) FROM tax_code WHERE Company = 1 AND id = 2")) == 0;
            // The purchase order screen closes at once without the company's error account (FasteKonti).
            bool fixedAccounts = Convert.ToInt32(Exec("SELECT COUNT(*) FROM FasteKonti WHERE Company = 1")) == 0;
            Exec(Clean + (vatCode ? "; INSERT INTO tax_code (Company, vat_code_txt, vat_account, vat_rate, vat_type, id, is_active) VALUES (1, 'Købsmoms 25%', '14200', 25, 2, 2, 1)" : "")
                + (fixedAccounts ? "; INSERT INTO FasteKonti (Company, Fejlkonto) VALUES (1, '99999')" : "")
                + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode) VALUES (1, 'EDI-K1', 'Edi Grossist A/S', 1, 'DKK', 'DK29399023', 2, 1);"
                + " INSERT INTO oio_import_settings (Company, name, creditor, product, format, path_import, ftp_import, ftp_protocol_type, ftp_address, ftp_folder_invoice, ftp_username, ftp_password)"
                + " VALUES (1, 'EDI', 'EDI-K1', '', @f, @p, 1, 'sftp', '127.0.0.1', @r, @u, @pw)",
                new SqlParameter("@f", (int)oio_purchase_import_formats.Default), new SqlParameter("@p", folder),
                new SqlParameter("@r", remote), new SqlParameter("@u", User), new SqlParameter("@pw", Password));
            GlobalVar.VatCodeList = null;
            GlobalVar.FixedAccounts = null;
            GlobalVar.tax_code_list = new System.Collections.Generic.List<Utilities.Enities.tax_code_class.tax_code_data>();
            Directory.CreateDirectory(folder);
            const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            string invoice = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                + "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\">"
                + "<cbc:UBLVersionID>2.0</cbc:UBLVersionID><cbc:CustomizationID>OIOUBL-2.02</cbc:CustomizationID><cbc:ID>77023</cbc:ID><cbc:IssueDate>2026-04-07</cbc:IssueDate>"
                + "<cbc:InvoiceTypeCode listAgencyID=\"320\" listID=\"urn:oioubl:codelist:invoicetypecode-1.1\">380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
                + "<cac:OrderReference><cbc:ID>EDI-9</cbc:ID></cac:OrderReference>"
                + "<cac:AccountingSupplierParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK29399023</cbc:EndpointID><cac:PartyIdentification><cbc:ID schemeID=\"DK:CVR\">DK29399023</cbc:ID></cac:PartyIdentification>"
                + "<cac:PartyName><cbc:Name>Edi Grossist A/S</cbc:Name></cac:PartyName></cac:Party></cac:AccountingSupplierParty>"
                + "<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK12345678</cbc:EndpointID><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
                + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">20.00</cbc:TaxAmount><cac:TaxSubtotal><cbc:TaxableAmount currencyID=\"DKK\">80.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=\"DKK\">20.00</cbc:TaxAmount>"
                + "<cac:TaxCategory><cbc:ID>StandardRated</cbc:ID><cbc:Percent>25</cbc:Percent><cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal></cac:TaxTotal>"
                + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">80.00</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID=\"DKK\">20.00</cbc:TaxExclusiveAmount>"
                + "<cbc:TaxInclusiveAmount currencyID=\"DKK\">100.00</cbc:TaxInclusiveAmount><cbc:PayableAmount currencyID=\"DKK\">100.00</cbc:PayableAmount></cac:LegalMonetaryTotal>"
                + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">2</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">80.00</cbc:LineExtensionAmount>"
                + "<cac:Item><cbc:Description>Rør 22 mm</cbc:Description><cbc:Name>Rør</cbc:Name><cac:SellersItemIdentification><cbc:ID>R-22</cbc:ID></cac:SellersItemIdentification></cac:Item>"
                + "<cac:Price><cbc:PriceAmount currencyID=\"DKK\">40.00</cbc:PriceAmount><cbc:BaseQuantity unitCode=\"EA\">1</cbc:BaseQuantity></cac:Price></cac:InvoiceLine></Invoice>";
            var sftp = new SftpClient("127.0.0.1", User, Password);
            sftp.ConnectionInfo.Timeout = TimeSpan.FromSeconds(20);
            sftp.OperationTimeout = TimeSpan.FromSeconds(20);
            sftp.Connect();
            sftp.CreateDirectory(remote);
            sftp.WriteAllText(remote + "/faktura-77023.xml", invoice);
            // The program reads the document's amounts as a Danish Windows does (decimal comma).
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("da-DK");
            try
            {
                using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                    Call(form, "local_menu_ItemClick", null, new ItemEventArgs(Field<UltraExplorerBar>(form, "local_menu").Groups.Cast<UltraExplorerBarGroup>()
                        .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "oio_import")));
                string trail = string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString())).Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
                Assert.True(File.Exists(Path.Combine(folder, "Done", "faktura-77023.xml")), trail);
                Assert.Equal("faktura-77023.xml", string.Join("|", sftp.ListDirectory(remote + "/Done").Where(f => !f.IsDirectory).Select(f => f.Name)));
                Assert.Empty(sftp.ListDirectory(remote).Where(f => !f.IsDirectory));
                Assert.Equal("EDI-K1|Edi Grossist A/S|2026-04-07|EDI-9|100.00", Convert.ToString(Exec("SELECT FakKundeNr + '|' + FakKundeNavn + '|' + CONVERT(varchar(10), BilagsDato, 120) + '|' + OrdreReference + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchTable_TMP WHERE KreBilagsNr = '77023'")));
                Assert.Equal("R-22|2.00000|40.00000|80.00", Convert.ToString(Exec("SELECT VareNr + '|' + CAST(Antal AS varchar(20)) + '|' + CAST(Pris AS varchar(20)) + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr = '77023')")));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Exec(Clean + (vatCode ? "; DELETE FROM tax_code WHERE Company = 1 AND id = 2" : "") + (fixedAccounts ? "; DELETE FROM FasteKonti WHERE Company = 1" : ""));
                GlobalVar.FixedAccounts = null;
                LoadTaxCodes();
                foreach (string dir in new[] { remote + "/Done", remote }.Where(sftp.Exists))
                {
                    foreach (var f in sftp.ListDirectory(dir).Where(f => !f.IsDirectory))
                        sftp.DeleteFile(f.FullName);
                    sftp.DeleteDirectory(dir);
                }
                sftp.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
