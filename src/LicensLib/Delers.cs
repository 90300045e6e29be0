/*
 * Plain data holder with only settable properties and no behaviour; each property carries one
 * value of a dealer record.
 */
namespace LicensLib
{
    /// <summary>
    /// A dealer (forhandler) in the licence database; the columns DealerUtil reads.
    /// </summary>
    public class Delers
    {
        public int forhandler_id { get; set; }
        /// <summary>
        /// Nullable, so a record can have no value here, unlike forhandler_id, which always holds a
        /// number.
        /// </summary>
        public int? forhandler_pid { get; set; }
        public int? Group { get; set; }
        public string Name { get; set; }
        public string Adress1 { get; set; }
        public string Adress2 { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Phone { get; set; }
        public decimal? Discount { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public byte[] Logo { get; set; }
    }
}
