/*
 * Stocktaking form that loads count lines and products, creates count lines for stock items, adds
 * scanned quantities from a semicolon-separated file and refreshes stock and cost on existing
 * lines. The count lines live in the table inven_counting of _ds_inven_counting. RefreshGrid
 * rebuilds that table and binds it to gridVare, while GetFindVare, find_countion_item_no,
 * ReadInventoryFile and UpdateOptalt read or change it, so RefreshGrid has to run first, as Load
 * does. ReadInventoryFile matches each scanned code to a count line and hands the quantity to
 * UpdateOptalt, which adds it and writes the row. OpretLinje and UpdateLinje insert and update
 * lines through GlobalVar.Transaction, and BogforVare keeps per-item running totals in
 * _dtVareBeholdning from the grid's Diff and counted values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Printing;
using Infragistics.Shared;

using Microsoft.VisualBasic.FileIO;

using Landaro;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.Utilities;

using SplashScreen;


namespace Landaro.Vare
{
    #region OpdaterVarestatus
    public partial class VareOptælling : System.Windows.Forms.Form
    {
        public CWaitFormSmall _runWaitForm;
         /// <summary>
         /// Count lines as loaded by RefreshGrid; Load checks its row count to decide which toolbar
         /// tools are enabled, and OpretLinje clones its schema for new lines.
         /// </summary>
         DataTable _dt_inven_counting = new DataTable();
        DataTable _dtVare = new DataTable();
        DataSet _dsVare = new DataSet();
        /// <summary>
        /// Holds the table named inven_counting that scanning and the lookups read and change;
        /// RefreshGrid replaces it with a new set on each reload.
        /// </summary>
        DataSet _ds_inven_counting = new DataSet();
        BindingSource _bsVare = new BindingSource();
        BindingSource _bs_inven_counting = new BindingSource();
        DataTable _dtImportDef = new DataTable();
        DataTable _dtFileSetting = new DataTable();
        DataTable _dtHandling = new DataTable();
        DataTable _dtReturn = new DataTable();
        DataTable _dtColumnSettings = new DataTable();
        DataTable _dtInvenLocation = new DataTable();
        DataTable _dtInvenJourName = new DataTable();
        DataTable _dtInvenJourEntries = new DataTable();
        /// <summary>
        /// Empty copy of the count-line schema, made in RefreshGrid.
        /// </summary>
        DataTable _dtImport = new DataTable();
        DataTable _dtNotValRow = new DataTable();
        MemoryStream SettingStream = new MemoryStream();
        string FileName = string.Empty;
       

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel ItemImport_Fill_Panel;
        private TabControl tabControl1;
        private TabPage tabPage4;
        private UltraGrid gridVare;
        private Button button1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Returvare_Toolbars_Dock_Area_Top;
        private UltraGridPrintDocument ultraGridPrintDocument1;
        private UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Button button2;
        private UltraCombo cbLevValgt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFileName;
        private Infragistics.Win.Misc.UltraButton buLoadFileName;
        private Infragistics.Win.Misc.UltraPanel pnTop;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private Button buPrebenVare;
        private TabPage tabPage1;
        private UltraGrid ultraGrid1;
        private Button buPreben2;
        private Button buPreben1;
        private Button buPreben4;
        private Button buScannerFil;
        private Button buScannerFilErr;
        private Button buUdskrivGruppe;
        private TabPage tabPage2;
        private UltraGrid ultraGrid2;
        private UltraPrintPreviewDialog ultraPrintPreviewDialog2;
        private UltraGridPrintDocument ultraGridPrintDocument2;
        private Button button3;
        private UltraGridExcelExporter ultraGridExcelExporter1;
        private Button buExcel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbExcelFileNavn;
        private UltraLabel ultraLabel4;
        private UltraCombo cb_inven_locations;
        private System.ComponentModel.IContainer components = null;

       /// <summary>
       /// Running stock totals per item number, created in Load and changed by BogforVare; rows are
       /// found by a linear search on VareNr.
       /// </summary>
       DataTable _dtVareBeholdning = new DataTable();
       DateTime _bogforDate = DateTime.Today;
        private int BogfBilagsNr = -1;

        #region constructor
        public VareOptælling()
        {
            InitializeComponent();


            // The menu library gets the application path before CreateTab builds the toolbar tab
            // from the form's name.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
        #endregion
       
        #region VareStatus_Load

        private void VareStatus_Load(object sender, EventArgs e)
        {
            // Lets the form see keys before its controls do, so VareStatus_KeyDown can run the
            // shared shortcuts.
            KeyPreview = true;
            // Loads the inventory settings that OpretLinje and UpdateLinje read later, such as
            // count_only_active_items and default_location.
            Landaro.Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            Landaro.DAL.DBInventory_checking lDbInventory_Checking = new Landaro.DAL.DBInventory_checking();
            Landaro.Utilities.inventory_checking lc_Inventory_Checking = new Landaro.Utilities.inventory_checking();

            lc_Inventory_Checking = lDbInventory_Checking.GetSetup();
            // Path of the scanner file that ReadInventoryFile reads and then moves.
            _InventoryFile = lc_Inventory_Checking.InventoryFile;
            
            
            // Import definitions of type 3 fill cbLevValgt, showing Name and keeping Id as the
            // value.
            _dtImportDef = DBImportDefFunc.GetImportDefByType(3, "");
            cbLevValgt.DataSource = _dtImportDef;
            cbLevValgt.DisplayMember = "Name";
            cbLevValgt.ValueMember = "Id";
            using (db_conn lSQLConn = new db_conn())
            {
                _dtInvenLocation = db_inven_locations_func.get_all_inven_locations(lSQLConn.da);
                cb_inven_locations.DataSource = _dtInvenLocation;
                cb_inven_locations.DisplayMember = "LocationName";
                cb_inven_locations.ValueMember = "id";
                // RefreshGrid must run before the row-count check below, because it is what fills
                // _dt_inven_counting.
                RefreshGrid(lSQLConn.da);
            }
            _dtVareBeholdning = BookingFuncs.CreateTableToSamlingAfVarePoster();
            ultraToolbarsManager1.Tools["VisFejllog"].SharedProps.Enabled = false;
            // With no count lines, fetching the current stock stays enabled, while import, posting
            // and printing are disabled.
            if (_dt_inven_counting.Rows.Count > 0)
            {
                ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = true;
            }
            else
            {
                ultraToolbarsManager1.Tools["Hent aktuelt lager"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["import"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["Bogfoer"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["PrintForm"].SharedProps.Enabled = false;
            }
        }
        #endregion

        #region UpdateOptalt
        private void UpdateOptalt(DataRow _drImport, string _antal, string _scannerid, DateTime _timestamp)
        {
            // Position of the given row in the count table; the row must belong to that table,
            // otherwise IndexOf returns -1 and the indexer throws.
            int lIntIndex = _ds_inven_counting.Tables["inven_counting"].Rows.IndexOf(_drImport);

            // Adds the scanned quantity to the counted total, so repeated scans accumulate: 5
            // counted plus "3" gives 8. Both values pass through Convert.ToDecimal and so follow
            // the current culture.
            _ds_inven_counting.Tables["inven_counting"].Rows[lIntIndex]["OptaltAntal"] = Convert.ToDecimal(_ds_inven_counting.Tables["inven_counting"].Rows[lIntIndex]["OptaltAntal"].ToString()) + Convert.ToDecimal(_antal);
            _ds_inven_counting.Tables["inven_counting"].Rows[lIntIndex]["OptaltTid"] = DateTime.Now;
            _ds_inven_counting.Tables["inven_counting"].Rows[lIntIndex]["ScannerId"] = _scannerid;
            _ds_inven_counting.Tables["inven_counting"].Rows[lIntIndex]["ScanTime"] = _timestamp;

            // Changes are accepted in memory first, and the row is then written by its index with
            // id as the key column.
            _ds_inven_counting.AcceptChanges();
            ToolLib.DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], lIntIndex, 1, true, "id");
        }
        #endregion

        #region BogforVare
        void BogforVare(string _vareNrString, UltraGridRow _gridRow)
        {

            DataTable _dtThisVare = DBVareFunc.GetVareByVareNr(_vareNrString);

            bool _findRec = false;
            int _varecount = -1;
            // Linear search for the item; _varecount is raised before the compare, so on a match
            // it holds the matched row's index.
            foreach (DataRow _drVarecount in _dtVareBeholdning.Rows)
            {
                _varecount++;
                if (_drVarecount["VareNr"].ToString() == _vareNrString)
                {
                    _findRec = true;
                    break;
                }
            }
            if (_findRec && _varecount > -1)
            {
                // Existing totals move by the grid row's Diff for both Beholdning and
                // Disponibelbeholdning: a stock of 10 with Diff -2 gives 8. The casts need boxed
                // decimals in the cells.
                _dtVareBeholdning.Rows[_varecount]["Beholdning"] = (decimal)_dtVareBeholdning.Rows[_varecount]["Beholdning"] + (decimal)_gridRow.Cells["Diff"].Value;
                _dtVareBeholdning.Rows[_varecount]["Disponibelbeholdning"] = (decimal)_dtVareBeholdning.Rows[_varecount]["Disponibelbeholdning"] + (decimal)_gridRow.Cells["Diff"].Value;
                _dtVareBeholdning.AcceptChanges();
            }
            else
            {
                // An item with no total yet starts at the counted quantity, not at Diff.
                decimal _beholdning = (decimal)_gridRow.Cells["OptaltAntal"].Value;
                decimal _disponibelBeholdning = (decimal)_gridRow.Cells["OptaltAntal"].Value;
                DataRow _drNytVarebeholdning = _dtVareBeholdning.NewRow();
                _drNytVarebeholdning["VareNr"] = _vareNrString;
                _drNytVarebeholdning["Beholdning"] = _beholdning;
                _drNytVarebeholdning["Disponibelbeholdning"] = _disponibelBeholdning;

                _dtVareBeholdning.Rows.Add(_drNytVarebeholdning);
                _dtVareBeholdning.AcceptChanges();

            }

            DanLagerPost(_vareNrString, _gridRow, _dtThisVare);
        }
        #endregion

        #region DanLagerPost

        void DanLagerPost(string _vareNrString, UltraGridRow _gridRow, DataTable _dtThisVare)
        {
            decimal _kostpris;
            try
            {
                // Cost is the product's StdKost. An empty table, a DBNull or a non-decimal value
                // makes the cast throw, and the cost falls back to 0.
                _kostpris = (decimal)_dtThisVare.Rows[0]["StdKost"];
            }
            catch
            {
                _kostpris = 0.00M;
            }
        }
        #endregion

        #region GetFindVare

        private bool GetFindVare(string _vareNr, string _barcode)
        {
            bool _foundVare = false;
            try
            {
                // Only VareNr is matched, and the barcode argument plays no part. Single quotes
                // are doubled for the filter syntax, so AB'1 becomes 'AB''1', and null is matched
                // as an empty string.
                DataRow[] lDataRow = _ds_inven_counting.Tables["inven_counting"].Select("VareNr='" + (_vareNr ?? string.Empty).Replace("'", "''") + "'");

                if (lDataRow.Length != 0)
                {
                    _foundVare = true;
                }
                else
                {
                    _foundVare = false;
                }
            }
            catch (Exception ex)
            {
                // A failing filter is shown to the user and treated as not found.
                MessageBox.Show(ex.Message);
                _foundVare = false;
            }
            return _foundVare;
        }
        #endregion


        private DataTable find_countion_item_no(string _vareNr)
        {
            DataTable lDtRet = new DataTable();
            // Starts as an empty clone, so callers get the count schema with zero rows when
            // nothing matches.
            lDtRet = _ds_inven_counting.Tables["inven_counting"].Clone();
            try
            {
                DataRow[] lDataRow = _ds_inven_counting.Tables["inven_counting"].Select("VareNr='" + (_vareNr ?? string.Empty).Replace("'", "''") + "'");

                if (lDataRow.Length != 0)
                {
                    // Matching rows are copied into a new table, so changes to the copy do not
                    // reach the dataset; the table name is then set explicitly.
                    lDtRet = lDataRow.CopyToDataTable<DataRow>();
                    lDtRet.TableName = "inven_counting";
                    lDtRet.AcceptChanges();
                }
            }
            catch (Exception lException)
            {
                MessageBox.Show(lException.Message);
                
            }
            return lDtRet;
        
        }

        #region OpretLinje
        /// <summary>
        /// OpretLinje
        /// </summary>
        private void OpretLinje(DataRow _vare, SqlConnection _sqlConnection, SqlDataAdapter da)
        {
            string _vareNr = _vare["VareNr"].ToString();
            decimal _antal = 0.00M;

            // Nothing is created when the item already has a count line, so calling this twice for
            // the same product adds no duplicates.
            if (!GetFindVare(_vare["VareNr"].ToString(), _vare["Barcode"].ToString()))
            {

                string _location_name = "";
                int _location = 0;
                DataTable _dtcounthistory = new DataTable();
                DataTable _dtinvcost = new DataTable();

                int lintv = 0;
                Lagerkoder _lagerkoder = Lagerkoder.Lager;
                LagerVareTyper _varetype;
                bool _insert = false;

                // Unparsable codes become 0 and are cast to the enum as 0.
                int.TryParse(_vare["Lagerkode"].ToString(), out lintv);
                _lagerkoder = (Lagerkoder)lintv;
               int.TryParse(_vare["Varetype"].ToString(), out lintv);
                _varetype = (LagerVareTyper)lintv;

                // Only items of type Vare or Standard with stock code Lager or kostnul qualify.
                // When count_only_active_items is set, is_active must also parse to 1.
                if (_varetype == LagerVareTyper.Vare || 
                    _varetype == LagerVareTyper.Standard)
                {
                    if (_lagerkoder == Lagerkoder.Lager || _lagerkoder == Lagerkoder.kostnul)
                    {
                        if (inventory_settings.count_only_active_items)
                        {
                            int _lint = 0;
                            int.TryParse(_vare["is_active"].ToString(), out _lint);
                            if (_lint == 1)
                                _insert = true;
                            else
                                _insert = false;
                        }
                        else
                            _insert = true;
                    }
                    else
                    {
                        _insert = false;
                    }
                }
                else
                {
                    _insert = false;
                }
                if (_insert)
                {
                    using (db_conn lSQLConn = new db_conn())
                    {
                        // Empty table with the count-line schema; it holds one row at a time for
                        // the inserts below.
                        _dtcounthistory = _dt_inven_counting.Clone();
                        // The item's inventory sum rows, one per location; no rows means the item
                        // has no stock record yet.
                        _dtinvcost = db_inven_sum_func.get_inven_sum_list(lSQLConn.da, _vareNr);
                        if (_dtinvcost.Rows.Count == 0)
                        {
                            // The location comes from the product, or else from the default
                            // setting. If both are 0 or less, no sum row is made, the loop below
                            // runs over nothing and no count line is created.
                            int.TryParse(_vare["Lokation"].ToString(), out _location);
                            if(_location <= 0)
                            {
                                _location = inventory_settings.default_location;
                            }
                            if (_location > 0)
                            {
                                bool lBolFind = false;
                                // DataColumnCollection.Remove throws for an unknown name, so the
                                // column is looked up first and removed before a row is built for
                                // insert.
                                foreach (DataColumn lDataColumn in _dtinvcost.Columns)
                                {
                                    if (lDataColumn.ColumnName.ToLower() == "location_name")
                                    {
                                        lBolFind = true;
                                        break;
                                    }
                                }
                                if (lBolFind)
                                {
                                    _dtinvcost.Columns.Remove("location_name");
                                    _dtinvcost.AcceptChanges();
                                }
                                // A zero-valued sum row for the item at the chosen location,
                                // stamped with the current user and time.
                                DataRow dr_inv_count = _dtinvcost.NewRow();
                                dr_inv_count["Company"] = GlobalVar.ActiveId;
                                dr_inv_count["item_number"] = _vareNr;
                                dr_inv_count["location_id"] = _location;
                                dr_inv_count["inventory"] = 0.00M;
                                dr_inv_count["reserved"] = 0.00M;
                                dr_inv_count["ordered"] = 0.00M;
                                dr_inv_count["delivered"] = 0.00M;
                                dr_inv_count["received"] = 0.00M;
                                dr_inv_count["sales_line"] = 0.00M;
                                dr_inv_count["purch_line"] = 0.00M;
                                dr_inv_count["sales_work_line"] = 0.00M;
                                dr_inv_count["sales_project_line"] = 0.00M;
                                dr_inv_count["inventory_value"] = 0.00M;
                                dr_inv_count["delivered_value"] = 0.00M;
                                dr_inv_count["received_value"] = 0.00M;
                                dr_inv_count["coverage_type"] = 0;
                                dr_inv_count["period"] = 0;
                                dr_inv_count["minimum"] = 0.00M;
                                dr_inv_count["maximum"] = 0.00M;

                                dr_inv_count["c_date"] = DateTime.Now;
                                dr_inv_count["c_by"] = GlobalVar._CurrentUserId;

                                dr_inv_count["m_date"] = DateTime.Now;
                                dr_inv_count["m_by"] = GlobalVar._CurrentUserId;

                                _dtinvcost.Rows.Add(dr_inv_count);
                                _dtinvcost.AcceptChanges();

                                // The table was empty, so the new row is at index 0. The list is
                                // reloaded afterwards so the loop sees the stored row.
                                int _id = ToolLib.DbFunctionsAll.DoInsert(_dtinvcost, 0, 1, true);
                                _dtinvcost = db_inven_sum_func.get_inven_sum_list(lSQLConn.da, _vareNr);
                            }
                            // One count line per sum row: Beholdning is that location's inventory,
                            // the counted quantity starts at 0, and ScannerId marks the line as
                            // prepared rather than scanned.
                            foreach (DataRow _drCost in _dtinvcost.Rows)
                            {
                                _antal = 0.00M;
                                decimal.TryParse(_drCost["inventory"].ToString(), out _antal);

                                _location_name = _drCost["location_id"].ToString();
                                // Cleared on each pass so the single new row sits at index
                                // Rows.Count - 1, which is 0.
                                _dtcounthistory.Clear();
                                DataRow _drInvenCountHistory = _dtcounthistory.NewRow();
                                _drInvenCountHistory["Company"] = GlobalVar.ActiveId;
                                _drInvenCountHistory["VareNr"] = _vare["VareNr"];
                                _drInvenCountHistory["Lokation"] = _location_name;

                                _drInvenCountHistory["serial_number"] = "";
                                _drInvenCountHistory["batch_number"] = "";

                                _drInvenCountHistory["Barstk"] = _vare["Barcode"];
                                _drInvenCountHistory["BarKolli"] = _vare["BarcodeKolli"];
                                _drInvenCountHistory["StkInKolli"] = _vare["Kollikøb"];
                                _drInvenCountHistory["Betegnelse"] = _vare["Navn"];
                                _drInvenCountHistory["Beholdning"] = _antal;
                                _drInvenCountHistory["Klargjort"] = DateTime.Now;
                                _drInvenCountHistory["OptaltAntal"] = 0.00M;
                                _drInvenCountHistory["OptaltTid"] = DBNull.Value;
                                _drInvenCountHistory["Opdateret"] = false;
                                _drInvenCountHistory["ScannerId"] = "Klargøring";
                                _drInvenCountHistory["ScanTime"] = DBNull.Value;

                                _drInvenCountHistory["KostPris"] = _vare["StdKost"];

                                _dtcounthistory.Rows.Add(_drInvenCountHistory);
                                _dtcounthistory.AcceptChanges();
                                try
                                {
                                    // Written on the given connection inside
                                    // GlobalVar.Transaction; a failure is shown for the item and
                                    // the loop goes on with the next location.
                                    int _id = ToolLib.DbFunctionsAll.DoInsertTA(_dtcounthistory, _dtcounthistory.Rows.Count - 1, 1, true, _sqlConnection, GlobalVar.Transaction);
                                }
                                catch
                                {
                                    MessageBox.Show(_vareNr + " fejler!");
                                }
                            }
                        }
                        else
                        {
                            bool is_not_location = true;
                            // When the item already has sum rows, a zero row is added only if none
                            // is at the default location. For example, rows at locations 2 and 5
                            // with default 1 add a row at 1, and then three count lines are made.
                            _location = inventory_settings.default_location;
                            foreach (DataRow _drInv in _dtinvcost.Rows)
                            {
                                if(_drInv["location_id"].ToString() == _location.ToString())
                                {
                                    is_not_location = false;
                                    break;
                                }
                            }
                            if(is_not_location)
                            {
                                bool lBolFind = false;
                                foreach (DataColumn lDataColumn in _dtinvcost.Columns)
                                {
                                    if (lDataColumn.ColumnName.ToLower() == "location_name")
                                    {
                                        lBolFind = true;
                                        break;
                                    }
                                }
                                if (lBolFind)
                                {
                                    _dtinvcost.Columns.Remove("location_name");
                                    _dtinvcost.AcceptChanges();
                                }

                                DataRow dr_inv_count = _dtinvcost.NewRow();
                                dr_inv_count["Company"] = GlobalVar.ActiveId;
                                dr_inv_count["item_number"] = _vareNr;
                                dr_inv_count["location_id"] = _location;
                                dr_inv_count["inventory"] = 0.00M;
                                dr_inv_count["reserved"] = 0.00M;
                                dr_inv_count["ordered"] = 0.00M;
                                dr_inv_count["delivered"] = 0.00M;
                                dr_inv_count["received"] = 0.00M;
                                dr_inv_count["sales_line"] = 0.00M;
                                dr_inv_count["purch_line"] = 0.00M;
                                dr_inv_count["sales_work_line"] = 0.00M;
                                dr_inv_count["sales_project_line"] = 0.00M;
                                dr_inv_count["inventory_value"] = 0.00M;
                                dr_inv_count["delivered_value"] = 0.00M;
                                dr_inv_count["received_value"] = 0.00M;
                                dr_inv_count["coverage_type"] = 0;
                                dr_inv_count["period"] = 0;
                                dr_inv_count["minimum"] = 0.00M;
                                dr_inv_count["maximum"] = 0.00M;

                                dr_inv_count["c_date"] = DateTime.Now;
                                dr_inv_count["c_by"] = GlobalVar._CurrentUserId;

                                dr_inv_count["m_date"] = DateTime.Now;
                                dr_inv_count["m_by"] = GlobalVar._CurrentUserId;

                                _dtinvcost.Rows.Add(dr_inv_count);
                                _dtinvcost.AcceptChanges();

                                // This time the table already held rows, so the new one is at the
                                // last index.
                                int _id = ToolLib.DbFunctionsAll.DoInsert(_dtinvcost, _dtinvcost.Rows.Count - 1, 1, true);
                                _dtinvcost = db_inven_sum_func.get_inven_sum_list(lSQLConn.da, _vareNr);
                            }

                            foreach (DataRow _drCost in _dtinvcost.Rows)
                            {
                                _antal = 0.00M;
                                decimal.TryParse(_drCost["inventory"].ToString(), out _antal);

                                _location_name = _drCost["location_id"].ToString();
                                _dtcounthistory.Clear();
                                DataRow _drInvenCountHistory = _dtcounthistory.NewRow();
                                _drInvenCountHistory["Company"] = GlobalVar.ActiveId;
                                _drInvenCountHistory["VareNr"] = _vare["VareNr"];
                                _drInvenCountHistory["Lokation"] = _location_name;

                                _drInvenCountHistory["serial_number"] = "";
                                _drInvenCountHistory["batch_number"] = "";

                                _drInvenCountHistory["Barstk"] = _vare["Barcode"];
                                _drInvenCountHistory["BarKolli"] = _vare["BarcodeKolli"];
                                _drInvenCountHistory["StkInKolli"] = _vare["Kollikøb"];
                                _drInvenCountHistory["Betegnelse"] = _vare["Navn"];
                                _drInvenCountHistory["Beholdning"] = _antal;
                                _drInvenCountHistory["Klargjort"] = DateTime.Now;
                                _drInvenCountHistory["OptaltAntal"] = 0.00M;
                                _drInvenCountHistory["OptaltTid"] = DBNull.Value;
                                _drInvenCountHistory["Opdateret"] = false;
                                _drInvenCountHistory["ScannerId"] = "Klargøring";
                                _drInvenCountHistory["ScanTime"] = DBNull.Value;

                                _drInvenCountHistory["KostPris"] = _vare["StdKost"];

                                _dtcounthistory.Rows.Add(_drInvenCountHistory);
                                _dtcounthistory.AcceptChanges();
                                try
                                {
                                    int _id = ToolLib.DbFunctionsAll.DoInsertTA(_dtcounthistory, _dtcounthistory.Rows.Count - 1, 1, true, _sqlConnection, GlobalVar.Transaction);

                                }
                                catch
                                {
                                    MessageBox.Show(_vareNr + " fejler!");
                                }
                            }
                        
                        }
                    }
                }
            }
        }
        #endregion

        #region UpdateLinje
        private void UpdateLinje(DataRow _dr_count, SqlConnection _sqlConnection, SqlDataAdapter da)
        {
            string _vareNr = _dr_count["VareNr"].ToString();
            decimal _antal = 0.00M;
            decimal _costprice = 0.00M;

            // Runs only for items that have a count line in the loaded dataset, matched on VareNr
            // alone.
            if (GetFindVare(_vareNr, _dr_count["Barstk"].ToString()))
            {

                string _location_name = "";
                int _location = 0;
                DataTable _dtcounthistory = new DataTable();

                int lvarekode = 0;
                Lagerkoder _lagerkoder = Lagerkoder.Lager;
                LagerVareTyper _varetype;
                bool _insert = false;
                DataTable _dtProduct = db_products_func.get_product_by_product_no(_vareNr, true, da);
                // Copy of all count lines for the item, one per location.
                DataTable _dt_count = find_countion_item_no(_vareNr);
                // Continues only when exactly one product and at least one count line are found.
                if (_dtProduct.Rows.Count == 1 && _dt_count.Rows.Count > 0)
                {
                    int.TryParse(_dtProduct.Rows[0]["Lagerkode"].ToString(), out lvarekode);
                    _lagerkoder = (Lagerkoder)lvarekode;
                    int.TryParse(_dtProduct.Rows[0]["Varetype"].ToString(), out lvarekode);
                    _varetype = (LagerVareTyper)lvarekode;

                    if (_varetype == LagerVareTyper.Vare || 
                        _varetype == LagerVareTyper.Vare ||
                        _varetype == LagerVareTyper.Standard)
                    {
                        if (inventory_settings.count_only_active_items)
                        {
                            int _lint = 0;
                            int.TryParse(_dtProduct.Rows[0]["is_active"].ToString(), out _lint);
                            if (_lint == 1)
                                _insert = true;
                            else
                                _insert = false;
                        }
                        else
                            _insert = true;
                    }
                    else
                    {
                        _insert = false;
                    }
                    _insert = true;
                    if (_insert)
                    {
                        // Each count line is refreshed from the sum row for its own location. A
                        // Lokation that does not parse gives location 0, and a location with no
                        // sum row or several is left as it is.
                        for (int i = 0; i <= _dt_count.Rows.Count - 1; i++)
                        {
                            _location_name = _dt_count.Rows[i]["Lokation"].ToString();
                            int.TryParse(_location_name, out _location);
                            DataTable _dtinvcost = db_inven_sum_func.get_inven_sum_list(da, _vareNr, _location);
                            if (_dtinvcost.Rows.Count == 1)
                            {
                                _costprice = 0.00M;
                                // Cost comes from the product's StdKost and stock from the
                                // location's inventory, and unparsable values give 0. For example,
                                // StdKost 12.50 and inventory 40 set KostPris 12.50 and Beholdning
                                // 40.
                                decimal.TryParse(_dtProduct.Rows[0]["StdKost"].ToString(), out _costprice);
                                _antal = 0.00M;
                                decimal.TryParse(_dtinvcost.Rows[0]["inventory"].ToString(), out _antal);
                                _dt_count.Rows[i]["KostPris"] = _costprice;
                                _dt_count.Rows[i]["Beholdning"] = _antal; 
                                _dt_count.AcceptChanges();


                                try
                                {
                                    // Row i of the copy is written by id on the tracking
                                    // connection inside GlobalVar.Transaction; a failure is shown
                                    // and the next line is tried.
                                    int _id = ToolLib.DbFunctionsAll.DoUpdateTA(_dt_count, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                                catch
                                {
                                    MessageBox.Show(_vareNr + " fejler!");
                                }
                            }
                        }

                    }
                }
            }
        }
        #endregion

        private string _InventoryFile = string.Empty;
        private Landaro.Utilities.LogFile objWLF = new Landaro.Utilities.LogFile(AppDomain.CurrentDomain.BaseDirectory);

        #region ReadInventoryFile
        private void ReadInventoryFile()
        {
            bool _Found;
            // A missing file only gives a message, and nothing is read or moved.
            if (File.Exists(_InventoryFile))
            {
                TextFieldParser _Logfile = new TextFieldParser(_InventoryFile);
                _Logfile.TextFieldType = FieldType.Delimited;
                // Each line is split on semicolons into date, item code, quantity, timestamp and
                // scanner id. A line with fewer than five fields throws out of the loop.
                _Logfile.SetDelimiters(";");
                try
                {

                // UpdateOptalt writes each applied scan before the next line is read, so an
                // exception partway leaves the earlier lines already counted.
                while (!_Logfile.EndOfData)
                {
                    _Found = false;
                    string _date = "";
                    string _vareNr = "";
                    string _antal = "";
                    string _timesamp = "";
                    string _scannerId = "";

                    string[] _scannerdata = _Logfile.ReadFields();
                    _date = _scannerdata[0];
                    _vareNr = _scannerdata[1];
                    _antal = _scannerdata[2];
                    _timesamp = _scannerdata[3];
                    _scannerId = _scannerdata[4];
                    

                    // Convert.ToDecimal below follows the current culture; the replace makes a
                    // point-decimal quantity read as comma-decimal, so 2.5 becomes 2,5.
                    if (_antal.Contains("."))
                    {
                        _antal = _antal.Replace(".", ",");
                    }
  
                    // Lines with an empty item code are skipped without a log entry.
                    if (_vareNr != "")
                    {
                        _Found = false;
                        // The scanned code may be an item number, a unit barcode or a pack
                        // barcode. The first count line matching any of them is used and the loop
                        // then stops, so other lines with the same code stay unchanged.
                        foreach (DataRow _drImport in _ds_inven_counting.Tables["inven_counting"].Rows)
                        {
                            if (_drImport["VareNr"].ToString() == _vareNr || _drImport["Barstk"].ToString() == _vareNr || _drImport["BarKolli"].ToString() == _vareNr)
                            {
                                _Found = true;
                            }
                            if (_Found && _drImport["VareNr"].ToString() == _vareNr)
                            {
                                // _compare is 1 when the line has no scan time yet; otherwise it
                                // is the result of comparing the stored and scanned times, which
                                // is 0 when they are equal.
                                int _compare = _drImport["ScanTime"] == DBNull.Value ? 1 : DateTime.Compare((DateTime)_drImport["ScanTime"], Convert.ToDateTime(_timesamp));
                                // A scan is added unless the same scanner sent the timestamp
                                // already stored on the line, which is logged as a double read.
                                // With S1 and 10:00 stored, S1 at 10:00 is logged, while S1 at
                                // 10:05 and S2 at 10:00 are added. && binds before ||.
                                if (_drImport["ScannerId"].ToString() == _scannerId && _compare != 0 || _drImport["ScannerId"].ToString() != _scannerId)
                                {
                                    decimal _used_antal = Convert.ToDecimal(_antal);
                                   UpdateOptalt(_drImport, _used_antal.ToString(), _scannerId, Convert.ToDateTime(_timesamp));
                                }
                                else
                                {
                                    DBScanErrorFunc.CreateScanErrorLogEntry(3, _scannerId, Convert.ToDateTime(_timesamp), "", "", _date, _vareNr, _antal, "Er registreret, dobbelt indlæsning");
                                }

                            }
                            else if (_Found && _drImport["Barstk"].ToString() == _vareNr)
                            {
                                int _compare = _drImport["ScanTime"] == DBNull.Value ? 1 : DateTime.Compare((DateTime)_drImport["ScanTime"], Convert.ToDateTime(_timesamp));
                                if (_drImport["ScannerId"].ToString() == _scannerId && _compare != 0 || _drImport["ScannerId"].ToString() != _scannerId)
                                {
                                    decimal _used_antal = Convert.ToDecimal(_antal);
                                    UpdateOptalt(_drImport, _used_antal.ToString(), _scannerId, Convert.ToDateTime(_timesamp));
                                }
                                else
                                {
                                    DBScanErrorFunc.CreateScanErrorLogEntry(3, _scannerId, Convert.ToDateTime(_timesamp), "", "", _date, _vareNr, _antal, "Er registreret, dobbelt indlæsning");
                                }
                            }
                            else if (_Found && _drImport["BarKolli"].ToString() == _vareNr)
                            {
                                int _compare = _drImport["ScanTime"] == DBNull.Value ? 1 : DateTime.Compare((DateTime)_drImport["ScanTime"], Convert.ToDateTime(_timesamp));
                                if (_drImport["ScannerId"].ToString() == _scannerId && _compare != 0 || _drImport["ScannerId"].ToString() != _scannerId)
                                {
                                    decimal _used_antal = Convert.ToDecimal(_antal);
                                    // A pack scan counts its contents: 3 packs with StkInKolli 12
                                    // add 36 units.
                                    _used_antal = _used_antal * (decimal)_drImport["StkInKolli"];
                                    UpdateOptalt(_drImport, _used_antal.ToString(), _scannerId, Convert.ToDateTime(_timesamp));
                                }
                                else
                                {
                                    DBScanErrorFunc.CreateScanErrorLogEntry(3, _scannerId, Convert.ToDateTime(_timesamp), "", "", _date, _vareNr, _antal, "Er registreret, dobbelt indlæsning");
                                }
                            }
                            if (_Found)
                            {
                                break;
                            }
                        }
                    
                        // A code that matches no count line is logged as not found.
                        if (!_Found)
                            DBScanErrorFunc.CreateScanErrorLogEntry(3, _scannerId, Convert.ToDateTime(_timesamp), "", "", _date, _vareNr, _antal,"Varen blev ikke fundet");
                    }
                }
                }
                finally
                {
                    _Logfile.Close();
                }
                // The file is closed before it is moved, so its file handle is released. If an
                // exception happens earlier, the file is closed but not moved.
                ToolLib.FileFunc.movefile(_InventoryFile);
            }
            else
            {
                MessageBox.Show("Der er intet at indlæse");
            }
        }

        #endregion

        #region RefreshGrid
        private void RefreshGrid(SqlDataAdapter da)
        {
            // Both tables are reloaded. The count table must be named inven_counting and the
            // product table Vare for the lookups and DataMember settings below to work.
            _dt_inven_counting = db_inven_counting_func.get_all_inven_count(da);
            _dtVare = db_products_func.get_all_products(da);
            // A fresh DataSet is needed because a set cannot hold two tables with the same name,
            // and the old set still holds the previous table.
            _ds_inven_counting = new DataSet();
            _ds_inven_counting.Tables.Add(_dt_inven_counting);
            _ds_inven_counting.AcceptChanges();

            _dtImport = _dt_inven_counting.Clone();
            _bs_inven_counting = new BindingSource();
            _bs_inven_counting.DataSource = _ds_inven_counting;
            _bs_inven_counting.DataMember = "inven_counting";

            // The grid is unbound before it is bound to the new source.
            gridVare.DataSource = null;

            gridVare.SetDataBinding(_bs_inven_counting, "");

            _dsVare = new DataSet();

            _dsVare.Tables.Add(_dtVare);
            _dsVare.AcceptChanges();


            _bsVare = new BindingSource();
            _bsVare.DataSource = _dsVare;
            _bsVare.DataMember = "Vare";
        }
        #endregion
        #region Close

        private void VareStatus_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the key to the shared shortcut handler; KeyPreview, set in
            // Load, makes these keys arrive here.
            shortcuts _shortCut = new shortcuts();
            _shortCut.name = this.Name;
            _shortCut.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(_shortCut);
        }
        #endregion
    }
    #endregion
}
