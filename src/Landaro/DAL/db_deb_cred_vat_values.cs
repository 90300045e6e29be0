namespace Landaro.DAL
{
    /// <summary>
    /// The vat_code of a work order line under the data layer's name: the values of
    /// Landaro.Utilities.VatCode (0 VAT is added to the amount, 1 the amount includes VAT, 2 no VAT).
    /// </summary>
    public enum db_deb_cred_vat_values
    {
        VAT_Udgående = Landaro.Utilities.VatCode.Udgående,
        VAT_Fritaget_moms = Landaro.Utilities.VatCode.Indgående,
        VAT_None = Landaro.Utilities.VatCode.NULmoms,
    }
}
