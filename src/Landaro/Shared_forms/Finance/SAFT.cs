/*
 * When the button is clicked, the form builds the header of a Danish SAF-T financial audit file
 * and saves it as XML. generateButton_Click first calls BuildHeader, which fills a Header object
 * from four sources: the active company's first active employee, the company info in
 * InMemoryLists, the global period and user values, and fixed constants. The handler then walks
 * that object in a fixed order and passes each value to CreateAndAppendElement. That method writes
 * an n1-prefixed element only when the value is non-empty, so the order of the calls is the
 * element order in the file. The result is written to audit_file.xml, a relative path, so it lands
 * in the process's current working directory and overwrites any earlier file there.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Win32;
using static Landaro.Functions.SAFT;

namespace Landaro.Shared_forms.Finance
{
    public partial class SAFT : Form
    {
        public SAFT()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the data for the Header element. The employee lookup runs first because the
        /// contact person fields depend on whether an employee was found; all other values come
        /// from cached company info, GlobalVar, or literals.
        /// </summary>
        private Header BuildHeader()
        {
            var CurrentMedarbejder = new Utilities.EF.Medarbejder();
            // The context is disposed as soon as the query returns, so only the materialised
            // entity (or null) is kept for the header below.
            using (var db = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Takes the first active employee of the active company; with no OrderBy, which
                // row wins among several active employees is not defined. When none match, the
                // result is null, and the contact person fields below fall back to their defaults.
                CurrentMedarbejder = db.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true).FirstOrDefault();
            }

            // Every CompanyInfo() value is read through a separate call. ContactPerson,
            // TaxRegistration and SelectionCriteria are qualified with Landaro.Functions.SAFT
            // because same-named classes are declared at the bottom of this namespace, and inside
            // this form the bare name SAFT means the form itself. With no employee, FirstName and
            // Initials are empty and are later omitted, but LastName is "." so a LastName element
            // is still written. LastNamePrefix is the first letter of the last name: "Hansen"
            // gives "H", while a null or empty last name gives "". DefaultCurrencyCode is "", so
            // no DefaultCurrencyCode element is emitted.
            var header = new Header
            {
                AuditFileVersion = "1.0",
                AuditFileCountry = "DK",
                AuditFileRegion = "DK-82",
                AuditFileDateCreated = DateTime.Today.Date.ToString("yyyy-MM-dd"),
                SoftwareCompanyName = "Landaro Software Aps",
                SoftwareID = "Landaro Business+",
                SoftwareVersion = ToolLib.MyAssemblyInfo.FileVersion.ToString(),
                Company = new Company
                {
                    RegistrationNumber = InMemoryLists.CompanyInfo().CvrNr,
                    Name = InMemoryLists.CompanyInfo().Navn,
                    Address = new Address
                    {
                        StreetName = InMemoryLists.CompanyInfo().Adresse1,
                        Number = InMemoryLists.CompanyInfo().streetnumber,
                        AdditionalAddressDetail = InMemoryLists.CompanyInfo().Adresse2,
                        Building = InMemoryLists.CompanyInfo().building,
                        City = InMemoryLists.CompanyInfo().Bynavn,
                        PostalCode = InMemoryLists.CompanyInfo().PostNr,
                        Region = InMemoryLists.CompanyInfo().region,
                        Country = InMemoryLists.CompanyInfo().Land,
                        AddressType = "StreetAddress"
                    },
                    Contact = new Contact
                    {
                        ContactPerson = new Landaro.Functions.SAFT.ContactPerson
                        {
                            FirstName = CurrentMedarbejder != null ? CurrentMedarbejder.first_name : "",
                            Initials = CurrentMedarbejder != null ? CurrentMedarbejder.Initials : "",
                            LastNamePrefix = CurrentMedarbejder?.last_name?.Length > 0 ? CurrentMedarbejder.last_name.Substring(0, 1) : "",
                            LastName = CurrentMedarbejder != null ? CurrentMedarbejder.last_name : "."
                        },
                        Telephone = InMemoryLists.CompanyInfo().Telefon,
                        Fax = InMemoryLists.CompanyInfo().Telefax,
                        Email = InMemoryLists.CompanyInfo().Email,
                        Website = InMemoryLists.CompanyInfo().Homepage,
                        MobilePhone = InMemoryLists.CompanyInfo().Mobil
                    },
                    TaxRegistration = new Landaro.Functions.SAFT.TaxRegistration
                    {
                        TaxRegistrationNumber = InMemoryLists.CompanyInfo().CvrNr
                    },
                    BankAccount = new BankAccount
                    {
                        IBANNumber = InMemoryLists.CompanyInfo().IBAN,
                        BankAccountNumber = InMemoryLists.CompanyInfo().Bankkonto,
                        BankAccountName = InMemoryLists.CompanyInfo().Banknavn
                    }
                },
                DefaultCurrencyCode = "",
                SelectionCriteria = new Landaro.Functions.SAFT.SelectionCriteria
                {
                    SelectionStartDate = GlobalVar.FromYear,
                    SelectionEndDate = GlobalVar.ToYear
                },
                TaxAccountingBasis = "Regnskab",
                TaxEntity = "Virksomhed",
                UserID = GlobalVar._CurrentUserId.ToString() // Brugerens identifikation
            };
            return header;
        }

        /// <summary>
        /// Serialises the Header built above into an XmlDocument. Each sub-element is created,
        /// filled, and then appended to its parent. The order of these appends is the order the
        /// elements appear in the saved file.
        /// </summary>
        private void generateButton_Click(object sender, EventArgs e)
        {
            var header = BuildHeader();

            XmlDocument doc = new XmlDocument();

            // Opret XML-deklaration
            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            // The declaration must be the document's first child, so it is appended before the
            // root element, which is only added at the very end.
            doc.AppendChild(xmlDeclaration);

            // Root-element med namespace og attributter
            XmlElement root = doc.CreateElement("n1", "AuditFile", "urn:StandardAuditFile-Taxation-Financial:DK");
            // The value equals the namespace the root was created in, so the n1 prefix and the
            // element's own namespace agree.
            root.SetAttribute("xmlns:n1", "urn:StandardAuditFile-Taxation-Financial:DK");

            // Creating the attribute with the XMLSchema-instance namespace binds the xsi prefix,
            // so the writer emits the matching xsi namespace declaration on the root.
            XmlAttribute schemaLocation = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            // Following XML Schema convention, the value is a pair separated by a space: the
            // target namespace first, then the schema file expected to validate it.
            schemaLocation.Value = "urn:StandardAuditFile-Taxation-Financial:DK Danish_SAF-T_Financial_Schema_v_1_0.xsd";
            root.SetAttributeNode(schemaLocation);

            // Header-element med korrekt namespace
            XmlElement headerElement = doc.CreateElement("n1", "Header", "urn:StandardAuditFile-Taxation-Financial:DK");
            // These seven scalar values come first inside Header, ahead of the Company block
            // appended further down.
            CreateAndAppendElement(doc, headerElement, "AuditFileVersion", header.AuditFileVersion);
            CreateAndAppendElement(doc, headerElement, "AuditFileCountry", header.AuditFileCountry);
            CreateAndAppendElement(doc, headerElement, "AuditFileRegion", header.AuditFileRegion);
            CreateAndAppendElement(doc, headerElement, "AuditFileDateCreated", header.AuditFileDateCreated);
            CreateAndAppendElement(doc, headerElement, "SoftwareCompanyName", header.SoftwareCompanyName);
            CreateAndAppendElement(doc, headerElement, "SoftwareID", header.SoftwareID);
            CreateAndAppendElement(doc, headerElement, "SoftwareVersion", header.SoftwareVersion);

            // Company-element med alle tilhørende elementer
            XmlElement companyElement = doc.CreateElement("n1", "Company", "urn:StandardAuditFile-Taxation-Financial:DK");
            // RegistrationNumber and Name are added before the Address, Contact, TaxRegistration
            // and BankAccount children, so they lead the Company element.
            CreateAndAppendElement(doc, companyElement, "RegistrationNumber", header.Company.RegistrationNumber);
            CreateAndAppendElement(doc, companyElement, "Name", header.Company.Name);

            // Address-element med alle tilhørende elementer
            XmlElement addressElement = doc.CreateElement("n1", "Address", "urn:StandardAuditFile-Taxation-Financial:DK");
            CreateAndAppendElement(doc, addressElement, "StreetName", header.Company.Address.StreetName);
            CreateAndAppendElement(doc, addressElement, "Number", header.Company.Address.Number);
            CreateAndAppendElement(doc, addressElement, "AdditionalAddressDetail", header.Company.Address.AdditionalAddressDetail);
            CreateAndAppendElement(doc, addressElement, "Building", header.Company.Address.Building);
            CreateAndAppendElement(doc, addressElement, "City", header.Company.Address.City);
            CreateAndAppendElement(doc, addressElement, "PostalCode", header.Company.Address.PostalCode);
            CreateAndAppendElement(doc, addressElement, "Region", header.Company.Address.Region);
            CreateAndAppendElement(doc, addressElement, "Country", header.Company.Address.Country);
            CreateAndAppendElement(doc, addressElement, "AddressType", header.Company.Address.AddressType);
            companyElement.AppendChild(addressElement);

            // Contact-element med alle tilhørende elementer
            XmlElement contactElement = doc.CreateElement("n1", "Contact", "urn:StandardAuditFile-Taxation-Financial:DK");
            XmlElement contactPersonElement = doc.CreateElement("n1", "ContactPerson", "urn:StandardAuditFile-Taxation-Financial:DK");
            // BuildHeader assigns only FirstName, Initials, LastNamePrefix and LastName. The other
            // ContactPerson values appear only if their type gives them a non-empty default.
            CreateAndAppendElement(doc, contactPersonElement, "Title", header.Company.Contact.ContactPerson.Title);
            CreateAndAppendElement(doc, contactPersonElement, "FirstName", header.Company.Contact.ContactPerson.FirstName);
            CreateAndAppendElement(doc, contactPersonElement, "Initials", header.Company.Contact.ContactPerson.Initials);
            CreateAndAppendElement(doc, contactPersonElement, "LastNamePrefix", header.Company.Contact.ContactPerson.LastNamePrefix);
            CreateAndAppendElement(doc, contactPersonElement, "LastName", header.Company.Contact.ContactPerson.LastName);
            CreateAndAppendElement(doc, contactPersonElement, "BirthName", header.Company.Contact.ContactPerson.BirthName);
            CreateAndAppendElement(doc, contactPersonElement, "Salutation", header.Company.Contact.ContactPerson.Salutation);
            CreateAndAppendElement(doc, contactPersonElement, "OtherTitles", header.Company.Contact.ContactPerson.OtherTitles);
            // ContactPerson is appended before the phone, fax, email, website and mobile elements,
            // so it is the first child of Contact.
            contactElement.AppendChild(contactPersonElement);
            CreateAndAppendElement(doc, contactElement, "Telephone", header.Company.Contact.Telephone);
            CreateAndAppendElement(doc, contactElement, "Fax", header.Company.Contact.Fax);
            CreateAndAppendElement(doc, contactElement, "Email", header.Company.Contact.Email);
            CreateAndAppendElement(doc, contactElement, "Website", header.Company.Contact.Website);
            CreateAndAppendElement(doc, contactElement, "MobilePhone", header.Company.Contact.MobilePhone);
            companyElement.AppendChild(contactElement);

            // TaxRegistration-element med alle tilhørende elementer
            XmlElement taxRegistrationElement = doc.CreateElement("n1", "TaxRegistration", "urn:StandardAuditFile-Taxation-Financial:DK");
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxRegistrationNumber", header.Company.TaxRegistration.TaxRegistrationNumber);
            // BuildHeader sets only TaxRegistrationNumber (the CVR number, the same value as
            // RegistrationNumber). The remaining lines here write elements only if their values
            // are non-empty.
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxType", header.Company.TaxRegistration.TaxType);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxNumber", header.Company.TaxRegistration.TaxNumber);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxAuthority", header.Company.TaxRegistration.TaxAuthority);
            CreateAndAppendElement(doc, taxRegistrationElement, "Country", header.Company.TaxRegistration.Country);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxVerificationDate", header.Company.TaxRegistration.TaxVerificationDate);
            companyElement.AppendChild(taxRegistrationElement);

            // BankAccount-element med alle tilhørende elementer
            XmlElement bankAccountElement = doc.CreateElement("n1", "BankAccount", "urn:StandardAuditFile-Taxation-Financial:DK");
            // BuildHeader fills IBANNumber, BankAccountNumber and BankAccountName. SortCode, BIC,
            // CurrencyCode and AccountID are written only when non-empty.
            CreateAndAppendElement(doc, bankAccountElement, "IBANNumber", header.Company.BankAccount.IBANNumber);
            CreateAndAppendElement(doc, bankAccountElement, "BankAccountNumber",header.Company.BankAccount.BankAccountNumber);
            CreateAndAppendElement(doc, bankAccountElement, "BankAccountName", header.Company.BankAccount.BankAccountName);
            CreateAndAppendElement(doc, bankAccountElement, "SortCode", header.Company.BankAccount.SortCode);
            CreateAndAppendElement(doc, bankAccountElement, "BIC", header.Company.BankAccount.BIC);
            CreateAndAppendElement(doc, bankAccountElement, "CurrencyCode", header.Company.BankAccount.CurrencyCode);
            CreateAndAppendElement(doc, bankAccountElement, "AccountID", header.Company.BankAccount.AccountID);
            companyElement.AppendChild(bankAccountElement);

            // Tilføj companyElement til headerElement
            headerElement.AppendChild(companyElement);

            // This comes after Company and before SelectionCriteria. BuildHeader sets it to "", so
            // the helper skips it.
            CreateAndAppendElement(doc, headerElement, "DefaultCurrencyCode", header.DefaultCurrencyCode);

            // SelectionCriteria-element med alle tilhørende elementer
            XmlElement selectionCriteriaElement = doc.CreateElement("n1", "SelectionCriteria", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Only SelectionStartDate and SelectionEndDate receive values in BuildHeader, copied
            // unchanged from GlobalVar.FromYear and GlobalVar.ToYear. The other criteria appear
            // only when non-empty.
            CreateAndAppendElement(doc, selectionCriteriaElement, "TaxReportingJurisdiction", header.SelectionCriteria.TaxReportingJurisdiction);
            CreateAndAppendElement(doc, selectionCriteriaElement, "CompanyEntity", header.SelectionCriteria.CompanyEntity);
            CreateAndAppendElement(doc, selectionCriteriaElement, "SelectionStartDate", header.SelectionCriteria.SelectionStartDate);
            CreateAndAppendElement(doc, selectionCriteriaElement, "SelectionEndDate", header.SelectionCriteria.SelectionEndDate);
            CreateAndAppendElement(doc, selectionCriteriaElement, "PeriodStart", header.SelectionCriteria.PeriodStart);
            CreateAndAppendElement(doc, selectionCriteriaElement, "PeriodStartYear", header.SelectionCriteria.PeriodStartYear);
            CreateAndAppendElement(doc, selectionCriteriaElement, "PeriodEnd", header.SelectionCriteria.PeriodEnd);
            CreateAndAppendElement(doc, selectionCriteriaElement, "PeriodEndYear", header.SelectionCriteria.PeriodEndYear);
            CreateAndAppendElement(doc, selectionCriteriaElement, "DocumentType", header.SelectionCriteria.DocumentType);
            CreateAndAppendElement(doc, selectionCriteriaElement, "OtherCriteria", header.SelectionCriteria.OtherCriteria);
            headerElement.AppendChild(selectionCriteriaElement);

            // These three close the Header after SelectionCriteria. UserID is the current user id
            // converted to text.
            CreateAndAppendElement(doc, headerElement, "TaxAccountingBasis", header.TaxAccountingBasis);
            CreateAndAppendElement(doc, headerElement, "TaxEntity", header.TaxEntity);
            CreateAndAppendElement(doc, headerElement, "UserID", header.UserID);

            // Tilføj Header-elementet til rodelementet
            root.AppendChild(headerElement);

            // Tilføj rodelementet til dokumentet
            doc.AppendChild(root);

            // Gem XML-dokumentet til en fil
            doc.Save("audit_file.xml");

            // This goes to standard output; the form itself shows no confirmation that the file
            // was saved.
            Console.WriteLine("XML-filen er oprettet.");
        }

        /// <summary>
        /// Adds one child element in the SAF-T DK namespace under the n1 prefix, but only for a
        /// value that is neither null nor "". Absent data therefore produces no element rather than
        /// an empty one. A value made of spaces is still written. Setting InnerText escapes markup
        /// characters, so "A &amp; B" is saved as "A &amp;amp; B".
        /// </summary>
        static void CreateAndAppendElement(XmlDocument doc, XmlElement parentElement, string elementName, string elementValue)
        {
            if (!string.IsNullOrEmpty(elementValue))
            {
                XmlElement element = doc.CreateElement("n1", elementName, "urn:StandardAuditFile-Taxation-Financial:DK");
                element.InnerText = elementValue;
                parentElement.AppendChild(element);
            }
        }
    }

    /// <summary>
    /// An XmlSerializer would write this as a SAF_T_Data root holding a single CompanyName child
    /// element.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("SAF_T_Data")]
    public class SAF_T_Data
    {
        [System.Xml.Serialization.XmlElement("CompanyName")]
        public string CompanyName { get; set; }
    }

    /// <summary>
    /// Holds the same fields as the ContactPerson element, all as strings. Declaring it in this
    /// namespace is why BuildHeader names the Landaro.Functions.SAFT type in full.
    /// </summary>
    public class ContactPerson
    {
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string Initials { get; set; }
        public string LastNamePrefix { get; set; }
        public string LastName { get; set; }
        public string BirthName { get; set; }
        public string Salutation { get; set; }
        public string OtherTitles { get; set; }
    }

    /// <summary>
    /// Holds the TaxRegistration element's fields as plain strings. This name also clashes with the
    /// Landaro.Functions.SAFT type, which BuildHeader therefore qualifies.
    /// </summary>
    public class TaxRegistration
    {
        public string TaxRegistrationNumber { get; set; }
        public string TaxType { get; set; }
        public string TaxNumber { get; set; }
        public string TaxAuthority { get; set; }
        public string Country { get; set; }
        public string TaxVerificationDate { get; set; }
    }

    /// <summary>
    /// Holds the SelectionCriteria element's fields. Every member is a string, so dates and years
    /// are kept as already-formatted text and are never parsed or validated.
    /// </summary>
    public class SelectionCriteria
    {
        public string TaxReportingJurisdiction { get; set; }
        public string CompanyEntity { get; set; }
        public string SelectionStartDate { get; set; }
        public string SelectionEndDate { get; set; }
        public string PeriodStart { get; set; }
        public string PeriodStartYear { get; set; }
        public string PeriodEnd { get; set; }
        public string PeriodEndYear { get; set; }
        public string DocumentType { get; set; }
        public string OtherCriteria { get; set; }
    }
}
