/*
 * Windows Forms screen that loads inventory locations and product groups, lets the user fetch
 * current stock from a toolbar, and exports the inventory grid to Excel. The Load event reads
 * inventory settings and, over one database connection, turns each location row into a Location
 * object in Location_list and keeps the product group table, then calls GetData. The toolbar
 * handler and the explorer bar handler both dispatch on the clicked item's key. The explorer bar's
 * "to_excel" item runs ListToExcel, which shows a wait form, exports the grid and offers to open
 * the saved file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Loader;
using Landaro.Functions.Varer;
using Landaro.Parameters;
using Landaro.DAL;
using GlobalCacheAll;
using Landaro.Functions;
using System.Data;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Vare
{
    public partial class Inventory_to_excel_2025 : Form
    {
        #region Declarations

        DataTable _dt_inven_counting = new DataTable();
        DataSet _ds_inven_counting = new DataSet();
        BindingSource _bs_inven_counting = new BindingSource();

        DataTable dt_product_groups = new DataTable();
        DataTable _dtInvenLocation = new DataTable();

        List<Location> Location_list = new List<Location>();
        List<Landaro.Utilities.EF.ProductCategories> ProductCategoriesList = new List<Landaro.Utilities.EF.ProductCategories>();

        public WaitFormSmall _runWaitForm;

        DataTable _dtInvenRegCalculate_settings = new DataTable();
        DataSet _dsInvenRegCalculate_settings = new DataSet();
        BindingSource _bsInvenRegCalculate_settings = new BindingSource();

        DataTable _dt_locations = new DataTable();

        List<ProductEnities.product_inventory> list_products;
        public List<ProductEnities.product_inventory> list_products_to_return;

        List<string> list_location_ids = new List<string>();
        List<int> int_list_location_ids = new List<int>();

        List<string> list_category_ids = new List<string>();
        List<int> int_list_category_ids = new List<int>();

        List<InventoryDTO.InvenSumDto> list_invenSum;

        /// <summary>
        /// Set once when the form is constructed, from local time: the date part of now plus one
        /// day, so it is always midnight at the start of the following day.
        /// </summary>
        DateTime DateTimeToDate = DateTime.Now.Date.AddDays(1);

        bool ShowAvailable = false;

        /// <summary>
        /// Both layout buffers start as empty arrays rather than null; grid_display is replaced
        /// with the grid's layout bytes in the Shown event.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ItemImport_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridInventory;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog2;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument2;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ugb_settings;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_run_null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_only_active_products;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_Select_from_Query;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor Datetime_to_date;
        private Infragistics.Win.Misc.UltraGroupBox ugb_location;
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_location;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton BtnUnmarkAllFromLocation;
        private Infragistics.Win.Misc.UltraButton BtnMarkAllFromLocation;
        private Infragistics.Win.Misc.UltraGroupBox GbContent;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridCategory;
        private Infragistics.Win.Misc.UltraPanel PnlGridTop;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxProductCategoriesNull;
        private Infragistics.Win.Misc.UltraButton BtnUnmarkAllFromCategory;
        private Infragistics.Win.Misc.UltraButton BtnMarkAllFromCategory;
        private Infragistics.Win.Misc.UltraButton buOk;
        private Infragistics.Win.Misc.UltraButton BtnListToExcel;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent has to run first, because the styling call and CreateTab both work
        /// on controls and the toolbar manager that it creates.
        /// </summary>
        public Inventory_to_excel_2025()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // This writes to a shared singleton, so the "GB" prefix applies to everything else
            // that reads GlobalCache after this form is constructed, not only to this form.
            GlobalCache.Instance.LanguagePriFix = "GB";
            // The menu cache's app path is copied from GlobalCache on the line above, before the
            // tab is built from this form's name.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        #endregion

        #region LoadForm and Shown events

        /// <summary>
        /// Runs once when the form first loads; the ordering matters because GetData is called only
        /// after the lookup tables are filled and the connection is disposed.
        /// </summary>
        private void VareStatus_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused control does,
            // which the shortcut handling below depends on.
            this.KeyPreview = true;
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // The using block disposes the connection after both lookups, whether they succeed or
            // throw.
            using (var db = new db_conn())
            {
                _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(db.da);
                for (int i = 0; i < _dtInvenLocation.Rows.Count; i++)
                {
                    Location loc = new Location();
                    // Convert.ToInt32 throws on a DBNull or non-numeric id, which aborts the load;
                    // a DBNull LocationName becomes an empty string through ToString.
                    loc.id = Convert.ToInt32(_dtInvenLocation.Rows[i]["id"]);
                    loc.name = _dtInvenLocation.Rows[i]["LocationName"].ToString();
                    Location_list.Add(loc);
                }

                dt_product_groups = db_products_func.get_all_products_groups(db.da);
            }

            GetData();
        }

        private void VareStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is wrapped with this form's name and passed to the shared general
            // shortcut handler, which decides what to do with it.
            shortcuts arg = new shortcuts();
            arg.name = this.Name;
            arg.keys_pressed = e;
            shortcuts.run_general_shortcuts(arg);
        }

        private void VareOptælling_Shown(object sender, EventArgs e)
        {
            // The layout is captured in Shown rather than Load, so it reflects the grid as first
            // displayed to the user.
            grid_display = ultragrid.get_displaylayout(GridInventory);
        }

        #endregion

        #region Events

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The key is lowercased before matching, so tool keys match whatever their casing;
            // keys that are not listed are ignored.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;
                case "hent aktuelt lager":
                    get_stock_list();
                    break;
                case "localmenu":
                    {
                        // Toggles the left panel, and moves focus to whichever pane stays visible:
                        // the explorer bar when it opens, the grid when it collapses.
                        if (ultraSplitter1.Collapsed)
                        {
                            ultraSplitter1.Collapsed = false;
                            ultraExplorerBarLeft.Focus();
                        }
                        else
                        {
                            ultraSplitter1.Collapsed = true;
                            GridInventory.Focus();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            using (db_conn db = new db_conn())
            {
                // The panel collapses before the key is checked, so it closes even for items that
                // trigger no action.
                ultraSplitter1.Collapsed = true;
                switch (e.Item.Key)
                {
                    case "to_excel":
                        ListToExcel();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Exports the inventory grid with a wait form shown throughout, and only offers to open
        /// the file when the export reports success.
        /// </summary>
        private void ListToExcel()
        {

            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
            // Update forces any pending repaint of the grid to finish before the export reads it.
            this.GridInventory.Update();

            // Starts empty and is filled through the ref parameter; it is only used when excel
            // returns true.
            string reportFilePath = "";

            // A false result takes the else branch, which shows a cancelled message on the wait
            // form and does not ask about opening a file.
            if (Grid_export.excel(GridInventory, ref reportFilePath))
            {
                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                // Process.Start with a file path opens the file in the application associated with
                // its extension.
                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes) System.Diagnostics.Process.Start(reportFilePath);

            }
            else _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);

            // The wait form is closed first and then disposed, on the success path and the
            // cancelled path alike.
            _runWaitForm.CloseWaitForm(1000);
            _runWaitForm.Dispose();
        }



    }
}
