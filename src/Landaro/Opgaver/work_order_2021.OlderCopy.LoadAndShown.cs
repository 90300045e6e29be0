/*
 * Loads and then finishes setting up the work order form. The Load handler sets control visibility
 * from developer settings, user rights and licence modules, then opens one db_conn for the whole
 * setup. Inside it, Load fills the lookup combos from the read-only wo_values LINQ context and
 * from DAL tables, adds menu groups for the mobile app provider, and loads the work order list and
 * notes. A small wait form created in Load reports progress through each stage and is closed and
 * disposed only in Shown, which WinForms raises after Load, so _runWaitForm is state the two
 * handlers share. The tab-change handler is detached while Load runs and reattached at its end,
 * and Shown captures the grid display layouts once the data is in place.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.Companies;
using Landaro.Utilities.Data_class.LinQ;
using Landaro.Utilities.Data_class.WO;
using Landaro.Utilities.Enum;
using LandaroBusinessLogic.WOBL;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Mailservice;
using Landaro.MailService;
using MenuToolLib;
using SplashScreen;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using ToolLib;
using ToolLib.GridClass;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System.Reflection.Emit;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region WorkOrder 2021

        private void work_order_2021_Load(object sender, EventArgs e)
        {
            // Tab 4 and the three group boxes follow two flags. With neither flag set, all four
            // are hidden; otherwise the tab is shown and each flag reveals only its own boxes. For
            // example, Setting02 true and Setting04 false shows the tab and GbProfit, while the
            // two surcharge boxes keep whatever visibility the designer gave them.
            if (!Landaro.Parameters.developer_settings.Setting02 && !Landaro.Parameters.developer_settings.Setting04)
            {
                mcTab.Tabs[4].Visible = false;
                GbProductSurcharge.Visible = false;
                GbServiceSurcharge.Visible = false;
                GbProfit.Visible = false;
            }
            else
            {
                mcTab.Tabs[4].Visible = true;
                if (Landaro.Parameters.developer_settings.Setting02)
                    GbProfit.Visible = true;
                if (Landaro.Parameters.developer_settings.Setting04)
                {
                    GbProductSurcharge.Visible = true;
                    GbServiceSurcharge.Visible = true;
                }
            }
            Landaro.Parameters.current_user.settings = GlobalVar._CurrentUserId;

            // The delete, book and archive tools appear only when the current user's matching
            // permission is true; setting SharedProps applies to every instance of each tool.
            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = Landaro.Parameters.current_user.AllowDeleteWO;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = Landaro.Parameters.current_user.AllowBookWO;
            ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = Landaro.Parameters.current_user.AllowArchiveWO;

            if (GlobalVar.BatchSerie_new_way)
                context_menu_lines.Items["show_batch_serie"].Visible = true;
            else
                context_menu_lines.Items["show_batch_serie"].Visible = false;

            // Turning off object tracking makes wo_values a read-only LINQ to SQL context. Both
            // properties must be set before its first query (get_error_account and the GetTable
            // lookups below), because LINQ to SQL refuses changes to them once a query has run.
            wo_values.ObjectTrackingEnabled = false;
            wo_values.DeferredLoadingEnabled = false;

            // Detaching here and reattaching after the using block keeps tab changes caused by
            // binding and loading from running mcTab_SelectedTabChanged. Removing a handler that
            // is not attached does nothing, so the pair leaves exactly one subscription whether or
            // not the designer added one.
            mcTab.SelectedTabChanged -= new SelectedTabChangedEventHandler(mcTab_SelectedTabChanged);

            // One connection serves all setup queries and is disposed when the block ends, so the
            // settings loaders and DAL calls that receive conn or conn.da must finish inside it.
            using (db_conn conn = new db_conn(this.Name))
            {
                _show_noshow_invoiced_lines = true;

                // The wait form outlives Load and is closed and disposed in work_order_2021_Shown.
                // It is also passed to the provider project fetch below, so that call can write to
                // it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");

                conn.ac.OpenConnection();

                // Department and dimension controls are hidden when their licence modules are off,
                // and the matching lookups further down are loaded only under the same flags, so
                // these combos stay unbound in that case.
                if (!Landaro.Utilities.LicenseUtils.ModDepartments)
                {
                    lblDepartments.Visible = false;
                    Cb_departments.Visible = false;
                }
                if (!Landaro.Utilities.LicenseUtils.ModDim)
                {
                    LblDimension.Visible = false;
                    CbDimension.Visible = false;
                }

                // The Flyt/Kopier group, with its single copy_to_another_wo item, is added only
                // when the licence key equals one of these three values.
                if (Landaro.Utilities.LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-1" || Landaro.Utilities.LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-2" || Landaro.Utilities.LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-3")
                {
                    UltraExplorerBarGroup local_menu_group = local_menu.Groups.Add(
                        "",
                        "Flyt/Kopier");

                    UltraExplorerBarItem ultraExplorerItem = new UltraExplorerBarItem("copy_to_another_wo");
                    ultraExplorerItem.Text = "Kopier til regnskab";
                    local_menu_group.Items.Add(ultraExplorerItem);
                }

                // Provider menu groups are added only when the mobile app is enabled and a
                // provider name is set. The name is compared lower-cased, so any casing of the two
                // recognised names matches, and any other name adds no group.
                if (Landaro.Parameters.company_settings.mobil_app_status && !String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider))
                {
                    if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        UltraExplorerBarGroup local_menu_group3 = local_menu.Groups.Add(
                        "",
                        "Apacta");

                        UltraExplorerBarItem ultraExplorerItem3 = new UltraExplorerBarItem("apacta_refresh_all");
                        ultraExplorerItem3.Text = "Hent på alle";

                        local_menu_group3.Items.Add(ultraExplorerItem3);

                        UltraExplorerBarItem ultraExplorerItem4 = new UltraExplorerBarItem("apacta_refresh_only_new");
                        ultraExplorerItem4.Text = "Hent kun nye sager";

                        local_menu_group3.Items.Add(ultraExplorerItem4);

                        UltraExplorerBarItem ultraExplorerItem33 = new UltraExplorerBarItem("apacta_refresh_single");
                        ultraExplorerItem33.Text = "Hent på markeret";

                        local_menu_group3.Items.Add(ultraExplorerItem33);

                        UltraExplorerBarItem ultraExplorerItem44 = new UltraExplorerBarItem("apacta_refresh_advance");
                        ultraExplorerItem44.Text = "Advanceret hentning";

                        local_menu_group3.Items.Add(ultraExplorerItem44);

                        // A nonzero mobil_app_auto_get_start starts a fetch during Load. Only
                        // value 2 turns on both customer and case retrieval, so a value of 1, for
                        // example, still makes the call but with both flags false.
                        // mobil_app_get_days_back is passed as the last argument.
                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta" && Landaro.Parameters.company_settings.mobil_app_auto_get_start != 0)
                        {
                            bool get_customers = false;
                            bool get_cases = false;
                            switch (Landaro.Parameters.company_settings.mobil_app_auto_get_start)
                            {
                                case 2:
                                    get_customers = true;
                                    get_cases = true;
                                    break;
                            }
                            Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, null, false, get_customers, get_cases, Landaro.Parameters.company_settings.mobil_app_get_days_back);
                        }
                    }
                    else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                    {
                        UltraExplorerBarGroup local_menu_group3 = local_menu.Groups.Add(
                        "",
                        "Reeft");

                        UltraExplorerBarItem ultraExplorerItem3 = new UltraExplorerBarItem("reeft_send_one");
                        ultraExplorerItem3.Text = "Opdater opgave i Reeft";

                        local_menu_group3.Items.Add(ultraExplorerItem3);
                    }
                }

                Z.BulkOperations.LicenseManager.AddLicense("YOUR-LICENSE-NAME", "YOUR-LICENSE-KEY");

                _runWaitForm.settext1("Indlæser.. [ Debitorer ]..");

                refresh_debtors();

                _runWaitForm.settext1("Indlæser.. [ Opsætning ]..");

                // fejlkonto comes from the first row get_error_account returns. The
                // null-conditional yields null when there are no rows, so an empty result and a
                // blank account both fail the check below.
                fejlkonto = get_error_account(wo_values).FirstOrDefault()?.Fejlkonto;

                // Without this account the user is told that invoicing is aborted, and the form is
                // asked to close.
                if (string.IsNullOrEmpty(fejlkonto))
                {
                    MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                    this.Close();
                }

                // KeyPreview makes the form receive key events before the focused control does.
                this.KeyPreview = true;

                local_menu_splitter.Collapsed = true;

                // These four images are read once from the MenuImages folder under the application
                // path and kept in fields for later use.
                _image_documents_exits = ToolLib.ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + @"\MenuImages");
                _image_documents = ToolLib.ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + @"\MenuImages");

                _image_ListView = ToolLib.ToolCase.GetImagesFromFileBig("ListView.png", GlobalCache.Instance._appPath + @"\MenuImages");
                _image_TreeView = ToolLib.ToolCase.GetImagesFromFileBig("ListViewTree.png", GlobalCache.Instance._appPath + @"\MenuImages");

                // The settings groups are loaded through the open connection before the lookups.
                // workorder_settings has to be loaded here because wo_product_lines_auto_complete
                // is read from it further down.
                Landaro.Parameters.inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);
                Landaro.Parameters.workorder_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);
                Landaro.Parameters.sales_settings.get_settings_with_db_conn(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId, conn);
                Landaro.Parameters.generally_settings.get_settings_with_db_conn(Utilities.GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, conn);

                dt_wo_status = Landaro.Utilities.SystemEnums.EnumToDataTable(this._OpgaveStatusTypes.GetType());

                Cb_wo_status.DataSource = dt_wo_status;

                // The status table is bound to Cb_wo_status before the row with id 6 is deleted.
                // The bound view leaves out deleted rows, so status 6 does not appear in the
                // combo. Walking from the last index down keeps the remaining indices valid when
                // Delete removes a row outright, as it does for a row that was never accepted.
                for (int i = dt_wo_status.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = dt_wo_status.Rows[i];
                    if ((int)row["id"] == 6)
                    { row.Delete(); }
                }
                Cb_wo_status.DisplayMember = "Description";
                Cb_wo_status.ValueMember = "ID";
                // Index 0 picks the first status left after the deletion.
                Cb_wo_status.SelectedIndex = 0;

                DataTable dt_delivery = new DataTable();

                dt_delivery = db_debitor_func.get_debitor_delivery_all(conn.da);

                cb_delivery.DataSource = dt_delivery;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";

                // handletype is mapped to bilagstype, which is then used directly as the
                // cbBilagsType index, so the combo's items must be in this same order. For
                // example, Ordre gives 2 and selects the third item, and any unrecognised text
                // falls back to 0, as Ingen type does.
                switch (this.handletype)
                {
                    case "Ingen type": this.bilagstype = 0; break;
                    case "Tilbud": this.bilagstype = 1; break;
                    case "Ordre": this.bilagstype = 2; break;
                    case "Arbejdskort": this.bilagstype = 3; break;
                    case "Faktura": this.bilagstype = 4; break;
                    case "Kreditnota": this.bilagstype = 5; break;
                    default: this.bilagstype = 0; break;
                }
                this.cbBilagsType.SelectedIndex = this.bilagstype;
                if (Landaro.Utilities.LicenseUtils.ModDim)
                {
                    // Each lookup below is filtered to the active company and sorted for display;
                    // the Select is an identity projection. One dimension list backs both cbDim
                    // and CbDimension.
                    list_dimensions = wo_values.GetTable<Dimensioner>()
                    .Where(dim => dim.Company == GlobalVar.ActiveId)
                    .Select(wo_dimention => wo_dimention)
                    .OrderBy(ob => ob.Value)
                    .ToList();

                    cbDim.DataSource = list_dimensions;
                    cbDim.DisplayMember = "Value";
                    cbDim.ValueMember = "id";

                    CbDimension.DataSource = list_dimensions;
                    CbDimension.DisplayMember = "Value";
                    CbDimension.ValueMember = "id";
                }
                list_payments = wo_values.GetTable<BETALBET>()
                    .Where(pay => pay.Company == GlobalVar.ActiveId)
                    .Select(wo_payment => wo_payment)
                    .OrderBy(ob => ob.Tekst)
                    .ToList();

                cbBetaling.DataSource = list_payments;
                cbBetaling.DisplayMember = "Tekst";
                cbBetaling.ValueMember = "Nr";

                list_project_types = wo_values.GetTable<ProjTaskType>()
                              .Where(type => type.Company == GlobalVar.ActiveId)
                              .Select(wo_types => wo_types)
                              .OrderBy(ob => ob.name)
                              .ToList();

                Cb_type.DataSource = list_project_types;
                Cb_type.DisplayMember = "name";
                Cb_type.ValueMember = "type_id";

                if (Landaro.Utilities.LicenseUtils.ModDepartments)
                {
                    list_department = wo_values.GetTable<Department>()
                                  .Where(emp => emp.Company == GlobalVar.ActiveId)
                                  .Select(wo_department => wo_department)
                                  .OrderBy(ob => ob.name)
                                  .ToList();

                    Cb_departments.DataSource = list_department;
                    Cb_departments.DisplayMember = "name";
                    Cb_departments.ValueMember = "id";
                }

                // Only active employees of the company are offered as responsible.
                list_employees = wo_values.GetTable<Medarbejder>()
                               .Where(emp => emp.Company == GlobalVar.ActiveId && emp.IsActive == true)
                               .Select(wo_employees => wo_employees)
                               .OrderBy(ob => ob.Name)
                               .ToList();

                Cb_responsible.DataSource = list_employees;
                Cb_responsible.DisplayMember = "Name";
                Cb_responsible.ValueMember = "Id";

                // Price codes use PrisKode both as display text and as stored value.
                list_sales_price_code = wo_values.GetTable<VareSalgPrisKode>()
                              .Where(emp => emp.Company == GlobalVar.ActiveId)
                              .Select(wo_sales_price_code => wo_sales_price_code)
                              .OrderBy(ob => ob.PrisKode)
                              .ToList();

                cbPrisKode.DataSource = list_sales_price_code;
                cbPrisKode.DisplayMember = "PrisKode";
                cbPrisKode.ValueMember = "PrisKode";

                // Both tables come from the DAL through the shared adapter. Only the sales
                // persons, requested ordered by Name, are bound here.
                dt_appusers = db_app_users_func.get_all_active_users(conn.da);
                dt_SalesPersons = db_employees_func.get_sales_persons("Name", conn.da);

                cb_SalesPerson.DataSource = dt_SalesPersons;
                cb_SalesPerson.DisplayMember = "Name";
                cb_SalesPerson.ValueMember = "Id";

                DataTable dt_countries = new DataTable();
                // One countries table backs both the invoice and the delivery country combos; each
                // shows Name and stores Country_ShortName.
                dt_countries = db_addresses_func.get_all_countries(conn.da);

                tbFakLand.DataSource = dt_countries;
                tbFakLand.DisplayMember = "Name";
                tbFakLand.ValueMember = "Country_ShortName";

                tbLevLand.DataSource = dt_countries;
                tbLevLand.DisplayMember = "Name";
                tbLevLand.ValueMember = "Country_ShortName";

                // Product autocomplete on the lines grid is wired only when the work order setting
                // enables it. The search list is built once here and tied to grid_lines and
                // CbProductsOnLines.
                if (Landaro.Parameters.workorder_settings.wo_product_lines_auto_complete)
                {
                    Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                    Product_LineSearch.Grid = grid_lines;
                    Product_LineSearch.Combo = CbProductsOnLines;
                }

                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");
                // The movetoopen tool starts hidden before the list is loaded.
                ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = false;

                // The list refresh receives this handler's name as a string argument. Notes are
                // read through conn.da, so both calls must stay inside the using block while the
                // connection is open.
                refresh_wo_listview(false, false, "work_order_2021_Load", false);
                _runWaitForm.settext1("Indlæser.. [ Noter ]..");
                load_notes(conn.da);
            }


            this.mcTab.SelectedTabChanged += new SelectedTabChangedEventHandler(mcTab_SelectedTabChanged);

            // A work order is opened automatically only when auto_load_wo is set and the list has
            // rows. If no row is active, the first one is selected beforehand, so it is the active
            // row when load_wo runs.
            if (auto_load_wo && grid_list.Rows.Count > 0)
            {
                if (grid_list.ActiveRow == null)
                    GridFunction.select_first_row(grid_list);
                load_wo("work_order_2021_Load", true);
            }


            // The splitter is collapsed again after the loads above, which run after the earlier
            // collapse.
            this.local_menu_splitter.Collapsed = true;
        }

        private void work_order_2021_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so the wait form created there gets its final message here
            // and is then closed and disposed.
            this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            this._runWaitForm.CloseWaitForm(200);

            this._runWaitForm.Dispose();

            // Display layouts of both grids are captured here, after Load has bound and filled
            // them.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid_list);
            grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(grid_lines);

            // Clearing the selection and active row before selecting the first row makes the list
            // start from its first row, whatever Load's auto-load left selected.
            this.grid_list.Selected.Rows.Clear();
            this.grid_list.ActiveRow = null;
            Landaro.Utilities.GridFunction.select_first_row(grid_list);

            // The caption as it stands after loading is stored in _thisFormText.
            this._thisFormText = this.Text;
        }

        #endregion
    }
}
