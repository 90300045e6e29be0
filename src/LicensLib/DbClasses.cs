/*
 * Holds license data as plain property classes with no logic. One class carries a license's key,
 * type, user and account counts, expiry, version-update settings, dealer, note and fifteen module
 * slots, and the other records a single activation by license key, unique id and dates. Both
 * classes share a LicenseKey string property. The package and license item lists start empty, so
 * items can be added to a new instance without a null check.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LicensLib
{
    public class LandaroLicenseDetails
    {
        public int id { get; set; }

        public string LicenseKey { get; set; }

        public string LicenseName { get; set; }

        public int LicenseType { get; set; }

        public bool Activated { get; set; }

        /// <summary>
        /// An unset DateTime property holds DateTime.MinValue, not null, so a missing date here
        /// looks like a real date to callers.
        /// </summary>
        public DateTime ActivationDate { get; set; }

        public int NumUsers { get; set; }

        public int NumAccounts { get; set; }

        public string ProductName { get; set; }

        public bool Active { get; set; }

        public int ActivationsLeft { get; set; }

        public bool CanExpire { get; set; }

        public DateTime ExpireDate { get; set; }

        /// <summary>
        /// There are fifteen separate numbered slots, Modules0 through Modules14, not a collection,
        /// so code that reads all of them has to name each property.
        /// </summary>
        public string Modules0 { get; set; }
        public string Modules1 { get; set; }
        public string Modules2 { get; set; }
        public string Modules3 { get; set; }
        public string Modules4 { get; set; }
        public string Modules5 { get; set; }
        public string Modules6 { get; set; }
        public string Modules7 { get; set; }
        public string Modules8 { get; set; }
        public string Modules9 { get; set; }
        public string Modules10 { get; set; }
        public string Modules11 { get; set; }
        public string Modules12 { get; set; }
        public string Modules13 { get; set; }
        public string Modules14 { get; set; }

        public bool LicenseActive { get; set; } = false;

        public DateTime NextUpdate { get; set; }

        public int NextUpdateInDays { get; set; }

        public string ActualVersion { get; set; }

        public bool AllowVersionUpdate { get; set; }

        public bool AllowAutoUpdate { get; set; }

        public int DealerId { get; set; }

        public string Note { get; set; }

        public DateTime LastLicensUpdate { get; set; }
        /// <summary>
        /// Both lists start empty, but a caller can still assign null to them later.
        /// </summary>
        public List<LicenseSelection.PackageItem> PackageList { get; set; } = new List<LicenseSelection.PackageItem>();
        public List<LicenseSelection.LicenseItem> LicenseList { get; set; } = new List<LicenseSelection.LicenseItem>();    
    }

    public class LandaroActivations
    {

        public string LicenseKey { get; set; }

        public string UniqueId { get; set; }

        public DateTime ActivationDate { get; set; }

        public string AdmSN { get; set; }

        public DateTime Updated { get; set; }

    }
}
