/*
 * Sets the display state of each row in the sales order lines grid. As each row is initialized,
 * GridLines_InitializeRow reads the line type, quantities, batch and serial data, margin and price
 * cells, then writes indicator texts, colours and cell activation, plus VAT-inclusive amounts when
 * line_price_with_VAT is set. The rbNotDetailInvoice radio button (sam_mode) replaces the normal
 * styling by greying and locking the editable cells and by switching off update, delete and
 * add-new on the grid's shared layout Override, which affects every row and not just the one being
 * initialized. GridLines_AfterCellUpdate is detached around each block that writes cell values and
 * reattached afterwards. Closing the column chooser re-runs SalesLinesInitializeLayout, just like
 * the grid's InitializeLayout event, and leaving the last visible row can drop a lone empty
 * unsaved line through RemoveTmpLine.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        #region Local sales lines

        /// <summary>
        /// Attached to the column chooser dialog in GridLines_BeforeColumnChooserDisplayed, so
        /// closing that dialog runs the same SalesLinesInitializeLayout that the grid's
        /// InitializeLayout event runs.
        /// </summary>
        private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //gemme kolonne layout
            SalesLinesInitializeLayout();
        }

        #region Lines - Events

        /// <summary>
        /// All layout styling lives in SalesLinesInitializeLayout, so this handler and
        /// LineDialog_FormClosing always apply the same layout.
        /// </summary>
        private void GridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //styling af grid layout og kolonner
            SalesLinesInitializeLayout();
        }

        /// <summary>
        /// Runs for each row as the grid initializes it and styles the row from its own cell
        /// values, with sam_mode and line_price_with_VAT as form-wide inputs. Most branches assign
        /// activation and colours explicitly, so a row initialized again after its values change is
        /// restyled rather than keeping its earlier state.
        /// </summary>
        private void GridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Holds the parsed LinieType; if the cell text is not an integer, including the empty
            // string that DBNull gives from ToString, TryParse leaves 0 and that 0 is cast to
            // FakturaLineTypes.
            int TryParse_ikey;

            //evaluer linietype
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out TryParse_ikey);
            FakturaLineTypes LinieType = FakturaLineTypes.Tekst;
            // The Tekst default from the line above is always replaced by this cast, which is not
            // range-checked, so any integer in the cell becomes a FakturaLineTypes value.
            LinieType = (FakturaLineTypes)TryParse_ikey;


            //beregn maks - min
            decimal FlgseddelAntal = 0.00M;
            // FlgseddelAntal and Antal feed the locking rules further down: a non-zero
            // FlgseddelAntal locks the LinieType cell, and Antal equal to FlgseddelAntal locks the
            // price and text cells. Text that does not parse yields 0.
            decimal.TryParse(e.Row.Cells["FlgseddelAntal"].Value.ToString(), out FlgseddelAntal);
            decimal Antal = 0.00M;
            decimal.TryParse(e.Row.Cells["Antal"].Value.ToString(), out Antal);


            //configurer linje
            GridLines.AfterCellUpdate -= this.GridLines_AfterCellUpdate;

            // GridLines_AfterCellUpdate was detached just above, so the BatchNoText, SerieNrText
            // and NotatText writes in this stretch do not reach it. The batch and serial indicator
            // cells are only filled when LicenseUtils.ModBatchSerie is true; otherwise they keep
            // whatever they held.
            if ((LicenseUtils.ModBatchSerie))
            {
                //serie / batch
                e.Row.Cells["BatchNoText"].Value = "";
                // Both indicator cells are cleared first so every path below writes a fresh value.
                e.Row.Cells["SerieNrText"].Value = "";

                // The two codes stay 0 when their source cell is null or not a short integer,
                // which sends both into the final else branches.
                string serial_number = "";
                string batch_number = "";
                Int16 tmp_method_batch = 0;
                Int16 tmp_method_serial = 0;

                // BatchNr supplies the batch code and SnBnKode the serial code; each is
                // null-checked before ToString.
                if (e.Row.Cells["BatchNr"].Value != null)
                {
                    Int16.TryParse(e.Row.Cells["BatchNr"].Value.ToString(), out tmp_method_batch);
                }
                if (e.Row.Cells["SnBnKode"].Value != null)
                {
                    Int16.TryParse(e.Row.Cells["SnBnKode"].Value.ToString(), out tmp_method_serial);
                }

                // Codes 2 and 3 and codes 6 and 7 are handled the same way: an empty batch_number
                // shows a red '#', anything else is shown in blue. For example, BatchNr 3 with
                // batch_number null gives '#' in red. The colour goes to ForeColorDisabled, the
                // text colour the grid uses while the cell is not editable.
                if (tmp_method_batch == 2 || tmp_method_batch == 3)
                {
                    if (e.Row.Cells["batch_number"].Value != null) { batch_number = e.Row.Cells["batch_number"].Value.ToString(); }

                    if (batch_number == "")
                    {
                        e.Row.Cells["BatchNoText"].Value = "#"; e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["BatchNoText"].Value = batch_number; e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else if (tmp_method_batch == 6 || tmp_method_batch == 7)
                {
                    if (e.Row.Cells["batch_number"].Value != null) { batch_number = e.Row.Cells["batch_number"].Value.ToString(); }

                    if (batch_number == "")
                    {
                        e.Row.Cells["BatchNoText"].Value = "#"; e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["BatchNoText"].Value = batch_number; e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else
                {
                    // For any other code, including 0, a present batch_number is still shown in
                    // blue, but a missing one shows '-' in black instead of the red '#'.
                    if (e.Row.Cells["batch_number"].Value != null) { batch_number = e.Row.Cells["batch_number"].Value.ToString(); }

                    if (batch_number != "")
                    {
                        e.Row.Cells["BatchNoText"].Value = batch_number; e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                    else
                    {
                        e.Row.Cells["BatchNoText"].Value = "-"; e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                    }
                }

                //serieNR
                if (tmp_method_serial == 2 || tmp_method_serial == 3)
                {
                    // Serial handling mirrors the batch rules above, keyed on the SnBnKode code
                    // and reading serial_number into SerieNrText.
                    if (e.Row.Cells["serial_number"].Value != null) { serial_number = e.Row.Cells["serial_number"].Value.ToString(); }

                    if (serial_number == "")
                    {
                        e.Row.Cells["SerieNrText"].Value = "#"; e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["SerieNrText"].Value = serial_number; e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else if (tmp_method_serial == 6 || tmp_method_serial == 7)
                {
                    if (e.Row.Cells["serial_number"].Value != null) { serial_number = e.Row.Cells["serial_number"].Value.ToString(); }

                    if (serial_number == "")
                    {
                        e.Row.Cells["SerieNrText"].Value = "#"; e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["SerieNrText"].Value = serial_number; e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else
                {
                    // Same fallback as for batches: codes outside 2, 3, 6 and 7 show the serial in
                    // blue or '-' in black.
                    if (e.Row.Cells["serial_number"].Value != null) { serial_number = e.Row.Cells["serial_number"].Value.ToString(); }

                    if (serial_number != "")
                    {
                        e.Row.Cells["SerieNrText"].Value = serial_number; e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                    else
                    {
                        e.Row.Cells["SerieNrText"].Value = "-"; e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                    }
                }
            }

            //lines text info
            string Text1 = e.Row.Cells["Betegnelse"].Value.ToString();

            // The Betegnelse text goes to tools.IsMultiLine, and its result picks whether
            // NotatText shows 'N..' in blue or 'n' in black.
            if (tools.IsMultiLine(Text1))
            {
                e.Row.Cells["NotatText"].Value = "N..";
                e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Blue;
            }
            else
            {
                e.Row.Cells["NotatText"].Value = "n";
                e.Row.Cells["NotatText"].Appearance.ForeColorDisabled = Color.Black;
            }

            // Reattached here because the steps up to the VAT section only change appearance and
            // activation, not cell values; the VAT section detaches it again before its own
            // writes.
            GridLines.AfterCellUpdate += this.GridLines_AfterCellUpdate;

            //sample mode
            bool sam_mode = false;
            // sam_mode is the Checked state of rbNotDetailInvoice, passed through ToString and
            // bool.TryParse; it gates the grey lock-down below and all of the highlight and
            // line-type styling that follows.
            bool.TryParse(rbNotDetailInvoice.Checked.ToString(), out sam_mode);

            // In sam_mode each listed cell gets the same light grey background and ActivateOnly,
            // so it can take focus but cannot be edited.
            if (sam_mode)
            {
                //sample mode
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

                // These three settings live on the grid's shared Override, not on the row, so the
                // last row initialized decides update, delete and add-new for the whole grid;
                // because sam_mode comes from one form control, every row in a pass sets the same
                // values.
                GridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                GridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;

                // The three button cells become NoEdit here, while the branch for sam_mode off
                // sets them Disabled instead.
                e.Row.Cells["DeleteButton"].Activation = Activation.NoEdit;
                e.Row.Cells["DragButton"].Activation = Activation.NoEdit;
                e.Row.Cells["RemarkButton"].Activation = Activation.NoEdit;
            }
            else
            {
                //reset cell appereance
                GridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                // Outside sam_mode the grid-wide update, delete and add-new permissions are turned
                // back on, reversing what a sam_mode pass set.
                GridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                GridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;

                // Resetting the shared row back colour and painting this row white undoes the grey
                // left by an earlier sam_mode pass; most other cells are recoloured by the
                // line-type styling further down.
                GridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Cells["LinieType"].Appearance.BackColor = Color.White;
                e.Row.Cells["Avance"].Appearance.BackColor = Color.White;

                e.Row.Cells["DeleteButton"].Activation = Activation.Disabled;
                e.Row.Cells["DragButton"].Activation = Activation.Disabled;
                e.Row.Cells["RemarkButton"].Activation = Activation.Disabled;
            }

            //Høj light lines
            if (!(sam_mode))
            {
                // Runs only outside sam_mode and when
                // Parameters.sales_settings.color_field_itemtype_partlist is set. Varetype is
                // parsed the same way as LinieType; Kitvarer items get the 'Rainbow 12 Light
                // Green' style on VareNr and every other type gets 'Rainbow 01 White', so a row
                // whose type changes is restyled.
                if(Parameters.sales_settings.color_field_itemtype_partlist)
                { 
                    int TryParse_type;
                    int.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out TryParse_type);
                    LagerVareTyper Type = (LagerVareTyper)TryParse_type;

                    if (Type == LagerVareTyper.Kitvarer)
                    {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                    }
                    else
                    {
                        e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 01 White";
                    }
                }
            }

            //highlight min avance og negative avance
            if (!(sam_mode))
            {
                // Margin highlighting needs an avance column in the band and
                // LicenseUtils.ModAvance; otherwise the cell keeps the colours set earlier in this
                // method.
                if (e.Row.Band.Columns.Exists("avance"))
                {
                    if (LicenseUtils.ModAvance)
                    {
                        decimal Avance = 0.00M;
                        decimal.TryParse(e.Row.Cells["Avance"].Value.ToString(), out Avance);

                        // Zero counts as a warning along with negatives. For example, Avance -3.50
                        // or 0.00 on a Vare or Formular line turns the cell red with white text, a
                        // Tekst line gets white text on white, and other line types keep their
                        // current colours.
                        if (Avance <= 0.00M)
                        {
                            //avance advarsel
                            if (LinieType == FakturaLineTypes.Vare || LinieType == FakturaLineTypes.Formular)
                            {
                                e.Row.Cells["Avance"].Appearance.BackColor = Color.Red;
                                e.Row.Cells["Avance"].Appearance.ForeColor = Color.White;
                            }
                            else if (LinieType == FakturaLineTypes.Tekst)
                            {
                                e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                                e.Row.Cells["Avance"].Appearance.ForeColor = Color.White;
                            }
                        }
                        else
                        {
                            //avance ok
                            e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                            e.Row.Cells["Avance"].Appearance.ForeColor = Color.Black;
                        }
                    }
                }
            }

            //reset activation
            e.Row.Cells["Ialt"].Activation = Activation.NoEdit;
            // Ialt is locked and skipped by the Tab key on every row, in sam_mode or not; Ialt_VAT
            // gets the same treatment only when line_price_with_VAT is set.
            e.Row.Cells["Ialt"].TabStop = DefaultableBoolean.False;

            if (line_price_with_VAT == true)
            {
                e.Row.Cells["Ialt_VAT"].Activation = Activation.NoEdit;
                e.Row.Cells["Ialt_VAT"].TabStop = DefaultableBoolean.False;
            }

            //styling linje type feltet
            if (!(sam_mode))
            {
                // Tekst lines get every quantity, price and note cell Disabled, with the same
                // light grey for both background and text, including Ialt's disabled text colour.
                // This whole block is skipped in sam_mode, so there the ActivateOnly state and
                // grey from above remain.
                if (LinieType == FakturaLineTypes.Tekst)
                {
                    Color bkColor = Color.FromArgb(240, 240, 240);
                    Color acColor = Color.FromArgb(240, 240, 240);

                    e.Row.Cells["Ialt"].Appearance.ForeColorDisabled = acColor;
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

                    // A non-zero FlgseddelAntal, for example 2, switches LinieType to NoEdit in
                    // the same grey, so the line type can no longer be edited.
                    if (FlgseddelAntal != 0.00M)
                    {
                        //linie er flgeseddel
                        e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                        e.Row.Cells["LinieType"].Appearance.BackColor = bkColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColor = acColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColorDisabled = acColor;
                    }

                    //styling
                    e.Row.Cells["Antal"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Antal"].Appearance.ForeColor = acColor;

                    e.Row.Cells["Lokation"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Lokation"].Appearance.ForeColor = acColor;

                    e.Row.Cells["Dim"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Dim"].Appearance.ForeColor = acColor;

                    e.Row.Cells["VareKøbsPris"].Appearance.BackColor = bkColor;
                    e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = acColor;

                    e.Row.Cells["list_price"].Appearance.BackColor = bkColor;
                    e.Row.Cells["list_price"].Appearance.ForeColor = acColor;

                    e.Row.Cells["avance"].Appearance.BackColor = bkColor;
                    e.Row.Cells["avance"].Appearance.ForeColor = acColor;

                    e.Row.Cells["RabatPct"].Appearance.BackColor = bkColor;
                    e.Row.Cells["RabatPct"].Appearance.ForeColor = acColor;

                    e.Row.Cells["Pris"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Pris"].Appearance.ForeColor = acColor;

                    e.Row.Cells["Enhed"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Enhed"].Appearance.ForeColor = acColor;

                    e.Row.Cells["note"].Appearance.BackColor = bkColor;
                    e.Row.Cells["note"].Appearance.ForeColor = acColor;
                }
                else
                {
                    // Other line types start from a white background and black text with editing
                    // allowed; AllowEdit is set explicitly so a row that was Tekst on an earlier
                    // pass becomes editable again.
                    Color bkColor = Color.White;
                    Color acColor = Color.Black;

                    e.Row.Cells["Ialt"].Appearance.ForeColorDisabled = acColor;
                    e.Row.Cells["Antal"].Activation = Activation.AllowEdit;

                    // Lokation is editable only for Vare and disabled for Formular; any other line
                    // type keeps its previous Lokation activation and colours.
                    if (LinieType == FakturaLineTypes.Vare)
                        e.Row.Cells["Lokation"].Activation = Activation.AllowEdit;
                    else if (LinieType == FakturaLineTypes.Formular)
                        e.Row.Cells["Lokation"].Activation = Activation.Disabled;

                    e.Row.Cells["Dim"].Activation = Activation.AllowEdit;
                    e.Row.Cells["VareKøbsPris"].Activation = Activation.AllowEdit;
                    e.Row.Cells["list_price"].Activation = Activation.AllowEdit;
                    e.Row.Cells["avance"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Pris"].Activation = Activation.AllowEdit;
                    e.Row.Cells["RabatPct"].Activation = Activation.AllowEdit;
                    e.Row.Cells["Enhed"].Activation = Activation.AllowEdit;
                    e.Row.Cells["note"].Activation = Activation.AllowEdit;

                    if (FlgseddelAntal != 0.00M)
                    {
                        //linie er flgeseddel
                        e.Row.Cells["LinieType"].Activation = Activation.NoEdit;
                        e.Row.Cells["LinieType"].Appearance.BackColor = bkColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColor = acColor;
                        e.Row.Cells["LinieType"].Appearance.ForeColorDisabled = acColor;
                    }

                    // When Antal equals FlgseddelAntal, for example 5 and 5, the location, price,
                    // unit, note and Betegnelse cells switch to NoEdit with black disabled text. 0
                    // and 0 also match, so a line with neither value set is locked the same way.
                    if (Antal == FlgseddelAntal)
                    {
                        //linie er helt referet
                        e.Row.Cells["Lokation"].Activation = Activation.NoEdit; e.Row.Cells["Lokation"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["Dim"].Activation = Activation.NoEdit; e.Row.Cells["Dim"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["VareKøbsPris"].Activation = Activation.NoEdit; e.Row.Cells["VareKøbsPris"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["list_price"].Activation = Activation.NoEdit; e.Row.Cells["list_price"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["avance"].Activation = Activation.NoEdit; e.Row.Cells["avance"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["Pris"].Activation = Activation.NoEdit; e.Row.Cells["Pris"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["RabatPct"].Activation = Activation.NoEdit; e.Row.Cells["RabatPct"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["Enhed"].Activation = Activation.NoEdit; e.Row.Cells["Enhed"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["note"].Activation = Activation.NoEdit; e.Row.Cells["note"].Appearance.ForeColorDisabled = acColor;
                        e.Row.Cells["Betegnelse"].Activation = Activation.NoEdit; e.Row.Cells["Betegnelse"].Appearance.ForeColorDisabled = acColor;
                    }

                    //styling
                    e.Row.Cells["Antal"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Antal"].Appearance.ForeColor = acColor;

                    // Lokation colours follow its activation: normal for Vare, grey text on grey
                    // for Formular.
                    if (LinieType == FakturaLineTypes.Vare)
                    {
                        e.Row.Cells["Lokation"].Appearance.BackColor = bkColor;
                        e.Row.Cells["Lokation"].Appearance.ForeColor = acColor;
                    }
                    else if(LinieType == FakturaLineTypes.Formular)
                    {
                        e.Row.Cells["Lokation"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                        e.Row.Cells["Lokation"].Appearance.ForeColor = Color.FromArgb(240, 240, 240);
                    }

                    e.Row.Cells["Dim"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Dim"].Appearance.ForeColor = acColor;

                    e.Row.Cells["VareKøbsPris"].Appearance.BackColor = bkColor;
                    e.Row.Cells["VareKøbsPris"].Appearance.ForeColor = acColor;

                    e.Row.Cells["list_price"].Appearance.BackColor = bkColor;
                    e.Row.Cells["list_price"].Appearance.ForeColor = acColor;

                    e.Row.Cells["avance"].Appearance.BackColor = bkColor;
                    e.Row.Cells["avance"].Appearance.ForeColor = acColor;

                    e.Row.Cells["RabatPct"].Appearance.BackColor = bkColor;
                    e.Row.Cells["RabatPct"].Appearance.ForeColor = acColor;

                    e.Row.Cells["Pris"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Pris"].Appearance.ForeColor = acColor;

                    e.Row.Cells["Enhed"].Appearance.BackColor = bkColor;
                    e.Row.Cells["Enhed"].Appearance.ForeColor = acColor;

                    e.Row.Cells["note"].Appearance.BackColor = bkColor;
                    e.Row.Cells["note"].Appearance.ForeColor = acColor;
                }
            }

            //beregn _VAT
            if (line_price_with_VAT == true)
            {
                // Detached again because this block writes the Pris_VAT and Ialt_VAT values; it is
                // reattached at the end of the block.
                GridLines.AfterCellUpdate -= this.GridLines_AfterCellUpdate;

                // Tekst lines carry no amounts, so both VAT columns are set to 0.
                if (LinieType == FakturaLineTypes.Tekst)
                {
                    e.Row.Cells["Pris_VAT"].Value = 0.00M;
                    e.Row.Cells["Ialt_VAT"].Value = 0.00M;
                }
                else
                {
                    decimal Pris = 0.00M;
                    decimal Ialt = 0.00M;
                    decimal Moms = 0.00M;
                    decimal MomsPct = 0.00M;

                    // Each amount falls back to 0 when its cell text does not parse.
                    decimal.TryParse(e.Row.Cells["Pris"].Value.ToString(), out Pris);
                    decimal.TryParse(e.Row.Cells["Ialt"].Value.ToString(), out Ialt);
                    decimal.TryParse(e.Row.Cells["Moms"].Value.ToString(), out Moms);
                    decimal.TryParse(e.Row.Cells["MomsPct"].Value.ToString(), out MomsPct);

                    // Pris_VAT comes from cal_VAT with MomsPct and false, while Ialt_VAT is the
                    // sum of the stored total and VAT amount. For example, Ialt 100.00 with Moms
                    // 25.00 gives 125.00, whatever MomsPct holds.
                    decimal bPris_VAT = cal_VAT(Pris, MomsPct, false);
                    decimal bIalt_VAT = Ialt + Moms;

                    e.Row.Cells["Pris_VAT"].Value = bPris_VAT;
                    e.Row.Cells["Ialt_VAT"].Value = bIalt_VAT;
                }
                GridLines.AfterCellUpdate += this.GridLines_AfterCellUpdate;
            }
        }

        /// <summary>
        /// LineDialog_FormClosing is removed before it is added, so the dialog carries it only once
        /// even if this runs again for the same dialog instance; removing a handler that is not
        /// attached has no effect.
        /// </summary>
        private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.FormClosing -= LineDialog_FormClosing;
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, GridLines, _form_type, e, df_grid_display_lines, dialog_size: new System.Drawing.Size(300, 100), dialog_size_locked: false, custon_dialog_header_text: "Salgsordre linjer");
            e.Dialog.FormClosing += LineDialog_FormClosing;
        }

        /// <summary>
        /// When the active row is the last visible one, for example VisibleIndex 2 of 3 visible
        /// rows, and _line_list holds exactly one entry with id 0, RemoveTmpLine(true) runs if that
        /// entry is empty for the current line type. This handler does not set e.Cancel, so the row
        /// still deactivates.
        /// </summary>
        private void GridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            //sidste linje
            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
            {
                if (_line_list != null)
                {
                    if (_line_list.Count() == 1)
                    {
                        // _FakturaLineTypes_now, not the row's own LinieType cell, decides which
                        // field must be empty: VareNr for Vare and Formular, Betegnelse for Tekst.
                        if (_FakturaLineTypes_now == FakturaLineTypes.Vare || _FakturaLineTypes_now == FakturaLineTypes.Formular)
                        {
                            if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                            {
                                RemoveTmpLine(true);
                            }
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Tekst)
                        {
                            if (_line_list[0].Betegnelse == "" && _line_list[0].id == 0)
                            {
                                RemoveTmpLine(true);
                            }
                        }
                    }
                }
            }
        }

        private void GridLines_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
        }
        #endregion Lines - Events


        #endregion Local sales lines
    }
}
