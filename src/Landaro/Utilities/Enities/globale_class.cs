/*
 * Declares a plain data class nested in globale_class that carries one record's integer keys, a
 * text and optional numeric values, with no logic of its own.
 */
using System.Data.SqlClient;

namespace Landaro.Utilities.Enities
{
    public class globale_class
    {

        public class BETALBET
        {
            public int id { get; set; }
            public int Company { get; set; }
            public int Nr { get; set; }
            public string Tekst { get; set; }
            /// <summary>
            /// These nullable fields can be null when no value is set.
            /// </summary>
            public int? Løbende { get; set; }
            public int? Dage { get; set; }
            public decimal? RabatPct { get; set; }
            public int? RespitDage { get; set; }
            public int? LbRespit { get; set; }

        }
    }
}
