using System;

namespace Landaro.ThirdParty.LandaroMobile
{
    /// <summary>
    /// The app's customer, as the Customers endpoints send and take it.
    /// </summary>
    public class Customer
    {
        public string Id { get; set; }
        public string ErpNumber { get; set; }
        public string DebitorNumber { get; set; }
        public string FullName { get; set; }
        public string VatRegistrationNumber { get; set; }
        public Address Address { get; set; }
        /// <summary>The VAT number under the name the matching code reads.</summary>
        [Newtonsoft.Json.JsonIgnore] public string Cvr { get => VatRegistrationNumber; set => VatRegistrationNumber = value; }
        /// <summary>The full name under the name the matching code reads.</summary>
        [Newtonsoft.Json.JsonIgnore] public string Name { get => FullName; set => FullName = value; }
    }

    public class Address
    {
        public string Id { get; set; }
        public string StreetName { get; set; }
        public string StreetNumber { get; set; }
        public string PostalCode { get; set; }
        public string CityName { get; set; }
        public string CountryName { get; set; }
    }

    public class HourType
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
    }

    public class EmployeeRole
    {
    }

    /// <summary>
    /// One activity of a time registration: Start to Stop on an hour type.
    /// </summary>
    public class Activity
    {
        public string Id { get; set; }
        public DateTime Start { get; set; }
        public DateTime Stop { get; set; }
        public HourType HourType { get; set; }
        public string Remark { get; set; }
        public bool complete { get; set; }
    }

    public class LocationLog
    {
    }
}

namespace Landaro.ThirdParty.LandaroMobile
{
    /// <summary>
    /// The work order's status in the app (WorkOrderSimple.Status).
    /// </summary>
    public enum LandaroMobile_Workorderstatus { completed = 6 }

    /// <summary>
    /// A product's sales VAT code (Salgsmomskode): 0 VAT on top, 1 VAT included, 2 no VAT.
    /// </summary>
    public enum moms_code { ingen = 0, standart = 1, momsfri = 2 }

    /// <summary>
    /// The work order's document sub modules.
    /// </summary>
    public class MWWd_work_order
    {
        public enum ts_3_sub_modules { mobil = Landaro.Utilities.DocumentFromSubModule.Mobil }
    }
}
