/*
 * Applies inventory count data to the active company's inven_counting count sheet, either from a
 * whole delimited file (AddFileData) or from one scanner line (AddCsvLineData). Both read the
 * import profile's stored XML settings and field mappings, turn the input into rows, resolve each
 * row's product and location, and build pending count rows from the in-memory count sheet, with
 * DataFromFileToDataRow validating and converting the mapped fields. Pending rows are bulk-copied
 * into a per-company scratch table and applied with one UPDATE joined on VareNr and Lokation.
 * Rejected rows gather in a table shaped by dt_NotValRows_ad_columns and end in a log file or in
 * returned messages.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.MIM;
using static Landaro.Utilities.ProductEnities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.Parameters;
using Landaro.Utilities.Loader;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Functions
{
    /// <summary>
    /// A plain class whose work is all in static members; the validation helpers are private and
    /// are reached only through DataFromFileToDataRow, and DataRow_to_string only through the
    /// currency check.
    /// </summary>
    public class ImportFileFunc
    {
        /// <summary>
        /// The parameterless constructor does nothing, and no instance state exists, so callers use
        /// the static methods directly.
        /// </summary>
        public ImportFileFunc()
        { }

        /// <summary>
        /// Reads the file named by FileName with the profile FileProfileId and updates the matching
        /// count sheet lines. _dtFileSetting and fileSeperator are passed by value: the first is
        /// replaced by the profile's settings straight away, and the second may be overridden by
        /// TypeSCV, so neither change reaches the caller. _dt_inven_counting must hold the count
        /// sheet with columns such as VareNr, Lokation and OptaltAntal; its clones hold the pending
        /// rows and its DefaultView serves the per-line lookups. WithLoader controls both the
        /// progress window and whether an outer failure is logged.
        /// </summary>
        public static void AddFileData(string FileName, DataTable _dtFileSetting, DataTable _dt_inven_counting, int FileProfileId, char fileSeperator, bool WithLoader)
        {
            // WaitWindow needs a value on every path, because the row loop and the outer catch
            // refer to it, and C# definite assignment would not accept those uses of a variable
            // that might still be unassigned.
            WaitFormSmall WaitWindow = new WaitFormSmall();
            // Without a loader the first wait form is disposed at once. A fresh one is only
            // created later when WithLoader is true, so the window is never shown here.
            if (!WithLoader)
                WaitWindow.Dispose();


            // Working tables filled from the profile: _dtActionSetting from the optional
            // ActionSettings blob, _dtFileData from the file, _dtImportDef from the mapping blob,
            // and _dt_NotValRows for lines that are rejected. Each starts empty, so a missing blob
            // simply leaves its table empty and the row-count checks further down skip the import
            // instead of failing.
            DataTable _dtActionSetting = new DataTable();
            DataTable _dtFileData = new DataTable();
            DataTable _dtImportDef = new DataTable();
            DataTable _dt_NotValRows = new DataTable();

            // Clone copies the count sheet's columns without rows. _dt_csv_settings gets one
            // pending row per product, or per product and location, and rows are added to it and
            // to _invenCountingsToInsert in the same branch, one each. A row's index in the table
            // is therefore also the index of its entity in the list, and the accumulation step
            // relies on that when it updates the entity.
            DataTable _dt_csv_settings = _dt_inven_counting.Clone();
            DataTable _dt_csv_Action = _dt_inven_counting.Clone();
            MemoryStream stream = new MemoryStream();
            // These entity objects are what is finally written: they are converted to a DataTable
            // and bulk-copied into the scratch table, so a change made only to a pending DataRow
            // does not reach the database unless it is also copied onto the entity.
            List<inven_counting> _invenCountingsToInsert = new List<inven_counting>();
            try
            {
                // The caller's table is dropped here; the file settings always come from the
                // profile's ImportSettingFile blob.
                _dtFileSetting = new DataTable();
                // The profile is looked up by id with the second argument empty. Row 0 carries
                // ImportSettingFile, ImportDefFile and ImportFileType; an id with no row skips the
                // whole import, with no message, no log file and no database write.
                DataTable _dt_ImportDef = DBImportDefFunc.GetImportDefBy_id(FileProfileId, "");
                if (_dt_ImportDef.Rows.Count > 0)
                {
                    //Hent setting
                    if (_dt_ImportDef.Rows[0]["ImportSettingFile"] != DBNull.Value)
                    {
                        // The blob is a DataTable serialized as XML and rebuilt here by ReadXml.
                        // The code below reads TypeSCV, ActionSettings and DecimalSeperator from
                        // its first row, so those columns must be present; a missing column throws
                        // and the exception ends in the outer catch.
                        byte[] byteArraySetting = (byte[])_dt_ImportDef.Rows[0]["ImportSettingFile"];
                        stream = new MemoryStream(byteArraySetting);
                        _dtFileSetting.ReadXml(stream);
                        // A settings table without rows only shows an error box. _dtFileData then
                        // stays empty, so the row loop is skipped and nothing is written, although
                        // the mapping blob below is still read and may show its own message.
                        if (_dtFileSetting.Rows.Count == 0)
                            LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                        {
                            //Hent setting filter
                            int setting_type;
                            // TypeSCV picks the separator: 0 is comma, 1 is semicolon, 2 is tab.
                            // Any other value, or text that does not parse (which gives 0, i.e.
                            // comma), decides it that way. Values other than 0 to 2 keep the
                            // separator passed in by the caller.
                            int.TryParse(_dtFileSetting.Rows[0]["TypeSCV"].ToString(), out setting_type);
                            switch (setting_type)
                            {
                                case 0: fileSeperator = ','; break;
                                case 1: fileSeperator = ';'; break;
                                case 2: fileSeperator = '\t'; break;
                            }
                            // ActionSettings is a second XML blob stored inside the settings row.
                            // In both branches the file is read the same way for a CSVFile
                            // profile; this branch additionally loads the action settings into
                            // _dtActionSetting before reading the file.
                            if (_dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                            {
                                byte[] byteArrayActionSetting = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                                stream = new MemoryStream(byteArrayActionSetting);
                                _dtActionSetting.ReadXml(stream);
                                if (_dtFileSetting.Rows.Count == 0)
                                    LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                else
                                {
                                    // The rejected-lines table is created here so the column
                                    // layout line/felt/error/date exists before any row is logged.
                                    // It is recreated again just before the row loop.
                                    _dt_NotValRows = dt_NotValRows_ad_columns();
                                    //Hent rows fra fil
                                    if ((Landaro.Utilities.ImportFileTypes)_dt_ImportDef.Rows[0]["ImportFileType"] == ImportFileTypes.CSVFile)
                                    {
                                        // Only CSVFile profiles are read; any other ImportFileType
                                        // leaves _dtFileData empty and nothing is imported. The
                                        // mapping's FromFeltNavn values are later used as column
                                        // names of these rows, so they must match the names this
                                        // reader gives the columns, or the row lookups throw.
                                        _dtFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(FileName, _dtFileSetting); ;
                                    }
                                }
                            }
                            else
                            {
                                // Same CSV read as above, for a settings row that carries no
                                // action settings.
                                if ((Landaro.Utilities.ImportFileTypes)_dt_ImportDef.Rows[0]["ImportFileType"] == ImportFileTypes.CSVFile)
                                    _dtFileData = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(FileName, _dtFileSetting); ;
                            }
                        }
                    }


                    //Hent opsætning for import
                    if (_dt_ImportDef.Rows[0]["ImportDefFile"] != DBNull.Value)
                    {
                        // Each mapping row links a file column (FromFeltNavn) to a count sheet
                        // column (ToFeltNavn). DataToColoumn must be true for the value to be
                        // used, and ActionColoumn marks the column whose text becomes the line's
                        // action value. Both flags are cast straight to bool in the row loop, so a
                        // DBNull in either throws there and goes to the per-line catch.
                        _dtImportDef = new DataTable();
                        byte[] byteArrayImportDef = (byte[])_dt_ImportDef.Rows[0]["ImportDefFile"];
                        stream = new MemoryStream(byteArrayImportDef);
                        _dtImportDef.ReadXml(stream);
                        // An empty mapping only shows an error box; the row loop below needs at
                        // least one mapping row, so the import then stops without writing
                        // anything.
                        if (_dtImportDef.Rows.Count == 0)
                            LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }


                    using (db_conn conn = new db_conn())
                    {
                        // Both the parsed file and the mapping must have rows; otherwise the
                        // method leaves the using block quietly, without a progress window, log
                        // file or database write.
                        if (_dtFileData.Rows.Count > 0 && _dtImportDef.Rows.Count > 0)
                        {
                            // The progress window is created and shown only now, once there is
                            // work to do, replacing the unshown form made at the start of the
                            // method.
                            if (WithLoader)
                            {
                                WaitWindow = new WaitFormSmall();
                                WaitWindow.Show();
                                WaitWindow.SetLoaderText("Opretter vare [START]", 500);
                            }
                            // rowCounter drives the progress display and the guard at the top of
                            // each iteration; it is raised once per file row.
                            int rowCounter = 0;
                            _dt_NotValRows = dt_NotValRows_ad_columns();
                            _dt_csv_settings.Rows.Clear();
                            _dt_csv_Action.Rows.Clear();
                            // One Entity Framework context serves every location lookup in the
                            // loop and stays open through the write step and the log handling that
                            // follow. Its connection string comes from EF_Tools.ChangeConnStr,
                            // given the context name and a caller label.
                            using (Landaro.Utilities.EF.LandaroInventoryEntities invenDB_context = new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "InventoryCount: AddFileData")))
                            {
                                List<InvenSum> invenSums = new List<InvenSum>();
                                invenSums = invenDB_context.InvenSum.Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                                List<int> dim1 = new List<int>();
                                bool CheckQtyCounting = false;
                                bool noCounting = false;
                                // Rows are handled one at a time in file order. The pending tables
                                // carry state between iterations, which is how repeated lines for
                                // one product add up, and a failing row does not undo rows queued
                                // before it.
                                foreach (DataRow row_filedata in _dtFileData.Rows)
                                {
                                    // Per-row values start empty on each iteration, so nothing
                                    // carries over from the previous file line. The quantity,
                                    // stock, time and action strings are only gathered from the
                                    // mapping here; the count fields themselves are written into
                                    // the pending row by DataFromFileToDataRow.
                                    string _CurrentProductNo = "";
                                    string str_varenr_from_filedata = "";
                                    string str_location_from_filedata = "";
                                    string str_BookqtyCounting_from_filedata = "";
                                    string beholdning_from_filedata = "";
                                    // 1753-01-01 is the lowest value a SQL Server datetime column
                                    // accepts. It is used as the starting value for the counted
                                    // time.
                                    DateTime str_optalttid_from_filedata = new DateTime(1753, 1, 1);

                                    // IsHeaderRow holds the outcome for this line: true when
                                    // DataFromFileToDataRow validated and mapped it, false when
                                    // that failed or when the line was rejected before mapping.
                                    bool IsHeaderRow = true;
                                    string str_action_of_filedata = "";
                                    try
                                    {
                                        // This guard caps processing at the number of rows read
                                        // from the file. Once the counter reaches that number, the
                                        // loop ends through the break below.
                                        if (rowCounter < _dtFileData.Rows.Count)
                                        {
                                            // The counter is raised before any work, so the
                                            // progress shows the row being processed. set_counter
                                            // gets the window by ref, which lets it replace the
                                            // window object the method holds.
                                            rowCounter++;
                                            if (WithLoader)
                                                wait_form.set_counter(rowCounter, _dtFileData.Rows.Count, ref WaitWindow, ">", "");

                                            // set_location 0 means no usable location from the
                                            // file. prod_staticdf stays null until a mapped
                                            // product number is found in the product register.
                                            int set_location = 0;
                                            Landaro.Utilities.ProductEnities.product_static_list prod_staticdf = null;

                                            //Hvis lokation ikke er sat i settings, skal den hentes fra produktkartotek (Bin location)
                                            bool location_set = false;
                                            // location_from_df is the product's own bin location
                                            // from the register, used as a fallback; it stays 0
                                            // when no product was found or its bin location is not
                                            // a number.
                                            int location_from_df = 0;
                                            //Hent data fra fil linje
                                            foreach (DataRow row_SettingColloumn in _dtImportDef.Rows)
                                            {
                                                // A mapping to either VareNr or Barstk is looked up
                                                // as a product number. Only a hit in the product
                                                // register sets _CurrentProductNo, so an unknown
                                                // number leaves it empty and the line is rejected
                                                // below. Each product found also supplies its own
                                                // bin location as the fallback location.
                                                if ((row_SettingColloumn["ToFeltNavn"].ToString() == "VareNr" || row_SettingColloumn["ToFeltNavn"].ToString() == "Barstk") && (bool)row_SettingColloumn["DataToColoumn"])
                                                {
                                                    str_varenr_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                    // If both VareNr and Barstk are mapped, the later
                                                    // mapping row wins for str_varenr_from_filedata and
                                                    // prod_staticdf. A miss on the later lookup sets
                                                    // prod_staticdf to null but keeps _CurrentProductNo
                                                    // and location_from_df from an earlier hit, so the
                                                    // line is still accepted.
                                                    prod_staticdf = ProductTools.GetStaticProductByNo(str_varenr_from_filedata, false, "InventoryCount: AddFileData");
                                                    if (prod_staticdf != null)
                                                    {
                                                        // A missing or non-numeric bin location parses to 0,
                                                        // which later means the product offers no fallback
                                                        // location.
                                                        int.TryParse(Convert.ToString(prod_staticdf.Lokation), out location_from_df);
                                                        // From here on the register's own VareNr is used,
                                                        // not the file text, both for the count sheet filter
                                                        // and for the VareNr written into the pending row.
                                                        _CurrentProductNo = prod_staticdf.VareNr;
                                                    }
                                                }
                                                // A mapped Lokation column switches the whole line
                                                // to location-based matching. A value that is not a
                                                // number, or that is not a location of the active
                                                // company, becomes 0. Zero then rejects the line in
                                                // the check below.
                                                if (row_SettingColloumn["ToFeltNavn"].ToString() == "Lokation" && (bool)row_SettingColloumn["DataToColoumn"])
                                                {
                                                    location_set = true;
                                                    // Convert.ToString turns DBNull into empty text,
                                                    // which fails to parse and leaves set_location at 0,
                                                    // so an empty location cell rejects the line in the
                                                    // acceptance check.
                                                    str_location_from_filedata = Convert.ToString(row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()]);
                                                    int.TryParse(str_location_from_filedata, out set_location);
                                                    // The existence check is a database query for each
                                                    // Lokation mapping on each file line, limited to
                                                    // locations of the active company.
                                                    if (!invenDB_context.InvenLocation.Any(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == set_location))
                                                        set_location = 0;
                                                }
                                                if (row_SettingColloumn["ToFeltNavn"].ToString() == "OptaltAntal" && (bool)row_SettingColloumn["DataToColoumn"])
                                                {
                                                    // The raw quantity text is only kept in a local; the
                                                    // pending row's OptaltAntal is set by
                                                    // DataFromFileToDataRow from the same mapping, and
                                                    // only after validation.
                                                    string Counting_str_BookqtyCounting_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                    str_BookqtyCounting_from_filedata = Counting_str_BookqtyCounting_from_filedata;
                                                }
                                                if (row_SettingColloumn["ToFeltNavn"].ToString() == "Beholdning" && (bool)row_SettingColloumn["DataToColoumn"])
                                                {
                                                    string Counting_beholdning_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                    beholdning_from_filedata = Counting_beholdning_from_filedata;
                                                }

                                                if (row_SettingColloumn["ToFeltNavn"].ToString() == "OptaltTid" && (bool)row_SettingColloumn["DataToColoumn"])
                                                {
                                                    string Counting_str_optalttid_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                    DateTime optalttid_from_filedata;
                                                    // Text that does not parse gives DateTime.MinValue,
                                                    // which replaces the 1753 starting value; the
                                                    // OptaltTid field of the row is written separately
                                                    // by the mapping step.
                                                    DateTime.TryParse(Convert.ToString(Counting_str_optalttid_from_filedata), out optalttid_from_filedata);
                                                    str_optalttid_from_filedata = optalttid_from_filedata;
                                                }

                                                // If more than one mapping row is flagged as
                                                // ActionColoumn, the last one wins.
                                                if ((bool)row_SettingColloumn["ActionColoumn"])
                                                    str_action_of_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                            }
                                            // A line is rejected when its product is unknown, or
                                            // when a location column is mapped but gave no valid
                                            // location. Lines without a mapped location never fail
                                            // on location.
                                            bool check_prob = false;
                                            if (string.IsNullOrEmpty(_CurrentProductNo))
                                                check_prob = true;
                                            else if (location_set && set_location <= 0)
                                                check_prob = true;

                                            // Accepted lines go on to location settling, count
                                            // sheet lookup and queueing; rejected lines go to the
                                            // else branch at the end of this block, which logs
                                            // them.
                                            if (!check_prob)
                                            {
                                                // sæt lokation ud fra opsætning, eller ud fra produkt opsætning
                                                if (location_set)
                                                {
                                                    // Fallback order for the location: keep the file's
                                                    // location when it is above 0 and belongs to the
                                                    // active company, else use the product's bin
                                                    // location, else
                                                    // inventory_settings.default_location. Example: a
                                                    // file value of 7 that exists for the company stays
                                                    // 7.
                                                    if (!(set_location > 0))
                                                        set_location = location_from_df;
                                                    else if (!invenDB_context.InvenLocation.Any(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == set_location))
                                                        set_location = location_from_df;

                                                    if (set_location > 0)
                                                        set_location = set_location;
                                                    else if (location_from_df > 0)
                                                        set_location = location_from_df;
                                                    else
                                                        set_location = inventory_settings.default_location;
                                                }

                                                // The count sheet's shared DefaultView gets its
                                                // RowFilter replaced on every line, so any filter a
                                                // caller set on that view is lost after the import.
                                                // Single quotes are doubled so a product number such
                                                // as O'K stays a valid filter literal.
                                                DataView dv = _dt_inven_counting.DefaultView;
                                                // Example: product 100 with location 3 gives the
                                                // filter VareNr = '100' AND Lokation = 3; without a
                                                // location mapping only VareNr = '100' is used, and
                                                // sheet lines of that product at every location
                                                // match.
                                                if (location_set)
                                                    dv.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "' AND Lokation = " + set_location.ToString();
                                                else
                                                    dv.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "'";
                                                // ToTable copies the rows visible through the filter
                                                // into a new table, so dt_thisVareNr is a snapshot
                                                // of the sheet lines for this product, and location
                                                // when mapped. An empty snapshot sends the line to
                                                // the rejection branch unless a pending row for it
                                                // already exists.
                                                DataTable dt_thisVareNr = dv.ToTable();
                                                // NewRow gives a detached row with the pending
                                                // table's columns; it is added to the table only in
                                                // the new-row branch, so in the other branches it is
                                                // simply dropped.
                                                DataRow newRow_filedata = _dt_csv_settings.NewRow();
                                                inven_counting inven_row = new inven_counting();
                                                // _NewQty holds the sheet's quantity for a new
                                                // pending row and _NewQtyRow the quantity already on
                                                // an existing pending row; the file's value is added
                                                // to one of them below.
                                                decimal _NewQty = 0;
                                                decimal _NewQtyRow = 0;
                                                // A product (or product plus location when the
                                                // profile maps Lokation) that was already seen in
                                                // this import is added onto the pending row instead
                                                // of being queued again. This way several scanner
                                                // lines for the same item add up to one update.
                                                if (
                                                    (!location_set && _dt_csv_settings.AsEnumerable().Any(row => _CurrentProductNo == row.Field<string>("VareNr"))) ||
                                                    (location_set && _dt_csv_settings.AsEnumerable().Any(row => _CurrentProductNo == row.Field<string>("VareNr") && set_location.ToString() == row.Field<string>("Lokation")))
                                                )
                                                {
                                                    //Hvis rowen allerede findes
                                                    //Hent rigtig række
                                                    DataRow _updaterow;

                                                    // Without a location column the first pending row
                                                    // for the product is used. With a location column
                                                    // the match also requires the location of the first
                                                    // count sheet row found for that product and
                                                    // location.
                                                    if (!location_set)
                                                    {
                                                        _updaterow = _dt_csv_settings.AsEnumerable().Where<DataRow>(myRow => myRow.Field<string>("VareNr") == (string)_CurrentProductNo).First();
                                                    }
                                                    else
                                                    {
                                                        _updaterow = (from myRow in _dt_csv_settings.AsEnumerable()
                                                                      where myRow.Field<string>("VareNr") == (string)_CurrentProductNo &&
                                                                            myRow.Field<string>("Lokation") == (string)dt_thisVareNr.Rows[0]["Lokation"].ToString()
                                                                      select myRow).First();
                                                    }
                                                    // Empty or non-numeric text in the pending row's
                                                    // quantity counts as 0 in the sum.
                                                    decimal.TryParse(_updaterow["OptaltAntal"].ToString(), out _NewQtyRow);

                                                    // The existing quantity is read into _NewQtyRow
                                                    // first, because DataFromFileToDataRow overwrites
                                                    // OptaltAntal with the file value. Re-reading it
                                                    // afterwards gives the file value, and the two are
                                                    // added. Example: an earlier line counted 5 and this
                                                    // line carries 3, so the row ends at 8. If
                                                    // validation fails, the row keeps whatever the
                                                    // mapping wrote and no sum is made.
                                                    IsHeaderRow = DataFromFileToDataRow(row_filedata, _updaterow, _dtImportDef, _dtFileSetting, ref _dt_NotValRows, ImportDefType.InvenCount);
                                                    if ((IsHeaderRow))
                                                    {
                                                        decimal _NewQtydt = 0;
                                                        decimal.TryParse(_updaterow["OptaltAntal"].ToString(), out _NewQtydt);
                                                        // VareNr is set back to the resolved product number,
                                                        // because a mapped VareNr or Barstk column can have
                                                        // written the file's own text into the row during
                                                        // mapping.
                                                        _updaterow["VareNr"] = _CurrentProductNo;
                                                        _updaterow["OptaltAntal"] = _NewQtydt + _NewQtyRow;
                                                        // The bulk copy reads the entity list, so the total
                                                        // must also reach the entity at the same index as
                                                        // the pending row. Only OptaltAntal is carried over
                                                        // here; other fields the mapping changed on
                                                        // _updaterow stay on the DataRow alone.
                                                        _invenCountingsToInsert[_dt_csv_settings.Rows.IndexOf(_updaterow)].OptaltAntal = _NewQtydt + _NewQtyRow;
                                                    }
                                                }
                                                else if (dt_thisVareNr.Rows.Count > 0)
                                                {
                                                    // A new pending row starts as a copy of the first
                                                    // count sheet line for the product. The file values
                                                    // are then mapped on top of it, so fields the
                                                    // profile does not map keep the sheet's values.
                                                    int CheckLocation;
                                                    // Empty or non-numeric sheet quantity counts as 0 in
                                                    // the sum made after mapping.
                                                    decimal.TryParse(dt_thisVareNr.Rows[0]["OptaltAntal"].ToString(), out _NewQty);
                                                    newRow_filedata["Company"] = dt_thisVareNr.Rows[0]["Company"];
                                                    newRow_filedata["VareNr"] = dt_thisVareNr.Rows[0]["VareNr"];
                                                    newRow_filedata["Barstk"] = dt_thisVareNr.Rows[0]["Barstk"];
                                                    newRow_filedata["BarKolli"] = dt_thisVareNr.Rows[0]["BarKolli"];
                                                    newRow_filedata["StkInKolli"] = dt_thisVareNr.Rows[0]["StkInKolli"];
                                                    newRow_filedata["Betegnelse"] = dt_thisVareNr.Rows[0]["Betegnelse"];
                                                    newRow_filedata["Beholdning"] = dt_thisVareNr.Rows[0]["Beholdning"];
                                                    newRow_filedata["Klargjort"] = dt_thisVareNr.Rows[0]["Klargjort"];
                                                    newRow_filedata["OptaltAntal"] = dt_thisVareNr.Rows[0]["OptaltAntal"];
                                                    newRow_filedata["OptaltTid"] = dt_thisVareNr.Rows[0]["OptaltTid"];
                                                    newRow_filedata["Opdateret"] = dt_thisVareNr.Rows[0]["Opdateret"];
                                                    newRow_filedata["ScannerId"] = dt_thisVareNr.Rows[0]["ScannerId"];
                                                    newRow_filedata["ScanTime"] = dt_thisVareNr.Rows[0]["ScanTime"];
                                                    newRow_filedata["KostPris"] = dt_thisVareNr.Rows[0]["KostPris"] == null ? 0 : dt_thisVareNr.Rows[0]["KostPris"];
                                                    // With a location column the resolved location is
                                                    // used; otherwise the sheet line's own location is
                                                    // kept.
                                                    if (location_set)
                                                        newRow_filedata["Lokation"] = set_location;
                                                    else
                                                        newRow_filedata["Lokation"] = dt_thisVareNr.Rows[0]["Lokation"];

                                                    // Same accumulation against the count sheet: _NewQty
                                                    // holds the sheet's quantity before the file value
                                                    // replaces OptaltAntal. Example: the sheet shows 10
                                                    // and the file line carries 4, so the new row holds
                                                    // 14. When validation fails, the copied sheet value
                                                    // stays untouched, because val_import returns before
                                                    // any field is written.
                                                    IsHeaderRow = DataFromFileToDataRow(row_filedata, newRow_filedata, _dtImportDef, _dtFileSetting, ref _dt_NotValRows, ImportDefType.InvenCount);

                                                    // After mapping, OptaltAntal holds the file's value
                                                    // when mapping succeeded and the sheet's copied
                                                    // value when validation failed; this reads whichever
                                                    // is there.
                                                    decimal _Check_NewQtydt = 0;
                                                    decimal.TryParse(newRow_filedata["OptaltAntal"].ToString(), out _Check_NewQtydt);
                                                    // As in the accumulation branch, VareNr is reset to
                                                    // the register's number after the mapping may have
                                                    // written the file's text into it.
                                                    newRow_filedata["VareNr"] = _CurrentProductNo;
                                                    // On failure no sum is made, yet the row is still
                                                    // queued below with the sheet's quantity, so the
                                                    // UPDATE writes that same quantity back and marks
                                                    // the sheet line as Opdateret.
                                                    if (IsHeaderRow)
                                                        newRow_filedata["OptaltAntal"] = _Check_NewQtydt + _NewQty;

                                                    // If the row's final location is not a location of
                                                    // the active company, the product's bin location is
                                                    // used. If the product has none, 0 is used. Because
                                                    // the UPDATE joins on Lokation, a row whose location
                                                    // differs from every sheet line for that product
                                                    // changes nothing.
                                                    int.TryParse(Convert.ToString(newRow_filedata["Lokation"]), out CheckLocation);
                                                    if (!invenDB_context.InvenLocation.Any(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == CheckLocation))
                                                    {
                                                        set_location = 0;
                                                        if (prod_staticdf != null)
                                                            int.TryParse(prod_staticdf.Lokation, out set_location);
                                                        newRow_filedata["Lokation"] = set_location;
                                                    }

                                                    // The row joins the pending table before the entity
                                                    // is built, so any later file line for the same
                                                    // product, and location when mapped, finds it and
                                                    // takes the accumulation branch.
                                                    _dt_csv_settings.Rows.Add(newRow_filedata);

                                                    // Each null column falls back to a fixed default:
                                                    // the active company, empty text, 0, false, or the
                                                    // current time. This keeps every property of the
                                                    // bulk-copied object filled.
                                                    inven_row.Company = newRow_filedata.Field<int?>("Company") ?? Landaro.Utilities.GlobalVar.ActiveId;
                                                    inven_row.VareNr = newRow_filedata.Field<string>("VareNr") ?? "";
                                                    // Field<string> needs Lokation, like VareNr, to be a
                                                    // text column of the count sheet; the duplicate
                                                    // checks above read both columns the same way.
                                                    inven_row.Lokation = newRow_filedata.Field<string>("Lokation") ?? "";
                                                    // serial_number and batch_number are not copied from
                                                    // the sheet line, so unless the mapping wrote them
                                                    // they hold what NewRow gave them, and a null there
                                                    // becomes empty text.
                                                    inven_row.serial_number = newRow_filedata.Field<string>("serial_number") ?? "";
                                                    inven_row.batch_number = newRow_filedata.Field<string>("batch_number") ?? "";
                                                    inven_row.Barstk = newRow_filedata.Field<string>("Barstk") ?? "";
                                                    inven_row.BarKolli = newRow_filedata.Field<string>("BarKolli") ?? "";
                                                    inven_row.StkInKolli = newRow_filedata.Field<decimal?>("StkInKolli") ?? 0;
                                                    inven_row.Betegnelse = newRow_filedata.Field<string>("Betegnelse") ?? "";
                                                    inven_row.Beholdning = newRow_filedata.Field<decimal?>("Beholdning") ?? 0;
                                                    inven_row.Klargjort = newRow_filedata.Field<DateTime?>("Klargjort") ?? DateTime.Now;
                                                    inven_row.OptaltAntal = newRow_filedata.Field<decimal?>("OptaltAntal") ?? 0;
                                                    inven_row.OptaltTid = newRow_filedata.Field<DateTime?>("OptaltTid") ?? DateTime.Now;
                                                    inven_row.Opdateret = newRow_filedata.Field<bool?>("Opdateret") ?? false;
                                                    inven_row.ScannerId = newRow_filedata.Field<string>("ScannerId") ?? "";
                                                    inven_row.ScanTime = newRow_filedata.Field<DateTime?>("ScanTime") ?? DateTime.Now;
                                                    inven_row.KostPris = newRow_filedata.Field<decimal?>("KostPris") ?? 0;

                                                    // From here on the entity is what gets written.
                                                    // Later file lines for the same product change it
                                                    // only through the OptaltAntal assignment in the
                                                    // accumulation branch.
                                                    _invenCountingsToInsert.Add(inven_row);
                                                }
                                                else
                                                {
                                                    // The rejected line is rebuilt by joining its cells
                                                    // with the active separator, so the log shows it
                                                    // close to how it appeared in the file. The trailing
                                                    // separator is trimmed.
                                                    string tmp_csv = "";
                                                    for (int itmp = 0; itmp < row_filedata.ItemArray.Length; itmp++)
                                                    {
                                                        // A DBNull cell contributes empty text. Example:
                                                        // cells 123, DBNull and 5 with ';' give 123;;5;
                                                        // before trimming.
                                                        tmp_csv += row_filedata[itmp]?.ToString() + fileSeperator.ToString();
                                                    }
                                                    // TrimEnd removes every trailing separator, not just
                                                    // the last one, so a line ending in empty cells
                                                    // loses them all. Example: 123;5;; becomes 123;5.
                                                    tmp_csv = tmp_csv.Trim().TrimEnd(fileSeperator);
                                                    IsHeaderRow = false;
                                                    string ErrorMsg = "Varenr fra filen.: " + str_varenr_from_filedata + Environment.NewLine + "Beskrivelse: Varenummer findes ikke i produktkartotek ";
                                                    // Cells follow dt_NotValRows_ad_columns: the rebuilt
                                                    // line, the product text from the file, the message
                                                    // and the current time.
                                                    _dt_NotValRows.Rows.Add(tmp_csv, str_varenr_from_filedata, ErrorMsg, DateTime.Now);
                                                }
                                            }
                                            else
                                            {
                                                // This branch receives the lines that failed the
                                                // product or location check and logs both kinds with
                                                // the same product message.
                                                string tmp_csv = "";
                                                for (int itmp = 0; itmp < row_filedata.ItemArray.Length; itmp++)
                                                {
                                                    tmp_csv += row_filedata[itmp]?.ToString() + fileSeperator.ToString();
                                                }
                                                tmp_csv = tmp_csv.Trim().TrimEnd(fileSeperator);
                                                IsHeaderRow = false;
                                                string ErrorMsg = "Varenr fra filen.: " + str_varenr_from_filedata + Environment.NewLine + "Beskrivelse: Varenummer findes ikke i produktkartotek ";
                                                _dt_NotValRows.Rows.Add(tmp_csv, str_varenr_from_filedata, ErrorMsg, DateTime.Now);
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // OK skips only the failing line and continues with the
                                        // next one. Cancel stops the loop, but lines queued so far
                                        // are still written below.
                                        if (LandaroMessageBox.Show(_CurrentProductNo + " fejlede med følgende meddelse: " + ex.Message + "\nTryk OK for at forsætte kørsel!", "www.vendor.example", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                                            break;
                                        else
                                            continue;
                                    }
                                }
                                // The database is only touched when at least one row was queued.
                                // With nothing queued, only the rejected-line log is handled.
                                if (_invenCountingsToInsert.Any() || _dt_csv_Action.Rows.Count > 0)
                                {
                                    // _invenDBSqlConn is opened for the whole write step and
                                    // closed in the finally below; the commands themselves run on
                                    // delConn and on a connection of their own.
                                    SqlConnection _invenDBSqlConn = new SqlConnection(GlobalVar.ConnectionString);
                                    try
                                    {
                                        _invenDBSqlConn.Open();
                                        // delConn is created closed. Both write branches attach
                                        // commands to it and close it in their own finally, and
                                        // leaving the using disposes it.
                                        using (SqlConnection delConn = new SqlConnection(GlobalVar.ConnectionString))
                                        {
                                            if (_dt_csv_Action.Rows.Count > 0)
                                            {
                                                using (SqlCommand cmdBulkDel = new SqlCommand("", delConn))
                                                {
                                                    try
                                                    {
                                                        using (SqlConnection connection = new SqlConnection(GlobalVar.ConnectionString))
                                                        {
                                                            connection.Open();
                                                            // This bulk copy goes straight into inven_counting
                                                            // and only runs when _dt_csv_Action has rows. In the
                                                            // shown code that table is only ever cleared, never
                                                            // filled.
                                                            using (SqlBulkCopy s = new SqlBulkCopy(connection))
                                                            {
                                                                s.BulkCopyTimeout = 660;
                                                                s.DestinationTableName = "inven_counting";
                                                                // The rows are written straight into inven_counting,
                                                                // with the count sheet clone's columns as the source
                                                                // layout.
                                                                s.WriteToServer(_dt_csv_Action);
                                                                s.Close();
                                                            }
                                                            connection.Close();
                                                        }
                                                    }
                                                    catch (Exception errBulk)
                                                    {
                                                        string tmp_msg = "";
                                                        // The error text lists id and VareNr of every row
                                                        // that was to be inserted, so the affected products
                                                        // can be seen in the box.
                                                        foreach (DataRow dr in _dt_csv_Action.Rows)
                                                            tmp_msg += "id: " + dr["id"]?.ToString() + " VareNr: " + dr["VareNr"]?.ToString() + " \n\r ";
                                                        LandaroMessageBox.Show("BULK: INSERT: " + errBulk.Message + " \n\r " + tmp_msg);
                                                        Console.WriteLine(errBulk.Message);
                                                        // On a failed bulk insert the pending rows are
                                                        // dropped, so they are not reused after the error.
                                                        _dt_csv_settings.Rows.Clear();
                                                    }
                                                    finally
                                                    {
                                                        // The action rows are cleared whether the insert
                                                        // worked or not.
                                                        _dt_csv_Action.Rows.Clear();
                                                        delConn.Close();
                                                    }
                                                }
                                            }

                                            // The queued rows are sent to the scratch table and
                                            // applied to the sheet in one round on delConn. That
                                            // connection is opened here, because the action branch
                                            // above only closed it.
                                            if (_invenCountingsToInsert.Any())
                                            {
                                                // One command on delConn runs both the scratch-table
                                                // setup and the UPDATE, so both run on the
                                                // connection opened just below.
                                                using (SqlCommand cmdBulkDel = new SqlCommand("", delConn))
                                                {
                                                    try
                                                    {
                                                        delConn.Open();
                                                        // Every run recreates an empty scratch table named
                                                        // after the active company id. SELECT INTO with
                                                        // WHERE 1 = 2 copies the column layout of
                                                        // inven_counting and copies no rows. This lets the
                                                        // bulk copy below write into a table with exactly
                                                        // the target's shape. Each company gets its own
                                                        // table name, so imports for different companies use
                                                        // separate scratch tables.
                                                        cmdBulkDel.CommandText = "IF OBJECT_ID('dbo.Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + "', 'U') IS NOT NULL DROP TABLE dbo.Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + ";" +
                                                                                 "  Select * Into Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " From inven_counting Where 1 = 2";
                                                        // Both statements run as one batch: the conditional
                                                        // DROP clears a scratch table left from an earlier
                                                        // run, then SELECT INTO creates the empty copy.
                                                        cmdBulkDel.ExecuteNonQuery();

                                                        //Bulk insert i tmp
                                                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(delConn))
                                                        {
                                                            // The list of entity objects is turned into a
                                                            // DataTable named inven_counting, as SqlBulkCopy
                                                            // needs a DataTable or reader as its source.
                                                            DataTable dt_insert_rows = Landaro.Utilities.ListConverter.ListConverter_ToDataTable<inven_counting>(_invenCountingsToInsert, "inven_counting");
                                                            // 660 seconds for the copy and 300 for the UPDATE
                                                            // allow large count sheets to finish before
                                                            // ADO.NET's default timeouts would stop them.
                                                            bulkCopy.BulkCopyTimeout = 660;
                                                            // SqlBulkCopy without column mappings matches
                                                            // columns by position, so the converted table's
                                                            // column order must follow the scratch table, which
                                                            // is a copy of inven_counting. The destination
                                                            // carries the same ActiveId suffix as the table just
                                                            // created.
                                                            bulkCopy.DestinationTableName = "Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString();
                                                            bulkCopy.WriteToServer(dt_insert_rows);
                                                            bulkCopy.Close();
                                                        }
                                                        //Update fra tmp til org
                                                        string Updatesql = "UPDATE T " +
                                                                            "SET T.[Barstk] = Temp.[Barstk]" +
                                                                            ", T.[BarKolli] = Temp.[BarKolli]" +
                                                                            ", T.[StkInKolli] = Temp.[StkInKolli]" +
                                                                            ", T.[Betegnelse] = Temp.[Betegnelse]" +
                                                                            ", T.[Klargjort] = Temp.[Klargjort]" +
                                                                            ", T.[OptaltAntal] = Temp.[OptaltAntal]" +
                                                                            ", T.[OptaltTid] = Temp.[OptaltTid]" +
                                                                            ", T.[Opdateret] = 1" +
                                                                            ", T.[ScannerId] = Temp.[ScannerId]" +
                                                                            ", T.[ScanTime] = Temp.[ScanTime]" +
                                                                            ", T.[KostPris] = Temp.[KostPris]" +
                                                                            ", T.[Lokation] = Temp.[Lokation]" +
                                                                            " FROM inven_counting T INNER JOIN Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " Temp " +
                                                                            "ON T.[VareNr] = Temp.[VareNr] " +
                                                                            "WHERE T.Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND T.[Lokation] = Temp.[Lokation]" +
                                                                            "; DROP TABLE Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString();
                                                        cmdBulkDel.CommandTimeout = 300;
                                                        cmdBulkDel.CommandText = Updatesql;
                                                        // The UPDATE joins scratch rows to sheet lines on
                                                        // VareNr and also requires the active company and an
                                                        // equal Lokation. Example: a scratch row for product
                                                        // 100 at location 3 with OptaltAntal 8 sets 8 on
                                                        // that sheet line, while the line for 100 at
                                                        // location 4 stays as it was. Opdateret is set to 1
                                                        // on every matched line, and Beholdning,
                                                        // serial_number and batch_number are not in the SET
                                                        // list, so the sheet keeps them. The trailing DROP
                                                        // removes the scratch table in the same batch; if
                                                        // the UPDATE fails first, the next run's conditional
                                                        // DROP clears it.
                                                        cmdBulkDel.ExecuteNonQuery();
                                                    }
                                                    catch (Exception errBulk)
                                                    {
                                                        // If the failure came before the UPDATE ran, the
                                                        // count sheet keeps its earlier values; the pending
                                                        // rows are dropped in any case.
                                                        LandaroMessageBox.Show("BULK: UPDATE: " + errBulk.Message);
                                                        _dt_csv_settings.Rows.Clear();
                                                    }
                                                    finally
                                                    {
                                                        // The pending rows are cleared whether or not the
                                                        // update succeeded, so each call starts from an
                                                        // empty state.
                                                        _dt_csv_settings.Rows.Clear();
                                                        delConn.Close();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        // This finally closes the outer connection and empties
                                        // both pending tables however the write step ended.
                                        _invenDBSqlConn.Close();
                                        _dt_csv_settings.Rows.Clear();
                                        _dt_csv_Action.Rows.Clear();
                                    }
                                }
                                // The log is written whenever any line was rejected, also when
                                // other lines were imported and also when nothing was queued for
                                // the database.
                                if (_dt_NotValRows.Rows.Count > 0)
                                {
                                    // The type name also names the subfolder that the path built
                                    // below for Notepad points into.
                                    string strLogTypeName = "Inventory";
                                    // The timestamp becomes part of the file name. Slashes and
                                    // spaces turn into underscores and colons are removed, because
                                    // those characters are not allowed in Windows file names.
                                    string strLogFileName = "err_" + (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                    // create_log_file gives a writer for the new file; the using
                                    // disposes it only after every rejected entry has been
                                    // written.
                                    using (StreamWriter log = Log_files.create_log_file(strLogTypeName, strLogFileName, ""))
                                    {
                                        foreach (DataRow _row_errorLogg in _dt_NotValRows.Rows)
                                        {
                                            // Each rejected line is written as its error text, its
                                            // time and the raw line, followed by a blank line as
                                            // separator.
                                            Log_files.write_line(log,
                                                "Error: " + Environment.NewLine + _row_errorLogg["error"]?.ToString() + Environment.NewLine +
                                                "Tidspunkt: " + _row_errorLogg["date"]?.ToString() + Environment.NewLine +
                                                _row_errorLogg["line"]?.ToString() + Environment.NewLine + Environment.NewLine);
                                        }
                                    }
                                    // Yes opens the log in Notepad. The path is built from the
                                    // same type and name passed to create_log_file, with .txt
                                    // added.
                                    if (LandaroMessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                    {
                                        string ss = GlobalCacheMenu.Instance._appPath + "log\\" + strLogTypeName + "\\" + strLogFileName + ".txt";
                                        // Notepad is started with the log path as its argument,
                                        // and the method goes on without waiting for it to close.
                                        Process.Start("notepad.exe", ss);
                                    }
                                }

                                FileName = "";
                                if (WithLoader)
                                {
                                    // The end text is shown, then the window closes after the
                                    // given delay and is disposed; this only runs on the path
                                    // where the row loop ran.
                                    WaitWindow.SetLoaderText("Opretter optælling [SLUT][OK]", 500);
                                    WaitWindow.CloseWaitForm(1000);
                                    WaitWindow.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Outer failures are only logged and the wait form only closed when a loader was
                // used. Without a loader the exception is swallowed silently.
                if (WithLoader)
                {
                    WaitWindow.CloseWaitForm(1000);
                    WaitWindow.Dispose();
                    // The file-name part of the error log is the current time made safe the same
                    // way as the rejected-line log name; the other labels are passed as they
                    // stand.
                    Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOptælling_new.cs btn_import_fil_Click (#FULL)", err, "");
                }
            }

        }

        /// <summary>
        /// Imports a single scanner line with an already loaded import profile, count sheet and
        /// location data. Instead of message boxes, every problem comes back as an ERROR entry in
        /// the returned list. The caller gets an empty list when the line was applied without
        /// remarks.
        /// </summary>
        public static List<MsgList> AddCsvLineData(
            string CsvLine,
            char LineSeperator,
            int ImportProfileId,
            DataTable csv_dtFileSetting,
            DataTable csv_dt_inven_counting,
            DataTable csv_dt_ImportDef,
            List<Landaro.Utilities.EF.InvenSum> csv_list_invenSum)
        {
            // The caller supplies the profile table, count sheet and stock list, so a series of
            // lines can share one load. csv_dtFileSetting is replaced straight away, as in
            // AddFileData, so the settings always come from the profile's ImportSettingFile blob.
            List<MsgList> Msg = new List<MsgList>();
            DataTable _dtActionSetting = new DataTable();
            DataTable _dtFileData = new DataTable();
            DataTable _dtImportDef = new DataTable();
            DataTable _dt_NotValRows = new DataTable();

            // The pending tables are local to each call. With one row per call, every call writes
            // its own UPDATE for at most one product, based on the caller's count sheet as it was
            // passed in.
            DataTable _dt_csv_settings = csv_dt_inven_counting.Clone();
            DataTable _dt_csv_Action = csv_dt_inven_counting.Clone();
            MemoryStream stream = new MemoryStream();
            List<inven_counting> _invenCountingsToInsert = new List<inven_counting>();



            try
            {
                //Hent opsætning for filen
                csv_dtFileSetting = new DataTable();
                // A profile table without rows returns an empty list, so the caller sees no
                // message for the line.
                if (csv_dt_ImportDef.Rows.Count > 0)
                {
                    //Hent setting
                    if (csv_dt_ImportDef.Rows[0]["ImportSettingFile"] != DBNull.Value)
                    {
                        byte[] byteArraySetting = (byte[])csv_dt_ImportDef.Rows[0]["ImportSettingFile"];
                        stream = new MemoryStream(byteArraySetting);
                        csv_dtFileSetting.ReadXml(stream);
                        // Unlike AddFileData, an empty settings table shows nothing and adds no
                        // message; the line is simply not imported.
                        if (csv_dtFileSetting.Rows.Count > 0)
                        {
                            //Hent setting filter
                            int setting_type;
                            // TypeSCV overrides LineSeperator as in AddFileData, so the argument
                            // only takes effect when TypeSCV parses to a number other than 0, 1 or
                            // 2.
                            int.TryParse(csv_dtFileSetting.Rows[0]["TypeSCV"].ToString(), out setting_type);
                            switch (setting_type)
                            {
                                case 0: LineSeperator = ','; break;
                                case 1: LineSeperator = ';'; break;
                                case 2: LineSeperator = '\t'; break;
                            }
                            // The line becomes a one-row table with columns A, B, C and so on.
                            // Mappings must therefore use these letters as FromFeltNavn. Empty
                            // settings leave _dtFileData empty, and nothing is imported.
                            _dtFileData = CreateDataTableFromCsvLine(CsvLine, LineSeperator);
                        }
                    }


                    //Hent opsætning for import
                    if (csv_dt_ImportDef.Rows[0]["ImportDefFile"] != DBNull.Value)
                    {
                        // Unlike AddFileData, an empty mapping shows no message; the check below
                        // then skips the import and the empty list is returned.
                        _dtImportDef = new DataTable();
                        byte[] byteArrayImportDef = (byte[])csv_dt_ImportDef.Rows[0]["ImportDefFile"];
                        stream = new MemoryStream(byteArrayImportDef);
                        _dtImportDef.ReadXml(stream);
                    }


                    using (db_conn conn = new db_conn())
                    {
                        if (_dtFileData.Rows.Count > 0 && _dtImportDef.Rows.Count > 0)
                        {
                            int rowCounter = 0;
                            _dt_NotValRows = dt_NotValRows_ad_columns();
                            _dt_csv_settings.Rows.Clear();
                            _dt_csv_Action.Rows.Clear();
                            using (Landaro.Utilities.EF.LandaroInventoryEntities invenDB_context = new Landaro.Utilities.EF.LandaroInventoryEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "InventoryCount: AddFileData")))
                            {
                                List<int> dim1 = new List<int>();
                                foreach (DataRow row_filedata in _dtFileData.Rows)
                                {
                                    string _CurrentProductNo = "";
                                    string str_varenr_from_filedata = "";
                                    string str_location_from_filedata = "";
                                    string str_BookqtyCounting_from_filedata = "";
                                    string beholdning_from_filedata = "";
                                    DateTime str_optalttid_from_filedata = new DateTime(1753, 1, 1);
                                    bool IsHeaderRow = true;
                                    string str_action_of_filedata = "";
                                    try
                                    {
                                        // There is no row-count guard here, because
                                        // CreateDataTableFromCsvLine always produces exactly one
                                        // row.
                                        rowCounter++;
                                        // fil_location is the file's location after the company
                                        // check, while set_location, declared below, holds the
                                        // resolved location used for the lookup and the new row.
                                        int fil_location = 0;
                                        int location_from_df = 0;
                                        Landaro.Utilities.ProductEnities.product_static_list prod_staticdf = null;

                                        //Hvis lokation ikke er sat i settings, skal den hentes fra produktkartotek (Bin location)
                                        bool location_set = false;
                                        //Hent data fra fil linje
                                        foreach (DataRow row_SettingColloumn in _dtImportDef.Rows)
                                        {
                                            // FromFeltNavn here must be one of the letters A, B, C
                                            // and so on. A mapping naming a letter beyond the
                                            // line's last field throws, and the catch below then
                                            // ends the loop with no message added.
                                            if ((row_SettingColloumn["ToFeltNavn"].ToString() == "VareNr" || row_SettingColloumn["ToFeltNavn"].ToString() == "Barstk") && (bool)row_SettingColloumn["DataToColoumn"])
                                            {
                                                str_varenr_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                prod_staticdf = ProductTools.GetStaticProductByNo(str_varenr_from_filedata, false, "InventoryCount: AddFileData");
                                                if (prod_staticdf != null)
                                                {
                                                    int.TryParse(Convert.ToString(prod_staticdf.Lokation), out location_from_df);
                                                    _CurrentProductNo = prod_staticdf.VareNr;
                                                }
                                            }
                                            if (row_SettingColloumn["ToFeltNavn"].ToString() == "Lokation" && (bool)row_SettingColloumn["DataToColoumn"])
                                            {
                                                location_set = true;
                                                str_location_from_filedata = Convert.ToString(row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()]);
                                                // Empty or non-numeric location text parses to 0,
                                                // and the company check sets an unknown id to 0 as
                                                // well, which makes the line fail the acceptance
                                                // test below.
                                                int.TryParse(str_location_from_filedata, out fil_location);
                                                if (!invenDB_context.InvenLocation.Any(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == fil_location))
                                                    fil_location = 0;
                                            }
                                            if (row_SettingColloumn["ToFeltNavn"].ToString() == "OptaltAntal" && (bool)row_SettingColloumn["DataToColoumn"])
                                            {
                                                string Counting_str_BookqtyCounting_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                str_BookqtyCounting_from_filedata = Counting_str_BookqtyCounting_from_filedata;
                                            }
                                            if (row_SettingColloumn["ToFeltNavn"].ToString() == "Beholdning" && (bool)row_SettingColloumn["DataToColoumn"])
                                            {
                                                string Counting_beholdning_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                beholdning_from_filedata = Counting_beholdning_from_filedata;
                                            }

                                            if (row_SettingColloumn["ToFeltNavn"].ToString() == "OptaltTid" && (bool)row_SettingColloumn["DataToColoumn"])
                                            {
                                                string Counting_str_optalttid_from_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                                DateTime optalttid_from_filedata;
                                                DateTime.TryParse(Convert.ToString(Counting_str_optalttid_from_filedata), out optalttid_from_filedata);
                                                str_optalttid_from_filedata = optalttid_from_filedata;
                                            }

                                            if ((bool)row_SettingColloumn["ActionColoumn"])
                                                str_action_of_filedata = row_filedata[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                                        }

                                        // This is the same acceptance rule as in AddFileData: a
                                        // known product, and a valid location whenever a location
                                        // column is mapped.
                                        if (!string.IsNullOrEmpty(_CurrentProductNo) && !(location_set && fil_location <= 0))
                                        {
                                            // set_location stays 0 when the profile maps no
                                            // location. That 0 is what the not-found message
                                            // shows.
                                            int set_location = 0;
                                            // sæt lokation ud fra opsætning, eller ud fra produkt opsætning
                                            if (location_set)
                                            {
                                                // The same fallback order as in AddFileData, with
                                                // the result placed in set_location.
                                                if (!(fil_location > 0))
                                                    fil_location = location_from_df;
                                                else if (!invenDB_context.InvenLocation.Any(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == fil_location))
                                                    fil_location = location_from_df;

                                                if (fil_location > 0)
                                                    set_location = fil_location;
                                                else if (location_from_df > 0)
                                                    set_location = location_from_df;
                                                else
                                                    set_location = inventory_settings.default_location;
                                            }

                                            // The caller passes the same table for every line, so
                                            // each call leaves that table's DefaultView filtered
                                            // to the product handled last.
                                            DataView dv = csv_dt_inven_counting.DefaultView;
                                            if (location_set)
                                                dv.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "' AND Lokation = " + set_location.ToString();
                                            else
                                                dv.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "'";
                                            DataTable dt_thisVareNr = dv.ToTable();
                                            DataRow newRow_filedata = _dt_csv_settings.NewRow();
                                            inven_counting inven_row = new inven_counting();
                                            // Both quantities play the same roles as in
                                            // AddFileData.
                                            decimal _NewQty = 0, _NewQtyRow = 0;
                                            if (
                                                (!location_set && _dt_csv_settings.AsEnumerable().Any(row => _CurrentProductNo == row.Field<string>("VareNr"))) ||
                                                (location_set && _dt_csv_settings.AsEnumerable().Any(row => _CurrentProductNo == row.Field<string>("VareNr") && set_location.ToString() == row.Field<string>("Lokation")))
                                            )
                                            {
                                                //Hvis rowen allerede findes
                                                //Hent rigtig række
                                                DataRow _updaterow;

                                                if (!location_set)
                                                {
                                                    _updaterow = _dt_csv_settings.AsEnumerable().Where<DataRow>(myRow => myRow.Field<string>("VareNr") == (string)_CurrentProductNo).First();
                                                }
                                                else
                                                {
                                                    _updaterow = (from myRow in _dt_csv_settings.AsEnumerable()
                                                                    where myRow.Field<string>("VareNr") == (string)_CurrentProductNo &&
                                                                        myRow.Field<string>("Lokation") == (string)dt_thisVareNr.Rows[0]["Lokation"].ToString()
                                                                    select myRow).First();
                                                }
                                                decimal.TryParse(_updaterow["OptaltAntal"].ToString(), out _NewQtyRow);

                                                IsHeaderRow = DataFromFileToDataRow(row_filedata, _updaterow, _dtImportDef, csv_dtFileSetting, ref _dt_NotValRows, ImportDefType.InvenCount);
                                                if ((IsHeaderRow))
                                                {
                                                    decimal _NewQtydt = 0;
                                                    decimal.TryParse(_updaterow["OptaltAntal"].ToString(), out _NewQtydt);
                                                    _updaterow["VareNr"] = _CurrentProductNo;
                                                    // Here only the DataRow gets the new total, and the
                                                    // entity list is left as it was.
                                                    _updaterow["OptaltAntal"] = _NewQtydt + _NewQtyRow;
                                                }
                                            }
                                            else if (dt_thisVareNr.Rows.Count > 0)
                                            {
                                                int CheckLocation;
                                                // Example: the caller's sheet shows 10 for the
                                                // product and the line carries 2, so 12 is queued.
                                                decimal.TryParse(dt_thisVareNr.Rows[0]["OptaltAntal"].ToString(), out _NewQty);

                                                newRow_filedata["Company"] = dt_thisVareNr.Rows[0]["Company"];
                                                newRow_filedata["VareNr"] = dt_thisVareNr.Rows[0]["VareNr"];
                                                newRow_filedata["Barstk"] = dt_thisVareNr.Rows[0]["Barstk"];
                                                newRow_filedata["BarKolli"] = dt_thisVareNr.Rows[0]["BarKolli"];
                                                newRow_filedata["StkInKolli"] = dt_thisVareNr.Rows[0]["StkInKolli"];
                                                newRow_filedata["Betegnelse"] = dt_thisVareNr.Rows[0]["Betegnelse"];
                                                newRow_filedata["Beholdning"] = dt_thisVareNr.Rows[0]["Beholdning"];
                                                newRow_filedata["Klargjort"] = dt_thisVareNr.Rows[0]["Klargjort"];
                                                newRow_filedata["OptaltAntal"] = dt_thisVareNr.Rows[0]["OptaltAntal"];
                                                newRow_filedata["OptaltTid"] = dt_thisVareNr.Rows[0]["OptaltTid"];
                                                newRow_filedata["Opdateret"] = dt_thisVareNr.Rows[0]["Opdateret"];
                                                newRow_filedata["ScannerId"] = dt_thisVareNr.Rows[0]["ScannerId"];
                                                newRow_filedata["ScanTime"] = dt_thisVareNr.Rows[0]["ScanTime"];
                                                newRow_filedata["KostPris"] = dt_thisVareNr.Rows[0]["KostPris"] == null ? 0 : dt_thisVareNr.Rows[0]["KostPris"];
                                                if (location_set)
                                                    newRow_filedata["Lokation"] = set_location;
                                                else
                                                    newRow_filedata["Lokation"] = dt_thisVareNr.Rows[0]["Lokation"];

                                                // A failed validation still queues the row below
                                                // with the sheet's quantity, and its reasons come
                                                // back as ErrorLog messages at the end.
                                                IsHeaderRow = DataFromFileToDataRow(row_filedata, newRow_filedata, _dtImportDef, csv_dtFileSetting, ref _dt_NotValRows, ImportDefType.InvenCount);

                                                decimal _Check_NewQtydt = 0;
                                                decimal.TryParse(newRow_filedata["OptaltAntal"].ToString(), out _Check_NewQtydt);
                                                newRow_filedata["VareNr"] = _CurrentProductNo;
                                                if (IsHeaderRow)
                                                    newRow_filedata["OptaltAntal"] = _Check_NewQtydt + _NewQty;

                                                int.TryParse(Convert.ToString(newRow_filedata["Lokation"]), out CheckLocation);
                                                if (!invenDB_context.InvenLocation.Any(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == CheckLocation))
                                                {
                                                    set_location = 0;
                                                    if (prod_staticdf != null)
                                                        int.TryParse(prod_staticdf.Lokation, out set_location);
                                                    newRow_filedata["Lokation"] = set_location;
                                                }

                                                // Row and entity are queued together, as in
                                                // AddFileData.
                                                _dt_csv_settings.Rows.Add(newRow_filedata);

                                                inven_row.Company = newRow_filedata.Field<int?>("Company") ?? Landaro.Utilities.GlobalVar.ActiveId;
                                                inven_row.VareNr = newRow_filedata.Field<string>("VareNr") ?? "";
                                                inven_row.Lokation = newRow_filedata.Field<string>("Lokation") ?? "";
                                                inven_row.serial_number = newRow_filedata.Field<string>("serial_number") ?? "";
                                                inven_row.batch_number = newRow_filedata.Field<string>("batch_number") ?? "";
                                                inven_row.Barstk = newRow_filedata.Field<string>("Barstk") ?? "";
                                                inven_row.BarKolli = newRow_filedata.Field<string>("BarKolli") ?? "";
                                                inven_row.StkInKolli = newRow_filedata.Field<decimal?>("StkInKolli") ?? 0;
                                                inven_row.Betegnelse = newRow_filedata.Field<string>("Betegnelse") ?? "";
                                                inven_row.Beholdning = newRow_filedata.Field<decimal?>("Beholdning") ?? 0;
                                                inven_row.Klargjort = newRow_filedata.Field<DateTime?>("Klargjort") ?? DateTime.Now;
                                                inven_row.OptaltAntal = newRow_filedata.Field<decimal?>("OptaltAntal") ?? 0;
                                                inven_row.OptaltTid = newRow_filedata.Field<DateTime?>("OptaltTid") ?? DateTime.Now;
                                                inven_row.Opdateret = newRow_filedata.Field<bool?>("Opdateret") ?? false;
                                                inven_row.ScannerId = newRow_filedata.Field<string>("ScannerId") ?? "";
                                                inven_row.ScanTime = newRow_filedata.Field<DateTime?>("ScanTime") ?? DateTime.Now;
                                                inven_row.KostPris = newRow_filedata.Field<decimal?>("KostPris") ?? 0;

                                                _invenCountingsToInsert.Add(inven_row);
                                            }
                                            else
                                            {
                                                // Unlike the file import, a known product with no
                                                // matching count sheet line is reported back instead
                                                // of being logged as an unknown product.
                                                MsgList NyBesked = new MsgList();
                                                NyBesked = new MsgList();
                                                // Every message this method builds uses Type ERROR,
                                                // the same NameLabel and Name, and BreakSwitch true;
                                                // only ShortText and Text differ.
                                                NyBesked.Type = "ERROR";
                                                NyBesked.NameLabel = "Lageroptællingsfil importeret";
                                                NyBesked.Name = "Opdater linjer ud fra csv linje";
                                                // set_location is the resolved location, or 0 when
                                                // no location is mapped. Example: product 100 with
                                                // location 3 not on the sheet gives a text naming
                                                // 100 and 3.
                                                NyBesked.ShortText = "Linje med vare " + _CurrentProductNo + " og lagersted " + set_location.ToString() + " blev ikke fundet i optællingskladden";
                                                NyBesked.Text = CsvLine;
                                                NyBesked.ExtraText = "";
                                                NyBesked.BreakSwitch = true;
                                                Msg.Add(NyBesked);
                                            }
                                        }
                                        else
                                        {
                                            string tmp_csv = "";
                                            for (int itmp = 0; itmp < row_filedata.ItemArray.Length; itmp++)
                                            {
                                                tmp_csv += row_filedata[itmp]?.ToString() + LineSeperator.ToString();
                                            }
                                            tmp_csv = tmp_csv.Trim().TrimEnd(LineSeperator);
                                            IsHeaderRow = false;
                                            string ErrorMsg = "Varenr fra filen.: " + str_varenr_from_filedata + Environment.NewLine + "Beskrivelse: Varenummer findes ikke i produktkartotek ";
                                            // Both reasons can apply to the same line, so up to
                                            // two messages may be added.
                                            if (string.IsNullOrEmpty(_CurrentProductNo))
                                            {
                                                MsgList NyBesked = new MsgList();
                                                NyBesked = new MsgList();
                                                NyBesked.Type = "ERROR";
                                                NyBesked.NameLabel = "Lageroptællingsfil importeret";
                                                NyBesked.Name = "Opdater linjer ud fra csv linje";
                                                // ErrorMsg, built above with the file's product
                                                // text, becomes the short text, while Text carries
                                                // the original CsvLine.
                                                NyBesked.ShortText = ErrorMsg;
                                                NyBesked.Text = CsvLine;
                                                NyBesked.ExtraText = "";
                                                NyBesked.BreakSwitch = true;
                                                Msg.Add(NyBesked);
                                            }
                                            // Example: a line whose location is 99, not a location
                                            // of the active company, gives a message naming id 99;
                                            // the raw file text is shown, not the parsed number.
                                            if (location_set && !(fil_location > 0))
                                            {
                                                MsgList NyBesked = new MsgList();
                                                NyBesked = new MsgList();
                                                NyBesked.Type = "ERROR";
                                                NyBesked.NameLabel = "Lageroptællingsfil importeret";
                                                NyBesked.Name = "Opdater linjer ud fra csv linje";
                                                NyBesked.ShortText = "Lagersted med id " + str_location_from_filedata + " findes ikke";
                                                NyBesked.Text = CsvLine;
                                                NyBesked.ExtraText = "";
                                                NyBesked.BreakSwitch = true;
                                                Msg.Add(NyBesked);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any failure ends the loop. The caller receives whatever
                                        // messages were collected before it, plus any rows queued
                                        // earlier.
                                        break;
                                    }
                                }

                                if (_invenCountingsToInsert.Any() || _dt_csv_Action.Rows.Count > 0)
                                {
                                    // Here the connection is closed without a finally, so an
                                    // exception in this block goes to the outer catch and the
                                    // Close below is skipped.
                                    SqlConnection _invenDBSqlConn = new SqlConnection(GlobalVar.ConnectionString);
                                    _invenDBSqlConn.Open();
                                    // As in AddFileData, delConn is shared by both write steps and
                                    // closed by each step's finally.
                                    using (SqlConnection delConn = new SqlConnection(GlobalVar.ConnectionString))
                                    {
                                        if (_dt_csv_Action.Rows.Count > 0)
                                        {
                                            using (SqlCommand cmdBulkDel = new SqlCommand("", delConn))
                                            {
                                                try
                                                {
                                                    using (SqlConnection connection = new SqlConnection(GlobalVar.ConnectionString))
                                                    {
                                                        connection.Open();
                                                        using (SqlBulkCopy s = new SqlBulkCopy(connection))
                                                        {
                                                            s.BulkCopyTimeout = 660;
                                                            s.DestinationTableName = "inven_counting";
                                                            s.WriteToServer(_dt_csv_Action);
                                                            s.Close();
                                                        }
                                                        connection.Close();
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                    // A failed action insert adds no message here; only
                                                    // the pending rows are dropped.
                                                    _dt_csv_settings.Rows.Clear();
                                                }
                                                finally
                                                {
                                                    _dt_csv_Action.Rows.Clear();
                                                    delConn.Close();
                                                }
                                            }
                                        }

                                        if (_invenCountingsToInsert.Any())
                                        {
                                            using (SqlCommand cmdBulkDel = new SqlCommand("", delConn))
                                            {
                                                try
                                                {
                                                    delConn.Open();
                                                    cmdBulkDel.CommandText = "IF OBJECT_ID('dbo.Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + "', 'U') IS NOT NULL DROP TABLE dbo.Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + ";" +
                                                                             "  Select * Into Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " From inven_counting Where 1 = 2";
                                                    cmdBulkDel.ExecuteNonQuery();

                                                    //Bulk insert i tmp
                                                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(delConn))
                                                    {
                                                        DataTable dt_insert_rows = Landaro.Utilities.ListConverter.ListConverter_ToDataTable<inven_counting>(_invenCountingsToInsert, "inven_counting");
                                                        bulkCopy.BulkCopyTimeout = 660;
                                                        bulkCopy.DestinationTableName = "Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString();
                                                        bulkCopy.WriteToServer(dt_insert_rows);
                                                        bulkCopy.Close();
                                                    }
                                                    //Update fra tmp til org
                                                    string Updatesql = "UPDATE T " +
                                                                        "SET T.[Barstk] = Temp.[Barstk]" +
                                                                        ", T.[BarKolli] = Temp.[BarKolli]" +
                                                                        ", T.[StkInKolli] = Temp.[StkInKolli]" +
                                                                        ", T.[Betegnelse] = Temp.[Betegnelse]" +
                                                                        ", T.[Klargjort] = Temp.[Klargjort]" +
                                                                        ", T.[OptaltAntal] = Temp.[OptaltAntal]" +
                                                                        ", T.[OptaltTid] = Temp.[OptaltTid]" +
                                                                        ", T.[Opdateret] = 1" +
                                                                        ", T.[ScannerId] = Temp.[ScannerId]" +
                                                                        ", T.[ScanTime] = Temp.[ScanTime]" +
                                                                        ", T.[KostPris] = Temp.[KostPris]" +
                                                                        ", T.[Lokation] = Temp.[Lokation]" +
                                                                        " FROM inven_counting T INNER JOIN Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " Temp " +
                                                                        "ON T.[VareNr] = Temp.[VareNr] " +
                                                                        "WHERE T.Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND T.[Lokation] = Temp.[Lokation]" +
                                                                        "; DROP TABLE Tmp_inven_counting_" + Landaro.Utilities.GlobalVar.ActiveId.ToString();
                                                    cmdBulkDel.CommandTimeout = 300;
                                                    cmdBulkDel.CommandText = Updatesql;
                                                    // The same scratch-table UPDATE as in AddFileData. A
                                                    // failure here adds no message; the catch only drops
                                                    // the pending rows.
                                                    cmdBulkDel.ExecuteNonQuery();
                                                }
                                                catch (Exception)
                                                {
                                                    _dt_csv_settings.Rows.Clear();
                                                }
                                                finally
                                                {
                                                    _dt_csv_settings.Rows.Clear();
                                                    delConn.Close();
                                                }
                                            }
                                        }
                                    }
                                    _invenDBSqlConn.Close();
                                    _dt_csv_settings.Rows.Clear();
                                    _dt_csv_Action.Rows.Clear();
                                }
                                if (_dt_NotValRows.Rows.Count > 0)
                                {
                                    string strLogTypeName = "Inventory";
                                    string strLogFileName = "err_" + (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                    // A log file is still created, but each rejected entry is also
                                    // returned as a message with the raw input line added.
                                    using (StreamWriter log = Log_files.create_log_file(strLogTypeName, strLogFileName, ""))
                                    {
                                        foreach (DataRow _row_errorLogg in _dt_NotValRows.Rows)
                                        {
                                            MsgList NyBesked = new MsgList();
                                            NyBesked = new MsgList();
                                            NyBesked.Type = "ERROR";
                                            NyBesked.NameLabel = "Lageroptællingsfil importeret";
                                            NyBesked.Name = "Opdater linjer ud fra csv linje";
                                            // ShortText ErrorLog marks validation rejections, as
                                            // opposed to ErrorLog (Catch) for unexpected failures
                                            // below.
                                            NyBesked.ShortText = "ErrorLog";
                                            // The text joins the error text, its time, the logged
                                            // line cell and the input line. The count checks log
                                            // an empty line cell, so for them that part is blank.
                                            NyBesked.Text = "Error: " + Environment.NewLine + _row_errorLogg["error"]?.ToString() + Environment.NewLine +
                                                            "Tidspunkt: " + _row_errorLogg["date"]?.ToString() + Environment.NewLine +
                                                            _row_errorLogg["line"]?.ToString() + Environment.NewLine + CsvLine;
                                            NyBesked.ExtraText = "";
                                            NyBesked.BreakSwitch = true;
                                            Msg.Add(NyBesked);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }



            }
            catch (Exception err)
            {
                // Every unexpected failure is logged and also returned as one message, including
                // the inner exception text and the input line.
                Log_files.Error_log_email("TryCatch", (DateTime.Now.ToString()).Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOptælling_new.cs btn_import_fil_Click (#FULL)", err, "");

                MsgList NyBesked = new MsgList();
                NyBesked = new MsgList();
                NyBesked.Type = "ERROR";
                NyBesked.NameLabel = "Lageroptællingsfil importeret";
                NyBesked.Name = "Opdater linjer ud fra csv linje";
                NyBesked.ShortText = "ErrorLog (Catch)";
                // The inner exception part uses a null check, so an exception without one adds
                // only empty text.
                NyBesked.Text = "Error: " + Environment.NewLine + err.Message + Environment.NewLine + Environment.NewLine + err.InnerException?.ToString()  + Environment.NewLine + CsvLine;
                NyBesked.ExtraText = "";
                NyBesked.BreakSwitch = true;
                Msg.Add(NyBesked);
            }

            // An empty list means no message was recorded during the call.
            return Msg;
        }


        /// <summary>
        /// Splits one line on the separator into a single-row table whose columns are named by
        /// letter from 'A'. Example: "123;5" with ';' gives A = "123" and B = "5". There is no
        /// quote handling, so a separator inside a value splits it.
        /// </summary>
        public static DataTable CreateDataTableFromCsvLine(string CSVLine, char LineSeperator)
        {
            // Split keeps empty fields, so 1;;3 gives columns A, B and C with B empty, and a
            // trailing separator adds an empty last column.
            String[] header = CSVLine.Split(LineSeperator);
            DataTable _dtFileTable = new DataTable();
            for (int i = 0; i < header.Length; i++)
            {
                // The column name is the character i places after 'A', so column 27 onward gets
                // characters that follow 'Z' in the character table.
                string letter = ((char)('A' + i)).ToString();
                // Columns.Add with only a name creates a string column, so every value stays text
                // for DataFromFileToDataRow to convert.
                _dtFileTable.Columns.Add(letter);

            }
            // The string array fills the row's columns in order; header.Length equals the column
            // count, so every column gets a value.
            _dtFileTable.Rows.Add(header);
            // This console output is for tracing only; it does not change the returned table.
            foreach (DataColumn col in _dtFileTable.Columns) { Console.Write("{0}\t", col.ColumnName); }
            Console.WriteLine();
            foreach (DataRow row in _dtFileTable.Rows)
            {
                foreach (var cell in row.ItemArray) { Console.Write("{0}\t", cell); }
                Console.WriteLine();
            }
            return _dtFileTable;
        }

        /// <summary>
        /// Validates the source row first. Only if validation passes does it copy every mapped
        /// column into the target row, converting text to the target column's type. It returns
        /// false when validation fails or when any copy throws. Columns copied before a failure
        /// stay changed.
        /// </summary>
        public static bool DataFromFileToDataRow(DataRow _drFromFile, DataRow _drDataTo, DataTable _dtSettingCollumn, DataTable _dtFileSetting, ref DataTable _dtNotValRow, ImportDefType ImportType)
        {
            // Validation runs against the whole mapping before any copy, and its entries are
            // appended to the caller's _dtNotValRow even when nothing is copied.
            bool inSuccess = val_import(_drFromFile, _drDataTo, _dtSettingCollumn, ref _dtNotValRow, ImportType);
            try
            {
                if (inSuccess)
                {
                    string dbg = "";
                    try
                    {
                        // Mappings are applied in table order, so when two rows target the same
                        // ToFeltNavn the later one wins.
                        foreach (DataRow r_colimp_settings in _dtSettingCollumn.Rows)
                        {
                            dbg = "1";
                            string InDataRowCol = r_colimp_settings["ToFeltNavn"].ToString();
                            string FiledataRowCol = r_colimp_settings["FromFeltNavn"].ToString();
                            // Reading the source column happens before the DataToColoumn check, so
                            // a mapping naming a column missing from the file throws. That sets
                            // the result to false even for unmapped rows.
                            string str_filedata = Convert.ToString(_drFromFile[FiledataRowCol]);
                            dbg = "2";
                            // An empty ToFeltNavn or DataToColoumn false skips the row. A DBNull
                            // in DataToColoumn throws on the bool cast, which ends the copy with
                            // false.
                            if (InDataRowCol != "" && (bool)r_colimp_settings["DataToColoumn"])
                            {
                                dbg = "3";
                                object tmp = _drFromFile[FiledataRowCol];
                                string tmp_str = Convert.ToString(tmp);
                                dbg = "4";
                                dbg = "4.2.1";
                                Type _colType;
                                // Int16 and Int64 targets are parsed as Int32, so values outside
                                // the Int32 range are skipped and the target keeps its old value.
                                if (_drDataTo.Table.Columns[InDataRowCol].DataType == typeof(decimal))
                                    _colType = typeof(decimal);
                                else if (_drDataTo.Table.Columns[InDataRowCol].DataType == typeof(Int16))
                                    _colType = typeof(Int32);
                                else if (_drDataTo.Table.Columns[InDataRowCol].DataType == typeof(Int32))
                                    _colType = typeof(Int32);
                                else if (_drDataTo.Table.Columns[InDataRowCol].DataType == typeof(Int64))
                                    _colType = typeof(Int32);
                                else if (_drDataTo.Table.Columns[InDataRowCol].DataType == typeof(bool))
                                    _colType = typeof(bool);
                                else if (_drDataTo.Table.Columns[InDataRowCol].DataType == typeof(DateTime))
                                    _colType = typeof(DateTime);
                                else
                                    _colType = typeof(string);
                                dbg = "4.2.2";
                                if (_colType == typeof(decimal))
                                {
                                    // With '.' configured as the decimal separator, dots become
                                    // the current culture's decimal separator, so "2.5" is read
                                    // as 2.5. Text that does not parse leaves the target value
                                    // unchanged.
                                    if (_dtFileSetting.Rows[0]["DecimalSeperator"].ToString() == ".")
                                    {
                                        if (_drFromFile[FiledataRowCol].ToString().Contains("."))
                                            tmp_str = tmp_str.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                    }
                                    decimal df;
                                    // decimal.TryParse follows the current culture. Example: under
                                    // a culture using ',' as its decimal separator, 2,5 reads as
                                    // 2.5.
                                    if (decimal.TryParse(tmp_str, out df))
                                        _drDataTo[InDataRowCol] = df;
                                }
                                else if (_colType == typeof(Int32))
                                {
                                    Int32 dint32;
                                    // Only whole-number text parses, so 3.0 leaves the target
                                    // unchanged.
                                    if (Int32.TryParse(tmp_str, out dint32))
                                        _drDataTo[InDataRowCol] = dint32;
                                }
                                else if (_colType == typeof(string))
                                {
                                    // A limit of 0 means no truncation. Only Customer imports set
                                    // limits; other import types keep the full text.
                                    int setMaxLength = 0;
                                    switch (ImportType)
                                    {
                                        #region Product
                                        case ImportDefType.Product:
                                            break;
                                        #endregion

                                        #region Customer
                                        case ImportDefType.Customer:
                                            // Each listed customer field gets a character limit;
                                            // fields not listed keep the limit of 0, which means
                                            // no truncation. Example: PostNr text of 12 characters
                                            // keeps its first 10.
                                            switch (InDataRowCol)
                                            {
                                                case "Valuta":
                                                    setMaxLength = 3;
                                                    break;
                                                case "PostNr":
                                                case "Dim":
                                                case "SalgPrisKode":
                                                    setMaxLength = 10;
                                                    break;
                                                case "BSNr":
                                                    setMaxLength = 15;
                                                    break;
                                                case "DebitorNr":
                                                case "Telefon":
                                                case "EANNr":
                                                case "FakturerTil":
                                                case "Mobil":
                                                    setMaxLength = 20;
                                                    break;
                                                case "SECVR":
                                                case "OrdreReference":
                                                case "FinansKontoNo":
                                                case "mobil_id":
                                                    setMaxLength = 50;
                                                    break;
                                                case "Bogftxt":
                                                    setMaxLength = 60;
                                                    break;
                                                case "Navn":
                                                case "Adresse1":
                                                case "Adresse2":
                                                case "Bynavn":
                                                case "Email":
                                                case "Homepage":
                                                case "Kontakt":
                                                case "EANKontakt":
                                                    setMaxLength = 100;
                                                    break;
                                                case "PDFMail":
                                                case "Tekst0":
                                                case "Tekst1":
                                                case "Tekst2":
                                                case "Tekst3":
                                                case "Tekst4":
                                                case "Tekst5":
                                                case "Tekst6":
                                                case "Tekst7":
                                                case "Tekst8":
                                                case "Tekst9":
                                                case "email_s_offer":
                                                case "email_s_order":
                                                case "email_s_delivery_note":
                                                case "email_s_book":
                                                    setMaxLength = 150;
                                                    break;
                                                case "Land":
                                                case "LineText":
                                                    setMaxLength = 200;
                                                    break;
                                                case "KundeReference":
                                                    setMaxLength = 300;
                                                    break;
                                                case "DebitorNr_02":
                                                    // 00 is the number 0, so DebitorNr_02 is not
                                                    // truncated.
                                                    setMaxLength = 00;
                                                    break;

                                            }
                                            break;
                                        #endregion

                                        #region CustomerContact
                                        case ImportDefType.CustomerContact:
                                            break;
                                        #endregion

                                        #region ProductPriceCode
                                        case ImportDefType.ProductPriceCode:
                                            break;
                                        #endregion
                                    }

                                    // Text longer than the limit is cut, not rejected. Example:
                                    // Valuta "DKKX" is stored as "DKK".
                                    string _str = Convert.ToString(_drFromFile[FiledataRowCol]);
                                    if (setMaxLength != 0 && _str.Length > setMaxLength)
                                        _str = _str.Substring(0, setMaxLength);
                                    // The text is written even when empty, so an empty file cell
                                    // clears a mapped text field instead of keeping its old value.
                                    _drDataTo[InDataRowCol] = _str;
                                }
                                else if (_colType == typeof(bool))
                                {
                                    // Besides true and false, "1" and "0" are accepted. Any other
                                    // text results in false.
                                    if (tmp_str == "1")
                                        tmp_str = "true";
                                    else if (tmp_str == "0")
                                        tmp_str = "false";
                                    bool bl;
                                    bool.TryParse(tmp_str, out bl);
                                    // bool.TryParse ignores case and surrounding spaces, so TRUE
                                    // and ' true ' also count as true.
                                    _drDataTo[InDataRowCol] = bl;
                                }
                                else if (_colType == typeof(DateTime))
                                {
                                    DateTime dt;
                                    // Unparseable text leaves dt at DateTime.MinValue, and that
                                    // value is written to the target.
                                    DateTime.TryParse(tmp_str, out dt);
                                    _drDataTo[InDataRowCol] = dt;
                                }
                                dbg = "4.2.3";
                            }
                        }
                    }
                    catch (Exception)
                    {
                        string _dbg = dbg;
                        inSuccess = false;
                    }
                }
            }
            catch (Exception)
            {
            }
            return inSuccess;
        }

        /// <summary>
        /// Runs the checks for the given import type. Types without a checker, such as Customer,
        /// always pass.
        /// </summary>
        private static bool val_import(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow, ImportDefType ImportType)
        {
            bool inSuccess = true;
            // Each checker walks every mapping row and adds one log row per failed field, so a
            // single line can log several entries.
            switch (ImportType)
            {
                case ImportDefType.Product:
                    inSuccess = val_import_Vare(_drFrom, _drTo, _dt, ref _dtNotValRow);
                    break;
                case ImportDefType.InvenCount:
                    //Varenr, optalt ANtal, Optalt tid
                    inSuccess = val_import_inven_counting(_drFrom, _drTo, _dt, ref _dtNotValRow);
                    break;
                case ImportDefType.ProductPriceCode:
                    //Valuta
                    inSuccess = val_import_PriceCode(_drFrom, _drTo, _dt, ref _dtNotValRow);
                    break;
            }

            return inSuccess;
        }

        /// <summary>
        /// A product line fails when its mapped product number exceeds 20 characters or its name
        /// exceeds 100. All failures are recorded, not just the first one.
        /// </summary>
        private static bool val_import_Vare(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
        {
            bool InSuccess = true;
            foreach (DataRow row_SettingColloumn in _dt.Rows)
            {
                // Only mapped fields with a non-empty target are checked, and target names are
                // compared after ToLower, so VareNr, varenr and VARENR all match.
                if (row_SettingColloumn["ToFeltNavn"].ToString() != "" && (bool)row_SettingColloumn["DataToColoumn"])
                {
                    string InDataRowCol = row_SettingColloumn["ToFeltNavn"].ToString();
                    if (InDataRowCol.ToLower() == "varenr")
                    {
                        // Example: a 21-character product number fails and is logged with an empty
                        // line cell and the value in the field cell.
                        if (_drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString().Length > 20)
                        {
                            InSuccess = false;
                            _dtNotValRow.Rows.Add("", _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), " --- VarNr er over 20 char --- ", DateTime.Now);
                        }
                    }
                    else if (InDataRowCol.ToLower() == "navn")
                    {
                        // The same rule applies to the name, with a 100-character limit.
                        if (_drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString().Length > 100)
                        {
                            InSuccess = false;
                            _dtNotValRow.Rows.Add("", _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), " --- Navn er over 100 char --- ", DateTime.Now);
                        }
                    }
                }
            }
            return InSuccess;
        }

        /// <summary>
        /// A count line fails when the product number is over 20 characters, when the counted
        /// quantity is not a decimal under the current culture, or when ScanTime is not a valid
        /// date. An empty quantity therefore fails here too.
        /// </summary>
        private static bool val_import_inven_counting(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
        {
            bool InSuccess = true;
            foreach (DataRow row_SettingColloumn in _dt.Rows)
            {
                if (row_SettingColloumn["ToFeltNavn"].ToString() != "" && (bool)row_SettingColloumn["DataToColoumn"])
                {
                    string InDataRowCol = row_SettingColloumn["ToFeltNavn"].ToString();
                    if (InDataRowCol.ToLower() == "varenr")
                    {
                        if (_drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString().Length > 20)
                        {
                            InSuccess = false;
                            _dtNotValRow.Rows.Add("", _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), " --- VarNr er over 20 char (værdi:" + _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString() + ") --- ", DateTime.Now);
                        }
                    }
                    else if (InDataRowCol.ToLower() == "optaltantal")
                    {
                        decimal OptaltantalRes = 0;
                        // Example: 3 and -1 pass, while abc and empty text fail and are logged
                        // with their value.
                        if (!decimal.TryParse(_drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), out OptaltantalRes))
                        {
                            InSuccess = false;
                            _dtNotValRow.Rows.Add("", _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), " --- det optalte antal skal være et decimal tal (værdi:" + _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString() + ") --- ", DateTime.Now);
                        }
                    }
                    else if (InDataRowCol.ToLower() == "scantime")
                    {
                        DateTime OptaltTidRes;
                        // Only ScanTime is checked as a date; OptaltTid is not validated here, and
                        // text that does not parse becomes DateTime.MinValue when copied.
                        if (!DateTime.TryParse(_drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), out OptaltTidRes))
                        {
                            InSuccess = false;
                            _dtNotValRow.Rows.Add("", _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), " --- det scanningstisdpunktet skal være en valid dato/tid (værdi:" + _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString() + ") --- ", DateTime.Now);
                        }
                    }
                }
            }
            return InSuccess;
        }

        /// <summary>
        /// Each mapped currency code is checked against the currency table. A code not found
        /// rejects the line and logs the whole source row.
        /// </summary>
        private static bool val_import_PriceCode(DataRow _drFrom, DataRow _drTo, DataTable _dt, ref DataTable _dtNotValRow)
        {
            bool InSuccess = true;
            foreach (DataRow row_SettingColloumn in _dt.Rows)
            {
                if (row_SettingColloumn["ToFeltNavn"].ToString() != "" && (bool)row_SettingColloumn["DataToColoumn"])
                {
                    string InDataRowCol = row_SettingColloumn["ToFeltNavn"].ToString();
                    if (InDataRowCol.ToLower() == "valuta")
                    {
                        // A new db_conn is opened for every mapped Valuta field of every line, and
                        // its data adapter is handed to the lookup by currency code.
                        using (Landaro.DAL.db_conn db_con_CustomerEmailSend = new db_conn())
                        {
                            string _filedata_value = _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString();
                            DataTable dt_dbCurData = Landaro.DAL.db_currency_func.get_currency_by_code(_filedata_value, db_con_CustomerEmailSend.da);
                            if (dt_dbCurData.Rows.Count == 0)
                            {
                                // The line cell holds the whole source row from DataRow_to_string,
                                // unlike the other checkers, which leave it empty.
                                _dtNotValRow.Rows.Add(DataRow_to_string(_drFrom), _drFrom[row_SettingColloumn["FromFeltNavn"].ToString()].ToString(), "Valuta er ikke oprettet i Landaro", DateTime.Now);
                                InSuccess = false;
                            }
                        }
                    }
                }
            }
            return InSuccess;
        }


        /// <summary>
        /// Builds the shared layout for rejected lines: the raw line, the offending field value,
        /// the error text and the time. Callers add rows in this column order.
        /// </summary>
        public static DataTable dt_NotValRows_ad_columns()
        {
            // The date column is typed DateTime and the other three are text; callers pass
            // DateTime.Now for the time.
            DataTable _dtNotValRow = new DataTable();
            _dtNotValRow.Columns.Add("line", typeof(string));
            _dtNotValRow.Columns.Add("felt", typeof(string));
            _dtNotValRow.Columns.Add("error", typeof(string));
            _dtNotValRow.Columns.Add("date", typeof(DateTime));
            return _dtNotValRow;
        }

        /// <summary>
        /// Joins all values of the row with ';' inside parentheses, for example "(A;B;)", with the
        /// trailing ';' kept.
        /// </summary>
        private static string DataRow_to_string(DataRow _row)
        {
            string tmpstr = @"(";
            foreach (DataColumn c in _row.Table.Columns)
            {
                // Values are read by ordinal in column order; a DBNull value adds empty text, so
                // (A;;C;) shows an empty middle cell.
                tmpstr += _row[c.Ordinal].ToString() + ";";
            }
            tmpstr += @")";
            return tmpstr;
        }

    }
}
