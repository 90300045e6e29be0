/*
 * Loads a stock-count file into ultraGrid1, checks each of its item numbers against the item
 * table, and builds a per-group listing of the count in ultraGrid2 for printing. The load handler
 * reads three XML setting blobs from the active row of cbLevValgt: file settings, optional action
 * settings nested inside them, and column definitions. It then reads the CSV file named in
 * tbFileName into _dtReturn. The check handler must run after a load, because it adds StatusText
 * and Status columns to _dtReturn and fills them per row. The group handler works on a copy of the
 * inven_counting table, and ultraGrid2's InitializeRow fills the adjustment and value columns that
 * its InitializeLayout adds. Shared form state includes _dtFileSetting, _dtHandling, _dtReturn,
 * _dtColumnSettings, SettingStream and _runWaitForm.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

using GemFileFunctionsFunc = Landaro.GemDocuments.GemFileFunctionsFunc;
namespace Landaro.Vare
{
    public partial class InventoryCount_old : Form
    {
        /// <summary>
        /// Reads the import settings stored as XML bytes on the selected row, then reads the count
        /// file as CSV into _dtReturn. Nothing happens without an active row. When
        /// ImportSettingFile is DBNull, only an error message is shown. _dtFileSetting is recreated
        /// here on every click, while _dtHandling is read into without being recreated.
        /// </summary>
        private void buPrebenVare_Click(object sender, EventArgs e)
        {
            // A fresh table keeps the settings of a previously chosen row from mixing with the
            // newly read ones.
            _dtFileSetting = new DataTable();

            if (cbLevValgt.ActiveRow != null)
            {
                if (!(cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value == DBNull.Value))
                {
                    var bytes = (byte[])cbLevValgt.ActiveRow.Cells["ImportSettingFile"].Value;
                    SettingStream = new MemoryStream(bytes);
                    // Row 0 of the resulting table is treated as the single settings record in the
                    // steps below.
                    _dtFileSetting.ReadXml(SettingStream);

                    // An empty settings table only shows an error here. The method still goes on
                    // to the definition file, the grid binding and the final message, using
                    // whatever _dtReturn already holds.
                    if (_dtFileSetting.Rows.Count == 0)
                    {
                        LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // ActionSettings is itself a byte-encoded XML document stored inside the
                        // first settings row. When present, it must yield at least one row before
                        // the CSV is read.
                        if (!(_dtFileSetting.Rows[0]["ActionSettings"] == DBNull.Value))
                        {
                            var bytes2 = (byte[])_dtFileSetting.Rows[0]["ActionSettings"];
                            SettingStream = new MemoryStream(bytes2);
                            _dtHandling.ReadXml(SettingStream);

                            if (_dtHandling.Rows.Count == 0)
                            {
                                LandaroMessageBox.Show("Opsætnings fejl/mangler handlingsopsætning!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Only the CSV file type loads data. Any other type leaves
                                // _dtReturn unchanged.
                                if ((ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value == ImportFileTypes.CSV)
                                {
                                    _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                                }
                            }
                        }
                        else
                        {
                            // Without action settings, the CSV is read straight away with the file
                            // settings alone.
                            if ((ImportFileTypes)cbLevValgt.ActiveRow.Cells["ImportFileType"].Value == ImportFileTypes.CSV)
                            {
                                _dtReturn = GemFileFunctionsFunc.ReadCsvFileAndCreateDataTable(tbFileName.Text, _dtFileSetting);
                            }
                        }
                    }

                    // The column definition file is read into its own fresh table. This method
                    // itself does nothing more with it after checking that it has rows.
                    if (!(cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value == DBNull.Value))
                    {
                        _dtColumnSettings = new DataTable();

                        var bytes3 = (byte[])cbLevValgt.ActiveRow.Cells["ImportDefFile"].Value;
                        SettingStream = new MemoryStream(bytes3);
                        _dtColumnSettings.ReadXml(SettingStream);

                        if (_dtColumnSettings.Rows.Count == 0)
                        {
                            LandaroMessageBox.Show("Opsætnings fejl/mangler!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The grid is rebound only when the CSV produced rows. The completion message
                    // below is shown in either case.
                    if (_dtReturn.Rows.Count > 0)
                    {
                        // The wait form is created, shown and disposed around the rebind, and the
                        // same pattern repeats in the other long-running handlers.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Loading.. [ optællingsfil ]..", 500);

                        // Clearing the source first forces a full rebind, which runs
                        // ultraGrid1_InitializeLayout against the new table.
                        ultraGrid1.DataSource = null;
                        ultraGrid1.DataSource = _dtReturn;

                        _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }

                    LandaroMessageBox.Show("Optællingsfil er indlæst!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Enables the check step, which needs _dtReturn filled by this method.
                    buPreben1.Enabled = true;

                }
                else
                {
                    LandaroMessageBox.Show("Optællingsfil indeholder ingen linjer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                LandaroMessageBox.Show("Opsætnings til importfil skal vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Marks each loaded row as known or unknown by looking up its varenr in the item table.
        /// Requires a prior load, since _dtReturn is used directly.
        /// </summary>
        private void buPreben1_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Loading.. [ Tjek data ]..", 500);

            // The grid is unbound while columns are added and rows are updated, then rebound at
            // the end so its layout is rebuilt with the new columns.
            ultraGrid1.DataSource = null;

            // StatusText defaults to an empty string and is non-nullable, so existing rows get ""
            // when the column is added.
            var dcStatusText = new DataColumn("StatusText");
            dcStatusText.DataType = typeof(string);
            dcStatusText.AllowDBNull = false;
            dcStatusText.DefaultValue = "";
            // Adding only when absent lets the check run again on the same table without a
            // duplicate-column error.
            if (!_dtReturn.Columns.Contains("StatusText"))
                _dtReturn.Columns.Add(dcStatusText);

            var dcStatus = new DataColumn("Status");
            dcStatus.DataType = typeof(bool);
            dcStatus.AllowDBNull = false;
            // Status defaults to false, so a row counts as OK only once the lookup below finds its
            // item.
            dcStatus.DefaultValue = false;
            if (!_dtReturn.Columns.Contains("Status"))
                _dtReturn.Columns.Add(dcStatus);

            _dtReturn.AcceptChanges();

            int _counterVarerne = 0;

            foreach (DataRow drReturn in _dtReturn.Rows)
            {
                _counterVarerne += 1;
                // Shows progress such as "Behandler 3 af 120 vare" for the third of 120 rows.
                _runWaitForm.SetLoaderText("Behandler " + _counterVarerne.ToString() + " af " + _dtReturn.Rows.Count.ToString() + " vare", 5);

                // The table must have a varenr column. A lookup returning any row at all marks the
                // item as OK.
                var dt = DBVareFunc.GetVareByVareNr(drReturn["varenr"].ToString());

                if (dt.Rows.Count > 0)
                {
                    drReturn["StatusText"] = "Varen er OK";
                    drReturn["Status"] = true;
                }
                else
                {
                    drReturn["StatusText"] = "Varen findes ikke!";
                    drReturn["Status"] = false;
                }
            }

            // Commits the status values so they are not left as pending row changes.
            _dtReturn.AcceptChanges();

            ultraGrid1.DataSource = _dtReturn;

            _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            buPreben1.Enabled = true;
        }

        /// <summary>
        /// Runs the stock-count journal posting and confirms it only when the posting call returns
        /// true. A false result shows nothing.
        /// </summary>
        private void buScannerFil_Click(object sender, EventArgs e)
        {
            var finance = new FinanceFunctions();

            if (finance.BogfoerOptaellingLagerKladdeRun())
            {
                LandaroMessageBox.Show("BOGFØRT OK");
            }
        }

        /// <summary>
        /// Opens print preview for ultraGrid1 using the file name as document name. Nothing opens
        /// when filtering or loading has left no visible rows.
        /// </summary>
        private void buScannerFilErr_Click(object sender, EventArgs e)
        {
            if (ultraGrid1.Rows.VisibleRowCount > 0)
            {
                ultraGridPrintDocument1.DocumentName = tbFileName.Text;
                ultraPrintPreviewDialog1.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hides every bound column, then shows Type, Barcode, Antal, Dato and Tid in that order as
        /// read-only columns. The bound table must contain columns with these five names.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0; // To keep track of the visible position of columns

            UltraGridBand band = e.Layout.Bands[0];

            for (int columnCounter = 0; columnCounter <= band.Columns.Count - 1; columnCounter++)
            {
                // Each column is hidden first, so any CSV column not listed below stays out of
                // view.
                band.Columns[columnCounter].Hidden = true;

                //add filter to column
                GridFilter.@default = band.Columns[columnCounter];
            }
            // Visible positions start at 1 and increase by one per shown column, giving positions
            // 1 to 5.
            i += 1;

            band.Columns["Type"].Header.Caption = "Type";
            band.Columns["Type"].Width = 25;
            band.Columns["Type"].Header.VisiblePosition = i;
            band.Columns["Type"].Hidden = false;
            band.Columns["Type"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Type"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["Barcode"].Header.Caption = "Barcode";
            band.Columns["Barcode"].Width = 200;
            band.Columns["Barcode"].Header.VisiblePosition = i;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Barcode"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = i;
            band.Columns["Antal"].Hidden = false;
            // The pattern shows a quantity of 1234.5 as 1,234.50, with separators taken from the
            // current culture.
            band.Columns["Antal"].Format = "#,##0.00";
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["Dato"].Header.Caption = "Dato";
            band.Columns["Dato"].Width = 75;
            band.Columns["Dato"].Header.VisiblePosition = i;
            band.Columns["Dato"].Hidden = false;
            band.Columns["Dato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Dato"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["Tid"].Header.Caption = "Tid";
            band.Columns["Tid"].Width = 75;
            band.Columns["Tid"].Header.VisiblePosition = i;
            band.Columns["Tid"].Hidden = false;
            band.Columns["Tid"].CellAppearance.TextHAlign = HAlign.Left;
            // FormattedText display is set on the time column only.
            band.Columns["Tid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Tid"].CellActivation = Activation.NoEdit;

            //set default grid properties
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared helper applies the remaining grid settings after the per-column setup.
            Functions.ultragrid.set_grid_override_settings((UltraGrid)sender, true, true, true, false, null, null);
        }

        /// <summary>
        /// Builds the group listing from a copy of inven_counting. It drops rows whose counted and
        /// stock quantities are both zero, and adds each remaining item's group from the item
        /// table. The source table in _ds_inven_counting is left unchanged.
        /// </summary>
        private void buUdskrivGruppe_Click(object sender, EventArgs e)
        {
            if (_ds_inven_counting.Tables["inven_counting"].Rows.Count > 0)
            {
                var _dtUdLConArt = _ds_inven_counting.Tables["inven_counting"].Copy();

                // tilføj extra kolonner
                var dcVareGruppe = new DataColumn("VareGruppe");
                // The group column is integer and non-nullable.
                dcVareGruppe.DataType = typeof(int);
                dcVareGruppe.AllowDBNull = false;
                _dtUdLConArt.Columns.Add(dcVareGruppe);
                // AcceptChanges marks every row Unchanged, so Delete in the loop below only flags
                // rows instead of removing them. This keeps the foreach over Rows valid.
                _dtUdLConArt.AcceptChanges();

                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Loading.. [ Udskrift gruppe ]..", 500);

                var _counter = 0;
                foreach (DataRow drLconart in _dtUdLConArt.Rows)
                {
                    _counter += 1;

                    // Progress is reported through the shared wait-form helper with the current
                    // row and total count.
                    Utilities.wait_form.set_counter(_counter, _dtUdLConArt.Rows.Count, ref _runWaitForm, "Behandler", "");

                    // A row is kept when either quantity is nonzero. With counted 0 and stock 5 it
                    // stays, and with both 0 it is deleted. Values pass through ToString before
                    // conversion, so they are parsed as text.
                    if (Convert.ToDecimal(drLconart["OptaltAntal"].ToString()) != 0 || Convert.ToDecimal(drLconart["Beholdning"].ToString()) != 0)
                    {
                        string _varenr = drLconart["VareNr"].ToString();
                        var dt = DBVareFunc.GetVareByVareNr(_varenr);
                        // Only the first matching item's Gruppe is used. An unknown item number is
                        // logged with a timestamp and its number, and its group is left unset.
                        if (dt.Rows.Count > 0)
                            drLconart["VareGruppe"] = dt.Rows[0]["Gruppe"];
                        else Utilities.Log_files.Error_log_email("IfElse", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "VareOOptølling.cs buUdskrivGruppe_Click (#Varegruppe mangler)", null, "Varenr. " + _varenr);
                    }
                    else
                    {

                        drLconart.Delete();
                    }
                }

                _runWaitForm.SetLoaderText("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // This second AcceptChanges removes the rows flagged as deleted, so they do not
                // appear in ultraGrid2.
                _dtUdLConArt.AcceptChanges();

                // Excel export and printing become available only after the group listing is
                // built.
                buExcel.Enabled = true;
                button3.Enabled = true;
                ultraGrid2.DataSource = null;
                ultraGrid2.DataSource = _dtUdLConArt;
            }
        }

        /// <summary>
        /// Opens print preview for the group listing with a fixed document name, but only when
        /// ultraGrid2 has visible rows.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (ultraGrid2.Rows.VisibleRowCount > 0)
            {
                ultraGridPrintDocument2.DocumentName = "Udskrift pr gruppe";
                ultraPrintPreviewDialog2.ShowDialog(this);
            }
        }

        /// <summary>
        /// Hides all columns of inven_counting and shows a fixed set in order. It adds three
        /// unbound columns, OptaltTidStr, Diff and Vaerdi, that ultraGrid2_InitializeRow fills per
        /// row. VareGruppe must exist, which the copy made in buUdskrivGruppe_Click provides.
        /// </summary>
        private void ultraGrid2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0; // To keep track of the visible position of columns

            UltraGridBand band = e.Layout.Bands[0];

            for (int columnCounter = 0; columnCounter <= band.Columns.Count - 1; columnCounter++)
            {
                band.Columns[columnCounter].Hidden = true;

                //add filter to column
                GridFilter.@default = band.Columns[columnCounter];
            }
            i += 1;

            band.Columns["VareNr"].Header.Caption = "Varenr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = i;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].CellActivation = Activation.NoEdit;
            i += 1;
            band.Columns["Barstk"].Header.Caption = "Barcode";
            band.Columns["Barstk"].Width = 150;
            band.Columns["Barstk"].Header.VisiblePosition = i;
            band.Columns["Barstk"].Hidden = false;
            band.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Barstk"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["Betegnelse"].Header.Caption = "Navn";
            band.Columns["Betegnelse"].Width = 150;
            band.Columns["Betegnelse"].Header.VisiblePosition = i;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["Beholdning"].Header.Caption = "På Lager";
            band.Columns["Beholdning"].Width = 75;
            band.Columns["Beholdning"].Header.VisiblePosition = i;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Beholdning"].Format = "#,##0.00";
            band.Columns["Beholdning"].CellActivation = Activation.NoEdit;
            i += 1;

            band.Columns["OptaltAntal"].Header.Caption = "Optalt";
            band.Columns["OptaltAntal"].Width = 75;
            band.Columns["OptaltAntal"].Header.VisiblePosition = i;
            band.Columns["OptaltAntal"].Hidden = false;
            band.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltAntal"].Format = "#,##0.00";
            // Counted quantity, count time and cost price are the only bound columns left
            // editable.
            band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;
            i += 1;

            band.Columns["OptaltTid"].Header.Caption = "Dato";
            band.Columns["OptaltTid"].Width = 80;
            band.Columns["OptaltTid"].Header.VisiblePosition = i;
            band.Columns["OptaltTid"].Hidden = false;
            band.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;
            i += 1;

            // An unbound text column that shows the time part of OptaltTid. Its value is set per
            // row in ultraGrid2_InitializeRow.
            band.Columns.Add("OptaltTidStr");
            band.Columns["OptaltTidStr"].Style = ColumnStyle.Default;
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["OptaltTidStr"].DataType = typeof(string);
            band.Columns["OptaltTidStr"].Hidden = false;
            band.Columns["OptaltTidStr"].Header.VisiblePosition = i;
            band.Columns["OptaltTidStr"].Header.Caption = "Tid";
            band.Columns["OptaltTidStr"].Width = 60;
            band.Columns["OptaltTidStr"].CellAppearance.TextHAlign = HAlign.Center;

            band.Columns["OptaltTidStr"].Format = "HH:mm";
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTidStr"].CellActivation = Activation.NoEdit;
            i += 1;

            // An unbound adjustment column, computed per row from stock and counted quantity in
            // ultraGrid2_InitializeRow.
            band.Columns.Add("Diff");
            band.Columns["Diff"].Style = ColumnStyle.Default;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Diff"].DataType = typeof(decimal);
            band.Columns["Diff"].Hidden = false;
            band.Columns["Diff"].Header.VisiblePosition = i;
            band.Columns["Diff"].Header.Caption = "Regulering";
            band.Columns["Diff"].Width = 80;
            band.Columns["Diff"].CellAppearance.TextHAlign = HAlign.Right;

            band.Columns["Diff"].CellActivation = Activation.AllowEdit;
            band.Columns["Diff"].Format = "#,##0.00";
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // The last CellActivation set here is the one in effect, so the column ends up
            // read-only.
            band.Columns["Diff"].CellActivation = Activation.NoEdit;

            i += 1;

            band.Columns["KostPris"].Header.Caption = "Kostpris";
            band.Columns["KostPris"].Width = 100;
            band.Columns["KostPris"].Header.VisiblePosition = i;
            band.Columns["KostPris"].Hidden = false;
            band.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["KostPris"].Format = "#,##0.00";
            band.Columns["KostPris"].CellActivation = Activation.AllowEdit;
            i += 1;

            // An unbound value column, computed in ultraGrid2_InitializeRow as the adjustment
            // times cost price.
            band.Columns.Add("Vaerdi");
            band.Columns["Vaerdi"].Style = ColumnStyle.Default;
            band.Columns["Vaerdi"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Vaerdi"].DataType = typeof(decimal);
            band.Columns["Vaerdi"].Hidden = false;
            band.Columns["Vaerdi"].Header.VisiblePosition = i;
            band.Columns["Vaerdi"].Header.Caption = "Værdi";
            band.Columns["Vaerdi"].Width = 80;
            band.Columns["Vaerdi"].CellAppearance.TextHAlign = HAlign.Right;

            band.Columns["Vaerdi"].CellActivation = Activation.AllowEdit;
            band.Columns["Vaerdi"].Format = "#,##0.00";
            band.Columns["Vaerdi"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Vaerdi"].CellActivation = Activation.NoEdit;
            i += 1;

            // The group number added by buUdskrivGruppe_Click is shown last, right-aligned and
            // read-only.
            band.Columns["VareGruppe"].Header.Caption = "Varegruppe";
            band.Columns["VareGruppe"].Width = 75;
            band.Columns["VareGruppe"].Header.VisiblePosition = i;
            band.Columns["VareGruppe"].Hidden = false;
            band.Columns["VareGruppe"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["VareGruppe"].CellActivation = Activation.NoEdit;

            //set default grid properties
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings((UltraGrid)sender, true, true, true, false, null, null);
        }

        /// <summary>
        /// Runs for each row of ultraGrid2 and fills the unbound columns. Opdateret must hold a
        /// bool, because the cast fails on DBNull.
        /// </summary>
        private void ultraGrid2_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((bool)e.Row.Cells["Opdateret"].Value == true)
            {
                // Rows flagged Opdateret are highlighted yellow.
                e.Row.Appearance.BackColor = Color.Yellow;
            }

            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                // An empty count time leaves OptaltTidStr blank. Otherwise the stored value is
                // parsed and only its short time is shown.
                var t2 = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = t2.ToShortTimeString();
            }

            // When stock is nonzero and the row is updated, Diff is counted minus stock, so
            // counted 8 with stock 10 gives -2. When the row is not updated, the count is ignored
            // and Diff is -10. When stock is zero, Diff is the counted quantity, so 5 gives 5.
            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value == true)
                {
                    if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                    {
                        var _optalt = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);
                        var _beholdning = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                        e.Row.Cells["Diff"].Value = _optalt + _beholdning;
                    }
                    else
                    {
                        // When the counted quantity is zero, the result equals counted minus
                        // stock, written out separately: stock 10 gives -10.
                        e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                    }
                }
                else
                {
                    e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                }
            }
            else
            {
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);
            }

            try
            {
                // Value is the adjustment times cost price, so -2 times 12.50 gives -25.00.
                e.Row.Cells["Vaerdi"].Value = Convert.ToDecimal(e.Row.Cells["Diff"].Value) * Convert.ToDecimal(e.Row.Cells["KostPris"].Value);
            }
            catch
            {
                // A failing conversion, for example a DBNull cost price, sets the value to 0.00.
                e.Row.Cells["Vaerdi"].Value = 0.00M;
            }
        }

        /// <summary>
        /// Sets the page header, a footer with print date and time, landscape orientation, and
        /// scaling of the grid width to one page for the group listing.
        /// </summary>
        private void ultraGrid2_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = "Optælling med varegruppe";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;
            // The footer time is taken when printing starts, not when the data was loaded.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            // Scaling to one page width keeps all visible columns on a single page across, at the
            // cost of smaller print.
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// The preview uses the same landscape, one-page-wide layout as the printed output.
        /// </summary>
        private void ultraGrid2_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// Same page setup as the group listing, except the header shows the loaded file name from
        /// tbFileName.
        /// </summary>
        private void ultraGrid1_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = tbFileName.Text;
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// The preview of the file grid sets portrait pages, while ultraGrid1_InitializePrint sets
        /// landscape. Both scale the width to one page.
        /// </summary>
        private void ultraGrid1_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = false;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }
    }
}
