/*
 * Declares the kont_sale_line and KONTMOMS data types and three static mappers that turn DataTable
 * rows into lists of them. Each mapper reads named columns with DataRow.Field<T>, so the table
 * must contain every listed column with a matching type. A missing column throws ArgumentException
 * and a type mismatch throws InvalidCastException. Nulls in numeric columns become 0 or 0.00m,
 * while nulls in string columns stay null, and an empty table gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Landaro.Utilities.Enities
{
    public class kont_sale
    {
        public class orders { }

        /// <summary>
        /// The member types must match what the mappers read: int? for FraVareGruppe and
        /// TilVareGruppe, and short for FraDebitorGruppe and TilDebitorGruppe. No relation between
        /// a Fra value and its Til value is checked here.
        /// </summary>
        public class kont_sale_line
        {
            public int Id { get; set; }
            public int Company { get; set; }
            public int? FraVareGruppe { get; set; }
            public int? TilVareGruppe { get; set; }
            public short FraDebitorGruppe { get; set; }
            public short TilDebitorGruppe { get; set; }
            public string VareSalgFinansNr { get; set; }
            public string VareForbrugFinansNr { get; set; }
            public string LagerFinansNr { get; set; }
            public string Reserveret1 { get; set; }
            public string Reserveret2 { get; set; }
        }

        public class KONTMOMS
        {
            public int Company { get; set; }
            public string Valuta { get; set; }
            public int Nr { get; set; }
            public string Tekst { get; set; }
            public decimal? MomsPct { get; set; }
            public string IndgåendeFinansNr { get; set; }
            public string UdgåendeFinansNr { get; set; }
        }

        /// <summary>
        /// Maps every row, in table order, to one kont_sale_line and returns a new list. It does no
        /// filtering, sorting or de-duplication.
        /// </summary>
        public static List<kont_sale.kont_sale_line> gen_kont_sale_list(DataTable dt_lines)
        {
            ///  Kont sale list
            List<kont_sale.kont_sale_line> kont_lines = (from row in dt_lines.AsEnumerable()
                                                               select new kont_sale.kont_sale_line
                                                               {
                                                                   // Field<int?> returns null for DBNull and the ??
                                                                   // turns that into 0, so a null Id or Company becomes
                                                                   // 0. FraVareGruppe and TilVareGruppe are int? yet
                                                                   // still get 0, so a null group can't be told apart
                                                                   // from group 0. The short? reads need Int16 columns,
                                                                   // and an Int32 column throws.
                                                                   Id = row.Field<int?>("Id") ?? 0,
                                                                   Company = row.Field<int?>("Company") ?? 0,
                                                                   FraVareGruppe = row.Field<int?>("FraVareGruppe") ?? 0,
                                                                   TilVareGruppe = row.Field<int?>("TilVareGruppe") ?? 0,
                                                                   FraDebitorGruppe = row.Field<short?>("FraDebitorGruppe") ?? 0,
                                                                   TilDebitorGruppe = row.Field<short?>("TilDebitorGruppe") ?? 0,
                                                                   VareSalgFinansNr = row.Field<string>("VareSalgFinansNr"),
                                                                   VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                                                                   LagerFinansNr = row.Field<string>("LagerFinansNr"),
                                                                   Reserveret1 = row.Field<string>("Reserveret1"),
                                                                   Reserveret2 = row.Field<string>("Reserveret2")
                                                               }).ToList();

            return kont_lines;

        }

        /// <summary>
        /// Builds the same full list as the one-table overload, then keeps only the lines whose Id
        /// equals _id. No match gives an empty list, and all lines with a duplicate Id come back.
        /// Because a null Id is mapped to 0 first, _id = 0 also returns rows whose Id was null. For
        /// example, rows with Id 5, null and 5 give two lines for _id 5 and one line for _id 0.
        /// </summary>
        public static List<kont_sale.kont_sale_line> gen_kont_sale_list(DataTable dt_lines, int _id)
        {
            ///  Kont sale list
            List<kont_sale.kont_sale_line> kont_lines = (from row in
                                                               (from row in dt_lines.AsEnumerable()
                                                           select new kont_sale.kont_sale_line
                                                           {
                                                               Id = row.Field<int?>("Id") ?? 0,
                                                               Company = row.Field<int?>("Company") ?? 0,
                                                               FraVareGruppe = row.Field<int?>("FraVareGruppe") ?? 0,
                                                               TilVareGruppe = row.Field<int?>("TilVareGruppe") ?? 0,
                                                               FraDebitorGruppe = row.Field<short?>("FraDebitorGruppe") ?? 0,
                                                               TilDebitorGruppe = row.Field<short?>("TilDebitorGruppe") ?? 0,
                                                               VareSalgFinansNr = row.Field<string>("VareSalgFinansNr"),
                                                               VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                                                               LagerFinansNr = row.Field<string>("LagerFinansNr"),
                                                               Reserveret1 = row.Field<string>("Reserveret1"),
                                                               Reserveret2 = row.Field<string>("Reserveret2")
                                                           }).ToList()
                                        where row.Id == _id select row).ToList();
            return kont_lines;

        }

        /// <summary>
        /// Maps every row to one KONTMOMS in table order, with the same column rules as the sale
        /// mappers. No filtering by Company, Valuta or Nr is done here.
        /// </summary>
        public static List<kont_sale.KONTMOMS> gen_kont_moms_list(DataTable dt_lines)
        {
            ///  Kont moms list
            List<kont_sale.KONTMOMS> kont_moms_lines = (from row in dt_lines.AsEnumerable()
                                                              select new kont_sale.KONTMOMS
                                                               {
                                                                   // A null MomsPct becomes 0.00m, so a row with no
                                                                   // percentage can't be told apart from one at 0
                                                                   // percent; a null Nr likewise becomes 0.
                                                                   Company = row.Field<int?>("Company") ?? 0,
                                                                   Valuta = row.Field<string>("Valuta"),
                                                                   Nr = row.Field<int?>("Nr") ?? 0,
                                                                   Tekst = row.Field<string>("Tekst"),
                                                                   MomsPct = row.Field<decimal?>("MomsPct") ?? 0.00m,
                                                                   IndgåendeFinansNr = row.Field<string>("IndgåendeFinansNr"),
                                                                   UdgåendeFinansNr = row.Field<string>("UdgåendeFinansNr")
                                                               }).ToList();

            return kont_moms_lines;

        }
    }
}
