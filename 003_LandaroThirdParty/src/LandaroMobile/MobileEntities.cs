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
