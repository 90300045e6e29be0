// Stand-in for Z.BulkOperations (no registry serves it). The program only registers a licence with it and runs
// no bulk operation; this keeps the registered name and key and grants nothing.
using System.Collections.Generic;

namespace Z.BulkOperations
{
    public static class LicenseManager
    {
        private static readonly List<KeyValuePair<string, string>> _licenses = new List<KeyValuePair<string, string>>();

        /// <summary>Keeps the licence name and key as given; nothing is checked or unlocked by it.</summary>
        public static void AddLicense(string licenseName, string licenseKey)
        {
            lock (_licenses)
            {
                _licenses.Add(new KeyValuePair<string, string>(licenseName, licenseKey));
            }
        }
    }
}
