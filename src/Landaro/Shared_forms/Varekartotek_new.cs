/*
 * Shows a product register window whose grid is bound to the shared static product dataset, with
 * lookup lists, licence-driven controls and saved grid state around it. Each constructor stores
 * the import mode and list filter, registers the toolbar tab and prepares two saved-state records:
 * a normal one and a "jump" one for a given item number. Load sets control visibility, validation
 * and formatting, fills the language, country and category lists, then calls RefreshVare and
 * load_notes. Shown calls GetDetail(0), captures grid layouts, restores a remembered row and tab,
 * and applies one of the two saved-state records. GetVareList rebinds the grid, reloading the
 * shared list only when the filter changed.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.table_entries;
using static Landaro.Utilities.Enities.vare_pris_palg;
using GlobalFormLib;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities.Enities.add_inven;
using Infragistics.Win.UltraWinToolbars;
using Landaro.BusinessLogic;
using Landaro.Utilities.Enities.warehouse_action;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Functions;
using Landaro.Utilities.Enities.izindent;
using GlobalCacheAll;
using MenuToolLib;
using Infragistics.Win.UltraWinEditors.Calculator;
using Landaro.Utilities.Enities.sales;

namespace Landaro.Shared_forms
{
    public partial class Varekartotek_new : System.Windows.Forms.Form
    {
        private List<EnumValueClass> ProductType_list = new List<EnumValueClass>();
        private List<EnumValueClass> StdWarehouse_list = new List<EnumValueClass>();
        private List<EnumValueClass> InvenPosition_list = new List<EnumValueClass>();
        private List<EnumValueClass> InvenCode_list = new List<EnumValueClass>();



        /// <summary>
        /// Saved state applied in Shown to the product grid and the shared "Vare" table, but only
        /// when the form was not opened as a jump.
        /// </summary>
        private Landaro.Utilities.Enities.user_info_class.user_info _user_Info_this_form = new global::Landaro.Utilities.Enities.user_info_class.user_info();
        /// <summary>
        /// Jump state, built from the target item number; Shown uses it only when
        /// jump_from_other_parm is true and its field_value is not empty.
        /// </summary>
        private Landaro.Utilities.Enities.user_info_class.user_info _user_Info_this_form_jump = new global::Landaro.Utilities.Enities.user_info_class.user_info();
        /// <summary>
        /// Chooses which saved-state record Shown applies; only the second constructor can set it
        /// to true.
        /// </summary>
        private bool jump_from_other_parm = false;
        private bool close_reset_ui = false;


        private DataTable _dtvare = new DataTable();
        private DataTable _dtVarePrisSalgPrisKoder = new DataTable();
        private DataTable _dtVareSalgPrisKoderView = new DataTable();
        private DataTable _dtSamleVare = new DataTable();
        private DataTable _dtValuta = new DataTable();
        private DataTable dt_InvenTransactions = new DataTable();

        private DataTable _dtVareGrp=new DataTable ();
        private DataTable _dtInvenLocations = new DataTable();

        private List<Tuple<int, string>> ListInvenLocations = new List<Tuple<int, string>>();
        private List<Tuple<int, string>> ListPosition = new List<Tuple<int, string>>();

        private DataTable _dtSamleVareFail = new DataTable();
        private DataTable _dtSamleVareFail_not_exit = new DataTable();
        private DataTable _dtVareVarianter = new DataTable();
        private DataTable _dtBelongToPickList = new DataTable();
        private DataTable _dtKretable = new DataTable();
        private DataTable _dt_tax_code = new DataTable();
        private DataTable _dt_production_variant_categorie = new DataTable();
        private DataTable dt_appusers = new DataTable();
        private DataTable _dtCountry = new DataTable();


        private DataTable _dt_VarePrisSalgPrisKoder = new DataTable();

        private BindingSource _bs_VarePrisSalgPrisKoder = new BindingSource();
        private DataSet _ds_VarePrisSalgPrisKoder = new DataSet();

        private BindingSource _bsVareList = new System.Windows.Forms.BindingSource();

        private DataTable _dtnotes = new DataTable();

        private DataSet _dsnotes = new DataSet();

        private BindingSource _bsnotes = new System.Windows.Forms.BindingSource();
        private DataSet _dsvare = new DataSet();

        private BindingSource _bsVare = new System.Windows.Forms.BindingSource();
        private BindingSource _bsVarePrisSalgPrisKoder = new System.Windows.Forms.BindingSource();
        private BindingSource _bsSamleVare = new System.Windows.Forms.BindingSource();
        private BindingSource _bs_InvenTransactions = new System.Windows.Forms.BindingSource();
        private Item_Entrie item_Entrie = new Item_Entrie();


        private List<Item_Entrie> item_Entrie_list = new List<Item_Entrie>();

        private BindingSource _bs_entrie = new System.Windows.Forms.BindingSource();

        private UltraDropDown ultraVareSalgPrisKoder = new UltraDropDown();

        private UltraDropDown ultraValuta = new UltraDropDown();



        /// <summary>
        /// Import mode passed in by the caller through either constructor.
        /// </summary>
        int _defImport = 0;
        private int BogfBilagsNr = -1;

        /// <summary>
        /// Grid layouts start as empty arrays rather than null; Shown fills grid_display_vare and
        /// grid_display_poster once the grids have data.
        /// </summary>
        byte[] grid_display_vare = new byte[0];
        byte[] df_grid_display_vare = new byte[0];

        byte[] grid_display_poster = new byte[0];
        byte[] df_grid_display_poster = new byte[0];
        byte[] df_grid_display_vare_varianter = new byte[0];
        bool form_refresh = false;


        bool show_image_in_list=false;

        DataTable dt_shop_data=new DataTable();

        DataTable dt_shop_images = new DataTable();


        DataTable _dt_varegrp_item_statistics_combo = new DataTable();

        /// <summary>
        /// Full statistics list rebuilt from the database in GetVareList.
        /// </summary>
        List<varegrp_item_statistics_combo> varegrp_Item_Statistics_Combo_list_all = new List<varegrp_item_statistics_combo>();

        /// <summary>
        /// Working subset, reset to an empty list on every GetVareList call.
        /// </summary>
        List<varegrp_item_statistics_combo> varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();

        /// <summary>
        /// Only its type is used, in Load, to build the language dropdown from the enum's values.
        /// </summary>
        Utilities.Language enum_language = Utilities.Language.GB;

        List<Landaro.Utilities.EF.ProductCategories> ProductCategoriesList = new List<Landaro.Utilities.EF.ProductCategories>();


        private UltraGridCell _current_cell_vare_pris = null;
        private List<VarePrisSalg> _vare_pris_salg_list = null;

        private string last_line_col_vare_pris = "Valuta";

        private string search_select_refresh = "";
     

        private bool show_in_webshop_status_changed = false;

        private int GridRowNo_FilterAuto = 50000;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the jump state with an empty item number and sets jump_from_other_parm to false,
        /// so Shown always takes the normal saved-state path.
        /// </summary>
        public Varekartotek_new(int _importDef, Landaro.Utilities.active_status _show_on_list)
        {
            InitializeComponent();
            _defImport = _importDef;
            show_on_list = _show_on_list;
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets a process-wide cache value, so every construction of this form forces the
            // prefix back to "GB".
            GlobalCache.Instance.LanguagePriFix = "GB";
            // CreateTab receives the form name with any "_new" suffix removed.
            this.Name = this.Name.Replace("_new", "");
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            _user_Info_this_form = Landaro.Utilities.user_info_func.init_form_user_info(global::Landaro.Utilities.GlobalVar.vare_kartotek_user_info_name);
            _user_Info_this_form_jump = Landaro.Utilities.user_info_func.init_form_user_info_jump(global::Landaro.Utilities.GlobalVar.vare_kartotek_user_info_name, "");
            jump_from_other_parm = false;
            show_image_in_list = false;
        }

        /// <summary>
        /// Same setup as the other constructor, but the jump state is built from _jump_to_item_no
        /// and the caller decides whether Shown uses it.
        /// </summary>
        public Varekartotek_new(int _importDef, Landaro.Utilities.active_status _show_on_list, string _jump_to_item_no, bool _jump_from_other_parm)
        {
            InitializeComponent();
            _defImport = _importDef;
            show_on_list = _show_on_list;
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            this.Name = this.Name.Replace("_new", "");
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            _user_Info_this_form = Landaro.Utilities.user_info_func.init_form_user_info(global::Landaro.Utilities.GlobalVar.vare_kartotek_user_info_name);
            _user_Info_this_form_jump = Landaro.Utilities.user_info_func.init_form_user_info_jump(global::Landaro.Utilities.GlobalVar.vare_kartotek_user_info_name, _jump_to_item_no);
            jump_from_other_parm = _jump_from_other_parm;
            show_image_in_list = false;
        }





        /// <summary>
        /// Configures the UI and lookup lists first and only then loads products and notes, so the
        /// bound combos exist before the grid data arrives.
        /// </summary>
        private void Varekartotek_Load(object sender, EventArgs e)
        {
            // The two developer flags give four cases: both off hides the whole group box; one on
            // shows only its checkbox; both on shows everything. In the two mixed cases the group
            // box keeps its designer visibility.
            if (!developer_settings.Setting02 && !developer_settings.Setting04) GbExcludes.Visible = false;
            else if (!developer_settings.Setting02 && developer_settings.Setting04)
            {
                CbxExcludeSurchargeWO.Visible = true;
                CbxExcludeCalcLineProfitWO.Visible = false;
            }
            else if (developer_settings.Setting02 && !developer_settings.Setting04)
            {
                CbxExcludeSurchargeWO.Visible = false;
                CbxExcludeCalcLineProfitWO.Visible = true;
            }
            else
            {
                GbExcludes.Visible = true;
                CbxExcludeSurchargeWO.Visible = true;
                CbxExcludeCalcLineProfitWO.Visible = true;
            }
            // The two base-data purchase and sales group boxes are formatted with true; the other
            // four with false.
            tools.format_ultra_numric_editor_decimal(gbStamData, false);
            tools.format_ultra_numric_editor_decimal(gb_inventory, false);
            tools.format_ultra_numric_editor_decimal(gbSalg, false);
            tools.format_ultra_numric_editor_decimal(gbKøb, false);
            tools.format_ultra_numric_editor_decimal(gbStamDataKøb, true);
            tools.format_ultra_numric_editor_decimal(gbStamDataSalg, true);


            buPrintLabel_not_price.Visible = true;
            buPrintLabel_price.Visible = true;
            buPrintLabel.Visible = true;

            // Without the multi-store licence the position combo stays visible but cannot be
            // edited.
            if (global::Landaro.Utilities.LicenseUtils.ModMultiStore == false) cb_inven_position.Enabled = false;
            if (global::Landaro.Utilities.LicenseUtils.ModVarianter)
                buCopyVare.Visible = true;
            else
                buCopyVare.Visible = false;

            // Both the production licence and the pick-list licence are needed before the
            // pick-list label and button are shown.
            if (global::Landaro.Utilities.LicenseUtils.ModProduktion_2 && (global::Landaro.Utilities.LicenseUtils.ModStykSamleListe))
            {
                l_var_pick_list.Visible = true;
                bu_var_pick_list.Visible = true;
            }
            else
            {
                l_var_pick_list.Visible = false;
                bu_var_pick_list.Visible = false;
            }


        

            // Item number, name and group are required; only the item number passes true as the
            // final argument.
            val_vare.SetValidationSettings(eVareNr, Val_settings.condition_required(val_vare, eVareNr, "Vare Nr.", "Varenummer skal udfyldes", true));
            val_vare.SetValidationSettings(eVarenavn, Val_settings.condition_required(val_vare, eVarenavn, "Navn", "Varenavn skal udfyldes", false));
            val_vare.SetValidationSettings(eGruppe, Val_settings.condition_required(val_vare, eGruppe, "Gruppe", "Gruppe skal udfyldes", false));



            // Icons are read from the MenuImages folder under the application path held in the
            // global cache.
            _image_false = ToolCase.GetImagesFromFileSmall("Add.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _image_true = ToolCase.GetImagesFromFileSmall("Cancel.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

            // Shown subtracts this start time from its own timestamp.
            _startTime = DateTime.Now;
            KeyPreview = true;

            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

            ultraSplitter1.Collapsed = true;
            // Loads inventory settings for the active company and the current user before any
            // product data is read.
            inventory_settings.get_settings(global::Landaro.Utilities.GlobalVar.ActiveId, 0, global::Landaro.Utilities.GlobalVar._CurrentUserId);

            //Sprog
            System.Data.DataTable data_source_menu = SystemEnums.EnumToDataTable(enum_language.GetType());
            // The enum table supplies Name as the stored value and Description as the visible
            // text; index 0 is selected so the combo never starts empty.
            cb_language.DataSource = data_source_menu;
            cb_language.DisplayMember = "Description";
            cb_language.ValueMember="Name";
            cb_language.SelectedIndex = 0;


            // Countries are read on a short-lived connection, disposed right after; the combo
            // stores the country short name as its value.
            using (db_conn conn = new db_conn())
            {
                //Punder og countries load
                _dtCountry = db_addresses_func.get_active_countries(conn.da);
                CbCountry.DataSource = _dtCountry;
                CbCountry.DisplayMember = "Name";
                CbCountry.ValueMember = "Country_ShortName";
            }

            // The connection string for this context is passed through ChangeConnStr before use;
            // categories are filtered to the active company.
            using (Landaro.Utilities.EF.LandaroInventoryEntities dbContext = new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities")))
            {
                ProductCategoriesList = dbContext.ProductCategories
                    .Where(w => w.Company == GlobalVar.ActiveId).ToList();
                //Produktkategorier

                foreach (Landaro.Utilities.EF.ProductCategories ob in ProductCategoriesList.OrderBy(ob => ob.name))
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item = LvCategories.Items.Add(Convert.ToString(ob.id), ob.name);
                    item.Tag = ob.id;
                }
            }

            _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
            _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

            // RefreshVare runs only after all lookups are bound, and load_notes follows it.
            RefreshVare();

            load_notes();

         
        }

        /// <summary>
        /// Runs after the form is visible, so the grids already exist when their layouts are
        /// captured.
        /// </summary>
        private void Varekartotek_Shown(object sender, EventArgs e)
        {
            System.DateTime _endTime = System.DateTime.Now;
            System.TimeSpan diff = _endTime.Subtract(_startTime);

            // Detail for position 0 is loaded on its own connection before the layouts are
            // captured.
            using (db_conn conn = new db_conn())
            {
                GetDetail(0, conn.da);
            }

            // Layouts are stored as byte arrays after the first binding. Filter focus goes to the
            // "Navn" column in the product grid and the "BilagsNr" column in the transactions
            // grid.
            grid_display_vare = Landaro.Functions.ultragrid.get_displaylayout(gridVare_new);
            Landaro.Functions.ultragrid.set_filter_focus(gridVare_new, "Navn");



            grid_display_poster = Landaro.Functions.ultragrid.get_displaylayout(grid_InvenTransactions);
            Landaro.Functions.ultragrid.set_filter_focus(grid_InvenTransactions, "BilagsNr");

            // A remembered visible row index above -1 means the form is being reopened. It
            // reselects that row and tab, then clears FormRefresh so a later open starts fresh.
            if (FormRefresh.main_grid_active_row_index > -1)
            {
                Landaro.Utilities.GridFunction.select_row(gridVare_new, gridVare_new.Rows.GetRowAtVisibleIndex(FormRefresh.main_grid_active_row_index));
                mcTab.SelectedTab = mcTab.Tabs[FormRefresh.active_tab];
                FormRefresh.empty_values();
            }

            // The normal state is applied unless the form was opened as a jump. A jump with an
            // empty field value applies neither record.
            if (_user_Info_this_form != null && jump_from_other_parm == false) Landaro.Utilities.user_info_func.show_form_user_info(global::Landaro.Utilities.GlobalVar.vare_kartotek_user_info_name, _user_Info_this_form, gridVare_new, global::Landaro.Utilities.GlobalVar._dsStaticVare.Tables["Vare"], ref _bsVareList);
            else if (_user_Info_this_form_jump.field_value != "" && jump_from_other_parm == true) Landaro.Utilities.user_info_func.show_form_user_info_jump(global::Landaro.Utilities.GlobalVar.vare_kartotek_user_info_name, _user_Info_this_form_jump, gridVare_new, global::Landaro.Utilities.GlobalVar._dsStaticVare.Tables["Vare"], ref _bsVareList);

        }



        /// <summary>
        /// Both handled values of UseStaticVareDb, 1 and 0, run the same steps; any other value
        /// leaves the grid as it was. The shared reload uses its own connection, while the
        /// statistics query uses the adapter passed in.
        /// </summary>
        private void GetVareList(int _rowNo, SqlDataAdapter da)
        {
            if (global::Landaro.Utilities.GlobalVar.UseStaticVareDb == 1)
            {

                // A fresh binding source and a null grid source detach the grid from the old
                // binding before the shared table may be replaced.
                _bsVareList = new System.Windows.Forms.BindingSource();
                gridVare_new.DataSource = null;

                // Reloads only when the cached filter differs from this form's filter. For
                // example, if the cache holds the active-only list and this form asks for another
                // status, it reloads; a second call with the same status skips it.
                if (global::Landaro.Utilities.GlobalVar.show_on_vare_list_static != show_on_list)
                {

                    using (db_conn conn = new db_conn())
                    {
                        Landaro.Utilities.ProductTools.GetStaticProductsList(false, show_on_list, conn.da);
                    }

                    // Records the filter the shared list now holds, so the next call with the same
                    // filter skips the reload.
                    global::Landaro.Utilities.GlobalVar.show_on_vare_list_static = show_on_list;



                }

                // Statistics are read on every call, whatever the filter, and converted to the
                // full list.
                _dt_varegrp_item_statistics_combo = db_product_group_func.get_varegrp_item_statistics_combo(da);
                varegrp_Item_Statistics_Combo_list_all = Landaro.Utilities.list_converter.make_varegrp_item_statistics_combo_list_from_table(_dt_varegrp_item_statistics_combo);
                varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();



                // Binds to the "Vare" table of the shared dataset, the same table Shown passes
                // when applying saved state.
                _bsVareList.DataSource = global::Landaro.Utilities.GlobalVar._dsStaticVare;
                _bsVareList.DataMember = "Vare";


                gridVare_new.SetDataBinding(_bsVareList, "");
            }
            else if (global::Landaro.Utilities.GlobalVar.UseStaticVareDb == 0)
            {
                // Same steps as the branch above: detach, reload on a filter change, rebuild
                // statistics, rebind.
                _bsVareList = new System.Windows.Forms.BindingSource();
                gridVare_new.DataSource = null;

                if (global::Landaro.Utilities.GlobalVar.show_on_vare_list_static != show_on_list)
                {

                    using (db_conn conn = new db_conn())
                    {
                        Landaro.Utilities.ProductTools.GetStaticProductsList(false, show_on_list, conn.da);
                    }

                    global::Landaro.Utilities.GlobalVar.show_on_vare_list_static = show_on_list;

                }

                _dt_varegrp_item_statistics_combo = db_product_group_func.get_varegrp_item_statistics_combo(da);
                varegrp_Item_Statistics_Combo_list_all = Landaro.Utilities.list_converter.make_varegrp_item_statistics_combo_list_from_table(_dt_varegrp_item_statistics_combo);
                varegrp_Item_Statistics_Combo_list = new List<varegrp_item_statistics_combo>();



                // The grid is bound through the new binding source; the shared "Vare" table stays
                // owned by the global dataset.
                _bsVareList.DataSource = global::Landaro.Utilities.GlobalVar._dsStaticVare;
                _bsVareList.DataMember = "Vare";


                gridVare_new.SetDataBinding(_bsVareList, "");
            }
        }
    }
}
