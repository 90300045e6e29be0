/*
 * Event handlers for a stock-count form: they lay out the counting grid (ultraGrid2), derive its
 * computed columns row by row, set print and preview page layouts for both grids, export
 * ultraGrid2 to an .xlsx file, lay out two drop-down grids, swallow the Delete key in both grids,
 * and dispose the form's components. ultraGrid2_InitializeLayout adds three unbound columns
 * (OptaltTidStr, Diff, Vaerdi) that ultraGrid2_InitializeRow fills for each row, so the layout
 * handler must have run before rows are initialized. The handlers share only the form's controls.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Drawing;
using System.Windows.Forms;
using MenuToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using ToolLib;
using Landaro.Utilities;


namespace Landaro.Vare
{
    public partial class VareOptælling : Form
    {
        #region grid designs -----------------------------------------
        private void ultraGrid2_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running visible position; each block increments it before use, so VareNr gets
            // position 1 and VareGruppe ends at 11, and inserting a block shifts every later
            // column one place right.
            var i = 0;
            var band = e.Layout.Bands[0];
            // Hide every bound column first so that only the columns unhidden below appear; any
            // other field in the data source stays hidden. The data source must supply each key
            // referenced below.
            for (var j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                band.Columns[j].SetFilter(true, false, true);
            }

            #region Varenr
            // The identifying columns VareNr, Barstk and Betegnelse are read-only (Disabled); only
            // OptaltAntal, OptaltTid and KostPris are given AllowEdit among the bound columns.
            i++;
            band.Columns["VareNr"].Header.Caption = "Varenr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = i;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].CellActivation = Activation.Disabled;
            #endregion

            #region Barstk
            i++;
            band.Columns["Barstk"].Header.Caption = "Barcode";
            band.Columns["Barstk"].Width = 150;
            band.Columns["Barstk"].Header.VisiblePosition = i;
            band.Columns["Barstk"].Hidden = false;
            band.Columns["Barstk"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Barstk"].CellActivation = Activation.Disabled;
            #endregion

            #region Betegnelse / Navn
            i++;
            band.Columns["Betegnelse"].Header.Caption = "Navn";
            band.Columns["Betegnelse"].Width = 150;
            band.Columns["Betegnelse"].Header.VisiblePosition = i;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellActivation = Activation.Disabled;
            #endregion

            #region Beholdning
            i++;
            band.Columns["Beholdning"].Header.Caption = "På Lager";
            band.Columns["Beholdning"].Width = 75;
            band.Columns["Beholdning"].Header.VisiblePosition = i;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = HAlign.Right;
            // Two decimals with thousands grouping; the same format is used on every numeric
            // column in this grid.
            band.Columns["Beholdning"].Format = "#,##0.00";
            band.Columns["Beholdning"].CellActivation = Activation.Disabled;
            #endregion

            #region Optalt
            i++;
            band.Columns["OptaltAntal"].Header.Caption = "Optalt";
            band.Columns["OptaltAntal"].Width = 75;
            band.Columns["OptaltAntal"].Header.VisiblePosition = i;
            band.Columns["OptaltAntal"].Hidden = false;
            band.Columns["OptaltAntal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltAntal"].Format = "#,##0.00";
            band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;
            #endregion

            #region OptaltTid
            i++;
            band.Columns["OptaltTid"].Header.Caption = "Dato";
            band.Columns["OptaltTid"].Width = 80;
            band.Columns["OptaltTid"].Header.VisiblePosition = i;
            band.Columns["OptaltTid"].Hidden = false;
            band.Columns["OptaltTid"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;
            #endregion

            #region OptaltTidStr
            i++;
            // Unbound string column with no data-source field; InitializeRow writes the short time
            // form of OptaltTid into it.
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
            band.Columns["OptaltTidStr"].CellActivation = Activation.Disabled;
            #endregion

            #region Diff / Regulering
            i++;
            // Unbound decimal column holding the count difference, computed per row in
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
            band.Columns["Diff"].CellActivation = Activation.Disabled;
            #endregion

            #region Kostpris
            i++;
            band.Columns["KostPris"].Header.Caption = "Kostpris";
            band.Columns["KostPris"].Width = 100;
            band.Columns["KostPris"].Header.VisiblePosition = i;
            band.Columns["KostPris"].Hidden = false;
            band.Columns["KostPris"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["KostPris"].Format = "#,##0.00";
            band.Columns["KostPris"].CellActivation = Activation.AllowEdit;
            #endregion

            #region Værdi
            i++;
            // Unbound decimal column holding Diff multiplied by KostPris, computed per row in
            // ultraGrid2_InitializeRow.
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
            band.Columns["Vaerdi"].CellActivation = Activation.Disabled;
            #endregion

            #region Varegruppe
            i++;
            band.Columns["VareGruppe"].Header.Caption = "Varegruppe";
            band.Columns["VareGruppe"].Width = 75;
            band.Columns["VareGruppe"].Header.VisiblePosition = i;
            band.Columns["VareGruppe"].Hidden = false;
            band.Columns["VareGruppe"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["VareGruppe"].CellActivation = Activation.Disabled;
            #endregion

            #region settings

            // Extended selection allows several rows to be selected at once, and a click on any
            // cell selects its whole row instead of entering the cell.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(ultraGrid2, true, true, true, false);

            #endregion
        }

        private void ultraGrid2_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Rows whose Opdateret flag is true are shown with a yellow background; the cast
            // requires the cell to hold a bool.
            if ((bool)e.Row.Cells["Opdateret"].Value == true)
                e.Row.Appearance.BackColor = Color.Yellow;

            // A DBNull value turns into "" through ToString, so rows without a count time skip
            // parsing and leave OptaltTidStr empty. Parse and ToShortTimeString both follow the
            // current culture.
            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                var dt = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = dt.ToShortTimeString();
            }
            // Diff rules, traced with Beholdning 10: Opdateret true and OptaltAntal 7 gives 7 - 10
            // = -3; Opdateret false gives -10 whatever was counted; Beholdning 0 gives Diff =
            // OptaltAntal whatever Opdateret holds.
            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0M)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value == true)
                {
                    // When OptaltAntal is 0 the else branch yields -Beholdning, which is the same
                    // number the subtraction would give (0 - 10 = -10), so an updated row always
                    // ends with OptaltAntal - Beholdning.
                    if ((Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) ) != 0M)
                        e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) -
                                                    Convert.ToDecimal(e.Row.Cells["Beholdning"].Value);
                    else
                        e.Row.Cells["Diff"].Value = (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value)) * -1M;
                }
                else
                {
                    // A row not marked Opdateret is treated as counting nothing, so its whole
                    // stock becomes a negative adjustment.
                    e.Row.Cells["Diff"].Value = (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value)) * -1M;
                }
            }
            else
            {
                // With zero stock the counted quantity is the whole adjustment, e.g. OptaltAntal 5
                // gives Diff 5.
                e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);
            }

            // Vaerdi = Diff × KostPris, e.g. Diff -3 and KostPris 20.00 gives -60.00.
            // Convert.ToDecimal throws on a DBNull or non-numeric cell, and the catch turns that
            // into 0.00 instead of stopping row initialization.
            try
            {
                e.Row.Cells["Vaerdi"].Value =
                    Convert.ToDecimal(e.Row.Cells["Diff"].Value) * Convert.ToDecimal(e.Row.Cells["KostPris"].Value);
            }
            catch
            {
                e.Row.Cells["Vaerdi"].Value = 0.00M;
            }
        }

        private void ultraGrid2_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            // Fixed title for the ultraGrid2 printout, centred in bold 10 pt.
            e.DefaultLogicalPageLayoutInfo.PageHeader = "Optælling med varegruppe";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;
            // Footer shows the long date and short time at print time, both formatted by the
            // current culture, right-aligned in 8 pt.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " +
                                                        DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;
            // Landscape plus FitWidthToPages = 1 scales all visible columns to one page width;
            // extra rows still flow onto further pages.
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        private void ultraGrid2_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            // The preview has its own event arguments, so landscape and single-page width are set
            // again here to make the preview match the printout.
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        /// <summary>
        /// The header of this grid's printout is the file name typed in tbFileName. The printout is
        /// landscape, and so is its preview below.
        /// </summary>
        private void ultraGrid1_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = tbFileName.Text;
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10;
            // Same footer text and styling as the ultraGrid2 printout.
            e.DefaultLogicalPageLayoutInfo.PageFooter = "Udskrevet d. " + DateTime.Today.ToLongDateString() + " " +
                                                        DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8;
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        private void ultraGrid1_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }
        #endregion ----------------------------------------------------

        #region Buttons clicks ----------------------------------------
        private void buExcel_Click(object sender, EventArgs e)
        {
            // Export runs only when a file name is entered and ultraGrid2 has at least one row;
            // otherwise the message in the else branch is shown.
            if (tbExcelFileNavn.Text != "" && ultraGrid2.Rows.Count > 0)
            {
                // The check is a substring test, so "liste" becomes "liste.xlsx" while any name
                // already containing ".xlsx" anywhere is left unchanged. The text box is
                // rewritten, so the user sees the final name.
                if (!tbExcelFileNavn.Text.Contains(".xlsx"))
                {
                    tbExcelFileNavn.Text = tbExcelFileNavn.Text + ".xlsx";
                }

                // Files go into an "excel" subfolder of the application path held in
                // GlobalCacheMenu, created on first use.
                var strFileExportDir = GlobalCacheMenu.Instance._appPath + "excel\\";
                if (!System.IO.Directory.Exists(strFileExportDir))
                       System.IO.Directory.CreateDirectory(strFileExportDir);
      
                var d = System.DateTime.Now;
                try
                {
                    // Writes the grid as shown, including the unbound Diff, Vaerdi and
                    // OptaltTidStr columns, to the folder plus the typed file name.
                    ultraGridExcelExporter1.Export(ultraGrid2, strFileExportDir + tbExcelFileNavn.Text);
                    var ts = DateTime.Now - d;
                    MessageBox.Show(strFileExportDir + tbExcelFileNavn.Text + " er oprettet!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    // Any export exception is caught and its message shown together with the
                    // target path.
                    MessageBox.Show(strFileExportDir + tbExcelFileNavn.Text + " FEJL!\n\n" + ex.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // Shown when the file name is blank or ultraGrid2 has no rows.
                MessageBox.Show("Filnavn skal angives, samt\nVaregruppe skal være påsat kladden!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion ----------------------------------------------------

        #region dropdown ----------------------------------------------
        private void cbLevValgt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var i = 0;
            // Row selectors are shown on the drop-down, and clicking a cell selects its row; only
            // one row can be selected.
            cbLevValgt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLevValgt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbLevValgt.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            var band = e.Layout.Bands[0];
            // All columns are hidden first so the drop-down shows just Name and Text, in that
            // order.
            for (var j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                band.Columns[j].SetFilter(true, false, true);
            }

            #region Name

            i++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 120;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            #endregion Name

            #region Text -bemærkninger
            i++;
            band.Columns["Text"].Header.Caption = "Bemærkninger";
            band.Columns["Text"].Width = 161;
            band.Columns["Text"].Header.VisiblePosition = i;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;

            #endregion Text
        }

        #endregion ----------------------------------------------------

        #region form events -------------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When Delete is pressed with an active data row, marking the key handled stops the grid
        /// from acting on it, so rows cannot be deleted from ultraGrid1 by keyboard.
        /// </summary>
        private void ultraGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Delete)
            {
                if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }
        }

        private void ultraGrid2_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Delete)
            {
                // Same Delete suppression as in ultraGrid1_KeyDown, applied to ultraGrid2.
                if (ultraGrid2.ActiveRow != null && ultraGrid2.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }
        }

        #endregion form events ----------------------------------------

        /// <summary>
        /// Lays out the location drop-down as a single read-only, headerless column of location
        /// names.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var i = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            var band = e.Layout.Bands[0];
            for (var j = 0; j <= band.Columns.Count - 1; j++)
            {
                // Every column is made read-only, hidden and without a user sort indicator;
                // LocationName is then unhidden below but stays Disabled.
                band.Columns[j].CellActivation = Activation.Disabled;
                band.Columns[j].Hidden = true;
                band.Columns[j].SetFilter(true, false, true);
                band.Columns[j].SortIndicator = SortIndicator.Disabled;
            }

            #region LocationName

            i++;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = i;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            // Null values are displayed as a single space, and Nullable.EmptyString makes an empty
            // value count as an empty string rather than a null.
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            // Sets ascending sort on LocationName even though user sorting indicators were
            // disabled for all columns above.
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            #endregion LocationName

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // With headers hidden, the drop-down list shows only the location names.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call (disposing
            // true), and never when it was not created; the base class then releases the form
            // itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
