namespace Landaro.Utilities
{
    /// <summary>A finance posting, under the name the booking code uses (Enities.finance_transactions.finance_transaction).</summary>
    public class FinanceTransActions : Enities.finance_transactions.finance_transaction
    {
        /// <summary>The external voucher number (Eksternt_BilagsNr), as the booking code spells it.</summary>
        public string EksterntBilagsNr
        {
            get { return Eksternt_BilagsNr; }
            set { Eksternt_BilagsNr = value; }
        }
    }
}
