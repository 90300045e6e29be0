/*
 * Runs an inventory count form. On load it reads count settings and import definitions, builds
 * in-memory lists of stock locations and of product positions, then fills the grid through
 * RefreshGrid. Toolbar clicks are matched by their lowercased key to close the form, show the scan
 * error log, fetch stock, print the count draft, mark counted rows as updated, delete the draft,
 * or show and hide the side menu. The mark-as-updated step writes rows inside one tracked
 * transaction and reloads the grid before and after. Deleting the draft also resets the count
 * state fields, and the side explorer bar exports the grid to Excel.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using Landaro.Utilities.EF;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Runtime.Remoting.Contexts;
using Infragistics.Documents.Excel;
using Landaro.ThirdParty;
using System.Collections.Concurrent;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Vare
{
    public partial class InventoryCount : Form
    {
        //Global variable:
        private DataTable _dt_inven_counting = new DataTable();
        private DataSet _dsVare = new DataSet();
        private DataSet _ds_inven_counting = new DataSet();
        private System.Windows.Forms.BindingSource _bsVare = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource _bs_inven_counting = new System.Windows.Forms.BindingSource();
        private DataTable _dtImportDef = new DataTable();
        private DataTable _dtFileSetting = new DataTable();
        private DataTable _dtHandling = new DataTable();
        private DataTable _dtReturn = new DataTable();
        private DataTable _dtColumnSettings = new DataTable();
        private DataTable _dtInvenLocation = new DataTable();
        /// <summary>
        /// Filled once in VareStatus_Load with one entry per row of _dtInvenLocation, taking the
        /// location id and name.
        /// </summary>
        List<Location> Location_list = new List<Location>();
        /// <summary>
        /// Filled in VareStatus_Load with one entry per product that has a positive position id, a
        /// non-empty location and a matching row in the position table.
        /// </summary>
        List<item_positions> item_no_positions_list = new List<item_positions>();
        private DataTable _dtInvenJourName = new DataTable();
        private DataTable _dtInvenJourEntries = new DataTable();
        private DataTable _dtImport_upd = new DataTable();
        private DataTable _dtImport_insert = new DataTable();
        private DataTable _dtNotValRow = new DataTable();
        private MemoryStream SettingStream = new MemoryStream();
        /// <summary>
        /// Husket filnavn til skrivning i 'FileSetting'
        /// </summary>
        private string FileName = string.Empty;
        private DataTable _dtVareBeholdning = new DataTable();
        /// <summary>
        /// Starts as today's date when the form is created.
        /// </summary>
        private DateTime _bogforDate = DateTime.Today;
        /// <summary>
        /// Starts at -1.
        /// </summary>
        private int BogfBilagsNr = -1;
        private string _InventoryFile = string.Empty;
        /// <summary>
        /// Creates the log file object with the application's base directory.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// Holds the grid layout as bytes, captured once the form is first shown.
        /// </summary>
        private byte[] grid_display = new byte[0];
        private byte[] df_grid_display = new byte[0];

        //Global variable to calculate settings
        List<string> list_location_ids = new List<string>();
        List<int> int_list_location_ids = new List<int>();

        bool cbx_without_location = false;

        bool cb_restore_draft = false;

        bool cb_Select_from_Query = false;

        bool cb_update_draft = false;

        bool ugb_existing_data_Enabled = false;

        List<Landaro.Utilities.EF.Vare> list_products = new List<Landaro.Utilities.EF.Vare>();

        List<InvenSum> list_invenSum = new List<InvenSum>();

        List<inven_counting> list_inven_counting = new List<inven_counting>();

        DataSet _dsInvenRegCalculate_settings = new DataSet();

        /// <summary>
        /// Shared by the mark-as-updated action and the Excel export, and each of them creates a
        /// new instance.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ItemImport_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLevValgt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog2;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument2;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox9;
        private Infragistics.Win.Misc.UltraButton btn_import_fil;
        private Infragistics.Win.Misc.UltraButton btn_book;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridVare;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        private System.ComponentModel.IContainer components = null;

        public InventoryCount()
        {
            // The designer controls must exist before StyleLayout walks this.Controls.
            InitializeComponent();

            StyleLayout.InitializeControlsLayout(this.Controls);

            // Copies the application path into the menu cache and sets the language prefix to "GB"
            // on the global cache, so every construction overwrites both shared values.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // Name is set before CreateTab, which receives it. VareStatus_KeyDown also passes it
            // on as the shortcut owner.
            Name = "VareOptælling";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        private void VareStatus_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see key presses before the focused control does, so
            // the general shortcuts work from anywhere on the form.
            KeyPreview = true;

            // Loads the inventory settings for the active id and current user. The shown code
            // keeps no return value here.
            Landaro.Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            DBInventory_checking dBInventory_Checking = new DBInventory_checking();
            Landaro.Utilities.inventory_checking inventory_ChecKing = new Landaro.Utilities.inventory_checking();
            inventory_ChecKing = dBInventory_Checking.GetSetup();

            _InventoryFile = inventory_ChecKing.InventoryFile;

            // Binds the type 3 import definitions to the combo, which shows Name and keeps Id as
            // the value.
            _dtImportDef = DBImportDefFunc.GetImportDefByType(3, "");
            cbLevValgt.DataSource = _dtImportDef;
            cbLevValgt.DisplayMember = "Name";
            cbLevValgt.ValueMember = "Id";

            using (db_conn dB = new db_conn())
            {
                _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(dB.da);

                for (int i = 0; i < _dtInvenLocation.Rows.Count; i++)
                {
                    Location location = new Location();

                    location.id = Convert.ToInt32(_dtInvenLocation.Rows[i]["id"]);
                    location.name = _dtInvenLocation.Rows[i]["LocationName"].ToString();

                    Location_list.Add(location);
                }

                // _dtItemImport lists products with their position id and location, and
                // _dtPositions gives the position names for the active id.
                DataTable _dtItemImport = db_products_func.get_all_products_positions(dB.da);

                DataTable _dtPositions = db_products_func.get_all_inven_position(dB.da, GlobalVar.ActiveId);

                for (int i = 0; i < _dtItemImport.Rows.Count; i++)
                {
                    string item_name = "";
                    int inven_position_id = 0;
                    string location_id = "";

                    // If TryParse fails, inven_position_id stays 0 and the row is skipped by the
                    // check below.
                    if (_dtItemImport.Rows[i]["InvenPosition_id"] != DBNull.Value)
                        int.TryParse(_dtItemImport.Rows[i]["InvenPosition_id"].ToString(), out inven_position_id);

                    if (_dtItemImport.Rows[i]["Lokation"] != DBNull.Value)
                        location_id = _dtItemImport.Rows[i]["Lokation"].ToString();

                    // A product is kept only when both a position id above zero and a location are
                    // present, e.g. id 12 with location "3" passes, while id 0 or an empty
                    // location does not.
                    if (inven_position_id > 0 && location_id != "")
                    {
                        try
                        {
                            // Builds a filter on the position id, e.g. 12 gives "id='12'". Only
                            // the first matching row is used.
                            DataRow [] cc = _dtPositions.Select("id='" + inven_position_id.ToString() + "'");

                            if (cc.Length > 0)
                            {

                                // A null position name leaves item_name as an empty string, and
                                // the entry is still added.
                                if (cc[0]["name"] != DBNull.Value)
                                    item_name = cc[0]["name"].ToString();

                                item_positions item_positions = new item_positions();

                                item_positions.itemno = _dtItemImport.Rows[i]["VareNr"].ToString(); ;
                                item_positions.location_id = location_id;
                                item_positions.item_position_text = item_name;

                                item_no_positions_list.Add(item_positions);
                            }

                        }
                        catch
                        {
                            //nothing
                        }
                    }
                }

                // RefreshGrid uses the same open connection's adapter, before the using block
                // disposes it.
                RefreshGrid(dB.da);
            }

            // Prepares the table used to collect item postings.
            _dtVareBeholdning = Landaro.BusinessLogic.BookingFuncs.CreateTableToSamlingAfVarePoster();

            ultraToolbarsManager1.Tools["VisFejllog"].SharedProps.Enabled = false;
            // The print tool is enabled only when the counting table has rows. Fetching stock is
            // enabled in both cases.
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

        private void VareStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form Name and the pressed keys to the shared shortcut handler, so
            // shortcuts are resolved per form name.
            shortcuts s = new shortcuts();
            s.name = Name;
            s.keys_pressed = e;

            shortcuts.run_general_shortcuts(s);
        }

        private void VareOptælling_Shown(object sender, EventArgs e)
        {
            // Taken in Shown rather than Load, so the stored layout reflects the grid after the
            // form has been laid out.
            grid_display = ultragrid.get_displaylayout(gridVare);
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Lowercasing the tool key makes the case labels match no matter how the keys are
            // cased in the toolbar.
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    this.Close();
                    break;

                case "visfejllog":
                    ScanErrorView frmScanErrorView = new ScanErrorView();
                    // Opens the error log as a sibling child in the same MDI parent, at the
                    // top-left corner.
                    frmScanErrorView.MdiParent = this.MdiParent;
                    frmScanErrorView.Top = 0;
                    frmScanErrorView.Left = 0;
                    frmScanErrorView.Show();
                    break;

                case "hent aktuelt lager":

                    get_stock_list();

                    break;

                case "printform":
                    string lang_code_for_reports = "dk";
                    // Loads the report details for the "LagOptaltKladde" report in Danish. The
                    // stored copy count is used to prefill the prompt.
                    ReportDetailData rpd = Landaro.Reports.ReportDetail.GetReportDetail(null, "LagOptaltKladde", null, null, null, lang_code_for_reports);

                    PromptPrint prom = new PromptPrint();
                    List<RepOutputType> remove_output = new List<RepOutputType>();

                    // Archive, email and FTP are removed from the output choices offered by the
                    // prompt.
                    remove_output.Add(RepOutputType.Arkiv);
                    remove_output.Add(RepOutputType.Email);
                    remove_output.Add(RepOutputType.FTP);
                    prom.RemoveFromList = remove_output;

                    prom.tbNumberOfCopies.Value = rpd.NumCopies;

                    DialogResult rsltPrompt = prom.ShowDialog();

                    // OK stores the chosen output and copy count. Cancel sets both to -1, which
                    // skips printing below. Any other result falls back to output 0 with one copy,
                    // so it still prints.
                    if (rsltPrompt == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prom.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prom.tbNumberOfCopies.Value;
                    }
                    else if (rsltPrompt == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }

                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }

                    prom.Dispose();

                    // PrintOutputTo is a global value, so this check relies on it having just been
                    // set by the branches above.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        Landaro.Reports.ReportsStock RepStock2 = new Landaro.Reports.ReportsStock(rpd);
                        if (RepStock2.PrintLagOptaltKladde(rpd, 6, lang_code_for_reports))
                        {
                        }
                    }
                    break;

                case "nullbeholdning":

                    //Reload Data
                    using (db_conn dB = new db_conn())
                    {
                        RefreshGrid(dB.da);
                    }

                    // The form is disabled while the wait form runs, so no other tool can change
                    // the data during the update.
                    this.Enabled = false;
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Loading.. [ Vareoptælling ]..", 500);

                    // Starts a tracked transaction, and every row update below goes through its
                    // connection and transaction.
                    DBTransactionTracking.StartTracking();
                    bool saved = true;
                    try
                    {

                        for (int i = 0; i <= _ds_inven_counting.Tables["inven_counting"].Rows.Count - 1; i++)
                        {
                            wait_form.set_counter(i + 1, _ds_inven_counting.Tables["inven_counting"].Rows.Count, ref _runWaitForm, "Opdatere (", ")");

                            decimal Balance = 0.00M;
                            // An unparsable balance stays 0, and an unparsable Opdateret stays
                            // false.
                            decimal.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[i]["Beholdning"].ToString(), out Balance);
                            bool Opdateret = false;

                            bool.TryParse(_ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"].ToString(), out Opdateret);

                            // Only rows with a nonzero balance that are not yet updated are
                            // written, e.g. a balance of 4 with Opdateret false is stamped with
                            // true and the current time, while a balance of 0 or a row already
                            // marked is left alone.
                            if (Balance != 0.00M && Opdateret == false)
                            {
                                _ds_inven_counting.Tables["inven_counting"].Rows[i]["Opdateret"] = true;
                                _ds_inven_counting.Tables["inven_counting"].Rows[i]["OptaltTid"] = DateTime.Now;

                                _ds_inven_counting.Tables["inven_counting"].AcceptChanges();

                                // Writes row i of the table, keyed on "id", within the tracked
                                // transaction.
                                int irowToUpdateOpdateret = ToolLib.DbFunctionsAll.DoUpdateTA(_ds_inven_counting.Tables["inven_counting"], i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }

                        // The commit runs only after every row has been written, so all rows are
                        // saved together.
                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        // Any exception rolls back every row written in this run and marks the run
                        // as failed.
                        DBTransactionTracking.RollBackTracking();
                        saved = false;
                    }

                    // The final wait text shows whether the run was saved or cancelled before the
                    // wait form closes.
                    _runWaitForm.SetLoaderText(saved ? "Loading.. Succesfuldt..  [ 'ok' ]" : "Loading.. Fejl..  [ 'annulleret' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    this.Enabled = true;

                    if (!saved)
                        LandaroMessageBox.Show("Lageret kunne ikke opdateres.\nIngen ændringer er gemt.", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    //Reload Data
                    using (db_conn dB = new db_conn())
                    {
                        RefreshGrid(dB.da);
                    }

                    break;

                case "deletekladde":

                    // Asks for confirmation first, since the deleted draft cannot be brought back.
                    if (LandaroMessageBox.Show("Vil du slette denne optællingskladde\nBemærk: kan ikke genskabes!", "Slet kladde!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Enabled = false;

                        using (db_conn dB = new db_conn())
                        {
                            // Deletes the count draft through the connection's adapter and
                            // connection.
                            db_inven_counting_func.delete_inven_count(dB.da, dB.cn);

                            // Resets every calculation and selection field to its starting value,
                            // so the next draft does not inherit state from the deleted one.
                            list_location_ids = new List<string>();
                            int_list_location_ids = new List<int>();
                            cbx_without_location = false;
                            cb_restore_draft = false;
                            cb_Select_from_Query = false;
                            cb_update_draft = false;
                            ugb_existing_data_Enabled = false;
                            list_products = new List<Landaro.Utilities.EF.Vare>();
                            list_invenSum = new List<InvenSum>();
                            list_inven_counting = new List<inven_counting>();
                            _dsInvenRegCalculate_settings = new DataSet();

                            RefreshGrid(dB.da);
                        }
                        this.Enabled = true;
                    }
                    break;

                case "localmenu":
                    // Toggles the side menu, and focus moves to whichever side becomes active: the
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

        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            using (db_conn dB = new db_conn())
            {
                // The side menu collapses on every item click, before the item key is checked.
                ultraSplitter1.Collapsed = true;

                switch (e.Item.Key)
                {

                    case "to_excel":


                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Eksporter til Excel",5);

                        string filnavn = "";
                        // excel fills filnavn through ref and returns false when the export does
                        // not complete, which leads to the cancelled text.
                        if (Grid_export.excel(gridVare, ref filnavn))
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

                            // When the user agrees, the exported file is opened with
                            // Process.Start, which uses the application associated with the file.
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                System.Diagnostics.Process.Start(filnavn);
                        }
                        else
                            _runWaitForm.SetLoaderText("Eksport [ 'Anulleret' ]", 1000);

                        // The wait form closes after the same delay whether the export succeeded
                        // or not.
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();

                        break;

                }
            }
        }


    }
}
