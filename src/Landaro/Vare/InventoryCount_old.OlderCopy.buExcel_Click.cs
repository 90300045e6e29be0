/*
 * Handles part of an inventory count form: it exports the second grid to an .xlsx file, sets up
 * the column layout of two drop-down grids, and intercepts the Delete key on two grids. The export
 * writes into an excel subfolder of the cached application path. The layout handlers hide every
 * column first, then show and caption only the columns they want, placing them with a running
 * position counter.
 */
using System;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Vare;
using Infragistics.Win.UltraWinEditors;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Vare
{
    public partial class InventoryCount_old : System.Windows.Forms.Form
    {

        #region UltraButtons

        private void buExcel_Click(object sender, EventArgs e)
        {

            // Both conditions must hold, so an empty name or a grid with zero rows goes to the
            // message in the else branch.
            if (tbExcelFileNavn.Text != "" && ultraGrid2.Rows.Count > 0)
            {

                // The check looks for .xlsx anywhere in the name, so "count" becomes "count.xlsx"
                // while "count.xlsx.old" is left as it is. The result is written back to the text
                // box, so a second click does not append the extension again.
                if (!tbExcelFileNavn.Text.Contains(".xlsx"))
                {
                    tbExcelFileNavn.Text = tbExcelFileNavn.Text + ".xlsx";
                }

                // The excel folder name is appended directly to the cached application path, with
                // no separator added between them.
                String appFolder = GlobalCacheMenu.Instance._appPath + "excel\\";
             
                // The folder is created when missing, so the export can write the file on a first
                // run.
                if (!Directory.Exists(appFolder))
                    Directory.CreateDirectory(appFolder);

                DateTime startDate = DateTime.Now;

                // Any exception from the export, such as an unwritable file, is caught and shown
                // with its message instead of leaving the click handler.
                try
                {
                    ultraGridExcelExporter1.Export(ultraGrid2, appFolder + tbExcelFileNavn.Text);

                    TimeSpan ts2 = DateTime.Now - startDate;

                    LandaroMessageBox.Show(appFolder + tbExcelFileNavn.Text + " er oprettet!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show(appFolder + tbExcelFileNavn.Text + " FEJL!\n\n" + ex.Message, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                LandaroMessageBox.Show("Filnavn skal angives, samt\nVaregruppe skal være påsat kladden!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        #endregion

        #region UltraComboEditors

        /// <summary>
        /// Configures the cbLevValgt drop-down so only Name and Text show, in that order, and a
        /// click selects one whole row.
        /// </summary>
        private void cbLevValgt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            Int32 i = 0;

            cbLevValgt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLevValgt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            cbLevValgt.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand bLinie = e.Layout.Bands[0];

            // Every column is hidden first, so only the columns shown again below are visible.
            for (int j = 0; j <= bLinie.Columns.Count - 1; j++)
            {
                bLinie.Columns[j].Hidden = true;
                GridFilter.@default = bLinie.Columns[j];
            }

            #region Name

            // The counter gives Name position 1 and Text position 2. A new column block needs its
            // own increment of i at the point where it should appear.
            i++;

            bLinie.Columns["Name"].Header.Caption = "Navn";
            bLinie.Columns["Name"].Width = 120;
            bLinie.Columns["Name"].Header.VisiblePosition = i;
            bLinie.Columns["Name"].Hidden = false;
            bLinie.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            #endregion

            #region Text

            i++;

            bLinie.Columns["Text"].Header.Caption = "Bemærkninger";
            bLinie.Columns["Text"].Width = 161;
            bLinie.Columns["Text"].Header.VisiblePosition = i;
            bLinie.Columns["Text"].Hidden = false;
            bLinie.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            #endregion

        }

        /// <summary>
        /// Lays out the locations drop-down as one visible, headerless LocationName column. Before
        /// that, every column is disabled, hidden and has its sort indicator turned off.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            Int32 i = 0;

            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            UltraGridBand bLinie = e.Layout.Bands[0];


            for (int j = 0; j <= bLinie.Columns.Count - 1; j++)
            {
                bLinie.Columns[j].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                bLinie.Columns[j].Hidden = true;
                GridFilter.@default = bLinie.Columns[j];
                bLinie.Columns[j].SortIndicator = SortIndicator.Disabled;
            }
            #region Location
            i++;

            bLinie.Columns["LocationName"].Header.Caption = "Lagersted";
            bLinie.Columns["LocationName"].Width = 150;
            bLinie.Columns["LocationName"].Header.VisiblePosition = i;
            bLinie.Columns["LocationName"].Hidden = false;
            bLinie.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            bLinie.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bLinie.Columns["LocationName"].NullText = " ";
            // LocationName is sorted ascending and is the only column with a sort indicator turned
            // back on.
            bLinie.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {

        }

        #region ultraGrid

        /// <summary>
        /// When a row with a non-negative index is active, Delete is marked handled so the grid
        /// does not act on the key. Otherwise the key passes through.
        /// </summary>
        private void ultraGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.Index != -1)
                    e.Handled = true;
            }
        }
        /// <summary>
        /// This is the same Delete handling for ultraGrid2, which is the grid the export reads
        /// from.
        /// </summary>
        private void ultraGrid2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (ultraGrid2.ActiveRow != null && ultraGrid2.ActiveRow.Index != -1)
                    e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components container only on explicit disposal, then disposes the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
