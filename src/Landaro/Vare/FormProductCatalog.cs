/*
 * A Windows Forms screen that lists products in a grid, shows one product's details and fills its
 * lookup combo boxes from database tables and enum values. Either constructor prepares menus and
 * per-user state. Varekartotek_Load then configures controls, validation and images and refreshes
 * the data. Varekartotek_Shown loads the first detail, captures the grid layouts and restores any
 * saved selection or user state. GetVareList binds the product grid to a globally cached product
 * list and reloads that list only when its filter differs from this form's. GetStandardData pulls
 * each lookup table through the caller's SqlDataAdapter and binds the combos, logging and
 * reporting any failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using table_entries = Landaro.Utilities.table_entries;
using Infragistics.Win;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Printing;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Infragistics.Documents.Excel;
using SplashScreen;
using Landaro.Utilities.Enities;
using System.ComponentModel;
using user_info_func = Landaro.Utilities.user_info_func;

namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        /// <summary>
        /// These lists hold id and description pairs built from lookup tables in GetStandardData:
        /// product types, standard warehouses, positions and inventory codes. They stay empty until
        /// that method has run.
        /// </summary>
        List<EnumValueClass> ProductType_list = new List<EnumValueClass>();
        List<EnumValueClass> StdWarehouse_list = new List<EnumValueClass>();
        List<EnumValueClass> InvenPosition_list = new List<EnumValueClass>();
        List<EnumValueClass> InvenCode_list = new List<EnumValueClass>();

        /// <summary>
        /// Saved per-user form state stored under GlobalVar.vare_kartotek_user_info_name.
        /// Varekartotek_Shown restores it unless the form was opened by a jump.
        /// </summary>
        user_info_class.user_info
            _user_Info_this_form = new user_info_class.user_info();
        /// <summary>
        /// Jump state built from the target item number. Varekartotek_Shown uses it only when its
        /// field_value is non-empty.
        /// </summary>
        user_info_class.user_info 
            _user_Info_this_form_jump = new user_info_class.user_info();
        /// <summary>
        /// Chooses which of the two user-info objects Varekartotek_Shown restores. Only the second
        /// constructor can set it to true.
        /// </summary>
        bool _jump_from_other = false;
        bool close_reset_ui = false;
        //Variabler
        DataTable _dtvare = new DataTable();
        DataTable _dtVarePrisSalgPrisKoder = new DataTable();
        DataTable _dtVareSalgPrisKoderView = new DataTable();
        DataTable _dtSamleVare = new DataTable();
        DataTable _dtValuta = new DataTable();
        DataTable dt_InvenTransactions = new DataTable();
        DataTable _dtVareGrp = new DataTable();
        DataTable _dtInvenLocations = new DataTable();
        List<Tuple<int, string>> ListInvenLocations = new List<Tuple<int, string>>();
        List<Tuple<int, string>> ListPosition = new List<Tuple<int, string>>();
        DataTable _dtSamleVareFail = new DataTable();
        DataTable _dtSamleVareFail_not_exit = new DataTable();
        DataTable _dtVareVarianter = new DataTable();
        DataTable _dtBelongToPickList = new DataTable();
        DataTable _dtKretable = new DataTable();
        DataTable _dt_tax_code = new DataTable();
        DataTable _dt_production_variant_categorie = new DataTable();

        DataTable _dt_VarePrisSalgPrisKoder = new DataTable();
        BindingSource _bs_VarePrisSalgPrisKoder = new BindingSource();
        DataSet _ds_VarePrisSalgPrisKoder = new DataSet();
        BindingSource _bsVareList = new BindingSource();
        DataTable _dtnotes = new DataTable();
        DataSet _dsnotes = new DataSet();
        BindingSource _bsnotes = new BindingSource();
        DataSet _dsvare = new DataSet();
        BindingSource _bsVare = new BindingSource();
        BindingSource _bsVarePrisSalgPrisKoder = new BindingSource();
        BindingSource _bsSamleVare = new BindingSource();
        BindingSource _bs_InvenTransactions = new BindingSource();

        int _defImport = 0;
        int BogfBilagsNr = -1;
        table_entries.Item_Entrie item_Entrie = new table_entries.Item_Entrie();
        List<table_entries.Item_Entrie> item_Entrie_list = new List<table_entries.Item_Entrie>();
        BindingSource _bs_entrie = new BindingSource();
        UltraDropDown ultraVareSalgPrisKoder = new UltraDropDown();
        UltraDropDown ultraValuta = new UltraDropDown();
        /// <summary>
        /// Serialized grid layouts, empty until Varekartotek_Shown captures grid_display_vare and
        /// grid_display_poster after the first detail load.
        /// </summary>
        byte[] grid_display_vare = new byte[] { };
        byte[] df_grid_display_vare = new byte[] { };
        byte[] grid_display_poster = new byte[] { };
        byte[] df_grid_display_poster = new byte[] { };
        byte[] df_grid_display_vare_varianter = new byte[] { };
        bool form_refresh = false;
        //End Variables

        //Add/Edit Shopdata
        bool show_image_in_list = false;
        DataTable dt_shop_data = new DataTable();
        DataTable dt_shop_images = new DataTable();
        DataTable _dt_varegrp_item_statistics_combo = new DataTable();
        List<inven_class.varegrp_item_statistics_combo> varegrp_Item_Statistics_Combo_list_all = new List<inven_class.varegrp_item_statistics_combo>();
        List<inven_class.varegrp_item_statistics_combo> varegrp_Item_Statistics_Combo_list = new List<inven_class.varegrp_item_statistics_combo>();
        private Landaro.Utilities.Language enum_language = Landaro.Utilities.Language.GB;

        //Controls in UltragridCells
        UltraGridCell _current_cell_vare_pris = null;
        List<vare_pris_palg.VarePrisSalg> _vare_pris_salg_list = null;
        string last_line_col_vare_pris = "Valuta";
        string search_select_refresh = "";
        bool show_in_webshop_status_changed = false;

        /// <summary>
        /// Constructor for a normal open. The jump user-info gets an empty item number and
        /// _jump_from_other stays false, so Varekartotek_Shown restores the regular saved state.
        /// </summary>
        public FormProductCatalog(int _importDef, active_status _show_on_list)
        {
            InitializeComponent();
            this._defImport = _importDef;
            this.show_on_list = _show_on_list;
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // Sets the language prefix on the shared global cache instance, so every construction
            // resets it to GB for any code reading that cache.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = Landaro.Utilities.Language.GB.ToString();
            // The "_new" suffix is stripped before CreateTab, because the tab is created from
            // Name; a form named FormX_new registers its tab as FormX.
            this.Name = this.Name.Replace("_new", "");
            MenuToolLib.MenuClass.CreateTab(Name, ultraToolbarsManager1);

            this._user_Info_this_form = 
                user_info_func.init_form_user_info(GlobalVar.vare_kartotek_user_info_name);
            this._user_Info_this_form_jump = 
                user_info_func.init_form_user_info_jump(GlobalVar.vare_kartotek_user_info_name,
                "");
            this._jump_from_other = false;
            this.show_image_in_list = false;
        }

        /// <summary>
        /// Jump constructor with the same setup as the other one. It also passes _jump_to_item_no
        /// into the jump user-info and keeps the caller's flag, which Varekartotek_Shown checks
        /// together with a non-empty field_value before taking the jump path.
        /// </summary>
        public FormProductCatalog(int _importDef, active_status _show_on_list, string _jump_to_item_no, bool _jump_from_other_parm)
        {
            InitializeComponent();
            this._defImport = _importDef;
            this.show_on_list = _show_on_list;
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = Landaro.Utilities.Language.GB.ToString();
            this.Name = this.Name.Replace("_new", "");
            MenuToolLib.MenuClass.CreateTab(Name, ultraToolbarsManager1);

            this._user_Info_this_form =
                user_info_func.init_form_user_info(GlobalVar.vare_kartotek_user_info_name);
            this._user_Info_this_form_jump =
                user_info_func.init_form_user_info_jump(
                GlobalVar.vare_kartotek_user_info_name, _jump_to_item_no);
            this._jump_from_other = _jump_from_other_parm;
            this.show_image_in_list = false;
        }

        /// <summary>
        /// Runs once before the form is first displayed. Controls are formatted and license-gated,
        /// validation rules and images are prepared, and only then are RefreshVare and load_notes
        /// called to load data.
        /// </summary>
        private void Varekartotek_Load(object sender, EventArgs e)
        {
            tools.format_ultra_numric_editor_decimal(gbStamData, false);
            tools.format_ultra_numric_editor_decimal(gb_inventory, false);
            tools.format_ultra_numric_editor_decimal(gbSalg, false);
            tools.format_ultra_numric_editor_decimal(gbKøb, false);
            tools.format_ultra_numric_editor_decimal(gbStamDataKøb, true);
            tools.format_ultra_numric_editor_decimal(gbStamDataSalg, true);
            buPrintLabel_not_price.Visible = true;
            buPrintLabel_price.Visible = true;
            buPrintLabel.Visible = true;
            // License flags here only enable, disable, show or hide controls; no data loading in
            // this method depends on them.
            if (!LicenseUtils.ModMultiStore)
                cb_inven_position.Enabled = false;
            if (LicenseUtils.ModVarianter)
                buCopyVare.Visible = true;
            else
                buCopyVare.Visible = false;
            if (LicenseUtils.ModProduktion_2 && LicenseUtils.ModStykSamleListe)
            {
                l_var_pick_list.Visible = true;
                bu_var_pick_list.Visible = true;
            }
            else
            {
                l_var_pick_list.Visible = false;
                bu_var_pick_list.Visible = false;
            }
            // Three required-field rules, on item number, name and group, each with its own
            // caption and message. They are attached to the val_vare validator.
            val_vare.SetValidationSettings(eVareNr, Val_settings.condition_required(val_vare,
                eVareNr, "Vare Nr.", "Varenummer skal udfyldes", true));
            val_vare.SetValidationSettings(eVarenavn, Val_settings.condition_required(val_vare,
                eVarenavn, "Navn", "Varenavn skal udfyldes", false));
            val_vare.SetValidationSettings(eGruppe, Val_settings.condition_required(val_vare,
                eGruppe, "Gruppe", "Gruppe skal udfyldes", false));

            _image_false = ToolLib.ToolCase.GetImagesFromFileSmall
                ("Add.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
            _image_true = ToolLib.ToolCase.GetImagesFromFileSmall
                ("Cancel.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");

            // Start time of loading; Varekartotek_Shown subtracts it from the time the form is
            // shown.
            _startTime = DateTime.Now;

            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
            ultraSplitter1.Collapsed = true;
            // Inventory settings are loaded for the active company and current user before any
            // data is refreshed further down.
            Landaro.Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            DataTable _dtLanguages = SystemEnums.EnumToDataTable(enum_language.GetType());
            cb_language.DataSource = _dtLanguages;
            cb_language.DisplayMember = "Description";
            cb_language.ValueMember = "Name";
            // Index 0 picks the first enum row. The enum has at least the GB value, so the table
            // is never empty here.
            cb_language.SelectedIndex = 0;

            _image_documents_exits = 
                ToolLib.ToolCase.GetImagesFromFileBig(@"documents_has.png", 
                GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
            _image_documents =
                 ToolLib.ToolCase.GetImagesFromFileBig(@"documents.png", 
                GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
            // RefreshVare runs before load_notes, so the product data is loaded first and the
            // notes second.
            RefreshVare();
            load_notes();
        }


        /// <summary>
        /// Runs after the form becomes visible, so the grids already hold data from
        /// Varekartotek_Load when the detail and layouts are handled here.
        /// </summary>
        private void Varekartotek_Shown(object sender, EventArgs e)
        {
            DateTime end = DateTime.Now;
            TimeSpan diff = end.Subtract(_startTime);

            // The connection and its adapter are disposed as soon as GetDetail returns, so
            // GetDetail must not keep the adapter.
            using (Landaro.DAL.db_conn e1 = new Landaro.DAL.db_conn())
            {
                GetDetail(0, e1.da);
            }
            // Layouts are captured after GetDetail, so each snapshot matches the grids as bound at
            // that moment. Filter focus lands on the Navn column of the product grid and the
            // BilagsNr column of the transactions grid.
            grid_display_vare = ultragrid.get_displaylayout(gridVare_new);
            ultragrid.set_filter_focus(gridVare_new, "Navn");
            grid_display_poster = ultragrid.get_displaylayout(grid_InvenTransactions);
            ultragrid.set_filter_focus(grid_InvenTransactions, "BilagsNr");

            // FormRefresh carries a visible row index and a tab from an earlier instance; -1 means
            // there is nothing to restore. empty_values clears it, so the selection is applied
            // only once.
            if (FormRefresh.main_grid_active_row_index > -1)
            {
                GridFunction.select_row(gridVare_new, gridVare_new.Rows.GetRowAtVisibleIndex
                    (FormRefresh.main_grid_active_row_index));
                tcVare.SelectedTab = tcVare.Tabs[FormRefresh.active_tab];
                FormRefresh.empty_values();
            }

            // The else-if means a jump whose field_value is empty restores no state at all. A
            // normal open restores the saved state whenever it is non-null.
            if (_user_Info_this_form != null && !_jump_from_other)
                user_info_func.show_form_user_info
                    (GlobalVar.vare_kartotek_user_info_name, this._user_Info_this_form,
                    this.gridVare_new, GlobalVar._dsStaticVare.Tables["Vare"], 
                    ref this._bsVareList);
            else if (this._user_Info_this_form_jump.field_value != "" && this._jump_from_other)
                user_info_func.show_form_user_info_jump
                                (GlobalVar.vare_kartotek_user_info_name, this._user_Info_this_form_jump,
                                this.gridVare_new, GlobalVar._dsStaticVare.Tables["Vare"],
                                ref this._bsVareList);
        }

        /// <summary>
        /// Rebinds gridVare_new from the globally cached product dataset.
        /// </summary>
        private void GetVareList(int _rowNo, SqlDataAdapter da)
        {
            // Only the values 1 and 0 are handled. Any other value leaves the grid and its binding
            // untouched.
            if (GlobalVar.UseStaticVareDb == 1)
            {
                // A fresh BindingSource and a null DataSource detach the grid from its old binding
                // before it is rebound.
                _bsVareList = new BindingSource();
                gridVare_new.DataSource = null;
                // The static list is cached globally together with the filter it was loaded under.
                // It is reloaded only when that filter differs and is then tagged with this form's
                // filter. A cache loaded for one status is reloaded once for a form with another
                // status, and a later form using the same status skips the reload.
                if (!(GlobalVar.show_on_vare_list_static == show_on_list))
                {
                    using (Landaro.DAL.db_conn e = new Landaro.DAL.db_conn())
                    {
                        ProductTools.GetStaticProductsList
                            (false, show_on_list, e.da);
                    }
                    GlobalVar.show_on_vare_list_static = show_on_list;
                }
                // Group statistics are reloaded through the caller's adapter on every call. The
                // _all list receives every converted row, while the second list is reset to empty
                // here.
                _dt_varegrp_item_statistics_combo = Landaro.DAL.db_product_group_func.get_varegrp_item_statistics_combo(da);
                varegrp_Item_Statistics_Combo_list_all = new List<inven_class.varegrp_item_statistics_combo>();
                varegrp_Item_Statistics_Combo_list_all = list_converter.make_varegrp_item_statistics_combo_list_from_table(_dt_varegrp_item_statistics_combo);
                varegrp_Item_Statistics_Combo_list = new List<inven_class.varegrp_item_statistics_combo>();
                // With this developer setting the grid binds directly to
                // GlobalVar.SmallProductList, so _bsVareList is left as a new BindingSource with
                // no data source.
                if (Landaro.Parameters.developer_settings.Setting01)
                {
                    using (Landaro.DAL.db_conn e = new Landaro.DAL.db_conn())
                    {
                        ProductTools.GetSmallProductList
                            (false, show_on_list);
                    }
                    gridVare_new.SetDataBinding(GlobalVar.SmallProductList, "");
                }
                else
                {
                    // This branch reloads the static list with this form's show_on_list filter,
                    // right after a possible filtered load above.
                    using (Landaro.DAL.db_conn e = new Landaro.DAL.db_conn())
                    {
                        ProductTools.GetStaticProductsList
                            (false, show_on_list, e.da);
                    }
                    // The grid reaches the Vare table of the static dataset through _bsVareList,
                    // which Varekartotek_Shown also passes by ref for restoring user state.
                    _bsVareList.DataSource = GlobalVar._dsStaticVare;
                    _bsVareList.DataMember = "Vare";
                    gridVare_new.SetDataBinding(_bsVareList, "");
                }
            }
            else if (GlobalVar.UseStaticVareDb == 0)
            {
                _bsVareList = new BindingSource();
                gridVare_new.DataSource = null;
                if (!(GlobalVar.show_on_vare_list_static == show_on_list))
                {
                    using(Landaro.DAL.db_conn e = new Landaro.DAL.db_conn())
                    {
                        ProductTools.GetStaticProductsList
                        (false, show_on_list, e.da);
                    }
                    GlobalVar.show_on_vare_list_static = show_on_list;
                }
                _dt_varegrp_item_statistics_combo = Landaro.DAL.db_product_group_func.get_varegrp_item_statistics_combo(da);
                varegrp_Item_Statistics_Combo_list_all = new List<inven_class.varegrp_item_statistics_combo>();
                varegrp_Item_Statistics_Combo_list_all = list_converter.make_varegrp_item_statistics_combo_list_from_table(_dt_varegrp_item_statistics_combo);
                varegrp_Item_Statistics_Combo_list = new List<inven_class.varegrp_item_statistics_combo>();
                _bsVareList.DataSource = GlobalVar._dsStaticVare;
                _bsVareList.DataMember = "Vare";
                gridVare_new.SetDataBinding(_bsVareList, "");
            }
        }

        /// <summary>
        /// Loads each lookup through the given adapter and binds every combo's DataSource,
        /// DisplayMember and ValueMember. Each query result must therefore contain the column names
        /// used here.
        /// </summary>
        private void GetStandardData(SqlDataAdapter da)
        {
            try
            {
                // The wait form gets its last text and is then closed and disposed, so it is gone
                // before any lookup query below runs.
                _runWaitForm.settext1("Loading.. [ Standard data ]..", 200);
                _runWaitForm.CloseWaitForm(500);
                ((System.ComponentModel.Component)_runWaitForm).Dispose();
                // All lookups go through the caller's adapter except the inventory positions,
                // which GetAllInvenPositions loads without one.
                _dtKretable = new DataTable();
                DataTable _dtRabatKunderGrp = new DataTable();
                DataTable _dtAvanceVareGrp = new DataTable();
                //Currency
                _dtValuta = Landaro.DAL.db_currency_func.get_all_currency(da);
                //kreditor
                _dtKretable = Landaro.DAL.db_creditor_func.get_all_creditor(active_status.start,null, da);
                //Products groups
                _dtVareGrp = Landaro.DAL.db_products_func.get_all_products_groups(da);
                //Products Sales Codes
                _dtVareSalgPrisKoderView = Landaro.DAL.db_price_code_func.get_product_sales_price_groups(da);
                //discount groups
                _dtRabatKunderGrp = Landaro.DAL.db_price_discount_func.get_product_discount_groups(da);
                //Avance groups
                _dtAvanceVareGrp = Landaro.DAL.db_avance_func.GetVareAvanceGroup(da);
                //InvenLocations
                _dtInvenLocations = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(da);
                //inven_location
                DataTable _InvenLocations = Landaro.DAL.DBVareFunc.GetAllInvenPositions();
                // A row with id 0 and the name "Ingen" is inserted at index 0. This makes id 0 the
                // first item of cb_inven_position and the first entry of InvenPosition_list.
                DataRow _row = _InvenLocations.NewRow();
                _row["id"] = 0;
                _row["Name"] = "Ingen";
                _InvenLocations.Rows.InsertAt(_row, 0);
                //tax_code
                _dt_tax_code = Landaro.DAL.db_tax_code_func.get_all_tax_code(da);

                // These enum locals are only used for their GetType() calls feeding
                // EnumToDataTable; their values are not otherwise read.
                LagerBatch_SerieNrkoder SNRC = LagerBatch_SerieNrkoder.None;
                Lagerkoder LK = Lagerkoder.None;
                LagerMomskoder LaMode = LagerMomskoder.None;
                LagerTransportmåder Ltm = LagerTransportmåder.None;
                LagerAvanceMetode LAM = LagerAvanceMetode.Intet_valg;
                LagerVareTyper LVT = LagerVareTyper.Ingen;
                VareKostPrisModel VKPM = VareKostPrisModel.Ingen;

                // With the production license, the type-1 categories get a blank row with id 0
                // appended at the end. AcceptChanges marks that row unchanged so it is not held as
                // a pending insert.
                if (LicenseUtils.ModProduktion_2)
                {
                    _dt_production_variant_categorie = 
                        Landaro.DAL.db_variants_func.get_all_variant_categories_by_type(da,1);
                    DataRow _row2 = _dt_production_variant_categorie.NewRow();
                    _row2["id"] = 0;
                    _row2["Company"] = GlobalVar.ActiveId;
                    _row2["type"] = 1;
                    _row2["categorie_name"] = " ";
                    _dt_production_variant_categorie.Rows.Add(_row2);

                    _dt_production_variant_categorie.AcceptChanges();
                }
                else
                {
                    // Without the license, an empty table of variant_categories is bound instead,
                    // so the combo still has a table with the same columns.
                    _dt_production_variant_categorie = 
                        Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "variant_categories");
                }

                //Variant categorie
                cb_production_variant_categorie.DataSource = _dt_production_variant_categorie;
                cb_production_variant_categorie.DisplayMember = "categorie_name";
                cb_production_variant_categorie.ValueMember = "id";

                //KreditorNr
                cbKreditorNr.DataSource = _dtKretable;
                cbKreditorNr.DisplayMember = "KreditorNr";
                cbKreditorNr.ValueMember = "KreditorNr";

                //Products Grp
                eGruppe.DataSource = _dtVareGrp;
                eGruppe.DisplayMember = "Navn";
                eGruppe.ValueMember = "GruppeNr";
                //Inven pos
                eLokation.DataSource = _dtInvenLocations;
                eLokation.DisplayMember = "LocationName";
                eLokation.ValueMember = "id";

                 // Built from the same table as eLokation. Field<int>("id") throws if an id is
                 // DBNull, while Field<string> returns null for an empty name.
                 StdWarehouse_list = _dtInvenLocations.AsEnumerable().Select(StdWarehouse_row => new EnumValueClass
                {
                    Id = StdWarehouse_row.Field<int>("id"),
                    Description = StdWarehouse_row.Field<string>("LocationName")
                }).ToList();

                SNRC = LagerBatch_SerieNrkoder.None;
                LK = Lagerkoder.None;
                LaMode = LagerMomskoder.None;
                Ltm = LagerTransportmåder.None;
                LAM = LagerAvanceMetode.Intet_valg;
                LVT = LagerVareTyper.Ingen;
                VKPM = VareKostPrisModel.Ingen;

                DataTable _dtVKPM = SystemEnums.EnumToDataTable(VKPM.GetType());
                cbKostPrisModel.DataSource = _dtVKPM;
                cbKostPrisModel.DisplayMember = "Description";
                cbKostPrisModel.ValueMember = "ID";
                cbKostPrisModel.SelectedIndex = 0;

                DataTable _dtSNRkoder = SystemEnums.EnumToDataTable(SNRC.GetType());
                eSerieNummer.DataSource = _dtSNRkoder;
                eSerieNummer.DisplayMember = "Description";
                eSerieNummer.ValueMember = "ID";
                eSerieNummer.SelectedIndex = 0;


                // eBatchnummer gets its own table from the same enum as eSerieNummer. The two
                // combos therefore have separate binding positions and do not move each other's
                // selection.
                DataTable _dtBatchAndSerieNrkoder = SystemEnums.EnumToDataTable(SNRC.GetType());
                eBatchnummer.DataSource = _dtBatchAndSerieNrkoder;
                eBatchnummer.DisplayMember = "Description";
                eBatchnummer.ValueMember = "ID";
                eBatchnummer.SelectedIndex = 0;

                DataTable _dtLagerkoder = SystemEnums.EnumToDataTable(LK.GetType());
                eLagerkode.DataSource = _dtLagerkoder;
                eLagerkode.DisplayMember = "Description";
                eLagerkode.ValueMember = "ID";
                eLagerkode.SelectedIndex = 0;

                // InvenCode_list mirrors the table bound to eLagerkode, in the same row order.
                InvenCode_list = _dtLagerkoder.AsEnumerable().Select(InventoryCode_row => new EnumValueClass
                {
                    Id = InventoryCode_row.Field<int>("id"),
                    Description = InventoryCode_row.Field<string>("Description")
                }).ToList();

                //Moms
                DataTable _dtLagerMomskoder = SystemEnums.EnumToDataTable(LaMode.GetType());
                // Iterating backwards keeps the remaining indexes valid while rows are deleted.
                // AcceptChanges then removes every row described as "Incl. moms", and only from
                // the purchase combo's table.
                for (int k = _dtLagerMomskoder.Rows.Count - 1; k >= 0; k--)
                {
                    DataRow _rowLa = _dtLagerMomskoder.Rows[k];
                    if (Convert.ToString(_rowLa["Description"]) == "Incl. moms")
                        _rowLa.Delete();
                }
                _dtLagerMomskoder.AcceptChanges();

                eMomsKøb.DataSource = _dtLagerMomskoder;
                eMomsKøb.DisplayMember = "Description";
                eMomsKøb.ValueMember = "ID";
                eMomsKøb.SelectedIndex = 0;

                // The sales combo gets a fresh, unfiltered table, so it keeps every value that the
                // purchase combo lost.
                DataTable _dtLagerMomskoder2 = SystemEnums.EnumToDataTable(LaMode.GetType());
                eMomsSalg.DataSource = _dtLagerMomskoder2;
                eMomsSalg.DisplayMember = "Description";
                eMomsSalg.ValueMember = "ID";
                eMomsSalg.SelectedIndex = 0;
                //Transportmåde
                DataTable _dtTransportmaader = SystemEnums.EnumToDataTable(Ltm.GetType());
                eTransportmåde.DataSource = _dtTransportmaader;
                eTransportmåde.DisplayMember = "Description";
                eTransportmåde.ValueMember = "ID";
                eTransportmåde.SelectedIndex = 0;
                //Avance metode
                DataTable _dtAvanceMetoder = SystemEnums.EnumToDataTable(LAM.GetType());
                eAvanceMetode.DataSource = _dtAvanceMetoder;
                eAvanceMetode.DisplayMember = "Description";
                eAvanceMetode.ValueMember = "ID";
                eAvanceMetode.SelectedIndex = 0;

                /*Vare Type*/
                DataTable _dtVareTyper = SystemEnums.EnumToDataTable(LVT.GetType());

                // ProductType_list is built before the Varianter row is removed, so it keeps that
                // type even without the variants license.
                ProductType_list = _dtVareTyper.AsEnumerable().Select(ProductType_row => new EnumValueClass
                {
                    Id = ProductType_row.Field<int>("id"),
                    Description = ProductType_row.Field<string>("Description")
                }).ToList();

                // Without the variants license the Varianter row is deleted. A deleted row drops
                // out of the view the combo binds to, so that type cannot be picked.
                if (!LicenseUtils.ModVarianter)
                {
                    for (int k = _dtVareTyper.Rows.Count - 1; k >= 0; k--)
                    {
                        DataRow _rowX = _dtVareTyper.Rows[k];
                        if ((int)_rowX["id"] == (int)LagerVareTyper.Varianter)
                            _rowX.Delete();
                    }
                }
                eVareType.DataSource = _dtVareTyper;
                eVareType.DisplayMember = "Description";
                eVareType.ValueMember = "ID";
                eVareType.SelectedIndex = 0;

                //Vare Pris, Betingelser, salgsinfo
                BindUltraVogntypeOversigtView();
                BindUltraVareOversigtView();
                BindUltraValutaView();
               
                cbRabatGruppe.DataSource = _dtRabatKunderGrp;
                cbRabatGruppe.DisplayMember = "VareDiscountGroup";
                cbRabatGruppe.ValueMember = "Id";
               
                cbAvanceGruppe.DataSource = _dtAvanceVareGrp;
                cbAvanceGruppe.DisplayMember = "VareAvanceGroup";
                cbAvanceGruppe.ValueMember = "Id";

                // cb_inven_position uses the positions table that includes the "Ingen" row.
                // eLokation is bound to the separate locations table, which has no such row.
                cb_inven_position.DataSource = _InvenLocations;
                cb_inven_position.DisplayMember = "Name";
                cb_inven_position.ValueMember = "id";

                InvenPosition_list = _InvenLocations.AsEnumerable().Select(Location_row => new EnumValueClass
                {
                    Id = Location_row.Field<int>("id"),
                    Description = Location_row.Field<string>("Name")
                }).ToList();
            }
            catch (System.Exception exce)
            {
                // The log name uses the current time with slashes and spaces turned into
                // underscores and colons dropped.
                Landaro.Utilities.Log_files.Error_log_email(
                                "TryCatch",
                                System.DateTime.Now.ToString().
                                Replace("/", "_").
                                Replace(" ", "_").
                                Replace(":", "")
                                , "FormProductCatalog.cs" + " GetStandardData (#FULL)", exce, "");

                // The exception is not rethrown. Combos bound before the failure keep their new
                // data, and the ones after it keep whatever they held before.
                MessageBoxLandaro.Show("Gem tekst til shoppen", "Teksten kan ikke gemmes",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
        }
    }
}
