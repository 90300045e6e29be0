/*
 * A plain data holder whose members are all public get/set auto-properties, with no logic,
 * validation or defaults beyond null strings and zero numbers.
 */
namespace Landaro.Utilities
{
    public class product_small_list
    {
        public string VareNr { get; set; }
        public string Navn { get; set; }
        public string Beskrivelse { get; set; }
        public string QuickNr { get; set; }
        public string Barcode { get; set; }
        public decimal Inventory { get; set; }
        public decimal inventory_value { get; set; }
        public string Enhedkøb { get; set; }
        public string Enhedsalg { get; set; }
        public decimal StdKost { get; set; }
        public decimal StdSalg { get; set; }
        /// <summary>
        /// StdAvance is stored on its own; nothing here derives it from StdKost or StdSalg.
        /// </summary>
        public decimal StdAvance { get; set; }
        public decimal StdKostDiscount { get; set; }
        /// <summary>
        /// Search_content is set directly and is not built from the other fields.
        /// </summary>
        public string Search_content { get; set; }
        public string name_02 { get; set; }
        /// <summary>
        /// When unset, these int fields read 0, so zero and "not set" look the same.
        /// </summary>
        public int Gruppe { get; set; }
        public int VareType { get; set; }
        public string LevNr { get; set; }
        public int Lagerkode { get; set; }
        public string VareMrk { get; set; }
        public decimal Sidstekost { get; set; }
    }
}
