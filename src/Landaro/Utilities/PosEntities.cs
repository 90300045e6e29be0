/*
 * Groups point-of-sale data shapes as nested classes: a sale line, a payment with its list of pay
 * lines, a cash register turnover summary, and a card payment. Most properties carry initializers,
 * so a new instance starts with zeros, false, empty strings or Guid.Empty instead of nulls. The
 * exceptions are PayLineList and every member of CardPayment. No class computes anything, so
 * totals, discounts and roundings are stored exactly as they are given.
 */
using System;
using System.Collections.Generic;




namespace Landaro.Utilities {
    public class PosEntities {
        public PosEntities() {
        }


        public class InsertLine {
            /// <summary>
            /// A Guid can never be null, so an unassigned line can only be recognized by comparing
            /// GuId with Guid.Empty.
            /// </summary>
            public System.Guid GuId { get; set; } = System.Guid.Empty;
            public decimal Price { get; set; } = 0.00m;
            public decimal Quantity { get; set; } = 0.00m;
            public string ItemNumber { get; set; } = "";
            public string Description { get; set; } = "";
            public decimal DiscountPct { get; set; } = 0.00m;
            public decimal DiscountAmount { get; set; } = 0.00m;
            /// <summary>
            /// TotalAmount is not derived from Price, Quantity or the discounts; for example, Price
            /// 10, Quantity 3 and DiscountAmount 5 leave TotalAmount at 0 until a caller sets it.
            /// </summary>
            public decimal TotalAmount { get; set; } = 0.00m;
            public string CustomerToInvoice { get; set; } = "";
            public int LineNo { get; set; } = 0;
        }


        public class PosPaymentDetails {
            public string Id { get; set; } = "";
            public int Company { get; set; } = 0;
            public bool ImmediateSale { get; set; } = false;
            /// <summary>
            /// These nullable members default to a value rather than null, so they are null only
            /// when a caller assigns null explicitly, and HasValue is true on a fresh instance.
            /// </summary>
            public int? BonNo { get; set; } = 0;
            public int? BonSalesType { get; set; } = 0;
            public int? PayInOutCausesId { get; set; } = 0;
            public bool? IsWithDraw { get; set; } = false;
            public string Date { get; set; } = "";
            public decimal? AmountTotal { get; set; } = 0.00m;
            /// <summary>
            /// This list has no initializer, so it is null on a new instance, and pay lines can
            /// only be added after a list is assigned.
            /// </summary>
            public List<PosPayLineDetails> PayLineList { get; set; }
            public bool? Checked { get; set; } = false;
            public decimal? PayIn { get; set; } = 0.00m;
            public decimal? PayOut { get; set; } = 0.00m;
        }


        public class PosPayLineDetails {
            public string PayType { get; set; } = "";
            public string Description { get; set; } = "";
            public string FinansKonto { get; set; } = "";
            public string FinansModKonto { get; set; } = "";
            public bool? IsActive { get; set; } = false;
            public bool? IsDebitCard { get; set; } = false;
            public bool? IsCountType { get; set; } = false;
            public bool? IsRoundingType { get; set; } = false;
            public bool? IsAutomaticCard { get; set; } = false;
            public string AutomaticToPayType { get; set; } = "";
            public decimal? RoundTo { get; set; } = 0.00m;
            public int? MergeType { get; set; } = 0;
            public decimal? AmountPaid { get; set; } = 0.00m;
            public decimal? AmountRounded { get; set; } = 0.00m;
            public bool? ImmediateSale { get; set; } = false;
            public decimal? MoneyChangeCash { get; set; } = 0.00m;
            public decimal? MoneyChangeOther { get; set; } = 0.00m;
        }


        public class CashRegisterTurnOver {
            /// <summary>
            /// Every field starts at 0 and none is computed; the Shop and Invoice groups are
            /// parallel sets of values that the class does not sum into TurnOver.
            /// </summary>
            public decimal TurnOver { get; set; } = 0.00m;
            public decimal RoundedDiff { get; set; } = 0.00m;
            public decimal Depot { get; set; } = 0.00m;
            public decimal Counted { get; set; } = 0.00m;
            public decimal CountedDiff { get; set; } = 0.00m;
            public decimal SalesCashShop { get; set; } = 0.00m;
            public decimal SalesOtherShop { get; set; } = 0.00m;
            public decimal ChangeCashShop { get; set; } = 0.00m;
            public decimal ChangeOtherShop { get; set; } = 0.00m;
            public decimal PayOutShop { get; set; } = 0.00m;
            public decimal TurnOverShop { get; set; } = 0.00m;
            public decimal SalesCashInvoice { get; set; } = 0.00m;
            public decimal SalesOtherInvoice { get; set; } = 0.00m;
            public decimal ChangeCashInvoice { get; set; } = 0.00m;
            public decimal ChangeOtherInvoice { get; set; } = 0.00m;
            public decimal TurnOverInvoice { get; set; } = 0.00m;
        }

        /// <summary>
        /// Unlike the other classes in this file, CardPayment has no initializers, so Type starts
        /// as null and Amount and FinanceAccount start at 0.
        /// </summary>
        public class CardPayment {
            public string Type { get; set; }
            public decimal Amount { get; set; }
            public int FinanceAccount { get; set; }
        }

    }
}
