using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LicensLib;
using LicenseServer;
using Xunit;

namespace Landaro.Tests
{
    // The licence stays in force: without licence files and with the licence service refusing (stubs/LicenseServer),
    // the licence client (048 LicenseAbo_WS) hands back nothing that a start could pass on.
    [Collection("Database")]
    public class LicenceTests
    {
        private static readonly string AppPath = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void Without_licence_files_the_licence_is_empty_and_bound_to_no_machine()
        {
            Assert.False(File.Exists(Path.Combine(AppPath, "LICENSE.LIS")));
            var client = new LicenseAbo_WS();
            LandaroLicenseDetails local = client.GetLicense();
            Assert.Equal("", local.LicenseKey ?? "");
            string id = "";
            Assert.NotEqual(Environment.MachineName, client.GetMachineChk(local, ref id));
        }

        // The start without a licence (MainformLandaro.Mainform_Load: no LICENSE.SYS and no key, so LicenseAbo.CreateLicense): the key
        // dialog opens, a typed key is refused by the licence service, and what the start writes holds no key, so the
        // program, restarted on the dialog's answer, stops at the dialog again.
        [Fact]
        public void Start_without_a_licence_asks_for_a_key_that_the_service_refuses()
        {
            _ = MainFormHost.Main;
            bool asked = false;
            int shown = MainFormHost.Dialogs.Count;
            MainFormHost.OnDialog = f =>
            {
                if (!(f is EnterLicenseAboKey_WS)) return false;
                asked = true;
                f.Controls.OfType<TextBox>().Single().Text = "ABCD-1234";
                // Clicked from the dialog's own message loop, not inside the closing timer's tick: Mono fires no timer
                // while its tick runs, so a message that the click shows at once (a refusal already at hand) would stay open.
                f.BeginInvoke(new Action(() => f.Controls.OfType<Button>().Single().PerformClick()));
                return true;
            };
            try
            {
                using (var server = new RefusingLicenseServer())
                {
                    server.Start();
                    var client = new LicenseAbo_WS();
                    Assert.Equal("", client.GetLicense().LicenseKey ?? "");

                    Task<DialogResult> created = client.CreateLicense();
                    Assert.True(StartToolbarJobsTests.Until(() => created.IsCompleted && MainFormHost.Dialogs.Count > shown, 20000));

                    Assert.True(asked);
                    Assert.True(server.Refused >= 2);
                    Assert.Equal(DialogResult.Yes, created.Result);
                    Assert.Equal("", client.GetLicense().LicenseKey ?? "");
                    Assert.False(File.Exists(Path.Combine(AppPath, "LICENSE.SYS")));
                }
            }
            finally
            {
                MainFormHost.OnDialog = null;
                File.Delete(Path.Combine(AppPath, "LICENSE.LIS"));
            }
        }

        [Fact]
        public void Refusing_licence_service_gives_empty_details_and_activates_nothing()
        {
            using (var server = new RefusingLicenseServer())
            {
                server.Start();
                var client = new LicenseAbo_WS();
                Assert.Equal("", client.GetRemoteLicense("ABCD-1234", true).LicenseKey ?? "");
                Assert.Equal("", client.GetVersionNo("ABCD-1234"));
                Assert.False(client.ActivateLicense("ABCD-1234").GetAwaiter().GetResult());
                Assert.True(server.Refused >= 3);
            }
            Assert.False(File.Exists(Path.Combine(AppPath, "LICENSE.SYS")));
            Assert.False(File.Exists(Path.Combine(AppPath, "LICENSE.LIS")));
        }
    }
}
