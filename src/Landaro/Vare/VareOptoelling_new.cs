/*
 * Drives an inventory counting form that shows scanned lines and a per-group count comparison in
 * two grids, and hands booking of the counting journal to BookingFuncs. buUdskrivGruppe_Click
 * copies the shared inven_counting table from _ds_inven_counting, adds each article's group and
 * drops rows with neither a count nor stock. It binds the result to ultraGrid2. That grid's layout
 * handler adds three unbound columns, and its row handler fills them with the time, the adjustment
 * and its value. Print, preview and Excel export then work from the bound grids. Several handlers
 * share the form-level _runWaitForm, creating, showing, closing and disposing it within one call.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using SplashScreen;
using ToolLib;

using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Utilities;
using Aos = Landaro.Functions.OperationResult;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.DAL.DataSet;
using Landaro.ImportDef;
using Landaro.Parameters;
using Landaro.Vare;
using Aos1 = Landaro.Utilities.OperationResult;
using MenuToolLib;
using Infragistics.Win.Printing;
using AO = Landaro.Functions.OperationResult;
using AO1 = Landaro.Utilities.OperationResult;
using Bunit = Landaro.Functions.Bunit;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;

using IFCol = Infragistics.Win.UltraWinGrid.UltraGridColumn;

namespace Landaro.Vare
{
    public partial class VareOptælling_new : Form
    {
        /// <summary>
        /// Reads the counted quantity from the grid row's "antal" cell and the standard cost from
        /// the first row of the article table. A cost that cannot be read as a decimal falls back
        /// to zero. The caller passes only article tables with at least one row, so Rows[0] exists.
        /// </summary>
        private void DanLagerPostPreben(string _vareNrString, DataRow _gridRow, DataTable _dtThisVare, DateTime _dato)
        {
            decimal _InvenBelob = new decimal(0.00);
            // Converts via the cell's string, so a DBNull cell becomes an empty string and
            // Convert.ToDecimal throws; this line is outside the try, so the exception reaches the
            // caller.
            decimal _InvenAntal = Convert.ToDecimal(_gridRow["antal"].ToString());
            try
            {
                // The unboxing cast only succeeds when the cell holds a boxed decimal; a DBNull or
                // another numeric type throws InvalidCastException, which the catch turns into
                // zero.
                _InvenBelob = (Decimal)_dtThisVare.Rows[0]["StdKost"];
            }
            catch
            {
                _InvenBelob = new decimal(0.00);
            }
        }

        /// <summary>
        /// Walks every row of _dtReturn, looks each article number up and calls DanLagerPostPreben
        /// only for numbers that resolve to at least one article row. Unknown numbers are passed
        /// over without a message. When the loop finishes it closes the wait form and enables
        /// buPreben1.
        /// </summary>
        private void buPreben2_Click(object sender, EventArgs e)
        {
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Tjek data ]..", 500);

            DateTime _dato = new DateTime(2015, 03, 31);
            // BogfBilagsNr is form-level state, so this value stays set after the handler returns.
            BogfBilagsNr = 9999;

            int _count = 0;

            foreach (DataRow row in _dtReturn.Rows)
            {
                _count++;
                // Progress text shows the running position against the total, for example
                // "Behandler 3 af 40 vare".
                _runWaitForm.settext1("Behandler " + _count.ToString() + " af " +
                   _dtReturn.Rows.Count.ToString() + " vare", 5);

                DataTable _dtVare = DBVareFunc.GetVareByVareNr(row["varenr"].ToString());

                if (_dtVare.Rows.Count > 0)
                {
                    DanLagerPostPreben(row["varenr"].ToString(), row, _dtVare, _dato);
                }
                else
                {
                }
            }

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = true;
        }

        /// <summary>
        /// Draws the next transaction number from GlobalFunctions.Get_Next_TransAkt, shows and
        /// closes the wait form, and then disables buPreben1, the opposite of what buPreben2_Click
        /// leaves it as.
        /// </summary>
        private void buPreben4_Click(object sender, EventArgs e)
        {
            long _bogfBasisBilagsNr = -1;
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Tjek data ]..", 500);

            _bogfBasisBilagsNr = GlobalFunctions.Get_Next_TransAkt();

            int _count = 0;

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = false;
        }

        /// <summary>
        /// Delegates booking of the counting journal to BookingFuncs; the confirmation appears only
        /// when the run returns true, and a false result gives no message here.
        /// </summary>
        private void buScannerFil_Click(object sender, EventArgs e)
        {
            BookingFuncs _b = new BookingFuncs();
            if (_b.BogfoerOptaellingLagerKladdeRun())
            {
                MessageBox.Show("BOGFØRT OK");
            }
        }

        /// <summary>
        /// Opens the print preview for ultraGrid1 only when it has visible rows. The document name
        /// comes from tbFileName, which ultraGrid1_InitializePrint also uses as the page header.
        /// </summary>
        private void buScannerFilErr_Click(object sender, EventArgs e)
        {
            if (ultraGrid1.Rows.VisibleRowCount > 0)
            {
                ultraGridPrintDocument1.DocumentName = tbFileName.Text;
                this.ultraPrintPreviewDialog1.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hides every column first, so only the five columns named below are shown. Each visible
        /// column gets the next _vp value, so the order of the blocks here is the display order.
        /// Each named column must exist in the bound data, or the band's column indexer throws.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vp = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }

            _vp++;
            band.Columns["Type"].Header.Caption = "Type";
            band.Columns["Type"].Width = 25;
            band.Columns["Type"].Header.VisiblePosition = _vp;
            band.Columns["Type"].Hidden = false;
            band.Columns["Type"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Type"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Barcode"].Header.Caption = "Barcode";
            band.Columns["Barcode"].Width = 200;
            band.Columns["Barcode"].Header.VisiblePosition = _vp;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Barcode"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = _vp;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].Format = "#,##0.00";
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 75;
            band.Columns["Dato"].Header.VisiblePosition = _vp;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Dato"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Tid"].Header.Caption = "Tid";
            band.Columns["Tid"].Width = 75;
            band.Columns["Tid"].Header.VisiblePosition = _vp;
            band.Columns["Tid"].Hidden = false;
            band.Columns["Tid"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Tid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Tid"].CellActivation = Activation.NoEdit;

            // Extended selection together with RowSelect makes a cell click select the whole row
            // and lets several rows be selected.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(ultraGrid1, true, true, true, false);
        }

        /// <summary>
        /// Does nothing unless inven_counting has rows. Works on a copy, so the added column and
        /// the deletions do not touch the dataset behind other views. The filtered copy is then
        /// bound to ultraGrid2 and enables the export and print buttons.
        /// </summary>
        private void buUdskrivGruppe_Click(object sender, EventArgs e)
        {
            if (_ds_inven_counting.Tables["inven_counting"].Rows.Count > 0)
            {
                DataTable _dt = _ds_inven_counting.Tables["inven_counting"].Copy();
                DataColumn dc = new DataColumn("VareGruppe");
                dc.DataType = typeof(System.Int32);
                dc.AllowDBNull = false;
                _dt.Columns.Add(dc);
                // Marks every copied row Unchanged. Delete on an Unchanged row only flags it as
                // Deleted, whereas Delete on an Added row removes it at once, which would change
                // the collection inside the foreach below and make it throw.
                _dt.AcceptChanges();

                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Loading.. [ Udskrift gruppe ]..", 500);

                int _count = 0;
                foreach (DataRow row in _dt.Rows)
                {
                    _count++;
                    // The shared wait form is passed by ref so the counter helper can update it
                    // for each row.
                    wait_form.set_counter(_count, _dt.Rows.Count, ref _runWaitForm, "Behandler", "");

                    // Keeps a row when either the counted amount or the stock is nonzero: counted
                    // 3 with stock 0 is kept, counted 0 with stock 0 is deleted. Both values go
                    // through their string form, so an empty cell throws FormatException.
                    if ((Convert.ToDecimal(row["OptaltAntal"].ToString()) != 0) || (Convert.ToDecimal(row["Beholdning"].ToString()) != 0))
                    {
                        string _varenr = row["VareNr"].ToString();
                        DataTable _dtVare = DBVareFunc.GetVareByVareNr(_varenr);
                        // The group comes from the first matching article row. When no article
                        // matches, an error is logged with the article number and VareGruppe stays
                        // empty for that row. The log name is the current time with slashes and
                        // spaces turned into underscores and colons removed.
                        if (_dtVare.Rows.Count > 0)
                            row["VareGruppe"] = _dtVare.Rows[0]["Gruppe"];
                        else
                            Log_files.Error_log_email("IfElse", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), 
                                "VareOOptølling.cs buUdskrivGruppe_Click (#Varegruppe mangler)", null,
                                "Varenr. " + _varenr);
                    }
                    else
                    {
                        // The row is only flagged as Deleted and stays in Rows until
                        // AcceptChanges, so the enumeration can continue.
                        row.Delete();
                    }
                }
                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // Removes the rows flagged as Deleted before binding, so ultraGrid2 shows only the
                // kept rows.
                _dt.AcceptChanges();

                buExcel.Enabled = true;
                button3.Enabled = true;
                // Clears the old binding before the new table is assigned, so the grid lays itself
                // out against the new columns, including VareGruppe.
                ultraGrid2.DataSource = null;
                ultraGrid2.DataSource = _dt;
            }
        }

        /// <summary>
        /// Opens the print preview for the grouped grid only when it has visible rows, under a
        /// fixed document name.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (ultraGrid2.Rows.VisibleRowCount > 0)
            {
                ultraGridPrintDocument2.DocumentName = "Udskrift pr gruppe";
                this.ultraPrintPreviewDialog2.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hides all bound columns and then shows the chosen ones in the order of the blocks below.
        /// OptaltTidStr, Diff and Vaerdi are unbound columns added to the band here, and
        /// ultraGrid2_InitializeRow fills them for each row. Besides the bound columns, the band
        /// must contain Opdateret, because the row handler reads it.
        /// </summary>
        private void ultraGrid2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vp = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }

            _vp++;
            band.Columns["VareNr"].Header.Caption = "Varenr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = _vp;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["VareNr"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Barstk"].Header.Caption = "Barcode";
            band.Columns["Barstk"].Width = 150; 
            band.Columns["Barstk"].Header.VisiblePosition = _vp;
            band.Columns["Barstk"].Hidden = false;
            band.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Barstk"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Betegnelse"].Header.Caption = "Navn";
            band.Columns["Betegnelse"].Width = 150;
            band.Columns["Betegnelse"].Header.VisiblePosition = _vp;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["Betegnelse"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["Beholdning"].Header.Caption = "På Lager";
            band.Columns["Beholdning"].Width = 75;
            band.Columns["Beholdning"].Header.VisiblePosition = _vp;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Beholdning"].Format = "#,##0.00";
            band.Columns["Beholdning"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["OptaltAntal"].Header.Caption = "Optalt";
            band.Columns["OptaltAntal"].Width = 75;
            band.Columns["OptaltAntal"].Header.VisiblePosition = _vp;
            band.Columns["OptaltAntal"].Hidden = false;
            band.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltAntal"].Format = "#,##0.00";
            // OptaltAntal, OptaltTid and KostPris stay editable in the grid; the computed columns
            // below end up read-only.
            band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;

            _vp++;
            band.Columns["OptaltTid"].Header.Caption = "Dato";
            band.Columns["OptaltTid"].Width = 80;
            band.Columns["OptaltTid"].Header.VisiblePosition = _vp;
            band.Columns["OptaltTid"].Hidden = false;
            band.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;

            _vp++;
            // Unbound string column that receives the short time taken from OptaltTid in the row
            // handler.
            band.Columns.Add("OptaltTidStr");
            band.Columns["OptaltTidStr"].Style = ColumnStyle.Edit;
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["OptaltTidStr"].DataType = typeof(string);
            band.Columns["OptaltTidStr"].Hidden = false;
            band.Columns["OptaltTidStr"].Header.VisiblePosition = _vp;
            band.Columns["OptaltTidStr"].Header.Caption = "Tid";
            band.Columns["OptaltTidStr"].Width = 60;
            band.Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["OptaltTidStr"].Format = "HH:mm";
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTidStr"].CellActivation = Activation.NoEdit;

            _vp++;
            // Unbound adjustment column. CellActivation and CellDisplayStyle are each assigned
            // twice in this block, and the later assignments (NoEdit, FormattedText) are the ones
            // that take effect.
            band.Columns.Add("Diff");
            band.Columns["Diff"].Style = ColumnStyle.Edit;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Diff"].DataType = typeof(decimal);
            band.Columns["Diff"].Hidden = false;
            band.Columns["Diff"].Header.VisiblePosition = _vp;
            band.Columns["Diff"].Header.Caption = "Regulering";
            band.Columns["Diff"].Width = 80;
            band.Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Diff"].CellActivation = Activation.AllowEdit;
            band.Columns["Diff"].Format = "#,##0.00";
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Diff"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["KostPris"].Header.Caption = "Kostpris";
            band.Columns["KostPris"].Width = 100;
            band.Columns["KostPris"].Header.VisiblePosition = _vp;
            band.Columns["KostPris"].Hidden = false;
            band.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["KostPris"].Format = "#,##0.00";
            band.Columns["KostPris"].CellActivation = Activation.AllowEdit;

            _vp++;
            // Unbound value column holding the adjustment times the cost price. As with Diff, the
            // later NoEdit and FormattedText assignments are the ones that apply.
            band.Columns.Add("Vaerdi");
            band.Columns["Vaerdi"].Style = ColumnStyle.Edit;
            band.Columns["Vaerdi"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Vaerdi"].DataType = typeof(decimal);
            band.Columns["Vaerdi"].Hidden = false;
            band.Columns["Vaerdi"].Header.VisiblePosition = _vp;
            band.Columns["Vaerdi"].Header.Caption = "Værdi";
            band.Columns["Vaerdi"].Width = 80;
            band.Columns["Vaerdi"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Vaerdi"].CellActivation = Activation.AllowEdit;
            band.Columns["Vaerdi"].Format = "#,##0.00";
            band.Columns["Vaerdi"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Vaerdi"].CellActivation = Activation.NoEdit;

            _vp++;
            band.Columns["VareGruppe"].Header.Caption = "Varegruppe";
            band.Columns["VareGruppe"].Width = 75;
            band.Columns["VareGruppe"].Header.VisiblePosition = _vp;
            band.Columns["VareGruppe"].Hidden = false;
            band.Columns["VareGruppe"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["VareGruppe"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(ultraGrid2, true, true, true, false);
        }

        /// <summary>
        /// Runs for each row as the grid initializes it. It highlights updated rows, fills the time
        /// string and computes the adjustment in Diff, then the value in Vaerdi. The columns are
        /// read through their cell values, so Opdateret must hold a bool, and the casts throw on
        /// DBNull.
        /// </summary>
        private void ultraGrid2_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((bool)e.Row.Cells["Opdateret"].Value)
            {
                e.Row.Appearance.BackColor = Color.Yellow;
            }
            // DateTime.Parse uses the current culture on the cell's string form, and the result is
            // shown as the culture's short time.
            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                DateTime _tid = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = _tid.ToShortTimeString();
            }
            // With stock on hand, an updated row gets counted minus stock: stock 10 with a count
            // of 7 gives -3, and a count of 0 gives -10. A row not yet updated always gets minus
            // the stock, so stock 10 gives -10 whatever the count.
            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value)
                {
                    if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                        e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) +
                            (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1);
                    else
                        e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                }
                else
                {
                    e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                }
            }
            else
            {
                // With no stock, the adjustment is the counted amount itself: counted 4 gives 4.
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);
            }
            // The value is the adjustment times the cost price: Diff -3 at KostPris 12.50 gives
            // -37.50. Any conversion failure, such as an empty cost price, sets the value to zero.
            try
            {
                e.Row.Cells["Vaerdi"].Value = (Convert.ToDecimal(e.Row.Cells["Diff"].Value) *
                    Convert.ToDecimal(e.Row.Cells["KostPris"].Value));
            }
            catch
            {
                e.Row.Cells["Vaerdi"].Value = new decimal(0.00);
            }
        }

        /// <summary>
        /// Sets up printing of the grouped grid with a bold centered title and a right-aligned
        /// footer holding the print date and time. The page is landscape, and the layout is fitted
        /// to one page wide.
        /// </summary>
        private void ultraGrid2_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = "Optælling med varegruppe";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;

            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " +
                DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// The preview uses the same landscape orientation and one-page width as the printed
        /// output.
        /// </summary>
        private void ultraGrid2_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Same page setup as the grouped grid, except that the header is the file name from
        /// tbFileName.
        /// </summary>
        private void ultraGrid1_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = tbFileName.Text;
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;

            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " +
                DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;

            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// This preview is set to portrait, while ultraGrid1_InitializePrint sets landscape for
        /// printing.
        /// </summary>
        private void ultraGrid1_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = false;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Exports ultraGrid2 to an .xlsx file under the application folder's excel subfolder. It
        /// needs both a file name and at least one row in the grouped grid; otherwise the else
        /// branch shows the requirement. Export errors are caught and shown with the exception
        /// message instead of being thrown.
        /// </summary>
        private void buExcel_Click(object sender, EventArgs e)
        {
            if ( (tbExcelFileNavn.Text != "") && (ultraGrid2.Rows.Count > 0))
            {
                // The extension is appended only when ".xlsx" appears nowhere in the name: "lager"
                // becomes "lager.xlsx", while "lager.xlsx" is left as it is. The textbox itself is
                // changed, so the user sees the full name.
                if (!tbExcelFileNavn.Text.Contains(".xlsx"))
                {
                    tbExcelFileNavn.Text += ".xlsx";
                }
                
                // The folder path is built by plain string concatenation with no separator added
                // after _appPath, and it is created when missing.
                string _fileNamePath = (GlobalCacheMenu.Instance)._appPath + "excel\\" ;
                if (!Directory.Exists(_fileNamePath))
                    Directory.CreateDirectory(_fileNamePath);

                DateTime _dt = DateTime.Now;
                try
                {
                    ultraGridExcelExporter1.Export(ultraGrid2, _fileNamePath + tbExcelFileNavn.Text);
                    TimeSpan _ts = DateTime.Now - _dt;
                    MessageBox.Show(_fileNamePath + tbExcelFileNavn.Text + " er oprettet!",
                      "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(_fileNamePath + tbExcelFileNavn.Text + 
                        " FEJL!\n\n" + ex.Message,
                      "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("Filnavn skal angives, samt\nVaregruppe skal være påsat kladden!",
                     "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sets up the drop-down grid with row selectors and single-row selection. All columns are
        /// hidden except Name and Text, which get Danish captions and fixed widths.
        /// </summary>
        private void cbLevValgt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _vp = 0;
            cbLevValgt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLevValgt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbLevValgt.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }

            _vp++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 120;
            band.Columns["Name"].Header.VisiblePosition = _vp;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            _vp++;
            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 161;
            band.Columns["Text"].Header.VisiblePosition = _vp;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

    }
}
