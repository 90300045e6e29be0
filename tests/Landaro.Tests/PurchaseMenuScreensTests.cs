/*
 * Drives the purchase screens the way the main form opens them, calling their private handlers by
 * reflection and checking what they store with SQL against the shared test database. The first
 * test saves two OIO import settings, one for a local folder and one that fetches from an SFTP
 * server first, then runs Købsordre's import and checks the drafts and where each file was moved.
 * The second creates a company, shows that a creditor is refused there, adds creditor groups and
 * saves the creditor again. The third posts a purchase order and finds it in the purchase search.
 * MainFormHost.OnDialog answers modal dialogs, and each test clears its own rows and global state
 * in finally.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Shared_forms;
using Landaro.ThirdParty.OIO_Purchase;
using Landaro.Utilities;
using Renci.SshNet;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The purchase screens that the Køb menu opens under their own titles (PurchaseMenuClicked): the OIO import
    // settings that Købsordre's import reads, the creditor groups that a creditor needs, and the purchase search.
    [Collection("Database")]
    public class PurchaseMenuScreensTests
    {
        /// <summary>
        /// The SFTP account comes from the environment, with fixed fallbacks; the same pair is
        /// typed into the server setting and used by the test's own client, so both must reach the
        /// same server.
        /// </summary>
        private static readonly string User = Environment.GetEnvironmentVariable("SFTP_USER") ?? "landaro-edi";
        private static readonly string Password = Environment.GetEnvironmentVariable("SFTP_PASSWORD") ?? "Landaro-Edi-1";

        /// <summary>
        /// A wrong field name makes GetField return null, and the call then throws
        /// NullReferenceException rather than naming the field.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            // Pumps the message loop after each handler, so that work the handler posted, such as
            // BeginInvoke calls, runs before the test goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Forms whose toolbar manager sits in another field, such as "ribbon_toolbar" on the OIO
        /// settings screen, still route through a handler named ultraToolbarsManager1_ToolClick;
        /// the new ButtonTool carries only the key.
        /// </summary>
        private static void Tool(Form form, string key, string manager = "ultraToolbarsManager1") =>
            Call(form, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(form, manager), new ToolClickEventArgs(new ButtonTool(key)));

        // A value entered into an editor, then written to its row as the editor's validation writes it.
        private static void Type(Form form, string editor, object value)
        {
            var c = Field<Control>(form, editor);
            // Editors with a writable Value get the value as given, such as an int format code or
            // a bool for a checkbox; any other control gets its text.
            var v = c.GetType().GetProperty("Value");
            if (v != null && v.CanWrite) v.SetValue(c, value); else c.Text = Convert.ToString(value);
            // WriteValue pushes the control's value into every bound data source now, as
            // validation would, so a save that follows sees it even though focus never left the
            // editor.
            foreach (Binding b in c.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Joins the first column of each result row with ";", so "" means no rows, and any order
        /// comes only from the SQL's ORDER BY.
        /// </summary>
        private static string Rows(string sql)
        {
            var t = new System.Data.DataTable();
            using (var da = new SqlDataAdapter(sql, Conn))
                da.Fill(t);
            return string.Join(";", t.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])));
        }

        /// <summary>
        /// Every recorded dialog and error on its own line; it serves as the message of the failing
        /// assertions.
        /// </summary>
        private static string Trail() => string.Join("\n", MainFormHost.Dialogs.Concat(MainFormHost.Errors.Select(e => e.ToString())));

        // An OIOUBL invoice of one line from the supplier with the CVR number given.
        private static string Invoice(string id, string cvr, string name, string total)
        {
            // The UBL namespaces for basic and aggregate components, bound below to the cbc and
            // cac prefixes.
            const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2", Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
            // Pieces are joined with no escaping, so id, cvr, name and total must be XML-safe; the
            // line is 2 × 40.00 = 80.00, tax is 20.00 at 25 %, so "100.00" is a matching total,
            // and OrderReference is "PM-" + id, which the import test expects as OrdreReference.
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cac=\"" + Cac + "\" xmlns:cbc=\"" + Cbc + "\">"
                + "<cbc:UBLVersionID>2.0</cbc:UBLVersionID><cbc:CustomizationID>OIOUBL-2.02</cbc:CustomizationID><cbc:ID>" + id + "</cbc:ID><cbc:IssueDate>2026-04-14</cbc:IssueDate>"
                + "<cbc:InvoiceTypeCode listAgencyID=\"320\" listID=\"urn:oioubl:codelist:invoicetypecode-1.1\">380</cbc:InvoiceTypeCode><cbc:DocumentCurrencyCode>DKK</cbc:DocumentCurrencyCode>"
                + "<cac:OrderReference><cbc:ID>PM-" + id + "</cbc:ID></cac:OrderReference>"
                + "<cac:AccountingSupplierParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">" + cvr + "</cbc:EndpointID><cac:PartyIdentification><cbc:ID schemeID=\"DK:CVR\">" + cvr + "</cbc:ID></cac:PartyIdentification>"
                + "<cac:PartyName><cbc:Name>" + name + "</cbc:Name></cac:PartyName></cac:Party></cac:AccountingSupplierParty>"
                + "<cac:AccountingCustomerParty><cac:Party><cbc:EndpointID schemeID=\"DK:CVR\">DK12345678</cbc:EndpointID><cac:PartyName><cbc:Name>Demo ApS</cbc:Name></cac:PartyName></cac:Party></cac:AccountingCustomerParty>"
                + "<cac:TaxTotal><cbc:TaxAmount currencyID=\"DKK\">20.00</cbc:TaxAmount><cac:TaxSubtotal><cbc:TaxableAmount currencyID=\"DKK\">80.00</cbc:TaxableAmount><cbc:TaxAmount currencyID=\"DKK\">20.00</cbc:TaxAmount>"
                + "<cac:TaxCategory><cbc:ID>StandardRated</cbc:ID><cbc:Percent>25</cbc:Percent><cac:TaxScheme><cbc:ID>63</cbc:ID><cbc:Name>Moms</cbc:Name></cac:TaxScheme></cac:TaxCategory></cac:TaxSubtotal></cac:TaxTotal>"
                + "<cac:LegalMonetaryTotal><cbc:LineExtensionAmount currencyID=\"DKK\">80.00</cbc:LineExtensionAmount><cbc:TaxInclusiveAmount currencyID=\"DKK\">" + total + "</cbc:TaxInclusiveAmount>"
                + "<cbc:PayableAmount currencyID=\"DKK\">" + total + "</cbc:PayableAmount></cac:LegalMonetaryTotal>"
                + "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity unitCode=\"EA\">2</cbc:InvoicedQuantity><cbc:LineExtensionAmount currencyID=\"DKK\">80.00</cbc:LineExtensionAmount>"
                + "<cac:Item><cbc:Description>Rør</cbc:Description><cbc:Name>Rør</cbc:Name><cac:SellersItemIdentification><cbc:ID>R-" + id + "</cbc:ID></cac:SellersItemIdentification></cac:Item>"
                + "<cac:Price><cbc:PriceAmount currencyID=\"DKK\">40.00</cbc:PriceAmount><cbc:BaseQuantity unitCode=\"EA\">1</cbc:BaseQuantity></cac:Price></cac:InvoiceLine></Invoice>";
        }

        // "OIO Import" (Tilpasning): Tilføj, the setting's name, format, creditor and folder typed in, Gem; a second one
        // that fetches from an SFTP server first. Købsordre's "oio_import" then reads both: the folder's invoice and the
        // server's become drafts of their suppliers; an empty file beside them is set aside unread.
        [Fact]
        public void Oio_import_settings_saved_for_a_folder_and_an_sftp_server_feed_the_purchase_order_import()
        {
            var main = MainFormHost.Main;
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // A GUID makes the temp folder unique; "fetched" is its sibling, which the server
            // setting uses as its import path.
            string local = Path.Combine(Path.GetTempPath(), "landaro-pm-" + Guid.NewGuid().ToString("N")), fetched = local + "-sftp";
            // A fresh remote folder name per run, so files left by an earlier run cannot be read
            // again.
            string remote = "pm-" + Guid.NewGuid().ToString("N");
            // Docs names the two invoice numbers; Clean deletes their drafts, both settings and
            // both creditors, and runs before the test to clear leftovers as well as in finally.
            const string Docs = "('78001', '78002')";
            const string Clean = "DELETE FROM PurchLine_TMP WHERE Hvd_id IN (SELECT id FROM PurchTable_TMP WHERE KreBilagsNr IN " + Docs + "); DELETE FROM PurchTable_TMP WHERE KreBilagsNr IN " + Docs + ";"
                + " DELETE FROM oio_import_settings WHERE name IN ('PM mappe', 'PM server'); DELETE FROM Kreditor WHERE Company = 1 AND KreditorNr IN ('PM-K1', 'PM-K2')";
            // SECVR holds the same digits as the invoices' CVR numbers, without the "DK" prefix.
            Exec(Clean + "; INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode, is_active) VALUES (1, 'PM-K1', 'Rørgrossist A/S', 1, 'DKK', '29399031', 1, 1, 1);"
                + " INSERT INTO Kreditor (Company, KreditorNr, Navn, Gruppe, Valuta, SECVR, vat_code, Momskode, is_active) VALUES (1, 'PM-K2', 'Fjern Grossist A/S', 1, 'DKK', '29399032', 1, 1, 1)");
            // Called once both creditors exist, so that anything it loads from Kreditor includes
            // them.
            Landaro.Functions.InMemoryLists.Suppliers(true);
            Directory.CreateDirectory(local);
            Directory.CreateDirectory(fetched);
            File.WriteAllText(Path.Combine(local, "faktura-78001.xml"), Invoice("78001", "DK29399031", "Rørgrossist A/S", "100.00"));
            // An empty file, which the import is expected to move into an "Ignore" subfolder
            // unread.
            File.WriteAllText(Path.Combine(local, "tom.xml"), "");
            // The test's own client puts the remote invoice in place, later lists the server's
            // Done folder and removes the remote folders in finally.
            var sftp = new SftpClient("127.0.0.1", User, Password);
            sftp.ConnectionInfo.Timeout = TimeSpan.FromSeconds(20);
            sftp.Connect();
            sftp.CreateDirectory(remote);
            sftp.WriteAllText(remote + "/faktura-78002.xml", Invoice("78002", "DK29399032", "Fjern Grossist A/S", "100.00"));
            try
            {
                using (var form = MainFormHost.Open<oio_import_setting>("Purchase", "OIO Import", "", 4))
                {
                    Assert.True(form != null, Trail());
                    // False saves the folder-only setting; true also fills in the server fields.
                    foreach (bool server in new[] { false, true })
                    {
                        Tool(form, "add", "ribbon_toolbar");
                        Type(form, "tbx_name", server ? "PM server" : "PM mappe");
                        // The format is passed as the int of the enum member, since the combo's
                        // Value takes it that way; the assertion below reads it back as 10.
                        Type(form, "cb_format", (int)oio_purchase_import_formats.Default);
                        Type(form, "cb_creditor", server ? "PM-K2" : "PM-K1");
                        Type(form, "tbx_import_path", server ? fetched : local);
                        if (server)
                        {
                            Type(form, "cbx_import_ftp", true);
                            Type(form, "CbFtpProtocolType", "SFTP");
                            Type(form, "tbx_ftp_address", "127.0.0.1");
                            Type(form, "tbx_ftp_folder_invoice", remote);
                            Type(form, "tbx_ftp_username", User);
                            Type(form, "tbx_ftp_password", Password);
                        }
                        // Save runs once per pass, so two rows are written.
                        Tool(form, "save", "ribbon_toolbar");
                    }
                }
                // Ordered by name, so "PM mappe" comes first; it has no protocol, so COALESCE
                // leaves its last field empty.
                Assert.Equal("PM mappe|PM-K1|10|False|;PM server|PM-K2|10|True|SFTP", Rows("SELECT name + '|' + creditor + '|' + CAST(format AS varchar(5)) + '|' + CASE WHEN ftp_import = 1 THEN 'True' ELSE 'False' END"
                    + " + '|' + COALESCE(ftp_protocol_type, '') FROM oio_import_settings WHERE Company = 1 AND name IN ('PM mappe', 'PM server') ORDER BY name"));

                using (var orders = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
                {
                    Assert.True(orders != null, Trail());
                    // Finds the "oio_import" item among all groups of the screen's explorer bar
                    // and passes it to the item-click handler with a null sender; Single throws
                    // unless exactly one item has that key.
                    Call(orders, "local_menu_ItemClick", null, new ItemEventArgs(Field<UltraExplorerBar>(orders, "local_menu").Groups.Cast<UltraExplorerBarGroup>()
                        .SelectMany(g => g.Items.Cast<UltraExplorerBarItem>()).Single(i => i.Key == "oio_import")));
                }
                // Adds every file path in both folders to the message, so a failed assertion shows
                // where each file ended up.
                string trail = Trail() + "\n" + string.Join("\n", Directory.GetFiles(local, "*", SearchOption.AllDirectories).Concat(Directory.GetFiles(fetched, "*", SearchOption.AllDirectories)));
                // Each invoice must become a draft for its creditor, with its invoice number in
                // KreBilagsNr and the reference "PM-" + id.
                Assert.Equal("PM-K1|78001|PM-78001;PM-K2|78002|PM-78002", Rows("SELECT FakKundeNr + '|' + KreBilagsNr + '|' + OrdreReference FROM PurchTable_TMP WHERE KreBilagsNr IN " + Docs + " ORDER BY KreBilagsNr"));
                // The read invoice is moved to "Done" and the empty file to "Ignore", both under
                // the local folder.
                Assert.True(File.Exists(Path.Combine(local, "Ignore", "tom.xml")) && File.Exists(Path.Combine(local, "Done", "faktura-78001.xml")), trail);
                // The fetched invoice is moved into a "Done" folder on the server; only files are
                // compared, not subfolders.
                Assert.Equal("faktura-78002.xml", string.Join("|", sftp.ListDirectory(remote + "/Done").Where(f => !f.IsDirectory).Select(f => f.Name)));
            }
            finally
            {
                Exec(Clean);
                // Done is listed before its parent because a folder must be emptied of files
                // before DeleteDirectory; Exists skips folders that were never made.
                foreach (string dir in new[] { remote + "/Done", remote }.Where(sftp.Exists))
                {
                    foreach (var f in sftp.ListDirectory(dir).Where(f => !f.IsDirectory))
                        sftp.DeleteFile(f.FullName);
                    sftp.DeleteDirectory(dir);
                }
                sftp.Dispose();
                Directory.Delete(local, true);
                Directory.Delete(fetched, true);
            }
        }

        // A screen that the Køb menu opens in the company now active (MainFormHost.Open sets company 1).
        private static T Open<T>(MainformLandaro main, string key, int subGroup) where T : Form
        {
            // Compares the MDI children before and after the menu call; the result is null if no
            // new T opened, and SingleOrDefault throws if two did.
            Form[] before = main.MdiChildren;
            Call(main, "PurchaseMenuClicked", key, "", subGroup);
            return main.MdiChildren.Except(before).OfType<T>().SingleOrDefault();
        }

        // A tool of the main form's toolbar; dialog sees each modal dialog first, and the warning that the open windows
        // will be closed is agreed to.
        private static void MainTool(MainformLandaro main, string key, Func<Form, bool> dialog)
        {
            var seen = new System.Collections.Generic.HashSet<Form>();
            // A dialog seen before returns true without being handled again; "ADVARSEL" is
            // answered Yes, and the assignment compared with Yes always yields true; any other
            // dialog goes to the callback given.
            MainFormHost.OnDialog = f => !seen.Add(f) || (f.Text == "ADVARSEL" ? (f.DialogResult = DialogResult.Yes) == DialogResult.Yes : dialog(f));
            // OnDialog is reset in finally so that this callback never answers a later test's
            // dialogs.
            try { Call(main, "ultraToolbarsManager1_ToolClick", Field<UltraToolbarsManager>(main, "ultraToolbarsManager1"), new ToolClickEventArgs(new ButtonTool(key))); }
            finally { MainFormHost.OnDialog = null; }
        }

        /// <summary>
        /// Subquery text spliced into each statement to pick the new company's id by its name.
        /// </summary>
        private const string NewCompany = "(SELECT id FROM Companies WHERE NAME = 'Ny 960 ApS')";
        /// <summary>
        /// Deletes the company's rows from each listed table, then the company itself; it runs
        /// before the test to clear leftovers and again in finally.
        /// </summary>
        private static void DeleteNewCompany() =>
            Exec(string.Concat(new[] { "AccountYear", "FinansPeriode", "finance_period", "NummerSerie", "VALUTA", "KONTMOMS", "tax_code", "FinansKonti", "FasteKonti", "OPGHVD_TMP", "Debitor", "Medarbejder", "FIRMINFO", "KREGRP", "Kreditor" }
                .Select(t => "DELETE FROM " + t + " WHERE Company IN " + NewCompany + "; ")) + "DELETE FROM Companies WHERE NAME = 'Ny 960 ApS'");

        // "Kreditor Grupper" (Tilpasning) in a company made with Opret regnskab, which has no creditor group, so that a
        // creditor is refused there: two groups saved with their collective accounts, a third without one refused; then
        // "Kreditorer" saves the creditor in one of them.
        [Fact]
        public void Creditor_groups_saved_in_a_new_company_let_its_creditor_be_saved()
        {
            var main = MainFormHost.Main;
            // Saved here and restored in finally, after the company switches back.
            string fromYear = GlobalVar.FromYear;
            DeleteNewCompany();
            MainFormHost.Errors.Clear();
            MainFormHost.Dialogs.Clear();
            // The user role is read for user 1 and set back to null in finally.
            GlobalVar._UserRole = Convert.ToString(Exec("SELECT UserRole FROM AppUsers WHERE Id = 1"));
            try
            {
                MainTool(main, "opretregnskab", f =>
                {
                    if (!(f is Landaro.Functions.OpretRegnskab create)) return false;
                    Field<Control>(create, "txtName").Text = "Ny 960 ApS";
                    // The OK click is posted with BeginInvoke, so it runs once the dialog's own
                    // modal loop is pumping rather than inside the OnDialog callback.
                    create.BeginInvoke((Action)(() => Call(create, "buOk_Click", create, EventArgs.Empty)));
                    return true;
                });
                int company = Convert.ToInt32(Exec("SELECT id FROM Companies WHERE NAME = 'Ny 960 ApS'"));
                // StartToolsTests.Choose answers the company picker with the new id; ActiveId must
                // follow it.
                MainTool(main, "vælgregnskab", StartToolsTests.Choose(company));
                Assert.Equal(company, GlobalVar.ActiveId);

                // With no creditor group in the new company the creditor is refused, so the query
                // below must find no rows.
                using (var card = Open<Kreditorkartotek>(main, "Kreditorer", 1))
                    KreditorJobsTests.AddCreditor(card, "PM-N1", 10);
                Assert.Equal("", Rows("SELECT KreditorNr FROM Kreditor WHERE Company = " + company));
                // Drops the refusal's dialog, so that the check after the second attempt counts
                // only what happens from here on.
                MainFormHost.Dialogs.Clear();

                using (var form = Open<KreditorGrupper>(main, "Kreditor Grupper", 4))
                {
                    Assert.True(form != null, Trail());
                    string shown = "";
                    // Group number, name and collective account; the third has an empty account
                    // and is expected to be refused.
                    foreach (var g in new[] { Tuple.Create(10, "Varer", "6800"), Tuple.Create(20, "Fragt", "5820"), Tuple.Create(30, "Uden konto", "") })
                    {
                        Tool(form, "add");
                        Type(form, "eNr", g.Item1);
                        Type(form, "eNavn", g.Item2);
                        Type(form, "eSamlekonto", g.Item3);
                        // A message box keeps its text in a field of its own.
                        MainFormHost.OnDialog = f => (shown += string.Join(" ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))) == null;
                        try { Tool(form, "save"); }
                        finally { MainFormHost.OnDialog = null; }
                    }
                    // The third group's refusal must have been shown by one of the dialogs.
                    Assert.Contains("Samlekonto skal udfyldes", shown);
                }
                // Only groups 10 and 20 are stored, each with its collective account.
                Assert.Equal("10|Varer|6800;20|Fragt|5820", Rows("SELECT CAST(GruppeNr AS varchar(5)) + '|' + Navn + '|' + SamleFinansNr FROM KREGRP WHERE Company = " + company + " ORDER BY GruppeNr"));

                MainFormHost.Dialogs.Clear();
                using (var card = Open<Kreditorkartotek>(main, "Kreditorer", 1))
                    KreditorJobsTests.AddCreditor(card, "PM-N1", 10);
                // This time the creditor is saved without any dialog.
                Assert.True(MainFormHost.Dialogs.Count == 0, Trail());
                Assert.Equal("Kreditor Et|10", Rows("SELECT Navn + '|' + CAST(Gruppe AS varchar(5)) FROM Kreditor WHERE Company = " + company + " AND KreditorNr = 'PM-N1'"));
            }
            finally
            {
                GlobalVar._UserRole = null;
                // Switches back to company 1 if the test left another active, then sets ActiveId
                // to 1 whatever happened.
                if (GlobalVar.ActiveId != 1) MainTool(main, "vælgregnskab", StartToolsTests.Choose(1));
                GlobalVar.ActiveId = 1;
                GlobalVar.FromYear = fromYear;
                DeleteNewCompany();
            }
        }

        // "Søg i køb" (Dagligt): a purchase order posted through Købsordre is found by its creditor's name, with its
        // number, creditor and total; a text that no order holds finds nothing.
        [Fact]
        public void Purchase_search_finds_the_posted_purchase_invoice()
        {
            var main = MainFormHost.Main;
            // The constructor runs that class's setup of the PP- creditor and item; Dispose in
            // finally removes them.
            var setup = new PurchasePostingJobTests();
            try
            {
                using (var form = MainFormHost.Open<PurchaseOrder>("Purchase", "Købsordre", "", 0))
                {
                    PurchasePostingJobTests.AddOrder(form);
                    PurchasePostingJobTests.Type(form, "VareNr", "PP-1");
                    PurchasePostingJobTests.Type(form, "Antal", 3m);
                    PurchasePostingJobTests.Key(form, Keys.Down);
                    PurchasePostingJobTests.Tool(form, "refresh");
                    // The total check value is set to 150, the total that the search is later
                    // expected to show for this order.
                    Type(form, "tbx_total_check_value", 150m);
                    // Delivery note, ready for invoice, then book, in that order, as the user
                    // would click them.
                    PurchasePostingJobTests.Tool(form, "purchdeliverynote");
                    PurchasePostingJobTests.Tool(form, "purchreadyinvoice");
                    PurchasePostingJobTests.Tool(form, "book");
                    // RunQueues runs on its own thread while this thread pumps messages every 50
                    // ms, so work it hands to the UI thread can run; the wait ends when the thread
                    // finishes or after three minutes.
                    var loop = new System.Threading.Thread(() => Call(main, "RunQueues"));
                    loop.Start();
                    for (DateTime until = DateTime.Now.AddMinutes(3); !loop.Join(50) && DateTime.Now < until;) Application.DoEvents();
                }
                // The posted order's number from PurchTable; "" means nothing was posted, and the
                // trail explains why.
                string posted = Rows("SELECT CAST(BilagsNr AS varchar(10)) FROM PurchTable WHERE FakKundeNr = 'PP-K1'");
                Assert.True(posted != "", Trail());

                using (var search = MainFormHost.Open<LandaroSearchInPurchase>("Purchase", "Søg i køb", "", 0))
                {
                    Assert.True(search != null, Trail());
                    var box = Field<Control>(search, "tbFaqSearch");
                    var grid = Field<UltraGrid>(search, "gridFaq");
                    // Sets the search text and sends Enter through the box's KeyDown handler, then
                    // reads each row as number|creditor|total, the total formatted "0.##" so that
                    // 150.00 reads "150".
                    Func<string, string> find = text =>
                    {
                        box.Text = text;
                        Call(search, "tbFaqSearch_KeyDown", box, new KeyEventArgs(Keys.Enter));
                        return string.Join(";", grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["BilagsNr"].Value + "|" + r.Cells["FakKundeNr"].Value + "|" + Convert.ToDecimal(r.Cells["Ialt"].Value).ToString("0.##")));
                    };
                    Assert.Equal(posted + "|PP-K1|150", find("Bogfør Leverandør"));
                    // A text that no order holds leaves the grid empty, so the joined result is
                    // "".
                    Assert.Equal("", find("Ingen leverandør 960"));
                }
            }
            finally
            {
                // Cleared so that no dialog callback set during the test outlives it.
                MainFormHost.OnDialog = null;
                setup.Dispose();
            }
        }
    }
}
