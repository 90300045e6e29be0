// The addresses of the outside services that the program calls: each is an appSettings key, with the service's own
// address as the fallback when the key is absent.
using System.Configuration;

namespace Landaro.ThirdParty
{
    internal static class ServiceSettings
    {
        /// <summary>The address appSettings[setting] names, else fallback; it ends with "/".</summary>
        internal static string Url(string setting, string fallback)
        {
            string url = null;
            try { url = ConfigurationManager.AppSettings[setting]; } catch (ConfigurationErrorsException) { }
            if (string.IsNullOrEmpty(url))
                url = fallback;
            return url.EndsWith("/") ? url : url + "/";
        }
    }
}
