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

        /// <summary>The posting's Guid, as the booking code hands it on; stored as its text (nvarchar unique_guid).</summary>
        public new System.Guid unique_guid
        {
            get { System.Guid g; System.Guid.TryParse(base.unique_guid, out g); return g; }
            set { base.unique_guid = value.ToString(); }
        }
    }
}
