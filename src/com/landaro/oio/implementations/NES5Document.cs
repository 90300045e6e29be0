/*
 * Builds an OIOUBL XML document from an IDataDocument. CreateDocument makes a fresh XmlDocument
 * and namespace manager, lets the subclass register its prefixes, and reads the currency once. It
 * then calls the subclass's header, body and per-line hooks, with MoveToLine before each line. The
 * subclass creates root; the protected helpers append the shared parts below root or below a given
 * parent, reading named values from data and agency ids from rules. Elements appear in the order
 * of the calls. Amounts are formatted as text by the data document and parsed back with
 * OIOFormatting.GetCulture only to decide whether optional parts are written.
 */
using System;
using System.Xml;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
    /// <summary>
    /// Builds an OIOUBL document (NES profile 5) from a data document: the subclass names the
    /// namespaces, writes the root and the document-specific body and lines; this class holds the
    /// shared parts (notes, references, parties, allowances, tax totals, monetary totals).
    /// </summary>
    public abstract class NES5Document
    {
        /// <summary>
        /// The data document supplies every value. Line values depend on the line it was last moved
        /// to.
        /// </summary>
        protected IDataDocument data;
        protected IRules rules;
        /// <summary>
        /// doc and ns are replaced on each CreateDocument call, so elements belong only to the
        /// document being built.
        /// </summary>
        protected XmlDocument doc;
        protected XmlNamespaceManager ns;
        /// <summary>
        /// Parent used by the helper overloads without a parent argument. It is null until the
        /// subclass sets it, so those overloads can only be used after that.
        /// </summary>
        protected XmlElement root;
        /// <summary>
        /// Set once per build, before any element is made; CreateAmount stamps it on every amount.
        /// </summary>
        protected string currencyAbbreviation;

        /// <summary>
        /// Only stores the sources. Nothing is built until CreateDocument is called.
        /// </summary>
        protected NES5Document(IDataDocument d, IRules r)
        {
            data = d;
            rules = r;
        }

        public abstract string UBLVersionID { get; }
        public abstract string UBLCustomizationID { get; }
        public abstract string ProfileID { get; }

        /// <summary>
        /// A PDF of the document as base64; when set it is embedded as an additional document reference.
        /// </summary>
        public string Attachment { get; set; }

        /// <summary>
        /// CreateElement takes each element's namespace URI from ns by its prefix, so every prefix
        /// used, such as cbc and cac, must be added here first.
        /// </summary>
        protected abstract void AddNameSpaces();
        protected abstract void CreateHeader();
        protected abstract void CreateBody();
        /// <summary>
        /// Called once per line, right after MoveToLine, so it reads line values for that line
        /// through data.
        /// </summary>
        protected abstract void CreateLine();

        /// <summary>
        /// Builds the whole document: namespaces, root, body, then one line element per document line.
        /// </summary>
        public XmlDocument CreateDocument()
        {
            doc = new XmlDocument();
            ns = new XmlNamespaceManager(doc.NameTable);
            AddNameSpaces();
            currencyAbbreviation = data.GetValueByName("Valuta");
            CreateHeader();
            CreateBody();
            // Three lines give MoveToLine(0), (1) and (2), each followed by CreateLine. With no
            // lines, no line elements are made.
            for (int i = 0; i < data.LineCount; i++)
            {
                data.MoveToLine(i);
                CreateLine();
            }
            return doc;
        }

        #region Elements
        protected XmlElement CreateElement(string prefix, string name, string value)
        {
            return CreateElement(root, prefix, name, value);
        }

        /// <summary>
        /// Appends prefix:name to the parent; an empty value gives an element without text, to be
        /// filled with children.
        /// </summary>
        protected XmlElement CreateElement(XmlElement parent, string prefix, string name, string value)
        {
            // The namespace URI comes from the prefix registered in AddNameSpaces.
            XmlElement element = doc.CreateElement(prefix, name, ns.LookupNamespace(prefix));
            // A null or empty value leaves the element without text. A value made only of spaces
            // is still written.
            if (!string.IsNullOrEmpty(value))
                element.InnerText = value;
            parent.AppendChild(element);
            return element;
        }

        protected void CreateAttribute(XmlElement element, string name, string value)
        {
            element.SetAttribute(name, value);
        }

        private XmlElement CreateAmount(XmlElement parent, string name, string amount)
        {
            XmlElement element = CreateElement(parent, "cbc", name, amount);
            CreateAttribute(element, "currencyID", currencyAbbreviation);
            return element;
        }

        private static decimal Parse(string value)
        {
            // Empty text reads as zero, so a missing amount counts as not above zero. Other text
            // must parse in OIOFormatting.GetCulture, or Decimal.Parse throws.
            return value == "" ? 0m : Decimal.Parse(value, OIOFormatting.GetCulture);
        }
        #endregion

        #region Header parts
        protected void CreateNotes()
        {
            // One Note element under root for each note, in order.
            foreach (string note in data.Notes)
                CreateElement("cbc", "Note", note);
        }

        /// <summary>
        /// The order reference when the document has one, then the attached PDF if any.
        /// </summary>
        protected void CreateOrderReference()
        {
            string reference = data.GetValueByName("OrdreReference");
            // Without a reference, no OrderReference element is written.
            if (reference != "")
            {
                XmlElement order = CreateElement("cac", "OrderReference", "");
                CreateElement(order, "cbc", "ID", reference);
            }
            if (!string.IsNullOrEmpty(Attachment))
            {
                XmlElement additional = CreateElement("cac", "AdditionalDocumentReference", "");
                // The embedded PDF is identified by the document number and named after it, e.g.
                // BilagsNr.pdf.
                CreateElement(additional, "cbc", "ID", data.GetValueByName("BilagsNr"));
                XmlElement attachment = CreateElement(additional, "cac", "Attachment", "");
                XmlElement binary = CreateElement(attachment, "cbc", "EmbeddedDocumentBinaryObject", Attachment);
                CreateAttribute(binary, "mimeCode", "application/pdf");
                CreateAttribute(binary, "encodingCode", "Base64");
                CreateAttribute(binary, "filename", data.GetValueByName("BilagsNr") + ".pdf");
            }
        }

        protected void CreateAccountingSupplierParty()
        {
            XmlElement supplier = CreateElement("cac", "AccountingSupplierParty", "");
            // The supplier is passed an empty contact, so it never gets a Contact element.
            CreateParty(supplier, data.GetValueByName("LevEndPointID"), data.GetValueByName("LevMomsNr"), data.GetValueByName("LevNavn"),
                data.GetValueByName("LevGade"), data.GetValueByName("LevPostNr"), data.GetValueByName("LevBy"), "");
        }

        protected void CreateAccountingCustomerParty()
        {
            XmlElement customer = CreateElement("cac", "AccountingCustomerParty", "");
            CreateParty(customer, data.GetValueByName("KundeEAN"), data.GetValueByName("KundeCVR"), data.GetValueByName("KundeNavn"),
                data.GetValueByName("KundeGade"), data.GetValueByName("KundePostNr"), data.GetValueByName("KundeBy"), data.GetValueByName("KundeKontakt"));
        }

        /// <summary>
        /// A party with its GLN endpoint, name, address, VAT scheme, legal entity and, for the
        /// customer, the contact (reference person).
        /// </summary>
        private void CreateParty(XmlElement parent, string gln, string vatNo, string name, string street, string zip, string city, string contact)
        {
            XmlElement party = CreateElement(parent, "cac", "Party", "");

            // Always written: an empty GLN gives an empty EndpointID that still carries its scheme
            // attributes.
            XmlElement endpoint = CreateElement(party, "cbc", "EndpointID", gln);
            CreateAttribute(endpoint, "schemeAgencyID", rules.GetAgencyID("urn:oioubl:scheme:endpointid-1.1", "GLN"));
            CreateAttribute(endpoint, "schemeID", "GLN");

            // Without a VAT number, the party gets no PartyIdentification, no PartyTaxScheme and
            // no legal CompanyID; it keeps only its endpoint, name, address and registration name.
            if (vatNo != "")
            {
                XmlElement identification = CreateElement(party, "cac", "PartyIdentification", "");
                XmlElement id = CreateElement(identification, "cbc", "ID", CvrWithPrefix(vatNo));
                CreateAttribute(id, "schemeID", "DK:CVR");
            }

            XmlElement partyName = CreateElement(party, "cac", "PartyName", "");
            CreateElement(partyName, "cbc", "Name", name);

            XmlElement address = CreateElement(party, "cac", "PostalAddress", "");
            // Every address is written in the StructuredLax format, with the country fixed to DK.
            XmlElement format = CreateElement(address, "cbc", "AddressFormatCode", "StructuredLax");
            CreateAttribute(format, "listAgencyID", "320");
            CreateAttribute(format, "listID", "urn:oioubl:codelist:addressformatcode-1.1");
            CreateElement(address, "cbc", "StreetName", street);
            CreateElement(address, "cbc", "CityName", city);
            CreateElement(address, "cbc", "PostalZone", zip);
            XmlElement country = CreateElement(address, "cac", "Country", "");
            CreateElement(country, "cbc", "IdentificationCode", "DK");

            if (vatNo != "")
            {
                XmlElement taxScheme = CreateElement(party, "cac", "PartyTaxScheme", "");
                XmlElement companyID = CreateElement(taxScheme, "cbc", "CompanyID", CvrWithPrefix(vatNo));
                CreateAttribute(companyID, "schemeID", "DK:SE");
                CreateVatScheme(taxScheme);
            }

            XmlElement legal = CreateElement(party, "cac", "PartyLegalEntity", "");
            CreateElement(legal, "cbc", "RegistrationName", name);
            if (vatNo != "")
            {
                XmlElement legalID = CreateElement(legal, "cbc", "CompanyID", CvrWithPrefix(vatNo));
                CreateAttribute(legalID, "schemeID", "DK:CVR");
            }

            if (contact != "")
            {
                XmlElement contactElement = CreateElement(party, "cac", "Contact", "");
                CreateElement(contactElement, "cbc", "ID", contact);
            }
        }

        /// <summary>
        /// Danish CVR/SE numbers are written with the DK prefix: 12345678 gives DK12345678.
        /// </summary>
        private static string CvrWithPrefix(string number)
        {
            // Spaces are removed first, and the DK test ignores case. For example, dk 1234 5678
            // gives dk12345678 and then DK12345678.
            number = number.Replace(" ", "");
            return number.StartsWith("DK", StringComparison.OrdinalIgnoreCase) ? number.ToUpperInvariant() : "DK" + number;
        }

        protected int CreateHeaderAllowance(int lineNo)
        {
            // The document discount (Rabat) is written as an allowance, with ChargeIndicator
            // false.
            return CreateHeaderAllowanceCharge(lineNo, false, "Rabat");
        }

        protected int CreateHeaderCharge(int lineNo)
        {
            // The fee (Gebyr) is written as a charge, with ChargeIndicator true.
            return CreateHeaderAllowanceCharge(lineNo, true, "Gebyr");
        }

        /// <summary>
        /// Writes one header AllowanceCharge when the named amount is above zero, numbered after
        /// lineNo; returns the last number used.
        /// </summary>
        private int CreateHeaderAllowanceCharge(int lineNo, bool charge, string valueName)
        {
            // The amount text is parsed only for the test below and is written unchanged.
            string amount = data.GetValueByName(valueName);
            // Zero, negative or empty amounts write nothing and return lineNo unchanged. Starting
            // from 0 with Rabat 25.00 and Gebyr 0.00, the allowance gets ID 1 and both calls
            // return 1.
            if (Parse(amount) <= 0)
                return lineNo;

            lineNo++;
            XmlElement allowance = CreateElement("cac", "AllowanceCharge", "");
            CreateElement(allowance, "cbc", "ID", lineNo.ToString());
            CreateElement(allowance, "cbc", "ChargeIndicator", charge ? "true" : "false");
            CreateElement(allowance, "cbc", "AllowanceChargeReason", valueName);
            // The factor is 1, so BaseAmount and Amount carry the same value.
            CreateElement(allowance, "cbc", "MultiplierFactorNumeric", "1");
            CreateElement(allowance, "cbc", "SequenceNumeric", "1");
            CreateAmount(allowance, "Amount", amount);
            CreateAmount(allowance, "BaseAmount", amount);
            // Uses the header VAT percent, the same one the header tax total uses.
            TaxCategory(allowance, data.GetValueByName("MomsPct"));
            return lineNo;
        }
        #endregion

        #region Tax and totals
        /// <summary>
        /// A VAT TaxTotal with one subtotal: tax amount, taxable amount and the VAT category.
        /// </summary>
        protected void CreateTaxTotal(XmlElement parent, string taxAmount, string taxableAmount, string percent)
        {
            // The tax amount is written twice, on the total and on its single subtotal.
            XmlElement taxTotal = CreateElement(parent, "cac", "TaxTotal", "");
            CreateAmount(taxTotal, "TaxAmount", taxAmount);
            XmlElement subtotal = CreateElement(taxTotal, "cac", "TaxSubtotal", "");
            CreateAmount(subtotal, "TaxableAmount", taxableAmount);
            CreateAmount(subtotal, "TaxAmount", taxAmount);
            TaxCategory(subtotal, percent);
        }

        /// <summary>
        /// A TaxTotal for the excise duty on electricity (tax scheme 21, Elafgift).
        /// </summary>
        protected void CreateTaxTotalForExciseOnElectricalProducts(XmlElement parent, string amount)
        {
            XmlElement taxTotal = CreateElement(parent, "cac", "TaxTotal", "");
            CreateAmount(taxTotal, "TaxAmount", amount);
            XmlElement subtotal = CreateElement(taxTotal, "cac", "TaxSubtotal", "");
            // The taxable amount and the tax amount are both the given excise amount. The category
            // is StandardRated and has no percent.
            CreateAmount(subtotal, "TaxableAmount", amount);
            CreateAmount(subtotal, "TaxAmount", amount);
            XmlElement category = CreateElement(subtotal, "cac", "TaxCategory", "");
            XmlElement id = CreateElement(category, "cbc", "ID", "StandardRated");
            CreateAttribute(id, "schemeAgencyID", "320");
            CreateAttribute(id, "schemeID", "urn:oioubl:id:taxcategoryid-1.1");
            XmlElement scheme = CreateElement(category, "cac", "TaxScheme", "");
            XmlElement schemeID = CreateElement(scheme, "cbc", "ID", "21");
            CreateAttribute(schemeID, "schemeAgencyID", "320");
            CreateAttribute(schemeID, "schemeID", "urn:oioubl:id:taxschemeid-1.1");
            CreateElement(scheme, "cbc", "Name", "Elafgift");
        }

        /// <summary>
        /// The VAT category: StandardRated with its percent when above zero, else ZeroRated.
        /// </summary>
        protected void TaxCategory(XmlElement parent, string percent)
        {
            XmlElement category = CreateElement(parent, "cac", "TaxCategory", "");
            // A percent of 25 gives StandardRated with Percent 25. A percent of '' or 0 gives
            // ZeroRated with Percent 0.
            XmlElement id = CreateElement(category, "cbc", "ID", Parse(percent) > 0 ? "StandardRated" : "ZeroRated");
            CreateAttribute(id, "schemeAgencyID", "320");
            CreateAttribute(id, "schemeID", "urn:oioubl:id:taxcategoryid-1.1");
            CreateElement(category, "cbc", "Percent", percent == "" ? "0" : percent);
            CreateVatScheme(category);
        }

        private void CreateVatScheme(XmlElement parent)
        {
            XmlElement scheme = CreateElement(parent, "cac", "TaxScheme", "");
            // Every VAT category and PartyTaxScheme uses this same scheme, 63 Moms.
            XmlElement schemeID = CreateElement(scheme, "cbc", "ID", "63");
            CreateAttribute(schemeID, "schemeAgencyID", "320");
            CreateAttribute(schemeID, "schemeID", "urn:oioubl:id:taxschemeid-1.1");
            CreateElement(scheme, "cbc", "Name", "Moms");
        }

        /// <summary>
        /// LegalMonetaryTotal: line total, tax, total incl. tax, allowance and charge totals when
        /// above zero, and the payable amount.
        /// </summary>
        protected void CreateLegalMonetaryTotals()
        {
            XmlElement totals = CreateElement("cac", "LegalMonetaryTotal", "");
            // The line total is the header Subtotal, not a sum computed over the line elements.
            CreateAmount(totals, "LineExtensionAmount", data.GetValueByName("Subtotal"));
            CreateAmount(totals, "TaxExclusiveAmount", data.GetValueByName("Moms"));
            CreateAmount(totals, "TaxInclusiveAmount", data.GetValueByName("Ialt"));
            // These totals use the same above-zero test as CreateHeaderAllowanceCharge. A total
            // therefore appears exactly when its header AllowanceCharge would be written.
            if (Parse(data.GetValueByName("Rabat")) > 0)
                CreateAmount(totals, "AllowanceTotalAmount", data.GetValueByName("Rabat"));
            if (Parse(data.GetValueByName("Gebyr")) > 0)
                CreateAmount(totals, "ChargeTotalAmount", data.GetValueByName("Gebyr"));
            // The payable amount repeats Ialt, the same value as TaxInclusiveAmount.
            CreateAmount(totals, "PayableAmount", data.GetValueByName("Ialt"));
        }
        #endregion
    }
}
