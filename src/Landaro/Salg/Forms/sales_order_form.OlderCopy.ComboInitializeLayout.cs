/*
 * Sets up the dropdown grids of five combo boxes on the sales order form, one handler per combo,
 * each run when that combo raises InitializeLayout. Every handler follows the same steps: turn on
 * row selectors with an opaque header, draw cells as plain text, hide every column of the first
 * band, then unhide only the listed columns with a caption, a width, a visible position and left
 * alignment. Each finishes by allowing a single selected row and making a cell click select its
 * whole row. The handlers share no state, and each expects its listed column keys to exist in the
 * combo's bound data.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        // UltraCombo InitializeLayout Event Handlers
        private void cb_vat_code_InitializeLayout(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e
        )
        /// <summary> Initialize combo layout. </summary>
        {
            // Counts display positions: it starts at 0 and is raised before each shown column, so
            // the first listed column gets VisiblePosition 1, the second 2 and the third 3.
            int column_seq;

            // settings
            cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            // Keeps the header cell above the row selectors opaque instead of taking the theme's
            // transparency.
            cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cb_vat_code.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // Only the first band is set up; any child bands keep their defaults.
            Infragistics.Win.UltraWinGrid.UltraGridBand layout = e.Layout.Bands[0];

            // hide columns
            for (int x = 0; x <= layout.Columns.Count - 1; x++)
            {
                // Hiding every column first keeps any extra columns from the data source out of
                // the list; the named columns are unhidden afterwards, so this loop must run
                // before them or it would hide them again.
                layout.Columns[x].Hidden = true;
            }
            //display the following columns
            column_seq = 0;

            // The short code comes first, at position 1.
            column_seq = column_seq + 1;
            layout.Columns["vat_short_code"].Header.Caption = "Kode";
            layout.Columns["vat_short_code"].Width = 100;
            layout.Columns["vat_short_code"].Header.VisiblePosition = column_seq;
            layout.Columns["vat_short_code"].Hidden = false;
            layout.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // The text column takes position 2; with the widths here the three visible columns
            // span 100 + 180 + 80 = 360 pixels.
            column_seq = column_seq + 1;
            layout.Columns["vat_code_txt"].Header.Caption = "Tekst";
            layout.Columns["vat_code_txt"].Width = 180;
            layout.Columns["vat_code_txt"].Header.VisiblePosition = column_seq;
            layout.Columns["vat_code_txt"].Hidden = false;
            layout.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // The rate takes position 3 under a "%" header and is aligned left like the two text
            // columns.
            column_seq = column_seq + 1;
            layout.Columns["vat_rate"].Header.Caption = "%";
            layout.Columns["vat_rate"].Width = 80;
            layout.Columns["vat_rate"].Header.VisiblePosition = column_seq;
            layout.Columns["vat_rate"].Hidden = false;
            layout.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // One row can be selected at a time, and clicking any cell selects that row rather
            // than entering the cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern as the VAT code combo, but with a single visible column.
        /// </summary>
        private void cbDepartments_InitializeLayout(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e
        )
        /// <summary> Initialize combo layout. </summary>
        {
            int column_seq;

            // settings
            cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            // Opaque row selector header, as in the VAT code combo.
            cbDepartments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbDepartments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // Only the first band of the departments data is set up.
            var layout = e.Layout.Bands[0];

            // hide columns
            for (int x = 0; x <= layout.Columns.Count - 1; x++)
            {
                // Everything is hidden before the one shown column is unhidden below.
                layout.Columns[x].Hidden = true;
            }

            // With one column, column_seq only ever reaches 1.
            column_seq = 0;

            //display the following columns
            column_seq = column_seq + 1;
            // The "name" column is shown with the caption "Afdeling".
            layout.Columns["name"].Header.Caption = "Afdeling";
            layout.Columns["name"].Width = 180;
            layout.Columns["name"].Header.VisiblePosition = column_seq;
            layout.Columns["name"].Hidden = false;
            layout.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection with row select on click, matching the other combos.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern again, showing only the "Value" column.
        /// </summary>
        private void cbDimension_InitializeLayout(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e
        )
        /// <summary> Initialize combo layout. </summary>
        {
            int column_seq;

            // settings
            cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // Only the first band is set up.
            var layout = e.Layout.Bands[0];

            // hide columns
            for (int x = 0; x <= layout.Columns.Count - 1; x++)
            {
                // Hides all columns, so only "Value" is visible after the steps below.
                layout.Columns[x].Hidden = true;
            }
            column_seq = 0;

            //display the following columns
            column_seq = column_seq + 1;
            // The column key is "Value", while the caption shown to the user is "Dimension".
            layout.Columns["Value"].Header.Caption = "Dimension";
            layout.Columns["Value"].Width = 180;
            layout.Columns["Value"].Header.VisiblePosition = column_seq;
            layout.Columns["Value"].Hidden = false;
            layout.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection; a click selects the row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern, showing only the "PrisKode" column.
        /// </summary>
        private void cbPrisKode_InitializeLayout(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e
        )
        /// <summary> Initialize combo layout. </summary>
        {
            int column_seq;

            // settings
            cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbPrisKode.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // Only the first band is set up.
            var layout = e.Layout.Bands[0];

            // hide columns
            for (int x = 0; x <= layout.Columns.Count - 1; x++)
            {
                // Hides all columns before "PrisKode" is unhidden.
                layout.Columns[x].Hidden = true;
            }
            column_seq = 0;

            //display the following columns
            column_seq = column_seq + 1;
            // "PrisKode" is shown under the caption "Prisgruppe" at position 1.
            layout.Columns["PrisKode"].Header.Caption = "Prisgruppe";
            layout.Columns["PrisKode"].Width = 180;
            layout.Columns["PrisKode"].Header.VisiblePosition = column_seq;
            layout.Columns["PrisKode"].Hidden = false;
            layout.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection; a click selects the row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same pattern, showing only the "Tekst" column.
        /// </summary>
        private void cbBetaling_InitializeLayout(
            object sender,
            Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e
        )
        /// <summary> Initialize combo layout. </summary>
        {
            int column_seq;

            // settings
            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            // Only the first band is set up.
            var layout = e.Layout.Bands[0];

            // hide columns
            for (int x = 0; x <= layout.Columns.Count - 1; x++)
            {
                // Hides all columns before "Tekst" is unhidden.
                layout.Columns[x].Hidden = true;
            }
            column_seq = 0;

            //display the following columns
            column_seq = column_seq + 1;
            // "Tekst" is shown under the caption "Betaling" at position 1, 180 pixels wide.
            layout.Columns["Tekst"].Header.Caption = "Betaling";
            layout.Columns["Tekst"].Width = 180;
            layout.Columns["Tekst"].Header.VisiblePosition = column_seq;
            layout.Columns["Tekst"].Hidden = false;
            layout.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection; a click selects the row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
    }
}
