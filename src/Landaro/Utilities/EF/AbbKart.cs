/*
 * Carries one record as settable auto-properties with no logic; AbbNr and Company are plain ints,
 * so an unset instance holds 0 in both.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class AbbKart
    {
        public int AbbNr { get; set; }
        public int Company { get; set; }
        public string DebitorNr { get; set; }
        public int? KontaktId { get; set; }
        public int? Status { get; set; }
        public DateTime? Oprettet { get; set; }
        public DateTime? Rettet { get; set; }
        public string OprettetAf { get; set; }
        public string RettetAf { get; set; }
        public string Dim { get; set; }
        public int? department { get; set; }
    }
}
