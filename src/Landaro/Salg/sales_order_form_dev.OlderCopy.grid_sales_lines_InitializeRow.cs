/*
 * Styles and locks one sales-order line in the grid each time the grid initializes that row,
 * working from the row's line type, its delivery-note quantity and line quantity, the form's
 * detail-invoice radio button, licence flags and sales settings. It first parses those row values,
 * then fills the display-only batch, serial and note marker cells, then sets grid-wide update,
 * delete and add-new permissions and each cell's Activation and colours, and finally fills the
 * VAT-inclusive price and total cells when line_price_with_VAT is set. Each block that writes cell
 * values runs with grid_sales_lines_AfterCellUpdate detached from gridLines and attaches it again
 * afterwards, so those writes don't start that handler's processing.
 */
using System.Drawing;
using System.Windows.Forms;

using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using FastReport;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs for every row the grid initializes. Every number is read with TryParse, so a cell
        /// whose text doesn't parse leaves its local at zero rather than throwing, and the branches
        /// below treat it as zero.
        /// </summary>
        private void grid_sales_lines_InitializeRow(object sender, InitializeRowEventArgs e)

        {
            int ifseq = 0;
            // A LinieType that doesn't parse leaves ifseq at 0, and that 0 is cast to
            // FakturaLineTypes as is. All later choices between Headline, Lines and SpecialLines
            // use ft.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out ifseq);
            FakturaLineTypes ft = 0;
            ft = (FakturaLineTypes)ifseq;

            decimal dfg_antal = 0.00M;
            // dfg_antal is compared with zero to lock LinieType and with dlin_antal to lock the
            // price fields further down.
            decimal.TryParse(e.Row.Cells["FlgseddelAntal"].Value.ToString(), out dfg_antal);

            decimal dlin_antal = 0.00M;
            decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out dlin_antal);
            // The marker cells below are written through Value, which would otherwise raise
            // AfterCellUpdate for each of them. The handler is attached again after the note
            // marker.
            gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
            // Batch and serial markers are only maintained when the batch/serial licence module is
            // on; otherwise both text cells keep whatever they held before.
            if (LicenseUtils.ModBatchSerie)
            {
                // Both text cells are cleared first, and every branch below then writes them
                // again, so no marker from an earlier initialization of the row survives.
                e.Row.Cells["BatchNoText"].Value = "";
                e.Row.Cells["SerieNrText"].Value = "";
                string tslSNR = "";
                string tslBnr = "";
                short tltlid = 0;
                short batchserieitem = 0;
                // A null cell or text that doesn't parse leaves the code at 0, which falls through
                // to the "-" branch below.
                if (e.Row.Cells["BatchNr"].Value != null) short.TryParse(e.Row.Cells["BatchNr"].Value.ToString(), out tltlid);
                if (e.Row.Cells["SnBnKode"].Value != null) short.TryParse(e.Row.Cells["SnBnKode"].Value.ToString(), out batchserieitem);
                // The batch marker is chosen from the BatchNr code. Only 2 and 3 show a batch
                // value or "#"; any other code, including 0, shows "-" in black.
                if (tltlid == 2 || tltlid == 3)
                {
                    if (e.Row.Cells["batch_number"].Value != null) tslBnr = e.Row.Cells["batch_number"].Value.ToString();
                    // An empty batch_number shows "#" in red, and a filled one shows the number
                    // itself in blue. The colours are set on ForeColorDisabled, the text colour
                    // used when the cell is drawn disabled.
                    if (tslBnr == "")
                    {
                        e.Row.Cells["BatchNoText"].Value = "#";
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["BatchNoText"].Value = tslBnr;
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else
                {
                    e.Row.Cells["BatchNoText"].Value = "-";
                    e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                }
                // The serial marker follows the same rule as the batch marker, but it reads its
                // code from SnBnKode and its value from serial_number.
                if (batchserieitem == 2 || batchserieitem == 3)
                {
                    if (e.Row.Cells["serial_number"].Value != null) tslSNR = e.Row.Cells["serial_number"].Value.ToString();
                    if (tslSNR == "")
                    {
                        e.Row.Cells["SerieNrText"].Value = "#";
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["SerieNrText"].Value = tslSNR;
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else
                {
                    e.Row.Cells["SerieNrText"].Value = "-";
                    e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                }
            }
            // Archived orders keep their note marker as it stands.
            if (!is_archive)
            {
                // "N.." in blue marks a Betegnelse whose text tools.IsMultiLine reports as
                // multi-line, and "n" in black marks any other text.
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
            }

            // Re-attached here because the locking and colouring below change only Activation and
            // Appearance. The VAT block at the end detaches the handler again for its own value
            // writes.
            gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);

            bool bndip = false;
            // bndip ends up as the Checked state of rbNotDetailInvoice. When it is true the whole
            // row becomes read-only and grey, and the later blocks guarded by !bndip are skipped,
            // so they can't reopen any cell.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out bndip);
            if (bndip)
            {
                // The row and its price and quantity cells get the same light grey, 240,240,240,
                // that Headline rows use below.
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
                // These are grid-wide Override settings, not row settings. Every initialized row
                // sets them again from the same radio button, so they follow its state.
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                // NoEdit leaves the delete and drag buttons visible but keeps them from being used
                // while the invoice is not detailed.
                e.Row.Cells["DeleteButton"].Activation = Activation.NoEdit;
                e.Row.Cells["DragButton"].Activation = Activation.NoEdit;
            }
            else
            { //false
                // When the invoice is detailed, update, delete and add-new are turned back on for
                // the whole grid.
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                // The grid-level row back colour is reset before the row and its LinieType and
                // Avance cells are set to white. The per-line-type blocks below may colour those
                // cells again.
                gridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Cells["LinieType"].Appearance.BackColor = Color.White;
                e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                // On an archived order the delete and drag buttons keep their existing activation,
                // so switching back to a detailed invoice does not enable them.
                if (!is_archive)
                {
                    e.Row.Cells["DeleteButton"].Activation = Activation.ActivateOnly;
                    e.Row.Cells["DragButton"].Activation = Activation.ActivateOnly;
                }
            }
            if (!bndip)
            {
                // Only when this sales setting is on does VareNr get a style resource by item
                // type; otherwise its style is left alone.
                if (sales_settings.color_field_itemtype_partlist)
                {
                    int tin = 0;
                    // A Varetype that doesn't parse leaves 0, which is cast to LagerVareTyper and
                    // gets the white style unless 0 is Partlist.
                    int.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out tin);
                    LagerVareTyper ti = (LagerVareTyper)tin;
                    if (ti == LagerVareTyper.Partlist)
                    {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    }
                    else
                    {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 01 White";
                    }
                }
            }
            if (!bndip)
            {
                // Margin colouring needs both the margin column in the band and the margin licence
                // module. Without either, the Avance colours stay as the earlier blocks left them.
                if (e.Row.Band.Columns.Exists("avance") && LicenseUtils.ModAvance)
                {
                    decimal avance = 0.00M;
                    decimal.TryParse(e.Row.Cells["Avance"].Value.ToString(), out avance);
                    // The colour depends on the sign of the margin and on the line type. A margin
                    // of -5 or 0 on a Lines or SpecialLines row shows white on red, on a Headline
                    // row it shows white on white and so is hidden, and on any other line type the
                    // colours are left as they were. A margin of 12.5 shows black on white for
                    // every line type.
                    if (avance <= 0.00M)
                    {
                        if (ft == FakturaLineTypes.Lines || ft == FakturaLineTypes.SpecialLines)
                        {
                            e.Row.Cells["Avance"].Appearance.BackColor = Color.Red;
                            e.Row.Cells["Avance"].Appearance.ForeColor = Color.White;
                        }
                        else if (ft == FakturaLineTypes.Headline)
                        {
                            e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                            e.Row.Cells["Avance"].Appearance.ForeColor = Color.White;
                        }
                    }
                    else
                    {
                        e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                        e.Row.Cells["Avance"].Appearance.ForeColor = Color.Black;
                    }
                }
            }
            // The line total is always shown read-only and skipped when tabbing, whatever the line
            // type or invoice mode.
            e.Row.Cells["Ialt"].Activation = Activation.NoEdit;
            e.Row.Cells["Ialt"].TabStop = DefaultableBoolean.False;
            // The VAT-inclusive total is only touched when the form shows prices with VAT, so the
            // Ialt_VAT cell is only used in that mode.
            if (line_price_with_VAT)
            {
                e.Row.Cells["Ialt_VAT"].Activation = Activation.NoEdit;
                e.Row.Cells["Ialt_VAT"].TabStop = DefaultableBoolean.False;
            }
            if (!bndip)
            {
                // Headline rows get the price and quantity cells as ActivateOnly, so they can be
                // entered but not edited. Their fore colour is the same grey as their background,
                // which hides the values, and Ialt's disabled fore colour is grey too.
                if (ft == FakturaLineTypes.Headline)
                {
                    Color color_background = Color.FromArgb(240, 240, 240);
                    Color color_level1 = Color.FromArgb(255, 244, 174);
                    Color color2 = Color.FromArgb(240, 240, 240);
                    e.Row.Cells["Ialt"].Appearance.ForeColorDisabled = color2;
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
                    // A nonzero delivery-note quantity locks the line type, and the same rule
                    // applies to the other line types below. With a quantity of 0 LinieType keeps
                    // the activation it had.
                    if (dfg_antal != 0.00M)
                    {
                        e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                        e.Row.Cells["LinieType"].Appearance.BackColor = color_background;
                        e.Row.Cells["LinieType"].Appearance.ForeColor = color2;
                        e.Row.Cells["LinieType"].Appearance.ForeColorDisabled = color2;
                    }
                    e.Row.Cells["Antal"].Appearance.BackColor = color_background;
                    e.Row.Cells["Antal"].Appearance.ForeColor = color2;
                    e.Row.Cells["Lokation"].Appearance.BackColor = color_background;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = color2;
                    e.Row.Cells["Dim"].Appearance.BackColor = color_background;
                    e.Row.Cells["Dim"].Appearance.ForeColor = color2;
                    e.Row.Cells["VareKøbsPris"].Appearance.BackColor = color_background;
                    e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = color2;
                    e.Row.Cells["list_price"].Appearance.BackColor = color_background;
                    e.Row.Cells["list_price"].Appearance.ForeColor = color2;
                    e.Row.Cells["avance"].Appearance.BackColor = color_background;
                    e.Row.Cells["avance"].Appearance.ForeColor = color2;
                    e.Row.Cells["RabatPct"].Appearance.BackColor = color_background;
                    e.Row.Cells["RabatPct"].Appearance.ForeColor = color2;
                    e.Row.Cells["Pris"].Appearance.BackColor = color_background;
                    e.Row.Cells["Pris"].Appearance.ForeColor = color2;
                    e.Row.Cells["Enhed"].Appearance.BackColor = color_background;
                    e.Row.Cells["Enhed"].Appearance.ForeColor = color2;
                    e.Row.Cells["note"].Appearance.BackColor = color_background;
                    e.Row.Cells["note"].Appearance.ForeColor = color2;
                }
                else
                {
                    // The block covers Lines, SpecialLines and any other type that isn't Headline.
                    // Editing is reopened first, and the delivery-note checks below may then close
                    // it again.
                    Color color_background = Color.White;
                    Color color_level1 = Color.FromArgb(255, 244, 174);
                    Color color_special_lines = Color.Black;
                    e.Row.Cells["Ialt"].Appearance.ForeColorDisabled = color_special_lines;
                    e.Row.Cells["Antal"].Activation = Activation.AllowEdit;
                    // Lokation is editable only on SpecialLines and ActivateOnly on Lines. Other
                    // non-headline types keep the Lokation activation they had.
                    if (ft == FakturaLineTypes.SpecialLines)
                        e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
                    else if (ft == FakturaLineTypes.Lines)
                        e.Row.Cells["Lokation"].Activation = Activation.ActivateOnly;
                    e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
                    e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
                    e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
                    e.Row.Cells["avance"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Pris"].Activation = Activation.AllowEdit;
                    e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
                    e.Row.Cells["note"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Betegnelse"].Activation = Activation.AllowEdit;
                    if (dfg_antal != 0.00M)
                    {
                        e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                        e.Row.Cells["LinieType"].Appearance.BackColor = color_background;
                        e.Row.Cells["LinieType"].Appearance.ForeColor = color_special_lines;
                        e.Row.Cells["LinieType"].Appearance.ForeColorDisabled = color_special_lines;
                    }
                    // When the line quantity equals the delivery-note quantity, the price,
                    // location and text fields are locked against the AllowEdit values set just
                    // above. Antal 5 with FlgseddelAntal 5 locks them, while Antal 6 with
                    // FlgseddelAntal 5 leaves them editable. Both at 0, as on a line with no
                    // delivery-note quantity and a zero quantity, also locks them.
                    if (dlin_antal == dfg_antal)
                    {
                        //Ja, vi ønsker faktisk at disse felter ikke må ændres. Vi får da disse felter indlæst
                        //fra afhentningsskemaet. Disse felter må/skal administreres fra afhentningsskemaet.
                        e.Row.Cells["Lokation"].Activation = Activation.NoEdit;
                        e.Row.Cells["Dim"].Activation = Activation.NoEdit;
                        e.Row.Cells["VareKøbsPris"].Activation = Activation.NoEdit;
                        e.Row.Cells["list_price"].Activation = Activation.NoEdit;
                        e.Row.Cells["avance"].Activation = Activation.NoEdit;
                        e.Row.Cells["Pris"].Activation = Activation.NoEdit;
                        e.Row.Cells["RabatPct"].Activation = Activation.NoEdit;
                        e.Row.Cells["Enhed"].Activation = Activation.NoEdit;
                        e.Row.Cells["note"].Activation = Activation.NoEdit;
                        // Betegnelse is locked here and reopened with the other fields above
                        // when the quantities differ.
                        e.Row.Cells["Betegnelse"].Activation = Activation.NoEdit;
                        // The disabled text colour of the locked cells is black, so their values
                        // stay readable even though they can't be edited.
                        e.Row.Cells["Lokation"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["Dim"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["VareKøbsPris"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["list_price"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["avance"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["Pris"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["RabatPct"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["Enhed"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["note"].Appearance.ForeColorDisabled = color_special_lines;
                        e.Row.Cells["Betegnelse"].Appearance.ForeColorDisabled = color_special_lines;
                    }
                    e.Row.Cells["Antal"].Appearance.BackColor = color_background;
                    e.Row.Cells["Antal"].Appearance.ForeColor = color_special_lines;
                    // Lokation on SpecialLines gets the normal colours of the other cells.
                    if (ft == FakturaLineTypes.SpecialLines)
                    {
                        e.Row.Cells["Lokation"].Appearance.BackColor = color_background;
                        e.Row.Cells["Lokation"].Appearance.ForeColor = color_special_lines;
                    }
                    else if (ft == FakturaLineTypes.Lines)
                    {
                        // On Lines rows Lokation is drawn grey on grey, which hides its value, in
                        // line with its ActivateOnly setting above.
                        e.Row.Cells["Lokation"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                        e.Row.Cells["Lokation"].Appearance.ForeColor = Color.FromArgb(240, 240, 240);
                    }
                    e.Row.Cells["Dim"].Appearance.BackColor = color_background;
                    e.Row.Cells["Dim"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["VareKøbsPris"].Appearance.BackColor = color_background;
                    e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["list_price"].Appearance.BackColor = color_background;
                    e.Row.Cells["list_price"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["avance"].Appearance.BackColor = color_background;
                    e.Row.Cells["avance"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["RabatPct"].Appearance.BackColor = color_background;
                    e.Row.Cells["RabatPct"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["Pris"].Appearance.BackColor = color_background;
                    e.Row.Cells["Pris"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["Enhed"].Appearance.BackColor = color_background;
                    e.Row.Cells["Enhed"].Appearance.ForeColor = color_special_lines;
                    e.Row.Cells["note"].Appearance.BackColor = color_background;
                    e.Row.Cells["note"].Appearance.ForeColor = color_special_lines;
                }
            }

            // The VAT columns are recomputed on each initialization from the row's stored price,
            // total and VAT amounts, with no lookups elsewhere.
            if (line_price_with_VAT)
            {

                // Detached again because Pris_VAT and Ialt_VAT are written through Value below. It
                // is attached again at the end of this block.
                gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);
                if (ft == FakturaLineTypes.Headline)
                {
                    // Headline rows carry no amounts, so both VAT-inclusive cells are set to zero,
                    // and any VAT values the row held are not used.
                    e.Row.Cells["Pris_VAT"].Value = 0.00M;
                    e.Row.Cells["Ialt_VAT"].Value = 0.00M;
                }
                else
                {
                    decimal dpl = 0.00M;
                    decimal.TryParse(e.Row.Cells["Pris"].Value.ToString(), out dpl);
                    decimal dfa = 0.00M;
                    decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out dfa);
                    decimal dialt = 0.00M;
                    decimal.TryParse(e.Row.Cells["Ialt"].Value.ToString(), out dialt);
                    decimal dialtmoms = 0.00M;
                    decimal.TryParse(e.Row.Cells["Moms"].Value.ToString(), out dialtmoms);
                    decimal dpctmoms = 0.00M;
                    decimal.TryParse(e.Row.Cells["MomsPct"].Value.ToString(), out dpctmoms);


                    // The VAT-inclusive unit price comes from cal_VAT, given the stored Pris and
                    // the row's MomsPct. The VAT-inclusive total is not worked out from the price;
                    // it is the stored Ialt plus the stored Moms amount, so Ialt 200 with Moms 50
                    // gives 250.
                    decimal dpldithmoms = cal_VAT(dpl, dpctmoms, false);
                    decimal dialtinclmoms = dialt + dialtmoms;
                    e.Row.Cells["Pris_VAT"].Value = dpldithmoms;
                    e.Row.Cells["Ialt_VAT"].Value = dialtinclmoms;
                }
                // Attached again so that edits the user makes after initialization reach the
                // handler again.
                gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);
            }
        }
    }
}
