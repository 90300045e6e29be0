/*
 * Builds an XML export of finance accounts, active suppliers, currencies and VAT codes, and
 * manages the document-scan provider settings on this settings form. The export handler reads one
 * source for each checked box. For each source it makes one Delete element, then one Insert
 * element for each row. Every Delete goes in one list and every Insert in another, so that all
 * deletes are written ahead of all inserts. The result goes into a timestamped XML file in the
 * configured export folder, and then a matching marker file is written. The other handlers show or
 * hide the provider fields, or save credentials and refresh the auth id text box from
 * company_settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win.UltraWinGrid;
using System.IO;
using System.Xml.Linq;
using Landaro.Parameters;
using finance_account_class = Landaro.Utilities.Enities.finance_account_class;

namespace Landaro
{
    public partial class Firmaoplysninger : System.Windows.Forms.Form
    {
       /// <summary>
       /// Each of the four checkboxes is handled on its own. When none is checked, the Transfer
       /// element is empty, but both files are still written.
       /// </summary>
       private void Btn_EdivaExport_Click(object sender, EventArgs e)
        {
            // The connection's data adapter is used only by the finance account query. Disposing
            // it at the end of the using block closes it even if writing a file throws.
            using (db_conn db_conn = new db_conn())
            {
                // Delete elements and Insert elements are kept in separate lists so they can be
                // joined later with every Delete first. This way a table is cleared before any of
                // its new rows are applied, whatever mix of boxes is checked.
                List<XElement> xElementsExternal = new List<XElement>();
                List<XElement> xElementsInternal = new List<XElement>();

                if (Cb_ExportAccounts.CheckState == CheckState.Checked)
                {
                    // The Delete element is keyed on DataId. It carries the same DataId value that
                    // every Insert in this branch uses, so it matches exactly the rows this branch
                    // sends.
                    XElement xeDelete = new XElement("TableData", new XElement("Action", new XAttribute("v", "Delete")), new XElement("Key", new XAttribute("v", "DataId")), new XElement("DataId", new XAttribute("v", 2683)));
                    xElementsExternal.Add(xeDelete);

                    // The three true flags are passed unchanged to the account query. The returned
                    // table is then turned into typed objects, so fields can be read by name
                    // below.
                    DataTable db_finance = db_finance_accounts_func.get_all_finance_accounts(true, true, true,
                                                                                             db_conn.da);
                    List<finance_account_class.finance_account_data> finance_account_list =
                        list_converter.make_finance_account_list_from_table(db_finance);
                    foreach (finance_account_class.finance_account_data finance_account in finance_account_list)
                    {
                        // Only these two exact VAT descriptions are shortened, to "U" and "I". Any
                        // other Momskode value, including an empty one, is written as it stands.
                        // The change is made on the in-memory list item only.
                        if (finance_account.Momskode == "Udgående moms (Salgsmoms)")
                            finance_account.Momskode = "U";
                        else if (finance_account.Momskode == "Indgående moms (Købsmoms)")
                            finance_account.Momskode = "I";
                        // Field1 to Field3 take the account number, description and VAT code.
                        // Field6 is always "0", and Fields 4 and 5 are not sent for accounts.
                        XElement xeInsert = new XElement("TableData",
                                                         new XElement("Action", new XAttribute("v", "Insert")),
                                                         new XElement("Field1",
                                                                      new XAttribute("v", finance_account.account_no)),
                                                         new XElement("Field2",
                                                                      new XAttribute("v", finance_account.Beskrivelse)),
                                                         new XElement("Field3",
                                                                      new XAttribute("v", finance_account.Momskode)),
                                                         new XElement("Field6", new XAttribute("v", "0")),
                                                         new XElement("DataId", new XAttribute("v", 2683)));
                        xElementsInternal.Add(xeInsert);
                    }

                }
                if (Cb_ExportCreditor.CheckState == CheckState.Checked)
                {
                    XElement xeDelete = new XElement("TableData", new XElement("Action", new XAttribute("v", "Delete")),
                                                     new XElement("Key", new XAttribute("v", "DataId")),
                                                     new XElement("DataId", new XAttribute("v", 2678)));
                    xElementsExternal.Add(xeDelete);
                    // Only suppliers whose is_active equals 1 are exported. The filtered list
                    // becomes a DataTable and then a creditor list, so the same table-to-list
                    // converter used for accounts can supply the typed fields.
                    DataTable db_cred =
                        ListConverter.ListConverter_ToDataTable<Utilities.EF.Kreditor>(Functions.InMemoryLists.Suppliers().Where(w => w.is_active == 1).ToList(), "Kreditor");
                    List<creditor_class.creditor> creditor_list =
                        list_converter.make_creditor_list_from_table(db_cred);
                    foreach (creditor_class.creditor creditor in creditor_list)
                    {
                        // For suppliers, Field3 is always "0" and Field4 holds the currency. This
                        // differs from the account layout, so each table's field positions must be
                        // kept as they are.
                        XElement xeInsert = new XElement("TableData",
                                                         new XElement("Action", new XAttribute("v", "Insert")),
                                                         new XElement("Field1",
                                                                      new XAttribute("v", creditor.KreditorNr)),
                                                         new XElement("Field2", new XAttribute("v", creditor.Navn)),
                                                         new XElement("Field3",
                                                                      new XAttribute("v", "0")),
                                                         new XElement("Field4",
                                                                      new XAttribute("v", creditor.Valuta)),
                                                         new XElement("DataId", new XAttribute("v", 2678)));
                        xElementsInternal.Add(xeInsert);
                    }
                }

                if (Cb_ExportCurrency.CheckState == CheckState.Checked)
                {
                    XElement xeDelete = new XElement("TableData", new XElement("Action", new XAttribute("v", "Delete")),
                                                     new XElement("Key", new XAttribute("v", "DataId")),
                                                     new XElement("DataId", new XAttribute("v", 3195)));
                    xElementsExternal.Add(xeDelete);
                    // Currencies come straight from the in-memory list, with no filtering and no
                    // database round trip. The rate is written in Field3, using the value's
                    // default string form.
                    foreach (var currency in InMemoryLists.Currencies())
                    {
                        XElement xeInsert = new XElement("TableData",
                                                         new XElement("Action", new XAttribute("v", "Insert")),
                                                         new XElement("Field1",
                                                                      new XAttribute("v", currency.Valuta)),
                                                         new XElement("Field2", new XAttribute("v", currency.Beskrivelse)),
                                                         new XElement("Field3",
                                                                      new XAttribute("v", currency.Kurs)),
                                                         new XElement("Field4",
                                                                      new XAttribute("v", "0")),
                                                         new XElement("DataId", new XAttribute("v", 3195)));
                        xElementsInternal.Add(xeInsert);
                    }
                }

                if (Cb_ExportVAT.CheckState == CheckState.Checked)
                {
                    XElement xeDelete = new XElement("TableData", new XElement("Action", new XAttribute("v", "Delete")),
                                                    new XElement("Key", new XAttribute("v", "DataId")),
                                                    new XElement("DataId", new XAttribute("v", 2690)));
                    xElementsExternal.Add(xeDelete);
                    // Each VAT code is written with its numeric id in Field1 and its short code in
                    // Field2, followed by the rate and a fixed "0".
                    foreach (var vatcode in InMemoryLists.VatCodes())
                    {
                        XElement xeInsert = new XElement("TableData",
                                                         new XElement("Action", new XAttribute("v", "Insert")),
                                                         new XElement("Field1", new XAttribute("v", vatcode.id)),
                                                         new XElement("Field2", new XAttribute("v", vatcode.vat_short_code)),
                                                         new XElement("Field3",
                                                                      new XAttribute("v", vatcode.vat_rate)),
                                                         new XElement("Field4", new XAttribute("v", "0")),
                                                         new XElement("DataId", new XAttribute("v", 2690)));
                        xElementsInternal.Add(xeInsert);
                    }
                }

                // Joining the lists in this order is what puts every Delete ahead of every Insert
                // in the output.
                List<XElement> dataElements = new List<XElement>();
                dataElements.AddRange(xElementsExternal);
                dataElements.AddRange(xElementsInternal);

                // The root is TXTDIMMSG, with a single Transfer child that holds all the TableData
                // elements as siblings.
                XDocument doc = new XDocument(
                    new XDeclaration("1.0", "UTF-8", ""),
                           new XComment("XML File generated by Landaro www.erp-vendor.example"),
                    new XElement("TXTDIMMSG",
                        new XElement("Transfer",
                        dataElements)));
                // The name is "exp" followed by day, month, year, hour, minute and second. Two
                // exports within the same second get the same name.
                string filename = "exp" + System.DateTime.Now.ToString("ddMMyyyyHHmmss");
                // The path is built by joining the folder setting, a backslash and the file name.
                // If the folder does not exist, the constructor throws and no marker file is
                // written.
                using (StreamWriter createPays = new StreamWriter(company_settings.doc_scan_export_folder + "\\" + filename + ".xml"))
                {
                    // XDocument.ToString() writes an empty element as "<x />". The Replace removes
                    // the space before "/>" in every self-closing tag, and every element here is
                    // self-closing except the root and Transfer. ToString() also leaves out the
                    // XML declaration, so the file begins with the comment.
                    createPays.WriteLine(doc.ToString().Replace(" />", "/>"));
                }
                // The marker file is created only after the XML writer has closed. A reader that
                // waits for the .red file will therefore find a complete .xml file beside it.
                using (StreamWriter createRed = new StreamWriter(company_settings.doc_scan_export_folder + "\\" + filename + ".red"))
                {
                    // The marker's content names the export by its base file name, without the
                    // extension.
                    createRed.WriteLine("Ready=" + filename);
                }
            }
        }

        /// <summary>
        /// Every control is set in each of the three branches, so switching providers never leaves
        /// fields from an earlier choice visible.
        /// </summary>
        private void cb_doc_scan_provider_ValueChanged(object sender, EventArgs e)
        {
            // The value is turned into a string before comparing, so a null or unmatched selection
            // falls through to the last branch.
            if (Convert.ToString(cb_doc_scan_provider.Value) == "Bilagscan")
            {
                // This provider shows the email and password fields but hides the import and
                // export group boxes.
                this.gb_EdivaImport.Visible = false;
                this.gb_EdivaExport.Visible = false;
                this.label56.Visible = true;
                this.tbx_doc_scan_auth_id.Visible = true;
                this.label54.Visible = true;
                this.cb_doc_scan_organization.Visible = true;
                this.lbl_default_product.Visible = true;
                this.tbx_doc_scan_default_product.Visible = true;
                this.lbl_email.Visible = true;
                this.tbx_doc_scan_email.Visible = true;
                this.lbl_password.Visible = true;
                this.tbx_doc_scan_password.Visible = true;
            }
            else
            if (Convert.ToString(cb_doc_scan_provider.Value) == "Ediva")
            {
                // This provider shows the import and export group boxes, but the email and
                // password fields stay hidden because it does not use them.
                this.gb_EdivaImport.Visible = true;
                this.gb_EdivaExport.Visible = true;
                this.label56.Visible = true;
                this.tbx_doc_scan_auth_id.Visible = true;
                this.label54.Visible = true;
                this.cb_doc_scan_organization.Visible = true;
                this.lbl_default_product.Visible = true;
                this.tbx_doc_scan_default_product.Visible = true; 
                this.lbl_email.Visible = false;
                this.tbx_doc_scan_email.Visible = false;
                this.lbl_password.Visible = false;
                this.tbx_doc_scan_password.Visible = false;

            }
            else
            {
                // For any other value, all provider fields are hidden.
                this.gb_EdivaImport.Visible = false;
                this.gb_EdivaExport.Visible = false;
                this.label56.Visible = false;
                this.tbx_doc_scan_auth_id.Visible = false;
                this.label54.Visible = false;
                this.cb_doc_scan_organization.Visible = false;
                this.lbl_default_product.Visible = false;
                this.tbx_doc_scan_default_product.Visible = false;
                this.lbl_email.Visible = false;
                this.tbx_doc_scan_email.Visible = false;
                this.lbl_password.Visible = false;
                this.tbx_doc_scan_password.Visible = false;
            }
        }

        /// <summary>
        /// The email and password typed in are stored and saved before the token call. The text box
        /// then shows whatever doc_scan_auth_id holds once the call returns.
        /// </summary>
        private void BtnGetAuthId_Click(object sender, EventArgs e)
        {
            Landaro.Parameters.company_settings.doc_scan_email = tbx_doc_scan_email.Text;
            Landaro.Parameters.company_settings.doc_scan_password = tbx_doc_scan_password.Text;
            Landaro.Parameters.company_settings.save_settings();

            Landaro.ThirdParty.Bilagscan.BilagScan_APIs.gain_an_authentication_token();
            tbx_doc_scan_auth_id.Text = company_settings.doc_scan_auth_id;
        }

        private void BtnNewpassword_Click(object sender, EventArgs e)
        {
           // The message and the auth id refresh happen only when ForgotPassword returns true. The
           // email shown in the message is the saved setting, not the text box's current content.
           if (Landaro.ThirdParty.Bilagscan.BilagScan_APIs.ForgotPassword())
            {
                tbx_doc_scan_auth_id.Text = company_settings.doc_scan_auth_id;
                MessageBox.Show("Der er blevet sendt en email fra Paperflow til " + Landaro.Parameters.company_settings.doc_scan_email + " med en beskrivelse og et link til hvordan man ændre password");
                tbx_doc_scan_auth_id.Text = Landaro.Parameters.company_settings.doc_scan_auth_id;
            }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, not during
        /// finalization. The base form then releases its own handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
