/*
 * Builds the sales-line grid layout and handles a few form buttons. SalesLinesInitializeLayout
 * registers the line-type value list once, then hides every column and parks it at a position
 * above 1000. It then reveals a fixed sequence of columns at positions 1, 2, 3 and so on, with
 * some columns depending on sales settings, license flags or the VAT-inclusive price mode. After
 * that it sets captions, row selection and decimal formatting. The InitializeLayout handler only
 * forwards to that method, and the button handlers run sales-order checks for the active booked
 * sale or for a chosen date range.
 */
using System;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Sales
{
    public partial class BookedSales : Form
    {
        /// <summary>
        /// Reads settings from Parameters.sales_settings and the line_price_with_VAT field and
        /// works on gridVarelinjer directly rather than on event args, so it can also be called
        /// outside the InitializeLayout event. Every column name used below must exist in band 0,
        /// except Pris_VAT, Ialt_VAT, BatchNoText and SerieNrText, which are added when missing.
        /// </summary>
        private void SalesLinesInitializeLayout()
        {
            // The value list is keyed by name in the layout, so on later calls the existing list
            // is reused and its items are not added a second time.
            if (!gridVarelinjer.DisplayLayout.ValueLists.Exists("ValueListType"))
            {
                // Items map the stored integer line type to the text shown in the drop-down;
                // LinieType binds to this list by its key.
                Infragistics.Win.ValueList VL_LinieType = gridVarelinjer.DisplayLayout.ValueLists.Add("ValueListType");
                VL_LinieType.ValueListItems.Add(0, "Tekst");
                VL_LinieType.ValueListItems.Add(1, "Vare");
                VL_LinieType.ValueListItems.Add(2, "Finans");
                // Value 3 is offered only under this customer setting, so the list has three or
                // four items depending on the setting when the list is first created.
                if (Parameters.developer_settings.CustomerSettingLormebexGenerelt)
                {
                    VL_LinieType.ValueListItems.Add(3, "Stykliste");
                }
            }


            // Counter for the visible columns: each revealed column first increments it and then
            // takes it as its VisiblePosition, so the order of the blocks below is the
            // left-to-right order on screen.
            int vposition = 0;

            // Hides the grid caption, shows row selectors with a transparent themed header, and
            // makes Tab move cell by cell.
            gridVarelinjer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridVarelinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridVarelinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridVarelinjer.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = gridVarelinjer.DisplayLayout.Bands[0];

            //hide all columns
            int i_position = 1000;
            // Resets every existing column: hidden, filter helper applied, sorting disabled,
            // parked above 1000, excluded from the column chooser, minimum width 20. Any column
            // not revealed later keeps these settings.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.gridFilter(band.Columns[i]);
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns[i].Header.VisiblePosition = ++i_position;
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                band.Columns[i].MinWidth = 20;
            }
            // Brings vposition from 0 to 1 for LeveringsDato, the first visible column.
            ++vposition;

            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = vposition;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Whether Tab stops on this column comes from a sales setting; the other optional tab
            // stops below follow the same pattern.
            band.Columns["LeveringsDato"].TabStop = Parameters.sales_settings.linedate_field_tab;

            ++vposition;
            // Worked positions: LeveringsDato 1, LinieType 2, VareNr 3, Betegnelse 4, Antal 5,
            // with later columns numbered by which optional blocks are enabled.
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = vposition;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Shows the text of the matching value-list item instead of the raw number;
            // DropDownList style limits editing to the list items.
            band.Columns["LinieType"].ValueList = gridVarelinjer.DisplayLayout.ValueLists["ValueListType"];
            // An empty string counts as null here, and null cells display as a single space.
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = Parameters.sales_settings.linetype_field_tab;

            ++vposition;
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = vposition;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Unlike the other editable columns, the item number always takes a Tab stop, whatever
            // the settings.
            band.Columns["VareNr"].TabStop = true;

            ++vposition;
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = vposition;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // FormattedText renders the cell value as formatted text, and TipStyleCell shows a
            // tooltip for the cell text.
            band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Betegnelse"].TabStop = Parameters.sales_settings.description_field_tab;
            band.Columns["Betegnelse"].TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;


            ++vposition;
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = vposition;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Antal"].TabStop = Parameters.sales_settings.quantity_field_tab;

            // Each optional block takes the next position only when it is enabled. For example,
            // with delivery_now_field off and cost_price on, VareKøbsPris gets position 6.
            if (Parameters.sales_settings.delivery_now_field)
            {
                ++vposition;
                band.Columns["LevAntal"].Width = 100;
                band.Columns["LevAntal"].Header.VisiblePosition = vposition;
                band.Columns["LevAntal"].Hidden = false;
                band.Columns["LevAntal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["LevAntal"].TabStop = Parameters.sales_settings.delivery_now_field_tab;
            }

            if (Parameters.sales_settings.cost_price)
            {
                ++vposition;
                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = vposition;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = Parameters.sales_settings.cost_price_tab;
                band.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            if (Parameters.sales_settings.list_price)
            {
                ++vposition;
                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"].Header.VisiblePosition = vposition;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = Parameters.sales_settings.list_price_tab;
            }

            // The Avance column needs both the sales setting and the license flag; either one
            // false leaves it hidden.
            if (Parameters.sales_settings.avance && Utilities.LicenseUtils.Avance)
            {
                ++vposition;
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = vposition;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = Parameters.sales_settings.avance_tab;
                // Entry is bounded from -100 to 100000 for this column.
                band.Columns["Avance"].MinValue = -100;
                band.Columns["Avance"].MaxValue = 100000;
            }

            // Exactly one of Pris and Pris_VAT is shown, chosen by line_price_with_VAT, and both
            // take the same slot and Tab setting.
            if (!line_price_with_VAT)
            {
                ++vposition;
                band.Columns["Pris"].Width = 100;
                band.Columns["Pris"].Header.VisiblePosition = vposition;
                band.Columns["Pris"].Hidden = false;
                band.Columns["Pris"].TabStop = Parameters.sales_settings.price_field_tab;
                band.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Pris"].MinValue = 0;
                band.Columns["Pris"].MinValue = 0;
            }

            if (line_price_with_VAT)
            {
                ++vposition;
                // Pris_VAT is created as an extra column when missing. Because this happens after
                // the reset loop, it does not receive the loop's chooser exclusion or minimum
                // width.
                if (!band.Columns.Exists("Pris_VAT")) { band.Columns.Add("Pris_VAT"); }
                band.Columns["Pris_VAT"].Width = 100;
                band.Columns["Pris_VAT"].Header.VisiblePosition = vposition;
                band.Columns["Pris_VAT"].Hidden = false;
                band.Columns["Pris_VAT"].TabStop = Parameters.sales_settings.price_field_tab;
                band.Columns["Pris_VAT"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Pris_VAT"].MinValue = 0;
            }

            ++vposition;
            // RabatPct is always shown, between the price and the total, with entry bounded to
            // -100.00 to 100.00.
            band.Columns["RabatPct"].Width = 100;
            band.Columns["RabatPct"].Header.VisiblePosition = vposition;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = Parameters.sales_settings.discount_field_tab;
            band.Columns["RabatPct"].MinValue = -100.00m;
            band.Columns["RabatPct"].MaxValue = 100.00m;

            // The total column is shown in the non-VAT mode only; Ialt_VAT below replaces it in
            // VAT mode.
            if (!line_price_with_VAT)
            {
                ++vposition;
                band.Columns["Ialt"].Width = 100;
                band.Columns["Ialt"].Header.VisiblePosition = vposition;
                band.Columns["Ialt"].Hidden = false;
                band.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                // ActivateOnly lets the user focus the cell without editing it, and TabStop false
                // keeps Tab from landing on it.
                band.Columns["Ialt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                band.Columns["Ialt"].TabStop = false;
            }

            if (line_price_with_VAT)
            {
                ++vposition;
                // Like Pris_VAT, Ialt_VAT is added only in VAT mode when missing, so in non-VAT
                // mode it may be absent from the band.
                if (!band.Columns.Exists("Ialt_VAT")) { band.Columns.Add("Ialt_VAT"); }
                band.Columns["Ialt_VAT"].Width = 100;
                band.Columns["Ialt_VAT"].Header.VisiblePosition = vposition;
                band.Columns["Ialt_VAT"].Hidden = false;
                band.Columns["Ialt_VAT"].TabStop = false;
                band.Columns["Ialt_VAT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                band.Columns["Ialt_VAT"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            if (Parameters.sales_settings.line_column_tax_code)
            {
                ++vposition;
                band.Columns["tax_code"].Width = 100;
                band.Columns["tax_code"].Header.VisiblePosition = vposition;
                band.Columns["tax_code"].Hidden = false;
                band.Columns["tax_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // Binds to a value list registered under the key VL_TaxCode, which this method
                // does not create, so that list must already be in the layout when this column is
                // enabled.
                band.Columns["tax_code"].ValueList = gridVarelinjer.DisplayLayout.ValueLists["VL_TaxCode"];
                band.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["tax_code"].NullText = " ";
                band.Columns["tax_code"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["tax_code"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns["tax_code"].TabStop = Parameters.sales_settings.line_column_tax_code_tab;
            }

            if (Parameters.sales_settings.line_column_unit)
            {
                ++vposition;
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = vposition;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = Parameters.sales_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            }

            if (Parameters.sales_settings.line_column_note)
            {
                ++vposition;
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = vposition;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].TabStop = Parameters.sales_settings.line_column_note_tab;
                band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            }

            // Batch and serial columns need the license flag first and then their own setting, so
            // each can be shown independently of the other.
            if (Utilities.LicenseUtils.BatchSerie)
            {
                if (Parameters.sales_settings.line_column_batch_no)
                {
                    ++vposition;
                    // BatchNoText is added as a string column when missing. Because it is created
                    // after the reset loop, its chooser exclusion and minimum width are set here
                    // explicitly.
                    if (!band.Columns.Exists("BatchNoText")) { band.Columns.Add("BatchNoText"); }
                    band.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    band.Columns["BatchNoText"].DataType = typeof(string);
                    band.Columns["BatchNoText"].Hidden = false;
                    band.Columns["BatchNoText"].Header.VisiblePosition = vposition;
                    band.Columns["BatchNoText"].Width = 50;
                    band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // Batch and serial text is read-only in the grid, since ActivateOnly allows
                    // focus but no editing.
                    band.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    band.Columns["BatchNoText"].TabStop = Parameters.sales_settings.line_column_batch_no_tab;
                    band.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["BatchNoText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    band.Columns["BatchNoText"].MinWidth = 50;
                }

                if (Parameters.sales_settings.line_column_serie_no)
                {
                    ++vposition;
                    // SerieNrText follows the same rules as BatchNoText: it is added when missing,
                    // typed as string, read-only, and excluded from the column chooser.
                    if (!band.Columns.Exists("SerieNrText")) { band.Columns.Add("SerieNrText"); }
                    band.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                    band.Columns["SerieNrText"].DataType = typeof(string);
                    band.Columns["SerieNrText"].Hidden = false;
                    band.Columns["SerieNrText"].Header.VisiblePosition = vposition;
                    band.Columns["SerieNrText"].Width = 50;
                    band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    band.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    band.Columns["SerieNrText"].TabStop = Parameters.sales_settings.line_column_serie_no_tab;
                    band.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    band.Columns["SerieNrText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                    band.Columns["SerieNrText"].MinWidth = 50;
                }
            }



            // LinieNr takes a position but stays hidden. It is the only column whose sort
            // indicator is set to Ascending, so rows are ordered by line number even though the
            // user cannot see or sort it.
            ++vposition;
            band.Columns["LinieNr"].Width = 100;
            band.Columns["LinieNr"].Header.VisiblePosition = vposition;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Captions are set for these columns whether they are visible or not, so every name
            // listed must exist in the band. Lokation and Dim get captions here even though no
            // block above reveals them.
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["Betegnelse"].Header.Caption = "Tekst";
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["LevAntal"].Header.Caption = "Lever nu";
            band.Columns["Lokation"].Header.Caption = "Lagersted";
            band.Columns["Dim"].Header.Caption = "Dim";
            // Cost and list price captions carry the active standard currency, while Pris and Ialt
            // below carry the form's _valuta_label.
            band.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + Utilities.GlobalVar.ActiveStdValuta + ")";
            band.Columns["list_price"].Header.Caption = "Listepris (" + Utilities.GlobalVar.ActiveStdValuta + ")";
            band.Columns["Avance"].Header.Caption = "Avance %";
            band.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
            band.Columns["tax_code"].Header.Caption = "Momskode";
            band.Columns["Enhed"].Header.Caption = "Enhed";
            band.Columns["note"].Header.Caption = "Intern note";
            band.Columns["LinieNr"].Header.Caption = "LinieNr";

            // These columns exist only once the VAT or batch/serial branches have added them, so
            // their captions are guarded by Exists.
            if (band.Columns.Exists("Pris_VAT"))
            {
                band.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
            }

            if (band.Columns.Exists("Ialt_VAT"))
            {
                band.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
            }

            if (band.Columns.Exists("BatchNoText"))
            {
                band.Columns["BatchNoText"].Header.Caption = "Batch";
            }

            if (band.Columns.Exists("SerieNrText"))
            {
                band.Columns["SerieNrText"].Header.Caption = "Serie";
            }


            // Only one row can be selected, and a cell click selects the row.
            gridVarelinjer.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gridVarelinjer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            // The shared override helper runs after the row-selection settings above and also
            // passes RowSelect as the cell click action; AutoFitStyle ExtendLastColumn stretches
            // the last visible column to fill the width.
            Functions.ultragrid.set_grid_override_settings(gridVarelinjer, true, true, false, false, 0, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect, null, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex);

            // removes dialog box when deleting a row
            gridVarelinjer.DisplayLayout.ShowDeleteRowsPrompt = false;


            // Decimal formatting is applied to each amount column whether it is visible or not.
            // The totals pass true and the others false, and the VAT columns are guarded because
            // they may be absent.
            Utilities.GridValues.amount_decimal_column(band.Columns["Antal"], false);
            Utilities.GridValues.amount_decimal_column(band.Columns["LevAntal"], false);
            Utilities.GridValues.amount_decimal_column(band.Columns["VareKøbsPris"], false);
            Utilities.GridValues.amount_decimal_column(band.Columns["list_price"], false);
            Utilities.GridValues.amount_decimal_column(band.Columns["Avance"], false);
            Utilities.GridValues.amount_decimal_column(band.Columns["Pris"], false);
            if (band.Columns.Exists("Pris_VAT"))
            {
                Utilities.GridValues.amount_decimal_column(band.Columns["Pris_VAT"], false);
            }
            Utilities.GridValues.amount_decimal_column(band.Columns["RabatPct"], false);
            Utilities.GridValues.amount_decimal_column(band.Columns["Ialt"], true);
            if (band.Columns.Exists("Ialt_VAT"))
            {
                Utilities.GridValues.amount_decimal_column(band.Columns["Ialt_VAT"], true);
            }
        }

        /// <summary>
        /// Forwards the grid's layout event to SalesLinesInitializeLayout and does nothing with the
        /// event args.
        /// </summary>
        private void gridVarelinjer_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            SalesLinesInitializeLayout();
        }

        /// <summary>
        /// Builds a simpler fixed layout from e.Layout: every column hidden, then eight columns
        /// shown at positions 1 to 8, starting with LinieNr. No settings or licenses are read.
        /// </summary>
        private void gridVarelinjer_InitializeLayout_old(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int vposition = 0;



            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            //hide all columns
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Utilities.GridFilter.gridFilter(band.Columns[i]);
            }

            vposition += 1;
            band.Columns["LinieNr"].Header.Caption = "Linje nr.";
            band.Columns["LinieNr"].Width = 50;
            band.Columns["LinieNr"].Header.VisiblePosition = vposition;
            band.Columns["LinieNr"].Hidden = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vposition += 1;
            band.Columns["LeveringsDato"].Header.Caption = "LeveringsDato";
            band.Columns["LeveringsDato"].Width = 90;
            band.Columns["LeveringsDato"].Header.VisiblePosition = vposition;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // The delivery date is shown in day-month-year order with dashes.
            band.Columns["LeveringsDato"].Format = "dd-MM-yyyy";

            vposition += 1;
            band.Columns["VareNr"].Header.Caption = "VareNr";
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = vposition;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vposition += 1;
            band.Columns["Betegnelse"].Header.Caption = "Tekst";
            band.Columns["Betegnelse"].Width = 380;
            band.Columns["Betegnelse"].Header.VisiblePosition = vposition;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            vposition += 1;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 80;
            band.Columns["Antal"].Header.VisiblePosition = vposition;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;



            vposition += 1;
            band.Columns["Pris"].Header.Caption = "Pris";
            band.Columns["Pris"].Width = 100;
            band.Columns["Pris"].Header.VisiblePosition = vposition;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            vposition += 1;
            band.Columns["RabatPct"].Header.Caption = "  %   ";
            band.Columns["RabatPct"].Width = 80;
            band.Columns["RabatPct"].Header.VisiblePosition = vposition;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            vposition += 1;
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 130;
            band.Columns["Ialt"].Header.VisiblePosition = vposition;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;



            // Uses ResizeAllColumns, so the fixed widths above act as proportions of the grid
            // width rather than exact sizes.
            Functions.ultragrid.set_grid_override_settings(gridVarelinjer, true, true, true, false, null, Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);
        }

        private void gridVarelinjer_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// Works on the active row of gridBookedSales, the booked-sales list, not on the sales-line
        /// grid.
        /// </summary>
        private void btn_find_invoice_error_Click(object sender, EventArgs e)
        {
            // If the id cell does not parse, TryParse leaves ser_id at 0 and the check runs with
            // 0. Nothing runs when there is no active row or the id cell is null.
            if (gridBookedSales.ActiveRow == null || gridBookedSales.ActiveRow.Cells["id"].Value == null)
            {
                return;
            }
            int ser_id = 0;
            int.TryParse(gridBookedSales.ActiveRow.Cells["id"].Value.ToString(), out ser_id);

            // The parsed id is passed as the single sales order to check.
            Functions.Check_finansposter.check_single_sales_order(ser_id);
        }

        /// <summary>
        /// Asks for a date range and runs the check over all sales orders within it.
        /// </summary>
        private void btn_find_invoice_error_all_Click(object sender, EventArgs e)
        {
            GlobalFormLib.SelectFromToDates SelectFromTo = new GlobalFormLib.SelectFromToDates();
            DateTime vdate = new DateTime();
            // The dialog is seeded with the fiscal year start parsed from GlobalVar.FromYear; if
            // parsing fails, vdate is left at DateTime.MinValue.
            DateTime.TryParse(Utilities.GlobalVar.FromYear, out vdate);
            SelectFromTo.ThisFiscalYear_start = vdate;
            // The check runs only on OK, and the dates are read from the dialog's two date pickers
            // after it closes.
            if (SelectFromTo.ShowDialog() == DialogResult.OK)
            {
                DateTime vFromDate = SelectFromTo.dtpListStartDate.DateTime;
                DateTime vToDate = SelectFromTo.dtpListSlutDate.DateTime;

                Functions.Check_finansposter.check_all_sales_order(vFromDate, vToDate);

            }
            // The dialog is disposed after both OK and cancel.
            SelectFromTo.Dispose();
        }

        private void BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // Delegates column-chooser handling for gridBookedSales to a shared helper, passing
            // the display grid, the form name, the event args and df_grid_display.
            Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridBookedSales, this.Name, e, df_grid_display);
        }
    }
}
