/*
 * Formats each sales order line as the grid initializes it and decides which of its cells can be
 * edited. The handler first reads the line type, Antal and FlgseddelAntal from the row. It then
 * fills display-only text cells for batch, serial and note status. Next it applies one of two
 * layouts: a grey read-only one when rbNotDetailInvoice is checked, or an editable one whose locks
 * depend on the line type and on whether Antal equals FlgseddelAntal. It also writes grid-wide
 * permissions on gridLines.DisplayLayout.Override, so the last row initialized leaves them set for
 * the whole grid. Every cell value write is wrapped by detaching and reattaching
 * grid_sales_lines_AfterCellUpdate.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Landaro.Parameters;

namespace Landaro.Salg {
    public partial class sales_order_form : Form {

        /// <summary>
        /// Handles the grid's InitializeRow event for the row in e.Row. It changes only that row's
        /// cells, apart from the shared Override settings. It reads form state (rbNotDetailInvoice,
        /// line_price_with_VAT, sales_settings, LicenseUtils) each time it runs, so a row reflects
        /// that state as it was when the row was last initialized.
        /// </summary>
        private void grid_sales_lines_InitializeRow(object sender, InitializeRowEventArgs e) {
            int int_type = 0;
            // ToString is called on the cell value directly, so the cell must not be null. A
            // DBNull cell gives an empty string, and TryParse then fails and leaves 0.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out int_type);
            FakturaLineTypes type = FakturaLineTypes.Note;
            // The integer is cast without a range check. Later tests compare only against Note,
            // Standard and SerieNr, so any other number takes the non-Note layout but skips the
            // Lokation and Avance rules tied to Standard or SerieNr.
            type = (FakturaLineTypes)int_type;

            decimal flgseddel_antal = 0.00M;
            // FlgseddelAntal and Antal are read once here and reused by the lock rules in the
            // editable layout. A blank or unparsable value counts as 0.
            decimal.TryParse(e.Row.Cells["FlgseddelAntal"].Value.ToString(), out flgseddel_antal);

            decimal antal = 0.00M;
            decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out antal);

            // Writing cell values below would raise AfterCellUpdate. Detaching
            // grid_sales_lines_AfterCellUpdate until it is reattached keeps that handler from
            // running for these display-only writes.
            gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;

            // BatchNoText and SerieNrText are filled only when LicenseUtils.ModBatchSerie is set.
            // Otherwise they keep whatever they already held.
            if (LicenseUtils.ModBatchSerie) {
                // Both text cells are cleared first so that every branch below starts from an
                // empty value before writing its marker.
                e.Row.Cells["BatchNoText"].Value = "";
                e.Row.Cells["SerieNrText"].Value = "";
                string serienr = "";
                string batchnr = "";
                short int_batch_control = 0;
                short int_sn_control = 0;
                // The null checks let DBNull through, but DBNull turns into an empty string that
                // fails to parse and leaves the code at 0. Such lines therefore show "-".
                if (e.Row.Cells["BatchNr"].Value != null) short.TryParse(e.Row.Cells["BatchNr"].Value.ToString(), out int_batch_control);
                if (e.Row.Cells["SnBnKode"].Value != null) short.TryParse(e.Row.Cells["SnBnKode"].Value.ToString(), out int_sn_control);

                // Codes 2 and 3 are the only ones that make the line show a batch number: a red
                // "#" when batch_number is empty, or the number in blue when it is present. For
                // example, BatchNr 3 with an empty batch_number shows a red "#", while BatchNr 1
                // shows a black "-". Only ForeColorDisabled is set, so these colors apply while
                // the cell is drawn disabled.
                if (int_batch_control == 2 || int_batch_control == 3) {
                    if (e.Row.Cells["batch_number"].Value != null) batchnr = e.Row.Cells["batch_number"].Value.ToString();
                    if (batchnr == "") {
                        e.Row.Cells["BatchNoText"].Value = "#";
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                    } else {
                        e.Row.Cells["BatchNoText"].Value = batchnr;
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                } else {
                    e.Row.Cells["BatchNoText"].Value = "-";
                    e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                }

                // The serial column follows the same rule, using SnBnKode for the code and
                // serial_number for the text.
                if (int_sn_control == 2 || int_sn_control == 3) {
                    if (e.Row.Cells["serial_number"].Value != null) serienr = e.Row.Cells["serial_number"].Value.ToString();
                    if (serienr == "") {
                        e.Row.Cells["SerieNrText"].Value = "#";
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else {
                        e.Row.Cells["SerieNrText"].Value = serienr;
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                } else {
                    e.Row.Cells["SerieNrText"].Value = "-";
                    e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                }
            }

            // The note marker is a blue "N.." when tools.IsMultiLine returns true for Betegnelse,
            // and a black "n" otherwise. This runs whether or not the batch module is licensed,
            // and Betegnelse must not be null.
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString())) {
                e.Row.Cells["NotatText"].Value = "N..";
                e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Blue;
            } else {
                e.Row.Cells["NotatText"].Value = "n";
                e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Black;
            }

            // The handler is reattached before the layout work below, which changes only
            // appearance and activation, not cell values.
            gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;

            bool not_read_detail = false;
            // not_read_detail mirrors rbNotDetailInvoice.Checked. When true, it selects the
            // read-only layout here and also skips every editable-layout rule further down,
            // including item-type coloring and the margin highlight.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out not_read_detail);


            // In the read-only layout, the row and its price, quantity and note cells turn light
            // grey and become ActivateOnly, so they can be focused but not changed.
            if (not_read_detail) {
                e.Row.Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["LinieType"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["avance"].Appearance.BackColor = Color.FromArgb(240, 240, 240);


                e.Row.Cells["LeveringsDato"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Antal"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Lokation"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Dim"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["VareKøbsPris"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["list_price"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["avance"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Pris"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["RabatPct"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Enhed"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["note"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Antal"].Activation = Activation.ActivateOnly;
                e.Row.Cells["Lokation"].Activation = Activation.ActivateOnly;
                e.Row.Cells["Dim"].Activation = Activation.ActivateOnly;
                e.Row.Cells["VareKøbsPris"].Activation = Activation.ActivateOnly;
                e.Row.Cells["list_price"].Activation = Activation.ActivateOnly;
                e.Row.Cells["avance"].Activation = Activation.ActivateOnly;
                e.Row.Cells["Pris"].Activation = Activation.ActivateOnly;
                e.Row.Cells["RabatPct"].Activation = Activation.ActivateOnly;
                e.Row.Cells["Enhed"].Activation = Activation.ActivateOnly;
                e.Row.Cells["note"].Activation = Activation.ActivateOnly;
                // These three settings live on the grid's shared Override rather than on the row,
                // so they block updates, deletes and new rows for the whole grid. Every row
                // initialized in this mode writes the same values again.
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                // Disabled, unlike the ActivateOnly used above, keeps the delete and drag button
                // cells from being activated at all.
                e.Row.Cells["DeleteButton"].Activation = Activation.Disabled;
                e.Row.Cells["DragButton"].Activation = Activation.Disabled;
            } else {
                // The editable layout switches the same grid-wide permissions back on. It resets
                // the shared row back color before setting this row to white, which clears the
                // grey left by an earlier read-only pass.
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                gridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Cells["LinieType"].Appearance.BackColor = Color.White;
                e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                // NoEdit lets the button cells be activated again, which the read-only layout's
                // Disabled setting prevented.
                e.Row.Cells["DeleteButton"].Activation = Activation.NoEdit;
                e.Row.Cells["DragButton"].Activation = Activation.NoEdit;
            }

            if (!not_read_detail) {
                // With sales_settings.color_field_itemtype_partlist on, VareNr gets the green
                // style for Stykliste items and the white style for every other item type. With
                // the setting off, the existing style is left as it is.
                if (sales_settings.color_field_itemtype_partlist) {
                    int int_itemtype = 0;
                    // A blank or unparsable Varetype becomes 0 before the cast, in the same way as
                    // LinieType above.
                    int.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out int_itemtype);
                    LagerVareTyper varetype = (LagerVareTyper)int_itemtype;

                    if (varetype == LagerVareTyper.Stykliste) {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    } else {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 01 White";
                    }
                }
            }


            if (!not_read_detail) {
                // The margin highlight needs both the column and LicenseUtils.ModAvance. Margins
                // at or below zero are flagged in white on red on Standard and SerieNr lines and
                // hidden as white on white on Note lines, while other types keep their colors. For
                // example, Avance -1.50 on a Standard line shows white on red, and 12.00 shows
                // black on white.
                if (e.Row.Band.Columns.Exists("avance") == true && LicenseUtils.ModAvance==true) {
                    decimal avance = 0.00M;
                    decimal.TryParse(e.Row.Cells["Avance"].Value.ToString(), out avance);
                    if (avance <= 0.00M) {
                        if (type == FakturaLineTypes.Standard || type == FakturaLineTypes.SerieNr) {
                            e.Row.Cells["Avance"].Appearance.BackColor = Color.Red;
                            e.Row.Cells["Avance"].Appearance.ForeColor = Color.White;
                        } else if (type == FakturaLineTypes.Note) {
                            e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                            e.Row.Cells["Avance"].Appearance.ForeColor = Color.White;
                        }
                    } else {
                        e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                        e.Row.Cells["Avance"].Appearance.ForeColor = Color.Black;
                    }
                }
            }


            // Ialt is disabled and skipped by Tab in both layouts, so the line total can never be
            // typed into the grid.
            e.Row.Cells["Ialt"].Activation = Activation.Disabled;
            e.Row.Cells["Ialt"].TabStop = DefaultableBoolean.False;

            // Ialt_VAT gets the same treatment, but only when line_price_with_VAT is set.
            if (line_price_with_VAT) {
                e.Row.Cells["Ialt_VAT"].Activation = Activation.Disabled;
                e.Row.Cells["Ialt_VAT"].TabStop = DefaultableBoolean.False;
            }

            if (!not_read_detail) {
                // For Note lines in the editable layout, all price, quantity and note cells become
                // NoEdit. Their back and fore colors are the same grey, so any value in them
                // blends into the background.
                if (type == FakturaLineTypes.Note) {
                    Color FieldBackColor = Color.FromArgb(240, 240, 240);
                    Color FieldBackColor2 = Color.FromArgb(255, 244, 174);
                    Color FieldForeColor = Color.FromArgb(240, 240, 240);
                    // Ialt's disabled text is grey as well, which hides the total on Note lines.
                    e.Row.Cells["Ialt"].Appearance.ForeColorDisabled = FieldForeColor;

                    e.Row.Cells["Antal"].Activation = Activation.NoEdit;
                    e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
                    e.Row.Cells["Dim"].Activation = Activation.NoEdit;
                    e.Row.Cells["VareKøbsPris"].Activation = Activation.NoEdit;
                    e.Row.Cells["list_price"].Activation = Activation.NoEdit;
                    e.Row.Cells["avance"].Activation = Activation.NoEdit;
                    e.Row.Cells["Pris"].Activation = Activation.NoEdit;
                    e.Row.Cells["RabatPct"].Activation = Activation.NoEdit;
                    e.Row.Cells["Enhed"].Activation = Activation.NoEdit;
                    e.Row.Cells["note"].Activation = Activation.NoEdit;
                    // A nonzero FlgseddelAntal also disables LinieType, so the line type can no
                    // longer be switched. A zero value leaves LinieType's activation as it already
                    // was.
                    if (flgseddel_antal != 0.00M) {
                        e.Row.Cells["LinieType"].Activation = Activation.Disabled;
                        e.Row.Cells["LinieType"].Appearance.BackColor = FieldBackColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColor = FieldForeColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColorDisabled = FieldForeColor;
                    }

                    e.Row.Cells["Antal"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Antal"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["Lokation"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["Dim"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Dim"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["VareKøbsPris"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["list_price"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["list_price"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["avance"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["avance"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["RabatPct"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["RabatPct"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["Pris"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Pris"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["Enhed"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Enhed"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["note"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["note"].Appearance.ForeColor = FieldForeColor;


                } else {
                    // Any non-Note type is shown black on white. The price and quantity cells
                    // start out editable, and the locks below narrow that.
                    Color FieldBackColor = Color.White;
                    Color FieldBackColor2 = Color.FromArgb(255, 244, 174);
                    Color FieldForeColor = Color.Black;
                    e.Row.Cells["Ialt"].Appearance.ForeColorDisabled = FieldForeColor;

                    e.Row.Cells["Antal"].Activation = Activation.AllowEdit;
                    // Lokation is editable on Standard lines and NoEdit on SerieNr lines. For any
                    // other type it keeps the activation it already had.
                    if (type == FakturaLineTypes.Standard)
                        e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
                    else if (type == FakturaLineTypes.SerieNr)
                        e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
                    e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
                    e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
                    e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
                    e.Row.Cells["avance"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Pris"].Activation = Activation.AllowEdit;
                    e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
                    e.Row.Cells["note"].Activation = Activation.AllowEdit;
                    // This is the same LinieType lock as for Note lines, but drawn in black on
                    // white.
                    if (flgseddel_antal != 0.00M) {
                        e.Row.Cells["LinieType"].Activation = Activation.Disabled;
                        e.Row.Cells["LinieType"].Appearance.BackColor = FieldBackColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColor = FieldForeColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColorDisabled = FieldForeColor;
                    }

                    // When Antal equals FlgseddelAntal, the location, price, unit, note and
                    // Betegnelse cells are disabled, overriding the Lokation choice above, while
                    // Antal stays editable. Their disabled text is black so the values stay
                    // readable. This also happens when both are 0. For example, Antal 5 against
                    // FlgseddelAntal 3 keeps these cells editable but still locks LinieType.
                    if (antal == flgseddel_antal) {
                        e.Row.Cells["Lokation"].Activation = Activation.Disabled;
                        e.Row.Cells["Dim"].Activation = Activation.Disabled;
                        e.Row.Cells["VareKøbsPris"].Activation = Activation.Disabled;
                        e.Row.Cells["list_price"].Activation = Activation.Disabled;
                        e.Row.Cells["avance"].Activation = Activation.Disabled;
                        e.Row.Cells["Pris"].Activation = Activation.Disabled;
                        e.Row.Cells["RabatPct"].Activation = Activation.Disabled;
                        e.Row.Cells["Enhed"].Activation = Activation.Disabled;
                        e.Row.Cells["note"].Activation = Activation.Disabled;
                        e.Row.Cells["Betegnelse"].Activation = Activation.Disabled;

                        e.Row.Cells["Lokation"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["Dim"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["VareKøbsPris"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["list_price"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["avance"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["Pris"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["RabatPct"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["Enhed"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["note"].Appearance.ForeColorDisabled = FieldForeColor;
                        e.Row.Cells["Betegnelse"].Appearance.ForeColorDisabled = FieldForeColor;
                    }
                    // Colors are applied after the locks. On SerieNr lines Lokation gets grey text
                    // on grey to match its NoEdit state, and other non-Standard types keep their
                    // Lokation colors.
                    e.Row.Cells["Antal"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Antal"].Appearance.ForeColor = FieldForeColor;
                    if (type == FakturaLineTypes.Standard) {
                        e.Row.Cells["Lokation"].Appearance.BackColor = FieldBackColor;
                        e.Row.Cells["Lokation"].Appearance.ForeColor = FieldForeColor;
                    } else if (type == FakturaLineTypes.SerieNr) {
                        e.Row.Cells["Lokation"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                        e.Row.Cells["Lokation"].Appearance.ForeColor = Color.FromArgb(240, 240, 240);
                    }
                    e.Row.Cells["Dim"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Dim"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["VareKøbsPris"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["list_price"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["list_price"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["avance"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["avance"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["RabatPct"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["RabatPct"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["Pris"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Pris"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["Enhed"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["Enhed"].Appearance.ForeColor = FieldForeColor;
                    e.Row.Cells["note"].Appearance.BackColor = FieldBackColor;
                    e.Row.Cells["note"].Appearance.ForeColor = FieldForeColor;
                }
            }

            // When prices are shown including VAT, Pris_VAT and Ialt_VAT are recomputed from the
            // row on every initialization. The handler is detached again because these are value
            // writes.
            if (line_price_with_VAT) {
                gridLines.AfterCellUpdate -= grid_sales_lines_AfterCellUpdate;
                if (type == FakturaLineTypes.Note) {
                    // Note lines carry no amounts, so both VAT columns are set to zero.
                    e.Row.Cells["Pris_VAT"].Value = 0.00M;
                    e.Row.Cells["Ialt_VAT"].Value = 0.00M;
                } else {
                    decimal pris = 0.00M;
                    decimal.TryParse(e.Row.Cells["Pris"].Value.ToString(), out pris);
                    decimal antal2 = 0.00M;
                    decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out antal2);
                    decimal ialt = 0.00M;
                    decimal.TryParse(e.Row.Cells["Ialt"].Value.ToString(), out ialt);
                    decimal moms = 0.00M;
                    decimal.TryParse(e.Row.Cells["Moms"].Value.ToString(), out moms);
                    decimal pct = 0.00M;
                    decimal.TryParse(e.Row.Cells["MomsPct"].Value.ToString(), out pct);

                    // Pris_VAT comes from cal_VAT applied to Pris and MomsPct. The line total is
                    // not rebuilt from the percentage; it adds the stored Moms to Ialt instead.
                    decimal input_pris = cal_VAT(pris, pct, false);

                    // For example, Ialt 200.00 and Moms 50.00 give Ialt_VAT 250.00, whatever
                    // Pris_VAT works out to.
                    decimal value = ialt + moms; // Amount on order line
                    e.Row.Cells["Pris_VAT"].Value = input_pris;
                    e.Row.Cells["Ialt_VAT"].Value = value;
                }
                // Reattaching lets later changes to the lines reach
                // grid_sales_lines_AfterCellUpdate again.
                gridLines.AfterCellUpdate += grid_sales_lines_AfterCellUpdate;
            }
        }


    }
}
