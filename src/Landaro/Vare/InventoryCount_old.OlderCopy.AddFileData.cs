/*
 * Imports a stock-count file into the current company's inventory count, driven by an import
 * definition stored in the database. The definition's serialized XML blobs give the file layout,
 * separator and column mapping. Each file line is resolved to a catalogue product and merged into
 * the `_dtImport_upd` staging table, where repeated lines for the same product and location are
 * summed. The staged rows are then bulk-copied into a per-company temporary table and applied to
 * `inven_counting` with one joined UPDATE. Lines whose product cannot be resolved are collected in
 * `_dtNotValRow` and written to a log file the user can open.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using System.Data.SqlClient;
using Landaro.Utilities.EF;
using System.Linq;
using Infragistics.Win.Misc;
using Z.BulkOperations;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Vare
{
    public partial class InventoryCount_old : Form
    {
        /// <summary>
        /// Runs the whole import in one pass: validate the form, load the definition, read the
        /// file, stage the rows, write them to the database, log rejects, then refresh the grid.
        /// The form fields `_dtFileSetting`, `_dtColumnSettings`, `_dtReturn`, `_dtNotValRow`,
        /// `_dtImport_upd` and `_dtImport_insert` carry state between these steps.
        /// </summary>
        private void AddFileData()
        {
            try
            {
                // Both tables are recreated on every run. If the file is not read, `_dtReturn`
                // stays empty, and the later `Rows.Count > 0` check then skips the whole import.
                _dtFileSetting = new DataTable();
                _dtReturn = new DataTable();
                // Both checks run before anything is shown, so a user who has forgotten both the
                // import type and the file sees the two messages together.
                string email = "";
                if (cbLevValgt.ActiveRow == null)
                    email = "Der skal være valgt en Import filtype!";
                string email1 = "";
                if (String.IsNullOrEmpty(tbFileName.Text))
                    email1 += "Der skal være valgt en Import fil!";
                // The messages are joined with a newline. When only the second check fails, the
                // box therefore starts with an empty line.
                if (!String.IsNullOrEmpty(email + email1))
                    LandaroMessageBox.Show(email + Environment.NewLine + email1, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    // The separator matters only when a rejected line is rebuilt for the error
                    // log. Here it defaults to semicolon and is replaced below once the file
                    // settings say otherwise.
                    char _splitType = ';';
                    // The selected import-type row carries the definition id. If the cell does not
                    // parse, `_id` stays 0 and the lookup below uses 0.
                    object val = cbLevValgt.ActiveRow.Cells["id"].Value;
                    int.TryParse(Convert.ToString(val), out int _id);
                    DataTable dtImportDef = DBImportDefFunc.GetImportDefBy_id(_id, "");
                    // With no matching definition nothing further happens, and the user gets no
                    // message.
                    if (dtImportDef.Rows.Count != 0)
                    {
                        // `ImportSettingFile` is a byte array holding an XML-serialized DataTable
                        // that describes the file format. Reading it through a MemoryStream
                        // rebuilds that table in `_dtFileSetting`.
                        if (dtImportDef.Rows[0]["ImportSettingFile"] != DBNull.Value)
                        {
                            byte[] gridLayout = (byte[])dtImportDef.Rows[0]["ImportSettingFile"];
                            SettingStream = new MemoryStream(gridLayout);
                            _dtFileSetting.ReadXml(SettingStream);
                            // An empty settings table means the definition was saved without a
                            // format. The error is shown and the file is not read, so `_dtReturn`
                            // stays empty.
                            if (_dtFileSetting.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                // `TypeSCV` selects the separator: 0 is a comma, 1 is a semicolon,
                                // 2 is a tab. Any other value, or one that fails to parse (which
                                // gives 0, a comma), leaves the chosen character in `_splitType`.
                                int.TryParse(_dtFileSetting.Rows[0]["TypeSCV"].ToString(), out int _scan);
                                switch (_scan)
                                {
                                    case 0:
                                        _splitType = ',';
                                        break;
                                    case 1:
                                        _splitType = ';';
                                        break;
                                    case 2:
                                        _splitType = '\t';
                                        break;
                                }

                                // Action settings are optional. When present they are loaded into
                                // `_dtHandling` first, and an empty result blocks reading the
                                // file. When absent, the file is read directly in the else branch.
                                if (_dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                                {
                                    byte[] gridLayout1 = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                                    SettingStream = new MemoryStream(gridLayout1);
                                    // `_dtHandling` is not recreated here, unlike
                                    // `_dtFileSetting`, so `ReadXml` loads into the table instance
                                    // the form already holds.
                                    _dtHandling.ReadXml(SettingStream);
                                    if (_dtHandling.Rows.Count == 0)
                                        LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                    {
                                        // The file is parsed only for the `FC_Fixed` import type.
                                        // For any other type `_dtReturn` stays empty and no lines
                                        // are imported.
                                        if ((ImportFileTypes)dtImportDef.Rows[0]["ImportFileType"] == ImportFileTypes.FC_Fixed)
                                        {
                                            _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                        }
                                    }
                                }
                                else
                                {
                                    // This path handles definitions without action settings. The
                                    // same `FC_Fixed` rule applies.
                                    if ((ImportFileTypes)dtImportDef.Rows[0]["ImportFileType"] == ImportFileTypes.FC_Fixed)
                                        _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                            }
                        }
                        // `ImportDefFile` holds the column mapping: which file column
                        // (`FromFeltNavn`) feeds which count field (`ToFeltNavn`). It is read
                        // independently of the format settings above.
                        if (dtImportDef.Rows[0]["ImportDefFile"] != DBNull.Value)
                        {
                            _dtColumnSettings = new DataTable();
                            byte[] gridLayout = (byte[])dtImportDef.Rows[0]["ImportDefFile"];
                            SettingStream = new MemoryStream(gridLayout);
                            _dtColumnSettings.ReadXml(SettingStream);
                            if (_dtColumnSettings.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // This connection is used for the per-line product lookups and for the
                        // final grid refresh.
                        using (var dbConn = new db_conn())
                        {
                            // Both a parsed file and a column mapping are required. If either
                            // table has no rows, the method ends without writing, logging or
                            // refreshing.
                            if (_dtReturn.Rows.Count > 0 && _dtColumnSettings.Rows.Count > 0)
                            {
                                // The wait form shows progress and is closed at the end of the
                                // run, or in the outer catch on failure.
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Opretter vare [START]", 500);
                                int _counter = 0;
                                // A fresh reject table is created per run. Each rejected file line
                                // adds one row with the original line, the product number, a
                                // message and a timestamp.
                                _dtNotValRow = ImportFileFunc.dt_NotValRows_ad_columns();
                                // The staging tables are reused form fields, so they are emptied
                                // first. This keeps rows from an earlier import from being written
                                // again.
                                _dtImport_upd.Rows.Clear();
                                _dtImport_insert.Rows.Clear();
                                // The Entity Framework context is opened with a connection string
                                // built by `EF_Tools.ChangeConnStr`. The second argument labels
                                // the caller.
                                using (LandaroInventoryEntities EFDB = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "InventoryCount: AddFileData")))
                                {
                                    List<Landaro.Utilities.EF.InvenSum> WineInventories = new List<Landaro.Utilities.EF.InvenSum>();
                                    // All summary rows for the active company are loaded into
                                    // memory. Nothing later in this method reads
                                    // `WineInventories`.
                                    WineInventories = EFDB.InvenSum.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                                    // Each parsed line is handled inside its own try block, so an
                                    // exception on one line can be skipped without losing the
                                    // lines already staged.
                                    foreach (DataRow _importRow in _dtReturn.Rows)
                                    {
                                        // These locals are reset for every line, so a value found
                                        // on one line never carries into the next.
                                        string _CurrentProductNo = "";
                                        string _thisProductNo = "";
                                        string _thisActionData = "";
                                        string _thisOptaltAntal = "";
                                        string _thisCountedStock = "";
                                        DateTime _thisOptaltTid = new DateTime(1753, 01, 01);
                                        bool _isSuccessFull = true;
                                        string _thisLokation = "";
                                        try
                                        {
                                            // `_counter` goes up by one per line and drives the
                                            // progress text, for example 3 of 120 on the third
                                            // line.
                                            if (_counter < _dtReturn.Rows.Count)
                                            {
                                                _counter = _counter + 1;
                                                wait_form.set_counter(_counter, _dtReturn.Rows.Count, ref _runWaitForm, ">", "");
                                                int _locInFile = 0;
                                                int _locDefault = 0;
                                                bool isLocationSelected = false;
                                                // Every mapping row is checked against every target
                                                // field. For each line, the last mapping row that
                                                // targets a given field decides its value.
                                                foreach (DataRow _Importsettings in _dtColumnSettings.Rows)
                                                {
                                                    string _ImFileNavn = _Importsettings["FromFeltNavn"].ToString();
                                                    string _ToDbNavn = _Importsettings["ToFeltNavn"].ToString();
                                                    // A mapped `VareNr` or `Barstk` column is looked up
                                                    // in the product catalogue. A barcode therefore
                                                    // resolves to the catalogue's product number, and
                                                    // `_CurrentProductNo` stays empty when no product
                                                    // matches.
                                                    if ((_ToDbNavn == "VareNr" || _ToDbNavn == "Barstk") && (bool)_Importsettings["DataToColoumn"])
                                                    {
                                                        _thisProductNo = _importRow[_ImFileNavn].ToString();
                                                        DataTable VareNr_MoreInfo = new DataTable();
                                                        VareNr_MoreInfo = db_products_func.get_product_by_no(_thisProductNo, true, dbConn.da, dbConn.cn);
                                                        if (VareNr_MoreInfo.Rows.Count > 0)
                                                        {
                                                            // The product's default location is kept as the
                                                            // second choice for the location, after the value
                                                            // from the file.
                                                            int.TryParse(Convert.ToString(VareNr_MoreInfo.Rows[0]["Lokation"]), out _locDefault);
                                                            _CurrentProductNo = VareNr_MoreInfo.Rows[0]["VareNr"].ToString();
                                                        }
                                                    }

                                                    // `isLocationSelected` records that the definition
                                                    // maps a location column at all. This switches
                                                    // location-aware matching on for the line even if
                                                    // the file value is empty or not a number.
                                                    if (_ToDbNavn == "Lokation" && (bool)_Importsettings["DataToColoumn"])
                                                    {
                                                        isLocationSelected = true;
                                                        _thisLokation = Convert.ToString(_importRow[_ImFileNavn]);
                                                        // A non-numeric location leaves `_locInFile` at 0,
                                                        // which counts as "not given" in the location choice
                                                        // below.
                                                        int.TryParse(_thisLokation, out _locInFile);
                                                    }
                                                    if (_ToDbNavn == "OptaltAntal" && (bool)_Importsettings["DataToColoumn"])
                                                    {
                                                        string _thisData = _importRow[_ImFileNavn].ToString();
                                                        _thisOptaltAntal = _thisData;
                                                    }

                                                    if (_ToDbNavn == "Beholdning" && (bool)_Importsettings["DataToColoumn"])
                                                    {
                                                        string _thisData = _importRow[_ImFileNavn].ToString();
                                                        _thisCountedStock = _thisData;
                                                    }

                                                    if (_ToDbNavn == "OptaltTid" && (bool)_Importsettings["DataToColoumn"])
                                                    {
                                                        string _thisData = _importRow[_ImFileNavn].ToString();
                                                        DateTime.TryParse(Convert.ToString(_thisData), out _thisOptaltTid);
                                                    }
                                                    // A column flagged as the action column is captured
                                                    // separately from the field mapping, so it can also
                                                    // feed one of the fields above.
                                                    if ((bool)_Importsettings["ActionColoumn"])
                                                        _thisActionData = _importRow[_ImFileNavn].ToString();
                                                }

                                                // A line is staged only when its product was found
                                                // in the catalogue. Any other line goes to the
                                                // reject log in the else branch.
                                                if (!string.IsNullOrEmpty(_CurrentProductNo))
                                                {
                                                    DataView dv = _dt_inven_counting.DefaultView;
                                                    // Single quotes are doubled so that a product number
                                                    // containing an apostrophe does not break the
                                                    // `RowFilter` expression. The filter finds the
                                                    // product's current row in the loaded count table.
                                                    dv.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "'";
                                                    DataTable dt_thisVareNr = dv.ToTable();

                                                    // The new row takes `_dtImport_upd`'s schema. It is
                                                    // added only in the branch where the product exists
                                                    // in the count table and has not yet been staged.
                                                    DataRow newRow = _dtImport_upd.NewRow();
                                                    decimal _db_OptaltAntalInitial = 0;
                                                    // `set_location` stays 0 when no location column is
                                                    // mapped. In that case the staged row keeps the
                                                    // location stored in the count table.
                                                    var set_location = 0;
                                                    if (isLocationSelected)
                                                    {
                                                        // Location precedence is the file value first, then
                                                        // the product default, then the inventory-wide
                                                        // default. For example, file 0 with product default
                                                        // 4 gives location 4.
                                                        if (_locInFile > 0)
                                                            set_location = _locInFile;
                                                        else if (_locDefault > 0)
                                                            set_location = _locDefault;
                                                        else
                                                            set_location = inventory_settings.default_location;
                                                    }

                                                    // Repeated lines are merged rather than staged
                                                    // twice. Without a location column they merge on
                                                    // product number alone. With one, they merge on
                                                    // product number and location, because one product
                                                    // can be counted at several locations.
                                                    if (!isLocationSelected && _dtImport_upd.AsEnumerable().Any(row => _CurrentProductNo == row.Field<string>("VareNr")) ||
                                                        isLocationSelected && _dtImport_upd.AsEnumerable().Any(row => _CurrentProductNo == row.Field<string>("VareNr") && set_location.ToString() == row.Field<string>("Lokation")))  // same article may exists for multiple locations
                                                    {
                                                        // get modified article count
                                                        DataRow _currentRow = null;
                                                        // The `Any` check above guarantees a match, so
                                                        // `First` finds the staged row to add to.
                                                        if (isLocationSelected)
                                                        {
                                                            _currentRow = _dtImport_upd.AsEnumerable().Where(myRow => myRow.Field<string>("VareNr") == _CurrentProductNo && myRow.Field<string>("Lokation") == set_location.ToString()).First();
                                                        }
                                                        else
                                                        {
                                                            _currentRow = _dtImport_upd.AsEnumerable().Where(myRow => myRow.Field<string>("VareNr") == _CurrentProductNo).First();
                                                        }
                                                        // The quantity already staged is read before the
                                                        // file data overwrites the row. That way this line's
                                                        // count is added to it instead of replacing it.
                                                        decimal.TryParse(_currentRow["OptaltAntal"].ToString(), out _db_OptaltAntalInitial);
                                                        // `DataFromFileToDataRow` copies the mapped file
                                                        // values into the staged row. It returns false when
                                                        // a value is rejected, and records that in
                                                        // `_dtNotValRow`.
                                                        _isSuccessFull = ImportFileFunc.DataFromFileToDataRow(_importRow, _currentRow, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.Inventory);
                                                        decimal _db_OptaltAntal = 0;
                                                        // After the copy, `OptaltAntal` holds whatever this
                                                        // line put there. If the staged row had 7 and this
                                                        // line leaves 3, the row ends at 10.
                                                        decimal.TryParse(_currentRow["OptaltAntal"].ToString(), out _db_OptaltAntal);
                                                        _currentRow["VareNr"] = _CurrentProductNo;
                                                        _currentRow["OptaltAntal"] = _db_OptaltAntal + _db_OptaltAntalInitial;
                                                    }
                                                    else if (dt_thisVareNr.Rows.Count != 0)
                                                    {
                                                        // For the first line of a product, the starting
                                                        // quantity is the count already stored for that
                                                        // product in the count table. If 2 is stored and the
                                                        // file line leaves 5, the staged count becomes 7.
                                                        decimal.TryParse(dt_thisVareNr.Rows[0]["OptaltAntal"].ToString(), out _db_OptaltAntalInitial);
                                                        // The stored row is copied field by field so that
                                                        // columns the file does not map keep their current
                                                        // values in the later UPDATE.
                                                        newRow["Company"] = dt_thisVareNr.Rows[0]["Company"];
                                                        newRow["VareNr"] = dt_thisVareNr.Rows[0]["VareNr"];
                                                        newRow["Barstk"] = dt_thisVareNr.Rows[0]["Barstk"];
                                                        newRow["BarKolli"] = dt_thisVareNr.Rows[0]["BarKolli"];
                                                        newRow["StkInKolli"] = dt_thisVareNr.Rows[0]["StkInKolli"];
                                                        newRow["Betegnelse"] = dt_thisVareNr.Rows[0]["Betegnelse"];
                                                        newRow["Beholdning"] = dt_thisVareNr.Rows[0]["Beholdning"];
                                                        newRow["Klargjort"] = dt_thisVareNr.Rows[0]["Klargjort"];
                                                        newRow["OptaltAntal"] = dt_thisVareNr.Rows[0]["OptaltAntal"];
                                                        newRow["OptaltTid"] = dt_thisVareNr.Rows[0]["OptaltTid"];
                                                        newRow["Opdateret"] = dt_thisVareNr.Rows[0]["Opdateret"];
                                                        newRow["ScannerId"] = dt_thisVareNr.Rows[0]["ScannerId"];
                                                        newRow["ScanTime"] = dt_thisVareNr.Rows[0]["ScanTime"];
                                                        // A missing cost price is staged as 0 rather than
                                                        // DBNull.
                                                        newRow["KostPris"] = dt_thisVareNr.Rows[0]["KostPris"] == DBNull.Value ? 0 : dt_thisVareNr.Rows[0]["KostPris"];
                                                        // With a location column mapped, the chosen location
                                                        // replaces the stored one. This also decides which
                                                        // `inven_counting` row the UPDATE joins to, since
                                                        // the join uses location.
                                                        if (isLocationSelected)
                                                            newRow["Lokation"] = set_location;
                                                        else
                                                            newRow["Lokation"] = dt_thisVareNr.Rows[0]["Lokation"];

                                                        // The file values are applied after the copy so that
                                                        // they take precedence over the stored values for
                                                        // the mapped columns.
                                                        _isSuccessFull = ImportFileFunc.DataFromFileToDataRow(_importRow, newRow, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.Inventory);
                                                        decimal _db_OptaltAntal = 0;
                                                        decimal.TryParse(newRow["OptaltAntal"].ToString(), out _db_OptaltAntal);
                                                        newRow["VareNr"] = _CurrentProductNo;
                                                        // `VareNr` is reset to the catalogue number after
                                                        // the copy, in case the mapping wrote a barcode or a
                                                        // raw file value into it. This keeps the UPDATE's
                                                        // `VareNr` join on the real product number.
                                                        newRow["OptaltAntal"] = _db_OptaltAntal + _db_OptaltAntalInitial;
                                                        // Only now does the row enter the staging table. A
                                                        // product that is in the catalogue but not in the
                                                        // loaded count table reaches neither branch, so the
                                                        // line is neither staged nor logged.
                                                        _dtImport_upd.Rows.Add(newRow);
                                                    }
                                                }
                                                else
                                                {
                                                    // The line is rebuilt from the parsed cells for the
                                                    // log, using the separator chosen from `TypeSCV`.
                                                    string orgLine = "";
                                                    for (int i = 0; i < _importRow.ItemArray.Length; i++)
                                                    {
                                                        // Every cell is followed by the separator. A line
                                                        // with cells A and 3 and a semicolon separator
                                                        // becomes "A;3;" at this point.
                                                        orgLine = orgLine + _importRow[i] + _splitType;
                                                    }
                                                    // The trailing separator is trimmed, so "A;3;" is
                                                    // logged as "A;3". Empty trailing cells are trimmed
                                                    // away too.
                                                    orgLine = orgLine.Trim().TrimEnd(_splitType);
                                                    _isSuccessFull = false;
                                                    string test = "Varenr fra filen.: " + _thisProductNo + Environment.NewLine + "Beskrivelse: " + "Varenummer findes ikke i produktkartotek ";
                                                    // The values are passed in the column order of
                                                    // `ImportFileFunc.dt_NotValRows_ad_columns`: line,
                                                    // product number, message, time.
                                                    _dtNotValRow.Rows.Add(orgLine, _thisProductNo, test, DateTime.Now);
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure on one line asks the user whether to go
                                            // on. OK moves to the next line. Cancel ends the loop,
                                            // but the rows already staged are still written below.
                                            if (LandaroMessageBox.Show(_CurrentProductNo + " fejlede med følgende meddelse: " + ex.Message + "\nTryk OK for at forsætte kørsel!", "www.landaro.example", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) ==
                                                DialogResult.Cancel)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // The database is touched only when something was staged. Both
                                    // staging tables are emptied again after writing.
                                    if (_dtImport_upd.Rows.Count > 0 || _dtImport_insert.Rows.Count > 0)
                                    {
                                        SqlConnection cnn = new SqlConnection(GlobalVar.ConnectionString);
                                        cnn.Open();

                                        using (SqlConnection conn = new SqlConnection(GlobalVar.ConnectionString))
                                        {
                                            // New count rows are bulk-copied straight into
                                            // `inven_counting`, using a connection opened just for
                                            // this copy.
                                            if (_dtImport_insert.Rows.Count > 0)
                                            {
                                                using (SqlCommand cmd = new SqlCommand("", conn))
                                                {
                                                    try
                                                    {
                                                        using (SqlConnection connection = new SqlConnection(GlobalVar.ConnectionString))
                                                        {
                                                            connection.Open();
                                                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection))
                                                            {
                                                                // The bulk-copy timeout is in seconds, so 660 allows
                                                                // eleven minutes for large files.
                                                                bulkCopy.BulkCopyTimeout = 660;
                                                                bulkCopy.DestinationTableName = "inven_counting";
                                                                bulkCopy.WriteToServer(_dtImport_insert);
                                                                bulkCopy.Close();
                                                            }
                                                            connection.Close();
                                                        }
                                                    }
                                                    catch (Exception ew)
                                                    {
                                                        // On failure, the ids and product numbers of all
                                                        // rows being inserted are listed in the message.
                                                        var valThisVareNr = "";
                                                        foreach (DataRow row in _dtImport_insert.Rows)
                                                            valThisVareNr = valThisVareNr + "id: " + row["id"] + " VareNr: " + row["VareNr"] + " \n\r ";
                                                        LandaroMessageBox.Show("BULK: INSERT: " + ew.Message + " \n\r " + valThisVareNr);
                                                        Console.WriteLine(ew.Message);
                                                        // A failed insert also empties the update table, so
                                                        // the update step below is skipped for this run.
                                                        _dtImport_upd.Rows.Clear();
                                                    }
                                                    finally
                                                    {
                                                        // The insert table is emptied whether or not the
                                                        // copy succeeded.
                                                        _dtImport_insert.Rows.Clear();
                                                        conn.Close();
                                                    }
                                                }
                                            }
                                            // The update is done in three steps: create an empty
                                            // staging copy of `inven_counting`, bulk-copy the
                                            // staged rows into it, then run one joined UPDATE.
                                            // This avoids issuing one UPDATE statement per row.
                                            if (_dtImport_upd.Rows.Count > 0)
                                            {
                                                using (SqlCommand cmd = new SqlCommand("", conn))
                                                {
                                                    try
                                                    {
                                                        //1. Open connection and copy data to temporary table
                                                        conn.Open();
                                                        // The temporary table's name carries the company id,
                                                        // so runs for different companies use separate
                                                        // tables. Any table left behind by an earlier run is
                                                        // dropped first. `SELECT INTO ... WHERE 1 = 2`
                                                        // copies the columns without any data.
                                                        cmd.CommandText = "IF OBJECT_ID('dbo.Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + "', 'U') IS NOT NULL DROP TABLE dbo.Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + ";  Select * Into Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + " From inven_counting Where 1 = 2";
                                                        cmd.ExecuteNonQuery();
                                                        // `SqlBulkCopy` maps columns by position when no
                                                        // mappings are set, which fits here because
                                                        // `_dtImport_upd`'s column order must match that of
                                                        // `inven_counting`.
                                                        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(conn))
                                                        {
                                                            bulkCopy.BulkCopyTimeout = 660;
                                                            bulkCopy.DestinationTableName = "Tmp_inven_counting_" + GlobalVar.ActiveId.ToString();
                                                            bulkCopy.WriteToServer(_dtImport_upd);
                                                            bulkCopy.Close();
                                                        }
                                                        // Rows are matched on product number and location
                                                        // within the active company, and each matched row is
                                                        // flagged `Opdateret = 1`. Staged rows with no
                                                        // matching row in `inven_counting` are not inserted
                                                        // by this statement. The temporary table is dropped
                                                        // in the same batch.
                                                        var cmdText = "UPDATE T SET T.[Barstk] = Temp.[Barstk], T.[BarKolli] = Temp.[BarKolli], T.[StkInKolli] = Temp.[StkInKolli], T.[Betegnelse] = Temp.[Betegnelse], T.[Klargjort] = Temp.[Klargjort], T.[OptaltAntal] = Temp.[OptaltAntal], T.[OptaltTid] = Temp.[OptaltTid], T.[Opdateret] = 1, T.[ScannerId] = Temp.[ScannerId], T.[ScanTime] = Temp.[ScanTime], T.[KostPris] = Temp.[KostPris], T.[Lokation] = Temp.[Lokation] FROM inven_counting T INNER JOIN Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + " Temp ON T.[VareNr] = Temp.[VareNr] WHERE T.Company = " + GlobalVar.ActiveId.ToString() + " AND T.[Lokation] = Temp.[Lokation]; DROP TABLE Tmp_inven_counting_" + GlobalVar.ActiveId.ToString();
                                                        // The UPDATE may run for up to 300 seconds before it
                                                        // times out.
                                                        cmd.CommandTimeout = 300;
                                                        cmd.CommandText = cmdText;
                                                        cmd.ExecuteNonQuery();
                                                    }
                                                    catch (Exception ew)
                                                    {
                                                        // On failure the message is shown and the staged
                                                        // rows are discarded.
                                                        LandaroMessageBox.Show("BULK: UPDATE: " + ew.Message);
                                                        _dtImport_upd.Rows.Clear();
                                                    }
                                                    finally
                                                    {
                                                        // The staging table is emptied on success as well,
                                                        // so a later run starts clean.
                                                        _dtImport_upd.Rows.Clear();
                                                        conn.Close();
                                                    }
                                                }
                                            }
                                        }

                                        cnn.Close();
                                        _dtImport_upd.Rows.Clear();
                                        _dtImport_insert.Rows.Clear();
                                    }
                                    // Rejected lines are written to a log file only when there are
                                    // any. Otherwise the user sees no message.
                                    if (_dtNotValRow.Rows.Count != 0)
                                    {
                                        const string ImportArea = "Inventory";
                                        // The file name is built from the current time with
                                        // slashes, spaces and colons replaced or removed, so it
                                        // depends on the system's date format.
                                        string ImportName = "err_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                        // Each reject is written as its message, time and original
                                        // line, followed by a blank line.
                                        using (StreamWriter _logFile = Log_files.create_log_file(ImportArea, ImportName, ""))
                                        {
                                            foreach (DataRow _row in _dtNotValRow.Rows)
                                                Log_files.write_line(_logFile, "Error: " + Environment.NewLine + _row["error"] + Environment.NewLine + "Tidspunkt: " + _row["date"] + Environment.NewLine + _row["line"] + Environment.NewLine + Environment.NewLine);
                                        }

                                        // Only the Yes button opens the log.
                                        if (LandaroMessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                        {
                                            // This path is built from the same area and name that
                                            // were passed to `Log_files.create_log_file`. It must
                                            // stay in step with where that method writes, or
                                            // Notepad will open a missing file.
                                            string logfile = GlobalCacheMenu.Instance._appPath + "log\\" + ImportArea + "\\" + ImportName + ".txt";
                                            Process.Start("notepad.exe", logfile);
                                        }
                                    }
                                    // Clearing the file name means the same file must be chosen
                                    // again before the next import.
                                    tbFileName.Text = "";
                                    // The grid is reloaded so that it shows the updated counts.
                                    // This happens only inside the branch where there were lines
                                    // to process.
                                    RefreshGrid(dbConn.da);
                                    _runWaitForm.SetLoaderText("Opretter optælling [SLUT][OK]", 500);
                                    _runWaitForm.CloseWaitForm(1000);
                                    _runWaitForm.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The wait form may not exist yet if the failure happened before the file was
                // read, hence the null-conditional calls.
                _runWaitForm?.CloseWaitForm(1000);
                _runWaitForm?.Dispose();
                // Errors outside the per-line handler end the import and are sent to the error log
                // without being shown to the user. The timestamp is formatted the same way as the
                // reject-log file name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOptælling_new.cs btn_import_fil_Click (#FULL)", ex, "");
            }
        }
    }
}
