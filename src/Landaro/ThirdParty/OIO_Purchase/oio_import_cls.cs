/*
 * Holds the contents of one purchase document in static properties grouped by section: header,
 * order reference, parties, delivery, tax and monetary totals. Repeating parts such as payment
 * means, allowances and charges, invoice lines and credit note lines are held as lists of item
 * objects. Because the holders are static, the process keeps one document at a time, and each
 * import must set the values before they are read. Scalar properties start as empty strings and
 * the lists start as null. Each item class defines equality on one key field, so List lookups such
 * as Contains, IndexOf or Remove treat entries with the same key as the same entry. All values are
 * kept as text; nothing here parses numbers or dates.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Landaro.ThirdParty.OIO_Purchase;

namespace Landaro.ThirdParty.OIO_Purchase
{
    /// <summary>
    /// Document header values. IssueDate stays as the document's text with no date conversion, and
    /// an unset field reads as an empty string rather than null.
    /// </summary>
    public class oio_document_settings
    {
        public static String doc_type { get; set; } = "";
        public static String UBLVersionID { get; set; } = "";
        public static String CustomizationID { get; set; } = "";
        public static String ProfileID { get; set; } = "";
        public static String ID { get; set; } = "";
        public static String CopyIndicator { get; set; } = "";
        public static String UUID { get; set; } = "";
        public static String IssueDate { get; set; } = "";
        public static String InvoiceTypeCode { get; set; } = "";
        public static String DocumentCurrencyCode { get; set; } = "";

    }

    /// <summary>
    /// Order reference of the current document. ID, SalesOrderID and IssueDate stay empty until an
    /// import sets them.
    /// </summary>
    public class oio_OrderReference
    {
        public static String ID { get; set; } = "";
        public static String SalesOrderID { get; set; } = "";
        public static String IssueDate { get; set; } = "";

    }

    /// <summary>
    /// The list is null until assigned, so code adding entries must create it first. Unlike the
    /// static holders, each AdditionalDocumentReference is a separate instance.
    /// </summary>
    public class oio_AdditionalDocumentReference
    { 
        public static List<AdditionalDocumentReference> AdditionalDocumentReference_List { get; set; }
    }
    /// <summary>
    /// One referenced document. Attachment_EmbeddedDocumentBinaryObject holds embedded content as a
    /// string, and Attachment_ExternalReference_URI holds a reference to an outside copy.
    /// </summary>
    public class AdditionalDocumentReference
    {
        public String ID { get; set; } = "";
        public String DocumentTypeCode { get; set; } = "";
        public String DocumentType { get; set; } = "";
        public String Attachment_EmbeddedDocumentBinaryObject { get; set; } = "";
        public String Attachment_ExternalReference_URI { get; set; } = "";
    }



    /// <summary>
    /// Seller party. Names joined with underscores keep the group a value belongs to: Tax_ for tax
    /// registration, LegalEntity_ for legal registration and Contact_ for contact details.
    /// </summary>
    public class oio_AccountingSupplierParty
    {
        public static String EndpointID { get; set; } = "";
        public static String ID { get; set; } = "";
        public static String Name { get; set; } = "";
        public static String AddressFormatCode { get; set; } = "";
        public static String StreetName { get; set; } = "";
        public static String CityName { get; set; } = "";
        public static String PostalZone { get; set; } = "";
        public static String Country { get; set; } = "";
        public static String Tax_RegistrationName { get; set; } = "";
        public static String Tax_CompanyID { get; set; } = "";
        public static String Tax_ID { get; set; } = "";
        public static String Tax_Name { get; set; } = "";
        public static String LegalEntity_RegistrationName { get; set; } = "";
        public static String LegalEntity_CompanyID { get; set; } = "";
        public static String Contact_ID { get; set; } = "";
        public static String Contact_Telephone { get; set; } = "";
        public static String Contact_Telefax { get; set; } = "";
        public static String Contact_ElectronicMail { get; set; } = "";
    }


    /// <summary>
    /// Invoiced customer party. SupplierAssignedAccountID is kept separate from ID and EndpointID,
    /// and every field is empty until set.
    /// </summary>
    public class oio_AccountingCustomerParty
    {
        public static String SupplierAssignedAccountID { get; set; } = "";
        public static String EndpointID { get; set; } = "";
        public static String ID { get; set; } = "";
        public static String Name { get; set; } = "";
        public static String AddressFormatCode { get; set; } = "";
        public static String StreetName { get; set; } = "";
        public static String CityName { get; set; } = "";
        public static String PostalZone { get; set; } = "";
        public static String Country { get; set; } = "";
        public static String LegalEntity_RegistrationName { get; set; } = "";
        public static String LegalEntity_CompanyID { get; set; } = "";
        public static String Contact_ID { get; set; } = "";
        public static String Contact_ElectronicMail { get; set; } = "";
    }

    /// <summary>
    /// Buyer party, held apart from the accounting customer so both can carry different values for
    /// the same document.
    /// </summary>
    public class oio_BuyerCustomerParty
    {
        public static String EndpointID { get; set; } = "";
        public static String Name { get; set; } = "";
        public static String AddressFormatCode { get; set; } = "";
        public static String StreetName { get; set; } = "";
        public static String CityName { get; set; } = "";
        public static String PostalZone { get; set; } = "";
        public static String Country { get; set; } = "";
        public static String LegalEntity_CompanyID { get; set; } = "";
        public static String Contact_ID { get; set; } = "";
        public static String Contact_Name { get; set; } = "";
        public static String Contact_Telephone { get; set; } = "";
        public static String Contact_ElectronicMail { get; set; } = "";
    }

    /// <summary>
    /// Delivery date and address as text. An unset date reads as an empty string, so check for
    /// empty before converting it.
    /// </summary>
    public class oio_Delivery
    {
        public static String ActualDeliveryDate { get; set; } = "";
        public static String Description { get; set; } = "";
        public static String AddressFormatCode { get; set; } = "";
        public static String StreetName { get; set; } = "";
        public static String CityName { get; set; } = "";
        public static String PostalZone { get; set; } = "";
        public static String Country { get; set; } = "";
    }




    /// <summary>
    /// Payment options of the current document; null until a list is assigned.
    /// </summary>
    public class oio_PaymentMeans
    {
        public static List<PaymentMeans_list> PaymentMeans { get; set; }
    }
    /// <summary>
    /// One payment means entry. Equality uses PaymentChannelCode only, so two entries with
    /// different account numbers but the same channel code compare equal.
    /// </summary>
    public class PaymentMeans_list : IEquatable<PaymentMeans_list>
    {
        public String ID { get; set; } = "";
        public String PaymentMeansCode { get; set; } = "";
        public String PaymentDueDate { get; set; } = "";
        public String PaymentChannelCode { get; set; } = "";
        public String InstructionID { get; set; } = "";
        public String PaymentID { get; set; } = "";
        public String PayeeFinancialAccount_ID { get; set; } = "";
        public String PayeeFinancialAccount_PaymentNote { get; set; } = "";
        public String FinancialInstitutionBranch_ID { get; set; } = "";
        public String FinancialInstitutionBranchName { get; set; } = "";
        public String CreditAccount_AccountID { get; set; } = "";

        /// <summary>
        /// Builds one line of text with every field labelled, separated by three spaces.
        /// </summary>
        public override string ToString()
        {
            return "ID: " + ID + "   PaymentMeansCode: " + PaymentMeansCode + "   PaymentDueDate: " + PaymentDueDate + "   PaymentChannelCode: " + PaymentChannelCode + "   InstructionID: " + InstructionID + "   PaymentID: " + PaymentID + "   PayeeFinancialAccount_ID: " + PayeeFinancialAccount_ID + "   PayeeFinancialAccount_PaymentNote: " + PayeeFinancialAccount_PaymentNote + "   FinancialInstitutionBranch_ID: " + FinancialInstitutionBranch_ID + "   FinancialInstitutionBranchName: " + FinancialInstitutionBranchName + "   CreditAccount_AccountID: " + CreditAccount_AccountID;
        }
        /// <summary>
        /// Null or any object that is not a PaymentMeans_list is unequal; otherwise the typed
        /// Equals decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            PaymentMeans_list objAsPaymentMeans = obj as PaymentMeans_list;
            if (objAsPaymentMeans == null) return false;
            else return Equals(objAsPaymentMeans);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Ordinal, case-sensitive comparison of PaymentChannelCode. The field starts as an empty
        /// string, so two untouched entries are equal. If null is assigned to this entry's code,
        /// the call throws.
        /// </summary>
        public bool Equals(PaymentMeans_list other)
        {
            if (other == null) return false;
            return (this.PaymentChannelCode.Equals(other.PaymentChannelCode));
        }
    }



    /// <summary>
    /// Document-level allowances and charges; null until a list is assigned.
    /// </summary>
    public class oio_AllowanceCharge
    {
        public static List<AllowanceCharge_list> AllowanceCharge { get; set; }
    }

    /// <summary>
    /// One document-level allowance or charge. ChargeIndicator and the amounts are kept as text, so
    /// no sign or number is derived here.
    /// </summary>
    public class AllowanceCharge_list : IEquatable<AllowanceCharge_list>
    {
        public String Parent_Name { get; set; } = "";
        public String ChargeIndicator { get; set; } = "";
        public String AllowanceChargeReasonCode { get; set; } = "";
        public String AllowanceChargeReason { get; set; } = "";
        public String MultiplierFactorNumeric { get; set; } = "";
        public String Amount { get; set; } = "";
        public String BaseAmount { get; set; } = "";
        public String TaxCategory_ID { get; set; } = "";
        public String TaxCategory_Percent { get; set; } = "";
        public String TaxScheme_ID { get; set; } = "";
        public String TaxScheme_Name { get; set; } = "";

        public override string ToString()
        {
            return "Parent_Name: " + Parent_Name + "   ChargeIndicator: " + ChargeIndicator + "   AllowanceChargeReasonCode: " + AllowanceChargeReasonCode + "   AllowanceChargeReason: " + AllowanceChargeReason + "   MultiplierFactorNumeric: " + MultiplierFactorNumeric + "   Amount: " + Amount + "   BaseAmount: " + BaseAmount + "   TaxCategory_ID: " + TaxCategory_ID + "   TaxCategory_Percent: " + TaxCategory_Percent + "   TaxScheme_ID: " + TaxScheme_ID + "   TaxScheme_Name: " + TaxScheme_Name;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            AllowanceCharge_list objAsAllowanceCharge = obj as AllowanceCharge_list;
            if (objAsAllowanceCharge == null) return false;
            else return Equals(objAsAllowanceCharge);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Only AllowanceChargeReasonCode takes part. Two entries with the same reason code but
        /// different amounts are equal, so Contains or IndexOf finds the first of them.
        /// </summary>
        public bool Equals(AllowanceCharge_list other)
        {
            if (other == null) return false;
            return (this.AllowanceChargeReasonCode.Equals(other.AllowanceChargeReasonCode));
        }
    }


    /// <summary>
    /// Tax totals, each amount with its own _currencyID text. Only one TaxSubtotal set is held, so
    /// a document with several subtotals can keep just one here.
    /// </summary>
    public class oio_TaxTotal
    {
        public static String TaxAmount { get; set; } = "";
        public static String TaxAmount_currencyID { get; set; } = "";
        public static String TaxSubtotal_TaxableAmount { get; set; } = "";
        public static String TaxSubtotal_TaxableAmount_currencyID { get; set; } = "";
        public static String TaxSubtotal_TaxAmount { get; set; } = "";
        public static String TaxSubtotal_TaxAmount_currencyID { get; set; } = "";
        public static String TaxSubtotal_Category_ID { get; set; } = "";
        public static String TaxSubtotal_Category_Percent { get; set; } = "";
        public static String TaxSubtotal_Category_Tax_ID { get; set; } = "";
        public static String TaxSubtotal_Category_Tax_Name { get; set; } = "";
        public static String TaxSubtotal_Category_Tax_CurrencyCode { get; set; } = "";

    }


    /// <summary>
    /// Document totals, each amount paired with its currency text. The values are stored as read
    /// and not checked against each other, so totals that do not add up are kept unchanged.
    /// </summary>
    public class oio_LegalMonetaryTotal
    {
        public static String LineExtensionAmount { get; set; } = "";
        public static String LineExtensionAmount_currencyID { get; set; } = "";
        public static String TaxExclusiveAmount { get; set; } = "";
        public static String TaxExclusiveAmount_currencyID { get; set; } = "";
        public static String TaxInclusiveAmount { get; set; } = "";
        public static String TaxInclusiveAmount_currencyID { get; set; } = "";
        public static String AllowanceTotalAmount { get; set; } = "";
        public static String AllowanceTotalAmountt_currencyID { get; set; } = "";
        public static String ChargeTotalAmount { get; set; } = "";
        public static String ChargeTotalAmount_currencyID { get; set; } = "";
        public static String PayableAmount { get; set; } = "";
        public static String PayableAmount_currencyID { get; set; } = "";


    }

    /// <summary>
    /// Invoice lines of the current document; null until a list is assigned.
    /// </summary>
    public class oio_InvoiceLine
    {
        public static List<InvoiceLine_list> InvoiceLines { get; set; }
    }
    /// <summary>
    /// One invoice line. The Alternative_ price fields sit beside the Price_ fields. Equality uses
    /// ID only.
    /// </summary>
    public class InvoiceLine_list : IEquatable<InvoiceLine_list>
    {
        public String ID { get; set; } = "";
        public String InvoicedQuantity { get; set; } = "";
        public String LineExtensionAmount { get; set; } = "";

        public String Alternative_PriceAmount { get; set; } = "";
        public String Alternative_BaseQuantity { get; set; } = "";
        public String Alternative_PriceTypeCode { get; set; } = "";

        public String TaxAmount { get; set; } = "";

        public String TaxSubtotal_TaxableAmount { get; set; } = "";
        public String TaxSubtotal_TaxAmount { get; set; } = "";

        public String TaxCategory_ID { get; set; } = "";
        public String TaxCategory_Percent { get; set; } = "";
        public String TaxScheme_ID { get; set; } = "";
        public String TaxScheme_Name { get; set; } = "";
        public String Item_Description { get; set; } = "";
        public String Item_Name { get; set; } = "";

        public String Item_SellersItem_ID { get; set; } = "";
        public String Item_ManufacturersItem_ID { get; set; } = "";
        public String Item_StandardItem_ID { get; set; } = "";
        public String Item_CommodityCode { get; set; } = "";

        public String Price_PriceAmount { get; set; } = "";
        public String Price_BaseQuantity { get; set; } = "";
        public String Price_OrderableUnitFactorRate { get; set; } = "";

        /// <summary>
        /// The line's own charges, separate from the document-level oio_AllowanceCharge list. Null
        /// until assigned, so check it before iterating.
        /// </summary>
        public List<InvoiceLine_AllowanceCharge> AllowanceCharge { get; set; }

        /// <summary>
        /// Labelled one-line dump of the line's text fields; the AllowanceCharge list is not
        /// included.
        /// </summary>
        public override string ToString()
        {
            return "ID: " + ID + "   InvoicedQuantity: " + InvoicedQuantity + "   LineExtensionAmount: " + LineExtensionAmount + "   Alternative_PriceAmount: " + Alternative_PriceAmount + "   Alternative_BaseQuantity: " + Alternative_BaseQuantity + "   Alternative_PriceTypeCode: " + Alternative_PriceTypeCode + "   TaxAmount: " + TaxAmount + "   TaxSubtotal_TaxableAmount: " + TaxSubtotal_TaxableAmount + "   TaxSubtotal_TaxAmount: " + TaxSubtotal_TaxAmount + "   TaxCategory_ID: " + TaxCategory_ID + "   TaxCategory_Percent: " + TaxCategory_Percent + "   TaxScheme_ID: " + TaxScheme_ID + "   TaxScheme_Name: " + TaxScheme_Name + "   Item_Description: " + Item_Description + "   Item_Name: " + Item_Name + "   Item_SellersItem_ID: " + Item_SellersItem_ID + "   Item_StandardItem_ID: " + Item_StandardItem_ID + "   Item_CommodityCode: " + Item_CommodityCode + "   Price_PriceAmount: " + Price_PriceAmount + "   Price_BaseQuantity: " + Price_BaseQuantity + "   Price_OrderableUnitFactorRate: " + Price_OrderableUnitFactorRate;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            InvoiceLine_list objAsInvoiceLine = obj as InvoiceLine_list;
            if (objAsInvoiceLine == null) return false;
            else return Equals(objAsInvoiceLine);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Ordinal, case-sensitive comparison of ID. Two lines with the same ID but different items
        /// count as equal.
        /// </summary>
        public bool Equals(InvoiceLine_list other)
        {
            if (other == null) return false;
            return (this.ID.Equals(other.ID));
        }
    }

    /// <summary>
    /// Charge attached to a single line. Like AllowanceCharge_list, it compares by
    /// AllowanceChargeReasonCode only, so two charges on a line with the same code are equal even
    /// when Amount differs.
    /// </summary>
    public class InvoiceLine_AllowanceCharge : IEquatable<InvoiceLine_AllowanceCharge>
    {
        public String ID { get; set; } = "";
        public String ChargeIndicator { get; set; } = "";
        public String AllowanceChargeReasonCode { get; set; } = "";
        public String AllowanceChargeReason { get; set; } = "";
        public String MultiplierFactorNumeric { get; set; } = "";
        public String Amount { get; set; } = "";
        public String BaseAmount { get; set; } = "";
        public String TaxCategory_ID { get; set; } = "";
        public String TaxCategory_Percent { get; set; } = "";
        public String TaxScheme_ID { get; set; } = "";
        public String TaxScheme_Name { get; set; } = "";

        public override string ToString()
        {
            return "ID: " + ID + "   ChargeIndicator: " + ChargeIndicator + "   AllowanceChargeReasonCode: " + AllowanceChargeReasonCode + "   AllowanceChargeReason: " + AllowanceChargeReason + "   MultiplierFactorNumeric: " + MultiplierFactorNumeric + "   Amount: " + Amount + "   BaseAmount: " + BaseAmount + "   TaxCategory_ID: " + TaxCategory_ID + "   TaxCategory_Percent: " + TaxCategory_Percent + "   TaxScheme_ID: " + TaxScheme_ID + "   TaxScheme_Name: " + TaxScheme_Name;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            InvoiceLine_AllowanceCharge objAsInvoiceLine_Allowancek = obj as InvoiceLine_AllowanceCharge;
            if (objAsInvoiceLine_Allowancek == null) return false;
            else return Equals(objAsInvoiceLine_Allowancek);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public bool Equals(InvoiceLine_AllowanceCharge other)
        {
            if (other == null) return false;
            return (this.AllowanceChargeReasonCode.Equals(other.AllowanceChargeReasonCode));
        }
    }

    /// <summary>
    /// Credit note lines of the current document; null until a list is assigned.
    /// </summary>
    public class oio_CreditNoteLine
    {
        public static List<CreditNoteLine> CreditNoteLines { get; set; }
    }
    /// <summary>
    /// Credit note line with the same layout as InvoiceLine_list, except CreditedQuantity replaces
    /// InvoicedQuantity and there is no Item_ManufacturersItem_ID. Its per-line charges use
    /// CreditNoteLine_AllowanceCharge.
    /// </summary>
    public class CreditNoteLine : IEquatable<InvoiceLine_list>
    {
        public String ID { get; set; } = "";
        public String CreditedQuantity { get; set; } = "";
        public String LineExtensionAmount { get; set; } = "";

        public String Alternative_PriceAmount { get; set; } = "";
        public String Alternative_BaseQuantity { get; set; } = "";
        public String Alternative_PriceTypeCode { get; set; } = "";

        public String TaxAmount { get; set; } = "";

        public String TaxSubtotal_TaxableAmount { get; set; } = "";
        public String TaxSubtotal_TaxAmount { get; set; } = "";

        public String TaxCategory_ID { get; set; } = "";
        public String TaxCategory_Percent { get; set; } = "";
        public String TaxScheme_ID { get; set; } = "";
        public String TaxScheme_Name { get; set; } = "";
        public String Item_Description { get; set; } = "";
        public String Item_Name { get; set; } = "";

        public String Item_SellersItem_ID { get; set; } = "";
        public String Item_StandardItem_ID { get; set; } = "";
        public String Item_CommodityCode { get; set; } = "";

        public String Price_PriceAmount { get; set; } = "";
        public String Price_BaseQuantity { get; set; } = "";
        public String Price_OrderableUnitFactorRate { get; set; } = "";

        /// <summary>
        /// Per-line charges of the credit note line; null until assigned.
        /// </summary>
        public List<CreditNoteLine_AllowanceCharge> AllowanceCharge { get; set; }

        /// <summary>
        /// Same labelled one-line dump as InvoiceLine_list, with CreditedQuantity in place of
        /// InvoicedQuantity.
        /// </summary>
        public override string ToString()
        {
            return "ID: " + ID + "   CreditedQuantity: " + CreditedQuantity + "   LineExtensionAmount: " + LineExtensionAmount + "   Alternative_PriceAmount: " + Alternative_PriceAmount + "   Alternative_BaseQuantity: " + Alternative_BaseQuantity + "   Alternative_PriceTypeCode: " + Alternative_PriceTypeCode + "   TaxAmount: " + TaxAmount + "   TaxSubtotal_TaxableAmount: " + TaxSubtotal_TaxableAmount + "   TaxSubtotal_TaxAmount: " + TaxSubtotal_TaxAmount + "   TaxCategory_ID: " + TaxCategory_ID + "   TaxCategory_Percent: " + TaxCategory_Percent + "   TaxScheme_ID: " + TaxScheme_ID + "   TaxScheme_Name: " + TaxScheme_Name + "   Item_Description: " + Item_Description + "   Item_Name: " + Item_Name + "   Item_SellersItem_ID: " + Item_SellersItem_ID + "   Item_StandardItem_ID: " + Item_StandardItem_ID + "   Item_CommodityCode: " + Item_CommodityCode + "   Price_PriceAmount: " + Price_PriceAmount + "   Price_BaseQuantity: " + Price_BaseQuantity + "   Price_OrderableUnitFactorRate: " + Price_OrderableUnitFactorRate;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            InvoiceLine_list objAsInvoiceLine = obj as InvoiceLine_list;
            if (objAsInvoiceLine == null) return false;
            else return Equals(objAsInvoiceLine);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public bool Equals(InvoiceLine_list other)
        {
            if (other == null) return false;
            return (this.ID.Equals(other.ID));
        }
    }
}
