/*
 * Fills the sales order form's lookup data before it is shown. Database queries use the passed
 * adapter; the active users and task types use their own connection or context, and other lists
 * come from cached lists or from enums. Each lookup is bound to its combo through DisplayMember
 * and ValueMember, and the VAT codes also become a grid value list. Licence flags decide which
 * controls are hidden or filled, and the wait form's text is updated between stages. The settings
 * and translation objects are loaded before the labels and line search that read them.
 */
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.DAL;
using Landaro.Parameters;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {

        #region Run
        private void OrderDetailData(SqlDataAdapter da)
        {
            #region Da
            // Without the departments licence the label and combo are hidden here, and the
            // department table further down is never loaded.
            if (!LicenseUtils.Departments)
            {
                lblDepartments.Visible = false;
                cbDepartments.Visible = false;
            }

            // KeyPreview makes the form receive key events before the focused control does, so
            // form-level shortcuts work while editing fields.
            this.KeyPreview = true;
            Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");

            if (!LicenseUtils.WorkOrder)
            {
                // The tool is only hidden, not removed, so code that looks it up by key still
                // finds it.
                ultraToolbarsManager1.Tools["add_to_workorder"].SharedProps.Visible = false;
            }

            _runWaitForm.SetLoaderText("Indlæser.. [ Fastekonti ]..", 100);
            _error_accont = InMemoryLists.FixedAccounts().Fejlkonto;

            _appendix_type = 4;
            // The document type combo starts at the same index that is stored in _appendix_type,
            // so the field and the selection agree from the start.
            this.cbBilagsType.SelectedIndex = _appendix_type;
            #endregion Da

            #region Debitorgrupper
            _runWaitForm.SetLoaderText("Indlæser.. [ Debitorer ]..", 50);
            // The group table is kept in a field as well as bound, so later code can look up
            // groups without querying again.
            _dt_deb_group = db_debitor_func.get_all_debitor_groups(da);
            cbGruppe.DataSource = _dt_deb_group;
            cbGruppe.DisplayMember = "Navn";
            cbGruppe.ValueMember = "GruppeNr";
            #endregion Debitorgrupper

            #region Betalingsbetingelser
            _runWaitForm.SetLoaderText("Indlæser.. [ Betalingsterm ]..", 50);
            // The cached payment terms are sorted by text for display, while the combo's value
            // stays the term number.
            _TermsOfPayment = InMemoryLists.TermsOfPayment().OrderBy(ob => ob.Tekst).ToList();
            cbBetaling.DataSource = _TermsOfPayment;
            cbBetaling.DisplayMember = "Tekst";
            cbBetaling.ValueMember = "Nr";
            #endregion Betalingsbetingelser

            #region va - vat_code
            // Only codes for the active company with vat_type 0 or 1 are offered. They are sorted
            // by the long text even though the combo shows the short code.
            VatCodeList = InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 1)).OrderBy(ob => ob.vat_code_txt).ToList();
            cb_vat_code.DataSource = VatCodeList;
            cb_vat_code.DisplayMember = "vat_short_code";
            cb_vat_code.ValueMember = "id";
            // The list is removed first so that a repeated load rebuilds it instead of adding a
            // second list under the same key.
            if (GridLines.DisplayLayout.ValueLists.Exists("VL_TaxCode"))
            {
                GridLines.DisplayLayout.ValueLists.Remove("VL_TaxCode");
            }
            ValueList VL_TaxCode = GridLines.DisplayLayout.ValueLists.Add("VL_TaxCode");

            foreach (Landaro.Utilities.EF.tax_code o in VatCodeList)
            {
                // Each grid item stores the code id as its data value and shows the short code,
                // matching the combo's value and display members.
                VL_TaxCode.ValueListItems.Add(o.id, o.vat_short_code);
            }
            #endregion va - vat_code

            #region Leveringsadresser
            DataTable dtLevAdr = new DataTable();
            dtLevAdr = db_debitor_func.get_debitor_delivery_all(da);
            // A blank row with id 0 is appended so the combo can offer "no delivery address".
            // Because it is added last, it sits at the end of the list.
            DataRow newDelAdrRow = dtLevAdr.NewRow();
            newDelAdrRow["id"] = 0;
            newDelAdrRow["delevery_name"] = "";
            dtLevAdr.Rows.Add(newDelAdrRow);
            cb_delivery.DataSource = dtLevAdr;
            cb_delivery.DisplayMember = "delevery_name";
            cb_delivery.ValueMember = "id";
            #endregion

            #region Misc
            _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 50);
            _dt_accounting = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);
            _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da);
            // The dimensions are read without the adapter, unlike the finance accounts and
            // locations above, and are only bound below when the dimensions licence is on.
            _dt_dimesions = DBDimensionerFunc.GetDimensioner();

            cb_inven_locations.DataSource = _dt_inven_locations;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";

            _dt_countries = db_addresses_func.get_active_countries(da);

            cb_land.DataSource = _dt_countries;
            cb_land.DisplayMember = "Name";
            cb_land.ValueMember = "Country_ShortName";

            // Both country combos bind to the same DataTable on the same form, so the delivery
            // combo gets its own BindingContext; otherwise they share one CurrencyManager and
            // moving the position in one also moves the other.
            cb_LevLand.BindingContext = new BindingContext();
            cb_LevLand.DataSource = _dt_countries;
            cb_LevLand.DisplayMember = "Name";
            cb_LevLand.ValueMember = "Country_ShortName";

            if (LicenseUtils.Dimensions)
            {
                this.cbDim.DataSource = _dt_dimesions;
                this.cbDim.DisplayMember = "Value";
                this.cbDim.ValueMember = "id";


                this.cbDimension.DataSource = _dt_dimesions;
                this.cbDimension.DisplayMember = "Value";
                this.cbDimension.ValueMember = "id";
            }

            if (LicenseUtils.Departments)
            {
                // A blank department with id 0 is appended, like the blank delivery address, so an
                // order can have no department.
                _dt_departments = db_departments_func.get_all_departments(da);
                DataRow newDepRow = _dt_departments.NewRow();
                newDepRow["id"] = 0;
                newDepRow["name"] = "";
                _dt_departments.Rows.Add(newDepRow);

                cbDepartments.DataSource = _dt_departments;
                cbDepartments.DisplayMember = "name";
                cbDepartments.ValueMember = "id";
            }

            #region Sælger
            _dt_SalesPersons = db_employees_func.get_sales_persons("Name", da);
            cb_SalesPerson.DataSource = _dt_SalesPersons;
            cb_SalesPerson.DisplayMember = "Name";
            cb_SalesPerson.ValueMember = "Id";

            using (db_conn conn = new db_conn(this.Name))
                dt_appusers = db_app_users_func.get_all_active_users(conn.da);
            #endregion Sælger

            using (Utilities.EF.LandaroStdDirectoriesEntities entityDirectories = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                _TaskTypes = entityDirectories.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
            CbTaskType.DataSource = _TaskTypes;
            CbTaskType.DisplayMember = "name";
            CbTaskType.ValueMember = "type_id";
            #endregion Misc

            #region Priskoder
            _runWaitForm.SetLoaderText("Indlæser.. [ Priskoder ]..", 50);
            // The price code is both display and value member, so the selected value is the code
            // text itself.
            _dt_sales_price_code = DBPrisKodeFunc.GetAllVareSalgPrisKode();

            cbPrisKode.DataSource = _dt_sales_price_code;
            cbPrisKode.DisplayMember = "PrisKode";
            cbPrisKode.ValueMember = "PrisKode";
            #endregion Priskoder

            #region Valuta
            _valuta_kurs = 100.00M;
            _valuta_kurs_decimal = 1.00M;
            _valuta_label = GlobalVar.ActiveStdValuta;

            _runWaitForm.SetLoaderText("Indlæser.. [ Valuta ]..", 50);
            // The currency call returns the rate, the decimal rate and possibly a replaced
            // currency table through out parameters, starting from the active standard currency
            // label.
            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);
            #endregion Valuta

            #region Ordrebehandling
            order_processing c_order_processing = new order_processing();
            DataTable dt_order_processing = new DataTable();
            // The enum is turned into a table with ID and Description columns, which the combo
            // binds to. The instance only supplies its type.
            dt_order_processing = SystemEnums.EnumToDataTable(c_order_processing.GetType());

            cb_order_processing.DataSource = dt_order_processing;
            cb_order_processing.DisplayMember = "Description";
            cb_order_processing.ValueMember = "ID";
            #endregion Ordrebehandling

            #region Fakturatype arbejdsordre
            WorkOrderInvoiceType c_invoice_type = new WorkOrderInvoiceType();
            DataTable dt_invoice_type = new DataTable();
            dt_invoice_type = SystemEnums.EnumToDataTable(c_invoice_type.GetType());

            cb_invoice_type.DataSource = dt_invoice_type;
            cb_invoice_type.DisplayMember = "Description";
            cb_invoice_type.ValueMember = "ID";
            #endregion Fakturatype arbejdsordre

            #region Fakturatype
            _runWaitForm.SetLoaderText("Indlæser.. [ Fakturatyper ]..", 50);
            _FakturaLineTypes = new SalesLineTypes();
            // The line type table is kept in a field for later use and is not bound to a control
            // here.
            _dt_faktura_line_types = SystemEnums.EnumToDataTable(_FakturaLineTypes.GetType());
            #endregion Fakturatype

            // Only "Faktura" (0) and "Orders" (1) are mapped; any other form type leaves formType
            // as it was.
            switch (_form_type)
            {
                case "Faktura":
                    formType = 0;
                    break;
                case "Orders":
                    formType = 1;
                    break;
            }

            #region Minimize size
            int sizeX = 1295;
            int sizeY = 23;
            #endregion Minimize size

            // Each settings object is loaded for the active company and current user before later
            // steps read sales_settings, inventory_settings and sales_translate.
            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            mps_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            sales_translate.get_translation(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // Each free-text label falls back to "Tekst N" when its translation is null or empty.
            this.LblAlfa1.Text = String.IsNullOrEmpty(sales_translate.Text1) ? "Tekst 1" : sales_translate.Text1;
            this.LblAlfa2.Text = String.IsNullOrEmpty(sales_translate.Text2) ? "Tekst 2" : sales_translate.Text2;
            this.LblAlfa3.Text = String.IsNullOrEmpty(sales_translate.Text3) ? "Tekst 3" : sales_translate.Text3;
            this.LblAlfa4.Text = String.IsNullOrEmpty(sales_translate.Text4) ? "Tekst 4" : sales_translate.Text4;
            this.LblAlfa5.Text = String.IsNullOrEmpty(sales_translate.Text5) ? "Tekst 5" : sales_translate.Text5;

            _product_active_if_not_active = false;
            // The setting is parsed from its string form; if that is not a valid boolean, TryParse
            // sets the field to false.
            bool.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);
            Size minSize = new Size(sizeX, sizeY);
            // The line search gets its product and account lists, the grid and the combo only when
            // auto-complete is enabled in the sales settings.
            if (sales_settings.sales_product_lines_auto_complete)
            {
                Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                Product_LineSearch.FinancialAccountSearchList = LineSearch.FinancialAccountsLineSearch();
                Product_LineSearch.Grid = this.GridLines;
                Product_LineSearch.Combo = CbProductsOnLines;
            }
            // Both document icons are read from the MenuImages folder under the application path,
            // one for records that have documents and one for records without.
            _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _runWaitForm.SetLoaderText("Indlæser.. [ Data ]..", 50);
        }
        #endregion Run
    }
}
