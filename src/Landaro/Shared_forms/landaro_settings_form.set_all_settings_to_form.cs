/*
 * Fills the settings form's controls from the settings objects, one block per navigation group of
 * ultraExplorerBarLeft, and runs only the blocks whose group is visible. Each block first binds
 * any lookup combos it needs (enum tables, VAT codes, accounts). It then loads its settings object
 * with _company and _user_id through set_settings, get_settings or get_translation, and copies the
 * properties onto checkboxes, text boxes, combos and radio groups. The blocks run from group 8
 * down to group 0 and then twice more for group 1, and every visible block overwrites
 * _first_visible_tab, so the last visible block decides its final value. Some blocks rely on
 * earlier ones: group 0 assigns values to VAT and account combos that only the group 4 block
 * binds, and group 3 sets an inventory location combo that is bound before any group runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// Only reads settings and writes them into controls; nothing is saved here. The final
        /// _first_visible_tab follows from the order of the blocks. With _user_id above 0 it ends
        /// as the tab number of the last visible block: for example, with groups 1, 4 and 8 visible
        /// it becomes 9, then 4, then 1. With _user_id 0 every block writes 0. Because the two
        /// trailing group 1 blocks run after group 0, a user with both groups 0 and 1 visible ends
        /// on 1, not 0.
        /// </summary>
        private void set_all_settings_to_form()
        {
            // Starts at 0 so the value stays 0 when no group is visible and no block runs.
            _first_visible_tab = 0;

            // The location table is loaded before any group check because the group 3 block later
            // sets cb_inven_location.Value and needs the combo already bound to rows.
            DataTable data_view_inven_location = new DataTable();

            // The connection is disposed at the end of the using block; the returned DataTable is
            // kept in the local variable and bound only after the connection is closed.
            using (var my_db_class = new db_conn(this.Name))
            {
                // The query result replaces the empty table created above, which is never bound.
                data_view_inven_location = db_inven_locations_func.get_all_inven_locations(my_db_class.da);
            }

            // DataSource is set before DisplayMember and ValueMember. The id column is the one
            // inventory_settings.default_location is matched against in the group 3 block, and
            // LocationName is what the user sees.
            cb_inven_location.DataSource = data_view_inven_location;
            cb_inven_location.DisplayMember = ("LocationName");
            cb_inven_location.ValueMember = ("id");

            // Group 8 block, general settings. With a user id it records 9 as the tab number, one
            // above the group index. This is the only block where the tab number differs from the
            // group number; every other block writes its own group index.
            if (this.ultraExplorerBarLeft.Groups[8].Visible)
            {
                // With _user_id 0 the tab number is 0 here, as in every later block.
                _first_visible_tab = _user_id > 0 ? 9 : 0;

                // set_settings is called before any property is read, so every property below
                // reflects this company and user pair. The same load-then-read order holds in
                // every block of the method.
                generally_settings.set_settings(_company, _user_id);
                // The F5 search method and the single-field flag are copied as stored, with no
                // translation between setting and control.
                cb_searchtext_method.Value = generally_settings.F5_searchtext_method;
                cbx_single_search_field.Checked = generally_settings.F5_single_search_field;
                cbx_landaro_auto_update.Checked = generally_settings.landaro_auto_update;
                cbx_mailservice_on_startup.Checked = generally_settings.mailservice_on_startup;
                cbx_description_after_upload.Checked = generally_settings.description_after_upload;
                cbx_use_user_info.Checked = generally_settings.use_user_info;
                // Four separate decimal counts are kept: display and edit, each also in a purch
                // variant. They are copied straight into numeric editors without range checks.
                tb_use_decimals_display.Value = generally_settings.use_decimals_display;
                tb_use_decimals_edit.Value = generally_settings.use_decimals_edit;
                tb_use_decimals_purch_display.Value = generally_settings.use_decimals_purch_display;
                tb_use_decimals_purch_edit.Value = generally_settings.use_decimals_purch_edit;
                Cb_show_in_accounting_periods.Value = generally_settings.show_in_accounting_periods;
                CbxAutoUpdStykliste.Checked = generally_settings.auto_recalc_stykliste;
                // The API default product and customer are plain text copies; nothing here checks
                // that they exist.
                TbxApiDefaultProduct.Text = generally_settings.api_default_product;
                TbxApiDefaultCustomer.Text = generally_settings.api_default_customer;
                Cbx_DocFolderSoActive.Checked = generally_settings.doc_folder_so_active;
                // The C# literal "\\\\" is two backslashes and "\\" is one, so each doubled
                // backslash in the stored path collapses to a single one; for example C:\\Docs\\SO
                // becomes C:\Docs\SO. The result then goes through
                // Document_tools.ReplaceInvalidPathChars before it is shown. Replace is called on
                // the stored string directly, so doc_path_so must not be null.
                Cbx_DocPathSo.Text = Document_tools.ReplaceInvalidPathChars(generally_settings.doc_path_so.Replace("\\\\", "\\"));
                Cbx_DocFolderWoActive.Checked = generally_settings.doc_folder_wo_active;
                // The work-order folder path gets the same backslash collapse and the same call to
                // ReplaceInvalidPathChars. It also has the same non-null requirement as the
                // sales-order path.
                Cbx_DocPathWo.Text = Document_tools.ReplaceInvalidPathChars(generally_settings.doc_path_wo.Replace("\\\\", "\\"));
                Cbx_DocFolderProductsActive.Checked = generally_settings.doc_folder_products_active;
                // Same treatment for the products folder, next to its own active flag.
                Cbx_DocPathProducts.Text = Document_tools.ReplaceInvalidPathChars(generally_settings.doc_path_products.Replace("\\\\", "\\"));
                Cbx_DocFolderTempActive.Checked = generally_settings.doc_folder_temp_active;
                // Same treatment for the temp folder, the last of the four folder and flag pairs.
                Cbx_DocPathTemp.Text = Document_tools.ReplaceInvalidPathChars(generally_settings.doc_path_temp.Replace("\\\\", "\\"));
            }

            // Production section, gated on navigation group 7. It fills its controls whenever
            // that group is visible.
            if (this.ultraExplorerBarLeft.Groups[7].Visible)
            {
                // Because this runs after the general section, a user with group 7 visible gets 7
                // here rather than 9, unless a lower group overrides it.
                _first_visible_tab = _user_id > 0 ? 7 : 0;

                // The empty table is replaced by the enum table two lines down and is never bound
                // itself.
                DataTable data_view_own_batch_no_type = new DataTable();      
                own_batch_no_type values_0 = new own_batch_no_type();
                // An enum value is created only so GetType can pass its Type to EnumToDataTable.
                // The resulting table supplies the Description and ID columns named below as
                // display and value members.
                data_view_own_batch_no_type = SystemEnums.EnumToDataTable(values_0.GetType());

                // The combo is bound before mps_settings is loaded, so the own_batch_type value
                // assigned further down has rows to match in the ID column.
                cb_own_batch_type.DataSource = data_view_own_batch_no_type;
                cb_own_batch_type.DisplayMember = ("Description");
                cb_own_batch_type.ValueMember = ("ID");

                DataTable data_view_own_serie_no_type = new DataTable();
                own_serie_no_type values_1 = new own_serie_no_type();
                // Same enum-to-table step for the serial number type, bound the same way.
                data_view_own_serie_no_type = SystemEnums.EnumToDataTable(values_1.GetType());

                cb_own_serie_type.DataSource = data_view_own_serie_no_type;
                cb_own_serie_type.DisplayMember = ("Description");
                cb_own_serie_type.ValueMember = ("ID");

                // Production settings are loaded only after both enum combos have their data
                // sources.
                mps_settings.set_settings(_company, _user_id);
                cb_create_own_serie_batch.Checked = mps_settings.create_own_serie_batch;
                cb_create_serie_batch_by_create.Checked = mps_settings.create_serie_batch_by_create;
                cb_own_batch_type.Value = mps_settings.own_batch_type;
                cb_own_serie_type.Value = mps_settings.own_serie_type;
                // The two popup settings for production part and category go to radio groups, so
                // their stored values must match the option values of those groups.
                rb_own_production_part_popup.Value = mps_settings.own_production_part_popup;
                rb_own_production_category_popup.Value = mps_settings.own_production_category_popup;
                // Six order-flow statuses for the order header come first, then six for its lines.
                // Each one fills its own radio group.
                RdoMpsFlowCreated.Value = mps_settings.orderflow_status_created;
                RdoMpsFlowPlanning.Value = mps_settings.orderflow_status_planning;
                RdoMpsFlowPreCalculation.Value = mps_settings.orderflow_status_pre_calculation;
                RdoMpsFlowInProduction.Value = mps_settings.orderflow_status_in_production;
                RdoMpsFlowCompleted.Value = mps_settings.orderflow_status_completed;
                RdoMpsFlowPostCalculation.Value = mps_settings.orderflow_status_post_calculation;
                RdoMpsFlowLinesCreated.Value = mps_settings.orderflow_line_status_created;
                RdoMpsFlowLinesPlanning.Value = mps_settings.orderflow_line_status_planning;
                RdoMpsFlowLinesPreCalculation.Value = mps_settings.orderflow_line_status_pre_calculation;
                RdoMpsFlowLinesInProduction.Value = mps_settings.orderflow_line_status_in_production;
                RdoMpsFlowLinesCompleted.Value = mps_settings.orderflow_line_status_completed;
                RdoMpsFlowLinesPostCalculation.Value = mps_settings.orderflow_line_status_post_calculation;
            }

            // Second block on group 7, for CRM and mail settings. It writes the same tab number as
            // the production block, so the value does not depend on which of the two ran last.
            if (this.ultraExplorerBarLeft.Groups[7].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 7 : 0;

                // crm_settings is loaded for the same company and user; only the reminder interval
                // in seconds is shown from it.
                crm_settings.set_settings(_company, _user_id);
                tb_seconds_reminder_show.Value = crm_settings.seconds_reminder_show;

                // Company-wide mail service settings are loaded and editable only when _user_id is
                // 0. For a specific user the group box is disabled, and its text boxes keep
                // whatever they held before because nothing is loaded into them.
                if (_user_id == 0)
                {
                    mailservice_settings.set_settings(_company, _user_id);
                    tbPickupFolder.Text = mailservice_settings.pickup_folder;
                    tb_mailservice_frommail.Text = mailservice_settings.mail_send_from;
                    gb_mailservice_crm.Enabled = true;
                }
                else
                {
                    gb_mailservice_crm.Enabled = false;
                }

                // user_mail_settings is loaded in both cases, so the SMTP and Outlook fields below
                // always come from the given user id, which is 0 for the company-level form.
                user_mail_settings.set_settings(_company, _user_id);
                int value = 0;
                // mail_type is turned into text and parsed back. When the text is not an integer,
                // int.TryParse leaves value at 0 and the combo receives 0.
                int.TryParse(user_mail_settings.mail_type.ToString(), out value);
                cb_mail_type.Value = value;

                tb_sender_mail_adress.Text = user_mail_settings.sender_mail_adress;
                // The sender and SMTP passwords are copied into the text boxes as they come from
                // user_mail_settings.
                tb_sender_mail_password.Text = user_mail_settings.sender_mail_password;
                tbServerName.Text = user_mail_settings.smtp_name;
                tbUserName.Text = user_mail_settings.smtp_account_name;
                tbPassword.Text = user_mail_settings.smtp_password;
                // Port, SSL mode and authentication method go to controls that hold values, not
                // text. Their stored values must fit what those controls accept.
                tbSmtpPort.Value = user_mail_settings.smtp_port;
                cb_SSL.Value = user_mail_settings.smtp_ssl_mode;
                cb_Auth.Value = user_mail_settings.smtp_authMethods;
                cbDisableChunking.Checked = user_mail_settings.smtp_disable_chunking;
                tb_outlook_parth.Text = user_mail_settings.outlook_path;
            }

            // Group 6 block for point-of-sale settings. Only two flags are shown from
            // pos_settings.
            if (this.ultraExplorerBarLeft.Groups[6].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 6 : 0;

                pos_settings.set_settings(_company, _user_id);
                cb_calc_discount_to_procent.Checked = pos_settings.calc_discount_to_procent;
                cb_wait_to_book_invoice_with_daily_cash_statements.Checked = pos_settings.wait_to_book_invoice_with_daily_cash_statements;
            }

            // Group 5 only takes part in choosing _first_visible_tab; no settings are loaded for
            // it in this method.
            if (this.ultraExplorerBarLeft.Groups[5].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 5 : 0;
            }

            // Group 4 block, covering work orders plus the finance lookup combos. The VAT and
            // account combos bound here get their values only in the group 0 block further down,
            // which reads finance_settings.
            if (this.ultraExplorerBarLeft.Groups[4].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 4 : 0;
                DataTable workorder_view_from = new DataTable();
                calc_distribution_DB_DG_From values_0 = new calc_distribution_DB_DG_From();
                // The distribution-source enum becomes a Description and ID table in the same way
                // as the production enums.
                workorder_view_from = SystemEnums.EnumToDataTable(values_0.GetType());

                cb_calc_distribution_DB_DG_From.DataSource = workorder_view_from;
                cb_calc_distribution_DB_DG_From.DisplayMember = ("Description");
                cb_calc_distribution_DB_DG_From.ValueMember = ("ID");

                MedarbejderInvoceLineTypes InvoceLineTypes_2 = new MedarbejderInvoceLineTypes();
                // The employee invoice line types enum gives the table for the draft reference
                // type combo.
                DataTable workorder_emp_view_from = SystemEnums.EnumToDataTable(InvoceLineTypes_2.GetType());

                cb_wo_emp_draft_refrence_type.DataSource = workorder_emp_view_from;
                cb_wo_emp_draft_refrence_type.DisplayMember = ("Description");
                cb_wo_emp_draft_refrence_type.ValueMember = ("ID");
                // Set to 0 right after binding. The stored value replaces it later from
                // workorder_settings.wo_emp_draft_refrence_type, once that object is loaded.
                cb_wo_emp_draft_refrence_type.Value = 0;

                using (var my_db_class = new db_conn(this.Name))
                {
                    // Each VAT list filters InMemoryLists.VatCodes() to the active company, sorts
                    // by vat_code_txt and converts the result to a table named tax_code. This
                    // no-VAT list takes vat_type 0 only. The sales list adds type 1 and the
                    // purchase list adds type 2, so a type 0 code appears in all three lists, a
                    // type 1 code only in sales and a type 2 code only in purchases.
                    DataTable data_view_tax_no_vat = ListConverter.ListConverter_ToDataTable<Landaro.Utilities.EF.tax_code>(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.vat_type == 0).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
                    // These combos show vat_short_code but store id, so the default VAT values
                    // assigned in the group 0 block are matched by id.
                    cb_finance_default_no_vat.DataSource = data_view_tax_no_vat;
                    cb_finance_default_no_vat.DisplayMember = ("vat_short_code");
                    cb_finance_default_no_vat.ValueMember = ("id");

                    DataTable data_view_tax_sales_vat = new DataTable();
                    // Sales VAT list, built from vat_type 0 or 1 with the same company filter and
                    // sort order.
                    data_view_tax_sales_vat = ListConverter.ListConverter_ToDataTable<Landaro.Utilities.EF.tax_code>(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 1)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
                    cb_finance_default_sales_vat.DataSource = data_view_tax_sales_vat;
                    cb_finance_default_sales_vat.DisplayMember = ("vat_short_code");
                    cb_finance_default_sales_vat.ValueMember = ("id");

                    DataTable data_view_tax_purchases_vat = new DataTable();
                    // Purchase VAT list, built from vat_type 0 or 2 with the same company filter
                    // and sort order.
                    data_view_tax_purchases_vat = ListConverter.ListConverter_ToDataTable<Landaro.Utilities.EF.tax_code>(InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 2)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
                    cb_finance_default_purchases_vat.DataSource = data_view_tax_purchases_vat;
                    cb_finance_default_purchases_vat.DisplayMember = ("vat_short_code");
                    cb_finance_default_purchases_vat.ValueMember = ("id");
                }
                // The two account combos share KontoNr as the second column name and differ only
                // in the first one (KontoNr against Beskrivelse). Group 0 later sets
                // CbFinanceVat_AccountNo from finance_settings.default_account_vat.
                BindUltraCombo(CbFinanceVat_AccountNo, "KontoNr", "KontoNr");
                BindUltraCombo(CbFinanceVat_AccountName, "Beskrivelse", "KontoNr");

                // Unlike most settings objects here, workorder_settings is read through
                // get_settings. It also takes GlobalVar._CurrentUserId in addition to _company and
                // _user_id.
                workorder_settings.get_settings(_company, _user_id, GlobalVar._CurrentUserId);
                cb_calc_distribution_DB_DG_From.Value = workorder_settings.calc_distribution_DB_DG_From;
                cbx_WO_art_id.Checked = workorder_settings.art_field;
                cbx_WO_art_id_tab.Checked = workorder_settings.art_field_tab;
                // The description, quantity and price columns are always checked, whatever is
                // stored; for these three only the _tab flag comes from workorder_settings. The
                // purchase and sales blocks below follow the same pattern.
                cbx_WO_description.Checked = true;
                cbx_WO_description_tab.Checked = workorder_settings.description_field_tab;
                cbx_WO_note.Checked = workorder_settings.line_column_note;
                cbx_WO_note_tab.Checked = workorder_settings.line_column_note_tab;
                cbx_WO_quantity.Checked = true;
                cbx_WO_quantity_tab.Checked = workorder_settings.quantity_field_tab;
                cbx_WO_unit.Checked = workorder_settings.line_column_unit;
                cbx_WO_unit_tab.Checked = workorder_settings.line_column_unit_tab;
                cbx_WO_location.Checked = workorder_settings.location_field;
                cbx_WO_location_tab.Checked = workorder_settings.location_field_tab;
                cbx_WO_cost_price.Checked = workorder_settings.cost_price;
                cbx_WO_cost_price_tab.Checked = workorder_settings.cost_price_tab;
                cbx_WO_list_price.Checked = workorder_settings.list_price;
                cbx_WO_list_price_tab.Checked = workorder_settings.list_price_tab;
                cbx_WO_avance.Checked = workorder_settings.avance;
                cbx_WO_avance_tab.Checked = workorder_settings.avance_tab;
                cbx_WO_price.Checked = true;
                cbx_WO_price_tab.Checked = workorder_settings.price_field_tab;
                cbx_WO_discount.Checked = workorder_settings.discount_field;
                cbx_WO_discount_tab.Checked = workorder_settings.discount_field_tab;
                cbx_WO_dimensions.Checked = workorder_settings.dimensions_field;
                cbx_WO_dimensions_tab.Checked = workorder_settings.dimensions_field_tab;
                cbx_WO_batch_no.Checked = workorder_settings.batch_no_field;
                cbx_WO_batch_no_tab.Checked = workorder_settings.batch_no_field_tab;
                cbx_WO_serie_no.Checked = workorder_settings.serie_no_field;
                cbx_WO_serie_no_tab.Checked = workorder_settings.serie_no_field_tab;
                Cbx_wo_EstWorkHoursPct_col.Checked = workorder_settings.est_work_hours_pct_field;
                Cbx_wo_EstWorkHoursPct_col_tab.Checked = workorder_settings.est_work_hours_pct_field_tab;
                cbx_WO_SubWoStatus_col.Checked = workorder_settings.sub_wo_status_field;
                cbx_WO_SubWoStatus_col_tab.Checked = workorder_settings.sub_wo_status_field_tab;
                // Assembly line prompts come next: one flag each for assembly lines and service
                // lines, then the service product and its text as plain strings.
                cb_wo_prompt_assembly_lines.Checked = workorder_settings.wo_prompt_assembly_lines;
                cb_wo_assembly_service_lines.Checked = workorder_settings.wo_prompt_assembly_service_lines;
                cb_wo_service_product.Text = workorder_settings.wo_prompt_assembly_service_product;
                tb_wo_txt_service_line.Text = workorder_settings.wo_prompt_assembly_service_text;
                TbxWoLineDescription.Text = workorder_settings.wo_prompt_line_description;
                // The invoice method is a radio group value and must match one of that group's
                // options.
                rdo_wo_invoice_method.Value = workorder_settings.wo_invoice_method;
                cb_wo_prompt_description.Checked = workorder_settings.wo_prompt_description;
                cb_wo_prompt_files.Checked = workorder_settings.wo_prompt_files;
                cb_wo_prompt_zeroinvoice.Checked = workorder_settings.wo_prompt_zeroinvoice;
                cbx_WO_linedate_tab.Checked = workorder_settings.linedate_field_tab;
                cbx_WO_linetype_tab.Checked = workorder_settings.linetype_field_tab;
                cb_wo_set_mobile_at_create.Checked = workorder_settings.set_mobile_at_create;
                cb_wo_set_clocking_at_create.Checked = workorder_settings.set_clocking_at_create;
                cb_wo_set_new_line_date_from_line_over.Checked = workorder_settings.set_new_line_date_from_line_over;
                cb_set_new_line_date_from_head.Checked = workorder_settings.set_new_line_date_from_head;
                CbWoSelectAllEmpoyessOnCreate.Checked = workorder_settings.select_all_employees_on_create;
                // The five end-of-order checks (type, dimension, customer ref, description, our
                // ref) each map to their own flag.
                cb_wo_check_type.Checked = workorder_settings.tjek_for_work_task_type_by_end;
                cb_wo_check_dimension.Checked = workorder_settings.check_for_dimension_by_end;
                cb_wo_check_customer_ref.Checked = workorder_settings.check_for_customer_ref_by_end;
                cb_wo_check_description.Checked = workorder_settings.check_for_description_by_end;
                cb_wo_check_our_ref.Checked = workorder_settings.check_for_our_ref_by_end;
                // Start time, end time and duration are copied separately; nothing here keeps them
                // consistent with each other.
                wo_start_time.Value = workorder_settings.wo_start_time;
                wo_end_time.Value = workorder_settings.wo_end_time;
                wo_duration.Value = workorder_settings.wo_duration;
                wo_CalcDeliveryDate.Value = workorder_settings.wo_calc_delivery_date;
                wo_date_start_calc_type.Value = workorder_settings.wo_date_start_calc_type;
                cb_wo_titel_to_text2.Checked = workorder_settings.wo_titel_to_text2;
                cb_wo_ctrl_n_pop_up_automatic_text_line.Checked = workorder_settings.ctrl_n_pop_up_automatic_text_line;
                cb_wo_ctrl_n_pop_up_automatic_other_line.Checked = workorder_settings.ctrl_n_pop_up_automatic_other_line;
                cb_wo_startdate_service_back_from_now.Checked = workorder_settings.wo_startdate_service_back_from_now;

                // This overwrites the 0 set right after the combo was bound.
                cb_wo_emp_draft_refrence_type.Value = workorder_settings.wo_emp_draft_refrence_type;

                // The company list is shown only when LicenseUtils.DataBetweenCompanies is true.
                // Otherwise the list and its label are hidden and no items are added.
                if (LicenseUtils.DataBetweenCompanies)
                {
                    lv_wo_emp_companies.Visible = true;
                    lbl_wo_emp_companies.Visible = true;

                    var company_dal = new CompanyDAL();
                    DataTable company_list = new DataTable();
                    // The company table is read through its Id and NAME columns in the loop below.
                    company_list = company_dal.GetCompanyList();

                    // isSelected is reset to 0 for each company before its search, so the starting
                    // value 1 never reaches an item.
                    int isSelected = 1;
                    foreach(DataRow dr in company_list.Rows)
                    {                        
                        int iCompany = 0;
                        // A non-numeric Id parses to 0 and is then handled as company 0.
                        int.TryParse(Convert.ToString(dr["Id"]), out iCompany);

                        // The active company is skipped, so the list offers only the other
                        // companies. For example, with active company 1, companies 1, 2 and 3, and
                        // wo_emp_book_to_companies holding 3, item 2 is added unchecked and item 3
                        // checked.
                        if (iCompany != GlobalVar.ActiveId)
                        {
                            isSelected = 0;
                            // The linear search stops at the first matching id, so duplicates in
                            // the stored list change nothing.
                            foreach (int specified_company in workorder_settings.wo_emp_book_to_companies)
                            {
                                if (specified_company == iCompany)
                                {
                                    isSelected = 1;
                                    break;
                                }
                            }
                            // The item key is the company id as text and the caption is the NAME
                            // column. Tag holds the id as an int.
                            var item = lv_wo_emp_companies.Items.Add(Convert.ToString(iCompany), dr["NAME"].ToString());
                            item.Tag = iCompany;
                            // isSelected can only be 0 or 1 here, so exactly one of the two
                            // branches runs.
                            if (isSelected == 0)
                            {
                                item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            }
                            else if (isSelected == 1)
                            {
                                item.CheckState = System.Windows.Forms.CheckState.Checked;
                            }
                        }
                    }
                }
                else
                {
                    lv_wo_emp_companies.Visible = false;
                    lbl_wo_emp_companies.Visible = false;
                }

                // The two description tag texts are shown as stored.
                TbxWoEmpDescriptionTags01.Text = workorder_settings.wo_emp_description_tags_01;
                TbxWoEmpDescriptionTags02.Text = workorder_settings.wo_emp_description_tags_02;
                cb_wo_product_lines_auto_complete.Checked = workorder_settings.wo_product_lines_auto_complete;
                // Line-profit calculation comes next: a main flag and a price type, then a value
                // and a use flag for each of product, services, collection and BOM.
                CbxWoUseCalcLineProfit.Checked = workorder_settings.wo_use_calc_line_profit;
                RdoWoCalcLineProfitPriceType.Value = workorder_settings.wo_calc_line_profit_price_type;
                TbxWoCalcLineProfitProduct.Value = workorder_settings.wo_calc_line_profit_product;
                CbxWoCalcLineProfitProduct.Checked = workorder_settings.wo_use_calc_line_profit_product;
                TbxWoCalcLineProfitServices.Value = workorder_settings.wo_calc_line_profit_services;
                CbxWoCalcLineProfitServices.Checked = workorder_settings.wo_use_calc_line_profit_services;
                TbxWoCalcLineProfitCollection.Value = workorder_settings.wo_calc_line_profit_collection;
                CbxWoCalcLineProfitCollection.Checked = workorder_settings.wo_use_calc_line_profit_collection;
                TbxWoCalcLineProfitBOM.Value = workorder_settings.wo_calc_line_profit_BOM;
                CbxWoCalcLineProfitBOM.Checked = workorder_settings.wo_use_calc_line_profit_BOM;
                // The two period flags for booked and not-booked lines are independent here;
                // nothing ties one to the other.
                cb_wo_BookedLinesInPeriod.Checked = workorder_settings.wo_booked_lines_in_period;
                cb_wo_NotBookedOutsidePeriod.Checked = workorder_settings.wo_not_booked_outside_period;
                CbBookedWoLinesToWorkOrder.Checked = workorder_settings.wo_booked_wo_lines_to_work_order;
                cb_wo_emp_time_roundup.Value = workorder_settings.wo_emp_time_roundup;
                // Product and service surcharges each have a product, a text and a percentage.
                TbxWoProductSurchargeProduct.Text = workorder_settings.wo_product_surcharge_product;
                TbxWoProductSurchargeText.Text = workorder_settings.wo_product_surcharge_text;
                TbxWoProductSurchargePct.Value = workorder_settings.wo_product_surcharge_pct;
                TbxWoServiceSurchargeProduct.Text = workorder_settings.wo_service_surcharge_product;
                TbxWoServiceSurchargeText.Text = workorder_settings.wo_service_surcharge_text;
                TbxWoServiceSurchargePct.Value = workorder_settings.wo_service_surcharge_pct;
                // Six work-order flow statuses go to their own radio groups.
                RdoWorkOrderFlowCreated.Value = workorder_settings.wo_orderflow_status_created;
                RdoWorkOrderFlowPlanned.Value = workorder_settings.wo_orderflow_status_planned;
                RdoWorkOrderFlowInProgress.Value = workorder_settings.wo_orderflow_status_in_progress;
                RdoWorkOrderFlowAwaiting.Value = workorder_settings.wo_orderflow_status_awaiting;
                RdoWorkOrderFlowPostponed.Value = workorder_settings.wo_orderflow_status_postponed;
                RdoWorkOrderFlowDone.Value = workorder_settings.wo_orderflow_status_done;
                cbx_wo_to_so_background.Checked = workorder_settings.wo_to_so_background;
                cbx_wo_upd_list.Checked = workorder_settings.wo_upd_list;
                cbx_wo_upd_totals.Checked = workorder_settings.wo_upd_totals;

                // Apacta background import uses a flag plus the user id it runs under.
                cbx_wo_apacta_background_import.Checked = workorder_settings.wo_apacta_background_import;
                cb_wo_apacta_background_userid.Value = workorder_settings.wo_apacta_background_userid;
            }

            // Group 3 block for inventory settings.
            if (this.ultraExplorerBarLeft.Groups[3].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 3 : 0;

                DataTable data_view_assemble_product_salesprice_method = new DataTable();
                assemble_product_salesprice_method values_0 = new assemble_product_salesprice_method();
                // Enum table for the assembled product sales price method, bound before
                // inventory_settings is loaded.
                data_view_assemble_product_salesprice_method = SystemEnums.EnumToDataTable(values_0.GetType());

                cb_assemble_product_salesprice_method.DataSource = data_view_assemble_product_salesprice_method;
                cb_assemble_product_salesprice_method.DisplayMember = ("Description");
                cb_assemble_product_salesprice_method.ValueMember = ("ID");

                inventory_settings.set_settings(_company, _user_id);
                cb_assemble_product_salesprice_method.Value = inventory_settings.assemble_product_salesprice_method;
                // cb_inven_location was bound at the start of the method, so default_location is
                // matched against the id column of the locations table.
                cb_inven_location.Value = inventory_settings.default_location;
                cb_inven_count_only_active_items.Checked = inventory_settings.count_only_active_items;
                cb_update_mobile_app_online.Checked = inventory_settings.update_mobile_app_online;
                cb_update_web_shop_online.Checked = inventory_settings.update_web_shop_online;
                cb_product_active_if_not_active.Checked = inventory_settings.product_active_if_not_active;
                // The three F5 price visibility flags (cost, list, sales) are copied one by one.
                cb_show_product_cost_price_on_F5.Checked = inventory_settings.show_product_cost_price_on_F5;
                cb_show_product_list_price_on_F5.Checked = inventory_settings.show_product_list_price_on_F5;
                cb_show_product_sales_price_on_F5.Checked = inventory_settings.show_product_sales_price_on_F5;
                cb_assemble_product_type_on_lines.Value = inventory_settings.assemble_product_type_on_lines;
                Cb_ProductImportReplaceName.Checked = inventory_settings.import_replace_productname;
                Cb_inventory_autofill_EAN.Checked = inventory_settings.autofill_EAN;
                // The EAN autofill flag and the number series it uses sit in two separate
                // controls.
                Cbx_inventory_autofill_EAN.Value = inventory_settings.autofill_EAN_number_serie;
            }

            // Group 2 block for purchase (creditor) settings.
            if (this.ultraExplorerBarLeft.Groups[2].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 2 : 0;

                creditor_settings.set_settings(_company, _user_id);
                cb_buy_book_line_discount_separately.Checked = creditor_settings.buy_book_line_discount_separately;
                cb_buy_show_vatcode_sales.Checked = creditor_settings.show_vatcode_sales;

                // Line date and line type have only a _tab flag here, with no visibility checkbox.
                cbx_BO_linedate_tab.Checked = creditor_settings.linedate_field_tab;
                cbx_BO_linetype_tab.Checked = creditor_settings.linetype_field_tab;
                // Description, quantity, price and discount are always checked for purchase lines;
                // their _tab and _upd flags come from creditor_settings.
                cbx_BO_description.Checked = true;
                cbx_BO_description_tab.Checked = creditor_settings.description_field_tab;
                cbx_BO_description_upd.Checked = creditor_settings.description_field_upd;
                cbx_BO_quantity.Checked = true;
                cbx_BO_quantity_tab.Checked = creditor_settings.quantity_field_tab;
                cbx_BO_quantity_upd.Checked = creditor_settings.quantity_field_upd;
                cbx_BO_location.Checked = creditor_settings.location_field;
                cbx_BO_location_tab.Checked = creditor_settings.location_field_tab;
                cbx_BO_location_upd.Checked = creditor_settings.location_field_upd;
                cbx_BO_dim.Checked = creditor_settings.dimensions_field;
                cbx_BO_dim_tab.Checked = creditor_settings.dimensions_field_tab;
                cbx_BO_price.Checked = true;
                cbx_BO_price_tab.Checked = creditor_settings.price_field_tab;
                cbx_BO_price_upd.Checked = creditor_settings.price_field_upd;
                cbx_BO_discount.Checked = true;
                cbx_BO_discount_tab.Checked = creditor_settings.discount_field_tab;
                cbx_BO_discount_upd.Checked = creditor_settings.discount_field_upd;
                cbx_BO_external_type.Checked = creditor_settings.external_type_field;
                cbx_BO_external_type_tab.Checked = creditor_settings.external_type_field_tab;
                cbx_BO_external_no.Checked = creditor_settings.external_no_field;
                cbx_BO_external_no_tab.Checked = creditor_settings.external_no_field_tab;
                cbx_BO_external_art.Checked = creditor_settings.external_art_field;
                cbx_BO_external_art_tab.Checked = creditor_settings.external_art_field_tab;
                cbx_BO_sales_price.Checked = creditor_settings.sales_price_field;
                cbx_BO_sales_price_tab.Checked = creditor_settings.sales_price_field_tab;
                cbx_BO_sales_price_upd.Checked = creditor_settings.sales_price_field_upd;
                cbx_BO_employee_ini.Checked = creditor_settings.employee_ini;
                cbx_BO_employee_ini_tab.Checked = creditor_settings.employee_ini_tab;
                cbx_BO_avance.Checked = creditor_settings.avance;
                cbx_BO_avance_tab.Checked = creditor_settings.avance_tab;
                // The markup source goes to a value combo next to the avance visibility flags.
                cb_BO_cal_avance_from.Value = creditor_settings.cal_avance_from;
                cbx_BO_list_price.Checked = creditor_settings.list_price;
                cbx_BO_list_price_tab.Checked = creditor_settings.list_price_tab;
                cbx_BO_list_price_upd.Checked = creditor_settings.list_price_upd;
                cbx_BO_tax_code.Checked = creditor_settings.tax_code;
                cbx_BO_tax_code_tab.Checked = creditor_settings.tax_code_tab;
                cbx_BO_unit.Checked = creditor_settings.line_column_unit;
                cbx_BO_unit_tab.Checked = creditor_settings.line_column_unit_tab;
                cbx_BO_unit_upd.Checked = creditor_settings.line_column_unit_upd;
                cbx_BO_internal_note.Checked = creditor_settings.line_column_note;
                cbx_BO_internal_note_tab.Checked = creditor_settings.line_column_note_tab;
                cbx_BO_batch_no.Checked = creditor_settings.line_column_batch_no;
                cbx_BO_batch_no_tab.Checked = creditor_settings.line_column_batch_no_tab;
                cbx_BO_serie_no.Checked = creditor_settings.line_column_serie_no;
                cbx_BO_serie_no_tab.Checked = creditor_settings.line_column_serie_no_tab;
                // The item number used for finance lines is a combo value. The flag on the next
                // line decides whether the same number as the finance number is used.
                cb_buy_book_item_no_finans_lines.Value = creditor_settings.buy_book_item_no_finans_lines;
                cb_bay_book_use_same_item_no_as_finace_no.Checked = creditor_settings.bay_book_use_same_item_no_as_finace_no;
                cb_buy_use_total_check.Checked = creditor_settings.buy_use_total_check;
                cb_buy_check_for_dimension_by_end.Checked = creditor_settings.check_for_dimension_by_end;
                cb_purch_ctrl_n_pop_up_automatic_text_line.Checked = creditor_settings.ctrl_n_pop_up_automatic_text_line;
                cb_purch_ctrl_n_pop_up_automatic_other_line.Checked = creditor_settings.ctrl_n_pop_up_automatic_other_line;
                cb_print_invoice_checked_by_default.Checked = creditor_settings.print_invoice_checked_by_default;
                cb_scan_doc_no_line_add_finance_line.Checked = creditor_settings.scan_doc_no_line_add_finance_line;
                cb_buy_auto_open_single_doc.Checked = creditor_settings.buy_auto_open_single_doc;
                cb_buy_product_lines_auto_complete.Checked = creditor_settings.buy_product_lines_auto_complete;
                cb_buy_product_lines_list_price_is_zero.Checked = creditor_settings.buy_product_lines_list_price_is_zero;
                cb_buy_product_lines_upd_cost_prices.Checked = creditor_settings.buy_product_lines_upd_cost_prices;
                cb_buy_product_lines_upd_list_prices.Checked = creditor_settings.buy_product_lines_upd_list_prices;
                cb_buy_product_lines_upd_sales_prices.Checked = creditor_settings.buy_product_lines_upd_sales_prices;
                cb_buy_default_linetype.Value = creditor_settings.buy_default_linetype;
                // Five purchase order flow statuses fill their own radio groups.
                RdoPurchaseOrderFlowCreated.Value = creditor_settings.orderflow_status_created;
                RdoPurchaseOrderFlowRequest.Value = creditor_settings.orderflow_status_request;
                RdoPurchaseOrderFlowRequisition.Value = creditor_settings.orderflow_status_requisition;
                RdoPurchaseOrderFlowDeliveryNote.Value = creditor_settings.orderflow_status_delivery_note;
                RdoPurchaseOrderFlowInvoice.Value = creditor_settings.orderflow_status_invoice;
                cbx_buy_book_purchaseorder_background.Checked = creditor_settings.buy_book_purchaseorder_background;
                cbx_buy_invoice_upd_list.Checked = creditor_settings.buy_invoice_upd_list;

                // OIO import has the background flag and the two window flags but no user id.
                cbx_buy_oio_background_import.Checked = creditor_settings.buy_oio_background_import;
                cbx_buy_oio_import_check_window.Checked = creditor_settings.buy_oio_import_check_window;
                cbx_buy_oio_import_exist_window.Checked = creditor_settings.buy_oio_import_exist_window;

                // Paperflow and idsolution each carry a background user id in addition to the
                // three flags that OIO has.
                cbx_buy_paperflow_background_import.Checked = creditor_settings.buy_paperflow_background_import;
                cb_buy_paperflow_background_userid.Value = creditor_settings.buy_paperflow_background_userid;
                cbx_buy_paperflow_import_check_window.Checked = creditor_settings.buy_paperflow_import_check_window;
                cbx_buy_paperflow_import_exist_window.Checked = creditor_settings.buy_paperflow_import_exist_window;

                cbx_buy_idsolution_background_import.Checked = creditor_settings.buy_idsolution_background_import;
                cb_buy_idsolution_background_userid.Value = creditor_settings.buy_idsolution_background_userid;
                cbx_buy_idsolution_import_check_window.Checked = creditor_settings.buy_idsolution_import_check_window;
                cbx_buy_idsolution_import_exist_window.Checked = creditor_settings.buy_idsolution_import_exist_window;
            }

            // Group 1 block for sales settings. Translations for group 1 are loaded in two further
            // blocks at the end of the method.
            if (this.ultraExplorerBarLeft.Groups[1].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 1 : 0;

                sales_settings.set_settings(_company, _user_id);
                // Description, quantity, price and discount are forced on for sales lines too,
                // with _tab and _upd flags read from sales_settings.
                cbx_SO_description.Checked = true;
                cbx_SO_description_tab.Checked = sales_settings.description_field_tab;
                cbx_SO_description_upd.Checked = sales_settings.description_field_upd;
                cbx_SO_quantity.Checked = true;
                cbx_SO_quantity_tab.Checked = sales_settings.quantity_field_tab;
                cbx_SO_quantity_upd.Checked = sales_settings.quantity_field_upd;
                cbx_SO_delivery_now.Checked = sales_settings.delivery_now_field;
                cbx_SO_delivery_now_tab.Checked = sales_settings.delivery_now_field_tab;
                cbx_SO_delivery_now_upd.Checked = sales_settings.delivery_now_field_upd;
                cbx_SO_location.Checked = sales_settings.location_field;
                cbx_SO_location_tab.Checked = sales_settings.location_field_tab;

                cbx_SO_location_upd.Checked = sales_settings.location_field_upd;
                cbx_SO_cost_price.Checked = sales_settings.cost_price;
                cbx_SO_cost_price_tab.Checked = sales_settings.cost_price_tab;
                cbx_SO_cost_price_upd.Checked = sales_settings.cost_price_upd;
                cbx_SO_list_price.Checked = sales_settings.list_price;
                cbx_SO_list_price_tab.Checked = sales_settings.list_price_tab;
                cbx_SO_list_price_upd.Checked = sales_settings.list_price_upd;
                cbx_SO_avance.Checked = sales_settings.avance;
                cbx_SO_avance_tab.Checked = sales_settings.avance_tab;
                cb_SO_cal_avance_from.Value = sales_settings.cal_avance_from;
                cbx_SO_price.Checked = true;
                cbx_SO_price_tab.Checked = sales_settings.price_field_tab;
                cbx_SO_price_upd.Checked = sales_settings.price_field_upd;
                cbx_SO_discount.Checked = true;
                cbx_SO_discount_tab.Checked = sales_settings.discount_field_tab;
                cbx_SO_discount_upd.Checked = sales_settings.discount_field_upd;
                cbx_SO_tax_code.Checked = sales_settings.line_column_tax_code;
                cbx_SO_tax_code_tab.Checked = sales_settings.line_column_tax_code_tab;
                cbx_SO_unit.Checked = sales_settings.line_column_unit;
                cbx_SO_unit_tab.Checked = sales_settings.line_column_unit_tab;
                cbx_SO_unit_upd.Checked = sales_settings.line_column_unit_upd;
                cbx_SO_internal_note.Checked = sales_settings.line_column_note;
                cbx_SO_internal_note_tab.Checked = sales_settings.line_column_note_tab;
                cbx_SO_internal_note_upd.Checked = sales_settings.line_column_note_upd;
                cbx_SO_batch_no.Checked = sales_settings.line_column_batch_no;
                cbx_SO_batch_no_tab.Checked = sales_settings.line_column_batch_no_tab;
                cbx_SO_serie_no.Checked = sales_settings.line_column_serie_no;
                cbx_SO_serie_no_tab.Checked = sales_settings.line_column_serie_no_tab;
                Cbx_so_EstWorkHoursPct_col.Checked = sales_settings.line_column_est_work_hours_pct;
                Cbx_so_EstWorkHoursPct_col_tab.Checked = sales_settings.line_column_est_work_hours_pct_tab;
                cbx_SO_dimensions.Checked = sales_settings.dimensions_field;
                cbx_SO_dimensions_tab.Checked = sales_settings.dimensions_field_tab;
                cbx_SO_linedate_tab.Checked = sales_settings.linedate_field_tab;
                cbx_SO_linetype_tab.Checked = sales_settings.linetype_field_tab;
                // The excise tax flag, its item number, and the diff and print item numbers; the
                // last two are set as text rather than as values.
                cb_excise_tax_caculate.Checked = sales_settings.excise_tax_caculate;
                cb_excise_tax_item_no.Value = sales_settings.excise_tax_item_no;
                cb_detail_diff_item_no.Text = sales_settings.detail_diff_item_no;
                cb_detail_print_item_no.Text = sales_settings.detail_print_item_no;
                cb_sales_color_field_itemtype_partlist.Checked = sales_settings.color_field_itemtype_partlist;
                cb_sales_book_line_discount_separately.Checked = sales_settings.sales_book_line_discount_separately;
                // The green and red day thresholds for subscriptions and service are loaded as
                // plain numbers; nothing here checks their relative order.
                tbAbbDaysBeforeGreen.Value = sales_settings.abbDaysBeforeGreen;
                tbAbbDaysBeforeRed.Value = sales_settings.abbDaysBeforeRed;
                tbServiceDaysBeforeGreen.Value = sales_settings.serviceDaysBeforeGreen;
                tbServiceDaysBeforeRed.Value = sales_settings.serviceDaysBeforeRed;
                cb_abb_desc_as_text_line.Checked = sales_settings.abb_desc_as_text_line;
                cb_sales_ctrl_n_pop_up_automatic_text_line.Checked = sales_settings.ctrl_n_pop_up_automatic_text_line;
                cb_sales_ctrl_n_pop_up_automatic_other_line.Checked = sales_settings.ctrl_n_pop_up_automatic_other_line;
                cb_prompt_invoice_after_done.Checked = sales_settings.prompt_invoice_after_done;
                cb_sales_line_splitte_closed_at_startup.Checked = sales_settings.sales_line_splitte_closed_at_startup;
                // Optional and automatic price updates before booking are separate flags, followed
                // by one flag each for cost, list and sales prices.
                cb_sales_opt_upd_line_prices_before_book.Checked = sales_settings.opt_upd_line_prices_before_book;
                cb_sales_auto_upd_line_prices_before_book.Checked = sales_settings.auto_upd_line_prices_before_book;
                cb_sales_upd_cost_prices_before_book.Checked = sales_settings.upd_cost_prices_before_book;
                cb_sales_upd_list_prices_before_book.Checked = sales_settings.upd_list_prices_before_book;
                cb_sales_upd_sales_prices_before_book.Checked = sales_settings.upd_sales_prices_before_book;
                cb_sales_sort_linjes_from_wo.Value = sales_settings.sort_linjes_from_wo;
                cb_so_check_type.Checked = sales_settings.check_for_work_task_type_by_end;
                cb_so_check_dimension.Checked = sales_settings.check_for_dimension_by_end;
                cb_so_check_customer_ref.Checked = sales_settings.check_for_customer_ref_by_end;
                cb_so_check_sales_person.Checked = sales_settings.check_for_sales_person_by_end;
                cb_so_check_our_ref.Checked = sales_settings.check_for_our_ref_by_end;
                cb_sales_invoice_to_outlook.Checked = sales_settings.sales_invoice_to_outlook;
                // This checkbox is always cleared instead of being read from sales_settings.
                cb_sales_invoice_standing.Checked = false;
                CbSalesArchiveSalesOrdre.Checked = sales_settings.sales_archive_sales_order;
                cb_sales_product_lines_auto_complete.Checked = sales_settings.sales_product_lines_auto_complete;
                cb_sales_default_linetype.Value = sales_settings.sales_default_linetype;
                RdoSalesOrderFlowCreated.Value = sales_settings.orderflow_status_created;
                RdoSalesOrderFlowOffer.Value = sales_settings.orderflow_status_offer;
                RdoSalesOrderFlowOrder.Value = sales_settings.orderflow_status_order;
                RdoSalesOrderFlowDeliveryNote.Value = sales_settings.orderflow_status_delivery_note;
                RdoSalesOrderFlowInvoice.Value = sales_settings.orderflow_status_invoice;
                RdoSalesOrderFlowInvoice.Value = sales_settings.orderflow_status_invoice;
                TbxLSPaymentCreditorNo.Text = sales_settings.ls_payment_creditor_no;

                cbx_sale_book_salesorder_background.Checked = sales_settings.sale_book_salesorder_background;
                cbx_sales_invoice_upd_list.Checked = sales_settings.sales_invoice_upd_list;
                // Estimated work hours percentage, hour rate and BOM price regulation are copied
                // into numeric editors as stored.
                Tbx_EstimatedWorkHoursPct.Value = sales_settings.calculated_work_hours_pct;
                Tbx_EstimatedHourRate.Value = sales_settings.estimated_hour_rate;
                Tbx_BOMProductPriceReg.Value = sales_settings.BOM_product_price_regulation;

                // The Shipment tab and its Shipmondo settings appear only when
                // developer_settings.CustomerSetting00003 is true. Otherwise the tab is hidden and
                // no Shipmondo settings are loaded.
                if (developer_settings.CustomerSetting00003)
                {
                    tabSales.Tabs["Shipment"].Visible = true;
                    // Here the user id is passed as both the second and the third argument.
                    ShipmondoParameters.set_settings(_company, _user_id, _user_id);
                    CbxShipmondoTestMode.Checked = ShipmondoParameters.TestMode;
                    TbxShipmondoUser.Text = ShipmondoParameters.User;
                    TbxShipmondoKey.Text = ShipmondoParameters.Key;
                    // GetShipmondoData runs after user and key are on the form and before carrier,
                    // product code and label format are assigned, so those assignments come after
                    // whatever it prepares.
                    GetShipmondoData();
                    CbxShipmondoPrint.Checked = ShipmondoParameters.Print;
                    CbxShipmondiCarrier.Value = ShipmondoParameters.CarrierCode;
                    CbxShipmondoProductCode.Value = ShipmondoParameters.ProductCode;
                    CbxShipmondoOwnAgreement.Checked = ShipmondoParameters.OwnAgreement;
                    CbShipmondoLabelFormat.Value = ShipmondoParameters.LabelFormat;
                }
                else
                {
                    tabSales.Tabs["Shipment"].Visible = false;
                }
            }

            // Group 0 block for finance. It writes 0 to _first_visible_tab without checking
            // _user_id.
            if (this.ultraExplorerBarLeft.Groups[0].Visible)
            {
                _first_visible_tab = 0;
                finance_settings.set_settings(_company, _user_id);

                tb_max_amount_to_round.Value = finance_settings.max_amount_to_round;
                Cbx_finance_account_groups_on_repports.Checked = finance_settings.account_groups_on_repports;
                // These three VAT combos and the account combo get their data source only in the
                // group 4 block. When group 4 is hidden, their values are set here with no list
                // from this method to match against.
                cb_finance_default_no_vat.Value = finance_settings.default_no_vat;
                cb_finance_default_sales_vat.Value = finance_settings.default_sales_vat;
                cb_finance_default_purchases_vat.Value = finance_settings.default_purchases_vat;
                CbFinanceVat_AccountNo.Value = finance_settings.default_account_vat;
            }

            // Sales translations are loaded in a separate group 1 block after finance. For a user,
            // it sets _first_visible_tab back to 1 even when group 0 was visible.
            if (this.ultraExplorerBarLeft.Groups[1].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 1 : 0;

                // get_translation also takes GlobalVar._CurrentUserId, like
                // workorder_settings.get_settings. Text1 to Text5 map one-to-one onto the five
                // text boxes.
                sales_translate.get_translation(_company, _user_id, GlobalVar._CurrentUserId);
                TbSalesTranslateAlfa1.Text = sales_translate.Text1;
                TbSalesTranslateAlfa2.Text = sales_translate.Text2;
                TbSalesTranslateAlfa3.Text = sales_translate.Text3;
                TbSalesTranslateAlfa4.Text = sales_translate.Text4;
                TbSalesTranslateAlfa5.Text = sales_translate.Text5;
            }

            // Work-order translations are also gated on group 1, not on the work-order group 4.
            // They are loaded the same way as the sales translations and give the same tab number.
            if (this.ultraExplorerBarLeft.Groups[1].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 1 : 0;

                workorder_translate.get_translation(_company, _user_id, GlobalVar._CurrentUserId);
                TbWOTranslateAlfa1.Text = workorder_translate.Text1;
                TbWOTranslateAlfa2.Text = workorder_translate.Text2;
                TbWOTranslateAlfa3.Text = workorder_translate.Text3;
                TbWOTranslateAlfa4.Text = workorder_translate.Text4;
                TbWOTranslateAlfa5.Text = workorder_translate.Text5;
            }
        }
    }
}
