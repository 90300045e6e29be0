/*
 * Tests the purchase-order screen's OIO import against the test database, using a fresh temporary
 * folder of invoice files per test. Each test first clears leftovers with the shared cleanup, then
 * seeds the creditors it needs and writes its invoice files. It stores an import setting that
 * points at the folder with a chosen format and creditor, then fires the screen's oio_import menu
 * item. Results are read back from the temporary purchase header and line tables as
 * semicolon-joined text. Cleanup and folder removal run in finally blocks.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.KreditorJobsTests;

namespace Landaro.Tests
{
    // The OIOUBL purchase imports of the purchase order screen's "oio_import": each OIO import setting's folder is read
    // (oio_files) by the importer of the setting's format.
    [Collection("Database")]
    public class OioPurchaseImportTests
    {
        /// <summary>
        /// UBL basic and aggregate component namespaces, bound to the cbc and cac prefixes of the
        /// invoices built here.
        /// </summary>
        private const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        // An OIOUBL invoice of one line of 100.00 (VAT 25.00, total 125.00) from the supplier party given.
        private static string Invoice(string id, string party, string name, string reference, string encoding) =>
            "<?xml version=\"1.0\" encoding=\"" + encoding + "\"?><Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\">"
            + "<cbc:UBLVersionID>2.0</cbc:UBLVersionID><cbc:CustomizationID>OIOUBL-2.02</cbc:CustomizationID><cbc:ID>" + id + "</cbc:ID><cbc:IssueDate>2026-05-04</cbc:IssueDate>"
            + "<cbc:InvoiceTypeCode listAgencyID=\"320\" listID=\"urn:oioubl:codelist:invoicetypecode-1.1\">380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
            + "<cac:OrderReference><cbc:ID>" + reference + "</cbc:ID></cac:OrderReference>"
            + "<cac:AccountingSupplierParty><cac:Party><cac:PartyIdentification><cbc:ID schemeID=\"DK:CVR\">" + party + "</cbc:ID></cac:PartyIdentification>"
            + "<cac:PartyName><cbc:Name>" + name + "</cbc:Name></cac:PartyName><cac:PartyTaxScheme><cbc:CompanyID schemeID=\"DK:SE\">" + party + "</cbc:CompanyID>"
            + "<cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:PartyTaxScheme><cac:PartyLegalEntity><cbc:RegistrationName>" + name + "</cbc:RegistrationName>"
            + "<cbc:CompanyID schemeID=\"DK:CVR\">" + party + "</cbc:CompanyID></cac:PartyLegalEntity></cac:Party></cac:AccountingSupplierParty>"
            + "<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK12345678</cbc:EndpointID><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
            + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">25.00</cbc:TaxAmount><cac:TaxSubtotal><cbc:TaxableAmount currencyID=\"DKK\">100.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=\"DKK\">25.00</cbc:TaxAmount>"
            + "<cac:TaxCategory><cbc:ID>StandardRated</cbc:ID><cbc:Percent>25</cbc:Percent><cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal></cac:TaxTotal>"
            + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">100.00</cbc:LineExtensionAmount><cbc:TaxExclusiveAmount currencyID=\"DKK\">25.00</cbc:TaxExclusiveAmount>"
            + "<cbc:TaxInclusiveAmount currencyID=\"DKK\">125.00</cbc:TaxInclusiveAmount><cbc:PayableAmount currencyID=\"DKK\">125.00</cbc:PayableAmount></cac:LegalMonetaryTotal>"
            + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">1</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">100.00</cbc:LineExtensionAmount>"
            + "<cac:Item><cbc:Description>Vare</cbc:Description><cbc:Name>Vare</cbc:Name><cac:SellersItemIdentification><cbc:ID>V-1</cbc:ID></cac:SellersItemIdentification></cac:Item>"
            + "<cac:Price><cbc:PriceAmount currencyID=\"DKK\">100.00</cbc:PriceAmount><cbc:BaseQuantity unitCode=\"EA\">1</cbc:BaseQuantity></cac:Price></cac:InvoiceLine></Invoice>";

        // The folder of an OIO import setting of the format given read by "oio_import" of the purchase order screen.
        private static void ImportFolder(string folder, string creditor, oio_purchase_import_formats format)
        {
            // Replaces any earlier setting of this name, so the folder, format and creditor of the
            // current test are the ones stored; the format is stored as the enum's integer value
            // and an empty creditor as an empty string.
            Exec("DELETE FROM oio_import_settings WHERE name = 'I206B'; INSERT INTO oio_import_settings (Company, name, creditor, product, format, path_import, ftp_import) VALUES (1, 'I206B', @c, '', @f, @p, 0)",
                new SqlParameter("@c", creditor), new SqlParameter("@f", (int)format), new SqlParameter("@p", folder));
            // Opens the purchase order screen as at start-up with the purchase-order flag set,
            // then raises its menu click handler for the item keyed oio_import. Single fails if no
            // item or several items carry that key, and the form is disposed once the handler
            // returns.
            using (var form = OpenAtStartUp<PurchaseOrder>(s => s.StartupPurchaseOrder = true))
                Call(form, "local_menu_ItemClick", null, new ItemEventArgs(Field<UltraExplorerBar>(form, "local_menu").Groups.Cast<UltraExplorerBarGroup>()
                    .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "oio_import")));
        }

        /// <summary>
        /// Returns the first column of every row as text, joined with semicolons; an empty result
        /// gives an empty string and a NULL value an empty entry, since Convert.ToString turns
        /// DBNull into an empty string.
        /// </summary>
        private static string Rows(string sql, params SqlParameter[] args)
        {
            var t = new System.Data.DataTable();
            // Given a connection string, the adapter opens and closes its own connection for the
            // fill.
            using (var da = new SqlDataAdapter(sql, Conn))
            {
                da.SelectCommand.Parameters.AddRange(args);
                da.Fill(t);
            }
            return string.Join(";", t.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])));
        }

        /// <summary>
        /// Removes imported lines before their headers (matched by the 206B- invoice numbers), then
        /// the I206B setting and the creditors these tests seed. It runs before each test and again
        /// in finally.
        /// </summary>
        private const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr LIKE '206B-%'); DELETE FROM PurchTable_TMP WHERE KreBilagsNr LIKE '206B-%';"
            + " DELETE FROM oio_import_settings WHERE name = 'I206B'; DELETE FROM Kreditor WHERE Company = 1 AND (KreditorNr LIKE 'DK2061%' OR KreditorNr = 'K206B')";

        // A setting with no creditor of its own (format JensA): each invoice goes to the creditor whose number is the
        // supplier party's ID in that invoice, not to the one of the invoice read before it.
        [Fact]
        public void Jensa_import_without_a_creditor_books_each_invoice_on_its_own_supplier()
        {
            // A folder unique to this run, so the import reads only the files written here.
            string folder = Path.Combine(Path.GetTempPath(), "landaro-206b-" + Guid.NewGuid().ToString("N"));
            // Two creditors whose numbers equal the supplier party IDs of the two invoices below.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, vat_code, Momskode) VALUES (1, 'DK20610001', 'Grossist A/S', 1, 'DKK', 1, 1);"
                + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, vat_code, Momskode) VALUES (1, 'DK20610002', 'Tømmerhandel ApS', 1, 'DKK', 1, 1)");
            Directory.CreateDirectory(folder);
            // The supplier names in the files differ from the creditor names, so the imported
            // header name shows whether it came from the creditor record.
            File.WriteAllText(Path.Combine(folder, "a.xml"), Invoice("206B-1", "DK20610001", "GROSSIST", "R-1", "UTF-8"));
            File.WriteAllText(Path.Combine(folder, "b.xml"), Invoice("206B-2", "DK20610002", "TOEMMER", "R-2", "UTF-8"));
            try
            {
                // The setting names no creditor, so the supplier has to be found separately for
                // each file.
                ImportFolder(folder, "", oio_purchase_import_formats.JensA_Ubl2);

                // Each header must pair its invoice number with its own creditor number and name;
                // ordering by KreBilagsNr keeps the expected text independent of the order the
                // files are read in.
                Assert.Equal("206B-1|DK20610001|Grossist A/S;206B-2|DK20610002|Tømmerhandel ApS",
                    Rows("SELECT KreBilagsNr + '|' + FakKundeNr + '|' + FakKundeNavn FROM PurchTable_TMP WHERE KreBilagsNr LIKE '206B-%' ORDER BY KreBilagsNr"));
            }
            finally
            {
                Exec(Clean);
                Directory.Delete(folder, true);
            }
        }

        // An invoice written in ISO-8859-1, as its XML declaration says, keeps its Danish letters.
        [Fact]
        public void Oio_import_reads_an_invoice_in_the_encoding_its_declaration_names()
        {
            string folder = Path.Combine(Path.GetTempPath(), "landaro-206b-" + Guid.NewGuid().ToString("N"));
            // Creditor K206B holds the supplier's number in SECVR, and the setting below names
            // K206B directly.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode) VALUES (1, 'K206B', 'Grossist A/S', 1, 'DKK', 'DK20610003', 1, 1)");
            Directory.CreateDirectory(folder);
            // The text is written in ISO-8859-1 to match its declaration, so the ø and Æ of the
            // order reference are single bytes that read back as the same letters only when the
            // declared encoding is honoured.
            File.WriteAllText(Path.Combine(folder, "c.xml"), Invoice("206B-3", "DK20610003", "Grossist A/S", "Sø-Ærø", "ISO-8859-1"), Encoding.GetEncoding("ISO-8859-1"));
            try
            {
                ImportFolder(folder, "K206B", oio_purchase_import_formats.Default);

                // The file's OrderReference ID must come back with its letters intact, on a header
                // booked to K206B.
                Assert.Equal("K206B|Sø-Ærø", Rows("SELECT FakKundeNr + '|' + OrdreReference FROM PurchTable_TMP WHERE KreBilagsNr = '206B-3'"));
            }
            finally
            {
                Exec(Clean);
                Directory.Delete(folder, true);
            }
        }

        // An invoice of the IDSolution format with an allowance of 100.00 from a supplier that books each invoice on one
        // line (action 4): the line carries the net amount before the allowance, and VAT on it; the allowance row takes
        // it off, so the lines add up to the invoice's 900.00 and 225.00 VAT.
        [Fact]
        public void Idsolution_invoice_with_an_allowance_on_one_line_adds_up_to_its_net_amount_and_vat()
        {
            string folder = Path.Combine(Path.GetTempPath(), "landaro-206b-" + Guid.NewGuid().ToString("N"));
            // The creditor is set to invoice_line_action 4, and its SECVR lacks the DK prefix that
            // the file's CompanyID carries.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode, invoice_line_action) VALUES (1, 'K206B', 'Faktura Leverandør', 1, 'DKK', '20610004', 1, 1, 4)");
            Directory.CreateDirectory(folder);
            // Has no XML declaration and no supplier party identification. One line of 10 × 100.00
            // = 1000.00, a document-level allowance of 100.00 at 25%, VAT 225.00 (25% of 900.00)
            // and a payable amount of 1000.00 − 100.00 + 225.00 = 1125.00.
            File.WriteAllText(Path.Combine(folder, "d.xml"), "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\"><cbc:UBLVersionID>2.0</cbc:UBLVersionID>"
                + "<cbc:ID>206B-4</cbc:ID><cbc:IssueDate>2026-06-15</cbc:IssueDate><cbc:InvoiceTypeCode>380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
                + "<cac:AccountingSupplierParty><cac:Party><cac:PartyName><cbc:Name>Faktura Leverandør</cbc:Name></cac:PartyName><cac:PartyTaxScheme><cbc:CompanyID>DK20610004</cbc:CompanyID>"
                + "<cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:PartyTaxScheme></cac:Party></cac:AccountingSupplierParty>"
                + "<cac:AccountingCustomerParty><cac:Party><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
                + "<cac:AllowanceCharge><cbc:ChargeIndicator>false</cbc:ChargeIndicator><cbc:AllowanceChargeReason>Rabat</cbc:AllowanceChargeReason><cbc:Amount currencyID=\"DKK\">100.00</cbc:Amount>"
                + "<cac:TaxCategory><cbc:ID>StandardRated</cbc:ID><cbc:Percent>25</cbc:Percent><cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:TaxCategory></cac:AllowanceCharge>"
                + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">225.00</cbc:TaxAmount></cac:TaxTotal>"
                + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">1000.00</cbc:LineExtensionAmount><cbc:AllowanceTotalAmount currencyID=\"DKK\">100.00</cbc:AllowanceTotalAmount>"
                + "<cbc:PayableAmount currencyID=\"DKK\">1125.00</cbc:PayableAmount></cac:LegalMonetaryTotal>"
                + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">10</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">1000.00</cbc:LineExtensionAmount>"
                + "<cac:Item><cbc:Description>Skruer</cbc:Description><cbc:Name>Skruer</cbc:Name></cac:Item><cac:Price><cbc:PriceAmount currencyID=\"DKK\">100.00</cbc:PriceAmount></cac:Price></cac:InvoiceLine></Invoice>");
            try
            {
                ImportFolder(folder, "K206B", oio_purchase_import_formats.IDSolution);

                // In LinieNr order: 1000.00 with 250.00 VAT, then the allowance row −100.00 with
                // −25.00, adding up to 900.00 and 225.00. Casting to decimal(18,2) before varchar
                // fixes two decimals, so the text compares exactly.
                Assert.Equal("1000.00|250.00;-100.00|-25.00", Rows("SELECT CAST(CAST(l.Ialt AS decimal(18,2)) AS varchar(20)) + '|' + CAST(CAST(l.Moms AS decimal(18,2)) AS varchar(20))"
                    + " FROM PurchLine_TMP l JOIN PurchTable_TMP h ON h.id = l.Hvd_id WHERE h.KreBilagsNr = '206B-4' ORDER BY l.LinieNr"));
            }
            finally
            {
                Exec(Clean);
                Directory.Delete(folder, true);
            }
        }
    }
}
