/*
 * Holds one VAT code row and converts implicitly to the database model's EF.tax_code by copying
 * all 13 of its properties into a new object. A null source gives a null result.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class tax_code_class
    {
        public class tax_code_data
        {
            public int id { get; set; }
            public Int32 Company { get; set; }
            public string vat_code_txt { get; set; }
            public string vat_account { get; set; }
            public string vat_import_offset_account { get; set; }
            public decimal? vat_rate { get; set; }
            public decimal? vat_free_rate { get; set; }
            public Int32? vat_type { get; set; }
            public DateTime? c_date { get; set; }
            public Int32? c_by { get; set; }
            public DateTime? m_date { get; set; }
            public Int32? m_by { get; set; }
            public string vat_short_code { get; set; }

            /// <summary>
            /// The same VAT code as the database model's row (null stays null).
            /// </summary>
            public static implicit operator EF.tax_code(tax_code_data d)
            {
                // Without this, assigning a null tax_code_data to an EF.tax_code would throw a
                // NullReferenceException when d is read.
                if (d == null)
                    return null;
                // Each conversion builds a new EF.tax_code, so edits to the result leave d
                // unchanged. A property added to tax_code_data is dropped unless it is also
                // assigned here.
                return new EF.tax_code { id = d.id, Company = d.Company, vat_code_txt = d.vat_code_txt, vat_account = d.vat_account, vat_import_offset_account = d.vat_import_offset_account,
                    vat_rate = d.vat_rate, vat_free_rate = d.vat_free_rate, vat_type = d.vat_type, c_date = d.c_date, c_by = d.c_by, m_date = d.m_date, m_by = d.m_by, vat_short_code = d.vat_short_code };
            }
        }
    }
}
