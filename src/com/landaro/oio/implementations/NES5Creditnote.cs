/*
 * Builds an OIOUBL CreditNote XML document in the UBL 2.0 CreditNote namespace, using the
 * document, root element, namespace manager, data source and element helpers of NES5Document.
 * AddNameSpaces registers each prefix, and CreateHeader reads them back to make the declaration
 * and the CreditNote root with those prefixes declared. CreateBody then appends the header-level
 * elements, and CreateLine appends one CreditNoteLine from the data's current line values. So
 * AddNameSpaces must run before CreateHeader, and CreateHeader must run before anything is
 * appended to root.
 */
using System;
using System.Xml;
using com.landaro.oio.interfaces;

namespace com.landaro.oio.implementations
{
    public class NES5Creditnote:NES5Document
    {
        /// <summary>
        /// Builds the data source from the credit note number and pairs it with a new RulesImpl.
        /// </summary>
        public NES5Creditnote(string creditnoteNo,string userName, int documentType)
            : this(new DataCreditnote(creditnoteNo, userName, documentType), new RulesImpl()) { }
        /// <summary>
        /// Takes any data source and rules, so other IDataDocument implementations can feed the
        /// same XML layout.
        /// </summary>
        public NES5Creditnote(IDataDocument d, IRules r):base(d, r){ }
        /// <summary>
        /// CreateBody writes these three fixed values as UBLVersionID, CustomizationID and
        /// ProfileID.
        /// </summary>
        public override string ProfileID
        {
            get { return "urn:www.nesubl.eu:profiles:profile5:ver2.0"; }
        }
        public override string UBLVersionID
        {
            get { return "2.0"; }
        }
        public override string UBLCustomizationID
        {
            get { return "OIOUBL-2.01"; }
        }

        protected override void CreateHeader()
        {
            XmlDeclaration decl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            // An empty prefix with the default namespace gives an unprefixed CreditNote root in
            // the namespace registered under the empty key.
            root = doc.CreateElement("", "CreditNote", ns.LookupNamespace(""));

            root.SetAttribute("xmlns:cac", ns.LookupNamespace("cac"));
            root.SetAttribute("xmlns:cbc", ns.LookupNamespace("cbc"));
            root.SetAttribute("xmlns:ccts", ns.LookupNamespace("ccts"));
            root.SetAttribute("xmlns:sdt", ns.LookupNamespace("sdt"));
            root.SetAttribute("xmlns:udt", ns.LookupNamespace("udt"));
            root.SetAttribute("xmlns:ext", ns.LookupNamespace("ext"));
            root.SetAttribute("xmlns:xsi", ns.LookupNamespace("xsi"));
            // The three-argument SetAttribute puts schemaLocation in the xsi namespace. Its value
            // is the namespace-and-file pair stored under the schemaLocation key.
            root.SetAttribute("schemaLocation", ns.LookupNamespace("xsi"), ns.LookupNamespace("schemaLocation"));

            // The declaration is appended before the root, so it comes first in the document.
            doc.AppendChild(decl);
            doc.AppendChild(root);
        }
        protected override void CreateBody()
        {
            // Each call appends in turn, so the order of calls here is the element order in the
            // output.
            CreateElement("cbc", "UBLVersionID", UBLVersionID);
            CreateElement("cbc", "CustomizationID", UBLCustomizationID);
            XmlElement profile=CreateElement("cbc", "ProfileID", ProfileID);
            CreateAttribute(profile, "schemeAgencyID","320");
            CreateAttribute(profile, "schemeID","urn:oioubl:id:profileid-1.2");
            CreateElement("cbc", "ID", data.GetValueByName("BilagsNr"));
            CreateElement("cbc", "CopyIndicator", "false");
            // A new Guid is made each time, so two runs for the same credit note give different
            // UUIDs.
            CreateElement("cbc", "UUID",Guid.NewGuid().ToString());
            CreateElement("cbc", "IssueDate", data.GetValueByName("BilagsDato"));
            CreateNotes();
            CreateElement("cbc", "DocumentCurrencyCode", data.GetValueByName("Valuta"));

            // AccountingCost is written only when FinansStreng is not empty.
            if (!data.GetValueByName("FinansStreng").Equals(""))
                CreateElement("cbc", "AccountingCost", data.GetValueByName("FinansStreng"));
            CreateOrderReference();
            CreateAccountingSupplierParty();
            CreateAccountingCustomerParty();
            // Allowances start at 0, and the value they return is where the charge step starts.
            int nextAvailableChargeID = CreateHeaderAllowance(0);
            nextAvailableChargeID=CreateHeaderCharge(nextAvailableChargeID);

            CreateTaxTotal(root, data.GetValueByName("Moms"), data.GetValueByName("Momspligtigt"), data.GetValueByName("MomsPct"));
            //Handle tax
            double punktAfgift = double.Parse(data.GetValueByName("Punktafgift"), OIOFormatting.GetCulture);
            if (punktAfgift > 0)
                CreateTaxTotalForExciseOnElectricalProducts(root, data.GetValueByName("Punktafgift"));

            CreateLegalMonetaryTotals();
        }
        protected override void CreateLine()
        {
            XmlElement line = CreateElement("cac", "CreditNoteLine","");
            CreateElement(line, "cbc", "ID", data.GetValueByName("LinieNr"));
            XmlElement linequantity = CreateElement(line, "cbc", "CreditedQuantity", data.GetValueByName("LinieAntal"));
            CreateAttribute(linequantity, "unitCode", "EA");
            XmlElement lineextention = CreateElement(line, "cbc", "LineExtensionAmount", data.GetValueByName("LinieTotalExMoms"));
            // currencyAbbreviation comes from the base class and is used for both the line amount
            // and the price.
            CreateAttribute(lineextention, "currencyID", currencyAbbreviation);

            //Tax On InvoiceLine level
            CreateTaxTotal(line, data.GetValueByName("LinieMoms"), data.GetValueByName("LinieTotalExMoms"), data.GetValueByName("LinieMomsPct"));
            // Line excise is added only when LinieAfgiftPrEnhedIalt parses above 0; text that
            // cannot be parsed throws.
            double lineTax = double.Parse(data.GetValueByName("LinieAfgiftPrEnhedIalt"), OIOFormatting.GetCulture);
            if (lineTax > 0)
                CreateTaxTotalForExciseOnElectricalProducts(line, data.GetValueByName("LinieAfgiftPrEnhedIalt"));

            XmlElement item = CreateElement(line, "cac", "Item","");
            CreateElement(item,"cbc","Description",data.GetValueByName("LinieBeskrivelse"));
            CreateElement (item,"cbc","Name",data.GetValueByName("VareNavn"));

            XmlElement sellersItemIdentification = CreateElement(item, "cac", "SellersItemIdentification","");
            CreateElement(sellersItemIdentification,"cbc","ID",data.GetValueByName("SælgersVareNr"));

            XmlElement price=CreateElement(line,"cac","Price","");
            lineextention = CreateElement(price, "cbc", "PriceAmount", data.GetValueByName("LinieEnhedsPris"));
            CreateAttribute(lineextention, "currencyID", currencyAbbreviation);
        }
        protected override void AddNameSpaces()
        {
            ns.AddNamespace(string.Empty, "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2");
            ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.AddNamespace("ccts", "urn:oasis:names:specification:ubl:schema:xsd:CoreComponentParameters-2");
            ns.AddNamespace("sdt", "urn:oasis:names:specification:ubl:schema:xsd:SpecializedDatatypes-2");
            ns.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
            ns.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            ns.AddNamespace("schemaLocation", "urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2 UBL-CreditNote-2.0.xsd");
        }
    }
}
