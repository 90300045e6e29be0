/*
 * Sets up the sales-order line grid each time it initializes its layout. It first registers three
 * drop-down value lists on the layout, then walks band 0's columns in a fixed order, giving each a
 * caption, width limits, alignment and an on-screen position. A running counter assigns the
 * positions, so columns that are shown only under a sales setting or a licence module flag leave
 * no gap when they are off. The location and dimension lists are filled from dt_Location and
 * dt_Dimesions, so those tables must be loaded before the grid binds. Grid-wide selection, click
 * and delete behaviour is set last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;
using GemBox.Spreadsheet;

namespace Landaro.ImportDef.Forms
{
    public partial class ImportSalesOrder : Form
    {
        /// <summary>
        /// Handler for the grid's InitializeLayout event. It takes value lists and band columns
        /// from e.Layout but writes several display settings through GridFileList.DisplayLayout
        /// directly, so it assumes the event comes from that grid. Value lists and unbound columns
        /// are added only when missing, so the handler can run again on rebinding without creating
        /// duplicates.
        /// </summary>
        void GridFileList_InitializeLayout_SalesOrdre(
            Object sender,
           Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout =
                e.Layout;
            Infragistics.Win.ValueList value_list_linetype;
            // The list is keyed by name on the layout. Creating it only when absent avoids a
            // duplicate key on a second initialization, and it also means the items below are not
            // rebuilt on later runs.
            if (!layout.ValueLists.Exists("ValueListType"))
            {

                value_list_linetype = layout.ValueLists.Add("ValueListType");

                // The codes 0, 1 and 2 are what the LinieType cell stores; the texts are only what
                // the user sees, so a line holding 1 displays as "Vare".
                value_list_linetype.ValueListItems.Add(0, "Tekst");
                value_list_linetype.ValueListItems.Add(1, "Vare");
                value_list_linetype.ValueListItems.Add(2, "Finans");

            }


            #region "l_vl_location"
            Infragistics.Win.ValueList l_vl_location;

            // Built only once per layout, so rows added to dt_Location after this first build do
            // not show in the drop-down unless the list is removed and recreated.
            if (!layout.ValueLists.Exists("Vl_location"))
            {

                l_vl_location = layout.ValueLists.Add("Vl_location");
                
                foreach (DataRow row in dt_Location.Rows)
                {
                    // Each location's id becomes the stored value and its LocationName, converted
                    // to a string, becomes the shown text.
                    l_vl_location.ValueListItems.Add(row["id"], Convert.ToString(row["LocationName"]));
                }

        }
            #endregion

            #region "l_vl_dimension"
            Infragistics.Win.ValueList l_vl_dimension;

            // Same pattern as the location list: it is created once under the key "Vl_Dimension",
            // with each dimension row's id stored and its Value column shown.
            if (!layout.ValueLists.Exists("Vl_Dimension"))
            {

                l_vl_dimension = layout.ValueLists.Add("Vl_Dimension");

                foreach (DataRow row in dt_Dimesions.Rows)
                {
                    l_vl_dimension.ValueListItems.Add(row["id"], Convert.ToString(row["Value"]));
                }

            }
            #endregion

            #region "Layout & Columns"
            //////////////////// layout & Columns /////////////////////////////
            int VisiblePosition = 0;

            
            GridFileList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            // Row selectors are switched on, and their header is drawn fully opaque instead of
            // with the theme's transparency.
            GridFileList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridFileList.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha
                = Infragistics.Win.Alpha.Opaque;

            // Tab moves from cell to cell within the grid during line entry.
            GridFileList.DisplayLayout.TabNavigation =
                Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;

            // All column settings below apply to the root band only; any child bands keep their
            // defaults.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = layout.Bands[0];
            
           // Without master status every column is hidden first, so only the columns explicitly
           // unhidden below are visible. With master status, columns not named below keep whatever
           // visibility they already had.
           if( GlobalVar.MasterInfo.MasterStatus==false)
              {
                for(int i=0;i< band.Columns.Count ;i++)
                {
                    band.Columns[i].Hidden = true;
                }
              }

            // The counter is bumped before each column, so the first column gets position 1. With
            // every optional column off, Antal lands at 6, Pris at 7, RabatPct at 8, Ialt at 9 and
            // LinieNr at 10.
            VisiblePosition = VisiblePosition + 1;
                band.Columns["came_from"].Header.Caption = "Debitor";
                band.Columns["came_from"].Width = 85;
                band.Columns["came_from"].Header.VisiblePosition = VisiblePosition;
                band.Columns["came_from"].Hidden = false;
                band.Columns["came_from"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["came_from"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                // FormattedText renders the cell as formatted text, and the cell tip lets the user
                // read a value that the 80 to 85 pixel column cuts off.
                band.Columns["came_from"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["came_from"].TipStyleCell =
                    Infragistics.Win.UltraWinGrid.TipStyle.Show;

                band.Columns["came_from"].MinWidth = 80;
                band.Columns["came_from"].MaxWidth = 85;

                VisiblePosition = VisiblePosition + 1;
                // The delivery date is centred and kept between 80 and 85 pixels wide.
                band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
                band.Columns["LeveringsDato"].Width = 85;
                band.Columns["LeveringsDato"].Header.VisiblePosition = VisiblePosition;
                band.Columns["LeveringsDato"].Hidden = false;
                band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                
                band.Columns["LeveringsDato"].MinWidth = 80;
                band.Columns["LeveringsDato"].MaxWidth = 85;

                VisiblePosition = VisiblePosition + 1;
                band.Columns["LinieType"].Header.Caption = "Linietype";
                band.Columns["LinieType"].Width = 60;
                band.Columns["LinieType"].Header.VisiblePosition = VisiblePosition;
                band.Columns["LinieType"].Hidden = false;
                band.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // Binding the column to "ValueListType" with the DropDownList style limits entry
                // to the three line types. A cleared cell is stored as an empty string and drawn
                // as a single space.
                band.Columns["LinieType"].ValueList = layout.ValueLists["ValueListType"];
                band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                band.Columns["LinieType"].NullText = " ";
                band.Columns["LinieType"].Style =
                        Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                band.Columns["LinieType"].MinWidth = 55;
                band.Columns["LinieType"].MaxWidth = 60;

                VisiblePosition = VisiblePosition + 1;
                band.Columns["VareNr"].Header.Caption = "Nummer";
                band.Columns["VareNr"].Width = 120;
                band.Columns["VareNr"].Header.VisiblePosition = VisiblePosition;
                band.Columns["VareNr"].Hidden = false;
                band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // Clearing the value list keeps the number a free-text cell, even if a list was
                // attached to it earlier.
                band.Columns["VareNr"].ValueList = null;
                band.Columns["VareNr"].MinWidth = 100;
                band.Columns["VareNr"].MaxWidth = 150;

                VisiblePosition = VisiblePosition + 1;
                band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
                band.Columns["Betegnelse"].Width = 210;
                band.Columns["Betegnelse"].Header.VisiblePosition = VisiblePosition;
                band.Columns["Betegnelse"].Hidden = false;
                band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

                band.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

                band.Columns["Betegnelse"].TipStyleCell =
                    Infragistics.Win.UltraWinGrid.TipStyle.Show;
                band.Columns["Betegnelse"].MinWidth = 180;
                band.Columns["Betegnelse"].MaxWidth = 250;

                VisiblePosition = VisiblePosition + 1;
                band.Columns["Antal"].Header.Caption = "Antal";
                band.Columns["Antal"].Width = 100;
                band.Columns["Antal"].Header.VisiblePosition = VisiblePosition;
                band.Columns["Antal"].Hidden = false;
                band.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                // Shared numeric formatting helper. Every numeric column in this method passes
                // false except Ialt, which passes true.
                Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Antal"], false);

                // Equal minimum and maximum widths fix the quantity column at 100 pixels, so the
                // user cannot resize it.
                band.Columns["Antal"].MinWidth = 100;
                band.Columns["Antal"].MaxWidth = 100;

            // An optional column uses up a position only when its setting is on. For example, with
            // location off and dimensions on, Dim takes position 7 right after Antal.
            if (sales_settings.location_field)
                {
                    VisiblePosition = VisiblePosition + 1;
                    band.Columns["Lokation"].Header.Caption = "Lagersted";
                    band.Columns["Lokation"].Width = 80;
                    band.Columns["Lokation"].Header.VisiblePosition = VisiblePosition;
                    band.Columns["Lokation"].Hidden = false;
                    band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    // The cell stores a location id from dt_Location and shows the matching
                    // LocationName through the list built above.
                    band.Columns["Lokation"].ValueList = layout.ValueLists["Vl_location"];
                    band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                    band.Columns["Lokation"].NullText = " ";


                    band.Columns["Lokation"].MinWidth = 70;
                    band.Columns["Lokation"].MaxWidth = 90;
                }
                // Both the sales setting and the dimension licence module must be on. If either is
                // false the column is left untouched, so without master status it stays hidden
                // from the loop above.
                if (sales_settings.dimensions_field && LicenseUtils.ModDim)
                {
                    VisiblePosition = VisiblePosition + 1;
                    band.Columns["Dim"].Header.Caption = "Dim";
                    band.Columns["Dim"].Width = 80;
                    band.Columns["Dim"].Header.VisiblePosition = VisiblePosition;
                    band.Columns["Dim"].Hidden = false;
                    band.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    band.Columns["Dim"].ValueList = layout.ValueLists["Vl_Dimension"];
                    band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                    band.Columns["Dim"].NullText = " ";


                    band.Columns["Dim"].MinWidth = 70;
                    band.Columns["Dim"].MaxWidth = 90;
                }
                if (sales_settings.cost_price)
                {

                    VisiblePosition = VisiblePosition + 1;
                    // The caption carries the active standard currency, for example "Kostpris
                    // (DKK)" when GlobalVar.ActiveStdValuta is "DKK"; the list price caption below
                    // follows the same rule.
                    band.Columns["VareKøbsPris"].Header.Caption =
                    "Kostpris (" + GlobalVar.ActiveStdValuta + ")";
                    band.Columns["VareKøbsPris"].Width = 100;
                    band.Columns["VareKøbsPris"].Header.VisiblePosition = VisiblePosition;
                    band.Columns["VareKøbsPris"].Hidden = false;

                    Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["VareKøbsPris"], false);

                    band.Columns["VareKøbsPris"].MinWidth = 80;
                    band.Columns["VareKøbsPris"].MaxWidth = 100;
                }
                if (sales_settings.list_price)
                {
                    VisiblePosition = VisiblePosition + 1;
                    band.Columns["list_price"].Header.Caption =
                        "Listepris (" + GlobalVar.ActiveStdValuta + ")";
                    band.Columns["list_price"].Width = 100;
                    band.Columns["list_price"].Header.VisiblePosition = VisiblePosition;
                    band.Columns["list_price"].Hidden = false;
                    Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["list_price"], false);

                    band.Columns["list_price"].MinWidth = 80;
                    band.Columns["list_price"].MaxWidth = 100;
                }
                // Like Dim, the margin column needs both its sales setting and its licence module
                // to be on.
                if (sales_settings.avance && LicenseUtils.ModAvance)
                {

                    VisiblePosition = VisiblePosition + 1;
                    band.Columns["Avance"].Header.Caption = "Avance %";
                    band.Columns["Avance"].Width = 100;
                    band.Columns["Avance"].Header.VisiblePosition = VisiblePosition;
                    band.Columns["Avance"].Hidden = false;
                    band.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
                    Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Avance"], false);

                    band.Columns["Avance"].MinWidth = 80;
                    band.Columns["Avance"].MaxWidth = 100;
                }

                // Pris, RabatPct and Ialt always follow the optional price columns, so their
                // positions move up by one for each optional column that is switched on.
                VisiblePosition = VisiblePosition + 1;
                band.Columns["Pris"].Header.Caption = "Pris";
                band.Columns["Pris"].Width = 100;
                band.Columns["Pris"].Header.VisiblePosition = VisiblePosition;
                band.Columns["Pris"].Hidden = false;
                Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["Pris"], false);

                band.Columns["Pris"].MinWidth = 80;
                band.Columns["Pris"].MaxWidth = 100;

                VisiblePosition = VisiblePosition + 1;
                band.Columns["RabatPct"].Header.Caption = "Rabat %";
                band.Columns["RabatPct"].Width = 100;
                band.Columns["RabatPct"].Header.VisiblePosition = VisiblePosition;
                band.Columns["RabatPct"].Hidden = false;
                Landaro.Utilities.GridValues.amount_decimal_column(band.Columns["RabatPct"], false);

                band.Columns["RabatPct"].MinWidth = 80;
                band.Columns["RabatPct"].MaxWidth = 100;

                VisiblePosition = VisiblePosition + 1;
                band.Columns["Ialt"].Header.Caption = "I alt";
                band.Columns["Ialt"].Width = 100;
                band.Columns["Ialt"].Header.VisiblePosition = VisiblePosition;
                band.Columns["Ialt"].Hidden = false;
                // ActivateOnly lets the user focus and select the total without being able to edit
                // it.
                band.Columns["Ialt"].CellActivation =
                Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                GridValues.amount_decimal_column(band.Columns["Ialt"], true);

                band.Columns["Ialt"].MinWidth = 80;
                band.Columns["Ialt"].MaxWidth = 100;

            // When enabled, the unit column sits after the total, behind every price column.
            if (sales_settings.line_column_unit)
            {

                VisiblePosition = VisiblePosition + 1;
                band.Columns["Enhed"].Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = VisiblePosition;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;


                band.Columns["Enhed"].MinWidth = 70;
                band.Columns["Enhed"].MaxWidth = 80;
            }
            #region "serienr vares"
            // The batch and serial columns are unbound, so they are added to the band when
            // missing. The Exists checks keep a repeated layout initialization from adding a
            // second column under the same key.
            if (LicenseUtils.ModBatchSerie)
            {
                VisiblePosition = VisiblePosition + 1;
                if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");

                // The added column becomes a plain, non-editable string cell. Equal minimum and
                // maximum fix it at 50 pixels, which the one-letter caption "B" fits.
                band.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["BatchNoText"].DataType = typeof(System.String);
                band.Columns["BatchNoText"].Hidden = false;
                band.Columns["BatchNoText"].Header.VisiblePosition = VisiblePosition;
                band.Columns["BatchNoText"].Header.Caption = "B";
                band.Columns["BatchNoText"].Width = 50;
                band.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns["BatchNoText"].MinWidth = 50;
                band.Columns["BatchNoText"].MaxWidth = 50;

                VisiblePosition = VisiblePosition + 1;
                // Set up the same way as the batch column, but with caption "S" and the next
                // position.
                if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");
                band.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                band.Columns["SerieNrText"].DataType = typeof(System.String);
                band.Columns["SerieNrText"].Hidden = false;
                band.Columns["SerieNrText"].Header.VisiblePosition = VisiblePosition;
                band.Columns["SerieNrText"].Header.Caption = "S";
                band.Columns["SerieNrText"].Width = 50;
                band.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                band.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                band.Columns["SerieNrText"].MinWidth = 50;
                band.Columns["SerieNrText"].MaxWidth = 50;

            }
            #endregion

            // LinieNr still takes a position even though it stays hidden, so if it is shown it
            // sits after every other configured column. Setting SortIndicator to None clears any
            // sort marker on it.
            VisiblePosition = VisiblePosition + 1;
                band.Columns["LinieNr"].Header.Caption = "LinieNr";
                band.Columns["LinieNr"].Width = 100;
                band.Columns["LinieNr"].Header.VisiblePosition = VisiblePosition;
                band.Columns["LinieNr"].Hidden = true;
                band.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                band.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                band.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
            #endregion "Layout & Columns"

            // Single-row selection and edit-and-select on click are set on the event's layout
            // before the shared helper runs.
            layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;

            // The helper runs after the two overrides above and is given RowSelect as a click
            // action. Anything it writes to the same override settings replaces the values just
            // set.
            Landaro.Functions.ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect);

            // Rows are deleted without the grid's confirmation prompt.
            GridFileList.DisplayLayout.ShowDeleteRowsPrompt = false;
        }
    }
}
