/*
 * Runs a stock-count form: it loads count rows into the grid, marks counted rows as updated in a
 * single transaction, deletes the count draft, and exports the grid to Excel. Load reads the
 * settings, fills the import-definition combo, builds lookup lists of locations and item positions
 * from one database connection, and then calls RefreshGrid. Toolbar clicks are dispatched in
 * ultraToolbarsManager1_ToolClick, and most database actions there end with another RefreshGrid.
 * The grid layout is fixed in gridVare_InitializeLayout, which records the layout built in code
 * before it applies the saved one.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using HAlign = Infragistics.Win.HAlign;

using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;


using MenuToolLib;
using ToolLib;
using GlobalCacheAll;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.GemDocuments;
using Landaro.ThirdParty;
using Landaro.Reports;
namespace Landaro.Vare
{
    public partial class VareOptælling_new : Form
    {
        public SplashScreen.CWaitFormSmall _runWaitForm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ItemImport_Fill_Panel;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVare;
        private System.Windows.Forms.Button button1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private System.Windows.Forms.Button button2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLevValgt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Button buSylarexVare;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.Button buSylarex1;
        private System.Windows.Forms.Button buScannerFil;
        private System.Windows.Forms.Button buScannerFilErr;
        private System.Windows.Forms.Button buUdskrivGruppe;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid2;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog2;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument2;
        private System.Windows.Forms.Button button3;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private System.Windows.Forms.Button buExcel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbExcelFileNavn;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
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
        /// <summary>
        /// Its row count decides at the end of Load whether the PrintForm tool is enabled.
        /// </summary>
        private DataTable _dt_inven_counting = new DataTable();
        private DataSet _dsVare = new DataSet();
        /// <summary>
        /// The "nullbeholdning" action reads and writes the "inven_counting" table in this DataSet,
        /// so that table must exist before the action runs.
        /// </summary>
        private DataSet _ds_inven_counting = new DataSet();
        private BindingSource _bsVare = new BindingSource();
        private BindingSource _bs_inven_counting = new BindingSource();

        private DataTable _dtImportDef = new DataTable();
        private DataTable _dtFileSetting = new DataTable();
        private DataTable _dtHandling = new DataTable();
        private DataTable _dtReturn = new DataTable();
        private DataTable _dtColumnSettings = new DataTable();

        private DataTable _dtInvenLocation = new DataTable();
        /// <summary>
        /// Filled once in Load, one entry per row of the inventory-location table, with its numeric
        /// id and LocationName.
        /// </summary>
        private List<Location> Location_list = new List<Location>();
        /// <summary>
        /// Filled once in Load; it gets an entry only for a product row with both a positive
        /// position id and a non-empty location.
        /// </summary>
        private List<item_positions> item_no_positions_list = new List<item_positions>();

        private DataTable _dtInvenJourName = new DataTable();
        private DataTable _dtInvenJourEntries = new DataTable();
        private DataTable _dtImport_upd = new DataTable();
        private DataTable _dtImport_insert = new DataTable();
        private DataTable _dtNotValRow = new DataTable();

        private MemoryStream SettingStream = new MemoryStream();
        private string FileName = string.Empty;

        private DataTable _dtVareBeholdning = new DataTable();
        private DateTime _bogforDate = DateTime.Today;
        /// <summary>
        /// Starts at -1 and is not assigned anywhere in this form.
        /// </summary>
        private int BogfBilagsNr = -1;

        string _InventoryFile = string.Empty;

        Utilities.LogFile objWLF = new Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Filled in the Shown handler, so it holds the grid layout as it stands once the form
        /// first appears.
        /// </summary>
        byte[] grid_display = new byte[0];
        /// <summary>
        /// Filled in InitializeLayout before the saved layout is applied, so it holds the layout
        /// that the code itself builds.
        /// </summary>
        byte[] df_grid_display = new byte[0];
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the designer controls, points the menu cache at the shared application path and
        /// sets the global language prefix to "GB" for every form that reads it. The toolbar tab is
        /// created under the form name with "_new" removed, so a form named "VareOptælling_new"
        /// uses the tab key "VareOptælling".
        /// </summary>
        public VareOptælling_new()
        {
            InitializeComponent();

            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name.Replace("_new", ""), ultraToolbarsManager1);
            
        }
            
        /// <summary>
        /// Runs once when the form loads and does all the database reads on one db_conn, which is
        /// disposed after RefreshGrid has used the same adapter.
        /// </summary>
        private void VareStatus_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form gets key events before the focused child control, so
            // the shortcuts in the KeyDown handler also work while the grid has focus.
            this.KeyPreview = true;

            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            DBInventory_checking db_inven_check = new DBInventory_checking();
            Utilities.inventory_checking iv_check = new Utilities.inventory_checking();
            // GetSetup replaces the instance created on the line above, and only its InventoryFile
            // is kept.
            iv_check = db_inven_check.GetSetup();
            _InventoryFile = iv_check.InventoryFile;
            _dtImportDef = DBImportDefFunc.GetImportDefByType(3, "");
            // The combo shows each definition's Name and returns its Id as the selected value.
            cbLevValgt.DataSource = _dtImportDef;
            cbLevValgt.DisplayMember = "Name";
            cbLevValgt.ValueMember = "Id";

            using (db_conn dbconn = new db_conn())
            {
                _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(dbconn.da);
                // Convert.ToInt32 throws on a DBNull id, and because this loop has no try block,
                // such a row would end Load early.
                for (int i = 0; i < _dtInvenLocation.Rows.Count; i++)
                {
                    Location location = new Location();
                    location.id = Convert.ToInt32(_dtInvenLocation.Rows[i]["id"]);
                    location.name = _dtInvenLocation.Rows[i]["LocationName"].ToString();
                    Location_list.Add(location);
                }

                DataTable inven_locations_table = db_products_func.get_all_products_positions(dbconn.da);
                DataTable positions_table = db_products_func.get_all_inven_position(dbconn.da);

                for (int i = 0; i < inven_locations_table.Rows.Count; i ++)
                {
                    string position_text = "";
                    int inven_position_id = 0;
                    string inven_location = "";


                    // A DBNull or non-numeric position id leaves inven_position_id at 0, and the
                    // check below then skips the row.
                    if (inven_locations_table.Rows[i]["InvenPosition_id"] != DBNull.Value)
                        int.TryParse(inven_locations_table.Rows[i]["InvenPosition_id"].ToString(), out inven_position_id);
                    if (inven_locations_table.Rows[i]["Lokation"] != DBNull.Value)
                        inven_location = inven_locations_table.Rows[i]["Lokation"].ToString();


                    // A row goes into the list only with both values set; for example, a product
                    // with position id 7 but an empty Lokation gets no entry.
                    if (inven_position_id > 0 && inven_location != "")
                    {
                        try
                        {
                            // The id is compared as a quoted literal in a DataTable.Select filter,
                            // and only the first match is used.
                            DataRow[] find = positions_table.Select("id='" + inven_position_id + "'");
                            if (find.Length > 0)
                            {
                                // A matching position with a null name still produces an entry,
                                // with empty position text.
                                if (find[0]["name"] != DBNull.Value)
                                    position_text = find[0]["name"].ToString();


                                item_positions itm = new item_positions();

                                itm.itemno = inven_locations_table.Rows[i]["VareNr"].ToString();
                                itm.location_id = inven_location;
                                itm.item_position_text = position_text;

                                item_no_positions_list.Add(itm);
                            }
                        }
                        catch { }
                    }

                }
                RefreshGrid(dbconn.da);
            }

            _dtVareBeholdning = Landaro.BusinessLogic.BookingFuncs.CreateTableToSamlingAfVarePoster();

            // The error-log tool starts disabled, and nothing in this form enables it again.
            ultraToolbarsManager1.Tools["VisFejllog"].SharedProps.Enabled = false;

            // Both branches enable "Hent aktuelt lager", so only PrintForm depends on whether
            // count rows exist.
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

        /// <summary>
        /// Passes the form name and the pressed keys to the shared shortcut handler, which receives
        /// every key press because KeyPreview is set in Load.
        /// </summary>
        private void VareStatus_KeyDown(object sender, KeyEventArgs e)
        {
            Utilities.shortcuts sc = new Utilities.shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            shortcuts.run_general_shortcuts(sc);
        }
        /// <summary>
        /// Records the grid layout once the form is first displayed, after the layout set up in
        /// InitializeLayout.
        /// </summary>
        private void VareOptælling_Shown(object sender, EventArgs e)
        {
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridVare);
        }

        #region Top Event

        /// <summary>
        /// Tool keys are lower-cased before matching, so a tool keyed "PrintForm" reaches the
        /// "printform" case and the case labels must stay in lower case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                        Close();
                    break;
                case "visfejllog":
                    Landaro.Functions.ScanErrorView frmView = new Landaro.Functions.ScanErrorView();
                    frmView.MdiParent = this.MdiParent;
                    frmView.Top = 0;
                    frmView.Left = 0;
                    frmView.Show();
                    break;
                case "hent aktuelt lager":
                    get_stock_list();
                    break;
                case "printform":
                    ReportEditor Udskriv = new ReportEditor(false, true, 6, false, "", "System");
                    if (Udskriv.PrintLagOptaltKladde(6))
                    { 
                    }
                    break;
                // Reloads the grid first so that the loop below works on the rows as they are now
                // stored, not on older values in memory.
                case "nullbeholdning":
                    
                    using (db_conn dbconn = new db_conn())
                    {
                        RefreshGrid(dbconn.da);
                    }

                    // The form is disabled while the rows are written, so the user cannot start
                    // another action in the middle of the loop.
                    this.Enabled = false;
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Loading.. [ Vareoptælling ]..", 500);
                    // Opens the tracked transaction that the row updates below use through
                    // GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction, and
                    // that is later committed or rolled back as a whole.
                    Landaro.BusinessLogic.BookingFuncs.StartTracking();
                    bool booked = false;
                    string bookError = string.Empty;

                    try
                    {
                        for (int i = 0; i <= _ds_inven_counting.Tables["inven_counting"].Rows.Count - 1; i++)
                        {
                            // The counter is 1-based, so the first row (index 0) of 40 rows shows
                            // as 1 of 40.
                            Landaro.Utilities.wait_form.set_counter(i+1, _ds_inven_counting.Tables["inven_counting"].Rows.Count, ref _runWaitForm, "Opdatere (", ")");
                            // A zero with scale 2 (0.00); TryParse below always overwrites it, and
                            // an empty or non-numeric value gives 0.
                            decimal Beholdning = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[i]["Beholdning"].ToString(), out Beholdning);
                            bool Opdateret = false;
                            // A DBNull or empty Opdateret becomes an empty string, which
                            // bool.TryParse reads as false, so such a row counts as not yet
                            // updated.
                            bool.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"].ToString(), out Opdateret);

                            // Only rows with a non-zero stock value that are not yet flagged are
                            // written; stock 5 and not updated is written, while stock 0 or an
                            // already flagged row is skipped, and a negative stock is also
                            // written.
                            if (Beholdning != 0 && !Opdateret)
                            {
                                // Flags the row and stamps it with the current time before it is
                                // passed to DoUpdateTA by its row index and the "id" key column.
                                _ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"] = true;
                                _ds_inven_counting.Tables["inven_counting"].Rows[i]["OptaltTid"] = DateTime.Now;
                                _ds_inven_counting.Tables["inven_counting"].AcceptChanges();


                                int count = DbFunctionsAll.DoUpdateTA(_ds_inven_counting.Tables["inven_counting"], i, 1, true, "id", Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                            }

                        }

                        // Reached only when every row has been handled; an exception from any row
                        // jumps to the catch, so either all the row updates are committed or none
                        // are.
                        Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                        booked = true;
                    }
                    catch (Exception ex)
                    {
                        // The message is kept so that the error box shown after the wait form
                        // closes can include it.
                        bookError = ex.Message;
                        Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                    }

                   
                    // The success text is shown only after a commit, but the wait form is closed
                    // and disposed on both paths.
                    if (booked)
                        _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    // Re-enabled on both the success and the rollback path, because the catch
                    // handles the exception.
                    this.Enabled = true;

                    // Shown only after a rollback, and it tells the user that nothing was saved.
                    if (!booked)
                        MessageBoxLandaro.Show("Fejl", "Opdatering fejlede, intet er gemt.\n" + bookError, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Reloads from the database, which also throws away the in-memory flags and
                    // timestamps set on rows before a rollback.
                    using (db_conn dbconn = new db_conn())
                    {
                        RefreshGrid(dbconn.da);
                    }



                    break;
                case "deletekladde":
                    // The draft is deleted only when the user answers Yes; any other answer leaves
                    // everything unchanged.
                    if (MessageBoxLandaro.Show("Slet kladde!", "Vil du slette denne optællingskladde\n" +
                    "Bemærk: kan ikke genskabes!",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Enabled = false;
                        using (db_conn dbconn = new db_conn())
                        {
                            // The delete gets both the adapter and the connection of the same
                            // db_conn, and the grid is reloaded on that connection right after.
                            db_inven_counting_func.delete_inven_count(dbconn.da, dbconn.cn);
                            RefreshGrid(dbconn.da);
                        }
                        this.Enabled = true;
                    }
                    break;
                case "localmenu":
                    // Toggles the left menu pane and moves focus to whichever control is visible
                    // afterwards: the explorer bar when it opens, the grid when it closes.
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
        /// Handles the left explorer-bar items; the menu pane is collapsed before any item runs,
        /// and only "to_excel" has a case here.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            using (db_conn dbconn = new db_conn())
            {
                ultraSplitter1.Collapsed = true;
                switch (e.Item.Key)
                {
                    #region import/export excel
                    case "to_excel":

                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Eksporter til Excel", 5);
                        string file_to_open = "";
                        // The export returns true and sets file_to_open when a file is written; a
                        // false result shows the cancelled text instead.
                        if (Grid_export.excel(gridVare, ref file_to_open))
                        {
                            _runWaitForm.settext1("Eksporter til Excel.. Udført");



                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                System.Diagnostics.Process.Start(file_to_open);
                        }
                        else
                            _runWaitForm.settext1("Eksport [ 'Anulleret' ]", 1000);

                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                        break;
                    #endregion

                }
            }
        }

        #endregion

        #region Ultra Grid Events

        /// <summary>
        /// Hides every column, then shows a fixed set in a fixed order, adds four unbound display
        /// columns and only then applies the saved layout. The visible positions run in this order:
        /// VareNr 1, Barstk 2, Betegnelse 3, Beholdning 4, OptaltAntal 5, Lokation 6 (hidden),
        /// Lokation_str 7, Postion_str 8, OptaltTid 9, OptaltTidStr 10, Diff 11, KostPris 12 and
        /// Opdateret 13.
        /// </summary>
        private void gridVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int VisiblePosition = 0;
            UltraGridBand band = e.Layout.Bands[0];
            string[] column_to_show = { "VareNr", "Barstk", "Betegnelse", "Beholdning", "OptaltAntal", "OptaltTid", "Opdateret", "KostPris" };
            // Every column starts hidden, gets the default filter and is kept out of the column
            // chooser; only the keys in column_to_show are put back in the chooser.
            for (int iV = 0; iV <= band.Columns.Count - 1; iV++)
            {
                band.Columns[iV].Hidden = true;
                GridFilter.@default = band.Columns[iV];
                band.Columns[iV].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                // Keys are compared with string Equals, so a match must be exact and
                // case-sensitive.
                if (column_to_show.Any(band.Columns[iV].Key.Equals))
                {
                    band.Columns[iV].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;                   
                }
            }


            // VisiblePosition is raised before each use, so the first column placed, VareNr, gets
            // position 1.
            VisiblePosition++;
            band.Columns["VareNr"].Header.Caption = "Varenr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled cells cannot be edited; of the columns set here, only OptaltAntal,
            // OptaltTid and KostPris allow editing.
            band.Columns["VareNr"].CellActivation = Activation.Disabled;

            VisiblePosition++;
            band.Columns["Barstk"].Header.Caption = "Barcode";
            band.Columns["Barstk"].Width = 200;
            band.Columns["Barstk"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Barstk"].Hidden = false;
            band.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Barstk"].CellActivation = Activation.Disabled;

            VisiblePosition++;
            band.Columns["Betegnelse"].Header.Caption = "Navn";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellActivation = Activation.Disabled;

            VisiblePosition++;

            band.Columns["Beholdning"].Header.Caption = "På Lager";
            band.Columns["Beholdning"].Width = 75;
            band.Columns["Beholdning"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            // The four numeric columns (Beholdning, OptaltAntal, Diff, KostPris) take format,
            // mask, pad and prompt characters from the same GlobalVar settings, so all of them
            // display the same way.
            band.Columns["Beholdning"].Format = GlobalVar.use_decimals_format;
            band.Columns["Beholdning"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["Beholdning"].PadChar = GlobalVar.use_pad_char;
            band.Columns["Beholdning"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["Beholdning"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Beholdning"].CellActivation = Activation.Disabled;

            VisiblePosition++;

            band.Columns["OptaltAntal"].Header.Caption = "Optalt";
            band.Columns["OptaltAntal"].Width = 100;
            band.Columns["OptaltAntal"].Header.VisiblePosition = VisiblePosition;
            band.Columns["OptaltAntal"].Hidden = false;
            band.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["OptaltAntal"].Format = GlobalVar.use_decimals_format;
            band.Columns["OptaltAntal"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["OptaltAntal"].PadChar = GlobalVar.use_pad_char;
            band.Columns["OptaltAntal"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;

            VisiblePosition++;

            // The bound Lokation column stays hidden, and the unbound Lokation_str column below
            // shows under the same caption "Lagersted".
            band.Columns["Lokation"].Header.Caption = "Lagersted";
            band.Columns["Lokation"].Width = 100;
            band.Columns["Lokation"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Lokation"].Hidden = true;
            band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Lokation"].NullText = " ";
            band.Columns["Lokation"].TabStop = true;
            band.Columns["Lokation"].CellActivation = Activation.Disabled;
            VisiblePosition++;

            // Columns added here are unbound and get no values in this method; their cells stay
            // empty until other code fills them.
            band.Columns.Add("Lokation_str");
            band.Columns["Lokation_str"].Header.Caption = "Lagersted";
            band.Columns["Lokation_str"].Width = 100;
            band.Columns["Lokation_str"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Lokation_str"].Hidden = false;
            band.Columns["Lokation_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Lokation_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Lokation_str"].NullText = " ";
            band.Columns["Lokation_str"].TabStop = true;
            band.Columns["Lokation_str"].CellActivation = Activation.Disabled;
            VisiblePosition++;

            band.Columns.Add("Postion_str");
            band.Columns["Postion_str"].Header.Caption = "Position";
            band.Columns["Postion_str"].Width = 100;
            band.Columns["Postion_str"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Postion_str"].Hidden = false;
            band.Columns["Postion_str"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Postion_str"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Postion_str"].NullText = " ";
            band.Columns["Postion_str"].TabStop = true;
            band.Columns["Postion_str"].CellActivation = Activation.Disabled;
            VisiblePosition++;


            band.Columns["OptaltTid"].Header.Caption = "Dato";
            band.Columns["OptaltTid"].Width = 80;
            band.Columns["OptaltTid"].Header.VisiblePosition = VisiblePosition;
            band.Columns["OptaltTid"].Hidden = false;
            band.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;

            VisiblePosition++;

            // Unbound text column placed right after the date column OptaltTid and captioned
            // "Tid".
            band.Columns.Add("OptaltTidStr");
            band.Columns["OptaltTidStr"].Style = ColumnStyle.Default;
            band.Columns["OptaltTidStr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["OptaltTidStr"].DataType = Type.GetType("System.String");
            band.Columns["OptaltTidStr"].Hidden = false;
            band.Columns["OptaltTidStr"].Header.VisiblePosition = VisiblePosition;
            band.Columns["OptaltTidStr"].Header.Caption = "Tid";
            band.Columns["OptaltTidStr"].Width = 60;
            band.Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OptaltTidStr"].Format = "HH:mm";
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTidStr"].CellActivation = Activation.Disabled;
            VisiblePosition++;

            // Unbound decimal column captioned "Regulering"; its cells cannot be edited, and no
            // values are set for it here.
            band.Columns.Add("Diff");
            band.Columns["Diff"].Style = ColumnStyle.Default;
            band.Columns["Diff"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band.Columns["Diff"].DataType = Type.GetType("System.Decimal");
            band.Columns["Diff"].Hidden = false;
            band.Columns["Diff"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Diff"].Header.Caption = "Regulering";
            band.Columns["Diff"].Width = 80;
            band.Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Diff"].Format = GlobalVar.use_decimals_format;
            band.Columns["Diff"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["Diff"].PadChar = GlobalVar.use_pad_char;
            band.Columns["Diff"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Diff"].CellActivation = Activation.Disabled;
            VisiblePosition++;

            band.Columns["KostPris"].Header.Caption = "Kostpris";
            band.Columns["KostPris"].Width = 100;
            band.Columns["KostPris"].Header.VisiblePosition = VisiblePosition;
            band.Columns["KostPris"].Hidden = false;
            band.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["KostPris"].Format = GlobalVar.use_decimals_format;
            band.Columns["KostPris"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["KostPris"].PadChar = GlobalVar.use_pad_char;
            band.Columns["KostPris"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["KostPris"].CellActivation = Activation.AllowEdit;

            VisiblePosition++;

            band.Columns["Opdateret"].Header.Caption = "Done";
            band.Columns["Opdateret"].Width = 75;
            band.Columns["Opdateret"].Header.VisiblePosition = VisiblePosition;
            band.Columns["Opdateret"].Hidden = false;
            band.Columns["Opdateret"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Opdateret"].CellActivation = Activation.Disabled;

            // Extended selection lets the user select several rows, and a cell click selects the
            // whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(gridVare, true, true, true, true, null, null);

            // Row selectors show each row's list index.
            e.Layout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex;


            // Taken after all the code settings above and before the saved layout is applied, so
            // this snapshot holds the layout defined in code.
            df_grid_display = Landaro.Functions.ultragrid.get_displaylayout(gridVare);
            // The form name is passed in, so the layout chosen is tied to this form.
            Landaro.Functions.ultragrid.sel_displaylayout(gridVare, this.Name);
        }


        #endregion

    }

    /// <summary>
    /// One entry per product that Load finds with both a position and a location; Load adds an
    /// entry only when the position id matches a row in the position table.
    /// </summary>
    public class item_positions
    {
        /// <summary>
        /// Taken from the product row's VareNr value.
        /// </summary>
        public string itemno;
        /// <summary>
        /// Holds the product's Lokation value as text, not the numeric id of the location table.
        /// </summary>
        public string location_id;
        /// <summary>
        /// The name of the matched position row, or empty when that name is null.
        /// </summary>
        public string item_position_text;
    }

}
