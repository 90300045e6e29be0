/*
 * Sets up the columns of two Infragistics grids on the sales order form: the order-line grid
 * samle_items and the country picker cb_land. Both handlers first hide every bound column and then
 * unhide only the ones they configure. For the order-line grid, a running counter gives each shown
 * column its screen position. Licence checks and sales_settings flags decide which optional
 * columns appear and which ones take part in Tab navigation. The handler also leaves last_line_col
 * naming the right-most visible column that Tab can reach. At the end it applies the shared grid
 * settings and a saved display layout for this form.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.EDI;
using Landaro.Salg.Properties;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Runs when the order-line grid lays out its bound data. It adds the line-type value list
        /// and the two button columns, then walks through the columns in display order. The columns
        /// addressed by key below and never added here, such as LeveringsDato, LinieType, VareNr,
        /// Betegnelse, Antal, RabatPct, Ialt and LinieNr, must come from the bound data. The same
        /// holds for the optional ones when their setting is on.
        /// </summary>
        void samle_items_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            ValueList vl;
            // The Exists checks here and on the added columns let the handler run again on the
            // same layout without adding a second entry under the same key.
            if (!layout.ValueLists.Exists("ValueListType"))
            {
                vl = layout.ValueLists.Add("ValueListType");
                vl.ValueListItems.Add(0, "Tekst");
                vl.ValueListItems.Add(1, "Vare");
                vl.ValueListItems.Add(2, "Finans");
            }

            // This counter is bumped inside each block just before that block's column is
            // positioned, so skipped optional columns leave no gaps. For example, LeveringsDato
            // gets 1, LinieType 2, VareNr 3, Betegnelse 4 and Antal 5. When formType is 1,
            // LevAntal takes 6; otherwise the next enabled column does.
            int vis_pos = 0;

            samle_items.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            samle_items.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            samle_items.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            samle_items.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = layout.Bands[0];

            // Every column of the bound band starts hidden and unsorted. Only the columns unhidden
            // below are shown, so a new field in the data source stays invisible until it gets a
            // block of its own.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].SortIndicator = SortIndicator.None;
            }


            // The delete column is added only after the hiding loop has run, so on a first run
            // that loop does not hide it. ActivateOnly lets the button cell be clicked without its
            // value being edited. The same icon is used both as the cell image and as the button
            // background.
            if (!band.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn btnColumn = band.Columns.Add("DeleteButton");
                btnColumn.Width = 20;
                btnColumn.Header.Caption = "";
                btnColumn.CellAppearance.Image = Properties.Resources.Delete_16bit;
                btnColumn.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                btnColumn.Style = ColumnStyle.Button;
                btnColumn.TabStop = false;
                btnColumn.SortIndicator = SortIndicator.None;
                btnColumn.CellActivation = Activation.ActivateOnly;
            }

            // The drag handle takes no cell activation, and clicking it selects the whole row
            // instead of a cell. It is also kept out of Tab navigation.
            if (!band.Columns.Exists("DragButton"))
            {
                UltraGridColumn btnColumn = band.Columns.Add("DragButton");
                btnColumn.Width = 20;
                btnColumn.Header.Caption = "";
                btnColumn.CellClickAction = CellClickAction.RowSelect;
                btnColumn.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                btnColumn.TabStop = false;
                btnColumn.SortIndicator = SortIndicator.None;
                btnColumn.CellActivation = Activation.Disabled;
            }

            // From here on, last_line_col is overwritten by each shown column that is a Tab stop,
            // in display order. It therefore ends up naming the right-most one. This date column
            // only counts when linedate_field_tab is set.
            vis_pos++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = vis_pos;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.None;
            band.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            band.Columns["LeveringsDato"].MinWidth = 80;
            band.Columns["LeveringsDato"].MaxWidth = 85;
            if (sales_settings.linedate_field_tab)
                last_line_col = "LeveringsDato";

            vis_pos++;
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = vis_pos;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // The drop-down draws its entries from the value list created at the top, which holds
            // 0, 1 and 2. An empty value is kept as an empty string and shown as a single space
            // rather than as blank text.
            band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = SortIndicator.None;
            // The DropDownList style restricts input to the entries of the value list, so free
            // text cannot be typed into the line type.
            band.Columns["LinieType"].Style = ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            band.Columns["LinieType"].MinWidth = 55;
            band.Columns["LinieType"].MaxWidth = 60;
            if (sales_settings.linetype_field_tab)
                last_line_col = "LinieType";

            vis_pos++;
            band.Columns["VareNr"].Header.Caption = "Nummer";
            // VareNr has no TabStop assignment, so it keeps the grid's default for Tab. Clearing
            // ValueList here removes any list that was attached to this column earlier.
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = vis_pos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.None;
            band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            band.Columns["VareNr"].MinWidth = 100;
            band.Columns["VareNr"].MaxWidth = 150;
            // This assignment is unconditional, so last_line_col is at least VareNr after this
            // handler. Any value from an earlier run, or from the date and line-type columns
            // above, is replaced here. Only later columns with Tab enabled can move it further
            // right.
            last_line_col = "VareNr";

            vis_pos++;
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = vis_pos;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText display and the cell tool tip let long descriptions be read even when
            // the cell is narrower than the text.
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            band.Columns["Betegnelse"].SortIndicator = SortIndicator.None;
            band.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            band.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;
            band.Columns["Betegnelse"].MinWidth = 180;
            band.Columns["Betegnelse"].MaxWidth = 250;
            if (sales_settings.description_field_tab)
                last_line_col = "Betegnelse";

            vis_pos++;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = vis_pos;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Antal"].SortIndicator = SortIndicator.None;
            band.Columns["Antal"].CellActivation = Activation.AllowEdit;
            band.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            // The shared helper sets the numeric format of this column. The same call with false
            // is used for the other editable amount columns, while the two read-only total columns
            // below pass true.
            GridValues.amount_decimal_column(band.Columns["Antal"], false);
            band.Columns["Antal"].MinWidth = 100;
            band.Columns["Antal"].MaxWidth = 100;
            if (sales_settings.quantity_field_tab)
                last_line_col = "Antal";

            //PRODUKTION
            if (formType == 1)
            {
                // This column is shown only for formType 1. It always becomes the last Tab column
                // at this point, without a setting flag, and a later column with Tab enabled can
                // still replace it.
                vis_pos++;
                band.Columns["LevAntal"].Header.Caption = "Lever nu";
                band.Columns["LevAntal"].Width = 100;
                band.Columns["LevAntal"].Header.VisiblePosition = vis_pos;
                band.Columns["LevAntal"].Hidden = false;
                band.Columns["LevAntal"].SortIndicator = SortIndicator.None;
                band.Columns["LevAntal"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["LevAntal"], false);
                band.Columns["LevAntal"].MinWidth = 100;
                band.Columns["LevAntal"].MaxWidth = 100;
                last_line_col = "LevAntal";
            }

            // The stock location column is shown only when the location_field setting is on. Its
            // choices come from cb_inven_locations, and an empty value is shown as a single space.
            if (sales_settings.location_field)
            {
                vis_pos++;
                band.Columns["Lokation"].Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 80;
                band.Columns["Lokation"].Header.VisiblePosition = vis_pos;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation"].ValueList = cb_inven_locations;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].SortIndicator = SortIndicator.None;
                band.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                band.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                band.Columns["Lokation"].MinWidth = 70;
                band.Columns["Lokation"].MaxWidth = 90;
                if (sales_settings.location_field_tab)
                    last_line_col = "Lokation";
            }

            // The dimension column needs both the setting and the ModDim licence flag. Its choices
            // come from cbDim.
            if (sales_settings.dimensions_field && LicenseUtils.ModDim)
            {
                vis_pos++;
                band.Columns["Dim"].Header.Caption = "Dim";
                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = vis_pos;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].ValueList = cbDim;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Dim"].NullText = " ";
                band.Columns["Dim"].SortIndicator = SortIndicator.None;
                band.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                band.Columns["Dim"].MinWidth = 70;
                band.Columns["Dim"].MaxWidth = 90;
                if (sales_settings.dimensions_field_tab)
                    last_line_col = "Dim";
            }

            // The cost price and list price headers use GlobalVar.ActiveStdValuta, while the price
            // and total columns use _valuta_label. The two kinds of header can therefore show
            // different currency labels.
            if (sales_settings.cost_price)
            {
                vis_pos++;
                band.Columns["VareKøbsPris"].Header.Caption = "Kostpris " + "(" + GlobalVar.ActiveStdValuta + ")";
                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = vis_pos;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                band.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.None;
                GridValues.amount_decimal_column(band.Columns["VareKøbsPris"], false);
                band.Columns["VareKøbsPris"].MinWidth = 80;
                band.Columns["VareKøbsPris"].MaxWidth = 100;
                if (sales_settings.cost_price_tab)
                    last_line_col = "VareKøbsPris";
            }

            if (sales_settings.list_price)
            {
                vis_pos++;
                band.Columns["list_price"].Header.Caption = "Listepris " + "(" + GlobalVar.ActiveStdValuta + ")";
                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"].Header.VisiblePosition = vis_pos;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = SortIndicator.None;
                band.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                band.Columns["list_price"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["list_price"], false);
                band.Columns["list_price"].MinWidth = 80;
                band.Columns["list_price"].MaxWidth = 100;
                if (sales_settings.list_price_tab)
                    last_line_col = "list_price";
            }

            // The Avance % column needs both the avance setting and the ModAvance licence flag.
            if (sales_settings.avance && LicenseUtils.ModAvance)
            {
                vis_pos++;
                band.Columns["Avance"].Header.Caption = "Avance %";
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = vis_pos;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = SortIndicator.None;
                band.Columns["Avance"].TabStop = sales_settings.avance_tab;
                band.Columns["Avance"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["Avance"], false);
                band.Columns["Avance"].MinWidth = 80;
                band.Columns["Avance"].MaxWidth = 100;
                if (sales_settings.avance_tab)
                    last_line_col = "Avance";
            }

            // Only one of Pris and Pris_VAT is ever shown, chosen by line_price_with_VAT. The
            // other one stays hidden by the loop at the top, and both get the same header text and
            // Tab flag.
            if (!line_price_with_VAT)
            {
                vis_pos++;
                band.Columns["Pris"].Header.Caption = "Pris " + "(" + _valuta_label + ")";
                band.Columns["Pris"].Width = 100;
                band.Columns["Pris"].Header.VisiblePosition = vis_pos;
                band.Columns["Pris"].Hidden = false;
                band.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                band.Columns["Pris"].SortIndicator = SortIndicator.None;
                band.Columns["Pris"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["Pris"], false);
                band.Columns["Pris"].MinWidth = 80;
                band.Columns["Pris"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris";
            }

            if (line_price_with_VAT)
            {
                // The position is taken before the column is looked up or created, so Pris_VAT
                // lands in the same slot that Pris would have had.
                vis_pos++;
                // Like the button columns, Pris_VAT, Ialt_VAT, NotatText, BatchNoText and
                // SerieNrText are only added when they do not exist yet, and are reused on a
                // later run of this handler.
                if (!band.Columns.Exists("Pris_VAT")) band.Columns.Add("Pris_VAT");
                band.Columns["Pris_VAT"].Header.Caption = "Pris " + "(" + _valuta_label + ")";
                band.Columns["Pris_VAT"].Width = 100;
                band.Columns["Pris_VAT"].Header.VisiblePosition = vis_pos;
                band.Columns["Pris_VAT"].Hidden = false;
                band.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                band.Columns["Pris_VAT"].SortIndicator = SortIndicator.None;
                band.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["Pris_VAT"], false);
                band.Columns["Pris_VAT"].MinWidth = 80;
                band.Columns["Pris_VAT"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris_VAT";
            }

            // The discount column is always shown and always placed right after whichever price
            // column is visible.
            vis_pos++;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 100;
            band.Columns["RabatPct"].Header.VisiblePosition = vis_pos;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.None;
            band.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            band.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            GridValues.amount_decimal_column(band.Columns["RabatPct"], false);
            band.Columns["RabatPct"].MinWidth = 80;
            band.Columns["RabatPct"].MaxWidth = 100;
            if (sales_settings.discount_field_tab)
                last_line_col = "RabatPct";

            // Only one of Ialt and Ialt_VAT is shown, again chosen by line_price_with_VAT. The
            // total can be activated but not edited, and it is never a Tab stop, so it never
            // becomes last_line_col.
            if (!line_price_with_VAT)
            {
                vis_pos++;
                band.Columns["Ialt"].Header.Caption = "I alt" + " (" + _valuta_label + ")";
                band.Columns["Ialt"].Width = 100;
                band.Columns["Ialt"].Header.VisiblePosition = vis_pos;
                band.Columns["Ialt"].Hidden = false;
                band.Columns["Ialt"].SortIndicator = SortIndicator.None;
                band.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
                band.Columns["Ialt"].TabStop = false;
                GridValues.amount_decimal_column(band.Columns["Ialt"], true);
                band.Columns["Ialt"].MinWidth = 80;
                band.Columns["Ialt"].MaxWidth = 100;
            }

            // Ialt_VAT is created as an unbound column if it is missing. It takes the same
            // read-only, non-Tab settings as Ialt.
            if (line_price_with_VAT)
            {
                vis_pos++;
                if (!band.Columns.Exists("Ialt_VAT")) band.Columns.Add("Ialt_VAT");
                band.Columns["Ialt_VAT"].Header.Caption = "I alt" + " (" + _valuta_label + ")";
                band.Columns["Ialt_VAT"].Width = 100;
                band.Columns["Ialt_VAT"].Header.VisiblePosition = vis_pos;
                band.Columns["Ialt_VAT"].Hidden = false;
                band.Columns["Ialt_VAT"].TabStop = false;
                band.Columns["Ialt_VAT"].CellActivation = Activation.ActivateOnly;
                band.Columns["Ialt_VAT"].SortIndicator = SortIndicator.None;
                GridValues.amount_decimal_column(band.Columns["Ialt_VAT"], true);
                band.Columns["Ialt_VAT"].MinWidth = 80;
                band.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            // The unit and internal note columns are shown only when the matching line_column
            // settings are on. Each can become last_line_col through its own _tab flag.
            if (sales_settings.line_column_unit)
            {
                vis_pos++;
                band.Columns["Enhed"].Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = vis_pos;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                band.Columns["Enhed"].MinWidth = 70;
                band.Columns["Enhed"].MaxWidth = 80;
                if (sales_settings.line_column_unit_tab)
                    last_line_col = "Enhed";
            }

            if (sales_settings.line_column_note)
            {
                vis_pos++;
                band.Columns["note"].Header.Caption = "Intern note";
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = vis_pos;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                band.Columns["note"].CellActivation = Activation.AllowEdit;
                band.Columns["note"].MinWidth = 100;
                band.Columns["note"].MaxWidth = 170;
                if (sales_settings.line_column_note_tab)
                    last_line_col = "note";
            }

            // The note marker column is always shown, typed as string, fixed at 50 pixels wide and
            // not editable. Because it is never a Tab stop, keyboard navigation skips it.
            vis_pos++;
            if (!band.Columns.Exists("NotatText")) band.Columns.Add("NotatText");
            band.Columns["NotatText"].Style = ColumnStyle.Default;
            band.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["NotatText"].DataType = typeof(string);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].Header.VisiblePosition = vis_pos;
            band.Columns["NotatText"].Header.Caption = "Notat";
            band.Columns["NotatText"].Width = 50;
            band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["NotatText"].CellActivation = Activation.NoEdit;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].SortIndicator = SortIndicator.None;
            band.Columns["NotatText"].MinWidth = 50;
            band.Columns["NotatText"].MaxWidth = 50;

            // The B and S marker columns are added together, and only under the ModBatchSerie
            // licence flag. Each takes its own position, 50 pixels wide and read-only.
            if (LicenseUtils.ModBatchSerie)
            {
                vis_pos++;
                if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");
                band.Columns["BatchNoText"].Style = ColumnStyle.Default;
                band.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BatchNoText"].DataType = typeof(string);
                band.Columns["BatchNoText"].Hidden = false;
                band.Columns["BatchNoText"].Header.VisiblePosition = vis_pos;
                band.Columns["BatchNoText"].Header.Caption = "B";
                band.Columns["BatchNoText"].Width = 50;
                band.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["BatchNoText"].CellActivation = Activation.NoEdit;
                band.Columns["BatchNoText"].TabStop = false;
                band.Columns["BatchNoText"].SortIndicator = SortIndicator.None;
                band.Columns["BatchNoText"].MinWidth = 50;
                band.Columns["BatchNoText"].MaxWidth = 50;

                vis_pos++;
                if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");
                band.Columns["SerieNrText"].Style = ColumnStyle.Default;
                band.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["SerieNrText"].DataType = typeof(string);
                band.Columns["SerieNrText"].Hidden = false;
                band.Columns["SerieNrText"].Header.VisiblePosition = vis_pos;
                band.Columns["SerieNrText"].Header.Caption = "S";
                band.Columns["SerieNrText"].Width = 50;
                band.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["SerieNrText"].CellActivation = Activation.NoEdit;
                band.Columns["SerieNrText"].TabStop = false;
                band.Columns["SerieNrText"].SortIndicator = SortIndicator.None;
                band.Columns["SerieNrText"].MinWidth = 50;
                band.Columns["SerieNrText"].MaxWidth = 50;
            }

            // The button columns get their width limits here, after all other columns, and hold
            // whether or not they were just added. DeleteButton is pinned to 20 pixels, and
            // DragButton gets only a minimum.
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.None;
            band.Columns["DeleteButton"].MinWidth = 20;
            band.Columns["DeleteButton"].MaxWidth = 20;
            band.Columns["DragButton"].SortIndicator = SortIndicator.None;
            band.Columns["DragButton"].MinWidth = 20;

            // LinieNr takes a position but stays hidden. It is the only column given an ascending
            // sort indicator, so the rows are ordered by line number while the user sees no sort
            // header.
            vis_pos++;
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 100;
            band.Columns["LinieNr"].Header.VisiblePosition = vis_pos;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Only one row can be selected at a time, and clicking a cell enters edit mode with
            // its text selected.
            layout.Override.SelectTypeRow = SelectType.Single;
            layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            // The shared override settings are applied after the per-column setup. Anything they
            // set on the grid as a whole is applied after the values above.
            ultragrid.set_grid_override_settings(samle_items, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
            // The layout is read here, after the column setup and before sel_displaylayout is
            // called with the form's Name. df_grid_display therefore holds the configuration built
            // in this handler.
            df_grid_display = ultragrid.get_displaylayout(samle_items);
            ultragrid.sel_displaylayout(samle_items, this.Name); // vælg en visning
        }

        /// <summary>
        /// Sets up the country picker. Every bound column is hidden except Name, which is shown
        /// under the header Land.
        /// </summary>
        void cb_land_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int vis_pos = 0;
            cb_land.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_land.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_land.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];

            // Hiding every column first means any other field in the country data stays out of the
            // drop-down.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            vis_pos++;
            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = vis_pos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            // Single-row selection together with RowSelect click action makes a click pick a whole
            // country row rather than start editing a cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
    }
}
