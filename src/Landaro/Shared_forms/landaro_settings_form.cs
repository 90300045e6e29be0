/*
 * Builds the settings window. The constructor stores a company and user id, trims the explorer bar
 * groups when the user id is positive, and creates the toolbar tab. On Load, developer flags
 * decide which customer-specific group boxes show, and combo boxes are filled with service
 * products, application users and mail types. Only after all combo data sources are bound does
 * Load call set_all_settings_to_form, then it selects the first visible group. Key presses on the
 * form go to a general shortcut handler.
 */
using Landaro.ImportDef.Controller;
using Landaro.ImportDef.Controller.Inter;
using Landaro.ImportDef.Controller.Read;
using Landaro.Utilities.External.PostAdress;
using GemBox.Spreadsheet;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinFormHtmlEditor;

namespace Landaro.Shared_forms
{
    public partial class landaro_settings_form : Form
    {
        /// <summary>
        /// The tables start empty; _dt_service_products and _dt_user_mail_type are replaced with
        /// loaded tables in Load and then bound to combo boxes.
        /// </summary>
        DataTable dt_settings = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtDebitor = new DataTable();
        DataTable _dt_service_products = new DataTable();
        DataTable _dt_user_mail_type = new DataTable();
        DataTable _dtOpgaveStatus = new DataTable();

        #region post nord variable

        private string ShipmondoUser = "";
        private string ShipmondoKey = "";

        #endregion

        /// <summary>
        /// When _user_id_parm is above zero, only groups 3 and 7 of explorer bar groups 0 to 9 stay
        /// visible. The F5 inventory group box is enabled, and the standard inventory and
        /// assembled-product sales price method boxes are disabled and hidden. With a zero or
        /// negative id, the designer's visibility is left unchanged.
        /// </summary>
        public landaro_settings_form(int _company_parm, int _user_id_parm)
        {
            InitializeComponent();
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);
            _user_id = _user_id_parm;
            _company = _company_parm;
            if (_user_id > 0)
            {
                ultraExplorerBarLeft.Groups[0].Visible = false;
                ultraExplorerBarLeft.Groups[1].Visible = false;
                ultraExplorerBarLeft.Groups[2].Visible = false;
                ultraExplorerBarLeft.Groups[3].Visible = true;

                gb_inventory_settings_show_F5.Enabled = true;

                gb_inventory_settings_standard.Enabled = false;
                gb_inventory_settings_standard.Visible = false;

                gb_assemble_product_salesprice_method.Enabled = false;
                gb_assemble_product_salesprice_method.Visible = false;

                ultraExplorerBarLeft.Groups[4].Visible = false;
                ultraExplorerBarLeft.Groups[5].Visible = false;

                ultraExplorerBarLeft.Groups[6].Visible = false;
                ultraExplorerBarLeft.Groups[7].Visible = true;
                ultraExplorerBarLeft.Groups[8].Visible = false;
                ultraExplorerBarLeft.Groups[9].Visible = false;
            }

            // The menu cache gets the application path and the language prefix is forced to "GB"
            // before CreateTab builds the toolbar tab from the form's Name.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            Landaro.Functions.MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        private void landaro_settings_form_Load(object sender, EventArgs e)
        {
            GbProfit.Visible = true;
            GbProductSurcharge.Visible = true;
            GbServiceSurcharge.Visible = true;
            // When this customer flag is off, the estimated work hours percentage options for both
            // order lists and the work order sub-status column options are hidden together.
            if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt == false)
            {
                Gb_EstimatedWorkHoursPct.Visible = false;   // Estimeret arbejdstimer (%) kolonnen på ordrelister
                Lbl_so_EstWorkHoursPct_col.Visible = false;
                Cbx_so_EstWorkHoursPct_col.Visible = false;
                Cbx_so_EstWorkHoursPct_col_tab.Visible = false;
                Cbx_so_EstWorkHoursPct_col_upd.Visible = false;
                Lbl_wo_EstWorkHoursPct_col.Visible = false;
                Cbx_wo_EstWorkHoursPct_col.Visible = false;
                Cbx_wo_EstWorkHoursPct_col_tab.Visible = false;

                Lbl_WO_SubWoStatus_col.Visible = false;
                cbx_WO_SubWoStatus_col.Visible = false;
                cbx_WO_SubWoStatus_col_tab.Visible = false;
            }

            if (Landaro.Parameters.developer_settings.CustomerSettingLormebexDocFolder == false)
            {
                GbGenereltDoc.Visible = false;
            }

            // The caption is built at runtime so it uses the translated Text3 label for work
            // orders.
            cb_wo_titel_to_text2.Text = "Overfør arbejdsordre (Titel) til " + Landaro.Parameters.workorder_translate.Text3 + " på faktura";

            // The connection wrapper is disposed once the service products are read; the table
            // itself stays in _dt_service_products, with VareNr used as both the shown text and
            // the stored value.
            using (Landaro.DAL.db_conn dc = new Landaro.DAL.db_conn(Name))
            {
                _dt_service_products = Landaro.DAL.db_products_func.get_all_service_products(dc.da);
                cb_wo_service_product.DataSource = _dt_service_products;
                cb_wo_service_product.DisplayMember = "VareNr";
                cb_wo_service_product.ValueMember = "VareNr";
            }

            #region AppUsers

            using (Landaro.Utilities.EF.LandaroGeneralDataEntities db = new Landaro.Utilities.EF.LandaroGeneralDataEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
            {
                // Users with role "-1" or "3" are left out. An entry with Id 0 and an empty
                // Loginname is then added, and ordering by Loginname places it ahead of every
                // non-empty name, so the combos start with a blank choice.
                var AppUsers = db.AppUsers.Where(w => w.UserRole != "-1" && w.UserRole != "3").ToList();
                AppUsers.Add(new Landaro.Utilities.EF.AppUsers() { Id = 0, Loginname = "" });
                var q = AppUsers.Select(p => new { Id = p.Id, Loginname = p.Loginname }).OrderBy(ob => ob.Loginname).ToList();

                // The same projected list is the data source for all three background user combos,
                // each showing Loginname and storing Id.
                cb_buy_paperflow_background_userid.DataSource = q;
                cb_buy_paperflow_background_userid.DisplayMember = "Loginname";
                cb_buy_paperflow_background_userid.ValueMember = "Id";

                cb_buy_idsolution_background_userid.DataSource = q;
                cb_buy_idsolution_background_userid.DisplayMember = "Loginname";
                cb_buy_idsolution_background_userid.ValueMember = "Id";

                cb_wo_apacta_background_userid.DataSource = q;
                cb_wo_apacta_background_userid.DisplayMember = "Loginname";
                cb_wo_apacta_background_userid.ValueMember = "Id";
            }

            #endregion

            // KeyPreview lets the form's KeyDown handler receive keys before the focused control
            // does, so shortcuts work from any field.
            KeyPreview = true;

            // The mail type enum becomes a table whose ID and Description columns feed
            // cb_mail_type.
            _dt_user_mail_type = Landaro.Utilities.SystemEnums.EnumToDataTable(_user_mail_type.GetType());

            cb_mail_type.DataSource = _dt_user_mail_type;
            cb_mail_type.DisplayMember = "Description";
            cb_mail_type.ValueMember = "ID";

            set_all_settings_to_form();

            // The tab headers are shrunk to 0 by 1 and the explorer bar fills its area.
            // SelectGroup then opens the first visible group, its first item becomes active and
            // the focused group is collapsed.
            mcTab.TabSize = new Size(0, 1);
            ultraExplorerBarLeft.Dock = DockStyle.Fill;

            SelectGroup(_first_visible_tab);

            ultraExplorerBarLeft.ActiveItem = ultraExplorerBarLeft.Groups[_first_visible_tab].Items[0];
            ultraExplorerBarLeft.PerformAction(UltraExplorerBarAction.CollapseFocusedGroup);

        }

        private void landaro_settings_form_KeyDown(object sender, KeyEventArgs e)
        {
            // The form name and the pressed keys are passed to the general shortcut runner.
            Landaro.Utilities.shortcuts.run_general_shortcuts(new Landaro.Utilities.shortcuts { name = Name, keys_pressed = e });
        }
    }
}
