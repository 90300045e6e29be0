/*
 * Converts a company's header data between the application's own records and the Danish SAF-T
 * financial XML format. On export, BuildHeaderFromLandaro gathers company info, the first active
 * employee and global settings into a Header object. ExportToSAFT then writes that object into an
 * XmlDocument under an AuditFile root. On import, BuildHeaderFromSAFT reads a SAF-T file into the
 * same Header shape, and ImportFromSAFT turns it into a new company with an account year, firm
 * info, and copies of the template number series and report rows. The nested classes are plain
 * holders shared by both directions, and every element uses the prefix n1 in the namespace
 * urn:StandardAuditFile-Taxation-Financial:DK.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Holds only static methods and nested data classes, with no static fields, so each export or
    /// import works on objects created fresh for that call.
    /// </summary>
    public class SAFT
    {
        /// <summary>
        /// Builds the Header first, then creates the XML nodes top-down. Each container is attached
        /// to its parent only after its own children have been added. The document is returned in
        /// memory; nothing in this method writes it to a file.
        /// </summary>
        public static System.Xml.XmlDocument ExportToSAFT()
        {
            // Opret en instans af SAFT.Header
            Header header = BuildHeaderFromLandaro();

            // XmlDocument requires the declaration to be the first node, so it is appended before
            // the root element is added at the end.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(declaration);

            // AuditFile
            XmlElement auditFileElement = doc.CreateElement("n1", "AuditFile", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Declares the n1 prefix on the root, so child elements created with the same prefix
            // and namespace serialise without repeating the namespace declaration.
            auditFileElement.SetAttribute("xmlns:n1", "urn:StandardAuditFile-Taxation-Financial:DK");
            // The schemaLocation value pairs the namespace with the schema file name, separated by
            // one space. Because the attribute is created in the xsi namespace, the document emits
            // the matching xmlns:xsi declaration when it is written.
            XmlAttribute schemaLocationAttribute = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
            schemaLocationAttribute.Value = "urn:StandardAuditFile-Taxation-Financial:DK Danish_SAF-T_Financial_Schema_v_1_0.xsd";
            auditFileElement.SetAttributeNode(schemaLocationAttribute);

            // Header
            XmlElement headerElement = doc.CreateElement("n1", "Header", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Each call appends after the previous one, so call order fixes the child order in the
            // output. A new element must be inserted at the point where the schema expects it.
            CreateAndAppendElement(doc, headerElement, "AuditFileVersion", header.AuditFileVersion);
            CreateAndAppendElement(doc, headerElement, "AuditFileCountry", header.AuditFileCountry);
            CreateAndAppendElement(doc, headerElement, "AuditFileRegion", header.AuditFileRegion);
            // This is a text value already formatted as yyyy-MM-dd in BuildHeaderFromLandaro. It
            // is not formatted here.
            CreateAndAppendElement(doc, headerElement, "AuditFileDateCreated", header.AuditFileDateCreated);
            CreateAndAppendElement(doc, headerElement, "SoftwareCompanyName", header.SoftwareCompanyName);
            CreateAndAppendElement(doc, headerElement, "SoftwareID", header.SoftwareID);
            CreateAndAppendElement(doc, headerElement, "SoftwareVersion", header.SoftwareVersion);

            // Company
            XmlElement companyElement = doc.CreateElement("n1", "Company", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Properties left null or empty in BuildHeaderFromLandaro produce no element at all,
            // because CreateAndAppendElement skips them. Many of the address, tax and bank
            // children are therefore absent from the output.
            CreateAndAppendElement(doc, companyElement, "RegistrationNumber", header.Company.RegistrationNumber);
            CreateAndAppendElement(doc, companyElement, "Name", header.Company.Name);

            // Tilføjelse af Address til Company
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
            // The Address container is appended even when every child was skipped, which yields an
            // empty n1:Address element. The same holds for Contact, ContactPerson,
            // TaxRegistration, BankAccount and SelectionCriteria below.
            companyElement.AppendChild(addressElement);

            // Tilføjelse af Contact og ContactPerson til Company
            XmlElement contactElement = doc.CreateElement("n1", "Contact", "urn:StandardAuditFile-Taxation-Financial:DK");
            XmlElement contactPersonElement = doc.CreateElement("n1", "ContactPerson", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Title, BirthName, Salutation and OtherTitles are never set by
            // BuildHeaderFromLandaro. Only FirstName, Initials, LastNamePrefix and LastName can
            // therefore appear under ContactPerson.
            CreateAndAppendElement(doc, contactPersonElement, "Title", header.Company.Contact.ContactPerson.Title);
            CreateAndAppendElement(doc, contactPersonElement, "FirstName", header.Company.Contact.ContactPerson.FirstName);
            CreateAndAppendElement(doc, contactPersonElement, "Initials", header.Company.Contact.ContactPerson.Initials);
            CreateAndAppendElement(doc, contactPersonElement, "LastNamePrefix", header.Company.Contact.ContactPerson.LastNamePrefix);
            CreateAndAppendElement(doc, contactPersonElement, "LastName", header.Company.Contact.ContactPerson.LastName);
            CreateAndAppendElement(doc, contactPersonElement, "BirthName", header.Company.Contact.ContactPerson.BirthName);
            CreateAndAppendElement(doc, contactPersonElement, "Salutation", header.Company.Contact.ContactPerson.Salutation);
            CreateAndAppendElement(doc, contactPersonElement, "OtherTitles", header.Company.Contact.ContactPerson.OtherTitles);
            // ContactPerson is attached before the telephone and mail siblings are added, so it is
            // always Contact's first child.
            contactElement.AppendChild(contactPersonElement);
            CreateAndAppendElement(doc, contactElement, "Telephone", header.Company.Contact.Telephone);
            CreateAndAppendElement(doc, contactElement, "Fax", header.Company.Contact.Fax);
            CreateAndAppendElement(doc, contactElement, "Email", header.Company.Contact.Email);
            CreateAndAppendElement(doc, contactElement, "Website", header.Company.Contact.Website);
            CreateAndAppendElement(doc, contactElement, "MobilePhone", header.Company.Contact.MobilePhone);
            companyElement.AppendChild(contactElement);

            // Tilføjelse af TaxRegistration til Company
            XmlElement taxRegistrationElement = doc.CreateElement("n1", "TaxRegistration", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Only TaxRegistrationNumber is filled, from the same CvrNr value as
            // RegistrationNumber. TaxType, TaxNumber, TaxAuthority, Country and
            // TaxVerificationDate are therefore skipped.
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxRegistrationNumber", header.Company.TaxRegistration.TaxRegistrationNumber);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxType", header.Company.TaxRegistration.TaxType);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxNumber", header.Company.TaxRegistration.TaxNumber);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxAuthority", header.Company.TaxRegistration.TaxAuthority);
            CreateAndAppendElement(doc, taxRegistrationElement, "Country", header.Company.TaxRegistration.Country);
            CreateAndAppendElement(doc, taxRegistrationElement, "TaxVerificationDate", header.Company.TaxRegistration.TaxVerificationDate);
            companyElement.AppendChild(taxRegistrationElement);

            // Tilføjelse af BankAccount til Company
            XmlElement bankAccountElement = doc.CreateElement("n1", "BankAccount", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Only IBANNumber, BankAccountNumber and BankAccountName are filled. SortCode, BIC,
            // CurrencyCode and AccountID stay null and produce no element.
            CreateAndAppendElement(doc, bankAccountElement, "IBANNumber", header.Company.BankAccount.IBANNumber);
            CreateAndAppendElement(doc, bankAccountElement, "BankAccountNumber", header.Company.BankAccount.BankAccountNumber);
            CreateAndAppendElement(doc, bankAccountElement, "BankAccountName", header.Company.BankAccount.BankAccountName);
            CreateAndAppendElement(doc, bankAccountElement, "SortCode", header.Company.BankAccount.SortCode);
            CreateAndAppendElement(doc, bankAccountElement, "BIC", header.Company.BankAccount.BIC);
            CreateAndAppendElement(doc, bankAccountElement, "CurrencyCode", header.Company.BankAccount.CurrencyCode);
            CreateAndAppendElement(doc, bankAccountElement, "AccountID", header.Company.BankAccount.AccountID);
            companyElement.AppendChild(bankAccountElement);

            // Company is attached only after all four of its sections, which places it after
            // SoftwareVersion and before DefaultCurrencyCode in the Header.
            headerElement.AppendChild(companyElement);

            CreateAndAppendElement(doc, headerElement, "DefaultCurrencyCode", header.DefaultCurrencyCode);

            // SelectionCriteria
            XmlElement selectionCriteriaElement = doc.CreateElement("n1", "SelectionCriteria", "urn:StandardAuditFile-Taxation-Financial:DK");
            // Only SelectionStartDate and SelectionEndDate are set by BuildHeaderFromLandaro. The
            // other selection elements are therefore never written.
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

            // TaxAccountingBasis and TaxEntity are fixed texts set in BuildHeaderFromLandaro, so
            // they appear in every export. UserID is the current user id turned into text.
            CreateAndAppendElement(doc, headerElement, "TaxAccountingBasis", header.TaxAccountingBasis);
            CreateAndAppendElement(doc, headerElement, "TaxEntity", header.TaxEntity);
            CreateAndAppendElement(doc, headerElement, "UserID", header.UserID);

            auditFileElement.AppendChild(headerElement);
            // The root is appended last, after the declaration. An XmlDocument holds a single
            // document element, and each call creates a new document for it.
            doc.AppendChild(auditFileElement);

            // Printed on every call, even though the document is only built in memory here.
            Console.WriteLine("XML-filen er oprettet.");

            return doc;
        }

        /// <summary>
        /// Fills a Header from four sources. Company fields come from InMemoryLists.CompanyInfo(),
        /// and the contact person comes from the first active Medarbejder row of
        /// GlobalVar.ActiveId. The period and user come from GlobalVar, while version, country,
        /// region, software names, address type and tax basis are fixed strings.
        /// </summary>
        private static Header BuildHeaderFromLandaro()
        {
            // Runs before any InMemoryLists.CompanyInfo() read in the initializer below, with the
            // argument true.
            UpdInMemoryLists.upd_CompanyInfo(true);

            // This instance is replaced by the query result at the next step, and that result can
            // be null.
            Landaro.Utilities.EF.Medarbejder medarbejder = new Landaro.Utilities.EF.Medarbejder();

            // The context gets its connection string from EF_Tools.ChangeConnStr, called with the
            // entity container name.
            using (var ctx = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // FirstOrDefault has no ordering, so when several active employees match, the
                // database's row order decides which one is used. When none match, medarbejder is
                // null. Its scalar columns are loaded with the row and stay readable after the
                // context is disposed.
                medarbejder = ctx.Medarbejder
                        .Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true)
                        .FirstOrDefault();
            }

            // With no employee, FirstName, Initials and LastNamePrefix are empty and skipped on
            // export, but LastName is "." so a LastName element is still written. With an employee
            // whose last_name starts with K, LastNamePrefix is "K". If an employee's last_name is
            // null or empty, the prefix is "" and LastName takes that same value, so neither
            // element is written.
            Header header = new Header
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
                        ContactPerson = new ContactPerson
                        {
                            FirstName = medarbejder != null ? medarbejder.first_name : "",
                            Initials = medarbejder != null ? medarbejder.Initials : "",
                            LastNamePrefix = string.IsNullOrEmpty(medarbejder?.last_name) == false ? medarbejder.last_name.Substring(0, 1) : "",
                            LastName = medarbejder != null ? medarbejder.last_name : ".",
                        },
                        Telephone = InMemoryLists.CompanyInfo().Telefon,
                        Fax = InMemoryLists.CompanyInfo().Telefax,
                        Email = InMemoryLists.CompanyInfo().Email,
                        Website = InMemoryLists.CompanyInfo().Homepage,
                        MobilePhone = InMemoryLists.CompanyInfo().Mobil
                    },
                    TaxRegistration = new TaxRegistration
                    {
                        TaxRegistrationNumber = InMemoryLists.CompanyInfo().CvrNr,
                    },
                    BankAccount = new BankAccount
                    {
                        IBANNumber = InMemoryLists.CompanyInfo().IBAN,
                        BankAccountNumber = InMemoryLists.CompanyInfo().Bankkonto,
                        BankAccountName = InMemoryLists.CompanyInfo().Banknavn,
                    }
                },

                DefaultCurrencyCode = InMemoryLists.CompanyInfo().Valuta,

                SelectionCriteria = new SelectionCriteria
                {
                    SelectionStartDate = GlobalVar.FromYear,
                    SelectionEndDate = GlobalVar.ToYear,
                },

                TaxAccountingBasis = "Regnskab",
                TaxEntity = "Virksomhed",

                UserID = GlobalVar._CurrentUserId.ToString()
            };

            return header;
        }

        /// <summary>
        /// Always creates a new company from the file rather than updating an existing one. Nothing
        /// checks for a company with the same name, so importing the same file twice adds two
        /// companies. Errors from reading or parsing the file propagate to the caller.
        /// </summary>
        public static void ImportFromSAFT(string FilePathName)
        {
            // Opret en instans af SAFT.Header med oplysninger om firmaet
            Header companyHeader = BuildHeaderFromSAFT(FilePathName);

            // Company is null when the file is empty or when parsing stopped before the Company
            // was assigned, for example because Header or Company is missing. Nothing is saved in
            // that case. If only SelectionCriteria is missing, Company is set but
            // SelectionCriteria is null. The date text is then null, TryParse fails and the
            // FormatException below is thrown.
            if (companyHeader.Company != null)
            {
                // A missing or unparsable date stops the import before any row is saved. Parsing
                // uses the current culture, so a date such as yyyy-MM-dd may be read
                // differently than a culture-specific date format.
                if (!DateTime.TryParse(Convert.ToString(companyHeader.SelectionCriteria?.SelectionStartDate), out DateTime selectionStartDate)
                    || !DateTime.TryParse(Convert.ToString(companyHeader.SelectionCriteria?.SelectionEndDate), out DateTime selectionEndDate))
                    throw new FormatException("SelectionStartDate or SelectionEndDate could not be read.");

                // One context is used for all inserts. Each SaveChanges below commits on its own,
                // so an exception in a later step leaves the rows of the earlier steps in the
                // database.
                using (var ctx = new Landaro.Utilities.EF.LandaroGeneralDataEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                {
                    // Opret firmaet i "Companies"
                    Landaro.Utilities.EF.Companies newCompany = new Landaro.Utilities.EF.Companies { NAME = companyHeader.Company.Name };
                    ctx.Companies.Add(newCompany);
                    // Saving here makes newCompany.id hold the key the database assigned, which
                    // every following row references. Read before saving, it would be the default
                    // 0, which is the Company value of the template rows copied below.
                    ctx.SaveChanges();
                    int newCompanyId = newCompany.id;

                    // The account year spans exactly the parsed selection dates and starts open,
                    // with ClosedYear false.
                    Landaro.Utilities.EF.AccountYear newAccountYear = new Landaro.Utilities.EF.AccountYear
                    {
                        Company = newCompanyId,
                        StartDate = selectionStartDate,
                        EndDate = selectionEndDate,
                        ClosedYear = false
                    };
                    ctx.AccountYear.Add(newAccountYear);
                    ctx.SaveChanges();

                    // Opret FIRMINFO-data baseret på SAF-T-oplysninger
                    Landaro.Utilities.EF.FIRMINFO newFirmInfo = new Landaro.Utilities.EF.FIRMINFO
                    {
                        Company = newCompanyId,
                        Navn = companyHeader.Company.Name,
                        Adresse1 = companyHeader.Company.Address.StreetName,
                        Adresse2 = companyHeader.Company.Address.AdditionalAddressDetail,
                        PostNr = companyHeader.Company.Address.PostalCode,
                        Bynavn = companyHeader.Company.Address.City,
                        Land = companyHeader.Company.Address.Country,
                        Telefon = companyHeader.Company.Contact.Telephone,
                        Telefax = companyHeader.Company.Contact.Fax,
                        Mobil = companyHeader.Company.Contact.MobilePhone,
                        Banknavn = companyHeader.Company.BankAccount.BankAccountName,
                        Bankkonto = companyHeader.Company.BankAccount.BankAccountNumber,
                        IBAN = companyHeader.Company.BankAccount.IBANNumber,
                        CvrNr = companyHeader.Company.TaxRegistration.TaxRegistrationNumber,
                        Valuta = companyHeader.DefaultCurrencyCode,
                        Email = companyHeader.Company.Contact.Email,
                        Homepage = companyHeader.Company.Contact.Website,
                        streetnumber = companyHeader.Company.Address.Number,
                        building = companyHeader.Company.Address.Building,
                        region = companyHeader.Company.Address.Region
                    };
                    // Contact person values, RegistrationNumber, AddressType and the AuditFile and
                    // Software fields are read from the file but not stored. CvrNr is taken from
                    // TaxRegistrationNumber instead.
                    ctx.FIRMINFO.Add(newFirmInfo);
                    ctx.SaveChanges();

                    // Rows with Company 0 act as templates copied into each new company. ToList
                    // loads all of them before the loop starts adding new rows to the same set.
                    var qGenNo = ctx.NummerSerie.Where(w => w.Company == 0).ToList();
                    foreach (var item in qGenNo)
                    {
                        // Every copied series starts with Bilag at 1, whatever value the template
                        // row holds. SerieNavn, Type and Modul are copied as they are.
                        Landaro.Utilities.EF.NummerSerie rowfctypeNo = new Landaro.Utilities.EF.NummerSerie
                        {
                            Company = newCompanyId,
                            SerieNavn = item.SerieNavn,
                            Bilag = 1,
                            Type = item.Type,
                            Modul = item.Modul
                        };
                        ctx.NummerSerie.Add(rowfctypeNo);
                    }
                    // All copied series are saved in one call. With no template rows, nothing is
                    // added and the save has no effect.
                    ctx.SaveChanges();

                    // Same template copy for report settings. Only the columns listed in the
                    // initializer are copied; any other column of Rapporter gets its default
                    // value.
                    var qGenRaport = ctx.Rapporter.Where(w => w.Company == 0).ToList();

                    foreach (var item in qGenRaport)
                    {
                        Landaro.Utilities.EF.Rapporter r = new Landaro.Utilities.EF.Rapporter
                        {
                            Company = newCompanyId,
                            ReportType = item.ReportType,
                            ReportGroup = item.ReportGroup,
                            DocumentType = item.DocumentType,
                            ReportName = item.ReportName,
                            NumCopies = item.NumCopies,
                            AllowEdit = item.AllowEdit,
                            FileInUse = item.FileInUse,
                            RaportNameShow = item.RaportNameShow,
                            RaportDefaultPrinter = item.RaportDefaultPrinter,
                            UseOnListe = item.UseOnListe,
                            OtherLayoutToPDF = item.OtherLayoutToPDF,
                            UseWindowsDefault = item.UseWindowsDefault
                        };
                        ctx.Rapporter.Add(r);
                    }
                    ctx.SaveChanges();
                }

            }

        }

        /// <summary>
        /// Reads the file with LINQ to XML, walking only direct children (Elements) from the root.
        /// Header must therefore be a child of the root, in the SAF-T namespace. Elements in
        /// another namespace or at other depths match nothing, and the root's own name is not
        /// checked.
        /// </summary>
        private static Header BuildHeaderFromSAFT(string FilePathName)
        {
            // Every property starts null. An empty file returns this header untouched, with
            // Company null, and ImportFromSAFT then does nothing.
            Header header = new Header();

            // Indlæs XML-dokumentet med aktuelt prefix og namespace
            string xmlContent = System.IO.File.ReadAllText(FilePathName);
            if (string.IsNullOrEmpty(xmlContent) == false)
            {
                var root = XElement.Parse(xmlContent);
                XNamespace ns = "urn:StandardAuditFile-Taxation-Financial:DK";

                // Få adgang til "Header" og udvid efter eget ønske til attributter.
                try
                {
                    // FirstOrDefault takes the first Header only; any further Header elements are
                    // ignored. A missing child gives "", except AuditFileVersion, which falls back
                    // to "0".
                    var headChild1 = root.Elements(ns + "Header").Select(item_general =>
                    new
                    {
                        // øvrige
                        AuditFileVersion = item_general.Element(ns + "AuditFileVersion") != null ? item_general.Element(ns + "AuditFileVersion").Value : "0",
                        AuditFileCountry = item_general.Element(ns + "AuditFileCountry") != null ? item_general.Element(ns + "AuditFileCountry").Value : "",
                        AuditFileRegion = item_general.Element(ns + "AuditFileRegion") != null ? item_general.Element(ns + "AuditFileRegion").Value : "",
                        AuditFileDateCreated = item_general.Element(ns + "AuditFileDateCreated") != null ? item_general.Element(ns + "AuditFileDateCreated").Value : "",

                        SoftwareCompanyName = item_general.Element(ns + "SoftwareCompanyName") != null ? item_general.Element(ns + "SoftwareCompanyName").Value : "",
                        SoftwareID = item_general.Element(ns + "SoftwareID") != null ? item_general.Element(ns + "SoftwareID").Value : "",
                        SoftwareVersion = item_general.Element(ns + "SoftwareVersion") != null ? item_general.Element(ns + "SoftwareVersion").Value : "",

                        DefaultCurrencyCode = item_general.Element(ns + "DefaultCurrencyCode") != null ? item_general.Element(ns + "DefaultCurrencyCode").Value : "",

                        TaxAccountingBasis = item_general.Element(ns + "TaxAccountingBasis") != null ? item_general.Element(ns + "TaxAccountingBasis").Value : "",
                        TaxEntity = item_general.Element(ns + "TaxEntity") != null ? item_general.Element(ns + "TaxEntity").Value : "",
                        UserID = item_general.Element(ns + "UserID") != null ? item_general.Element(ns + "UserID").Value : "",
                    }).FirstOrDefault();

                    // The chain looks for Company elements under every Header child.
                    // FirstOrDefault then keeps the first one found, and the same pattern applies
                    // to each section below.
                    var headChild2 = root.Elements(ns + "Header").Elements(ns + "Company").Select(item_general =>
                    new
                    {
                        RegistrationNumber = item_general.Element(ns + "RegistrationNumber") != null ? item_general.Element(ns + "RegistrationNumber").Value : "",
                        Name = item_general.Element(ns + "Name") != null ? item_general.Element(ns + "Name").Value : ""
                    }).FirstOrDefault();

                    var headChild3 = root.Elements(ns + "Header").Elements(ns + "Company").Elements(ns + "Address").Select(item_general =>
                    new
                    {
                        StreetName = item_general.Element(ns + "StreetName") != null ? item_general.Element(ns + "StreetName").Value : "",
                        Number = item_general.Element(ns + "Number") != null ? item_general.Element(ns + "Number").Value : "",
                        AdditionalAddressDetail = item_general.Element(ns + "AdditionalAddressDetail") != null ? item_general.Element(ns + "AdditionalAddressDetail").Value : "",
                        Building = item_general.Element(ns + "Building") != null ? item_general.Element(ns + "Building").Value : "",
                        City = item_general.Element(ns + "City") != null ? item_general.Element(ns + "City").Value : "",
                        PostalCode = item_general.Element(ns + "PostalCode") != null ? item_general.Element(ns + "PostalCode").Value : "",
                        Region = item_general.Element(ns + "Region") != null ? item_general.Element(ns + "Region").Value : "",
                        Country = item_general.Element(ns + "Country") != null ? item_general.Element(ns + "Country").Value : "",
                        AddressType = item_general.Element(ns + "AddressType") != null ? item_general.Element(ns + "AddressType").Value : ""
                    }).FirstOrDefault();

                    var headChild4 = root.Elements(ns + "Header").Elements(ns + "Company").Elements(ns + "Contact").Elements(ns + "ContactPerson").Select(item_general =>
                    new
                    {
                        FirstName = item_general.Element(ns + "FirstName") != null ? item_general.Element(ns + "FirstName").Value : "",
                        Initials = item_general.Element(ns + "Initials") != null ? item_general.Element(ns + "Initials").Value : "",
                        LastNamePrefix = item_general.Element(ns + "LastNamePrefix") != null ? item_general.Element(ns + "LastNamePrefix").Value : "",
                        LastName = item_general.Element(ns + "LastName") != null ? item_general.Element(ns + "LastName").Value : ""
                    }).FirstOrDefault();

                    var headChild5 = root.Elements(ns + "Header").Elements(ns + "Company").Elements(ns + "Contact").Select(item_general =>
                    new
                    {
                        Telephone = item_general.Element(ns + "Telephone") != null ? item_general.Element(ns + "Telephone").Value : "",
                        Fax = item_general.Element(ns + "Fax") != null ? item_general.Element(ns + "Fax").Value : "",
                        Email = item_general.Element(ns + "Email") != null ? item_general.Element(ns + "Email").Value : "",
                        Website = item_general.Element(ns + "Website") != null ? item_general.Element(ns + "Website").Value : "",
                        MobilePhone = item_general.Element(ns + "MobilePhone") != null ? item_general.Element(ns + "MobilePhone").Value : ""
                    }).FirstOrDefault();

                    var headChild6 = root.Elements(ns + "Header").Elements(ns + "Company").Elements(ns + "TaxRegistration").Select(item_general =>
                    new
                    {
                        TaxRegistrationNumber = item_general.Element(ns + "TaxRegistrationNumber") != null ? item_general.Element(ns + "TaxRegistrationNumber").Value : ""
                    }).FirstOrDefault();

                    // The anonymous type names the bank values Number and Name. They are mapped
                    // back to BankAccountNumber and BankAccountName further down.
                    var headChild7 = root.Elements(ns + "Header").Elements(ns + "Company").Elements(ns + "BankAccount").Select(item_general =>
                    new
                    {
                        IBANNumber = item_general.Element(ns + "IBANNumber") != null ? item_general.Element(ns + "IBANNumber").Value : "",
                        Number = item_general.Element(ns + "BankAccountNumber") != null ? item_general.Element(ns + "BankAccountNumber").Value : "",
                        Name = item_general.Element(ns + "BankAccountName") != null ? item_general.Element(ns + "BankAccountName").Value : ""
                    }).FirstOrDefault();

                    // The dates are kept as raw text here. Converting them to DateTime is left to
                    // ImportFromSAFT.
                    var headChild8 = root.Elements(ns + "Header").Elements(ns + "SelectionCriteria").Select(item_general =>
                    new
                    {
                        SelectionStartDate = item_general.Element(ns + "SelectionStartDate") != null ? item_general.Element(ns + "SelectionStartDate").Value : "",
                        SelectionEndDate = item_general.Element(ns + "SelectionEndDate") != null ? item_general.Element(ns + "SelectionEndDate").Value : ""
                    }).FirstOrDefault();

                    // If a section is missing, its headChild is null. Header and Company must be
                    // present, or the next member access throws and the catch ends the parse. The
                    // optional Company sections fall back to empty strings.
                    header.AuditFileVersion = headChild1.AuditFileVersion ?? "";
                    header.AuditFileCountry = headChild1.AuditFileCountry ?? "";
                    header.AuditFileRegion = headChild1.AuditFileRegion ?? "";
                    header.AuditFileDateCreated = headChild1.AuditFileDateCreated ?? "";

                    header.SoftwareCompanyName = headChild1.SoftwareCompanyName ?? "";
                    header.SoftwareID = headChild1.SoftwareID ?? "";
                    header.SoftwareVersion = headChild1.SoftwareVersion ?? "";

                    //Company
                    Landaro.Functions.SAFT.Company company = new SAFT.Company();
                    company.RegistrationNumber = headChild2.RegistrationNumber ?? "";
                    company.Name = headChild2.Name ?? "";

                    Landaro.Functions.SAFT.Address address = new SAFT.Address();
                    address.StreetName = headChild3?.StreetName ?? "";
                    address.Number = headChild3?.Number ?? "";
                    address.AdditionalAddressDetail = headChild3?.AdditionalAddressDetail ?? "";
                    address.Building = headChild3?.Building ?? "";
                    address.City = headChild3?.City ?? "";
                    address.PostalCode = headChild3?.PostalCode ?? "";
                    address.Region = headChild3?.Region ?? "";
                    address.Country = headChild3?.Country ?? "";
                    address.AddressType = headChild3?.AddressType ?? "";
                    company.Address = address;

                    Landaro.Functions.SAFT.Contact contact = new SAFT.Contact();
                    Landaro.Functions.SAFT.ContactPerson contactPerson = new SAFT.ContactPerson();
                    // Only the four name parts are read. Title, BirthName, Salutation and
                    // OtherTitles stay null.
                    contactPerson.FirstName = headChild4?.FirstName ?? "";
                    contactPerson.Initials = headChild4?.Initials ?? "";
                    contactPerson.LastNamePrefix = headChild4?.LastNamePrefix ?? "";
                    contactPerson.LastName = headChild4?.LastName ?? "";
                    contact.ContactPerson = contactPerson;
                    contact.Telephone = headChild5?.Telephone ?? "";
                    contact.Fax = headChild5?.Fax ?? "";
                    contact.Email = headChild5?.Email ?? "";
                    contact.Website = headChild5?.Website ?? "";
                    contact.MobilePhone = headChild5?.MobilePhone ?? "";
                    company.Contact = contact;

                    Landaro.Functions.SAFT.TaxRegistration taxRegistration = new SAFT.TaxRegistration();
                    taxRegistration.TaxRegistrationNumber = headChild6?.TaxRegistrationNumber ?? "";
                    company.TaxRegistration = taxRegistration;

                    Landaro.Functions.SAFT.BankAccount bankAccount = new SAFT.BankAccount();
                    bankAccount.IBANNumber = headChild7?.IBANNumber ?? "";
                    bankAccount.BankAccountNumber = headChild7?.Number ?? "";
                    bankAccount.BankAccountName = headChild7?.Name ?? "";
                    company.BankAccount = bankAccount;

                    // Company is assigned before DefaultCurrencyCode and SelectionCriteria. A
                    // throw at SelectionCriteria therefore leaves Company set, which is why
                    // ImportFromSAFT checks the dates separately.
                    header.Company = company;

                    header.DefaultCurrencyCode = headChild1.DefaultCurrencyCode ?? "";

                    Landaro.Functions.SAFT.SelectionCriteria selectionCriteria = new SAFT.SelectionCriteria();
                    selectionCriteria.SelectionStartDate = headChild8.SelectionStartDate ?? "";
                    selectionCriteria.SelectionEndDate = headChild8.SelectionEndDate ?? "";
                    header.SelectionCriteria = selectionCriteria;

                    header.TaxAccountingBasis = headChild1.TaxAccountingBasis ?? "";
                    header.TaxEntity = headChild1.TaxEntity ?? "";
                    header.UserID = headChild1.UserID ?? "";
                }
                catch (Exception ex)
                {
                }
            }

            return header;
        }

        /// <summary>
        /// Parses the same Header fields using Descendants, which match at any depth. For each
        /// name, the first element in document order wins. A missing element makes FirstOrDefault()
        /// return null and the Value access throw, so the catch ends the parse with the fields
        /// filled so far.
        /// </summary>
        private static Header BuildHeaderFromSAFT_UsingDescendants(string FilePathName)
        {
            Header header = new Header();

            // XDocument.Load runs before the try, so a missing file or malformed XML throws to the
            // caller.
            XDocument doc = XDocument.Load(FilePathName);

            XNamespace ns = "urn:StandardAuditFile-Taxation-Financial:DK";

            if (doc != null)
            {
                #region Header
                // This is a deferred query. Every later Descendants call on it walks the tree
                // again from the start.
                var descendantHeader = doc.Descendants().Where(node => node.Name == ns + "Header");
                try
                {
                    header.AuditFileVersion = descendantHeader.Descendants().Where(node => node.Name == ns + "AuditFileVersion").FirstOrDefault().Value ?? "";
                    header.AuditFileCountry = descendantHeader.Descendants().Where(node => node.Name == ns + "AuditFileCountry").FirstOrDefault().Value ?? "";
                    header.AuditFileRegion = descendantHeader.Descendants().Where(node => node.Name == ns + "AuditFileRegion").FirstOrDefault().Value ?? "";
                    header.AuditFileDateCreated = descendantHeader.Descendants().Where(node => node.Name == ns + "AuditFileDateCreated").FirstOrDefault().Value ?? "";

                    header.SoftwareCompanyName = descendantHeader.Descendants().Where(node => node.Name == ns + "SoftwareCompanyName").FirstOrDefault().Value ?? "";
                    header.SoftwareID = descendantHeader.Descendants().Where(node => node.Name == ns + "SoftwareID").FirstOrDefault().Value ?? "";
                    header.SoftwareVersion = descendantHeader.Descendants().Where(node => node.Name == ns + "SoftwareVersion").FirstOrDefault().Value ?? "";
                    #region Header/Company
                    var descendantHeadercompanyElement = descendantHeader.Descendants().Where(node => node.Name == ns + "Company");

                    Landaro.Functions.SAFT.Company company = new SAFT.Company();

                    company.RegistrationNumber = descendantHeadercompanyElement.Descendants().Where(node => node.Name == ns + "RegistrationNumber").FirstOrDefault().Value ?? "";
                    // The first n1:Name anywhere under Company is taken. In the order ExportToSAFT
                    // writes, Company's own Name comes before any nested section that could
                    // contain another Name.
                    company.Name = descendantHeadercompanyElement.Descendants().Where(node => node.Name == ns + "Name").FirstOrDefault().Value ?? "";
                    #region Header/Company/Address
                    var descendantHeadercompanyAddressElement = descendantHeadercompanyElement.Descendants().Where(node => node.Name == ns + "Address");

                    Landaro.Functions.SAFT.Address address = new SAFT.Address();

                    address.StreetName = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "StreetName").FirstOrDefault().Value ?? "";
                    address.Number = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "Number").FirstOrDefault().Value ?? "";
                    address.AdditionalAddressDetail = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "AdditionalAddressDetail").FirstOrDefault().Value ?? "";
                    address.Building = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "Building").FirstOrDefault().Value ?? "";
                    address.City = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "City").FirstOrDefault().Value ?? "";
                    address.PostalCode = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "PostalCode").FirstOrDefault().Value ?? "";
                    address.Region = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "Region").FirstOrDefault().Value ?? "";
                    address.Country = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "Country").FirstOrDefault().Value ?? "";
                    address.AddressType = descendantHeadercompanyAddressElement.Descendants().Where(node => node.Name == ns + "AddressType").FirstOrDefault().Value ?? "";
                    company.Address = address;
                    #endregion
                    #region Header/Company/Contact
                    var descendantHeadercompanyContactElement = descendantHeadercompanyElement.Descendants().Where(node => node.Name == ns + "Contact");

                    Landaro.Functions.SAFT.Contact contact = new SAFT.Contact();

                    var descendantHeadercompanyContactContactPersonElement = descendantHeadercompanyContactElement.Descendants().Where(node => node.Name == ns + "ContactPerson");

                    Landaro.Functions.SAFT.ContactPerson contactPerson = new SAFT.ContactPerson();
                    // ContactPerson is found at any depth under Contact, and each name part is
                    // then found at any depth under it.
                    contactPerson.FirstName = descendantHeadercompanyContactContactPersonElement.Descendants().Where(node => node.Name == ns + "FirstName").FirstOrDefault().Value ?? "";
                    contactPerson.Initials = descendantHeadercompanyContactContactPersonElement.Descendants().Where(node => node.Name == ns + "Initials").FirstOrDefault().Value ?? "";
                    contactPerson.LastNamePrefix = descendantHeadercompanyContactContactPersonElement.Descendants().Where(node => node.Name == ns + "LastNamePrefix").FirstOrDefault().Value ?? "";
                    contactPerson.LastName = descendantHeadercompanyContactContactPersonElement.Descendants().Where(node => node.Name == ns + "LastName").FirstOrDefault().Value ?? "";
                    contact.ContactPerson = contactPerson;
                    #endregion
                    #endregion
                }
                catch (Exception ex)
                {
                    
                }

                #endregion
            }

            return header;
        }

        // Hjælpemetode til at oprette og tilføje elementer (Guide til udvikling)
        private static void CreateAndAppendElement(XmlDocument doc, XmlElement parentElement, string elementName, string elementValue)
        {
            // Both null and "" skip the element. Whitespace-only text such as " " is not empty, so
            // it is still written.
            if (string.IsNullOrEmpty(elementValue) == false)
            {
                // Each element uses the n1 prefix in the same namespace as the root, so no extra
                // xmlns is written for it.
                XmlElement element = doc.CreateElement("n1", elementName, "urn:StandardAuditFile-Taxation-Financial:DK");
                // InnerText stores the value as text, so characters such as & and < are escaped
                // when the document is written.
                element.InnerText = elementValue;
                parentElement.AppendChild(element);
            }
        }


        /// <summary>
        /// Mirrors the SAF-T Header children by name. ExportToSAFT writes each string property as
        /// the element of the same name, and BuildHeaderFromSAFT fills them from element text. All
        /// values, including dates, are therefore strings.
        /// </summary>
        public class Header
        {
            public string AuditFileVersion { get; set; }
            public string AuditFileCountry { get; set; }
            public string AuditFileRegion { get; set; }
            public string AuditFileDateCreated { get; set; }

            public string SoftwareCompanyName { get; set; }
            public string SoftwareID { get; set; }
            public string SoftwareVersion { get; set; }

            /// <summary>
            /// Null after parsing when the Company section could not be read. ImportFromSAFT uses
            /// that as its signal to skip the import.
            /// </summary>
            public Company Company { get; set; }

            public string DefaultCurrencyCode { get; set; }

            /// <summary>
            /// Export reads its members without a null check, so BuildHeaderFromLandaro always sets
            /// it, even though only the two selection dates are filled.
            /// </summary>
            public SelectionCriteria SelectionCriteria { get; set; }

            public string TaxAccountingBasis { get; set; }
            public string TaxEntity { get; set; }

            public string UserID { get; set; }
        }

        /// <summary>
        /// ExportToSAFT reads Address, Contact, Contact.ContactPerson, TaxRegistration and
        /// BankAccount without null checks. BuildHeaderFromLandaro sets all of them, and so does
        /// BuildHeaderFromSAFT when it completes.
        /// </summary>
        public class Company
        {
            /// <summary>
            /// On export this holds the same CvrNr value as TaxRegistration.TaxRegistrationNumber.
            /// On import only the latter is stored.
            /// </summary>
            public string RegistrationNumber { get; set; }
            public string Name { get; set; }
            public Address Address { get; set; }
            public Contact Contact { get; set; }
            public TaxRegistration TaxRegistration { get; set; }
            public BankAccount BankAccount { get; set; }
        }

        /// <summary>
        /// AddressType is the fixed text "StreetAddress" on export and is not stored on import.
        /// </summary>
        public class Address
        {
            public string StreetName { get; set; }
            public string Number { get; set; }
            public string AdditionalAddressDetail { get; set; }
            public string Building { get; set; }
            public string City { get; set; }
            public string PostalCode { get; set; }
            public string Region { get; set; }
            public string Country { get; set; }
            public string AddressType { get; set; }
        }

        /// <summary>
        /// ContactPerson is a nested object that is written first inside the Contact element. The
        /// other properties are plain text values.
        /// </summary>
        public class Contact
        {
            public ContactPerson ContactPerson { get; set; }
            public string Telephone { get; set; }
            public string Fax { get; set; }
            public string Email { get; set; }
            public string Website { get; set; }
            public string MobilePhone { get; set; }
        }

        /// <summary>
        /// Title, BirthName, Salutation and OtherTitles are never set in either direction here.
        /// Only the four name parts carry values.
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
        /// Only TaxRegistrationNumber is set in either direction. The other members produce no
        /// element on export.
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
        /// SortCode, BIC, CurrencyCode and AccountID are never set here. Only the IBAN, account
        /// number and account name travel in either direction.
        /// </summary>
        public class BankAccount
        {
            public string IBANNumber { get; set; }
            public string BankAccountNumber { get; set; }
            public string BankAccountName { get; set; }
            public string SortCode { get; set; }
            public string BIC { get; set; }
            public string CurrencyCode { get; set; }
            public string AccountID { get; set; }
        }

        /// <summary>
        /// Only SelectionStartDate and SelectionEndDate are read from the file. ImportFromSAFT
        /// turns them into the new account year's start and end dates with DateTime.TryParse.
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

        /// <summary>
        /// For XmlSerializer, the root element is named SAF_T_Data and CompanyName maps to a
        /// CompanyName child element. Neither the export nor the import methods here use it.
        /// </summary>
        [XmlRoot("SAF_T_Data")]
        public class SAF_T_Data
        {
            [XmlElement("CompanyName")]
            public string CompanyName { get; set; }
        }
    }
}
