/*
 * Holds part of the bill-of-material lines form: a button handler that edits the line text through
 * a long-text popup, two combo layout handlers, and the form's disposal. Both layout handlers
 * follow the same steps. First, every column of band 0 is made read-only and hidden, assigned to
 * GridFilter.@default and set to unsorted. Then one display column is shown again. The handlers
 * differ only in the target combo, the column name and the caption.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : System.Windows.Forms.Form
    {
        private void btn_name_popup_Click(object sender, EventArgs e)
        {
            // The popup is given the current text, and whatever it returns replaces the box's
            // contents.
            TbxLinetext.Text = Functions.@global.longtext_dialog_popup(TbxLinetext.Text);
            TbxLinetext.Refresh();
            TbxLinetext.Focus();
            // Puts the caret at position 0 with no text selected after focus returns to the box.
            TbxLinetext.Select(0, 0);
        }
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int index = 0;
            // Show the row selectors in the UltraCombo display area
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // Get a reference to the band.
            UltraGridBand band = e.Layout.Bands[0];

            // Iterate through the columns and hide all of them
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // This loop must run before the single-column setup below, or its Hidden = true
                // would hide that column again.
                band.Columns[i].CellActivation = Activation.NoEdit;
                band.Columns[i].Hidden = true;
                // Each column in turn is assigned to GridFilter.@default, so after the loop it
                // holds the band's last column.
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // Show only the value column.
            index++;
            // Band 0 must contain a column named "Value", or this indexer lookup fails.
            band.Columns["Value"].Header.Caption = "Dim";
            band.Columns["Value"].Width = 150;
            // index was incremented from 0 to 1, so this column takes visible position 1.
            band.Columns["Value"].Header.VisiblePosition = index;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Null values are treated as empty strings and drawn as a single space, so empty rows
            // appear blank.
            band.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Value"].NullText = " ";
            band.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            // Set various options
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // With single row selection, a click selects the whole row rather than a cell.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Hide column headers
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int index = 0;
            // Show the row selectors in the UltraCombo display area
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // Get a reference to the band.
            UltraGridBand band = e.Layout.Bands[0];

            // Iterate through the columns and hide all of them
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.NoEdit;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // Show only the location name column.
            index++;
            // Same layout as the Dim combo, applied here to the "LocationName" column with the
            // caption "Lagersted".
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = index;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            // Set various options
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Hide column headers
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true and the designer
            // container exists, and base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
