/*
 * Defines three in-memory record shapes nested inside accounting_record, none of them mapped to a
 * table by attributes. The first two carry the same seven properties, and the third adds five
 * more. Each property is backed by a private field whose initializer gives it a non-null default.
 * Two of the third type's defaults depend on the current date and on GlobalVar, and all defaults
 * are fixed at the moment each instance is constructed.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public class accounting_record
    {
        /// <summary>
        /// Strings start empty and decimals start at zero, so a freshly created record reads as a
        /// blank line with no amounts rather than as nulls; a getter returns null only after an
        /// explicit null assignment.
        /// </summary>
        public class accounting_record_0 {
            private string _account_no = "";
            /// <summary>
            /// (decimal)0.00 converts the double literal to a decimal zero, the same value as 0m.
            /// </summary>
            private decimal _amount_rv = (decimal)0.00;
            private decimal _vat_rv = (decimal)0.00;
            private decimal _amount_val = (decimal)0.00;
            private decimal _vat_val = (decimal)0.00;
            private string _text_record = "";
            private string _dimension = "";
            public string account_no { get { return _account_no; } set { _account_no = value; } }
            public decimal amount_rv { get { return _amount_rv; } set { _amount_rv = value; } }
            public decimal vat_rv { get { return _vat_rv; } set { _vat_rv = value; } }
            public decimal amount_val { get { return _amount_val; } set { _amount_val = value; } }
            public decimal vat_val { get { return _vat_val; } set { _vat_val = value; } }
            public string text_record { get { return _text_record; } set { _text_record = value; } }
            public string dimension { get { return _dimension; } set { _dimension = value; } }
        }
        /// <summary>
        /// Same properties, types and defaults as accounting_record_0, but the two are distinct
        /// types, so an instance of one cannot be assigned to a variable of the other.
        /// </summary>
        public class accounting_record_1 {
            private string _account_no = "";
            private decimal _amount_rv = (decimal)0.00;
            private decimal _vat_rv = (decimal)0.00;
            private decimal _amount_val = (decimal)0.00;
            private decimal _vat_val = (decimal)0.00;
            private string _text_record = "";
            private string _dimension = "";
            public string account_no { get { return _account_no; } set { _account_no = value; } }
            public decimal amount_rv { get { return _amount_rv; } set { _amount_rv = value; } }
            public decimal vat_rv { get { return _vat_rv; } set { _vat_rv = value; } }
            public decimal amount_val { get { return _amount_val; } set { _amount_val = value; } }
            public decimal vat_val { get { return _vat_val; } set { _vat_val = value; } }
            public string text_record { get { return _text_record; } set { _text_record = value; } }
            public string dimension { get { return _dimension; } set { _dimension = value; } }
        }
        /// <summary>
        /// Extends the seven common properties with five more, two of whose defaults are taken from
        /// the environment when the instance is created.
        /// </summary>
        public class accounting_record_2 {
            private string _account_no = "";
            private decimal _amount_rv = (decimal)0.00;
            private decimal _vat_rv = (decimal)0.00;
            private decimal _amount_val = (decimal)0.00;
            private decimal _vat_val = (decimal)0.00;
            private string _text_record = "";
            private string _dimension = "";
            private int _annex_no = 0;
            /// <summary>
            /// DateTime.Today is read once per construction, so an instance created just before
            /// midnight keeps the earlier date.
            /// </summary>
            private DateTime _annex_dato = DateTime.Today;
            /// <summary>
            /// Copied from GlobalVar.ActiveStdValuta when the object is built; assigning a new
            /// value to that global later rebinds the global only, so existing instances keep the
            /// string they already hold.
            /// </summary>
            private string _currency = GlobalVar.ActiveStdValuta;
            /// <summary>
            /// Starts at 100.00 rather than zero, unlike every other decimal default here.
            /// </summary>
            private decimal _exchange_rate = (decimal)100.00;
            private string _vat_code = "";
            public string account_no { get { return _account_no; } set { _account_no = value; } }
            public decimal amount_rv { get { return _amount_rv; } set { _amount_rv = value; } }
            public decimal vat_rv { get { return _vat_rv; } set { _vat_rv = value; } }
            public decimal amount_val { get { return _amount_val; } set { _amount_val = value; } }
            public decimal vat_val { get { return _vat_val; } set { _vat_val = value; } }
            public string text_record { get { return _text_record; } set { _text_record = value; } }
            public string dimension { get { return _dimension; } set { _dimension = value; } }
            public int annex_no { get { return _annex_no; } set { _annex_no = value; } }
            public DateTime annex_dato { get { return _annex_dato; } set { _annex_dato = value; } }
            public string currency { get { return _currency; } set { _currency = value; } }
            public decimal exchange_rate { get { return _exchange_rate; } set { _exchange_rate = value; } }
            public string vat_code { get { return _vat_code; } set { _vat_code = value; } }

        }
    }
}
