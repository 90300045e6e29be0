/*
 * Pushes Landaro data to two outside targets from an integration form. The Ediva export builds one
 * XML document from whichever of four checkboxes are checked (accounts, creditors, currencies, VAT
 * codes), putting every Delete marker ahead of every Insert row. It then writes an .xml file and a
 * matching .red file with the same timestamp name into the configured export folder. The
 * mobile-app handlers read customers, products or work orders, look up their app counterparts
 * through LandaroMobileAPI and pass each pair to LandaroMobileFunctions. Progress shows in the
 * shared _runWaitForm field, which each handler reassigns, so the form only tracks one wait form
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.ThirdParty.LandaroMobile;
using Landaro.Parameters;
using Landaro.Functions;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Integration : Form
    {
        #region FormCode
        /// <summary>
        /// The export is built in two lists so that the Transfer element holds all Delete entries
        /// first and all Insert entries after them. Each section uses one DataId for both its
        /// delete marker and its inserts. If no checkbox is checked, both lists stay empty, and an
        /// empty Transfer element is still written along with the .red file.
        /// </summary>
        private void Btn_EdivaExport_Click(object sender, EventArgs e)
        {
            // conn supplies the data adapter (conn.da) used for accounts and creditors. Currencies
            // and VAT codes are read through the Entity Framework context instead.
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
            {
                List<System.Xml.Linq.XElement> listElements = new List<System.Xml.Linq.XElement>();
                List<System.Xml.Linq.XElement> tableData = new List<System.Xml.Linq.XElement>();
                if (CbEdivaExportAccounts.CheckState == CheckState.Checked)
                {
                    // A Delete action keyed on DataId, placed ahead of every Insert in the output,
                    // so that it comes before this section's account rows, which share the same
                    // DataId.
                    XElement delete_accounts = new XElement("TableData",
                                    new XElement("Action", new XAttribute("v", "Delete")),
                                    new XElement("Key", new XAttribute("v", "DataId")),
                                    new XElement("DataId", new XAttribute("v", 2683)));
                    listElements.Add(delete_accounts);
                    foreach (var x in list_converter.make_finance_account_list_from_table(Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(true, true, true, conn.da)))
                    {
                        // Only these two exact VAT texts are shortened to a single letter. Any
                        // other value, including null, goes into Field3 unchanged.
                        if (x.Momskode == "Udgående moms (Salgsmoms)") { x.Momskode = "U"; }
                        else if (x.Momskode == "Indgående moms (Købsmoms)") { x.Momskode = "I"; }
                        XElement node = new XElement("TableData",
                                   new XElement("Action", new XAttribute("v", "Insert")),
                                   new XElement("Field1", new XAttribute("v", x.account_no)),
                                   new XElement("Field2", new XAttribute("v", x.Beskrivelse)),
                                   new XElement("Field3", new XAttribute("v", x.Momskode)),
                                   new XElement("Field6", new XAttribute("v", "0")),
                                   new XElement("DataId", new XAttribute("v", 2683)
                                       ));
                        tableData.Add(node);
                    }
                }
                if (CbEdivaExportCreditor.CheckState == CheckState.Checked)
                {
                    XElement delete_creditor = new XElement("TableData",
                                    new XElement("Action", new XAttribute("v", "Delete")),
                                    new XElement("Key", new XAttribute("v", "DataId")),
                                    new XElement("DataId", new XAttribute("v", 2678)));
                    listElements.Add(delete_creditor);
                    foreach (var x in Utilities.list_converter.make_creditor_list_from_table(Landaro.DAL.db_creditor_func.get_all_creditor(Landaro.Utilities.active_status.All, "", conn.da)))
                    {
                        XElement node = new XElement("TableData",
                                   new XElement("Action", new XAttribute("v", "Insert")),
                                   new XElement("Field1", new XAttribute("v", x.KreditorNr)),
                                   new XElement("Field2", new XAttribute("v", x.Navn)),
                                   new XElement("Field3", new XAttribute("v", "0")),
                                   new XElement("Field4", new XAttribute("v", x.Valuta)),
                                   new XElement("DataId", new XAttribute("v", 2678)
                                       ));
                        tableData.Add(node);
                    }
                }
                if (CbEdivaExportCurrency.CheckState == CheckState.Checked)
                {
                    XElement delete_creditor = new XElement("TableData",
                                    new XElement("Action", new XAttribute("v", "Delete")),
                                    new XElement("Key", new XAttribute("v", "DataId")),
                                    new XElement("DataId", new XAttribute("v", 3195)));
                    listElements.Add(delete_creditor);
                    // GlobalVar.CurrencyList acts as a cache. Only when it is empty is it loaded
                    // from the VALUTA table for the active company, ordered by currency code; a
                    // non-empty list is used as it stands.
                    if (GlobalVar.CurrencyList.Count() == 0)
                    {
                        using (var ctx2 = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            GlobalVar.CurrencyList = ctx2.VALUTA.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Valuta).ToList();
                        }
                    }
                    foreach (Landaro.Utilities.EF.VALUTA x in GlobalVar.CurrencyList)
                    {
                        var node = new XElement("TableData",
                                   new XElement("Action", new XAttribute("v", "Insert")),
                                   new XElement("Field1", new XAttribute("v", x.Valuta)),
                                   new XElement("Field2", new XAttribute("v", x.Beskrivelse)),
                                   new XElement("Field3", new XAttribute("v", x.Kurs)),
                                   new XElement("Field4", new XAttribute("v", "0")),
                                   new XElement("DataId", new XAttribute("v", 3195)));
                        tableData.Add(node);
                    }
                }
                if (CbEdivaExportVAT.CheckState == CheckState.Checked)
                {
                    XElement delete_creditor = new XElement("TableData",
                                new XElement("Action", new XAttribute("v", "Delete")),
                                new XElement("Key", new XAttribute("v", "DataId")),
                                new XElement("DataId", new XAttribute("v", 2690)));
                    listElements.Add(delete_creditor);
                    // Same caching rule as for currencies: tax codes for the active company are
                    // loaded only when GlobalVar.VatCodeList is empty, ordered by vat_code_txt.
                    if (GlobalVar.VatCodeList.Count() == 0)
                    {
                        using (var ctx2 = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                        {
                            GlobalVar.VatCodeList = ctx2.tax_code.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.vat_code_txt).ToList();
                        }
                    }
                    foreach (Landaro.Utilities.EF.tax_code x in GlobalVar.VatCodeList)
                    {
                        var node = new XElement("TableData",
                                new XElement("Action", new XAttribute("v", "Insert")),
                                new XElement("Field1", new XAttribute("v", x.id)),
                                new XElement("Field2", new XAttribute("v", x.vat_short_code)),
                                new XElement("Field3", new XAttribute("v", x.vat_rate)),
                                new XElement("Field4", new XAttribute("v", "0")),
                                new XElement("DataId", new XAttribute("v", 2690)));
                        tableData.Add(node);
                    }
                }
                // Deletes go before inserts. For example, with accounts and creditors checked, the
                // order is Delete accounts, Delete creditors, every account Insert, then every
                // creditor Insert.
                List<XElement> l = new List<XElement>();
                l.AddRange(listElements);
                l.AddRange(tableData);

                XDocument document = new XDocument(
                    new XDeclaration("1.0", "UTF-8", ""),
                    new XComment("XML File generated by Landaro www.landaro.example"),
                    new XElement("TXTDIMMSG",
                        new XElement("Transfer", l)));
                // The name holds day, month, year, hour, minute and second with no separators. Two
                // exports within the same second get the same name, and StreamWriter overwrites an
                // existing file at that path.
                var fileName = "exp" + DateTime.Now.ToString("ddMMyyyyHHmmss");
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(Landaro.Parameters.company_settings.ediva_export_folder + "\\" + fileName + ".xml"))
                {
                    // The Replace removes the space before self-closing tags, so <Action
                    // v="Delete" /> is written as <Action v="Delete"/>.
                    file.WriteLine(document.ToString().Replace(" />", "/>"));
                }
                // This file is written only after the .xml writer has been closed. It holds
                // "Ready=" followed by the shared base name, without an extension.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(Landaro.Parameters.company_settings.ediva_export_folder + "\\" + fileName + ".red"))
                {
                    file.WriteLine("Ready=" + fileName);
                }
            }
        }

        /// <summary>
        /// Syncs active customers to the mobile app. For each Landaro customer, an app match is
        /// tried by mobil_id against Id, then DebitorNr against ErpNumber, then CVR against Cvr,
        /// then a case-insensitive name match; the first hit wins. The finally block disposes the
        /// wait form even when an API call throws.
        /// </summary>
        private void BtnArkeMobileUpdCustomer_Click(object sender, EventArgs e)
        {
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            try
            {
            _runWaitForm.SetLoaderText("Flytter debitor til Landaro Mobil app");

            var customersLandaro = Landaro.Functions.InMemoryLists.Customers(ForceUpdate: false).Where(w => w.is_active == 1).ToList();  // Hent alle debitor på firmaet
            // LoginFirst is true here, so this call logs in. The employee lookup on the next line
            // passes false and runs after this call.
            var customersMobile = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetCustomersCompany(LoginFirst: true);
            // The company id comes from the department of the employee configured in
            // arkamobil_employee. It is fetched once and reused for every customer.
            var CompanyId = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetEmployeesOnID(LoginFirst: false, Landaro.Parameters.company_settings.arkamobil_employee).Department.Company.Id;
            var c = 0;
            foreach (var item in customersLandaro)
            {
                Landaro.ThirdParty.LandaroMobile.Customer customerApp = null;
                // The counter is incremented before it is shown, so the first customer reads as
                // 1/N, for example 1/120.
                _runWaitForm.SetLoaderText("Flytter debitor til Landaro Mobil app " + (++c).ToString() + "/" + customersLandaro.Count().ToString());

                var tempint = 0;
                int.TryParse(Convert.ToString(item.id), out tempint);
                var MobilId = item.mobil_id;
                var DebitorNo = item.DebitorNr;
                // The VAT number is the customer's CVR number, which the Cvr match below compares
                // with the app's VAT numbers.
                var VatNo = item.SECVR;
                var Name = item.Navn;
                {
                    if (customerApp == null)
                    {
                        if (customersMobile != null)
                        {
                            // When the app list is null or empty, no lookup runs and every
                            // customer reaches CustomerLandaroToApp with a null customerApp.
                            if (customersMobile.Count() > 0)
                            {
                                if (!string.IsNullOrEmpty(MobilId))
                                {
                                    // FirstOrDefault takes the first app customer in API order
                                    // when more than one shares the key; later keys are only tried
                                    // while customerApp is still null.
                                    customerApp = customersMobile.Where(w => w.Id == MobilId).FirstOrDefault();
                                }
                                if (customerApp == null)
                                {
                                    if (!string.IsNullOrEmpty(DebitorNo))
                                    {
                                        customerApp = customersMobile.Where(w => w.ErpNumber == DebitorNo).FirstOrDefault();
                                    }
                                }
                                if (customerApp == null)
                                {
                                    if (!string.IsNullOrEmpty(VatNo))
                                    {
                                        customerApp = customersMobile.Where(w => w.Cvr == VatNo).FirstOrDefault();
                                    }
                                }
                                if (customerApp == null)
                                {
                                    if (!string.IsNullOrEmpty(Name))
                                    {
                                        // App customers without a name are skipped here.
                                        customerApp = customersMobile.Where(w => w.Name != null && w.Name.ToLower() == Name.ToLower()).FirstOrDefault();
                                    }
                                }
                            }
                        }
                    }
                }
                // customerApp is null when none of the four keys matched or when the app list held
                // no customers.
                Landaro.ThirdParty.LandaroMobile.LandaroMobileFunctions.CustomerLandaroToApp(item, customerApp, CompanyId);
            }
            // The returned list is discarded; the call is made for its forced reload after the
            // sync loop.
            Landaro.Functions.InMemoryLists.Customers(ForceUpdate: true);  // Hent alle debitor på firmaet igen
            _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(extra_wait: 200);
            }
            finally
            {
                _runWaitForm.Dispose();
            }
        }

        private void BtnArkeMobileDelCustomer_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Syncs active products with show_on_mobilapp set to 1. Products that have a mobil_id get
        /// their app record fetched first, logging in on each fetch, and the others are passed on
        /// with a null app product. Unlike the customer handler, there is no finally block around
        /// the wait form.
        /// </summary>
        private void BtnArkeMobileUpdProducts_Click(object sender, EventArgs e)
        {
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Produkt til Landaro Mobil app");

            var productLandaro = Landaro.Utilities.GlobalVar.ProductList.Where(w => w.is_active == true && w.show_on_mobilapp == 1).ToList();  // Hent alle aktive produkt på firmaet
            // This assignment runs before arkamobil_employee is read on the next line, so moving
            // it below that read would change the state the read sees.
            Landaro.Parameters.company_settings.settings = Landaro.Utilities.GlobalVar.ActiveId;
            var responseEmployee = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetEmployeesOnID(true, Landaro.Parameters.company_settings.arkamobil_employee);
            var loopCounter = 0;

            foreach (var product in productLandaro)
            {
                Landaro.ThirdParty.LandaroMobile.Product aProduct = null;
                if (!string.IsNullOrEmpty(product.mobil_id))
                {
                    aProduct = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetProductsOnID(product.mobil_id, true);
                }

                _runWaitForm.SetLoaderText("Produkt til Landaro Mobil app " + (++loopCounter).ToString() + "/" + productLandaro.Count().ToString());
                Landaro.ThirdParty.LandaroMobile.LandaroMobileFunctions.ProductLandaroToApp(product, aProduct, responseEmployee);
            }
            _runWaitForm.SetLoaderText("Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(extra_wait: 200);
            _runWaitForm.Dispose();
        }

        private void BtnArkeMobileDelProducts_Click(object sender, EventArgs e)
        {
            // When mobil_app_auth_id is null or empty, the click does nothing and no wait form
            // appears.
            if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Sletter produkt til Landaro Mobil app");
                var CompanyId = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetEmployeesOnID(true, Landaro.Parameters.company_settings.arkamobil_employee).Department.Company.Id;
                bool cont = true;
                // Collects every product id fetched so far. HashSet.Add returns false for an id
                // that is already present.
                var attempted = new HashSet<object>();
                // Each pass fetches up to 1000 inactive products and deletes them. The loop
                // ends when a fetch returns zero or only products already tried.
                while (cont)
                {
                    var customersMobile = Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetProductsWithTop1000("inactive", true);
                    // Taken before the deletions. Both the progress total and the stop test use
                    // this same fetched list, not a new fetch.
                    var counttop = customersMobile.Count();
                    var c = 0;
                    foreach (var item in customersMobile)
                    {
                        Landaro.ThirdParty.LandaroMobile.LandaroMobileAPI.ApiDeleteProductOnID(item.id, LoginFirst: false);
                        _runWaitForm.SetLoaderText("Sletter produkt fra Landaro Mobil app " + (++c).ToString() + "/" + customersMobile.Count().ToString());
                    }
                    // Count runs attempted.Add on every item, so it counts the ids not seen
                    // before. Example: the first pass returns ids 1, 2 and 3, giving 3, so the
                    // loop continues; if the next pass returns only id 2, Add returns false, the
                    // count is 0 and the loop stops. When counttop is 0, the || short-circuits and
                    // Count is not evaluated.
                    if (counttop == 0 || customersMobile.Count(w => attempted.Add(w.id)) == 0)
                    {
                        cont = false;
                    }

                }
                _runWaitForm.SetLoaderText("Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(extra_wait: 200);
                _runWaitForm.Dispose();
            }
        }

        private void LvDocScanProvider_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any change in check state in the DocScan provider list calls activate_DocScan_tab.
        /// </summary>
        private void LvDocScanProvider_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            activate_DocScan_tab();
        }
        /// <summary>
        /// Sends every temporary order header for the active company that is flagged sync_to_mobil.
        /// Each order gets its own wait form and its own login, send and logout, so one order's
        /// session does not carry over to the next.
        /// </summary>
        private void BtnArkeMobileUpdWo_Click(object sender, EventArgs e)
        {
            // Orders
            using (var ctx2 = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var orderlist = ctx2.OPGHVD_TMP.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).Where(w => w.sync_to_mobil == true).ToList();

                var c = 0;
                foreach (var item in orderlist)
                {
                    // A new wait form is made for each order and disposed at the end of the same
                    // pass. The progress lambda below reads the _runWaitForm field when it runs,
                    // not a copy taken at this point.
                    _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Opdater " + item.BilagsNr + " [ " + (++c).ToString() + "/" + orderlist.Count().ToString() + " ]");

                    
                    IProgress<string> aNewGenericProgressIndicator;
                    // Progress<string> runs its handler through the synchronization context
                    // captured when it is created. Text that the LandaroMobile calls report is
                    // therefore delivered on that context rather than on the reporting thread.
                    aNewGenericProgressIndicator = new Progress<string>((progress_text) =>
                    {
                        _runWaitForm.SetLoaderText(progress_text);
                        return;
                    });



                    // The single order is sent between ApiLogin and ApiLogout, and all three share
                    // the same progress reporter.
                    Landaro.ThirdParty.LandaroMobile.LandaroMobileFunctions.ApiLogin(aNewGenericProgressIndicator);
                    Landaro.ThirdParty.LandaroMobile.LandaroMobileFunctions.WorkOrderLandaroToApp_Single(item, aNewGenericProgressIndicator);
                    Landaro.ThirdParty.LandaroMobile.LandaroMobileFunctions.ApiLogout(aNewGenericProgressIndicator);

                    _runWaitForm.SetLoaderText("Opdater.. Succesfuldt..  [ 'ok' ]");
                    _runWaitForm.CloseWaitForm(extra_wait: 200);
                    _runWaitForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container only when disposing is true and the container
        /// exists, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
