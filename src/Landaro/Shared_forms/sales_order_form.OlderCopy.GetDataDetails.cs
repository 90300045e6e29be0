/*
 * Fills the sales order form with its lookup data, its list of order headers and the header and
 * lines of one chosen document. OrderDetailData binds the form's combo boxes from the data
 * adapter, cached lists and enum tables, then loads the per-company settings and texts that later
 * code reads. MainListData builds the header list, narrows it to one customer and CRM context when
 * no document number is set, binds it to GridOrders and can reselect a row. GetDataDetails loads
 * one header and its lines through the given connection, fills in missing line weights from the
 * product data and writes them back, then refreshes the totals and the documents button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Net.Mail;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Drawing.Printing;
using System.Runtime.InteropServices;



using GlobalFormLib;
using TouchKeyBoard;

using Landaro.Reports;

using Landaro.Parameters;
using Landaro.Mailservice;

using Landaro.MailService;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Z.BulkOperations;
using Microsoft.Extensions.Configuration;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using Landaro.ImportDef;
using SalesCaseHelpFunctions = Landaro.Functions.InventoryHelpFunctions;
using BeginningCash = Landaro.Functions.SalesFunctions.BeginningCash;
using Landaro.ThirdParty;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using GlobalCacheAll;
using GlobalDBQueries;
using static GlobalCacheAll.GlobalCache;


using Landaro.ImportDef.Mail_service_functions;
using Landaro.EDI;
using Landaro.EDI.Functions._PoFuncs;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Landaro_forms.Landaro_forms._CRM_Servicedesk._Faktura;
using GemBox.Spreadsheet;
using Infragistics.Documents.Excel;

using Infragistics.Shared;
using Infragistics.Win.UltraWinGauge;



namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Binds every lookup combo box on the form and loads the settings objects, using the given
        /// adapter for most database reads. It must run before the header and line data are shown,
        /// because those bindings read the combo sources, the settings and the currency rate
        /// prepared here.
        /// </summary>
        void OrderDetailData(SqlDataAdapter da)
        {
            // Without the departments licence the department picker stays hidden, and its data
            // source is never loaded further down.
            if (!LicenseUtils.Departments)
            {
                lblDepartments.Visible = false;
                cbDepartments.Visible = false;
            }

            // KeyPreview lets the form see key presses before the focused control handles them.
            this.KeyPreview = true;
            Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");

            // Without the work order licence the toolbar's add-to-workorder tool is hidden.
            if (!LicenseUtils.WorkOrder)
                ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;

            // Each SetLoaderText call updates the wait form's progress text between load steps.
            // The calls have no effect on the data.
            _runWaitForm.SetLoaderText("Indlæser.. [ Fastekonti ].." , 100);
            _error_accont = Landaro.Functions.InMemoryLists.FixedAccounts().Fejlkonto;

            // Document type index 4 is stored in _appendix_type and selected in cbBilagsType, so
            // the combo must already hold at least five items at this point.
            _appendix_type = 4;
            cbBilagsType.SelectedIndex = _appendix_type;

            _runWaitForm.SetLoaderText("Indlæser.. [ Debitorer ]..", 50);
            _dt_deb_group = db_debitor_func.get_all_debitor_groups(da);
            cbGruppe.DataSource = _dt_deb_group;
            cbGruppe.DisplayMember = "Navn";
            cbGruppe.ValueMember = "GruppeNr";

            _runWaitForm.SetLoaderText("Indlæser.. [ Betalingsterm ]..", 50);
            // Payment terms are sorted by their text before binding, so the combo lists them
            // alphabetically while storing the term number.
            _TermsOfPayment = InMemoryLists.TermsOfPayment().OrderBy(ob => ob.Tekst).ToList();
            cbBetaling.DataSource = _TermsOfPayment;
            cbBetaling.DisplayMember = "Tekst";
            cbBetaling.ValueMember = "Nr";

            // Only VAT codes of the active company with vat_type 0 or 1 are offered. They are
            // sorted by vat_code_txt but shown by their short code, so the list order can differ
            // from the visible text order.
            List<Utilities.EF.tax_code> Vatcodes = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 1)).OrderBy(ob => ob.vat_code_txt).ToList();
            cb_vat_code.DataSource = Vatcodes;
            cb_vat_code.DisplayMember = "vat_short_code";
            cb_vat_code.ValueMember = "id";
            

            DataTable dt_delevery = new DataTable();
            dt_delevery = db_debitor_func.get_debitor_delivery_all(da);
            // An extra row with id 0 and an empty name is appended after the loaded rows, so the
            // delivery combo has a blank entry that stands for no delivery address.
            DataRow row = dt_delevery.NewRow();
            row["id"] = 0;
            row["delevery_name"] = "";
            dt_delevery.Rows.Add(row);
            cb_delivery.DataSource = dt_delevery;
            cb_delivery.DisplayMember = "delevery_name";
            cb_delivery.ValueMember = "id";

            _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 50);
            _dt_accounting = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);

            _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da);
            // The dimension table is always loaded here, but it is bound to the dimension combos
            // only when the dimensions licence is active.
            _dt_dimesions = DBDimensionerFunc.GetDimensioner();
            cb_inven_locations.DataSource = _dt_inven_locations;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";
            

            _dt_countries = db_addresses_func.get_active_countries(da);
            cb_land.DataSource = _dt_countries;
            cb_land.DisplayMember = "Name";
            cb_land.ValueMember = "Country_ShortName";

            // cb_land and cb_LevLand share _dt_countries. The separate BindingContext gives
            // cb_LevLand its own currency manager, so choosing a country in one combo does not
            // move the other.
            cb_LevLand.BindingContext = new BindingContext();
            cb_LevLand.DataSource = _dt_countries;
            cb_LevLand.DisplayMember = "Name";
            cb_LevLand.ValueMember = "Country_ShortName";

            if (LicenseUtils.Dimensions)
            {
                // cbDim and cbDimension share _dt_dimesions within the form's binding context, so
                // they share one current position.
                cbDim.DataSource = _dt_dimesions;
                cbDim.DisplayMember = "Value";
                cbDim.ValueMember = "id";

                cbDimension.DataSource = _dt_dimesions;
                cbDimension.DisplayMember = "Value";
                cbDimension.ValueMember = "id";
            }

            if (LicenseUtils.Departments)
            {
                // As with deliveries, a row with id 0 and an empty name is appended, giving a
                // blank choice at the end of the department list.
                _dt_departments = db_departments_func.get_all_departments(da);
                DataRow row1 = _dt_departments.NewRow();
                row1["id"] = 0;
                row1["name"] = "";
                _dt_departments.Rows.Add(row1);
                cbDepartments.DataSource = _dt_departments;
                cbDepartments.DisplayMember = "name";
                cbDepartments.ValueMember = "id";
            }


            _dt_SalesPersons = db_employees_func.get_sales_persons("Name", da);
            cb_SalesPerson.DataSource = _dt_SalesPersons;
            cb_SalesPerson.DisplayMember = "Name";
            cb_SalesPerson.ValueMember = "Id";

            // The active users are read through a short-lived connection named after this form,
            // which is disposed right after the read.
            using (db_conn conn = new db_conn(this.Name))
            {
                dt_appusers = db_app_users_func.get_all_active_users(conn.da);
            }

            // Task types come from the Entity Framework context and are filtered to the active
            // company and sorted by name. They are copied into a list before the context is
            // disposed, so the combo binding does not depend on the context.
            using (Utilities.EF.LandaroStdDirectoriesEntities db2 = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                _TaskTypes = db2.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
            }
            CbTaskType.DataSource = _TaskTypes;
            CbTaskType.DisplayMember = "name";
            CbTaskType.ValueMember = "type_id";
            

            _runWaitForm.SetLoaderText("Indlæser.. [ Priskoder ]..", 50);
            _dt_sales_price_code = DBPrisKodeFunc.GetAllVareSalgPrisKode();
            cbPrisKode.DataSource = _dt_sales_price_code;
            cbPrisKode.DisplayMember = "PrisKode";
            cbPrisKode.ValueMember = "PrisKode";

            // The rate starts at 100 with a decimal factor of 1 for the company's standard
            // currency. ExistValutaGetKurs then replaces both values, and _dt_currency, through
            // its out parameters.
            _valuta_kurs = (decimal)100.00;
            _valuta_kurs_decimal = (decimal)1.00;
            _valuta_label = GlobalVar.ActiveStdValuta;

            _runWaitForm.SetLoaderText("Indlæser.. [ Valuta ]..", 50);
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

            // The enum value only supplies the enum type. EnumToDataTable turns that type into a
            // table with ID and Description columns for the combo.
            order_processing order_processing01 = order_processing.Automatic;
            var dt_order_processing = new DataTable();

            dt_order_processing = SystemEnums.EnumToDataTable(order_processing01.GetType());
            this.cb_order_processing.DataSource = dt_order_processing;
            this.cb_order_processing.DisplayMember = "Description";
            this.cb_order_processing.ValueMember = "ID";

            WorkOrderInvoiceType invoice_type = WorkOrderInvoiceType.work_order;

            var dt_invoice_type = new DataTable();

            dt_invoice_type = SystemEnums.EnumToDataTable(invoice_type.GetType());
            this.cb_invoice_type.DataSource = dt_invoice_type;
            this.cb_invoice_type.DisplayMember = "Description";
            this.cb_invoice_type.ValueMember = "ID";

            _runWaitForm.SetLoaderText("Indlæser.. [ Fakturatyper ]..", 50);
            // Only the enum type matters here. The line-type table built from it is stored for
            // later use and is not bound in this method.
            _FakturaLineTypes = SalesLineTypes.Products;
            _dt_faktura_line_types = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());


            // "Faktura" maps formType to 0 and "Orders" maps it to 1. Any other _form_type leaves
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

            int frm_width = 1164 + 131;
            int frm_height = 23;



            // Every settings object is loaded for the active company and current user before the
            // code below reads it. The labels read sales_translate, and the auto-complete check
            // reads sales_settings.
            sales_settings.get_settings(GlobalVar.ActiveId,0, GlobalVar._CurrentUserId);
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

            // If the setting's text does not parse as a boolean, TryParse leaves
            // _product_active_if_not_active false.
            bool.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);

            Size frm_size = new Size(frm_width, frm_height);

            // Line auto-complete gets its product and finance account search lists and is attached
            // to the line grid and its product combo only when the sales setting enables it.
            if (sales_settings.sales_product_lines_auto_complete)
            {
                Product_LineSearch.ProductSearchList = Landaro.Functions.Search.LineSearch.ProductLineSearch();
                Product_LineSearch.FinancialAccountSearchList = Landaro.Functions.Search.LineSearch.FinancialAccountsLineSearch();
                Product_LineSearch.Grid = GridLines;
                Product_LineSearch.Combo = CbProductsOnLines;
            }


            // Two toolbar icons are loaded from the MenuImages folder under the application path.
            // GetDataDetails picks one of them depending on whether the order has documents
            // attached.
            _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
            _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");

            _runWaitForm.SetLoaderText("Indlæser.. [ Data ]..", 50);

        }

        /// <summary>
        /// MAIN LIST
        /// </summary>
        void MainListData(bool SelectRow, int _selectSpecifikRow)
        {
            // Both dates keep DateTime's default value. The upper bound passed on is Dtil plus one
            // day, and ExtendedSearch is false.
            DateTime Dfra = new DateTime();
            DateTime Dtil = new DateTime();

            bool ExtendedSearch = false;


            DateTime date2Plus = Dtil.AddDays(1);

            SalesOrderBindingSource = new BindingSource();
            SalesOrderList = new List<Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList>();
            // The list is rebuilt from scratch on each call, replacing the instance created on the
            // line above.
            SalesOrderList = Landaro.Utilities.Enities.SalesOrderEnities.BuildSalesOrder_HeaderList(ExtendedSearch, false, Dfra, date2Plus);


            // The customer filter applies only when no document number is set and a customer
            // number is present. A negative _OrdreStatus_id filters by customer alone. Otherwise
            // each CRM id that is above zero narrows the list further, and the status filter is
            // always kept. For example, with _OrdreStatus_id 2 and only crm_contacts_id set, the
            // list keeps that customer's orders for that contact with status ids up to 2.
            if (_BilagsNr <= 0 && !string.IsNullOrEmpty(_debitor_no))
                if (_OrdreStatus_id >= 0)
                {
                    if (_crm_info != null)
                    {
                        if (_crm_info.crm_contacts_id > 0)
                        {
                            if (_crm_info.crm_activitys_id > 0)
                            {
                                if (_crm_info.sales_tmp_bilagsnr > 0)
                                {
                                    SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no &&
                                                                                w.hvd_id == _crm_info.crm_contacts_id &&
                                                                                w.hvd_id_tmp == _crm_info.crm_activitys_id &&
                                                                                w.BilagsNr == _crm_info.sales_tmp_bilagsnr &&
                                                                                (w.OrdreStatus_id <= _OrdreStatus_id)).ToList();
                                }
                                else
                                {
                                    SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no &&
                                                                            w.hvd_id == _crm_info.crm_contacts_id &&
                                                                            w.hvd_id_tmp == _crm_info.crm_activitys_id &&
                                                                            (w.OrdreStatus_id <= _OrdreStatus_id)).ToList();
                                }
                            }
                            else
                            {
                                SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no &&
                                                                        w.hvd_id == _crm_info.crm_contacts_id &&
                                                                        (w.OrdreStatus_id <= _OrdreStatus_id)).ToList();
                            }
                        }
                        else
                        {
                            SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no &&
                                                                     (w.OrdreStatus_id <= _OrdreStatus_id)).ToList();
                        }
                    }
                    else
                    {
                        SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no && (w.OrdreStatus_id <= _OrdreStatus_id)).ToList();
                    }
                }
                else
                {
                    SalesOrderList = SalesOrderList.Where(w => w.FakKundeNr == _debitor_no).ToList();
                }


            // Newest document dates come first, and orders sharing a date are in ascending
            // document number order.
            SalesOrderList = SalesOrderList.OrderByDescending(ob => ob.BilagsDato).ThenBy(tb => tb.BilagsNr).ToList();




            SalesOrderBindingSource.DataSource = SalesOrderList;
            GridOrders.SetDataBinding(SalesOrderBindingSource, "");

            // Header field bindings are rebuilt after the grid gets its new data source.
            binding_head_table_list();


            // Two pipe-separated lists of toolbar tool keys are passed, setting which tools are
            // enabled and which are disabled while the list is shown.
            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);


            // Selection is cleared first, then rebuilt. An index below the last row activates that
            // row. The last index, or any larger one, goes to select_last_row. A negative index
            // activates the first row. With 5 rows, index 3 selects row 3, while 4 or 9 select the
            // last row.
            if (SelectRow)
            {
                try
                {
                    GridOrders.Selected.Rows.Clear();
                    GridOrders.ActiveRow = null;

                    if (_selectSpecifikRow >= 0 && GridOrders.Rows.Count > 0)
                    {
                        if (_selectSpecifikRow < GridOrders.Rows.Count - 1)
                        {
                            GridOrders.Rows[_selectSpecifikRow].Activate();
                            GridOrders.Rows[_selectSpecifikRow].Selected = true;
                        }
                        else
                            GridFunction.select_last_row(GridOrders, null);
                    }
                    else
                    {
                        if (GridOrders.Rows.Count > 0)
                        {
                            GridOrders.Rows[0].Activate();
                            GridOrders.Rows[0].Selected = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures while selecting are logged by e-mail and not shown to the user. The
                    // log name is the current time with slashes and spaces turned into underscores
                    // and colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GetData (#ActivateRow)", ex, "");
                }
            }
        }
        



        /// <summary>
        /// Loads the header with id _hvd_id and its lines through the caller's connection and binds
        /// them to the Head grid, the header fields and GridLines. Id 0 gives an empty line table
        /// that keeps its columns. Any exception is shown only as its message, so bindings made
        /// before the failure stay in place.
        /// </summary>
        private void GetDataDetails(int _hvd_id, db_conn conn)
        {
            try
            {

                _bs_head = new BindingSource();
                _ds_head = new DataSet();


                // A new header table is read on every call. A DataTable can belong to only one
                // DataSet, and it is added to the newly created _ds_head below.
                _dt_head = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_hvd_id, conn.da);



                _head_list = null;
                _head_list = list_converter.make_sales_head_data_list_from_table(_dt_head);


                // Head is unbound first so it never points at the previous header list. It is
                // bound again only when the new list has rows.
                Head.DataSource = null;
                if (_head_list.Count > 0)
                {
                    if (_help_grids_visible)
                        Head.Visible = true;
                    Head.DataSource = _head_list;
                }
                else
                {
                    if (_help_grids_visible)
                        Head.Visible = true;
                }


                // AcceptChanges marks the loaded rows as unchanged, so later edits are tracked
                // from the state that was read. _head_table_name must match the loaded table's
                // name for the DataMember binding to resolve.
                _ds_head.Tables.Add(_dt_head);
                _ds_head.AcceptChanges();
                _bs_head.DataSource = _ds_head;
                _bs_head.DataMember = _head_table_name;

                binding_head_table();



                // Lines show prices with VAT only when the first header row's customer is found
                // and its InclMoms value parses as true. Otherwise the flag stays false.
                line_price_with_VAT = false;

                if (_head_list != null && _head_list.Count > 0)
                {
                    DataTable dt_debitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_head_list[0].FakKundeNr, conn.da);
                    if (dt_debitor.Rows.Count != 0)
                    {
                        bool.TryParse(dt_debitor.Rows[0]["InclMoms"].ToString(), out line_price_with_VAT);
                    }
                }





                _bs_lines = new BindingSource();
                _ds_lines = new DataSet();



                // The line grid is unbound before its table is replaced and rebound further down.
                GridLines.DataSource = null;


                _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, conn.da);

                // For id 0 the rows are removed, leaving an empty table with the same columns for
                // a new document.
                if(_hvd_id == 0)
                {
                    _dt_lines.Rows.Clear();
                }



                bool DataRowUpdate = false;
                foreach (DataRow row in _dt_lines.Rows)
                {

                    // A line counts as missing weights when either NetWeight or GrossWeight is
                    // null. Only the missing one is then set to zero, so a line that had only a
                    // net weight keeps it unless the product lookup fills it in again.
                    if (row["NetWeight"] == null || row["NetWeight"] == DBNull.Value ||
                                               row["GrossWeight"] == null || row["GrossWeight"] == DBNull.Value)
                    {
                        DataRowUpdate = true;
                        if (row["NetWeight"] == null || row["NetWeight"] == DBNull.Value)
                            row["NetWeight"] = 0.00m;
                        if (row["GrossWeight"] == null || row["GrossWeight"] == DBNull.Value)
                            row["GrossWeight"] = 0.00m;
                        // When the line has a product number and the product is found, both
                        // weights are recomputed from the quantity. For example, Antal 3 with
                        // VaegtPrEnhed 2.5 gives NetWeight 7.5, and GrossWeight is 3 times
                        // GrossWeightPerUnit. Values that do not parse count as 0.
                        if (!string.IsNullOrEmpty(Convert.ToString(row["VareNr"])))
                        {
                            _product = Landaro.DAL.db_products_func.get_product_by_no(Convert.ToString(row["VareNr"]), false, conn.da, conn.cn);
                            if (_product.Rows.Count > 0)
                            {
                                decimal _antal = 0;
                                decimal.TryParse(Convert.ToString(row["Antal"]), out _antal);

                                decimal _weight = 0;
                                decimal.TryParse(Convert.ToString(_product.Rows[0]["VaegtPrEnhed"]), out _weight);

                                decimal _grossWeight = 0;
                                decimal.TryParse(Convert.ToString(_product.Rows[0]["GrossWeightPerUnit"]), out _grossWeight);

                                row["NetWeight"] = _antal * _weight;
                                row["GrossWeight"] = _antal * _grossWeight;
                            }

                        }
                    }

                    // The row is written back to the database by its id column through the
                    // caller's connection.
                    if (DataRowUpdate)
                    {
                        DbFunctionsAll.DoUpdate_DataRow(
                                        row,
                                        1,
                                        true,
                                        "id",
                                        conn.cn);
                    }

                }
                // After any write the lines are read again, so the grid shows what was stored. The
                // id 0 case is emptied again in the same way.
                if (DataRowUpdate)
                {
                    _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_hvd_id, conn.da);
                    if (_hvd_id == 0)
                    {
                        _dt_lines.Rows.Clear();
                    }
                }


                // As with the header, the table is wrapped in a new DataSet and accepted, and
                // _line_table_name has to match the table's name for the binding to work.
                _ds_lines.Tables.Add(_dt_lines);
                _ds_lines.AcceptChanges();
                _bs_lines.DataSource = _ds_lines;
                _bs_lines.DataMember = _line_table_name;

                GridLines.SetDataBinding(_bs_lines, "");
                GridLines.Refresh();

                // Header totals are recalculated only when line weights were written in this call.
                if (DataRowUpdate)
                {
                    calc_head_totals(conn.cn);
                }

                // Documents are looked up by the active order row's customer number and document
                // number, as sales order documents linked to a debitor. The result sets the icon
                // and count on the documents tool. With no active row, the icon for no documents
                // is set.
                if (GridOrders.ActiveRow != null)
                {
                    bool exist_document = false;
                    int no_of_documents = 0;
                    exist_document = Landaro.DAL.db_documents_func.document_exist(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                        Convert.ToInt32(DocumentTypesEnum.SalesOrder),
                                                        Convert.ToInt32(DocumentLinkEnum.Debitor),
                                                        GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(),
                                                        conn.da, ref no_of_documents);
                    RibbonMenu.Documents(ultraToolbarsManager1, "documents", exist_document, no_of_documents, _image_documents_exits, _image_documents);
                }
                else
                {
                    ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                }

            }
            catch (Exception ex)
            {
                // Any failure in this method is reported to the user only by its message text.
                LandaroMessageBox.Show(ex.Message);
            }

        }
    }
}
