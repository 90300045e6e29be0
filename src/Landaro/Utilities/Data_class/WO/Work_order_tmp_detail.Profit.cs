/*
 * Adds the ten line profit columns of the work order header to Work_order_tmp_detail: the
 * UseCalcLineProfit flag, a price type string, four Decimal(18,5) amounts and four per-kind flags,
 * for product, services, collection and BOM. Every property follows one pattern: the getter
 * returns the private field, and the setter compares first. On a difference it calls
 * SendPropertyChanging while the old value is still in place, writes the field, then calls
 * SendPropertyChanged with the property's name. LINQ to SQL reads and writes the fields named in
 * Storage directly, so loading a row raises none of these calls.
 */
namespace Landaro.Utilities.Data_class.WO
{
    using System;

    /// <summary>
    /// The line profit settings of a work order header (OPGHVD_TMP).
    /// </summary>
    public partial class Work_order_tmp_detail
    {
        /// <summary>
        /// All ten fields are nullable, so each column has a third, unset state; reading .Value on
        /// a null throws InvalidOperationException, while a test such as == true takes null as off.
        /// </summary>
        private System.Nullable<bool> _UseCalcLineProfit;
        private string _CalcLineProfitPriceType;
        /// <summary>
        /// Decimal(18,5) holds up to 13 digits before the point and 5 after, for example
        /// 1234567890123.12345; a C# decimal can hold more than the column.
        /// </summary>
        private System.Nullable<decimal> _CalcLineProfitProduct;
        private System.Nullable<decimal> _CalcLineProfitServices;
        private System.Nullable<decimal> _CalcLineProfitCollection;
        private System.Nullable<decimal> _CalcLineProfitBOM;
        private System.Nullable<bool> _UseCalcLineProfitProduct;
        private System.Nullable<bool> _UseCalcLineProfitServices;
        private System.Nullable<bool> _UseCalcLineProfitCollection;
        private System.Nullable<bool> _UseCalcLineProfitBOM;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCalcLineProfit", DbType="Bit")]
        public System.Nullable<bool> UseCalcLineProfit
        {
            get { return this._UseCalcLineProfit; }
            set
            {
                if ((this._UseCalcLineProfit != value))
                {
                    // Because SendPropertyChanging runs before the write, any code it reaches
                    // still reads the old value through the getter.
                    this.SendPropertyChanging();
                    this._UseCalcLineProfit = value;
                    this.SendPropertyChanged("UseCalcLineProfit");
                }
            }
        }

        /// <summary>
        /// NVarChar(255) caps the price type at 255 characters in the column; the setter itself
        /// checks no length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitPriceType", DbType="NVarChar(255)")]
        public string CalcLineProfitPriceType
        {
            get { return this._CalcLineProfitPriceType; }
            set
            {
                // String != compares content, not reference, so assigning an equal string held in
                // a new instance changes nothing and sends no notice; null and the empty string
                // count as different.
                if ((this._CalcLineProfitPriceType != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitPriceType = value;
                    this.SendPropertyChanged("CalcLineProfitPriceType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitProduct", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> CalcLineProfitProduct
        {
            get { return this._CalcLineProfitProduct; }
            set
            {
                // Decimal equality ignores scale: with 2.5 stored, assigning 2.50 finds them
                // equal, so the field keeps 2.5 and no notice goes out.
                if ((this._CalcLineProfitProduct != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitProduct = value;
                    // The literal passed to SendPropertyChanged is the property's name; renaming
                    // the property leaves this string unchanged unless it is edited too.
                    this.SendPropertyChanged("CalcLineProfitProduct");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitServices", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> CalcLineProfitServices
        {
            get { return this._CalcLineProfitServices; }
            set
            {
                if ((this._CalcLineProfitServices != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitServices = value;
                    this.SendPropertyChanged("CalcLineProfitServices");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitCollection", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> CalcLineProfitCollection
        {
            get { return this._CalcLineProfitCollection; }
            set
            {
                if ((this._CalcLineProfitCollection != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitCollection = value;
                    this.SendPropertyChanged("CalcLineProfitCollection");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitBOM", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> CalcLineProfitBOM
        {
            get { return this._CalcLineProfitBOM; }
            set
            {
                if ((this._CalcLineProfitBOM != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitBOM = value;
                    this.SendPropertyChanged("CalcLineProfitBOM");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCalcLineProfitProduct", DbType="Bit")]
        public System.Nullable<bool> UseCalcLineProfitProduct
        {
            get { return this._UseCalcLineProfitProduct; }
            set
            {
                // The four per-kind flags sit beside the four amounts with matching suffixes; each
                // setter runs on its own, so setting a flag does not touch its amount or
                // UseCalcLineProfit.
                if ((this._UseCalcLineProfitProduct != value))
                {
                    this.SendPropertyChanging();
                    this._UseCalcLineProfitProduct = value;
                    this.SendPropertyChanged("UseCalcLineProfitProduct");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCalcLineProfitServices", DbType="Bit")]
        public System.Nullable<bool> UseCalcLineProfitServices
        {
            get { return this._UseCalcLineProfitServices; }
            set
            {
                if ((this._UseCalcLineProfitServices != value))
                {
                    this.SendPropertyChanging();
                    this._UseCalcLineProfitServices = value;
                    this.SendPropertyChanged("UseCalcLineProfitServices");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCalcLineProfitCollection", DbType="Bit")]
        public System.Nullable<bool> UseCalcLineProfitCollection
        {
            get { return this._UseCalcLineProfitCollection; }
            set
            {
                if ((this._UseCalcLineProfitCollection != value))
                {
                    this.SendPropertyChanging();
                    this._UseCalcLineProfitCollection = value;
                    this.SendPropertyChanged("UseCalcLineProfitCollection");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCalcLineProfitBOM", DbType="Bit")]
        public System.Nullable<bool> UseCalcLineProfitBOM
        {
            get { return this._UseCalcLineProfitBOM; }
            set
            {
                if ((this._UseCalcLineProfitBOM != value))
                {
                    this.SendPropertyChanging();
                    this._UseCalcLineProfitBOM = value;
                    this.SendPropertyChanged("UseCalcLineProfitBOM");
                }
            }
        }
    }
}
