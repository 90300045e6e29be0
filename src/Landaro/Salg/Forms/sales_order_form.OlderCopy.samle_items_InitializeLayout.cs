/*
 * Sets up two Infragistics grids when they raise InitializeLayout: samle_items, the order-line
 * grid, and cb_land, which lists countries. The line-grid handler first hides every bound column
 * and adds helper columns if they are missing. It then reveals a fixed sequence of columns, giving
 * each the next value of a running position counter. Optional columns appear only when
 * sales_settings, LicenseUtils flags, formType or line_price_with_VAT allow them. Along the way it
 * keeps the form field last_line_col up to date. It then applies the shared ultragrid settings,
 * keeps a copy of the resulting layout in df_grid_display and sets decimal formatting on the
 * numeric columns.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Sales.Forms.Modals;
using Landaro.Sales.Reports;
using Landaro.Sales.SearchForms;
using Landaro.SalesBusinessLogic;
using Landaro.Utilities;
using Landaro.Valuta.Reports;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data.Entity;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes the band and value lists from e.Layout but sets grid-wide options through
        /// samle_items.DisplayLayout. sender is not read. Every column looked up by name in the
        /// bound data (LeveringsDato, LinieType, VareNr, Antal, LevAntal, Pris, Ialt and the
        /// others) must exist in band 0, because the indexer is used without an Exists check.
        /// </summary>
        private void samle_items_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout grid_display_layout = e.Layout;

            Infragistics.Win.ValueList vallist_type;

            // The Exists check lets the handler run again on the same layout without adding a
            // second value list under the same key. The list maps a stored integer to display
            // text, so a line whose LinieType is 1 shows "Vare".
            if (!grid_display_layout.ValueLists.Exists("ValueListType"))
            {
                vallist_type = grid_display_layout.ValueLists.Add("ValueListType");

                vallist_type.ValueListItems.Add(0, "Tekst");
                vallist_type.ValueListItems.Add(1, "Vare");
                vallist_type.ValueListItems.Add(2, "Finans");
            }

            // Each shown column first increments this counter and then takes it as its
            // VisiblePosition, so the first column shown gets 1. For example, with formType 1 and
            // no optional settings on, the order is LeveringsDato 1, LinieType 2, VareNr 3,
            // Betegnelse 4, Antal 5 and LevAntal 6. Then Pris 7, RabatPct 8 and Ialt 9 follow.
            int ui_pos_order = 0;

            // Hides the grid caption and shows row selectors. The row-selector header is drawn
            // opaque.
            samle_items.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            samle_items.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            samle_items.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            // Tab moves from cell to cell. Together with the per-column TabStop flags set below,
            // Tab skips any visible column whose TabStop is false.
            samle_items.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand listen_band = grid_display_layout.Bands[0];

            // Hiding every bound column first means only the columns revealed below are visible,
            // and any other column in the data source stays hidden. Header sorting is also
            // disabled on every bound column. Only LinieNr gets a sort indicator back, near the
            // end.
            for (int i = 0; i <= listen_band.Columns.Count - 1; i++)
            {
                listen_band.Columns[i].Hidden = true;
                listen_band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // Adds an unbound, 20-pixel button column with an empty caption, showing only the
            // delete icon. It is kept out of the tab order, and its activation allows edit, so the
            // cell can take focus and its button can be pressed. It is added only when missing, so
            // running the handler again does not add it twice.
            if (!listen_band.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn DL_col = listen_band.Columns.Add("DeleteButton");

                DL_col.Width = 20;
                DL_col.Header.Caption = "";
                DL_col.CellAppearance.Image = Properties.Resources.Delete_16bit;
                DL_col.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;
                DL_col.Style = ColumnStyle.Button;
                DL_col.TabStop = false;
                DL_col.SortIndicator = SortIndicator.Disabled;
                DL_col.CellActivation = Activation.AllowEdit;
            }

            // Adds an unbound, 20-pixel image column with an empty caption. Its cells cannot be
            // edited and it is not in the tab order. Like the delete column, it is created only
            // when absent.
            if (!listen_band.Columns.Exists("DragButton"))
            {
                UltraGridColumn DL_col = listen_band.Columns.Add("DragButton");

                DL_col.Width = 20;
                DL_col.Header.Caption = "";
                DL_col.CellClickAction = CellClickAction.EditAndSelectText;
                DL_col.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                DL_col.TabStop = false;
                DL_col.SortIndicator = SortIndicator.Disabled;
                DL_col.CellActivation = Activation.NoEdit;
            }



            // The delivery date is shown first, using a date editor with a spin control and
            // centred text. Its width may range only from 80 to 85.
            ui_pos_order++;
            listen_band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            listen_band.Columns["LeveringsDato"].Width = 85;
            listen_band.Columns["LeveringsDato"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["LeveringsDato"].Hidden = false;
            listen_band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            listen_band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithSpin;
            listen_band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            listen_band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            listen_band.Columns["LeveringsDato"].MinWidth = 80;
            listen_band.Columns["LeveringsDato"].MaxWidth = 85;
            // Columns whose tab stop comes from a setting write their name into last_line_col only
            // when that setting is on. Because columns are handled in display order, the value
            // left at the end is the last such column reached. For example, if
            // description_field_tab is on and no later column sets it, last_line_col ends as
            // "Betegnelse".
            if (sales_settings.linedate_field_tab) last_line_col = "LeveringsDato";

            ui_pos_order++;
            listen_band.Columns["LinieType"].Header.Caption = "Linietype";
            listen_band.Columns["LinieType"].Width = 60;
            listen_band.Columns["LinieType"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["LinieType"].Hidden = false;
            listen_band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Binding the ValueListType list makes the cell show Tekst, Vare or Finans instead of
            // the stored number. With Nullable set to EmptyString and NullText set to a single
            // space, an empty line type shows as blank.
            listen_band.Columns["LinieType"].ValueList = grid_display_layout.ValueLists["ValueListType"];
            listen_band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            listen_band.Columns["LinieType"].NullText = " ";
            listen_band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["LinieType"].Style = ColumnStyle.Default;
            listen_band.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            listen_band.Columns["LinieType"].MinWidth = 55;
            listen_band.Columns["LinieType"].MaxWidth = 60;
            if (sales_settings.linetype_field_tab) last_line_col = "LinieType";

            ui_pos_order++;
            listen_band.Columns["VareNr"].Header.Caption = "Nummer";
            listen_band.Columns["VareNr"].Width = 120;
            listen_band.Columns["VareNr"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["VareNr"].Hidden = false;
            listen_band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Clears any value list on the item-number column, so the cell shows and edits the
            // typed value directly.
            listen_band.Columns["VareNr"].ValueList = null;
            listen_band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            listen_band.Columns["VareNr"].MinWidth = 100;
            listen_band.Columns["VareNr"].MaxWidth = 150;
            // Unlike the other columns, VareNr sets last_line_col without checking a tab setting.
            // This makes it the fallback when no later column is tabbable, and it replaces any
            // earlier value set by LeveringsDato or LinieType.
            last_line_col = "VareNr";


            ui_pos_order++;
            listen_band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            listen_band.Columns["Betegnelse"].Width = 210;
            listen_band.Columns["Betegnelse"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["Betegnelse"].Hidden = false;
            listen_band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            listen_band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // The description column uses full editing and is vertically centred. Cell tooltips
            // are turned on, so text wider than its 180–250 pixel range can still be read.
            listen_band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            listen_band.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            listen_band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            listen_band.Columns["Betegnelse"].TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            listen_band.Columns["Betegnelse"].MinWidth = 180;
            listen_band.Columns["Betegnelse"].MaxWidth = 250;
            if (sales_settings.description_field_tab) last_line_col = "Betegnelse";

            ui_pos_order++;
            listen_band.Columns["Antal"].Header.Caption = "Antal";
            listen_band.Columns["Antal"].Width = 100;
            listen_band.Columns["Antal"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["Antal"].Hidden = false;
            listen_band.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Right;
            listen_band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["Antal"].CellActivation = Activation.AllowEdit;
            listen_band.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            listen_band.Columns["Antal"].MinWidth = 100;
            listen_band.Columns["Antal"].MaxWidth = 100;
            if (sales_settings.quantity_field_tab) last_line_col = "Antal";

            // LevAntal is shown only for formType 1. In that case it sets last_line_col whatever
            // the tab settings are. For any other formType it stays hidden from the first loop but
            // is still formatted as a decimal column further down.
            if (formType == 1)
            {
                ui_pos_order++;
                listen_band.Columns["LevAntal"].Header.Caption = "Lever nu";
                listen_band.Columns["LevAntal"].Width = 100;
                listen_band.Columns["LevAntal"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["LevAntal"].Hidden = false;
                listen_band.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["LevAntal"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["LevAntal"].MinWidth = 100;
                listen_band.Columns["LevAntal"].MaxWidth = 100;
                last_line_col = "LevAntal";
            }
            

            // The storage location column appears only when location_field is on. Its choices come
            // from the form's cb_inven_locations value list, and a missing value shows as blank.
            if (sales_settings.location_field)
            {
                ui_pos_order++;
                listen_band.Columns["Lokation"].Header.Caption = "Lagersted";
                listen_band.Columns["Lokation"].Width = 80;
                listen_band.Columns["Lokation"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Lokation"].Hidden = false;
                listen_band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                listen_band.Columns["Lokation"].ValueList = cb_inven_locations;
                listen_band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                listen_band.Columns["Lokation"].NullText = " ";
                listen_band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                listen_band.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["Lokation"].MinWidth = 70;
                listen_band.Columns["Lokation"].MaxWidth = 90;
                if (sales_settings.location_field_tab) last_line_col = "Lokation";
            }

            // The dimension column needs both the dimensions_field setting and the ModDim license
            // flag. Its choices come from cbDim, and a missing value shows as blank.
            if (sales_settings.dimensions_field && LicenseUtils.ModDim)
            {
                ui_pos_order++;
                listen_band.Columns["Dim"].Header.Caption = "Dim";
                listen_band.Columns["Dim"].Width = 80;
                listen_band.Columns["Dim"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Dim"].Hidden = false;
                listen_band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                listen_band.Columns["Dim"].ValueList = cbDim;
                listen_band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                listen_band.Columns["Dim"].NullText = " ";
                listen_band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                listen_band.Columns["Dim"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["Dim"].MinWidth = 70;
                listen_band.Columns["Dim"].MaxWidth = 90;
                if (sales_settings.dimensions_field_tab) last_line_col = "Dim";
            }

            if (sales_settings.cost_price)
            {
                ui_pos_order++;
                // The cost price caption names GlobalVar.ActiveStdValuta, while the line price and
                // total captions below use _valuta_label.
                listen_band.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
                listen_band.Columns["VareKøbsPris"].Width = 100;
                listen_band.Columns["VareKøbsPris"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["VareKøbsPris"].Hidden = false;
                listen_band.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                listen_band.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["VareKøbsPris"].MinWidth = 80;
                listen_band.Columns["VareKøbsPris"].MaxWidth = 100;
                if (sales_settings.cost_price_tab) last_line_col = "VareKøbsPris";
            }

            // The list price is shown only when the list_price setting is on. Its caption also
            // names the active standard currency.
            if (sales_settings.list_price)
            {
                ui_pos_order++;
                listen_band.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                listen_band.Columns["list_price"].Width = 100;
                listen_band.Columns["list_price"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["list_price"].Hidden = false;
                listen_band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                listen_band.Columns["list_price"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["list_price"].MinWidth = 80;
                listen_band.Columns["list_price"].MaxWidth = 100;
                if (sales_settings.list_price_tab) last_line_col = "list_price";
            }

            // The margin column needs both the avance setting and the ModAvance license flag.
            if (sales_settings.avance && LicenseUtils.ModAvance)
            {
                ui_pos_order++;
                listen_band.Columns["Avance"].Header.Caption = "Avance %";
                listen_band.Columns["Avance"].Width = 100;
                listen_band.Columns["Avance"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Avance"].Hidden = false;
                listen_band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Avance"].TabStop = sales_settings.avance_tab;
                listen_band.Columns["Avance"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["Avance"].MinWidth = 80;
                listen_band.Columns["Avance"].MaxWidth = 100;
                if (sales_settings.avance_tab) last_line_col = "Avance";
            }

            // The two line_price_with_VAT branches are exclusive, so exactly one of Pris and
            // Pris_VAT is shown. Both use the same caption and the same price_field_tab setting.
            // Pris is a bound column, while Pris_VAT is added here if it is missing.
            if (!line_price_with_VAT)
            {
                ui_pos_order++;
                listen_band.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                listen_band.Columns["Pris"].Width = 100;
                listen_band.Columns["Pris"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Pris"].Hidden = false;
                listen_band.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                listen_band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Pris"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["Pris"].MinWidth = 80;
                listen_band.Columns["Pris"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris";
            }

            if (line_price_with_VAT)
            {
                ui_pos_order++;
                if (!listen_band.Columns.Exists("Pris_VAT")) listen_band.Columns.Add("Pris_VAT");
                listen_band.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                listen_band.Columns["Pris_VAT"].Width = 100;
                listen_band.Columns["Pris_VAT"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Pris_VAT"].Hidden = false;
                listen_band.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                listen_band.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["Pris_VAT"].MinWidth = 80;
                listen_band.Columns["Pris_VAT"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris_VAT";
            }

            // The discount percent column is always shown. It sits after whichever price column
            // was chosen above.
            ui_pos_order++;
            listen_band.Columns["RabatPct"].Header.Caption = "Rabat %";
            listen_band.Columns["RabatPct"].Width = 100;
            listen_band.Columns["RabatPct"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["RabatPct"].Hidden = false;
            listen_band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            listen_band.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            listen_band.Columns["RabatPct"].MinWidth = 80;
            listen_band.Columns["RabatPct"].MaxWidth = 100;
            if (sales_settings.discount_field_tab) last_line_col = "RabatPct";

            // The totals column cannot be edited and is never a tab stop, so it never sets
            // last_line_col. As with the price, only one of Ialt and Ialt_VAT is shown, depending
            // on line_price_with_VAT.
            if (!line_price_with_VAT)
            {
                ui_pos_order++;
                listen_band.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
                listen_band.Columns["Ialt"].Width = 100;
                listen_band.Columns["Ialt"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Ialt"].Hidden = false;
                listen_band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Ialt"].CellActivation = Activation.NoEdit;
                listen_band.Columns["Ialt"].TabStop = false;
                listen_band.Columns["Ialt"].MinWidth = 80;
                listen_band.Columns["Ialt"].MaxWidth = 100;
            }

            if (line_price_with_VAT)
            {
                ui_pos_order++;
                // Ialt_VAT is added as an unbound column and then set up the same way as Ialt.
                listen_band.Columns.Add("Ialt_VAT");
                listen_band.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                listen_band.Columns["Ialt_VAT"].Width = 100;
                listen_band.Columns["Ialt_VAT"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Ialt_VAT"].Hidden = false;
                listen_band.Columns["Ialt_VAT"].TabStop = false;
                listen_band.Columns["Ialt_VAT"].CellActivation = Activation.NoEdit;
                listen_band.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["Ialt_VAT"].MinWidth = 80;
                listen_band.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            // The unit column appears only when line_column_unit is on. It uses full editing and
            // is vertically centred, like the description column.
            if (sales_settings.line_column_unit)
            {
                ui_pos_order++;
                listen_band.Columns["Enhed"].Header.Caption = "Enhed";
                listen_band.Columns["Enhed"].Width = 70;
                listen_band.Columns["Enhed"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["Enhed"].Hidden = false;
                listen_band.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                listen_band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                listen_band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                listen_band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                listen_band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["Enhed"].MinWidth = 70;
                listen_band.Columns["Enhed"].MaxWidth = 80;
                if (sales_settings.line_column_unit_tab) last_line_col = "Enhed";
            }

            // The internal note column appears only when line_column_note is on. Its width may
            // range from 100 to 170.
            if (sales_settings.line_column_note)
            {
                ui_pos_order++;
                listen_band.Columns["note"].Header.Caption = "Intern note";
                listen_band.Columns["note"].Width = 150;
                listen_band.Columns["note"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["note"].Hidden = false;
                listen_band.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                listen_band.Columns["note"].CellAppearance.TextHAlign = HAlign.Left;
                listen_band.Columns["note"].CellAppearance.TextVAlign = VAlign.Middle;
                listen_band.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                listen_band.Columns["note"].CellActivation = Activation.AllowEdit;
                listen_band.Columns["note"].MinWidth = 100;
                listen_band.Columns["note"].MaxWidth = 170;
                if (sales_settings.line_column_note_tab) last_line_col = "note";
            }

            // NotatText is added when missing, is drawn as a check box over string data, and can
            // only be activated, not edited. It always takes the position after the optional note
            // columns.
            ui_pos_order++;
            if (!listen_band.Columns.Exists("NotatText")) listen_band.Columns.Add("NotatText");
            // Setting MinWidth and MaxWidth to the same value below fixes the column at 50 pixels.
            listen_band.Columns["NotatText"].Style = ColumnStyle.CheckBox;
            listen_band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            listen_band.Columns["NotatText"].DataType = typeof(String);
            listen_band.Columns["NotatText"].Hidden = false;
            listen_band.Columns["NotatText"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["NotatText"].Header.Caption = "Notat";
            listen_band.Columns["NotatText"].Width = 50;
            listen_band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            listen_band.Columns["NotatText"].CellActivation = Activation.ActivateOnly;
            listen_band.Columns["NotatText"].TabStop = false;
            listen_band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["NotatText"].MinWidth = 50;
            listen_band.Columns["NotatText"].MaxWidth = 50;

            // The batch and serial columns, captioned B and S, appear only under the ModBatchSerie
            // license flag. Each is an unbound string column, fixed at 50 pixels, that can be
            // activated but not edited, and neither is a tab stop.
            if (LicenseUtils.ModBatchSerie)
            {
                ui_pos_order++;
                listen_band.Columns.Add("BatchNoText");
                listen_band.Columns["BatchNoText"].Style = ColumnStyle.Default;
                listen_band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                listen_band.Columns["BatchNoText"].DataType = typeof(String);
                listen_band.Columns["BatchNoText"].Hidden = false;
                listen_band.Columns["BatchNoText"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["BatchNoText"].Header.Caption = "B";
                listen_band.Columns["BatchNoText"].Width = 50;
                listen_band.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                listen_band.Columns["BatchNoText"].CellActivation = Activation.ActivateOnly;
                listen_band.Columns["BatchNoText"].TabStop = false;
                listen_band.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["BatchNoText"].MinWidth = 50;
                listen_band.Columns["BatchNoText"].MaxWidth = 50;

                ui_pos_order++;
                listen_band.Columns.Add("SerieNrText");
                listen_band.Columns["SerieNrText"].Style = ColumnStyle.Default;
                listen_band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                listen_band.Columns["SerieNrText"].DataType = typeof(String);
                listen_band.Columns["SerieNrText"].Hidden = false;
                listen_band.Columns["SerieNrText"].Header.VisiblePosition = ui_pos_order;
                listen_band.Columns["SerieNrText"].Header.Caption = "S";
                listen_band.Columns["SerieNrText"].Width = 50;
                listen_band.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                listen_band.Columns["SerieNrText"].CellActivation = Activation.ActivateOnly;
                listen_band.Columns["SerieNrText"].TabStop = false;
                listen_band.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                listen_band.Columns["SerieNrText"].MinWidth = 50;
                listen_band.Columns["SerieNrText"].MaxWidth = 50;
            }

            // The delete column is locked at 20 pixels by equal minimum and maximum widths. The
            // image column gets only a minimum width, so it can grow.
            listen_band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["DeleteButton"].MinWidth = 20;
            listen_band.Columns["DeleteButton"].MaxWidth = 20;

            listen_band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            listen_band.Columns["DragButton"].MinWidth = 20;


            // LinieNr stays hidden but takes the last position. It is the only column given an
            // ascending sort indicator, which orders the rows by line number even though the
            // column is not visible. Because every other column has sorting disabled, users cannot
            // re-sort rows from the headers.
            ui_pos_order++;
            listen_band.Columns["LinieNr"].Header.Caption = "LinieNr";
            listen_band.Columns["LinieNr"].Width = 100;
            listen_band.Columns["LinieNr"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["LinieNr"].Hidden = true;
            listen_band.Columns["LinieNr"].TabStop = false;
            listen_band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            listen_band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
            listen_band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;


            // Extended selection with auto-drag lets users select several rows. A click on a cell
            // enters edit mode and selects its text.
            grid_display_layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            grid_display_layout.Override.CellClickAction = CellClickAction.EditAndSelectText;

            // The order of these calls matters. The shared overrides are applied first, then the
            // layout is captured into df_grid_display, and only then is sel_displaylayout called
            // with the form name. As a result, df_grid_display holds the layout exactly as this
            // handler built it.
            ultragrid.set_grid_override_settings(samle_items, true, true, true, autofitcolumns: Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns);
            df_grid_display = ultragrid.get_displaylayout(samle_items);
            ultragrid.sel_displaylayout(samle_items, this.Name);

            // Decimal formatting is applied to every numeric column, whether or not it is visible.
            // Pris, Ialt and the other bound columns are indexed directly. Pris_VAT and Ialt_VAT
            // exist only after the VAT branches add them, so they are checked first. The total
            // columns are passed readonlycol: true.
            GridValues.amount_decimal_column(listen_band.Columns["Antal"]);
            GridValues.amount_decimal_column(listen_band.Columns["LevAntal"]);
            GridValues.amount_decimal_column(listen_band.Columns["VareKøbsPris"]);
            GridValues.amount_decimal_column(listen_band.Columns["list_price"]);
            GridValues.amount_decimal_column(listen_band.Columns["Avance"]);
            GridValues.amount_decimal_column(listen_band.Columns["Pris"]);
            if (listen_band.Columns.Exists("Pris_VAT")) GridValues.amount_decimal_column(listen_band.Columns["Pris_VAT"]);
            GridValues.amount_decimal_column(listen_band.Columns["RabatPct"]);
            GridValues.amount_decimal_column(listen_band.Columns["Ialt"], readonlycol: true);
            if (listen_band.Columns.Exists("Ialt_VAT")) GridValues.amount_decimal_column(listen_band.Columns["Ialt_VAT"], readonlycol: true);

        }

        /// <summary>
        /// Sets up the country lookup so it shows only the Name column, captioned Land, 180 pixels
        /// wide and left aligned.
        /// </summary>
        private void cb_land_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ui_pos_order = 0;

            cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_land.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            // Row selectors are shown with an opaque header, and cells use formatted-text display.
            cb_land.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand listen_band = e.Layout.Bands[0];

            // As in the line grid, every bound column is hidden first, so only Name becomes
            // visible.
            for (int i = 0; i <= listen_band.Columns.Count - 1; i++)
            {
                // hide them all
                listen_band.Columns[i].Hidden = true;
            }


            ui_pos_order++;
            listen_band.Columns["Name"].Header.Caption = "Land";
            listen_band.Columns["Name"].Width = 180;
            listen_band.Columns["Name"].Header.VisiblePosition = ui_pos_order;
            listen_band.Columns["Name"].Hidden = false;
            listen_band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            // Only one country row can be selected at a time. A click on a cell enters edit mode
            // and selects its text.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
        }
    }
}
