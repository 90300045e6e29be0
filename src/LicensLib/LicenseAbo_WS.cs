using System;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace LicensLib
{
    /// <summary>
    /// Subscription licence as the main form and the licence screens use it: the local licence
    /// (LICENSE.LIS, LICENSE.SYS) and the licence web service, returned as LandaroLicenseDetails.
    /// The file and web service work is done by LicenseUtil_WS.
    /// </summary>
    public class LicenseAbo_WS
    {
        private const string ApiKey = "API_KEY_PLACEHOLDER";
        private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// Details last returned by the licence web service through this instance; empty until then.
        /// </summary>
        private LandaroLicenseDetails _remoteLicense = EmptyLicense();

        /// <summary>
        /// Base address of the licence web service: appSettings "LicenseServerUrl", else the
        /// environment variable LANDARO_LICENSE_SERVER, else this machine.
        /// </summary>
        public static string LicenseServerUrl()
        {
            string url = null;
            try { url = ConfigurationManager.AppSettings["LicenseServerUrl"]; } catch (ConfigurationErrorsException) { }
            if (string.IsNullOrEmpty(url)) url = Environment.GetEnvironmentVariable("LANDARO_LICENSE_SERVER");
            if (string.IsNullOrEmpty(url)) url = "http://127.0.0.1:5480/";
            return url.EndsWith("/") ? url : url + "/";
        }

        private static LandaroLicenseDetails EmptyLicense()
        {
            return new LandaroLicenseDetails { LicenseKey = "" };
        }

        /// <summary>
        /// The licence in LICENSE.LIS; without a readable file the details are empty (LicenseKey "").
        /// </summary>
        public LandaroLicenseDetails GetLicense()
        {
            LicenseUtil_WS license = new LicenseUtil_WS();
            return license.GetLicense() ? license.LandaroLicense : EmptyLicense();
        }

        /// <summary>
        /// The licence as the web service holds it (api/Licens/Single); when the service refuses
        /// or can't be reached the details are empty, so the caller keeps its local licence.
        /// </summary>
        public async Task<LandaroLicenseDetails> GetRemoteLicenseAsync(string LicenseKey)
        {
            if (string.IsNullOrEmpty(LicenseKey)) return EmptyLicense();
            LicenseUtil_WS license = new LicenseUtil_WS();
            if (!await license.GetRemoteLicense(LicenseKey).ConfigureAwait(false)) return EmptyLicense();
            // The service's Active flag is what LICENSE.LIS stores as the licence's active state.
            license.LandaroLicense.LicenseActive = license.LandaroLicense.Active;
            _remoteLicense = license.LandaroLicense;
            return _remoteLicense;
        }

        /// <summary>
        /// _refresh true waits for the web service's answer; false gives the details this instance
        /// got from it last (empty if none).
        /// </summary>
        public LandaroLicenseDetails GetRemoteLicense(string LicenseKey, bool _refresh)
        {
            if (!_refresh) return _remoteLicense;
            return Task.Run(() => GetRemoteLicenseAsync(LicenseKey)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Writes the given licence to LICENSE.LIS.
        /// </summary>
        public void UpdateLicenseFile(LandaroLicenseDetails details)
        {
            LicenseUtil_WS license = new LicenseUtil_WS
            {
                _LicenseKey = details.LicenseKey,
                _LicenseName = details.LicenseName,
                _LicenseType = details.LicenseType,
                _Activated = details.Activated,
                _ActivationDate = details.ActivationDate,
                _NumUsers = details.NumUsers,
                _NumAccounts = details.NumAccounts,
                _ProductName = details.ProductName,
                _CanExpire = details.CanExpire,
                _ExpireDate = details.ExpireDate,
                _LicenseActive = details.LicenseActive,
                _NextUpdate = details.NextUpdate,
                _NextUpdateInDays = details.NextUpdateInDays,
                _ActualVersion = details.ActualVersion,
                _AllowVersionUpdate = details.AllowVersionUpdate,
                _AllowAutoUpdate = details.AllowAutoUpdate,
                _ActivationsLeft = details.ActivationsLeft,
                _LastLicensUpdate = details.LastLicensUpdate,
            };
            license._modules0 = details.Modules0 ?? license._modules0;
            license._modules1 = details.Modules1 ?? license._modules1;
            license._modules2 = details.Modules2 ?? license._modules2;
            license._modules3 = details.Modules3 ?? license._modules3;
            license._modules4 = details.Modules4 ?? license._modules4;
            license._modules5 = details.Modules5 ?? license._modules5;
            license._modules6 = details.Modules6 ?? license._modules6;
            license._modules7 = details.Modules7 ?? license._modules7;
            license._modules8 = details.Modules8 ?? license._modules8;
            license._modules9 = details.Modules9 ?? license._modules9;
            license._modules10 = details.Modules10 ?? license._modules10;
            license._modules11 = details.Modules11 ?? license._modules11;
            license._modules12 = details.Modules12 ?? license._modules12;
            license._modules13 = details.Modules13 ?? license._modules13;
            license._modules14 = details.Modules14 ?? license._modules14;
            license.UpdateLicenseFile();
        }

        /// <summary>
        /// The program version the web service has registered for the licence; "" when it can't be
        /// reached.
        /// </summary>
        public string GetVersionNo(string LicenseKey)
        {
            try
            {
                string f_uri = String.Format(LicenseUtil_WS.Url_REST + "api/Licens/VersionNo?Key={0}&LicensKey={1}",
                    ApiKey, Uri.EscapeDataString(LicenseKey ?? ""));
                return Task.Run(() => _client.GetStringAsync(f_uri)).GetAwaiter().GetResult() ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Registers the running program version for the licence at the web service.
        /// </summary>
        public bool UpdVersionNo(string LicenseKey, string VersionNo)
        {
            try
            {
                string f_uri = String.Format(LicenseUtil_WS.Url_REST + "api/Licens/UpdVersionNo?Key={0}&LicensKey={1}&VersionNo={2}",
                    ApiKey, Uri.EscapeDataString(LicenseKey ?? ""), Uri.EscapeDataString(VersionNo ?? ""));
                var content = Task.Run(() => _client.GetStringAsync(f_uri)).GetAwaiter().GetResult();
                return JsonConvert.DeserializeObject<bool>(content);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the web service returns the licence and holds it as active.
        /// </summary>
        public async Task<bool> ActiveLicense(string LicenseKey)
        {
            LandaroLicenseDetails remote = await GetRemoteLicenseAsync(LicenseKey).ConfigureAwait(false);
            return !string.IsNullOrEmpty(LicenseKey) && remote.LicenseKey == LicenseKey && remote.Active;
        }

        /// <summary>
        /// Asks for a licence key (EnterLicenseAboKey_WS) and writes the licence the web service
        /// holds for it to LICENSE.LIS.
        /// </summary>
        public Task<DialogResult> CreateLicense()
        {
            return new LicenseUtil_WS().CreateLicense();
        }

        /// <summary>
        /// Fetches the licence of the key in LICENSE.SYS from the web service and writes it to
        /// LICENSE.LIS; when the service gives no such licence, the local licence is kept and
        /// returned.
        /// </summary>
        public async Task<LandaroLicenseDetails> ReCreateLicense()
        {
            string LicenseKey = "";
            string UniqueId = "";
            new LicenseUtil_WS().GetUniquMachineInfo(ref LicenseKey, ref UniqueId);
            LandaroLicenseDetails remote = await GetRemoteLicenseAsync(LicenseKey).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(LicenseKey) && remote.LicenseKey == LicenseKey)
            {
                UpdateLicenseFile(remote);
                return remote;
            }
            return GetLicense();
        }

        /// <summary>
        /// Refreshes LICENSE.LIS from the web service (LicenseUtil_WS.UpdateLicense) and returns the
        /// refreshed licence, or the local one when the service gives none.
        /// </summary>
        public async Task<LandaroLicenseDetails> UpdateLicense(string LicenseKey)
        {
            LicenseUtil_WS license = new LicenseUtil_WS();
            await license.UpdateLicense(LicenseKey).ConfigureAwait(false);
            if (!license.LicenseLoaded) return GetLicense();
            license.LandaroLicense.LicenseActive = license.LandaroLicense.Active;
            _remoteLicense = license.LandaroLicense;
            return _remoteLicense;
        }

        /// <summary>
        /// The machine name in LICENSE.SYS when that file belongs to the given licence, else "";
        /// uniqueid receives the machine fingerprint stored in the file.
        /// </summary>
        public string GetMachineChk(LandaroLicenseDetails details, ref string uniqueid)
        {
            string fileKey = "";
            string fileId = "";
            LicenseUtil_WS license = new LicenseUtil_WS();
            license.GetUniquMachineInfo(ref fileKey, ref fileId);
            if (details == null || string.IsNullOrEmpty(fileKey) || fileKey != details.LicenseKey) return "";
            return license.GetMachineChk(ref uniqueid);
        }

        /// <summary>
        /// Activates the key at the web service; only when the service confirms it, LICENSE.SYS is
        /// written for this machine and the activation registered.
        /// </summary>
        public async Task<bool> ActivateLicense(string LicenseKey)
        {
            LicenseUtil_WS license = new LicenseUtil_WS();
            if (!await license.ActivateLicense(LicenseKey).ConfigureAwait(false)) return false;
            return await license.CreateSystemCheckFile().ConfigureAwait(false);
        }
    }
}
