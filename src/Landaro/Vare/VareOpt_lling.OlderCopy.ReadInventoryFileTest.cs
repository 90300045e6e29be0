/*
 * Handles the stock-count screen: it loads counts from a comma-delimited scanner file into the
 * inven_counting table, and separately imports a CSV using setup stored on the selected cbLevValgt
 * row. ReadInventoryFileTest parses the file into a six-column table, adds each line's quantity to
 * the matching inventory row and writes that row back. Lines with no match stay in ultraGrid1 so
 * they can be printed. The gridVare handlers derive the highlight, the time text and Diff for each
 * row, and they flag manual edits so those edits follow the same Diff rule. The buPreben buttons
 * work in sequence over the shared field _dtReturn: buPrebenVare fills it, buPreben1 and buPreben2
 * check and process it, and buPreben4 ends the sequence by disabling all three.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.Printing;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.GemDocuments;
using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Functions;
using Landaro.Vare; 

namespace Landaro.Vare
{
    public partial class VareOptælling : System.Windows.Forms.Form
    {                
        /// <summary>
        /// Runs as each grid row is initialised and derives display values from its data: a yellow
        /// background for updated rows, a short time string from OptaltTid, and Diff. Diff is the
        /// count minus the stock only for updated rows with nonzero stock. With stock 10 and a
        /// count of 7 it is -3, and with a count of 0 it is -10. An unupdated row with nonzero
        /// stock gets 0. A row with zero stock takes its count as Diff, whatever Opdateret holds.
        /// </summary>
        private void gridVare_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
         
            // Opdateret must hold a bool, because the unboxing cast fails on DBNull or on any
            // other type.
            if ((bool)e.Row.Cells["Opdateret"].Value == true)
            {
                e.Row.Appearance.BackColor = System.Drawing.Color.Yellow;
            }

            // A DBNull time gives an empty string here, so a row that was never counted keeps
            // OptaltTidStr unchanged. Parse uses the current culture.
            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                DateTime _tid1 = System.DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = _tid1.ToShortTimeString();
            }

            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0.00M)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value == true)
                {
                    try
                    {
                        // The count is converted from its text. A value that cannot be converted
                        // lands in the catch, which only reports the item number and leaves Diff
                        // as it was.
                        if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0.00M)
                        {
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) + Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                        }
                        else
                        {
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                        }
                    }
                    catch 
                    {
                        MessageBox.Show("Fejl i denne linje: " + e.Row.Cells["VareNr"].Value.ToString());
                    }
                }
                else
                { e.Row.Cells["Diff"].Value = 0.00M; }
            }
            else
            {
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);
            }

        }

        /// <summary>
        /// Builds the empty in-memory shape for one scanner file: Type (up to 10 characters),
        /// Barcode (up to 50), Antal as a decimal, Dato and Tid as text, and Status for the match
        /// result. Type, Barcode, Antal and Dato reject DBNull, so callers must write an empty
        /// string rather than leave them unset. Tid and Status may be null. ReadInventoryFileTest
        /// relies on Barcode sitting at column index 1.
        /// </summary>
        private static DataTable CreateTableToOptaelling()
        {
            var _table1 = new DataTable();
            _table1.Clear();
            DataColumn _column1;
            DataColumn _column2;
            DataColumn _column3;
            DataColumn _column4;
            DataColumn _column5;
            DataColumn _column6;
            
            _column1 = new DataColumn("Type");
            _column1.DataType = Type.GetType("System.String");
            _column1.AllowDBNull = false;
            _column1.MaxLength = 10;
            _table1.Columns.Add(_column1);
         
            _column2 = new DataColumn("Barcode");
            _column2.DataType = Type.GetType("System.String");
            _column2.AllowDBNull = false;
            _column2.MaxLength = 50;
            _table1.Columns.Add(_column2);

            _column3 = new DataColumn("Antal");
            _column3.DataType = Type.GetType("System.Decimal");
            _column3.AllowDBNull = false;
            _table1.Columns.Add(_column3);

            _column4 = new DataColumn("Dato");
            _column4.DataType = Type.GetType("System.String");
            _column4.AllowDBNull = false;
            _column4.MaxLength = 100;
            _table1.Columns.Add(_column4);

            _column5 = new DataColumn("Tid");
            _column5.DataType = Type.GetType("System.String");
            _column5.AllowDBNull = true;
            _column5.MaxLength = 100;
            _table1.Columns.Add(_column5);

            _column6 = new DataColumn("Status");
            _column6.DataType = Type.GetType("System.String");
            _column6.AllowDBNull = true;
            _column6.MaxLength = 100;
            _table1.Columns.Add(_column6);
            
            return _table1;
        }

        /// <summary>
        /// Parses the scanner file, applies each line to inven_counting and returns the full parsed
        /// table. Each line's barcode is compared with VareNr and Barstk of every inventory row.
        /// The first match gets the quantity added to OptaltAntal, is flagged Opdateret with a
        /// count time, and is written back through DbFunctionsAll.DoUpdate. Lines without a match
        /// stay in a copy bound to ultraGrid1 with a status text, and buScannerFilErr ends up
        /// enabled only if such lines remain. A missing file only shows a message and returns the
        /// empty table.
        /// </summary>
        private DataTable ReadInventoryFileTest(string _fileToRead)
        {
            bool _found = false;

            System.Data.DataTable _dtScannerFile = new DataTable();
            System.Data.DataTable _DataSource;
            _dtScannerFile = CreateTableToOptaelling();

            if (System.IO.File.Exists(_fileToRead))
            {
                // Disabled up front, and re-enabled below only if some line finds no inventory
                // row.
                buScannerFilErr.Enabled = false; 
                
                // TextFieldParser splits the delimited lines and handles quoted fields. The
                // finally block closes it even when a line fails to convert.
                Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(_fileToRead);
                try
                {
                parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                parser.SetDelimiters(",");
                while (!parser.EndOfData)
                {
                    _found = false;

                    string _type = "";
                    string _barcode = "";
                    string _antal = "";
                    string _dato = "";
                    string _tid = "";
                    string _kilde = "";

                    //Processing row
                    string[] fields = parser.ReadFields();
                    // Three layouts are accepted. Three fields carry type, barcode and quantity
                    // with no date or time. Five fields add date and time. Six fields put another
                    // value before date and time. Any other field count leaves every string empty.
                    if (fields.Length == 3)
                    {
                        _type = fields[0];
                        _barcode = fields[1];
                        _antal = fields[2];
                        _dato = "";
                        _tid = "";
                    }
                    else if (fields.Length == 5)
                    {
                        _type = fields[0];
                        _barcode = fields[1];
                        _antal = fields[2];
                        _dato = fields[3];
                        _tid = fields[4];
                    }
                    else if (fields.Length == 6)
                    {
                        _type = fields[0];
                        _barcode = fields[1];
                        _antal = fields[2];
                        _kilde = fields[3];
                        _dato = fields[4];
                        _tid = fields[5];
                    }

                    System.Data.DataRow _dr = _dtScannerFile.NewRow();
                    _dr["Type"] = _type;
                    _dr["Barcode"] = _barcode;
                    // The conversion uses the current culture. An empty or non-numeric quantity
                    // throws here, which ends the load after the parser is closed.
                    _dr["Antal"] = Convert.ToDecimal(_antal);
                    _dr["Dato"] = _dato;
                    _dr["Tid"] = _tid;
                    _dr["Status"] = "";
                    _dtScannerFile.Rows.Add(_dr);
                    // Accepting after each add leaves every row Unchanged. The copy taken below
                    // therefore holds Unchanged rows, whose Delete only marks them and keeps their
                    // positions.
                    _dtScannerFile.AcceptChanges();
                }
                }
                finally
                {
                    parser.Close();
                }

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ optællingsfil ]..", 500);

                // The copy keeps the row order of _dtScannerFile, so current_rowint indexes the
                // same line in both tables.
                _DataSource = _dtScannerFile.Copy();
                bool _find = false;

                int counter = 0;
                int rowint = -1;
                int current_rowint = -1;
                // This is a nested scan: every scanned line walks the inventory rows until its
                // first match, so the cost grows with the number of lines times the number of
                // inventory rows.
                foreach (DataRow _row in _dtScannerFile.Rows)
                {
                    current_rowint++;
                    counter = counter + 1;
                    _runWaitForm.settext1("Behandler " + counter.ToString() + " af " + _dtScannerFile.Rows.Count.ToString() + " vare", 5);

                    _find = false;
                    rowint = -1;
                    foreach (DataRow _row1 in _ds_inven_counting.Tables["inven_counting"].Rows)
                    {
                        rowint = rowint + 1;

                        string _v1 = _row1["VareNr"].ToString();
                        // Both comparisons use column 1, the barcode, once against the item number
                        // and once against Barstk. Matching is exact string equality.
                        string _b1 = _row[1].ToString();
                        string _v2 = _row1["Barstk"].ToString();
                        string _b2 = _row[1].ToString();

                        if (_v1 == _b1 || _v2 == _b2)
                        {
                            DateTime _dti1;
                            try
                            {
                                // Date and time are joined, with slashes turned into dashes, and
                                // parsed in the current culture. An empty date or a parse failure
                                // falls back to the current time.
                                if (_row["Dato"].ToString() != "")
                                {
                                    _dti1 = Convert.ToDateTime(_row["Dato"].ToString().Replace("/", "-") + " " + _row["Tid"].ToString());
                                }
                                else
                                { _dti1 = DateTime.Now; }
                            }
                            catch 
                            { _dti1 = DateTime.Now; }

                            // This adds rather than replaces, so several lines for one item sum
                            // up: an existing 4 plus a scanned 3 gives 7. The current value must
                            // convert from its text.
                            _ds_inven_counting.Tables["inven_counting"].Rows[rowint]["OptaltAntal"] = Convert.ToDecimal(_ds_inven_counting.Tables["inven_counting"].Rows[rowint]["OptaltAntal"].ToString()) + Convert.ToDecimal(_row["Antal"].ToString());
                            _ds_inven_counting.Tables["inven_counting"].Rows[rowint]["Opdateret"] = true;                                
                            _ds_inven_counting.Tables["inven_counting"].Rows[rowint]["OptaltTid"] = _dti1;
                            _ds_inven_counting.Tables["inven_counting"].AcceptChanges();
                            // The write-back is done for each matched row, by its index in the
                            // table and keyed on the id column.
                            int result = DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], rowint, 1, true, "id");
                            // Because the row is Unchanged, Delete marks it Deleted without
                            // shifting later indexes, so current_rowint stays valid for the rest
                            // of the loop.
                            _DataSource.Rows[current_rowint].Delete();
                            _find = true;
                            // Only the first matching inventory row receives the line.
                            break;
                        }
                    }
                    if (!_find)
                    {
                        _DataSource.Rows[current_rowint]["Status"] = "Vare findes ikke!";
                        buScannerFilErr.Enabled = true;
                    }
                }
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // Removes the rows marked Deleted, so only unmatched lines remain for the grid.
                _DataSource.AcceptChanges();
                // Clearing the source before assigning forces the grid to rebind and to run its
                // layout handler on the new table.
                ultraGrid1.DataSource = null;
                ultraGrid1.DataSource = _DataSource;

                // Deciding again from the final count overrides the enabling done line by line
                // above.
                if (_DataSource.Rows.Count > 0)
                { buScannerFilErr.Enabled = true; }
                else if (_DataSource.Rows.Count == 0)
                { buScannerFilErr.Enabled = false; }


                // The connection lives only for the refresh, and the using block disposes of it
                // afterwards.
                using (db_conn _conn = new db_conn())
                {
                    RefreshGrid(_conn.da);
                }

                // Called only after every line has been applied and written back.
                FileFunc.movefile(_fileToRead);
            }
            else
            {
                MessageBox.Show("Der er intet at indlæse");
            }
            // Returns every parsed line, matched or not; only the filtered copy reaches the grid.
            return _dtScannerFile;

        }

        /// <summary>
        /// Takes the scanner file path from the inventory-checking setup, keeps it in
        /// _InventoryFile and loads the file when it exists. The success message follows any normal
        /// return from ReadInventoryFileTest, and an exception from it skips the message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            var _InventoryChecking = new DBInventory_checking();
            var _invCheck = new inventory_checking();
            _invCheck = _InventoryChecking.GetSetup();
            this._InventoryFile = _invCheck.InventoryFile;

            if (System.IO.File.Exists(_InventoryFile))
            {
                ReadInventoryFileTest(_InventoryFile);
                MessageBox.Show("Optælling er indlæst fra scanner!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Filen " + _InventoryFile + " findes ikke!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Flags any row the grid commits, so its highlight and Diff follow the updated-row rules
        /// in gridVare_InitializeRow.
        /// </summary>
        private void gridVare_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            e.Row.Cells["Opdateret"].Value = true;
        }
   
        /// <summary>
        /// Return drives editing of the count column, and Delete is swallowed for data rows.
        /// </summary>
        private void gridVare_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (gridVare.ActiveRow != null)
                {
                    if (gridVare.ActiveCell != null)
                    {
                        if (gridVare.ActiveCell.Column.Key == "OptaltAntal")
                        {
                            // A changed count is checked before the commit. Only numeric text
                            // below zero is rejected, with a message, and the row is then left
                            // uncommitted.
                            if (gridVare.ActiveCell.DataChanged)
                            {
                                bool _okTal1 = true;
                                if (ToolCase.IsNumeric(gridVare.ActiveCell.Text))
                                {
                                    if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                        _okTal1 = false;
                                }
                                if (!_okTal1)
                                    System.Windows.Forms.MessageBox.Show(gridVare.ActiveCell.Column.Key + " skal være et tal >= 0");
                                else
                                {
                                    // The flag and the time are set before CommitRow, so the
                                    // committed row carries both.
                                    gridVare.ActiveRow.Cells["Opdateret"].Value = true;
                                    gridVare.ActiveRow.Cells["OptaltTid"].Value = DateTime.Now;
                                    gridVare.PerformAction(UltraGridAction.CommitRow);
                                }
                            }
                            else
                            {
                                // Return on an unchanged count leaves edit mode and steps back one
                                // cell.
                                gridVare.PerformAction(UltraGridAction.ExitEditMode);
                                gridVare.PerformAction(UltraGridAction.PrevCell);
                            }
                        }
                    }
                    else
                    {
                        // When a row is active but no cell is, Return puts the Opdateret cell into
                        // edit mode.
                        gridVare.ActiveRow.Cells["Opdateret"].Activate();
                        gridVare.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (gridVare.ActiveRow != null)
                {
                    // Setting Handled keeps the Delete key from reaching the grid's own handling
                    // for rows with a real index.
                    if (gridVare.ActiveRow.Index != -1)
                        e.Handled = true;
                }
            }
        }     

        /// <summary>
        /// The dialog result is not checked. On cancel FileName stays empty, so the text box is
        /// cleared.
        /// </summary>
        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog _openFile = new OpenFileDialog();
            _openFile.ShowDialog(this);
            tbFileName.Text = _openFile.FileName;
        }

        /// <summary>
        /// Imports the file named in tbFileName, using setup stored as XML byte arrays on the
        /// selected cbLevValgt row. ImportSettingFile supplies the file settings. Its optional
        /// ActionSettings fills _dtHandling, which must then have rows for the CSV read to run on
        /// that path. Only the CSV import type produces rows; any other type leaves _dtReturn
        /// empty, and nothing is bound.
        /// </summary>
        private void buPrebenVare_Click(object sender, EventArgs e)
        {
            // Both tables are reset first so that an earlier import does not linger. An empty
            // _dtReturn is what keeps the grid unchanged when nothing was read.
            this._dtFileSetting = new DataTable();
            this._dtReturn = new DataTable();
            if (cbLevValgt.ActiveRow != null)
            {
                if (cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value != System.DBNull.Value)
                {
                    byte[] _b = (byte[])cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value;
                    SettingStream = new System.IO.MemoryStream(_b);
                    _dtFileSetting.ReadXml(SettingStream);
                    if (_dtFileSetting.Rows.Count == 0)
                    {
                        MessageBox.Show("Opsætnings fejl/mangler!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (_dtFileSetting.Rows[0]["ActionSettings"] != System.DBNull.Value)
                        {
                            byte[] _b1 = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                            SettingStream = new System.IO.MemoryStream(_b1);
                            // _dtHandling is not reset here, so ReadXml loads into whatever the
                            // table already holds.
                            _dtHandling.ReadXml(SettingStream);
                            if (_dtHandling.Rows.Count == 0)
                            {
                                MessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if ((Landaro.Utilities.ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value == Landaro.Utilities.ImportFileTypes.CSV)
                                {
                                    _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                            }
                        }
                        else
                        {
                            if ((Landaro.Utilities.ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value == Landaro.Utilities.ImportFileTypes.CSV)
                            {
                                _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                            }
                        }

                    }
                    // The column settings are read after the file settings, whether or not the CSV
                    // was read.
                    if (cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value != System.DBNull.Value)
                    {
                        byte[] _b2 = (byte[])cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value;
                        SettingStream = new System.IO.MemoryStream(_b2);
                        _dtColumnSettings.ReadXml(SettingStream);
                        if (_dtColumnSettings.Rows.Count == 0)
                        {
                            MessageBox.Show("Opsætnings fejl/mangler!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // Binds only when the import produced rows. The null assignment forces a
                    // rebind.
                    if (_dtReturn.Rows.Count > 0)
                    {
                        int _d = -1;

                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Loading.. [ optællingsfil ]..", 500);

                        ultraGrid1.DataSource = null;
                        ultraGrid1.DataSource = _dtReturn;

                        _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                    MessageBox.Show("Optællingsfil er indlæst!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Opens the next step: checking and processing are enabled, and buPreben4
                    // stays off until buPreben2 has run.
                    buPreben1.Enabled = true;
                    buPreben2.Enabled = true;
                    buPreben4.Enabled = false;
                }
                else
                {
                    // Reached when the selected row has no ImportSettingFile.
                    MessageBox.Show("Optællingsfil indeholder ingen linjer!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("Opsætnings til importfil skal vælges!", "www.lagersystem.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks each imported row by whether its varenr exists in the item table, writing
        /// StatusText and a boolean Status. Each row makes one item lookup.
        /// </summary>
        private void buPreben1_Click(object sender, EventArgs e)
        {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Tjek data ]..", 500);

            // The grid is unbound while columns are added and rows are changed, and it is rebound
            // once every status is set.
            ultraGrid1.DataSource = null;

            // The columns are added only if missing, so the button can be pressed again without
            // duplicating them.
            if (!_dtReturn.Columns.Contains("StatusText"))
            {
                DataColumn _colStatusText = new DataColumn("StatusText");
                _colStatusText.DataType = System.Type.GetType("System.String");
                _colStatusText.AllowDBNull = false;
                _colStatusText.DefaultValue = "";
                _dtReturn.Columns.Add(_colStatusText);
            }

            if (!_dtReturn.Columns.Contains("Status"))
            {
                DataColumn _colStatus = new DataColumn("Status");
                _colStatus.DataType = System.Type.GetType("System.Boolean");
                _colStatus.AllowDBNull = false;
                _colStatus.DefaultValue = false;
                _dtReturn.Columns.Add(_colStatus);
            }

            _dtReturn.AcceptChanges();

            int counter = 0;

            foreach (DataRow _row in _dtReturn.Rows)
            {
                counter = counter + 1;
                _runWaitForm.settext1("Behandler " + counter.ToString() + " af " + _dtReturn.Rows.Count.ToString() + " vare", 5);

                DataTable _dtThisVare = Landaro.DAL.DBVareFunc.GetVareByVareNr(_row["varenr"].ToString());

                if (_dtThisVare.Rows.Count > 0)
                {
                    _row["StatusText"] = "Varen er OK";
                    _row["Status"] = true;
                }
                else
                {
                    _row["StatusText"] = "Varen findes ikke!";
                    _row["Status"] = false;
                }
            }

            _dtReturn.AcceptChanges();
            ultraGrid1.DataSource = _dtReturn;

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = true;
            buPreben2.Enabled = true;
            buPreben4.Enabled = false;
        }

        /// <summary>
        /// Derives the quantity from the row's antal text and the item's standard cost. The cost is
        /// unboxed from StdKost, and a DBNull, a missing row or a non-decimal type all fall back to
        /// 0. A non-numeric antal throws to the caller, since that conversion sits outside the try.
        /// </summary>
        private void DanLagerPostPreben(string _vareNrString, DataRow _gridRow, DataTable _dtThisVare, DateTime _dato)
        {
            decimal _stdPris = 0.00M;
            decimal _varePostAntal = System.Convert.ToDecimal(_gridRow["antal"].ToString());

            try
            {
                _stdPris = (decimal)_dtThisVare.Rows[0]["StdKost"];
            }
            catch
            {
                _stdPris = 0.00M;
            }
        }

        /// <summary>
        /// Runs DanLagerPostPreben for every imported row whose varenr exists and silently skips
        /// unknown items. It works with a fixed posting date and with BogfBilagsNr set to 9999.
        /// buPreben4 is enabled afterwards.
        /// </summary>
        private void buPreben2_Click(object sender, EventArgs e)
        {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Tjek data ]..", 500);

            DateTime _dato = new DateTime(2015, 3, 31);
            BogfBilagsNr = 9999;

            int counter = 0;
            foreach (DataRow _row in _dtReturn.Rows)
            {
                counter = counter + 1;
                _runWaitForm.settext1("Behandler " + counter.ToString() + " af " + _dtReturn.Rows.Count.ToString() + " vare", 5);

                DataTable _dtThisVare = Landaro.DAL.DBVareFunc.GetVareByVareNr(_row["varenr"].ToString());

                if (_dtThisVare.Rows.Count > 0)
                {
                    DanLagerPostPreben(_row["varenr"].ToString(), _row, _dtThisVare, _dato);
                }
            }

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = true;
            buPreben2.Enabled = true;
            buPreben4.Enabled = true;
        }

        /// <summary>
        /// Fetches the next number from GlobalFunctions.Get_Next_TransAkt and then disables all
        /// three buPreben buttons. Only buPrebenVare re-enables buPreben1 and buPreben2, so the
        /// sequence must start again with a new import.
        /// </summary>
        private void buPreben4_Click(object sender, EventArgs e)
        {
            Int64 _f = -1;
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Tjek data ]..", 500);

            _f = GlobalFunctions.Get_Next_TransAkt();

            int counter = 0;

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = false;
            buPreben2.Enabled = false;
            buPreben4.Enabled = false;

        }

        /// <summary>
        /// Runs the posting in BookingFuncs and shows a confirmation only when it reports success.
        /// A false result shows nothing.
        /// </summary>
        private void buScannerFil_Click(object sender, EventArgs e)
        {
            var _booking = new Landaro.BusinessLogic.BookingFuncs();
            var _result = _booking.BogfoerOptaellingLagerKladdeRun();

            if (_result)
            {
                System.Windows.Forms.MessageBox.Show("BOGFØRT OK");
            }
        }

        /// <summary>
        /// Opens a print preview of the unmatched scanner lines in ultraGrid1, naming the document
        /// after tbFileName. An empty grid opens nothing.
        /// </summary>
        private void buScannerFilErr_Click(object sender, EventArgs e)
        {
            if (this.ultraGrid1.Rows.VisibleRowCount > 0)
            {
                this.ultraGridPrintDocument1.DocumentName = this.tbFileName.Text;
                this.ultraPrintPreviewDialog1.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hides every column of the bound source, then shows Type, Barcode, Antal, Dato and Tid,
        /// read-only, at visible positions 1 to 5. Any table bound to ultraGrid1 must have these
        /// five columns, because they are looked up by key. Extended row selection by click is set,
        /// and then the shared settings from set_grid_override_settings are applied.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int positionColumn = 0;

            UltraGridBand _gridband1 = e.Layout.Bands[0]; 
            for (int x = 0; x <= _gridband1.Columns.Count - 1; x++)
            {
                _gridband1.Columns[x].Hidden = true;
                GridFilter.@default = _gridband1.Columns[x]; 
            }
            positionColumn++;

            _gridband1.Columns["Type"].Header.Caption = "Type";
            _gridband1.Columns["Type"].Width = 25;
            _gridband1.Columns["Type"].Header.VisiblePosition = positionColumn;
            _gridband1.Columns["Type"].Hidden = false;
            _gridband1.Columns["Type"].CellAppearance.TextHAlign = HAlign.Left;            
            _gridband1.Columns["Type"].CellActivation = Activation.NoEdit;
            positionColumn++;

            _gridband1.Columns["Barcode"].Header.Caption = "Barcode";
            _gridband1.Columns["Barcode"].Width = 200;
            _gridband1.Columns["Barcode"].Header.VisiblePosition = positionColumn;
            _gridband1.Columns["Barcode"].Hidden = false;
            _gridband1.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;            
            _gridband1.Columns["Barcode"].CellActivation = Activation.NoEdit;
            positionColumn++;

            _gridband1.Columns["Antal"].Header.Caption = "Antal";
            _gridband1.Columns["Antal"].Width = 100;
            _gridband1.Columns["Antal"].Header.VisiblePosition = positionColumn;
            _gridband1.Columns["Antal"].Hidden = false;
            // Shows two decimals with thousands grouping, so 1234.5 appears as 1,234.50 in a
            // culture that uses those separators.
            _gridband1.Columns["Antal"].Format = "#,##0.00";
            _gridband1.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;            
            _gridband1.Columns["Antal"].CellActivation = Activation.NoEdit;
            positionColumn++;

            _gridband1.Columns["Dato"].Header.Caption = "Dato";
            _gridband1.Columns["Dato"].Width = 75;
            _gridband1.Columns["Dato"].Header.VisiblePosition = positionColumn;
            _gridband1.Columns["Dato"].Hidden = false;
            _gridband1.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;            
            _gridband1.Columns["Dato"].CellActivation = Activation.NoEdit;
            positionColumn++;

            _gridband1.Columns["Tid"].Header.Caption = "Tid";
            _gridband1.Columns["Tid"].Width = 75;
            _gridband1.Columns["Tid"].Header.VisiblePosition = positionColumn;
            _gridband1.Columns["Tid"].Hidden = false;
            _gridband1.Columns["Tid"].CellAppearance.TextHAlign = HAlign.Left;            
            _gridband1.Columns["Tid"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _gridband1.Columns["Tid"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(
                            ultraGrid1, true, true, true, false, null, null);
        }

        /// <summary>
        /// Builds a report copy of inven_counting with an added VareGruppe column. Rows with a
        /// count or with stock get the item's group from the item table. Rows where both are zero
        /// are deleted: count 0 with stock 4 stays, while count 0 with stock 0 goes. The result is
        /// bound to ultraGrid2, and buExcel and button3 are enabled.
        /// </summary>
        private void buUdskrivGruppe_Click(object sender, EventArgs e)
        {
            if (this._ds_inven_counting.Tables["inven_counting"].Rows.Count > 0)
            {
                var _InventoryReport = new DataTable();
                // Works on a copy, so the deletions and the added column never touch the counting
                // table.
                _InventoryReport = this._ds_inven_counting.Tables["inven_counting"].Copy();

                DataColumn _column1;
                _column1 = new DataColumn("VareGruppe");
                _column1.DataType = System.Type.GetType("System.Int32");
                _column1.AllowDBNull = false;
                _InventoryReport.Columns.Add(_column1);
                _InventoryReport.AcceptChanges();

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Udskrift gruppe ]..", 500);

                int _count = 0;
                foreach (DataRow _row in _InventoryReport.Rows)
                {
                    _count++;
                    wait_form.set_counter(_count, _InventoryReport.Rows.Count, ref _runWaitForm, "Behandler", "");

                    if (System.Convert.ToDecimal(_row["OptaltAntal"].ToString()) != 0.00M || System.Convert.ToDecimal(_row["Beholdning"].ToString()) != 0.00M)
                    {
                        string _vareNr = _row["VareNr"].ToString();
                        DataTable _dtThisVareTable = Landaro.DAL.DBVareFunc.GetVareByVareNr(_vareNr);
                        // An item missing from the item table gets no group value and is logged
                        // through Log_files.Error_log_email. The log name is the current time with
                        // its separators removed or replaced.
                        if (_dtThisVareTable.Rows.Count > 0)
                            _row["VareGruppe"] = _dtThisVareTable.Rows[0]["Gruppe"];
                        else
                            Log_files.Error_log_email("IfElse", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOOptølling.cs buUdskrivGruppe_Click (#Varegruppe mangler)", null,
                                "Varenr. " + _vareNr);
                    }
                    else
                    {
                        _row.Delete();
                    }                    
                }

                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // Drops the rows deleted in the loop, so the grid gets only rows with a count or
                // with stock.
                _InventoryReport.AcceptChanges();

                buExcel.Enabled = true;
                button3.Enabled = true;

                this.ultraGrid2.DataSource = null;
                this.ultraGrid2.DataSource = _InventoryReport;

            }
        }

        /// <summary>
        /// Opens a print preview of the group report in ultraGrid2. An empty grid opens nothing.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (this.ultraGrid2.Rows.VisibleRowCount > 0)
            {
                this.ultraGridPrintDocument2.DocumentName = "Udskrift pr gruppe";
                this.ultraPrintPreviewDialog2.ShowDialog(this);
            }

        }

    }
}
