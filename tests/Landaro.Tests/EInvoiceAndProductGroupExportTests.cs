/*
 * Runs two flows through the hosted main form: the e-invoice re-creation of the booked sales
 * orders screen and the CSV export of the product groups. Reading MainFormHost.Main starts the
 * host. Errors and Dialogs collect what the screens report, and OnDialog receives each dialog and
 * returns whether it answered it. Field and Call, brought in by the using static imports, reach
 * the screens' private controls and handlers by name. Each test seeds the rows, files or folders
 * it needs, and its finally block unhooks OnDialog and removes them again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.Shared_forms.Sales;
using Xunit;
using static Landaro.Tests.DatabaseTests;
using static Landaro.Tests.FinanceMenuJobsTests;

namespace Landaro.Tests
{
    // The OIOUBL documents of "Bogførte salgsordre" (E-faktura: OIOFacade on DataInvoice/DataCreditnote) and the CSV
    // export of the product groups (GemFileExport).
    [Collection("Database")]
    public class EInvoiceAndProductGroupExportTests
    {
        /// <summary>
        /// Two document numbers used only by this test; the cleanup statement deletes by them.
        /// </summary>
        private const int InvoiceNo = 992081, CreditNo = 992082;

        // An invoice and a credit note whose line's item number is also another company's item: each line is named
        // from the company's own data, not from the other company's item; the credit note names the credit note schema.
        [Fact]
        public void E_invoice_and_credit_note_take_no_item_of_another_company_and_the_credit_note_its_own_schema()
        {
            // Reading the property makes sure the host exists before its lists are cleared.
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // The export writes into the outbound folder of the OIO configuration's disk file
            // connector, so the folder is created first.
            string outbound = Path.GetFullPath(oio_config.GetSectionOIOConfig("diskfileconnector", "outbound"));
            Directory.CreateDirectory(outbound);
            // The expected file name is the document number, an underscore and these ticks, so it
            // follows the seeded document date and not the clock.
            long ticks = new DateTime(2026, 3, 2).Ticks;
            // Lines go before their headers. The company's OIOUBL sender row and the company 2
            // item are removed too, so every run starts from the same rows.
            const string Clean = "DELETE FROM FAKLIN WHERE BilagsType = 4 AND BilagsNr IN (@no, @no2) AND Company = 1; DELETE FROM FAKHVD WHERE BilagsType = 4 AND BilagsNr IN (@no, @no2) AND Company = 1;"
                + " DELETE FROM OIOUBL WHERE Company = 1; DELETE FROM Vare WHERE VareNr = 'I208C-V1'";
            // Fresh parameters on each call, because an SqlParameter already added to one
            // command's collection cannot be added to another.
            SqlParameter[] Numbers() => new[] { new SqlParameter("@no", InvoiceNo), new SqlParameter("@no2", CreditNo) };
            Exec(Clean, Numbers());
            // The item number exists only under company 2, with a different name, so a line named
            // from it would read Bolt instead of the line's own Skrue.
            Exec("INSERT INTO OIOUBL (Company, Protocol, EndPointID, MomsNr, Firmanavn, Gade, PostNr, ByNavn, FIKKreditorID) VALUES (1, 'OIOUBL', '5790000000002', 'DK11223344', 'Demo ApS', 'Vej 1', '8000', 'Aarhus', '87654321');"
                + " INSERT INTO Vare (Company, VareNr, Navn) VALUES (2, 'I208C-V1', 'Bolt')");
            // The second header mirrors the first with negated amounts, making it the credit note.
            Exec("INSERT INTO FAKHVD (Company, BilagsType, BilagsNr, BilagsDato, FakKundeNr, FakKundeNavn, FakKundeAdr1, FakKundePostNr, FakKundeBy, FakKundeLand, EANNr, EANKontakt, FinansKontoNo,"
                 + " KundeReference, BetalBetTxt, Valuta, Subtotal, Momspligtigt, MomsPct, Moms, Ialt, is_not_detail_invoice) VALUES"
                 + " (1, 4, @no, '2026-03-02', 'K1', 'EAN Kunde', 'Gade 1', '8000', 'Aarhus', 'DK', '5790000000001', 'Indkøb', '4711', 'Ref 1', 'Netto 8 dage', 'DKK', 100, 100, 25, 25, 125, 0),"
                 + " (1, 4, @no2, '2026-03-02', 'K1', 'EAN Kunde', 'Gade 1', '8000', 'Aarhus', 'DK', '5790000000001', 'Indkøb', '4711', 'Ref 1', 'Netto 8 dage', 'DKK', -100, -100, 25, -25, -125, 0)", Numbers());
            // One line per header, built from the header's own id. SIGN(Ialt) makes the invoice
            // line quantity 2 and amount 100, and the credit note line -2 and -100.
            Exec("INSERT INTO FAKLIN (Company, FakHvd_id, BilagsType, BilagsNr, LinieNr, LinieType, VareNr, Betegnelse, Antal, Pris, Ialt, MomsPct, Moms)"
                 + " SELECT 1, id, 4, BilagsNr, 1, 1, 'I208C-V1', 'Skrue', SIGN(Ialt) * 2, 50, SIGN(Ialt) * 100, 25, SIGN(Ialt) * 25 FROM FAKHVD WHERE Company = 1 AND BilagsType = 4 AND BilagsNr IN (@no, @no2)", Numbers());
            MainFormHost.OnDialog = f =>
            {
                // A message box draws its text itself: its text fields are read.
                if (!f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Any(x => x.FieldType == typeof(string) && Convert.ToString(x.GetValue(f)).Contains("genskabe E-faktura"))) return false;
                // Only the confirmation about re-creating the e-invoice is answered with OK;
                // returning false leaves every other dialog to the host.
                f.DialogResult = DialogResult.OK;
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<BookedSales>("Sales", "Bogførte salgsordre", "", 1))
                {
                    var grid = Field<UltraGrid>(form, "gridBookedSales");
                    foreach (int no in new[] { InvoiceNo, CreditNo })
                    {
                        // The grid row is chosen by document number; Single throws unless exactly
                        // one row matches.
                        grid.ActiveRow = grid.Rows.Single(r => Convert.ToString(r.Cells["BilagsNr"].Value) == no.ToString());
                        Application.DoEvents();
                        Call(form, "ultraButton1_Click", null, EventArgs.Empty);
                        // On failure, the message lists every collected dialog and error.
                        Assert.True(File.Exists(Path.Combine(outbound, no + "_" + ticks + ".xml")), string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString()))));
                    }
                }

                // Reads the first line's item name and the schemaLocation attribute and joins them
                // with a bar. A missing name leaves only the bar and the schema location, because
                // ?. gives null and null concatenates as empty.
                string Read(int no, string document, string line)
                {
                    var xml = new XmlDocument();
                    xml.Load(Path.Combine(outbound, no + "_" + ticks + ".xml"));
                    var ns = new XmlNamespaceManager(xml.NameTable);
                    ns.AddNamespace("d", "urn:oasis:names:specification:ubl:schema:xsd:" + document + "-2");
                    ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
                    ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
                    return xml.SelectSingleNode("/d:" + document + "/cac:" + line + "/cac:Item/cbc:Name", ns)?.InnerText + "|"
                        + xml.DocumentElement.GetAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                }
                Assert.Equal("Skrue|urn:oasis:names:specification:ubl:schema:xsd:Invoice-2 UBL-Invoice-2.0.xsd", Read(InvoiceNo, "Invoice", "InvoiceLine"));
                // The credit note must name the CreditNote schema, not the Invoice one.
                Assert.Equal("Skrue|urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2 UBL-CreditNote-2.0.xsd", Read(CreditNo, "CreditNote", "CreditNoteLine"));
            }
            finally
            {
                MainFormHost.OnDialog = null;
                Exec(Clean, Numbers());
                foreach (int no in new[] { InvoiceNo, CreditNo }) File.Delete(Path.Combine(outbound, no + "_" + ticks + ".xml"));
            }
        }

        // The product groups' export to a folder that does not exist: no file is made, and the screen says no
        // "er dannet" of it.
        [Fact]
        public void Product_group_export_that_fails_does_not_say_the_file_was_made()
        {
            _ = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // The CSV goes into a freshly named folder under the temp path that is never created,
            // so writing it must fail.
            string startupReports = Application.StartupPath + @"\Reports\", csv = Path.Combine(Path.GetTempPath(), "i208c-" + Guid.NewGuid().ToString("N"), "varegrupper.csv");
            // Remembers whether the Reports folder existed, so the cleanup deletes only a folder
            // this test created.
            bool madeDir = !Directory.Exists(Path.Combine(Application.StartupPath, "Reports"));
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Reports"));
            // Copies the code page files from the test output into the startup Reports folder,
            // overwriting any copies already there.
            foreach (string name in new[] { "CodepageLayout.xml", "CodePage.xml" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", name), startupReports + name, true);
            // The hook can see the same export form more than once; only the first time fills in
            // the file name and queues the click.
            var answered = new HashSet<Form>();
            bool made = false;
            MainFormHost.OnDialog = f =>
            {
                // A message box draws its text itself: its text fields are read.
                made |= f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Any(x => x.FieldType == typeof(string) && Convert.ToString(x.GetValue(f)).Contains("er dannet"));
                if (!(f is GemDocuments.GemFileExport export)) return false;
                if (!answered.Add(f)) return true;
                Field<Control>(export, "tbOutPutFile").Text = csv;
                // BeginInvoke posts the click and close to the export form's message loop, so they
                // run after the hook has returned and not inside it.
                export.BeginInvoke(new Action(() => { Call(export, "buMakeOutPut_Click", export, EventArgs.Empty); export.Close(); }));
                return true;
            };
            try
            {
                using (var form = MainFormHost.Open<Vare.VareGrupper>("Inventory", "ProductGroups", "", 4))
                    Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool("export")));
                // Exactly one export form was opened and answered.
                Assert.Single(answered);
                Assert.False(File.Exists(csv));
                Assert.Empty(MainFormHost.Errors);
                Assert.False(made);
            }
            finally
            {
                MainFormHost.OnDialog = null;
                foreach (string name in new[] { "CodepageLayout.xml", "CodePage.xml" }) File.Delete(startupReports + name);
                // Recursive delete, since the folder also holds the copied files.
                if (madeDir) Directory.Delete(Path.Combine(Application.StartupPath, "Reports"), true);
            }
        }
    }
}
