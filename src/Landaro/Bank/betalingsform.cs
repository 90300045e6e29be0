namespace Landaro.Bank
{
    /// <summary>
    /// The payment methods that colour an open creditor entry on the payment screen; the numbers
    /// are those of the entry's Betalingsform (Overforsel is the domestic account transfer).
    /// </summary>
    public enum betalingsform
    {
        Overforsel = 1,
        Dankort = 4,
        Mobilepay = 5,
    }
}
