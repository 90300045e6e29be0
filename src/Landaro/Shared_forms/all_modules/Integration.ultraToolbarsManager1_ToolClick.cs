/*
 * Handles the integration settings toolbar with an edit, save and cancel cycle, plus helpers that
 * enable the setting groups and show provider tabs. ultraToolbarsManager1_ToolClick switches on
 * the clicked tool's key. "edit" enables the group boxes and swaps which toolbar buttons are
 * active. "save" asks for confirmation, copies control values into company_settings and
 * workorder_settings, saves both, passes DataContext to EF_Save and then returns the toolbar to
 * its view state. "cancel" rolls back DataContext, reloads the form and restores the toolbar.
 * SetGroupBoxControlsStatus gets "enable" on entering edit mode and an empty status on both exits,
 * so the toolbar toggles and these calls must stay paired.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using System.Data.Entity;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Collections.Generic;
using Infragistics.Win.UltraWinTabControl;
using ToolLib;
using Landaro.Parameters;


namespace Landaro.Shared_forms.all_modules
{
    public partial class Integration : Form
    {

        /// <summary>
        /// Clicks on tools whose keys match none of the case labels fall through the switch and do
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key is lowercased before matching, so every case label must be written in
            // lowercase; a tool keyed "Save" or "SAVE" still reaches the save branch.
            String s = e.Tool.Key.ToLower();

            switch (s)
            {
                case "exitform":
                    Close();
                    break;
                case "save":
                    // Any answer other than Yes leaves the branch at once, with nothing copied or
                    // saved and the toolbar still in edit mode.
                    if (LandaroMessageBox.Show("Vil du opdatere ændring?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) break;

                    try
                    {
                        company_settings.mobil_app_provider = Convert.ToString(cb_mobil_app_provider.Value);
                        company_settings.mobil_app_auth_id = tbx_mobil_app_auth_id.Text;
                        company_settings.mobil_app_status = cb_mobil_app_status.Checked;
                        // nn is reset to 0 before each read because a null combo value skips
                        // TryParse and would otherwise keep the previous number; for example,
                        // start = 5 and a null detail combo would store 5 as the detail value
                        // without the reset.
                        int nn = 0;
                        if (cb_apacta_get_on_start.Value != null) Int32.TryParse(Convert.ToString(cb_apacta_get_on_start.Value), out nn);
                        company_settings.mobil_app_auto_get_start = nn;
                        nn = 0;
                        if (cb_apacta_get_on_detail.Value != null) Int32.TryParse(Convert.ToString(cb_apacta_get_on_detail.Value), out nn);
                        company_settings.mobil_app_auto_get_detail = nn;
                        nn = 0;
                        if (cb_apacta_get_days_back.Value != null) Int32.TryParse(Convert.ToString(cb_apacta_get_days_back.Value), out nn);
                        company_settings.mobil_app_get_days_back = nn;
                        // Unlike the numeric fields above, a null value leaves the stored
                        // time-entries setting as it was instead of overwriting it.
                        if (cb_apacta_time_entries_lines.Value != null)
                            company_settings.mobil_app_get_time_entries_lines = Convert.ToString(cb_apacta_time_entries_lines.Value);

                        // Exceptions in this block are swallowed: the remaining assignments in it
                        // and the first save_settings call are skipped, but saving goes on and the
                        // second save_settings call further down still writes company_settings.
                        try
                        {
                            // Stores the value built by apacta_get_on_status_array from the form's
                            // status selection; the data_02 to data_06 fields that follow take the
                            // combo values as strings.
                            company_settings.mobil_app_data_01 = apacta_get_on_status_array();
                            company_settings.mobil_app_data_02 = Convert.ToString(cb_apacta_status_after_get.Value);
                            company_settings.mobil_app_data_03 = Convert.ToString(cb_apacta_status_on_add.Value);
                            company_settings.mobil_app_data_04 = Convert.ToString(cb_apacta_landaro_status_in_progress.Value);
                            company_settings.mobil_app_data_05 = Convert.ToString(cb_apacta_landaro_status_done.Value);
                            company_settings.mobil_app_data_06 = Convert.ToString(cb_apacta_status_after_close.Value);
                            string rr = Convert.ToString(rdo_apacta_text_line_position.Value);
                            company_settings.mobil_app_text_line_position = rr;
                            company_settings.mobil_app_info_text_line = cb_apacta_info_text_line.Checked;
                            company_settings.mobil_app_productname = Tbx_apacta_productname.Text;
                            company_settings.arkamobil_username = TbxLandaroMobileUsername.Text;
                            company_settings.arkamobil_password = TbxLandaroMobilePassword.Text;
                            company_settings.arkamobil_fallback_customer = TbxLandaroMobileCustomer.Text;
                            company_settings.arkamobil_fallback_product = TbxLandaroMobileProduct.Text;
                            company_settings.arkamobil_background_loop = CbxLandaroMobileBgLoop.Checked;

                            company_settings.save_settings();
                        }
                        catch (Exception) { }

                        // The work-order settings are saved separately under the active id and
                        // current user; an exception here is passed on to the outer catch, so the
                        // form stays in edit mode.
                        try
                        {
                            workorder_settings.wo_landaro_2_reeft_folder = tbLandaro2ReeftFolder.Text;
                            workorder_settings.update_wo_mobile_by_save = cbLandaro2ReeftUpdate.Checked;
                            workorder_settings.update_wo_mobile_by_save_message = cbLandaro2ReeftUpdateMessage.Checked;
                            workorder_settings.wo_reeft_always_responsible = cbLandaro2ReeftAlwaysResponsible.Checked;
                            workorder_settings.wo_reeft_responsible_when_only = cbLandaro2ReeftResponsibleWhenOnly.Checked;

                            // Reeft => Landaro
                            workorder_settings.wo_reeft_2_landaro_folder = tbReeft2LandaroFolder.Text;
                            workorder_settings.wo_reeft_2_landaro_comment = cbReeft2LandaroComment.Checked;
                            workorder_settings.wo_reeft_2_landaro_product_description = cbReeft2LandaroProductDescription.Checked;

                            // nn1 starts at 1, so a null combo stores 1, while a non-null value
                            // that cannot be parsed makes TryParse store 0; for example, null
                            // gives 1, "abc" gives 0 and "3" gives 3.
                            int nn1 = 1;
                            if (cb_reeft_to_landaro_create_user.Value != null) Int32.TryParse(cb_reeft_to_landaro_create_user.Value.ToString(), out nn1);
                            workorder_settings.wo_reeft_to_landaro_create_user = nn1;

                            workorder_settings.wo_reeft_edi_line_is_locked = cb_wo_reeft_edi_line_is_locked.Checked;
                            workorder_settings.wo_reeft_pulje_job_user_text = tb_wo_reeft_pulje_job_user_text.Text;
                            workorder_settings.wo_reeft_pulje_job_user = cb_wo_reeft_pulje_job_user.Checked;
                            workorder_settings.wo_reeft_send_edi_line = cb_wo_reeft_send_edi_line.Checked;

                            workorder_settings.wo_reeft_logging_enable = cb_wo_reeft_logging_enable.Checked;
                            workorder_settings.wo_reeft_detail_logging_enable = cb_wo_reeft_detail_logging_enable.Checked;

                            workorder_settings.wo_reeft_item_non_active = cb_wo_reeft_item_non_active.Checked;

                            workorder_settings.wo_reeft_default_debitor = tb_wo_reeft_default_debitor.Text;

                            // This field stores the combo's selected index rather than its value,
                            // so parsing always succeeds when an item is selected; with nothing
                            // selected the index is -1 and 0 is stored, the same as when the first
                            // item is selected.
                            int nn11 = 0;
                            if(cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex >= 0)
                                Int32.TryParse(cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex.ToString(), out nn11);
                            workorder_settings.wo_reeft_send_status_less_than_or_equal_to = nn11;

                            // Saves under GlobalVar.ActiveId and the current user, with 0 as the
                            // middle argument; a failure here is rethrown and reaches the outer
                            // catch.
                            workorder_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                        }
                        catch (Exception) { throw; }

                        company_settings.doc_scan_status = CbDocScanStatus.Checked;

                        // Collects the keys of the checked provider items in list order.
                        List<string> _list = new List<string>();
                        // An exception while walking the items is swallowed, and whatever keys
                        // were collected before it are still saved.
                        try
                        {
                            // get selected provider in lvDocScanProvider
                            foreach (UltraListViewItem _item in LvDocScanProvider.Items)
                            {
                                if (_item.CheckState == CheckState.Checked)
                                {
                                    _list.Add(_item.Key);
                                }
                            }
                        }
                        catch { }
                        // Keys are joined with commas and no spaces; for example, checking "ediva"
                        // and "idsolution" gives "ediva,idsolution".
                        company_settings.doc_scan_provider = String.Join(",", _list.ToArray());
                        company_settings.doc_scan_default_product = TbxDocScanDefaultProduct.Text;
                        company_settings.doc_scan_default_supplier = TbxDocScanDefaultSupplier.Text;

                        //Paperflow
                        int nn2 = 0;
                        // There is no null check here: a null or non-numeric organization value
                        // fails TryParse and stores 0.
                        Int32.TryParse(Convert.ToString(CbPaperflowOrganization.Value), out nn2);
                        company_settings.paperflow_organization = nn2;
                        company_settings.paperflow_email = TbxPaperflowEmail.Text;
                        company_settings.paperflow_password = TbxPaperflowPassword.Text;
                        company_settings.paperflow_auth_id = TbxPaperflowAuthId.Text;
                        company_settings.paperflow_start_char_order_reference = TbxPaperflowOrdrerefStartChar.Text;
                        company_settings.paperflow_split_char_order_reference = TbxPaperflowOrdrerefSplitChar.Text;

                        // Ediva
                        company_settings.ediva_import_folder = TbxEdivaImportFolder.Text;
                        company_settings.ediva_document_folder = TbxEdivaDocumentFolder.Text;
                        company_settings.ediva_after_loaded_folder = TbxEdivaAfterLoadedFolder.Text;
                        company_settings.ediva_export_folder = TbxEdivaExportFolder.Text;

                        // ID-Solution
                        company_settings.idsolution_api_key = TbxIdSolutionApiKey.Text;
                        company_settings.idsolution_gln = TbxIdSolutionGLN.Text;
                        company_settings.idsolution_cvr = TbxIdSolutionCvr.Text;
                        company_settings.idsolution_send_invoice = CbxIdSolutionSendInvoice.Checked;
                        company_settings.idsolution_send_pdf = CbxIdSolutionSendPdf.Checked;
                        company_settings.idsolution_receive_invoice = CbxIdSolutionReceiveInvoice.Checked;
                        company_settings.idsolution_line_description = CbxIdSolutionLineDescription.Checked;
                        company_settings.idsolution_start_char_order_reference = TbxIDSolutionOrdrerefStartChar.Text;
                        company_settings.idsolution_split_char_order_reference = TbxIDSolutionOrdrerefSplitChar.Text;
                        
                        // TryParse always assigns the out variable, so the field gets the parsed
                        // number or 0; for example, "12" gives 12 and "12a" gives 0.
                        int _id_status_reg;
                        Int32.TryParse(TbxIDSolutionStatusGetPurchaseOrder.Text, out _id_status_reg);
                        company_settings.idsolution_status_get_purchase_order = _id_status_reg ;

                        int _id_status_after_reg;
                        Int32.TryParse(TbxIDSolutionStatusAfterGetPurchaseOrder.Text, out _id_status_after_reg);
                        company_settings.idsolution_status_after_get_purchase_order = _id_status_after_reg;

                        //Landaro Clocking
                        company_settings.clocking_active = CbxClockingActive.Checked;
                        company_settings.landaro_clocking_api_key = TbxLandaroClockingApiKey.Text;
                        company_settings.landaro_clocking_workorder_reg = CbxRaldaNiaRegistrations.Checked;
                        company_settings.landaro_clocking_workhour_reg = CbxLandaroWorkhourRegistrations.Checked; 

                        // This second save writes every company_settings field, including those
                        // set in the inner try above; unlike the first call, an exception here
                        // reaches the outer catch and leaves the form in edit mode.
                        company_settings.save_settings();

                        // Runs only after both settings saves have returned without an exception.
                        EF_Save.LandaroStdDirectoriesContext(DataContext);

                        // Returns the toolbar to its view state; an exception anywhere above skips
                        // this and the group box reset, so the user can correct the values and
                        // save again.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        SetGroupBoxControlsStatus("");
                    }
                    catch
                    {
                        // Shown for any exception that reaches the outer catch, such as from the
                        // work-order save, the second company save or the EF save; exceptions
                        // swallowed by the inner catches never show this message.
                        LandaroMessageBox.Show("Firmaopsætning kunne ikke gemmes, ret evt. opsætningsfejl og prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    break;
                case "edit":
                    // Entering edit mode enables the group boxes and then disables exitform, so
                    // the form cannot be closed from the toolbar while it is being edited; only
                    // save or cancel lead back out.
                    SetGroupBoxControlsStatus("enable");

                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    break;
                case "cancel":
                    // The rollback comes first so that load_firmainfo refills the controls after
                    // pending changes on DataContext have been discarded.
                    EF_Tools.RollBack(DataContext);
                    load_firmainfo();
                    // The group boxes get the same empty status as after a successful save, so
                    // both ways out of edit mode leave the form in the same state.
                    SetGroupBoxControlsStatus("");


                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;

            }

        }

        /// <summary>
        /// Passes the same status string to every group box listed here; a group box added to the
        /// form must also be added here or it will not follow edit mode.
        /// </summary>
        private void SetGroupBoxControlsStatus(string status)
        {
            //******** Landaro Mobil *********
            DbFunctionsAll.SetMemGroupEnable(gb_mobil_app, status);
            DbFunctionsAll.SetMemGroupEnable(GbArkemobileAuth, status);
            DbFunctionsAll.SetMemGroupEnable(GbArkeMobileCustomer, status);
            DbFunctionsAll.SetMemGroupEnable(GbArkeMobileProduct, status);
            DbFunctionsAll.SetMemGroupEnable(GbArkeMobileWo, status);
            //******** Apacta **************
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_auth, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_auto_get, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_time_entries, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_period, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_tekst_line, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_landaro_status, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_apacta_status, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_product_import, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_debitor_import, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_employee_import, status);
            DbFunctionsAll.SetMemGroupEnable(gb_apacta_products, status);

            //******** Reeft ***************
            DbFunctionsAll.SetMemGroupEnable(gb_reeft_export, status);
            DbFunctionsAll.SetMemGroupEnable(gb_reeft_import, status);

            //******** DocScan *************
            DbFunctionsAll.SetMemGroupEnable(GbDocScan, status);

            //******** Paperflow ***********
            DbFunctionsAll.SetMemGroupEnable(GbPaperflowLogin, status);
            DbFunctionsAll.SetMemGroupEnable(GbPaperflowWo, status);

            //******** Ediva ***************
            DbFunctionsAll.SetMemGroupEnable(GbEdivaImport, status);
            DbFunctionsAll.SetMemGroupEnable(GbEdivaExport, status);

            //******** ID-Solution ***************
            DbFunctionsAll.SetMemGroupEnable(GbIdSolutionImport, status);
            DbFunctionsAll.SetMemGroupEnable(GbIdSolutionWoNo, status);

            //******** Landaro Clocking ***************
            DbFunctionsAll.SetMemGroupEnable(GbClocking, status);

        }

        /// <summary>
        /// All three mobile tabs are hidden first, so at most one is visible afterwards; a null
        /// provider or one matching no case leaves all of them hidden.
        /// </summary>
        private void activate_mobil_tab()
        {
            TcMobil.Tabs["LandaroMobile"].Visible = false;
            TcMobil.Tabs["Apacta"].Visible = false;
            TcMobil.Tabs["Reeft"].Visible = false;
            // The null check has to come before the ToString call below, which would throw on a
            // null value.
            if (cb_mobil_app_provider.Value == null) return;
           // Matching ignores case; "arkamobile" is the key that shows the LandaroMobile tab.
           switch (cb_mobil_app_provider.Value.ToString().ToLower())
            {
                case "arkamobile":
                    TcMobil.Tabs["LandaroMobile"].Visible = true;
                    break;
                case "apacta":
                    TcMobil.Tabs["Apacta"].Visible = true;
                    break;
                case "reeft":
                    TcMobil.Tabs["Reeft"].Visible = true;
                    break;
            }

        }

        /// <summary>
        /// Unlike the mobile tabs, each checked provider item is tested in turn, so several
        /// document-scan tabs can be visible at once; all three are hidden first so that unchecked
        /// providers stay hidden.
        /// </summary>
        private void activate_DocScan_tab()
        {
            TcDocScan.Tabs["Paperflow"].Visible = false;
            TcDocScan.Tabs["Ediva"].Visible = false;
            TcDocScan.Tabs["IDSolution"].Visible = false;

            // An exception while walking the items is swallowed, and any tabs already made visible
            // stay visible.
            try
            {
                // get selected provider in lvDocScanProvider
                foreach (UltraListViewItem _item in LvDocScanProvider.Items)
                {
                    if (_item.CheckState == CheckState.Checked)
                    {
                        // Keys are compared in lowercase; the "bilagscan" key is the one that
                        // shows the Paperflow tab.
                        switch (_item.Key.ToString().ToLower())
                        {
                            case "bilagscan":
                                TcDocScan.Tabs["Paperflow"].Visible = true;
                                break;
                            case "ediva":
                                TcDocScan.Tabs["Ediva"].Visible = true;
                                break;
                            case "idsolution":
                                TcDocScan.Tabs["IDSolution"].Visible = true;
                                break;

                        }

                    }
                }
            }
            catch { }

        }

    }
}
