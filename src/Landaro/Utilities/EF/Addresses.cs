/*
 * Holds one row of name, address and contact text as auto-properties with no logic. addresse_id is
 * the only non-nullable number here.
 */
namespace Landaro.Utilities.EF
{
    public class Addresses
    {
        public int addresse_id { get; set; }
        public int? Company { get; set; }
        public string type { get; set; }
        /// <summary>
        /// owner_id is a string, not an int, so it can hold a key of any text form; type is also
        /// free text with no fixed set of values here.
        /// </summary>
        public string owner_id { get; set; }
        public string title { get; set; }
        public string name { get; set; }
        public string att { get; set; }
        public string addr_1 { get; set; }
        public string addr_2 { get; set; }
        public string zipcode { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
        public string mobil { get; set; }
        public string email { get; set; }
        public string homepage { get; set; }
 
        /// <summary>
        /// is_active and is_default are nullable ints, not bools, so readers must decide how to
        /// treat null and any value other than 0 or 1.
        /// </summary>
        public int? is_active { get; set; }
        public int? is_default { get; set; }
        public int? addresseType { get; set; }
        public int? ship_to_id { get; set; }
        public int? job_title_id { get; set; }
        public string SECVR { get; set; }
    }

}
