/*
 * Converts the rows of a DataTable into a list of typed sales price records, one per row in table
 * order. Null numbers become zero and null dates become today's date, so these methods always fill
 * the nullable record fields. The second overload builds the whole list before keeping the records
 * whose Id matches, so its cost grows with the table size, not the result size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Landaro.Utilities.Enities
{
    public class vare_pris_palg
    {
        public class VarePrisSalg
        {
            public int Id { get; set; }
            public int Company { get; set; }
            public string VareNr { get; set; }
            public string PrisKode { get; set; }
            public decimal? VarePris { get; set; }
            public string Valuta { get; set; }
            public int? VedAntal { get; set; }
            public DateTime? Cdato { get; set; }
            public DateTime? Mdato { get; set; }
        }

        /// <summary>
        /// Field throws when a named column is absent or holds another type; for example, a long Id
        /// column fails the int? cast. An empty table gives an empty list.
        /// </summary>
        public static List<VarePrisSalg> gen_VarePrisSalg_list(DataTable dt_lines)
        {

            List<VarePrisSalg> VarePrisSalg_list = dt_lines.AsEnumerable().Select(row => new VarePrisSalg
                {
                    Id = row.Field<int?>("Id") ?? 0,
                    Company = row.Field<int?>("Company") ?? 0,
                    VareNr = row.Field<string>("VareNr"),
                    PrisKode = row.Field<string>("PrisKode"),
                    VarePris = row.Field<decimal?>("VarePris") ?? 0.00m,
                    Valuta = row.Field<string>("Valuta"),
                    VedAntal = row.Field<int?>("VedAntal") ?? 0,
                    Cdato = row.Field<DateTime?>("Cdato") ?? DateTime.Today,
                    Mdato = row.Field<DateTime?>("Mdato") ?? DateTime.Today
                }).ToList<VarePrisSalg>();

            return VarePrisSalg_list;
        }

        /// <summary>
        /// The filter runs after null Ids have become zero, so _id 0 also matches rows whose Id was
        /// null. For Ids 5, null and 7, _id 0 returns only the second row.
        /// </summary>
        public static List<VarePrisSalg> gen_VarePrisSalg_list(DataTable dt_lines, int _id)
        {
            List<VarePrisSalg> VarePrisSalg_list = (dt_lines.AsEnumerable().Select(row => new VarePrisSalg
            {
                Id = row.Field<int?>("Id") ?? 0,
                Company = row.Field<int?>("Company") ?? 0,
                VareNr = row.Field<string>("VareNr"),
                PrisKode = row.Field<string>("PrisKode"),
                VarePris = row.Field<decimal?>("VarePris") ?? 0.00m,
                Valuta = row.Field<string>("Valuta"),
                VedAntal = row.Field<int?>("VedAntal") ?? 0,
                Cdato = row.Field<DateTime?>("Cdato") ?? DateTime.Today,
                Mdato = row.Field<DateTime?>("Mdato") ?? DateTime.Today
            }).ToList<VarePrisSalg>()).Where(x => x.Id == _id).ToList();

            return VarePrisSalg_list;
        }
    }
}
