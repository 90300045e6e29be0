/*
 * Holds one row of a creditor search as plain string properties; Search_content is not built from
 * the others, so a caller must fill it separately.
 */
namespace Landaro.Utilities {
    public class creditor_F5_search {
        public string KreditorNr { get; set; }
        public string Navn { get; set; }
        public string Adresse1 { get; set; }
        public string PostNr { get; set; }
        public string Bynavn { get; set; }
        public string secvr { get; set; }
        public string EANNr { get; set; }

        public string Search_content { get; set; }
    }
}
