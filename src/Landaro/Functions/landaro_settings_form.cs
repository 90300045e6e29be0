/*
 * Fills a settings form from stored company and user parameters, one explorer bar group at a time.
 * First it binds the inventory location list. Then it walks the groups from index 9 down to 0, and
 * for each visible group it loads that group's Parameters class for _company and _user_id and
 * copies the fields into the group's controls. Because the walk runs downward, the last visible
 * group it handles decides _first_visible_tab. The work order and finance groups share the tax
 * code combo, and its list is bound by whichever of them runs first.
 */
namespace Landaro.Functions
{
    /// <summary>
    /// Set all settings togetter on form
    /// </summary>
    public partial class landaro_settings_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the stored settings into the controls and picks the starting tab. Each group block
        /// sets _first_visible_tab and makes its own set_settings or get_settings call, so a hidden
        /// group skips its load. With _user_id above zero the tab ends as the lowest visible group
        /// index. For example, with groups 3 and 7 visible and user 5, group 7 writes 7 and then
        /// group 3 writes 3. With _user_id of zero or below, every group writes 0.
        /// </summary>
        private void set_all_settings_to_form()
        {
            // Starts at 0, so when no group is visible the first tab is kept.
            _first_visible_tab = 0;

            // The locations are bound before any group, because the inventory group later sets
            // cb_inven_location.Value to the stored default location. That value can only match
            // once the rows are bound. The empty table created here is replaced by the query
            // result.
            System.Data.DataTable inven_loc = new System.Data.DataTable();
            // The connection is created with the form's Name and disposed as soon as the query
            // returns. Its da member is what the DAL query reads through.
            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
            {
                inven_loc = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(conn.da);
            }

            // Rows show LocationName and are keyed by id, so the combo's Value holds a location
            // id, not a name.
            cb_inven_location.DataSource = inven_loc;
            cb_inven_location.DisplayMember = "LocationName";
            cb_inven_location.ValueMember = "id";

            //General
            if (ultraExplorerBarLeft.Groups[9].Visible)
            {
                // Group 9 is checked first, so any lower visible group handled later overwrites
                // this value.
                _first_visible_tab = _user_id > 0 ? 9 : 0;

                // Every control below reads from Parameters.generally_settings, so this load must
                // come before the assignments or they would show whatever that class last held.
                Parameters.generally_settings.set_settings(_company, _user_id); //Load parameters
                cb_searchtext_method.Value = Parameters.generally_settings.F5_searchtext_method;
                cb_single_search_field.Checked = Parameters.generally_settings.F5_single_search_field;

                cb_landaro_auto_update.Checked = Parameters.generally_settings.landaro_auto_update;
                cb_mailservice_on_startup.Checked = Parameters.generally_settings.mailservice_on_startup;

                cb_use_user_info.Checked = Parameters.generally_settings.use_user_info;

                // The two decimal settings go to separate editors, one for sales figures and one
                // for purchase figures, and each is set straight from its own field.
                tb_use_decimals.Value = Parameters.generally_settings.use_decimals;
                tb_use_decimals_purch.Value = Parameters.generally_settings.use_decimals_purch;
            }

            //Mobil App Service
            if (ultraExplorerBarLeft.Groups[8].Visible)
            {
                // Overwritten again if any group below index 8 is visible.
                _first_visible_tab = _user_id > 0 ? 8 : 0;

                #region MOBILE APP SERVICE
                // Each enum-backed combo is bound to a table built by EnumToDataTable, with ID as
                // the value and Description as the text. The instance is created only to supply
                // the type through GetType.
                System.Data.DataTable dt_batch = new System.Data.DataTable();
                Landaro.Utilities.own_batch_no_type o_batch = new Landaro.Utilities.own_batch_no_type();
                dt_batch = Landaro.Utilities.SystemEnums.EnumToDataTable(o_batch.GetType());
                cb_own_batch_type.DataSource = dt_batch;
                cb_own_batch_type.DisplayMember = "Description";
                cb_own_batch_type.ValueMember = "ID";

                // Same pattern as the batch combo, for the serie numbering type.
                System.Data.DataTable dt_serie = new System.Data.DataTable();
                Landaro.Utilities.own_serie_no_type o_serie = new Landaro.Utilities.own_serie_no_type();
                dt_serie = Landaro.Utilities.SystemEnums.EnumToDataTable(o_serie.GetType());
                cb_own_serie_type.DataSource = dt_serie;
                cb_own_serie_type.DisplayMember = "Description";
                cb_own_serie_type.ValueMember = "ID";

                // The batch and serie combos are bound above before their Value is set here, so
                // the stored ids are matched against rows that already exist.
                Parameters.mps_settings.set_settings(_company, _user_id);//Load parameters
                cb_create_own_serie_batch.Checked = Parameters.mps_settings.create_own_serie_batch;
                cb_create_serie_batch_by_create.Checked = Parameters.mps_settings.create_serie_batch_by_create;
                cb_own_batch_type.Value = Parameters.mps_settings.own_batch_type;

                cb_own_serie_type.Value = Parameters.mps_settings.own_serie_type;

                #endregion
            }

            //E-mail
            if (ultraExplorerBarLeft.Groups[7].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 7 : 0;

                #region E-MAIL
                // Only when _user_id is exactly 0 are the mail service fields loaded and their
                // group box enabled. Any other id, negative ones included, leaves those text boxes
                // as they were and disables the box.
                if (_user_id == 0)
                {
                    Parameters.mailservice_settings.set_settings(_company, _user_id);//Load parameters
                    tbPickupFolder.Text = Parameters.mailservice_settings.pickup_folder;
                    tb_mailservice_frommail.Text = Parameters.mailservice_settings.mail_send_from;

                    gb_mailservice_crm.Enabled = true;
                }
                else
                {
                    gb_mailservice_crm.Enabled = false;
                }

                // User mail settings are loaded for every id, 0 included, so the sender and SMTP
                // fields below always reflect the _user_id passed in.
                Parameters.user_mail_settings.set_settings(_company, _user_id);//Load parameters

                int int_mail_type = 0;
                // mail_type goes through its text form and int.TryParse. If that text is not a
                // whole number, TryParse leaves int_mail_type at 0 and cb_mail_type gets 0. For
                // example, a value whose text is "2" gives 2.
                int.TryParse(Parameters.user_mail_settings.mail_type.ToString(), out int_mail_type);
                cb_mail_type.Value = int_mail_type;

                tb_sender_mail_adress.Text = Parameters.user_mail_settings.sender_mail_adress;
                tb_sender_mail_password.Text = Parameters.user_mail_settings.sender_mail_password;

                tbServerName.Text = Parameters.user_mail_settings.smtp_name;
                tbUserName.Text = Parameters.user_mail_settings.smtp_account_name;
                tbPassword.Text = Parameters.user_mail_settings.smtp_password;
                tbSmtpPort.Value = Parameters.user_mail_settings.smtp_port;
                // cb_mail_type, cb_SSL and cb_Auth receive values here, but no item list is bound
                // to them in this method.
                cb_SSL.Value = Parameters.user_mail_settings.smtp_ssl_mode;
                cb_Auth.Value = Parameters.user_mail_settings.smtp_authMethods;
                cbDisableChunking.Checked = Parameters.user_mail_settings.smtp_disable_chunking;

                tb_outlook_parth.Text = Parameters.user_mail_settings.outlook_path;
                #endregion
            }

            //POS
            if (ultraExplorerBarLeft.Groups[6].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 6 : 0;

                #region POS
                // The POS group loads only two flags from pos_settings.
                Parameters.pos_settings.set_settings(_company, _user_id);//Load parameters
                cb_calc_discount_to_procent.Checked = Parameters.pos_settings.calc_discount_to_procent;
                cb_wait_to_book_invoice_with_daily_cash_statements.Checked = Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements;
                #endregion
            }

            //Finance
            if (ultraExplorerBarLeft.Groups[5].Visible)
            {
                // The finance group at index 5 only takes part in choosing the starting tab. No
                // settings are loaded for it here.
                _first_visible_tab = _user_id > 0 ? 5 : 0;
            }

            //Workorder
            if (ultraExplorerBarLeft.Groups[4].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 4 : 0;

                // The distribution method combo is bound from its type before its Value is
                // assigned after the work order settings load.
                System.Data.DataTable data_type_calc = new System.Data.DataTable();
                Landaro.Utilities.calc_distribution_DB_DG_From cdrfr = new Landaro.Utilities.calc_distribution_DB_DG_From();
                data_type_calc = Landaro.Utilities.SystemEnums.EnumToDataTable(cdrfr.GetType());

                cb_calc_distribution_DB_DG_From.DataSource = data_type_calc;
                cb_calc_distribution_DB_DG_From.DisplayMember = "Description";
                cb_calc_distribution_DB_DG_From.ValueMember = "ID";

                #region WORK ORDERS
                // aa is the type's zero value and is used only for its type.
                Landaro.Utilities.MedarbejderInvoceLineTypes aa = 0;
                System.Data.DataTable dt = Landaro.Utilities.SystemEnums.EnumToDataTable(aa.GetType());
                cb_wo_emp_draft_refrence_type.DataSource = dt;
                cb_wo_emp_draft_refrence_type.DisplayMember = "Description";
                cb_wo_emp_draft_refrence_type.ValueMember = "ID";
                // Selects the row whose ID is 0. The stored wo_emp_draft_refrence_type assigned
                // later in this block replaces it.
                cb_wo_emp_draft_refrence_type.Value = 0;


                // The tax code list for cb_finance_default_tax_code is filled here, inside the
                // work order section. The finance section, group 0, runs later, sets this combo's
                // Value, and fills the list itself when this group is hidden.
                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                {
                    System.Data.DataTable tax = Landaro.DAL.db_tax_code_func.get_all_tax_code(conn.da);
                    cb_finance_default_tax_code.DataSource = tax;
                    cb_finance_default_tax_code.DisplayMember = "vat_short_code";
                    cb_finance_default_tax_code.ValueMember = "id";
                }

                // Unlike the other groups, work order settings are read with get_settings and a
                // third argument, GlobalVar._CurrentUserId, next to the form's own _user_id. The
                // two ids need not be equal.
                Parameters.workorder_settings.get_settings(_company, _user_id, Landaro.Utilities.GlobalVar._CurrentUserId);

                // The value is matched against the table bound to this combo at the start of the
                // block.
                cb_calc_distribution_DB_DG_From.Value = Parameters.workorder_settings.calc_distribution_DB_DG_From;

                cbx_WO_art_id.Checked = Parameters.workorder_settings.art_field;
                cbx_WO_art_id_tab.Checked = Parameters.workorder_settings.art_field_tab;

                // The description, quantity and price boxes are checked whatever was stored, and
                // only their _tab flags come from the settings. The buy and sales groups follow
                // the same rule.
                cbx_WO_description.Checked = true;
                cbx_WO_description_tab.Checked = Parameters.workorder_settings.description_field_tab;

                cbx_WO_note.Checked = Parameters.workorder_settings.line_column_note;
                cbx_WO_note_tab.Checked = Parameters.workorder_settings.line_column_note_tab;

                cbx_WO_quantity.Checked = true;
                cbx_WO_quantity_tab.Checked = Parameters.workorder_settings.quantity_field_tab;

                cbx_WO_unit.Checked = Parameters.workorder_settings.line_column_unit;
                cbx_WO_unit_tab.Checked = Parameters.workorder_settings.line_column_unit_tab;

                cbx_WO_location.Checked = Parameters.workorder_settings.location_field;
                cbx_WO_location_tab.Checked = Parameters.workorder_settings.location_field_tab;

                cbx_WO_cost_price.Checked = Parameters.workorder_settings.cost_price;
                cbx_WO_cost_price_tab.Checked = Parameters.workorder_settings.cost_price_tab;

                cbx_WO_list_price.Checked = Parameters.workorder_settings.list_price;
                cbx_WO_list_price_tab.Checked = Parameters.workorder_settings.list_price_tab;

                cbx_WO_avance.Checked = Parameters.workorder_settings.avance;
                cbx_WO_avance_tab.Checked = Parameters.workorder_settings.avance_tab;

                cbx_WO_price.Checked = true;
                cbx_WO_price_tab.Checked = Parameters.workorder_settings.price_field_tab;

                cbx_WO_discount.Checked = Parameters.workorder_settings.discount_field;
                cbx_WO_discount_tab.Checked = Parameters.workorder_settings.discount_field_tab;

                cbx_WO_dimensions.Checked = Parameters.workorder_settings.dimensions_field;
                cbx_WO_dimensions_tab.Checked = Parameters.workorder_settings.dimensions_field_tab;

                cb_wo_prompt_assembly_lines.Checked = Parameters.workorder_settings.wo_prompt_assembly_lines;
                cb_wo_assembly_service_lines.Checked = Parameters.workorder_settings.wo_prompt_assembly_service_lines;
                // cb_wo_service_product gets the stored product through Text, not Value, so the
                // string is assigned directly rather than looked up by id.
                cb_wo_service_product.Text = Parameters.workorder_settings.wo_prompt_assembly_service_product;
                tb_wo_txt_service_line.Text = Parameters.workorder_settings.wo_prompt_assembly_service_text;
                cb_wo_prompt_description.Checked = Parameters.workorder_settings.wo_prompt_description;
                cb_wo_prompt_files.Checked = Parameters.workorder_settings.wo_prompt_files;
                cb_wo_prompt_no_1_line.Checked = Parameters.workorder_settings.wo_prompt_no_1_line;

                cbx_WO_linedate_tab.Checked = Parameters.workorder_settings.linedate_field_tab;
                cbx_WO_linetype_tab.Checked = Parameters.workorder_settings.linetype_field_tab;

                cb_wo_set_mobile_at_create.Checked = Parameters.workorder_settings.set_mobile_at_create;

                cb_wo_set_new_line_date_from_line_over.Checked = Parameters.workorder_settings.set_new_line_date_from_line_over;
                cb_set_new_line_date_from_head.Checked = Parameters.workorder_settings.set_new_line_date_from_head;

                //landaro2reeft
                tbLandaro2ReeftFolder.Text = Parameters.workorder_settings.wo_landaro_2_reeft_folder;

                // These flags control which fields are checked at the end, and each maps
                // one-to-one to a check_for or tjek_for setting.
                cb_wo_check_type.Checked = Parameters.workorder_settings.tjek_for_work_task_type_by_end;
                cb_wo_check_dimension.Checked = Parameters.workorder_settings.check_for_dimension_by_end;
                cb_wo_check_customer_ref.Checked = Parameters.workorder_settings.check_for_customer_ref_by_end;
                cb_wo_check_description.Checked = Parameters.workorder_settings.check_for_description_by_end;
                cb_wo_check_our_ref.Checked = Parameters.workorder_settings.check_for_our_ref_by_end;

                cbLandaro2ReeftUpdate.Checked = Parameters.workorder_settings.update_wo_mobile_by_save;
                cbLandaro2ReeftUpdateMessage.Checked = Parameters.workorder_settings.update_wo_mobile_by_save_message;
                // Start time, end time, duration and the start date calculation type are copied as
                // stored, and nothing here checks them against each other.
                wo_start_time.Value = Parameters.workorder_settings.wo_start_time;
                wo_end_time.Value = Parameters.workorder_settings.wo_end_time;
                wo_duration.Value = Parameters.workorder_settings.wo_duration;
                wo_date_start_calc_type.Value = Parameters.workorder_settings.wo_date_start_calc_type;
                cbLandaro2ReeftAlwaysResponsible.Checked = Parameters.workorder_settings.wo_reeft_always_responsible;
                cbLandaro2ReeftResponsibleWhenOnly.Checked = Parameters.workorder_settings.wo_reeft_responsible_when_only;

                //reeft2arka
                tbReeft2LandaroFolder.Text = Parameters.workorder_settings.wo_reeft_2_landaro_folder;
                cbReeft2LandaroComment.Checked = Parameters.workorder_settings.wo_reeft_2_landaro_comment;
                // This combo receives a stored value without an item list being bound in this
                // method.
                cb_reeft_to_landaro_create_user.Value = Parameters.workorder_settings.wo_reeft_to_landaro_create_user;
                cb_wo_reeft_edi_line_is_locked.Checked = Parameters.workorder_settings.wo_reeft_edi_line_is_locked;
                tb_wo_reeft_pulje_job_user_text.Text = Parameters.workorder_settings.wo_reeft_pulje_job_user_text;
                cb_wo_reeft_pulje_job_user.Checked = Parameters.workorder_settings.wo_reeft_pulje_job_user;
                cb_wo_reeft_send_edi_line.Checked = Parameters.workorder_settings.wo_reeft_send_edi_line;
                cb_wo_reeft_logging_enable.Checked = Parameters.workorder_settings.wo_reeft_logging_enable;
                cb_wo_reeft_detail_logging_enable.Checked = Parameters.workorder_settings.wo_reeft_detail_logging_enable;
                cb_wo_reeft_item_non_active.Checked = Parameters.workorder_settings.wo_reeft_item_non_active;
                cb_wo_titel_to_text2.Checked = Parameters.workorder_settings.wo_titel_to_text2;
                tb_wo_reeft_default_debitor.Text = Parameters.workorder_settings.wo_reeft_default_debitor;

                cb_wo_ctrl_n_pop_up_automatic_text_line.Checked = Parameters.workorder_settings.ctrl_n_pop_up_automatic_text_line;
                cb_wo_ctrl_n_pop_up_automatic_other_line.Checked = Parameters.workorder_settings.ctrl_n_pop_up_automatic_other_line;
                cb_wo_startdate_service_back_from_now.Checked = Parameters.workorder_settings.wo_startdate_service_back_from_now;

                int int_send_status = 0;
                // The stored status goes through text and TryParse and is then used as
                // SelectedIndex, which is a position in the item list, not a value lookup. A
                // non-numeric value gives index 0.
                int.TryParse(Parameters.workorder_settings.wo_reeft_send_status_less_than_or_equal_to.ToString(), out int_send_status);
                cb_wo_reeft_send_status_less_than_or_equal_to.SelectedIndex = int_send_status;

                // Replaces the 0 selected when this combo was bound.
                cb_wo_emp_draft_refrence_type.Value = Parameters.workorder_settings.wo_emp_draft_refrence_type;

                //booking to other companies
                if (Landaro.Utilities.LicenseUtils.ModDataBetweenCompanies)
                {
                    lv_wo_emp_companies.Visible = true;
                    lbl_wo_emp_companies.Visible = true;

                    Landaro.DAL.CompanyDAL c_dal = new Landaro.DAL.CompanyDAL();
                    System.Data.DataTable comaniesDt = c_dal.GetCompanyList();
                    int temp_int_tag = 0;
                    // Each company other than the active one becomes a list item, checked when its
                    // id appears in wo_emp_book_to_companies. For example, companies 1, 2 and 3
                    // with active company 1 and a stored list of {3} give item 2 unchecked and
                    // item 3 checked.
                    foreach (System.Data.DataRow row in comaniesDt.Rows)
                    {
                        object tempObj = row["Id"];
                        int temp_Id = 0;
                        // An Id that does not parse as an integer becomes 0 and is then compared
                        // with ActiveId like any other id.
                        int.TryParse(System.Convert.ToString(tempObj), out temp_Id);
                        if (temp_Id != Landaro.Utilities.GlobalVar.ActiveId)
                        {
                            // Reset for each row so that a match for one company does not carry
                            // over to the next.
                            temp_int_tag = 0;
                            // A linear search of the stored ids. The break stops at the first
                            // match.
                            foreach (int virksomhedsID in Parameters.workorder_settings.wo_emp_book_to_companies)
                            {
                                if (virksomhedsID == temp_Id)
                                {
                                    temp_int_tag = 1;
                                    break;
                                }
                            }

                            // The item key is the id as text and the display text is the NAME
                            // column. Tag holds the id as an int, so it can be read back without
                            // parsing.
                            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem = this.lv_wo_emp_companies.Items.Add(System.Convert.ToString(temp_Id), row["NAME"].ToString());
                            ultraListViewItem.Tag = temp_Id;
                            // temp_int_tag is only ever 0 or 1 at this point, so exactly one of
                            // the two branches runs.
                            if (temp_int_tag == 0)
                                ultraListViewItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                            else if (temp_int_tag == 1)
                                ultraListViewItem.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }
                else
                {
                    lv_wo_emp_companies.Visible = false;
                    lbl_wo_emp_companies.Visible = false;
                }

                #endregion
            }

            //Inventory
            if (ultraExplorerBarLeft.Groups[3].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 3 : 0;

                // The sales price method combo is bound from its type before inventory_settings is
                // loaded and its Value is set.
                System.Data.DataTable dt = new System.Data.DataTable();
                Landaro.Utilities.assemble_product_salesprice_method app = new Landaro.Utilities.assemble_product_salesprice_method();
                dt = Landaro.Utilities.SystemEnums.EnumToDataTable(app.GetType());
                cb_assemble_product_salesprice_method.DataSource = dt;
                cb_assemble_product_salesprice_method.DisplayMember = "Description";
                cb_assemble_product_salesprice_method.ValueMember = "ID";
                Parameters.inventory_settings.set_settings(_company, _user_id);//Load parameters
                cb_assemble_product_salesprice_method.Value = Parameters.inventory_settings.assemble_product_salesprice_method;

                // Matches against the location rows bound at the top of the method, which is why
                // that binding runs before any group.
                cb_inven_location.Value = Parameters.inventory_settings.default_location;
                cb_inven_count_only_active_items.Checked = Parameters.inventory_settings.count_only_active_items;

                cb_update_mobile_app_online.Checked = Parameters.inventory_settings.update_mobile_app_online;
                cb_update_web_shop_online.Checked = Parameters.inventory_settings.update_web_shop_online;

                cb_product_active_if_not_active.Checked = Parameters.inventory_settings.product_active_if_not_active;
                cb_show_product_cost_price_on_F5.Checked = Parameters.inventory_settings.show_product_cost_price_on_F5;
                cb_show_product_list_price_on_F5.Checked = Parameters.inventory_settings.show_product_list_price_on_F5;
                cb_show_product_sales_price_on_F5.Checked = Parameters.inventory_settings.show_product_sales_price_on_F5;

                // This combo's Value is set, but no item list is bound to it in this method.
                cb_assemble_product_type_on_lines.Value = Parameters.inventory_settings.assemble_product_type_on_lines;

            }

            //Buy
            if (ultraExplorerBarLeft.Groups[2].Visible)
            {
                _first_visible_tab = _user_id > 0 ? 2 : 0;

                #region BUY
                // Every control below reads from creditor_settings, so this load must come first.
                Parameters.creditor_settings.set_settings(_company, _user_id);//Load parameters
                cb_buy_book_line_discount_separately.Checked = Parameters.creditor_settings.buy_book_line_discount_separately;

                // The description, quantity, price and discount boxes are checked whatever was
                // stored, and only their _tab flags come from the settings.
                cbx_BO_description.Checked = true;
                cbx_BO_description_tab.Checked = Parameters.creditor_settings.description_field_tab;

                cbx_BO_quantity.Checked = true;
                cbx_BO_quantity_tab.Checked = Parameters.creditor_settings.quantity_field_tab;

                cbx_BO_location.Checked = Parameters.creditor_settings.location_field;
                cbx_BO_location_tab.Checked = Parameters.creditor_settings.location_field_tab;

                cbx_BO_dim.Checked = Parameters.creditor_settings.dimensions_field;
                cbx_BO_dim_tab.Checked = Parameters.creditor_settings.dimensions_field_tab;

                cbx_BO_price.Checked = true;
                cbx_BO_price_tab.Checked = Parameters.creditor_settings.price_field_tab;

                cbx_BO_discount.Checked = true;
                cbx_BO_discount_tab.Checked = Parameters.creditor_settings.discount_field_tab;

                cbx_BO_external_type.Checked = Parameters.creditor_settings.external_type_field;
                cbx_BO_external_type_tab.Checked = Parameters.creditor_settings.external_type_field_tab;

                cbx_BO_external_no.Checked = Parameters.creditor_settings.external_no_field;
                cbx_BO_external_no_tab.Checked = Parameters.creditor_settings.external_no_field_tab;

                cbx_BO_external_art.Checked = Parameters.creditor_settings.external_art_field;
                cbx_BO_external_art_tab.Checked = Parameters.creditor_settings.external_art_field_tab;

                cbx_BO_sales_price.Checked = Parameters.creditor_settings.sales_price_field;
                cbx_BO_sales_price_tab.Checked = Parameters.creditor_settings.sales_price_field_tab;

                cbx_BO_employee_ini.Checked = Parameters.creditor_settings.employee_ini;
                cbx_BO_employee_ini_tab.Checked = Parameters.creditor_settings.employee_ini_tab;

                cbx_BO_list_price.Checked = Parameters.creditor_settings.list_price;
                cbx_BO_list_price_tab.Checked = Parameters.creditor_settings.list_price_tab;

                cbx_BO_unit.Checked = Parameters.creditor_settings.line_column_unit;
                cbx_BO_unit_tab.Checked = Parameters.creditor_settings.line_column_unit_tab;

                // This combo receives a stored value without an item list being bound in this
                // method.
                cb_buy_book_item_no_finans_lines.Value = Parameters.creditor_settings.buy_book_item_no_finans_lines;

                cb_buy_book_on_closed_workorder_projekts.Checked = Parameters.creditor_settings.buy_book_on_closed_workorder_projekts;
                cb_buy_book_warning_on_closed_workorder_projekts.Checked = Parameters.creditor_settings.buy_book_warning_on_closed_workorder_projekts;

                cb_bay_book_use_same_item_no_as_finace_no.Checked = Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no;

                cb_buy_OIO_import_check_window.Checked = Parameters.creditor_settings.buy_OIO_import_check_window;
                cb_buy_use_total_check.Checked = Parameters.creditor_settings.buy_use_total_check;
                cb_buy_check_for_dimension_by_end.Checked = Parameters.creditor_settings.check_for_dimension_by_end;

                cb_purch_ctrl_n_pop_up_automatic_text_line.Checked = Parameters.creditor_settings.ctrl_n_pop_up_automatic_text_line;
                cb_purch_ctrl_n_pop_up_automatic_other_line.Checked = Parameters.creditor_settings.ctrl_n_pop_up_automatic_other_line;

                cb_print_invoice_checked_by_default.Checked = Parameters.creditor_settings.print_invoice_checked_by_default;
                cb_scan_doc_no_line_add_finance_line.Checked = Parameters.creditor_settings.scan_doc_no_line_add_finance_line;

                #endregion
            }

            //Sales
            if (ultraExplorerBarLeft.Groups[1].Visible)
            {
                // The lowest group except finance locations, so this value stands unless group 0
                // is also visible.
                _first_visible_tab = _user_id > 0 ? 1 : 0;

                #region SALES
                // Every control below reads from sales_settings, so this load must come first.
                Parameters.sales_settings.set_settings(_company, _user_id);//Load parameters

                // cb_SO_cal_avance_from gets its Value here with no list bound in this method.
                cb_SO_cal_avance_from.Value = Parameters.sales_settings.cal_avance_from;

                // The description, quantity, delivery, price and discount boxes are checked
                // whatever was stored. Each of them, like the other columns, also has a _tab flag
                // and, where present, an _upd flag read from the settings.
                cbx_SO_description.Checked = true;
                cbx_SO_description_tab.Checked = Parameters.sales_settings.description_field_tab;
                cbx_SO_description_upd.Checked = Parameters.sales_settings.description_field_upd;

                cbx_SO_quantity.Checked = true;
                cbx_SO_quantity_tab.Checked = Parameters.sales_settings.quantity_field_tab;
                cbx_SO_quantity_upd.Checked = Parameters.sales_settings.quantity_field_upd;

                cbx_SO_delivery_now.Checked = true;
                cbx_SO_delivery_now_tab.Checked = Parameters.sales_settings.delivery_now_field_tab;
                cbx_SO_delivery_now_upd.Checked = Parameters.sales_settings.delivery_now_field_upd;

                cbx_SO_location.Checked = Parameters.sales_settings.location_field;
                cbx_SO_location_tab.Checked = Parameters.sales_settings.location_field_tab;
                cbx_SO_location_upd.Checked = Parameters.sales_settings.location_field_upd;

                cbx_SO_cost_price.Checked = Parameters.sales_settings.cost_price;
                cbx_SO_cost_price_tab.Checked = Parameters.sales_settings.cost_price_tab;
                cbx_SO_cost_price_upd.Checked = Parameters.sales_settings.cost_price_upd;

                cbx_SO_list_price.Checked = Parameters.sales_settings.list_price;
                cbx_SO_list_price_tab.Checked = Parameters.sales_settings.list_price_tab;
                cbx_SO_list_price_upd.Checked = Parameters.sales_settings.list_price_upd;

                cbx_SO_avance.Checked = Parameters.sales_settings.avance;
                cbx_SO_avance_tab.Checked = Parameters.sales_settings.avance_tab;

                cbx_SO_price.Checked = true;
                cbx_SO_price_tab.Checked = Parameters.sales_settings.price_field_tab;
                cbx_SO_price_upd.Checked = Parameters.sales_settings.price_field_upd;

                cbx_SO_discount.Checked = true;
                cbx_SO_discount_tab.Checked = Parameters.sales_settings.discount_field_tab;
                cbx_SO_discount_upd.Checked = Parameters.sales_settings.discount_field_upd;

                cbx_SO_unit.Checked = Parameters.sales_settings.line_column_unit;
                cbx_SO_unit_tab.Checked = Parameters.sales_settings.line_column_unit_tab;
                cbx_SO_unit_upd.Checked = Parameters.sales_settings.line_column_unit_upd;

                cbx_SO_internal_note.Checked = Parameters.sales_settings.line_column_note;
                cbx_SO_internal_note_tab.Checked = Parameters.sales_settings.line_column_note_tab;
                cbx_SO_internal_note_upd.Checked = Parameters.sales_settings.line_column_note_upd;

                cbx_SO_dimensions.Checked = Parameters.sales_settings.dimensions_field;
                cbx_SO_dimensions_tab.Checked = Parameters.sales_settings.dimensions_field_tab;

                cbx_SO_linedate_tab.Checked = Parameters.sales_settings.linedate_field_tab;
                cbx_SO_linetype_tab.Checked = Parameters.sales_settings.linetype_field_tab;

                cb_excise_tax_caculate.Checked = Parameters.sales_settings.excise_tax_caculate;
                // cb_excise_tax_item_no is set through Value, while the two detail item combos
                // below are set through Text, so only this one is looked up as an item value.
                cb_excise_tax_item_no.Value = Parameters.sales_settings.excise_tax_item_no;

                cb_detail_diff_item_no.Text = Parameters.sales_settings.detail_diff_item_no;
                cb_detail_print_item_no.Text = Parameters.sales_settings.detail_print_item_no;
                cb_sales_color_field_itemtype_partlist.Checked = Parameters.sales_settings.color_field_itemtype_partlist;

                cb_sales_book_line_discount_separately.Checked = Parameters.sales_settings.sales_book_line_discount_separately;

                // The green and red day thresholds for subscriptions and services go to numeric
                // editors as stored, and nothing here checks their order.
                tbAbbDaysBeforeGreen.Value = Parameters.sales_settings.abbDaysBeforeGreen;
                tbAbbDaysBeforeRed.Value = Parameters.sales_settings.abbDaysBeforeRed;
                tbServiceDaysBeforeGreen.Value = Parameters.sales_settings.serviceDaysBeforeGreen;
                tbServiceDaysBeforeRed.Value = Parameters.sales_settings.serviceDaysBeforeRed;

                cb_sales_check_for_dimension_by_end.Checked = Parameters.sales_settings.check_for_dimension_by_end;
                cb_abb_desc_as_text_line.Checked = Parameters.sales_settings.abb_desc_as_text_line;

                cb_sales_ctrl_n_pop_up_automatic_text_line.Checked = Parameters.sales_settings.ctrl_n_pop_up_automatic_text_line;
                cb_sales_ctrl_n_pop_up_automatic_other_line.Checked = Parameters.sales_settings.ctrl_n_pop_up_automatic_other_line;

                cb_prompt_invoice_after_done.Checked = Parameters.sales_settings.prompt_invoice_after_done;

                cb_sales_line_splitte_closed_at_startup.Checked = Parameters.sales_settings.sales_line_splitte_closed_at_startup;

                // These flags control which prices are updated before booking, and each maps
                // one-to-one to a sales_settings field.
                cb_sales_opt_upd_line_prices_before_book.Checked = Parameters.sales_settings.opt_upd_line_prices_before_book;
                cb_sales_auto_upd_line_prices_before_book.Checked = Parameters.sales_settings.auto_upd_line_prices_before_book;
                cb_sales_upd_cost_prices_before_book.Checked = Parameters.sales_settings.upd_cost_prices_before_book;
                cb_sales_upd_list_prices_before_book.Checked = Parameters.sales_settings.upd_list_prices_before_book;
                cb_sales_upd_sales_prices_before_book.Checked = Parameters.sales_settings.upd_sales_prices_before_book;
                cb_sales_invoice_to_outlook.Checked = Parameters.sales_settings.sales_invoice_to_outlook;
                #endregion
            }

            //Finance setting on locations
            if (ultraExplorerBarLeft.Groups[0].Visible)
            {
                // Group 0 is handled last, so when it is visible it sets the starting tab to 0
                // whatever the user id.
                _first_visible_tab = 0;

                Landaro.Parameters.finance_settings.set_settings(_company, _user_id);//Load parameters
                // Finance settings are loaded before either value is read, and the tax code
                // assignment below depends on this load as well as on the bound list.
                tb_max_amount_to_round.Value = Landaro.Parameters.finance_settings.max_amount_to_round;

                // This combo's list is filled in the work order section, which runs earlier in
                // this method, or here when that section did not run.
                if (cb_finance_default_tax_code.DataSource == null)
                {
                    using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                    {
                        System.Data.DataTable tax = Landaro.DAL.db_tax_code_func.get_all_tax_code(conn.da);
                        cb_finance_default_tax_code.DataSource = tax;
                        cb_finance_default_tax_code.DisplayMember = "vat_short_code";
                        cb_finance_default_tax_code.ValueMember = "id";
                    }
                }
                // By this point the list has been bound, either by the work order group or by the
                // block above, so the stored id is matched against existing rows.
                cb_finance_default_tax_code.Value = Landaro.Parameters.finance_settings.default_tax_code;
            }

        }
    }
}
