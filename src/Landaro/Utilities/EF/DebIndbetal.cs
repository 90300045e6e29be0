/*
 * Holds one row of counts, account text and bank fields as auto-properties with no logic. The
 * three short counts, KasseKladdeId, OcrArtId and OcrLinje are all nullable.
 */
namespace Landaro.Utilities.EF
{
    public class DebIndbetal
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public string Navn { get; set; }
        public string Beskrivelse { get; set; }
        public short? AntalDebKonto { get; set; }
        public short? AntalFaktura { get; set; }
        public short? AntalMax { get; set; }
        public string FinansKonto { get; set; }
        public int? KasseKladdeId { get; set; }
        public string BogforingsTekst { get; set; }
        public int? OcrArtId { get; set; }
        public bool? OcrLinje { get; set; }
        /// <summary>
        /// CreditorNoOCR and the bank fields are plain strings with no format check here, so
        /// checking account numbers is left to whoever fills them.
        /// </summary>
        public string CreditorNoOCR { get; set; }
        public string bank_name { get; set; }
        public string bank_account { get; set; }
        public string bank_iban { get; set; }
        public string bank_switft { get; set; }
    }
}
