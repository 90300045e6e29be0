using System;
using System.IO;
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
