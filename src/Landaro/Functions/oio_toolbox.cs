/*
 * Builds parts of an OIOUBL order document and moves XML files to and from an FTP server. The
 * section builders append child elements to the shared static root. They use doc to create nodes,
 * ns to resolve the cac and cbc prefixes, and ordre_data as their source of values, so these four
 * fields must be set before any builder is called. The order in which the builders are called
 * fixes the order of the sections in the output. Endpoint and company identifiers get their
 * schemeID and schemeAgencyID attributes from get_scheme_ID and get_agency_ID. The FTP methods
 * either list .xml files, download each one and rename it into a Done folder, or upload one file
 * with STOR.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Landaro.DAL;
using System.Net;
using System.IO;
using Landaro.Utilities;
using System.Text;



namespace Landaro.Functions
{

    public class oio_toolbox
    {
        /// <summary>
        /// Parent of every section block. The builders append to it but never create it.
        /// </summary>
        public static XmlElement root = null;
        /// <summary>
        /// Creates every element and attribute, so all nodes built here belong to this document.
        /// </summary>
        public static XmlDocument doc = null;
        /// <summary>
        /// Must map the cac and cbc prefixes that every builder passes to LookupNamespace.
        /// </summary>
        public static XmlNamespaceManager ns = null;
        /// <summary>
        /// Holds the values the builders read. Its string fields are compared with string.Empty
        /// through Equals, so a null field reached by such a check throws.
        /// </summary>
        public static oio_ordre_data ordre_data = null;

        /// <summary>
        /// Creates a container element and appends it to the parent whenever the parent is not
        /// null, even if nothing is later added under it. Any exception is swallowed and null is
        /// returned, and later create_* calls treat that null as having no parent.
        /// </summary>
        public static XmlElement create_head_element(XmlElement xml_element, string nameSpace, string tag)
        {
            XmlElement element = null;

            try
            {
                // LookupNamespace turns the prefix, cac or cbc, into the URI registered in ns.
                element = doc.CreateElement(nameSpace, tag, ns.LookupNamespace(nameSpace));
                
                if(xml_element != null)
                    xml_element.AppendChild(element);
            }
            catch
            {

            }
            return element;
        }

        /// <summary>
        /// An empty or null value still produces an element, which is returned but never appended.
        /// Attributes that callers add to it afterwards therefore never reach the document; for
        /// example, an empty buyer_VAT_no leaves out CompanyID together with its schemeID.
        /// </summary>
        public static XmlElement create_element(XmlElement xml_element, string nameSpace, string tag, string value)
        {
            XmlElement element = null;
            
            try
            {

                element = doc.CreateElement(nameSpace, tag, ns.LookupNamespace(nameSpace));
                // InnerText stores the value as text, so markup characters are escaped.
                element.InnerText = value;

                if (!string.IsNullOrEmpty(value) && xml_element != null)
                    xml_element.AppendChild(element);
            }
            catch
            {

            }
            return element;

        }

        /// <summary>
        /// Returns null and adds nothing for an empty value. This is how an empty agency ID from
        /// get_agency_ID leaves out the schemeAgencyID attribute. With a null ele, a detached
        /// attribute is returned.
        /// </summary>
        public static XmlAttribute create_attribute(XmlElement ele, string name, string value)
        {
            XmlAttribute attribute = null;

            if(!value.Equals(string.Empty))
            {
                attribute = doc.CreateAttribute(name);
                attribute.InnerXml = value;
                if(ele != null)
                {
                    ele.Attributes.Append(attribute);
                }
            }
            
            return attribute;
            

        }

        /// <summary>
        /// Appends the buyer block: the account number, then a Party holding endpoint,
        /// identification, name, a StructuredDK postal address and legal entity. A contact is added
        /// only when buyer_contact_id is non-empty.
        /// </summary>
        public static void BuyerCustomerParty()
        {
            XmlElement BuyerCustomerParty = create_head_element(root, "cac", "BuyerCustomerParty");
            // The account number sits directly under BuyerCustomerParty, before Party, and is
            // dropped when empty.
            XmlElement element = create_element(BuyerCustomerParty, "cbc", "SupplierAssignedAccountID", ordre_data.account_no);

            XmlElement BuyerCustomerPartyParty = create_head_element(BuyerCustomerParty, "cac", "Party");
            element = create_element(BuyerCustomerPartyParty, "cbc", "EndpointID", ordre_data.buyer_end_point_id);
            create_attribute(element, "schemeID", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.buyer_end_point_id));
            // The scheme ID is computed once more as input for the agency ID. For an endpoint such
            // as DK followed by eight characters, the scheme ID is DK:CVR, the agency ID is "",
            // and no schemeAgencyID is written.
            create_attribute(element, "schemeAgencyID", get_agency_ID("urn:oioubl:scheme:endpointid-1.1", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.buyer_end_point_id)));

            XmlElement BuyerCustomerPartyPartyPartyIdentification = create_head_element(BuyerCustomerPartyParty, "cac", "PartyIdentification");
            element = create_element(BuyerCustomerPartyPartyPartyIdentification, "cbc", "ID", ordre_data.buyer_end_point_id);
            create_attribute(element, "schemeID", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.buyer_end_point_id));
            create_attribute(element, "schemeAgencyID", get_agency_ID("urn:oioubl:scheme:endpointid-1.1", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.buyer_end_point_id)));

            XmlElement BuyerCustomerPartyPartyPartyName = create_head_element(BuyerCustomerPartyParty, "cac", "PartyName");
            element = create_element(BuyerCustomerPartyPartyPartyName, "cbc", "Name", ordre_data.buyer_name);

            XmlElement BuyerCustomerPartyPartyPostalAddress = create_head_element(BuyerCustomerPartyParty, "cac", "PostalAddress");
            // AddressFormatCode always carries the fixed value StructuredDK, so PostalAddress is
            // never empty.
            element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "AddressFormatCode", "StructuredDK");

            create_attribute(element, "listAgencyID", "320");
            create_attribute(element, "listID", "urn:oioubl:codelist:addressformatcode-1.1");
            if (!ordre_data.buyer_postbox.Equals(string.Empty))
                element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "Postbox", ordre_data.buyer_postbox);
            if (!ordre_data.buyer_street.Equals(string.Empty))
                element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "StreetName", ordre_data.buyer_street);
            if (!ordre_data.buyer_house_no.Equals(string.Empty))
                element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "BuildingNumber", ordre_data.buyer_house_no);
            if (!ordre_data.buyer_floor.Equals(string.Empty))
                element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "Floor", ordre_data.buyer_floor);
            if (!ordre_data.buyer_city.Equals(string.Empty))
                element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "CityName", ordre_data.buyer_city);
            if (!ordre_data.buyer_zipcode.Equals(string.Empty))
                element = create_element(BuyerCustomerPartyPartyPostalAddress, "cbc", "PostalZone", ordre_data.buyer_zipcode);

            // Checked here because create_head_element would otherwise append an empty Country
            // container.
            if (!ordre_data.buyer_country.Equals(string.Empty))
            {
                XmlElement Country = create_head_element(BuyerCustomerPartyPartyPostalAddress, "cac", "Country");
                element = create_element(Country, "cbc", "IdentificationCode", ordre_data.buyer_country);
            }

            XmlElement BuyerCustomerPartyPartyPartyLegalEntity = create_head_element(BuyerCustomerPartyParty, "cac", "PartyLegalEntity");
            element = create_element(BuyerCustomerPartyPartyPartyLegalEntity, "cbc", "RegistrationName", ordre_data.buyer_name);
            element = create_element(BuyerCustomerPartyPartyPartyLegalEntity, "cbc", "CompanyID", ordre_data.buyer_VAT_no);
            // The VAT number is classified with the endpoint rules; for example, an
            // eight-character value gets schemeID DK:CVR.
            create_attribute(element, "schemeID", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.buyer_VAT_no));


            // Contact is written only when an ID exists. Its other fields are still dropped one by
            // one when empty.
            if (!ordre_data.buyer_contact_id.Equals(string.Empty))
            {
                XmlElement BuyerCustomerPartyPartyContact = create_head_element(BuyerCustomerPartyParty, "cac", "Contact");
                element = create_element(BuyerCustomerPartyPartyContact, "cbc", "ID", ordre_data.buyer_contact_id);
                element = create_element(BuyerCustomerPartyPartyContact, "cbc", "Name", ordre_data.buyer_contact_name);
                element = create_element(BuyerCustomerPartyPartyContact, "cbc", "Telephone", ordre_data.buyer_phone);
                element = create_element(BuyerCustomerPartyPartyContact, "cbc", "Telefax", ordre_data.seller_fax);
                element = create_element(BuyerCustomerPartyPartyContact, "cbc", "ElectronicMail", ordre_data.buyer_email);
            }

        }

        /// <summary>
        /// Appends the seller block with the same structure as the buyer block, reading the
        /// seller_* fields and writing no account number.
        /// </summary>
        public static void SellerSupplierParty()
        {
            XmlElement SellerSupplierParty = create_head_element(root, "cac", "SellerSupplierParty");
            XmlElement SellerSupplierPty = create_head_element(SellerSupplierParty, "cac", "Party");
            XmlElement element = create_element(SellerSupplierPty, "cbc", "EndpointID", ordre_data.seller_end_point_id);
            create_attribute(element, "schemeID", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.seller_end_point_id));
            create_attribute(element, "schemeAgencyID", get_agency_ID("urn:oioubl:scheme:endpointid-1.1", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.seller_end_point_id)));

            XmlElement SellerSupplierPartyPartyPartyIdentification = create_head_element(SellerSupplierPty, "cac", "PartyIdentification");
            element = create_element(SellerSupplierPartyPartyPartyIdentification, "cbc", "ID", ordre_data.seller_end_point_id);
            create_attribute(element, "schemeID", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.seller_end_point_id));
            create_attribute(element, "schemeAgencyID", get_agency_ID("urn:oioubl:scheme:endpointid-1.1", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.seller_end_point_id)));

            XmlElement SellerSupplierPartyPartyPartyName = create_head_element(SellerSupplierPty, "cac", "PartyName");
            element = create_element(SellerSupplierPartyPartyPartyName, "cbc", "Name", ordre_data.seller_name);

            XmlElement SellerSupplierPartyPartyPostalAddress = create_head_element(SellerSupplierPty, "cac", "PostalAddress");
            element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "AddressFormatCode", "StructuredDK");
            
            create_attribute(element, "listAgencyID", "320");
            create_attribute(element, "listID", "urn:oioubl:codelist:addressformatcode-1.1");
            if(!ordre_data.seller_postbox.Equals(string.Empty))
                element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "Postbox", ordre_data.seller_postbox);
            if (!ordre_data.seller_street.Equals(string.Empty))
                element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "StreetName", ordre_data.seller_street);
            if (!ordre_data.seller_house_no.Equals(string.Empty))
                element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "BuildingNumber", ordre_data.seller_house_no);
            if (!ordre_data.seller_floor.Equals(string.Empty))
                element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "Floor", ordre_data.seller_floor);
            if (!ordre_data.seller_city.Equals(string.Empty))
                element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "CityName", ordre_data.seller_city);
            if (!ordre_data.seller_zipcode.Equals(string.Empty))
                element = create_element(SellerSupplierPartyPartyPostalAddress, "cbc", "PostalZone", ordre_data.seller_zipcode);
            // As for the buyer, Country is created only when there is a country code, so no empty
            // container appears.
            if (!ordre_data.seller_country.Equals(string.Empty))
            {
                XmlElement Country = create_head_element(SellerSupplierPartyPartyPostalAddress, "cac", "Country");
                element = create_element(Country, "cbc", "IdentificationCode", ordre_data.seller_country);
            }

            XmlElement SellerSupplierPartyPartyPartyLegalEntity = create_head_element(SellerSupplierPty, "cac", "PartyLegalEntity");
            element = create_element(SellerSupplierPartyPartyPartyLegalEntity, "cbc", "RegistrationName", ordre_data.seller_name);
            element = create_element(SellerSupplierPartyPartyPartyLegalEntity, "cbc", "CompanyID", ordre_data.seller_VAT_no);
            create_attribute(element, "schemeID", get_scheme_ID("urn:oioubl:scheme:endpointid-1.1", ordre_data.seller_VAT_no));

            // Contact is written only when seller_contact_id is non-empty.
            if (!ordre_data.seller_contact_id.Equals(string.Empty))
            {
                XmlElement SellerSupplierPty_contact = create_head_element(SellerSupplierPty, "cac", "Contact");
                element = create_element(SellerSupplierPty_contact, "cbc", "ID", ordre_data.seller_contact_id);
                element = create_element(SellerSupplierPty_contact, "cbc", "Name", ordre_data.seller_contact_name);
                element = create_element(SellerSupplierPty_contact, "cbc", "Telephone", ordre_data.seller_phone);
                element = create_element(SellerSupplierPty_contact, "cbc", "Telefax", ordre_data.seller_fax);
                element = create_element(SellerSupplierPty_contact, "cbc", "ElectronicMail", ordre_data.seller_email);
            }


        }

        /// <summary>
        /// Appends the delivery block. Party appears only when there is a delivery name, while
        /// DeliveryLocation and its Address with AddressFormatCode are always written.
        /// </summary>
        public static void Delivery()
        {
            XmlElement Delivery = create_head_element(root, "cac", "Delivery");


            if (!ordre_data.delivery_name.Equals(string.Empty))
            {
                XmlElement DeliveryDeliveryParty = create_head_element(Delivery, "cac", "Party");
                XmlElement DeliveryDeliveryPartyName = create_head_element(DeliveryDeliveryParty, "cac", "PartyName");
                XmlElement DeliveryDeliveryPartyNameName = create_element(DeliveryDeliveryPartyName, "cbc", "Name", ordre_data.delivery_name);
            }

            XmlElement DeliveryDeliveryLocation = create_head_element(Delivery, "cac", "DeliveryLocation");
            // Without a delivery_id, DeliveryLocation still holds the Address.
            XmlElement element = create_element(DeliveryDeliveryLocation, "cbc", "ID", ordre_data.delivery_id);

            XmlElement DeliveryDeliveryLocationAddress = create_head_element(DeliveryDeliveryLocation, "cac", "Address");
            element = create_element(DeliveryDeliveryLocationAddress, "cbc", "AddressFormatCode", "StructuredDK");

            create_attribute(element, "listAgencyID", "320");
            create_attribute(element, "listID", "urn:oioubl:codelist:addressformatcode-1.1");

            // Department appears only in the delivery address, not in the buyer or seller
            // addresses.
            if (!ordre_data.delivery_department.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "Department", ordre_data.delivery_department);
            if (!ordre_data.delivery_postbox.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "Postbox", ordre_data.delivery_postbox);
            if (!ordre_data.delivery_street.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "StreetName", ordre_data.delivery_street);
            if (!ordre_data.delivery_house_no.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "BuildingNumber", ordre_data.delivery_house_no);
            if (!ordre_data.delivery_floor.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "Floor", ordre_data.delivery_floor);
            if (!ordre_data.delivery_city.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "CityName", ordre_data.delivery_city);
            if (!ordre_data.delivery_zipcode.Equals(string.Empty))
                element = create_element(DeliveryDeliveryLocationAddress, "cbc", "PostalZone", ordre_data.delivery_zipcode);
            if (!ordre_data.delivery_country.Equals(string.Empty))
            {
                XmlElement Country = create_head_element(DeliveryDeliveryLocationAddress, "cac", "Country");
                element = create_element(Country, "cbc", "IdentificationCode", ordre_data.delivery_country);
            }

        }

        /// <summary>
        /// Writes a single TaxSubtotal whose TaxAmount repeats the total tax_amount, so the output
        /// carries one tax category. Every amount is stamped with ordre_data.currency, and an empty
        /// currency leaves currencyID out.
        /// </summary>
        public static void TaxTotal()
        {
            XmlElement TaxTotal = create_head_element(root, "cac", "TaxTotal");
            XmlElement element = create_element(TaxTotal, "cbc", "TaxAmount", ordre_data.tax_amount);
            create_attribute(element, "currencyID", ordre_data.currency);

            XmlElement TaxTotalTaxSubtotal = create_head_element(TaxTotal, "cac", "TaxSubtotal");
            element = create_element(TaxTotalTaxSubtotal, "cbc", "TaxableAmount", ordre_data.taxable_amount);
            create_attribute(element, "currencyID", ordre_data.currency);
            element = create_element(TaxTotalTaxSubtotal, "cbc", "TaxAmount", ordre_data.tax_amount);
            create_attribute(element, "currencyID", ordre_data.currency);

            // TaxCategory is appended inside the subtotal after the two amounts, which keeps that
            // element order.
            TaxCategory(TaxTotalTaxSubtotal);
        }

        public static void TaxCategory(XmlElement ele)
        {
            XmlElement TaxSubtotalTaxCategory = create_head_element(ele, "cac", "TaxCategory");
            XmlElement element;
            // Exact string match: "00" or "0.00" gives ZeroRated, while "0" or "0.0" falls through
            // to StandardRated.
            if (ordre_data.tax_pct.Equals("00") || ordre_data.tax_pct.Equals("0.00"))
            {
                element = create_element(TaxSubtotalTaxCategory, "cbc", "ID", "ZeroRated");
            }
            else
            {
                element = create_element(TaxSubtotalTaxCategory, "cbc", "ID", "StandardRated");
            }

            create_attribute(element, "schemeAgencyID", "320");
            create_attribute(element, "schemeID", "urn:oioubl:id:taxcategoryid-1.1");

            // Percent copies tax_pct as the original string, so its format is whatever ordre_data
            // holds.
            element = create_element(TaxSubtotalTaxCategory, "cbc", "Percent", ordre_data.tax_pct);

            XmlElement TaxSubtotalTaxCategoryTaxScheme = create_head_element(TaxSubtotalTaxCategory, "cac", "TaxScheme");
            // The tax scheme ID and the name Moms are fixed values and are not taken from
            // ordre_data.
            element = create_element(TaxSubtotalTaxCategoryTaxScheme, "cbc", "ID", "63");
            create_attribute(element, "schemeAgencyID", "320");
            create_attribute(element, "schemeID", "urn:oioubl:id:taxschemeid-1.1");

            element = create_element(TaxSubtotalTaxCategoryTaxScheme, "cbc", "Name", "Moms");
        }

        /// <summary>
        /// Writes the four totals in a fixed order, each with currencyID. An empty amount drops
        /// both that element and its attribute.
        /// </summary>
        public static void AnticipatedMonetaryTotal()
        {
            XmlElement AnticipatedMonetaryTotal = create_head_element(root, "cac", "AnticipatedMonetaryTotal");
            XmlElement element = create_element(AnticipatedMonetaryTotal, "cbc", "LineExtensionAmount", ordre_data.line_extension_amount);
            create_attribute(element, "currencyID", ordre_data.currency);
            element = create_element(AnticipatedMonetaryTotal, "cbc", "TaxExclusiveAmount", ordre_data.tax_exclusive_amount);
            create_attribute(element, "currencyID", ordre_data.currency);

            element = create_element(AnticipatedMonetaryTotal, "cbc", "TaxInclusiveAmount", ordre_data.tax_inclusive_amount);
            create_attribute(element, "currencyID", ordre_data.currency);

            element = create_element(AnticipatedMonetaryTotal, "cbc", "PayableAmount", ordre_data.payable_amount);
            create_attribute(element, "currencyID", ordre_data.currency);
        }

        public static void upload_to_ftp(string full_file_path, string ftp_adr, string ftp_folder, string username, string password)
        {
            FileInfo file = new FileInfo(full_file_path);

            FtpWebRequest ftpReq = (FtpWebRequest)WebRequest.Create("ftp://" + ftp_adr + "/" + ftp_folder + "/" + file.Name);
            ftpReq.Method = "STOR";
            ftpReq.Credentials = new NetworkCredential(username, password);

            // Opening the request stream sends the command, so a bad address or login fails here
            // before the local file is opened.
            using (Stream ftpStream = ftpReq.GetRequestStream())
            using (FileStream fs = File.OpenRead(full_file_path))
            {
                int buffer_size = 1024;
                byte[] buffer = new byte[buffer_size];
                int bytesRead = 0;
                do
                {
                    // Copies in 1024-byte chunks. The last Read returns 0, the zero-length Write
                    // adds nothing, and the loop ends.
                    bytesRead = fs.Read(buffer, 0, buffer_size);
                    ftpStream.Write(buffer, 0, bytesRead);
                }
                while (bytesRead != 0);

                // The streams are closed here on success, and by the using blocks when an
                // exception is thrown.
                fs.Close();
                ftpStream.Close();
            }

        }

        /// <summary>
        /// Each file is downloaded and then renamed into the Done folder, so a file is not picked
        /// up twice. A failed download is not moved, so it is fetched again on a later run.
        /// </summary>
        public static void download_from_ftp(string local_folder_path, string ftp_adr, string ftp_folder, string username, string password)
        {

            // A null list, which is returned when listing fails or finds no .xml file, skips the
            // whole run.
            string[] files = get_file_list(ftp_adr, ftp_folder, username, password);
            if (files != null)
            {

                // Its result is not checked, and the downloads below proceed either way.
                create_ftp_directory("Done", ftp_adr, ftp_folder, username, password);

                foreach (string file in files)
                {

                    try
                    {
                        download_file_from_ftp(file, local_folder_path, ftp_adr, ftp_folder, username, password);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    // Reached whenever download_file_from_ftp returns without throwing, including
                    // its early return for a rejected local path.
                    move_fil_on_ftp(file, ftp_folder, ftp_folder + "Done/", ftp_adr, username, password);

                }
            }
            return;

        }

        /// <summary>
        /// Lists ftp_folder with the directory-list command and keeps the entries that end in .xml
        /// in any letter case. Returns them as an array, or null on any failure.
        /// </summary>
        public static string[] get_file_list(string ftp_adr, string ftp_folder, string username, string password)
        {

            string[] downloadFiles;
            StringBuilder result = new StringBuilder();
            WebResponse response = null;
            StreamReader reader = null;
            try
            {

                string str = "ftp://" + ftp_adr + "/" + ftp_folder + "/";

                FtpWebRequest reqFTP;
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(str));
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential(username, password);
                // The listing arrives as one entry per line, which the loop below filters.
                reqFTP.Method = System.Net.WebRequestMethods.Ftp.ListDirectory;
                reqFTP.Proxy = null;
                reqFTP.KeepAlive = false;
                reqFTP.UsePassive = true;
                // Any connection, login or listing error jumps to the catch, which yields null.
                response = reqFTP.GetResponse();
                reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadLine();
                while (line != null)
                {
                    // Length greater than 4 excludes a bare ".xml". For example, "a.XML" passes
                    // and "order.xml.bak" does not.
                    if (line.Length > 4 && line.Substring(line.Length - 4).ToLower() == ".xml")
                    {
                        result.Append(line);
                        result.Append("\n");
                    }
                    line = reader.ReadLine();
                }
                // to remove the trailing '\n'
                result.Remove(result.ToString().LastIndexOf('\n'), 1);
                reader.Close();
                response.Close();

                // Reached only when at least one name was collected. With none, the Remove above
                // gets index -1 and throws into the catch, which returns null rather than an empty
                // array.
                return result.ToString().Split('\n');

            }
            catch (Exception)
            {
                // Closes whatever was opened before the failure; response can be open while reader
                // is still null.
                if (reader != null)
                {
                    reader.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
                downloadFiles = null;

                return downloadFiles;
            }

        }

        private static void download_file_from_ftp(string file, string local_folder_path, string ftp_adr, string ftp_folder, string username, string password)
        {
            try
            {
                string str = "ftp://" + ftp_adr + "/" + ftp_folder + "/" + file;
                Uri serverUri = new Uri(str);
                if (serverUri.Scheme != Uri.UriSchemeFtp)
                {
                    return;
                }

                // The file name is joined with a backslash. A name such as ..\x.xml whose full
                // path falls outside local_folder_path makes the method return without
                // downloading.
                string local_file_path = local_folder_path + "\\" + file;
                if (!is_inside_folder(local_folder_path, local_file_path))
                {
                    return;
                }

                FtpWebRequest reqFTP;
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(str));
                reqFTP.Credentials = new NetworkCredential(username, password);
                reqFTP.KeepAlive = false;
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                reqFTP.Proxy = null;
                reqFTP.UsePassive = true;
                using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
                using (FileStream writer = new FileStream(local_file_path, FileMode.Create))
                {
                    Stream responseStream = response.GetResponseStream();
                    int Length = 2048;
                    Byte[] buffer = new Byte[Length];
                    // Copies the response in 2048-byte chunks until Read returns 0 at the end of
                    // the stream.
                    int bytesRead = responseStream.Read(buffer, 0, Length);
                    while (bytesRead > 0)
                    {

                        writer.Write(buffer, 0, bytesRead);
                        bytesRead = responseStream.Read(buffer, 0, Length);
                    }

                    writer.Close();
                    response.Close();
                }
            }
            catch (System.Net.WebException we)
            {
                // Errors are shown to the user and then rethrown, so the caller leaves the file
                // in place.
                MessageBoxLandaro.Show(we.Message, "download_file_from_ftp");
                throw;
            }
            catch (Exception e)
            {
                MessageBoxLandaro.Show(e.Message, "download_file_from_ftp");
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

        }

        /// <summary>
        /// Resolves both paths to absolute form. Returns true only if path is longer than folder
        /// plus a trailing backslash and starts with it, ignoring case. For example, folder C:\in
        /// gives the base C:\in\: C:\in\a.xml passes, while C:\inbox\a.xml and C:\in itself do not.
        /// </summary>
        private static bool is_inside_folder(string folder, string path)
        {
            string base_dir = Path.GetFullPath(folder + "\\");
            string full_path = Path.GetFullPath(path);
            return full_path.Length > base_dir.Length
                && full_path.StartsWith(base_dir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A 550 reply, which is returned when the folder already exists, counts as success. If
        /// there is no response at all, e.Response is null and false is returned.
        /// </summary>
        private static bool create_ftp_directory(string directory, string ftp_adr, string ftp_folder, string username, string password)
        {
            try
            {
                string str = "ftp://" + ftp_adr + "/" + ftp_folder + "/" + directory + "/";

                FtpWebRequest WebReqFtp = (FtpWebRequest)WebRequest.Create(new Uri(str));
                WebReqFtp.Method = "MKD";
                WebReqFtp.Credentials = new System.Net.NetworkCredential(username, password);
                WebReqFtp.UsePassive = true;// default true
                WebReqFtp.UseBinary = true; // default true
                WebReqFtp.KeepAlive = false;
                FtpWebResponse Response = (FtpWebResponse)WebReqFtp.GetResponse();
                Stream resSrt = Response.GetResponseStream();
                resSrt.Close();
                Response.Close();
                return true;
            }
            catch (WebException e)
            {
                // e.Response is cast to FtpWebResponse so that the FTP status code can be read.
                FtpWebResponse response = (FtpWebResponse)e.Response;
                if (response == null)
                    return false;
                if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    response.Close();
                    return true;
                }

                response.Close();

                return false;
            }
        }

        /// <summary>
        /// Moves a file with the FTP rename command. RenameTo is sent as given: a path built from
        /// ftp_to_directory and the file name, not a full URL.
        /// </summary>
        private static bool move_fil_on_ftp(string file, string ftp_from_directory, string ftp_to_directory, string ftp_adr, string username, string password)
        {

            try
            {

                string str1 = "ftp://" + ftp_adr + "/" + ftp_from_directory + "/" + file;
                string str2 = "ftp://" + ftp_adr + "/" + ftp_to_directory + "/" + file;

                Uri serverUri = new Uri(str1);

                FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create(serverUri);
                ftp.Method = System.Net.WebRequestMethods.Ftp.Rename;
                ftp.UseBinary = true;
                ftp.Credentials = new System.Net.NetworkCredential(username, password);
                ftp.RenameTo = ftp_to_directory + "/" + file;

                // FTP failures arrive as a WebException handled below, and exception types other
                // than WebException reach the caller.
                FtpWebResponse response = (FtpWebResponse)ftp.GetResponse();
                response.Close();
                return true;
            }
            catch (WebException e)
            {
                FtpWebResponse response = (FtpWebResponse)e.Response;
                if (response == null)
                    return false;
                // A 550 reply also counts as success here, the same rule as in
                // create_ftp_directory. With no response at all, false is returned.
                if (response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                {
                    response.Close();
                    return true;
                }

                response.Close();

                return false;
            }



        }


        ///////////////////////////////////////////////////////////////// 
        // Other methods 
        // Get scheme ID and check if agency ID should be included 

        public static string get_scheme_ID(string schemeURL, string schemeValue)
        {
            // Only the two scheme names below are recognised. Any other schemeURL yields "", which
            // create_attribute turns into no attribute.
            string schemeId = "";

            if (schemeURL.Equals("urn:oioubl:scheme:endpointid-1.1"))
            {
                // Tested in order. "DK12345678" (10 characters with a DK prefix) or any
                // 8-character value gives DK:CVR. A 9-character value gives DUNS, and anything
                // else, including an empty string, gives GLN.
                if (is_a_valid_CVR_or_SE_no(schemeValue))
                    schemeId = "DK:CVR";
                else if (schemeValue.Length == 9)
                    schemeId = "DUNS";
                else
                    schemeId = "GLN";
            }
            else
            {
                if (schemeURL.Equals("SE-Scheme"))
                {
                    if (is_a_valid_CVR_or_SE_no(schemeValue))
                        schemeId = "DK:SE";
                    else
                        schemeId = "ZZZ";
                }
            }

            return schemeId;
        }

        /// <summary>
        /// Checks only length and prefix: 10 characters starting with DK, or exactly 8 characters
        /// of any kind.
        /// </summary>
        private static bool is_a_valid_CVR_or_SE_no(string value)
        {
            if ((value.Length == 10 && value.Substring(0, 2).Equals("DK")) || value.Length == 8)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Takes a scheme ID from get_scheme_ID rather than the identifier itself. DK:CVR, or any
        /// scheme URL other than the endpoint one, yields "", so callers write no schemeAgencyID
        /// for CVR numbers.
        /// </summary>
        public static string get_agency_ID(string schemeURL, string value)
        {
            //  Default agency ID 9 (GLN) and 16 (DUNS) is from OIOUBL V1.02 
            if (schemeURL.Equals("urn:oioubl:scheme:endpointid-1.1"))
            {
                if (value.Equals("GLN"))
                {
                    return "9";
                }
                else if (value.Equals("DUNS"))
                {
                    return "16";
                }
            }

            return "";
        }

    }

}
