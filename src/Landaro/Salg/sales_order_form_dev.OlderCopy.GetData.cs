/*
 * Fills a sales order form with the data it shows, working from one SqlDataAdapter that the caller
 * passes to every query. get_data runs once to load lookup tables into the combo boxes, read
 * settings and set defaults, while updating the wait form's text between steps. get_data_list
 * loads the list of order headers for the list grid and chooses the row to select. get_date_one
 * loads one header and its lines by id from either the archive or the working tables, chosen by
 * is_archive, and calls binding_head_table to bind the header's fields to the edit controls. The
 * lookups must be loaded before a header is bound, because several bound combos read their Value
 * against those lists.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;

using Landaro.Forms;
using LicensingManager;
using GlobalCacheAll;
using MenuToolLib;
using Z.BulkOperations;
using ToolLib;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {

        private void get_data(SqlDataAdapter da)
        {
            // When the departments module is not licensed, its label and combo are hidden, and the
            // department data and binding further down are skipped as well.
            if (!LicenseUtils.ModDepartments)
            {
                lblDepartments.Visible = false;
                cbDepartments.Visible = false;
            }

            KeyPreview = true;
            // Registers a license with the bulk-operations library so that its later calls can
            // run.
            Z.BulkOperations.LicenseManager.AddLicense("<LICENSE_NAME>", "<LICENSE_KEY>");
            if (!LicenseUtils.ModArbejdsordre) ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;

            _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);

            // The error finance account is kept in a field for use elsewhere in the form.
            _error_accont = db_finance_accounts_func.get_error_account(da);

            // Bilags type index 4 is the default for a new voucher, and it is also written to the
            // combo.
            _appendix_type = 4;
            cbBilagsType.SelectedIndex = _appendix_type;

            _runWaitForm.settext1("Indlæser.. [ Debitorer ]..", 50);

            // An empty debtor number means the form serves all debtors, of any active status;
            // otherwise only that one debtor is loaded.
            if (_debitor_no == string.Empty)
                _dt_debitor = db_debitor_func.get_all_debitor(active_status.All, null, da);
            else
                _dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, da);

            _dt_deb_group = db_debitor_func.get_all_debitor_groups(da);
            cbGruppe.DataSource = _dt_deb_group;
            cbGruppe.DisplayMember = "Navn";
            cbGruppe.ValueMember = "GruppeNr";

            _runWaitForm.settext1("Indlæser.. [ Betalingsterm ]..", 50);
            _dt_payment = db_payment_func.get_all_payment_terms(da);
            cbBetaling.DataSource = _dt_payment;
            cbBetaling.DisplayMember = "Tekst";
            cbBetaling.ValueMember = "Nr";

            _dt_tax_code = new DataTable();
            _dt_tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Sales, da);
            cb_vat_code.DataSource = _dt_tax_code;
            cb_vat_code.DisplayMember = "vat_short_code";
            cb_vat_code.ValueMember = "id";

            DataTable _dt_delivery = new DataTable();
            _dt_delivery = db_debitor_func.get_debitor_delivery_all(da);

            cb_delivery.DataSource = _dt_delivery;
            cb_delivery.DisplayMember = "delevery_name";
            cb_delivery.ValueMember = "id";

            // Both delivery combos use the same DataTable instance, so a row added to or removed
            // from it shows up in both lists.
            cbLevering.DataSource = _dt_delivery;
            cbLevering.DisplayMember = "delevery_name";
            cbLevering.ValueMember = "id";

            _runWaitForm.settext1("Indlæser.. [ Finanskonti, Lok ]..", 50);

            _dt_accounting = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);
            _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da);
            // The dimensions are read without the shared adapter, and they are only shown in the
            // combos when the dimension module is licensed.
            _dt_dimesions = DBDimensionerFunc.GetDimensioner();

            cb_inven_locations.DataSource = _dt_inven_locations;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";

            _dt_countries = db_addresses_func.get_all_countries(da);

            cb_land.DataSource = _dt_countries;
            cb_land.DisplayMember = "Name";
            cb_land.ValueMember = "Country_ShortName";

            if (LicenseUtils.ModDim)
            {
                cbDim.DataSource = _dt_dimesions;
                cbDim.DisplayMember = "Value";
                cbDim.ValueMember = "id";

                cbDimension.DataSource = _dt_dimesions;
                cbDimension.DisplayMember = "Value";
                cbDimension.ValueMember = "id";
            }

            if (LicenseUtils.ModDepartments)
            {
                _dt_departments = db_departments_func.get_all_departments(da);
                cbDepartments.DataSource = _dt_departments;
                cbDepartments.DisplayMember = "name";
                cbDepartments.ValueMember = "id";
            }

            _runWaitForm.settext1("Indlæser.. [ Priskoder ]..", 50);
            _dt_sales_price_code = DBPrisKodeFunc.GetAllVareSalgPrisKode();
            cbPrisKode.DataSource = _dt_sales_price_code;
            cbPrisKode.DisplayMember = "PrisKode";
            // Price codes use the code itself as both display text and value, so the stored
            // DebPrisKode matches the visible text.
            cbPrisKode.ValueMember = "PrisKode";

            // The rate starts at 100 and 1, the same rate in two scales, and the label starts as
            // the active standard currency before the lookup below returns the actual values.
            _valuta_kurs = 100.00m;
            _valuta_kurs_decimal = 1.00m;
            _valuta_label = GlobalVar.ActiveStdValuta;
            _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);

            // The currency table is passed in and returned through an out parameter, so the field
            // holds whatever table the lookup returns.
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

            _runWaitForm.settext1("Indlæser.. [ Ordrestatus ]..", 50);
            OrdreStatus o_e = new OrdreStatus();
            DataTable o_dt = new DataTable();
            o_dt = SystemEnums.EnumToDataTable(o_e.GetType());
            // Rows whose id is 5 are removed from the order status list. The loop walks backwards
            // so that removing a row does not shift the rows still to be checked.
            for (Int32 i = o_dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow r = o_dt.Rows[i];
                if ((int)r["id"] == 5) r.Delete();
            }
            cbOrdreStatus.DataSource = o_dt;
            cbOrdreStatus.DisplayMember = "Description";
            // The ValueMember is written "ID" while the filter above reads "id"; DataTable column
            // lookup by name ignores case when there is no exact match.
            cbOrdreStatus.ValueMember = "ID";


            //cb_order_processing
            order_processing _e_order_processing_status = new order_processing();
            DataTable _dt_order_processing_status = new DataTable();
            _dt_order_processing_status = SystemEnums.EnumToDataTable(_e_order_processing_status.GetType());
            cb_order_processing.DataSource = _dt_order_processing_status;
            cb_order_processing.DisplayMember = "Description";
            cb_order_processing.ValueMember = "ID";

            //cb_invoice_type
            ProjectInvoiceType _e_cb_invoice_type = new ProjectInvoiceType();
            DataTable _dt_cb_invoice_type = new DataTable();
            _dt_cb_invoice_type = SystemEnums.EnumToDataTable(_e_cb_invoice_type.GetType());
            cb_invoice_type.DataSource = _dt_cb_invoice_type;
            cb_invoice_type.DisplayMember = "Description";
            cb_invoice_type.ValueMember = "ID";


            _runWaitForm.settext1("Indlæser.. [ Fakturatyper ]..", 50);

            _FakturaLineTypes = new FakturaLineTypes();
            // The invoice line types are kept only as a table, not bound here.
            _dt_faktura_line_types = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());

            // Only "Faktura" (0) and "Orders" (1) set formType; any other form type leaves
            // formType at its current value.
            switch (_form_type)
            {
                case "Faktura":
                    formType = 0;
                    break;
                case "Orders":
                    formType = 1;
                    break;
                default:
                    break;
            }

            // Uddata og parametre

            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            _product_active_if_not_active = false;
            // The flag starts as false, and TryParse leaves it false whenever the setting's text
            // is not "True" or "False".
            bool.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);

            // The two document icons are loaded once here so that get_date_one can swap between
            // them without reading the files again.
            _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + @"\MenuImages");
            _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + @"\MenuImages");
            _runWaitForm.settext1("Indlæser.. [ Data ]..", 50);
        }

        /// <summary>
        /// Rebuilds the order header list. _selectSpecifikRow is the row index to select
        /// afterwards, and a negative value selects the first row.
        /// </summary>
        private void get_data_list(int _selectSpecifikRow, SqlDataAdapter da)
        {
            _bs_heads_list = new BindingSource();
            _ds_heads_list = new DataSet();

            // With no debtor, every header is listed, from the archive or the working table. With
            // a debtor, only working-table headers are searched, whatever is_archive holds.
            if (_debitor_no == string.Empty)
            {
                if (is_archive) _dt_heads_list = db_salgsbilag_func.get_all_fakhvd(da);
                else _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp(da);
            }
            else
            {
                // A status id of zero or more filters by status. The CRM contact, activity and
                // bilags number each narrow the query further, but only when positive and when
                // every earlier one is positive too. For example, contact 7, activity 0 and bilags
                // number 12 use the contact-only overload.
                if (_OrdreStatus_id >= 0)
                {
                    if (_crm_info != null)
                    {
                        if (_crm_info.crm_contacts_id > 0)
                        {
                            if (_crm_info.crm_activitys_id > 0)
                            {
                                if (_crm_info.sales_tmp_bilagsnr > 0)
                                    _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, _crm_info.crm_contacts_id, _crm_info.crm_activitys_id, _crm_info.sales_tmp_bilagsnr, da);
                                else
                                    _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, _crm_info.crm_contacts_id, _crm_info.crm_activitys_id, da);
                            }
                            else
                                _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, _crm_info.crm_contacts_id, da);
                        }
                        else
                            _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, da);
                    }
                    else
                        _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, da);
                }
                else
                    _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no(_debitor_no, da);
            }

            
            // Tables.Add throws if the table already belongs to another DataSet, so each query
            // must return a table not already held by one.
            _ds_heads_list.Tables.Add(_dt_heads_list);
            _ds_heads_list.AcceptChanges();
            _bs_heads_list.DataSource = _ds_heads_list;
            // The DataMember must equal the name of the table returned above, or the binding
            // source finds no list to show.
            _bs_heads_list.DataMember = _head_table_name;
            grid_sales_order_list.SetDataBinding(_bs_heads_list, "");
            // binding_head_table_list is called after SetDataBinding, so the grid already has its
            // bound columns when it runs.
            binding_head_table_list();

            // The first pipe-separated list and the second list name different toolbar tools,
            // which this state change sets in the two opposite ways.
            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
            try
            {
                // The selection and active row are cleared first, so only the row chosen below
                // ends up selected.
                grid_sales_order_list.Selected.Rows.Clear();
                grid_sales_order_list.ActiveRow = null;
                if (_selectSpecifikRow >= 0 && grid_sales_order_list.Rows.Count > 0)
                {
                    // An index below the last row is selected directly; the last row itself or any
                    // higher index goes to select_last_row. With 10 rows, index 3 selects row 3,
                    // while index 9 or 15 selects the last row.
                    if (_selectSpecifikRow < (grid_sales_order_list.Rows.Count) - 1)
                    {
                        grid_sales_order_list.Rows[_selectSpecifikRow].Activate();
                        grid_sales_order_list.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else
                        GridFunction.select_last_row(grid_sales_order_list, null);
                }
                else
                {
                    if (grid_sales_order_list.Rows.Count > 0)
                    {
                        grid_sales_order_list.Rows[0].Activate();
                        grid_sales_order_list.Rows[0].Selected = true;
                    }
                }
            }
            catch (Exception _e)
            {
                // The timestamp is made usable in a file name by turning slashes and spaces into
                // underscores and dropping colons.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrderNew.cs GetData (#ActivateRow)", _e,"");
            }
            
        }

        /// <summary>
        /// Loads one voucher by header id into the header grid, the bound edit controls and the
        /// lines grid, then sets the documents icon. Any exception stops the remaining steps and is
        /// shown in a message box.
        /// </summary>
        private void get_date_one(int _hvd_id, SqlDataAdapter da)
        {
            try
            {
                _bs_head = new BindingSource();
                _ds_head = new DataSet();

                #region read header
                // The archive and working headers are converted by different list converters, but
                // both fill the same _head_list used by the Head grid.
                if (is_archive)
                {
                    _dt_head = db_salgsbilag_func.get_all_fakhvd_by_id(_hvd_id, da);
                    _head_list = null;
                    _head_list = list_converter.make_sales_head_archive_data_list_from_table(_dt_head);
                }
                else
                {
                    _dt_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_hvd_id, da);
                    _head_list = null;
                    _head_list = list_converter.make_sales_head_data_list_from_table(_dt_head);
                }

                // The grid's source is cleared first, so a header id with no match leaves the grid
                // empty and does not show the previous voucher.
                Head.DataSource = null;

                if (_head_list.Count > 0)
                {
                    if (_help_grids_visible) Head.Visible = true;
                    Head.DataSource = _head_list;
                }
                else
                {
                    if (_help_grids_visible) Head.Visible = true;
                }

                // Like the list, the header table has to be named _head_table_name, because the
                // binding source selects it by that DataMember.
                _ds_head.Tables.Add(_dt_head);
                _ds_head.AcceptChanges();
                _bs_head.DataSource = _ds_head;
                _bs_head.DataMember = _head_table_name;

                // The header controls are bound only after _bs_head points at the new DataSet;
                // binding earlier would leave them on the old voucher.
                binding_head_table();
                #endregion

                // Indlæs Debitoroplysninger
                line_price_with_VAT = false;
                // line_price_with_VAT is reset to false first, so it stays false when there is no
                // header, the debtor is missing, or InclMoms cannot be parsed.
                if (_head_list != null && _head_list.Count > 0)
                {
                    // This local table shadows the _dt_debitor field, so the debtor list loaded in
                    // get_data is left unchanged.
                    DataTable _dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_head_list[0].FakKundeNr, da);
                    if (_dt_debitor.Rows.Count > 0)
                    {
                        bool.TryParse(_dt_debitor.Rows[0]["InclMoms"].ToString(), out line_price_with_VAT);
                    }
                }

                #region read lines
                _bs_lines = new BindingSource();
                _ds_lines = new DataSet();

                gridLines.DataSource = null;

                if (is_archive)
                {
                    _dt_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_hvd_id, da);
                }
                else
                {
                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, da);
                }

                // Header id 0 stands for a new voucher, so any rows returned are dropped while the
                // table keeps its columns, giving an empty lines grid with the usual layout.
                if (_hvd_id == 0)
                {
                    _dt_lines.Rows.Clear();
                }
                // AcceptChanges marks the loaded lines as unchanged, so later change tracking only
                // sees edits made in the form.
                _dt_lines.AcceptChanges();
                _ds_lines.Tables.Add(_dt_lines);
                _ds_lines.AcceptChanges();

                _bs_lines.DataSource = _ds_lines;
                _bs_lines.DataMember = _line_table_name;

                gridLines.SetDataBinding(_bs_lines, "");
                gridLines.Refresh();
                
                #endregion

                // The documents icon is driven by the row active in the list grid, not by _hvd_id.
                // It looks up that row's debtor number and bilags number, and shows the plain icon
                // when no row is active.
                if (grid_sales_order_list.ActiveRow != null)
                {
                    bool _img_b = false;
                    _img_b = db_documents_func.document_exist(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), da);
                    if (_img_b)
                    {
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents_exits;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                    }
                }
                else
                {
                    ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                }
            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message);
            }
            
        }

        /// <summary>
        /// Rebinds every header control to _bs_head, and each binding calls ReadValue so the
        /// control shows the current header at once. Errors are shown in a message box, and any
        /// bindings added before the failure stay in place.
        /// </summary>
        private void binding_head_table()
        {
            try
            {
                // Clearing the bindings in these group boxes first matters because WinForms throws
                // when a second binding is added to the same property of a control.
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbDebinfo);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gb_detail_fak);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbDebinfoLev);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gbTotaler);
                ToolLib.DbFunctionsAll.ClearBindingInControl(gb_emailadr);

                eCompany.DataBindings.Add("Text", _bs_head, "Company").ReadValue();
                cbFakKundeNr.DataBindings.Add("Text", _bs_head, "FakKundeNr").ReadValue();
                tbFakNavn.DataBindings.Add("Text", _bs_head, "FakKundeNavn").ReadValue();
                tbFakAtt.DataBindings.Add("Text", _bs_head, "FakKundeAtt").ReadValue();
                tbFakAdr1.DataBindings.Add("Text", _bs_head, "FakKundeAdr1").ReadValue();
                tbFakAdr2.DataBindings.Add("Text", _bs_head, "FakKundeAdr2").ReadValue();
                tbFakPostNr.DataBindings.Add("Text", _bs_head, "FakKundePostNr").ReadValue();
                tbFakBy.DataBindings.Add("Text", _bs_head, "FakKundeBy").ReadValue();
                // The country combo binds Value against Country_ShortName, so the header stores
                // the short country code and not the name.
                cb_land.DataBindings.Add("Value", _bs_head, "FakKundeLand").ReadValue();

                tbBilagsnr.DataBindings.Add("Text", _bs_head, "BilagsNr").ReadValue();
                // This date picker, and the later ones handled the same way, have their bindings
                // cleared directly here before they are bound again.
                cbBilagsDato.DataBindings.Clear();
                cbBilagsDato.DataBindings.Add("Value", _bs_head, "BilagsDato").ReadValue();
                // Text and Value of the status combo are bound to separate columns, so the header
                // stores both the status text and its id.
                cbOrdreStatus.DataBindings.Add("Text", _bs_head, "OrdreStatus").ReadValue();
                cbOrdreStatus.DataBindings.Add("Value", _bs_head, "OrdreStatus_id").ReadValue();
                cb_invoice_type.DataBindings.Add("Value", _bs_head, "invoice_type").ReadValue();
                // BilagsType is bound as a SelectedIndex, so the stored number must match the
                // item's position in the combo.
                cbBilagsType.DataBindings.Add("SelectedIndex", _bs_head, "BilagsType").ReadValue();
                cbBetaling.DataBindings.Add("Text", _bs_head, "BetalBetTxt").ReadValue();
                cbBetaling.DataBindings.Add("Value", _bs_head, "BetalBetNr").ReadValue();
                cbPrisKode.DataBindings.Add("Text", _bs_head, "DebPrisKode").ReadValue();
                // The dimension combo is bound whether or not the dimension module is licensed,
                // though its list is only filled when it is.
                cbDimension.DataBindings.Add("Value", _bs_head, "Dim").ReadValue();
                cbGruppe.DataBindings.Add("Value", _bs_head, "FakKundeGruppe").ReadValue();
                cbForfald.DataBindings.Clear();
                cbForfald.DataBindings.Add("Value", _bs_head, "ForfaldsDato").ReadValue();
                tbEAN.DataBindings.Add("Text", _bs_head, "EANNr").ReadValue();
                tbEankontakt.DataBindings.Add("Text", _bs_head, "EANKontakt").ReadValue();

                // The check boxes turn on formatting and write back only on validation, so a click
                // reaches the header row once the control is validated.
                cb_PDFFak.DataBindings.Add("Checked", _bs_head, "PDFviaEmail", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cb_EFak.DataBindings.Add("Checked", _bs_head, "OIO_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();
                cb_PrintFak.DataBindings.Add("Checked", _bs_head, "print_invoice", true, DataSourceUpdateMode.OnValidation).ReadValue();

                tbx_email_s_default.DataBindings.Add("Text", _bs_head, "PDFEmail").ReadValue();
                tbx_email_s_offer.DataBindings.Add("Text", _bs_head, "email_s_offer").ReadValue();
                tbx_email_s_order.DataBindings.Add("Text", _bs_head, "email_s_order").ReadValue();
                tbx_email_s_delivery_note.DataBindings.Add("Text", _bs_head, "email_s_delivery_note").ReadValue();
                tbx_email_s_book.DataBindings.Add("Text", _bs_head, "email_s_book").ReadValue();
                
                tbOrdreReference.DataBindings.Add("Text", _bs_head, "OrdreReference").ReadValue();
                tbKundeRef.DataBindings.Add("Text", _bs_head, "KundeReference").ReadValue();
                tbEanFinKonto.DataBindings.Add("Text", _bs_head, "FinansKontoNo").ReadValue();

                Tbx_LevKundeNr.DataBindings.Add("Text", _bs_head, "LevKundeNr").ReadValue();
                tbLevNavn.DataBindings.Add("Text", _bs_head, "LevKundeNavn").ReadValue();
                tbLevAtt.DataBindings.Add("Text", _bs_head, "LevKundeAtt").ReadValue();
                tbLevAdr1.DataBindings.Add("Text", _bs_head, "LevKundeAdr1").ReadValue();
                tbLevAdr2.DataBindings.Add("Text", _bs_head, "LevKundeAdr2").ReadValue();
                tbLevPostNr.DataBindings.Add("Text", _bs_head, "LevKundePostNr").ReadValue();
                tbLevBy.DataBindings.Add("Text", _bs_head, "LevKundeBy").ReadValue();

                Tbx_LevEmail.DataBindings.Add("Text", _bs_head, "LevKundeEmail").ReadValue();
                Tbx_LevTlf.DataBindings.Add("Text", _bs_head, "LevKundeTlf").ReadValue();
                Tbx_LevMobil.DataBindings.Add("Text", _bs_head, "LevKundeMobil").ReadValue();

                cbLevDato.DataBindings.Clear();
                cbLevDato.DataBindings.Add("Value", _bs_head, "LeveringsDato").ReadValue();

                tbAlfa1.DataBindings.Add("Text", _bs_head, "Alfa1").ReadValue();
                tbAlfa2.DataBindings.Add("Text", _bs_head, "Alfa2").ReadValue();
                tbAlfa3.DataBindings.Add("Text", _bs_head, "Alfa3").ReadValue();

                cb_order_processing.DataBindings.Add("Value", _bs_head, "order_processing").ReadValue();
                cb_vat_code.DataBindings.Add("Value", _bs_head, "tax_code").ReadValue();
                // The delivery combo binds Text to the delivery name and Value to delivery_id,
                // matching its display and value members from get_data.
                cb_delivery.DataBindings.Add("Text", _bs_head, "Levering").ReadValue();
                cb_delivery.DataBindings.Add("Value", _bs_head, "delivery_id").ReadValue();
                
                tb_invoice_text.DataBindings.Add("Text", _bs_head, "not_detail_line_text").ReadValue();
                tb_invoice_amount.DataBindings.Add("Text", _bs_head, "not_detail_line_amount").ReadValue();

                // Follows the same license check as get_data, which only gives the departments
                // combo a list when the module is licensed.
                if (LicenseUtils.ModDepartments)
                {
                    cbDepartments.DataBindings.Add("Value", _bs_head, "department").ReadValue();
                }

                tbSubtotal.DataBindings.Add("Text", _bs_head, "Subtotal").ReadValue();
                // Each totals editor is formatted after its binding is added, and this is repeated
                // for every amount and percentage field below.
                tools.format_bound_ultra_text_editor(tbSubtotal);

                tbBundRabatPct.DataBindings.Add("Text", _bs_head, "BundRabatPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbBundRabatPct);

                tbFragt.DataBindings.Add("Text", _bs_head, "Fragt").ReadValue();
                tools.format_bound_ultra_text_editor(tbFragt);

                tbAfgiftPrFaktura.DataBindings.Add("Text", _bs_head, "excise_tax_hvd").ReadValue();
                tools.format_bound_ultra_text_editor(tbAfgiftPrFaktura);

                tbMomspligtigt.DataBindings.Add("Text", _bs_head, "Momspligtigt").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomspligtigt);

                tbMomsPct.DataBindings.Add("Text", _bs_head, "MomsPct").ReadValue();
                tools.format_bound_ultra_text_editor(tbMomsPct);

                tbMoms.DataBindings.Add("Text", _bs_head, "Moms").ReadValue();
                tools.format_bound_ultra_text_editor(tbMoms);

                tbTotal.DataBindings.Add("Text", _bs_head, "Ialt").ReadValue();
                tools.format_bound_ultra_text_editor(tbTotal);

                // The cash discount editor has its bindings cleared directly before binding, as
                // with the date pickers above.
                tbRabatblb.DataBindings.Clear();
                tbRabatblb.DataBindings.Add("Text", _bs_head, "KontantRabat").ReadValue();
                tools.format_bound_ultra_text_editor(tbRabatblb);

                tbOpgInfoToThisInvoiceTxt.DataBindings.Add("Text", _bs_head, "popuptext_invoice").ReadValue();


            }
            catch (Exception _e)
            {
                MessageBox.Show(_e.Message);
            }
            
        }

    }
}
