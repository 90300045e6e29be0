/*
 * Clears the shared static fields that hold the parts of one invoice or credit note, so that
 * values from a previously handled document are not carried into the next one. The header, order
 * reference, the three party groups, delivery, payment means, tax total, monetary totals and line
 * collections each live in static members of separate classes, and this method blanks all the
 * members it names in one pass. Calling it before filling those classes for a new document keeps
 * old and new values from mixing.
 */
namespace Landaro.Kob
{
    public class oio_toolbox
    {
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is on static state shared by the
        /// whole process, so calling it while other code is still reading or writing the same
        /// fields wipes them in the middle of that use.
        /// </summary>
        public static void reset_purchase_invoice()
        {
            // Each assignment is independent, so the order of the groups below has no effect on
            // the final state.
            oio_document_settings.doc_type = "";
            oio_document_settings.UBLVersionID = "";
            oio_document_settings.CustomizationID = "";
            oio_document_settings.ProfileID = "";
            oio_document_settings.ID = "";
            oio_document_settings.CopyIndicator = "";
            oio_document_settings.UUID = "";
            oio_document_settings.IssueDate = "";
            oio_document_settings.InvoiceTypeCode = "";
            oio_document_settings.DocumentCurrencyCode = "";


            oio_OrderReference.ID = "";
            oio_OrderReference.SalesOrderID = "";
            oio_OrderReference.IssueDate = "";


            // The supplier group is blanked separately from the two customer groups because each
            // is held in its own static class, even where field names such as EndpointID or Name
            // repeat.
            oio_AccountingSupplierParty.EndpointID = "";
            oio_AccountingSupplierParty.ID = "";
            oio_AccountingSupplierParty.Name = "";
            oio_AccountingSupplierParty.AddressFormatCode = "";
            oio_AccountingSupplierParty.StreetName = "";
            oio_AccountingSupplierParty.CityName = "";
            oio_AccountingSupplierParty.PostalZone = "";
            oio_AccountingSupplierParty.Country = "";
            oio_AccountingSupplierParty.Tax_RegistrationName = "";
            oio_AccountingSupplierParty.Tax_CompanyID = "";
            oio_AccountingSupplierParty.Tax_ID = "";
            oio_AccountingSupplierParty.Tax_Name = "";
            oio_AccountingSupplierParty.LegalEntity_RegistrationName = "";
            oio_AccountingSupplierParty.LegalEntity_CompanyID = "";
            oio_AccountingSupplierParty.Contact_ID = "";
            oio_AccountingSupplierParty.Contact_Telephone = "";
            oio_AccountingSupplierParty.Contact_Telefax = "";
            oio_AccountingSupplierParty.Contact_ElectronicMail = "";


            oio_AccountingCustomerParty.SupplierAssignedAccountID = "";
            oio_AccountingCustomerParty.EndpointID = "";
            oio_AccountingCustomerParty.ID = "";
            oio_AccountingCustomerParty.Name = "";
            oio_AccountingCustomerParty.AddressFormatCode = "";
            oio_AccountingCustomerParty.StreetName = "";
            oio_AccountingCustomerParty.CityName = "";
            oio_AccountingCustomerParty.PostalZone = "";
            oio_AccountingCustomerParty.Country = "";
            oio_AccountingCustomerParty.LegalEntity_CompanyID = "";
            oio_AccountingCustomerParty.Contact_ID = "";
            oio_AccountingCustomerParty.Contact_ElectronicMail = "";


            oio_BuyerCustomerParty.EndpointID = "";
            oio_BuyerCustomerParty.Name = "";
            oio_BuyerCustomerParty.AddressFormatCode = "";
            oio_BuyerCustomerParty.StreetName = "";
            oio_BuyerCustomerParty.CityName = "";
            oio_BuyerCustomerParty.PostalZone = "";
            oio_BuyerCustomerParty.Country = "";
            oio_BuyerCustomerParty.LegalEntity_CompanyID = "";
            oio_BuyerCustomerParty.Contact_ID = "";
            oio_BuyerCustomerParty.Contact_Name = "";
            oio_BuyerCustomerParty.Contact_Telephone = "";
            oio_BuyerCustomerParty.Contact_ElectronicMail = "";



            oio_Delivery.ActualDeliveryDate = "";
            oio_Delivery.Description = "";
            oio_Delivery.AddressFormatCode = "";
            oio_Delivery.StreetName = "";
            oio_Delivery.CityName = "";
            oio_Delivery.PostalZone = "";
            oio_Delivery.Country = "";



            // Set to null rather than to an empty string, so code reading PaymentMeans after a
            // reset has to handle null instead of an empty value.
            oio_PaymentMeans.PaymentMeans = null;

            // Amounts and percentages here are held as text, so a reset leaves them as empty
            // strings, not zero; code that parses them afterwards sees an empty string.
            oio_TaxTotal.TaxAmount = "";
            oio_TaxTotal.TaxSubtotal_TaxableAmount = "";
            oio_TaxTotal.TaxSubtotal_TaxAmount = "";
            oio_TaxTotal.TaxSubtotal_Category_ID = "";
            oio_TaxTotal.TaxSubtotal_Category_Percent = "";
            oio_TaxTotal.TaxSubtotal_Category_Tax_ID = "";
            oio_TaxTotal.TaxSubtotal_Category_Tax_Name = "";
            oio_TaxTotal.TaxSubtotal_Category_Tax_CurrencyCode = "";


            // Each amount has a paired currency field, and both are blanked so that no amount is
            // left with a stale currency code.
            oio_LegalMonetaryTotal.LineExtensionAmount = "";
            oio_LegalMonetaryTotal.LineExtensionAmount_currencyID = "";
            oio_LegalMonetaryTotal.TaxExclusiveAmount = "";
            oio_LegalMonetaryTotal.TaxExclusiveAmount_currencyID = "";
            oio_LegalMonetaryTotal.TaxInclusiveAmount = "";
            oio_LegalMonetaryTotal.TaxInclusiveAmount_currencyID = "";
            oio_LegalMonetaryTotal.AllowanceTotalAmount = "";
            oio_LegalMonetaryTotal.AllowanceTotalAmountt_currencyID = "";
            oio_LegalMonetaryTotal.ChargeTotalAmount = "";
            oio_LegalMonetaryTotal.ChargeTotalAmount_currencyID = "";
            oio_LegalMonetaryTotal.PayableAmount = "";
            oio_LegalMonetaryTotal.PayableAmount_currencyID = "";


            // Both line collections are nulled together, so after a reset neither invoice lines
            // nor credit note lines hold entries from the earlier document.
            oio_InvoiceLine.InvoiceLines = null;
            oio_CreditNoteLine.CreditNoteLines = null;
        }
    }
}
