/*
 * Holds one license record as plain settable properties with no validation, defaults or logic of
 * its own, so any rule linking fields rests with the code that fills and reads it.
 */
using System;

namespace LicensLib
{
    public class LandaroLicens
    {
        public int id { get; set; }
        /// <summary>
        /// Unset string properties here and below stay null.
        /// </summary>
        public string LicenseKey { get; set; }
        public string LicenseName { get; set; }
        public bool Activated { get; set; }
        /// <summary>
        /// Unset DateTime properties stay at DateTime.MinValue, since the class never assigns them.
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
        /// The ten module strings are separate properties, not a collection, so an eleventh module
        /// needs a new property.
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

        public DateTime NextUpdate { get; set; }
        /// <summary>
        /// Nothing here keeps NextUpdateInDays consistent with NextUpdate; each is set
        /// independently.
        /// </summary>
        public int NextUpdateInDays { get; set; }
        public string ActualVersion { get; set; }
        public bool AllowVersionUpdate { get; set; }
        public bool AllowAutoUpdate { get; set; }
        public int DealerId { get; set; }

        public string Note { get; set; }
        public DateTime LastLicensUpdate { get; set; }
    }
}
