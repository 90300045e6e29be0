/*
 * Sets up the sales order line grid one row at a time. When the grid initializes a row,
 * GridLines_InitializeRow reads the line type and the ordered and delivered quantities from the
 * row's cells. With the AfterCellUpdate handler detached, it fills the batch, serial and note
 * marker cells. Unless rbNotDetailInvoice is checked, it then calls SetRowLayout to choose which
 * cells can be edited and how they are styled, and it fills the VAT-inclusive cells when
 * line_price_with_VAT is set. Closing the column chooser and the grid's InitializeLayout event
 * both run SalesLinesInitializeLayout, and leaving a row checks its item number and may drop an
 * empty unsaved last line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Attached to the column chooser dialog in GridLines_BeforeColumnChooserDisplayed, so the
        /// line layout is applied again after the user changes the visible columns.
        /// </summary>
        private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SalesLinesInitializeLayout();
        }

        /// <summary>
        /// Uses the same layout routine as the column chooser close, so a grid layout
        /// initialization and a column change end in the same column setup.
        /// </summary>
        private void GridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            SalesLinesInitializeLayout();
        }

        /// <summary>
        /// Works in two passes. The first pass gives every line type a default activation and style
        /// for each column. The second pass, picked by line type, overwrites part of that default,
        /// so the type-specific branches must stay after the defaults. Quantity and
        /// DeliveryNoteQuantity only decide the locking in the second pass. Columns guarded by
        /// Exists are optional in the band, and every other column named here is indexed directly,
        /// so it must be present.
        /// </summary>
        private void SetRowLayout(UltraGridRow Row, SalesLineTypes _FakturaLineTypes_line, decimal Quantity, decimal DeliveryNoteQuantity)
        {
            Row.Cells["LinieType"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["VareNr"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["Antal"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // Lokation is set only for Description (editable) and Items (disabled). For any other
            // type this first pass leaves Lokation's activation as it was, and the Header and
            // Installation branches below decide it later.
            if (_FakturaLineTypes_line == SalesLineTypes.Description)
            {
                Row.Cells["Lokation"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            else if (_FakturaLineTypes_line == SalesLineTypes.Items)
            {
                Row.Cells["Lokation"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            Row.Cells["Dim"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["VareKøbsPris"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["list_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["avance"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["Pris"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["RabatPct"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            // The calculated work hours percentage can be edited, while calculated_work_hours next
            // to it is only shown as disabled.
            if (Row.Band.Columns.Exists("calculated_work_hours_pct"))
            {
                Row.Cells["calculated_work_hours_pct"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            if (Row.Band.Columns.Exists("calculated_work_hours"))
            {
                Row.Cells["calculated_work_hours"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            // The line total Ialt is always disabled here. In GridLines_InitializeRow it was set
            // to NoEdit just before this call, so on rows that pass through here Ialt ends up
            // Disabled.
            Row.Cells["Ialt"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            Row.Cells["tax_code"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["Enhed"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["note"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            Row.Cells["Betegnelse"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // The style pass mirrors the activation pass. Items rows style Lokation as "Hide" to
            // match its disabled state, and totals use "GridCellLineDisabled".
            Row.Cells["Antal"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["LevAntal"].Appearance.StyleResourceName = "GridCellLine";
            if (_FakturaLineTypes_line == SalesLineTypes.Description)
            {
                Row.Cells["Lokation"].Appearance.StyleResourceName = "GridCellLine";
            }
            else if (_FakturaLineTypes_line == SalesLineTypes.Items)
            {
                Row.Cells["Lokation"].Appearance.StyleResourceName = "Hide";
            }

            Row.Cells["Dim"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["VareKøbsPris"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["list_price"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["avance"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["Pris"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["RabatPct"].Appearance.StyleResourceName = "GridCellLine";
            if (Row.Band.Columns.Exists("calculated_work_hours_pct"))
            {
                Row.Cells["calculated_work_hours_pct"].Appearance.StyleResourceName = "GridCellLine";
            }

            if (Row.Band.Columns.Exists("calculated_work_hours"))
            {
                Row.Cells["calculated_work_hours"].Appearance.StyleResourceName = "GridCellLine";
            }

            Row.Cells["Ialt"].Appearance.StyleResourceName = "GridCellLineDisabled";
            Row.Cells["Enhed"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["tax_code"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["note"].Appearance.StyleResourceName = "GridCellLine";
            Row.Cells["NotatText"].Appearance.StyleResourceName = "GridCellLine";
            if (Row.Band.Columns.Exists("Ialt_VAT"))
            {
                Row.Cells["Ialt_VAT"].Appearance.StyleResourceName = "GridCellLineDisabled";
            }

            if (Row.Band.Columns.Exists("BatchNoText"))
            {
                Row.Cells["BatchNoText"].Appearance.StyleResourceName = "GridCellLine";
            }

            if (Row.Band.Columns.Exists("SerieNrText"))
            {
                Row.Cells["SerieNrText"].Appearance.StyleResourceName = "GridCellLine";
            }

            // A Header line keeps LinieType, VareNr and the description Betegnelse editable, while
            // all quantity, price and tax cells are disabled and styled "Hide". The row then shows
            // a heading text instead of a priced line.
            if (_FakturaLineTypes_line == SalesLineTypes.Header)
            {
                Row.Cells["LinieType"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                Row.Cells["VareNr"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                Row.Cells["Antal"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["Lokation"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["Dim"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["VareKøbsPris"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["list_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["avance"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["Pris"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["RabatPct"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["Enhed"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["note"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                Row.Cells["tax_code"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                // Once any quantity is on a delivery note, for example DeliveryNoteQuantity 2, the
                // line type can no longer be changed: the cell is NoEdit, so it is shown but can't
                // be edited, and it keeps the normal line style. This same check is repeated in
                // all three branches.
                if (DeliveryNoteQuantity != 0.00M)
                {
                    Row.Cells["LinieType"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
                }

                Row.Cells["Antal"].Appearance.StyleResourceName = "Hide";
                Row.Cells["LevAntal"].Appearance.StyleResourceName = "Hide";
                Row.Cells["Lokation"].Appearance.StyleResourceName = "Hide";
                Row.Cells["Dim"].Appearance.StyleResourceName = "Hide";
                Row.Cells["VareKøbsPris"].Appearance.StyleResourceName = "Hide";
                Row.Cells["list_price"].Appearance.StyleResourceName = "Hide";
                Row.Cells["avance"].Appearance.StyleResourceName = "Hide";
                Row.Cells["RabatPct"].Appearance.StyleResourceName = "Hide";
                Row.Cells["Pris"].Appearance.StyleResourceName = "Hide";
                Row.Cells["Enhed"].Appearance.StyleResourceName = "Hide";
                Row.Cells["note"].Appearance.StyleResourceName = "Hide";
                Row.Cells["NotatText"].Appearance.StyleResourceName = "Hide";
                Row.Cells["Ialt"].Appearance.StyleResourceName = "Hide";
                Row.Cells["tax_code"].Appearance.StyleResourceName = "Hide";
                if (Row.Band.Columns.Exists("Ialt_VAT"))
                {
                    Row.Cells["Ialt_VAT"].Appearance.StyleResourceName = "Hide";
                }

                if (Row.Band.Columns.Exists("BatchNoText"))
                {
                    Row.Cells["BatchNoText"].Appearance.StyleResourceName = "Hide";
                }

                if (Row.Band.Columns.Exists("SerieNrText"))
                {
                    Row.Cells["SerieNrText"].Appearance.StyleResourceName = "Hide";
                }

                // The optional work hour columns are both hidden and disabled on headers. This
                // overrides the AllowEdit that the first pass gave the percentage column.
                if (Row.Band.Columns.Exists("calculated_work_hours_pct"))
                {
                    Row.Cells["calculated_work_hours_pct"].Appearance.StyleResourceName = "Hide";
                    Row.Cells["calculated_work_hours_pct"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }

                if (Row.Band.Columns.Exists("calculated_work_hours"))
                {
                    Row.Cells["calculated_work_hours"].Appearance.StyleResourceName = "Hide";
                    Row.Cells["calculated_work_hours"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
            else if (_FakturaLineTypes_line == SalesLineTypes.Installation)
            {
                // On Installation lines these columns are disabled, and TabStop False makes Tab
                // skip them. Pris, RabatPct, Dim, Betegnelse and the work hours percentage keep
                // the editable state from the first pass.
                List<string> locked_columns = new List<string>() { "LinieType", "VareNr", "Antal", "LevAntal", "Lokation", "VareKøbsPris", "list_price", "avance", "Enhed", "note", "tax_code" };
                foreach (string column_name in locked_columns)
                {
                    Row.Cells[column_name].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    Row.Cells[column_name].TabStop = Infragistics.Win.DefaultableBoolean.False;
                }

                if (DeliveryNoteQuantity != 0.00M)
                {
                    Row.Cells["LinieType"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
                }

                // Only unit and tax code are hidden on Installation lines. The other locked
                // columns keep their "GridCellLine" style, so they stay visible but can't be
                // edited.
                Row.Cells["Enhed"].Appearance.StyleResourceName = "Hide";
                Row.Cells["tax_code"].Appearance.StyleResourceName = "Hide";
                if (Row.Band.Columns.Exists("calculated_work_hours"))
                {
                    Row.Cells["calculated_work_hours"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                }
            }
            else
            {
                // Covers every type other than Header and Installation, including Description and
                // Items.
                if (DeliveryNoteQuantity != 0.00M)
                {
                    Row.Cells["LinieType"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
                }

                // A fully delivered line is locked. With Quantity 5 and DeliveryNoteQuantity 5,
                // the location, dimension, price, discount, unit, note and description cells
                // become NoEdit, but Antal stays editable. The test is plain equality, so a line
                // with Quantity 0 and nothing delivered (0 == 0) is locked as well. A line with 5
                // ordered and 3 delivered stays editable.
                if (Quantity == DeliveryNoteQuantity)
                {
                    Row.Cells["Lokation"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["Dim"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["VareKøbsPris"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["list_price"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["avance"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["Pris"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["RabatPct"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["Enhed"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["note"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    Row.Cells["Betegnelse"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// Runs for each row the grid initializes or refreshes. It sets values and appearances on
        /// the row and on the shared DisplayLayout, so the code must not depend on how many rows
        /// have been through it before.
        /// </summary>
        private void GridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int i = 0;
            // Value.ToString() is called directly on the cells read here, so these cells need a
            // non-null value. When a value does not parse, TryParse leaves 0: the line type then
            // becomes the enum member with value 0, and the quantity becomes 0.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out i);
            SalesLineTypes _FakturaLineTypes_line = SalesLineTypes.Header;
            _FakturaLineTypes_line = (SalesLineTypes)i;
            int i_more = 0;
            int.TryParse(Convert.ToString(e.Row.Cells["line_type_more"].Value), out i_more);
            decimal DeliveryNoteQuantity = 0.00M;
            // FlgseddelAntal is the quantity already on a delivery note. It decides whether the
            // line type and prices get locked in SetRowLayout.
            decimal.TryParse(e.Row.Cells["FlgseddelAntal"].Value.ToString(), out DeliveryNoteQuantity);
            decimal Quantity = 0.00M;
            decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out Quantity);

            // The handler is detached while this method writes display cells, so filling
            // BatchNoText, SerieNrText and NotatText does not run the update logic. Removing a
            // handler that is not attached does nothing, and the += below then leaves exactly one
            // subscription.
            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
            SetLineBatchSerieNo(e.Row);

            // NotatText marks the description. "N.." in blue means tools.IsMultiLine found the
            // Betegnelse text to be multi-line, and "n" in black means it did not.
            // ForeColorDisabled is the color used when the cell is drawn as disabled.
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
            {
                e.Row.Cells["NotatText"].Value = "N..";
                e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Blue;
            }
            else
            {
                e.Row.Cells["NotatText"].Value = "n";
                e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Black;
            }

            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
            bool _rbNotDetailInvoice_checked = false;
            // Converting the bool to text and parsing it back gives the same value as
            // rbNotDetailInvoice.Checked. When it is checked, the grid-wide permissions are not
            // changed here and SetRowLayout is skipped.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out _rbNotDetailInvoice_checked);
            if (_rbNotDetailInvoice_checked == false)
            {
                // These Override settings apply to the whole grid, not only to this row, so every
                // row initialized while the option is unchecked sets them again.
                GridLines.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
                GridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
                GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                GridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();
                e.Row.Cells["DeleteButton"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                e.Row.Cells["DragButton"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                e.Row.Cells["RemarkButton"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }

            // Every row gets a read-only total that Tab skips. When line_price_with_VAT is set,
            // Ialt_VAT is indexed directly, so that column must exist in the band.
            e.Row.Cells["Ialt"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            e.Row.Cells["Ialt"].TabStop = Infragistics.Win.DefaultableBoolean.False;
            if (line_price_with_VAT)
            {
                e.Row.Cells["Ialt_VAT"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                e.Row.Cells["Ialt_VAT"].TabStop = Infragistics.Win.DefaultableBoolean.False;
            }

            if (_rbNotDetailInvoice_checked == false)
            {
                SetRowLayout(e.Row, _FakturaLineTypes_line, Quantity, DeliveryNoteQuantity);
            }

            if (_rbNotDetailInvoice_checked == false)
            {
                // When the sales setting is on, item numbers whose Varetype cell holds 5 get the
                // "GridStatus 3 Light" style. Any other value, or an unparsable one (read as 0),
                // sets the style to an empty name, which clears a highlight left from an earlier
                // state of the row.
                if (Landaro.Parameters.sales_settings.color_field_itemtype_partlist == true)
                {
                    int varetype = 0;
                    int.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out varetype);
                    if (varetype == 5)
                    {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "GridStatus 3 Light";
                    }
                    else
                    {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "";
                    }
                }
            }

            // The VAT-inclusive values are written with AfterCellUpdate detached, so writing them
            // does not start a new recalculation, and the handler is attached again afterwards.
            if (line_price_with_VAT)
            {
                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                if (_FakturaLineTypes_line == SalesLineTypes.Header)
                {
                    // Header lines carry no amounts, so both VAT-inclusive cells are set to zero.
                    e.Row.Cells["Pris_VAT"].Value = 0.00M;
                    e.Row.Cells["Ialt_VAT"].Value = 0.00M;
                }
                else
                {
                    decimal Price = 0.00M;
                    decimal.TryParse(e.Row.Cells["Pris"].Value.ToString(), out Price);
                    decimal Quantity2 = 0.00M;
                    decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out Quantity2);
                    decimal AmountExVat = 0.00M;
                    decimal.TryParse(e.Row.Cells["Ialt"].Value.ToString(), out AmountExVat);
                    decimal Vat = 0.00M;
                    decimal.TryParse(e.Row.Cells["Moms"].Value.ToString(), out Vat);
                    decimal Vat_Pct = 0.00M;
                    decimal.TryParse(e.Row.Cells["MomsPct"].Value.ToString(), out Vat_Pct);
                    // The unit price including VAT comes from cal_VAT on Pris and MomsPct. The
                    // total adds the stored VAT amount instead of recalculating it: Ialt 100 and
                    // Moms 25 give Ialt_VAT 125, whatever MomsPct holds.
                    decimal Pris_VAT = cal_VAT(Price, Vat_Pct, false);
                    decimal Ialt_VAT = AmountExVat + Vat;
                    e.Row.Cells["Pris_VAT"].Value = Pris_VAT;
                    e.Row.Cells["Ialt_VAT"].Value = Ialt_VAT;
                }

                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
            }
        }

        /// <summary>
        /// Fills the BatchNoText and SerieNrText display cells from the row's batch and serial
        /// data, and only when the BatchSerie license flag is set. The two halves follow the same
        /// rules. BatchNr, batch_number, SnBnKode and serial_number are indexed without an Exists
        /// check, so they must be in the band.
        /// </summary>
        private void SetLineBatchSerieNo(UltraGridRow _row)
        {
            // batchnr
            // batch_number
            // SnBnKode
            // serial_number
            if (LicenseUtils.BatchSerie == true)
            {
                bool exits_BatchNoText = false;
                string batchno_link = "";
                short batch_state = 0;
                // The display cell is cleared first, so a row that is initialized again does not
                // keep text from its earlier state. When the column is missing, nothing is
                // written.
                if (_row.Cells.Exists("BatchNoText"))
                {
                    exits_BatchNoText = true;
                    _row.Cells["BatchNoText"].Value = "";
                }

                // A null BatchNr keeps batch_state at 0, and a value that is not a whole number
                // within short range also gives 0, so such rows fall into the final else branch.
                if (_row.Cells["BatchNr"].Value != null)
                {
                    short.TryParse(_row.Cells["BatchNr"].Value.ToString(), out batch_state);
                }

                // For states 2, 3, 6 and 7 a missing batch number is flagged. An empty
                // batch_number shows "#" in red, and a filled one shows the number in blue. A
                // database null in the cell is not caught by the null check but turns into an
                // empty string, so it also shows "#".
                if (batch_state == 2 | batch_state == 3)
                {
                    if (_row.Cells["batch_number"].Value != null)
                    {
                        batchno_link = _row.Cells["batch_number"].Value.ToString();
                    }

                    if (exits_BatchNoText)
                    {
                        if (batchno_link == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = batchno_link;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else if (batch_state == 6 | batch_state == 7)
                {
                    if (_row.Cells["batch_number"].Value != null)
                    {
                        batchno_link = _row.Cells["batch_number"].Value.ToString();
                    }

                    if (exits_BatchNoText)
                    {
                        if (batchno_link == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = batchno_link;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else
                {
                    // For any other state, an empty batch number is not flagged: for example,
                    // state 0 with no number shows "-" in black, and a number that is present is
                    // still shown in blue.
                    if (_row.Cells["batch_number"].Value != null)
                    {
                        batchno_link = _row.Cells["batch_number"].Value.ToString();
                    }

                    if (exits_BatchNoText)
                    {
                        if (batchno_link != "")
                        {
                            _row.Cells["BatchNoText"].Value = batchno_link;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = "-";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                }

                bool exits_SerieNrText = false;
                string serienrtxt = "";
                short serienr_state = 0;
                // The serial number display repeats the batch rules with SnBnKode as the state and
                // serial_number as the text: states 2, 3, 6 and 7 show "#" in red when empty, and
                // other states show "-" in black.
                if (_row.Cells.Exists("SerieNrText"))
                {
                    exits_SerieNrText = true;
                    _row.Cells["SerieNrText"].Value = "";
                }

                if (_row.Cells["SnBnKode"].Value != null)
                {
                    short.TryParse(_row.Cells["SnBnKode"].Value.ToString(), out serienr_state);
                }

                if (serienr_state == 2 | serienr_state == 3)
                {
                    if (_row.Cells["serial_number"].Value != null)
                    {
                        serienrtxt = _row.Cells["serial_number"].Value.ToString();
                    }

                    if (exits_SerieNrText)
                    {
                        if (serienrtxt == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = serienrtxt;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else if (serienr_state == 6 | serienr_state == 7)
                {
                    if (_row.Cells["serial_number"].Value != null)
                    {
                        serienrtxt = _row.Cells["serial_number"].Value.ToString();
                    }

                    if (exits_SerieNrText)
                    {
                        if (serienrtxt == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = serienrtxt;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else
                {
                    if (_row.Cells["serial_number"].Value != null)
                    {
                        serienrtxt = _row.Cells["serial_number"].Value.ToString();
                    }

                    if (exits_SerieNrText)
                    {
                        if (serienrtxt != "")
                        {
                            _row.Cells["SerieNrText"].Value = serienrtxt;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = "-";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaching before attaching keeps exactly one FormClosing subscription on the dialog,
        /// even if the same dialog is passed in again, so the layout is rebuilt once each time it
        /// closes. The settings, the form type, the size of 300 by 100 and the title go to
        /// GridColumnChooser.BeforeColumnChooserDisplayed.
        /// </summary>
        private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.FormClosing -= LineDialog_FormClosing;
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, GridLines, _form_type, e, df_grid_display_lines, new Size(300, 100), false, "Salgsordre linjer");
            e.Dialog.FormClosing += LineDialog_FormClosing;
        }

        /// <summary>
        /// Remembers the row being left and validates its item number, if changed, before leaving.
        /// When the user leaves the last visible row and the pending line list holds one unsaved
        /// line (id 0) with no content, that temporary line is removed.
        /// </summary>
        private void GridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // LastSelectedRow is stored before any check, so it holds the row being left even when
            // no validation or removal happens. The item number is validated only when its cell
            // has an uncommitted change.
            LastSelectedRow = GridLines.ActiveRow;
            if (LastSelectedRow.Cells["VareNr"].DataChanged) validate_cell_if_changed(LastSelectedRow.Cells["VareNr"], true);
            // The last-row test compares the active row's visible index with the visible row count
            // minus one. With 4 visible rows, only the row at visible index 3 qualifies.
            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
            {
                // if last row
                if (_line_list != null && _line_list.Count() == 1)
                {
                    // What counts as empty depends on the line type currently selected in
                    // _FakturaLineTypes_now. Description and Items lines are empty when VareNr is
                    // empty, and Header lines when Betegnelse is empty. For any other type the
                    // temporary line is kept.
                    if (_FakturaLineTypes_now == SalesLineTypes.Description | _FakturaLineTypes_now == SalesLineTypes.Items)
                    {
                        if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                        {
                            RemoveTmpLine(true);
                        }
                    }
                    else if (_FakturaLineTypes_now == SalesLineTypes.Header)
                    {
                        if (_line_list[0].Betegnelse == "" && _line_list[0].id == 0)
                        {
                            RemoveTmpLine(true);
                        }
                    }
                }
            }
        }

        private void GridLines_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
        }

        private void GridLines_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
        }
    }
}
