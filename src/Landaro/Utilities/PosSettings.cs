/*
 * Holds one record of point-of-sale settings as a plain mutable object. Each private field has a
 * public property whose getter returns it and whose setter stores the value as given. Nothing here
 * checks ranges, links fields together, or loads or saves data, so callers supply and validate
 * every value. Unset members keep the language defaults: 0 for Int32 and decimal, false for bool
 * and null for String.
 */
using System;
namespace Landaro.Utilities
{
    public class PosSettings
    {
        /// <summary>
        /// _Id and _Company start at 0, so a new instance looks the same as one explicitly set to
        /// 0.
        /// </summary>
        private Int32 _Id;
        private Int32 _Company;
        /// <summary>
        /// The pay type codes and their Txt counterparts are four independent strings; setting a
        /// code neither sets nor checks the matching text.
        /// </summary>
        private String _PayType1OnSale;
        private String _PayType2OnSale;
        private String _PayType1OnSaleTxt;
        private String _PayType2OnSaleTxt;
        /// <summary>
        /// The three lines are separate strings with no length limit or null handling here, so a
        /// caller joining them must cope with any of them being null.
        /// </summary>
        private String _BonTextDownLine1;
        private String _BonTextDownLine2;
        private String _BonTextDownLine3;
        private bool _PosCardIntegration;
        /// <summary>
        /// The directory path is stored as given and is not checked for existence or normalised.
        /// </summary>
        private String _DKEXEDirectory;
        /// <summary>
        /// Unlike the other Allow members this one is a String, so callers compare its text instead
        /// of testing a bool, and it can be null.
        /// </summary>
        private String _AllowSalesPriceZero;
        private bool _ItemPriceInclVat;
        private bool _RunPosTestEnvironment;
        /// <summary>
        /// AllowEndDiscount, AllowLineDiscount and AllowEndDiscountWhen are separate flags. No
        /// setter changes another flag, and none changes the maximum percentages below.
        /// </summary>
        private bool _AllowEndDiscount;
        private bool _AllowLineDiscount;
        private bool _AllowEndDiscountWhen;
        /// <summary>
        /// Both maximums accept any decimal, including negative values or values over 100, and no
        /// cap or clamp is applied when they are set.
        /// </summary>
        private decimal _MaxEndDiscountProcent;
        private decimal _MaxLineDiscountProcent;
        /// <summary>
        /// This flag is stored independently of AllowLineDiscount, so setting it to true does not
        /// turn line discounts on.
        /// </summary>
        private bool _AlarmWhenLineDiscount;
        /// <summary>
        /// The gift card number series and item number are plain strings with no format check.
        /// </summary>
        private string _GiftCardsNoSeries;
        private string _GiftCardsItemNo;
        /// <summary>
        /// QuantityCheckOut and QuantityMax are paired only by name. The class does not ignore
        /// QuantityMax when the flag is false, and it does not require a positive maximum.
        /// </summary>
        private bool _QuantityCheckOut;
        private decimal _QuantityMax;
        /// <summary>
        /// The payment in and payment out item numbers are separate fields, and nothing stops both
        /// from holding the same value.
        /// </summary>
        private string _PaymentInItemNo;
        private string _PaymentOutItemNo;
        /// <summary>
        /// SalesPriceCheckOut and MaxSalesPrice follow the same pattern as the quantity pair: two
        /// unlinked members, with MaxSalesPrice defaulting to 0.
        /// </summary>
        private bool _SalesPriceCheckOut;
        private decimal _MaxSalesPrice;


        public Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        public Int32 Company
        {
            get
            {
                return _Company;
            }
            set
            {
                _Company = value;
            }
        }
        public String PayType1OnSale
        {
            get
            {
                return _PayType1OnSale;
            }
            set
            {
                _PayType1OnSale = value;
            }
        }
        public String PayType2OnSale
        {
            get
            {
                return _PayType2OnSale;
            }
            set
            {
                _PayType2OnSale = value;
            }
        }
        public String PayType1OnSaleTxt
        {
            get
            {
                return _PayType1OnSaleTxt;
            }
            set
            {
                _PayType1OnSaleTxt = value;
            }
        }
        public String PayType2OnSaleTxt
        {
            get
            {
                return _PayType2OnSaleTxt;
            }
            set
            {
                _PayType2OnSaleTxt = value;
            }
        }
        public String BonTextDownLine1
        {
            get
            {
                return _BonTextDownLine1;
            }
            set
            {
                _BonTextDownLine1 = value;
            }
        }
        public String BonTextDownLine2
        {
            get
            {
                return _BonTextDownLine2;
            }
            set
            {
                _BonTextDownLine2 = value;
            }
        }
        public String BonTextDownLine3
        {
            get
            {
                return _BonTextDownLine3;
            }
            set
            {
                _BonTextDownLine3 = value;
            }
        }
        public bool PosCardIntegration
        {
            get
            {
                return _PosCardIntegration;
            }
            set
            {
                _PosCardIntegration = value;
            }
        }
        public String DKEXEDirectory
        {
            get
            {
                return _DKEXEDirectory;
            }
            set
            {
                _DKEXEDirectory = value;
            }
        }
        public String AllowSalesPriceZero
        {
            get
            {
                return _AllowSalesPriceZero;
            }
            set
            {
                _AllowSalesPriceZero = value;
            }
        }
        /// <summary>
        /// ItemPriceInclVat only records the setting; no price in this class is adjusted by it.
        /// </summary>
        public bool ItemPriceInclVat 
        {
            get
            {
                return _ItemPriceInclVat;
            }
            set
            {
                _ItemPriceInclVat = value;
            }
        }
        public bool RunPosTestEnvironment
        {
            get
            {
                return _RunPosTestEnvironment;
            }
            set
            {
                _RunPosTestEnvironment = value;
            }
        }
        public bool AllowEndDiscount
        {
            get
            {
                return _AllowEndDiscount;
            }
            set
            {
                _AllowEndDiscount = value;
            }
        }
        public bool AllowLineDiscount
        {
            get
            {
                return _AllowLineDiscount;
            }
            set
            {
                _AllowLineDiscount = value;
            }
        }
        public bool AllowEndDiscountWhen
        {
            get
            {
                return _AllowEndDiscountWhen;
            }
            set
            {
                _AllowEndDiscountWhen = value;
            }
        }
        public decimal MaxEndDiscountProcent
        {
            get
            {
                return _MaxEndDiscountProcent;
            }
            set
            {
                _MaxEndDiscountProcent = value;
            }
        }
        public decimal MaxLineDiscountProcent
        {
            get
            {
                return _MaxLineDiscountProcent;
            }
            set
            {
                _MaxLineDiscountProcent = value;
            }
        }
        public bool AlarmWhenLineDiscount
        {
            get
            {
                return _AlarmWhenLineDiscount;
            }
            set
            {
                _AlarmWhenLineDiscount = value;
            }
        }
        public string GiftCardsNoSeries
        {
            get
            {
                return _GiftCardsNoSeries;
            }
            set
            {
                _GiftCardsNoSeries = value;
            }
        }
        public string GiftCardsItemNo 
        {
            get
            {
                return _GiftCardsItemNo;
            }
            set
            {
                _GiftCardsItemNo = value;
            }
        }
        public bool QuantityCheckOut
        {
            get
            {
                return _QuantityCheckOut;
            }
            set
            {
                _QuantityCheckOut = value;
            }
        }
        public decimal QuantityMax
        {
            get
            {
                return _QuantityMax;
            }
            set
            {
                _QuantityMax = value;
            }
        }
        public string PaymentInItemNo
        {
            get
            {
                return _PaymentInItemNo;
            }
            set
            {
                _PaymentInItemNo = value;
            }
        }
        public string PaymentOutItemNo
        {
            get
            {
                return _PaymentOutItemNo;
            }
            set
            {
                _PaymentOutItemNo = value;
            }
        }
        public bool SalesPriceCheckOut
        {
            get
            {
                return _SalesPriceCheckOut;
            }
            set
            {
                _SalesPriceCheckOut = value;
            }
        }
        public decimal MaxSalesPrice
        {
            get
            {
                return _MaxSalesPrice;
            }
            set
            {
                _MaxSalesPrice = value;
            }
        }
    }
}
