/*
 * Sets the edit state and styling of each row in the GridLines bill-of-material grid as
 * Infragistics initializes it, and fills derived display cells. GridLines_InitializeRow reads the
 * row's line type, line_type_more, FlgseddelAntal and Antal, then calls SetLineBatchSerieNo to
 * fill the batch and serial text cells. It then picks one of four branches of cell activation and
 * StyleResourceName values. Finally it writes the VAT-inclusive price and total when
 * line_price_with_VAT is set. Both cell-writing steps detach GridLines_AfterCellUpdate around
 * their writes and reattach it afterwards, while the other handlers validate or remove the
 * temporary line before a row is updated or left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// Runs for each row the grid initializes, so the same row can pass through here more than
        /// once; cells not set by the chosen branch keep whatever activation and style they had
        /// before.
        /// </summary>
        private void GridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Each value is parsed from the cell's string form with TryParse, so a null, empty or
            // non-numeric cell leaves the default 0; for example a LinieType of "x" gives
            // Moenstertype 0, which is then cast straight to SalesLineTypes.
            var Moenstertype = 0;
            int.TryParse(Convert.ToString(e.Row.Cells["LinieType"].Value), out Moenstertype);
            var FakturaLineTypes_now = SalesLineTypes.Kommentar;
            // The cast does not check that the number is a defined member; unless line_type_more
            // is 4, any value that is neither Kommentar nor Tekst, defined or not, takes the final
            // else branch below.
            FakturaLineTypes_now = (SalesLineTypes)Moenstertype;
            var linie_type_more = 0;
            int.TryParse(Convert.ToString(e.Row.Cells["line_type_more"].Value), out linie_type_more);
            // soflg is a copy of line_type_more and decides the first branch below.
            var soflg = linie_type_more;
            var FlgseddelAntal = 0.00m;
            decimal.TryParse(Convert.ToString(e.Row.Cells["FlgseddelAntal"].Value), out FlgseddelAntal);
            var Antal = 0.00m;
            decimal.TryParse(Convert.ToString(e.Row.Cells["Antal"].Value), out Antal);

            // SetLineBatchSerieNo writes into BatchNoText and SerieNrText; detaching first keeps
            // those writes from running GridLines_AfterCellUpdate, and the handler is reattached
            // straight after so later edits still reach it.
            GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
            SetLineBatchSerieNo(e.Row);
            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;

            // These overrides apply to the whole DisplayLayout, not to this row, so they are
            // reapplied on every row initialization: updates and deletes stay allowed, the add-new
            // row is off, and the row back color returns to its default.
            GridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            GridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            GridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();

            // Defaults shared by all branches: the delete button cell is disabled and the computed
            // total Ialt is read-only and skipped by Tab; Ialt_VAT gets the same treatment only
            // when line_price_with_VAT is set.
            e.Row.Cells["DeleteButton"].Activation = Activation.Disabled;
            e.Row.Cells["Ialt"].Activation = Activation.NoEdit;
            e.Row.Cells["Ialt"].TabStop = DefaultableBoolean.False;
            if (line_price_with_VAT)
            {
                e.Row.Cells["Ialt_VAT"].Activation = Activation.NoEdit;
                e.Row.Cells["Ialt_VAT"].TabStop = DefaultableBoolean.False;
            }

            // The line_type_more check comes first, so a row with value 4 is locked here whatever
            // its LinieType is. Every cell is guarded with Columns.Exists, so this branch also
            // works on bands lacking some of these columns; cells are disabled but, apart from the
            // two work-hours cells, keep their style.
            if (soflg == 4)
            {
                if (e.Row.Band.Columns.Exists("LinieType")) e.Row.Cells["LinieType"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("VareNr")) e.Row.Cells["VareNr"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("Betegnelse")) e.Row.Cells["Betegnelse"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("Antal")) e.Row.Cells["Antal"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("VareKøbsPris")) e.Row.Cells["VareKøbsPris"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("list_price")) e.Row.Cells["list_price"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("Avance")) e.Row.Cells["Avance"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("Pris")) e.Row.Cells["Pris"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("Pris_VAT")) e.Row.Cells["Pris_VAT"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("RabatPct")) e.Row.Cells["RabatPct"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("calculated_work_hours_pct"))
                {
                    e.Row.Cells["calculated_work_hours_pct"].Appearance.StyleResourceName = "Hide";
                    e.Row.Cells["calculated_work_hours_pct"].Activation = Activation.Disabled;
                }
                if (e.Row.Band.Columns.Exists("calculated_work_hours"))
                {
                    e.Row.Cells["calculated_work_hours"].Appearance.StyleResourceName = "Hide";
                    e.Row.Cells["calculated_work_hours"].Activation = Activation.Disabled;
                }
                if (e.Row.Band.Columns.Exists("Ialt")) e.Row.Cells["Ialt"].Activation = Activation.Disabled;
                if (e.Row.Band.Columns.Exists("Ialt_VAT")) e.Row.Cells["Ialt_VAT"].Activation = Activation.Disabled;
            }
            else if (FakturaLineTypes_now == SalesLineTypes.Kommentar)
            {
                // Comment lines: all quantity, price, location and tax cells are disabled and then
                // styled "Hide". Unlike the first branch, most cells here are indexed without an
                // Exists check, so the band is expected to contain them; only Ialt_VAT and the two
                // work-hours columns are optional.
                e.Row.Cells["Antal"].Activation = Activation.Disabled;
                e.Row.Cells["Lokation"].Activation = Activation.Disabled;
                e.Row.Cells["Dim"].Activation = Activation.Disabled;
                e.Row.Cells["VareKøbsPris"].Activation = Activation.Disabled;
                e.Row.Cells["list_price"].Activation = Activation.Disabled;
                e.Row.Cells["avance"].Activation = Activation.Disabled;
                e.Row.Cells["Pris"].Activation = Activation.Disabled;
                e.Row.Cells["RabatPct"].Activation = Activation.Disabled;
                e.Row.Cells["Enhed"].Activation = Activation.Disabled;
                e.Row.Cells["note"].Activation = Activation.Disabled;
                e.Row.Cells["tax_code"].Activation = Activation.Disabled;

                // A nonzero FlgseddelAntal makes the line type read-only but still visible; for
                // example FlgseddelAntal 2.5 locks it, while 0 or an unparsable value leaves
                // LinieType as it was. The same rule repeats in the Tekst and final branches.
                if (FlgseddelAntal != 0.00m)
                {
                    e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                    e.Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
                }

                // LevAntal is hidden here even though it is not disabled above.
                e.Row.Cells["Antal"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["LevAntal"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["Lokation"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["Dim"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["VareKøbsPris"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["list_price"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["avance"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["RabatPct"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["Pris"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["Enhed"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["note"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["Ialt"].Appearance.StyleResourceName = "Hide";
                e.Row.Cells["tax_code"].Appearance.StyleResourceName = "Hide";
                if (e.Row.Band.Columns.Exists("Ialt_VAT"))
                {
                    e.Row.Cells["Ialt_VAT"].Appearance.StyleResourceName = "Hide";
                }
                if (e.Row.Band.Columns.Exists("calculated_work_hours_pct"))
                {
                    e.Row.Cells["calculated_work_hours_pct"].Appearance.StyleResourceName = "Hide";
                    e.Row.Cells["calculated_work_hours_pct"].Activation = Activation.Disabled;
                }
                if (e.Row.Band.Columns.Exists("calculated_work_hours"))
                {
                    e.Row.Cells["calculated_work_hours"].Appearance.StyleResourceName = "Hide";
                    e.Row.Cells["calculated_work_hours"].Activation = Activation.Disabled;
                }
            }
            else if (FakturaLineTypes_now == SalesLineTypes.Tekst)
            {
                // Text lines: the listed cells are disabled and taken out of the Tab order in one
                // loop, but unlike comment lines they are not styled "Hide", so they stay visible.
                // Betegnelse is not in the list and keeps its current activation.
                var text_lock_columns = new List<string>() { "LinieType", "VareNr", "Antal", "LevAntal", "Lokation", "Dim", "VareKøbsPris", "list_price", "avance", "Pris", "RabatPct", "Enhed", "note", "tax_code" };
                foreach (var column_name in text_lock_columns)
                {
                    e.Row.Cells[column_name].Activation = Activation.Disabled;
                    e.Row.Cells[column_name].TabStop = DefaultableBoolean.False;
                }

                if (FlgseddelAntal != 0.00m)
                {
                    e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                    e.Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
                }

                // Only calculated_work_hours is guarded and disabled here;
                // calculated_work_hours_pct keeps its current state for text lines.
                if (e.Row.Band.Columns.Exists("calculated_work_hours"))
                {
                    e.Row.Cells["calculated_work_hours"].Activation = Activation.Disabled;
                }
            }
            else
            {
                // All other line types: quantity, price and note cells are opened for editing
                // first, and the checks further down then narrow some of them to NoEdit. The
                // work-hours cells are indexed without Exists here, so this branch expects both
                // columns.
                e.Row.Cells["Antal"].Activation = Activation.AllowEdit;
                // Lokation is set only for Retur (editable) and DirFaktura (disabled); for any
                // other type it keeps its earlier activation.
                if (FakturaLineTypes_now == SalesLineTypes.Retur)
                {
                    e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
                }
                else if (FakturaLineTypes_now == SalesLineTypes.DirFaktura)
                {
                    e.Row.Cells["Lokation"].Activation = Activation.Disabled;
                }
                e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
                e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
                e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
                e.Row.Cells["avance"].Activation = Activation.AllowEdit;
                e.Row.Cells["Pris"].Activation = Activation.AllowEdit;
                e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
                e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
                e.Row.Cells["note"].Activation = Activation.AllowEdit;
                e.Row.Cells["calculated_work_hours_pct"].Activation = Activation.AllowEdit;
                e.Row.Cells["calculated_work_hours"].Activation = Activation.AllowEdit;

                if (FlgseddelAntal != 0.00m)
                {
                    e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                    e.Row.Cells["LinieType"].Appearance.StyleResourceName = "GridCellLine";
                }

                // When the quantity equals FlgseddelAntal, the descriptive and price cells become
                // read-only, overriding the AllowEdit set above. Antal 5 with FlgseddelAntal 5
                // locks them, while Antal 5 with FlgseddelAntal 3 leaves them editable. Two zeros,
                // including two empty cells, also count as equal and lock them, and Antal itself
                // stays editable.
                if (Antal == FlgseddelAntal)
                {
                    e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
                    e.Row.Cells["Dim"].Activation = Activation.NoEdit;
                    e.Row.Cells["VareKøbsPris"].Activation = Activation.NoEdit;
                    e.Row.Cells["list_price"].Activation = Activation.NoEdit;
                    e.Row.Cells["avance"].Activation = Activation.NoEdit;
                    e.Row.Cells["Pris"].Activation = Activation.NoEdit;
                    e.Row.Cells["RabatPct"].Activation = Activation.NoEdit;
                    e.Row.Cells["Enhed"].Activation = Activation.NoEdit;
                    e.Row.Cells["note"].Activation = Activation.NoEdit;
                    e.Row.Cells["Betegnelse"].Activation = Activation.NoEdit;
                }
                // Styles follow activation: editable cells get "GridCellLine" and the totals get
                // "GridCellLineDisabled". Lokation is styled only for Retur and DirFaktura,
                // matching its activation above.
                e.Row.Cells["Antal"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["LevAntal"].Appearance.StyleResourceName = "GridCellLine";

                if (FakturaLineTypes_now == SalesLineTypes.Retur)
                {
                    e.Row.Cells["Lokation"].Appearance.StyleResourceName = "GridCellLine";
                }
                else if (FakturaLineTypes_now == SalesLineTypes.DirFaktura)
                {
                    e.Row.Cells["Lokation"].Appearance.StyleResourceName = "Hide";
                }

                e.Row.Cells["Dim"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["VareKøbsPris"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["list_price"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["avance"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["RabatPct"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["Pris"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["Enhed"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["note"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["calculated_work_hours_pct"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["calculated_work_hours"].Appearance.StyleResourceName = "GridCellLine";
                e.Row.Cells["Ialt"].Appearance.StyleResourceName = "GridCellLineDisabled";

                if (e.Row.Band.Columns.Exists("Ialt_VAT"))
                {
                    e.Row.Cells["Ialt_VAT"].Appearance.StyleResourceName = "GridCellLineDisabled";
                }
            }

            // Runs after the branch styling, so it overrides the VareNr style: with the sales
            // setting color_field_itemtype_partlist on, a row whose Varetype parses to 5 gets
            // "GridStatus 3 Light" on VareNr. Any other or unparsable value leaves the style
            // unchanged.
            if (Landaro.Parameters.sales_settings.color_field_itemtype_partlist)
            {
                var Varetype = 0;
                int.TryParse(Convert.ToString(e.Row.Cells["Varetype"].Value), out Varetype);
                if (Varetype == 5)
                {
                    e.Row.Cells["VareNr"].Appearance.StyleResourceName = "GridStatus 3 Light";
                }
            }

            // The VAT cells are filled with the handler detached so that writing Pris_VAT and
            // Ialt_VAT does not run GridLines_AfterCellUpdate; it is reattached at the end of the
            // block.
            if (line_price_with_VAT)
            {
                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;

                // Comment lines carry no price, so both VAT cells are set to zero instead of being
                // derived.
                if (FakturaLineTypes_now == SalesLineTypes.Kommentar)
                {
                    e.Row.Cells["Pris_VAT"].Value = 0.00m;
                    e.Row.Cells["Ialt_VAT"].Value = 0.00m;
                }
                else
                {
                    // These cells are read through Value.ToString(), so each of the five must hold
                    // a value; text that does not parse leaves the default 0.
                    var Pris = 0.00m;
                    decimal.TryParse(e.Row.Cells["Pris"].Value.ToString(), out Pris);
                    var Antal_line = 0.00m;
                    decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out Antal_line);
                    var Ialt = 0.00m;
                    decimal.TryParse(e.Row.Cells["Ialt"].Value.ToString(), out Ialt);
                    var Moms = 0.00m;
                    decimal.TryParse(e.Row.Cells["Moms"].Value.ToString(), out Moms);
                    var MomsPct = 0.00m;
                    decimal.TryParse(e.Row.Cells["MomsPct"].Value.ToString(), out MomsPct);

                    // The unit price including VAT comes from cal_VAT on Pris and MomsPct. The
                    // line total is the stored total plus the stored VAT amount, so Ialt 200 and
                    // Moms 50 give Ialt_VAT 250.
                    var Pris_VAT = cal_VAT(Pris, MomsPct, false);
                    var Ialt_VAT = Ialt + Moms;

                    e.Row.Cells["Pris_VAT"].Value = Pris_VAT;
                    e.Row.Cells["Ialt_VAT"].Value = Ialt_VAT;
                }
                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
            }
        }
        /// <summary>
        /// Fills the BatchNoText and SerieNrText display cells from the row's batch_number and
        /// serial_number, but only when LicenseUtils.BatchSerie is set; otherwise the row is left
        /// as it is. The same steps run twice, once for the batch number and once for the serial
        /// number.
        /// </summary>
        private void SetLineBatchSerieNo(UltraGridRow _row)
        {
            if (LicenseUtils.BatchSerie)
            {
                var hasBatchNoTextColumn = false;
                var batch_id = "";
                var BatchNr = Convert.ToInt16(0);

                // BatchNoText is optional and is cleared first, so a value from an earlier pass
                // does not remain. BatchNr, batch_number, SnBnKode and serial_number are indexed
                // without an Exists check.
                if (_row.Cells.Exists("BatchNoText"))
                {
                    hasBatchNoTextColumn = true;
                    _row.Cells["BatchNoText"].Value = "";
                }
                // A null or non-numeric BatchNr leaves 0, which takes the final else branch; a
                // value of "3" parses to 3 and takes the first branch.
                if (_row.Cells["BatchNr"].Value != null)
                {
                    Int16.TryParse(_row.Cells["BatchNr"].Value.ToString(), out BatchNr);
                }

                // Codes 2 and 3 behave the same as codes 6 and 7: an empty batch_number shows "#"
                // in red, otherwise the number in blue. ForeColorDisabled is the color used when
                // the cell is drawn disabled.
                if (BatchNr == 2 || BatchNr == 3)
                {
                    if (_row.Cells["batch_number"].Value != null)
                    {
                        batch_id = _row.Cells["batch_number"].Value.ToString();
                    }

                    if (hasBatchNoTextColumn)
                    {
                        if (batch_id == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = batch_id;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else if (BatchNr == 6 || BatchNr == 7)
                {
                    if (_row.Cells["batch_number"].Value != null)
                    {
                        batch_id = _row.Cells["batch_number"].Value.ToString();
                    }

                    if (hasBatchNoTextColumn)
                    {
                        if (batch_id == "")
                        {
                            _row.Cells["BatchNoText"].Value = "#";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = batch_id;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else
                {
                    // Any other code shows the number in blue, or "-" in black when none is set,
                    // so only codes 2, 3, 6 and 7 flag a missing number in red. BatchNr 0 with a
                    // null batch_number shows "-" in black, while BatchNr 7 with a null one shows
                    // "#" in red.
                    if (_row.Cells["batch_number"].Value != null)
                    {
                        batch_id = _row.Cells["batch_number"].Value.ToString();
                    }

                    if (hasBatchNoTextColumn)
                    {
                        if (batch_id != "")
                        {
                            _row.Cells["BatchNoText"].Value = batch_id;
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            _row.Cells["BatchNoText"].Value = "-";
                            _row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                }

                var hasSerieNoTextColumn = false;
                var serie_id = "";
                var SnBnKode = Convert.ToInt16(0);

                // The serial number takes the same steps: SerieNrText is optional and cleared,
                // SnBnKode picks the branch, and codes 2, 3, 6 and 7 show "#" in red when
                // serial_number is empty.
                if (_row.Cells.Exists("SerieNrText"))
                {
                    hasSerieNoTextColumn = true;
                    _row.Cells["SerieNrText"].Value = "";
                }
                if (_row.Cells["SnBnKode"].Value != null)
                {
                    Int16.TryParse(_row.Cells["SnBnKode"].Value.ToString(), out SnBnKode);
                }

                if (SnBnKode == 2 || SnBnKode == 3)
                {
                    if (_row.Cells["serial_number"].Value != null)
                    {
                        serie_id = _row.Cells["serial_number"].Value.ToString();
                    }

                    if (hasSerieNoTextColumn)
                    {
                        if (serie_id == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = serie_id;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else if (SnBnKode == 6 || SnBnKode == 7)
                {
                    if (_row.Cells["serial_number"].Value != null)
                    {
                        serie_id = _row.Cells["serial_number"].Value.ToString();
                    }

                    if (hasSerieNoTextColumn)
                    {
                        if (serie_id == "")
                        {
                            _row.Cells["SerieNrText"].Value = "#";
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            _row.Cells["SerieNrText"].Value = serie_id;
                            _row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                }
                else
                {
                    // Other SnBnKode values show the serial number in blue, or "-" in black when
                    // it is empty.
                    if (_row.Cells["serial_number"].Value != null)
                    {
                        serie_id = _row.Cells["serial_number"].Value.ToString();
                    }

                    if (hasSerieNoTextColumn)
                    {
                        if (serie_id != "")
                        {
                            _row.Cells["SerieNrText"].Value = serie_id;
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
        /// LineDialog_FormClosing is removed before and added after the shared GridColumnChooser
        /// call. Removing a handler that is not attached does nothing, so the dialog ends with
        /// exactly one subscription however often this runs.
        /// </summary>
        private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.FormClosing -= LineDialog_FormClosing;

            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, this.GridLines, _form_type, e, df_grid_display_lines, new Size(300, 100), false, "Salgsordre linjer");

            e.Dialog.FormClosing += LineDialog_FormClosing;
        }
        /// <summary>
        /// Validation runs before the grid commits the row, and when validate_cell_if_changed
        /// returns false the temporary line is removed through RemoveTmpLine(true). e.Cancel is
        /// never set, so the row update itself goes ahead.
        /// </summary>
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            _cell_is_ok = false;
            _cell_is_ok = validate_cell_if_changed(false);

            if (!_cell_is_ok)
            {
                RemoveTmpLine(true);
            }
        }
        /// <summary>
        /// Acts only when the active row is the last visible row and _line_list holds exactly one
        /// entry. The check uses the field _FakturaLineTypes_now, not the row's own LinieType cell.
        /// </summary>
        private void GridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // be sure to only remove tmp line only when it is the last blank tmp line!
            if (this.GridLines.ActiveRow.VisibleIndex == this.GridLines.Rows.VisibleRowCount - 1 
                    && this._line_list != null 
                    && this._line_list.Count() == 1)

            {

                // For Retur and DirFaktura, the entry counts as blank when VareNr is empty and id
                // equals 0; for Kommentar, the test is an empty Betegnelse with id 0. Any other
                // type never removes the line here.
                if (_FakturaLineTypes_now == SalesLineTypes.Retur || _FakturaLineTypes_now == SalesLineTypes.DirFaktura)
                {
                    if (this._line_list[0].VareNr == "" && this._line_list[0].id.Equals(0))
                    {
                        RemoveTmpLine(true);
                    }
                }
                else if (_FakturaLineTypes_now == SalesLineTypes.Kommentar && this._line_list[0].Betegnelse == "" && this._line_list[0].id.Equals(0))
                {
                    RemoveTmpLine(true);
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
