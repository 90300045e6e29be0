/*
 * A Windows Forms form built on Infragistics grids. The KeyDown handlers of its two grids mark
 * Delete as handled when a data row is active. The location combo's layout handler hides and locks
 * every column and then shows one name column. A helper submits pending LINQ to SQL changes and
 * returns false on a concurrency conflict.
 */
using System;
using System.Data.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Vare
{
    public class VareOptælling_new : System.Windows.Forms.Form
    {
        private UltraGrid ultraGrid1;
        private UltraGrid ultraGrid2;
        private UltraCombo cb_inven_locations;

        private void ultraGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            // Both a null ActiveRow and an Index of -1 are excluded, so Delete is marked handled
            // only when an actual data row is active.
            if (e.KeyCode == Keys.Delete && ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.Index != -1)
                e.Handled = true;
        }

        private void ultraGrid2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && ultraGrid2.ActiveRow != null && ultraGrid2.ActiveRow.Index != -1)
                e.Handled = true;
        }

        private void cb_inven_locations_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int cnt = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand oBand0 = e.Layout.Bands[0];
            // Every column is first disabled, hidden and given no sort indicator, so only columns
            // explicitly set back to visible below appear in the combo.
            for (int I = 0; I <= oBand0.Columns.Count - 1; I++)
            {
                oBand0.Columns[I].CellActivation = Activation.Disabled;
                oBand0.Columns[I].Hidden = true;
                Utilities.GridFilter.@default = oBand0.Columns[I];
                oBand0.Columns[I].SortIndicator = SortIndicator.Disabled;
            }

            // cnt goes from 0 to 1, so LocationName gets visible position 1.
            cnt = cnt + 1;
            oBand0.Columns["LocationName"].Header.Caption = "Lagersted";
            oBand0.Columns["LocationName"].Width = 150;
            oBand0.Columns["LocationName"].Header.VisiblePosition = cnt;
            oBand0.Columns["LocationName"].Hidden = false;
            oBand0.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // A null LocationName value is displayed as a single space through NullText.
            oBand0.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            oBand0.Columns["LocationName"].NullText = " ";
            oBand0.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // With single selection and RowSelect clicks, clicking any cell selects its whole row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        private bool submit_changes(DataContext DC)
        {
            try
            {
                // Returns true only if SubmitChanges throws nothing. A ChangeConflictException is
                // written to the console and returns false. Any other exception propagates to the
                // caller.
                DC.SubmitChanges();
                return true;
            }
            catch (ChangeConflictException ex)
            {
                System.Console.WriteLine("Optimistic concurrency error.");
                System.Console.WriteLine(ex.Message);
                foreach (ObjectChangeConflict occ in DC.ChangeConflicts)
                {
                }

                return false;
            }
        }
    }
}
