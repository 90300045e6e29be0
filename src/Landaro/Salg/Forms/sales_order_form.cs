/*
 * Loads everything a sales order or invoice form needs: lookup data and settings, the list of
 * order heads, and the full details of one selected head. GetData runs first and fills the combo
 * boxes, currency, enum tables and settings objects from the database, using the supplied data
 * adapter. GetDataList builds the head list, filtered by the fields _debitor_no, _OrdreStatus_id
 * and _crm_info, binds it to grid_sales_order_list and activates a row. GetDataDetails then loads
 * one head and its lines by head id, binds them to Head and GridLines, and fills in missing line
 * weights where needed. It also refreshes the documents toolbar icon for the active list row.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Landaro.Salg;
using Landaro.Utilities.Enities;
using Infragistics.Win.Misc;
using Landaro.Utilities.EF;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Fills every lookup combo and cached table from the database, reading through the passed
        /// adapter, while _runWaitForm shows progress text. The settings loaded near the end must
        /// come before the label texts, the product-activation flag and the auto-complete setup
        /// that read them.
        /// </summary>
        private void GetData(SqlDataAdapter da)
        {
            // Departments
            if (!LicenseUtils.ModDepartments) { lblDepartments.Visible = false; cbDepartments.Visible = false; }

            this.KeyPreview = (true);
            Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");

            if (!LicenseUtils.ModArbejdsordre)
                ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;

            // The error account is fetched first and kept in _error_accont for later use; it does
            // not feed any combo here.
            _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);
            _error_accont = db_finance_accounts_func.get_error_account(da);

            // The same index is stored in _appendix_type and selected in cbBilagsType, so the two
            // start out in step.
            _appendix_type = 4;
            cbBilagsType.SelectedIndex = _appendix_type;

            _runWaitForm.settext1("Indlæser.. [ Debitorer ]..", 50);
            // With no debitor number set, all active debitors are loaded; otherwise only that
            // debitor's row is loaded, so _debitor_list then holds at most that customer.
            if (_debitor_no == string.Empty)
                _dt_debitor = db_debitor_func.get_all_debitor(active_status.active, null, da);
            else
                _dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, da);

            _debitor_list = new List<debitor_class.debitor>();
            _debitor_list = list_converter.make_debitor_list_from_table(_dt_debitor);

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
            _dt_tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.salg, da);
            cb_vat_code.DataSource = _dt_tax_code;
            cb_vat_code.DisplayMember = "vat_short_code";
            cb_vat_code.ValueMember = "id";

            DataTable tempdt = new DataTable();
            tempdt = db_debitor_func.get_debitor_delivery_all(da);
            // cb_delivery and cbLevering use the same DataTable instance, as cb_land and
            // cb_LevLand, and cbDim and cbDimension, do further down.
            cb_delivery.DataSource = tempdt;
            cb_delivery.DisplayMember = "delevery_name";
            cb_delivery.ValueMember = "id";
            cbLevering.DataSource = tempdt;
            cbLevering.DisplayMember = "delevery_name";
            cbLevering.ValueMember = "id";

            _runWaitForm.settext1("Indlæser.. [ Finanskonti, Lok ]..", 50);
            _dt_accounting = db_finance_accounts_func.get_all_finance_accounts(true, false, false, da);
            _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da);
            _dt_dimesions = DBDimensionerFunc.GetDimensioner();

            cb_inven_locations.DataSource = _dt_inven_locations;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";

            _dt_countries = db_addresses_func.get_active_countries(da);

            cb_land.DataSource = _dt_countries;
            cb_land.DisplayMember = "Name";
            cb_land.ValueMember = "Country_ShortName";

            cb_LevLand.DataSource = _dt_countries;
            cb_LevLand.DisplayMember = "Name";
            cb_LevLand.ValueMember = "Country_ShortName";

            // The dimension combos are bound only when the dimension module is licensed; otherwise
            // they keep whatever data source they already had.
            if (LicenseUtils.ModDim)
            {
                cbDim.DataSource = _dt_dimesions;
                cbDim.DisplayMember = "Value";
                cbDim.ValueMember = "id";

                cbDimension.DataSource = _dt_dimesions;
                cbDimension.DisplayMember = "Value";
                cbDimension.ValueMember = "id";
            }

            // Departments are only queried when licensed, which matches the hiding of the
            // department label and combo at the top of this method.
            if (LicenseUtils.ModDepartments)
            {
                _dt_departments = db_departments_func.get_all_departments(da);
                cbDepartments.DataSource = _dt_departments;
                cbDepartments.DisplayMember = "name";
                cbDepartments.ValueMember = "id";
            }

            _dt_SalesPersons = db_employees_func.get_sales_persons("Name", da);

            cb_SalesPerson.DataSource = _dt_SalesPersons;
            cb_SalesPerson.DisplayMember = "Name";
            cb_SalesPerson.ValueMember = "Id";

            // A separate connection named after the form is opened just to read active app users,
            // and the using block disposes it straight afterwards.
            using (var conn = new db_conn(Name))
            {

                dt_appusers = db_app_users_func.get_all_active_users(conn.da);
            }

            using (LandaroStdDirectoriesEntities direntities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Task types are limited to the active company and sorted by name, then
                // materialised with ToList before the context is disposed, so the combo binds to
                // an in-memory list.
                _TaskTypes = direntities.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
            }
            CbTaskType.DataSource = _TaskTypes;
            CbTaskType.DisplayMember = "name";
            CbTaskType.ValueMember = "type_id";


            _runWaitForm.settext1("Indlæser.. [ Priskoder ]..", 50);
            // DataSource, cb_sales_price_code
            _dt_sales_price_code = DBPrisKodeFunc.GetAllVareSalgPrisKode();
            cbPrisKode.DataSource = _dt_sales_price_code;
            cbPrisKode.DisplayMember = "PrisKode";
            cbPrisKode.ValueMember = "PrisKode";

            // These defaults are set before the currency lookup, which returns the rate, the
            // decimal rate and the refreshed currency table through out parameters.
            _valuta_kurs = 100;
            _valuta_kurs_decimal = 1;
            _valuta_label = GlobalVar.ActiveStdValuta;

            _runWaitForm.settext1("Indlæser.. [ Valuta ]..", 50);
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

            // Order processing
            order_processing order_processing = new order_processing();

            DataTable dt_order_processing = new DataTable();
            // Each enum is turned into a DataTable with ID and Description columns, which the
            // combos use as value and display members.
            dt_order_processing = SystemEnums.EnumToDataTable(order_processing.GetType());

            cb_order_processing.DataSource = dt_order_processing;
            cb_order_processing.DisplayMember = "Description";
            cb_order_processing.ValueMember = "ID";

            // Invoice types
            WorkOrderInvoiceType invoice_order_processing = new WorkOrderInvoiceType();

            DataTable dt_invoice_order_processing = new DataTable();
            dt_invoice_order_processing = SystemEnums.EnumToDataTable(invoice_order_processing.GetType());

            cb_invoice_type.DataSource = dt_invoice_order_processing;
            cb_invoice_type.DisplayMember = "Description";
            cb_invoice_type.ValueMember = "ID";

            // FakturaLineTypes
            _runWaitForm.settext1("Indlæser.. [ Fakturatyper ]..", 50);
            _FakturaLineTypes = new FakturaLineTypes();
            _dt_faktura_line_types = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());

            // Only "Faktura" (0) and "Orders" (1) are mapped; any other _form_type leaves formType
            // at its current value.
            switch (_form_type)
            {
                case "Faktura":
                    this.formType = 0;
                    break;
                case "Orders":
                    this.formType = 1;
                    break;
            }

            // Each settings object is filled for the active company and current user, and later
            // steps in this method read these objects.
            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            mps_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            sales_translate.get_translation(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            LblAlfa1.Text = sales_translate.Text1;
            LblAlfa2.Text = sales_translate.Text2;
            LblAlfa3.Text = sales_translate.Text3;
            LblAlfa4.Text = sales_translate.Text4;
            LblAlfa5.Text = sales_translate.Text5;

            _product_active_if_not_active = false;
            // If the setting's text does not parse as a bool, TryParse sets the flag to false.
            bool.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);

            // Products Lines Auto Complete via Combobox
            if (sales_settings.sales_product_lines_auto_complete)
            {
                // The product and finance-account search lists, the lines grid and the combo are
                // connected only when line auto-complete is enabled in the sales settings.
                Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                Product_LineSearch.FinancialAccountSearchList = LineSearch.FinancialAccountsLineSearch();
                Product_LineSearch.Grid = this.GridLines;
                Product_LineSearch.Combo = this.CbProductsOnLines;
            }

            // Documents
            _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

            _runWaitForm.settext1("Indlæser.. [ Data ]..", 50);
        }

        /// <summary>
        /// Rebuilds the head list, binds it to grid_sales_order_list and activates a row; a
        /// non-negative _selectSpecifikRow picks that row, and otherwise the first row is used.
        /// </summary>
        private void GetDataList(int _selectSpecifikRow, SqlDataAdapter da)
        {
            _bs_heads_list = new BindingSource();
            _ds_heads_list = new DataSet();

            // The query is chosen by the filters that are present: no debitor gives all heads. A
            // debitor with a negative status gives that debitor's heads. A status of 0 or more
            // without CRM info uses the status-only overload, and each further positive CRM id
            // (contact, then activity, then temp voucher number) selects an overload that adds
            // that filter.
            if (_debitor_no == string.Empty)
                _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp(null, da);
            else
            {
                if (_OrdreStatus_id >= 0)
                {
                    if (_crm_info != null)
                    {
                        if (_crm_info.crm_contacts_id > 0)
                        {
                            if (_crm_info.crm_activitys_id > 0)
                            {
                                if (_crm_info.sales_tmp_bilagsnr > 0) _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, _crm_info.crm_contacts_id, _crm_info.crm_activitys_id, _crm_info.sales_tmp_bilagsnr, da);
                                else _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, _crm_info.crm_contacts_id, _crm_info.crm_activitys_id, da);
                            }
                            else _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, _crm_info.crm_contacts_id, da);
                        }
                        else _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, da);
                    }
                    else _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(_debitor_no, _OrdreStatus_id, da);
                }
                else _dt_heads_list = db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no(_debitor_no, da);

            }

            // The DataMember must equal the table name of _dt_heads_list, which must match
            // _head_table_name, or the BindingSource will not find the table in the DataSet.
            _ds_heads_list.Tables.Add(_dt_heads_list);
            _ds_heads_list.AcceptChanges();
            _bs_heads_list.DataSource = _ds_heads_list;
            _bs_heads_list.DataMember = _head_table_name;


            grid_sales_order_list.SetDataBinding(_bs_heads_list, "");
            binding_head_table_list();

            // Switches toolbar tools by two pipe-separated lists of tool keys, for the list view
            // state.
            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);

            try
            {
                // The selection and active row are cleared first, so only the row chosen below
                // ends up selected.
                grid_sales_order_list.Selected.Rows.Clear();
                grid_sales_order_list.ActiveRow = null;



                if (_selectSpecifikRow >= 0 && grid_sales_order_list.Rows.Count > 0)
                {
                    // An index below the last row is activated directly; the last index or
                    // anything beyond goes to select_last_row. With 5 rows, index 2 activates row
                    // 2, while index 4 or 9 selects the last row.
                    if (_selectSpecifikRow < grid_sales_order_list.Rows.Count - 1)
                    {
                        grid_sales_order_list.Rows[_selectSpecifikRow].Activate();
                        grid_sales_order_list.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else GridFunction.select_last_row(grid_sales_order_list, null);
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
            catch (Exception ex)
            {
                // The timestamp has "/" and spaces turned into "_" and ":" removed before it is
                // passed to the error log together with the exception.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs GetData (#ActivateRow)", ex, "");
            }
        }

        /// <summary>
        /// Loads one head by id into Head and _bs_head, reads the customer's VAT-inclusive price
        /// flag, then loads and binds its lines. Lines that have a net weight but no gross weight
        /// are written back with weights rebuilt from product data, then the lines are reloaded and
        /// the head totals recalculated.
        /// </summary>
        private void GetDataDetails(int _hvd_id, db_conn conn)
        {
            try
            {
                _bs_head = new BindingSource();
                _ds_head = new DataSet();
                _dt_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_hvd_id, conn.da);

                _head_list = null;
                _head_list = list_converter.make_sales_head_data_list_from_table(_dt_head);

                // The grid is unbound before it gets the new list so that no rows from the last
                // head are left in it.
                Head.DataSource = null;
                if (_head_list.Count > 0)
                {
                    if(_help_grids_visible) Head.Visible = true;
                    Head.DataSource = _head_list;
                }
                else
                {
                    if (_help_grids_visible) Head.Visible = true;
                }

                _ds_head.Tables.Add(_dt_head);
                _ds_head.AcceptChanges();
                _bs_head.DataSource = _ds_head;
                _bs_head.DataMember = _head_table_name;

                binding_head_table();

                // Tjek debitor for prisvisning med/uden moms
                line_price_with_VAT = false;

                if (_head_list != null && _head_list.Count > 0)
                {
                    DataTable dt_deb_detail = db_debitor_func.get_debitor_by_debitor_no(_head_list[0].FakKundeNr, conn.da);

                    if (dt_deb_detail.Rows.Count > 0)
                    {
                        bool.TryParse(dt_deb_detail.Rows[0]["InclMoms"].ToString(), out line_price_with_VAT);
                    }
                }

                // Lines
                _bs_lines = new BindingSource();
                _ds_lines = new DataSet();
                GridLines.DataSource = null;

                _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, conn.da);
                // For id 0 the returned rows are dropped, so a new head shows an empty lines grid
                // while the table still keeps its schema for binding.
                if (_hvd_id == 0) _dt_lines.Rows.Clear();

                bool _update = false;

                foreach (DataRow dr in _dt_lines.Rows)
                {
                    // For bagudkompatibilitet
                    if ((dr["NetWeight"] != null && dr["NetWeight"] != DBNull.Value) &&
                        (dr["GrossWeight"] == null || dr["GrossWeight"] == DBNull.Value))
                    {
                        _update = true;

                        dr["NetWeight"] = 0.00m;
                        dr["GrossWeight"] = 0.00m;

                        if (!string.IsNullOrEmpty(Convert.ToString(dr["VareNr"])))
                        {
                            _product = db_products_func.get_product_by_no(Convert.ToString(dr["VareNr"]), false, conn.da, conn.cn);
                            if (_product.Rows.Count > 0)
                            {
                                decimal _quantity = 0;
                                // A quantity or weight that does not parse counts as 0, which
                                // makes that weight 0.
                                decimal.TryParse(Convert.ToString(dr["Antal"]), out _quantity);

                                decimal _VaegtPrEnhed = 0;
                                decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out _VaegtPrEnhed);

                                decimal _GrossWeightPerUnit = 0;
                                decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out _GrossWeightPerUnit);

                                dr["NetWeight"] = _quantity * _VaegtPrEnhed;
                                dr["GrossWeight"] = _quantity * _GrossWeightPerUnit;
                            }
                        }
                    }

                    if(_update)
                    {
                        // The row is written back by its "id" key through the open connection of
                        // conn.
                        int res = ToolLib.DbFunctionsAll.DoUpdate_DataRow(dr, (int)DataFunctions.UpdateType.Select, true, "id", conn.cn);
                    }
                }

                if (_update)
                {
                    // After write-backs the lines are reread so that the grid shows the stored
                    // values; for id 0 the rows are cleared again as above.
                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, conn.da);
                    if (_hvd_id == 0) _dt_lines.Rows.Clear();
                }

                _ds_lines.Tables.Add(_dt_lines);
                _ds_lines.AcceptChanges();
                _bs_lines.DataSource = _ds_lines;
                _bs_lines.DataMember = _line_table_name;

                GridLines.SetDataBinding(_bs_lines, "");
                GridLines.Refresh();

                // Head totals are recalculated only when some line weights were rewritten.
                if (_update)
                    calc_head_totals(conn.cn);

                #region Documents
                // Documents are looked up by the active list row's customer number and voucher
                // number; the count comes back by ref and decides which icon RibbonMenu shows.
                // With no active row, the plain documents icon is set.
                if (grid_sales_order_list.ActiveRow != null)
                {
                    bool _exist_documents = false;
                    int _count_documents = 0;

                    _exist_documents = db_documents_func.document_exist(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), Convert.ToInt32(documentSendingOption.AsAttachment), Convert.ToInt32(docParentTypes.debitor), grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da, ref _count_documents);
                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", _exist_documents, _count_documents, _image_documents_exits, _image_documents);
                }
                else
                {
                    ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure while loading is shown to the user as the full exception text in a
                // message box, and the grids keep whatever binding they had reached at that point.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
