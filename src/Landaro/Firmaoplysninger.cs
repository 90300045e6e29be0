/*
 * Loads the company settings screen for the active company. It first refreshes company_settings.
 * It then fills the Apacta status lists and combos, fetching project statuses over HTTP when an
 * auth token is stored. Next it binds the FIRMINFO row for the active company through Bs to the
 * name, address, bank, logo and colour controls. Last, it copies the remaining company_settings
 * values into controls that are not bound. The VAT account combo is filled later, in the Shown
 * handler, because its list depends on the currency text the bindings put into cbValuta. Key
 * presses go to a shared shortcut handler along with the form's name.
 */
using NorraRix;
using Landaro.Functions;
using Landaro.Kreditor;
using Landaro.Parameters;
using Landaro.Produktion.Materiale_opgørelse;
using Landaro.ThirdParty.Apacta;
using Landaro.ThirdParty.DocScan;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Entities2_0;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ToolLib;

namespace Landaro
{
    public partial class Firmaoplysninger : System.Windows.Forms.Form
    {

        /// <summary>
        /// Fills the form in a fixed order. Settings come first because both the Apacta block and
        /// the plain copies at the end read company_settings. The FIRMINFO entity must be in Bs
        /// before any binding is added, since each binding reads from Bs at once.
        /// </summary>
        private void load_firmainfo()
        {
            // Loads the settings for GlobalVar.ActiveId into company_settings, so every later read
            // of company_settings in this method sees that company.
            company_settings.set_settings(GlobalVar.ActiveId);
            // The currency list becomes a table named VALUTA, which is bound to cbValuta further
            // down.
            _dtValuta = ListConverter.ListConverter_ToDataTable(InMemoryLists.Currencies(), "VALUTA");
            // --------------------------------------------
            // HENT VÆRDIER TIL KOMBINATIONSBOKSE
            //-------------------------------------------
            if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
            {
                // Any exception in this block is caught and ignored, whether it comes from the web
                // call, the JSON parsing or a null setting. The Apacta controls after the failing
                // step then keep their defaults, and loading goes on with the tax codes.
                try
                {
                    // The provider name is compared in lower case, so any casing of "apacta"
                    // matches.
                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        // Without a stored token no request is made, and the status lists stay
                        // empty, but the two enum-based combos below are still filled.
                        if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
                        {
                            // A synchronous GET on the UI thread, with the token sent in the
                            // x-auth-token header. A non-success status makes GetResponse throw,
                            // which ends in the catch below.
                            var httpWebRequest_work_order = (HttpWebRequest)WebRequest.Create("https://app.apacta.com/api/v1/project_statuses");
                            httpWebRequest_work_order.Accept = "application/json";
                            httpWebRequest_work_order.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                            string result;
                            using (var response = (HttpWebResponse)httpWebRequest_work_order.GetResponse())
                            using (var streamReader = new StreamReader(response.GetResponseStream()))
                                result = streamReader.ReadToEnd();
                            JObject obj_work_order = JObject.Parse(result);

                            // The response is expected to carry its statuses in a "data" array.
                            // Only that part is turned into get_status_list objects, each read for
                            // its id and name.
                            string data_work_order = obj_work_order["data"].ToString();
                            List<get_status_list> data_list_work_order = null;
                            if (result != string.Empty)
                                data_list_work_order = (List<get_status_list>)JsonConvert.DeserializeObject(data_work_order, typeof(List<get_status_list>));

                            // A two-column table, so the checked list box shows the status name
                            // and keeps its id as the value.
                            DataTable lbc_status_dt = new DataTable("status_get");
                            lbc_status_dt.Columns.Add("display_member", typeof(string));
                            lbc_status_dt.Columns.Add("value_member", typeof(string));

                            foreach (get_status_list item in data_list_work_order)
                            {
                                // Statuses without a name are skipped. Statuses named "lukket" in
                                // any casing are left out of the checked list, but they still
                                // reach the combos below.
                                if (item.name != null && item.name.ToLower() != "lukket")
                                    lbc_status_dt.Rows.Add(item.name, item.id);
                            }

                            lbc_apacta_status_get.DataSource = lbc_status_dt;
                            lbc_apacta_status_get.DisplayMember = "display_member";
                            lbc_apacta_status_get.ValueMember = "value_member";

                            // An item with an empty-string id is added first to these four combos,
                            // so an empty stored setting can select "no change".
                            // cb_apacta_status_on_add gets no such item.
                            cb_apacta_status_after_get.Items.Add(string.Empty, "Behold den samme status");
                            cb_apacta_landaro_status_in_progress.Items.Add(string.Empty, "Skal ikke ændre status");
                            cb_apacta_landaro_status_done.Items.Add(string.Empty, "Skal ikke ændre status");
                            cb_apacta_status_after_close.Items.Add(string.Empty, "Skal ikke ændre status");
                            // Every named status is added to all five status combos with its id as
                            // the value, in the order the API returned them.
                            foreach (get_status_list item in data_list_work_order)
                            {
                                if (item.name != null)
                                {
                                    cb_apacta_status_after_get.Items.Add(item.id, item.name);
                                    cb_apacta_status_on_add.Items.Add(item.id, item.name);
                                    cb_apacta_landaro_status_in_progress.Items.Add(item.id, item.name);
                                    cb_apacta_landaro_status_done.Items.Add(item.id, item.name);
                                    cb_apacta_status_after_close.Items.Add(item.id, item.name);
                                }
                            }
                        }

                        //
                        // Status at get on start
                        //
                        apacta_work_order_start get_on_start_description = default(apacta_work_order_start);
                        // The enum becomes a table whose rows have ID and Description columns,
                        // matching the ValueMember and DisplayMember set below.
                        var get_on_start = SystemEnums.EnumToDataTable(get_on_start_description.GetType());

                        for (int i = 0; i < get_on_start.Rows.Count; i++)
                        {
                            var value_member = get_on_start.Rows[i]["ID"].ToString();
                            // The row with ID "1" is dropped, so that enum choice cannot be picked
                            // for the start fetch.
                            if (get_on_start.Rows[i]["ID"].ToString() == "1")
                            {
                                get_on_start.Rows[i].Delete();
                                // Step back one, so the row that moves into the deleted row's
                                // place once it leaves the collection is still checked.
                                i--;
                            }
                        }
                        cb_apacta_get_on_start.DataSource = get_on_start;
                        cb_apacta_get_on_start.DisplayMember = "Description";
                        cb_apacta_get_on_start.ValueMember = "ID";
                        cb_apacta_get_on_start.SelectedIndex = 0;

                        //
                        // Status at get data for one task
                        //
                        apacta_work_order_detail get_on_detail_description = default(apacta_work_order_detail);
                        var get_on_detail = SystemEnums.EnumToDataTable(get_on_detail_description.GetType());

                        for (int i = 0; i < get_on_detail.Rows.Count; i++)
                        {
                            var value_member = get_on_detail.Rows[i]["ID"].ToString();
                            // Here both ID "1" and ID "2" are removed. For example, enum IDs 1, 2
                            // and 3 leave only 3 in the detail combo.
                            if (get_on_detail.Rows[i]["ID"].ToString() == "1" || get_on_detail.Rows[i]["ID"].ToString() == "2")
                            {
                                get_on_detail.Rows[i].Delete();
                                i--;
                            }
                        }
                        cb_apacta_get_on_detail.DataSource = get_on_detail;
                        cb_apacta_get_on_detail.DisplayMember = "Description";
                        cb_apacta_get_on_detail.ValueMember = "ID";
                        cb_apacta_get_on_detail.SelectedIndex = 0;
                    }

                    // A stored value of zero or below selects the first list entry. A value above
                    // zero is assigned as the Value directly.
                    if (company_settings.mobil_app_auto_get_start <= 0)
                        cb_apacta_get_on_start.SelectedIndex = 0;
                    else
                        cb_apacta_get_on_start.Value = company_settings.mobil_app_auto_get_start;

                    if (company_settings.mobil_app_auto_get_detail <= 0)
                        cb_apacta_get_on_detail.SelectedIndex = 0;
                    else
                        cb_apacta_get_on_detail.Value = company_settings.mobil_app_auto_get_detail;
                    if (company_settings.mobil_app_get_days_back <= 0)
                        cb_apacta_get_days_back.SelectedIndex = 0;
                    else
                        cb_apacta_get_days_back.Value = company_settings.mobil_app_get_days_back;

                    // An empty or null string setting selects the first entry. For the
                    // status-after-get combo that entry is the empty "keep the same status" item.
                    // cb_apacta_status_on_add has no empty item, so index 0 there is the first
                    // Apacta status.
                    if (string.IsNullOrEmpty(company_settings.mobil_app_get_time_entries_lines))
                        cb_apacta_time_entries_lines.SelectedIndex = 0;
                    else
                        cb_apacta_time_entries_lines.Value = company_settings.mobil_app_get_time_entries_lines;

                    if (string.IsNullOrEmpty(company_settings.mobil_app_data_02)) // status_get
                        cb_apacta_status_after_get.SelectedIndex = 0;
                    else
                        cb_apacta_status_after_get.Value = company_settings.mobil_app_data_02;

                    if (string.IsNullOrEmpty(company_settings.mobil_app_data_03)) // status_add
                        cb_apacta_status_on_add.SelectedIndex = 0;
                    else
                        cb_apacta_status_on_add.Value = company_settings.mobil_app_data_03;

                    if (string.IsNullOrEmpty(company_settings.mobil_app_data_04)) // status_in_process
                        cb_apacta_landaro_status_in_progress.SelectedIndex = 0;
                    else
                        cb_apacta_landaro_status_in_progress.Value = company_settings.mobil_app_data_04;

                    if (string.IsNullOrEmpty(company_settings.mobil_app_data_05)) // status_done
                        cb_apacta_landaro_status_done.SelectedIndex = 0;
                    else
                        cb_apacta_landaro_status_done.Value = company_settings.mobil_app_data_05;

                    if (string.IsNullOrEmpty(company_settings.mobil_app_data_06)) // status_close
                        cb_apacta_status_after_close.SelectedIndex = 0;
                    else
                        cb_apacta_status_after_close.Value = company_settings.mobil_app_data_06;


                    // With no stored position, the radio set is given value 0.
                    if (string.IsNullOrEmpty(company_settings.mobil_app_text_line_position))
                        rdo_apacta_text_line_position.Value = 0;
                    else
                        rdo_apacta_text_line_position.Value = company_settings.mobil_app_text_line_position;

                    cb_apacta_info_text_line.Checked = company_settings.mobil_app_info_text_line;

                    // The statuses to fetch are stored as ids joined by '|'. For example, "3|7"
                    // checks the list items whose value_member is "3" or "7". A repeated id just
                    // checks the same item again. An id not in the list matches nothing.
                    string[] values = company_settings.mobil_app_data_01.Split('|');
                    foreach (string item in values)
                    {
                        // Each stored id is compared as a string against every list row, so an id
                        // is matched only if its text is exactly the same.
                        for (int i = 0; i < lbc_apacta_status_get.Items.Count; i++)
                        {
                            DataRowView drv = (DataRowView)lbc_apacta_status_get.Items[i];
                            string value_member = drv["value_member"].ToString();
                            if (value_member == item)
                            {
                                lbc_apacta_status_get.SetItemChecked(i, true);
                            }
                        }
                    }
                    Tbx_apacta_productname.Text = company_settings.mobil_app_productname;
                }
                catch { }
            }

            // The VAT codes come from the in-memory list. The default tax code from
            // finance_settings is shown until the binding to tax_code further down is added.
            _dt_tax_code = new DataTable();
            _dt_tax_code = ListConverter.ListConverter_ToDataTable(InMemoryLists.VatCodes());
            cb_tax_code.DataSource = _dt_tax_code;
            cb_tax_code.DisplayMember = "vat_short_code";
            cb_tax_code.ValueMember = "id";
            cb_tax_code.Value = finance_settings.default_tax_code;


            // ---------------------------------
            // INDLÆS FIRMAINFO  og <BINDINGSOURCE til bestemte felter eller hele form>
            // ---------------------------------
            CurrentItem = DataContext.FIRMINFO.Where(w => w.Company == GlobalVar.ActiveId).FirstOrDefault();
            Bs.DataSource = CurrentItem;

            // ---------------------------------
            // VALUTA KOMBINATIONSBOKSE
            // ---------------------------------
            cbValuta.SetDataBinding(_dtValuta, "");
            cbValuta.ValueMember = "Valuta";
            cbValuta.DisplayMember = "Valuta";

            // ---------------------------------
            // BIND TABELKOLONNER TIL KONTROLLER
            // ---------------------------------
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbFirmaInfo);

            // ReadValue pushes the entity's current value into the control right away, rather than
            // waiting for the binding to refresh.
            eNavn.DataBindings.Add("Text", Bs, "Navn").ReadValue();
            eAdresse1.DataBindings.Add("Text", Bs, "Adresse1").ReadValue();
            eAdresse2.DataBindings.Add("Text", Bs, "Adresse2").ReadValue();
            ePostNr.DataBindings.Add("Text", Bs, "PostNr").ReadValue();
            eBynavn.DataBindings.Add("Text", Bs, "Bynavn").ReadValue();
            eLand.DataBindings.Add("Text", Bs, "Land").ReadValue();
            eTelefon.DataBindings.Add("Text", Bs, "Telefon").ReadValue();
            eTelefax.DataBindings.Add("Text", Bs, "Telefax").ReadValue();
            eMobil.DataBindings.Add("Text", Bs, "Mobil").ReadValue();
            eBankNavn.DataBindings.Add("Text", Bs, "Banknavn").ReadValue();
            eBankkonto.DataBindings.Add("Text", Bs, "Bankkonto").ReadValue();
            eIBAN.DataBindings.Add("Text", Bs, "IBAN").ReadValue();
            tbSWITFT.DataBindings.Add("Text", Bs, "SWITFT").ReadValue();
            eCvrNr.DataBindings.Add("Text", Bs, "CvrNr").ReadValue();
            cbValuta.DataBindings.Add("Text", Bs, "Valuta").ReadValue();
            cbStdMomsKode.DataBindings.Add("Text", Bs, "StdMomsKode").ReadValue();
            // The logo and watermark are bound through the picture boxes' Image property, so the
            // entity fields must hold data that binding can show as an image.
            pbFirmaLogo.DataBindings.Add("Image", Bs, "FirmaLogo").ReadValue();
            pbFirmaWatermark.DataBindings.Add("Image", Bs, "watermark").ReadValue();
            tbOCRCreditorNo.DataBindings.Add("Text", Bs, "OcrCreditorNo").ReadValue();
            tbColorInt.DataBindings.Add("Text", Bs, "color").ReadValue();
            // Bound before the colour is set: its ColorChanged handler shows a message box, whose modal loop may
            // reload the screen meanwhile.
            tbEmail.DataBindings.Add("Text", Bs, "Email").ReadValue();
            tbHomepage.DataBindings.Add("Text", Bs, "Homepage").ReadValue();
            int color;
            // The colour is stored as an ARGB integer in text form. For example, "-16777216" gives
            // opaque black. A null colour shows AliceBlue instead. A value that is not null but
            // fails to parse leaves color at 0, which is transparent black.
            int.TryParse(Convert.ToString(CurrentItem.color), out color);
            cp_companycolor.Color = CurrentItem.color != null ? Color.FromArgb(color) : Color.AliceBlue;
            try
            {
                // If adding this binding throws, the error is ignored and the combo keeps the
                // default tax code set above.
                cb_tax_code.DataBindings.Add("Value", Bs, "tax_code");
            }
            catch { }

            // From here on, controls are filled by value and not bound. Edits to them do not reach
            // company_settings through Bs.
            cbx_avance.Checked = company_settings.avance;
            cb_cal_avance_from.Value = company_settings.cal_avance_from;
            cbx_cost_price.Checked = company_settings.cost_price;
            cbx_list_price.Checked = company_settings.list_price;
            cb_searchtext_method.Value = company_settings.F5_searchtext_method;
            cb_single_search_field.Checked = company_settings.F5_single_search_field;

            cb_mobil_app_provider.Value = company_settings.mobil_app_provider;
            cb_mobil_app_status.Checked = company_settings.mobil_app_status;
            tbx_mobil_app_auth_id.Text = company_settings.mobil_app_auth_id;
            cbx_avance_tab.Checked = company_settings.avance_tab;
            cbx_cost_price_tab.Checked = company_settings.cost_price_tab;
            cbx_list_price_tab.Checked = company_settings.list_price_tab;

            cb_AO_description.Checked = company_settings.AO_description;
            cb_AO_no_1_line.Checked = company_settings.AO_no_1_line;
            cb_AO_files.Checked = company_settings.AO_files;
            cb_AO_assembly_lines.Checked = company_settings.AO_assembly_lines;
            cbx_line_column_note.Checked = company_settings.line_column_note;
            cbx_line_column_note_tab.Checked = company_settings.line_column_note_tab;
            cbx_line_column_unit.Checked = company_settings.line_column_unit;
            cbx_line_column_unit_tab.Checked = company_settings.line_column_unit_tab;

            cb_doc_scan_provider.Value = company_settings.doc_scan_provider;
            cb_doc_scan_status.Checked = company_settings.doc_scan_status;
            tbx_doc_scan_auth_id.Text = company_settings.doc_scan_auth_id;
            cb_doc_scan_organization.Value = company_settings.doc_scan_organization;
            tbx_doc_scan_default_product.Text = company_settings.doc_scan_default_product;
            tbx_doc_scan_email.Text = company_settings.doc_scan_email;
            tbx_doc_scan_password.Text = company_settings.doc_scan_password;
            tbx_doc_scan_import_folder.Text = company_settings.doc_scan_import_folder;
            tbx_doc_scan_export_folder.Text = company_settings.doc_scan_export_folder;
            tbx_doc_scan_document_folder.Text = company_settings.doc_scan_document_folder;
            tbx_doc_scan_after_loaded_folder.Text = company_settings.doc_scan_after_loaded_folder;

            tb_ordreref_start_char.Text = company_settings.doc_start_char_order_reference;
            tb_ordreref_split_char.Text = company_settings.doc_split_char_order_reference;
        }

        /// <summary>
        /// The VAT account list depends on the currency. It is built here, after the bindings have
        /// put the stored currency text into cbValuta. With an empty currency, cbStdMomsKode gets
        /// no list.
        /// </summary>
        private void Firmaoplysninger_Shown(object sender, EventArgs e)
        {
            try
            {
                if (cbValuta.Text != "")
                {
                    // Looks up the VAT accounts for the currency text. Both the shown text and the
                    // value of the combo are the account column "Nr".
                    _dtMomsKonti = Landaro.DAL.DBMomskontiFunc.GetMomsFromValuta(cbValuta.Text);
                    cbStdMomsKode.SetDataBinding(_dtMomsKonti, "");
                    cbStdMomsKode.ValueMember = "Nr";
                    cbStdMomsKode.DisplayMember = "Nr";
                }
            }
            catch (Exception x)
            {
                // The log entry name comes from the current time with '/' and ' ' replaced by '_'
                // and ':' removed. For example, a time part "14:05:09" becomes "140509".
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Firmaoplysninger.cs Firmaoplysninger_Shown (#cbStdMomsKode)", x, "");
            }

        }
        private void Firmaoplysninger_KeyDown(object sender, KeyEventArgs e)
        {
            // Wraps the form's name and the key event in a shortcuts object, so the shared handler
            // can tell which form raised the keys.
            shortcuts a = new shortcuts();
            a.name = this.Name;
            a.keys_pressed = e;
            shortcuts.run_general_shortcuts(a);
        }
    }
}
