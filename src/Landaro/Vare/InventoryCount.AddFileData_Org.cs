/*
 * Imports a chosen file of inventory counts into the active company's count table. It loads the
 * selected import definition from the database and reads its stored XML blobs into file settings,
 * action settings and column mappings, then parses the file into rows when the definition's type
 * is CSV. Each file row is mapped through the column settings to a catalogue product, a location
 * and a counted quantity. The row is then merged into an already staged row, staged as a new row
 * copied from the current count, or recorded as a rejected line. Staged rows are bulk-copied into
 * a per-company temporary table and applied with a joined UPDATE, rejected lines are written to a
 * log file, and the grid is refreshed. Form fields such as the staging tables, the current count
 * table, SettingStream and the wait form are shared state that this method resets, fills and
 * reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Functions;
using Landaro.Utilities.Loader;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.EF;
using System.Diagnostics;
using System.IO;
using static Landaro.Utilities.ProductEnities;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Linq;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Vare
{
    public partial class InventoryCount : Form
    {
        /// <summary>
        /// Needs a row selected in cbLevValgt and a path in tbFileName. _dtHandling, _dtImport_upd,
        /// _dtImport_insert and _dt_inven_counting are cleared, filled or filtered here but never
        /// created, so they must already exist with their columns when this runs.
        /// </summary>
        private void AddFileData_Org()
        {
            // An exception that escapes the inner steps lands in the outer catch. That catch
            // closes the wait form and passes the exception to Log_files.Error_log_email, and it
            // shows no dialog of its own.
            try
            {
                // Both tables are recreated on every run, so settings or parsed rows from an
                // earlier import cannot carry over. _dtReturn stays empty unless a CSV file is
                // read, and an empty _dtReturn skips the whole import further down.
                _dtFileSetting = new DataTable();
                _dtReturn = new DataTable();

                // There are two separate messages so that a missing definition and a missing file
                // can both be reported in a single dialog. ErrMessage2 starts empty, so its +=
                // acts as a plain assignment.
                string ErrMessage = "";
                string ErrMessage2 = "";

                // ActiveRow is null when no row is selected in the definition combo.
                if (cbLevValgt.ActiveRow == null)
                    ErrMessage = "Der skal være valgt en Import filtype!";

                if (String.IsNullOrEmpty(tbFileName.Text))
                    ErrMessage2 += "Der skal være valgt en Import fil!";

                // The combined text is empty only when both checks passed. Otherwise the dialog is
                // shown and nothing else in the method runs.
                if (!String.IsNullOrEmpty(ErrMessage + ErrMessage2))
                    LandaroMessageBox.Show(ErrMessage + Environment.NewLine + ErrMessage2, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    //Variabler
                    char seperator = ';'; // Standard value

                    // hent gemte oplysninger fil data
                    int ItemId;

                    // The selected row must have an "id" cell. If its text does not parse,
                    // TryParse leaves ItemId at 0 and the lookup runs with 0.
                    object id = cbLevValgt.ActiveRow.Cells["id"].Value;
                    Int32.TryParse(Convert.ToString(id), out ItemId);

                    // Only the first row of the returned table is used. It supplies the
                    // ImportSettingFile, ImportDefFile and ImportFileType columns.
                    DataTable dtMethod = DBImportDefFunc.GetImportDefBy_id(ItemId);


                    // When no definition row is found, nothing further happens and no message is
                    // shown.
                    if (dtMethod.Rows.Count != 0)
                    {
                        // ImportSettingFile og ActionSettings
                        if (dtMethod.Rows[0]["ImportSettingFile"] != DBNull.Value)
                        {
                            // The cast requires the column to hold a binary value, and the bytes
                            // are expected to be XML that DataTable.ReadXml can load.
                            byte[] fileSettingstream = (byte[])dtMethod.Rows[0]["ImportSettingFile"];

                            // SettingStream is a form field that is reused for every blob. Each
                            // new MemoryStream replaces the previous reference.
                            SettingStream = new MemoryStream(fileSettingstream);

                            // Only row 0 of the loaded settings is read later, for TypeSCV and
                            // ActionSettings.
                            _dtFileSetting.ReadXml(SettingStream);

                            // When the settings are empty, the file is not read. The column
                            // mapping below is still loaded, but _dtReturn stays empty, so no rows
                            // are imported.
                            if (_dtFileSetting.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                // Seperator
                                int.TryParse(_dtFileSetting.Rows[0]["TypeSCV"].ToString(), out int SeperatorType);

                                // For example, TypeSCV "2" gives a tab. A value that does not
                                // parse becomes 0 and gives a comma, and any number other than 0
                                // to 2 keeps the default ';'. Here the separator is used only to
                                // rebuild rejected lines for the log, because the CSV reader takes
                                // _dtFileSetting itself.
                                switch (SeperatorType)
                                {
                                    case 0: seperator = ','; break;
                                    case 1: seperator = ';'; break;
                                    case 2: seperator = '\t'; break;
                                }

                                // The action settings are taken from the file-settings row, not
                                // from the definition row.
                                if (_dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                                {
                                    // Like the other blobs, this column must hold bytes of XML
                                    // that _dtHandling's ReadXml can load.
                                    byte[] fileActionstream = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];

                                    SettingStream = new MemoryStream(fileActionstream);
                                    // _dtHandling is not recreated here. Its rows are emptied so
                                    // only this definition's rows are read.
                                    _dtHandling.Rows.Clear();
                                    // Reads into the existing table, so its current schema is
                                    // kept.
                                    _dtHandling.ReadXml(SettingStream);

                                    // When action settings exist but contain no rows, the user is
                                    // told and the file is not read.
                                    if (_dtHandling.Rows.Count == 0)
                                        LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                    {
                                        // Only the CSV file type produces data. For any other
                                        // type, _dtReturn stays empty.
                                        if ((ImportFileTypes)dtMethod.Rows[0]["ImportFileType"] == ImportFileTypes.SCV_file)
                                        {
                                            // Reads the whole file named in tbFileName according
                                            // to the file settings. The returned table replaces
                                            // the empty _dtReturn.
                                            _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without action settings, the file is read in the same way,
                                    // again only for the CSV type.
                                    if ((ImportFileTypes)dtMethod.Rows[0]["ImportFileType"] == ImportFileTypes.SCV_file)
                                        _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                            }
                        }

                        // The column mapping is loaded whether or not file settings were found.
                        if (dtMethod.Rows[0]["ImportDefFile"] != DBNull.Value)
                        {
                            // A new table is created only when a mapping blob exists. Otherwise
                            // _dtColumnSettings keeps whatever it held before this call.
                            _dtColumnSettings = new DataTable();
                            byte[] columnSettingstream = (byte[])dtMethod.Rows[0]["ImportDefFile"];

                            SettingStream = new MemoryStream(columnSettingstream);
                            _dtColumnSettings.ReadXml(SettingStream);

                            // An empty mapping shows a message. It also makes the row check below
                            // fail, so nothing is imported.
                            if (_dtColumnSettings.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // gb is used only at the end, where gb.da is passed to RefreshGrid.
                        using (db_conn gb = new db_conn())
                        {
                            // Both the parsed rows and the mapping must be present. Otherwise no
                            // wait form is shown, nothing is staged or written, tbFileName is kept
                            // and the grid is not refreshed.
                            if ((_dtReturn.Rows.Count > 0) && (_dtColumnSettings.Rows.Count > 0))
                            {
                                // The wait form is stored in a field so that the outer catch can
                                // close it if a later step throws.
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Opretter vare [START]", 500);

                                // 1-based position of the file row being processed, used only for
                                // the progress display.
                                int _counter = 0;

                                // A fresh table for rejected lines. Rows are added to it with four
                                // values in this order: the raw line, the item number from the
                                // file, the error text and the time. Its column order must match
                                // that, and the log below reads its "error", "date" and "line"
                                // columns.
                                _dtNotValRow = ImportFileFunc.dt_NotValRows_ad_columns();
                                // Both staging tables are emptied but keep their schemas, so rows
                                // staged by a previous run are not written again.
                                _dtImport_upd.Rows.Clear();
                                _dtImport_insert.Rows.Clear();
                                // The context gets its connection string through
                                // EF_Tools.ChangeConnStr and lives for the whole row loop and the
                                // database writes below.
                                using (var context = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "InventoryCount: AddFileData")))
                                {
                                    List<InvenSum> InvenSum = new List<InvenSum>();
                                    // Loads every InvenSum row of the active company into memory.
                                    InvenSum = context.InvenSum.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                                    foreach (DataRow _drEach in _dtReturn.Rows)
                                    {
                                        // Stays empty unless the catalogue lookup finds the
                                        // product. An empty value sends the row to the "not in
                                        // product catalogue" log entry.
                                        string _CurrentProductNo = "";
                                        // Fields
                                        string _Fvarenr = "";
                                        string _FActionField = "";
                                        string _FOptaltAntalField = "";
                                        string _FBeholdningField = "";
                                        // 1753-01-01 is the earliest value that SQL Server's
                                        // datetime type accepts.
                                        DateTime _FOptaltTidField = new DateTime(1753, 1, 1);

                                        bool DWlok = true;

                                        // A failure in one row asks the user what to do. OK moves
                                        // on to the next row. Cancel ends the loop, but rows
                                        // staged so far are still written and rejected lines are
                                        // still logged.
                                        try
                                        {
                                            if (_counter < _dtReturn.Rows.Count)
                                            {

                                                // Counted before the progress update, so the first
                                                // row shows as 1 of the total.
                                                _counter += 1;

                                                // Passes the current position and the total row
                                                // count, and hands over the wait form by reference.
                                                wait_form.set_counter(_counter, _dtReturn.Rows.Count, ref _runWaitForm, ">", "");

                                                //No = locations in opstillings plan
                                                int _Lok_fil = 0;
                                                // Location number from the catalogue product. It is
                                                // used when the file gives no usable location.
                                                int _No_old = 0;
                                                // Becomes true whenever the mapping has an active
                                                // Lokation target, even if the file's value is empty
                                                // or 0.
                                                bool HasDataToLocation = false;

                                                // Each mapping row pairs a file column
                                                // (FromFeltNavn) with a target field (ToFeltNavn).
                                                // Only rows flagged DataToColoumn supply values.
                                                // When several rows target the same field, the last
                                                // one overwrites the earlier ones.
                                                foreach (DataRow _drSet in _dtColumnSettings.Rows)
                                                {
                                                    string fromFeltName = _drSet["FromFeltNavn"].ToString();
                                                    string toFeltName = _drSet["ToFeltNavn"].ToString();

                                                    // Either the item number or the piece barcode can
                                                    // identify the product. If both are mapped and only
                                                    // the first is found in the catalogue,
                                                    // _CurrentProductNo keeps that first match while
                                                    // _Fvarenr holds the later file value.
                                                    if ((toFeltName == "VareNr" || toFeltName == "Barstk") &&
                                                        (bool)_drSet["DataToColoumn"])
                                                    {
                                                        // The DataRow indexer throws if the file table has
                                                        // no column with this name. That exception is
                                                        // handled by the per-row catch.
                                                        _Fvarenr = _drEach[fromFeltName].ToString();

                                                        product_static_list _product = ProductTools.GetStaticProductByNo(_Fvarenr, false, "InventoryCount: AddFileData");
                                                        if (_product != null)
                                                        {
                                                            // A location that is missing or not numeric parses
                                                            // to 0, which counts as "no catalogue location"
                                                            // below.
                                                            Int32.TryParse(Convert.ToString(_product.Lokation), out _No_old);
                                                            // From here on, the catalogue's own VareNr is used,
                                                            // so a barcode from the file is replaced by the
                                                            // product number.
                                                            _CurrentProductNo = _product.VareNr;
                                                        }
                                                    }

                                                    if (toFeltName == "Lokation" &&
                                                    (bool)_drSet["DataToColoumn"])
                                                    {
                                                        HasDataToLocation = true;
                                                        // A file location that is not numeric parses to 0
                                                        // and falls back to the catalogue location or the
                                                        // default location.
                                                        Int32.TryParse(Convert.ToString(_drEach[fromFeltName]), out _Lok_fil);
                                                    }

                                                    if (toFeltName == "OptaltAntal" &&
                                                        (bool)_drSet["DataToColoumn"])
                                                    {
                                                        string x = _drEach[fromFeltName].ToString();
                                                        _FOptaltAntalField = x;
                                                    }

                                                    if (toFeltName == "Beholdning" &&
                                                        (bool)_drSet["DataToColoumn"])
                                                    {
                                                        string x = _drEach[fromFeltName].ToString();
                                                        _FBeholdningField = x;
                                                    }

                                                    if (toFeltName == "OptaltTid" &&
                                                        (bool)_drSet["DataToColoumn"])
                                                    {
                                                        string x = _drEach[fromFeltName].ToString();
                                                        DateTime.TryParse(Convert.ToString(x), out _FOptaltTidField);
                                                    }

                                                    // A mapping row flagged ActionColoumn supplies the
                                                    // action value, whatever its target field and its
                                                    // DataToColoumn flag.
                                                    if ((bool)_drSet["ActionColoumn"])
                                                        _FActionField = _drEach[fromFeltName].ToString();
                                                }


                                                // Only products that exist in the catalogue are
                                                // staged. Whether the product also has a current
                                                // count row decides below between adding to a staged
                                                // row, creating one, or logging the line.
                                                if (!String.IsNullOrEmpty(_CurrentProductNo))
                                                {
                                                    // Filtering the table's DefaultView and copying it
                                                    // with ToTable gives the current count rows for this
                                                    // product. The filter stays set on DefaultView after
                                                    // the method ends.
                                                    DataView dv = _dt_inven_counting.DefaultView;
                                                    // Single quotes are doubled for the filter
                                                    // expression. For example, product 12'A becomes the
                                                    // filter VareNr = '12''A'.
                                                    dv.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "'";
                                                    DataTable dt_thisVareNr = dv.ToTable();

                                                    // Built from the staging table's schema, but it is
                                                    // added only in the branch that creates a new staged
                                                    // row.
                                                    DataRow newRow = _dtImport_upd.NewRow();

                                                    decimal _OptaltAntal = new decimal(0);
                                                    // Stays 0 when the mapping has no Lokation target.
                                                    // Example: the file gives 0 and the catalogue gives
                                                    // 4, so the location is 4. When both are 0, the
                                                    // configured default location is used.
                                                    int set_location = 0;
                                                    if (HasDataToLocation)
                                                    {
                                                        //If location is set in the import files, use that location 
                                                        if (_Lok_fil > 0)
                                                            set_location = _Lok_fil;
                                                        else if (_No_old > 0)
                                                            set_location = _No_old;
                                                        else
                                                            set_location = Landaro.Parameters.inventory_settings.default_location;
                                                    }

                                                    // updateRow is true when the product is already
                                                    // staged at any location. updateRow2 is true when it
                                                    // is staged at the chosen location, comparing the
                                                    // staged Lokation text with set_location's text, for
                                                    // example "4".
                                                    bool updateRow = _dtImport_upd.AsEnumerable().Any(row => row.Field<string>("VareNr") == _CurrentProductNo);
                                                    bool updateRow2 = _dtImport_upd.AsEnumerable().Any(row => row.Field<string>("VareNr") == _CurrentProductNo
                                                                                                                                && row.Field<string>("Lokation") == set_location.ToString());



                                                    // Without a location column, any staged row of the
                                                    // product is merged into. With one, only a row at
                                                    // the same location is used, so the same product
                                                    // counted at two locations gives two staged rows.
                                                    if ((HasDataToLocation == false && updateRow) || (HasDataToLocation == true && updateRow2))
                                                    {
                                                        // tjek om vi opdatere i _dtImport_upd
                                                        DataRow dr = null;
                                                        if (HasDataToLocation)
                                                        {
                                                            // First always finds a row here, because updateRow2
                                                            // already showed that a matching row exists.
                                                            dr = _dtImport_upd.AsEnumerable()
                                                                     .Where(myRow => myRow.Field<string>("VareNr") == _CurrentProductNo
                                                                                && myRow.Field<string>("Lokation") == set_location.ToString()).First();
                                                        }
                                                        else
                                                        {
                                                            // Staged rows created without a location column take
                                                            // the location of the first current-count row.
                                                            // Looking up by that location therefore finds the
                                                            // row staged for this product.
                                                            dr = _dtImport_upd.AsEnumerable()
                                                                    .Where(myRow => myRow.Field<string>("VareNr") == _CurrentProductNo
                                                                                && myRow.Field<string>("Lokation") == dt_thisVareNr.Rows[0]["Lokation"].ToString()).First();
                                                        }


                                                        // Reads the quantity already staged before the
                                                        // mapping below overwrites the row's fields with the
                                                        // file's values.
                                                        decimal.TryParse(dr["OptaltAntal"].ToString(), out _OptaltAntal);


                                                        // Copies the mapped file values into the staged row.
                                                        // It can also add entries to _dtNotValRow through
                                                        // the ref argument, and its result is stored in
                                                        // DWlok.
                                                        DWlok = ImportFileFunc.DataFromFileToDataRow(_drEach, dr, _dtColumnSettings, _dtFileSetting,
                                                                ref  _dtNotValRow, ImportDefType.InventoryCount);

                                                        decimal _OptaltAntal_fil = new decimal(0);

                                                        decimal.TryParse(dr["OptaltAntal"].ToString(), out _OptaltAntal_fil);

                                                        // The mapping may have written the file's item
                                                        // number or barcode into VareNr. This resets it to
                                                        // the catalogue number so the later UPDATE join
                                                        // matches.
                                                        dr["VareNr"] = _CurrentProductNo;
                                                        // Sums repeated file lines. Example: 5 already
                                                        // staged and a file line of 3 leaves 3 in the row
                                                        // after mapping, then 3 + 5 = 8.
                                                        dr["OptaltAntal"] = _OptaltAntal_fil + _OptaltAntal;
                                                    }
                                                    else if (dt_thisVareNr.Rows.Count != 0)
                                                    {
                                                        // The current count's quantity becomes the base.
                                                        // Example: the count holds 10 and the mapping writes
                                                        // the file's 2 into OptaltAntal, so the staged
                                                        // quantity becomes 2 + 10 = 12.
                                                        decimal.TryParse(dt_thisVareNr.Rows[0]["OptaltAntal"].ToString(), out _OptaltAntal);

                                                        // indsætter 
                                                        newRow["Company"] = dt_thisVareNr.Rows[0]["Company"];
                                                        // Copying every count column first means that any
                                                        // field the mapping does not set keeps its current
                                                        // value when the UPDATE runs.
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
                                                        // A database NULL shows up here as DBNull.Value, and
                                                        // is replaced with 0.
                                                        newRow["KostPris"] = (dt_thisVareNr.Rows[0]["KostPris"] == DBNull.Value ? 0 : dt_thisVareNr.Rows[0]["KostPris"]);

                                                        //If location is set in the import files, use that location 
                                                        if (HasDataToLocation)
                                                            newRow["Lokation"] = set_location;
                                                        else
                                                            newRow["Lokation"] = dt_thisVareNr.Rows[0]["Lokation"];

                                                        // When the product has no row in the current count,
                                                        // the line is logged instead of staged. This branch
                                                        // is the only place a staged row is created.
                                                        DWlok = ImportFileFunc.DataFromFileToDataRow(_drEach, newRow, _dtColumnSettings, _dtFileSetting,
                                                                ref  _dtNotValRow, ImportDefType.InventoryCount);

                                                        decimal _OptaltAntal_fil = new decimal(0);

                                                        // Reads the quantity the mapping left in the row. If
                                                        // the mapping does not write OptaltAntal, this is
                                                        // the count's own value, and that value is then
                                                        // added to itself.
                                                        decimal.TryParse(newRow["OptaltAntal"].ToString(), out _OptaltAntal_fil);
                                                        // Resets VareNr to the catalogue number, as in the
                                                        // merge branch.
                                                        newRow["VareNr"] = _CurrentProductNo;
                                                        newRow["OptaltAntal"] = _OptaltAntal_fil + _OptaltAntal;

                                                        // From now on updateRow finds this row, so later
                                                        // file lines for the same product are merged into
                                                        // it.
                                                        _dtImport_upd.Rows.Add(newRow);
                                                    }
                                                    else
                                                    {
                                                        // Rebuilds the raw line for the log by putting the
                                                        // separator after every column.
                                                        string strline = "";
                                                        for (int i = 0; i < _drEach.ItemArray.Length; i++)
                                                            strline = strline + _drEach[i]?.ToString() + seperator;

                                                        // Trim then TrimEnd removes trailing separators.
                                                        // Example: "A", "5" with ';' gives "A;5;" and then
                                                        // "A;5". TrimEnd removes every trailing separator,
                                                        // so "A;;" becomes just "A".
                                                        strline = strline.Trim().TrimEnd(seperator);

                                                        DWlok = false;
                                                        string errmesage = "Varenr fra filen.: " + _Fvarenr + Environment.NewLine +
                                                                            "Beskrivelse: Varenummer findes ikke i optællingen ";

                                                        // Logs the product as known in the catalogue but
                                                        // having no row in the current count.
                                                        _dtNotValRow.Rows.Add(new object[] { strline, _Fvarenr, errmesage, DateTime.Now });
                                                    }
                                                }
                                                else
                                                {
                                                    // Reached when no catalogue product was found.
                                                    // _Fvarenr is empty here if the mapping has no
                                                    // active item-number or barcode column.
                                                    string strline = "";
                                                    for (int i = 0; i < _drEach.ItemArray.Length; i++)
                                                    {
                                                        strline = strline + _drEach[i]?.ToString() + seperator;
                                                    }

                                                    strline = strline.Trim().TrimEnd(seperator);

                                                    DWlok = false;
                                                    string errmesage = "Varenr fra filen.: " + _Fvarenr + Environment.NewLine +
                                                                        "Beskrivelse: Varenummer findes ikke i produktkartotek ";

                                                    // Same four-value layout as the other rejected-line
                                                    // entries, but the text says the product is missing
                                                    // from the product catalogue.
                                                    _dtNotValRow.Rows.Add(new object[] { strline, _Fvarenr, errmesage, DateTime.Now });
                                                }
                                            }
                                            else
                                            {
                                                // Ends the loop once every parsed row has been
                                                // handled.
                                                break;
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            // The message includes the product number, which is
                                            // empty if the failure came before the catalogue
                                            // match, and the exception text.
                                            if (LandaroMessageBox.Show(_CurrentProductNo + " fejlede med følgende meddelse: " + ex.Message +
                                                                                    "\nTryk OK for at forsætte kørsel!",
                                                                                "www.landaro.dk",
                                                                                 MessageBoxButtons.OKCancel,
                                                                                MessageBoxIcon.Information) == DialogResult.Cancel)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Database writes happen only when something was staged.
                                    // Rejected lines are logged below either way.
                                    if (_dtImport_upd.Rows.Count > 0 || _dtImport_insert.Rows.Count > 0)
                                    {
                                        //Hent connection string til update staff.
                                        SqlConnection conn = new SqlConnection(Landaro.Utilities.GlobalVar.ConnectionString);
                                        conn.Open();
                                        //And create the destination
                                        using (var destinationConnection = new SqlConnection(Landaro.Utilities.GlobalVar.ConnectionString))
                                        {
                                            // Insert rows are bulk-copied directly into
                                            // inven_counting on their own connection. No column
                                            // mappings are set, so SqlBulkCopy matches columns by
                                            // ordinal, and _dtImport_insert's column order must
                                            // follow the table's.
                                            if (_dtImport_insert.Rows.Count > 0)
                                            {
                                                using (SqlCommand command = new SqlCommand("", destinationConnection))
                                                {
                                                    try
                                                    {
                                                        using (var bulkCopy = new SqlConnection(Landaro.Utilities.GlobalVar.ConnectionString))
                                                        {
                                                            bulkCopy.Open();

                                                            using (var copy = new SqlBulkCopy(bulkCopy))
                                                            {
                                                                // The timeout is in seconds, so 660 allows eleven
                                                                // minutes.
                                                                copy.BulkCopyTimeout = 660;
                                                                copy.DestinationTableName = "inven_counting";
                                                                copy.WriteToServer(_dtImport_insert);

                                                                copy.Close();
                                                            }
                                                            bulkCopy.Close();
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // The error dialog lists the id and VareNr of every
                                                        // insert row. Clearing _dtImport_upd afterwards
                                                        // means no update runs once an insert has failed.
                                                        string txt = "";
                                                        foreach (DataRow r in _dtImport_insert.Rows)
                                                            txt += "id: " + r["id"] + " VareNr: " + r["VareNr"] + " \n\r ";
                                                        LandaroMessageBox.Show("BULK: INSERT: " + ex.Message + " \n\r " + txt);
                                                        Console.WriteLine(ex.Message);
                                                        _dtImport_upd.Rows.Clear();
                                                    }
                                                    finally
                                                    {
                                                        // Insert rows are cleared whether or not the copy
                                                        // succeeded. Closing a connection that was never
                                                        // opened does nothing.
                                                        _dtImport_insert.Rows.Clear();
                                                        destinationConnection.Close();
                                                    }
                                                }
                                            }

                                            if (_dtImport_upd.Rows.Count > 0)
                                            {
                                                using (SqlCommand command = new SqlCommand("", destinationConnection))
                                                {
                                                    try
                                                    {
                                                        // The update connection is opened here for the first
                                                        // time, and the same open connection is used for all
                                                        // three steps.
                                                        destinationConnection.Open();
                                                        //1.Opretter en temporar tabel til opdatering
                                                        command.CommandText =
                                                            "IF OBJECT_ID('dbo.Tmp_inven_counting_" + GlobalVar.ActiveId + "', 'U') IS NOT NULL " +
                                                            //DROP
                                                            "DROP TABLE dbo.Tmp_inven_counting_" + GlobalVar.ActiveId + ";" +
                                                            //Create
                                                            " Select * " +
                                                            " Into Tmp_inven_counting_" + GlobalVar.ActiveId +
                                                            " From inven_counting " +
                                                            " Where 1 = 2";
                                                        // The SELECT INTO with WHERE 1 = 2 copies
                                                        // inven_counting's columns without any rows. Any
                                                        // older table of the same name is dropped first. The
                                                        // company id suffix gives each company its own
                                                        // table, for example Tmp_inven_counting_7 for
                                                        // company 7.
                                                        command.ExecuteNonQuery();

                                                        //2. upload data til server
                                                        using (var bulkCopy = new SqlBulkCopy(destinationConnection))
                                                        {
                                                            bulkCopy.BulkCopyTimeout = 660;
                                                            bulkCopy.DestinationTableName = "Tmp_inven_counting_" + GlobalVar.ActiveId;
                                                            // Again no column mappings are set, so
                                                            // _dtImport_upd's columns must follow
                                                            // inven_counting's order.
                                                            bulkCopy.WriteToServer(_dtImport_upd);
                                                            bulkCopy.Close();
                                                        }

                                                        //3. Opdatere inventoryCount med den frisk importeret data
                                                        string sqlcmd = "UPDATE T SET " +
                                                                        " T.[Barstk] = Temp.[Barstk], " +
                                                                        " T.[BarKolli] = Temp.[BarKolli], " +
                                                                        " T.[StkInKolli] = Temp.[StkInKolli], " +
                                                                        " T.[Betegnelse] = Temp.[Betegnelse], " +
                                                                        " T.[Klargjort] = Temp.[Klargjort], " +
                                                                        " T.[OptaltAntal] = Temp.[OptaltAntal], " +
                                                                        " T.[OptaltTid] = Temp.[OptaltTid], " +
                                                                        " T.[Opdateret] = 1, " //Sættes altid til 1 !
                                                                        + " T.[ScannerId] = Temp.[ScannerId], " +
                                                                        " T.[ScanTime] = Temp.[ScanTime], " +
                                                                        " T.[KostPris] = Temp.[KostPris], " +
                                                                        " T.[Lokation] = Temp.[Lokation] " +
                                                                        " FROM inven_counting T " +
                                                                        " INNER JOIN Tmp_inven_counting_" + GlobalVar.ActiveId + " Temp " +
                                                                        "         ON T.[VareNr] = Temp.[VareNr] " +
                                                                        " WHERE T.Company = " + GlobalVar.ActiveId +
                                                                        " AND T.[Lokation] = Temp.[Lokation]; " +
                                                                        " DROP TABLE Tmp_inven_counting_" + GlobalVar.ActiveId + ";";

                                                        // The UPDATE joins on VareNr and Lokation within the
                                                        // active company and always sets Opdateret to 1.
                                                        // Beholdning and Company are not changed. Staged
                                                        // rows with no matching count row update nothing,
                                                        // and the same batch drops the temporary table.
                                                        command.CommandTimeout = 300;
                                                        command.CommandText = sqlcmd;
                                                        command.ExecuteNonQuery();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Staged rows are cleared in both the catch and the
                                                        // finally, so a failed update is not retried.
                                                        LandaroMessageBox.Show("BULK: UPDATE: " + ex.Message);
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

                                        // Both staging tables are emptied again, so the next run
                                        // starts from empty tables whatever happened above.
                                        conn.Close();
                                        _dtImport_upd.Rows.Clear();
                                        _dtImport_insert.Rows.Clear();
                                    }


                                    // The log is written when any line was rejected, whether or
                                    // not the database writes ran or succeeded.
                                    if (_dtNotValRow.Rows.Count != 0)
                                    {
                                        //Importerings log
                                        string log_folder_name = "Inventory";
                                        // The current time is turned into a file name by replacing
                                        // slashes and spaces with underscores and removing colons.
                                        // The exact text depends on the culture's date format.
                                        string log_file_name = "err_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                                        using (StreamWriter sw = Log_files.create_log_file(log_folder_name, log_file_name,
                                            ""))
                                        {
                                            foreach (DataRow r in _dtNotValRow.Rows)
                                            {
                                                // Each entry holds the error text, the time, the raw
                                                // file line and a blank separating line.
                                                Log_files.write_line(sw, "Error: " + Environment.NewLine +
                                                                            r["error"] + Environment.NewLine +
                                                                            "Tidspunkt: " +
                                                                            r["date"] + Environment.NewLine +
                                                                            r["line"] + Environment.NewLine +
                                                                            Environment.NewLine
                                                );
                                            }
                                        }

                                        // Choosing Yes opens the log file with notepad.exe.
                                        if (LandaroMessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            // This path must match where Log_files.create_log_file
                                            // placed the file: the application path, then log, the
                                            // folder name and the file name with ".txt".
                                            string file_path = GlobalCacheMenu.Instance._appPath + "log\\" + log_folder_name +
                                                                "\\" + log_file_name + ".txt";
                                            Process.Start("notepad.exe", file_path);
                                        }
                                    }

                                    // Clearing the file name means the next run fails the start
                                    // check until a file is chosen again.
                                    tbFileName.Text = "";
                                    // Reloads the grid through gb.da so that the updated counts
                                    // are shown.
                                    RefreshGrid(gb.da);
                                    _runWaitForm.SetLoaderText("Opretter optælling [SLUT][OK]", 500);
                                    // The form is closed after a delay of 1000 and then disposed.
                                    // The outer catch does the same when an error interrupts the
                                    // run.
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
                // The null-conditional calls cover errors thrown before any wait form was created.
                _runWaitForm?.CloseWaitForm(1000);
                _runWaitForm?.Dispose();
                // Uses the same file-name-style timestamp as the import log, with a fixed label
                // text and the exception.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                           "VareOptælling_new.cs btn_import_fil_Click (#FULL)", ex);
            }
        }
    }
}
