using System.Data.SqlClient;
using System.Linq;
using System.Xml;
using com.landaro.oio.implementations;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The OIOUBL document that OIOFacade builds for a booked sales invoice (FAKHVD/FAKLIN, bilagstype 4).
    [Collection("Database")]
    public class OioInvoiceTests
    {
        private const int InvoiceNo = 990401;

        [Fact]
        public void Booked_invoice_gives_an_oioubl_invoice_with_its_number_lines_and_totals()
        {
            GlobalVar.ConnectionString = Conn;
            GlobalVar.ActiveId = 1;
            Exec("DELETE FROM FAKLIN WHERE BilagsType = 4 AND BilagsNr = @no AND Company = 1; DELETE FROM FAKHVD WHERE BilagsType = 4 AND BilagsNr = @no AND Company = 1", new SqlParameter("@no", InvoiceNo));
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, Valuta, Subtotal, Momspligtigt, MomsPct, Moms, Ialt, is_not_detail_invoice) " +
                 "VALUES (1, 4, @no, '2026-03-02', 'K1', 'DKK', 150, 150, 25, 37.5, 187.5, 0)", new SqlParameter("@no", InvoiceNo));
            Exec("INSERT INTO FAKLIN (Company, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Pris, Ialt, MomsPct, Moms) VALUES " +
                 "(1, 4, @no, 1, 1, 'V1', 'Skrue', 2, 50, 100, 25, 25), (1, 4, @no, 2, 1, 'V2', 'Mom', 1, 50, 50, 25, 12.5), " +
                 "(1, 4, @no, 3, 0, '', 'Tak for handlen', 0, 0, 0, 0, 0)", new SqlParameter("@no", InvoiceNo));
            try
            {
                XmlDocument xml = new NES5Invoice(InvoiceNo.ToString(), "admin", new PaymentMeans(), 4).CreateDocument();

                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("i", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                string Value(string path) => xml.SelectSingleNode(path, ns)?.InnerText;

                Assert.Equal(InvoiceNo.ToString(), Value("/i:Invoice/cbc:ID"));
                Assert.Equal("2026-03-02", Value("/i:Invoice/cbc:IssueDate"));
                Assert.Equal("Tak for handlen", Value("/i:Invoice/cbc:Note"));
                // The text line (linietype 0) is a note, not an invoice line.
                var lines = xml.SelectNodes("/i:Invoice/cac:InvoiceLine", ns).Cast<XmlNode>().ToList();
                Assert.Equal(new[] { "1", "2" }, lines.Select(l => l.SelectSingleNode("cbc:ID", ns).InnerText));
                Assert.Equal(new[] { "2", "1" }, lines.Select(l => l.SelectSingleNode("cbc:InvoicedQuantity", ns).InnerText));
                Assert.Equal(new[] { "100.00", "50.00" }, lines.Select(l => l.SelectSingleNode("cbc:LineExtensionAmount", ns).InnerText));
                Assert.Equal("37.50", Value("/i:Invoice/cac:TaxTotal/cbc:TaxAmount"));
                Assert.Equal("187.50", Value("/i:Invoice/cac:LegalMonetaryTotal/cbc:PayableAmount"));
            }
            finally
            {
                Exec("DELETE FROM FAKLIN WHERE BilagsType = 4 AND BilagsNr = @no AND Company = 1; DELETE FROM FAKHVD WHERE BilagsType = 4 AND BilagsNr = @no AND Company = 1", new SqlParameter("@no", InvoiceNo));
            }
        }
    }
}
