/*
 * Reads one UBL invoice or credit note, held as an XDocument, into static holder classes such as
 * oio_document_settings, the party, delivery, payment, allowance and tax holders, and the line
 * lists, with one setter per part of the document. Most setters query the document with LINQ to
 * XML in the UBL cbc and cac namespaces and project the matches into anonymous objects of strings.
 * Only after that do they copy the strings into the shared static fields, so a failure partway
 * through leaves that part as it was. No value is parsed, and numbers, dates, codes and flags stay
 * as the text written in the file. The two line readers call set_Invoice_AllowanceCharge or
 * set_CreditNote_AllowanceCharge once per line and attach the lists they return. The static fields
 * persist from one call to the next, and several setters skip their part when it is absent, so
 * values from an earlier document can remain beside those of the current one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.DAO;
using Landaro.BL;
using System.Linq;
using System.Xml.Linq;
using Landaro.OIO;

namespace Landaro.Kob
{
    /// <summary>
    /// Fills the shared oio_* settings from one UBL document, one part per method. Every method
    /// catches its own exceptions and reports them, so one missing or malformed part never stops
    /// the others from being read. On failure a method leaves its target fields at whatever they
    /// held before, which may be data from an earlier document.
    /// </summary>
    public class oio_read_data
    {
        /// <summary>
        /// Clears what an earlier document left in the shared oio_* settings (oio_toolbox).
        /// </summary>
        public static void reset_purchase_invoice() => oio_toolbox.reset_purchase_invoice();

        /// <summary>
        /// Stores the root element's local name without its namespace, for example "Invoice" or
        /// "CreditNote". A document with no root throws here and is only logged.
        /// </summary>
        public static void set_doc_type(XDocument OIO_file)
        {
            try
            {
                // LocalName drops the namespace, so a root such as <Invoice
                // xmlns="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"> gives "Invoice"
                // whatever prefix is used. The name is not checked against expected types here, so
                // the root name of any XML file is stored as it is.
                oio_document_settings.doc_type = OIO_file.Root.Name.LocalName;
            }
            catch (Exception ex)
            {
                // The timestamp argument removes "/" and ":" and turns spaces into "_" so the
                // culture-formatted time can be used in a name. For example, "1/2/2020 3:04:05"
                // becomes "1_2_2020_30405". The pattern itself depends on the current culture.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_doc_type)", ex, "");
            }
        }

        /// <summary>
        /// Each single-value setter takes the first matching cbc element anywhere in the document,
        /// in document order. If no element matches, First() throws and only the error report is
        /// sent.
        /// </summary>
        public static void set_UBLVersionID(XDocument OIO_file)
        {
            try
            {
                // The cbc namespace URI must match exactly, including case and the -2 suffix.
                // Elements in another namespace or in no namespace are not found, and First() then
                // throws and the value is only reported.
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // The (string) cast on an XElement returns the concatenated text of the element
                // and all its descendants, not just the element's direct text.
                var data = (from users in OIO_file.Descendants(common_Basic + "UBLVersionID") select new { data = (string)users }).First();
                // data.data is already a string, and the cast of a found element never yields
                // null, so ToString() just returns the same text. An empty <cbc:UBLVersionID/>
                // stores "".
                oio_document_settings.UBLVersionID = data.data.ToString();
            }
            catch (Exception ex)
            {
                // The label argument tells which setter failed. The exception goes only to this
                // report, and the caller gets no return value or rethrow.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#UBLVersionID)", ex, "");
            }
        }

        public static void set_CustomizationID(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // The element text is stored exactly as parsed, with no trimming. For example,
                // <cbc:CustomizationID> abc </cbc:CustomizationID> stores " abc " with its spaces,
                // so comparisons against expected identifiers must allow for that.
                var data = (from users in OIO_file.Descendants(common_Basic + "CustomizationID") select new { data = (string)users }).First();
                oio_document_settings.CustomizationID = data.data.ToString();
            }
            catch (Exception ex)
            {
                // The method returns void and swallows the exception. Apart from the report, the
                // only way to tell a failed read from a successful one is to inspect
                // oio_document_settings.CustomizationID, which then still holds its earlier value.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#CustomizationID)", ex, "");
            }
        }

        public static void set_ProfileID(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // First() stops at the first cbc:ProfileID in document order. Any later ProfileID
                // elements are ignored, even if they hold a different value.
                var data = (from users in OIO_file.Descendants(common_Basic + "ProfileID") select new { data = (string)users }).First();
                oio_document_settings.ProfileID = data.data.ToString();
            }
            catch (Exception ex)
            {
                // The single-value setters share this report path, and only the label in
                // parentheses differs between them.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#ProfileID)", ex, "");
            }
        }

        /// <summary>
        /// Descendants finds every cbc:ID in the whole tree, including those nested in parties,
        /// lines and references. Only the first one in document order is kept, so it must appear
        /// before any nested ID.
        /// </summary>
        public static void set_ID(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // If the document has no cbc:ID at all, First() throws and
                // oio_document_settings.ID keeps its previous value.
                var data = (from users in OIO_file.Descendants(common_Basic + "ID") select new { data = (string)users }).First();
                // The ID is kept as text, so an identifier that looks numeric, such as "007",
                // keeps its leading zeros and is never converted to a number here.
                oio_document_settings.ID = data.data.ToString();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#ID)", ex, "");
            }
        }

        /// <summary>
        /// The value is stored as the raw text, such as "true" or "false". It is not parsed into a
        /// bool.
        /// </summary>
        public static void set_CopyIndicator(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                var data = (from users in OIO_file.Descendants(common_Basic + "CopyIndicator") select new { data = (string)users }).First();
                // Because the text is kept as written, a caller that compares it has to accept
                // every xs:boolean spelling, "true", "false", "1" or "0", and a compare against
                // "true" is case-sensitive.
                oio_document_settings.CopyIndicator = data.data.ToString();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#CopyIndicator)", ex, "");
            }
        }

        public static void set_UUID(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                var data = (from users in OIO_file.Descendants(common_Basic + "UUID") select new { data = (string)users }).First();
                // No format check runs on the UUID, so any text is accepted, including text that
                // is not a GUID, and an empty element stores "".
                oio_document_settings.UUID = data.data.ToString();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#UUID)", ex, "");
            }
        }

        /// <summary>
        /// The date is kept as the raw text from the file. No date parsing happens here, so format
        /// checks belong to the caller.
        /// </summary>
        public static void set_IssueDate(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // cbc:IssueDate also occurs as a child of cac:OrderReference, which
                // set_OrderReference reads. Descendants matches both, so this setter gets the
                // document date only when the header IssueDate comes before any nested one in
                // document order.
                var data = (from users in OIO_file.Descendants(common_Basic + "IssueDate") select new { data = (string)users }).First();
                oio_document_settings.IssueDate = data.data.ToString();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#IssueDate)", ex, "");
            }
        }

        public static void set_InvoiceTypeCode(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // A document without any cbc:InvoiceTypeCode throws in First() and is reported,
                // and the previous document's code remains. This method does not consult doc_type,
                // so it is tried for credit notes too.
                var data = (from users in OIO_file.Descendants(common_Basic + "InvoiceTypeCode") select new { data = (string)users }).First();
                oio_document_settings.InvoiceTypeCode = data.data.ToString();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#InvoiceTypeCode)", ex, "");
            }
        }

        public static void set_DocumentCurrencyCode(XDocument OIO_file)
        {
            try
            {
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                var data = (from users in OIO_file.Descendants(common_Basic + "DocumentCurrencyCode") select new { data = (string)users }).First();
                // The currency is stored as written, for example "EUR". The amounts in
                // LegalMonetaryTotal carry their own currencyID attributes, which
                // set_LegalMonetaryTotal reads separately, and nothing here compares the two.
                oio_document_settings.DocumentCurrencyCode = data.data.ToString();
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#DocumentCurrencyCode)", ex, "");
            }
        }

        /// <summary>
        /// Reads only the first cac:OrderReference. Its ID, SalesOrderID and IssueDate are direct
        /// children, and any of them that is absent is stored as null, not "".
        /// </summary>
        public static void set_OrderReference(XDocument OIO_file)
        {
            try
            {
                // The cac namespace holds container elements and cbc holds value elements.
                // Container steps such as OrderReference use aggregate and leaf values use
                // common_Basic, and an element queried in the wrong one is simply not found.
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Unlike the party methods, this has no Any() guard. A document without an
                // OrderReference throws in First() and sends an error report on every import.
                var data = (from users in OIO_file.Descendants(aggregate + "OrderReference") select new { ID = (string)users.Element(common_Basic + "ID"), SalesOrderID = (string)users.Element(common_Basic + "SalesOrderID"), IssueDate = (string)users.Element(common_Basic + "IssueDate") }).First();
                // Element() returns null for a missing child, and the string cast of null gives
                // null without throwing. Once an OrderReference is found, all three fields are
                // overwritten, possibly with null. This IssueDate is the OrderReference child,
                // distinct from the document-level date.
                oio_OrderReference.ID = data.ID;
                oio_OrderReference.SalesOrderID = data.SalesOrderID;
                oio_OrderReference.IssueDate = data.IssueDate;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#OrderReference)", ex, "");
            }
        }

        /// <summary>
        /// The supplier is read only when an AccountingSupplierParty with a Party exists, so an
        /// absent supplier is silent and leaves the old values. Every field falls back to "" when
        /// its element is missing.
        /// </summary>
        public static void set_AccountingSupplierParty(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // This guard keeps First() below from throwing for documents without a supplier
                // party. Removing it turns a normal absence into an error e-mail.
                if (OIO_file.Descendants(aggregate + "AccountingSupplierParty").Descendants(aggregate + "Party").Any())
                {
                    // Descendants also matches Party elements nested deeper inside the supplier
                    // block. First() takes the outermost one because it comes first in document
                    // order.
                    var data = (from users in OIO_file.Descendants(aggregate + "AccountingSupplierParty").Descendants(aggregate + "Party")
                                select new
                                {
                                    // The repeated Any()/First() pattern yields "" instead of null
                                    // or an exception when a child is absent. Downstream code can
                                    // rely on these strings being non-null.
                                    EndpointID = (users.Elements(common_Basic + "EndpointID").Any()) ? (string)users.Elements(common_Basic + "EndpointID").First() : "",
                                    ID = (users.Descendants(aggregate + "PartyIdentification").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "PartyIdentification").Elements(common_Basic + "ID").First() : "",
                                    Name = (users.Descendants(aggregate + "PartyName").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "PartyName").Elements(common_Basic + "Name").First() : "",
                                    AddressFormatCode = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "AddressFormatCode").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "AddressFormatCode").First() : "",
                                    StreetName = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "StreetName").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "StreetName").First() : "",
                                    CityName = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "CityName").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "CityName").First() : "",
                                    PostalZone = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "PostalZone").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "PostalZone").First() : "",
                                    Country = (users.Descendants(aggregate + "PostalAddress").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").First() : "",
                                    Tax_RegistrationName = (users.Descendants(aggregate + "PartyTaxScheme").Elements(common_Basic + "RegistrationName").Any()) ? (string)users.Descendants(aggregate + "PartyTaxScheme").Elements(common_Basic + "RegistrationName").First() : "",
                                    Tax_CompanyID = (users.Descendants(aggregate + "PartyTaxScheme").Elements(common_Basic + "CompanyID").Any()) ? (string)users.Descendants(aggregate + "PartyTaxScheme").Elements(common_Basic + "CompanyID").First() : "",
                                    Tax_ID = (users.Descendants(aggregate + "PartyTaxScheme").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "PartyTaxScheme").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                    Tax_Name = (users.Descendants(aggregate + "PartyTaxScheme").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "PartyTaxScheme").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : "",
                                    LegalEntity_RegistrationName = (users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "RegistrationName").Any()) ? (string)users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "RegistrationName").First() : "",
                                    LegalEntity_CompanyID = (users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "CompanyID").Any()) ? (string)users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "CompanyID").First() : "",
                                    Contact_ID = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "ID").First() : "",
                                    Contact_Telephone = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "Telephone").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "Telephone").First() : "",
                                    Contact_Telefax = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "Telefax").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "Telefax").First() : "",
                                    Contact_ElectronicMail = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "ElectronicMail").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "ElectronicMail").First() : ""
                                }).First();

                    // These eighteen assignments run only after the projection for the first Party
                    // has been fully built. The supplier fields therefore change together, and
                    // because the projection cannot throw once a Party exists, every one of them
                    // is overwritten.
                    oio_AccountingSupplierParty.EndpointID = data.EndpointID;
                    oio_AccountingSupplierParty.ID = data.ID;
                    oio_AccountingSupplierParty.Name = data.Name;
                    oio_AccountingSupplierParty.AddressFormatCode = data.AddressFormatCode;
                    oio_AccountingSupplierParty.StreetName = data.StreetName;
                    oio_AccountingSupplierParty.CityName = data.CityName;
                    oio_AccountingSupplierParty.PostalZone = data.PostalZone;
                    oio_AccountingSupplierParty.Country = data.Country;
                    oio_AccountingSupplierParty.Tax_RegistrationName = data.Tax_RegistrationName;
                    oio_AccountingSupplierParty.Tax_CompanyID = data.Tax_CompanyID;
                    oio_AccountingSupplierParty.Tax_ID = data.Tax_ID;
                    oio_AccountingSupplierParty.Tax_Name = data.Tax_Name;
                    oio_AccountingSupplierParty.LegalEntity_RegistrationName = data.LegalEntity_RegistrationName;
                    oio_AccountingSupplierParty.LegalEntity_CompanyID = data.LegalEntity_CompanyID;
                    oio_AccountingSupplierParty.Contact_ID = data.Contact_ID;
                    oio_AccountingSupplierParty.Contact_Telephone = data.Contact_Telephone;
                    oio_AccountingSupplierParty.Contact_Telefax = data.Contact_Telefax;
                    oio_AccountingSupplierParty.Contact_ElectronicMail = data.Contact_ElectronicMail;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#AccountingSupplierParty)", ex, "");
            }
        }

        /// <summary>
        /// The customer block has no Any() guard. A document without AccountingCustomerParty throws
        /// in First() and is reported by e-mail, while the customer fields keep their previous
        /// values.
        /// </summary>
        public static void set_AccountingCustomerParty(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Only the first AccountingCustomerParty is projected. Name, address and
                // identifiers are looked up under its Party, but PartyLegalEntity and Contact are
                // searched anywhere under AccountingCustomerParty. A Contact or legal entity
                // placed outside Party is therefore matched as well.
                var data = (from users in OIO_file.Descendants(aggregate + "AccountingCustomerParty")
                            select new
                            {
                                // SupplierAssignedAccountID is a direct child of
                                // AccountingCustomerParty, not of Party. The null check gives ""
                                // when it is absent.
                                SupplierAssignedAccountID = (users.Element(common_Basic + "SupplierAssignedAccountID") != null) ? (string)users.Element(common_Basic + "SupplierAssignedAccountID") : "",
                                EndpointID = (users.Descendants(aggregate + "Party").Elements(common_Basic + "EndpointID").Any()) ? (string)users.Descendants(aggregate + "Party").Elements(common_Basic + "EndpointID").First() : "",
                                ID = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PartyIdentification").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PartyIdentification").Elements(common_Basic + "ID").First() : "",
                                Name = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PartyName").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PartyName").Elements(common_Basic + "Name").First() : "",
                                AddressFormatCode = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "AddressFormatCode").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "AddressFormatCode").First() : "",
                                StreetName = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "StreetName").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "StreetName").First() : "",
                                CityName = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "CityName").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "CityName").First() : "",
                                PostalZone = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "PostalZone").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Elements(common_Basic + "PostalZone").First() : "",
                                Country = (users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").Any()) ? (string)users.Descendants(aggregate + "Party").Descendants(aggregate + "PostalAddress").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").First() : "",
                                LegalEntity_CompanyID = (users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "CompanyID").Any()) ? (string)users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "CompanyID").First() : "",
                                Contact_ID = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "ID").First() : "",
                                Contact_ElectronicMail = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "ElectronicMail").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "ElectronicMail").First() : ""
                            }).First();

                // Twelve customer fields are assigned together after the projection. Unlike the
                // supplier, the customer holder gets no tax-scheme or telephone values from this
                // method.
                oio_AccountingCustomerParty.SupplierAssignedAccountID = data.SupplierAssignedAccountID;
                oio_AccountingCustomerParty.EndpointID = data.EndpointID;
                oio_AccountingCustomerParty.ID = data.ID;
                oio_AccountingCustomerParty.Name = data.Name;
                oio_AccountingCustomerParty.AddressFormatCode = data.AddressFormatCode;
                oio_AccountingCustomerParty.StreetName = data.StreetName;
                oio_AccountingCustomerParty.CityName = data.CityName;
                oio_AccountingCustomerParty.PostalZone = data.PostalZone;
                oio_AccountingCustomerParty.Country = data.Country;
                oio_AccountingCustomerParty.LegalEntity_CompanyID = data.LegalEntity_CompanyID;
                oio_AccountingCustomerParty.Contact_ID = data.Contact_ID;
                oio_AccountingCustomerParty.Contact_ElectronicMail = data.Contact_ElectronicMail;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#AccountingCustomerParty)", ex, "");
            }
        }

        /// <summary>
        /// The buyer is optional, and with no BuyerCustomerParty/Party the previous buyer values
        /// stay as they were.
        /// </summary>
        public static void set_BuyerCustomerParty(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // As with the supplier, the guard requires a Party inside BuyerCustomerParty. A
                // BuyerCustomerParty element with no Party is treated as absent, and nothing is
                // reported.
                if (OIO_file.Descendants(aggregate + "BuyerCustomerParty").Descendants(aggregate + "Party").Any())
                {
                    // Only the first buyer Party in document order is projected. The buyer gets
                    // name, address, legal entity and contact fields, but no party identification
                    // or tax fields.
                    var data = (from users in OIO_file.Descendants(aggregate + "BuyerCustomerParty").Descendants(aggregate + "Party")
                                select new
                                {
                                    // This field has no Any() fallback. A missing EndpointID is
                                    // stored as null, while all other buyer fields become "".
                                    EndpointID = (string)users.Element(common_Basic + "EndpointID"),
                                    Name = (users.Descendants(aggregate + "PartyName").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "PartyName").Elements(common_Basic + "Name").First() : "",
                                    AddressFormatCode = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "AddressFormatCode").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "AddressFormatCode").First() : "",
                                    StreetName = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "StreetName").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "StreetName").First() : "",
                                    CityName = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "CityName").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "CityName").First() : "",
                                    PostalZone = (users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "PostalZone").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Elements(common_Basic + "PostalZone").First() : "",
                                    Country = (users.Descendants(aggregate + "PostalAddress").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").Any()) ? (string)users.Descendants(aggregate + "PostalAddress").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").First() : "",
                                    LegalEntity_CompanyID = (users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "CompanyID").Any()) ? (string)users.Descendants(aggregate + "PartyLegalEntity").Elements(common_Basic + "CompanyID").First() : "",
                                    Contact_ID = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "ID").First() : "",
                                    Contact_Name = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "Name").First() : "",
                                    Contact_Telephone = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "Telephone").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "Telephone").First() : "",
                                    Contact_ElectronicMail = (users.Descendants(aggregate + "Contact").Elements(common_Basic + "ElectronicMail").Any()) ? (string)users.Descendants(aggregate + "Contact").Elements(common_Basic + "ElectronicMail").First() : ""
                                }).First();

                    // These twelve assignments run together after the projection. EndpointID is
                    // read with Element() on Party, so it must be a direct child of Party to be
                    // found.
                    oio_BuyerCustomerParty.EndpointID = data.EndpointID;
                    oio_BuyerCustomerParty.Name = data.Name;
                    oio_BuyerCustomerParty.AddressFormatCode = data.AddressFormatCode;
                    oio_BuyerCustomerParty.StreetName = data.StreetName;
                    oio_BuyerCustomerParty.CityName = data.CityName;
                    oio_BuyerCustomerParty.PostalZone = data.PostalZone;
                    oio_BuyerCustomerParty.Country = data.Country;
                    oio_BuyerCustomerParty.LegalEntity_CompanyID = data.LegalEntity_CompanyID;
                    oio_BuyerCustomerParty.Contact_ID = data.Contact_ID;
                    oio_BuyerCustomerParty.Contact_Name = data.Contact_Name;
                    oio_BuyerCustomerParty.Contact_Telephone = data.Contact_Telephone;
                    oio_BuyerCustomerParty.Contact_ElectronicMail = data.Contact_ElectronicMail;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#BuyerCustomerParty)", ex, "");
            }
        }

        /// <summary>
        /// Descendants matches every cac:Delivery in the document, including any inside lines. Only
        /// the first in document order is stored.
        /// </summary>
        public static void set_Delivery(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // With no Delivery element the method does nothing, and earlier delivery values
                // remain.
                if (OIO_file.Descendants(aggregate + "Delivery").Any())
                {
                    // The guard above proves at least one Delivery exists, and every field has an
                    // Any() fallback, so First() and the projection do not throw for lack of
                    // elements. The first Delivery always overwrites the stored delivery values.
                    var data = (from users in OIO_file.Descendants(aggregate + "Delivery")
                                select new
                                {
                                    // ActualDeliveryDate must be a direct child of Delivery. The
                                    // address fields are read through DeliveryLocation/Address,
                                    // and each missing part becomes "".
                                    ActualDeliveryDate = (users.Elements(common_Basic + "ActualDeliveryDate").Any()) ? (string)users.Elements(common_Basic + "ActualDeliveryDate").First() : "",
                                    Description = (users.Descendants(aggregate + "DeliveryLocation").Elements(common_Basic + "Description").Any()) ? (string)users.Descendants(aggregate + "DeliveryLocation").Elements(common_Basic + "Description").First() : "",
                                    AddressFormatCode = (users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "AddressFormatCode").Any()) ? (string)users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "AddressFormatCode").First() : "",
                                    StreetName = (users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "StreetName").Any()) ? (string)users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "StreetName").First() : "",
                                    CityName = (users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "CityName").Any()) ? (string)users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "CityName").First() : "",
                                    PostalZone = (users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "PostalZone").Any()) ? (string)users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Elements(common_Basic + "PostalZone").First() : "",
                                    Country = (users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").Any()) ? (string)users.Descendants(aggregate + "DeliveryLocation").Descendants(aggregate + "Address").Descendants(aggregate + "Country").Elements(common_Basic + "IdentificationCode").First() : "",
                                }).First();

                    // The seven delivery fields are assigned together. A Delivery that carries
                    // only a date stores "" for the description and every address part.
                    oio_Delivery.ActualDeliveryDate = data.ActualDeliveryDate;
                    oio_Delivery.Description = data.Description;
                    oio_Delivery.AddressFormatCode = data.AddressFormatCode;
                    oio_Delivery.StreetName = data.StreetName;
                    oio_Delivery.CityName = data.CityName;
                    oio_Delivery.PostalZone = data.PostalZone;
                    oio_Delivery.Country = data.Country;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#Delivery)", ex, "");
            }
        }

        /// <summary>
        /// Collects every PaymentMeans element, in document order, into a new list. That list
        /// replaces oio_PaymentMeans.PaymentMeans only when at least one element exists.
        /// </summary>
        public static void set_PaymentMeans(XDocument OIO_file)
        {
            // The list is created before the try. If reading fails partway, the partial list is
            // never assigned, because the assignment comes after the loop.
            List<PaymentMeans_list> l = new List<PaymentMeans_list>();
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // The guard decides whether the list is replaced. With no PaymentMeans, l stays
                // empty and is dropped when the method returns, and the earlier list is kept.
                if (OIO_file.Descendants(aggregate + "PaymentMeans").Any())
                {
                    // The query is deferred, so the element lookups run during the foreach below.
                    // Any exception surfaces there and is still caught by this try.
                    var data = (from users in OIO_file.Descendants(aggregate + "PaymentMeans")
                                select new
                                {
                                    // Each PaymentMeans is read on its own. Codes, dates and IDs
                                    // come from direct children, and the payee account, its branch
                                    // and the credit account come from Descendants, so each row
                                    // carries only its own account details. Two PaymentMeans
                                    // elements give two rows in document order.
                                    ID = (users.Elements(common_Basic + "ID").Any()) ? (string)users.Elements(common_Basic + "ID").First() : "",
                                    PaymentMeansCode = (users.Elements(common_Basic + "PaymentMeansCode").Any()) ? (string)users.Elements(common_Basic + "PaymentMeansCode").First() : "",
                                    PaymentDueDate = (users.Elements(common_Basic + "PaymentDueDate").Any()) ? (string)users.Elements(common_Basic + "PaymentDueDate").First() : "",
                                    PaymentChannelCode = (users.Elements(common_Basic + "PaymentChannelCode").Any()) ? (string)users.Elements(common_Basic + "PaymentChannelCode").First() : "",
                                    InstructionID = (users.Elements(common_Basic + "InstructionID").Any()) ? (string)users.Elements(common_Basic + "InstructionID").First() : "",
                                    PaymentID = (users.Elements(common_Basic + "PaymentID").Any()) ? (string)users.Elements(common_Basic + "PaymentID").First() : "",
                                    PayeeFinancialAccount_ID = (users.Descendants(aggregate + "PayeeFinancialAccount").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "PayeeFinancialAccount").Elements(common_Basic + "ID").First() : "",
                                    PayeeFinancialAccount_PaymentNote = (users.Descendants(aggregate + "PayeeFinancialAccount").Elements(common_Basic + "PaymentNote").Any()) ? (string)users.Descendants(aggregate + "PayeeFinancialAccount").Elements(common_Basic + "PaymentNote").First() : "",
                                    FinancialInstitutionBranch_ID = (users.Descendants(aggregate + "PayeeFinancialAccount").Descendants(aggregate + "FinancialInstitutionBranch").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "PayeeFinancialAccount").Descendants(aggregate + "FinancialInstitutionBranch").Elements(common_Basic + "ID").First() : "",
                                    FinancialInstitutionBranchName = (users.Descendants(aggregate + "PayeeFinancialAccount").Descendants(aggregate + "FinancialInstitutionBranch").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "PayeeFinancialAccount").Descendants(aggregate + "FinancialInstitutionBranch").Elements(common_Basic + "Name").First() : "",
                                    CreditAccount_AccountID = (users.Descendants(aggregate + "CreditAccount").Elements(common_Basic + "AccountID").Any()) ? (string)users.Descendants(aggregate + "CreditAccount").Elements(common_Basic + "AccountID").First() : "",
                                });

                    // Enumerating data runs the projection for one PaymentMeans at a time. An
                    // exception on a later element leaves the earlier rows only in l, which is
                    // never assigned.
                    foreach (var pm in data)
                    {
                        // Each anonymous row is copied field for field into a PaymentMeans_list
                        // with the same property names. A new field must be added both to the
                        // projection above and to this initializer.
                        l.Add(new PaymentMeans_list()
                        {
                            ID = pm.ID,
                            PaymentMeansCode = pm.PaymentMeansCode,
                            PaymentDueDate = pm.PaymentDueDate,
                            PaymentChannelCode = pm.PaymentChannelCode,
                            InstructionID = pm.InstructionID,
                            PaymentID = pm.PaymentID,
                            PayeeFinancialAccount_ID = pm.PayeeFinancialAccount_ID,
                            PayeeFinancialAccount_PaymentNote = pm.PayeeFinancialAccount_PaymentNote,
                            FinancialInstitutionBranch_ID = pm.FinancialInstitutionBranch_ID,
                            FinancialInstitutionBranchName = pm.FinancialInstitutionBranchName,
                            CreditAccount_AccountID = pm.CreditAccount_AccountID,
                        });
                    }
                    // This assignment happens only when PaymentMeans exists. A document without
                    // one leaves the previous document's list in place.
                    oio_PaymentMeans.PaymentMeans = l;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#PaymentMeans)", ex, "");
            }
        }

        /// <summary>
        /// Reads only document-level allowances and charges, meaning the AllowanceCharge elements
        /// whose parent is the root Invoice or CreditNote. Line-level and price-level ones are read
        /// by set_Invoice_AllowanceCharge and set_CreditNote_AllowanceCharge.
        /// </summary>
        public static void set_AllowanceCharge(XDocument OIO_file)
        {
            // l exists before the try, but it is published only by the assignment at the end of
            // the try. A failure midway therefore publishes nothing, and the previous header
            // allowances remain.
            List<AllowanceCharge_list> l = new List<AllowanceCharge_list>();
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // The parent test compares local names only, so it matches regardless of the
                // root's namespace prefix. Dropping this filter would also pull in the line and
                // price AllowanceCharge elements.
                var data = (from users in OIO_file.Descendants(aggregate + "AllowanceCharge").Where(p => p.Parent.Name.LocalName == "Invoice" || p.Parent.Name.LocalName == "CreditNote")
                            select new
                            {
                                // Parent_Name records whether the entry came from an Invoice or a
                                // CreditNote root.
                                Parent_Name = (users.Parent.Name.LocalName).ToString(),
                                ChargeIndicator = (users.Elements(common_Basic + "ChargeIndicator").Any()) ? (string)users.Elements(common_Basic + "ChargeIndicator").First() : "",
                                AllowanceChargeReasonCode = (users.Elements(common_Basic + "AllowanceChargeReasonCode").Any()) ? (string)users.Elements(common_Basic + "AllowanceChargeReasonCode").First() : "",
                                AllowanceChargeReason = (users.Elements(common_Basic + "AllowanceChargeReason").Any()) ? (string)users.Elements(common_Basic + "AllowanceChargeReason").First() : "",
                                MultiplierFactorNumeric = (users.Elements(common_Basic + "MultiplierFactorNumeric").Any()) ? (string)users.Elements(common_Basic + "MultiplierFactorNumeric").First() : "",
                                Amount = (users.Elements(common_Basic + "Amount").Any()) ? (string)users.Elements(common_Basic + "Amount").First() : "",
                                BaseAmount = (users.Elements(common_Basic + "BaseAmount").Any()) ? (string)users.Elements(common_Basic + "BaseAmount").First() : "",
                                TaxCategory_ID = (users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").First() : "",
                                TaxCategory_Percent = (users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").First() : "",
                                TaxScheme_ID = (users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                TaxScheme_Name = (users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : "",
                            });

                // For example, an Invoice root with one header charge and one InvoiceLine holding
                // its own AllowanceCharge yields a single entry here, with Parent_Name "Invoice".
                // The line charge is left out by the parent filter.
                foreach (var ac in data)
                {
                    // ChargeIndicator stays text, which in UBL is "true" for a charge and "false"
                    // for an allowance. Amount is not given a sign here, so callers must use the
                    // indicator to tell the two apart.
                    l.Add(new AllowanceCharge_list()
                    {
                        Parent_Name = ac.Parent_Name,
                        ChargeIndicator = ac.ChargeIndicator,
                        AllowanceChargeReasonCode = ac.AllowanceChargeReasonCode,
                        AllowanceChargeReason = ac.AllowanceChargeReason,
                        MultiplierFactorNumeric = ac.MultiplierFactorNumeric,
                        Amount = ac.Amount,
                        BaseAmount = ac.BaseAmount,
                        TaxCategory_ID = ac.TaxCategory_ID,
                        TaxCategory_Percent = ac.TaxCategory_Percent,
                        TaxScheme_ID = ac.TaxScheme_ID,
                        TaxScheme_Name = ac.TaxScheme_Name
                    });
                }
                // The list is always assigned, even when empty, so a document without header
                // allowances clears the previous ones. This differs from PaymentMeans, which keeps
                // the old list.
                oio_AllowanceCharge.AllowanceCharge = l;
            }
            catch (Exception ex)
            {
                // Reports from this method carry the label #set_Invoice_AllowanceCharge, the same
                // label set_Invoice_AllowanceCharge uses. Searching the log by label matches
                // errors from both methods.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_Invoice_AllowanceCharge)", ex, "");
            }
        }

        /// <summary>
        /// Takes the first cac:TaxTotal anywhere in the document. Line-level TaxTotal elements are
        /// also matched, so the header TaxTotal must come first in document order to be the one
        /// read.
        /// </summary>
        public static void set_TaxTotal(XDocument OIO_file)
        {
            try
            {
                // The namespaces are the same as in the other setters. TaxTotal and TaxSubtotal
                // are cac elements, and the amounts and codes inside them are cbc.
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Only the first TaxSubtotal inside that TaxTotal is read. Documents with several
                // tax categories keep just the first subtotal's amounts and category.
                var data = (from users in OIO_file.Descendants(aggregate + "TaxTotal")
                            select new
                            {
                                // A document with no TaxTotal throws in First() and is reported.
                                // The oio_TaxTotal fields keep their previous values.
                                TaxAmount = (users.Elements(common_Basic + "TaxAmount").Any()) ? (string)users.Elements(common_Basic + "TaxAmount").First() : "",
                                TaxSubtotal_TaxableAmount = (users.Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxableAmount").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxableAmount").First() : "",
                                TaxSubtotal_TaxAmount = (users.Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxAmount").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxAmount").First() : "",
                                TaxSubtotal_Category_ID = (users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").First() : "",
                                TaxSubtotal_Category_Percent = (users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").First() : "",
                                TaxSubtotal_Category_Tax_ID = (users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                TaxSubtotal_Category_Tax_Name = (users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : "",
                                TaxSubtotal_Category_Tax_CurrencyCode = (users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "CurrencyCode").Any()) ? (string)users.Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "CurrencyCode").First() : "",
                            }).First();

                // Once a TaxTotal exists, the projection cannot throw because every field has an
                // Any() fallback. All eight fields are then overwritten together, with "" for any
                // absent part.
                oio_TaxTotal.TaxAmount = data.TaxAmount;
                oio_TaxTotal.TaxSubtotal_TaxableAmount = data.TaxSubtotal_TaxableAmount;
                oio_TaxTotal.TaxSubtotal_TaxAmount = data.TaxSubtotal_TaxAmount;
                oio_TaxTotal.TaxSubtotal_Category_ID = data.TaxSubtotal_Category_ID;
                oio_TaxTotal.TaxSubtotal_Category_Percent = data.TaxSubtotal_Category_Percent;
                oio_TaxTotal.TaxSubtotal_Category_Tax_ID = data.TaxSubtotal_Category_Tax_ID;
                oio_TaxTotal.TaxSubtotal_Category_Tax_Name = data.TaxSubtotal_Category_Tax_Name;
                oio_TaxTotal.TaxSubtotal_Category_Tax_CurrencyCode = data.TaxSubtotal_Category_Tax_CurrencyCode;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#TaxTotal)", ex, "");
            }
        }

        /// <summary>
        /// Reads the first LegalMonetaryTotal. A missing amount becomes "0" and its currency
        /// becomes "", so amounts can be parsed as numbers without a null check.
        /// </summary>
        public static void set_LegalMonetaryTotal(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Only the first LegalMonetaryTotal is used. Element() returns the first child of
                // that name, the same one the Any() test found, so each amount and its currencyID
                // always come from the same element.
                var data = (from users in OIO_file.Descendants(aggregate + "LegalMonetaryTotal")
                            select new
                            {
                                // When an amount element exists but has no currencyID attribute,
                                // Attribute() returns null and .Value throws. That aborts this
                                // whole method, so none of the totals are stored.
                                LineExtensionAmount = (users.Elements(common_Basic + "LineExtensionAmount").Any()) ? (string)users.Element(common_Basic + "LineExtensionAmount") : "0",
                                LineExtensionAmount_currencyID = (users.Elements(common_Basic + "LineExtensionAmount").Any()) ? (string)users.Element(common_Basic + "LineExtensionAmount").Attribute("currencyID").Value : "",
                                TaxExclusiveAmount = (users.Elements(common_Basic + "TaxExclusiveAmount").Any()) ? (string)users.Element(common_Basic + "TaxExclusiveAmount") : "0",
                                TaxExclusiveAmount_currencyID = (users.Elements(common_Basic + "TaxExclusiveAmount").Any()) ? (string)users.Element(common_Basic + "TaxExclusiveAmount").Attribute("currencyID").Value : "",
                                TaxInclusiveAmount = (users.Elements(common_Basic + "TaxInclusiveAmount").Any()) ? (string)users.Element(common_Basic + "TaxInclusiveAmount") : "0",
                                TaxInclusiveAmount_currencyID = (users.Elements(common_Basic + "TaxInclusiveAmount").Any()) ? (string)users.Element(common_Basic + "TaxInclusiveAmount").Attribute("currencyID").Value : "",
                                AllowanceTotalAmount = (users.Elements(common_Basic + "AllowanceTotalAmount").Any()) ? (string)users.Element(common_Basic + "AllowanceTotalAmount") : "0",
                                AllowanceTotalAmountt_currencyID = (users.Elements(common_Basic + "AllowanceTotalAmount").Any()) ? (string)users.Element(common_Basic + "AllowanceTotalAmount").Attribute("currencyID").Value : "",
                                ChargeTotalAmount = (users.Elements(common_Basic + "ChargeTotalAmount").Any()) ? (string)users.Element(common_Basic + "ChargeTotalAmount") : "0",
                                ChargeTotalAmount_currencyID = (users.Elements(common_Basic + "ChargeTotalAmount").Any()) ? (string)users.Element(common_Basic + "ChargeTotalAmount").Attribute("currencyID").Value : "",
                                PayableAmount = (users.Elements(common_Basic + "PayableAmount").Any()) ? (string)users.Element(common_Basic + "PayableAmount") : "0",
                                PayableAmount_currencyID = (users.Elements(common_Basic + "PayableAmount").Any()) ? (string)users.Element(common_Basic + "PayableAmount").Attribute("currencyID").Value : "",
                            }).First();

                // The assignments run only after every total and currency has been read, so the
                // totals are either all updated or all left as before.
                oio_LegalMonetaryTotal.LineExtensionAmount = data.LineExtensionAmount;
                // For example, <cbc:PayableAmount currencyID="EUR">1250.00</cbc:PayableAmount>
                // stores PayableAmount "1250.00" and PayableAmount_currencyID "EUR". If that
                // element is missing, the pair becomes "0" and "", unlike the "" fallback the
                // other setters use.
                oio_LegalMonetaryTotal.LineExtensionAmount_currencyID = data.LineExtensionAmount_currencyID;
                oio_LegalMonetaryTotal.TaxExclusiveAmount = data.TaxExclusiveAmount;
                oio_LegalMonetaryTotal.TaxExclusiveAmount_currencyID = data.TaxExclusiveAmount_currencyID;
                oio_LegalMonetaryTotal.TaxInclusiveAmount = data.TaxInclusiveAmount;
                oio_LegalMonetaryTotal.TaxInclusiveAmount_currencyID = data.TaxInclusiveAmount_currencyID;
                oio_LegalMonetaryTotal.AllowanceTotalAmount = data.AllowanceTotalAmount;
                oio_LegalMonetaryTotal.AllowanceTotalAmountt_currencyID = data.AllowanceTotalAmountt_currencyID;
                oio_LegalMonetaryTotal.ChargeTotalAmount = data.ChargeTotalAmount;
                oio_LegalMonetaryTotal.ChargeTotalAmount_currencyID = data.ChargeTotalAmount_currencyID;
                oio_LegalMonetaryTotal.PayableAmount = data.PayableAmount;
                oio_LegalMonetaryTotal.PayableAmount_currencyID = data.PayableAmount_currencyID;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#LegalMonetaryTotal)", ex, "");
            }
        }

        /// <summary>
        /// Builds one InvoiceLine_list entry per cac:InvoiceLine, in document order. With no
        /// invoice lines, oio_InvoiceLine.InvoiceLines is left untouched.
        /// </summary>
        public static void set_InvoiceLines(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // If the document has no InvoiceLine, as with a CreditNote, the method returns
                // without touching InvoiceLines. Lines from an earlier invoice can then sit beside
                // the current credit note's lines.
                if (OIO_file.Descendants(aggregate + "InvoiceLine").Any())
                {
                    // Every line field uses the Any()/First() fallback, so a line missing a part
                    // stores "" for it. When a part repeats, the first occurrence in the line
                    // wins.
                    var invl = (from users in OIO_file.Descendants(aggregate + "InvoiceLine")
                                select new
                                {
                                    // ID, InvoicedQuantity and LineExtensionAmount come from
                                    // direct children only, so nested IDs, such as an item's
                                    // SellersItemIdentification ID, are not taken for the line ID.
                                    // Attributes are dropped, so a quantity of "3" with a unitCode
                                    // attribute stores just "3".
                                    ID = (users.Elements(common_Basic + "ID").Any()) ? (string)users.Elements(common_Basic + "ID").First() : "",
                                    InvoicedQuantity = (users.Elements(common_Basic + "InvoicedQuantity").Any()) ? (string)users.Elements(common_Basic + "InvoicedQuantity").First() : "",
                                    LineExtensionAmount = (users.Elements(common_Basic + "LineExtensionAmount").Any()) ? (string)users.Elements(common_Basic + "LineExtensionAmount").First() : "",
                                    Alternative_PriceAmount = (users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceAmount").Any()) ? (string)users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceAmount").First() : "",
                                    Alternative_BaseQuantity = (users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "BaseQuantity").Any()) ? (string)users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "BaseQuantity").First() : "",
                                    Alternative_PriceTypeCode = (users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceTypeCode").Any()) ? (string)users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceTypeCode").First() : "",
                                    AllowanceCharge = users,
                                    TaxAmount = (users.Descendants(aggregate + "TaxTotal").Elements(common_Basic + "TaxAmount").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Elements(common_Basic + "TaxAmount").First() : "",
                                    TaxSubtotal_TaxableAmount = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxableAmount").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxableAmount").First() : "",
                                    TaxSubtotal_TaxAmount = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxAmount").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxAmount").First() : "",
                                    TaxCategory_ID = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").First() : "",
                                    TaxCategory_Percent = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").First() : "",
                                    TaxScheme_ID = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                    TaxScheme_Name = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : "",
                                    Item_Description = (users.Descendants(aggregate + "Item").Elements(common_Basic + "Description").Any()) ? (string)users.Descendants(aggregate + "Item").Elements(common_Basic + "Description").First() : "",
                                    Item_Name = (users.Descendants(aggregate + "Item").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "Item").Elements(common_Basic + "Name").First() : "",
                                    Item_SellersItem_ID = (users.Descendants(aggregate + "Item").Descendants(aggregate + "SellersItemIdentification").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Item").Descendants(aggregate + "SellersItemIdentification").Elements(common_Basic + "ID").First() : "",
                                    Item_StandardItem_ID = (users.Descendants(aggregate + "Item").Descendants(aggregate + "StandardItemIdentification").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Item").Descendants(aggregate + "StandardItemIdentification").Elements(common_Basic + "ID").First() : "",
                                    Item_CommodityCode = (users.Descendants(aggregate + "Item").Descendants(aggregate + "CommodityClassification").Elements(common_Basic + "CommodityCode").Any()) ? (string)users.Descendants(aggregate + "Item").Descendants(aggregate + "CommodityClassification").Elements(common_Basic + "CommodityCode").First() : "",
                                    Price_PriceAmount = (users.Descendants(aggregate + "Price").Elements(common_Basic + "PriceAmount").Any()) ? (string)users.Descendants(aggregate + "Price").Elements(common_Basic + "PriceAmount").First() : "",
                                    Price_BaseQuantity = (users.Descendants(aggregate + "Price").Elements(common_Basic + "BaseQuantity").Any()) ? (string)users.Descendants(aggregate + "Price").Elements(common_Basic + "BaseQuantity").First() : "",
                                    Price_OrderableUnitFactorRate = (users.Descendants(aggregate + "Price").Elements(common_Basic + "OrderableUnitFactorRate").Any()) ? (string)users.Descendants(aggregate + "Price").Elements(common_Basic + "OrderableUnitFactorRate").First() : "",
                                });

                    // The list is built fully before it is assigned. An exception in any line
                    // leaves the previous InvoiceLines unchanged.
                    List<InvoiceLine_list> l = new List<InvoiceLine_list>();
                    // Enumerating invl runs the projection one line at a time. The line element
                    // itself travels in the AllowanceCharge property, so the allowance reading
                    // happens inside this loop rather than in the query.
                    foreach (var data in invl)
                    {
                        // set_Invoice_AllowanceCharge catches its own exceptions and always
                        // returns a list. A broken allowance gives that line a short or empty list
                        // but does not stop the loop or the final assignment.
                        l.Add(new InvoiceLine_list()
                        {
                            ID = data.ID,
                            InvoicedQuantity = data.InvoicedQuantity,
                            LineExtensionAmount = data.LineExtensionAmount,
                            Alternative_PriceAmount = data.Alternative_PriceAmount,
                            Alternative_BaseQuantity = data.Alternative_BaseQuantity,
                            Alternative_PriceTypeCode = data.Alternative_PriceTypeCode,
                            AllowanceCharge = set_Invoice_AllowanceCharge(data.AllowanceCharge),
                            TaxAmount = data.TaxAmount,
                            TaxSubtotal_TaxableAmount = data.TaxSubtotal_TaxableAmount,
                            TaxSubtotal_TaxAmount = data.TaxSubtotal_TaxAmount,
                            TaxCategory_ID = data.TaxCategory_ID,
                            TaxCategory_Percent = data.TaxCategory_Percent,
                            TaxScheme_ID = data.TaxScheme_ID,
                            TaxScheme_Name = data.TaxScheme_Name,
                            Item_Description = data.Item_Description,
                            Item_Name = data.Item_Name,
                            Item_SellersItem_ID = data.Item_SellersItem_ID,
                            Item_StandardItem_ID = data.Item_StandardItem_ID,
                            Item_CommodityCode = data.Item_CommodityCode,
                            Price_PriceAmount = data.Price_PriceAmount,
                            Price_BaseQuantity = data.Price_BaseQuantity,
                            Price_OrderableUnitFactorRate = data.Price_OrderableUnitFactorRate
                        });
                    }
                    // Replaces the whole list rather than appending to it, so lines from an
                    // earlier document do not carry over once this document has at least one line.
                    oio_InvoiceLine.InvoiceLines = l;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_InvoiceLines)", ex, "");
            }
        }

        /// <summary>
        /// Reads the AllowanceCharge elements that are direct children of the given line element.
        /// Price-level ones are not included because Elements does not search deeper.
        /// </summary>
        public static List<InvoiceLine_AllowanceCharge> set_Invoice_AllowanceCharge(XElement _Element)
        {
            // The list is created outside the try and returned in all cases. On an exception the
            // caller gets the entries read so far, or an empty list, never null.
            List<InvoiceLine_AllowanceCharge> l = new List<InvoiceLine_AllowanceCharge>();
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Direct children only. Passing an element other than an InvoiceLine returns
                // whatever AllowanceCharge children it happens to have.
                var data = (from users in _Element.Elements(aggregate + "AllowanceCharge")
                            select new
                            {
                                // Line entries keep the allowance's own cbc:ID and have no
                                // Parent_Name, unlike the header entries built by
                                // set_AllowanceCharge.
                                ID = (users.Elements(common_Basic + "ID").Any()) ? (string)users.Elements(common_Basic + "ID").First() : "",
                                ChargeIndicator = (users.Elements(common_Basic + "ChargeIndicator").Any()) ? (string)users.Elements(common_Basic + "ChargeIndicator").First() : "",
                                AllowanceChargeReasonCode = (users.Elements(common_Basic + "AllowanceChargeReasonCode").Any()) ? (string)users.Elements(common_Basic + "AllowanceChargeReasonCode").First() : "",
                                AllowanceChargeReason = (users.Elements(common_Basic + "AllowanceChargeReason").Any()) ? (string)users.Elements(common_Basic + "AllowanceChargeReason").First() : "",
                                MultiplierFactorNumeric = (users.Elements(common_Basic + "MultiplierFactorNumeric").Any()) ? (string)users.Elements(common_Basic + "MultiplierFactorNumeric").First() : "",
                                Amount = (users.Elements(common_Basic + "Amount").Any()) ? (string)users.Elements(common_Basic + "Amount").First() : "",
                                BaseAmount = (users.Elements(common_Basic + "BaseAmount").Any()) ? (string)users.Elements(common_Basic + "BaseAmount").First() : "",
                                TaxCategory_ID = (users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").First() : "",
                                TaxCategory_Percent = (users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").First() : "",
                                TaxScheme_ID = (users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                TaxScheme_Name = (users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : "",
                            });

                // The query runs here, projecting and copying each direct AllowanceCharge child in
                // document order. A line without any returns an empty list, not null.
                foreach (var ac in data)
                {
                    l.Add(new InvoiceLine_AllowanceCharge()
                    {
                        ID = ac.ID,
                        ChargeIndicator = ac.ChargeIndicator,
                        AllowanceChargeReasonCode = ac.AllowanceChargeReasonCode,
                        AllowanceChargeReason = ac.AllowanceChargeReason,
                        MultiplierFactorNumeric = ac.MultiplierFactorNumeric,
                        Amount = ac.Amount,
                        BaseAmount = ac.BaseAmount,
                        TaxCategory_ID = ac.TaxCategory_ID,
                        TaxCategory_Percent = ac.TaxCategory_Percent,
                        TaxScheme_ID = ac.TaxScheme_ID,
                        TaxScheme_Name = ac.TaxScheme_Name
                    });
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the method still returns the list below.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_Invoice_AllowanceCharge)", ex, "");
            }
            return l;
        }

        /// <summary>
        /// The credit-note counterpart of set_InvoiceLines. It reads CreditedQuantity instead of
        /// InvoicedQuantity and stores CreditNoteLine entries.
        /// </summary>
        public static void set_CreditNoteLines(XDocument OIO_file)
        {
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // With no CreditNoteLine elements the method does nothing, so earlier credit note
                // lines stay in oio_CreditNoteLine.
                if (OIO_file.Descendants(aggregate + "CreditNoteLine").Any())
                {
                    // The field layout matches set_InvoiceLines except for CreditedQuantity. The
                    // line element is carried in AllowanceCharge for the call in the loop below.
                    var crnl = (from users in OIO_file.Descendants(aggregate + "CreditNoteLine")
                                select new
                                {
                                    // As with invoice lines, these three values come from direct
                                    // children only, and attributes such as unitCode or currencyID
                                    // are not kept.
                                    ID = (users.Elements(common_Basic + "ID").Any()) ? (string)users.Elements(common_Basic + "ID").First() : "",
                                    CreditedQuantity = (users.Elements(common_Basic + "CreditedQuantity").Any()) ? (string)users.Elements(common_Basic + "CreditedQuantity").First() : "",
                                    LineExtensionAmount = (users.Elements(common_Basic + "LineExtensionAmount").Any()) ? (string)users.Elements(common_Basic + "LineExtensionAmount").First() : "",
                                    Alternative_PriceAmount = (users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceAmount").Any()) ? (string)users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceAmount").First() : "",
                                    Alternative_BaseQuantity = (users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "BaseQuantity").Any()) ? (string)users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "BaseQuantity").First() : "",
                                    Alternative_PriceTypeCode = (users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceTypeCode").Any()) ? (string)users.Descendants(aggregate + "PricingReference").Descendants(aggregate + "AlternativeConditionPrice").Elements(common_Basic + "PriceTypeCode").First() : "",
                                    AllowanceCharge = users,
                                    TaxAmount = (users.Descendants(aggregate + "TaxTotal").Elements(common_Basic + "TaxAmount").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Elements(common_Basic + "TaxAmount").First() : "",
                                    TaxSubtotal_TaxableAmount = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxableAmount").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxableAmount").First() : "",
                                    TaxSubtotal_TaxAmount = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxAmount").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Elements(common_Basic + "TaxAmount").First() : "",
                                    TaxCategory_ID = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").First() : "",
                                    TaxCategory_Percent = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").First() : "",
                                    TaxScheme_ID = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                    TaxScheme_Name = (users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "TaxTotal").Descendants(aggregate + "TaxSubtotal").Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : "",
                                    Item_Description = (users.Descendants(aggregate + "Item").Elements(common_Basic + "Description").Any()) ? (string)users.Descendants(aggregate + "Item").Elements(common_Basic + "Description").First() : "",
                                    Item_Name = (users.Descendants(aggregate + "Item").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "Item").Elements(common_Basic + "Name").First() : "",
                                    Item_SellersItem_ID = (users.Descendants(aggregate + "Item").Descendants(aggregate + "SellersItemIdentification").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Item").Descendants(aggregate + "SellersItemIdentification").Elements(common_Basic + "ID").First() : "",
                                    Item_StandardItem_ID = (users.Descendants(aggregate + "Item").Descendants(aggregate + "StandardItemIdentification").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "Item").Descendants(aggregate + "StandardItemIdentification").Elements(common_Basic + "ID").First() : "",
                                    Item_CommodityCode = (users.Descendants(aggregate + "Item").Descendants(aggregate + "CommodityClassification").Elements(common_Basic + "CommodityCode").Any()) ? (string)users.Descendants(aggregate + "Item").Descendants(aggregate + "CommodityClassification").Elements(common_Basic + "CommodityCode").First() : "",
                                    Price_PriceAmount = (users.Descendants(aggregate + "Price").Elements(common_Basic + "PriceAmount").Any()) ? (string)users.Descendants(aggregate + "Price").Elements(common_Basic + "PriceAmount").First() : "",
                                    Price_BaseQuantity = (users.Descendants(aggregate + "Price").Elements(common_Basic + "BaseQuantity").Any()) ? (string)users.Descendants(aggregate + "Price").Elements(common_Basic + "BaseQuantity").First() : "",
                                    Price_OrderableUnitFactorRate = (users.Descendants(aggregate + "Price").Elements(common_Basic + "OrderableUnitFactorRate").Any()) ? (string)users.Descendants(aggregate + "Price").Elements(common_Basic + "OrderableUnitFactorRate").First() : "",
                                });

                    // The list is filled completely before it is assigned, so an exception while
                    // reading any line keeps the previous list.
                    List<CreditNoteLine> l = new List<CreditNoteLine>();
                    // Each line is passed to set_CreditNote_AllowanceCharge, which reads
                    // allowances under Price. So a credit note line's AllowanceCharge list holds
                    // price-level entries, while an invoice line's list holds line-level ones.
                    foreach (var data in crnl)
                    {
                        l.Add(new CreditNoteLine()
                        {
                            ID = data.ID,
                            CreditedQuantity = data.CreditedQuantity,
                            LineExtensionAmount = data.LineExtensionAmount,
                            Alternative_PriceAmount = data.Alternative_PriceAmount,
                            Alternative_BaseQuantity = data.Alternative_BaseQuantity,
                            Alternative_PriceTypeCode = data.Alternative_PriceTypeCode,
                            AllowanceCharge = set_CreditNote_AllowanceCharge(data.AllowanceCharge),
                            TaxAmount = data.TaxAmount,
                            TaxSubtotal_TaxableAmount = data.TaxSubtotal_TaxableAmount,
                            TaxSubtotal_TaxAmount = data.TaxSubtotal_TaxAmount,
                            TaxCategory_ID = data.TaxCategory_ID,
                            TaxCategory_Percent = data.TaxCategory_Percent,
                            TaxScheme_ID = data.TaxScheme_ID,
                            TaxScheme_Name = data.TaxScheme_Name,
                            Item_Description = data.Item_Description,
                            Item_Name = data.Item_Name,
                            Item_SellersItem_ID = data.Item_SellersItem_ID,
                            Item_StandardItem_ID = data.Item_StandardItem_ID,
                            Item_CommodityCode = data.Item_CommodityCode,
                            Price_PriceAmount = data.Price_PriceAmount,
                            Price_BaseQuantity = data.Price_BaseQuantity,
                            Price_OrderableUnitFactorRate = data.Price_OrderableUnitFactorRate
                        });
                    }
                    // The previous list is replaced only when the document has credit note lines.
                    oio_CreditNoteLine.CreditNoteLines = l;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_CreditNoteLines)", ex, "");
            }
        }

        /// <summary>
        /// Reads the AllowanceCharge elements that are direct children of any Price under the given
        /// element. Line-level AllowanceCharge elements outside Price are not included.
        /// </summary>
        public static List<CreditNoteLine_AllowanceCharge> set_CreditNote_AllowanceCharge(XElement _Element)
        {
            // Always returns a list, empty or partial on failure, so the caller's initializer
            // never receives null.
            List<CreditNoteLine_AllowanceCharge> l = new List<CreditNoteLine_AllowanceCharge>();
            try
            {
                XNamespace aggregate = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace common_Basic = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Descendants(Price) matches every Price in the line. If a line has several, their
                // allowances are concatenated in document order.
                var data = (from users in _Element.Descendants(aggregate + "Price").Elements(aggregate + "AllowanceCharge")
                            select new
                            {
                                // Each entry keeps its own cbc:ID. Tax data comes from any
                                // TaxCategory nested in the allowance, and the first match wins.
                                ID = (users.Elements(common_Basic + "ID").Any()) ? (string)users.Elements(common_Basic + "ID").First() : "",
                                ChargeIndicator = (users.Elements(common_Basic + "ChargeIndicator").Any()) ? (string)users.Elements(common_Basic + "ChargeIndicator").First() : "",
                                AllowanceChargeReasonCode = (users.Elements(common_Basic + "AllowanceChargeReasonCode").Any()) ? (string)users.Elements(common_Basic + "AllowanceChargeReasonCode").First() : "",
                                AllowanceChargeReason = (users.Elements(common_Basic + "AllowanceChargeReason").Any()) ? (string)users.Elements(common_Basic + "AllowanceChargeReason").First() : "",
                                MultiplierFactorNumeric = (users.Elements(common_Basic + "MultiplierFactorNumeric").Any()) ? (string)users.Elements(common_Basic + "MultiplierFactorNumeric").First() : "",
                                Amount = (users.Elements(common_Basic + "Amount").Any()) ? (string)users.Elements(common_Basic + "Amount").First() : "",
                                BaseAmount = (users.Elements(common_Basic + "BaseAmount").Any()) ? (string)users.Elements(common_Basic + "BaseAmount").First() : "",
                                TaxCategory_ID = (users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "ID").First() : "",
                                TaxCategory_Percent = (users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Elements(common_Basic + "Percent").First() : "",
                                TaxScheme_ID = (users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "ID").First() : "",
                                TaxScheme_Name = (users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").Any()) ? (string)users.Descendants(aggregate + "TaxCategory").Descendants(aggregate + "TaxScheme").Elements(common_Basic + "Name").First() : ""

                            });
                // For example, a line whose Price holds two AllowanceCharge children, plus one
                // AllowanceCharge directly under the line, yields two entries. The line-level one
                // is not read.
                foreach (var ac in data)
                {
                    l.Add(new CreditNoteLine_AllowanceCharge()
                    {
                        ID = ac.ID,
                        ChargeIndicator = ac.ChargeIndicator,
                        AllowanceChargeReasonCode = ac.AllowanceChargeReasonCode,
                        AllowanceChargeReason = ac.AllowanceChargeReason,
                        MultiplierFactorNumeric = ac.MultiplierFactorNumeric,
                        Amount = ac.Amount,
                        BaseAmount = ac.BaseAmount,
                        TaxCategory_ID = ac.TaxCategory_ID,
                        TaxCategory_Percent = ac.TaxCategory_Percent,
                        TaxScheme_ID = ac.TaxScheme_ID,
                        TaxScheme_Name = ac.TaxScheme_Name
                    });
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the entries read so far are still returned.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs oio_read_data (#set_CreditNote_AllowanceCharge)", ex, "");
            }
            return l;
        }
    }
}
