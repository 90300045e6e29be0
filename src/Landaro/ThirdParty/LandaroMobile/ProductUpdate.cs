/*
 * Holds one product's catalogue data (identifiers, stock, three prices, unit, department and
 * flags) as a plain mutable record with public get/set properties and no logic of its own.
 */
using System.Net.Http;
using System.Security.Authentication;
using System.Data.SqlClient;
using ToolLib.database;
using ToolLib;
using GlobalCacheAll;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Landaro.Functions;
using Landaro.Utilities;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using LicensLib;

namespace Landaro.ThirdParty.LandaroMobile
{
    /// <summary>
    /// Each property keeps its type's default (null, zero or false) until set, so an unset price
    /// reads the same as a zero price.
    /// </summary>
    public class ProductUpdate
    {
        public string id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Stock is decimal, so it can hold fractional quantities.
        /// </summary>
        public decimal stock { get; set; }
        public string erpNumber { get; set; }
        public string productNumber { get; set; }
        public string quickNumber { get; set; }
        public string barCode { get; set; }
        public string description { get; set; }
        public decimal costPrice { get; set; }
        public decimal listPrice { get; set; }
        public decimal salesPrice { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// This defaults to false, so a new instance counts as inactive unless set.
        /// </summary>
        public bool isActive { get; set; }
        public string departmentId { get; set; }
        public bool custom { get; set; }
    }
}
