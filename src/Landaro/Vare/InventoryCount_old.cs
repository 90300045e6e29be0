/*
 * A Windows Forms screen for inventory counting. On load it fills an import-definition combo,
 * builds in-memory lists of inventory locations and per-product position texts, and binds the
 * count data through RefreshGrid. Toolbar commands print the count draft, mark counted rows as
 * updated inside one tracked database transaction, delete the draft, open the scan error log and
 * toggle the side menu. The explorer bar exports the grid to Excel. The toolbar handlers read
 * _ds_inven_counting and _dt_inven_counting, so RefreshGrid has to run before any step that reads
 * the count rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Loader;
using System.IO;
using Landaro.Reports;
using System.Data;
using Landaro.DAL;
using System.Linq;
using Landaro.Parameters;
using static Landaro.Utilities.ImportFilFunctions;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Vare
{
    public partial class InventoryCount_old : Form
    {
        /// <summary>
        /// Shared by the "nullbeholdning" command and the Excel export. Each of them creates a new
        /// instance, shows it and disposes it before returning, so the field only points to a live
        /// wait form while one of those handlers is running.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        #region Kontroller
        private UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ItemImport_Fill_Panel;
        private UltraGrid gridVare;
        private System.Windows.Forms.Button button1;
        private UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Top;
        private UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private System.Windows.Forms.Button button2;
        private UltraCombo cbLevValgt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Button buPrebenVare;
        private UltraGrid ultraGrid1;
        private System.Windows.Forms.Button buPreben1;
        private System.Windows.Forms.Button buScannerFil;
        private System.Windows.Forms.Button buScannerFilErr;
        private System.Windows.Forms.Button buUdskrivGruppe;
        private UltraGrid ultraGrid2;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog2;
        private UltraGridPrintDocument ultraGridPrintDocument2;
        private System.Windows.Forms.Button button3;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private System.Windows.Forms.Button buExcel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbExcelFileNavn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private UltraCombo cb_inven_locations;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox9;
        private Infragistics.Win.Misc.UltraButton btn_import_fil;
        private Infragistics.Win.Misc.UltraButton btn_book;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Variabler
        /// <summary>
        /// Read in VareStatus_Load after RefreshGrid to decide whether the PrintForm tool is
        /// enabled.
        /// </summary>
        private DataTable _dt_inven_counting = new DataTable();
        /// <summary>
        /// The "nullbeholdning" loop expects _ds_inven_counting to hold a table named
        /// "inven_counting" with Beholdning, Opdateret, OptaltTid and id columns. If that table is
        /// absent, Tables returns null and the first Rows access throws inside the try, which rolls
        /// back and shows the error message.
        /// </summary>
        private DataSet _dsVare = new DataSet(), _ds_inven_counting = new DataSet();
        private BindingSource _bsVare = new BindingSource(), _bs_inven_counting = new BindingSource();
        private DataTable _dtImportDef = new DataTable(), _dtFileSetting = new DataTable(), _dtHandling = new DataTable(), _dtReturn = new DataTable(), _dtColumnSettings = new DataTable(), _dtInvenLocation = new DataTable();
        /// <summary>
        /// One Location per row of the location table, built in VareStatus_Load. Convert.ToInt32
        /// throws on a DBNull or non-numeric id, and no try block surrounds that loop.
        /// </summary>
        List<Location> Location_list = new List<Location>();
        /// <summary>
        /// Holds only products that have a positive position id, a non-empty Lokation and a
        /// matching row in the position table.
        /// </summary>
        List<item_positions> item_no_positions_list = new List<item_positions>();
        DataTable _dtInvenJourName = new DataTable();
        DataTable _dtInvenJourEntries = new DataTable();

        DataTable _dtImport_upd = new DataTable(), _dtImport_insert = new DataTable(), _dtNotValRow = new DataTable();
        MemoryStream SettingStream = new MemoryStream();
        string FileName = string.Empty;

        DataTable _dtVareBeholdning = new DataTable();
        
        DateTime _bogforDate = DateTime.Today;
        int BogfBilagsNr = -1;

        string _InventoryFile = string.Empty;

        /// <summary>
        /// Log file rooted at the application's base directory.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// Filled with gridVare's display layout when the form is first shown; it stays an empty
        /// array until then.
        /// </summary>
        byte[] grid_display = new byte[] { };
        byte[] df_grid_display = new byte[] { };

        List<string> list_location_ids = new List<string>();
        List<int> int_list_location_ids = new List<int>();

        bool cbx_without_location = false;
        bool cb_restore_draft = false;
        bool cb_Select_from_Query = false;
        bool cb_update_draft = false;

        bool ugb_existing_data_Enabled = false;
        List<Landaro.Utilities.EF.Vare> list_products = new List<Landaro.Utilities.EF.Vare>();
        List<Landaro.Utilities.EF.InvenSum> list_invenSum = new List<Landaro.Utilities.EF.InvenSum>();
        List<Landaro.Utilities.EF.inven_counting> list_inven_counting = new List<Landaro.Utilities.EF.inven_counting>();
        DataSet _dsInvenRegCalculate_settings = new DataSet();
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first, because StyleLayout walks this.Controls and needs
        /// the controls to exist. Name is assigned before MenuClass.CreateTab, which receives
        /// this.Name.
        /// </summary>
        public InventoryCount_old()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);

            // Copies the application path from the general cache into the menu cache so that both
            // caches use the same path.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // Sets the language prefix on the global singleton, so it applies to everything that
            // reads the cache, not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            this.Name = "VareOptælling";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);            
        }
       
        private void VareStatus_Load(object sender, EventArgs e)
        {
            // KeyPreview makes the form see key presses before the focused control, which is what
            // lets VareStatus_KeyDown handle shortcuts.
            this.KeyPreview = true;

            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            DBInventory_checking dBInventory_Checking = new DBInventory_checking();
            inventory_checking inventory_Checking = new inventory_checking();
            inventory_Checking = dBInventory_Checking.GetSetup();

            _InventoryFile = inventory_Checking.InventoryFile;
            
            // Import definitions of type 3; the combo shows each row's Name and uses its Id as the
            // value.
            _dtImportDef = DBImportDefFunc.GetImportDefByType(3, "");

            cbLevValgt.DataSource = _dtImportDef;
            cbLevValgt.DisplayMember = "Name";
            cbLevValgt.ValueMember = "Id";
            
            // Get all locations
            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn())
            {
                 // One connection serves the location query, both position queries and
                 // RefreshGrid, and it is disposed when the using block ends.
                 _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(dbc.da);
                for (int i = 0; i < _dtInvenLocation.Rows.Count; i++)
                {
                    Location location = new Location();
                    location.id = Convert.ToInt32(_dtInvenLocation.Rows[i]["id"]);
                    location.name = _dtInvenLocation.Rows[i]["LocationName"].ToString();
                    Location_list.Add(location);
                }

                // The first table links products to a position id and a location; the second holds
                // the position names for GlobalVar.ActiveId. The loop below joins them in memory
                // by id.
                var item_no_positions_tbl = db_products_func.get_all_products_positions(dbc.da);
                var item_no_positions_pos_tbl = db_products_func.get_all_inven_position(dbc.da, GlobalVar.ActiveId);
                for (int j = 0; j < item_no_positions_tbl.Rows.Count; j++)
                {
                    string text = "";
                    int id = 0;
                    string location = "";

                    // A DBNull value or a failed TryParse leaves id at 0, so the product is
                    // skipped by the id > 0 test below.
                    if (item_no_positions_tbl.Rows[j]["InvenPosition_id"] != DBNull.Value)
                        int.TryParse(item_no_positions_tbl.Rows[j]["InvenPosition_id"].ToString(), out id);
                    if(item_no_positions_tbl.Rows[j]["Lokation"] != DBNull.Value)
                        location = (item_no_positions_tbl.Rows[j]["Lokation"].ToString());


                    // Example: a product row with InvenPosition_id 12 and Lokation "A" runs
                    // Select("id='12'"). If a row is found, its name becomes the text, or "" when
                    // name is null. Without a match, nothing is added.
                    if (id > 0 && location != "")
                    {
                        try
                        {
                            // The filter compares the id column with the id written as a quoted
                            // literal in the expression.
                            DataRow[] dr = item_no_positions_pos_tbl.Select("id='" + id + "'");
                            if (dr.Length > 0)
                            {
                                if(dr[0]["name"] != DBNull.Value)
                                    text = dr[0]["name"].ToString();
                                item_positions itemNoPositions = new item_positions();
                                itemNoPositions.itemno = (item_no_positions_tbl.Rows[j]["VareNr"]).ToString();
                                itemNoPositions.location_id = location;
                                itemNoPositions.item_position_text = text;
                                item_no_positions_list.Add(itemNoPositions);
                            }

                        }
                        catch { }


                    }
                }

                // Called inside the using block so it reuses the same data adapter before the
                // connection is disposed.
                RefreshGrid(dbc.da);
            }

            // Tabel til samling af varepostere, der skall bogføres.
            _dtVareBeholdning = BookingFuncs.CreateTableToSamlingAfVarePoster();

            // Fejllog
            ultraToolbarsManager1.Tools["VisFejllog"].SharedProps.Enabled = false;

            // "Hent aktuelt lager" ends up enabled in both branches; only PrintForm depends on
            // there being count rows.
            if (_dt_inven_counting.Rows.Count > 0)
            {
                ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = true;
            }
            else
            {
                ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = false;
            }
        }

        // Tastaturgenveje
        private void VareStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Setup Shortcuts
            shortcuts shortcuts = new shortcuts();
            // The shortcut handler is keyed by the form's Name, which the constructor sets to
            // "VareOptælling".
            shortcuts.name = Name;
            shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcuts);
        }
        #endregion

        #region Eventhandlers

        private void VareOptælling_Shown(object sender, EventArgs e)
        {
            // Snapshot of gridVare's layout, taken once the form and grid are fully shown.
            grid_display = ultragrid.get_displaylayout(gridVare);
        }

        // ToolBar
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are lower-cased before matching, so a key such as "PrintForm" matches the
            // case "printform".
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;

                case "visfejllog":
                    // Opens the scan error view as a sibling MDI child, placed at the top-left
                    // corner of the MDI parent.
                    ScanErrorView scanErrorView = new ScanErrorView();

                    scanErrorView.MdiParent = this.MdiParent;
                    scanErrorView.Top = 0;
                    scanErrorView.Left = 0;
                    scanErrorView.Show();

                    break;

                case "hent aktuelt lager":
                    // get stock list from from a query'
                    get_stock_list();
                    break;

                case "printform":
                    {
                        // The country code is fixed to "dk" and is used both to look up the report
                        // details and to print.
                        var Country = "dk";
                        ReportDetailData ReportDetails = ReportDetail.GetReportDetail(null, "LagOptaltKladde", null, null, null, Country);
                        PromptPrint PromptFrm = new PromptPrint();

                        // Email, Udtræk and Udskriv are removed, so the prompt only offers the
                        // remaining output types.
                        List<RepOutputType> RemoveFromList = new List<RepOutputType>();
                        RemoveFromList.Add(RepOutputType.Email);
                        RemoveFromList.Add(RepOutputType.Udtræk);
                        RemoveFromList.Add(RepOutputType.Udskriv);
                        PromptFrm.RemoveFromList = RemoveFromList;

                        PromptFrm.tbNumberOfCopies.Value = ReportDetails.NumCopies;

                        DialogResult DialogResult = PromptFrm.ShowDialog();

                        // OK stores the chosen output and copy count. Cancel stores -1 for both,
                        // and the print step is skipped. Any other result falls back to output 0
                        // with one copy, and the report still prints.
                        if (DialogResult == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = PromptFrm.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)PromptFrm.tbNumberOfCopies.Value;
                        }
                        else if (DialogResult == DialogResult.Cancel)
                        {
                            GlobalVar.PrintOutputTo = -1;
                            GlobalVar.PrintCopies = -1;
                        }
                        else
                        {
                            GlobalVar.PrintOutputTo = 0;
                            GlobalVar.PrintCopies = 1;
                        }

                        PromptFrm.Dispose();

                        if (GlobalVar.PrintOutputTo > -1)
                        {
                            ReportsStock Rep = new ReportsStock(ReportDetails);

                            // The value 6 is passed as the subreport count, per the inline note;
                            // the boolean result is not acted on.
                            if (Rep.PrintLagOptaltKladde(ReportDetails, 6, Country))  // 6 subreports : GB dk
                            {
                            }
                        }
                    }
                    break;


                case "nullbeholdning":

                    using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn())
                    {
                        // Refreshing first means the loop works on the current database rows, not
                        // on whatever the grid held before.
                        RefreshGrid(dbc.da);
                    }

                    // The form stays disabled while rows are written, which blocks input until the
                    // wait form closes.
                    this.Enabled = false;
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Loading.. [ Vareoptælling ]..", 500);
                    // Tracking must start before DoUpdateTA, which writes through
                    // GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction. All
                    // rows are committed together after the loop, and an exception on any row
                    // rolls back every row.
                    DBTransactionTracking.StartTracking();
                    bool saved = true;
                    try
                    {
                        for (int i = 0; i <= _ds_inven_counting.Tables["inven_counting"].Rows.Count - 1; i++)
                        {

                            // Shows progress as i + 1 of the total row count; for example, the
                            // third row reads as 3 of N.
                            wait_form.set_counter(i + 1, _ds_inven_counting.Tables["inven_counting"].Rows.Count, ref _runWaitForm, "Opdatere (", ")");

                            decimal Beholdning = 0.00M;
                            decimal.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[i]["Beholdning"].ToString(), out Beholdning);
                            bool Opdateret = false;
                            bool.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"].ToString(), out Opdateret);

                            // A Beholdning that is missing or cannot be parsed counts as 0 and is
                            // skipped, and an Opdateret that cannot be parsed counts as false. So
                            // a row with stock 5 and Opdateret false is written, while a row
                            // already marked true is left alone.
                            if (Beholdning != 0.00M && !Opdateret)
                            {
                                _ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"] = true;
                                _ds_inven_counting.Tables["inven_counting"].Rows[i]["OptaltTid"] = DateTime.Now;
                                _ds_inven_counting.Tables["inven_counting"].AcceptChanges();
                                // Writes row i back to the database, keyed on the "id" column,
                                // inside the tracked transaction.
                                int c = ToolLib.DbFunctionsAll.DoUpdateTA(_ds_inven_counting.Tables["inven_counting"], i, 1, true, "id"
                                     , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }

                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        DBTransactionTracking.RollBackTracking();
                        saved = false;
                    }

                    // The final wait-form message depends on whether the commit succeeded or the
                    // transaction was rolled back.
                    _runWaitForm.SetLoaderText(saved ? "Loading.. Succesfuldt..  [ 'ok' ]" : "Loading.. Fejl..  [ 'annulleret' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // The form is re-enabled before any error message, so the message box is not
                    // shown over a disabled form.
                    this.Enabled = true;

                    if (!saved)
                        LandaroMessageBox.Show("Lageret kunne ikke opdateres.\nIngen ændringer er gemt.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // A second refresh makes the grid show the stored state after either the
                    // commit or the rollback.
                    using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn())
                    {
                        RefreshGrid(dbc.da);
                    }

                    break;

                case "deletekladde":

                    // The draft is deleted only after the user answers Yes; any other answer
                    // leaves it untouched.
                    if (LandaroMessageBox.Show("Vil du slette denne optællingskladde\nBemærk: kan ikke genskabes!", "Slet kladde!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Enabled = false;
                        using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn())
                        {
                            // The delete receives both the adapter and the connection of this
                            // using block. The following RefreshGrid reloads the now-emptied data
                            // on the same connection.
                            db_inven_counting_func.delete_inven_count(dbc.da, dbc.cn);
                            RefreshGrid(dbc.da);
                        }
                        this.Enabled = true;
                    }
                    break;


                case "localmenu":
                    // Toggles the side menu and moves focus to whichever panel is now visible: the
                    // explorer bar when it opens, the grid when it closes.
                    if (ultraSplitter1.Collapsed)
                    {
                        ultraSplitter1.Collapsed = false;
                        ultraExplorerBarLeft.Focus();
                    }
                    else
                    {
                        ultraSplitter1.Collapsed = true;
                        gridVare.Focus();
                    }
                    break;
            }
        }

        /// <summary>
        /// Select subform from Locallmenu to open
        /// Narrows it down so it's possible to open just one topmenu.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {

            // A connection is opened for every item click, and the splitter is collapsed before
            // the key is checked, so even an unknown key closes the side menu.
            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn())
            {
                ultraSplitter1.Collapsed = true;

                switch (e.Item.Key)
                {
                    case "to_excel":
                        {

                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

                            string ExcelFilName = "";

                            // Grid_export.excel returns the chosen file name through the ref
                            // argument. On success the user is offered to open that file, and
                            // Process.Start passes it to the shell's default application.
                            if (Grid_export.excel(gridVare, ref ExcelFilName))
                            {
                                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

                                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                    System.Diagnostics.Process.Start(ExcelFilName);
                            }
                            else
                                _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);


                            // The wait form is closed and disposed on both the success and the
                            // cancelled path.
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();

                            break;
                        }


                }
            }
        }


        #endregion
    }
}
