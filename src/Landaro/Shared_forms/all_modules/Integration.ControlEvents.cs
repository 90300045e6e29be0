/*
 * Event handlers for the integration settings form, grouped by service. The two Apacta buttons
 * push every active customer to Apacta contacts as a create or an update, or delete every Apacta
 * contact page by page, with progress shown in the shared _runWaitForm. Other handlers pick
 * folders for the Reeft exchange and document scanning, offer F5 lookups that fill default
 * debitor, product and supplier boxes, and reload Bilagscan organizations or request a Paperflow
 * token. State is shared through company_settings, workorder_settings and the single FolderSelect
 * dialog.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty.Apacta;
using Landaro.ThirdParty.Bilagscan;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Integration : Form
    {
        /// <summary>
        /// Does nothing unless an Apacta auth id is set. It builds a table of active customers from
        /// the in-memory list (ForceUpdate false, so cached data may be used) and handles each row
        /// in turn on one database connection that is passed to every add_upd_contact call.
        /// </summary>
        private void btn_apacta_upd_debitor_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Flytter debitor til Apacta ]..", 100);
                using (db_conn db_conn = new db_conn())
                {
                    DataTable dataTable = InMemoryLists.Customers(ForceUpdate: false).Where((Utilities.EF.Debitor w) => w.is_active == 1).ToList().ListConverter_ToDataTable("Debitor");
                    int counter = 0;
                    foreach (DataRow item in dataTable.Rows)
                    {
                        counter++;
                        // Progress is counter out of the total row count, so the fifth of twenty
                        // customers shows as 5 of 20.
                        wait_form.set_counter(counter, dataTable.Rows.Count, ref _runWaitForm, "Flytter", "");
                        string c = "";
                        // The id parse sits outside the try, so a non-numeric id throws out of the
                        // handler instead of being reported for that row like a web error.
                        int id = int.Parse(item["id"].ToString());
                        string result = item["mobil_id"].ToString();
                        string text = item["DebitorNr"].ToString();
                        bool flag = false;
                        // A contact counts as existing if the stored mobil_id is found in Apacta.
                        // Otherwise it is looked up by DebitorNr, and that lookup may write a
                        // found id back into result through the ref.
                        if (!string.IsNullOrEmpty(result))
                        {
                            flag = toolbox.check_contact_exist_by_mobil_id(result);
                        }
                        if (!flag)
                        {
                            flag = toolbox.check_contact_exist_by_erp_id(text, id, true, ref result);
                        }
                        // An existing contact is updated with PUT and a new one created with POST.
                        // result carries the known Apacta id, or an empty string, into
                        // add_upd_contact by ref.
                        if (flag)
                        {
                            c = "PUT";
                        }
                        else
                        {
                            c = "POST";
                        }
                        try
                        {
                            string text2 = item["Navn"].ToString();
                            string adde = item["Adresse1"].ToString();
                            string zip_code = item["PostNr"].ToString();
                            string email_address = item["Email"].ToString();
                            string url = item["Homepage"].ToString();
                            string tele_phone = item["Telefon"].ToString();
                            string cvr_no = item["SECVR"].ToString();
                            string c2 = item["DebitorNr"].ToString();
                            // The contact JSON is built from the customer's name, address,
                            // postcode, email, homepage, phone, CVR and DebitorNr columns.
                            string json = toolbox.build_contact_json_str(text2, adde, zip_code, email_address, url, tele_phone, cvr_no, c2);
                            runs.add_upd_contact(id, json, c, ref result, db_conn.da, db_conn.cn);
                        }
                        catch (WebException ex)
                        {
                            // A WebException without a response, such as a timeout or DNS failure,
                            // is reported with its exception message.
                            if (ex.Response != null)
                            {
                                // The Apacta error body is read and shown with the customer's
                                // number and name. The loop then goes on to the next customer, so
                                // one failure does not stop the rest.
                                using (HttpWebResponse httpWebResponse = (HttpWebResponse)ex.Response)
                                {
                                    using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                                    {
                                        tools.IsValidEmail(item["Email"].ToString().Trim());
                                        string str = streamReader.ReadToEnd();
                                        LandaroMessageBox.Show("send debitor fejl" + Environment.NewLine + "Der er opstået en fejl ved oprettelse af debitor " + item["DebitorNr"].ToString() + " - " + item["Navn"].ToString() + Environment.NewLine + str);
                                    }
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("send debitor fejl" + Environment.NewLine + "Der er opstået en fejl ved oprettelse af debitor " + item["DebitorNr"].ToString() + " - " + item["Navn"].ToString() + Environment.NewLine + ex.Message);
                            }
                        }
                    }
                }
                // Reached after the loop whether or not any rows showed an error message.
                _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Does nothing unless an Apacta auth id is set. It deletes every contact the list endpoint
        /// returns, one request per contact, and wraps the whole run in one try, so the first
        /// exception ends the run and shows its message.
        /// </summary>
        private void btn_apacta_del_debitor_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Sletter vare fra Apacta ]..", 100);
                try
                {
                    bool flag = true;
                    int counter = 0;
                    HashSet<string> attempted = new HashSet<string>();
                    // The list endpoint is requested again after each round of deletes. Deleted
                    // contacts drop out of the result, so each round returns the next set, and the
                    // loop stops when a round comes back empty or holds only contacts already tried.
                    while (flag)
                    {
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create("https://app.apacta.com/api/v1/contacts/");
                        httpWebRequest.Method = "GET";
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", company_settings.mobil_app_auth_id);
                        string end;
                        using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                        using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                        {
                            end = streamReader.ReadToEnd();
                        }
                        JObject jObject = JObject.Parse(end);
                        string value = jObject["data"].ToString();
                        // num is the size of this round only and is the total passed to the
                        // progress counter, while counter keeps climbing across rounds.
                        int num = jObject["data"].Count();
                        if (num == 0)
                        {
                            flag = false;
                        }
                        List<get_contact> list = null;
                        if (end != string.Empty)
                        {
                            list = (List<get_contact>)JsonConvert.DeserializeObject(value, typeof(List<get_contact>));
                        }
                        // Count runs attempted.Add on every contact. Add returns true only for an
                        // id not seen before, so this counts the new ids and records them at once.
                        // If a round holds only ids already tried, for example because their
                        // deletes did not take effect, the loop ends after this round's deletes
                        // instead of repeating forever.
                        if (list.Count(w => attempted.Add(w.id)) == 0)
                        {
                            flag = false;
                        }
                        foreach (get_contact item in list)
                        {
                            counter++;
                            wait_form.set_counter(counter, num, ref _runWaitForm, "Sletter", "");
                            runs.del_contact(0, item.id, false, null, null);
                        }
                    }
                    // Runs only if every round finished without an exception. It clears the stored
                    // mobile ids on the local debitors so they no longer point at deleted
                    // contacts.
                    db_debitor_func.clear_all_debitor_mobil_id();
                    _runWaitForm.SetLoaderText("Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("slet debitor fejl" + Environment.NewLine + "Der er opstået en fejl ved sletning af debitorer i Apacta" + Environment.NewLine + ex.Message);
                }
                // The wait form is closed and disposed on success and on error alike.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// The chosen folder is written straight into workorder_settings and mirrored in the text
        /// box. Cancelling the dialog leaves both unchanged.
        /// </summary>
        private void buLandaro2ReeftFolder_Click(object sender, EventArgs e)
        {
            if (FolderSelect.ShowDialog() == DialogResult.OK)
            {
                workorder_settings.wo_landaro_2_reeft_folder = FolderSelect.SelectedPath;
                tbLandaro2ReeftFolder.Text = workorder_settings.wo_landaro_2_reeft_folder;
            }
        }

        /// <summary>
        /// Same pattern as the other Reeft folder, for the inbound folder setting.
        /// </summary>
        private void buReeft2LandaroFolder_Click(object sender, EventArgs e)
        {
            if (FolderSelect.ShowDialog() == DialogResult.OK)
            {
                workorder_settings.wo_reeft_2_landaro_folder = FolderSelect.SelectedPath;
                tbReeft2LandaroFolder.Text = workorder_settings.wo_reeft_2_landaro_folder;
            }
        }

        /// <summary>
        /// Every column is hidden first, so only Loginname ("Bruger", width 60) and Name ("Navn",
        /// width 160) show, at visible positions 1 and 2 as num steps up. Clicking a cell selects
        /// the whole row, and only one row can be selected.
        /// </summary>
        private void cb_reeft_to_landaro_create_user_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int num = 0;
            cb_reeft_to_landaro_create_user.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_reeft_to_landaro_create_user.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            num++;
            band.Columns["Loginname"].Header.Caption = "Bruger";
            band.Columns["Loginname"].Width = 60;
            band.Columns["Loginname"].Header.VisiblePosition = num;
            band.Columns["Loginname"].Hidden = false;
            band.Columns["Loginname"].CellAppearance.TextHAlign = HAlign.Left;
            num++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 160;
            band.Columns["Name"].Header.VisiblePosition = num;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// F5 opens a search over active customers that matches on Navn. The chosen row's DebitorNr
        /// replaces the text only when the dialog returns OK with a non-empty value, so a cancel
        /// leaves the current default debitor in place.
        /// </summary>
        private void tb_wo_reeft_default_debitor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5 && tb_wo_reeft_default_debitor.Focused)
            {
                string text = "";
                DataTable datatable_org = InMemoryLists.Customers(ForceUpdate: false).Where((Utilities.EF.Debitor w) => w.is_active == 1).ToList().ListConverter_ToDataTable("Debitor");
                SelectSearchFromGridForm selectSearchFromGridForm = new SelectSearchFromGridForm();
                selectSearchFromGridForm._dtValgFra = datatable_org;
                selectSearchFromGridForm._field1 = 2;
                selectSearchFromGridForm._field1str = "DebitorNr";
                selectSearchFromGridForm._field2 = 3;
                selectSearchFromGridForm._field2str = "Navn";
                selectSearchFromGridForm._SearchInThisField = "Navn";
                // Focus is requested before ShowDialog so the search box is ready for typing when
                // the dialog opens.
                selectSearchFromGridForm.tbSearchText.Focus();
                if (selectSearchFromGridForm.ShowDialog() == DialogResult.OK)
                {
                    text = selectSearchFromGridForm.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                }
                if (text != "")
                {
                    tb_wo_reeft_default_debitor.Text = text;
                }
                selectSearchFromGridForm.Dispose();
            }
        }

        /// <summary>
        /// A new provider choice re-runs activate_DocScan_tab so the tab shows the matching
        /// settings.
        /// </summary>
        private void cb_doc_scan_provider_ValueChanged(object sender, EventArgs e)
        {
            activate_DocScan_tab();
        }

        /// <summary>
        /// Runs only when the provider name contains "bilagscan" in any letter case. The
        /// organization list is rebuilt from the API using the auth id currently typed, not a saved
        /// one.
        /// </summary>
        private void tbx_doc_scan_auth_id_ValueChanged(object sender, EventArgs e)
        {
            if (company_settings.doc_scan_provider.ToLower().Contains("bilagscan"))
            {
                _ = CbPaperflowOrganization.SelectedItem;
                // The previous value and text are kept before the clear, and the old value is
                // restored only if its text is still in the new list. Otherwise the box stays
                // empty.
                object value = CbPaperflowOrganization.Value;
                string text = CbPaperflowOrganization.Text;
                CbPaperflowOrganization.Items.Clear();
                CbPaperflowOrganization.Value = "";
                CbPaperflowOrganization.Text = "";
                foreach (get_all_organization all_organization in BilagScan_APIs.get_all_organizations(TbxPaperflowAuthId.Text))
                {
                    CbPaperflowOrganization.Items.Add(all_organization.id, all_organization.name);
                }
                if (CbPaperflowOrganization.IsItemInList(text))
                {
                    CbPaperflowOrganization.Value = value;
                }
            }
        }

        /// <summary>
        /// F5 works only while the box is enabled and editable. Handled stops further handling of
        /// the key. The product search starts from the current text and fills the box only on OK
        /// with a non-empty result.
        /// </summary>
        private void tbx_doc_scan_default_product_KeyDown(object sender, KeyEventArgs e)
        {
            if (TbxDocScanDefaultProduct.Enabled && !TbxDocScanDefaultProduct.ReadOnly && e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                DialogResult DialogResult = DialogResult.None;
                string text = F5_search.search_of_products(TbxDocScanDefaultProduct.Text, ref DialogResult, base.Name);
                if (DialogResult == DialogResult.OK && text != "")
                {
                    TbxDocScanDefaultProduct.Text = text;
                }
            }
        }

        /// <summary>
        /// Same flow as the product lookup, but it searches active suppliers (the Kreditor table)
        /// and returns the KreditorNr field.
        /// </summary>
        private void TbxDocScanDefaultSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (TbxDocScanDefaultSupplier.Enabled && !TbxDocScanDefaultSupplier.ReadOnly && e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                DialogResult DialogResult = DialogResult.None;
                string text = F5_search.search_of_creditors(InMemoryLists.Suppliers(ForceUpdate: false).Where((Utilities.EF.Kreditor w) => w.is_active == 1).ToList().ListConverter_ToDataTable("Kreditor"), TbxDocScanDefaultSupplier.Text, ref DialogResult, "KreditorNr");
                if (DialogResult == DialogResult.OK && text != "")
                {
                    TbxDocScanDefaultSupplier.Text = text;
                }
            }
        }

        /// <summary>
        /// The typed email and password are saved to the settings before the token request. The box
        /// then shows company_settings.paperflow_auth_id as it stands after that call.
        /// </summary>
        private void BtnGetAuthId_Click(object sender, EventArgs e)
        {
            company_settings.paperflow_email = TbxPaperflowEmail.Text;
            company_settings.paperflow_password = TbxPaperflowPassword.Text;
            company_settings.save_settings();
            BilagScan_APIs.gain_an_authentication_token();
            TbxPaperflowAuthId.Text = company_settings.paperflow_auth_id;
        }

        /// <summary>
        /// Only a true result from ForgotPassword refreshes the auth id box and shows the notice
        /// naming the saved Paperflow email.
        /// </summary>
        private void BtnNewpassword_Click(object sender, EventArgs e)
        {
            if (BilagScan_APIs.ForgotPassword())
            {
                TbxPaperflowAuthId.Text = company_settings.paperflow_auth_id;
                LandaroMessageBox.Show("Der er blevet sendt en email fra Paperflow til " + company_settings.paperflow_email + " med en beskrivelse og et link til hvordan man ændre password");
                TbxPaperflowAuthId.Text = company_settings.paperflow_auth_id;
            }
        }

        /// <summary>
        /// The dialog opens at the folder already typed. The choice goes only into the text box,
        /// not straight into a settings object as with the Reeft folders.
        /// </summary>
        private void btn_doc_scan_import_folder_Click(object sender, EventArgs e)
        {
            FolderSelect.SelectedPath = TbxEdivaImportFolder.Text;
            if (FolderSelect.ShowDialog() == DialogResult.OK)
            {
                TbxEdivaImportFolder.Text = FolderSelect.SelectedPath;
            }
        }

        /// <summary>
        /// Same pattern for the document folder box.
        /// </summary>
        private void btn_doc_scan_document_folder_Click(object sender, EventArgs e)
        {
            FolderSelect.SelectedPath = TbxEdivaDocumentFolder.Text;
            if (FolderSelect.ShowDialog() == DialogResult.OK)
            {
                TbxEdivaDocumentFolder.Text = FolderSelect.SelectedPath;
            }
        }

        /// <summary>
        /// Same pattern for the after-loaded folder box.
        /// </summary>
        private void btn_doc_scan_after_loaded_folder_Click(object sender, EventArgs e)
        {
            FolderSelect.SelectedPath = TbxEdivaAfterLoadedFolder.Text;
            if (FolderSelect.ShowDialog() == DialogResult.OK)
            {
                TbxEdivaAfterLoadedFolder.Text = FolderSelect.SelectedPath;
            }
        }

        /// <summary>
        /// Same pattern for the export folder box.
        /// </summary>
        private void btn_doc_scan_export_folder_Click(object sender, EventArgs e)
        {
            FolderSelect.SelectedPath = TbxEdivaExportFolder.Text;
            if (FolderSelect.ShowDialog() == DialogResult.OK)
            {
                TbxEdivaExportFolder.Text = FolderSelect.SelectedPath;
            }
        }

        private void Cb_ShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // In WinForms a PasswordChar of '\0' shows the text in plain form, so a checked box
            // reveals the mobile password and an unchecked one masks it with '*'.
            TbxLandaroMobilePassword.PasswordChar = (checkBox.Checked ? '\0' : '*');
        }
    }
}
