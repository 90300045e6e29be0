/*
 * Builds the column layout of the sales-lines grid whenever the grid raises its InitializeLayout
 * event. It first hides every column in the top band, then shows and configures the ones it needs,
 * one after another, giving each the next value of a running position counter. Which optional
 * columns appear depends on the form fields is_archive, formType and line_price_with_VAT, on
 * sales_settings flags and on LicenseUtils module flags. Along the way it records in the form
 * field last_line_col the rightmost configured column whose tab stop is on. It ends by setting row
 * selection, click behaviour and the grid-wide overrides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using SplashScreen;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Data.Classes;
namespace Landaro.Salg
{
    public partial class sales_order_form_dev : System.Windows.Forms.Form
    {
        private void grid_sales_lines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

            // The value list is stored on the layout object from the event arguments, while the
            // appearance settings below go through this.gridLines.DisplayLayout. They are the same
            // object only when gridLines is the grid raising the event.
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
            Infragistics.Win.ValueList oVListType;

            // The Exists check lets a repeated layout pass reuse the list instead of adding a
            // second one under the same key. The stored values 0, 1 and 2 are what a LinieType
            // cell holds. The strings are only what the drop-down displays, so a cell holding 1
            // shows "Vare".
            if (!layout.ValueLists.Exists("ValueListType"))
            {
                oVListType = layout.ValueLists.Add("ValueListType");
                oVListType.ValueListItems.Add(0, "Tekst");
                oVListType.ValueListItems.Add(1, "Vare");
                oVListType.ValueListItems.Add(2, "Finans");
            }

            // Running VisiblePosition counter. The first four columns increment it after
            // configuring themselves, and every later block increments it first. Either way a
            // position is used only when its column is actually shown, so the visible columns get
            // consecutive positions with no gaps.
            int col = 0;//column index

            this.gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            this.gridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            UltraGridBand band = layout.Bands[0];

            // Hiding everything first means any data-source column not named below stays invisible
            // and unsortable, including a Pris_VAT or Ialt_VAT column left from an earlier pass
            // when the VAT flag has since changed. DeleteButton and DragButton are added after
            // this loop, so it does not hide them.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            // In archive mode neither button column is created. The same is_archive flag guards
            // the final block that looks these columns up by key. That block depends on them
            // having been added here first.
            if (!is_archive)
            {
                if (!band.Columns.Exists("DeleteButton"))
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn ugcBtnDel = band.Columns.Add("DeleteButton");
                    ugcBtnDel.Width = 20;
                    ugcBtnDel.Header.Caption = "";
                    // The delete icon is set both as the cell image and as the button background,
                    // so it shows whichever of the two the button style draws.
                    ugcBtnDel.CellAppearance.Image = Properties.Resources.Delete_16bit;
                    ugcBtnDel.CellButtonAppearance.ImageBackground = Properties.Resources.Delete_16bit;

                    ugcBtnDel.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
                    ugcBtnDel.TabStop = false;
                    ugcBtnDel.SortIndicator = SortIndicator.Disabled;
                    // NoEdit keeps the cell from being edited or tabbed into, while the Button
                    // style still draws it as a button.
                    ugcBtnDel.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }

                if (!band.Columns.Exists("DragButton"))
                {
                    Infragistics.Win.UltraWinGrid.UltraGridColumn ugcBtnDrag = band.Columns.Add("DragButton");
                    ugcBtnDrag.Width = 20;
                    ugcBtnDrag.Header.Caption = "";
                    // Clicking the drag handle selects the whole row instead of activating the
                    // cell, and Activation.Disabled keeps the cell itself from ever taking focus.
                    ugcBtnDrag.CellClickAction = CellClickAction.RowSelect;
                    ugcBtnDrag.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                    ugcBtnDrag.TabStop = false;
                    ugcBtnDrag.SortIndicator = SortIndicator.Disabled;
                    ugcBtnDrag.CellActivation = Activation.Disabled;
                }

            }
            // col becomes 1 here, so the date column is given VisiblePosition 1. No position is
            // set for the two button columns in this method.
            col++;

            //LINE DATE
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = col;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            band.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Tab stops for most data columns come from sales_settings. Whenever a column's tab
            // stop is on, last_line_col is overwritten, so after the method it names the rightmost
            // such column. For example, with only the quantity and discount tab flags on, it ends
            // as "RabatPct".
            band.Columns["LeveringsDato"].TabStop = sales_settings.linedate_field_tab;
            // AllowEdit is set only outside archive mode. In archive mode the method leaves each
            // column's activation as it already was.
            if (!is_archive)
                band.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["LeveringsDato"].MinWidth = 80;
            band.Columns["LeveringsDato"].MaxWidth = 85;
            if (sales_settings.linedate_field_tab) last_line_col = "LeveringsDato";
            col++;

            //LINIE TYPE
            band.Columns["LinieType"].Header.Caption = "Linietype";
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = col;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
            // Empty cells are stored as an empty string rather than null and displayed as a single
            // space, so no blank placeholder text from the value list appears.
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LinieType"].NullText = " ";
            band.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            band.Columns["LinieType"].TabStop = sales_settings.linetype_field_tab;
            band.Columns["LinieType"].MinWidth = 55;
            band.Columns["LinieType"].MaxWidth = 60;
            if (sales_settings.linetype_field_tab) last_line_col = "LinieType";
            col++;

            //LINIE NR
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = col;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Setting the ValueList to null clears any list a previous layout pass or the designer
            // may have attached, so the item number is typed as free text.
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            if (!is_archive)
                band.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["VareNr"].MinWidth = 100;
            band.Columns["VareNr"].MaxWidth = 150;
            // Unlike the other columns, VareNr sets last_line_col unconditionally and its TabStop
            // is not set here. So if no later column has its tab flag on, last_line_col ends as
            // "VareNr", or as "LevAntal" when formType is 1.
            last_line_col = "VareNr";
            col++;

            //BESKRIVELSE
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = col;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // FormattedText lets the description cell render formatted markup instead of raw text.
            // TipStyleCell below shows a tooltip for text that does not fit the column width.
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            if (!is_archive)
                band.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["Betegnelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["Betegnelse"].TabStop = sales_settings.description_field_tab;
            band.Columns["Betegnelse"].TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            band.Columns["Betegnelse"].MinWidth = 180;
            band.Columns["Betegnelse"].MaxWidth = 250;
            if (sales_settings.description_field_tab) last_line_col = "Betegnelse";
            col++;

            //ANTAL
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 100;
            band.Columns["Antal"].Header.VisiblePosition = col;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            if (!is_archive)
                band.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            band.Columns["Antal"].TabStop = sales_settings.quantity_field_tab;
            // Quantity, prices, markup and discount are passed false to amount_decimal_column, and
            // the two total columns further down are passed true.
            GridValues.amount_decimal_column(band.Columns["Antal"],false);
            band.Columns["Antal"].MinWidth = 100;
            band.Columns["Antal"].MaxWidth = 100;
            if (sales_settings.quantity_field_tab) last_line_col = "Antal";

            // The "Lever nu" column appears only for formType 1. When it does, it always becomes
            // the last_line_col candidate at this point, because it sets the field without
            // checking a tab flag.
            if (formType == 1)
            {
                col++;

                //LEVER NU
                band.Columns["LevAntal"].Header.Caption = "Lever nu";
                band.Columns["LevAntal"].Width = 100;
                band.Columns["LevAntal"].Header.VisiblePosition = col;
                band.Columns["LevAntal"].Hidden = false;
                band.Columns["LevAntal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                if (!is_archive)
                    band.Columns["LevAntal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["LevAntal"],false);
                band.Columns["LevAntal"].MinWidth = 100;
                band.Columns["LevAntal"].MaxWidth = 100;
                last_line_col = "LevAntal";
            }
            
            //LOKATION
            if (sales_settings.location_field)
            {
                col++;
                band.Columns["Lokation"].Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 80;
                band.Columns["Lokation"].Header.VisiblePosition = col;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // The location column edits through the form's cb_inven_locations value list, with
                // empty values stored as an empty string and shown as a space, like LinieType.
                band.Columns["Lokation"].ValueList = cb_inven_locations;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Lokation"].NullText = " ";
                band.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Lokation"].TabStop = sales_settings.location_field_tab;
                if (!is_archive)
                    band.Columns["Lokation"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["Lokation"].MinWidth = 70;
                band.Columns["Lokation"].MaxWidth = 90;
                if (sales_settings.location_field_tab) last_line_col = "Lokation";

            }

            //DIM
            if (sales_settings.dimensions_field && LicenseUtils.ModDim)
            {
                col++;
                band.Columns["Dim"].Header.Caption = "Dim";
                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = col;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Dim"].ValueList = cbDim;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["Dim"].NullText = " ";
                band.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Dim"].TabStop = sales_settings.dimensions_field_tab;
                band.Columns["Dim"].MinWidth = 70;
                band.Columns["Dim"].MaxWidth = 90;
                if (sales_settings.dimensions_field_tab) last_line_col = "Dim";
            }

            //KOSTINDKØBSPRIS
            if (sales_settings.cost_price)
            {
                col++;
                // The cost and list price captions use GlobalVar.ActiveStdValuta, while the price
                // and total captions use the form's _valuta_label. The two captions can therefore
                // name different currencies; with ActiveStdValuta "DKK" this caption reads
                // "Kostpris (DKK)".
                band.Columns["VareKøbsPris"].Header.Caption = "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
                band.Columns["VareKøbsPris"].Width = 100;
                band.Columns["VareKøbsPris"].Header.VisiblePosition = col;
                band.Columns["VareKøbsPris"].Hidden = false;
                band.Columns["VareKøbsPris"].TabStop = sales_settings.cost_price_tab;
                if (!is_archive)
                    band.Columns["VareKøbsPris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                GridValues.amount_decimal_column(band.Columns["VareKøbsPris"],false);
                band.Columns["VareKøbsPris"].MinWidth = 80;
                band.Columns["VareKøbsPris"].MaxWidth = 100;
                if (sales_settings.cost_price_tab) last_line_col = "VareKøbsPris";
            }

            //LISTEPRIS
            if (sales_settings.list_price)
            {
                col++;
                band.Columns["list_price"].Header.Caption = "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                band.Columns["list_price"].Width = 100;
                band.Columns["list_price"].Header.VisiblePosition = col;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["list_price"].TabStop = sales_settings.list_price_tab;
                if (!is_archive)
                    band.Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["list_price"],false);
                band.Columns["list_price"].MinWidth = 80;
                band.Columns["list_price"].MaxWidth = 100;
                if (sales_settings.list_price_tab) last_line_col = "list_price";
            }

            //AVANCE%
            if (sales_settings.avance && LicenseUtils.ModAvance)
            {
                col++;
                band.Columns["Avance"].Header.Caption = "Avance %";
                band.Columns["Avance"].Width = 100;
                band.Columns["Avance"].Header.VisiblePosition = col;
                band.Columns["Avance"].Hidden = false;
                band.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["Avance"].TabStop = sales_settings.avance_tab;
                if (!is_archive)
                    band.Columns["Avance"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["Avance"],false);
                band.Columns["Avance"].MinWidth = 80;
                band.Columns["Avance"].MaxWidth = 100;
                if (sales_settings.avance_tab) last_line_col = "Avance";
            }

            //PRIS
            if (!line_price_with_VAT)
            {
                col++;
                band.Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                band.Columns["Pris"].Width = 100;
                band.Columns["Pris"].Header.VisiblePosition = col;
                band.Columns["Pris"].Hidden = false;
                band.Columns["Pris"].TabStop = sales_settings.price_field_tab;
                band.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                if (!is_archive)
                    band.Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["Pris"],false);
                band.Columns["Pris"].MinWidth = 80;
                band.Columns["Pris"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris";
            }

            //PRIS_: VAT
            if (line_price_with_VAT)
            {
                col++;
                // Pris_VAT and the other columns added here are unbound columns, each added only
                // when its key is not yet in the band. Adding a key that already exists in the band
                // is rejected by the grid, so a repeated layout pass reuses the existing column.
                if (!band.Columns.Exists("Pris_VAT")) band.Columns.Add("Pris_VAT");
                band.Columns["Pris_VAT"].Header.Caption = "Pris (" + _valuta_label + ")";
                band.Columns["Pris_VAT"].Width = 100;
                band.Columns["Pris_VAT"].Header.VisiblePosition = col;
                band.Columns["Pris_VAT"].Hidden = false;
                band.Columns["Pris_VAT"].TabStop = sales_settings.price_field_tab;
                band.Columns["Pris_VAT"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                if (!is_archive)
                    band.Columns["Pris_VAT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                GridValues.amount_decimal_column(band.Columns["Pris_VAT"],false);
                band.Columns["Pris_VAT"].MinWidth = 80;
                band.Columns["Pris_VAT"].MaxWidth = 100;
                if (sales_settings.price_field_tab) last_line_col = "Pris_VAT";
            }

            //RAABT%
            col++;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 100;
            band.Columns["RabatPct"].Header.VisiblePosition = col;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["RabatPct"].TabStop = sales_settings.discount_field_tab;
            if (!is_archive)
                band.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            GridValues.amount_decimal_column(band.Columns["RabatPct"],false);
            band.Columns["RabatPct"].MinWidth = 80;
            band.Columns["RabatPct"].MaxWidth = 100;
            if (sales_settings.discount_field_tab) last_line_col = "RabatPct";

            //IALT
            if (!line_price_with_VAT)
            {
                col++;
                band.Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";
                band.Columns["Ialt"].Width = 100;
                band.Columns["Ialt"].Header.VisiblePosition = col;
                band.Columns["Ialt"].Hidden = false;
                band.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                // The line total is read-only and never a tab stop, even outside archive mode. It
                // therefore never becomes last_line_col.
                band.Columns["Ialt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns["Ialt"].TabStop = false;
                GridValues.amount_decimal_column(band.Columns["Ialt"], true);
                band.Columns["Ialt"].MinWidth = 80;
                band.Columns["Ialt"].MaxWidth = 100;
            }

            //IALT_VAT
            if (line_price_with_VAT)
            {
                col++;
                if (!band.Columns.Exists("Ialt_VAT")) band.Columns.Add("Ialt_VAT");
                band.Columns["Ialt_VAT"].Header.Caption = "I alt (" + _valuta_label + ")";
                band.Columns["Ialt_VAT"].Width = 100;
                band.Columns["Ialt_VAT"].Header.VisiblePosition = col;
                band.Columns["Ialt_VAT"].Hidden = false;
                band.Columns["Ialt_VAT"].TabStop = false;
                band.Columns["Ialt_VAT"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns["Ialt_VAT"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                GridValues.amount_decimal_column(band.Columns["Ialt_VAT"], true);
                band.Columns["Ialt_VAT"].MinWidth = 80;
                band.Columns["Ialt_VAT"].MaxWidth = 100;
            }

            //Enhed
            if (sales_settings.line_column_unit)
            {
                col++;
                band.Columns["Enhed"].Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = col;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = sales_settings.line_column_unit_tab;
                band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                if (!is_archive)
                    band.Columns["Enhed"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["Enhed"].MinWidth = 70;
                band.Columns["Enhed"].MaxWidth = 80;
                if (sales_settings.line_column_unit_tab) last_line_col = "Enhed";
            }

            //OFFNOTE
            if (sales_settings.line_column_note)
            {
                col++;
                band.Columns["note"].Header.Caption = "Intern note";
                band.Columns["note"].Width = 150;
                band.Columns["note"].Header.VisiblePosition = col;
                band.Columns["note"].Hidden = false;
                band.Columns["note"].TabStop = sales_settings.line_column_note_tab;
                band.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["note"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                if (!is_archive)
                    band.Columns["note"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                band.Columns["note"].MinWidth = 100;
                band.Columns["note"].MaxWidth = 170;
                if (sales_settings.line_column_note_tab) last_line_col = "note";
            }

            //NOTAT
            if (!is_archive)
            {
                // NotatText is an unbound string column, shown only outside archive mode.
                // ActivateOnly lets the cell take focus and be clicked without its text being
                // editable. Equal MinWidth and MaxWidth of 50 fix its width.
                col++;
                if (!band.Columns.Exists("NotatText")) band.Columns.Add("NotatText");
                band.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                band.Columns["NotatText"].DataType = typeof(string);
                band.Columns["NotatText"].Hidden = false;
                band.Columns["NotatText"].Header.VisiblePosition = col;
                band.Columns["NotatText"].Header.Caption = "Notat";
                band.Columns["NotatText"].Width = 50;
                band.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                band.Columns["NotatText"].TabStop = false;
                band.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["NotatText"].MinWidth = 50;
                band.Columns["NotatText"].MaxWidth = 50;
            }

            // The batch ("B") and serial-number ("S") columns depend only on the license flag, not
            // on is_archive, so archived orders still show them. They take two consecutive
            // positions after the note column.
            if (LicenseUtils.ModBatchSerie)
            {
                //batches
                col++;
                if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");
                band.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                band.Columns["BatchNoText"].DataType = typeof(string);
                band.Columns["BatchNoText"].Hidden = false;
                band.Columns["BatchNoText"].Header.VisiblePosition = col;
                band.Columns["BatchNoText"].Header.Caption = "B";
                band.Columns["BatchNoText"].Width = 50;
                band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                band.Columns["BatchNoText"].TabStop = false;
                band.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["BatchNoText"].MinWidth = 50;
                band.Columns["BatchNoText"].MaxWidth = 50;

                //serienumre
                col++;
                if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");
                band.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
                band.Columns["SerieNrText"].DataType = typeof(string);
                band.Columns["SerieNrText"].Hidden = false;
                band.Columns["SerieNrText"].Header.VisiblePosition = col;
                band.Columns["SerieNrText"].Header.Caption = "S";
                band.Columns["SerieNrText"].Width = 50;
                band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                band.Columns["SerieNrText"].TabStop = false;
                band.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                band.Columns["SerieNrText"].MinWidth = 50;
                band.Columns["SerieNrText"].MaxWidth = 50;
            }

            // This block only tightens widths on the button columns added at the start. The delete
            // button is fixed at 20 pixels, while the drag handle has only a minimum, so it can be
            // widened.
            if (!is_archive)
            {
                band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
                band.Columns["DeleteButton"].MinWidth = 20;
                band.Columns["DeleteButton"].MaxWidth = 20;

                band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
                band.Columns["DragButton"].MinWidth = 20;
            }

            // LinieNr gets a position after every visible column but stays hidden. Its Ascending
            // sort indicator orders the rows by line number. Every other column has sorting
            // disabled, so clicking a header cannot reorder the lines.
            col++;

            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 100;
            band.Columns["LinieNr"].Header.VisiblePosition = col;
            band.Columns["LinieNr"].Hidden = true;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Limit the row selection style to one row at a time...
            layout.Override.SelectTypeRow = SelectType.Single;

            //Make editable cells always enter in edit mode after clicking clicking the first time
            layout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            // This shared helper runs after the overrides above, so any setting it makes on
            // gridLines takes effect last. It is passed the same EditAndSelectText click action
            // set on the line before.
            ultragrid.set_grid_override_settings(gridLines, true, true,true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
            // With the prompt off, the grid itself asks for no confirmation when rows are deleted.
            gridLines.DisplayLayout.ShowDeleteRowsPrompt = false;

        }//end grid_sales_lines_InitializeLayout

        
    }
}
