/*
 * Holds one record linking a KasseKladdeId and KasseKladdeLineId to a PostRefId, with a PostType,
 * KontoNr, two decimal amounts and a ClosePost flag; only KontoNr can be null.
 */
namespace Landaro.Utilities.EF
{
    public class UdlignKladde
    {
        public long Id { get; set; }
        public int Company { get; set; }
        public long KasseKladdeId { get; set; }
        public long KasseKladdeLineId { get; set; }
        public long PostRefId { get; set; } //FINLINEID SÅ INFOEN KAN HENTES VED AT FORBINDE TIL FINLINJER
        public int PostType { get; set; }
        public string KontoNr { get; set; }
        public decimal BelobRV { get; set; }
        public decimal BelobVAL { get; set; }
        public bool ClosePost { get; set; }
    }
}
