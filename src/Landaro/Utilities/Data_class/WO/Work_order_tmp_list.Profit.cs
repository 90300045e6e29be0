/*
 * Adds twenty columns of the work order header to Work_order_tmp_list: the same ten line profit
 * columns that Work_order_tmp_detail maps, a pro forma number, a product and a service surcharge,
 * an is_critical flag, and ParentId and ParentNo. Each surcharge is a product string, a text and a
 * Decimal(18,5) percentage. Each public property wraps one private field; LINQ to SQL fills those
 * fields directly through the Storage names when rows are read. Code that assigns a property goes
 * through the setter, which skips equal values and otherwise brackets the write with
 * SendPropertyChanging and SendPropertyChanged.
 */
namespace Landaro.Utilities.Data_class.WO
{
    using System;

    /// <summary>
    /// The line profit, surcharge and parent columns of a work order header (OPGHVD_TMP).
    /// </summary>
    public partial class Work_order_tmp_list
    {
        /// <summary>
        /// These ten profit fields carry the same Storage names and DbTypes as in
        /// Work_order_tmp_detail; changing a column type in one class and not the other makes the
        /// two map the same column differently.
        /// </summary>
        private System.Nullable<bool> _UseCalcLineProfit;
        private string _CalcLineProfitPriceType;
        private System.Nullable<decimal> _CalcLineProfitProduct;
        private System.Nullable<decimal> _CalcLineProfitServices;
        private System.Nullable<decimal> _CalcLineProfitCollection;
        private System.Nullable<decimal> _CalcLineProfitBOM;
        private System.Nullable<bool> _UseCalcLineProfitProduct;
        private System.Nullable<bool> _UseCalcLineProfitServices;
        private System.Nullable<bool> _UseCalcLineProfitCollection;
        private System.Nullable<bool> _UseCalcLineProfitBOM;
        /// <summary>
        /// Value-type columns use Nullable so a database NULL can be held; a new instance starts
        /// with every field null until a row is loaded or a setter runs.
        /// </summary>
        private System.Nullable<int> _ProFormaNo;
        /// <summary>
        /// The surcharge fields come in two parallel sets of three, product and service, each a
        /// product string, a free text and a percentage; nothing in this class ties the three
        /// together.
        /// </summary>
        private string _ProductSurchargeProduct;
        private string _ProductSurchargeText;
        private System.Nullable<decimal> _ProductSurchargePct;
        private string _ServiceSurchargeProduct;
        private string _ServiceSurchargeText;
        private System.Nullable<decimal> _ServiceSurchargePct;
        private System.Nullable<bool> _is_critical;
        /// <summary>
        /// ParentId and ParentNo are separate columns; setting one never updates the other.
        /// </summary>
        private System.Nullable<int> _ParentId;
        private System.Nullable<int> _ParentNo;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseCalcLineProfit", DbType="Bit")]
        public System.Nullable<bool> UseCalcLineProfit
        {
            get { return this._UseCalcLineProfit; }
            set
            {
                if ((this._UseCalcLineProfit != value))
                {
                    // SendPropertyChanging is called while the field still holds the old value,
                    // and SendPropertyChanged only after the write, so listeners see the state
                    // before and after, in that order.
                    this.SendPropertyChanging();
                    this._UseCalcLineProfit = value;
                    this.SendPropertyChanged("UseCalcLineProfit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitPriceType", DbType="NVarChar(255)")]
        public string CalcLineProfitPriceType
        {
            get { return this._CalcLineProfitPriceType; }
            set
            {
                // String != compares characters, so an equal string in a new instance is a no-op;
                // going from null to the empty string is a change and sends both notices.
                if ((this._CalcLineProfitPriceType != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitPriceType = value;
                    this.SendPropertyChanged("CalcLineProfitPriceType");
                }
            }
        }

        /// <summary>
        /// Decimal(18,5) leaves 13 digits before the point and 5 after; a value such as 0.123456
        /// has one decimal place more than the column holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalcLineProfitProduct", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> CalcLineProfitProduct
        {
            get { return this._CalcLineProfitProduct; }
            set
            {
                // Decimal equality ignores trailing zeros: with 10 stored, assigning 10.000 is
                // equal, so the field keeps 10 and nothing is sent.
                if ((this._CalcLineProfitProduct != value))
                {
                    this.SendPropertyChanging();
                    this._CalcLineProfitProduct = value;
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
                // For bool? the lifted != makes null and false unequal: writing false over null
                // notifies, writing null over null does not.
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
                    // Each Use flag is written on its own; setting UseCalcLineProfitBOM leaves
                    // UseCalcLineProfit and CalcLineProfitBOM as they were.
                    this.SendPropertyChanged("UseCalcLineProfitBOM");
                }
            }
        }

        /// <summary>
        /// ProFormaNo is a nullable Int; 0 and null are different values, so assigning 0 to an
        /// unset number sends both notices and stores 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProFormaNo", DbType="Int")]
        public System.Nullable<int> ProFormaNo
        {
            get { return this._ProFormaNo; }
            set
            {
                if ((this._ProFormaNo != value))
                {
                    this.SendPropertyChanging();
                    this._ProFormaNo = value;
                    this.SendPropertyChanged("ProFormaNo");
                }
            }
        }

        /// <summary>
        /// NVarChar(255) bounds the surcharge product string at 255 characters in the column; the
        /// setter accepts any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSurchargeProduct", DbType="NVarChar(255)")]
        public string ProductSurchargeProduct
        {
            get { return this._ProductSurchargeProduct; }
            set
            {
                if ((this._ProductSurchargeProduct != value))
                {
                    this.SendPropertyChanging();
                    this._ProductSurchargeProduct = value;
                    this.SendPropertyChanged("ProductSurchargeProduct");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) has no fixed length, so the surcharge text can be far longer than the
        /// product string beside it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSurchargeText", DbType="NVarChar(MAX)")]
        public string ProductSurchargeText
        {
            get { return this._ProductSurchargeText; }
            set
            {
                if ((this._ProductSurchargeText != value))
                {
                    this.SendPropertyChanging();
                    this._ProductSurchargeText = value;
                    this.SendPropertyChanged("ProductSurchargeText");
                }
            }
        }

        /// <summary>
        /// The percentage is stored as given; a 12.5 surcharge is held in the column as 12.50000,
        /// and nothing here converts it to a fraction such as 0.125.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSurchargePct", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> ProductSurchargePct
        {
            get { return this._ProductSurchargePct; }
            set
            {
                if ((this._ProductSurchargePct != value))
                {
                    this.SendPropertyChanging();
                    this._ProductSurchargePct = value;
                    this.SendPropertyChanged("ProductSurchargePct");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceSurchargeProduct", DbType="NVarChar(255)")]
        public string ServiceSurchargeProduct
        {
            get { return this._ServiceSurchargeProduct; }
            set
            {
                // The service surcharge product, text and percentage follow the same types and
                // rules as the product surcharge set above them.
                if ((this._ServiceSurchargeProduct != value))
                {
                    this.SendPropertyChanging();
                    this._ServiceSurchargeProduct = value;
                    this.SendPropertyChanged("ServiceSurchargeProduct");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceSurchargeText", DbType="NVarChar(MAX)")]
        public string ServiceSurchargeText
        {
            get { return this._ServiceSurchargeText; }
            set
            {
                if ((this._ServiceSurchargeText != value))
                {
                    this.SendPropertyChanging();
                    this._ServiceSurchargeText = value;
                    this.SendPropertyChanged("ServiceSurchargeText");
                }
            }
        }

        /// <summary>
        /// ServiceSurchargePct is independent of ProductSurchargePct; each setter compares and
        /// writes only its own field.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceSurchargePct", DbType="Decimal(18,5)")]
        public System.Nullable<decimal> ServiceSurchargePct
        {
            get { return this._ServiceSurchargePct; }
            set
            {
                if ((this._ServiceSurchargePct != value))
                {
                    this.SendPropertyChanging();
                    this._ServiceSurchargePct = value;
                    this.SendPropertyChanged("ServiceSurchargePct");
                }
            }
        }

        /// <summary>
        /// is_critical is a three-state Bit: reading .Value on a null throws
        /// InvalidOperationException, while is_critical == true treats null as not set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_critical", DbType="Bit")]
        public System.Nullable<bool> is_critical
        {
            get { return this._is_critical; }
            set
            {
                if ((this._is_critical != value))
                {
                    this.SendPropertyChanging();
                    this._is_critical = value;
                    this.SendPropertyChanged("is_critical");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentId", DbType="Int")]
        public System.Nullable<int> ParentId
        {
            get { return this._ParentId; }
            set
            {
                // As with the other setters, an unchanged ParentId sends nothing, so reassigning
                // the same number, say 42 over 42, leaves the change notices silent.
                if ((this._ParentId != value))
                {
                    this.SendPropertyChanging();
                    this._ParentId = value;
                    this.SendPropertyChanged("ParentId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentNo", DbType="Int")]
        public System.Nullable<int> ParentNo
        {
            get { return this._ParentNo; }
            set
            {
                if ((this._ParentNo != value))
                {
                    // The name string passed to SendPropertyChanged is a literal; renaming
                    // ParentNo without editing it leaves the old name in the notice.
                    this.SendPropertyChanging();
                    this._ParentNo = value;
                    this.SendPropertyChanged("ParentNo");
                }
            }
        }
    }
}
