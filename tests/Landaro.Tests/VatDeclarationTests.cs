/*
 * Drives the VAT return screen against a local VatReturnService stub. The constructor picks a free
 * loopback port, starts the stub with company 12345678 registered and points the Endpoints__ and
 * Settings__ environment variables at it. Dispose clears those variables, deletes the certificate
 * folder and stops the stub. Tests that need the service write the PKCS#12 and PEM files first,
 * then pump the message loop until the screen's calls return. They cover a return that is stored
 * with its transaction id and receipt, a refused return that stores nothing, and an empty
 * calendar.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Shared_forms;
using MomsApi;
using Xunit;
using static Landaro.Tests.DatabaseTests;

namespace Landaro.Tests
{
    // The VAT return screen (002 VatDeclarationApi), opened from its Finans menu item. It fetches the company's filing calendar from the tax authority's service
    // (stubs/MomsApi, named by the Endpoints__* settings), sends the preliminary return of the period chosen and
    // keeps it with the transaction id the service gives.
    [Collection("Database")]
    public class VatDeclarationTests : IDisposable
    {
        // A throwaway self-signed certificate (PKCS#12, no password) that stands for the company's own.
        private const string Certificate =
            "MIIGCQIBAzCCBc8GCSqGSIb3DQEHAaCCBcAEggW8MIIFuDCCArcGCSqGSIb3DQEHBqCCAqgwggKkAgEAMIICnQYJKoZIhvcNAQcBMBwGCiqGSIb3"
            + "DQEMAQMwDgQIb8TtwSdt3u4CAggAgIICcG/ffGf2GrsDqh2Ipcqb6nr/C1WoQp97DDzw1LFIOtv9NxoBL7KDdADHLjvBWtjJ+qSzezZHLdedVRws"
            + "sQaC+VhMJPTx+nyPE+VKw+1F/+iEimx+nm5B52jP1OVHX258ee4/30lOiJSQ72bCy5Jec7N1nw9eGIHZoNQntlXSWMz42EXgqWL+aG6pokk+u1hO"
            + "+4FWrwF3nl3VlRJAh2zHhwftkVBT9kESLtpPl93wxLYaST/R8SGkZQ7qVKDEZj+vGJXLU6AOJVZbMVmRzupv8KVmcDhzIX22zoopEzjtfQyQQMV7"
            + "IFhd/1H/WCfJF9Xn1GYoKhykFVN4HBxCTXcbef2P2tqSOendxB+T7SFwHZ9N3BkEPdZc3SfbhkqOe1ROWj2a+TbC2rGVQDtWDtb/dlVnVpasXn0s"
            + "tO/yIvYc2zMAXqR5TD2wIyXIylLMAf8wp6grJIrpVVxPMYPiboTOPK5efuHaXzhc53jHIvsBo/nUDr2Knk3fwpvLE4IhDSBiDtB1W/jbCQeOBmtW"
            + "pXFlEXqTrJl95Mutrx7nF60xH/11pXEvmv8rkRszicKlx8jZXbFFxv8jorX4KFEjysBYZilJbYkBSg3oVAG1VGui3wGK6A+czyOFgAL+FriljHA2"
            + "5CDFhIsg4Piy6MAGsIyzPz8tc6nTqKBrhxEj/kDSwmi3Qe2ckfTlNQJl2yvsshT2niD2C1njoIA/0Z9ZiwrzhjTHOMvfIP5hbXwwZ7rJRUQXnlMP"
            + "bddzaZtJ6ZP0jbUx4h4jgqlyTeTH1ykKamrgp6T9aZTzu3yv9EfRs2FEwHLX9BVlx4ax+XVSJKL0Y2paSjCCAvkGCSqGSIb3DQEHAaCCAuoEggLm"
            + "MIIC4jCCAt4GCyqGSIb3DQEMCgECoIICpjCCAqIwHAYKKoZIhvcNAQwBAzAOBAj3L7/elcTdoAICCAAEggKAM1zMjEmm+vDIQRjYO6rEhgid63YQ"
            + "08AmCUmxrOl4jzM3CXTAR1p/i+pebmIZ9edVKpd3Su+Q0UQsamzBVLUeDjT1F5Z8JxLlZ65dUZX0JJjonGczduXgSjgZ22LFC97A1rZd0FeOM5Bd"
            + "asKCTpx2DGP/+xNhGQXgyle6rc8ikmTcuNZgH7ixZKyio9oNHpzZ9g81i3ZcwhS0vren1dRx3G5C/qYhsL9Y0LJIq6bOEXHrXijVfmsbsP81DsQF"
            + "Z+FVPv3xXRh5ht1ASQAa8tgs/Rq0+5g27PF12m49ViBIk1bG+wGWIisYVOUYbwPkQPyd0VNw7DJmLaxbHvmmuZiTOG3Reytb5cPAKh37VAScAPkm"
            + "1IluCpcIJgtKlp4h89Pkxb6mufTtzAXwMZVH+U3hOKKSdKO/+Pv3Whc09H7LwULFV2452ZZdmsZRGRwKM88JHqupMwqcTZitTMyg+B1gN3ZwUFVw"
            + "gmTZ72pCdnT2Wx/7Za63l+sLYb/39V23iG/7LlOWUF5945J4akoknwY/goBHq5jv6m4xfrrTjBJcrO81uel37m+KeAEvzj4og4KH2rh1Mi80DPFa"
            + "jDWOHI4VYXOz2jCz9udnxypSURFMxG2jxCCXwnFKZm/zpwQEiqWgRg18Ou98ZRJt2HmXOnC2+VFuxIBYXACyRE8cT/dER3wGZqSxBRKuhJ8oDZ8M"
            + "yaqqeKDw7it45D1PH4LqLC1KFH6A/jCQSHcFkIOm5iJLVUscb7E8SkpcvUDstyFQNgpziKbX3n2ohS4bfdyOhOfSgOshiBT6Bi1nMVwkkjphxY+9"
            + "m0eghEMHGndNLK6KXlXO1OUVWgLyjZc4IL5MsSZsXTElMCMGCSqGSIb3DQEJFTEWBBSs0W65QBsroRskeTJ7uXXt++mxuDAxMCEwCQYFKw4DAhoF"
            + "AAQUGmEg2I1lo2lHrhf2J1o1EFgCIloECGucIdnKdRh7AgIIAA==";

        /// <summary>
        /// Folder under the test binaries where WriteCertificate writes moms.p12 and moms.pem, the
        /// file names set in the Settings__ variables.
        /// </summary>
        private static readonly string CertDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Certifikat", "MomsAPI");
        /// <summary>
        /// Each name becomes an Endpoints__ variable whose value is the stub's prefix followed by
        /// that name.
        /// </summary>
        private static readonly string[] Services = { "VirksomhedKalenderHent", "ModtagMomsangivelseForeloebig", "MomsangivelseKvitteringHent" };
        private readonly VatReturnService _service;

        public VatDeclarationTests()
        {
            // Binding to port 0 makes the system choose a free port; the listener is stopped at
            // once so the stub can take that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _service = new VatReturnService("http://127.0.0.1:" + port + "/");
            // Clearing this set, as two tests below do, makes the stub answer with a single error.
            _service.Companies.Add("12345678");
            _service.Start();
            foreach (string name in Services)
                Environment.SetEnvironmentVariable("Endpoints__" + name, _service.Prefix + name);
            // Only file names are given; WriteCertificate writes files with exactly these names
            // into CertDir.
            Environment.SetEnvironmentVariable("Settings__PathPKCS12", "moms.p12");
            Environment.SetEnvironmentVariable("Settings__PathPEM", "moms.pem");
        }

        public void Dispose()
        {
            foreach (string name in Services) Environment.SetEnvironmentVariable("Endpoints__" + name, null);
            Environment.SetEnvironmentVariable("Settings__PathPKCS12", null);
            Environment.SetEnvironmentVariable("Settings__PathPEM", null);
            // Deletes the parent Certifikat folder recursively, not just MomsAPI; the check lets
            // tests that never wrote the files skip it.
            if (Directory.Exists(CertDir)) Directory.Delete(Path.GetDirectoryName(CertDir), true);
            _service.Dispose();
        }

        private static void WriteCertificate()
        {
            Directory.CreateDirectory(CertDir);
            // The PEM is built from the certificate loaded from the same PKCS#12 bytes with an
            // empty password, so both files hold one certificate. Only its RawData goes in, as a
            // single base64 line between the markers.
            byte[] p12 = Convert.FromBase64String(Certificate);
            File.WriteAllBytes(Path.Combine(CertDir, "moms.p12"), p12);
            File.WriteAllText(Path.Combine(CertDir, "moms.pem"), "-----BEGIN CERTIFICATE-----\n"
                + Convert.ToBase64String(new X509Certificate2(p12, "").RawData) + "\n-----END CERTIFICATE-----\n");
        }

        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        // Runs the message loop (the screen's awaits continue on it) until the condition holds or a minute passes.
        private static bool Pump(Func<bool> done, int rounds = 2400)
        {
            // With the default, 2400 rounds of 25 ms make the minute. Passing 40 gives about one
            // second. done is evaluated once more on return, so the caller gets the final state
            // rather than knowing how the loop ended.
            for (int i = 0; i < rounds && !done(); i++) { Application.DoEvents(); Thread.Sleep(25); }
            return done();
        }

        private static VatDeclarationApi OpenScreen(MainformLandaro main)
        {
            // The main argument is not passed on; the screen opens through its Finance menu key.
            return MainFormHost.Open<VatDeclarationApi>("Finance", "VatDeclarationApi", "", 3);
        }

        [Fact]
        public void Vat_return_is_sent_for_the_chosen_period_and_kept_with_its_transaction_id()
        {
            WriteCertificate();
            var main = MainFormHost.Main;
            // Errors logged before this test are counted and skipped at the end, since this test
            // does not clear the list.
            int errors = MainFormHost.Errors.Count;
            string id = null;
            try
            {
                using (var form = OpenScreen(main))
                {
                    var periods = Field<UltraCombo>(form, "CbVatPeriod");
                    // The calendar of the account year 2026: its four quarters.
                    Assert.True(Pump(() => periods.Rows.Count == 4));
                    // The first quarter is chosen; its item4 cell is compared below with the
                    // stored period_start.
                    periods.ActiveRow = periods.Rows[0];
                    // Opdater, whose case does nothing, is not shown.
                    Assert.Null(RibbonKeysTests.Shown(form, "refresh"));

                    // Setting the editors' Value is enough for the screen to recompute the amount
                    // due: 1000 + 50 − 400 − 100 = 550.
                    Field<UltraNumericEditor>(form, "Tbx_SalgsMomsBeloeb").Value = 1000;
                    Field<UltraNumericEditor>(form, "Tbx_KoebsMomsBeloeb").Value = 400;
                    Field<UltraNumericEditor>(form, "Tbx_MomsEUKoebBeloeb").Value = 50;
                    Field<UltraNumericEditor>(form, "Tbx_OlieAfgiftBeloeb").Value = 100;
                    // Sales VAT and EU VAT less purchase VAT and duties.
                    Assert.Equal(550, Field<UltraNumericEditor>(form, "Tbx_AfgiftTilsvarBeloeb").Value);

                    Field<UltraButton>(form, "BtnSend").PerformClick();
                    var receipt = Field<UltraTextEditor>(form, "TbxKvitteringID");
                    // The transaction id is filled in only once the stub has answered, so the loop
                    // waits for non-empty text.
                    Assert.True(Pump(() => receipt.Text != ""));
                    id = receipt.Text;
                    // The stub keeps every return it accepts under the id it issued.
                    Assert.True(_service.Returns.ContainsKey(id));
                    // The row is found by the id. It must hold the amounts as sent and
                    // period_start in yyyy-mm-dd form (style 23), which has to equal the chosen
                    // row's item4 text.
                    Assert.Equal("1000|400|550|" + periods.Rows[0].Cells["item4"].Value, Convert.ToString(Exec(
                        "SELECT CAST(SalgsMomsBeloeb AS varchar(20)) + '|' + CAST(KoebsMomsBeloeb AS varchar(20)) + '|' + CAST(AfgiftTilsvarBeloeb AS varchar(20)) + '|' + CONVERT(varchar(10), period_start, 23) FROM VatDeclaration WHERE company = 1 AND declaration_id = @id",
                        new SqlParameter("@id", id))));

                    // The receipt is fetched for the transaction id shown.
                    Field<UltraButton>(form, "BtnKvittering").PerformClick();
                    // The stub records each id whose receipt was requested.
                    Assert.True(Pump(() => _service.Receipts.Contains(id)));
                    form.Close();
                }
                Assert.Empty(MainFormHost.Errors.Skip(errors));
            }
            finally
            {
                // A null id would leave the parameter without a value, so an empty string is sent
                // instead, and it matches no row.
                Exec("DELETE FROM VatDeclaration WHERE company = 1 AND declaration_id = @id", new SqlParameter("@id", (object)id ?? ""));
            }
        }

        [Fact]
        public void Return_refused_by_the_authority_is_not_kept()
        {
            WriteCertificate();
            // Row count before the send; the refused return must leave it unchanged.
            int before = Convert.ToInt32(Exec("SELECT COUNT(*) FROM VatDeclaration"));
            using (var form = OpenScreen(MainFormHost.Main))
            {
                var periods = Field<UltraCombo>(form, "CbVatPeriod");
                Assert.True(Pump(() => periods.Rows.Count == 4));
                periods.ActiveRow = periods.Rows[1];
                // The company is no longer registered for VAT when the return arrives.
                _service.Companies.Clear();
                Field<UltraButton>(form, "BtnSend").PerformClick();
                // Waits until the screen holds the service's answer; the single FejlStruktur entry
                // is the refusal.
                Assert.True(Pump(() => form._ModtagMomsangivelseForeloebig_O.HovedOplysningerSvar != null));
                Assert.Single(form._ModtagMomsangivelseForeloebig_O.HovedOplysningerSvar.FejlStruktur);
                // A refused return shows no transaction id.
                Assert.Equal("", Field<UltraTextEditor>(form, "TbxKvitteringID").Text);
                form.Close();
            }
            Assert.Equal(before, Convert.ToInt32(Exec("SELECT COUNT(*) FROM VatDeclaration")));
            Assert.Empty(_service.Returns);
        }

        [Fact]
        public void Calendar_offers_no_periods_without_a_certificate_or_for_an_unregistered_company()
        {
            var main = MainFormHost.Main;
            // Without the certificate files nothing is asked.
            using (var form = OpenScreen(main))
            {
                // A condition that never holds just runs the loop for 40 rounds, about a second,
                // giving the screen time to call the service if it were going to.
                Pump(() => false, 40);
                Assert.Null(form._VirksomhedKalenderHent_O.HovedOplysningerSvar);
                Assert.Equal(0, Field<UltraCombo>(form, "CbVatPeriod").Rows.Count);
                form.Close();
            }

            // Now the certificate files exist but no company is registered, so the calendar call
            // is answered with one error and still no period is offered.
            WriteCertificate();
            _service.Companies.Clear();
            using (var form = OpenScreen(main))
            {
                Assert.True(Pump(() => form._VirksomhedKalenderHent_O.HovedOplysningerSvar != null));
                Assert.Single(form._VirksomhedKalenderHent_O.HovedOplysningerSvar.FejlStruktur);
                Assert.Equal(0, Field<UltraCombo>(form, "CbVatPeriod").Rows.Count);
                form.Close();
            }
        }
    }
}
