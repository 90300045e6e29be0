/*
 * Builds the column layout of the sales order line grid and then reconciles it with a stored
 * layout. Every band column is first hidden and parked at a high position. The lines shown are
 * then made visible one by one, left to right, some always and some only when a sales setting or
 * licence flag allows it. Along the way `last_line_col` is set to the rightmost tab-stop column.
 * The built layout is captured as bytes and the layout for `_form_type` is applied. If the two
 * disagree on which columns are visible, the stored layout is deleted and the method calls itself
 * again before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Must run after `GridLines` is bound, because it indexes bound columns such as "VareNr"
        /// and "Antal" by key. It also relies on the form's `cb_inven_locations`, `cbDim` and
        /// `CbProductsOnLines` value lists and on `_valuta_label` and `_form_type` being set. It
        /// can run more than once, including through its own recursive call. Each step that adds an
        /// unbound column or value list therefore checks `Exists` first, and every visible column
        /// gets its position and visibility set again.
        /// </summary>
        private void SalesLinesInitializeLayout()
        {
            // `dl` and `GridLines.DisplayLayout` are the same layout object. Setting properties
            // through either name has the same effect.
            Infragistics.Win.UltraWinGrid.UltraGridLayout dl = GridLines.DisplayLayout;
            

            // The Exists check keeps repeated runs from adding a second list under the same key.
            // "LinieType" cells store 0, 1 or 2 and show the matching label.
            if (!dl.ValueLists.Exists("ValueListType"))
            {
                Infragistics.Win.ValueList vlm = dl.ValueLists.Add("ValueListType");
                vlm.ValueListItems.Add(0, "Tekst");
                vlm.ValueListItems.Add(1, "Vare");
                vlm.ValueListItems.Add(2, "Finans");

            }


            // Visible column counter. It is incremented before each column that is shown, so
            // positions run 1, 2, 3 with no gaps. When an optional column is skipped, the next
            // shown column takes its number.
            int visiblepos = 0;







            GridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            GridLines.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = dl.Bands[0];
            // Starting at 1000 and pre-incrementing gives hidden columns positions 1001, 1002 and
            // so on. They sit to the right of the 1-based positions given to visible columns
            // below. Example: with 30 bound columns, all start at 1001–1030, and the ones shown
            // later are moved to 1, 2, 3, ….
            uint disppos = 1000;
            // First pass over every column in band 0: hide it, disable sorting, exclude it from
            // the column chooser and give it a 20-pixel minimum width. The sections below then opt
            // columns back in, so any column not named later stays hidden.
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                // Each iteration overwrites this static field. After the loop it refers to the
                // last column in band 0, and an empty band leaves it untouched.
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns[i].Header.VisiblePosition = Convert.ToInt32(disppos += 1);
                // Umedrbare
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;

            }

            //Leveringsdato
            visiblepos += 1;
            // The five columns from here through "Antal" are always shown, at positions 1 to 5.
            // Their tab stops follow the sales settings, except for "VareNr", whose tab stop is
            // always on.
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = visiblepos;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;
            band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LeveringsDato"].TabStop = Parameters.sales_settings.linedate_field_tab;
            band.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            // `last_line_col` is reassigned by each column whose tab setting is on, in
            // left-to-right order. Its final value is therefore the rightmost tab-enabled column
            // handled by this method.
            if (Parameters.sales_settings.linedate_field_tab)
            {
                last_line_col = "LeveringsDato";
            }

            //Linietype
            visiblepos += 1;
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = visiblepos;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Binds the column to the numeric list created above. Combined with the DropDownList
            // style, users can only pick one of those three entries, and an empty value is shown
            // as a single space.
            band.Columns["LinieType"].ValueList = dl.ValueLists["ValueListType"];
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = Parameters.sales_settings.linetype_field_tab;
            band.Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            if (Parameters.sales_settings.linetype_field_tab)
            {
                last_line_col = "LinieType";
            }

            //vareNr
            visiblepos += 1;
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = visiblepos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            // "VareNr" is always a tab stop and always sets `last_line_col`. The earlier
            // assignments from "LeveringsDato" or "LinieType" are therefore always overwritten,
            // and the final value is "VareNr" or a later column.
            band.Columns["VareNr"].TabStop = true;
            last_line_col = "VareNr";


            //Betegnelse
            visiblepos += 1;
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = visiblepos;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // FormattedText display lets the cell render formatted text rather than plain text.
            // The tooltip style below shows the full text when the 210-pixel width cuts it off.
            band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["Betegnelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Betegnelse"].TabStop = Parameters.sales_settings.description_field_tab;
            band.Columns["Betegnelse"].TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            if (Parameters.sales_settings.description_field_tab)
            {
                last_line_col = "Betegnelse";
            }

            //Antal
            visiblepos += 1;
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = visiblepos;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

            band.Columns["Antal"].TabStop = Parameters.sales_settings.quantity_field_tab;
            if (Parameters.sales_settings.quantity_field_tab)
            {
                last_line_col = "Antal";
            }

            //Lev antal
            if (Parameters.sales_settings.delivery_now_field)
            {
                visiblepos += 1;
                band.Columns["LevAntal"].Width = 100;
                band.Columns["LevAntal"].Header.VisiblePosition = visiblepos;
                band.Columns["LevAntal"].Hidden = false;
                band.Columns["LevAntal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["LevAntal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                band.Columns["LevAntal"].TabStop = Parameters.sales_settings.delivery_now_field_tab;
                if (Parameters.sales_settings.delivery_now_field_tab)
                {
                    last_line_col = "LevAntal";
                }
            }

            //Lokation
            if (Parameters.sales_settings.location_field)
            {
                visiblepos += 1;
                band.Columns["Lokation"].Width = 80;
                band.Columns["Lokation"].Header.VisiblePosition = visiblepos;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // The location drop-down is attached here. It is attached again near the end of
                // the method, after the stored layout has been applied.
                band.Columns["Lokation"].ValueList = cb_inven_locations;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

                band.Columns["Lokation"].TabStop = Parameters.sales_settings.location_field_tab;
                band.Columns["Lokation"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                if (Parameters.sales_settings.location_field_tab)
                {
                    last_line_col = "Lokation";
                }
            }

            //Dim
            if (Parameters.sales_settings.dimensions_field && LicenseUtils.Dimensions)
            {
                visiblepos += 1;
                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = visiblepos;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Dim"].ValueList = cbDim;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Dim"].NullText = " ";
                band.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Dim"].TabStop = Parameters.sales_settings.dimensions_field_tab;
                band.Columns["Dim"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                if (Parameters.sales_settings.dimensions_field_tab)
                {
                    last_line_col = "Dim";
                }
            }

            //Kostpris
            if (Parameters.sales_settings.cost_price)
            {
                visiblepos += 1;
                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = visiblepos;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = Parameters.sales_settings.cost_price_tab;
                band.Columns["VareKøbsPris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                if (Parameters.sales_settings.cost_price_tab)
                {
                    last_line_col = "VareKøbsPris";
                }
            }

            //Listepris
            if (Parameters.sales_settings.list_price)
            {
                visiblepos += 1;
                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"].Header.VisiblePosition = visiblepos;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = Parameters.sales_settings.list_price_tab;
                band.Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                if (Parameters.sales_settings.list_price_tab)
                {
                    last_line_col = "list_price";
                }
            }

            //Avance
            if (Parameters.sales_settings.avance && LicenseUtils.Avance)
            {
                visiblepos += 1;
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = visiblepos;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = Parameters.sales_settings.avance_tab;
                band.Columns["Avance"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["Avance"].MinValue = -100;
                band.Columns["Avance"].MaxValue = 100000;
                if (Parameters.sales_settings.avance_tab)
                {
                    last_line_col = "Avance";
                }
            }

            //Price, pris
            //ikke med moms
            if (!line_price_with_VAT)
            {
                visiblepos += 1;
                band.Columns["Pris"].Width = 100;
                band.Columns["Pris"].Header.VisiblePosition = visiblepos;
                band.Columns["Pris"].Hidden = false;
                band.Columns["Pris"].TabStop = Parameters.sales_settings.price_field_tab;
                band.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["Pris"].MinValue = 0;
                band.Columns["Pris"].MinValue = 0;
                if (Parameters.sales_settings.price_field_tab)
                {
                    last_line_col = "Pris";
                }
            }

            // med moms
            if (line_price_with_VAT)
            {
                visiblepos += 1;
                // "Pris_VAT" is added as an unbound column when absent. The Exists guard lets
                // repeated runs reuse it instead of adding it twice.
                if (!band.Columns.Exists("Pris_VAT"))
                {
                    band.Columns.Add("Pris_VAT");
                }

                band.Columns["Pris_VAT"].Width = 100;
                band.Columns["Pris_VAT"].Header.VisiblePosition = visiblepos;
                band.Columns["Pris_VAT"].Hidden = false;
                band.Columns["Pris_VAT"].TabStop = Parameters.sales_settings.price_field_tab;
                band.Columns["Pris_VAT"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Pris_VAT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["Pris_VAT"].MinValue = 0;
                if (Parameters.sales_settings.price_field_tab)
                {
                    last_line_col = "Pris_VAT";
                }
            }

            //Rabat
            visiblepos += 1;
            // "RabatPct" is always shown, right after the price column. Its bounds are decimal
            // literals from -100.00 to 100.00.
            band.Columns["RabatPct"].Width = 100;
            band.Columns["RabatPct"].Header.VisiblePosition = visiblepos;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = Parameters.sales_settings.discount_field_tab;
            band.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["RabatPct"].MinValue = -100.00m;
            band.Columns["RabatPct"].MaxValue = 100.00m;
            if (Parameters.sales_settings.discount_field_tab)
            {
                last_line_col = "RabatPct";
            }

            // This extra column is only shown when both the developer setting checked here and the
            // matching sales setting are on. Its values are bounded from 0 to 100.
            if (Parameters.developer_settings.CustomerSettingLormebexGenerelt)
            {
                if (Parameters.sales_settings.line_column_est_work_hours_pct)
                {
                    visiblepos += 1;
                    band.Columns["calculated_work_hours_pct"].Width = 100;
                    band.Columns["calculated_work_hours_pct"].Header.VisiblePosition = visiblepos;
                    band.Columns["calculated_work_hours_pct"].Hidden = false;
                    band.Columns["calculated_work_hours_pct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["calculated_work_hours_pct"].TabStop = Parameters.sales_settings.line_column_est_work_hours_pct_tab;
                    band.Columns["calculated_work_hours_pct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    band.Columns["calculated_work_hours_pct"].MinValue = 0;
                    band.Columns["calculated_work_hours_pct"].MaxValue = 100;
                    if (Parameters.sales_settings.line_column_est_work_hours_pct_tab)
                    {
                        last_line_col = "calculated_work_hours_pct";
                    }

                }
            }

            //I alt
            //ikke med moms
            if (!line_price_with_VAT)
            {
                visiblepos += 1;
                band.Columns["Ialt"].Width = 100;
                band.Columns["Ialt"].Header.VisiblePosition = visiblepos;
                band.Columns["Ialt"].Hidden = false;
                band.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Ialt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

                band.Columns["Ialt"].TabStop = false;

            }

            // med moms
            if (line_price_with_VAT)
            {
                visiblepos += 1;
                if (!band.Columns.Exists("Ialt_VAT"))
                {
                    band.Columns.Add("Ialt_VAT");
                }

                band.Columns["Ialt_VAT"].Width = 100;
                band.Columns["Ialt_VAT"].Header.VisiblePosition = visiblepos;
                band.Columns["Ialt_VAT"].Hidden = false;

                band.Columns["Ialt_VAT"].TabStop = false;
                band.Columns["Ialt_VAT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

                band.Columns["Ialt_VAT"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            }

            //Enhed
            if (Parameters.sales_settings.line_column_unit)
            {
                visiblepos += 1;
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = visiblepos;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = Parameters.sales_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["Enhed"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                if (Parameters.sales_settings.line_column_unit_tab)
                {
                    last_line_col = "Enhed";
                }
            }

            //note
            if (Parameters.sales_settings.line_column_note)
            {
                // "note" is the last column that can update `last_line_col`. The columns after it
                // either have no tab stop or do not touch the field.
                visiblepos += 1;
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = visiblepos;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].TabStop = Parameters.sales_settings.line_column_note_tab;
                band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["note"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                if (Parameters.sales_settings.line_column_note_tab)
                {
                    last_line_col = "note";
                }
            }

            // Notat 
            visiblepos += 1;
            // "NotatText" is always added if absent and shown as a 50-pixel string column. Its
            // cells are disabled and it is excluded from the column chooser, so it serves only for
            // display.
            if (!band.Columns.Exists("NotatText"))
            {
                band.Columns.Add("NotatText");
            }
            band.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            band.Columns["NotatText"].DataType = typeof(string);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].Header.VisiblePosition = visiblepos;
            band.Columns["NotatText"].Width = 50;
            band.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["NotatText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            // Partiudtagning
            if (LicenseUtils.BatchSerie)
            {

                if (Parameters.sales_settings.line_column_batch_no)
                {

                    visiblepos += 1;
                    if (!band.Columns.Exists("BatchNoText"))
                    {
                        band.Columns.Add("BatchNoText");
                    }

                    band.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                    band.Columns["BatchNoText"].DataType = typeof(string);
                    band.Columns["BatchNoText"].Hidden = false;
                    band.Columns["BatchNoText"].Header.VisiblePosition = visiblepos;
                    band.Columns["BatchNoText"].Width = 50;
                    band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    band.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    band.Columns["BatchNoText"].TabStop = Parameters.sales_settings.line_column_batch_no_tab;
                    band.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["BatchNoText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    band.Columns["BatchNoText"].MinWidth = 50;
                }

                // Serienr
                if (Parameters.sales_settings.line_column_serie_no)
                {

                    visiblepos += 1;
                    if (!band.Columns.Exists("SerieNrText"))
                    {
                        band.Columns.Add("SerieNrText");
                    }

                    band.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                    band.Columns["SerieNrText"].DataType = typeof(string);
                    band.Columns["SerieNrText"].Hidden = false;
                    band.Columns["SerieNrText"].Header.VisiblePosition = visiblepos;
                    band.Columns["SerieNrText"].Width = 50;
                    band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    band.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    band.Columns["SerieNrText"].TabStop = Parameters.sales_settings.line_column_serie_no_tab;
                    band.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["SerieNrText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    band.Columns["SerieNrText"].MinWidth = 50;
                }
            }

            //Bemærkning
            visiblepos += 1;
            // The remark, delete and drag columns are always added if absent and always shown
            // after all data columns. Each is a 20-pixel, non-tab column excluded from the column
            // chooser.
            if (!band.Columns.Exists("RemarkButton"))
            {
                band.Columns.Add("RemarkButton");
            }

            // The Button style makes each cell a clickable button with the remark image.
            band.Columns["RemarkButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["RemarkButton"].Hidden = false;
            band.Columns["RemarkButton"].Header.VisiblePosition = visiblepos;
            band.Columns["RemarkButton"].Width = 20;
            band.Columns["RemarkButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band.Columns["RemarkButton"].TabStop = false;
            band.Columns["RemarkButton"].MinWidth = 20;
            band.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RemarkButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.popup_remark;
            band.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.popup_remark;
            band.Columns["RemarkButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            // dele knap
            visiblepos += 1;
            if (!band.Columns.Exists("DeleteButton"))
            {
                band.Columns.Add("DeleteButton");
            }

            band.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Header.VisiblePosition = visiblepos;
            band.Columns["DeleteButton"].Width = 20;
            band.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            // teken knap
            visiblepos += 1;
            if (!band.Columns.Exists("DragButton"))
            {
                band.Columns.Add("DragButton");
            }

            band.Columns["DragButton"].Width = 20;
            band.Columns["DragButton"].Hidden = false;
            // With RowSelect as the click action, clicking this column selects the whole row
            // rather than a single cell.
            band.Columns["DragButton"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            band.Columns["DragButton"].CellAppearance.Image = Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
            band.Columns["DragButton"].TabStop = false;
            band.Columns["DragButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


            band.Columns["DragButton"].Header.VisiblePosition = visiblepos;
            band.Columns["DragButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DragButton"].CellButtonAppearance.ImageBackground = Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            band.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DragButton"].MinWidth = 20;
            band.Columns["DragButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;


            //LinieNr
            visiblepos += 1;
            // "LinieNr" takes a position but stays hidden. Its ascending sort indicator is the
            // only one set to sort in this method; every other column has sorting disabled.
            band.Columns["LinieNr"].Width = 100;
            band.Columns["LinieNr"].Header.VisiblePosition = visiblepos;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;


            //Captions
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            // Captions for bound columns are set whether or not the column is shown, so a hidden
            // column keeps a caption if the user later makes it visible. Cost and list prices are
            // labelled with `GlobalVar.ActiveStdValuta`, while "Pris" and "Ialt" use
            // `_valuta_label`.
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["Betegnelse"].Header.Caption = "Tekst";
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["LevAntal"].Header.Caption = "Lever nu";
            band.Columns["Lokation"].Header.Caption = "Lagersted";
            band.Columns["Dim"].Header.Caption = "Dim";
            band.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["Avance"].Header.Caption = "Avance %";
            band.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            band.Columns["Enhed"].Header.Caption = "Enhed";
            band.Columns["note"].Header.Caption = "Intern note";
            band.Columns["LinieNr"].Header.Caption = "LinieNr";

            // Under the same developer setting as the column block above, the width is set again
            // and the caption is assigned once the column is found to exist.
            if (Parameters.developer_settings.CustomerSettingLormebexGenerelt)
            {
                band.Columns["calculated_work_hours_pct"].Width = 100;
                if (band.Columns.Exists("calculated_work_hours_pct"))
                {
                    band.Columns["calculated_work_hours_pct"].Header.Caption = "P-Andel";
                }
            }


            // med moms

            if (band.Columns.Exists("Pris_VAT"))
            {
                band.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
            }

            if (band.Columns.Exists("Ialt_VAT"))
            {
                band.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
            }

            if (band.Columns.Exists("NotatText"))
            {
                band.Columns["NotatText"].Header.Caption = "Notat";
            }

            if (band.Columns.Exists("BatchNoText"))
            {
                band.Columns["BatchNoText"].Header.Caption = "Batch";
            }

            if (band.Columns.Exists("SerieNrText"))
            {
                band.Columns["SerieNrText"].Header.Caption = "Serie";
            }

            if (band.Columns.Exists("RemarkButton"))
            {
                band.Columns["RemarkButton"].Header.Caption = "";

            }
            if (band.Columns.Exists("DeleteButton"))
            {
                band.Columns["DeleteButton"].Header.Caption = "";
            }
            if (band.Columns.Exists("DragButton"))
            {
                band.Columns["DragButton"].Header.Caption = "";
            }



            // These two overrides are set directly. Cell click selection is then passed again to
            // the shared helper below.
            dl.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            dl.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;

            // Applies the shared grid options. Among them, new rows are allowed, the last column
            // stretches to fill the width, row selectors show the row index, and negative numbers
            // are drawn in red.
            Landaro.Functions.ultragrid.set_grid_override_settings(GridLines,
                true,
                true,
                false,
                allow_addnew: true,
                autofitstyle: Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn,
                cellclickaction: Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect,
                rowselectnumberstyell: Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex,

           number_alternate_type: Utilities.GridNumberColorStyle.NegativeTextRed);


            // Turns off the grid's own confirmation prompt when rows are deleted.
            GridLines.DisplayLayout.ShowDeleteRowsPrompt = false;

            // Gemmer grid settings
            df_grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(GridLines);
            // Order matters. The freshly built layout must be captured into
            // `df_grid_display_lines` before the layout for `_form_type` is applied. The check
            // below compares that capture against what the grid shows afterwards.
            Landaro.Functions.ultragrid.sel_displaylayout(GridLines, _form_type);

            #region "Check grid display properties"
            // Laver check på eventuelle nye felter i gridden og tilføjer disse hvis grid display properties er gemt
            // Først lægges DisplayLayout ind i en tmp variable og så bruges denne, til at hente felterne frem 
            // og sammenligne med felterne i den aktuelle gemte display properties
            var grid_layout_check = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
            // These bytes are the layout captured just before `sel_displaylayout`. The temporary
            // layout therefore reflects the columns this method made visible.
            byte[] arr = this.df_grid_display_lines;

            // Indlæser grid properties i en tmp_displaylayout
            var ms = new System.IO.MemoryStream(arr);
            grid_layout_check.Load(ms, Infragistics.Win.UltraWinGrid.PropertyCategories.All);


            // Henter db felter fra db layout
            var grid_db_cols = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            // den gemte felter fra db
            foreach (Infragistics.Win.UltraWinGrid.UltraGridBand b in grid_layout_check.Bands)
            {
                // Only visible columns are collected. Contains compares column objects, so the
                // same key from two bands is collected twice.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn c in b.Columns)
                {
                    if (c.Hidden == false && !grid_db_cols.Contains(c))
                    {
                        grid_db_cols.Add(c);
                    }
                }
            }

            // Henter felter fra den aktuelle display layout
            Infragistics.Win.UltraWinGrid.UltraGridLayout curr_displaylayout = GridLines.DisplayLayout;
            // den aktuelle felter i grid
            var curr_grid_cols = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridBand b in curr_displaylayout.Bands)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn c in b.Columns)
                {
                    // Same collection for the grid's current layout, which holds whatever
                    // `sel_displaylayout` applied.
                    if (c.Hidden == false && !curr_grid_cols.Contains(c))
                    {
                        curr_grid_cols.Add(c);
                    }
                }
            }

            // Keys visible in both layouts. For each one, the first matching column is removed
            // from both lists, so what remains is visible in only one of them. Example: if "Dim"
            // is visible in the built layout but not in the current one, "Dim" stays in
            // `grid_db_cols` and the count is 1.
            var common_cols_key = (from dc in grid_db_cols select dc.Key).Intersect(from cc in curr_grid_cols select cc.Key).ToList();

            if (common_cols_key.Count() != 0)
            {
                foreach (var key in common_cols_key)
                {
                    var col1 = grid_db_cols.Where(k => k.Key == key).FirstOrDefault();
                    var col2 = curr_grid_cols.Where(k => k.Key == key).FirstOrDefault();
                    if (col1 != null && col2 != null)
                    {
                        grid_db_cols.Remove(col1);
                        curr_grid_cols.Remove(col2);
                    }
                }
            }

            // Tjekker om en af dem indeholder noget forskellig, hvis ja så slettes display properties og oprettes nye
            if (grid_db_cols.Count != 0 || curr_grid_cols.Count != 0)
            {
                // Sletter alle display properties 
                Landaro.Functions.ultragrid.del_displaylayout(this.GridLines.Name.ToString(), _form_type);

                // Initialisere Layout igen
                SalesLinesInitializeLayout();

                // Gem layout igen
                Landaro.Functions.ultragrid.upd_displaylayout(new byte[] { }, this.GridLines, _form_type, true);
            }
            #endregion


            // Applies numeric formatting through the shared helper. This runs after the layout
            // check, so it acts on the layout finally in place. Both total columns are passed with
            // `autoedit: true`, and the VAT columns are formatted only when they exist.
            Utilities.GridValues.amount_decimal_column(band.Columns["Antal"]);
            Utilities.GridValues.amount_decimal_column(band.Columns["LevAntal"]);
            Utilities.GridValues.amount_decimal_column(band.Columns["VareKøbsPris"]);
            Utilities.GridValues.amount_decimal_column(band.Columns["list_price"]);
            Utilities.GridValues.amount_decimal_column(band.Columns["Avance"]);
            Utilities.GridValues.amount_decimal_column(band.Columns["Pris"]);
            if (band.Columns.Exists("Pris_VAT"))
            {
                Utilities.GridValues.amount_decimal_column(band.Columns["Pris_VAT"]);
            }
            Utilities.GridValues.amount_decimal_column(band.Columns["RabatPct"]);
            Utilities.GridValues.amount_decimal_column(band.Columns["Ialt"], autoedit: true);
            if (band.Columns.Exists("Ialt_VAT"))
            {
                Utilities.GridValues.amount_decimal_column(band.Columns["Ialt_VAT"], autoedit: true);
            }


            // Set button VareNr
            if (Parameters.sales_settings.sales_product_lines_auto_complete)
            {
                band.Columns["VareNr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                band.Columns["VareNr"].ValueList = CbProductsOnLines;
                band.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            }
            else
            {
                band.Columns["VareNr"].ValueList = null;
            }

            // Locations
            if (Parameters.sales_settings.location_field)
            {
                band.Columns["Lokation"].ValueList = cb_inven_locations;
            }

            // Dimensions
            if (Parameters.sales_settings.dimensions_field && LicenseUtils.Dimensions)
            {
                band.Columns["Dim"].ValueList = cbDim;
            }


        }
    }
}
