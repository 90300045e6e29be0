/*
 * Runs an item stock count screen whose grid is bound to the inven_counting table held in
 * _ds_inven_counting. Row initialization derives the display cells: the count time, the Diff
 * between counted and stock quantity, and the location and position text. Key handling in the
 * OptaltAntal and KostPris columns commits a row and moves between rows, and each committed row is
 * saved through DbFunctionsAll.DoUpdate by its index. A scanner file is parsed, each line is
 * matched to a count row and added to its quantity, and the lines that found no row are shown in
 * ultraGrid1. A separate CSV import reads its settings from the selected cbLevValgt row and checks
 * each item against the database. RefreshGrid replaces _ds_inven_counting and must have run before
 * any method indexes into that table.
 */
using System;
using Landaro.DAL;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using System.Data;
using System.Drawing;
using Microsoft.VisualBasic.FileIO;
using System.Data.OleDb;
using Landaro.Functions;
using System.Data.SqlClient;
using Landaro.BusinessLogic;
using System.IO;
using Landaro.ImportDef;
using ToolLib.Logging;
using ToolLib.Logging.LogFileWriterServices;
using Landaro.GemDocuments;
using System.Reflection;

namespace Landaro.Vare
{
    public partial class VareOptælling_new : Form
    {
        #region Gridview
        /// <summary>
        /// Fills cells that exist only for display from each row's bound values. The cast to bool
        /// needs Opdateret to hold a boolean, since a DBNull value would throw here. Rows flagged
        /// as updated are painted yellow.
        /// </summary>
        private void gridVare_InitializeRow(object sender, InitializeRowEventArgs e)
        {

            if ((bool)e.Row.Cells["Opdateret"].Value)
                e.Row.Appearance.BackColor = Color.Yellow;

            // An unset count time converts to an empty string, so parsing runs only when a time
            // exists. The short time string uses the current culture.
            if (e.Row.Cells["OptaltTid"].Value.ToString()!="")
            {
                DateTime tst = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value=tst.ToShortTimeString();
            }
            

            // The Diff rule has three cases. With stock 10, an updated row counted at 7 gives -3,
            // and one counted at 0 gives -10. A row that is not updated gets 0. When stock is 0,
            // Diff is simply the counted quantity, so a count of 5 gives 5.
            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value)
                {
                    try
                    {
                        // Both branches give counted minus stock. An empty count makes
                        // Convert.ToDecimal of "" throw, and the catch turns that into a message
                        // naming the item.
                        if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) + Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                        else
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                    }
                    catch
                    {
                        MessageBox.Show("Fejl i denne linje: " + e.Row.Cells["VareNr"].Value.ToString());
                    }

                }
                else
                    e.Row.Cells["Diff"].Value = 0.00m;


            }
            else
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);


            // Only the location name and the position text are filled from the two lookup lists.
            // TryParse leaves the id at 0 when the cell is not an integer, so the lookups then
            // search for id 0. When no location matches, Lokation_str keeps its previous value.
            if(e.Row.Cells["Lokation"].Value != null)
            {
                int intLocation_id;
                int.TryParse(Convert.ToString(e.Row.Cells["Lokation"].Value), out intLocation_id);
                if (Location_list.Exists(s => s.id == intLocation_id))
                    e.Row.Cells["Lokation_str"].Value = Location_list.Where(w => w.id == intLocation_id).FirstOrDefault().name;
                if (e.Row.Cells["VareNr"].Value != null)
                {
                    // A position must match both the item number and the location id, compared as
                    // strings. When none matches, the text is cleared to an empty string.
                    if (item_no_positions_list.Exists(s => s.itemno == e.Row.Cells["VareNr"].Value.ToString() && s.location_id == intLocation_id.ToString()))
                        e.Row.Cells["Postion_str"].Value = item_no_positions_list.Where(w => w.itemno == e.Row.Cells["VareNr"].Value.ToString() && w.location_id == intLocation_id.ToString()).FirstOrDefault().item_position_text;
                    else
                        e.Row.Cells["Postion_str"].Value = "";
                }
                    
            }
        }

        /// <summary>
        /// Ignores cells already in edit mode and the column at index 18. For any other cell it
        /// activates the cell and posts EnterEditMode through BeginInvoke, so edit mode starts only
        /// after the grid has finished handling the double click.
        /// </summary>
        private void gridVare_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsInEditMode)
                return;

            if (!(e.Cell.Column.Index == 18))
            {
                gridVare.ActiveCell = e.Cell;
                this.BeginInvoke(new MethodInvoker(this.EnterEditMode));
            }
        }

        private void gridVare_AfterRowUpdate(object sender, RowEventArgs e)
        {


            // ListIndex is the row's position in the bound list. DoUpdate takes it as the index
            // into the inven_counting table.
            int index = e.Row.ListIndex;

            int status = DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], index);
            // Status 1 means success. Any other value is only shown to the user, and the row keeps
            // its edited values.
            if (status != 1)  // Nav error
            {
                System.Windows.Forms.MessageBox.Show("Returstatus =" + status.ToString() + " fra databasen", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        /// <summary>
        /// Sets up printing: a bold centred title, a right-aligned footer with the print date and
        /// time, and landscape pages scaled to one page wide.
        /// </summary>
        private void gridVare_InitializePrint(object sender, CancelablePrintEventArgs e)
        {

            e.DefaultLogicalPageLayoutInfo.PageHeader = "Vare optælling";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;

            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;

            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;

            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        private void gridVare_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            // Applies the same orientation and width fitting to the preview.
            e.CancelablePrintEventArgs.PrintDocument.DefaultPageSettings.Landscape = true;
            e.CancelablePrintEventArgs.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        private void gridVare_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            // Flags the row before it is committed. The save in AfterRowUpdate then stores the
            // flag, and InitializeRow paints the row yellow.
            e.Row.Cells["Opdateret"].Value = true;
        }

        /// <summary>
        /// Return, Enter and Down commit the OptaltAntal or KostPris cell and move to the same
        /// column in the next row. Up moves to the previous row in those columns. When no cell is
        /// active, each of these keys starts editing OptaltAntal.
        /// </summary>
        void gridVare_KeyDown(object sender, KeyEventArgs e)
        {

            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Down))
            {
                if ((gridVare.ActiveRow != null))
                {
                    // Marking the key handled stops the grid's own navigation. In any other column
                    // the key is consumed and nothing further happens.
                    e.Handled = true;

                    if (gridVare.ActiveCell != null)
                    {
                        if (gridVare.ActiveCell.Column.Key == "OptaltAntal")
                        {

                            // Only an edited value is committed. An unchanged cell just leaves
                            // edit mode before the move.
                            if (gridVare.ActiveCell.DataChanged)
                            {
                                // A negative number is clamped to 0, so -3 becomes 0. Text that is
                                // not numeric passes on to the commit unchanged.
                                if (ToolCase.IsNumeric(gridVare.ActiveCell.Text))
                                {
                                    if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                        gridVare.ActiveCell.Value = 0;
                                }
                                // The flag and the count time are set before CommitRow, so the
                                // save raised by the commit stores them with the quantity.
                                gridVare.ActiveRow.Cells["Opdateret"].Value = true;
                                gridVare.ActiveRow.Cells["OptaltTid"].Value = DateTime.Now;
                                gridVare.PerformAction(UltraGridAction.CommitRow);
                            }
                            else
                            {
                                gridVare.PerformAction(UltraGridAction.ExitEditMode);
                            }
                            GridFunction.next_row_select_cell(gridVare, null, "OptaltAntal");
                        }
                        else if (gridVare.ActiveCell.Column.Key == "KostPris")
                        {

                            // Cost edits follow the same commit and clamping steps, but they do
                            // not stamp OptaltTid. BeforeRowUpdate still sets Opdateret on commit.
                            if (gridVare.ActiveCell.DataChanged)
                            {
                                if (ToolCase.IsNumeric(gridVare.ActiveCell.Text))
                                {
                                    if (Convert.ToDecimal(gridVare.ActiveCell.Text) < 0)
                                        gridVare.ActiveCell.Value = 0;
                                }
                                gridVare.PerformAction(UltraGridAction.CommitRow);
                            }
                            else
                            {
                                gridVare.PerformAction(UltraGridAction.ExitEditMode);
                            }
                            GridFunction.next_row_select_cell(gridVare, null, "KostPris");
                        }
                    }
                    else
                    {
                        gridVare.ActiveRow.Cells["OptaltAntal"].Activate();
                        gridVare.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    

                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if ((gridVare.ActiveRow != null))
                {
                    e.Handled = true;
                    if (gridVare.ActiveCell != null)
                    {
                        if (gridVare.ActiveCell.Column.Key == "OptaltAntal" || gridVare.ActiveCell.Column.Key == "KostPris")
                            GridFunction.previous_row_select_cell(gridVare, null, gridVare.ActiveCell.Column.Key);

                    }
                    else
                    {
                        gridVare.ActiveRow.Cells["OptaltAntal"].Activate();
                        gridVare.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if ((gridVare.ActiveRow != null))
                {
                    // The key is swallowed only when the active row has a real index, so the grid
                    // does not act on Delete for such a row.
                    if (!(gridVare.ActiveRow.Index == -1))  // Not empty grid on delete button
                        e.Handled = true;
                }

            }

        }

        #endregion

        private void gridVare_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Hands column chooser setup to GridColumnChooser, passing the form name and the
            // display settings.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridVare, this.Name, e, df_grid_display);
        }

        /// <summary>
        /// Adds a scanned quantity to a row's OptaltAntal, so 4 plus 3 gives 7, and records the
        /// scanner id and the scan time. The row must belong to inven_counting, because IndexOf
        /// returns -1 otherwise and the indexer then throws. A DBNull count or an _antal that is
        /// not a number throws on conversion. The status returned by DoUpdate is not checked here.
        /// </summary>
        private void UpdateOptalt(DataRow _drImport, string _antal, string _scannerid, DateTime _timestamp)
        {
            int index = _ds_inven_counting.Tables["inven_counting"].Rows.IndexOf(_drImport);

            _ds_inven_counting.Tables["inven_counting"].Rows[index]["OptaltAntal"] = Convert.ToDecimal(_ds_inven_counting.Tables["inven_counting"].Rows[index]["OptaltAntal"].ToString())+Convert.ToDecimal(_antal);
            _ds_inven_counting.Tables["inven_counting"].Rows[index]["OptaltTid"] = DateTime.Now;
            _ds_inven_counting.Tables["inven_counting"].Rows[index]["ScannerId"] = _scannerid;
            _ds_inven_counting.Tables["inven_counting"].Rows[index]["ScanTime"] = _timestamp;
            _ds_inven_counting.AcceptChanges();
            DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], index);


            
        }

        /// <summary>
        /// Reads StdKost from the first row of the item table. It falls back to 0 when the table is
        /// empty, the column is missing or the value is not a decimal.
        /// </summary>
        private void DanLagerPost(string _vareNrString, UltraGridRow _gridRow, DataTable _dtThisVare)
        {
            decimal _VareKost=0.00m;

            try
            {
                _VareKost = (decimal)_dtThisVare.Rows[0]["StdKost"];
            }
            catch
            {
                _VareKost = 0.00m;
            }


        }

        /// <summary>
        /// Applies a row's Diff to the stock table _dtVareBeholdning, then passes the item's data
        /// to DanLagerPost.
        /// </summary>
        private void BogforVare(string _vareNrString, UltraGridRow _gridRow)
        {
            DataTable _dtVare = DBVareFunc.GetVareByVareNr(_vareNrString);


            bool findVare = false;

            int index = -1;
            // A linear search in which index counts the rows visited, so after the break it points
            // at the matching row.
            foreach (DataRow thisRow in _dtVareBeholdning.Rows)
            {
                index++;
                if (thisRow["VareNr"].ToString() == _vareNrString)
                {
                    findVare = true;
                    break;
                }
            }

            if (findVare && index > -1)
            {
                // Adds Diff to both stock figures, so stock 10 with Diff -3 becomes 7. The casts
                // need boxed decimals, and a DBNull value throws InvalidCastException.
                _dtVareBeholdning.Rows[index]["Beholdning"] = (decimal)_dtVareBeholdning.Rows[index]["Beholdning"] + (decimal)_gridRow.Cells["Diff"].Value;
                _dtVareBeholdning.Rows[index]["Disponibelbeholdning"] = (decimal)_dtVareBeholdning.Rows[index]["Disponibelbeholdning"] + (decimal)_gridRow.Cells["Diff"].Value;

                _dtVareBeholdning.AcceptChanges();
            }
            else
            {
                // An item with no stock row gets a new row that starts both figures at the counted
                // quantity.
                decimal _Beholdning = (decimal)_gridRow.Cells["OptaltAntal"].Value;
                decimal _Disponibelbeholdning = (decimal)_gridRow.Cells["OptaltAntal"].Value;

                DataRow NyRække = _dtVareBeholdning.NewRow();
                NyRække["VareNr"] = _vareNrString;
                NyRække["Beholdning"] = _Beholdning;
                NyRække["Disponibelbeholdning"] = _Disponibelbeholdning;

                _dtVareBeholdning.Rows.Add(NyRække);
                // AcceptChanges leaves the added or changed rows marked Unchanged.
                _dtVareBeholdning.AcceptChanges();
            }

            DanLagerPost(_vareNrString, _gridRow, _dtVare);
        }

        /// <summary>
        /// Returns true when at least one count row has the given VareNr. Only _vareNr takes part
        /// in the match.
        /// </summary>
        private bool GetFindVare(string _vareNr, string _barcode)
        {
            bool _foundItem = false;

            try
            {
                // The item number is placed inside a quoted filter literal. A value containing a
                // quote makes Select throw, and the catch shows the message and returns false.
                DataRow[] rows = _ds_inven_counting.Tables["inven_counting"].Select("VareNr='" + _vareNr + "'");
                if (rows.Length != 0)
                {
                    _foundItem = true;
                }
                else
                {
                    _foundItem = false;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                _foundItem = false;
            }
            return _foundItem;
        }

        private DataTable find_countion_item_no(string _vareNr)
        {
            DataTable dt_selectedItem = new DataTable();
            // Clone copies the columns without any rows. When nothing matches, the caller gets an
            // empty table with the count schema.
            dt_selectedItem = _ds_inven_counting.Tables["inven_counting"].Clone();

            try
            {
                DataRow[] rows = _ds_inven_counting.Tables["inven_counting"].Select("VareNr='" + _vareNr + "'");
                if (rows.Length != 0)
                {
                    // The matches are copied into a new table, separate from the dataset, then
                    // renamed and accepted so the copies are Unchanged.
                    dt_selectedItem = rows.CopyToDataTable<DataRow>();
                    dt_selectedItem.TableName = "inven_counting";
                    dt_selectedItem.AcceptChanges();
                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt_selectedItem;
        }

        /// <summary>
        /// Reloads the count table through the given adapter into a new dataset and rebinds the
        /// grid. Row references taken from the previous table no longer belong to
        /// _ds_inven_counting afterwards.
        /// </summary>
        private void RefreshGrid(SqlDataAdapter da)
        { 

            _dt_inven_counting = new DataTable("inven_counting");
            _ds_inven_counting = new DataSet();
            _dt_inven_counting = Landaro.DAL.db_inven_counting_func.get_all_inven_count(da);
            _ds_inven_counting.Tables.Add(_dt_inven_counting);
            _ds_inven_counting.AcceptChanges();

            // The two import tables get the count schema with no rows.
            _dtImport_upd = _dt_inven_counting.Clone();
            _dtImport_insert = _dt_inven_counting.Clone();

            _bs_inven_counting = new BindingSource();
            _bs_inven_counting.DataSource = _ds_inven_counting;
            _bs_inven_counting.DataMember = "inven_counting";

            // Clearing DataSource first drops the old binding before the new BindingSource is
            // attached.
            gridVare.DataSource = null;
            gridVare.SetDataBinding(_bs_inven_counting, "");
        }

        void EnterEditMode()
        {
            // Target of the BeginInvoke in the double-click handler.
            gridVare.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void get_stock_list()
        {
            using (db_conn conn = new db_conn())
            {
                // The dialog receives the current count table. The grid is reloaded only when the
                // dialog returns OK, and the connection is disposed afterwards.
                InvenGetStockList_promt GetItems = new InvenGetStockList_promt(_ds_inven_counting.Tables["inven_counting"]);

                if (GetItems.ShowDialog() == DialogResult.OK)
                    RefreshGrid(conn.da);

            }
        }

        /// <summary>
        /// Builds the table that holds parsed scanner lines. Type, Barcode, Antal and Dato must be
        /// non-null, while Tid and Status allow null.
        /// </summary>
        private static System.Data.DataTable CreateTableToOptaelling()
        {
            DataTable _dtFile = new DataTable();
            _dtFile.Clear();
            DataColumn thisColumn = new DataColumn("Type");
            thisColumn.DataType = System.Type.GetType("System.String");
            thisColumn.AllowDBNull = false;
            thisColumn.MaxLength = 10;
            _dtFile.Columns.Add(thisColumn);

            thisColumn = new DataColumn("Barcode");
            thisColumn.DataType = System.Type.GetType("System.String");
            thisColumn.AllowDBNull = false;
            thisColumn.MaxLength = 50;
            _dtFile.Columns.Add(thisColumn);

            thisColumn = new DataColumn("Antal");
            thisColumn.DataType = System.Type.GetType("System.Decimal");
            thisColumn.AllowDBNull = false;
            _dtFile.Columns.Add(thisColumn);

            thisColumn = new DataColumn("Dato");
            thisColumn.DataType = System.Type.GetType("System.String");
            thisColumn.AllowDBNull = false;
            thisColumn.MaxLength = 100;
            _dtFile.Columns.Add(thisColumn);

            thisColumn = new DataColumn("Tid");
            thisColumn.DataType = System.Type.GetType("System.String");
            thisColumn.AllowDBNull = true;
            thisColumn.MaxLength = 100;
            _dtFile.Columns.Add(thisColumn);


            thisColumn = new DataColumn("Status");
            thisColumn.DataType = System.Type.GetType("System.String");
            thisColumn.AllowDBNull = true;
            thisColumn.MaxLength = 100;
            _dtFile.Columns.Add(thisColumn);

            return _dtFile;
        }

        /// <summary>
        /// Works in two phases. First it parses the file into _dtFile, then it matches each line to
        /// a count row and saves the row. The parsed table is returned whatever the matching did,
        /// and a missing file returns it empty.
        /// </summary>
        private DataTable ReadInventoryFileTest(string _fileToRead)
        {
            bool _processing=false;
            DataTable _dtFile = new DataTable();
            _dtFile = CreateTableToOptaelling();

            if (System.IO.File.Exists(_fileToRead))
            {
                // The error button starts disabled and is enabled again when any line remains
                // unmatched.
                buScannerFilErr.Enabled = false;
                TextFieldParser parser = new TextFieldParser(_fileToRead);
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                try
                {
                while (!parser.EndOfData)
                {
                    _processing = false;
                    string type = "";
                    string barcode = "";
                    string antal = "";
                    string scannerid = "";
                    string yyyymmdd = "";
                    string hhmmss = "";



                    string[] fields = parser.ReadFields();
                    // The field count selects the layout. Three fields hold type, barcode and
                    // quantity, five add date and time, and six put a scanner id before the date.
                    // Any other count leaves every field empty, so Convert.ToDecimal of "" throws.
                    // The finally block still closes the parser, and the exception leaves the
                    // method.
                    if (fields.Length == 3)
                    {
                        type = fields[0];
                        barcode = fields[1];
                        antal = fields[2];
                        yyyymmdd = "";
                        hhmmss = "";
                    }
                    else if(fields.Length == 5)
                    {
                        type = fields[0];
                        barcode = fields[1];
                        antal = fields[2];
                        yyyymmdd = fields[3];
                        hhmmss = fields[4];
                    }
                    else if (fields.Length == 6)
                    {
                        type = fields[0];
                        barcode = fields[1];
                        antal = fields[2];
                        // The scanner id is read from six-field lines but is not stored in the
                        // row.
                        scannerid = fields[3];
                        yyyymmdd = fields[4];
                        hhmmss = fields[5];
                    }
                       

                    DataRow dr = _dtFile.NewRow();
                    dr["Type"] = type;
                    dr["Barcode"] = barcode;
                    dr["Antal"] = Convert.ToDecimal(antal);
                    dr["Dato"] = yyyymmdd;
                    dr["Tid"] = hhmmss;
                    dr["Status"] = "";

                    _dtFile.Rows.Add(dr);
                    _dtFile.AcceptChanges();

                }
                }
                finally
                {
                    parser.Close();
                }


                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Loading.. [ optællingsfil ]..", 500);



                 // The copy starts with every parsed line. Matched lines are deleted from it, so
                 // it ends holding only unmatched lines with their status text.
                 DataTable dt_temp = _dtFile.Copy();   // displayTable
                 bool _itemFound = false;
                 bool _updateFailed = false;
                 int counter=0;
                 int row_index = -1;
                 int row_index2=-1;
                 foreach (DataRow dr1 in _dtFile.Rows)
                 {
                     row_index2++;
                     counter++;
                     _runWaitForm.settext1("Behandler " + counter.ToString() + " af " + _dtFile.Rows.Count.ToString() + " vare", 5);

                     _itemFound = false;
                     row_index = -1;
                     // The first count row whose VareNr or Barstk equals the barcode is updated,
                     // and the break stops the search, so each line updates at most one row.
                     foreach (DataRow dr2 in _ds_inven_counting.Tables["inven_counting"].Rows)
                     {
                         row_index++;

                         if (dr2["VareNr"].ToString() == dr1["Barcode"].ToString() || dr2["Barstk"].ToString() == dr1["Barcode"].ToString())
                         {
                             DateTime optaltTime;
                             try
                             {
                                 // Slashes in the date become dashes, and the date and time are
                                 // joined and parsed in the current culture. An empty date or a
                                 // parse failure uses the current time.
                                 if (dr1["Dato"].ToString() != "")
                                 {
                                     optaltTime = Convert.ToDateTime(dr1["Dato"].ToString().Replace("/","-") + " " + dr1["Tid"].ToString());
                                 }
                                 else
                                 {
                                     optaltTime = DateTime.Now;
                                 }

                             }
                             catch
                             {
                                 optaltTime = DateTime.Now;
                             }
                             // The scanned quantity is added to the existing count, so reading the
                             // same lines again adds them again.
                             _ds_inven_counting.Tables["inven_counting"].Rows[row_index]["OptaltAntal"] = Convert.ToDecimal(_ds_inven_counting.Tables["inven_counting"].Rows[row_index]["OptaltAntal"].ToString()) + Convert.ToDecimal(dr1["Antal"].ToString());
                             _ds_inven_counting.Tables["inven_counting"].Rows[row_index]["Opdateret"] = true;
                             _ds_inven_counting.Tables["inven_counting"].Rows[row_index]["OptaltTid"] = optaltTime;
                             // AcceptChanges runs before DoUpdate, so the row no longer carries a
                             // Modified state. DoUpdate receives the row by its index and is
                             // handed the saving of it. A failed status is reported below.
                             _ds_inven_counting.Tables["inven_counting"].AcceptChanges();


                             int status = DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"], row_index);
                             if (status != 1)  // Nav error
                             {
                                 // A failure is recorded and reported, but the loop goes on with
                                 // the remaining lines.
                                 _updateFailed = true;
                                 System.Windows.Forms.MessageBox.Show("Returstatus =" + status.ToString() + " fra databasen", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                             }

                             
                             // The rows of the copy are Unchanged, so Delete only marks this row.
                             // The row stays in the collection and row_index2 keeps lining up with
                             // _dtFile until AcceptChanges below removes the deleted rows.
                             dt_temp.Rows[row_index2].Delete();

                             _itemFound = true;
                             break;
                         }

                     }
                     if (!_itemFound)
                     {
                         dt_temp.Rows[row_index2]["Status"] = "Vare findes ikke!";
                         buScannerFilErr.Enabled = true;
                     }
                 }
                 _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                 _runWaitForm.CloseWaitForm(200);
                 _runWaitForm.Dispose();


                 dt_temp.AcceptChanges();
                 
                 ultraGrid1.DataSource = null;
                 ultraGrid1.DataSource = dt_temp;

                 // After AcceptChanges the count covers only the unmatched lines, so the error
                 // button is enabled exactly when some remain.
                 if (dt_temp.Rows.Count > 0)
                 {
                     buScannerFilErr.Enabled = true;
                 }
                 else if (dt_temp.Rows.Count == 0)
                 {
                     buScannerFilErr.Enabled = false;
                 }

                 // When every update succeeded, the count grid is reloaded from the database. The
                 // in-memory changes made above are replaced by what DoUpdate stored.
                 if (!_updateFailed)
                 {
                     using (db_conn conn = new db_conn())
                     {
                         RefreshGrid(conn.da);
                     }
                     // The file is moved only in this branch. After any failed update it stays at
                     // its path.
                     ToolLib.FileFunc.movefile(_fileToRead);
                 }

                
            }
            else
            {
                MessageBox.Show("Der er intet at indlæse");
            }


            return _dtFile;
        }

        /// <summary>
        /// Reads the scanner file path from the inventory setup and imports that file. The success
        /// message appears even when lines were unmatched or an update failed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            
            DBInventory_checking setup = new DBInventory_checking();
            inventory_checking _inventory_checking = new inventory_checking();
            _inventory_checking = setup.GetSetup();
            _InventoryFile = _inventory_checking.InventoryFile;

            if (System.IO.File.Exists(_InventoryFile))
            {
                ReadInventoryFileTest(_InventoryFile);
                MessageBox.Show("Optælling er indlæst fra scanner!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Filen " + _InventoryFile + " findes ikke!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The dialog result is not checked. Cancelling leaves FileName empty, which clears the
        /// text box.
        /// </summary>
        private void buLoadFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.ShowDialog(this);
            tbFileName.Text = op.FileName;
        }

        /// <summary>
        /// Imports a CSV count file using settings stored as XML blobs on the selected cbLevValgt
        /// row. ImportSettingFile fills _dtFileSetting, and the ActionSettings in its first row
        /// fill _dtHandling. The file is read only for the comma-separated type. ImportDefFile
        /// fills _dtColumnSettings.
        /// </summary>
        private void buPrebenVare_Click(object sender, EventArgs e)
        {
            _dtFileSetting = new DataTable();


            if (cbLevValgt.ActiveRow != null)
            {
                if (cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
                {
                    // Create Stream with properties data.
                    byte[] SettingBuffer = (byte[])cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value;
                    SettingStream = new MemoryStream(SettingBuffer);
                    _dtFileSetting.ReadXml(SettingStream);

                    if (_dtFileSetting.Rows.Count == 0)
                    {
                        MessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (_dtFileSetting.Rows[0]["ActionSettings"] != DBNull.Value)
                        {
                            // Create Stream with properties data.
                            byte[] SettingBuffer1 = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                            SettingStream = new MemoryStream(SettingBuffer1);
                            _dtHandling.ReadXml(SettingStream);

                            if (_dtHandling.Rows.Count == 0)
                            {
                                MessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                if (((ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value) == ImportFileTypes.CommaSeperatedValues) // CSV
                                {
                                    // When no CSV read happens, _dtReturn keeps whatever it held
                                    // before this click.
                                    _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                            }
                        }
                        else
                        {
                            if (((ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value) == ImportFileTypes.CommaSeperatedValues) // CSV
                            {
                                _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                            }
                        }
                    }

                    if (cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value != DBNull.Value)
                    {
                        _dtColumnSettings = new DataTable();
                        // Create Stream with properties data.
                        byte[] clmDefBuffer = (byte[])cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value;
                        SettingStream = new MemoryStream(clmDefBuffer);
                        _dtColumnSettings.ReadXml(SettingStream);

                        if (_dtColumnSettings.Rows.Count == 0)
                        {
                            MessageBox.Show("Opsætnings fejl/mangler!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }




                    // The wait form is created and closed only when rows were read.
                    if (_dtReturn.Rows.Count > 0)
                    {
                        int antalimployees = -1;

                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Loading.. [ optællingsfil ]..", 500);

                        ultraGrid1.DataSource = null;
                        ultraGrid1.DataSource = _dtReturn;
                       
                    }


                    // Matches the condition that created the wait form, so the form is only closed
                    // when it was shown.
                    if (_dtReturn.Rows.Count > 0)
                    {
                        _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }

                    // Shown whenever ImportSettingFile was present, including when no rows were
                    // read. buPreben1 is then enabled for the item check.
                    MessageBox.Show("Optællingsfil er indlæst!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    buPreben1.Enabled = true;

                }
                else
                {
                    // Shown when the selected row has no ImportSettingFile.
                    MessageBox.Show("Optællingsfil indeholder ingen linjer!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
            else
            {
                MessageBox.Show("Opsætnings til importfil skal vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds StatusText and Status columns to _dtReturn and looks up each row's varenr in the
        /// database. A found item gets "Varen er OK" with Status true, and a missing one gets
        /// Status false.
        /// </summary>
        private void buPreben1_Click(object sender, EventArgs e)
        {
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Tjek data ]..", 500);

            // The grid is unbound while the columns are added and the rows changed, then bound
            // again once the checks are done.
            ultraGrid1.DataSource = null;

            DataColumn dc = new DataColumn("StatusText");
            dc.DataType = System.Type.GetType("System.String");
            dc.AllowDBNull = false;
            dc.DefaultValue = "";
            // The status columns are added to _dtReturn only when not already present.
            if (!_dtReturn.Columns.Contains("StatusText"))
                _dtReturn.Columns.Add(dc);

            dc = new DataColumn("Status");
            dc.DataType = System.Type.GetType("System.Boolean");
            dc.AllowDBNull = false;
            dc.DefaultValue = false;
            if (!_dtReturn.Columns.Contains("Status"))
                _dtReturn.Columns.Add(dc);
            _dtReturn.AcceptChanges();


            int counter = 0;
            foreach (DataRow dr in _dtReturn.Rows)
            {
                counter++;
                _runWaitForm.settext1("Behandler " + counter.ToString() + " af " + _dtReturn.Rows.Count.ToString() + " vare", 5);
                // Each row costs one database lookup, and the wait form shows the running count.
                DataTable _dtVare = DBVareFunc.GetVareByVareNr(dr["varenr"].ToString());
                if (_dtVare.Rows.Count > 0)
                {
                    dr["StatusText"] = "Varen er OK";
                    dr["Status"] = true;

                }
                else
                {
                    dr["StatusText"] = "Varen findes ikke!";
                    dr["Status"] = false;

                }
            }

            _dtReturn.AcceptChanges();
            ultraGrid1.DataSource = _dtReturn;
           

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = true;
           
        }

    }
}
