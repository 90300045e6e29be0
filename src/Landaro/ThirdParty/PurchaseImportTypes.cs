namespace Landaro.ThirdParty
{
    /// <summary>
    /// Document types of the purchase headers (BilagsType); a purchase order is 4.
    /// </summary>
    public enum HVDTypes
    {
        Købsordre = 4,
    }

    /// <summary>
    /// vat_type of a VAT code: none, VAT inside the amount, VAT on top of the amount (the base).
    /// </summary>
    public enum enumVATTypes
    {
        Ingen = 0,
        Beløb = 1,
        Beregningsgrundlag = 2,
    }

    /// <summary>
    /// The creditor VAT codes (MomsKode) as they stood before 1 June 2020; services take input VAT.
    /// </summary>
    public enum enumTaxCodesBeforeJune12020
    {
        Ydelser = 2,
    }

    /// <summary>
    /// vat_type of a VAT code as MomsKode reads it: not taxable 0, outgoing (sales) 1, incoming (purchase) 2.
    /// </summary>
    public enum VatCodeType
    {
        NotTax = 0,
        Outgoing = 1,
        Incoming = 2,
    }

    /// <summary>
    /// vat_type of a VAT code by its kind, as the OIO import maps it onto MomsKode.
    /// </summary>
    public enum Tax_type_enum
    {
        _Salg_Moms_pligtigt_Kasseomsætning_Normal_salg = 0,
        _Køb_Moms_pligtigt_indkøb_virksomhed = 1,
        _Køb_Moms_pligtigt_indkøb_detail = 2,
    }

    /// <summary>
    /// Where a purchase header came from (added_from), as annex_added_from.
    /// </summary>
    public enum PurchStateAffiliation
    {
        OIO = Landaro.Utilities.annex_added_from.OIO,
    }

    /// <summary>
    /// The issued OIO documents a purchase header came from (added_from), as annex_added_from.
    /// </summary>
    public enum Sales_PurDocIssued
    {
        OIO_factoring_invoice = Landaro.Utilities.annex_added_from.OIO_factoring_invoice,
        Nemhandel_OIO_invoice = Landaro.Utilities.annex_added_from.Nemhandel_OIO_invoice,
    }

    /// <summary>
    /// Line types of a purchase line (LinieType), as PurchaseLineTypes.
    /// </summary>
    public enum ItemType
    {
        finance_account = Landaro.Utilities.PurchaseLineTypes.Finans,
    }

    public static class PurchaseEnums
    {
        /// <summary>
        /// Line types of a purchase line (LinieType), as PurchaseLineTypes.
        /// </summary>
        public enum purch_line_type
        {
            item = Landaro.Utilities.PurchaseLineTypes.Vare,
        }
    }

    public static class Types
    {
        /// <summary>
        /// Document types (BilagsType); a creditor invoice is a purchase document, 4.
        /// </summary>
        public enum BilagsType
        {
            Kreditor_Faktura = 4,
        }

        /// <summary>
        /// Line types (LinieType), as PurchaseLineTypes.
        /// </summary>
        public enum FinanceLineType
        {
            Vare = Landaro.Utilities.PurchaseLineTypes.Vare,
        }
    }
}
