/*
 * Turns the rows of a DataTable into a list of SystemKladdeSales, one object for each row and in
 * row order, and one overload keeps only the rows of a single user. A null number becomes 0, a
 * null date becomes DateTime.Today and a null string stays null. tax_code alone is read as a
 * non-nullable Int32, so DBNull in that column throws. Field<T> unboxes, so each column's stored
 * type must match exactly: an Int64 column read as Int32? throws. A missing column throws as well.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Landaro.Utilities.Enities
{
    public class system_kladde_sales
    {
        public class SystemKladdeSales
        {
            public Int32 UserId {get;set;}
            public Int32 Company { get; set; }
            public Int32 LineNo { get; set; }
            public DateTime Dato { get; set; }
            public Int32 BilagsNr { get; set; }
            public string DType { get; set; }
            public string DKontoNr { get; set; }
            public string Tekst { get; set; }
            public string MomsKode { get; set; }
            public decimal? BelobRV { get; set; }
            public decimal? BelobVAL { get; set; }
            public string MType { get; set; }
            public string Mkonto { get; set; }
            public string Dim { get; set; }
            public decimal? MomsRV { get; set; }
            public decimal? MomsVAL { get; set; }
            public string Valuta { get; set; }
            public decimal? Kurs { get; set; }
            public int? doc_type { get; set; }
            public DateTime? cdate { get; set; }
            public int tax_code { get; set; }
        }

        /// <summary>
        /// Maps every row with no filtering; the second overload repeats the same mapping and then
        /// filters it, so a change to one mapping belongs in both.
        /// </summary>
        public static List<SystemKladdeSales> gen_kont_sale_list(DataTable dt_lines)
        {

            var asEnumerable = dt_lines.AsEnumerable();
            List<SystemKladdeSales> q2
                = asEnumerable.Select(row =>
                new SystemKladdeSales
                {
                    UserId = row.Field<Int32?>("UserId") ?? 0,
                    Company = row.Field<Int32?>("Company") ?? 0,
                    LineNo = row.Field<Int32?>("LineNo") ?? 0,
                    Dato = row.Field<DateTime?>("Dato") ?? System.DateTime.Today,
                    BilagsNr = row.Field<Int32?>("BilagsNr") ?? 0,
                    DType = row.Field<string>("DType"),
                    DKontoNr = row.Field<string>("DKontoNr"),
                    Tekst = row.Field<string>("Tekst"),
                    MomsKode = row.Field<string>("MomsKode"),
                    BelobRV = row.Field<decimal?>("BelobRV") ?? 0.00M,
                    BelobVAL = row.Field<decimal?>("BelobVAL") ?? 0.00M,
                    MType = row.Field<string>("MType"),
                    Mkonto = row.Field<string>("Mkonto"),
                    Dim = row.Field<string>("Dim"),
                    MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00M,
                    MomsVAL = row.Field<decimal?>("MomsVAL") ?? 0.00M,
                    Valuta = row.Field<string>("Valuta"),
                    Kurs = row.Field<decimal?>("Kurs") ?? 0.00M,
                    doc_type = row.Field<Int32?>("doc_type") ?? 0,
                    cdate = row.Field<DateTime?>("cdate") ?? System.DateTime.Today,
                    tax_code = row.Field<Int32>("tax_code"),
                }).ToList();
            // ToList copies the values at once, so later edits to dt_lines do not show up in the
            // returned list.
            return q2;
        }

        /// <summary>
        /// Because a null UserId has already become 0, passing _user_id 0 also picks rows with no
        /// user. For example, rows with UserId 5, null and 7 and _user_id 0 return only the row
        /// whose UserId was null.
        /// </summary>
        public static List<SystemKladdeSales> gen_kont_sale_list(DataTable dt_lines, Int32 _user_id)
        {
            var asEnumerable = dt_lines.AsEnumerable();
            List<SystemKladdeSales> q1a
                = asEnumerable.Select(row =>
                new SystemKladdeSales
                {
                    UserId = row.Field<Int32?>("UserId") ?? 0,
                    Company = row.Field<Int32?>("Company") ?? 0,
                    LineNo = row.Field<Int32?>("LineNo") ?? 0,
                    Dato = row.Field<DateTime?>("Dato") ?? System.DateTime.Today,
                    BilagsNr = row.Field<Int32?>("BilagsNr") ?? 0,
                    DType = row.Field<string>("DType"),
                    DKontoNr = row.Field<string>("DKontoNr"),
                    Tekst = row.Field<string>("Tekst"),
                    MomsKode = row.Field<string>("MomsKode"),
                    BelobRV = row.Field<decimal?>("BelobRV") ?? 0.00M,
                    BelobVAL = row.Field<decimal?>("BelobVAL") ?? 0.00M,
                    MType = row.Field<string>("MType"),
                    Mkonto = row.Field<string>("Mkonto"),
                    Dim = row.Field<string>("Dim"),
                    MomsRV = row.Field<decimal?>("MomsRV") ?? 0.00M,
                    MomsVAL = row.Field<decimal?>("MomsVAL") ?? 0.00M,
                    Valuta = row.Field<string>("Valuta"),
                    Kurs = row.Field<decimal?>("Kurs") ?? 0.00M,
                    doc_type = row.Field<Int32?>("doc_type") ?? 0,
                    cdate = row.Field<DateTime?>("cdate") ?? System.DateTime.Today,
                    tax_code = row.Field<Int32>("tax_code"),
                }).ToList();

            // The filter runs after every row has been mapped, so a bad row (for example DBNull in
            // tax_code) throws even if it belongs to another user.
            List<SystemKladdeSales> q1 = q1a.Where(x => x.UserId == _user_id).ToList();
            return q1;
        }
        
    }
}
