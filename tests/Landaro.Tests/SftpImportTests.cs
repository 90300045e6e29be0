/*
 * Checks the purchase order screen's OIO import end to end against the test database. Each test
 * inserts a creditor and an oio_import_settings row, then writes OIOUBL invoices into a fresh
 * temporary folder; one test puts them on the SFTP server first. It clicks the "oio_import" menu
 * item through reflection, then checks where each file went and which PurchTable_TMP and
 * PurchLine_TMP rows appeared. Each test runs its delete text before setup and again in a finally
 * block, so leftovers of an aborted run do not break the next. Exec serves single values and the
 * Rows helper serves multi-row checks.
 */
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
    // The purchase order screen's OIO import ("oio_import") from a folder, and over SFTP: an oio_import_settings row that fetches
    // from an SFTP server (038 SFtp_files) before it reads its folder. The server is stubs/Sftp (sshd on 127.0.0.1:22,
    // started by scripts/test.sh), its account named by the row as the program's settings name it.
    [Collection("Database")]
    public class SftpImportTests
    {
        /// <summary>
        /// Environment variables can override the account. The same pair goes into the settings row
        /// and into the test's own client, so the import and the checks log in as one account.
        /// </summary>
        private static readonly string User = Environment.GetEnvironmentVariable("SFTP_USER") ?? "landaro-edi";
        private static readonly string Password = Environment.GetEnvironmentVariable("SFTP_PASSWORD") ?? "Landaro-Edi-1";

        [Fact]
        public void An_oioubl_invoice_on_the_sftp_server_becomes_a_draft_purchase_invoice_and_moves_to_done_there()
        {
            // Dialogs and errors recorded by earlier tests are dropped, so the failure trail below
            // lists only this run's.
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // A fresh GUID in each name keeps this run's local folder and remote directory apart
            // from any other run's; the remote name is relative, so it is created under the
            // account's starting directory.
            string folder = Path.Combine(Path.GetTempPath(), "landaro-edi-" + Guid.NewGuid().ToString("N"));
            string remote = "edi-" + Guid.NewGuid().ToString("N");
            // The line delete runs first because its subquery finds the lines through their
            // PurchTable_TMP header; deleting the headers first would leave those lines behind.
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr = '77023'); DELETE FROM PurchTable_TMP WHERE KreBilagsNr = '77023';"
                + " DELETE FROM oio_import_settings WHERE name = 'EDI'; DELETE FROM Kreditor WHERE Company = 1 AND KreditorNr = 'EDI-K1'";
            // The creditor's SECVR is stored without "DK" while the invoice sends "DK29399023", so
            // the header check below (FakKundeNr = EDI-K1) passes only if the import matches both
            // forms. With ftp_import 1 and protocol sftp, the row points the import at the remote
            // directory @r as well as at path_import.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode) VALUES (1, 'EDI-K1', 'Edi Grossist A/S', 1, 'DKK', '29399023', 1, 1);"
                + " INSERT INTO oio_import_settings (Company, name, creditor, product, format, path_import, ftp_import, ftp_protocol_type, ftp_address, ftp_folder_invoice, ftp_username, ftp_password)"
                + " VALUES (1, 'EDI', 'EDI-K1', '', @f, @p, 1, 'sftp', '127.0.0.1', @r, @u, @pw)",
                new SqlParameter("@f", (int)oio_purchase_import_formats.Default), new SqlParameter("@p", folder),
                new SqlParameter("@r", remote), new SqlParameter("@u", User), new SqlParameter("@pw", Password));
            // The local folder must exist before the import runs, since the checks expect the
            // processed file in its Done subfolder.
            Directory.CreateDirectory(folder);
            const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            // The amounts agree with each other: 2 units at 40.00 give a line of 80.00, 25 % tax
            // adds 20.00, and 100.00 is payable, the value the header's Ialt must show.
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
            // Both timeouts are set before Connect, so a stalled server fails the test in about 20
            // seconds instead of hanging it; the invoice is uploaded before the import starts.
            var sftp = new SftpClient("127.0.0.1", User, Password);
            sftp.ConnectionInfo.Timeout = TimeSpan.FromSeconds(20);
            sftp.OperationTimeout = TimeSpan.FromSeconds(20);
            sftp.Connect();
            sftp.CreateDirectory(remote);
            sftp.WriteAllText(remote + "/faktura-77023.xml", invoice);
            try
            {
                // The item is found by its key across all groups of local_menu, and Single throws
                // if it is missing or appears twice. The handler is invoked with a null sender and
                // the form is disposed right after, so the checks assume the import is done when
                // the handler returns.
                using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                    Call(form, "local_menu_ItemClick", null, new ItemEventArgs(Field<UltraExplorerBar>(form, "local_menu").Groups.Cast<UltraExplorerBarGroup>()
                        .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "oio_import")));
                // Used only as the failure message: recorded dialogs, errors and every file under
                // the folder, which tells where the invoice ended up.
                string trail = string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString())).Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
                Assert.True(File.Exists(Path.Combine(folder, "Done", "faktura-77023.xml")), trail);
                // Joining the names in the remote Done directory with "|" must give exactly this
                // one name, so an extra file there fails the check too.
                Assert.Equal("faktura-77023.xml", string.Join("|", sftp.ListDirectory(remote + "/Done").Where(f => !f.IsDirectory).Select(f => f.Name)));
                // Directories are skipped so that Done itself does not count; no file may stay at
                // the remote top level.
                Assert.Empty(sftp.ListDirectory(remote).Where(f => !f.IsDirectory));
                // Style 120 renders the date as yyyy-mm-dd, and Ialt must equal the document's
                // 100.00 payable.
                Assert.Equal("EDI-K1|Edi Grossist A/S|2026-04-07|EDI-9|100.00", Convert.ToString(Exec("SELECT FakKundeNr + '|' + FakKundeNavn + '|' + CONVERT(varchar(10), BilagsDato, 120) + '|' + OrdreReference + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchTable_TMP WHERE KreBilagsNr = '77023'")));
                // The expected text reflects the columns' scales: Antal and Pris with five
                // decimals, Ialt with two (2 × 40.00 = 80.00).
                Assert.Equal("R-22|2.00000|40.00000|80.00", Convert.ToString(Exec("SELECT VareNr + '|' + CAST(Antal AS varchar(20)) + '|' + CAST(Pris AS varchar(20)) + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr = '77023')")));
            }
            finally
            {
                // Runs even after a failed assertion and removes the header, lines, settings row
                // and creditor.
                Exec(Clean);
                // Done is emptied and removed before its parent because an SFTP directory must be
                // empty to be deleted; Where(sftp.Exists) skips a directory the import never
                // created.
                foreach (string dir in new[] { remote + "/Done", remote }.Where(sftp.Exists))
                {
                    // Only files are deleted here; Done, a subdirectory of remote, is already gone
                    // from the first pass.
                    foreach (var f in sftp.ListDirectory(dir).Where(f => !f.IsDirectory))
                        sftp.DeleteFile(f.FullName);
                    sftp.DeleteDirectory(dir);
                }
                sftp.Dispose();
                // Recursive, so the Done and Ignore subfolders go too.
                Directory.Delete(folder, true);
            }
        }

        // "oio_import" of the purchase order screen's menu (PurchaseOrder, opened as the main form opens it at start-up):
        // each OIO import setting's folder is read, and an OIOUBL invoice that a supplier sent there becomes a draft
        // purchase invoice for the creditor that holds the SE/CVR number the document names (stored as a user types it,
        // with or without "DK"), with its lines, its amounts read with a decimal point under the program's Danish culture;
        // the file goes to Done, as does an unknown sender's file (a draft under the sender's own data); an empty file goes to Ignore.
        [Fact]
        public void Received_oioubl_invoices_become_purchase_invoices_of_their_suppliers()
        {
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            string folder = Path.Combine(Path.GetTempPath(), "landaro-oio-" + Guid.NewGuid().ToString("N"));
            // The three invoice numbers; Clean removes the headers and lines any earlier run left
            // under them.
            const string Docs = "('77001', '77002', '77003')";
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr IN " + Docs + "); DELETE FROM PurchTable_TMP WHERE KreBilagsNr IN " + Docs + ";"
                + " DELETE FROM oio_import_settings WHERE name = 'SSP'; DELETE FROM Kreditor WHERE Company = 1 AND KreditorNr IN ('SSP-K1', 'SSP-K2')";
            // SSP-K1's SECVR lacks "DK" and SSP-K2's has it, while both invoices send "DK…". The
            // two expected headers therefore prove both stored forms match. ftp_import 0 limits
            // the import to the local folder.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode) VALUES (1, 'SSP-K1', 'Grossist A/S', 1, 'DKK', '29399018', 1, 1);"
                + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode) VALUES (1, 'SSP-K2', 'Tømmerhandel ApS', 1, 'DKK', 'DK29399026', 1, 1);"
                + " INSERT INTO oio_import_settings (Company, name, creditor, product, format, path_import, ftp_import) VALUES (1, 'SSP', 'SSP-K1', '', @f, @p, 0)",
                new SqlParameter("@f", (int)oio_purchase_import_formats.Default), new SqlParameter("@p", folder));
            Directory.CreateDirectory(folder);
            const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            // Writes faktura-<id>.xml into the folder. cvr fills the supplier's
            // PartyIdentification, PartyTaxScheme and PartyLegalEntity ids, and the amounts are
            // passed as text with a decimal point.
            Action<string, string, string, string, string, string, string, string, string> invoice = (id, cvr, name, item, qty, price, amount, tax, total) => File.WriteAllText(Path.Combine(folder, "faktura-" + id + ".xml"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\">"
                + "<cbc:UBLVersionID>2.0</cbc:UBLVersionID><cbc:CustomizationID>OIOUBL-2.02</cbc:CustomizationID><cbc:ID>" + id + "</cbc:ID><cbc:IssueDate>2026-03-02</cbc:IssueDate>"
                + "<cbc:InvoiceTypeCode listAgencyID=\"320\" listID=\"urn:oioubl:codelist:invoicetypecode-1.1\">380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
                + "<cac:OrderReference><cbc:ID>IO-" + id + "</cbc:ID></cac:OrderReference>"
                + "<cac:AccountingSupplierParty><cac:Party><cbc:EndpointID schemeID=\"GLN\">5790000123456</cbc:EndpointID><cac:PartyIdentification><cbc:ID schemeID=\"DK:SE\">" + cvr + "</cbc:ID></cac:PartyIdentification>"
                + "<cac:PartyName><cbc:Name>" + name + "</cbc:Name></cac:PartyName><cac:PostalAddress><cbc:StreetName>Havnevej</cbc:StreetName><cbc:CityName>Aarhus</cbc:CityName><cbc:PostalZone>8000</cbc:PostalZone>"
                + "<cac:Country><cbc:IdentificationCode>DK</cbc:IdentificationCode></cac:Country></cac:PostalAddress><cac:PartyTaxScheme><cbc:CompanyID schemeID=\"DK:SE\">" + cvr + "</cbc:CompanyID>"
                + "<cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:PartyTaxScheme><cac:PartyLegalEntity><cbc:RegistrationName>" + name + "</cbc:RegistrationName>"
                + "<cbc:CompanyID schemeID=\"DK:CVR\">" + cvr + "</cbc:CompanyID></cac:PartyLegalEntity></cac:Party></cac:AccountingSupplierParty>"
                + "<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK12345678</cbc:EndpointID><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
                + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">" + tax + "</cbc:TaxAmount><cac:TaxSubtotal><cbc:TaxableAmount currencyID=\"DKK\">" + amount + "</cbc:TaxableAmount><cbc:TaxAmount currencyID=\"DKK\">" + tax + "</cbc:TaxAmount>"
                + "<cac:TaxCategory><cbc:ID>StandardRated</cbc:ID><cbc:Percent>25</cbc:Percent><cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal></cac:TaxTotal>"
                + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">" + amount + "</cbc:LineExtensionAmount><cbc:TaxInclusiveAmount currencyID=\"DKK\">" + total + "</cbc:TaxInclusiveAmount>"
                + "<cbc:PayableAmount currencyID=\"DKK\">" + total + "</cbc:PayableAmount></cac:LegalMonetaryTotal>"
                + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">" + qty + "</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">" + amount + "</cbc:LineExtensionAmount>"
                + "<cac:Item><cbc:Description>Vare " + item + "</cbc:Description><cbc:Name>Vare</cbc:Name><cac:SellersItemIdentification><cbc:ID>" + item + "</cbc:ID></cac:SellersItemIdentification></cac:Item>"
                + "<cac:Price><cbc:PriceAmount currencyID=\"DKK\">" + price + "</cbc:PriceAmount><cbc:BaseQuantity unitCode=\"EA\">1</cbc:BaseQuantity></cac:Price></cac:InvoiceLine></Invoice>");
            // 12 × 57.50 = 690.00, 25 % tax 172.50, total 862.50: the values checked below for
            // SSP-K1.
            invoice("77001", "DK29399018", "Grossist A/S", "G-540", "12", "57.50", "690.00", "172.50", "862.50");
            // 3 × 40.00 = 120.00, tax 30.00, total 150.00; this one must match SSP-K2 through its
            // "DK"-prefixed SECVR.
            invoice("77002", "DK29399026", "Tømmerhandel ApS", "T-100", "3", "40.00", "120.00", "30.00", "150.00");
            // No creditor holds this number; the test checks only that the file reaches Done, not
            // the draft made from it.
            invoice("77003", "DK11111111", "Ukendt A/S", "U-1", "1", "10.00", "10.00", "2.50", "12.50");
            // An empty file that lies beside them is set aside, not read.
            File.WriteAllText(Path.Combine(folder, "tom.xml"), "");
            try
            {
                using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                    Call(form, "local_menu_ItemClick", null, new ItemEventArgs(Field<UltraExplorerBar>(form, "local_menu").Groups.Cast<UltraExplorerBarGroup>()
                        .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "oio_import")));

                string trail = string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString())).Concat(Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
                // Both matched invoices must reach Done; if not, the trail shows where the files
                // went.
                Assert.True(File.Exists(Path.Combine(folder, "Done", "faktura-77001.xml")) && File.Exists(Path.Combine(folder, "Done", "faktura-77002.xml")), trail);
                // The unknown sender's file also goes to Done, while the empty file goes to
                // Ignore.
                Assert.True(File.Exists(Path.Combine(folder, "Done", "faktura-77003.xml")) && File.Exists(Path.Combine(folder, "Ignore", "tom.xml")), trail);
                // ORDER BY KreBilagsNr fixes the joined order, 77001 before 77002; 77003's header
                // is outside the query.
                Assert.Equal("SSP-K1|Grossist A/S|2026-03-02|IO-77001|862.50;SSP-K2|Tømmerhandel ApS|2026-03-02|IO-77002|150.00", string.Join(";", Rows("SELECT FakKundeNr + '|' + FakKundeNavn + '|' + CONVERT(varchar(10), BilagsDato, 120) + '|' + OrdreReference + '|' + CAST(Ialt AS varchar(20))"
                    + " FROM PurchTable_TMP WHERE KreBilagsNr IN ('77001', '77002') ORDER BY KreBilagsNr")));
                // Each header has one line, so ordering by the header's KreBilagsNr gives G-540
                // then T-100.
                Assert.Equal("G-540|12.00000|57.50000|690.00;T-100|3.00000|40.00000|120.00", string.Join(";", Rows("SELECT l.VareNr + '|' + CAST(l.Antal AS varchar(20)) + '|' + CAST(l.Pris AS varchar(20)) + '|' + CAST(l.Ialt AS varchar(20))"
                    + " FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.KreBilagsNr IN ('77001', '77002') ORDER BY h.KreBilagsNr")));
            }
            finally
            {
                Exec(Clean);
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Fills a DataTable from the query and returns its first column as text, one entry per row
        /// in query order. SqlDataAdapter opens and closes the connection itself, and a NULL
        /// becomes an empty string through Convert.ToString.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> Rows(string sql)
        {
            var t = new System.Data.DataTable();
            using (var da = new SqlDataAdapter(sql, Conn))
                da.Fill(t);
            return t.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0]));
        }
    }
}
