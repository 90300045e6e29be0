using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Parameters;
using System.Data.Common;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using System.Data.Entity;
using static Landaro.Utilities.ProductTools;
using static Landaro.Utilities.ProductEnities;
using static Landaro.ImportDef.Class1;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Vare
{
    public partial class InventoryCount : Form
    {
        /// <summary>
        /// Validates the inputs, loads the definition and file, builds update rows, writes them
        /// back and then logs and reports lines that could not be imported; any exception that
        /// escapes ends in the outer catch, which hides the wait form and sends an error log.
        /// </summary>
        private void AddFileData()
        {
            try
            {

                // Fresh tables on every run so settings, file data and mappings from a previous
                // import cannot leak in; _dtReturn and _dtColumnSettings stay null unless their
                // definition parts are present, and the guard before the import checks exactly
                // that.
                _dtFileSetting = new DataTable();
                _dtReturn = null;
                _dtColumnSettings = null;

                string Error = "";

                // Both checks run before anything is shown, so the user sees every missing input
                // in one message; when only one fails the other string is empty and just adds a
                // blank line.
                if (cbLevValgt.ActiveRow == null)
                    Error = "Der skal være valgt en Import filtype!";
                string Error2 = "";
                if (string.IsNullOrEmpty(tbFileName.Text))
                    Error2 = Error2 + "Der skal være valgt en Import fil!";
                if (!string.IsNullOrEmpty(Error + Error2))
                {
                    LandaroMessageBox.Show(Error + Environment.NewLine + Error2, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Default separator when the settings choose none; in this method it is only
                    // used to rebuild raw lines for the error log.
                    char mySeperater = ';';
                    int id_to_update;
                    object ct = cbLevValgt.ActiveRow.Cells["id"].Value;
                    // A non-numeric or empty id leaves id_to_update at 0, which is passed to the
                    // lookup as it is.
                    int.TryParse(Convert.ToString(ct), out id_to_update);
                    // Only the first row of the result is used; no rows means the method ends
                    // without a message.
                    DataTable restable = DBImportDefFunc.GetImportDefBy_id(id_to_update, "");
                    if (restable.Rows.Count > 0)
                    {
                        // The settings are a serialized DataTable stored as bytes; they are
                        // wrapped in a MemoryStream and read back with ReadXml.
                        if (restable.Rows[0]["ImportSettingFile"] != DBNull.Value)
                        {
                            //Read file from DB
                            byte[] mySetting = (Byte[])restable.Rows[0]["ImportSettingFile"];
                            SettingStream = new System.IO.MemoryStream(mySetting);
                            _dtFileSetting.ReadXml(SettingStream);
                            // An empty settings table stops the CSV from being read, so _dtReturn
                            // stays null and the import block below is skipped after this message.
                            if (_dtFileSetting.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                            {
                                //Opsætning til CSV filer
                                int typesCSV;
                                // TypeSCV is read as text and parsed; an unparsable value gives 0,
                                // and any value that matches none of the three cases keeps ';'.
                                int.TryParse(_dtFileSetting.Rows[0]["TypeSCV"].ToString(), out typesCSV);
                                switch (typesCSV)
                                {
                                    case (int)Landaro.Utilities.TypesCSV.Komma:
                                        mySeperater = ',';
                                        break;
                                    case (int)Landaro.Utilities.TypesCSV.Semikolon:
                                        mySeperater = ';';
                                        break;
                                    case (int)Landaro.Utilities.TypesCSV.Tabstop:
                                        mySeperater = '\t';
                                        break;
                                    default:
                                        break;
                                }

                                //Har filen særskilt handling
                                if (_dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                                {
                                    //Create the Databale to Read the file 
                                    byte[] myFile = (Byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                                    // The action settings are a second serialized table stored
                                    // inside the file settings row.
                                    SettingStream = new System.IO.MemoryStream(myFile);
                                    // When the action table comes back empty the file is not read,
                                    // so the import is skipped after the message.
                                    _dtHandling.ReadXml(SettingStream);
                                    if (_dtHandling.Rows.Count == 0)
                                        LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    else
                                    {
                                        // Unboxing the column to ImportFileTypes needs the stored
                                        // value to have the enum's underlying type; only CSV is
                                        // read, so any other file type leaves _dtReturn null and
                                        // the import block does nothing.
                                        if ((Landaro.Utilities.ImportFileTypes)restable.Rows[0]["ImportFileType"] == ImportFileTypes.CSV)
                                        {
                                            // The returned table must hold columns named like the
                                            // FromFeltNavn values, because every line is read by
                                            // those names below.
                                            _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                        }
                                    }

                                }
                                else //No special Action
                                {
                                    // Same CSV read as above, for definitions without action
                                    // settings.
                                    if ((Landaro.Utilities.ImportFileTypes)restable.Rows[0]["ImportFileType"] == ImportFileTypes.CSV)
                                        //Read data 
                                        _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                            }

                        }

                        //Get kolonne opsætning
                        if (restable.Rows[0]["ImportDefFile"] != System.DBNull.Value)
                        {
                            //Create the Databale 
                            _dtColumnSettings = new DataTable();
                            // Column mappings: each row pairs a file column (FromFeltNavn) with a
                            // target field (ToFeltNavn) and carries the DataToColoumn and
                            // ActionColoumn flags.
                            byte[] mycols = (Byte[])restable.Rows[0]["ImportDefFile"];
                            SettingStream = new System.IO.MemoryStream(mycols);
                            _dtColumnSettings.ReadXml(SettingStream);
                            // An empty mapping table only warns here; the guard below then skips
                            // the import because it requires mapping rows.
                            if (_dtColumnSettings.Rows.Count == 0)
                                LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        //import to database
                        using (db_conn g = new db_conn())
                        {
                            // The import runs only with at least one file line and one mapping
                            // row; otherwise nothing is written and the wait form is never
                            // created.
                            if ((_dtReturn != null) && (_dtColumnSettings != null) && (_dtReturn.Rows.Count > 0) && (_dtColumnSettings.Rows.Count > 0))
                            {
                                //Wait_form START
                                _runWaitForm = new WaitFormSmall();
                                // The wait form exists only from here on, which is why the outer
                                // catch uses null-conditional calls on it.
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Opretter vare [START]", 500);
                                // i counts processed lines for the progress display.
                                int i = 0;
                                //Hold info om fejl på kollone og den rå string for hvert felt.
                                _dtNotValRow = ImportFileFunc.dt_NotValRows_ad_columns();

                                //Clear all rows in _dtimport data
                                _dtImport_upd.Rows.Clear();
                                // Both batches are emptied before the loop so rows from an earlier
                                // import are not written again.
                                _dtImport_insert.Rows.Clear();

                                // The Entity Framework context gets a connection string tagged
                                // with the form name and method name.
                                using (LandaroInventoryEntities aie = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", this.Name + ": " + "AddFileData")))
                                {
                                    List<InvenSum> _list_InvenSum = aie.InvenSum
                                        .Where(w => w.Company == GlobalVar.ActiveId)
                                        .ToList<InvenSum>();

                                    // Each file line is handled in its own try block, so one
                                    // failing line is reported and skipped without stopping the
                                    // import unless the user cancels.
                                    foreach (DataRow _row in _dtReturn.Rows)
                                    {
                                        //Temp stor current linieid 
                                        string _CurrentProductNo = "";

                                        // _FileVareNr keeps the raw value from the file for
                                        // messages, while _CurrentProductNo is only set when the
                                        // product lookup succeeds and drives all further
                                        // processing.
                                        string _FileVareNr = "";
                                        string fcode = "";
                                        string _optaltantal_varenr = "";
                                        string _Beholdning = "";
                                        // Starting value for the counted time; a mapped OptaltTid
                                        // that fails to parse sets it to DateTime.MinValue,
                                        // because TryParse always overwrites its out value.
                                        DateTime OptaldTid = new DateTime(1753, 1, 1);
                                        bool moveon = true;

                                        try
                                        {
                                            // i starts at 0 and grows once per visited line, so it
                                            // is below the row count for every line the foreach
                                            // reaches.
                                            if (i < _dtReturn.Rows.Count)
                                            {
                                                i++;

                                                // Updates the wait form's progress counter with the
                                                // current line and the total, e.g. 3 of 120.
                                                wait_form.set_counter(i, _dtReturn.Rows.Count, ref _runWaitForm, ">", "");

                                                // _brugerLok is the location given in the file and
                                                // _styresLok the product's own location from the
                                                // product register; both stay 0 when absent or
                                                // unparsable.
                                                int _brugerLok = 0;
                                                int _styresLok = 0;

                                                bool _brugerLok_exists = false;

                                                //Get VareNr to update
                                                foreach (DataRow myDataRow in _dtColumnSettings.Rows)
                                                {
                                                    // Every mapping row is checked for every file line,
                                                    // so the order of the mapping rows decides which
                                                    // value wins when two rows target the same field.
                                                    string fName = myDataRow["FromFeltNavn"].ToString();
                                                    string tName = myDataRow["ToFeltNavn"].ToString();

                                                    // Either the item number or the barcode column
                                                    // identifies the product through the same lookup; if
                                                    // both are mapped, the later mapping row overwrites
                                                    // _FileVareNr, while _CurrentProductNo keeps the
                                                    // last successful lookup.
                                                    if ((tName == "VareNr") || (tName == "Barstk"))
                                                    {
                                                        if ((bool)myDataRow["DataToColoumn"] == true)
                                                        {
                                                            _FileVareNr = _row[fName].ToString();
                                                            // A null result leaves _CurrentProductNo empty,
                                                            // which routes the line to the product-register
                                                            // error below.
                                                            product_static_list theProduct = GetStaticProductByNo(_FileVareNr, false, "InventoryCount: AddFileData");
                                                            if (theProduct != null)
                                                            {
                                                                // The product's Lokation is converted through a
                                                                // string, so a null or non-numeric value ends up as
                                                                // 0.
                                                                int.TryParse(Convert.ToString(theProduct.Lokation), out _styresLok);
                                                                _CurrentProductNo = theProduct.VareNr;
                                                            }
                                                        }
                                                    }

                                                    if (tName == "Lokation")
                                                    {
                                                        if ((bool)myDataRow["DataToColoumn"] == true)
                                                        {
                                                            // Marks that the file carries locations at all, even
                                                            // when this line's value is empty or 0; that changes
                                                            // how set_location is chosen and how earlier lines
                                                            // are matched.
                                                            _brugerLok_exists = true;
                                                            int.TryParse(Convert.ToString(_row[fName]), out _brugerLok);
                                                        }
                                                    }

                                                    if (tName == "OptaltAntal")
                                                    {
                                                        if ((bool)myDataRow["DataToColoumn"] == true)
                                                        {
                                                            string sOptaltAntal = _row[fName].ToString();
                                                            _optaltantal_varenr = sOptaltAntal;
                                                        }
                                                    }

                                                    if (tName == "Beholdning")
                                                    {
                                                        if ((bool)myDataRow["DataToColoumn"] == true)
                                                        {
                                                            string sBeholdning = _row[fName].ToString();
                                                            _Beholdning = sBeholdning;
                                                        }
                                                    }

                                                    if (tName == "OptaltTid")
                                                    {
                                                        if ((bool)myDataRow["DataToColoumn"] == true)
                                                        {
                                                            string sOptaltTid = _row[fName].ToString();
                                                            DateTime.TryParse(Convert.ToString(sOptaltTid), out OptaldTid);
                                                        }
                                                    }

                                                    // The action column is independent of the target
                                                    // field, so one file column can both feed a field
                                                    // and supply fcode.
                                                    if ((bool)myDataRow["ActionColoumn"])
                                                        fcode = _row[fName].ToString();
                                                }


                                                if (!string.IsNullOrEmpty(_CurrentProductNo))
                                                {
                                                    // RowFilter is set on the table's DefaultView
                                                    // itself, so the filter stays on that view after
                                                    // this line; ToTable copies only the matching rows
                                                    // into a new table.
                                                    DataView dv_thisVareNr = _dt_inven_counting.DefaultView;
                                                    // Single quotes are doubled so a number like 12'A
                                                    // stays inside the quoted filter literal.
                                                    dv_thisVareNr.RowFilter = "VareNr = '" + _CurrentProductNo.Replace("'", "''") + "'"; // query example = "id = 10"
                                                    DataTable dt_thisVareNr = dv_thisVareNr.ToTable();

                                                    // The new row is created up front but is only added
                                                    // to the batch when the product is in the counting
                                                    // and not merged into an existing batch row.
                                                    DataRow importrow = _dtImport_upd.NewRow();

                                                    Decimal IAntal;
                                                    IAntal = 0;

                                                    // set_location stays 0 when the file has no location
                                                    // column; the merge and copy steps below then use
                                                    // the counting row's location instead.
                                                    int set_location = 0;

                                                    if (_brugerLok_exists)
                                                    {
                                                        // Order of precedence: location from the file, then
                                                        // the product's own location, then the inventory
                                                        // default. Example: the file gives 0 and the product
                                                        // has 7, so 7 is used; if both are 0 the default
                                                        // location is used.
                                                        if (_brugerLok > 0)
                                                            set_location = _brugerLok;
                                                        else if (_styresLok > 0)
                                                            set_location = _styresLok;
                                                        else
                                                            set_location = inventory_settings.default_location;
                                                    }

                                                    // Lokation is compared as text, so set_location is
                                                    // converted with ToString to match the string values
                                                    // in the batch table.
                                                    bool varenr_present = _dtImport_upd.AsEnumerable().Any(row => _CurrentProductNo == row.Field<String>("VareNr"));
                                                    bool varenr_Lokation_present = _dtImport_upd.AsEnumerable().Any(row => _CurrentProductNo == row.Field<String>("VareNr") && set_location.ToString() == row.Field<String>("Lokation"));

                                                    // Without a location column a product is merged by
                                                    // number alone; with one, the same number at another
                                                    // location becomes a separate batch row.
                                                    if (((!_brugerLok_exists) && (varenr_present)) || ((_brugerLok_exists) && (varenr_Lokation_present)))
                                                    {
                                                        DataRow myDataRow = null;

                                                        // With a file location the batch row is found by
                                                        // number and set_location, and without one by number
                                                        // and the location of the first counting row;
                                                        // First() throws when nothing matches, and the
                                                        // per-line catch reports that.
                                                        if (_brugerLok_exists)
                                                        {
                                                            //Hvis lokation findes i filen
                                                            //Så ledes produktet med bruger lokationen
                                                            myDataRow = _dtImport_upd.AsEnumerable()
                                                               .Where(myRow => myRow.Field<String>("VareNr") == _CurrentProductNo && myRow.Field<String>("Lokation") == set_location.ToString()).First();
                                                        }
                                                        else
                                                        {
                                                            //Hvis lokation ikke findes i import fil, finder vi produktet på dets ordinær lokation (normalt den først der er fundet).
                                                            myDataRow = _dtImport_upd.AsEnumerable()
                                                               .Where(myRow => myRow.Field<String>("VareNr") == _CurrentProductNo && myRow.Field<String>("Lokation") == dt_thisVareNr.Rows[0]["Lokation"].ToString()).First();
                                                        }

                                                        // IAntal keeps the quantity already collected in the
                                                        // batch row before the file values are applied to
                                                        // it.
                                                        decimal.TryParse(myDataRow["OptaltAntal"].ToString(), out IAntal);
                                                        // DataFromFileToDataRow gets the file line, the
                                                        // batch row, the mappings and the error table; the
                                                        // OptaltAntal it leaves in the row is read back
                                                        // below and added to the saved quantity.
                                                        moveon = ImportFileFunc.DataFromFileToDataRow(_row, myDataRow, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.Inventory);

                                                        Decimal OptaltAntal;
                                                        OptaltAntal = 0;
                                                        decimal.TryParse(myDataRow["OptaltAntal"].ToString(), out OptaltAntal);

                                                        myDataRow["VareNr"] = _CurrentProductNo;
                                                        // Quantities of repeated lines add up: a first line
                                                        // counting 5 and a later line for the same product
                                                        // and location counting 3 leave 8 in the batch row.
                                                        // VareNr is written back so the row holds the
                                                        // product's own number even when the file held a
                                                        // barcode.
                                                        myDataRow["OptaltAntal"] = OptaltAntal + IAntal;
                                                    }
                                                    else
                                                    {

                                                        // A product that exists in the register but has no
                                                        // row in this counting is logged instead of
                                                        // imported.
                                                        if (dt_thisVareNr.Rows.Count > 0)
                                                        {
                                                            // IAntal now holds the quantity already counted in
                                                            // the database, so the file quantity is added to it
                                                            // rather than replacing it: a counted 4 plus a file
                                                            // line of 6 gives 10.
                                                            decimal.TryParse(dt_thisVareNr.Rows[0]["OptaltAntal"].ToString(), out IAntal);

                                                            // Every field is copied from the counting row, so
                                                            // the staging table gets complete rows and the
                                                            // UPDATE writes back the existing values for fields
                                                            // the file does not map.
                                                            importrow["Company"] = dt_thisVareNr.Rows[0]["Company"];
                                                            importrow["VareNr"] = dt_thisVareNr.Rows[0]["VareNr"];
                                                            importrow["Barstk"] = dt_thisVareNr.Rows[0]["Barstk"];
                                                            importrow["BarKolli"] = dt_thisVareNr.Rows[0]["BarKolli"];
                                                            importrow["StkInKolli"] = dt_thisVareNr.Rows[0]["StkInKolli"];
                                                            importrow["Betegnelse"] = dt_thisVareNr.Rows[0]["Betegnelse"];
                                                            importrow["Beholdning"] = dt_thisVareNr.Rows[0]["Beholdning"];
                                                            importrow["Klargjort"] = dt_thisVareNr.Rows[0]["Klargjort"];
                                                            importrow["OptaltAntal"] = dt_thisVareNr.Rows[0]["OptaltAntal"];
                                                            importrow["OptaltTid"] = dt_thisVareNr.Rows[0]["OptaltTid"];
                                                            importrow["Opdateret"] = dt_thisVareNr.Rows[0]["Opdateret"];
                                                            importrow["ScannerId"] = dt_thisVareNr.Rows[0]["ScannerId"];
                                                            importrow["ScanTime"] = dt_thisVareNr.Rows[0]["ScanTime"];

                                                            // A null cost price becomes 0.
                                                            importrow["KostPris"] = dt_thisVareNr.Rows[0]["KostPris"] == DBNull.Value ? 0 : dt_thisVareNr.Rows[0]["KostPris"];

                                                            // The UPDATE below matches on VareNr and Lokation,
                                                            // so a file location that the product has no
                                                            // counting row for updates nothing.
                                                            if (_brugerLok_exists)
                                                                importrow["Lokation"] = set_location;
                                                            else
                                                                importrow["Lokation"] = dt_thisVareNr.Rows[0]["Lokation"];

                                                            // Same file-to-row call as for merged rows; the
                                                            // OptaltAntal it leaves is added to the counted
                                                            // quantity next.
                                                            moveon = ImportFileFunc.DataFromFileToDataRow(_row, importrow, _dtColumnSettings, _dtFileSetting, ref _dtNotValRow, ImportDefType.Inventory);

                                                            Decimal OptaltAntal;
                                                            OptaltAntal = 0;
                                                            decimal.TryParse(importrow["OptaltAntal"].ToString(), out OptaltAntal);

                                                            importrow["VareNr"] = _CurrentProductNo;
                                                            importrow["OptaltAntal"] = OptaltAntal + IAntal;

                                                            // Only rows that reach this point enter the batch;
                                                            // later lines with the same key are merged into this
                                                            // row by the branch above.
                                                            _dtImport_upd.Rows.Add(importrow);
                                                        }
                                                        else
                                                        {
                                                            string _produktLog = "";
                                                            // For the log, the raw line is rebuilt by joining
                                                            // every cell with the file's separator; Trim and
                                                            // TrimEnd then drop trailing separators, so cells A,
                                                            // B and an empty one give "A;B;;" and then "A;B".
                                                            for (int row_var = 0; row_var < _row.ItemArray.Length; row_var++)
                                                                _produktLog = _produktLog + _row[row_var] + mySeperater;
                                                            _produktLog = _produktLog.Trim().TrimEnd(mySeperater);

                                                            moveon = false;
                                                            // Error row layout is raw line, item number from the
                                                            // file, description and time; moveon is set to false
                                                            // for this line.
                                                            _dtNotValRow.Rows.Add(_produktLog, _FileVareNr, "Varenr fra filen.: " + _FileVareNr + Environment.NewLine + "Beskrivelse: Varenummer findes ikke i optællingen ", DateTime.Now);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Unknown product: logged the same way as above,
                                                    // with a description saying the number is not in the
                                                    // product register.
                                                    string _produktLog = "";
                                                    string Beskrivelse = "";

                                                    for (int row_var = 0; row_var < _row.ItemArray.Length; row_var++)
                                                    {
                                                        _produktLog = _produktLog + _row[row_var] + mySeperater;
                                                    }
                                                    _produktLog = _produktLog.Trim().TrimEnd(mySeperater);

                                                    moveon = false;
                                                    Beskrivelse = "Varenr fra filen.: " + _FileVareNr + Environment.NewLine + "Beskrivelse: Varenummer findes ikke i produktkartotek ";
                                                    _dtNotValRow.Rows.Add(_produktLog, _FileVareNr, Beskrivelse, DateTime.Now);
                                                }
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The user decides for each failing line: OK goes on
                                            // with the next line, Cancel stops the loop, and the
                                            // lines gathered so far are still written below.
                                            if (LandaroMessageBox.Show(_CurrentProductNo + " fejlede med følgende meddelse: " + ex.Message + "\nTryk OK for at forsætte kørsel!", "www.landaro.dk", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Writing happens only when the loop produced rows in one of
                                    // the batches.
                                    if (_dtImport_upd.Rows.Count > 0 || _dtImport_insert.Rows.Count > 0)
                                    {
                                        // A separate connection is opened here and closed after
                                        // both writes.
                                        SqlConnection sqlCon = new SqlConnection(GlobalVar.ConnectionString);
                                        sqlCon.Open();
                                        using (SqlConnection mydb_conn_aa = new SqlConnection(GlobalVar.ConnectionString))
                                        {
                                            // Insert rows are bulk-copied straight into
                                            // inven_counting over their own connection.
                                            if (_dtImport_insert.Rows.Count > 0)
                                            {
                                                //BULK: INSERT START
                                                SqlCommand sc_insert = new SqlCommand("", mydb_conn_aa);

                                                try
                                                {
                                                    using (SqlConnection mydb_conn = new SqlConnection(GlobalVar.ConnectionString))
                                                    {
                                                        mydb_conn.Open();
                                                        using (SqlBulkCopy copy = new SqlBulkCopy(mydb_conn))
                                                        {
                                                            // Allows 660 seconds for the copy.
                                                            copy.BulkCopyTimeout = 660;
                                                            copy.DestinationTableName = @"inven_counting";
                                                            // With no column mappings SqlBulkCopy matches source
                                                            // and destination columns by position, so the batch
                                                            // table's column order must match inven_counting.
                                                            copy.WriteToServer(_dtImport_insert);
                                                            copy.Close();
                                                        }
                                                        mydb_conn.Close();
                                                    }
                                                }
                                                catch (Exception mye)
                                                {
                                                    // The failure message lists the id and VareNr of
                                                    // every insert row.
                                                    string dataPrint = "";
                                                    foreach (DataRow printRow in _dtImport_insert.Rows)
                                                        dataPrint += "id: " + printRow["id"].ToString() + " VareNr: " + printRow["VareNr"].ToString() + " \n\r ";

                                                    LandaroMessageBox.Show("BULK: INSERT: " + mye.Message + " \n\r " + dataPrint);
                                                    Console.WriteLine(mye.Message);
                                                    // Clearing the update batch after a failed insert
                                                    // means the update step below is skipped.
                                                    _dtImport_upd.Rows.Clear();
                                                }
                                                finally
                                                {
                                                    // The insert batch is emptied whether the copy
                                                    // worked or not.
                                                    _dtImport_insert.Rows.Clear();
                                                    mydb_conn_aa.Close();
                                                }
                                                //BULK: INSERT END
                                            }

                                            if (_dtImport_upd.Rows.Count > 0)
                                            {
                                                SqlCommand sc_update = new SqlCommand("", mydb_conn_aa);

                                                //BULK: UPDATE START
                                                try
                                                {
                                                    // mydb_conn_aa was created unopened above and is
                                                    // opened only here.
                                                    mydb_conn_aa.Open();

                                                    // Drops any leftover staging table for this company
                                                    // and recreates it empty with inven_counting's
                                                    // columns; SELECT INTO with a condition that is
                                                    // never true copies the structure but no rows. The
                                                    // company id in the name gives each company its own
                                                    // staging table.
                                                    sc_update.CommandText = "IF OBJECT_ID('dbo.Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + "', 'U') IS NOT NULL DROP TABLE dbo.Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + ";" + "  Select * Into Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + " From inven_counting Where 1 = 2";
                                                    sc_update.ExecuteNonQuery();

                                                    // Same positional column matching as the insert, so
                                                    // _dtImport_upd's columns must line up with
                                                    // inven_counting.
                                                    using (SqlBulkCopy copy = new SqlBulkCopy(mydb_conn_aa))
                                                    {
                                                        copy.BulkCopyTimeout = 660;
                                                        copy.DestinationTableName = @"Tmp_inven_counting_" + GlobalVar.ActiveId.ToString();
                                                        copy.WriteToServer(_dtImport_upd);
                                                        copy.Close();
                                                    }
                                                    // One batch updates every counting row of the active
                                                    // company whose VareNr and Lokation both match a
                                                    // staging row, sets Opdateret to 1 and drops the
                                                    // staging table; Company and Beholdning are not in
                                                    // the SET list, so they keep their database values.
                                                    string sqlUpdate = "UPDATE T SET T.[Barstk] = Temp.[Barstk], " +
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
                                                                        "FROM " +
                                                                        "inven_counting T INNER JOIN Tmp_inven_counting_" + GlobalVar.ActiveId.ToString() + " Temp " +
                                                                        "ON T.[VareNr] = Temp.[VareNr] " +
                                                                        "WHERE T.Company = " + GlobalVar.ActiveId.ToString() + " " +
                                                                        "AND T.[Lokation] = Temp.[Lokation]; " +
                                                                        "DROP TABLE Tmp_inven_counting_" + GlobalVar.ActiveId.ToString();

                                                    // 5 * 60 gives 300 seconds for the update batch.
                                                    sc_update.CommandTimeout = 5 * 60; // 5 minuter.
                                                    sc_update.CommandText = sqlUpdate;
                                                    sc_update.ExecuteNonQuery();
                                                }
                                                catch (Exception mye)
                                                {
                                                    // If the failure comes after the staging table was
                                                    // created it stays behind, and the next run's IF
                                                    // OBJECT_ID check drops it first.
                                                    LandaroMessageBox.Show("BULK: UPDATE: " + mye.Message);
                                                    _dtImport_upd.Rows.Clear();
                                                }
                                                finally
                                                {
                                                    // Cleared in every case so a later run starts empty.
                                                    _dtImport_upd.Rows.Clear();
                                                    mydb_conn_aa.Close();
                                                }
                                            }


                                            //BULK: UPDATE END
                                        }
                                        sqlCon.Close();

                                        // Both batches are emptied again, which also covers the
                                        // case where neither write branch ran.
                                        _dtImport_upd.Rows.Clear();
                                        _dtImport_insert.Rows.Clear();

                                    }

                                    // Lines that failed are written to a log file, and the user is
                                    // offered to open it.
                                    if (_dtNotValRow.Rows.Count > 0)
                                    {
                                        string LogArea = "Inventory";
                                        // The file name is "err_" plus the current time with
                                        // slashes and spaces turned into underscores and colons
                                        // removed; other characters of the culture's date format
                                        // stay as they are.
                                        string LogFileNavn = "err_" + DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                                        using (var Logfil = Log_files.create_log_file(LogArea, LogFileNavn, ""))
                                        {
                                            foreach (DataRow Row in _dtNotValRow.Rows)
                                            {
                                                // Each entry holds the error text, the time and the
                                                // raw line, followed by a blank line.
                                                Log_files.write_line(Logfil, "Error: " + Environment.NewLine + Row["error"] + Environment.NewLine + "Tidspunkt: " + Row["date"] + Environment.NewLine + Row["line"] + Environment.NewLine + Environment.NewLine);
                                            }
                                        }

                                        // Answering Yes opens the log in Notepad.
                                        if (LandaroMessageBox.Show("Ikke alle data blev importeret. Klik OK for at se log fil.", "Fejl i data import", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            // The path is built as the application path plus
                                            // log\<area>\<name>.txt from the same area and name
                                            // used to create the file.
                                            string fullpath = GlobalCacheMenu.Instance._appPath + @"log\" + LogArea + @"\" + LogFileNavn + ".txt";
                                            System.Diagnostics.Process.Start("notepad.exe", fullpath);
                                        }
                                    }

                                    // Clearing the file name means another run needs a new file
                                    // selection.
                                    tbFileName.Text = "";
                                    // Reloads the grid through the connection opened for the
                                    // import block.
                                    RefreshGrid(g.da);
                                    // Ends the wait form once the work is done.
                                    _runWaitForm.SetLoaderText("Opretter optælling [SLUT][OK]", 500);
                                    _runWaitForm.CloseWaitForm(1000);
                                    _runWaitForm.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // The null-conditional calls cover failures that happen before the wait form
                // exists.
                _runWaitForm?.CloseWaitForm(1000);
                _runWaitForm?.Dispose();
                // The exception goes to the error log mail, and this catch shows the user no
                // message.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOptælling_new.cs btn_import_fil_Click (#FULL)", exp, "");
            }
        }

        /// <summary>
        /// Same validation as AddFileData, but loading, matching and writing are handed to
        /// ImportFileFunc.AddFileData with the file name, settings table, counting table,
        /// definition id and separator; afterwards only the grid is refreshed.
        /// </summary>
        private void AddFileData_NEW()
        {
            try
            {

                _dtFileSetting = new DataTable();

                string Error = "";

                if (cbLevValgt.ActiveRow == null)
                    Error = "Der skal være valgt en Import filtype!";
                string Error2 = "";
                // When a file is chosen its path is stored in FileName, which is what gets passed
                // on.
                if (string.IsNullOrEmpty(tbFileName.Text))
                    Error2 = Error2 + "Der skal være valgt en Import fil!";
                else
                    FileName = tbFileName.Text;
                if (!string.IsNullOrEmpty(Error + Error2))
                {
                    LandaroMessageBox.Show(Error + Environment.NewLine + Error2, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    char mySeperater = ';';
                    int id_to_update;
                    object ct = cbLevValgt.ActiveRow.Cells["id"].Value;
                    // A non-numeric id gives 0, which is passed on as it is.
                    int.TryParse(Convert.ToString(ct), out id_to_update);

                    // The separator passed is always ';' here, since this method reads no settings
                    // of its own.
                    Landaro.Functions.ImportFileFunc.AddFileData(FileName, _dtFileSetting, _dt_inven_counting, id_to_update, mySeperater, true);

                    // A new db_conn is opened only for the refresh.
                    using (db_conn g = new db_conn())
                    {
                        RefreshGrid(g.da);
                    }
                }
            }
            catch (Exception exp)
            {
                // Same cleanup as in AddFileData: null-conditional calls, then the error log mail.
                _runWaitForm?.CloseWaitForm(1000);
                _runWaitForm?.Dispose();
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOptælling_new.cs btn_import_fil_Click (#FULL)", exp, "");
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Asks for stock locations and product lists in InvenGetStockLocation_promt, copies the
        /// dialog's results into form fields, and then runs AddFileData between two grid refreshes.
        /// </summary>
        private void btn_import_fil_Click_Org(object sender, EventArgs e)
        {
            // The db_conn lives for the whole click, so both refreshes use it.
            using (db_conn g = new db_conn())
            {
                string Error = "";

                if (cbLevValgt.ActiveRow == null)
                    Error = "Der skal være valgt en Import filtype!";

                string Error2 = "";

                if (String.IsNullOrEmpty(tbFileName.Text)) 
                    Error2 = Error2 + "Der skal være valgt en Import fil!";

                if (!String.IsNullOrEmpty(Error + Error2))
                {
                    LandaroMessageBox.Show(Error + Environment.NewLine + Error2, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //Hæv formen for at hente lokationer
                    InvenGetStockLocation_promt frm_stock_location = new InvenGetStockLocation_promt();
                    // The dialog receives the profile combo itself and the chosen file path.
                    frm_stock_location.ImportProfile = cbLevValgt;
                    frm_stock_location.FileName = tbFileName.Text;

                    // Cancelling the dialog ends the click without importing.
                    if (frm_stock_location.ShowDialog() == DialogResult.OK)
                    {
                        // FileName is taken from the dialog, but AddFileData reads
                        // tbFileName.Text, not FileName.
                        FileName = frm_stock_location.FileName;
                        list_location_ids = frm_stock_location.list_location_ids;
                        int_list_location_ids = frm_stock_location.int_list_location_ids;
                        cbx_without_location = frm_stock_location.cbx_without_location.Checked;
                        // Draft flags: no restore, no query selection, update the existing draft.
                        cb_restore_draft = false;
                        cb_Select_from_Query = false;
                        cb_update_draft = true;

                        // Turns off the group for existing data once the dialog has been
                        // confirmed.
                        ugb_existing_data_Enabled = false;

                        // Lists and settings gathered by the dialog are handed over, so the form
                        // works on the same data the dialog loaded.
                        list_products = frm_stock_location.list_products;
                        list_invenSum = frm_stock_location.list_invenSum;
                        list_inven_counting = frm_stock_location.list_inven_counting;
                        _dsInvenRegCalculate_settings = frm_stock_location._dsInvenRegCalculate_settings;

                        // close_form_ok runs before the first refresh and before the import.
                        close_form_ok();

                        RefreshGrid(g.da);

                        // AddFileData repeats the validation and uses cbLevValgt's active row and
                        // tbFileName.Text.
                        AddFileData();

                        // The second refresh shows the imported counts.
                        RefreshGrid(g.da);
                    }
                    // Forms shown with ShowDialog are not disposed when they close, so Dispose is
                    // called here whatever the dialog returned.
                    frm_stock_location.Dispose();
                }
            }
        }
    }
}
