// The addresses of the outside services that the program calls: each is an appSettings key, with the service's own
// address as the fallback when the key is absent.
using System.Configuration;

namespace Landaro.ThirdParty
{
    internal static class ServiceSettings
    {
        /// <summary>The value appSettings[setting] holds, else fallback.</summary>
        internal static string Value(string setting, string fallback)
        {
            string value = null;
            try { value = ConfigurationManager.AppSettings[setting]; } catch (ConfigurationErrorsException) { }
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>The address appSettings[setting] names, else fallback; it ends with "/".</summary>
        internal static string Url(string setting, string fallback)
        {
            string url = Value(setting, fallback);
            return url.EndsWith("/") ? url : url + "/";
        }
    }
}
