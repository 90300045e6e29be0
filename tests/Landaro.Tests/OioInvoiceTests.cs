/*
 * Drives the booked-sales screen end to end against the test database. It seeds two booked
 * invoices with their lines, one with an EAN number and one without, and lets a dialog hook fill
 * and save the OIOUBL set-up. It then selects each invoice in the grid and calls the E-faktura
 * button handler by reflection. The first invoice must leave an XML file in the outbound folder;
 * the second must only log the EAN refusal. The written file is then parsed with the UBL
 * namespaces to check its header, customer endpoint, lines and totals, and the same cleanup runs
 * before and after.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Shared_forms.Sales;
using Landaro.Utilities;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // "E-faktura" of "Bogførte salgsordre" (BookedSales): the OIOUBL document that OIOFacade builds for a booked sales
    // invoice (FAKHVD/FAKLIN, bilagstype 4), written by the connector that oioubl.config beside the program names.
    [Collection("Database")]
    public class OioInvoiceTests
    {
        /// <summary>
        /// Numbers used only by this test; the cleanup deletes booked invoices (bilagstype 4)
        /// carrying them for company 1, so any such row is removed whatever put it there.
        /// </summary>
        private const int InvoiceNo = 990401, NoEanNo = 990402;

        /// <summary>
        /// Flattens a control tree depth first, each control followed by all its descendants, so
        /// the input placed right after a label in the same container is the next entry in the
        /// list.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // The company's OIOUBL set-up entered in "OIO salg", the invoice picked in "Bogførte salgsordre" and "E-faktura"
        // pressed: the invoice is written to the outbound folder with its number, lines and totals. An invoice without
        // an EAN number is refused.
        [Fact]
        public void Booked_invoice_gives_an_oioubl_invoice_with_its_number_lines_and_totals()
        {
            var main = MainFormHost.Main;
            MainFormHost.Dialogs.Clear();
            // The outbound folder beside the program, as the start makes it.
            string outbound = Path.GetFullPath(oio_config.GetSectionOIOConfig("diskfileconnector", "outbound"));
            Directory.CreateDirectory(outbound);
            // The expected name is the invoice number, an underscore and the ticks of the invoice
            // date at midnight, which must match the BilagsDato inserted below for the file check
            // to pass.
            string file = Path.Combine(outbound, InvoiceNo + "_" + new DateTime(2026, 3, 2).Ticks + ".xml");
            // Deletes lines before their headers, then the company's OIOUBL set-up and the
            // booked-sales popup log, so the set-up is entered afresh and the message query below
            // sees only this run's text.
            const string Clean = "DELETE FROM FAKLIN WHERE BilagsType = 4 AND BilagsNr IN (@no, @no2) AND Company = 1; DELETE FROM FAKHVD WHERE BilagsType = 4 AND BilagsNr IN (@no, @no2) AND Company = 1;"
                + " DELETE FROM OIOUBL WHERE Company = 1; DELETE FROM dialog_popup_messages WHERE [key] = 'BogførteSalg'";
            // Builds a fresh array on each call, since a SqlParameter can sit in only one
            // command's parameter collection at a time.
            SqlParameter[] Numbers() => new[] { new SqlParameter("@no", InvoiceNo), new SqlParameter("@no2", NoEanNo) };
            Exec(Clean, Numbers());
            // File.Delete does nothing when the file is absent, so a leftover from an earlier run
            // is removed without a check.
            File.Delete(file);
            // The first header has an EAN number, a contact and totals of 150 plus 25% VAT 37.5,
            // giving 187.5; the second has empty EAN fields.
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, FakKundeAdr1, FakKundePostNr, FakKundeBy, FakKundeLand, EANNr, EANKontakt, FinansKontoNo,"
                 + " KundeReference, BetalBetTxt, Valuta, Subtotal, Momspligtigt, MomsPct, Moms, Ialt, is_not_detail_invoice) VALUES"
                 + " (1, 4, @no, '2026-03-02', 'K1', 'EAN Kunde', 'Gade 1', '8000', 'Aarhus', 'DK', '5790000000001', 'Indkøb', '4711', 'Ref 1', 'Netto 8 dage', 'DKK', 150, 150, 25, 37.5, 187.5, 0),"
                 + " (1, 4, @no2, '2026-03-02', 'K2', 'Kunde uden EAN', 'Gade 2', '8000', 'Aarhus', 'DK', '', '', '', '', 'Netto 8 dage', 'DKK', 50, 50, 25, 12.5, 62.5, 0)", Numbers());
            // Each line takes the first header's generated id as FakHvd_id through the join, and
            // the derived columns a to i fill LinieNr to Moms in order. Two item lines give 2 × 50
            // = 100 and 1 × 50 = 50, adding up to the header's 150, and one text line has type 0
            // and zero amounts.
            Exec("INSERT INTO FAKLIN (Company, FakHvd_id, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Pris, Ialt, MomsPct, Moms) SELECT 1, id, 4, @no, l.* FROM FAKHVD,"
                 + " (VALUES (1, 1, 'V1', 'Skrue', 2, 50, 100, 25, 25), (2, 1, 'V2', 'Møtrik', 1, 50, 50, 25, 12.5), (3, 0, '', 'Tak for handlen', 0, 0, 0, 0, 0)) AS l (a, b, c, d, e, f, g, h, i)"
                 + " WHERE Company = 1 AND BilagsType = 4 AND BilagsNr = @no", Numbers());
            // The hook returns true for the two dialogs it handles and false for any other.
            MainFormHost.OnDialog = f =>
            {
                // The configuration dialog gets each value typed into the control listed right
                // after its label, then Gem saves it.
                if (f is com.landaro.oio.ui.UIConfiguration)
                {
                    var fields = All(f).ToList();
                    foreach (var (label, value) in new[] { ("EndPointID", "5790000000002"), ("MomsNr", "DK11223344"), ("Firmanavn", "Demo ApS"), ("Gade", "Hovedgaden 1"),
                        ("PostNr", "8000"), ("ByNavn", "Aarhus C"), ("FIKKreditorID", "87654321") })
                        fields[fields.FindIndex(c => c is Label && c.Text == label) + 1].Text = value;
                    fields.OfType<Button>().First(b => b.Text == "Gem").PerformClick();
                    return true;
                }
                // A message box draws its text itself: its text fields are read.
                if (!f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Any(x => x.FieldType == typeof(string) && Convert.ToString(x.GetValue(f)).Contains("genskabe E-faktura"))) return false;
                // Answers the question containing that phrase with OK.
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                // Opening this key shows the configuration dialog that the hook fills and saves,
                // so the company's set-up is stored before any invoice is sent.
                MainFormHost.Open<Form>("Sales", "OIO salg", "", 4);
                using (var form = MainFormHost.Open<BookedSales>("Sales", "Bogførte salgsordre", "", 1))
                {
                    // The grid is a private field read by reflection; renaming that field makes
                    // GetField return null and this line throw.
                    var grid = (UltraGrid)typeof(BookedSales).GetField("gridBookedSales", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    void EInvoice(int no)
                    {
                        // Single throws unless exactly one grid row carries the invoice number.
                        grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["BilagsNr"].Value) == no.ToString());
                        // Lets the activation events run before the handler reads the active row.
                        Application.DoEvents();
                        // Calls the E-faktura click handler directly with a null sender.
                        typeof(BookedSales).GetMethod("ultraButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    EInvoice(InvoiceNo);
                    // On failure, the message joins every captured dialog text and error.
                    Assert.True(File.Exists(file), string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));

                    // Without an EAN number the code's own check refuses it, and nothing is written.
                    EInvoice(NoEanNo);
                    // The refusal is read from the popup message log under the screen's key, not
                    // from the screen itself.
                    Assert.Equal("EAN Nummer og EAN Kontakt skal være udfyldt", Convert.ToString(Exec("SELECT [text] FROM dialog_popup_messages WHERE [key] = 'BogførteSalg' AND [text] LIKE 'EAN%'")));
                    // No file whose name starts with the second invoice number and an underscore
                    // may exist.
                    Assert.Empty(Directory.GetFiles(outbound, NoEanNo + "_*"));
                }

                // The file is parsed only after the screen has been disposed.
                var xml = new XmlDocument();
                xml.Load(file);
                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("i", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
                ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                // Returns null when the path matches nothing, so a missing element fails its
                // assertion instead of throwing.
                string Value(string path) => xml.SelectSingleNode(path, ns)?.InnerText;

                Assert.Equal(InvoiceNo.ToString(), Value("/i:Invoice/cbc:ID"));
                Assert.Equal("2026-03-02", Value("/i:Invoice/cbc:IssueDate"));
                Assert.Equal("Tak for handlen", Value("/i:Invoice/cbc:Note"));
                Assert.Equal("5790000000001", Value("/i:Invoice/cac:AccountingCustomerParty/cac:Party/cbc:EndpointID"));
                // The text line (linietype 0) is a note, not an invoice line.
                var lines = xml.SelectNodes("/i:Invoice/cac:InvoiceLine", ns).Cast<XmlNode>().ToList();
                Assert.Equal(new[] { "1", "2" }, lines.Select(l => l.SelectSingleNode("cbc:ID", ns).InnerText));
                Assert.Equal(new[] { "2", "1" }, lines.Select(l => l.SelectSingleNode("cbc:InvoicedQuantity", ns).InnerText));
                // Amounts are written with two decimals and a dot, so 2 × 50 appears as 100.00.
                Assert.Equal(new[] { "100.00", "50.00" }, lines.Select(l => l.SelectSingleNode("cbc:LineExtensionAmount", ns).InnerText));
                // VAT and payable amount follow the header's Moms and Ialt, 37.5 and 187.5.
                Assert.Equal("37.50", Value("/i:Invoice/cac:TaxTotal/cbc:TaxAmount"));
                Assert.Equal("187.50", Value("/i:Invoice/cac:LegalMonetaryTotal/cbc:PayableAmount"));
            }
            finally
            {
                // The hook is removed before cleanup so later tests do not have their dialogs
                // answered by it.
                MainFormHost.OnDialog = null;
                Exec(Clean, Numbers());
                File.Delete(file);
            }
        }
    }
}
