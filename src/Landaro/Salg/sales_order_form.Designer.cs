using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Salg
{
    public partial class sales_order_form
    {
        private void grid_sales_lines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;

            if (!layout.ValueLists.Exists("ValueListType"))
            {
                ValueList _vl = layout.ValueLists.Add("ValueListType");
                _vl.ValueListItems.Add(0, "Tekst");
                _vl.ValueListItems.Add(1, "Vare");
                _vl.ValueListItems.Add(2, "Finans");
            }

            int _column_visible_index = 0; // holds the index number of the column in the grids.

            this.gridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            this.gridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand gridLine_band = layout.Bands[0];

            for (int ii = 0; ii <= gridLine_band.Columns.Count - 1 ; ii++)
            {
                gridLine_band.Columns[ii].Hidden = true;
                gridLine_band.Columns[ii].SortIndicator = SortIndicator.Disabled;
            }

            if (!gridLine_band.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn col_delete_button = gridLine_band.Columns.Add("DeleteButton");
                col_delete_button.Width = 20;
                col_delete_button.Header.Caption = "";
                col_delete_button.CellAppearance.Image = global::Landaro.Salg.Properties.Resources.Delete_16bit;
                col_delete_button.CellButtonAppearance.ImageBackground = global::Landaro.Salg.Properties.Resources.Delete_16bit;
                col_delete_button.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                col_delete_button.TabStop = false;
                col_delete_button.SortIndicator = SortIndicator.Disabled;
                col_delete_button.CellActivation = Activation.ActivateOnly;
            }


            if (!gridLine_band.Columns.Exists("DragButton"))
            {
                UltraGridColumn col_drag_button = gridLine_band.Columns.Add("DragButton");
                col_drag_button.Width = 20;
                col_drag_button.Header.Caption = "";
                col_drag_button.CellClickAction = CellClickAction.RowSelect;
                col_drag_button.CellAppearance.Image = global::Landaro.Salg.Properties.Resources.move_blue_16bit;
                col_drag_button.TabStop = false;
                col_drag_button.SortIndicator = SortIndicator.Disabled;
                col_drag_button.CellActivation = Activation.Disabled;
            }

            _column_visible_index++;
            gridLine_band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            gridLine_band.Columns["LeveringsDato"].Width = 85;
            gridLine_band.Columns["LeveringsDato"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["LeveringsDato"].Hidden = false;
            gridLine_band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            gridLine_band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithoutDropDown;
            gridLine_band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["LeveringsDato"].TabStop = Landaro.Parameters.sales_settings.linedate_field_tab;
            gridLine_band.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            gridLine_band.Columns["LeveringsDato"].MinWidth = 80;
            gridLine_band.Columns["LeveringsDato"].MaxWidth = 85;
            if (Landaro.Parameters.sales_settings.linedate_field_tab) this.last_line_col = "LeveringsDato";

            _column_visible_index++;
            gridLine_band.Columns["LinieType"].Header.Caption = "Linietype";
            gridLine_band.Columns["LinieType"].Width = 60;
            gridLine_band.Columns["LinieType"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["LinieType"].Hidden = false;
            gridLine_band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridLine_band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            gridLine_band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            gridLine_band.Columns["LinieType"].NullText = " ";
            gridLine_band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["LinieType"].Style = ColumnStyle.DropDownList;
            gridLine_band.Columns["LinieType"].TabStop = Landaro.Parameters.sales_settings.linetype_field_tab;
            gridLine_band.Columns["LinieType"].MinWidth = 55;
            gridLine_band.Columns["LinieType"].MaxWidth = 60;
            if (Landaro.Parameters.sales_settings.linetype_field_tab) this.last_line_col = "LinieType";

            _column_visible_index++;
            gridLine_band.Columns["VareNr"].Header.Caption = "Nummer";
            gridLine_band.Columns["VareNr"].Width = 120;
            gridLine_band.Columns["VareNr"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["VareNr"].Hidden = false;
            gridLine_band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridLine_band.Columns["VareNr"].ValueList = null;
            gridLine_band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["VareNr"].CellActivation = Activation.AllowEdit;
            gridLine_band.Columns["VareNr"].MinWidth = 100;
            gridLine_band.Columns["VareNr"].MaxWidth = 150;
            this.last_line_col = "VareNr";

            _column_visible_index++;
            gridLine_band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            gridLine_band.Columns["Betegnelse"].Width = 210;
            gridLine_band.Columns["Betegnelse"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["Betegnelse"].Hidden = false;
            gridLine_band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            gridLine_band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            gridLine_band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            gridLine_band.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            gridLine_band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["Betegnelse"].TabStop = Landaro.Parameters.sales_settings.description_field_tab;
            gridLine_band.Columns["Betegnelse"].TipStyleCell = TipStyle.Show;
            gridLine_band.Columns["Betegnelse"].MinWidth = 180;
            gridLine_band.Columns["Betegnelse"].MaxWidth = 250;
            if (Landaro.Parameters.sales_settings.description_field_tab) this.last_line_col = "Betegnelse";

            _column_visible_index++;
            gridLine_band.Columns["Antal"].Header.Caption = "Antal";
            gridLine_band.Columns["Antal"].Width = 100;
            gridLine_band.Columns["Antal"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["Antal"].Hidden = false;
            gridLine_band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridLine_band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["Antal"].CellActivation = Activation.AllowEdit;
            gridLine_band.Columns["Antal"].TabStop = Landaro.Parameters.sales_settings.quantity_field_tab;
            GridValues.amount_decimal_column(gridLine_band.Columns["Antal"], false);
            gridLine_band.Columns["Antal"].MinWidth = 100;
            gridLine_band.Columns["Antal"].MaxWidth = 100;
            if (Landaro.Parameters.sales_settings.quantity_field_tab) this.last_line_col = "Antal";

            if (this.formType == 1)
            {

                _column_visible_index++;
                gridLine_band.Columns["LevAntal"].Header.Caption = "Lever nu";
                gridLine_band.Columns["LevAntal"].Width = 100;
                gridLine_band.Columns["LevAntal"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["LevAntal"].Hidden = false;
                gridLine_band.Columns["LevAntal"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["LevAntal"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(gridLine_band.Columns["LevAntal"], false);
                gridLine_band.Columns["LevAntal"].MinWidth = 100;
                gridLine_band.Columns["LevAntal"].MaxWidth = 100;
                this.last_line_col = "LevAntal";
            }

            if (Landaro.Parameters.sales_settings.location_field)
            {
                _column_visible_index++;
                gridLine_band.Columns["Lokation"].Header.Caption = "Lagersted";
                gridLine_band.Columns["Lokation"].Width = 80;
                gridLine_band.Columns["Lokation"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Lokation"].Hidden = false;
                gridLine_band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridLine_band.Columns["Lokation"].ValueList = this.cb_inven_locations;
                gridLine_band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                gridLine_band.Columns["Lokation"].NullText = " ";
                gridLine_band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["Lokation"].TabStop = Landaro.Parameters.sales_settings.location_field_tab;
                gridLine_band.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                gridLine_band.Columns["Lokation"].MinWidth = 70;
                gridLine_band.Columns["Lokation"].MaxWidth = 90;
                if (Landaro.Parameters.sales_settings.location_field_tab) this.last_line_col = "Lokation";
            }

            if (Landaro.Parameters.sales_settings.dimensions_field && LicenseUtils.ModDim)
            {
                _column_visible_index++;
                gridLine_band.Columns["Dim"].Header.Caption = "Dim";
                gridLine_band.Columns["Dim"].Width = 80;
                gridLine_band.Columns["Dim"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Dim"].Hidden = false;
                gridLine_band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridLine_band.Columns["Dim"].ValueList = this.cbDim;
                gridLine_band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                gridLine_band.Columns["Dim"].NullText = " ";
                gridLine_band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["Dim"].TabStop = Landaro.Parameters.sales_settings.dimensions_field_tab;
                gridLine_band.Columns["Dim"].MinWidth = 70;
                gridLine_band.Columns["Dim"].MaxWidth = 90;
                if (Landaro.Parameters.sales_settings.dimensions_field_tab) this.last_line_col = "Dim";
            }

            if (Landaro.Parameters.sales_settings.cost_price)
            {
                _column_visible_index++;
                gridLine_band.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
                gridLine_band.Columns["VareKøbsPris"].Width = 100;
                gridLine_band.Columns["VareKøbsPris"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["VareKøbsPris"].Hidden = false;
                gridLine_band.Columns["VareKøbsPris"].TabStop = Landaro.Parameters.sales_settings.cost_price_tab;
                gridLine_band.Columns["VareKøbsPris"].CellActivation = Activation.AllowEdit;
                gridLine_band.Columns["VareKøbsPris"].SortIndicator = SortIndicator.Disabled;
                GridValues.amount_decimal_column(gridLine_band.Columns["VareKøbsPris"], false);
                gridLine_band.Columns["VareKøbsPris"].MinWidth = 80;
                gridLine_band.Columns["VareKøbsPris"].MaxWidth = 100;
                if (Landaro.Parameters.sales_settings.cost_price_tab) this.last_line_col = "VareKøbsPris";
            }

            if (Landaro.Parameters.sales_settings.list_price)
            {
                _column_visible_index++;
                gridLine_band.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                gridLine_band.Columns["list_price"].Width = 100;
                gridLine_band.Columns["list_price"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["list_price"].Hidden = false;
                gridLine_band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["list_price"].TabStop = Landaro.Parameters.sales_settings.list_price_tab;
                gridLine_band.Columns["list_price"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(gridLine_band.Columns["list_price"], false);
                gridLine_band.Columns["list_price"].MinWidth = 80;
                gridLine_band.Columns["list_price"].MaxWidth = 100;
                if (Landaro.Parameters.sales_settings.list_price_tab) this.last_line_col = "list_price";
            }

            if (Landaro.Parameters.sales_settings.avance && LicenseUtils.ModAvance)
            {
                _column_visible_index++;
                gridLine_band.Columns["Avance"].Header.Caption = "Avance %";
                gridLine_band.Columns["Avance"].Width = 100;
                gridLine_band.Columns["Avance"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Avance"].Hidden = false;
                gridLine_band.Columns["Avance"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["Avance"].TabStop = Landaro.Parameters.sales_settings.avance_tab;
                gridLine_band.Columns["Avance"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(gridLine_band.Columns["Avance"], false);
                gridLine_band.Columns["Avance"].MinWidth = 80;
                gridLine_band.Columns["Avance"].MaxWidth = 100;
                if (Landaro.Parameters.sales_settings.avance_tab) this.last_line_col = "Avance";
            }

            if (!this.line_price_with_VAT)
            {
                _column_visible_index++;
                gridLine_band.Columns["Pris"].Header.Caption = "Pris (" + this._valuta_label + ")";
                gridLine_band.Columns["Pris"].Width = 100;
                gridLine_band.Columns["Pris"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Pris"].Hidden = false;
                gridLine_band.Columns["Pris"].TabStop = Landaro.Parameters.sales_settings.price_field_tab;
                gridLine_band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["Pris"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(gridLine_band.Columns["Pris"], false);
                gridLine_band.Columns["Pris"].MinWidth = 80;
                gridLine_band.Columns["Pris"].MaxWidth = 100;
                if (Landaro.Parameters.sales_settings.price_field_tab) this.last_line_col = "Pris";

            }

            if (this.line_price_with_VAT)
            {
                _column_visible_index++;
                if (!gridLine_band.Columns.Exists("Pris_VAT")) gridLine_band.Columns.Add("Pris_VAT");
                gridLine_band.Columns["Pris_VAT"].Header.Caption = "Pris (" + this._valuta_label + ")";
                gridLine_band.Columns["Pris_VAT"].Width = 100;
                gridLine_band.Columns["Pris_VAT"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Pris_VAT"].Hidden = false;
                gridLine_band.Columns["Pris_VAT"].TabStop = Landaro.Parameters.sales_settings.price_field_tab;
                gridLine_band.Columns["Pris_VAT"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["Pris_VAT"].CellActivation = Activation.AllowEdit;
                GridValues.amount_decimal_column(gridLine_band.Columns["Pris_VAT"], false);
                gridLine_band.Columns["Pris_VAT"].MinWidth = 80;
                gridLine_band.Columns["Pris_VAT"].MaxWidth = 100;
                if (Landaro.Parameters.sales_settings.price_field_tab) this.last_line_col = "Pris_VAT";
            }


            _column_visible_index++;
            gridLine_band.Columns["RabatPct"].Header.Caption = "Rabat %";
            gridLine_band.Columns["RabatPct"].Width = 100;
            gridLine_band.Columns["RabatPct"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["RabatPct"].Hidden = false;
            gridLine_band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["RabatPct"].TabStop = Landaro.Parameters.sales_settings.discount_field_tab;
            gridLine_band.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            GridValues.amount_decimal_column(gridLine_band.Columns["RabatPct"], false);
            gridLine_band.Columns["RabatPct"].MinWidth = 80;
            gridLine_band.Columns["RabatPct"].MaxWidth = 100;
            if (Landaro.Parameters.sales_settings.discount_field_tab) this.last_line_col = "RabatPct";

            if (!this.line_price_with_VAT)
            {
                _column_visible_index++;
                gridLine_band.Columns["Ialt"].Header.Caption = "I alt (" + this._valuta_label + ")";
                gridLine_band.Columns["Ialt"].Width = 100;
                gridLine_band.Columns["Ialt"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Ialt"].Hidden = false;
                gridLine_band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["Ialt"].CellActivation = Activation.ActivateOnly;
                gridLine_band.Columns["Ialt"].TabStop = false;
                GridValues.amount_decimal_column(gridLine_band.Columns["Ialt"], true);
                gridLine_band.Columns["Ialt"].MinWidth = 80;
                gridLine_band.Columns["Ialt"].MaxWidth = 100;
            }

            if (this.line_price_with_VAT)
            {
                _column_visible_index++;
                if (!gridLine_band.Columns.Exists("Ialt_VAT")) gridLine_band.Columns.Add("Ialt_VAT");
                gridLine_band.Columns["Ialt_VAT"].Header.Caption = "I alt (" + this._valuta_label + ")";
                gridLine_band.Columns["Ialt_VAT"].Width = 100;
                gridLine_band.Columns["Ialt_VAT"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Ialt_VAT"].Hidden = false;
                gridLine_band.Columns["Ialt_VAT"].TabStop = false;
                gridLine_band.Columns["Ialt_VAT"].CellActivation = Activation.ActivateOnly;
                gridLine_band.Columns["Ialt_VAT"].SortIndicator = SortIndicator.Disabled;
                GridValues.amount_decimal_column(gridLine_band.Columns["Ialt_VAT"], true);
                gridLine_band.Columns["Ialt_VAT"].MinWidth = 80;
                gridLine_band.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            if (Landaro.Parameters.sales_settings.line_column_unit)
            {
                _column_visible_index++;
                gridLine_band.Columns["Enhed"].Header.Caption = "Enhed";
                gridLine_band.Columns["Enhed"].Width = 70;
                gridLine_band.Columns["Enhed"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["Enhed"].Hidden = false;
                gridLine_band.Columns["Enhed"].TabStop = Landaro.Parameters.sales_settings.line_column_unit_tab;
                gridLine_band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridLine_band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                gridLine_band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                gridLine_band.Columns["Enhed"].CellActivation = Activation.AllowEdit;
                gridLine_band.Columns["Enhed"].MinWidth = 70;
                gridLine_band.Columns["Enhed"].MaxWidth = 80;
                if (Landaro.Parameters.sales_settings.line_column_unit_tab) this.last_line_col = "Enhed";
            }




            if (Landaro.Parameters.sales_settings.line_column_note)
            {
                _column_visible_index++;
                gridLine_band.Columns["note"].Header.Caption = "Intern note";
                gridLine_band.Columns["note"].Width = 150;
                gridLine_band.Columns["note"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["note"].Hidden = false;
                gridLine_band.Columns["note"].TabStop = Landaro.Parameters.sales_settings.line_column_note_tab;
                gridLine_band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                gridLine_band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                gridLine_band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                gridLine_band.Columns["note"].CellActivation = Activation.AllowEdit;
                gridLine_band.Columns["note"].MinWidth = 100;
                gridLine_band.Columns["note"].MaxWidth = 170;
                if (Landaro.Parameters.sales_settings.line_column_note_tab) this.last_line_col = "note";
            }

            _column_visible_index++;
            if (!gridLine_band.Columns.Exists("NotatText")) gridLine_band.Columns.Add("NotatText");
            gridLine_band.Columns["NotatText"].Style = ColumnStyle.Default;
            gridLine_band.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.PlainText;
            gridLine_band.Columns["NotatText"].DataType = typeof(string);
            gridLine_band.Columns["NotatText"].Hidden = false;
            gridLine_band.Columns["NotatText"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["NotatText"].Header.Caption = "Notat";
            gridLine_band.Columns["NotatText"].Width = 50;
            gridLine_band.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            gridLine_band.Columns["NotatText"].CellActivation = Activation.NoEdit;
            gridLine_band.Columns["NotatText"].TabStop = false;
            gridLine_band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["NotatText"].MinWidth = 50;
            gridLine_band.Columns["NotatText"].MaxWidth = 50;

            if (LicenseUtils.ModBatchSerie)
            {
                _column_visible_index++;
                if (!gridLine_band.Columns.Exists("BatchNoText")) gridLine_band.Columns.Add("BatchNoText");
                gridLine_band.Columns["BatchNoText"].Style = ColumnStyle.Default;
                gridLine_band.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                gridLine_band.Columns["BatchNoText"].DataType = typeof(string);
                gridLine_band.Columns["BatchNoText"].Hidden = false;
                gridLine_band.Columns["BatchNoText"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["BatchNoText"].Header.Caption = "B";
                gridLine_band.Columns["BatchNoText"].Width = 50;
                gridLine_band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                gridLine_band.Columns["BatchNoText"].CellActivation = Activation.NoEdit;
                gridLine_band.Columns["BatchNoText"].TabStop = false;
                gridLine_band.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["BatchNoText"].MinWidth = 50;
                gridLine_band.Columns["BatchNoText"].MaxWidth = 50;

                _column_visible_index++;
                if (!gridLine_band.Columns.Exists("SerieNrText")) gridLine_band.Columns.Add("SerieNrText");
                gridLine_band.Columns["SerieNrText"].Style = ColumnStyle.Default;
                gridLine_band.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.PlainText;
                gridLine_band.Columns["SerieNrText"].DataType = typeof(string);
                gridLine_band.Columns["SerieNrText"].Hidden = false;
                gridLine_band.Columns["SerieNrText"].Header.VisiblePosition = _column_visible_index;
                gridLine_band.Columns["SerieNrText"].Header.Caption = "S";
                gridLine_band.Columns["SerieNrText"].Width = 50;
                gridLine_band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                gridLine_band.Columns["SerieNrText"].CellActivation = Activation.NoEdit;
                gridLine_band.Columns["SerieNrText"].TabStop = false;
                gridLine_band.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                gridLine_band.Columns["SerieNrText"].MinWidth = 50;
                gridLine_band.Columns["SerieNrText"].MaxWidth = 50;
            }

            gridLine_band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["DeleteButton"].MinWidth = 20;
            gridLine_band.Columns["DeleteButton"].MaxWidth = 20;
            gridLine_band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            gridLine_band.Columns["DragButton"].MinWidth = 20;

            _column_visible_index++;
            gridLine_band.Columns["LinieNr"].Header.Caption = "LinieNr";
            gridLine_band.Columns["LinieNr"].Width = 100;
            gridLine_band.Columns["LinieNr"].Header.VisiblePosition = _column_visible_index;
            gridLine_band.Columns["LinieNr"].Hidden = true;
            gridLine_band.Columns["LinieNr"].TabStop = false;
            gridLine_band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            gridLine_band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            gridLine_band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            layout.Override.SelectTypeRow = SelectType.Single;
            layout.Override.CellClickAction = CellClickAction.CellSelect;

            Landaro.Functions.ultragrid.set_grid_override_settings(this.gridLines, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect);

            this.gridLines.DisplayLayout.ShowDeleteRowsPrompt = false;
        }
    }
}
