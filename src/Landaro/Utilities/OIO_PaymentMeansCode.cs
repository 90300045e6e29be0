/*
 * Payment means with fixed, sparse codes from 1 to 97, each with Description text.
 */
using System.ComponentModel;

namespace Landaro.Utilities
{
    public enum OIO_PaymentMeansCode
    {
        /// <summary>
        /// 0 is not a member, so default(OIO_PaymentMeansCode) and any cast of an unlisted int such
        /// as 30 fail Enum.IsDefined, and ToString then gives the bare number.
        /// </summary>
        [Description("Instrument not defined")]
        InstrumentNotDefined = 1,

        [Description("Cash")]
        Cash = 10,

        [Description("Cheque")]
        Cheque = 20,

        [Description("Debetoverførsel")]
        DebitTransfer = 31,

        [Description("Payment to bank account")]
        PaymentToBankAccount = 42,

        [Description("Bank card")]
        BankCard = 48,

        [Description("Direct debit")]
        DirectDebit = 49,

        [Description("Payment by postgiro")]
        PaymentByPostgiro = 50,

        [Description("Reference giro")]
        ReferenceGiro = 93,

        [Description("Clearing between partners")]
        ClearingBetweenPartners = 97,
    }
}
