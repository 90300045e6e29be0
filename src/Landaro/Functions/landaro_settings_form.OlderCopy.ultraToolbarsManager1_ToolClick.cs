/*
 * Turns a toolbar click on the settings form into either a save of the shown settings or a close
 * of the form. On save, each visible group of the left explorer bar, in a fixed order from finance
 * through general, copies control values into its settings object and then calls that object's
 * save_settings with the company, the edited user id and the logged-in user. The settings objects,
 * _company and _user_id are shared fields of the form that this handler reads but does not create.
 * The general group also rewrites the number formats held in GlobalVar, so its effect reaches the
 * running process at once, not only the stored settings. A confirmation and Close follow only when
 * every group has finished.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.BL.Administration.UserCompanyPermissionLib;
using Landaro.BL.Administration.UserCompanyPermissionLib.UserCompanyPermissionData;
using Landaro.BL.Emp.Employee.EmployeeData;
using Landaro.DAL.SqlDbDataAccess.Administration.CompanySetting;
using Landaro.Functions.Email;
using Landaro.Functions.FilesManager;
using Landaro.Functions.Importers;
using Landaro.Functions.ReeftV12;
using Landaro.Parameters;
using Landaro.Parameters.RelationsHelper;
using Landaro.Utilities;
using Landaro.Utilities.Application;
using Landaro.Utilities.Customer_code_specials;
using Landaro.Utilities.Document.DocInfoData;
using Landaro.Utilities.Log;
using Landaro.Utilities.Mail.SenderMailAlias;
using Landaro.Utilities.Revisions;
using Landaro.Utilities.WebAppsUserRoles;
using LandaroUtilities;
using Landaro.Utilities;
using GlobalCahceAllWindows;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using LandaroUtil = Landaro.Utilities.LandaroUtil;
using CheckBox = System.Windows.Forms.CheckBox;
using ColorDialog = System.Windows.Forms.ColorDialog;
using GlobalVar = Landaro.Utilities.GlobalVar;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using TextBox = System.Windows.Forms.TextBox;
using UserControl = System.Windows.Forms.UserControl;

#endregion

namespace Landaro.Functions
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// The tool key alone picks the branch, and keys other than save and exitform fall through
        /// the switch and do nothing. The handler relies on finance_settings, sales_settings and
        /// the other settings objects already existing. If one is null, its first use throws inside
        /// the save try and the error box shows the message.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // This outer try covers the code outside the save branch's own try, such as reading
            // and lowering the tool key and closing on exitform. A null key throws at ToLower and
            // ends up in the error log, with no message to the user.
            try
            {
                // Keys are compared in lower case, so tool keys match regardless of their casing.
                switch (e.Tool.Key.ToLower())
                {
                    // The save branch reads controls group by group and writes each group as soon
                    // as it is filled, so there is no single write across groups. A group's object
                    // is only assigned the fields listed in its block. The first throwing line
                    // stops the rest of that group and every later group.
                    case "save":
                        // Each visible group is saved straight away, in order. If a later group
                        // throws, the groups before it stay saved, the error box is shown and the
                        // form stays open. Any Value.ToString() on a combo or editor with no value
                        // throws, and lands here.
                        try
                        {
                            #region Finans

                            // Each group is saved only while its explorer bar group is visible, so
                            // hidden groups keep their stored values. Group index 5 is never saved
                            // by this handler.
                            if (ultraExplorerBarLeft.Groups[0].Visible == true)
                            {
                                // set_settings runs before any field is assigned. Whatever it
                                // loads is then overwritten by the form values set below it, and
                                // fields not set here keep what it loaded.
                                finance_settings.set_settings(_company, _user_id);

                                // Example: with a current culture that uses a comma as the decimal
                                // separator, an entry of 12,5 parses to 12.5 and is stored as the
                                // text 12,5. Under a culture with a point separator, the same
                                // entry parses as 125, because the comma is then read as a
                                // thousands separator.
                                decimal val_max_amount_to_round = 0.00M;
                                // An unparsable amount stores 0. The decimal is saved as a string
                                // using the current culture's formatting.
                                decimal.TryParse(tb_max_amount_to_round.Value.ToString(), out val_max_amount_to_round);
                                finance_settings.max_amount_to_round = val_max_amount_to_round.ToString();

                             
                                // Example: a combo value of 25 is stored as 25. A value holding
                                // text such as A1, or a decimal such as 25.0, stores 0, because
                                // only whole numbers parse.
                                int default_tax_code = 0;
                                // Convert.ToString gives an empty string for a null value instead
                                // of throwing, so an empty tax code combo stores 0.
                                int.TryParse(Convert.ToString(cb_finance_default_tax_code.Value), out default_tax_code);
                                finance_settings.default_tax_code = default_tax_code;

                                // The finance object is written before any sales control is read,
                                // so a failure in a later group never undoes this write.
                                finance_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Salg

                            // Unlike the finance and lot/serial groups, sales does not call
                            // set_settings first. Any sales field not assigned in this block keeps
                            // whatever sales_settings already held when the save began.
                            if (ultraExplorerBarLeft.Groups[1].Visible == true)
                            {
                                // The combo value is stored as its text without parsing. A null
                                // value throws here, on the first line of the group, so none of
                                // the sales fields reach save_settings.
                                sales_settings.cal_avance_from = cb_SO_cal_avance_from.Value.ToString();
                                // The description, quantity, delivery, price and discount columns
                                // are always turned on. The form only controls their tab-stop and
                                // update flags.
                                sales_settings.description_field = true;
                                sales_settings.description_field_tab = cbx_SO_description_tab.Checked;
                                sales_settings.description_field_upd = cbx_SO_description_upd.Checked;
                                sales_settings.quantity_field = true;
                                sales_settings.quantity_field_tab = cbx_SO_quantity_tab.Checked;
                                sales_settings.quantity_field_upd = cbx_SO_quantity_upd.Checked;
                                sales_settings.delivery_now_field = true;
                                sales_settings.delivery_now_field_tab = cbx_SO_delivery_now_tab.Checked;
                                sales_settings.delivery_now_field_upd = cbx_SO_delivery_now_upd.Checked;
                                // From the location column on, the on/off flag also comes from the
                                // form, each column with its own tab flag and, for most of them,
                                // an update flag.
                                sales_settings.location_field = cbx_SO_location.Checked;
                                sales_settings.location_field_tab = cbx_SO_location_tab.Checked;
                                sales_settings.location_field_upd = cbx_SO_location_upd.Checked;
                                sales_settings.cost_price = cbx_SO_cost_price.Checked;
                                sales_settings.cost_price_tab = cbx_SO_cost_price_tab.Checked;
                                sales_settings.cost_price_upd = cbx_SO_cost_price_upd.Checked;
                                sales_settings.list_price = cbx_SO_list_price.Checked;
                                sales_settings.list_price_tab = cbx_SO_list_price_tab.Checked;
                                sales_settings.list_price_upd = cbx_SO_list_price_upd.Checked;
                                // The margin column gets a visible flag and a tab flag here, but
                                // no update flag.
                                sales_settings.avance = cbx_SO_avance.Checked;
                                sales_settings.avance_tab = cbx_SO_avance_tab.Checked;
                             

                                
                                sales_settings.price_field = true;
                                sales_settings.price_field_tab = cbx_SO_price_tab.Checked;
                                sales_settings.price_field_upd = cbx_SO_price_upd.Checked;
                                sales_settings.discount_field = true;
                                sales_settings.discount_field_tab = cbx_SO_discount_tab.Checked;
                                sales_settings.discount_field_upd = cbx_SO_discount_upd.Checked;
                                sales_settings.line_column_unit = cbx_SO_unit.Checked;
                                sales_settings.line_column_unit_tab = cbx_SO_unit_tab.Checked;
                                sales_settings.line_column_unit_upd = cbx_SO_unit_upd.Checked;
                                sales_settings.line_column_note = cbx_SO_internal_note.Checked;
                                sales_settings.line_column_note_tab = cbx_SO_internal_note_tab.Checked;
                                sales_settings.line_column_note_upd = cbx_SO_internal_note_upd.Checked;
                                // Line date and line type take only a tab flag from the form.
                                // Their visible and update flags are not assigned in this block.
                                sales_settings.linedate_field_tab = cbx_SO_linedate_tab.Checked;
                                sales_settings.linetype_field_tab = cbx_SO_linetype_tab.Checked;
                                sales_settings.dimensions_field = cbx_SO_dimensions.Checked;
                                sales_settings.dimensions_field_tab = cbx_SO_dimensions_tab.Checked;
                                // These item numbers come from the combo Text, so the stored value
                                // is what the combo shows. An empty combo stores an empty string
                                // instead of throwing.
                                sales_settings.excise_tax_item_no = cb_excise_tax_item_no.Text;
                                sales_settings.excise_tax_caculate = cb_excise_tax_caculate.Checked;
                                sales_settings.detail_diff_item_no = cb_detail_diff_item_no.Text;
                                sales_settings.detail_print_item_no = cb_detail_print_item_no.Text;
                                sales_settings.sales_book_line_discount_separately = cb_sales_book_line_discount_separately.Checked;
                                sales_settings.color_field_itemtype_partlist = cb_sales_color_field_itemtype_partlist.Checked;

                                // TryParse always runs here and sets its out value to 0 when
                                // parsing fails. An unparsable entry is therefore stored as 0, not
                                // as this initial 1. If Value is null, ToString throws.
                                int tb_service_sla_DaysBeforeGreen = 1;
                                
                                
                                // Example: 5 stores 5, but 5.0 or 5,5 stores 0, because int
                                // parsing with its default style accepts no decimal or group
                                // separator.
                                int.TryParse(tbAbbDaysBeforeGreen.Value.ToString(), out tb_service_sla_DaysBeforeGreen);
                               
                                sales_settings.abbDaysBeforeGreen = tb_service_sla_DaysBeforeGreen;

                             
                                // The green and red day limits are read and stored independently.
                                // Nothing here compares them or keeps one below the other.
                                int tb_service_sla_DaysBeforeRed = 1;

                                int.TryParse(tbAbbDaysBeforeRed.Value.ToString(), out tb_service_sla_DaysBeforeRed);
                                sales_settings.abbDaysBeforeRed = tb_service_sla_DaysBeforeRed;

                         
                                // The two service limits follow the same rules as the two limits
                                // above, each read from its own editor.
                                int tb_service_sla_DaysBeforeGreenService = 1;

                                int.TryParse(tbServiceDaysBeforeGreen.Value.ToString(), out tb_service_sla_DaysBeforeGreenService);
                                sales_settings.serviceDaysBeforeGreen = tb_service_sla_DaysBeforeGreenService;

                     
                                int tb_service_sla_DaysBeforeRedService = 1;

                                int.TryParse(tbServiceDaysBeforeRed.Value.ToString(), out tb_service_sla_DaysBeforeRedService);
                                sales_settings.serviceDaysBeforeRed = tb_service_sla_DaysBeforeRedService;

                                sales_settings.check_for_dimension_by_end = cb_sales_check_for_dimension_by_end.Checked;
                                sales_settings.abb_desc_as_text_line = cb_abb_desc_as_text_line.Checked;
                                sales_settings.ctrl_n_pop_up_automatic_text_line = cb_sales_ctrl_n_pop_up_automatic_text_line.Checked;
                                sales_settings.ctrl_n_pop_up_automatic_other_line = cb_sales_ctrl_n_pop_up_automatic_other_line.Checked;
                                sales_settings.prompt_invoice_after_done = cb_prompt_invoice_after_done.Checked;
                                sales_settings.sales_line_splitte_closed_at_startup = cb_sales_line_splitte_closed_at_startup.Checked;

                                // The five price update flags before booking are stored exactly as
                                // checked. This code does not make any of them depend on another.
                                sales_settings.opt_upd_line_prices_before_book = cb_sales_opt_upd_line_prices_before_book.Checked;
                                sales_settings.auto_upd_line_prices_before_book = cb_sales_auto_upd_line_prices_before_book.Checked;
                                sales_settings.upd_cost_prices_before_book = cb_sales_upd_cost_prices_before_book.Checked;
                                sales_settings.upd_list_prices_before_book = cb_sales_upd_list_prices_before_book.Checked;
                                sales_settings.upd_sales_prices_before_book = cb_sales_upd_sales_prices_before_book.Checked;
                                sales_settings.sales_invoice_to_outlook = cb_sales_invoice_to_outlook.Checked;
                            

                                // The sales object is written here. If the creditor group below
                                // fails, sales and finance stay saved.
                                sales_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Kreditor

                            // Every creditor value is read through Checked or Text, so an empty
                            // control cannot abort this group. Only a null settings object or a
                            // failing save_settings can stop it.
                            if (ultraExplorerBarLeft.Groups[2].Visible == true)
                            {
                                creditor_settings.buy_book_line_discount_separately = cb_buy_book_line_discount_separately.Checked;

                                // As for sales, the description, quantity, price and discount
                                // columns are forced on. Only their tab flags come from the form.
                                creditor_settings.description_field = true;
                                // The creditor columns take only tab flags from the form. No
                                // update flags are set for purchase lines in this block.
                                creditor_settings.description_field_tab = cbx_BO_description_tab.Checked;
                                
                                creditor_settings.quantity_field = true;
                                creditor_settings.quantity_field_tab = cbx_BO_quantity_tab.Checked;
                                creditor_settings.location_field = cbx_BO_location.Checked;
                                creditor_settings.location_field_tab = cbx_BO_location_tab.Checked;
                                creditor_settings.dimensions_field = cbx_BO_dim.Checked;
                                creditor_settings.dimensions_field_tab = cbx_BO_dim_tab.Checked;
                            

                                creditor_settings.price_field = true;
                                creditor_settings.price_field_tab = cbx_BO_price_tab.Checked;
                                creditor_settings.discount_field = true;
                                creditor_settings.discount_field_tab = cbx_BO_discount_tab.Checked;
                                creditor_settings.external_type_field = cbx_BO_external_type.Checked;
                                creditor_settings.external_type_field_tab = cbx_BO_external_type_tab.Checked;
                                creditor_settings.external_no_field = cbx_BO_external_no.Checked;
                                creditor_settings.external_no_field_tab = cbx_BO_external_no_tab.Checked;
                                creditor_settings.external_art_field = cbx_BO_external_art.Checked;
                                creditor_settings.external_art_field_tab = cbx_BO_external_art_tab.Checked;
                                creditor_settings.sales_price_field = cbx_BO_sales_price.Checked;
                                creditor_settings.sales_price_field_tab = cbx_BO_sales_price_tab.Checked;
                                creditor_settings.employee_ini = cbx_BO_employee_ini.Checked;
                                creditor_settings.employee_ini_tab = cbx_BO_employee_ini_tab.Checked;
                                creditor_settings.list_price = cbx_BO_list_price.Checked;
                                creditor_settings.list_price_tab = cbx_BO_list_price_tab.Checked;
                                creditor_settings.line_column_unit = cbx_BO_unit.Checked;
                                creditor_settings.line_column_unit_tab = cbx_BO_unit_tab.Checked;
                                // Taken from Text as shown, with no check here that it names an
                                // existing item.
                                creditor_settings.buy_book_item_no_finans_lines = cb_buy_book_item_no_finans_lines.Text;
                                creditor_settings.buy_book_on_closed_workorder_projekts = cb_buy_book_on_closed_workorder_projekts.Checked;
                                creditor_settings.buy_book_warning_on_closed_workorder_projekts = cb_buy_book_warning_on_closed_workorder_projekts.Checked;
                                creditor_settings.buy_OIO_import_check_window = cb_buy_OIO_import_check_window.Checked;
                                creditor_settings.buy_use_total_check = cb_buy_use_total_check.Checked;
                                creditor_settings.check_for_dimension_by_end = cb_buy_check_for_dimension_by_end.Checked;
                                creditor_settings.bay_book_use_same_item_no_as_finace_no = cb_bay_book_use_same_item_no_as_finace_no.Checked;
                                creditor_settings.ctrl_n_pop_up_automatic_text_line = cb_purch_ctrl_n_pop_up_automatic_text_line.Checked;
                                creditor_settings.ctrl_n_pop_up_automatic_other_line = cb_purch_ctrl_n_pop_up_automatic_other_line.Checked;
                                creditor_settings.print_invoice_checked_by_default = cb_print_invoice_checked_by_default.Checked;
                                creditor_settings.scan_doc_no_line_add_finance_line = cb_scan_doc_no_line_add_finance_line.Checked;


                                // As with sales, no set_settings call comes before this group, so
                                // fields not assigned above keep the object's earlier values when
                                // this writes them.
                                creditor_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Lager

                            // Inventory reads two combo values before any checkbox. An empty
                            // location combo, or an assembly price method that is not a boxed int,
                            // stops the group before its other fields are set.
                            if (ultraExplorerBarLeft.Groups[3].Visible == true)
                            {
                                int default_location = 0;
                                // Example: a location value of 3 stores 3. A value that is not a
                                // whole number stores 0, and a null value throws at ToString.
                                int.TryParse(cb_inven_location.Value.ToString(), out default_location);
                                inventory_settings.default_location = default_location;
                                // This direct cast needs Value to hold a boxed int. A null or any
                                // other type throws, which aborts the save at this point.
                                inventory_settings.assemble_product_salesprice_method = (int)cb_assemble_product_salesprice_method.Value;
                                // These inventory and online update flags are stored as checked.
                                // Only the location, the price method and the line type come from
                                // combo values.
                                inventory_settings.count_only_active_items = cb_inven_count_only_active_items.Checked;
                                inventory_settings.update_mobile_app_online = cb_update_mobile_app_online.Checked;
                                inventory_settings.update_web_shop_online = cb_update_web_shop_online.Checked;

                                inventory_settings.product_active_if_not_active = cb_product_active_if_not_active.Checked;
                                inventory_settings.show_product_cost_price_on_F5 = cb_show_product_cost_price_on_F5.Checked;
                                inventory_settings.show_product_list_price_on_F5 = cb_show_product_list_price_on_F5.Checked;
                                inventory_settings.show_product_sales_price_on_F5 = cb_show_product_sales_price_on_F5.Checked;

                                short val1 = 0;
                                // The value is parsed as a short. A null value stores 0, and
                                // numbers outside the Int16 range also store 0.
                                if (cb_assemble_product_type_on_lines.Value != null) Int16.TryParse(cb_assemble_product_type_on_lines.Value.ToString(), out val1);
                                inventory_settings.assemble_product_type_on_lines = val1;

                                // Saved only after val1 has been parsed, so a failed parse still
                                // saves the group, with 0 for that field.
                                inventory_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Projekter

                            // The work order group begins with a direct cast. The rest of its
                            // fields, including the company list, are set only when that combo
                            // holds a boxed int.
                            if (ultraExplorerBarLeft.Groups[4].Visible == true)
                            {
                                // Same rule as the other direct casts: Value must be a boxed int,
                                // or the save is aborted here.
                                workorder_settings.calc_distribution_DB_DG_From = (int)cb_calc_distribution_DB_DG_From.Value;

                                // The art column flags come from the form. Its on state is not
                                // forced, unlike description, quantity, price and discount.
                                workorder_settings.art_field = cbx_WO_art_id.Checked;
                                workorder_settings.art_field_tab = cbx_WO_art_id_tab.Checked;
                                // These work order columns are forced on in the same way. Only
                                // their tab flags come from the form.
                                workorder_settings.description_field = true;
                                workorder_settings.description_field_tab = cbx_WO_description_tab.Checked;
                                workorder_settings.line_column_note = cbx_WO_note.Checked;
                                workorder_settings.line_column_note_tab = cbx_WO_note_tab.Checked;
                                
                                workorder_settings.quantity_field = true;
                                workorder_settings.quantity_field_tab = cbx_WO_quantity_tab.Checked;
                                workorder_settings.line_column_unit = cbx_WO_unit.Checked;
                                workorder_settings.line_column_unit_tab = cbx_WO_unit_tab.Checked;
                                workorder_settings.location_field = cbx_WO_location.Checked;
                                workorder_settings.location_field_tab = cbx_WO_location_tab.Checked;
                                workorder_settings.cost_price = cbx_WO_cost_price.Checked;
                                workorder_settings.cost_price_tab = cbx_WO_cost_price_tab.Checked;
                                workorder_settings.list_price = cbx_WO_list_price.Checked;
                                workorder_settings.list_price_tab = cbx_WO_list_price_tab.Checked;
                                workorder_settings.avance = cbx_WO_avance.Checked;
                                workorder_settings.avance_tab = cbx_WO_avance_tab.Checked;
                                workorder_settings.price_field = true;
                                workorder_settings.price_field_tab = cbx_WO_price_tab.Checked;
                                workorder_settings.discount_field = true;
                                workorder_settings.discount_field_tab = cbx_WO_discount_tab.Checked;
                              

                                // The assembly prompts store a checked flag, a product taken from
                                // the combo Text and a free text line, all as entered.
                                workorder_settings.wo_prompt_assembly_lines = cb_wo_prompt_assembly_lines.Checked;
                                workorder_settings.wo_prompt_assembly_service_lines = cb_wo_assembly_service_lines.Checked;
                                workorder_settings.wo_prompt_assembly_service_product = cb_wo_service_product.Text;
                                workorder_settings.wo_prompt_assembly_service_text = tb_wo_txt_service_line.Text;

                                workorder_settings.wo_prompt_description = cb_wo_prompt_description.Checked;
                                workorder_settings.wo_prompt_files = cb_wo_prompt_files.Checked;
                                workorder_settings.wo_prompt_no_1_line = cb_wo_prompt_no_1_line.Checked;

                                workorder_settings.linedate_field_tab = cbx_WO_linedate_tab.Checked;
                                workorder_settings.linetype_field_tab = cbx_WO_linetype_tab.Checked;
                                workorder_settings.set_mobile_at_create = cb_wo_set_mobile_at_create.Checked;
                                workorder_settings.set_new_line_date_from_line_over = cb_wo_set_new_line_date_from_line_over.Checked;

                                workorder_settings.dimensions_field = cbx_WO_dimensions.Checked;
                                workorder_settings.dimensions_field_tab = cbx_WO_dimensions_tab.Checked;

                                workorder_settings.tjek_for_work_task_type_by_end = cb_wo_check_type.Checked;
                                workorder_settings.check_for_dimension_by_end = cb_wo_check_dimension.Checked;
                                workorder_settings.check_for_customer_ref_by_end = cb_wo_check_customer_ref.Checked;
                                workorder_settings.check_for_description_by_end = cb_wo_check_description.Checked;
                                workorder_settings.check_for_our_ref_by_end = cb_wo_check_our_ref.Checked;

                                // The two folder paths are stored as typed, with no check here
                                // that the folders exist.
                                workorder_settings.wo_landaro_2_reeft_folder = tbLandaro2ReeftFolder.Text;
                                workorder_settings.update_wo_mobile_by_save = cbLandaro2ReeftUpdate.Checked;
                                workorder_settings.update_wo_mobile_by_save_message = cbLandaro2ReeftUpdateMessage.Checked;

                                // The start time, end time, duration and calculation type store 0
                                // when the text cannot be parsed.
                                int start_time = 0;
                                // The parsed whole number is stored with no range check. What it
                                // means as a time is left to the code that reads wo_start_time.
                                int.TryParse(wo_start_time.Value.ToString(), out start_time);
                                workorder_settings.wo_start_time = start_time;

                                int end_time = 0;
                                int.TryParse(wo_end_time.Value.ToString(), out end_time);
                                workorder_settings.wo_end_time = end_time;


                                int duration = 0;
                                int.TryParse(wo_duration.Value.ToString(), out duration);
                                workorder_settings.wo_duration = duration;


                                // The calculation type is parsed like the times, so a value that
                                // is not a whole number stores 0, not some other default type.
                                int calc_type = 0;
                                int.TryParse(wo_date_start_calc_type.Value.ToString(), out calc_type);
                                workorder_settings.wo_date_start_calc_type = calc_type;

                                workorder_settings.wo_reeft_always_responsible = cbLandaro2ReeftAlwaysResponsible.Checked;
                                workorder_settings.wo_reeft_responsible_when_only = cbLandaro2ReeftResponsibleWhenOnly.Checked;

                                workorder_settings.wo_reeft_2_landaro_folder = tbReeft2LandaroFolder.Text;

                                workorder_settings.wo_reeft_2_landaro_comment = cbReeft2LandaroComment.Checked;



                                // The value 1 is kept only when the combo has no value. A value
                                // that cannot be parsed stores 0.
                                int val_wo_reeft_to_landaro_create_user = 1;
                                if (cb_reeft_to_landaro_create_user.Value != null) int.TryParse(cb_reeft_to_landaro_create_user.Value.ToString(), out val_wo_reeft_to_landaro_create_user);
                                workorder_settings.wo_reeft_to_landaro_create_user = val_wo_reeft_to_landaro_create_user;
                                // From here the Reeft flags and texts are stored straight from
                                // Checked and Text, so none of these lines can throw on an empty
                                // control.
                                workorder_settings.wo_reeft_edi_line_is_locked = cb_wo_reeft_edi_line_is_locked.Checked;
                                workorder_settings.wo_reeft_pulje_job_user_text = tb_wo_reeft_pulje_job_user_text.Text;
                                workorder_settings.wo_reeft_pulje_job_user = cb_wo_reeft_pulje_job_user.Checked;
                                workorder_settings.wo_reeft_send_edi_line = cb_wo_reeft_send_edi_line.Checked;
                                workorder_settings.wo_reeft_logging_enable = cb_wo_reeft_logging_enable.Checked;
                                workorder_settings.wo_reeft_detail_logging_enable = cb_wo_reeft_detail_logging_enable.Checked;
                                workorder_settings.wo_reeft_item_non_active = cb_wo_reeft_item_non_active.Checked;
                                workorder_settings.wo_titel_to_text2 = cb_wo_titel_to_text2.Checked;
                                workorder_settings.wo_reeft_default_debitor = tb_wo_reeft_default_debitor.Text;

                                workorder_settings.ctrl_n_pop_up_automatic_text_line = cb_wo_ctrl_n_pop_up_automatic_text_line.Checked;
                                workorder_settings.ctrl_n_pop_up_automatic_other_line = cb_wo_ctrl_n_pop_up_automatic_other_line.Checked;
                                workorder_settings.wo_startdate_service_back_from_now = cb_wo_startdate_service_back_from_now.Checked;
                                workorder_settings.set_new_line_date_from_head = cb_set_new_line_date_from_head.Checked;

                                // Parsing SelectedIndex.ToString() gives back the same number. For
                                // example, index 2 becomes the text 2 and then 2 again, so the
                                // parse only carries the index across.
                                int wo_reeft_send_status_SelectedIndex = 0;
                                // SelectedIndex is -1 when nothing is selected, and that case
                                // stores 0. The value saved is the position in the list, not the
                                // item's value, so reordering the list changes what the stored
                                // numbers mean.
                                if(cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex >= 0)                                   
                                    int.TryParse(cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex.ToString(), out wo_reeft_send_status_SelectedIndex);
                                workorder_settings.wo_reeft_send_status_less_than_or_equal_to = wo_reeft_send_status_SelectedIndex;

                              
                                  object val_wo_emp_draft_refrence_type = cb_wo_emp_draft_refrence_type.Value;
                                  int wo_emp_draft_refrence_type = 0;
                                  // Like the tax code, this goes through Convert.ToString, so a
                                  // null value stores 0 without throwing.
                                  int.TryParse(Convert.ToString(val_wo_emp_draft_refrence_type), out wo_emp_draft_refrence_type);
                                  workorder_settings.wo_emp_draft_refrence_type = wo_emp_draft_refrence_type;
                               


                                // The active company is always put first and is booked to even
                                // when it is not checked in the list. If it is also checked it is
                                // added a second time. Each checked item's Tag must be a boxed
                                // int, or the cast throws.
                                List<int> companies_ids = new List<int>();
                                companies_ids.Add(GlobalVar.ActiveId);
                                // Only items whose CheckState is Checked are added, and unchecked
                                // or indeterminate items are skipped. Example: with active company
                                // 3 and the items tagged 3 and 7 checked, the list is 3, 3, 7.
                                foreach (UltraListViewItem item in lv_wo_emp_companies.Items)
                                {
                                    if (item.CheckState == CheckState.Checked)                                    
                                        companies_ids.Add((int) item.Tag);
                                    
                                }
                                workorder_settings.wo_emp_book_to_companies = companies_ids;

                                
                                // The company list is part of workorder_settings when it is saved,
                                // so a cast failure on any Tag above stops this save too.
                                workorder_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Kasse

                            // Group index 6 reads only two checkboxes, so it cannot fail on an
                            // empty control.
                            if (ultraExplorerBarLeft.Groups[6].Visible == true)
                            {
                                pos_settings.calc_discount_to_procent = cb_calc_discount_to_procent.Checked;

                                pos_settings.wait_to_book_invoice_with_daily_cash_statements = cb_wait_to_book_invoice_with_daily_cash_statements.Checked;


                                pos_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Outlook

                            // The mail group writes up to two objects: the shared mail service
                            // settings at company level, and the user mail settings in every case.
                            if (ultraExplorerBarLeft.Groups[7].Visible == true)
                            {
                                // The shared mail service pickup folder and sender are written
                                // only at company level, when _user_id is 0. The per-user mail
                                // settings below are saved in both cases.
                                if (_user_id == 0)
                                {
                                    mailservice_settings.pickup_folder = tbPickupFolder.Text;
                                
                                    mailservice_settings.mail_send_from = tb_mailservice_frommail.Text;
                                    // Inside this branch _user_id is always 0, so the shared
                                    // settings are saved at company level.
                                    mailservice_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                              
                                }

                                // The mail type, port, SSL mode and auth method all store 0 when
                                // the text cannot be parsed. If their Value is null, ToString
                                // throws.
                                int mail_type = 0;
                                int.TryParse(cb_mail_type.Value.ToString(), out mail_type);
                                user_mail_settings.mail_type = mail_type;

                                // The sender and server fields are stored exactly as typed.
                                // Nothing here trims or checks them.
                                user_mail_settings.sender_mail_adress = tb_sender_mail_adress.Text;
                                user_mail_settings.sender_mail_password = tb_sender_mail_password.Text;
                                user_mail_settings.smtp_name = tbServerName.Text;
                                user_mail_settings.smtp_account_name = tbUserName.Text;
                                user_mail_settings.smtp_password = tbPassword.Text;

                                int tbSmtpPort_ = 0;
                                // Example: 587 stores 587. Text that is not a whole number, or a
                                // number beyond the Int32 range, stores 0.
                                int.TryParse(tbSmtpPort.Value.ToString(), out tbSmtpPort_);
                                user_mail_settings.smtp_port = tbSmtpPort_;

                                int cb_SSL_ = 0;
                                int.TryParse(cb_SSL.Value.ToString(), out cb_SSL_);
                                // The SSL mode and the auth method store the parsed combo value,
                                // not the text the combo shows.
                                user_mail_settings.smtp_ssl_mode = cb_SSL_;

                                int cb_Auth_ = 0;
                                int.TryParse(cb_Auth.Value.ToString(), out cb_Auth_);
                                user_mail_settings.smtp_authMethods = cb_Auth_;

                                user_mail_settings.smtp_disable_chunking = cbDisableChunking.Checked;
                         
                                user_mail_settings.outlook_path = tb_outlook_parth.Text;
                                // user_mail_settings is saved after the shared mail settings. If
                                // this write fails, the company-level folder and sender are
                                // already stored.
                                user_mail_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);

                            }

                            #endregion

                            #region Lot/Serial

                            if (ultraExplorerBarLeft.Groups[8].Visible == true)
                            {
                                // Loaded first, like the finance settings, so that only the fields
                                // assigned below take their values from the form.
                                mps_settings.set_settings(_company, _user_id);
                                // The two creation flags come from checkboxes and cannot throw.
                                mps_settings.create_own_serie_batch = cb_create_own_serie_batch.Checked;
                                mps_settings.create_serie_batch_by_create = cb_create_serie_batch_by_create.Checked;

                                // A null selection stores 0. A value that is not a boxed int
                                // throws.
                                if (cb_own_batch_type.Value != null) mps_settings.own_batch_type = (int)cb_own_batch_type.Value;
                                else mps_settings.own_batch_type = 0;

                                // Same rule as the batch type: null stores 0, and a value that is
                                // not a boxed int throws before mps_settings is saved.
                                if (cb_own_serie_type.Value != null) mps_settings.own_serie_type = (int)cb_own_serie_type.Value;
                                else mps_settings.own_serie_type = 0;

                                mps_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            #region Generelt

                            if (ultraExplorerBarLeft.Groups[9].Visible == true)
                            {
                                // Value must be a boxed int. Otherwise the general group is not
                                // saved, and neither are the decimal formats below.
                                generally_settings.F5_searchtext_method = (int)cb_searchtext_method.Value;
                                // The remaining general flags are plain checkboxes, stored as
                                // checked.
                                generally_settings.F5_single_search_field = cb_single_search_field.Checked;
                                generally_settings.landaro_auto_update = cb_landaro_auto_update.Checked;
                                generally_settings.mailservice_on_startup = cb_mailservice_on_startup.Checked;
                                generally_settings.use_user_info = cb_use_user_info.Checked;

                                // The value 2 survives only when the editor is empty, because then
                                // TryParse is skipped. If the text cannot be parsed, TryParse
                                // writes 0.
                                int use_decimals = 2;
                                if (tb_use_decimals.Value != null) int.TryParse(tb_use_decimals.Value.ToString(), out use_decimals);
                                generally_settings.use_decimals = use_decimals;

                                int use_decimals_purch = 2;
                                // The purchase decimal count follows the same rule: 2 when the
                                // editor is empty, and 0 when its text cannot be parsed.
                                if (tb_use_decimals_purch.Value != null) int.TryParse(tb_use_decimals_purch.Value.ToString(), out use_decimals_purch);
                                generally_settings.use_decimals_purch = use_decimals_purch;

                                // Salg og finans og projekter mv
                                GlobalVar.use_decimals_format_default = "#,##0.00";
                                // The default formats are always reset to two decimals and are
                                // never padded below, whatever count was entered.
                                GlobalVar.use_decimals_maskinput_default = "{double:-9.2}";
                                GlobalVar.use_double_maskinput_default = "{double:-9.2}";
                                GlobalVar.use_currency_format_default = "#,##0.00";


                                // The live formats are reset to their two-decimal bases before
                                // padding. Padding always starts from the base string, never from
                                // an earlier padded value, so saving several times does not keep
                                // lengthening them.
                                GlobalVar.use_decimals_format = "#,##0.00";
                                GlobalVar.use_decimals_maskinput = "{double:-9.2}";
                                GlobalVar.use_double_maskinput = "{double:-9.2}";
                                GlobalVar.use_currency_format = "#,##0.00";

                                // This reads the count back from generally_settings, so the
                                // formats follow the value held by the settings object.
                                int.TryParse(generally_settings.use_decimals.ToString(), out use_decimals);
                                // PadRight only adds characters and never shortens the string. The
                                // base "#,##0.00" is 8 characters long. With 4 decimals it pads to
                                // 10, giving "#,##0.0000". With 0, 1 or 2 decimals the target is 8
                                // or less, so the format keeps two decimals.
                                GlobalVar.use_decimals_format = GlobalVar.use_decimals_format.PadRight(6 + use_decimals, '0');
                                // The decimal count goes straight into the mask, so 3 decimals
                                // gives "{double:-9.3}".
                                GlobalVar.use_decimals_maskinput = "{double:-9." + use_decimals + "}";
                                // The double mask takes the same count as the decimal mask, so
                                // both change together.
                                GlobalVar.use_double_maskinput = "{double:-9." + use_decimals + "}";
                                // Example: 3 decimals pads the 8-character base to 9 and gives
                                // #,##0.000. A count of -7 or lower gives PadRight a negative
                                // width, which throws. The error box then appears and
                                // generally_settings is not saved, though the format strings above
                                // have already been reset.
                                GlobalVar.use_currency_format = GlobalVar.use_currency_format.PadRight(6 + use_decimals, '0');
                                // The rounding precision follows the same decimal count as the
                                // formats.
                                GlobalVar.round_decimals_to = use_decimals;


                                // Purch book
                                GlobalVar.use_decimals_format_purch = "#,##0.00###";
                                // The purchase masks start from two decimals, while the purchase
                                // number format already shows two fixed decimals and up to three
                                // optional ones.
                                GlobalVar.use_decimals_maskinput_purch = "{double:-9.2}";
                                GlobalVar.use_double_maskinput_purch = "{double:-9.2}";
                                GlobalVar.use_currency_format_purch = "#,##0.00###";
                                

                                int.TryParse(generally_settings.use_decimals_purch.ToString(), out use_decimals_purch);

                                // The purchase base "#,##0.00###" is 11 characters long. The
                                // format is only changed when 6 + decimals is greater than 11,
                                // that is from 6 decimals upward, and then zeros are added after
                                // the existing "###".
                                GlobalVar.use_decimals_format_purch = GlobalVar.use_decimals_format_purch.PadRight(6 + use_decimals_purch, '0');
                                GlobalVar.use_decimals_maskinput_purch = "{double:-9." + use_decimals_purch + "}";
                                GlobalVar.use_double_maskinput_purch = "{double:-9." + use_decimals_purch + "}";
                                // Example: 3 purchase decimals gives a target of 9, shorter than
                                // 11, so the format stays #,##0.00### while the mask becomes
                                // {double:-9.3}. 7 decimals gives 13 and #,##0.00###00.
                                GlobalVar.use_currency_format_purch = GlobalVar.use_currency_format_purch.PadRight(6 + use_decimals_purch, '0');
                                // The purchase rounding follows the purchase count, independent of
                                // the sales count.
                                GlobalVar.round_decimals_purch_to = use_decimals_purch;

                                // Saved after the GlobalVar formats are rewritten, so the running
                                // process already uses the new formats even if this save throws.
                                generally_settings.save_settings(_company, _user_id, GlobalVar._CurrentUserId);
                            }

                            #endregion

                            // A negative _user_id shows no confirmation, but the form still
                            // closes.
                            if (_user_id == 0)
                                MessageBoxLandaroUtil.Show("Landaro opsætning", "Opsætning er gemt!\n\nVær opmærksom på nogle parametre ændringer, kræver genstart af Landaro!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else if (_user_id > 0)
                                MessageBoxLandaroUtil.Show("Landaro opsætning", "Opsætning er gemt for bruger!\n\nVær opmærksom på nogle parametre ændringer, kræver genstart af Landaro!", MessageBoxButtons.OK, MessageBoxIcon.Information);


                            // The form closes only after every visible group has been saved
                            // without an exception.
                            Close();
                        }
                        catch (Exception Ex)
                        {
                            // Only the message is shown here, and the exception does not reach the
                            // error log. The form stays open, so the values can be changed and
                            // saved again.
                            MessageBoxLandaroUtil.Show("Landaro opsætning", "FEJL: " + Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;

                    // exitform closes without reading or saving any control, so edits made on the
                    // form are not written.
                    case "exitform":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The timestamp passed to the error log has "/", spaces and ":" removed or
                // replaced, so it contains no path separators or colons and can be used in a file
                // or subject name. This outer catch logs errors from the tool handling itself.
                // Errors raised while saving are caught by the inner catch and shown to the user
                // instead.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "landaro_settings_form.cs ultraToolbarsManager1_ToolClick (#FULL)", ex, "");
            }
        }
    }
}
