using System.Collections.Generic;
using System.Xml;

namespace com.landaro.oio.interfaces
{
    /// <summary>
    /// Maps code list values to the agency ids written in scheme attributes.
    /// </summary>
    public interface IRules
    {
        string GetAgencyID(string schemeURL, string value);
    }

    /// <summary>
    /// One payment means of a document: its number, payment means code and card type.
    /// </summary>
    public interface IPayment
    {
        int ID { get; }
        string Code { get; }
        string CardType { get; }
        string GetChannel();
    }

    /// <summary>
    /// The payment means a document offers, in the order they are written.
    /// </summary>
    public interface IPaymentMeans : IEnumerable<IPayment>
    {
        int Count { get; }
    }

    /// <summary>
    /// Builds the payment reference of a document from its document and debtor numbers.
    /// </summary>
    public interface IPaymentStructure
    {
        string GetPaymentID(string doc, string deb);
    }

    /// <summary>
    /// Appends check digits to a payment reference.
    /// </summary>
    public interface ICheckDigits
    {
        string Add(string paymentID);
    }

    /// <summary>
    /// The values of one document, read by name; line values are those of the current line.
    /// </summary>
    public interface IDataDocument
    {
        string GetValueByName(string name);
        IPaymentMeans PaymentMeans { get; }
        int LineCount { get; }
        void MoveToLine(int index);
        IList<string> Notes { get; }
    }

    /// <summary>
    /// Hands a finished document on to its receiver.
    /// </summary>
    public interface ITransportConnector
    {
        void Send(XmlDocument document, string documentID);
    }
}
