/*
 * Loads the company's integration settings into this form's controls, and handles the buttons that
 * push products to Apacta or delete products and users there. load_firmainfo fills the
 * provider-specific lists first: Apacta statuses come over HTTP, some choices come from enum
 * tables, and Reeft users come from the database. It then copies each stored setting into its
 * control. apacta_get_on_status_array does the reverse for the checked status list and builds the
 * same pipe-joined string that load_firmainfo splits when it reads that list back. Each of the
 * three Apacta button handlers assigns a new wait form to the shared _runWaitForm field, shows it,
 * updates its counter while working, and closes and disposes it at the end.
 */
using Landaro.DAL;
using Landaro.ImportDef;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using GemBox.Spreadsheet;
using GlobalCacheAll;
using GlobalForm;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Integration
        {
        /// <summary>
        /// Everything from the provider branches down to the Reeft values sits inside one try whose
        /// catch does nothing. An exception anywhere in that block stops the rest of the block, but
        /// the provider, scanning, Paperflow, Ediva, IDSolution and clocking values after it are
        /// still loaded. Only the Apacta branch fills the status lists and only the Reeft branch
        /// fills the user and status combos. The value copying after the branches runs whatever the
        /// provider is.
        /// </summary>
        private void load_firmainfo()
        {

    Landaro.Parameters.company_settings.settings = Landaro.Utilities.GlobalVar.ActiveId;
    try
    {
        // The provider is compared in lower case, so any letter case matches. A null provider
        // throws here and drops straight to the empty catch.
        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
        {
            // Without an auth token no status request is made and the status list and status
            // combos stay empty. The two enum combos below are still filled.
            if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
            {
                // The list starts empty, so when the request or parsing fails inside the try, the
                // loops below simply add nothing.
                var get_list = new List<Landaro.ThirdParty.Apacta.get_status_list>();
                try
                {
                    // This is a plain GET with the token sent in the x-auth-token header. Only the
                    // JSON object's "data" array is deserialized into status entries.
                    var httpWebRequest = WebRequest.Create("https://app.apacta.com/api/v1/project_statuses") as HttpWebRequest;
                    httpWebRequest.Accept = "application/json";
                    httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                    string results;
                    using (var response = httpWebRequest.GetResponse() as HttpWebResponse)
                    using (var streamReader = new StreamReader(response.GetResponseStream()))
                    {
                        results = streamReader.ReadToEnd();
                    }
                    // The body is parsed before the emptiness test. An empty body therefore makes
                    // JObject.Parse throw, the catch below absorbs it, and get_list stays empty.
                    var o = Newtonsoft.Json.Linq.JObject.Parse(results);
                    var response_data = o["data"].ToString();

                    if (results != string.Empty)
                        get_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Landaro.ThirdParty.Apacta.get_status_list>>(response_data);
                }
                catch (Exception ex)
                {
                }

                // The checked list shows each status name and keeps its id as text. Ids are
                // compared as text at the selection loop near the end of the try, so value_member
                // must hold the same string form that the stored setting uses.
                DataTable dt = new DataTable("status_get");
                dt.Columns.Add("display_member", typeof(string));
                dt.Columns.Add("value_member", typeof(string));

                foreach (var c in get_list)
                {
                    // Entries without a name are dropped. An entry named "lukket" in any letter
                    // case is left out of this checked list only; the five combos below still
                    // receive it.
                    if (c.name != null && c.name.ToLower() != "lukket")
                        dt.Rows.Add(c.name, c.id);
                }

                lbc_apacta_status_get.DataSource = dt;
                lbc_apacta_status_get.DisplayMember = "display_member";
                lbc_apacta_status_get.ValueMember = "value_member";

                // Four of the combos get a first item with an empty value, so index 0 in them
                // means the status is left as it is. cb_apacta_status_on_add gets no such item, so
                // its index 0 is the first real status.
                cb_apacta_status_after_get.Items.Add(string.Empty, "Behold den samme status");
                cb_apacta_landaro_status_in_progress.Items.Add(string.Empty, "Skal ikke ændre status");
                cb_apacta_landaro_status_done.Items.Add(string.Empty, "Skal ikke ændre status");
                cb_apacta_status_after_close.Items.Add(string.Empty, "Skal ikke ændre status");

                foreach (var c in get_list)
                {
                    if (c.name != null)
                    {
                        cb_apacta_status_after_get.Items.Add(c.id, c.name);
                        cb_apacta_status_on_add.Items.Add(c.id, c.name);
                        cb_apacta_landaro_status_in_progress.Items.Add(c.id, c.name);
                        cb_apacta_landaro_status_done.Items.Add(c.id, c.name);
                        cb_apacta_status_after_close.Items.Add(c.id, c.name);
                    }
                }
            }

            // EnumToDataTable yields rows with ID and Description columns, which are bound as
            // ValueMember and DisplayMember below. IDs are compared as text, so only a row whose
            // ID reads exactly "1" is removed from this choice list.
            Landaro.Utilities.apacta_work_order_start get = new Landaro.Utilities.apacta_work_order_start();
            DataTable get_dt = Landaro.Utilities.SystemEnums.EnumToDataTable(get.GetType());
            for (int t = 0; t < get_dt.Rows.Count; t++)
            {
                DataRow c = get_dt.Rows[t];
                var test_str = c["ID"].ToString();
                if (c["ID"].ToString() == "1")
                {
                    get_dt.Rows[t].Delete();
                    // After a delete, t steps back by one so the next pass looks at index t again.
                    // That is where the following row sits once the deleted row has left the
                    // collection.
                    t = t - 1;
                }
            }
            cb_apacta_get_on_start.DataSource = get_dt;
            cb_apacta_get_on_start.DisplayMember = "Description";
            cb_apacta_get_on_start.ValueMember = "ID";
            // The first remaining row is the default. The stored mobil_app_auto_get_start value
            // may replace it further down.
            cb_apacta_get_on_start.SelectedIndex = 0;

            Landaro.Utilities.apacta_work_order_detail get_detail = new Landaro.Utilities.apacta_work_order_detail();
            DataTable get_dt_detail = Landaro.Utilities.SystemEnums.EnumToDataTable(get_detail.GetType());
            for (int t = 0; t < get_dt_detail.Rows.Count; t++)
            {
                DataRow c = get_dt_detail.Rows[t];
                var test_str = c["ID"].ToString();
                // The same filtering as above, but the detail list drops the rows whose ID reads
                // "1" or "2".
                if (c["ID"].ToString() == "1" || c["ID"].ToString() == "2")
                {
                    get_dt_detail.Rows[t].Delete();
                    t = t - 1;
                }
            }
            cb_apacta_get_on_detail.DataSource = get_dt_detail;
            cb_apacta_get_on_detail.DisplayMember = "Description";
            cb_apacta_get_on_detail.ValueMember = "ID";
            cb_apacta_get_on_detail.SelectedIndex = 0;
        }
        else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft") {
            DataTable user_dt = new DataTable();
            using (db_conn conn = new db_conn(this.Name))
                {
                user_dt = Landaro.DAL.db_app_users_func.get_all_active_users(conn.da);
            }
            cb_reeft_to_landaro_create_user.DataSource = user_dt; 
            cb_reeft_to_landaro_create_user.DisplayMember = "Loginname";
            cb_reeft_to_landaro_create_user.ValueMember = "Id";

            Landaro.Utilities.OpgaveStatusTypes create_status = new Landaro.Utilities.OpgaveStatusTypes();
            // All values of this enum are kept. The row chosen here is replaced at the end of the
            // try by the stored Reeft status limit.
            DataTable create_dt = Landaro.Utilities.SystemEnums.EnumToDataTable(create_status.GetType());
            cb_wo_reeft_send_status_less_than_or_equal_to.DataSource = create_dt;
            cb_wo_reeft_send_status_less_than_or_equal_to.DisplayMember = "Description";
            cb_wo_reeft_send_status_less_than_or_equal_to.ValueMember = "ID";
            cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex = 0;
        }
        else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
        {
        }

        // Landaro Mobile
        TbxLandaroMobileUsername.Text = Landaro.Parameters.company_settings.arkamobil_username;
        TbxLandaroMobilePassword.Text = Landaro.Parameters.company_settings.arkamobil_password;
        TbxLandaroMobileCustomer.Text = Landaro.Parameters.company_settings.arkamobil_fallback_customer;
        TbxLandaroMobileProduct.Text = Landaro.Parameters.company_settings.arkamobil_fallback_product;
        CbxLandaroMobileBgLoop.Checked = Landaro.Parameters.company_settings.arkamobil_background_loop;

        // A stored value of 0 or less counts as unset and selects the first entry. Any other value
        // is matched against the combo's ID values.
        if (Landaro.Parameters.company_settings.mobil_app_auto_get_start <= 0)
        {
            cb_apacta_get_on_start.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_get_on_start.Value = Landaro.Parameters.company_settings.mobil_app_auto_get_start;
        }

        if (Landaro.Parameters.company_settings.mobil_app_auto_get_detail <= 0)
        {
            cb_apacta_get_on_detail.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_get_on_detail.Value = Landaro.Parameters.company_settings.mobil_app_auto_get_detail;
        }

        // The same rule applies to days back: 0 or less selects the first entry, otherwise the
        // stored number is matched as the value.
        if (Landaro.Parameters.company_settings.mobil_app_get_days_back <= 0)
        {
            cb_apacta_get_days_back.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_get_days_back.Value = Landaro.Parameters.company_settings.mobil_app_get_days_back;
        }

        // For the string settings from here on, null or empty selects the first entry and anything
        // else is matched as the value.
        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_get_time_entries_lines))
        {
            cb_apacta_time_entries_lines.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_time_entries_lines.Value = Landaro.Parameters.company_settings.mobil_app_get_time_entries_lines;
        }

        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_data_02))
        {
            // For Apacta this first entry is the empty-value item added above, so an unset setting
            // shows that choice.
            cb_apacta_status_after_get.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_status_after_get.Value = Landaro.Parameters.company_settings.mobil_app_data_02;
        }

        // mobil_app_data_03
        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_data_03))
        {
            // This combo has no empty first item, so an unset setting shows the first status from
            // the Apacta list.
            cb_apacta_status_on_add.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_status_on_add.Value = Landaro.Parameters.company_settings.mobil_app_data_03;
        }

        // mobil_app_data_04
        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_data_04))
        {
            cb_apacta_landaro_status_in_progress.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_landaro_status_in_progress.Value = Landaro.Parameters.company_settings.mobil_app_data_04;
        }

        // mobil_app_data_05
        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_data_05))
        {
            cb_apacta_landaro_status_done.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_landaro_status_done.Value = Landaro.Parameters.company_settings.mobil_app_data_05;
        }

        // mobil_app_data_06
        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_data_06))
        {
            cb_apacta_status_after_close.SelectedIndex = 0;
        }
        else
        {
            cb_apacta_status_after_close.Value = Landaro.Parameters.company_settings.mobil_app_data_06;
        }

        // mobil_app_text_line_position
        if (string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_text_line_position))
        {
            // An unset position selects the radio option with value 0. Otherwise the stored string
            // itself is assigned as the value.
            rdo_apacta_text_line_position.Value = 0;
        }
        else
        {
            rdo_apacta_text_line_position.Value = Landaro.Parameters.company_settings.mobil_app_text_line_position;
        }

        cb_apacta_info_text_line.Checked = Landaro.Parameters.company_settings.mobil_app_info_text_line;

        // mobil_app_data_01 holds status ids joined by "|", in the form written by
        // apacta_get_on_status_array. Each part is compared with every row's value_member and
        // checks each match. For "12|15", the rows with ids 12 and 15 are checked, and an id no
        // longer in the list is ignored. A null setting throws here and ends the try.
        foreach (string arr in Landaro.Parameters.company_settings.mobil_app_data_01.Split('|'))
        {
            for (int i = 0; i < lbc_apacta_status_get.Items.Count; i++)
            {
                if ((lbc_apacta_status_get.Items[i] as DataRowView)["value_member"].ToString() == arr)
                {
                    lbc_apacta_status_get.SetItemChecked(i, true);
                }
            }
        }

        Tbx_apacta_productname.Text = Landaro.Parameters.company_settings.mobil_app_productname;

        // The Reeft work-order values are copied whatever the provider is. The Reeft combos they
        // target are bound only in the Reeft branch.
        tbLandaro2ReeftFolder.Text = Landaro.Parameters.workorder_settings.wo_landaro_2_reeft_folder;
        cbLandaro2ReeftUpdate.Checked = Landaro.Parameters.workorder_settings.update_wo_mobile_by_save;
        cbLandaro2ReeftUpdateMessage.Checked = Landaro.Parameters.workorder_settings.update_wo_mobile_by_save_message;
        cbLandaro2ReeftAlwaysResponsible.Checked = Landaro.Parameters.workorder_settings.wo_reeft_always_responsible;
        cbLandaro2ReeftResponsibleWhenOnly.Checked = Landaro.Parameters.workorder_settings.wo_reeft_responsible_when_only;

        tbReeft2LandaroFolder.Text = Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_folder;
        cbReeft2LandaroComment.Checked = Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_comment;
        cbReeft2LandaroProductDescription.Checked = Landaro.Parameters.workorder_settings.wo_reeft_2_landaro_product_description;
        cb_reeft_to_landaro_create_user.Value = Landaro.Parameters.workorder_settings.wo_reeft_to_landaro_create_user;
        cb_wo_reeft_edi_line_is_locked.Checked = Landaro.Parameters.workorder_settings.wo_reeft_edi_line_is_locked;
        tb_wo_reeft_pulje_job_user_text.Text = Landaro.Parameters.workorder_settings.wo_reeft_pulje_job_user_text;
        cb_wo_reeft_pulje_job_user.Checked = Landaro.Parameters.workorder_settings.wo_reeft_pulje_job_user;
        cb_wo_reeft_send_edi_line.Checked = Landaro.Parameters.workorder_settings.wo_reeft_send_edi_line;
        cb_wo_reeft_logging_enable.Checked = Landaro.Parameters.workorder_settings.wo_reeft_logging_enable;
        cb_wo_reeft_detail_logging_enable.Checked = Landaro.Parameters.workorder_settings.wo_reeft_detail_logging_enable;
        cb_wo_reeft_item_non_active.Checked = Landaro.Parameters.workorder_settings.wo_reeft_item_non_active;
        tb_wo_reeft_default_debitor.Text = Landaro.Parameters.workorder_settings.wo_reeft_default_debitor;
        int int_convert = 0;
        // The stored value is turned into text and parsed back. If it is not a whole number,
        // int_convert stays 0. The result is used as a row position, so 3 selects the fourth row
        // of the enum table bound in the Reeft branch.
        int.TryParse(Landaro.Parameters.workorder_settings.wo_reeft_send_status_less_than_or_equal_to.ToString(), out int_convert);
        cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex = int_convert;
    }
    catch (Exception e)
    {
    }

    // These three lines sit outside the try, so they load even when the provider block failed part
    // way.
    cb_mobil_app_provider.Value = Landaro.Parameters.company_settings.mobil_app_provider;
    cb_mobil_app_status.Checked = Landaro.Parameters.company_settings.mobil_app_status;
    tbx_mobil_app_auth_id.Text = Landaro.Parameters.company_settings.mobil_app_auth_id;

    // Scanning
    CbDocScanStatus.Checked = Landaro.Parameters.company_settings.doc_scan_status;
    try
    {
        // doc_scan_provider holds list-item keys separated by commas. An item is checked only when
        // its key equals one of the parts exactly, and every other item is unchecked. For "a,b",
        // items a and b are checked. If the setting is null, Split throws, the empty catch takes
        // over, and the items keep their previous state.
        var split = Landaro.Parameters.company_settings.doc_scan_provider.Split(',').ToList<string>();
        LvDocScanProvider.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
        LvDocScanProvider.ViewSettingsList.ImageSize = Size.Empty;

        foreach (var item in LvDocScanProvider.Items)
        {
            if (split.Contains(item.Key.ToString()))
            {
                item.CheckState = CheckState.Checked;
            }
            else
            {
                item.CheckState = CheckState.Unchecked;
            }
        }
    }
    catch { }
    TbxDocScanDefaultProduct.Text = Landaro.Parameters.company_settings.doc_scan_default_product;
    TbxDocScanDefaultSupplier.Text = Landaro.Parameters.company_settings.doc_scan_default_supplier;

    // Paperflow
    CbPaperflowOrganization.Value = Landaro.Parameters.company_settings.paperflow_organization;
    TbxPaperflowEmail.Text = Landaro.Parameters.company_settings.paperflow_email;
    TbxPaperflowPassword.Text = Landaro.Parameters.company_settings.paperflow_password;
    TbxPaperflowAuthId.Text = Landaro.Parameters.company_settings.paperflow_auth_id;
    TbxPaperflowOrdrerefStartChar.Text = Landaro.Parameters.company_settings.paperflow_start_char_order_reference;
    TbxPaperflowOrdrerefSplitChar.Text = Landaro.Parameters.company_settings.paperflow_split_char_order_reference;

    // Ediva
    TbxEdivaImportFolder.Text = Landaro.Parameters.company_settings.ediva_import_folder;
    TbxEdivaDocumentFolder.Text = Landaro.Parameters.company_settings.ediva_document_folder;
    TbxEdivaAfterLoadedFolder.Text = Landaro.Parameters.company_settings.ediva_after_loaded_folder;
    TbxEdivaExportFolder.Text = Landaro.Parameters.company_settings.ediva_export_folder;

    // IDSolution
    TbxIdSolutionApiKey.Text = Landaro.Parameters.company_settings.idsolution_api_key;
    TbxIdSolutionGLN.Text = Landaro.Parameters.company_settings.idsolution_gln;
    TbxIdSolutionCvr.Text = Landaro.Parameters.company_settings.idsolution_cvr;
    CbxIdSolutionSendInvoice.Checked = Landaro.Parameters.company_settings.idsolution_send_invoice;
    CbxIdSolutionSendPdf.Checked = Landaro.Parameters.company_settings.idsolution_send_pdf;
    CbxIdSolutionReceiveInvoice.Checked = Landaro.Parameters.company_settings.idsolution_receive_invoice;
    CbxIdSolutionLineDescription.Checked = Landaro.Parameters.company_settings.idsolution_line_description;
    TbxIDSolutionOrdrerefStartChar.Text = Landaro.Parameters.company_settings.idsolution_start_char_order_reference;
    TbxIDSolutionOrdrerefSplitChar.Text = Landaro.Parameters.company_settings.idsolution_split_char_order_reference;
    // These two numeric settings are shown as text through ToString.
    TbxIDSolutionStatusGetPurchaseOrder.Text = Landaro.Parameters.company_settings.idsolution_status_get_purchase_order.ToString();
    TbxIDSolutionStatusAfterGetPurchaseOrder.Text = Landaro.Parameters.company_settings.idsolution_status_after_get_purchase_order.ToString();

    // Clocking
    CbxClockingActive.Checked = Landaro.Parameters.company_settings.clocking_active;
    TbxLandaroClockingApiKey.Text = Landaro.Parameters.company_settings.landaro_clocking_api_key;
    CbxRaldaNiaRegistrations.Checked = Landaro.Parameters.company_settings.landaro_clocking_workorder_reg;
    CbxLandaroWorkhourRegistrations.Checked = Landaro.Parameters.company_settings.landaro_clocking_workhour_reg;
}
        /// <summary>
        /// Builds the stored form of the checked statuses: each checked row's value_member followed
        /// by "|", in the order CheckedItems returns them, with the final "|" removed. With ids 3
        /// and 7 checked, the string grows to "3|7|" and is returned as "3|7". With nothing checked
        /// it stays empty and no Substring is taken. load_firmainfo reads this same format back.
        /// </summary>
        private string apacta_get_on_status_array()
        {

            // Arr
            string list = "";

            // Loop
            foreach (object ite in lbc_apacta_status_get.CheckedItems)
            {
                var item = ite as DataRowView;

                list = list + item["value_member"].ToString() + "|";
            }

            // Return
            if (!string.IsNullOrEmpty(list))
                list = list.Substring(0, list.Length - 1);

            return list;
        }
        private void cb_mobil_app_provider_ValueChanged(object sender, EventArgs e)
        {
            // A change of provider only re-runs activate_mobil_tab. No settings are reloaded here.
            activate_mobil_tab();
        }
        /// <summary>
        /// Sends every product from get_all_products_for_mobilapp to Apacta over one shared
        /// connection. Rows flagged for the mobile app are created or updated, and all other rows
        /// go to del_product. The wait-form counter advances once per row against the total row
        /// count.
        /// </summary>
        private void btn_apacta_upd_products_Click(object sender, EventArgs e)
        {
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.SetLoaderText("Loading.. [ Flytter vare til Apacta ]..", 100);
            int row_count = 0;
            bool upload_failed = false;

            using (db_conn conn = new db_conn())
            {
                DataTable product_dt = Landaro.DAL.db_products_func.get_all_products_for_mobilapp(active_status.Aktive, conn.da);

                foreach (DataRow row in product_dt.Rows)
                {
                    row_count++;
                    wait_form.set_counter(row_count, product_dt.Rows.Count, ref _runWaitForm, "Opdatere", "");

                    bool show_on_mobilapp = false;
                    var show_on_mobilapp_convert = row["show_on_mobilapp"].ToString();

                    // The flag is decided from the column's text by tools.IsTrue.
                    show_on_mobilapp = tools.IsTrue(row["show_on_mobilapp"].ToString());

                    string mobil_id = row["mobil_id"].ToString();
                    int product_id = int.Parse(row["id"].ToString());
                    string product_number = row["VareNr"].ToString();

                    if (show_on_mobilapp == true)
                    {
                        // The product is first looked up by its stored mobil_id when there is one,
                        // then by product number and id. A true result from either check leads to
                        // PUT below and false leads to POST.
                        bool create = false;

                        if (!string.IsNullOrEmpty(mobil_id))
                        {
                            create = Landaro.ThirdParty.Apacta.toolbox.check_product_exist_by_mobil_id(mobil_id);
                        }

                        if (create == false)
                        {
                            create = Landaro.ThirdParty.Apacta.toolbox.check_product_exist_by_erp_id(product_number, product_id);
                        }

                        // Backslashes become " - " and double quotes become spaces. The name also
                        // has colons replaced by spaces. For example, 10\20" becomes "10 - 20 ".
                        // Cost and price are not cleaned; Convert.ToString formats them with the
                        // current culture.
                        string erp_id = row["Navn"].ToString().Replace("\\", " - ").Replace("\"", " ").Replace(":", " ");
                        string expenseDescription = row["Beskrivelse"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string externalId = row["VareNr"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string barcode = row["Barcode"].ToString().Replace("\\", " - ").Replace("\"", " ");
                        string unitCost = System.Convert.ToString(row["StdKost"]);
                        string unitPrice = System.Convert.ToString(row["StdSalg"]);
                        string number = row["VareNr"].ToString().Replace("\\", " - ").Replace("\"", " ");

                        // Json
                        string new_apacta_json = Landaro.ThirdParty.Apacta.toolbox.build_product_json_str(erp_id, expenseDescription, externalId, barcode, unitCost, unitPrice, number);

                        string method = "";
                        if (create == false)
                        {
                            method = "POST";
                        }
                        else
                        {
                            method = "PUT";
                        }

                        try
                        {
                            // A product with an empty name or product number is not sent at all.
                            // mobil_id is passed by ref, so add_upd_product can change the local
                            // copy.
                            if (!string.IsNullOrEmpty(erp_id) && !string.IsNullOrEmpty(externalId))
                            {
                                Landaro.ThirdParty.Apacta.runs.add_upd_product(product_id, new_apacta_json, method, ref mobil_id, conn.da, conn.cn);
                            }
                        }
                        catch (WebException webEx)
                        {
                            upload_failed = true;
                            if (webEx.Response != null)
                            {
                                using (var errorResponse = (HttpWebResponse)webEx.Response)
                                {
                                    using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        string errorText = reader.ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Rows not flagged for the app are sent to del_product with their stored
                        // mobil_id, even when that id is empty.
                        Landaro.ThirdParty.Apacta.runs.del_product(product_id, mobil_id, false, conn.da, conn.cn);
                    }
                }
            }

            // The closing text depends only on whether any WebException was caught during the run.
            _runWaitForm.SetLoaderText(upload_failed ? "Flytning.. Fejl..  [ 'fejl' ]" : "Flytning.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Deletes every product returned by the Apacta products endpoint and then clears the local
        /// mobile ids. Nothing happens, and no wait form appears, when there is no auth token.
        /// </summary>
        private void btn_apacta_del_products_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.SetLoaderText("Loading.. [ Sletter vare fra Apacta ]..", 100);

                string del_error = null;
                try
                {
                    bool get_all = true;

                    int row_count = 0;
                    int complete_count = 0;

                    // The set of ids already tried is what ends the loop if deletions leave
                    // products in place. Count with attempted.Add as its test adds every id on the
                    // page and counts only the new ones. For example, a first fetch of a and b
                    // counts 2 and the loop continues. If the next fetch returns a and b again, it
                    // counts 0 and the loop stops.
                    var attempted = new HashSet<string>();
                    // The first page of products is fetched again and again until it comes back
                    // empty or holds only products already tried.
                    while (get_all == true)
                    {
                        var httpWebRequest = WebRequest.Create("https://app.apacta.com/api/v1/products") as HttpWebRequest;
                        httpWebRequest.Method = "GET";
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        string results;
                        using (var response = httpWebRequest.GetResponse() as HttpWebResponse)
                        using (var streamReader = new StreamReader(response.GetResponseStream()))
                        {
                            results = streamReader.ReadToEnd();
                        }
                        var o = Newtonsoft.Json.Linq.JObject.Parse(results);
                        var response_data = o["data"].ToString();

                        // An empty data array also ends the loop, after the current pass finishes.
                        int response_count = o["data"].Count();

                        if (response_count == 0)
                        {
                            get_all = false;
                        }

                        List<Landaro.ThirdParty.Apacta.get_products> get_list = null;

                        if (results != string.Empty)
                            get_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Landaro.ThirdParty.Apacta.get_products>>(response_data);
                        if (get_list.Count(w => attempted.Add(w.id)) == 0)
                            get_all = false;

                        // complete_count adds up every page's size, so the counter's total grows
                        // with each fetch while row_count keeps rising.
                        complete_count = complete_count + response_count;

                        foreach (var c in get_list)
                        {
                            row_count++;
                            wait_form.set_counter(row_count, complete_count, ref _runWaitForm, "Sletter", "");
                            // Every product on the page is deleted again, including ids seen in
                            // earlier passes. No local product id or connection is passed.
                            Landaro.ThirdParty.Apacta.runs.del_product(0, c.id, false, null, null);
                        }

                        // The local mobile ids are cleared at the end of every pass, inside the
                        // loop.
                        Landaro.DAL.db_products_func.clear_all_product_mobil_id();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed request or parse, ends the whole loop, and
                    // its message is shown in the closing text.
                    del_error = ex.Message;
                }

                _runWaitForm.SetLoaderText(del_error != null ? "Sletning.. Fejl..  [ " + del_error + " ]" : "Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        private void btn_apacta_upd_employees_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Works like the product delete, with users instead of products, with two differences. The
        /// counter's total is only the current page's size, not a running sum. The local employee
        /// mobile ids are cleared once, after the loop, and only if no exception occurred.
        /// </summary>
        private void btn_apacta_del_employees_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id))
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.SetLoaderText("Loading.. [ Sletter vare fra Apacta ]..", 100);

                string del_error = null;
                try
                {
                    bool get_all = true;

                    int row_count = 0;

                    var attempted = new HashSet<string>();
                    // Same paging as the product delete: the first page of users is fetched until
                    // it is empty or holds only users already tried.
                    while (get_all == true)
                    {
                        var httpWebRequest = WebRequest.Create("https://app.apacta.com/api/v1/users") as HttpWebRequest;
                        httpWebRequest.Method = "GET";
                        httpWebRequest.Accept = "application/json";
                        httpWebRequest.Headers.Add("x-auth-token", Landaro.Parameters.company_settings.mobil_app_auth_id);

                        string results;
                        using (var response = httpWebRequest.GetResponse() as HttpWebResponse)
                        using (var streamReader = new StreamReader(response.GetResponseStream()))
                        {
                            results = streamReader.ReadToEnd();
                        }
                        var o = Newtonsoft.Json.Linq.JObject.Parse(results);
                        var response_data = o["data"].ToString();

                        int response_count = o["data"].Count();

                        if (response_count == 0)
                        {
                            get_all = false;
                        }

                        List<Landaro.ThirdParty.Apacta.get_user> get_list = null;

                        if (results != string.Empty)
                            get_list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Landaro.ThirdParty.Apacta.get_user>>(response_data);
                        if (get_list.Count(w => attempted.Add(w.id)) == 0)
                            get_all = false;

                        foreach (var c in get_list)
                        {
                            row_count++;
                            // row_count keeps rising across passes while the total resets to the
                            // page size, so on later passes the count can exceed the total.
                            wait_form.set_counter(row_count, response_count, ref _runWaitForm, "Sletter", "");
                            Landaro.ThirdParty.Apacta.runs.del_employee(0, c.id, false, null, null);
                        }
                    }

                    // Because this line sits inside the try after the loop, an exception in any
                    // pass skips the clearing.
                    Landaro.DAL.db_employees_func.clear_all_employee_mobil_id();
                }
                catch (Exception ex)
                {
                    del_error = ex.Message;
                }

                // The closing text shows the exception message when one was caught, otherwise the
                // success text.
                _runWaitForm.SetLoaderText(del_error != null ? "Sletning.. Fejl..  [ " + del_error + " ]" : "Flytning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        }
    }
