/*
 * Builds an OIOUBL order document in the UBL 2.0 Order namespaces from an order header table and
 * its lines. It saves the document to a folder configured for the creditor and, when that
 * configuration asks for it, uploads it by FTP. create_OIO_ordre drives everything: it stores an
 * oio_ordre_data in the static oio_toolbox.ordre_data, then create_xml_header replaces the static
 * document and root. create_order_header and create_order_line then append to that root, in that
 * order. Because doc, root and ordre_data are shared static state, the steps must run in this
 * sequence, and overlapping builds would overwrite each other's state.
 */
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Landaro.Functions
{
    public class oio_create_order_nodes : oio_toolbox
    {
        /// <summary>
        /// Returns true only when all of these hold: both tables have rows, an import configuration
        /// exists for the first header row's FakKundeNr, and saving plus any upload finishes
        /// without an exception. Otherwise it returns false. Exceptions raised while building the
        /// XML happen before the try block and reach the caller.
        /// </summary>
        public static bool create_OIO_ordre(DataTable dt_order_header, DataTable dt_order_lines)
        {
            bool status = false;
            if (dt_order_header.Rows.Count > 0 && dt_order_lines.Rows.Count > 0)
            {
                DataTable dt_import = DBOioImportFunc.get_oio_import_by_creditor(dt_order_header.Rows[0]["FakKundeNr"].ToString());
                if (dt_import.Rows.Count > 0)
                {
                    #region Create Order XML
                    // The account number comes from the import configuration; every later step
                    // reads its values from this shared object.
                    oio_toolbox.ordre_data = new oio_ordre_data(dt_order_header, dt_order_lines, dt_import.Rows[0]["account_no"].ToString());

                    create_xml_header();
                    create_order_header(dt_order_header, dt_order_lines);
                    create_order_line(dt_order_lines);
                    #endregion

                    #region  Save XML
                    try
                    {
                        // Save File
                        string filename = "OIO_order_" + System.DateTime.Now.ToString("yyMMdd_HHmmss") + "_" + oio_toolbox.ordre_data.annex_no + ".xml";

                        string outputFolder = dt_import.Rows[0]["path_export"].ToString();

                        // An empty path_export falls back to an OIO_order folder under the
                        // application's base directory.
                        if (string.IsNullOrEmpty(outputFolder))
                        {
                            string pm_root = AppDomain.CurrentDomain.BaseDirectory;
                            outputFolder = pm_root + "\\OIO_order\\";
                        }
                        var file = new FileInfo(Path.Combine(outputFolder, filename));
                        file.Directory.Create(); // If the directory already exists, this method does nothing.

                        string path_xml = outputFolder + "\\" + filename;

                        oio_toolbox.doc.Save(path_xml);

                        if (dt_import.Rows.Count > 0)
                        {
                            bool ftp_export = false;
                            // TryParse accepts only true or false text, ignoring case. Any other
                            // stored value, such as 1 or an empty field, leaves ftp_export false,
                            // and the file stays local.
                            Boolean.TryParse(dt_import.Rows[0]["ftp_export"].ToString(), out ftp_export);

                            if (ftp_export)
                            {
                                string ftp_address = dt_import.Rows[0]["ftp_address"].ToString();
                                string ftp_folder = dt_import.Rows[0]["ftp_folder_order"].ToString();
                                string ftp_username = dt_import.Rows[0]["ftp_username"].ToString();
                                string ftp_password = dt_import.Rows[0]["ftp_password"].ToString();
                                upload_to_ftp(path_xml, ftp_address, ftp_folder, ftp_username, ftp_password);
                                // Once upload_to_ftp returns, the local copy is deleted, so with
                                // FTP export on the file ends up only on the FTP server.
                                File.Delete(path_xml);
                            }
                        }
                        status = true;
                    }
                    catch (Exception)
                    {
                        #region Unable to Save
                        status = false;

                        #endregion
                    }
                    #endregion
                }
            }
            return status;
        }

        /// <summary>
        /// Starts a fresh XmlDocument on each call, discarding the previous order's content. The
        /// namespaces are registered in the manager and also written as xmlns attributes on the
        /// root, so the prefixes used by later elements are declared there. The manager entry named
        /// schemaLocation only holds the schema location value, which becomes the
        /// xsi:schemaLocation attribute.
        /// </summary>
        public static void create_xml_header()
        {
            oio_toolbox.doc = new XmlDocument();
            oio_toolbox.ns = new XmlNamespaceManager(oio_toolbox.doc.NameTable);

            oio_toolbox.ns.AddNamespace(string.Empty, "urn:oasis:names:specification:ubl:schema:xsd:Order-2");
            oio_toolbox.ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            oio_toolbox.ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            oio_toolbox.ns.AddNamespace("ccts", "urn:oasis:names:specification:ubl:schema:xsd:CoreComponentParameters-2");
            oio_toolbox.ns.AddNamespace("sdt", "urn:oasis:names:specification:ubl:schema:xsd:SpecializedDatatypes-2");
            oio_toolbox.ns.AddNamespace("udt", "urn:un:unece:uncefact:data:specification:UnqualifiedDataTypesSchemaModule:2");
            oio_toolbox.ns.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            oio_toolbox.ns.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            oio_toolbox.ns.AddNamespace("schemaLocation", "urn:oasis:names:specification:ubl:schema:xsd:Order-2 " + "UBL-Order-2.0.xsd");

            XmlDeclaration xmldecl = oio_toolbox.doc.CreateXmlDeclaration("1.0", "utf-8", null);

            oio_toolbox.root = oio_toolbox.doc.CreateElement("", "Order", oio_toolbox.ns.LookupNamespace(""));
            oio_toolbox.root.SetAttribute("xmlns", oio_toolbox.ns.LookupNamespace(""));
            oio_toolbox.root.SetAttribute("xmlns:cac", oio_toolbox.ns.LookupNamespace("cac"));
            oio_toolbox.root.SetAttribute("xmlns:cbc", oio_toolbox.ns.LookupNamespace("cbc"));
            oio_toolbox.root.SetAttribute("xmlns:ccts", oio_toolbox.ns.LookupNamespace("ccts"));
            oio_toolbox.root.SetAttribute("xmlns:sdt", oio_toolbox.ns.LookupNamespace("sdt"));
            oio_toolbox.root.SetAttribute("xmlns:udt", oio_toolbox.ns.LookupNamespace("udt"));
            oio_toolbox.root.SetAttribute("xmlns:ext", oio_toolbox.ns.LookupNamespace("ext"));
            oio_toolbox.root.SetAttribute("xmlns:xsi", oio_toolbox.ns.LookupNamespace("xsi")); 
            oio_toolbox.root.SetAttribute("schemaLocation", oio_toolbox.ns.LookupNamespace("xsi"), oio_toolbox.ns.LookupNamespace("schemaLocation"));
            // The declaration is appended before the root so it becomes the first node of the
            // saved file.
            oio_toolbox.doc.AppendChild(xmldecl);
            oio_toolbox.doc.AppendChild(oio_toolbox.root);
        }

        /// <summary>
        /// Appends the order-level elements to the root in document order, so the sequence of these
        /// calls is the sequence in the file; all values come from oio_toolbox.ordre_data.
        /// </summary>
        public static void create_order_header(DataTable dt_order_header, DataTable dt_order_lines)
        {
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "UBLVersionID", "2.0");
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "CustomizationID", "OIOUBL-2.01"); 
            XmlElement xel = oio_toolbox.create_element(oio_toolbox.root, "cbc", "ProfileID", oio_toolbox.ordre_data.profile_id);
            oio_toolbox.create_attribute(xel, "schemeAgencyID", "320");
            oio_toolbox.create_attribute(xel, "schemeID", "urn:oioubl:id:profileid-1.2");
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "ID", oio_toolbox.ordre_data.requisition_number);
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "CopyIndicator", "false");
            // A new GUID is generated each time, so building the same order twice yields documents
            // with different UUIDs.
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "UUID", Guid.NewGuid().ToString());
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "IssueDate", oio_toolbox.ordre_data.annex_date);
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "IssueTime", oio_toolbox.ordre_data.annex_time);
            // The single currency from the header fills all four currency codes.
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "RequestedInvoiceCurrencyCode", oio_toolbox.ordre_data.currency);
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "DocumentCurrencyCode", oio_toolbox.ordre_data.currency);
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "PricingCurrencyCode", oio_toolbox.ordre_data.currency);
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "TaxCurrencyCode", oio_toolbox.ordre_data.currency);            
            oio_toolbox.create_element(oio_toolbox.root, "cbc", "CustomerReference", oio_toolbox.ordre_data.reference_no);

            // The party, delivery, tax and total blocks come after the simple header fields and
            // before any OrderLine, which create_order_line appends later.
            oio_toolbox.BuyerCustomerParty();

            oio_toolbox.SellerSupplierParty();

            oio_toolbox.Delivery();

            oio_toolbox.TaxTotal();

            oio_toolbox.AnticipatedMonetaryTotal();
        }

        /// <summary>
        /// Appends one OrderLine per data row, after everything create_order_header wrote. Antal
        /// and Pris are parsed with the current culture. A value that does not parse becomes 0, so
        /// the line still appears, with zero amounts.
        /// </summary>
        public static void create_order_line(DataTable dt_order_lines)
        {
            foreach (DataRow dr_order_line in dt_order_lines.Rows)
            {
                decimal antal;
                antal = new decimal();

                decimal.TryParse(dr_order_line["Antal"].ToString(), out antal);


                decimal pris;
                pris = new decimal();

                decimal.TryParse(dr_order_line["Pris"].ToString(), out pris);

                // The line total uses the unrounded quantity and price and is rounded only when
                // written. For example, Antal 3 and Pris 19.995 give 59.985, written as 59.99,
                // while PriceAmount is written as 20.00. A line amount therefore need not equal
                // quantity times the written price.
                decimal linie_total = antal * pris;

                XmlElement order_line = oio_toolbox.create_head_element(oio_toolbox.root, "cac", "OrderLine");
                XmlElement lineitem_element = oio_toolbox.create_head_element(order_line, "cac", "LineItem");
                oio_toolbox.create_element(lineitem_element, "cbc", "ID", dr_order_line["LinieNr"].ToString());
                // Amounts are rounded to two decimals with midpoints away from zero and formatted
                // with the invariant culture. The decimal separator is a dot whatever the
                // machine's culture.
                XmlElement xel = oio_toolbox.create_element(lineitem_element, "cbc", "Quantity", Math.Round(antal, 2, MidpointRounding.AwayFromZero).ToString("G", CultureInfo.InvariantCulture));
                oio_toolbox.create_attribute(xel, "unitCode", "EA");
                xel = oio_toolbox.create_element(lineitem_element, "cbc", "LineExtensionAmount", Math.Round(linie_total, 2, MidpointRounding.AwayFromZero).ToString("G", CultureInfo.InvariantCulture));
                oio_toolbox.create_attribute(xel, "currencyID", oio_toolbox.ordre_data.currency);
                XmlElement price_element = oio_toolbox.create_head_element(lineitem_element, "cac", "Price");

                xel = oio_toolbox.create_element(price_element, "cbc", "PriceAmount", Math.Round(pris, 2, MidpointRounding.AwayFromZero).ToString("G", CultureInfo.InvariantCulture));
                oio_toolbox.create_attribute(xel, "currencyID", oio_toolbox.ordre_data.currency);
                XmlElement item_element = oio_toolbox.create_head_element(lineitem_element, "cac", "Item");

                // Betegnelse fills both Description and Name, and every line gets the fixed unit
                // code EA above.
                oio_toolbox.create_element(item_element, "cbc", "Description", dr_order_line["Betegnelse"].ToString());
                oio_toolbox.create_element(item_element, "cbc", "Name", dr_order_line["Betegnelse"].ToString());

                XmlElement attrib_element = oio_toolbox.create_head_element(item_element, "cac", "SellersItemIdentification");
                oio_toolbox.create_element(attrib_element, "cbc", "ID", dr_order_line["VareNr"].ToString());
            }
        }
    }
}
