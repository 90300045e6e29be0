/*
 * Plain entity classes for tables of the license database, exposed through LICENSE_KEYS_Entities;
 * they hold only auto-properties and no logic. Nullable<T> members stand for columns that accept
 * NULL. Non-nullable int, bool and decimal members always carry a value, defaulting to 0 or false
 * in a new object.
 */
using System;

namespace LicensLib
{
    /// <summary>
    /// Links to a license through the LicenseKey string, not through a numeric id.
    /// </summary>
    public class Activations
    {
        public string LicenseKey { get; set; }
        public string UniqueId { get; set; }
        public Nullable<System.DateTime> ActivationDate { get; set; }
        public string AdmSN { get; set; }
        public Nullable<System.DateTime> Updated { get; set; }
    }
    /// <summary>
    /// DealerId is a non-nullable int, so every customer object carries a dealer value, 0 if never
    /// set.
    /// </summary>
    public class Customers
    {
        public int id { get; set; }
        public string Name { get; set; }
        public int DealerId { get; set; }
        public bool IsActive { get; set; }        
    }
    /// <summary>
    /// Unlike the remote license details used by the activation dialog, ActivationsLeft is nullable
    /// here. Modules0 to Modules9 are ten separate string columns, not a collection.
    /// </summary>
    public class LicenseDB
    {
        public int id { get; set; }
        public string LicenseKey { get; set; }
        public string LicenseName { get; set; }
        public Nullable<bool> Activated { get; set; }
        public Nullable<System.DateTime> ActivationDate { get; set; }
        public Nullable<int> NumUsers { get; set; }
        public Nullable<int> NumAccounts { get; set; }
        public string ProductName { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<int> ActivationsLeft { get; set; }
        public Nullable<bool> CanExpire { get; set; }
        public Nullable<System.DateTime> ExpireDate { get; set; }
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
        public Nullable<System.DateTime> NextUpdate { get; set; }
        public Nullable<int> NextUpdateInDays { get; set; }
        public string ActualVersion { get; set; }
        public Nullable<bool> AllowVersionUpdate { get; set; }
        public Nullable<bool> AllowAutoUpdate { get; set; }
        public Nullable<int> DealerId { get; set; }
        public string Note { get; set; }
        public Nullable<System.DateTime> LastLicensUpdate { get; set; }
        public string Packages { get; set; }
        public string Licenses { get; set; }
    }
    /// <summary>
    /// DealerUtil reads version_no, writes both version_no and version_no_update, and joins
    /// DealerId to Delers.forhandler_id when copying a holder's dealer.
    /// </summary>
    public class LicenseHolders
    {
        public int id { get; set; }
        public string LicenseKey { get; set; }
        public int ProductId { get; set; }
        public string Name { get; set; }
        public string Adress1 { get; set; }
        public string Adress2 { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Phone { get; set; }
        public string SECVR { get; set; }
        public string Email { get; set; }
        public Nullable<System.DateTime> Changed { get; set; }
        public decimal SystemPrice { get; set; }
        public decimal FeePercent { get; set; }
        public decimal YearlyFee { get; set; }
        public Nullable<System.DateTime> NextFee { get; set; }
        public int DealerId { get; set; }
        public string connstr { get; set; }
        public Nullable<bool> mobil_test_version { get; set; }
        public Nullable<int> licens_type { get; set; }
        public string version_no { get; set; }
        /// <summary>
        /// Set by the server's GetDate() whenever DealerUtil updates version_no.
        /// </summary>
        public Nullable<System.DateTime> version_no_update { get; set; }
        public Nullable<int> customer_id { get; set; }
        public bool IsActive { get; set; }

    }    
}
