/*
 * Declares three nested data shapes inside the partial SalesOrderEnities class: a short customer
 * record, a customer gross margin row split into totals and four categories, and a sales order
 * header row. None of them contains logic; margins, percentages and order totals are stored as
 * assigned, never derived. CustomerGrossMargin and SalesOrder_HeaderList give their strings and
 * numbers initial values of empty text or zero, so an unset member reads as blank rather than
 * null, while CustomerSimple has no initializers.
 */
using System;

namespace Landaro.Utilities.Enities
{
    public partial class SalesOrderEnities
    {

        /// <summary>
        /// With no initializers, unset string members here are null, unlike the blank defaults in
        /// the other two classes.
        /// </summary>
        public class CustomerSimple
        {
            public int id { get; set; }
            public int Company { get; set; }
            public string DebitorNr { get; set; }
            public string Navn { get; set; }
            public string Adresse1 { get; set; }
            public string Adresse2 { get; set; }
            public string PostNr { get; set; }
            public string Bynavn { get; set; }
            public string Telefon { get; set; }
            public string SECVR { get; set; }
            public string Email { get; set; }
            public string Homepage { get; set; }
        }

        /// <summary>
        /// Each of Total, Product, Service, WorkHours and Finance has its own cost price, sales
        /// price, margin and margin percentage; nothing here makes the Total fields equal the sum
        /// of the categories or makes a margin equal sales price minus cost price.
        /// </summary>
        public class CustomerGrossMargin
        {
            public int LinePosition { get; set; } = 0;
            public string LineTitle { get; set; } = "";
            public int CustomerGroup { get; set; } = 0;
            public string CustomerNo { get; set; } = "";
            public string CustomerName { get; set; } = "";
            /// <summary>
            /// The 0.00m literal keeps two decimal places in the decimal's scale, so an untouched
            /// amount formats as "0.00" rather than "0" while still comparing equal to 0m.
            /// </summary>
            public decimal CostPriceTotal { get; set; } = 0.00m;
            public decimal SalesPriceTotal { get; set; } = 0.00m;
            public decimal GrossMarginTotal { get; set; } = 0.00m;
            /// <summary>
            /// No division happens in this class, so a zero sales price cannot cause an error here;
            /// the percentage is whatever value is assigned.
            /// </summary>
            public decimal GrossMarginPctTotal { get; set; } = 0.00m;
            public decimal CostPriceProduct { get; set; } = 0.00m;
            public decimal SalesPriceProduct { get; set; } = 0.00m;
            public decimal GrossMarginProduct { get; set; } = 0.00m;
            public decimal GrossMarginPctProduct { get; set; } = 0.00m;
            public decimal CostPriceService { get; set; } = 0.00m;
            public decimal SalesPriceService { get; set; } = 0.00m;
            public decimal GrossMarginService { get; set; } = 0.00m;
            public decimal GrossMarginPctService { get; set; } = 0.00m;
            public decimal CostPriceWorkHours { get; set; } = 0.00m;
            public decimal SalesPriceWorkHours { get; set; } = 0.00m;
            public decimal GrossMarginWorkHours { get; set; } = 0.00m;
            public decimal GrossMarginPctWorkHours { get; set; } = 0.00m;
            public decimal CostPriceFinance { get; set; } = 0.00m;
            public decimal SalesPriceFinance { get; set; } = 0.00m;
            public decimal GrossMarginFinance { get; set; } = 0.00m;
            public decimal GrossMarginPctFinance { get; set; } = 0.00m;
        }

        /// <summary>
        /// Every member has an initial value except the DateTime properties, whose backing fields
        /// start at DateTime.MinValue until assigned.
        /// </summary>
        public class SalesOrder_HeaderList
        {
            public int id { get; set; } = 0;
            public int Company { get; set; } = 0;
            public int BilagsType { get; set; } = 0;
            public int BilagsNr { get; set; } = 0;
            /// <summary>
            /// OrdreStatus and OrdreStatus_id are kept independently, as are Locked and LockedBy;
            /// setting one does not change the other.
            /// </summary>
            public string OrdreStatus { get; set; } = "";
            public int OrdreStatus_id { get; set; } = 0;
            public string OrdreReference { get; set; } = "";
            public int order_processing { get; set; } = 0;
            public bool Locked { get; set; } = false;
            public string LockedBy { get; set; } = "";

            /// <summary>
            /// The explicit backing field with a plain getter and setter behaves like an
            /// auto-property; with no initializer it holds DateTime.MinValue, and the same holds
            /// for ForfaldsDato, LeveringsDato, c_date, m_date and follow_up_date.
            /// </summary>
            private DateTime _BilagsDato;
            public DateTime BilagsDato
            {
                get { return _BilagsDato; }
                set { _BilagsDato = value; }
            }

            private DateTime _ForfaldsDato;
            public DateTime ForfaldsDato
            {
                get { return _ForfaldsDato; }
                set { _ForfaldsDato = value; }
            }

            private DateTime _LeveringsDato;
            public DateTime LeveringsDato
            {
                get { return _LeveringsDato; }
                set { _LeveringsDato = value; }
            }

            public string FakKundeNr { get; set; } = "";
            public string FakKundeNavn { get; set; } = "";
            public string FakKundeAtt { get; set; } = "";
            public string FakKundeAdr1 { get; set; } = "";
            public string FakKundeAdr2 { get; set; } = "";
            public string FakKundePostNr { get; set; } = "";
            public string FakKundeBy { get; set; } = "";
            /// <summary>
            /// FakKundeGruppe is a short, while CustomerGroup in CustomerGrossMargin is an int.
            /// </summary>
            public short FakKundeGruppe { get; set; } = 0;
            public string FakKundeLand { get; set; } = "";
            /// <summary>
            /// These amounts are separate stored values; nothing here computes Momspligtigt, Moms
            /// or Ialt from Subtotal, BundRabatPct, Fragt or MomsPct.
            /// </summary>
            public decimal Subtotal { get; set; } = 0.00m;
            public decimal BundRabatPct { get; set; } = 0.00m;
            public decimal Fragt { get; set; } = 0.00m;
            public decimal excise_tax_hvd { get; set; } = 0.00m;
            public decimal Momspligtigt { get; set; } = 0.00m;
            public decimal MomsPct { get; set; } = 0.00m;
            public decimal Moms { get; set; } = 0.00m;
            public decimal Ialt { get; set; } = 0.00m;
            public decimal KontantRabat { get; set; } = 0.00m;
            public string Alfa1 { get; set; } = "";
            public string Alfa2 { get; set; } = "";
            public string Alfa3 { get; set; } = "";
            public string Alfa4 { get; set; } = "";
            public string Alfa5 { get; set; } = "";
            public string PDFEmail { get; set; } = "";
            public string KundeReference { get; set; } = "";
            public string Valuta { get; set; } = "";
            /// <summary>
            /// Kurs defaults to 0.00m, so code that multiplies by an unset value gets 0 and code
            /// that divides by it raises DivideByZeroException.
            /// </summary>
            public decimal Kurs { get; set; } = 0.00m;
            public int CreatedFrom { get; set; } = 0;
            public int c_by { get; set; } = 0;

            private DateTime _c_date;
            public DateTime c_date
            {
                get { return _c_date; }
                set { _c_date = value; }
            }

            public int m_by { get; set; } = 0;

            private DateTime _m_date;
            public DateTime m_date
            {
                get { return _m_date; }
                set { _m_date = value; }
            }

            public string EANNr { get; set; } = "";
            public string EANKontakt { get; set; } = "";
            public string LevKundeNavn { get; set; } = "";
            public string LevKundeAdr1 { get; set; } = "";
            public string WoDescription { get; set; } = "";
            public string WoInternalText { get; set; } = "";
            public string WoSolution { get; set; } = "";
            public int ProFormaNo { get; set; } = 0;
            public int hvd_id { get; set; } = 0;
            public int hvd_id_tmp { get; set; } = 0;
            public int department { get; set; } = 0;
            public int sales_person { get; set; } = 0;
            public int TaskType { get; set; } = 0;
            public int tax_code { get; set; } = 0;
            public int ProjNr { get; set; } = 0;
            public string Dim { get; set; } = "";
            public decimal NetWeight { get; set; } = 0.00m;
            public decimal GrossWeight { get; set; } = 0.00m;
            public string doc_folder_path { get; set; } = "";
            /// <summary>
            /// The initializer runs on every construction, so each new header gets a fresh Guid
            /// until something assigns a different value.
            /// </summary>
            public Guid link_id { get; set; } = Guid.NewGuid();
            public bool standing_invoice { get; set; } = false;
            public bool archived { get; set; } = false;
            public string second_wo_no { get; set; } = "";

            private DateTime _follow_up_date;
            public DateTime follow_up_date
            {
                get { return _follow_up_date; }
                set { _follow_up_date = value; }
            }

            public string FakKundeNr_02 { get; set; } = "";
            public string LevKundeEANNr { get; set; } = "";
        }
    }
}
