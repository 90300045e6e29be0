/*
 * Holds one type row as auto-properties with no logic; Id and Company are the only plain ints, and
 * the other value fields are nullable.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class AbbType
    {
        public int Id { get; set; }
        public int Company { get; set; }
        public string TypeBeskrivelse { get; set; }
        public bool? TypeIsCalculated { get; set; }
        public DateTime? Oprettet { get; set; }
        public DateTime? Rettet { get; set; }
        public string OpretteAf { get; set; }
        public string RettetAf { get; set; }
        public string VareNr { get; set; }
        /// <summary>
        /// TimeType is a nullable short, so an absent value and 0 stay distinct.
        /// </summary>
        public short? TimeType { get; set; }
    }
}
