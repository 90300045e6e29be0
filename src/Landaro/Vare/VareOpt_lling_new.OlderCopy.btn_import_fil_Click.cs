/*
 * Imports an inventory count file into the inven_counting table for the active company, using the
 * import definition picked in cbLevValgt. The handler loads the XML settings blobs stored on that
 * definition and reads the CSV file into _dtReturn. It then walks each file row: it resolves the
 * product, picks the locations, and sorts the row into _dtImport_upd (a counting row already
 * exists) or _dtImport_insert (a new counting row), summing counted quantities along the way.
 * Inserts are bulk-copied first, then updates go through a per-company temp table and a joined
 * UPDATE. Lines collected in _dtNotValRow are written to a log file, and the grid is refreshed at
 * the end.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using MenuToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using ToolLib;
using GemBox.Spreadsheet;
using Z.BulkOperations;

using Landaro.Vare;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.Products;
using Landaro.Utilities.Data_class;
using Landaro.Produktion;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.GemDocuments;
using Landaro.Parameters;

namespace Landaro.Vare
{
    public partial class VareOptælling_new : Form
    {
        #region #_variables_inform
        /// <summary>
        /// Progress window for the row loop; it is created, closed and disposed inside the import
        /// block, and only when there are both file rows and column settings.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        #endregion #_variables_inform

        #region #_variables_datatables

        #region _dt_inven_counting
        /// <summary>
        /// In-memory counting rows. Each file row is matched against them through the DefaultView
        /// filter, and rows inserted during the import are appended so that later file rows for the
        /// same product and location find them.
        /// </summary>
        DataTable _dt_inven_counting;
        #endregion _dt_inven_counting

        // Til import
        #region _dtFileSetting
        DataTable _dtFileSetting = null;
        #endregion _dtFileSetting

        #region _dtHandling
        /// <summary>
        /// Action settings read from the nested ActionSettings XML; here an empty result stops the
        /// import, but the rows are not otherwise consulted in this handler.
        /// </summary>
        DataTable _dtHandling = null;
        #endregion _dtHandling

        #region _dtReturn
        /// <summary>
        /// Rows read from the import file; it stays empty unless the definition's file type is CSV,
        /// and an empty table makes the whole row loop be skipped.
        /// </summary>
        DataTable _dtReturn;
        #endregion _dtReturn

        #region _dtColumnSettings
        /// <summary>
        /// Column mapping rows: FromFeltNavn names the file column, ToFeltNavn the target column,
        /// and the DataToColoumn and ActionColoumn flags select how each mapping is used.
        /// </summary>
        DataTable _dtColumnSettings;
        #endregion _dtColumnSettings        
        
        #region _dtImport
        /// <summary>
        /// Pending changes to counting rows that already exist; they are bulk-copied into a temp
        /// table and joined back to inven_counting on VareNr and Lokation.
        /// </summary>
        DataTable _dtImport_upd;
        /// <summary>
        /// Pending new counting rows, bulk-copied straight into inven_counting before the updates
        /// run. Both tables are only cleared in this handler, so they must already exist here with
        /// the inven_counting column layout.
        /// </summary>
        DataTable _dtImport_insert;
        #endregion _dtImport_upd
        
        #region _dtNotValRow
        /// <summary>
        /// Rejected file lines, rebuilt for each import; each entry becomes one block in the error
        /// log.
        /// </summary>
        DataTable _dtNotValRow;
        #endregion _dtNotValRow
        #endregion

        #region streams
        /// <summary>
        /// Reused for each of the XML blobs; every assignment replaces the previous stream.
        /// </summary>
        MemoryStream SettingStream;
        #endregion

        #region #_controls_inform

        #region gridVare
        /// <summary>
        /// Its band-0 data rows supply the Lokation list when no location column is mapped and the
        /// location prompt gives none.
        /// </summary>
        private UltraGrid gridVare;
        #endregion gridVare

        #region cbLevValgt
        /// <summary>
        /// The id cell of the active row is the key of the import definition to load; with no
        /// active row the import does not start.
        /// </summary>
        private UltraCombo cbLevValgt;
        #endregion cbLevValgt

        #region tbFileName
        /// <summary>
        /// Path of the file to import; it is cleared after a run that reached the row loop.
        /// </summary>
        private UltraTextEditor tbFileName;
        #endregion tbFileName

        #endregion #_controls_inform

        #region #_events_inform

        #region btn_import_fil
        /// <summary>
        /// Runs the whole import on click. Validation failures show a message and return. An
        /// exception outside the per-row handling is logged through Log_files.Error_log_email
        /// without a message to the user.
        /// </summary>
        private void btn_import_fil_Click(object sender, EventArgs e)
        {
            string ValidateMessage, ErrorMessages;

            try
            {
        #region _btn_import_fil_Click

                // Port CSV data table til settings table

                _dtFileSetting = new DataTable();
                // These tables start empty on purpose: if the definition has no ImportSettingFile
                // or ImportDefFile blob they stay empty, and the Rows.Count check before the loop
                // skips the import.
                _dtReturn = new DataTable();
                _dtColumnSettings = new DataTable();

                ValidateMessage = "";
                if (cbLevValgt.ActiveRow == null)
                    ValidateMessage = "Der skal være valgt en Import filtype!";

                ErrorMessages = "";
                if (string.IsNullOrEmpty(tbFileName.Text))
                    ErrorMessages += "Der skal være valgt en Import fil!";

                // Both checks are joined so the user sees every missing choice in one box; the
                // newline separates them even when only one of them is set.
                if (!string.IsNullOrEmpty(ValidateMessage + ErrorMessages))
                {
                    MessageBox.Show(ValidateMessage + Environment.NewLine + ErrorMessages, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Get import def from table
                object Company_id = new object();
                // ActiveRow is non-null here because of the check above. A non-numeric id leaves
                // company_id at 0.
                Company_id = cbLevValgt.ActiveRow.Cells["id"].Value;

                int company_id = 0;
                int.TryParse(Convert.ToString(Company_id), out company_id);

                DataTable dtImportDef = new DataTable();
                dtImportDef = DBImportDefFunc.GetImportDefBy_id(company_id, "");

                // An unknown definition ends the handler without any message.
                if (dtImportDef.Rows.Count == 0)
                    return;

                // Here we have the Setting file overted from the eventual CSV file
                if (dtImportDef.Rows[0]["ImportSettingFile"] != DBNull.Value)
                {
                    // The settings blob is XML. ReadXml builds _dtFileSetting from it, and that
                    // table is handed to the CSV reader and to every row mapping call.
                    byte[] ImportSetting = (byte[])dtImportDef.Rows[0]["ImportSettingFile"];
                    SettingStream = new MemoryStream(ImportSetting);

                    // Get settings from xml file and create a table from it for use import control of data
                    _dtFileSetting.ReadXml(SettingStream);
                    // An empty settings table only shows a message. _dtReturn then stays empty and
                    // the loop below is skipped, so nothing is imported.
                    if (_dtFileSetting.Rows.Count == 0)
                    {
                        MessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        // Convert CSV file to a datatable

                        #region Handling Settings
                        if (_dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                        {
                            // The action settings are a second XML blob stored inside the first
                            // settings row.
                            byte[] Handling = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                            SettingStream = new MemoryStream(Handling);

                            _dtHandling = new DataTable();
                            _dtHandling.ReadXml(SettingStream);
                            if (_dtHandling.Rows.Count == 0)
                            {
                                MessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        #endregion Handling Settings

                        // The import file is only read into _dtReturn when the stored file type is
                        // CSV; for any other type _dtReturn stays empty.
                        if ((ImportFileTypes)dtImportDef.Rows[0]["ImportFileType"] == ImportFileTypes.CSV_Files)
                        {
                            // Convert CSV file to a datatable                
                            _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                        }
                    }
                }

                // The column mapping is read whether or not the file itself was read; without it
                // the loop below is skipped.
                if (dtImportDef.Rows[0]["ImportDefFile"] != DBNull.Value)
                {
                    _dtColumnSettings = new DataTable();

                    byte[] get_stream = (byte[])dtImportDef.Rows[0]["ImportDefFile"];
                    SettingStream = new MemoryStream(get_stream);

                    // Get settings from xml file and create a table from it for use import control of data
                    _dtColumnSettings.ReadXml(SettingStream);
                    // As with the settings, an empty mapping only shows a message, and the
                    // Rows.Count check below prevents the import.
                    if (_dtColumnSettings.Rows.Count == 0)
                    {
                        MessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }


                // cn supplies the data adapter and connection for the per-row product lookups and
                // for the final RefreshGrid.
                using (db_conn cn = new db_conn())
                {
                    // Both file rows and column mapping are required; otherwise the handler ends
                    // silently and the file name stays set.
                    if (_dtReturn.Rows.Count > 0 && _dtColumnSettings.Rows.Count > 0)
                    {
                        // Variables 
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Opretter vare [START]", 500);

                        // Counts processed file rows for the progress display.
                        int buffer_insert = 0;

                        _dtNotValRow = ImportFileFunc.dt_NotValRows_ad_columns();

                        _dtImport_upd.Rows.Clear();
                        _dtImport_insert.Rows.Clear();

                        // All InvenSum rows for the active company are loaded once, so the
                        // per-location stock lookups below filter this list in memory instead of
                        // querying for each line.
                        DataContext db = new DataContext(GlobalVar.ConnectionString);
                        List<Landaro.Utilities.Data_class.Inventory.InvenSum> db_InvenSum = (from invenSum_list in db.GetTable<Landaro.Utilities.Data_class.Inventory.InvenSum>()
                                                                                           where invenSum_list.Company == GlobalVar.ActiveId
                                                                                           select invenSum_list).ToList();

                        // Declared outside the row loop: the location list and the two order
                        // flags, once filled from the prompt or the grid, are reused for every
                        // later file row.
                        List<int> int_locations_to_run = new List<int>();
                        Boolean run_sales_order = false;
                        Boolean run_work_order = false;

                        foreach (DataRow add_row in _dtReturn.Rows) // Disse skal loopes
                        {
                            string _CurrentProductNo = "";

                            string productno_from_file = "";
                            string currentecogroup = "";
                            string OptaltAntal_from_file = "";
                            string Beholdning_from_file = "";
                            string OptaltTid_from_file = "";
                            // 1 January 1753 is the lowest value a SQL Server datetime column
                            // accepts, so it serves as the value written to OptaltTid when the
                            // file gives no usable time.
                            DateTime getOptaltTid = new DateTime(1753, 1, 1);
                            
                            bool ImportDataFromFileLine = true;
                            string error = "";
                            // An error in one file row is caught below, so the user can skip that
                            // row and carry on with the rest.
                            try
                            {

                            if (buffer_insert < _dtReturn.Rows.Count)
                            {
                                buffer_insert += 1;
                                // Update wait form
                                wait_form.set_counter(buffer_insert, _dtReturn.Rows.Count, ref _runWaitForm, ">", "");

                                #region Områder                                

                                // fra filen
                                int location_id_file = 0;

                                // fra vare kartototek
                                int location_id_from_product = 0;
                                // find_location depends only on the mapping rows, not on the file
                                // row, so it has the same value for every line of one import. It
                                // is true when some mapping targets Lokation with DataToColoumn
                                // set.
                                Boolean find_location = false;

                                // Convert from file columns to tables columns and create an ImportFileCloumn
                                // table containing all the columns from the file and the import kartotek
                                // Område for Fil columner Fra VareOptælling.cs                                

                                foreach (DataRow dr in _dtColumnSettings.Rows)
                                {
                                    // Get convert columns
                                    string fromFelt = dr["FromFeltNavn"].ToString();
                                    // Only mappings with DataToColoumn set fill the local values
                                    // below; the ActionColoumn flag is checked on its own at the
                                    // end.
                                    string toFelt = dr["ToFeltNavn"].ToString();

                                    
                                    #region Varenr, Barstk
                                    // VareNr and Barstk mappings both resolve through
                                    // get_product_by_no. If both are mapped, the later mapping row
                                    // replaces productno_from_file, while _CurrentProductNo
                                    // changes only when a lookup finds a product. A failed lookup
                                    // leaves it empty, and the line is then rejected.
                                    if ((toFelt == "VareNr" || toFelt == "Barstk") && (bool)dr["DataToColoumn"])
                                    {
                                        productno_from_file = add_row[fromFelt].ToString();

                                        // Get the varenr
                                        DataTable dt_productno = new DataTable();
                                        dt_productno = db_products_func.get_product_by_no(productno_from_file, true, cn.da, cn.cn);
                                        if (dt_productno.Rows.Count > 0)
                                        {
                                            // The product's own Lokation is kept as a fallback for
                                            // when the file gives none; a non-numeric value leaves
                                            // 0.
                                            int.TryParse(Convert.ToString(dt_productno.Rows[0]["Lokation"]), out location_id_from_product);
                                            _CurrentProductNo = dt_productno.Rows[0]["VareNr"].ToString();
                                        }
                                    }
                                    #endregion

                                    #region Lokation
                                    if (toFelt == "Lokation" && (bool)dr["DataToColoumn"])
                                    {
                                        find_location = true;
                                        // A blank or non-numeric location in the file leaves
                                        // location_id_file at 0, which later counts as no file
                                        // location.
                                        int.TryParse(Convert.ToString(add_row[fromFelt]), out location_id_file);
                                    }
                                    #endregion Lokation
                                    
                                    #region OptaltAntal
                                    if (toFelt == "OptaltAntal" && (bool)dr["DataToColoumn"])
                                    {
                                        string v1 = add_row[fromFelt].ToString();
                                        OptaltAntal_from_file = v1;
                                    }
                                    #endregion
                                    
                                    #region Beholdning
                                    if (toFelt == "Beholdning" && (bool)dr["DataToColoumn"])
                                    {
                                        string v2 = add_row[fromFelt].ToString();
                                        Beholdning_from_file = v2;
                                    }
                                    #endregion
                                    
                                    #region OptaltTid
                                    if (toFelt == "OptaltTid" && (bool)dr["DataToColoumn"])
                                    {
                                        string v3 = add_row[fromFelt].ToString();
                                        // A date that cannot be parsed leaves getOptaltTid at
                                        // the 1753 default.
                                        if (!DateTime.TryParse(Convert.ToString(v3), out getOptaltTid))
                                            getOptaltTid = new DateTime(1753, 1, 1);
                                    }
                                    #endregion
                                    
                                    // currentecogroup takes the file value of any mapping flagged
                                    // ActionColoumn, whether or not DataToColoumn is set.
                                    if ((bool)dr["ActionColoumn"])
                                        currentecogroup = add_row[fromFelt].ToString();
                                }

                                #endregion

                                #region Handling and Insert data
                                // A line whose product number did not resolve goes to the else
                                // branch and is logged as rejected.
                                if (!string.IsNullOrEmpty(_CurrentProductNo))
                                {

                                    #region key funktion med at ændre dt i filter med ny row filter string
                                    DataTable filter_dt_thisVareNr = new DataTable();
                                    DataView view = _dt_inven_counting.DefaultView;
                                    // Single quotes are doubled so that the product number forms a
                                    // valid filter literal: A'B becomes 'A''B'. The Lokation
                                    // clause is added only for a positive file location; for
                                    // example, product 100 at location 3 gives VareNr = '100' AND
                                    // Lokation = '3'. The filter stays set on the DefaultView
                                    // after this handler.
                                    view.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "'" + ((find_location && location_id_file > 0) ? " AND Lokation = '" + location_id_file + "'" : "");
                                    filter_dt_thisVareNr = view.ToTable();
                                    #endregion
                                    
                                    // Start til forskellige insert måde
                                    DataRow row_import = _dtImport_upd.NewRow();

                                    // OptaltAntal is the count already stored before the file's
                                    // value is added. row_import is added to _dtImport_upd only in
                                    // the second branch below. In the insert branch OptaltAntal
                                    // stays 0.
                                    decimal OptaltAntal;
                                    OptaltAntal = 0;

                                    int set_location = 0;

                                    // Location precedence when a location column is mapped: the
                                    // file value, then the product's Lokation, then
                                    // inventory_settings.default_location. Example: file 0 and
                                    // product 4 gives 4; when both are 0 the default is used.
                                    if (find_location)
                                    {
                                        if (location_id_file > 0)
                                            set_location = location_id_file;
                                        else if (location_id_from_product > 0)
                                            set_location = location_id_from_product;
                                        else
                                            set_location = inventory_settings.default_location;
                                    }

                                    // First branch: an earlier line of this file already created a
                                    // pending update row for this product (and, with a mapped
                                    // location, for set_location). The new count is therefore
                                    // added to that row instead of adding a second row for the
                                    // same key.
                                    if (_dtImport_upd.AsEnumerable().Any(row => (_CurrentProductNo == row.Field<string>("VareNr")) && !find_location)
                                        || (find_location && _dtImport_upd.AsEnumerable().Any(row => (_CurrentProductNo == row.Field<string>("VareNr")) && (set_location.ToString() == row.Field<string>("Lokation")))))
                                    {
                                        DataRow dr = null;
                                        

                                        if (find_location)
                                        {
                                            // Lokation is compared as text in the pending rows, so
                                            // set_location is converted to a string for the match.
                                            dr = _dtImport_upd.AsEnumerable().Where(myRow => (myRow.Field<string>("VareNr") == _CurrentProductNo) && (myRow.Field<string>("Lokation") == set_location.ToString())).First();
                                        }
                                        else
                                        {
                                            dr = _dtImport_upd.AsEnumerable().Where(myRow => (myRow.Field<string>("VareNr") == _CurrentProductNo) && (myRow.Field<string>("Lokation") == filter_dt_thisVareNr.Rows[0]["Lokation"].ToString())).First();
                                        }

                                        // Reads the running total before the mapping call changes
                                        // the row.
                                        decimal.TryParse(dr["OptaltAntal"].ToString(), out OptaltAntal);

                                        // The mapping call fills the row from the file line;
                                        // afterwards OptaltAntal holds whatever the mapping wrote.
                                        ImportDataFromFileLine = ImportFileFunc.DataFromFileToDataRow(add_row, dr, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.InvenSetup);

                                        // Continue cumulate
                                        decimal OptaltAntal_BuffOverdragAntal;
                                        OptaltAntal_BuffOverdragAntal = 0;

                                        decimal.TryParse(dr["OptaltAntal"].ToString(), out OptaltAntal_BuffOverdragAntal);

                                        dr["VareNr"] = _CurrentProductNo;
                                        // Adds the previous running total back. Example: the row
                                        // held 5 and the mapping wrote the file's 2, so the row
                                        // ends at 7.
                                        dr["OptaltAntal"] = OptaltAntal_BuffOverdragAntal + OptaltAntal;

                                    }
                                    else if (filter_dt_thisVareNr.Rows.Count > 0) // nemlig eksister
                                    {
                                        // Second branch: a counting row exists, so its stored
                                        // OptaltAntal becomes the base that the file count is
                                        // added to. For example, stored 10 plus a file count of 4
                                        // gives 14.
                                        decimal.TryParse(filter_dt_thisVareNr.Rows[0]["OptaltAntal"].ToString(), out OptaltAntal);
                                        
                                        #region Get current values
                                        // Every column is copied from the existing counting row,
                                        // so the row bulk-copied to the temp table is complete;
                                        // the UPDATE later writes most of these columns back.
                                        row_import["Company"] = filter_dt_thisVareNr.Rows[0]["Company"];
                                        row_import["VareNr"] = filter_dt_thisVareNr.Rows[0]["VareNr"];
                                        row_import["Barstk"] = filter_dt_thisVareNr.Rows[0]["Barstk"];
                                        row_import["BarKolli"] = filter_dt_thisVareNr.Rows[0]["BarKolli"];
                                        row_import["StkInKolli"] = filter_dt_thisVareNr.Rows[0]["StkInKolli"];
                                        row_import["Betegnelse"] = filter_dt_thisVareNr.Rows[0]["Betegnelse"];
                                        row_import["Beholdning"] = filter_dt_thisVareNr.Rows[0]["Beholdning"];
                                        row_import["Klargjort"] = filter_dt_thisVareNr.Rows[0]["Klargjort"];
                                        row_import["OptaltAntal"] = filter_dt_thisVareNr.Rows[0]["OptaltAntal"];
                                        row_import["OptaltTid"] = filter_dt_thisVareNr.Rows[0]["OptaltTid"];
                                        row_import["Opdateret"] = filter_dt_thisVareNr.Rows[0]["Opdateret"];
                                        row_import["ScannerId"] = filter_dt_thisVareNr.Rows[0]["ScannerId"];
                                        row_import["ScanTime"] = filter_dt_thisVareNr.Rows[0]["ScanTime"];
                                        row_import["KostPris"] = filter_dt_thisVareNr.Rows[0]["KostPris"] == null ? 0 : filter_dt_thisVareNr.Rows[0]["KostPris"];
                                        
                                        // With a mapped location, set_location replaces the stored
                                        // Lokation. When the file location was positive the filter
                                        // already used it, so the value only differs when a
                                        // fallback was chosen.
                                        if (find_location)
                                            row_import["Lokation"] = set_location;
                                        else
                                            row_import["Lokation"] = filter_dt_thisVareNr.Rows[0]["Lokation"];
                                        #endregion

                                        // fra filen
                                        ImportDataFromFileLine = ImportFileFunc.DataFromFileToDataRow(add_row, row_import, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.InvenSetup);

                                        // Continu cumulate
                                        decimal OptaltAntal_BuffOverdragAntal;
                                        OptaltAntal_BuffOverdragAntal = 0;

                                        decimal.TryParse(row_import["OptaltAntal"].ToString(), out OptaltAntal_BuffOverdragAntal);

                                        
                                        row_import["VareNr"] = _CurrentProductNo;
                                        row_import["OptaltAntal"] = OptaltAntal_BuffOverdragAntal + OptaltAntal;

                                        // Only this branch adds to _dtImport_upd; a later line
                                        // with the same key then takes the first branch.
                                        _dtImport_upd.Rows.Add(row_import);
                                    }
                                    else // nyt insert til _dtImport_insert
                                    {
                                        // set the variables for use for filters
                                        decimal BevægetAntal = 0;
                                        // Third branch: no counting row exists. These variables
                                        // hold the stock figures of the current location and are
                                        // overwritten only when a matching InvenSum row is found.
                                        decimal inventory = 0;
                                        decimal ordered = 0;
                                        decimal reserved = 0;
                                        decimal sales = 0;
                                        decimal sales_work = 0;
                                        decimal sales_project = 0;
                                        decimal delivered = 0;
                                        decimal received = 0;
                                        decimal purchase = 0;
                                        decimal minimum = 0;
                                        decimal maximum = 0;

                                        int period = 0;

                                        Landaro.Utilities.Data_class.Products.Vare product = null;
                                        List<Landaro.Utilities.Data_class.Inventory.InvenSum> getProduct;
                                        
                                        // Indlæs alle produkter filtreres senere
                                        using (DataContext db_linq = new DataContext(GlobalVar.ConnectionString))
                                        {
                                            // Only an active product of the active company with
                                            // this VareNr is used; FirstOrDefault gives null when
                                            // none matches.
                                            product = (from pro in db_linq.GetTable<Landaro.Utilities.Data_class.Products.Vare>()
                                                                      where pro.Company == GlobalVar.ActiveId
                                                                      && pro.VareNr == _CurrentProductNo
                                                                      && pro.is_active == 1
                                                                      select pro).FirstOrDefault();
                                        }

                                        // Without a mapped location, the list of locations to
                                        // create rows for is built once and then reused. The
                                        // prompt runs only while both the list and the in-memory
                                        // counting table are empty.
                                        if (!find_location)
                                        {
                                            // ta den valgte lokation
                                            if (int_locations_to_run.Count() == 0 && _dt_inven_counting.Rows.Count == 0)
                                            {
                                                // The prompt supplies the location ids and whether
                                                // sales order and work order lines add to the stock.
                                                // Cancelling it leaves the list empty and both flags
                                                // false.
                                                InvenGetStockLocation_promt promt = new InvenGetStockLocation_promt();

                                                if (promt.ShowDialog() == DialogResult.OK)
                                                {
                                                    int_locations_to_run = promt.int_list_location_ids;
                                                    run_sales_order = promt.cb_run_sales_order.Checked;
                                                    run_work_order = promt.cb_run_work_order.Checked;
                                                }
                                            }

                                            // First fallback: every distinct positive Lokation
                                            // shown in the grid's data rows.
                                            if (int_locations_to_run.Count == 0)
                                            {
                                                #region load parameter lokations
                                                UltraGridBand aRootBand = gridVare.DisplayLayout.Bands[0];
                                                foreach (UltraGridRow aRow in aRootBand.GetRowEnumerator(GridRowType.DataRow))
                                                {
                                                    #region Location_id
                                                    object getLocation_id = aRow.Cells["Lokation"].Value;
                                                    int location_id = 0;
                                                    int.TryParse(Convert.ToString(getLocation_id), out location_id);
                                                    
                                                    if (location_id > 0 && !int_locations_to_run.Contains(location_id))
                                                        int_locations_to_run.Add(location_id);
                                                    #endregion Location_id
                                                }
                                                #endregion load parameter lokations

                                                // hvis der stadig er ingen poster i locations
                                                if (int_locations_to_run.Count() == 0)
                                                {
                                                    // Last fallback: a single location, using the same
                                                    // precedence as set_location.
                                                    if (location_id_file > 0)
                                                        int_locations_to_run.Add(location_id_file);
                                                    else if (location_id_from_product > 0)
                                                        int_locations_to_run.Add(location_id_from_product);
                                                    else
                                                        int_locations_to_run.Add(inventory_settings.default_location);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With a mapped location, rows are created for
                                            // set_location only. The list is replaced on each
                                            // line, which holds together because find_location is
                                            // the same for every line.
                                            int_locations_to_run.Clear();
                                            int_locations_to_run.Add(set_location);
                                        }

                                        // filter for current product and location
                                        getProduct = db_InvenSum.Where(pro => (pro.item_number == product.VareNr) && (int_locations_to_run.Contains(pro.location_id))).ToList();

                                        // for hver lokation start
                                        for (int j = 0; j <= int_locations_to_run.Count() - 1; j++)
                                        {
                                            // Creates one new counting row per location in the
                                            // list; for example, locations 2 and 5 give two insert
                                            // rows for the product. Stock figures come from
                                            // getProduct, the preloaded InvenSum rows for this
                                            // product and these locations.
                                            DataRow rowImportInsert = _dtImport_insert.NewRow();

                                            int getLocation_id = 0;
                                            // Reset for each location, so that a location without
                                            // an InvenSum row gets Beholdning 0 instead of the
                                            // previous location's figure.
                                            BevægetAntal = 0;
                                            // Kun få fra database

                                            Table<Landaro.Utilities.Data_class.Inventory.inven_counting> db_table = db.GetTable<Landaro.Utilities.Data_class.Inventory.inven_counting>();

                                            #region set variables to product location_id
                                            getLocation_id = int_locations_to_run[j];
                                                    
                                            foreach (Landaro.Utilities.Data_class.Inventory.InvenSum row in getProduct)
                                            {
                                                int location_id = -1;
                                                int.TryParse(Convert.ToString(row.location_id), out location_id);

                                                // getProduct can hold rows for several locations;
                                                // only the current location's figures are used.
                                                if (location_id == getLocation_id)
                                                {
                                                    minimum = 0;
                                                    decimal.TryParse(Convert.ToString(row.minimum), out minimum);

                                                    maximum = 0;
                                                    decimal.TryParse(Convert.ToString(row.maximum), out maximum);

                                                    period = 0;
                                                    int.TryParse(Convert.ToString(row.period), out period);

                                                    inventory = 0;
                                                    decimal.TryParse(Convert.ToString(row.inventory), out inventory);

                                                    reserved = 0;
                                                    decimal.TryParse(Convert.ToString(row.reserved), out reserved);

                                                    ordered = 0;
                                                    decimal.TryParse(Convert.ToString(row.ordered), out ordered);

                                                    sales = 0;
                                                    decimal.TryParse(Convert.ToString(row.sales_line), out sales);

                                                    sales_work = 0;
                                                    decimal.TryParse(Convert.ToString(row.sales_work_line), out sales_work);

                                                    sales_project = 0;
                                                    decimal.TryParse(Convert.ToString(row.sales_project_line), out sales_project);

                                                    purchase = 0;
                                                    decimal.TryParse(Convert.ToString(row.purch_line), out purchase);

                                                    delivered = 0;
                                                    decimal.TryParse(Convert.ToString(row.delivered), out delivered);

                                                    received = 0;
                                                    decimal.TryParse(Convert.ToString(row.received), out received);

                                                    // Stock starts from inventory. Sales lines are added
                                                    // when run_sales_order is set and work lines when
                                                    // run_work_order is set, whatever the sign. Example:
                                                    // inventory 12, sales 3, sales orders on and work
                                                    // orders off gives 15.
                                                    BevægetAntal = inventory;

                                                    if (BevægetAntal <= 0)
                                                    {
                                                        if (run_sales_order)
                                                            BevægetAntal += sales;

                                                        if (run_work_order)
                                                            BevægetAntal += sales_work;
                                                    }
                                                    else if (BevægetAntal > 0)
                                                    {
                                                        if (run_sales_order)
                                                            BevægetAntal += sales;

                                                        if (run_work_order)
                                                            BevægetAntal += sales_work;
                                                    }
                                                }
                                            #endregion
                                            }

                                            // Product master data fills the descriptive columns;
                                            // KostPris falls back to 0 when StdKost is null.
                                            rowImportInsert["Company"] = product.Company;
                                            rowImportInsert["VareNr"] = product.VareNr;
                                            rowImportInsert["Barstk"] = product.Barcode;
                                            rowImportInsert["BarKolli"] = product.BarcodeKolli;
                                            rowImportInsert["StkInKolli"] = product.Kollikøb;
                                            rowImportInsert["Betegnelse"] = product.Navn;
                                            
                                            // A non-empty Beholdning from the file replaces the
                                            // computed stock.
                                            if (string.IsNullOrEmpty(Beholdning_from_file))
                                                rowImportInsert["Beholdning"] = BevægetAntal;
                                            else
                                                rowImportInsert["Beholdning"] = Beholdning_from_file;

                                            rowImportInsert["Klargjort"] = DateTime.Now;
                                            // A missing file count gives "0", so the parse after
                                            // the mapping call starts from a number.
                                            rowImportInsert["OptaltAntal"] = (string.IsNullOrEmpty(OptaltAntal_from_file)) ? "0" : OptaltAntal_from_file;
                                            rowImportInsert["OptaltTid"] = getOptaltTid;
                                            rowImportInsert["Opdateret"] = true;
                                            rowImportInsert["ScannerId"] = "Klargøring";
                                            rowImportInsert["ScanTime"] = DBNull.Value;
                                            rowImportInsert["KostPris"] = product.StdKost == null ? 0 : product.StdKost;
                                            rowImportInsert["Lokation"] = getLocation_id;                                            
                                            
                                            // This call copies the mapped file values into the
                                            // insert row.
                                            ImportDataFromFileLine = ImportFileFunc.DataFromFileToDataRow(add_row, rowImportInsert, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.InvenSetup);
                                            
                                            // Continu cumulate
                                            decimal OptaltAntal_BuffOverdragAntal;
                                            OptaltAntal_BuffOverdragAntal = 0;

                                            decimal.TryParse(rowImportInsert["OptaltAntal"].ToString(), out OptaltAntal_BuffOverdragAntal);
                                            
                                            rowImportInsert["VareNr"] = _CurrentProductNo;
                                            // OptaltAntal is still 0 in this branch, so the row
                                            // keeps the count the mapping produced.
                                            rowImportInsert["OptaltAntal"] = OptaltAntal_BuffOverdragAntal + OptaltAntal;

                                            _dtImport_insert.Rows.Add(rowImportInsert);
                                            // The new row also goes into the in-memory counting
                                            // table and is accepted. A later line for the same
                                            // product and location then matches it in the filter
                                            // and takes the second branch, becoming an update
                                            // applied after this insert. Example: a product listed
                                            // twice with 3 and 4 is inserted with 3 and then
                                            // updated to 7.
                                            _dt_inven_counting.ImportRow(rowImportInsert);
                                            _dt_inven_counting.AcceptChanges();
                                        }
                                    }
                                }
                                else
                                {

                                    // The product number could not be resolved, so the line is
                                    // logged with the number read from the file.
                                    ImportDataFromFileLine = false;

                                    string ColumnName = "Varenr fra filen.: " + productno_from_file + Environment.NewLine;
                                    ColumnName += "Beskrivelse: Varenummer findes ikke i varekartoteket ";

                                    _dtNotValRow.Rows.Add(new object[] { "", productno_from_file, ColumnName, DateTime.Now });
                                }
                                #endregion Handling and Insert data
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // OK skips this line and continues with the next one. Cancel ends
                                // the loop, but rows collected so far are still written below.
                                if (MessageBox.Show(_CurrentProductNo + " fejlede med følgende meddelse: " + ex.Message + "\nTryk OK for at forsætte kørsel!", "www.landaro.dk", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                                {
                                    break;
                                }
                            }
                        }

                        // Inserts are written before updates, so counting rows created earlier in
                        // this run already exist when the UPDATE joins on them.
                        if (_dtImport_upd.Rows.Count > 0 || _dtImport_insert.Rows.Count > 0)
                        {
                            SqlConnection SqlConUpdate = new SqlConnection(GlobalVar.ConnectionString);
                            SqlConUpdate.Open();

                            #region SqlBulkCopy insert data to table
                            using (SqlConnection destinationConnection = new SqlConnection(GlobalVar.ConnectionString))
                            {

                                if (_dtImport_insert.Rows.Count > 0)
                                {
                                    using (SqlCommand addCmd = new SqlCommand("", destinationConnection))
                                    {
                                        try
                        {
                            using (SqlConnection connection = new SqlConnection(GlobalVar.ConnectionString))
                            {
                                connection.Open();
                                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                                {
                                    // Timeout in seconds. No column mappings are set, so
                                    // SqlBulkCopy matches columns by position against
                                    // inven_counting.
                                    bulkCopy.BulkCopyTimeout = 660;
                                    bulkCopy.DestinationTableName = "inven_counting";
                                    bulkCopy.WriteToServer(_dtImport_insert);
                                    bulkCopy.Close();
                                }
                                connection.Close();
                            }
                        }
                                        catch (Exception ex)
                                        {
                                            // On failure, every pending insert is listed by id and
                                            // VareNr in the message.
                                            string show_datatable = "";

                                            foreach (DataRow rows in _dtImport_insert.Rows)
                                                show_datatable += "id: " + rows["id"] + " VareNr: " + rows["VareNr"] + " \n\r ";

                                            MessageBox.Show("BULK: INSERT: " + ex.Message + " \n\r " + show_datatable);

                                            Console.WriteLine(ex.Message);
                                            // Pending updates are dropped as well, so a failed
                                            // insert also skips the update step below.
                                            _dtImport_upd.Rows.Clear();
                                        }
                                        finally
                                        {
                                            // The insert table is cleared whether or not the copy
                                            // succeeded.
                                            _dtImport_insert.Rows.Clear();

                                            destinationConnection.Close();
                                        }
                                    }
                                }
                                
                                if (_dtImport_upd.Rows.Count > 0)
                                {
                                    using (SqlCommand updatecmd = new SqlCommand("", destinationConnection))
                                    {
                                        try
                                        {
                                            // The temp table name carries the company id, so each
                                            // company has its own staging table.
                                            destinationConnection.Open();

                                            // delete and drop temp table
                                            updatecmd.CommandText = "IF OBJECT_ID('dbo.Tmp_inven_counting_" + GlobalVar.ActiveId + "', 'U') IS NOT NULL DROP TABLE dbo.Tmp_inven_counting_" + GlobalVar.ActiveId + ";  Select * Into Tmp_inven_counting_" + GlobalVar.ActiveId + " From inven_counting Where 1 = 2";
                                            // A temp table left by an earlier run is dropped
                                            // first. SELECT INTO with WHERE 1 = 2 copies the
                                            // column layout of inven_counting without copying any
                                            // rows.
                                            updatecmd.ExecuteNonQuery();

                                            // laver nyt bulk
                                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(destinationConnection))
                                            {
                                                bulkCopy.BulkCopyTimeout = 660;
                                                bulkCopy.DestinationTableName = "Tmp_inven_counting_" + GlobalVar.ActiveId;
                                                // Columns map by position, which lines up because
                                                // the temp table copies the layout of
                                                // inven_counting.
                                                bulkCopy.WriteToServer(_dtImport_upd);
                                                bulkCopy.Close();
                                            }

                                            // Rows match on VareNr and Lokation within the active
                                            // company. Company, VareNr and Beholdning are not
                                            // written, and Opdateret is forced to 1. The temp
                                            // table is dropped in the same batch, so a failure
                                            // before that point leaves it to be dropped at the
                                            // start of the next run.
                                            string st = "UPDATE T SET " +
                                                            "T.[Barstk] = Temp.[Barstk], " +
                                                            "T.[BarKolli] = Temp.[BarKolli], " +
                                                            "T.[StkInKolli] = Temp.[StkInKolli], " +
                                                            "T.[Betegnelse] = Temp.[Betegnelse], " +
                                                            "T.[Klargjort] = Temp.[Klargjort], " +
                                                            "T.[OptaltAntal] = Temp.[OptaltAntal], " +
                                                            "T.[OptaltTid] = Temp.[OptaltTid], " +
                                                            "T.[Opdateret] = 1, " +
                                                            "T.[ScannerId] = Temp.[ScannerId], " +
                                                            "T.[ScanTime] = Temp.[ScanTime], " +
                                                            "T.[KostPris] = Temp.[KostPris], " +
                                                            "T.[Lokation] = Temp.[Lokation] " +
                                                        "FROM inven_counting T " +
                                                        "INNER JOIN Tmp_inven_counting_" + GlobalVar.ActiveId + " Temp ON T.[VareNr] = Temp.[VareNr] WHERE T.Company = " + GlobalVar.ActiveId + " AND T.[Lokation] = Temp.[Lokation]; " +
                                                        "DROP TABLE Tmp_inven_counting_" + GlobalVar.ActiveId;

                                            // Seconds allowed for the joined update and the drop.
                                            updatecmd.CommandTimeout = 300;
                                            updatecmd.CommandText = st;
                                            updatecmd.ExecuteNonQuery();
                                        }
                                        catch (Exception ex)
                                        {
                                            // The error is shown and the pending updates are
                                            // discarded; nothing is retried.
                                            MessageBox.Show("BULK: UPDATE: " + ex.Message);

                                            _dtImport_upd.Rows.Clear();
                                        }
                                        finally
                                        {
                                            _dtImport_upd.Rows.Clear();

                                            destinationConnection.Close();
                                        }
                                    }
                                }
                            }

                            SqlConUpdate.Close();

                            _dtImport_upd.Rows.Clear();
                            _dtImport_insert.Rows.Clear();                            

                            #endregion // #region SqlBulkCopy insert data to table                            
                        }
                            
                        // Lines rejected by the mapping calls, and lines with unresolved products,
                        // are written to a log file.
                        if (_dtNotValRow.Rows.Count != 0)
                        {
                            string path = "Inventory"; //area
                            // The file name is the current date and time with slashes, spaces and
                            // colons replaced, so its exact form follows the culture's date
                            // format.
                            string filename = "err_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                            using (StreamWriter sr = Log_files.create_log_file(path, filename, ""))
                            {
                                foreach (DataRow dr in _dtNotValRow.Rows)
                                {
                                    // Each entry uses the error and date columns of the rejection
                                    // table.
                                    Log_files.write_line(sr, "Error: " + Environment.NewLine + dr["error"] + Environment.NewLine + "Tidspunkt: " + dr["date"] + Environment.NewLine + Environment.NewLine);
                                }
                            }

                            // Choosing Yes opens the log file.
                            if (MessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                // Show log file
                                string file = GlobalCacheMenu.Instance._appPath + "log\\" + path + "\\" + filename + ".txt";
                                // The path is built from the application path, the log folder, the
                                // area and the file name plus .txt, and the file is opened in
                                // Notepad.
                                System.Diagnostics.Process.Start("notepad.exe", file);
                            }
                        }

                        // Clear various
                        tbFileName.Text = "";

                        // Reloads the grid so it shows the inserted and updated counting rows.
                        RefreshGrid(cn.da);

                        _runWaitForm.settext1("Opretter optælling [SLUT][OK]", 500);

                        // The wait form is created only inside this block, so it is closed and
                        // disposed here as well.
                        _runWaitForm.CloseWaitForm(1000);
                        _runWaitForm.Dispose();
                    }
                }
        #endregion _btn_import_fil_Click
            }
            catch (Exception err)
            {
                // Any exception not handled per line ends the import and is logged under the
                // handler's name; rows already written to the database stay written.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOptælling_new.cs btn_import_fil_Click (#FULL)", err, "");
            }
        }
        #endregion
        #endregion
    }
}
