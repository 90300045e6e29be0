/*
 * Holds one product's data as plain settable properties with no logic or validation, keeping text
 * fields as strings, quantities and prices as decimals, and Gruppe, VareType and LagerKode as
 * integers.
 */
namespace Landaro.Utilities
{
    public class product_static_list
    {
        public string VareNr { get; set; }
        public string Navn { get; set; }
        public string Beskrivelse { get; set; }
        public string QuickNr { get; set; }
        public string Barcode { get; set; }
        public decimal Inventory { get; set; }
        /// <summary>
        /// Nothing here computes this from Inventory and StdKost, so whoever fills the object sets
        /// it separately.
        /// </summary>
        public decimal inventory_value { get; set; }
        public string Enhedkøb { get; set; }
        public string Enhedsalg { get; set; }
        public decimal StdKost { get; set; }
        public decimal StdSalg { get; set; }
        public decimal StdAvance { get; set; }
        
        public decimal StdKostDiscount { get; set; }

        /// <summary>
        /// Stored as given; no text is assembled from the other fields here.
        /// </summary>
        public string Search_content { get; set; }

        public string name_02 { get; set; }

        
        public int Gruppe { get; set; }

        
        public int VareType { get; set; }

        public string LevNr { get; set; }

        public int LagerKode { get; set; }

        public string VareMrk { get; set; }

        public decimal Sidstekost { get; set; }

    }
}
