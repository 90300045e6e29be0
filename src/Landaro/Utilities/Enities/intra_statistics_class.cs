/*
 * Declares nested data types for intrastat and EU sales reporting: an intra_statistics row, the
 * intra_statistics_2022 line, and two record types in which eu_moms_record_02_grid groups
 * eu_moms_record_02 lines in a list. None of the types carries logic. Rounding into the
 * whole-number fields, grouping and totalling are all left to the code that fills them.
 */
using System;
using System.Collections.Generic;

namespace Landaro.Utilities.Enities
{
    public class intra_statistics_class
    {
        /// <summary>
        /// Every member except id is nullable, so missing values stay null instead of zero or
        /// false. In intra_statistics_2022 the same kinds of values are non-nullable.
        /// </summary>
        public class intra_statistics
        {
            public int id { get; set; }
            public int? Company { get; set; }
            public DateTime? movement_date { get; set; }
            public int? movement_type { get; set; }
            public int? annex_no { get; set; }
            public int? before_no { get; set; }
            public int? line_no { get; set; }
            public string account { get; set; }
            public string account_name { get; set; }
            public string account_cvr { get; set; }
            public string country_code { get; set; }
            public string item_number { get; set; }
            public string item_name { get; set; }
            public string item_unit { get; set; }
            public string tariff_heading_no { get; set; }
            public decimal? quantity { get; set; }
            public decimal? weight { get; set; }
            public decimal? amount_line { get; set; }
            public decimal? amount_line_before { get; set; }
            public decimal? weight_total { get; set; }
            public string transaction_type { get; set; }
            public string transportation_way { get; set; }
            public decimal? supplementary_units { get; set; }
            /// <summary>
            /// checksum is only stored; nothing in these types computes or checks it.
            /// </summary>
            public int? checksum { get; set; }
            /// <summary>
            /// Nullable here, giving three states, while the 2022 type uses a plain bool that
            /// defaults to false.
            /// </summary>
            public bool? InvoiceSelected { get; set; }
        }
        /// <summary>
        /// One Intrastat line of the 2022 declaration (the Intrastat screen): the invoice line
        /// as found (TariffNo, Weight, AdditionalUnit, InvoiceAmount) and the values reported
        /// (the ...Intrastat fields, whole numbers). InvoiceSelected tells whether the line is
        /// reported; InvoiceAmountBefore keeps the amount while a line is deselected.
        /// </summary>
        public class intra_statistics_2022
        {
            public int Company { get; set; }
            public string VATNo { get; set; }
            public string Period { get; set; }
            public int GoodsFlow { get; set; }
            public string TariffNo { get; set; }
            public string TariffNoIntrastat { get; set; }
            public string TransactionType { get; set; }
            public string CustomerCountry { get; set; }
            public decimal Weight { get; set; }
            /// <summary>
            /// Weight is decimal and WeightIntrastat is int, and neither type converts between
            /// them. The rounding rule therefore sits with whoever fills the line, and the two
            /// values can disagree if only one is updated.
            /// </summary>
            public int WeightIntrastat { get; set; }
            public string CurrencyCode { get; set; }
            public decimal AdditionalUnit { get; set; }
            public int AdditionalUnitIntrastat { get; set; }
            public decimal InvoiceAmount { get; set; }
            public decimal InvoiceAmountBefore { get; set; }
            public int InvoiceAmountIntrastat { get; set; }
            public string ReferenceNo { get; set; }
            public string CustomerVATNo { get; set; }
            public string CountryOfOrigin { get; set; }
            public int LineNo { get; set; }
            public DateTime TransactionDate { get; set; }
            public decimal WeightUnit { get; set; }
            public int AnnexNo { get; set; }
            public string CustomerNo { get; set; }
            public string CustomerName { get; set; }
            public string ItemNo { get; set; }
            public string ItemName { get; set; }
            public string ItemUnit { get; set; }
            public decimal Quantity { get; set; }
            public int BeforeNo { get; set; }
            /// <summary>
            /// CheckSum is stored as given; no member here derives it from the line's other values.
            /// </summary>
            public int CheckSum { get; set; }
            public bool InvoiceSelected { get; set; }
        }
        /// <summary>
        /// A grid row that repeats the header values of eu_moms_record_02, without annex_no, and
        /// carries its detail records in eu_moms_record_02_list_lines. The three amounts are
        /// separate fields and are not summed from the list here.
        /// </summary>
        public class eu_moms_record_02_grid
        {
            public int record_type { get; set; }
            public string intern_ref { get; set; }
            public DateTime? period_last_date { get; set; }
            public string selling_cvr { get; set; }
            public string country_code { get; set; }
            public string buyer_cvr { get; set; }
            public decimal amount_item { get; set; }
            public decimal amount_triangle { get; set; }
            public decimal amount_service { get; set; }
            public string name { get; set; }
            public string account_no { get; set; }
            /// <summary>
            /// The list has no initializer, so it is null on a new grid row and must be assigned
            /// before any lines are added.
            /// </summary>
            public List<intra_statistics_class.eu_moms_record_02> eu_moms_record_02_list_lines { get; set; }
        }
        public class eu_moms_record_02
        {
            public int record_type { get; set; }
            public string intern_ref { get; set; }
            public DateTime? period_last_date { get; set; }
            public string selling_cvr { get; set; }
            public string country_code { get; set; }
            public string buyer_cvr { get; set; }
            public decimal amount_item { get; set; }
            public decimal amount_triangle { get; set; }
            public decimal amount_service { get; set; }
            /// <summary>
            /// annex_no is the only member the grid row lacks, so each detail line keeps it while
            /// the grid row does not.
            /// </summary>
            public int? annex_no { get; set; }
            public string name { get; set; }
            public string account_no { get; set; }
        }
    }
}
