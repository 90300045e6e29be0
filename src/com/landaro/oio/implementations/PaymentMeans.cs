using System.Collections.Generic;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
    /// <summary>
    /// One payment means: number, payment means code (e.g. 93 for OCR/FI card, 42 for bank
    /// transfer) and card type (e.g. 71).
    /// </summary>
    public class Payment : IPayment
    {
        public Payment(int id, string code, string cardType)
        {
            ID = id;
            Code = code;
            CardType = cardType;
        }

        public int ID { get; private set; }
        public string Code { get; private set; }
        public string CardType { get; private set; }

        /// <summary>
        /// The OIOUBL payment channel for the payment means code; empty when the code has none.
        /// </summary>
        public string GetChannel()
        {
            switch (Code)
            {
                case "93": return "DK:FIK";
                case "42": return "DK:BANK";
                case "31": return "IBAN";
                default: return "";
            }
        }
    }

    /// <summary>
    /// The payment means of a document, in the order they were added.
    /// </summary>
    public class PaymentMeans : List<IPayment>, IPaymentMeans
    {
    }
}
