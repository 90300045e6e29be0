/*
 * Reads a UBL-based OIO invoice or credit note, already loaded as an XDocument, into plain classes
 * whose members are all strings or lists of string-only items. There is one nested class per
 * document section: header settings, order reference, additional references, the three parties,
 * delivery, payment means, header allowances, tax total, monetary total and the two kinds of
 * lines. Each static Fill_ method takes the whole document, queries it with LINQ to XML in the cac
 * and cbc namespaces, and returns a new object whose properties default to "" or to a null list
 * when nothing matches. The methods share no state and can be called in any order. The two line
 * fillers pass each line element on to a per-line allowance filler. Exceptions are caught inside
 * each method and handed to Log_files.Error_log_email, so callers get a partly filled or default
 * object instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using Control = System.Web.UI.Control;
using System.Web.UI.WebControls.WebParts;
using System.Web;
using Landaro.Utilities;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    /// <summary>
    /// Groups one property per document section. None of the static Fill_ methods in this class
    /// writes these properties. Each one returns a new section object, so a caller must assign the
    /// results itself, and until then every property here is null.
    /// </summary>
    public class PurchaseOIOdata
    {
        #region Variables

        public oio_DocumentSettings DocumentSettings { get; set; }
        public oio_OrderReference OrderReference { get; set; }
        public oio_AdditionalDocumentReference AdditionalDocumentReference { get; set; }
        public oio_AccountingSupplierParty AccountingSupplierParty { get; set; }
        public oio_AccountingCustomerParty AccountingCustomerParty { get; set; }
        public oio_BuyerCustomerParty BuyerCustomerParty { get; set; }
        public oio_Delivery Delivery { get; set; }
        public oio_PaymentMeans PaymentMeans { get; set; }
        public oio_AllowanceCharge AllowanceCharge { get; set; }
        public oio_TaxTotal TaxTotal { get; set; }
        public oio_LegalMonetaryTotal LegalMonetaryTotal { get; set; }
        /// <summary>
        /// InvoiceLine and CreditNoteLine sit side by side, but each filler leaves its list null
        /// when the document has none of its line elements. For a document holding only InvoiceLine
        /// elements, CreditNoteLine.CreditNoteLines therefore stays null, and callers must test
        /// both.
        /// </summary>
        public oio_InvoiceLine InvoiceLine { get; set; }
        public oio_CreditNoteLine CreditNoteLine { get; set; }

        #endregion Variables

        #region Document Settings

        /// <summary>
        /// Document Settings
        /// </summary>
        public class oio_DocumentSettings
        {
            /// <summary>
            /// Holds the root element's local name with no prefix or namespace, so a root written
            /// with any prefix gives the same value. Fill_AllowanceCharge uses the same local-name
            /// idea to pick header-level charges by their parent's name.
            /// </summary>
            public string doc_type { get; set; } = "";

            /// <summary>
            /// These header values are copied as text. An element that exists but is empty yields
            /// "", the same as an absent one, so a caller cannot tell an empty header field from a
            /// missing one by the value alone.
            /// </summary>
            public string UBLVersionID { get; set; } = "";
            public string CustomizationID { get; set; } = "";
            public string ProfileID { get; set; } = "";
            public string ID { get; set; } = "";
            /// <summary>
            /// Stays the literal text from the file, for example "false", and is never converted to
            /// a bool. Any comparison must be done on the string.
            /// </summary>
            public string CopyIndicator { get; set; } = "";
            public string UUID { get; set; } = "";
            /// <summary>
            /// Raw element text, never parsed into a DateTime, so whatever date format the file
            /// uses passes through unchanged.
            /// </summary>
            public string IssueDate { get; set; } = "";
            public string InvoiceTypeCode { get; set; } = "";
            public string DocumentCurrencyCode { get; set; } = "";
        }

        /// <summary>
        /// Fill Document Settings
        /// </summary>
        public static oio_DocumentSettings Fill_DocumentSettings(XDocument OIO_file)
        {
            // Created before any try block so the method returns this object even when every
            // lookup fails. Each catch below passes "TryCatch", a timestamp from
            // DateTime.Now.ToString() with "/" and spaces turned into "_" and ":" removed, so a
            // time part of 10:15:30 becomes 101530 while the rest follows the current culture. It
            // also passes a context string ending in a #tag for the field, the exception and "".
            oio_DocumentSettings _oio_DocumentSettings = new oio_DocumentSettings();

            /* Document */
            try { _oio_DocumentSettings.doc_type = OIO_file.Root.Name.LocalName; } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#set_doc_type)", ex, ""); }
            /* UBLVersionID */
            try
            { 
                // Each header value is the first match among all descendants in document order,
                // not a direct child of the root. A header element that comes after a nested
                // element with the same name, such as an IssueDate inside OrderReference, would
                // lose to the nested one.
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"; 
                if (OIO_file.Descendants(cbc + "UBLVersionID").Any())
                { 
                    // The Any() check before First() keeps a missing element from throwing, so an
                    // absent value stays "" instead of causing a logged error.
                    var _UBLVersionID = OIO_file.Descendants(cbc + "UBLVersionID").Select(data => (string)data).First();
                    // The (string) cast of an element that exists returns its text and never null,
                    // so this ToString call cannot throw. An empty element simply gives "".
                    _oio_DocumentSettings.UBLVersionID = _UBLVersionID.ToString();
                } 
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#UBLVersionID)", ex, ""); }
            /* CustomizationID */
            try 
            { 
                // Each field has its own try block and its own XNamespace variable, so a failure
                // on one field is logged under its own #tag and the fields after it are still
                // read.
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"; 
                if (OIO_file.Descendants(cbc + "CustomizationID").Any())
                {
                    var _CustomizationID = OIO_file.Descendants(cbc + "CustomizationID").Select(data => (string)data).First();
                    _oio_DocumentSettings.CustomizationID = _CustomizationID.ToString();
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#CustomizationID)", ex, ""); }
            /* ProfileID */
            try 
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"; 
                // Any() and First() each walk the descendants from the root until the first match,
                // so every header field costs two partial scans of the document.
                if (OIO_file.Descendants(cbc + "ProfileID").Any())
                {
                    var _ProfileID = OIO_file.Descendants(cbc + "ProfileID").Select(data => (string)data).First();
                    _oio_DocumentSettings.ProfileID = _ProfileID.ToString();
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#ProfileID)", ex, ""); }
            /* ID */
            try 
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // cbc:ID occurs in many nested aggregates. This takes whichever ID comes first in
                // the file, so it depends on the header ID appearing before any party, reference
                // or line.
                if (OIO_file.Descendants(cbc + "ID").Any())
                {
                    var _ID = OIO_file.Descendants(cbc + "ID").Select(data => (string)data).First();
                    _oio_DocumentSettings.ID = _ID.ToString();
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#ID)", ex, ""); }
            /* CopyIndicator */
            try 
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                if (OIO_file.Descendants(cbc + "CopyIndicator").Any())
                {
                    var _CopyIndicator = OIO_file.Descendants(cbc + "CopyIndicator").Select(data => (string)data).First();
                    _oio_DocumentSettings.CopyIndicator = _CopyIndicator.ToString();
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#CopyIndicator)", ex, ""); }
            /* UUID */
            try
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"; 
                if (OIO_file.Descendants(cbc + "UUID").Any())
                { 
                    var _UUID = OIO_file.Descendants(cbc + "UUID").Select(data => (string)data).First();
                    // Copied as text with no check that it has GUID form. An absent UUID leaves
                    // "", and nothing is generated in its place.
                    _oio_DocumentSettings.UUID = _UUID.ToString();
                } 
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#UUID)", ex, ""); }
            /* IssueDate */
            try
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2"; 
                // OrderReference and other aggregates can carry their own IssueDate. Only the
                // first one in document order is used.
                if (OIO_file.Descendants(cbc + "IssueDate").Any())
                { 
                    var _IssueDate = OIO_file.Descendants(cbc + "IssueDate").Select(data => (string)data).First();
                    _oio_DocumentSettings.IssueDate = _IssueDate.ToString();
                } 
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#IssueDate)", ex, ""); }
            /* InvoiceTypeCode */
            try 
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                if (OIO_file.Descendants(cbc + "InvoiceTypeCode").Any())
                {
                    // When no InvoiceTypeCode exists anywhere in the document, the property keeps
                    // "" and nothing is logged, because the Any() guard skips the read.
                    var _InvoiceTypeCode = OIO_file.Descendants(cbc + "InvoiceTypeCode").Select(data => (string)data).First();
                    _oio_DocumentSettings.InvoiceTypeCode = _InvoiceTypeCode.ToString();
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#InvoiceTypeCode)", ex, ""); }
            /* DocumentCurrencyCode */
            try
            { 
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                if (OIO_file.Descendants(cbc + "DocumentCurrencyCode").Any())
                {
                    var _DocumentCurrencyCode = OIO_file.Descendants(cbc + "DocumentCurrencyCode").Select(data => (string)data).First();
                    // Only the element text is taken here. The currency of each individual amount
                    // is read separately from its currencyID attribute in Fill_LegalMonetaryTotal.
                    _oio_DocumentSettings.DocumentCurrencyCode = _DocumentCurrencyCode.ToString();
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_DocumentSettings (#DocumentCurrencyCode)", ex, ""); }

            // The object is never null. Fields that were not found or that failed keep their ""
            // defaults.
            return _oio_DocumentSettings;
        }

        #endregion Document Settings

        #region Order Reference

        /// <summary>
        /// Order Reference
        /// </summary>
        public class oio_OrderReference
        {
            /// <summary>
            /// Read as a direct child of the first OrderReference, so unlike DocumentSettings.ID it
            /// cannot pick up an ID from a party or another aggregate.
            /// </summary>
            public string ID { get; set; } = "";
            public string SalesOrderID { get; set; } = "";
            public string IssueDate { get; set; } = "";
        }

        /// <summary>
        /// Fill Order Reference
        /// </summary>
        public static oio_OrderReference Fill_OrderReference(XDocument OIO_file)
        {
            // Created outside the try, so the method returns an object even when the query throws.
            // In that case all three properties keep "".
            oio_OrderReference _oio_OrderReference = new oio_OrderReference();

            /* OrderReference */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // tag holds the expanded "{namespace}OrderReference" form and is not read
                // afterwards.
                var tag = (cac + "OrderReference").ToString();
                // Only the first OrderReference in document order is read, wherever it is nested.
                // Later ones are ignored without any log entry.
                if (OIO_file.Descendants(cac + "OrderReference").Any())
                {
                    // The explicit (string) conversion of a missing XElement yields null, not "".
                    // Any of these three properties can therefore come back null even though the
                    // class defaults them to "".
                    var _var = OIO_file.Descendants(cac + "OrderReference").Select(data => (new
                    {
                        _ID = (string)data.Element(cbc + "ID"),
                        _SalesOrderID = (string)data.Element(cbc + "SalesOrderID"),
                        _IssueDate = (string)data.Element(cbc + "IssueDate")
                    })).First();

                    _oio_OrderReference.ID = _var._ID;
                    _oio_OrderReference.SalesOrderID = _var._SalesOrderID;
                    _oio_OrderReference.IssueDate = _var._IssueDate;
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_OrderReference (#OrderReference)", ex, ""); }

            // When there is no OrderReference all three properties stay "". When there is one,
            // each can be null.
            return _oio_OrderReference;
        }

        #endregion Order Reference

        #region AdditionalDocumentReference

        /// <summary>
        /// AdditionalDocumentReference
        /// </summary>
        public class oio_AdditionalDocumentReference
        {
            /// <summary>
            /// AdditionalDocumentReference_List
            /// </summary>
            public List<AdditionalDocumentReferenceItem> AdditionalDocumentReference_List { get; set; }
        }

        /// <summary>
        /// AdditionalDocumentReference
        /// </summary>
        public class AdditionalDocumentReferenceItem
        {
            /// <summary>
            /// Item fields mix two search depths. ID, DocumentTypeCode and DocumentType must be
            /// direct children of the reference, while the attachment values may sit at any depth
            /// below an Attachment inside it.
            /// </summary>
            public string ID { get; set; } = "";
            public string DocumentTypeCode { get; set; } = "";
            public string DocumentType { get; set; } = "";
            /// <summary>
            /// Receives the element's text content as written, so embedded content stays in its
            /// encoded text form and is not decoded here. Attributes on the element are not read at
            /// all.
            /// </summary>
            public string Attachment_EmbeddedDocumentBinaryObject { get; set; } = "";
            /// <summary>
            /// Taken from Attachment/ExternalReference/URI. A reference can carry this, the
            /// embedded object, both or neither, and each one that is absent stays "".
            /// </summary>
            public string Attachment_ExternalReference_URI { get; set; } = "";
        }

        /// <summary>
        /// Fill AdditionalDocumentReference
        /// </summary>
        public static oio_AdditionalDocumentReference Fill_AdditionalDocumentReference(XDocument OIO_file)
        {
            // AdditionalDocumentReference_List stays null unless at least one reference exists, so
            // callers must check for null before iterating.
            oio_AdditionalDocumentReference _oio_AdditionalDocumentReference = new oio_AdditionalDocumentReference();

            /* AdditionalDocumentReference */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                
                // When no reference exists, nothing below runs and
                // AdditionalDocumentReference_List stays null rather than becoming an empty list.
                if (OIO_file.Descendants(cac + "AdditionalDocumentReference").Any())
                {
                    // ToList runs the projection for every reference before the list property is
                    // created. A failure while projecting therefore leaves the property null,
                    // unlike a failure inside the loop below.
                    var _var = OIO_file.Descendants(cac + "AdditionalDocumentReference").Select(data => (new
                    {
                        _ID = data.Elements(cbc + "ID").Any() ? (string)data.Elements(cbc + "ID").First() : "",
                        _DocumentTypeCode = data.Elements(cbc + "DocumentTypeCode").Any() ? (string)data.Elements(cbc + "DocumentTypeCode").First() : "",
                        _DocumentType = data.Elements(cbc + "DocumentType").Any() ? (string)data.Elements(cbc + "DocumentType").First() : "",
                        _Attachment_EmbeddedDocumentBinaryObject = data.Descendants(cac + "Attachment").Elements(cbc + "EmbeddedDocumentBinaryObject").Any() ? (string)data.Descendants(cac + "Attachment").Elements(cbc + "EmbeddedDocumentBinaryObject").First() : "",
                        _Attachment_ExternalReference_URI = data.Descendants(cac + "Attachment").Elements(cac + "ExternalReference").Elements(cbc + "URI").Any() ? (string)data.Descendants(cac + "Attachment").Elements(cac + "ExternalReference").Elements(cbc + "URI").First() : ""

                    })).ToList();

                    // The list is created only inside the Any() branch. An exception part way
                    // through the loop leaves a partly filled list plus a logged error.
                    _oio_AdditionalDocumentReference.AdditionalDocumentReference_List = new List<AdditionalDocumentReferenceItem>();

                    // Copies each projected row into a named item and keeps document order.
                    // Duplicate references are all kept, because items are added without any
                    // equality test.
                    foreach (var _col in _var)
                    {
                        _oio_AdditionalDocumentReference.AdditionalDocumentReference_List.Add(new AdditionalDocumentReferenceItem()
                        {
                            ID = _col._ID,
                            DocumentTypeCode = _col._DocumentTypeCode,
                            DocumentType = _col._DocumentType,
                            Attachment_EmbeddedDocumentBinaryObject = _col._Attachment_EmbeddedDocumentBinaryObject,
                            Attachment_ExternalReference_URI = _col._Attachment_ExternalReference_URI
                        });
                    }
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_AdditionalDocumentReference (#AdditionalDocumentReference)", ex, ""); }

            return _oio_AdditionalDocumentReference;
        }

        #endregion AdditionalDocumentReference
        
        #region Supplier and Customer

        #region AccountingSupplierParty

        /// <summary>
        /// AccountingSupplierParty
        /// </summary>
        public class oio_AccountingSupplierParty
        {
            /// <summary>
            /// EndpointID must be a direct child of Party, while every other field is searched at
            /// any depth below Party.
            /// </summary>
            public string EndpointID { get; set; } = "";
            public string ID { get; set; } = "";
            public string Name { get; set; } = "";
            public string AddressFormatCode { get; set; } = "";
            public string StreetName { get; set; } = "";
            public string CityName { get; set; } = "";
            public string PostalZone { get; set; } = "";
            /// <summary>
            /// Holds the IdentificationCode text from PostalAddress/Country, that is the code as
            /// written in the file and not a country name.
            /// </summary>
            public string Country { get; set; } = "";
            public string Tax_RegistrationName { get; set; } = "";
            public string Tax_CompanyID { get; set; } = "";
            /// <summary>
            /// Tax_ID and Tax_Name come from PartyTaxScheme/TaxScheme, one level deeper than
            /// Tax_RegistrationName and Tax_CompanyID, which are direct children of PartyTaxScheme.
            /// </summary>
            public string Tax_ID { get; set; } = "";
            public string Tax_Name { get; set; } = "";
            public string LegalEntity_RegistrationName { get; set; } = "";
            public string LegalEntity_CompanyID { get; set; } = "";
            public string Contact_ID { get; set; } = "";
            public string Contact_Telephone { get; set; } = "";
            public string Contact_Telefax { get; set; } = "";
            public string Contact_ElectronicMail { get; set; } = "";
        }

        /// <summary>
        /// Fill AccountingSupplierParty
        /// </summary>
        public static oio_AccountingSupplierParty Fill_AccountingSupplierParty(XDocument OIO_file)
        {
            // Created before the try, so a query failure still returns this object with every
            // field at "".
            oio_AccountingSupplierParty _oio_AccountingSupplierParty = new oio_AccountingSupplierParty();

            /* AccountingSupplierParty */
            try 
            { 
                // The namespace values must match the document's namespace URIs exactly. An
                // element in another namespace is simply not found, and its field keeps "" without
                // any log entry.
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Without a Party element, every property keeps its "" default and nothing is
                // logged.
                if (OIO_file.Descendants(cac + "AccountingSupplierParty").Descendants(cac + "Party").Any())
                {
                    // Nested aggregates are found with Descendants, so a PostalAddress or Contact
                    // placed anywhere inside Party matches. When there are several, the first in
                    // document order wins for each field separately. The street and the city can
                    // therefore come from different addresses.
                    var _var = OIO_file.Descendants(cac + "AccountingSupplierParty").Descendants(cac + "Party").Select(data => (new
                    {
                        _EndpointID = data.Elements(cbc + "EndpointID").Any() ? (string)data.Elements(cbc + "EndpointID").First() : "",
                        _ID = data.Descendants(cac + "PartyIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "PartyIdentification").Elements(cbc + "ID").First() : "",
                        _Name = data.Descendants(cac + "PartyName").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "PartyName").Elements(cbc + "Name").First() : "",
                        _AddressFormatCode = data.Descendants(cac + "PostalAddress").Elements(cbc + "AddressFormatCode").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "AddressFormatCode").First() : "",
                        _StreetName = data.Descendants(cac + "PostalAddress").Elements(cbc + "StreetName").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "StreetName").First() : "",
                        _CityName = data.Descendants(cac + "PostalAddress").Elements(cbc + "CityName").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "CityName").First() : "",
                        _PostalZone = data.Descendants(cac + "PostalAddress").Elements(cbc + "PostalZone").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "PostalZone").First() : "",
                        _Country = data.Descendants(cac + "PostalAddress").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").Any() ? (string)data.Descendants(cac + "PostalAddress").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").First() : "",
                        _Tax_RegistrationName = data.Descendants(cac + "PartyTaxScheme").Elements(cbc + "RegistrationName").Any() ? (string)data.Descendants(cac + "PartyTaxScheme").Elements(cbc + "RegistrationName").First() : "",
                        _Tax_CompanyID = data.Descendants(cac + "PartyTaxScheme").Elements(cbc + "CompanyID").Any() ? (string)data.Descendants(cac + "PartyTaxScheme").Elements(cbc + "CompanyID").First() : "",
                        _Tax_ID = data.Descendants(cac + "PartyTaxScheme").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "PartyTaxScheme").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                        _Tax_Name = data.Descendants(cac + "PartyTaxScheme").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "PartyTaxScheme").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : "",
                        _LegalEntity_RegistrationName = data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "RegistrationName").Any() ? (string)data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "RegistrationName").First() : "",
                        _LegalEntity_CompanyID = data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "CompanyID").Any() ? (string)data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "CompanyID").First() : "",
                        _Contact_ID = data.Descendants(cac + "Contact").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "ID").First() : "",
                        _Contact_Telephone = data.Descendants(cac + "Contact").Elements(cbc + "Telephone").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "Telephone").First() : "",
                        _Contact_Telefax = data.Descendants(cac + "Contact").Elements(cbc + "Telefax").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "Telefax").First() : "",
                        _Contact_ElectronicMail = data.Descendants(cac + "Contact").Elements(cbc + "ElectronicMail").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "ElectronicMail").First() : ""
                    })).First();

                    // Only the first Party found under any AccountingSupplierParty is copied. If
                    // the element repeats, later parties are ignored. The assignments cannot
                    // throw, so once the projection succeeds every field is set.
                    _oio_AccountingSupplierParty.EndpointID = _var._EndpointID;
                    _oio_AccountingSupplierParty.ID = _var._ID;
                    _oio_AccountingSupplierParty.Name = _var._Name;
                    _oio_AccountingSupplierParty.AddressFormatCode = _var._AddressFormatCode;
                    _oio_AccountingSupplierParty.StreetName = _var._StreetName;
                    _oio_AccountingSupplierParty.CityName = _var._CityName;
                    _oio_AccountingSupplierParty.PostalZone = _var._PostalZone;
                    _oio_AccountingSupplierParty.Country = _var._Country;
                    _oio_AccountingSupplierParty.Tax_RegistrationName = _var._Tax_RegistrationName;
                    _oio_AccountingSupplierParty.Tax_CompanyID = _var._Tax_CompanyID;
                    _oio_AccountingSupplierParty.Tax_ID = _var._Tax_ID;
                    _oio_AccountingSupplierParty.Tax_Name = _var._Tax_Name;
                    _oio_AccountingSupplierParty.LegalEntity_RegistrationName = _var._LegalEntity_RegistrationName;
                    _oio_AccountingSupplierParty.LegalEntity_CompanyID = _var._LegalEntity_CompanyID;
                    _oio_AccountingSupplierParty.Contact_ID = _var._Contact_ID;
                    _oio_AccountingSupplierParty.Contact_Telephone = _var._Contact_Telephone;
                    _oio_AccountingSupplierParty.Contact_Telefax = _var._Contact_Telefax;
                    _oio_AccountingSupplierParty.Contact_ElectronicMail = _var._Contact_ElectronicMail;
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_AccountingSupplierParty (#AccountingSupplierParty)", ex, ""); }

            return _oio_AccountingSupplierParty;
        }

        #endregion AccountingSupplierParty

        #region AccountingCustomerParty

        /// <summary>
        /// AccountingCustomerParty
        /// </summary>
        public class oio_AccountingCustomerParty
        {
            /// <summary>
            /// Read as a direct child of AccountingCustomerParty and outside Party. An absent
            /// element gives "" through the null check instead of an Any() test. An element that is
            /// present but empty also gives "".
            /// </summary>
            public string SupplierAssignedAccountID { get; set; } = "";
            public string EndpointID { get; set; } = "";
            public string ID { get; set; } = "";
            public string Name { get; set; } = "";
            public string AddressFormatCode { get; set; } = "";
            public string StreetName { get; set; } = "";
            public string CityName { get; set; } = "";
            public string PostalZone { get; set; } = "";
            public string Country { get; set; } = "";
            /// <summary>
            /// LegalEntity_ and Contact_ values are searched from AccountingCustomerParty itself
            /// and not through Party, so matching elements are found at any depth under it.
            /// </summary>
            public string LegalEntity_RegistrationName { get; set; } = "";
            public string LegalEntity_CompanyID { get; set; } = "";
            public string Contact_ID { get; set; } = "";
            public string Contact_ElectronicMail { get; set; } = "";
        }

        /// <summary>
        /// Fill AccountingCustomerParty
        /// </summary>
        public static oio_AccountingCustomerParty Fill_AccountingCustomerParty(XDocument OIO_file)
        {
            // Created outside the try. This is what the caller receives, with every field at "",
            // when the lookup below throws.
            oio_AccountingCustomerParty _oio_AccountingCustomerParty = new oio_AccountingCustomerParty();

            /* AccountingCustomerParty */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                
                // Here the projection starts at AccountingCustomerParty and not at Party.
                // SupplierAssignedAccountID is therefore read as a direct child of that element.
                var _var = OIO_file.Descendants(cac + "AccountingCustomerParty").Select(data => (new
                {
                    _SupplierAssignedAccountID = data.Element(cbc + "SupplierAssignedAccountID") != null ? (string)data.Element(cbc + "SupplierAssignedAccountID") : "",
                    _EndpointID = data.Descendants(cac + "Party").Elements(cbc + "EndpointID").Any() ? (string)data.Descendants(cac + "Party").Elements(cbc + "EndpointID").First() : "",
                    _ID = data.Descendants(cac + "Party").Descendants(cac + "PartyIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PartyIdentification").Elements(cbc + "ID").First() : "",
                    _Name = data.Descendants(cac + "Party").Descendants(cac + "PartyName").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PartyName").Elements(cbc + "Name").First() : "",
                    _AddressFormatCode = data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "AddressFormatCode").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "AddressFormatCode").First() : "",
                    _StreetName = data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "StreetName").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "StreetName").First() : "",
                    _CityName = data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "CityName").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "CityName").First() : "",
                    _PostalZone = data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "PostalZone").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Elements(cbc + "PostalZone").First() : "",
                    _Country = data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").Any() ? (string)data.Descendants(cac + "Party").Descendants(cac + "PostalAddress").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").First() : "",
                    _LegalEntity_RegistrationName = data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "RegistrationName").Any() ? (string)data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "RegistrationName").First() : "",
                    _LegalEntity_CompanyID = data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "CompanyID").Any() ? (string)data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "CompanyID").First() : "",
                    _Contact_ID = data.Descendants(cac + "Contact").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "ID").First() : "",
                    _Contact_ElectronicMail = data.Descendants(cac + "Contact").Elements(cbc + "ElectronicMail").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "ElectronicMail").First() : ""
                })).First();

                // No Any() guard comes before this query, so a document without
                // AccountingCustomerParty makes First() throw. The catch logs it and every field
                // stays "", the same values as a guarded miss but with an extra logged error.
                _oio_AccountingCustomerParty.SupplierAssignedAccountID = _var._SupplierAssignedAccountID;
                _oio_AccountingCustomerParty.EndpointID = _var._EndpointID;
                _oio_AccountingCustomerParty.ID = _var._ID;
                _oio_AccountingCustomerParty.Name = _var._Name;
                _oio_AccountingCustomerParty.AddressFormatCode = _var._AddressFormatCode;
                _oio_AccountingCustomerParty.StreetName = _var._StreetName;
                _oio_AccountingCustomerParty.CityName = _var._CityName;
                _oio_AccountingCustomerParty.PostalZone = _var._PostalZone;
                _oio_AccountingCustomerParty.Country = _var._Country;
                _oio_AccountingCustomerParty.LegalEntity_RegistrationName = _var._LegalEntity_RegistrationName;
                _oio_AccountingCustomerParty.LegalEntity_CompanyID = _var._LegalEntity_CompanyID;
                _oio_AccountingCustomerParty.Contact_ID = _var._Contact_ID;
                _oio_AccountingCustomerParty.Contact_ElectronicMail = _var._Contact_ElectronicMail;
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_AccountingCustomerParty (#AccountingCustomerParty)", ex, ""); }

            return _oio_AccountingCustomerParty;
        }

        #endregion AccountingCustomerParty

        #region BuyerCustomerParty

        /// <summary>
        /// BuyerCustomerParty
        /// </summary>
        public class oio_BuyerCustomerParty
        {
            /// <summary>
            /// Has no ID or SupplierAssignedAccountID field. Its Contact_Name is read from
            /// Contact/Name, which neither of the other party classes keeps.
            /// </summary>
            public string EndpointID { get; set; } = "";
            public string Name { get; set; } = "";
            public string AddressFormatCode { get; set; } = "";
            public string StreetName { get; set; } = "";
            public string CityName { get; set; } = "";
            public string PostalZone { get; set; } = "";
            public string Country { get; set; } = "";
            public string LegalEntity_CompanyID { get; set; } = "";
            public string Contact_ID { get; set; } = "";
            public string Contact_Name { get; set; } = "";
            public string Contact_Telephone { get; set; } = "";
            public string Contact_ElectronicMail { get; set; } = "";
        }

        /// <summary>
        /// Fill BuyerCustomerParty
        /// </summary>
        public static oio_BuyerCustomerParty Fill_BuyerCustomerParty(XDocument OIO_file)
        {
            oio_BuyerCustomerParty _oio_BuyerCustomerParty = new oio_BuyerCustomerParty();

            /* BuyerCustomerParty */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // The check needs a Party inside BuyerCustomerParty. Without one, no error is
                // logged and every field keeps "".
                if (OIO_file.Descendants(cac + "BuyerCustomerParty").Descendants(cac + "Party").Any())
                {
                    var _var = OIO_file.Descendants(cac + "BuyerCustomerParty").Descendants(cac + "Party").Select(data => (new
                    {
                        _EndpointID = (string)data.Element(cbc + "EndpointID"),
                        _Name = data.Descendants(cac + "PartyName").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "PartyName").Elements(cbc + "Name").First() : "",
                        _AddressFormatCode = data.Descendants(cac + "PostalAddress").Elements(cbc + "AddressFormatCode").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "AddressFormatCode").First() : "",
                        _StreetName = data.Descendants(cac + "PostalAddress").Elements(cbc + "StreetName").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "StreetName").First() : "",
                        _CityName = data.Descendants(cac + "PostalAddress").Elements(cbc + "CityName").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "CityName").First() : "",
                        _PostalZone = data.Descendants(cac + "PostalAddress").Elements(cbc + "PostalZone").Any() ? (string)data.Descendants(cac + "PostalAddress").Elements(cbc + "PostalZone").First() : "",
                        _Country = data.Descendants(cac + "PostalAddress").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").Any() ? (string)data.Descendants(cac + "PostalAddress").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").First() : "",
                        _LegalEntity_CompanyID = data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "CompanyID").Any() ? (string)data.Descendants(cac + "PartyLegalEntity").Elements(cbc + "CompanyID").First() : "",
                        _Contact_ID = data.Descendants(cac + "Contact").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "ID").First() : "",
                        _Contact_Name = data.Descendants(cac + "Contact").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "Name").First() : "",
                        _Contact_Telephone = data.Descendants(cac + "Contact").Elements(cbc + "Telephone").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "Telephone").First() : "",
                        _Contact_ElectronicMail = data.Descendants(cac + "Contact").Elements(cbc + "ElectronicMail").Any() ? (string)data.Descendants(cac + "Contact").Elements(cbc + "ElectronicMail").First() : ""
                    })).First();

                    // EndpointID was read with a plain cast and no Any() test. It becomes null
                    // when Party has no direct EndpointID child, while the other fields here fall
                    // back to "".
                    _oio_BuyerCustomerParty.EndpointID = _var._EndpointID;
                    _oio_BuyerCustomerParty.Name = _var._Name;
                    _oio_BuyerCustomerParty.AddressFormatCode = _var._AddressFormatCode;
                    _oio_BuyerCustomerParty.StreetName = _var._StreetName;
                    _oio_BuyerCustomerParty.CityName = _var._CityName;
                    _oio_BuyerCustomerParty.PostalZone = _var._PostalZone;
                    _oio_BuyerCustomerParty.Country = _var._Country;
                    _oio_BuyerCustomerParty.LegalEntity_CompanyID = _var._LegalEntity_CompanyID;
                    _oio_BuyerCustomerParty.Contact_ID = _var._Contact_ID;
                    _oio_BuyerCustomerParty.Contact_Name = _var._Contact_Name;
                    _oio_BuyerCustomerParty.Contact_Telephone = _var._Contact_Telephone;
                    _oio_BuyerCustomerParty.Contact_ElectronicMail = _var._Contact_ElectronicMail;
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_BuyerCustomerParty (#BuyerCustomerParty)", ex, ""); }

            return _oio_BuyerCustomerParty;
        }

        #endregion BuyerCustomerParty

        #endregion

        #region Delivery

        /// <summary>
        /// Delivery
        /// </summary>
        public class oio_Delivery
        {
            /// <summary>
            /// ActualDeliveryDate must be a direct child of Delivery. Description comes from
            /// DeliveryLocation, and the address fields come from DeliveryLocation/Address.
            /// </summary>
            public string ActualDeliveryDate { get; set; } = "";
            public string Description { get; set; } = "";
            public string AddressFormatCode { get; set; } = "";
            public string StreetName { get; set; } = "";
            public string CityName { get; set; } = "";
            public string PostalZone { get; set; } = "";
            public string Country { get; set; } = "";
        }

        /// <summary>
        /// Fill Delivery
        /// </summary>
        public static oio_Delivery Fill_Delivery(XDocument OIO_file)
        {
            oio_Delivery _oio_Delivery = new oio_Delivery();

            /* Delivery */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                // Descendants matches a Delivery element at any depth, and First() below takes the
                // earliest in document order. A Delivery nested in a line would be used if no
                // header-level Delivery came before it.
                if (OIO_file.Descendants(cac + "Delivery").Any())
                {
                    var _var = OIO_file.Descendants(cac + "Delivery").Select(data => (new
                    {
                        _ActualDeliveryDate = data.Elements(cbc + "ActualDeliveryDate").Any() ? (string)data.Elements(cbc + "ActualDeliveryDate").First() : "",
                        _Description = data.Descendants(cac + "DeliveryLocation").Elements(cbc + "Description").Any() ? (string)data.Descendants(cac + "DeliveryLocation").Elements(cbc + "Description").First() : "",
                        _AddressFormatCode = data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "AddressFormatCode").Any() ? (string)data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "AddressFormatCode").First() : "",
                        _StreetName = data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "StreetName").Any() ? (string)data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "StreetName").First() : "",
                        _CityName = data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "CityName").Any() ? (string)data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "CityName").First() : "",
                        _PostalZone = data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "PostalZone").Any() ? (string)data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Elements(cbc + "PostalZone").First() : "",
                        _Country = data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").Any() ? (string)data.Descendants(cac + "DeliveryLocation").Descendants(cac + "Address").Descendants(cac + "Country").Elements(cbc + "IdentificationCode").First() : ""
                    })).First();

                    // Fields are copied only after the whole projection has succeeded. A failure
                    // leaves all seven at "" instead of a mix.
                    _oio_Delivery.ActualDeliveryDate = _var._ActualDeliveryDate;
                    _oio_Delivery.Description = _var._Description;
                    _oio_Delivery.AddressFormatCode = _var._AddressFormatCode;
                    _oio_Delivery.StreetName = _var._StreetName;
                    _oio_Delivery.CityName = _var._CityName;
                    _oio_Delivery.PostalZone = _var._PostalZone;
                    _oio_Delivery.Country = _var._Country;
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_Delivery (#Delivery)", ex, ""); }

            return _oio_Delivery;
        }

        #endregion Delivery

        #region PaymentMeans

        /// <summary>
        /// PaymentMeans
        /// </summary>
        public class oio_PaymentMeans
        {
            /// <summary>
            /// Null when the document has no PaymentMeans, otherwise one entry per element in
            /// document order.
            /// </summary>
            public List <PaymentMeans_list> PaymentMeans { get; set; }
        }

        /// <summary>
        /// Equality between two entries depends only on PaymentChannelCode. List.Contains or
        /// IndexOf will treat two payment means with the same channel code as the same entry,
        /// whatever their accounts or due dates.
        /// </summary>
        public class PaymentMeans_list : IEquatable<PaymentMeans_list>
        {
            /// <summary>
            /// All values are raw element text. PaymentMeansCode and PaymentChannelCode are kept as
            /// written, and PaymentDueDate is not parsed.
            /// </summary>
            public string ID { get; set; } = "";
            public string PaymentMeansCode { get; set; } = "";
            public string PaymentDueDate { get; set; } = "";
            public string PaymentChannelCode { get; set; } = "";
            public string InstructionID { get; set; } = "";
            public string PaymentID { get; set; } = "";
            /// <summary>
            /// The PayeeFinancialAccount_ values and both FinancialInstitutionBranch values come
            /// from the first PayeeFinancialAccount under this PaymentMeans.
            /// CreditAccount_AccountID comes from a separate CreditAccount element.
            /// </summary>
            public string PayeeFinancialAccount_ID { get; set; } = "";
            public string PayeeFinancialAccount_PaymentNote { get; set; } = "";
            public string FinancialInstitutionBranch_ID { get; set; } = "";
            public string FinancialInstitutionBranchName { get; set; } = "";
            public string CreditAccount_AccountID { get; set; } = "";

            /// <summary>
            /// Produces a single-line dump of all fields for logging. The fields are separated by
            /// three spaces.
            /// </summary>
            public override String ToString()
            {
                // Prints every field even when it is "". An empty value shows as its label
                // followed directly by the three-space separator, so the dump always has the same
                // eleven labels.
                return ("ID: " + this.ID + "   PaymentMeansCode: " + this.PaymentMeansCode + "   PaymentDueDate: " + this.PaymentDueDate + "   PaymentChannelCode: " + this.PaymentChannelCode + "   InstructionID: " + this.InstructionID + "   PaymentID: " + this.PaymentID + "   PayeeFinancialAccount_ID: " + this.PayeeFinancialAccount_ID + "   PayeeFinancialAccount_PaymentNote: " + this.PayeeFinancialAccount_PaymentNote + "   FinancialInstitutionBranch_ID: " + this.FinancialInstitutionBranch_ID + "   FinancialInstitutionBranchName: " + this.FinancialInstitutionBranchName + "   CreditAccount_AccountID: " + this.CreditAccount_AccountID);
            }

            /// <summary>
            /// Returns false for null or for an object of another type. Otherwise it hands over to
            /// the typed Equals, so the comparison is by PaymentChannelCode only.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                PaymentMeans_list objAsPart = obj as PaymentMeans_list;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }
            /// <summary>
            /// Hashes the same single field that the typed Equals compares, so entries that compare
            /// equal share a hash code. A null code hashes to 0 instead of throwing.
            /// </summary>
            public override int GetHashCode()
            {
                return PaymentChannelCode == null ? 0 : PaymentChannelCode.GetHashCode();
            }
            /// <summary>
            /// Two entries whose PaymentChannelCode is "" compare equal. A null PaymentChannelCode
            /// on this instance would throw, but the filler below never sets null because every
            /// field goes through an Any() check.
            /// </summary>
            public bool Equals(PaymentMeans_list other)
            {
                if (other == null) return false;
                // String.Equals here is ordinal and case-sensitive, so channel codes "ABC" and
                // "abc" are different. A null code on the other entry compares unequal.
                return (this.PaymentChannelCode.Equals(other.PaymentChannelCode));
            }
        }

        /// <summary>
        /// Fill PaymentMeans
        /// </summary>
        public static oio_PaymentMeans Fill_PaymentMeans(XDocument OIO_file)
        {
            // Created outside the try. Its PaymentMeans list stays null when the document has none
            // or when reading fails.
            oio_PaymentMeans _oio_PaymentMeans = new oio_PaymentMeans();

            /* PaymentMeans */
            try 
            {
                // The list is built locally and assigned only after the loop completes. An
                // exception while reading therefore leaves PaymentMeans null instead of partly
                // filled.
                List<PaymentMeans_list> _PaymentMeans_list = new List<PaymentMeans_list>();

                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // Every PaymentMeans in the document is read in document order, including any
                // nested inside other aggregates.
                if (OIO_file.Descendants(cac + "PaymentMeans").Any())
                {
                    // ID and the code and date fields must be direct children of PaymentMeans,
                    // whereas the account and branch values are searched at any depth under it.
                    var _var = OIO_file.Descendants(cac + "PaymentMeans").Select(data => (new
                    {
                        _ID = data.Elements(cbc + "ID").Any() ? (string)data.Elements(cbc + "ID").First() : "",
                        _PaymentMeansCode = data.Elements(cbc + "PaymentMeansCode").Any() ? (string)data.Elements(cbc + "PaymentMeansCode").First() : "",
                        _PaymentDueDate = data.Elements(cbc + "PaymentDueDate").Any() ? (string)data.Elements(cbc + "PaymentDueDate").First() : "",
                        _PaymentChannelCode = data.Elements(cbc + "PaymentChannelCode").Any() ? (string)data.Elements(cbc + "PaymentChannelCode").First() : "",
                        _InstructionID = data.Elements(cbc + "InstructionID").Any() ? (string)data.Elements(cbc + "InstructionID").First() : "",
                        _PaymentID = data.Elements(cbc + "PaymentID").Any() ? (string)data.Elements(cbc + "PaymentID").First() : "",
                        _PayeeFinancialAccount_ID = data.Descendants(cac + "PayeeFinancialAccount").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "PayeeFinancialAccount").Elements(cbc + "ID").First() : "",
                        _PayeeFinancialAccount_PaymentNote = data.Descendants(cac + "PayeeFinancialAccount").Elements(cbc + "PaymentNote").Any() ? (string)data.Descendants(cac + "PayeeFinancialAccount").Elements(cbc + "PaymentNote").First() : "",
                        _FinancialInstitutionBranch_ID = data.Descendants(cac + "PayeeFinancialAccount").Descendants(cac + "FinancialInstitutionBranch").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "PayeeFinancialAccount").Descendants(cac + "FinancialInstitutionBranch").Elements(cbc + "ID").First() : "",
                        _FinancialInstitutionBranchName = data.Descendants(cac + "PayeeFinancialAccount").Descendants(cac + "FinancialInstitutionBranch").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "PayeeFinancialAccount").Descendants(cac + "FinancialInstitutionBranch").Elements(cbc + "Name").First() : "",
                        _CreditAccount_AccountID = data.Descendants(cac + "CreditAccount").Elements(cbc + "AccountID").Any() ? (string)data.Descendants(cac + "CreditAccount").Elements(cbc + "AccountID").First() : ""

                    })).ToList();
                    
                    foreach (var _col in _var)
                    {
                        // Duplicate entries are kept even though the type defines equality by
                        // channel code, because items are added without a Contains check. A
                        // document with two PaymentMeans sharing a channel code yields two
                        // entries.
                        _PaymentMeans_list.Add(new PaymentMeans_list()
                        {
                            ID = _col._ID,
                            PaymentMeansCode = _col._PaymentMeansCode,
                            PaymentDueDate = _col._PaymentDueDate,
                            PaymentChannelCode = _col._PaymentChannelCode,
                            InstructionID = _col._InstructionID,
                            PaymentID = _col._PaymentID,
                            PayeeFinancialAccount_ID = _col._PayeeFinancialAccount_ID,
                            PayeeFinancialAccount_PaymentNote = _col._PayeeFinancialAccount_PaymentNote,
                            FinancialInstitutionBranch_ID = _col._FinancialInstitutionBranch_ID,
                            FinancialInstitutionBranchName = _col._FinancialInstitutionBranchName,
                            CreditAccount_AccountID = _col._CreditAccount_AccountID
                        });
                    }

                    // This is the only place the list is assigned. A document without PaymentMeans
                    // returns a null list and not an empty one.
                    _oio_PaymentMeans.PaymentMeans = _PaymentMeans_list;
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_PaymentMeans (#PaymentMeans)", ex, ""); }

            return _oio_PaymentMeans;
        }

        #endregion PaymentMeans

        #region AllowanceCharge

        /// <summary>
        /// AllowanceCharge
        /// </summary>
        public class oio_AllowanceCharge
        {
            /// <summary>
            /// Unlike the other lists, this one is set to an empty list when nothing matches. It
            /// stays null only when reading throws.
            /// </summary>
            public List <AllowanceChargeItem> AllowanceCharge { get; set; }
        }

        /// <summary>
        /// Holds one document-level allowance or charge. Amount, percent and indicator stay strings
        /// exactly as they appear in the XML.
        /// </summary>
        public class AllowanceChargeItem : IEquatable<AllowanceChargeItem>
        {
            /// <summary>
            /// Given the filter in Fill_AllowanceCharge, this holds the local name of the parent
            /// element, either "Invoice" or "CreditNote", so a caller can tell which kind of
            /// document the charge came from.
            /// </summary>
            public string Parent_Name { get; set; } = "";
            /// <summary>
            /// Kept as text such as "true" or "false". In UBL, true marks a charge and false an
            /// allowance, but nothing here converts or validates the value.
            /// </summary>
            public string ChargeIndicator { get; set; } = "";
            public string AllowanceChargeReasonCode { get; set; } = "";
            public string AllowanceChargeReason { get; set; } = "";
            /// <summary>
            /// MultiplierFactorNumeric, Amount and BaseAmount are raw text. A caller that checks
            /// Amount against BaseAmount and the factor must parse all three itself and choose the
            /// culture to parse with.
            /// </summary>
            public string MultiplierFactorNumeric { get; set; } = "";
            public string Amount { get; set; } = "";
            public string BaseAmount { get; set; } = "";
            public string TaxCategory_ID { get; set; } = "";
            public string TaxCategory_Percent { get; set; } = "";
            public string TaxScheme_ID { get; set; } = "";
            public string TaxScheme_Name { get; set; } = "";

            /// <summary>
            /// Same separator style as the other dumps, but it starts with Parent_Name and has no
            /// ID field, because header-level charges do not keep an ID here.
            /// </summary>
            public override String ToString()
            {
                return ("Parent_Name: " + this.Parent_Name + "   ChargeIndicator: " + this.ChargeIndicator + "   AllowanceChargeReasonCode: " + this.AllowanceChargeReasonCode + "   AllowanceChargeReason: " + this.AllowanceChargeReason + "   MultiplierFactorNumeric: " + this.MultiplierFactorNumeric + "   Amount: " + this.Amount + "   BaseAmount: " + this.BaseAmount + "   TaxCategory_ID: " + this.TaxCategory_ID + "   TaxCategory_Percent: " + this.TaxCategory_Percent + "   TaxScheme_ID: " + this.TaxScheme_ID + "   TaxScheme_Name: " + this.TaxScheme_Name);
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                AllowanceCharge_list objAsPart = obj as AllowanceCharge_list;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            /// <summary>
            /// Equality depends only on AllowanceChargeReasonCode. A discount and a fee with the
            /// same reason code compare equal.
            /// </summary>
            public bool Equals(AllowanceChargeItem other)
            {
                if (other == null) return false;
                // Only the reason code is compared, with ordinal case-sensitive string equality.
                // ChargeIndicator, Amount and the tax fields do not take part.
                return (this.AllowanceChargeReasonCode.Equals(other.AllowanceChargeReasonCode));
            }
        }

        /// <summary>
        /// Fill AllowanceCharge
        /// </summary>
        public static oio_AllowanceCharge Fill_AllowanceCharge(XDocument OIO_file)
        {
            oio_AllowanceCharge _oio_AllowanceCharge = new oio_AllowanceCharge();

            /* AllowanceCharge */
            try 
            {
                // Built locally and assigned only after the loop, so a failure anywhere in the try
                // leaves AllowanceCharge null instead of partly filled.
                List<AllowanceChargeItem> _AllowanceCharge_list = new List<AllowanceChargeItem>();

                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
                
                // The parent test compares local names only. It works whatever prefix or namespace
                // the root uses, and it excludes AllowanceCharge inside InvoiceLine,
                // CreditNoteLine or Price.
                var _var = OIO_file.Descendants(cac + "AllowanceCharge").Where(p => p.Parent.Name.LocalName == "Invoice" || p.Parent.Name.LocalName == "CreditNote").Select(data => (new
                {
                    _Parent_Name = data.Parent.Name.LocalName.ToString(),
                    _ChargeIndicator = data.Elements(cbc + "ChargeIndicator").Any() ? (string)data.Elements(cbc + "ChargeIndicator").First() : "",
                    _AllowanceChargeReasonCode = data.Elements(cbc + "AllowanceChargeReasonCode").Any() ? (string)data.Elements(cbc + "AllowanceChargeReasonCode").First() : "",
                    _AllowanceChargeReason = data.Elements(cbc + "AllowanceChargeReason").Any() ? (string)data.Elements(cbc + "AllowanceChargeReason").First() : "",
                    _MultiplierFactorNumeric = data.Elements(cbc + "MultiplierFactorNumeric").Any() ? (string)data.Elements(cbc + "MultiplierFactorNumeric").First() : "",
                    _Amount = data.Elements(cbc + "Amount").Any() ? (string)data.Elements(cbc + "Amount").First() : "",
                    _BaseAmount = data.Elements(cbc + "BaseAmount").Any() ? (string)data.Elements(cbc + "BaseAmount").First() : "",
                    _TaxCategory_ID = data.Descendants(cac + "TaxCategory").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxCategory").Elements(cbc + "ID").First() : "",
                    _TaxCategory_Percent = data.Descendants(cac + "TaxCategory").Elements(cbc + "Percent").Any() ? (string)data.Descendants(cac + "TaxCategory").Elements(cbc + "Percent").First() : "",
                    _TaxScheme_ID = data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                    _TaxScheme_Name = data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : ""
                })).ToList();

                // Each matching AllowanceCharge becomes one item, in document order. An Invoice
                // root with two header-level charges yields a list of two, and any charges inside
                // lines add nothing.
                foreach (var _col in _var)
                {
                    _AllowanceCharge_list.Add(new AllowanceChargeItem()
                    {
                        Parent_Name = _col._Parent_Name,
                        ChargeIndicator = _col._ChargeIndicator,
                        AllowanceChargeReasonCode = _col._AllowanceChargeReasonCode,
                        AllowanceChargeReason = _col._AllowanceChargeReason,
                        MultiplierFactorNumeric = _col._MultiplierFactorNumeric,
                        Amount = _col._Amount,
                        BaseAmount = _col._BaseAmount,
                        TaxCategory_ID = _col._TaxCategory_ID,
                        TaxCategory_Percent = _col._TaxCategory_Percent,
                        TaxScheme_ID = _col._TaxScheme_ID,
                        TaxScheme_Name = _col._TaxScheme_Name
                    });
                }

                // Without a try failure this is always a list, and it is empty when the document
                // has no header-level charges.
                _oio_AllowanceCharge.AllowanceCharge = _AllowanceCharge_list;
                
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_AllowanceCharge (#set_Invoice_AllowanceCharge)", ex, ""); }

            return _oio_AllowanceCharge;
        }

        #endregion AllowanceCharge

        #region TaxTotal

        /// <summary>
        /// TaxTotal
        /// </summary>
        public class oio_TaxTotal
        {
            public string TaxAmount { get; set; } = "";
            public string TaxAmount_currencyID { get; set; } = "";
            public string TaxSubtotal_TaxableAmount { get; set; } = "";
            public string TaxSubtotal_TaxableAmount_currencyID { get; set; } = "";
            /// <summary>
            /// TaxSubtotal_ values come from the first TaxSubtotal inside the first TaxTotal, while
            /// TaxAmount is that TaxTotal's own total. With subtotals of 25.00 and 10.00 and a
            /// total of 35.00, TaxAmount reads "35.00" but TaxSubtotal_TaxAmount reads "25.00".
            /// </summary>
            public string TaxSubtotal_TaxAmount { get; set; } = "";
            public string TaxSubtotal_TaxAmount_currencyID { get; set; } = "";
            public string TaxSubtotal_Category_ID { get; set; } = "";
            public string TaxSubtotal_Category_Percent { get; set; } = "";
            public string TaxSubtotal_Category_Tax_ID { get; set; } = "";
            public string TaxSubtotal_Category_Tax_Name { get; set; } = "";
            /// <summary>
            /// Read from TaxScheme/CurrencyCode under the first subtotal's TaxCategory. It is ""
            /// when that element is absent.
            /// </summary>
            public string TaxSubtotal_Category_Tax_CurrencyCode { get; set; } = "";
        }

        /// <summary>
        /// Fill TaxTotal
        /// </summary>
        public static oio_TaxTotal Fill_TaxTotal(XDocument OIO_file)
        {
            oio_TaxTotal _oio_TaxTotal = new oio_TaxTotal();

            /* TaxTotal */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // Only the first TaxSubtotal's values are taken. A document with several VAT rates
                // exposes only the first rate's taxable amount, tax amount and category.
                var _var = OIO_file.Descendants(cac + "TaxTotal").Select(data => (new
                {
                    _TaxAmount = data.Elements(cbc + "TaxAmount").Any() ? (string)data.Elements(cbc + "TaxAmount").First() : "",
                    _TaxSubtotal_TaxableAmount = data.Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxableAmount").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxableAmount").First() : "",
                    _TaxSubtotal_TaxAmount = data.Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxAmount").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxAmount").First() : "",
                    _TaxSubtotal_Category_ID = data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "ID").First() : "",
                    _TaxSubtotal_Category_Percent = data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "Percent").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "Percent").First() : "",
                    _TaxSubtotal_Category_Tax_ID = data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                    _TaxSubtotal_Category_Tax_Name = data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : "",
                    _TaxSubtotal_Category_Tax_CurrencyCode = data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "CurrencyCode").Any() ? (string)data.Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "CurrencyCode").First() : ""
                })).First();

                // The currencyID properties are not assigned here and stay "".
                _oio_TaxTotal.TaxAmount = _var._TaxAmount;
                // No Any() guard precedes the query, so a document without TaxTotal makes First()
                // throw, and the catch logs it with every field left at "". Descendants also
                // matches TaxTotal elements inside lines. First() takes the earliest in document
                // order, so a line-level TaxTotal would be used if it came before the header one.
                _oio_TaxTotal.TaxSubtotal_TaxableAmount = _var._TaxSubtotal_TaxableAmount;
                _oio_TaxTotal.TaxSubtotal_TaxAmount = _var._TaxSubtotal_TaxAmount;
                _oio_TaxTotal.TaxSubtotal_Category_ID = _var._TaxSubtotal_Category_ID;
                _oio_TaxTotal.TaxSubtotal_Category_Percent = _var._TaxSubtotal_Category_Percent;
                _oio_TaxTotal.TaxSubtotal_Category_Tax_ID = _var._TaxSubtotal_Category_Tax_ID;
                _oio_TaxTotal.TaxSubtotal_Category_Tax_Name = _var._TaxSubtotal_Category_Tax_Name;
                _oio_TaxTotal.TaxSubtotal_Category_Tax_CurrencyCode = _var._TaxSubtotal_Category_Tax_CurrencyCode;
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_TaxTotal (#TaxTotal)", ex, ""); }

            return _oio_TaxTotal;
        }

        #endregion TaxTotal

        #region LegalMonetaryTotal

        /// <summary>
        /// LegalMonetaryTotal
        /// </summary>
        public class oio_LegalMonetaryTotal
        {
            /// <summary>
            /// An amount becomes "0" when its element is missing from LegalMonetaryTotal, but stays
            /// "" when the whole aggregate is missing or the read fails. "0" and "" therefore mean
            /// different things to a caller.
            /// </summary>
            public string LineExtensionAmount { get; set; } = "";
            public string LineExtensionAmount_currencyID { get; set; } = "";
            public string TaxExclusiveAmount { get; set; } = "";
            public string TaxExclusiveAmount_currencyID { get; set; } = "";
            public string TaxInclusiveAmount { get; set; } = "";
            public string TaxInclusiveAmount_currencyID { get; set; } = "";
            public string AllowanceTotalAmount { get; set; } = "";
            public string AllowanceTotalAmountt_currencyID { get; set; } = "";
            public string ChargeTotalAmount { get; set; } = "";
            public string ChargeTotalAmount_currencyID { get; set; } = "";
            public string PayableAmount { get; set; } = "";
            public string PayableAmount_currencyID { get; set; } = "";
        }

        /// <summary>
        /// Fill LegalMonetaryTotal
        /// </summary>
        public static oio_LegalMonetaryTotal Fill_LegalMonetaryTotal(XDocument OIO_file)
        {
            oio_LegalMonetaryTotal _oio_LegalMonetaryTotal = new oio_LegalMonetaryTotal();

            /* LegalMonetaryTotal */
            try 
            { 
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // Any() tests for the element and Element then reads the first match. The
                // currencyID branch reads Attribute("currencyID").Value, which throws when the
                // attribute is absent. That sends the whole method to the catch with every field
                // left at "". Without any LegalMonetaryTotal, First() throws in the same way.
                var _var = OIO_file.Descendants(cac + "LegalMonetaryTotal").Select(data => (new
                {
                    _LineExtensionAmount = data.Elements(cbc + "LineExtensionAmount").Any() ? (string)data.Element(cbc + "LineExtensionAmount") : "0",
                    _LineExtensionAmount_currencyID = data.Elements(cbc + "LineExtensionAmount").Any() ? data.Element(cbc + "LineExtensionAmount").Attribute("currencyID").Value : "",
                    _TaxExclusiveAmount = data.Elements(cbc + "TaxExclusiveAmount").Any() ? (string)data.Element(cbc + "TaxExclusiveAmount") : "0",
                    _TaxExclusiveAmount_currencyID = data.Elements(cbc + "TaxExclusiveAmount").Any() ? data.Element(cbc + "TaxExclusiveAmount").Attribute("currencyID").Value : "",
                    _TaxInclusiveAmount = data.Elements(cbc + "TaxInclusiveAmount").Any() ? (string)data.Element(cbc + "TaxInclusiveAmount") : "0",
                    _TaxInclusiveAmount_currencyID = data.Elements(cbc + "TaxInclusiveAmount").Any() ? data.Element(cbc + "TaxInclusiveAmount").Attribute("currencyID").Value : "",
                    _AllowanceTotalAmount = data.Elements(cbc + "AllowanceTotalAmount").Any() ? (string)data.Element(cbc + "AllowanceTotalAmount") : "0",
                    _AllowanceTotalAmountt_currencyID = data.Elements(cbc + "AllowanceTotalAmount").Any() ? data.Element(cbc + "AllowanceTotalAmount").Attribute("currencyID").Value : "",
                    _ChargeTotalAmount = data.Elements(cbc + "ChargeTotalAmount").Any() ? (string)data.Element(cbc + "ChargeTotalAmount") : "0",
                    _ChargeTotalAmount_currencyID = data.Elements(cbc + "ChargeTotalAmount").Any() ? data.Element(cbc + "ChargeTotalAmount").Attribute("currencyID").Value : "",
                    _PayableAmount = data.Elements(cbc + "PayableAmount").Any() ? (string)data.Element(cbc + "PayableAmount") : "0",
                    _PayableAmount_currencyID = data.Elements(cbc + "PayableAmount").Any() ? data.Element(cbc + "PayableAmount").Attribute("currencyID").Value : ""
                })).First();

                // Fields are assigned only after the whole projection has succeeded, so the result
                // is either fully populated or left entirely at its "" defaults.
                _oio_LegalMonetaryTotal.LineExtensionAmount = _var._LineExtensionAmount;
                _oio_LegalMonetaryTotal.LineExtensionAmount_currencyID = _var._LineExtensionAmount_currencyID;
                _oio_LegalMonetaryTotal.TaxExclusiveAmount = _var._TaxExclusiveAmount;
                _oio_LegalMonetaryTotal.TaxExclusiveAmount_currencyID = _var._TaxExclusiveAmount_currencyID;
                _oio_LegalMonetaryTotal.TaxInclusiveAmount = _var._TaxInclusiveAmount;
                _oio_LegalMonetaryTotal.TaxInclusiveAmount_currencyID = _var._TaxInclusiveAmount_currencyID;
                _oio_LegalMonetaryTotal.AllowanceTotalAmount = _var._AllowanceTotalAmount;
                // The double "t" in AllowanceTotalAmountt_currencyID matches the property name and
                // must be kept when renaming.
                _oio_LegalMonetaryTotal.AllowanceTotalAmountt_currencyID = _var._AllowanceTotalAmountt_currencyID;
                _oio_LegalMonetaryTotal.ChargeTotalAmount = _var._ChargeTotalAmount;
                _oio_LegalMonetaryTotal.ChargeTotalAmount_currencyID = _var._ChargeTotalAmount_currencyID;
                _oio_LegalMonetaryTotal.PayableAmount = _var._PayableAmount;
                _oio_LegalMonetaryTotal.PayableAmount_currencyID = _var._PayableAmount_currencyID;
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_LegalMonetaryTotal (#LegalMonetaryTotal)", ex, ""); }

            // Amounts are returned as the raw XML text, for example "1250.00", and never parsed.
            // Decimal separators and the culture do not matter at this point.
            return _oio_LegalMonetaryTotal;
        }

        #endregion LegalMonetaryTotal

        #region InvoiceLines

        /// <summary>
        /// InvoiceLine
        /// </summary>
        public class oio_InvoiceLine
        {
            /// <summary>
            /// Null when the document has no InvoiceLine, otherwise one item per InvoiceLine in
            /// document order.
            /// </summary>
            public List <InvoiceLineItem> InvoiceLines { get; set; }
        }

        /// <summary>
        /// Holds one InvoiceLine as text. Its ToString prints the scalar fields except
        /// Item_ManufacturersItem_ID, and the AllowanceCharge list is not printed.
        /// </summary>
        public class InvoiceLineItem : IEquatable < InvoiceLine_list >
        {
            public string ID { get; set; } = "";
            /// <summary>
            /// Only the element text is kept. Attributes on InvoicedQuantity, such as a unit code,
            /// are not read.
            /// </summary>
            public string InvoicedQuantity { get; set; } = "";
            /// <summary>
            /// The line amount text as written. Nothing here checks it against quantity times
            /// price, for example 3 units at 10.00 giving 30.00, so a caller wanting that check
            /// must parse both.
            /// </summary>
            public string LineExtensionAmount { get; set; } = "";
            /// <summary>
            /// The Alternative_ fields come from PricingReference/AlternativeConditionPrice, which
            /// is separate from the line's Price.
            /// </summary>
            public string Alternative_PriceAmount { get; set; } = "";
            public string Alternative_BaseQuantity { get; set; } = "";
            public string Alternative_PriceTypeCode { get; set; } = "";
            /// <summary>
            /// Holds the allowances and charges that are direct children of the invoice line.
            /// Price-level ones are not included.
            /// </summary>
            public List<InvoiceLineItem_AllowanceCharge> AllowanceCharge { get; set; }
            /// <summary>
            /// TaxAmount comes from the line's first TaxTotal. The TaxSubtotal_ and tax category
            /// values come from the first TaxSubtotal found inside any TaxTotal of the line, so a
            /// line with two rates exposes only the first.
            /// </summary>
            public string TaxAmount { get; set; } = "";
            public string TaxSubtotal_TaxableAmount { get; set; } = "";
            public string TaxSubtotal_TaxAmount { get; set; } = "";
            public string TaxCategory_ID { get; set; } = "";
            public string TaxCategory_Percent { get; set; } = "";
            public string TaxScheme_ID { get; set; } = "";
            public string TaxScheme_Name { get; set; } = "";
            /// <summary>
            /// Item_ values are read from the first Item at any depth in the line. With
            /// identification wrappers repeated, each ID is the first of its own kind.
            /// </summary>
            public string Item_Description { get; set; } = "";
            public string Item_Name { get; set; } = "";
            public string Item_SellersItem_ID { get; set; } = "";
            public string Item_ManufacturersItem_ID { get; set; } = "";
            public string Item_StandardItem_ID { get; set; } = "";
            public string Item_CommodityCode { get; set; } = "";
            /// <summary>
            /// Price_ values come from the first cac:Price element in the line. The
            /// AlternativeConditionPrice element has another name and is not matched here. Its
            /// values go to the Alternative_ fields instead.
            /// </summary>
            public string Price_PriceAmount { get; set; } = "";
            public string Price_BaseQuantity { get; set; } = "";
            public string Price_OrderableUnitFactorRate { get; set; } = "";

            public override String ToString()
            {
                return ("ID: " + this.ID + "   InvoicedQuantity: " + this.InvoicedQuantity + "   LineExtensionAmount: " + this.LineExtensionAmount + "   Alternative_PriceAmount: " + this.Alternative_PriceAmount + "   Alternative_BaseQuantity: " + this.Alternative_BaseQuantity + "   Alternative_PriceTypeCode: " + this.Alternative_PriceTypeCode + "   TaxAmount: " + this.TaxAmount + "   TaxSubtotal_TaxableAmount: " + this.TaxSubtotal_TaxableAmount + "   TaxSubtotal_TaxAmount: " + this.TaxSubtotal_TaxAmount + "   TaxCategory_ID: " + this.TaxCategory_ID + "   TaxCategory_Percent: " + this.TaxCategory_Percent + "   TaxScheme_ID: " + this.TaxScheme_ID + "   TaxScheme_Name: " + this.TaxScheme_Name + "   Item_Description: " + this.Item_Description + "   Item_Name: " + this.Item_Name + "   Item_SellersItem_ID: " + this.Item_SellersItem_ID + "   Item_StandardItem_ID: " + this.Item_StandardItem_ID + "   Item_CommodityCode: " + this.Item_CommodityCode + "   Price_PriceAmount: " + this.Price_PriceAmount + "   Price_BaseQuantity: " + this.Price_BaseQuantity + "   Price_OrderableUnitFactorRate: " + this.Price_OrderableUnitFactorRate);
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                InvoiceLine_list objAsPart = obj as InvoiceLine_list;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            /// <summary>
            /// Line equality depends on ID alone. Two lines with the same line number compare equal
            /// even when their items differ.
            /// </summary>
            public bool Equals(InvoiceLine_list other)
            {
                if (other == null) return false;
                // IDs are compared as ordinal, case-sensitive strings, so lines "1" and "01" are
                // different.
                return (this.ID.Equals(other.ID));
            }
        }

        /// <summary>
        /// Fill InvoiceLines
        /// </summary>
        public static oio_InvoiceLine Fill_InvoiceLines(XDocument OIO_file)
        {
            oio_InvoiceLine _oio_InvoiceLine = new oio_InvoiceLine();

            /* Lines */
            try
            {
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // CreditNote documents have no InvoiceLine, so for them InvoiceLines stays null.
                if (OIO_file.Descendants(cac + "InvoiceLine").Any())
                {
                    // Each projected row also carries the line element itself in _AllowanceCharge.
                    // The loop can then pass it to Fill_Invoice_AllowanceCharge after the string
                    // fields have been read.
                    var _var = OIO_file.Descendants(cac + "InvoiceLine").Select(data => (new
                    {
                        _ID = data.Elements(cbc + "ID").Any() ? (string)data.Elements(cbc + "ID").First() : "",
                        _InvoicedQuantity = data.Elements(cbc + "InvoicedQuantity").Any() ? (string)data.Elements(cbc + "InvoicedQuantity").First() : "",
                        _LineExtensionAmount = data.Elements(cbc + "LineExtensionAmount").Any() ? (string)data.Elements(cbc + "LineExtensionAmount").First() : "",
                        _Alternative_PriceAmount = data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceAmount").Any() ? (string)data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceAmount").First() : "",
                        _Alternative_BaseQuantity = data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "BaseQuantity").Any() ? (string)data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "BaseQuantity").First() : "",
                        _Alternative_PriceTypeCode = data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceTypeCode").Any() ? (string)data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceTypeCode").First() : "",
                        _AllowanceCharge = data,
                        _TaxAmount = data.Descendants(cac + "TaxTotal").Elements(cbc + "TaxAmount").Any() ? (string)data.Descendants(cac + "TaxTotal").Elements(cbc + "TaxAmount").First() : "",
                        _TaxSubtotal_TaxableAmount = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxableAmount").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxableAmount").First() : "",
                        _TaxSubtotal_TaxAmount = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxAmount").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxAmount").First() : "",
                        _TaxCategory_ID = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "ID").First() : "",
                        _TaxCategory_Percent = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "Percent").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "Percent").First() : "",
                        _TaxScheme_ID = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                        _TaxScheme_Name = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : "",
                        _Item_Description = data.Descendants(cac + "Item").Elements(cbc + "Description").Any() ? (string)data.Descendants(cac + "Item").Elements(cbc + "Description").First() : "",
                        _Item_Name = data.Descendants(cac + "Item").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "Item").Elements(cbc + "Name").First() : "",
                        _Item_SellersItem_ID = data.Descendants(cac + "Item").Descendants(cac + "SellersItemIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "SellersItemIdentification").Elements(cbc + "ID").First() : "",
                        _Item_ManufacturersItem_ID = data.Descendants(cac + "Item").Descendants(cac + "ManufacturersItemIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "ManufacturersItemIdentification").Elements(cbc + "ID").First() : "",
                        _Item_StandardItem_ID = data.Descendants(cac + "Item").Descendants(cac + "StandardItemIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "StandardItemIdentification").Elements(cbc + "ID").First() : "",
                        _Item_CommodityCode = data.Descendants(cac + "Item").Descendants(cac + "CommodityClassification").Elements(cbc + "CommodityCode").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "CommodityClassification").Elements(cbc + "CommodityCode").First() : "",
                        _Price_PriceAmount = data.Descendants(cac + "Price").Elements(cbc + "PriceAmount").Any() ? (string)data.Descendants(cac + "Price").Elements(cbc + "PriceAmount").First() : "",
                        _Price_BaseQuantity = data.Descendants(cac + "Price").Elements(cbc + "BaseQuantity").Any() ? (string)data.Descendants(cac + "Price").Elements(cbc + "BaseQuantity").First() : "",
                        _Price_OrderableUnitFactorRate = data.Descendants(cac + "Price").Elements(cbc + "OrderableUnitFactorRate").Any() ? (string)data.Descendants(cac + "Price").Elements(cbc + "OrderableUnitFactorRate").First() : ""
                    })).ToList();

                    // Created only after ToList has run. A failure during projection therefore
                    // leaves InvoiceLines null, while a failure inside the loop leaves a partly
                    // filled list.
                    _oio_InvoiceLine.InvoiceLines = new List<InvoiceLineItem>();

                    // A failure in one line aborts the remaining lines and leaves a partly filled
                    // list, with one logged error.
                    foreach (var _col in _var)
                    {
                        // Fill_Invoice_AllowanceCharge catches and logs its own errors and always
                        // returns a list. A bad charge on one line gives that line an empty or
                        // short list and does not stop the remaining lines.
                        _oio_InvoiceLine.InvoiceLines.Add(new InvoiceLineItem()
                        {
                            ID = _col._ID,
                            InvoicedQuantity = _col._InvoicedQuantity,
                            LineExtensionAmount = _col._LineExtensionAmount,
                            Alternative_PriceAmount = _col._Alternative_PriceAmount,
                            Alternative_BaseQuantity = _col._Alternative_BaseQuantity,
                            Alternative_PriceTypeCode = _col._Alternative_PriceTypeCode,
                            AllowanceCharge = Fill_Invoice_AllowanceCharge(_col._AllowanceCharge),
                            TaxAmount = _col._TaxAmount,
                            TaxSubtotal_TaxableAmount = _col._TaxSubtotal_TaxableAmount,
                            TaxSubtotal_TaxAmount = _col._TaxSubtotal_TaxAmount,
                            TaxCategory_ID = _col._TaxCategory_ID,
                            TaxCategory_Percent = _col._TaxCategory_Percent,
                            TaxScheme_ID = _col._TaxScheme_ID,
                            TaxScheme_Name = _col._TaxScheme_Name,
                            Item_Description = _col._Item_Description,
                            Item_Name = _col._Item_Name,
                            Item_SellersItem_ID = _col._Item_SellersItem_ID,
                            Item_ManufacturersItem_ID = _col._Item_ManufacturersItem_ID,
                            Item_StandardItem_ID = _col._Item_StandardItem_ID,
                            Item_CommodityCode = _col._Item_CommodityCode,
                            Price_PriceAmount = _col._Price_PriceAmount,
                            Price_BaseQuantity = _col._Price_BaseQuantity,
                            Price_OrderableUnitFactorRate = _col._Price_OrderableUnitFactorRate
                        });
                    }
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_InvoiceLines (#set_InvoiceLines)", ex, ""); }

            return _oio_InvoiceLine;
        }

        /// <summary>
        /// InvoiceLineItem - AllowanceCharge
        /// </summary>
        public class InvoiceLineItem_AllowanceCharge : IEquatable <InvoiceLineItem_AllowanceCharge>
        {
            /// <summary>
            /// The charge's own cbc:ID, read as a direct child of the AllowanceCharge. It is ""
            /// when absent.
            /// </summary>
            public string ID { get; set; } = "";
            public string ChargeIndicator { get; set; } = "";
            public string AllowanceChargeReasonCode { get; set; } = "";
            public string AllowanceChargeReason { get; set; } = "";
            public string MultiplierFactorNumeric { get; set; } = "";
            public string Amount { get; set; } = "";
            public string BaseAmount { get; set; } = "";
            public string TaxCategory_ID { get; set; } = "";
            public string TaxCategory_Percent { get; set; } = "";
            public string TaxScheme_ID { get; set; } = "";
            public string TaxScheme_Name { get; set; } = "";

            /// <summary>
            /// Same layout as the document-level dump, but it starts with ID instead of
            /// Parent_Name.
            /// </summary>
            public override String ToString()
            {
                return ("ID: " + this.ID + "   ChargeIndicator: " + this.ChargeIndicator + "   AllowanceChargeReasonCode: " + this.AllowanceChargeReasonCode + "   AllowanceChargeReason: " + this.AllowanceChargeReason + "   MultiplierFactorNumeric: " + this.MultiplierFactorNumeric + "   Amount: " + this.Amount + "   BaseAmount: " + this.BaseAmount + "   TaxCategory_ID: " + this.TaxCategory_ID + "   TaxCategory_Percent: " + this.TaxCategory_Percent + "   TaxScheme_ID: " + this.TaxScheme_ID + "   TaxScheme_Name: " + this.TaxScheme_Name);
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                InvoiceLine_AllowanceCharge objAsPart = obj as InvoiceLine_AllowanceCharge;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            /// <summary>
            /// Equality depends only on AllowanceChargeReasonCode, the same rule as for
            /// document-level charges.
            /// </summary>
            public bool Equals(InvoiceLineItem_AllowanceCharge other)
            {
                if (other == null) return false;
                // Ordinal case-sensitive comparison of the reason codes. A null reason code on the
                // other item compares unequal.
                return (this.AllowanceChargeReasonCode.Equals(other.AllowanceChargeReasonCode));
            }
        }

        /// <summary>
        /// Fill InvoiceLine AllowanceCharge
        /// </summary>
        public static List<InvoiceLineItem_AllowanceCharge> Fill_Invoice_AllowanceCharge(XElement _Element)
        {
            /* InvoiceLine_AllowanceCharge_list */
            List<InvoiceLineItem_AllowanceCharge> _InvoiceLine_AllowanceCharge_list = new List<InvoiceLineItem_AllowanceCharge>();
            // The list is created before the try, so callers always receive a list, which is empty
            // when there are no charges or when the first read fails.
            try
            {
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // Elements, not Descendants, restricts this to direct children of the line.
                var _var = _Element.Elements(cac + "AllowanceCharge").Select(data => (new
                {
                    _ID = data.Elements(cbc + "ID").Any() ? (string)data.Elements(cbc + "ID").First() : "",
                    _ChargeIndicator = data.Elements(cbc + "ChargeIndicator").Any() ? (string)data.Elements(cbc + "ChargeIndicator").First() : "",
                    _AllowanceChargeReasonCode = data.Elements(cbc + "AllowanceChargeReasonCode").Any() ? (string)data.Elements(cbc + "AllowanceChargeReasonCode").First() : "",
                    _AllowanceChargeReason = data.Elements(cbc + "AllowanceChargeReason").Any() ? (string)data.Elements(cbc + "AllowanceChargeReason").First() : "",
                    _MultiplierFactorNumeric = data.Elements(cbc + "MultiplierFactorNumeric").Any() ? (string)data.Elements(cbc + "MultiplierFactorNumeric").First() : "",
                    _Amount = data.Elements(cbc + "Amount").Any() ? (string)data.Elements(cbc + "Amount").First() : "",
                    _BaseAmount = data.Elements(cbc + "BaseAmount").Any() ? (string)data.Elements(cbc + "BaseAmount").First() : "",
                    _TaxCategory_ID = data.Descendants(cac + "TaxCategory").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxCategory").Elements(cbc + "ID").First() : "",
                    _TaxCategory_Percent = data.Descendants(cac + "TaxCategory").Elements(cbc + "Percent").Any() ? (string)data.Descendants(cac + "TaxCategory").Elements(cbc + "Percent").First() : "",
                    _TaxScheme_ID = data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                    _TaxScheme_Name = data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : ""
                })).ToList();

                // A line with two direct AllowanceCharge children yields two items in document
                // order. Charges placed inside the line's Price are not seen by this method.
                foreach (var _col in _var)
                {
                    _InvoiceLine_AllowanceCharge_list.Add(new InvoiceLineItem_AllowanceCharge()
                    {
                        ID = _col._ID,
                        ChargeIndicator = _col._ChargeIndicator,
                        AllowanceChargeReasonCode = _col._AllowanceChargeReasonCode,
                        AllowanceChargeReason = _col._AllowanceChargeReason,
                        MultiplierFactorNumeric = _col._MultiplierFactorNumeric,
                        Amount = _col._Amount,
                        BaseAmount = _col._BaseAmount,
                        TaxCategory_ID = _col._TaxCategory_ID,
                        TaxCategory_Percent = _col._TaxCategory_Percent,
                        TaxScheme_ID = _col._TaxScheme_ID,
                        TaxScheme_Name = _col._TaxScheme_Name
                    });
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_Invoice_AllowanceCharge (#set_Invoice_AllowanceCharge)", ex, ""); }

            // Errors here are logged under this method's own #tag, separate from
            // Fill_InvoiceLines, and do not reach the caller's loop.
            return _InvoiceLine_AllowanceCharge_list;
        }

        #endregion InvoiceLine

        #region CreditNoteLines

        /// <summary>
        /// CreditNoteLine
        /// </summary>
        public class oio_CreditNoteLine
        {
            /// <summary>
            /// Null when the document has no CreditNoteLine.
            /// </summary>
            public List<CreditNoteLineItem> CreditNoteLines { get; set; }
        }

        /// <summary>
        /// Has no ManufacturersItem field, unlike invoice lines, so that value is not read for
        /// credit notes.
        /// </summary>
        public class CreditNoteLineItem : IEquatable<InvoiceLine_list> 
        {
            /// <summary>
            /// Mirrors InvoiceLineItem but reads CreditedQuantity in place of InvoicedQuantity.
            /// Every value is raw text with "" as the default.
            /// </summary>
            public string ID { get; set; } = "";
            /// <summary>
            /// Raw text of cbc:CreditedQuantity. Its attributes are not read.
            /// </summary>
            public string CreditedQuantity { get; set; } = "";
            public string LineExtensionAmount { get; set; } = "";
            public string Alternative_PriceAmount { get; set; } = "";
            public string Alternative_BaseQuantity { get; set; } = "";
            public string Alternative_PriceTypeCode { get; set; } = "";
            /// <summary>
            /// Unlike invoice lines, this holds the allowances and charges found under the line's
            /// Price element, not the direct children of the line.
            /// </summary>
            public List<CreditNoteLineItem_AllowanceCharge> AllowanceCharge { get; set; }
            public string TaxAmount { get; set; } = "";
            public string TaxSubtotal_TaxableAmount { get; set; } = "";
            public string TaxSubtotal_TaxAmount { get; set; } = "";
            public string TaxCategory_ID { get; set; } = "";
            public string TaxCategory_Percent { get; set; } = "";
            public string TaxScheme_ID { get; set; } = "";
            public string TaxScheme_Name { get; set; } = "";
            public string Item_Description { get; set; } = "";
            public string Item_Name { get; set; } = "";
            public string Item_SellersItem_ID { get; set; } = "";
            public string Item_StandardItem_ID { get; set; } = "";
            public string Item_CommodityCode { get; set; } = "";
            public string Price_PriceAmount { get; set; } = "";
            public string Price_BaseQuantity { get; set; } = "";
            public string Price_OrderableUnitFactorRate { get; set; } = "";

            /// <summary>
            /// Same field order as the invoice line dump, with CreditedQuantity in the second
            /// position.
            /// </summary>
            public override String ToString()
            {
                return ("ID: " + this.ID + "   CreditedQuantity: " + this.CreditedQuantity + "   LineExtensionAmount: " + this.LineExtensionAmount + "   Alternative_PriceAmount: " + this.Alternative_PriceAmount + "   Alternative_BaseQuantity: " + this.Alternative_BaseQuantity + "   Alternative_PriceTypeCode: " + this.Alternative_PriceTypeCode + "   TaxAmount: " + this.TaxAmount + "   TaxSubtotal_TaxableAmount: " + this.TaxSubtotal_TaxableAmount + "   TaxSubtotal_TaxAmount: " + this.TaxSubtotal_TaxAmount + "   TaxCategory_ID: " + this.TaxCategory_ID + "   TaxCategory_Percent: " + this.TaxCategory_Percent + "   TaxScheme_ID: " + this.TaxScheme_ID + "   TaxScheme_Name: " + this.TaxScheme_Name + "   Item_Description: " + this.Item_Description + "   Item_Name: " + this.Item_Name + "   Item_SellersItem_ID: " + this.Item_SellersItem_ID + "   Item_StandardItem_ID: " + this.Item_StandardItem_ID + "   Item_CommodityCode: " + this.Item_CommodityCode + "   Price_PriceAmount: " + this.Price_PriceAmount + "   Price_BaseQuantity: " + this.Price_BaseQuantity + "   Price_OrderableUnitFactorRate: " + this.Price_OrderableUnitFactorRate);
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                InvoiceLine_list objAsPart = obj as InvoiceLine_list;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            public bool Equals(InvoiceLine_list other)
            {
                if (other == null) return false;
                // As for invoice lines, only ID is compared, ordinal and case-sensitive, so "1"
                // and "01" differ.
                return (this.ID.Equals(other.ID));
            }
        }

        /// <summary>
        /// Fill CreditNoteLines
        /// </summary>
        public static oio_CreditNoteLine Fill_CreditNoteLines(XDocument OIO_file)
        {
            oio_CreditNoteLine _oio_CreditNoteLine = new oio_CreditNoteLine();

            /* Lines */
            try
            {
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // Invoice documents have no CreditNoteLine, so for them CreditNoteLines stays
                // null.
                if (OIO_file.Descendants(cac + "CreditNoteLine").Any())
                {
                    // Same projection as in Fill_InvoiceLines except for CreditedQuantity and the
                    // absence of a manufacturer item ID. The line element is passed along in
                    // _AllowanceCharge for Fill_CreditNote_AllowanceCharge.
                    var _var = OIO_file.Descendants(cac + "CreditNoteLine").Select(data => (new
                    {
                        _ID = data.Elements(cbc + "ID").Any() ? (string)data.Elements(cbc + "ID").First() : "",
                        _CreditedQuantity = data.Elements(cbc + "CreditedQuantity").Any() ? (string)data.Elements(cbc + "CreditedQuantity").First() : "",
                        _LineExtensionAmount = data.Elements(cbc + "LineExtensionAmount").Any() ? (string)data.Elements(cbc + "LineExtensionAmount").First() : "",
                        _Alternative_PriceAmount = data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceAmount").Any() ? (string)data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceAmount").First() : "",
                        _Alternative_BaseQuantity = data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "BaseQuantity").Any() ? (string)data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "BaseQuantity").First() : "",
                        _Alternative_PriceTypeCode = data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceTypeCode").Any() ? (string)data.Descendants(cac + "PricingReference").Descendants(cac + "AlternativeConditionPrice").Elements(cbc + "PriceTypeCode").First() : "",
                        _AllowanceCharge = data,
                        _TaxAmount = data.Descendants(cac + "TaxTotal").Elements(cbc + "TaxAmount").Any() ? (string)data.Descendants(cac + "TaxTotal").Elements(cbc + "TaxAmount").First() : "",
                        _TaxSubtotal_TaxableAmount = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxableAmount").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxableAmount").First() : "",
                        _TaxSubtotal_TaxAmount = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxAmount").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Elements(cbc + "TaxAmount").First() : "",
                        _TaxCategory_ID = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "ID").First() : "",
                        _TaxCategory_Percent = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "Percent").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Elements(cbc + "Percent").First() : "",
                        _TaxScheme_ID = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                        _TaxScheme_Name = data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "TaxTotal").Descendants(cac + "TaxSubtotal").Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : "",
                        _Item_Description = data.Descendants(cac + "Item").Elements(cbc + "Description").Any() ? (string)data.Descendants(cac + "Item").Elements(cbc + "Description").First() : "",
                        _Item_Name = data.Descendants(cac + "Item").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "Item").Elements(cbc + "Name").First() : "",
                        _Item_SellersItem_ID = data.Descendants(cac + "Item").Descendants(cac + "SellersItemIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "SellersItemIdentification").Elements(cbc + "ID").First() : "",
                        _Item_StandardItem_ID = data.Descendants(cac + "Item").Descendants(cac + "StandardItemIdentification").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "StandardItemIdentification").Elements(cbc + "ID").First() : "",
                        _Item_CommodityCode = data.Descendants(cac + "Item").Descendants(cac + "CommodityClassification").Elements(cbc + "CommodityCode").Any() ? (string)data.Descendants(cac + "Item").Descendants(cac + "CommodityClassification").Elements(cbc + "CommodityCode").First() : "",
                        _Price_PriceAmount = data.Descendants(cac + "Price").Elements(cbc + "PriceAmount").Any() ? (string)data.Descendants(cac + "Price").Elements(cbc + "PriceAmount").First() : "",
                        _Price_BaseQuantity = data.Descendants(cac + "Price").Elements(cbc + "BaseQuantity").Any() ? (string)data.Descendants(cac + "Price").Elements(cbc + "BaseQuantity").First() : "",
                        _Price_OrderableUnitFactorRate = data.Descendants(cac + "Price").Elements(cbc + "OrderableUnitFactorRate").Any() ? (string)data.Descendants(cac + "Price").Elements(cbc + "OrderableUnitFactorRate").First() : ""
                    })).ToList();

                    // Created only after ToList has finished, so a failure while projecting leaves
                    // CreditNoteLines null rather than empty.
                    _oio_CreditNoteLine.CreditNoteLines = new List<CreditNoteLineItem>();

                    // As with invoice lines, an exception stops the loop and keeps the lines read
                    // so far.
                    foreach (var _col in _var)
                    {
                        // Each line's charges come from Fill_CreditNote_AllowanceCharge, which
                        // searches under Price. A credit note line's direct AllowanceCharge
                        // children are therefore not collected.
                        _oio_CreditNoteLine.CreditNoteLines.Add(new CreditNoteLineItem()
                        {
                            ID = _col._ID,
                            CreditedQuantity = _col._CreditedQuantity,
                            LineExtensionAmount = _col._LineExtensionAmount,
                            Alternative_PriceAmount = _col._Alternative_PriceAmount,
                            Alternative_BaseQuantity = _col._Alternative_BaseQuantity,
                            Alternative_PriceTypeCode = _col._Alternative_PriceTypeCode,
                            AllowanceCharge = Fill_CreditNote_AllowanceCharge(_col._AllowanceCharge),
                            TaxAmount = _col._TaxAmount,
                            TaxSubtotal_TaxableAmount = _col._TaxSubtotal_TaxableAmount,
                            TaxSubtotal_TaxAmount = _col._TaxSubtotal_TaxAmount,
                            TaxCategory_ID = _col._TaxCategory_ID,
                            TaxCategory_Percent = _col._TaxCategory_Percent,
                            TaxScheme_ID = _col._TaxScheme_ID,
                            TaxScheme_Name = _col._TaxScheme_Name,
                            Item_Description = _col._Item_Description,
                            Item_Name = _col._Item_Name,
                            Item_SellersItem_ID = _col._Item_SellersItem_ID,
                            Item_StandardItem_ID = _col._Item_StandardItem_ID,
                            Item_CommodityCode = _col._Item_CommodityCode,
                            Price_PriceAmount = _col._Price_PriceAmount,
                            Price_BaseQuantity = _col._Price_BaseQuantity,
                            Price_OrderableUnitFactorRate = _col._Price_OrderableUnitFactorRate
                        });
                    }
                }
            }
            catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_CreditNoteLines (#set_CreditNoteLines)", ex, ""); }

            return _oio_CreditNoteLine;
        }

        /// <summary>
        /// CreditNote AllowanceCharge
        /// </summary>
        public class CreditNoteLineItem_AllowanceCharge : IEquatable<CreditNoteLineItem_AllowanceCharge>
        {
            /// <summary>
            /// Same fields as InvoiceLineItem_AllowanceCharge. The values come from AllowanceCharge
            /// elements that are direct children of a Price somewhere in the credit note line.
            /// </summary>
            public string ID { get; set; } = "";
            public string ChargeIndicator { get; set; } = "";
            public string AllowanceChargeReasonCode { get; set; } = "";
            public string AllowanceChargeReason { get; set; } = "";
            public string MultiplierFactorNumeric { get; set; } = "";
            public string Amount { get; set; } = "";
            public string BaseAmount { get; set; } = "";
            public string TaxCategory_ID { get; set; } = "";
            public string TaxCategory_Percent { get; set; } = "";
            public string TaxScheme_ID { get; set; } = "";
            public string TaxScheme_Name { get; set; } = "";

            public override String ToString()
            {
                return ("ID: " + this.ID + "   ChargeIndicator: " + this.ChargeIndicator + "   AllowanceChargeReasonCode: " + this.AllowanceChargeReasonCode + "   AllowanceChargeReason: " + this.AllowanceChargeReason + "   MultiplierFactorNumeric: " + this.MultiplierFactorNumeric + "   Amount: " + this.Amount + "   BaseAmount: " + this.BaseAmount + "   TaxCategory_ID: " + this.TaxCategory_ID + "   TaxCategory_Percent: " + this.TaxCategory_Percent + "   TaxScheme_ID: " + this.TaxScheme_ID + "   TaxScheme_Name: " + this.TaxScheme_Name);
            }

            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                InvoiceLine_AllowanceCharge objAsPart = obj as InvoiceLine_AllowanceCharge;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            /// <summary>
            /// Equality depends only on AllowanceChargeReasonCode.
            /// </summary>
            public bool Equals(CreditNoteLineItem_AllowanceCharge other)
            {
                if (other == null) return false;
                // Ordinal case-sensitive comparison of reason codes only. Amounts and indicators
                // do not affect the result.
                return (this.AllowanceChargeReasonCode.Equals(other.AllowanceChargeReasonCode));
            }
        }

        /// <summary>
        /// Fill CreditNoteLine AllowanceCharge
        /// </summary>
        public static List<CreditNoteLineItem_AllowanceCharge> Fill_CreditNote_AllowanceCharge(XElement _Element)
        {
            /* InvoiceLine_AllowanceCharge_list */
            List<CreditNoteLineItem_AllowanceCharge> _InvoiceLine_AllowanceCharge_list = new List<CreditNoteLineItem_AllowanceCharge>();
            // The result list exists before the try, so this method always returns a list, which
            // may be empty.
            try
            {
                XNamespace cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
                XNamespace cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

                // Descendants(Price) also reaches Price inside AlternativeConditionPrice, so
                // charges attached there are included too.
                var _var = _Element.Descendants(cac + "Price").Elements(cac + "AllowanceCharge").Select(data => (new
                {
                    _ID = data.Elements(cbc + "ID").Any() ? (string)data.Elements(cbc + "ID").First() : "",
                    _ChargeIndicator = data.Elements(cbc + "ChargeIndicator").Any() ? (string)data.Elements(cbc + "ChargeIndicator").First() : "",
                    _AllowanceChargeReasonCode = data.Elements(cbc + "AllowanceChargeReasonCode").Any() ? (string)data.Elements(cbc + "AllowanceChargeReasonCode").First() : "",
                    _AllowanceChargeReason = data.Elements(cbc + "AllowanceChargeReason").Any() ? (string)data.Elements(cbc + "AllowanceChargeReason").First() : "",
                    _MultiplierFactorNumeric = data.Elements(cbc + "MultiplierFactorNumeric").Any() ? (string)data.Elements(cbc + "MultiplierFactorNumeric").First() : "",
                    _Amount = data.Elements(cbc + "Amount").Any() ? (string)data.Elements(cbc + "Amount").First() : "",
                    _BaseAmount = data.Elements(cbc + "BaseAmount").Any() ? (string)data.Elements(cbc + "BaseAmount").First() : "",
                    _TaxCategory_ID = data.Descendants(cac + "TaxCategory").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxCategory").Elements(cbc + "ID").First() : "",
                    _TaxCategory_Percent = data.Descendants(cac + "TaxCategory").Elements(cbc + "Percent").Any() ? (string)data.Descendants(cac + "TaxCategory").Elements(cbc + "Percent").First() : "",
                    _TaxScheme_ID = data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").Any() ? (string)data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "ID").First() : "",
                    _TaxScheme_Name = data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").Any() ? (string)data.Descendants(cac + "TaxCategory").Descendants(cac + "TaxScheme").Elements(cbc + "Name").First() : ""
                })).ToList();

                // One item per matching AllowanceCharge, in document order. A line whose Price
                // holds one charge yields a single-item list, and a line with no Price yields an
                // empty one.
                foreach (var _col in _var)
                {
                    _InvoiceLine_AllowanceCharge_list.Add(new CreditNoteLineItem_AllowanceCharge()
                    {
                        ID = _col._ID,
                        ChargeIndicator = _col._ChargeIndicator,
                        AllowanceChargeReasonCode = _col._AllowanceChargeReasonCode,
                        AllowanceChargeReason = _col._AllowanceChargeReason,
                        MultiplierFactorNumeric = _col._MultiplierFactorNumeric,
                        Amount = _col._Amount,
                        BaseAmount = _col._BaseAmount,
                        TaxCategory_ID = _col._TaxCategory_ID,
                        TaxCategory_Percent = _col._TaxCategory_Percent,
                        TaxScheme_ID = _col._TaxScheme_ID,
                        TaxScheme_Name = _col._TaxScheme_Name
                    });
                }
            } catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "oio_import.cs Fill_CreditNote_AllowanceCharge (#set_CreditNote_AllowanceCharge)", ex, ""); }

            // Returned even after a logged failure, holding whatever was added before the
            // exception, which is nothing if the projection itself failed.
            return _InvoiceLine_AllowanceCharge_list;
        }

        #endregion CreditNoteLines
    }
}
