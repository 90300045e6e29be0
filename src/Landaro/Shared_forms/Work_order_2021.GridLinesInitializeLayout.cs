/*
 * Builds the column layout of the GridLines grid on this form. Every column in the first band is
 * hidden, has sorting turned off and is kept out of the column chooser. A fixed sequence of
 * columns is then shown, some only when a workorder_settings flag (and for a few a LicenseUtils
 * flag) is on, and unbound note, batch, series and button columns are added when they are missing.
 * A running column_position counter gives each shown column the next visible position, so a column
 * switched off leaves no gap. After the built layout is captured as bytes, sel_displaylayout is
 * called and the grid's visible column keys are compared with the captured ones; any difference
 * deletes the stored layout, reruns this method and writes an empty layout back. The amount
 * columns then get decimal formatting, and the product, dimension and location dropdowns are
 * bound.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// The method can call itself once it finds a layout mismatch, so each step is written to
        /// be repeatable: value lists and unbound columns are only added when they do not exist
        /// yet, and every other setting is simply assigned again.
        /// </summary>
        private void GridLinesInitializeLayout()
        {
            // The layout object is kept for the value lists, the Override settings and the column
            // comparison; the per-column work goes through band 0 below.
            Infragistics.Win.UltraWinGrid.UltraGridLayout disp_layout = GridLines.DisplayLayout;

            //Data layout
            if (!disp_layout.ValueLists.Exists("ValueListType"))
            {
                // The Exists check keeps a second run (for example the nested call further down)
                // from adding a value list under a key that is already taken.
                Infragistics.Win.ValueList valueList1 = disp_layout.ValueLists.Add("ValueListType");
                // Items map the stored values 0 and 1 to display texts, so the LinieType cells
                // show text while the underlying data keeps the numeric code.
                valueList1.ValueListItems.Add((object)0, "Tekst");
                valueList1.ValueListItems.Add((object)1, "Vare");
            }


            // Starts at 0 and is incremented before each shown column is placed, so the first
            // shown column gets position 1. With every optional setting off, the order is
            // LeveringsDato 1, LinieType 2, VareNr 3, Betegnelse 4, Antal 5, PrisRV 6, RabatPct 7,
            // IaltRV 8, NotatText 9, RemarkButton 10, DeleteButton 11, DragButton 12 and LinieNr
            // 13.
            int column_position = 0;
            // Only band 0 is configured, and every column name used below must exist in it. The
            // unbound columns NotatText, BatchNoText, SerieNrText, RemarkButton, DeleteButton and
            // DragButton are the only ones this code adds when missing.
            Infragistics.Win.UltraWinGrid.UltraGridBand bandGrid_dispLayout = disp_layout.Bands[0];
            // Hidden columns are numbered from 1001 upward, so they always sit after the visible
            // positions, which stay far below 1000.
            int visiblepos;
            //HIDE all Columns
            visiblepos = 1000;
            // Runs over every column of the band, bound or unbound, and does nothing on a band
            // with no columns. Each section below shows its own column again, so any column not
            // named later stays hidden.
            for (int i = 0; i <= bandGrid_dispLayout.Columns.Count - 1; i++)
            {
                bandGrid_dispLayout.Columns[i].Hidden = true;
                // Each column in turn is passed to Landaro.Utilities.GridFilter.@default before
                // its other defaults are set.
                Landaro.Utilities.GridFilter.@default = bandGrid_dispLayout.Columns[i];
                bandGrid_dispLayout.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                // The increment happens inside the assignment, so the first column gets 1001, the
                // second 1002, and so on.
                bandGrid_dispLayout.Columns[i].Header.VisiblePosition = visiblepos = visiblepos + 1;
                bandGrid_dispLayout.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                bandGrid_dispLayout.Columns[i].MinWidth = 20;
                // AllowEdit is the default for every column; later sections lower it to NoEdit,
                // ActivateOnly or Disabled where a column must not be typed into.
                bandGrid_dispLayout.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }


            //Linedate initialize layout */

            column_position += 1;
            // From here on each section raises column_position first and then uses it as the
            // header's VisiblePosition, so the order of the sections is the left-to-right order of
            // the grid.
            bandGrid_dispLayout.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            bandGrid_dispLayout.Columns["LeveringsDato"].Width = 90;
            bandGrid_dispLayout.Columns["LeveringsDato"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["LeveringsDato"].Hidden = false;
            bandGrid_dispLayout.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // DateWithoutDropDown edits the date as text without a calendar drop-down.
            bandGrid_dispLayout.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithoutDropDown;

            bandGrid_dispLayout.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Tab stops are not fixed here; each shown column reads its own *_tab flag from
            // workorder_settings, so the tab order can be changed by configuration alone.
            bandGrid_dispLayout.Columns["LeveringsDato"].TabStop = Landaro.Parameters.workorder_settings.linedate_field_tab;



            //Linietype initialize layout */

            column_position += 1;
            bandGrid_dispLayout.Columns["LinieType"].Header.Caption = "Linietype";
            bandGrid_dispLayout.Columns["LinieType"].Width = 80;
            bandGrid_dispLayout.Columns["LinieType"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["LinieType"].Hidden = false;
            bandGrid_dispLayout.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Binds the list created at the top of the method. The column then shows the item text
            // for the stored codes 0 and 1.
            bandGrid_dispLayout.Columns["LinieType"].ValueList = disp_layout.ValueLists["ValueListType"];
            // A cleared cell is stored as an empty string and drawn as a single space instead of a
            // null marker.
            bandGrid_dispLayout.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            bandGrid_dispLayout.Columns["LinieType"].NullText = " ";

            bandGrid_dispLayout.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // DropDownList forces the value to come from the list, so LinieType can only hold one
            // of the list's items or the empty value.
            bandGrid_dispLayout.Columns["LinieType"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            bandGrid_dispLayout.Columns["LinieType"].TabStop = Landaro.Parameters.workorder_settings.linetype_field_tab;



            //Varenr Header initialize layout */

            column_position += 1;
            // VareNr gets no Style or ValueList here; both are set at the end of the method, after
            // the saved layout has been handled, depending on wo_product_lines_auto_complete.
            bandGrid_dispLayout.Columns["VareNr"].Header.Caption = "Nummer";
            bandGrid_dispLayout.Columns["VareNr"].Width = 150;
            bandGrid_dispLayout.Columns["VareNr"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["VareNr"].Hidden = false;
            bandGrid_dispLayout.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandGrid_dispLayout.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;


            //Header_Lineedit_Text initialize layout */

            column_position += 1;
            bandGrid_dispLayout.Columns["Betegnelse"].Header.Caption = "Tekst";
            bandGrid_dispLayout.Columns["Betegnelse"].Width = 250;
            bandGrid_dispLayout.Columns["Betegnelse"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["Betegnelse"].Hidden = false;
            bandGrid_dispLayout.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandGrid_dispLayout.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // FormattedText renders the cell value as formatted text rather than plain text.
            bandGrid_dispLayout.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            bandGrid_dispLayout.Columns["Betegnelse"].TabStop = Landaro.Parameters.workorder_settings.description_field_tab;




            //Note Header initialize layout */

            if (Landaro.Parameters.workorder_settings.line_column_note)
            {
                column_position += 1;
                bandGrid_dispLayout.Columns["note"].Header.Caption = "Intern note";
                bandGrid_dispLayout.Columns["note"].Width = 150;
                bandGrid_dispLayout.Columns["note"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["note"].Hidden = false;
                bandGrid_dispLayout.Columns["note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                bandGrid_dispLayout.Columns["note"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                bandGrid_dispLayout.Columns["note"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                bandGrid_dispLayout.Columns["note"].TabStop = Landaro.Parameters.workorder_settings.line_column_note_tab;
            }


            //Antal Header initialize layout */

            column_position += 1;
            bandGrid_dispLayout.Columns["Antal"].Header.Caption = "Antal";
            bandGrid_dispLayout.Columns["Antal"].Width = 100;
            bandGrid_dispLayout.Columns["Antal"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["Antal"].Hidden = false;

            bandGrid_dispLayout.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["Antal"].TabStop = Landaro.Parameters.workorder_settings.quantity_field_tab;


            //Dimensions Header initialize layout */

            if (Landaro.Parameters.workorder_settings.dimensions_field && Landaro.Utilities.LicenseUtils.Dimensions)
            {
                column_position += 1;
                bandGrid_dispLayout.Columns["Dim"].Header.Caption = "Dim";
                bandGrid_dispLayout.Columns["Dim"].Width = 90;
                bandGrid_dispLayout.Columns["Dim"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["Dim"].Hidden = false;
                bandGrid_dispLayout.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                // cbDim is a form member used as the column's value list. With DropDownList style,
                // only its entries or the empty value can be chosen.
                bandGrid_dispLayout.Columns["Dim"].ValueList = cbDim;
                bandGrid_dispLayout.Columns["Dim"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                bandGrid_dispLayout.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                bandGrid_dispLayout.Columns["Dim"].NullText = " ";

                bandGrid_dispLayout.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                bandGrid_dispLayout.Columns["Dim"].TabStop = Landaro.Parameters.workorder_settings.dimensions_field_tab;

            }



            //Unit Header initialize layout */
            if (Landaro.Parameters.workorder_settings.line_column_unit)
            {
                column_position += 1;
                bandGrid_dispLayout.Columns["Enhed"].Header.Caption = "Enhed";
                bandGrid_dispLayout.Columns["Enhed"].Width = 100;
                bandGrid_dispLayout.Columns["Enhed"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["Enhed"].Hidden = false;
                bandGrid_dispLayout.Columns["Enhed"].TabStop = Landaro.Parameters.workorder_settings.line_column_unit_tab;
                bandGrid_dispLayout.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                bandGrid_dispLayout.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                bandGrid_dispLayout.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

                bandGrid_dispLayout.Columns["Enhed"].TabStop = Landaro.Parameters.workorder_settings.line_column_unit_tab;

            }

            //location Header initialize layout */
            if (Landaro.Parameters.workorder_settings.location_field)
            {

                column_position += 1;
                bandGrid_dispLayout.Columns["Lokation"].Header.Caption = "Lagersted";
                bandGrid_dispLayout.Columns["Lokation"].Width = 100;
                bandGrid_dispLayout.Columns["Lokation"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["Lokation"].Hidden = false;
                bandGrid_dispLayout.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                bandGrid_dispLayout.Columns["Lokation"].ValueList = cb_inven_locations;
                bandGrid_dispLayout.Columns["Lokation"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
                bandGrid_dispLayout.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                bandGrid_dispLayout.Columns["Lokation"].NullText = " ";

                bandGrid_dispLayout.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                bandGrid_dispLayout.Columns["Lokation"].TabStop = Landaro.Parameters.workorder_settings.location_field_tab;
            }




            // cost price initialize layout */
            if (Landaro.Parameters.workorder_settings.cost_price)
            {
                column_position += 1;
                bandGrid_dispLayout.Columns["VareKøbsPris"].Header.Caption = "Kostpris";
                bandGrid_dispLayout.Columns["VareKøbsPris"].Width = 100;
                bandGrid_dispLayout.Columns["VareKøbsPris"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["VareKøbsPris"].Hidden = false;
                bandGrid_dispLayout.Columns["VareKøbsPris"].TabStop = Landaro.Parameters.workorder_settings.cost_price_tab;

                bandGrid_dispLayout.Columns["VareKøbsPris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }



            //List_price initialize layout */
            if (Landaro.Parameters.workorder_settings.list_price)
            {
                column_position += 1;
                bandGrid_dispLayout.Columns["list_price"].Header.Caption = "Listepris";
                bandGrid_dispLayout.Columns["list_price"].Width = 100;
                bandGrid_dispLayout.Columns["list_price"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["list_price"].Hidden = false;

                bandGrid_dispLayout.Columns["list_price"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                bandGrid_dispLayout.Columns["list_price"].TabStop = Landaro.Parameters.workorder_settings.list_price_tab;
            }




            // avance cost initialize layout */
            if (Landaro.Parameters.workorder_settings.avance && Landaro.Utilities.LicenseUtils.Avance)
            {
                column_position += 1;
                bandGrid_dispLayout.Columns["Avance"].Header.Caption = "Avance %";
                bandGrid_dispLayout.Columns["Avance"].Width = 100;
                bandGrid_dispLayout.Columns["Avance"].Header.VisiblePosition = column_position;
                bandGrid_dispLayout.Columns["Avance"].Hidden = false;

                bandGrid_dispLayout.Columns["Avance"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                bandGrid_dispLayout.Columns["Avance"].TabStop = Landaro.Parameters.workorder_settings.avance_tab;
                // The grid keeps Avance values between -100 and 100000; values outside this range
                // are rejected when entered.
                bandGrid_dispLayout.Columns["Avance"].MinValue = -100;
                bandGrid_dispLayout.Columns["Avance"].MaxValue = 100000;
            }



            // final_sales_Price initialize layout */
            column_position += 1;
            // The caption carries the form's DisplayCurrency; for example, if DisplayCurrency is
            // "EUR", the header reads "Pris (EUR)".
            bandGrid_dispLayout.Columns["PrisRV"].Header.Caption = "Pris (" + DisplayCurrency + ")";
            bandGrid_dispLayout.Columns["PrisRV"].Width = 100;
            bandGrid_dispLayout.Columns["PrisRV"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["PrisRV"].Hidden = false;
            bandGrid_dispLayout.Columns["PrisRV"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;

            bandGrid_dispLayout.Columns["PrisRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // The price can't be set below 0, while the discount below may go negative.
            bandGrid_dispLayout.Columns["PrisRV"].MinValue = 0;



            // Discount % initialize layout */
            column_position += 1;
            bandGrid_dispLayout.Columns["RabatPct"].Header.Caption = "Rabat %";
            bandGrid_dispLayout.Columns["RabatPct"].Width = 80;
            bandGrid_dispLayout.Columns["RabatPct"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["RabatPct"].Hidden = false;

            bandGrid_dispLayout.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["RabatPct"].TabStop = Landaro.Parameters.workorder_settings.discount_field_tab;
            // Decimal bounds match the column's percentage range of -100.00 to 100.00.
            bandGrid_dispLayout.Columns["RabatPct"].MinValue = -100.00m;
            bandGrid_dispLayout.Columns["RabatPct"].MaxValue = 100.00m;


            // Ialt initialize layout */
            column_position += 1;
            // Always shown, never a tab stop, right-aligned and formatted with a thousands group
            // and two decimals; 1234.5 is displayed as 1,234.50, with the separators taken from
            // the current culture.
            bandGrid_dispLayout.Columns["IaltRV"].Header.Caption = "I alt (" + DisplayCurrency + ")";
            bandGrid_dispLayout.Columns["IaltRV"].Width = 120;
            bandGrid_dispLayout.Columns["IaltRV"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["IaltRV"].Hidden = false;

            bandGrid_dispLayout.Columns["IaltRV"].TabStop = false;
            bandGrid_dispLayout.Columns["IaltRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandGrid_dispLayout.Columns["IaltRV"].Format = "#,##0.00";
            bandGrid_dispLayout.Columns["IaltRV"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            bandGrid_dispLayout.Columns["IaltRV"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;



            /* NoteText initialize layout */
            column_position = column_position + 1;
            // NotatText is not part of the bound data, so it is added as an unbound column on
            // first use. The Exists check keeps a rerun from adding it twice.
            if (!(bandGrid_dispLayout.Columns.Exists("NotatText")))
            {
                bandGrid_dispLayout.Columns.Add("NotatText");
            }
            bandGrid_dispLayout.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            bandGrid_dispLayout.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            // Unbound columns have no type from a data source, so DataType is set explicitly to
            // string.
            bandGrid_dispLayout.Columns["NotatText"].DataType = typeof(string);
            bandGrid_dispLayout.Columns["NotatText"].Hidden = false;
            bandGrid_dispLayout.Columns["NotatText"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["NotatText"].Header.Caption = "Notat";
            bandGrid_dispLayout.Columns["NotatText"].Width = 50;
            bandGrid_dispLayout.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            bandGrid_dispLayout.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            bandGrid_dispLayout.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["NotatText"].TabStop = false;
            bandGrid_dispLayout.Columns["NotatText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            //BatchNoText initialize layout (only if user has the license and column is set in workorder_settings) 
            if (Landaro.Utilities.LicenseUtils.BatchSerie)
            {
                if (Landaro.Parameters.workorder_settings.batch_no_field)
                {
                    column_position += 1;
                    if (!(bandGrid_dispLayout.Columns.Exists("BatchNoText")))
                    {
                        bandGrid_dispLayout.Columns.Add("BatchNoText");
                    }
                    bandGrid_dispLayout.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    bandGrid_dispLayout.Columns["BatchNoText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                    bandGrid_dispLayout.Columns["BatchNoText"].DataType = typeof(string);
                    bandGrid_dispLayout.Columns["BatchNoText"].Hidden = false;
                    bandGrid_dispLayout.Columns["BatchNoText"].Header.VisiblePosition = column_position;
                    bandGrid_dispLayout.Columns["BatchNoText"].Header.Caption = "Batch";
                    bandGrid_dispLayout.Columns["BatchNoText"].Width = 50;
                    bandGrid_dispLayout.Columns["BatchNoText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // NoEdit lets the cell be activated but not typed into, unlike NotatText,
                    // which is disabled outright. Its TabStop comes from a setting.
                    bandGrid_dispLayout.Columns["BatchNoText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    bandGrid_dispLayout.Columns["BatchNoText"].TabStop = Landaro.Parameters.workorder_settings.batch_no_field_tab;
                    bandGrid_dispLayout.Columns["BatchNoText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    // MinWidth matches the width of 50, so the column can't be dragged narrower
                    // than its starting size.
                    bandGrid_dispLayout.Columns["BatchNoText"].MinWidth = 50;
                    bandGrid_dispLayout.Columns["BatchNoText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                }
                if (Landaro.Parameters.workorder_settings.serie_no_field)
                {
                    //Serie_No initialize layout * if license and setting.

                    column_position += 1;
                    if (!(bandGrid_dispLayout.Columns.Exists("SerieNrText")))
                    {
                        bandGrid_dispLayout.Columns.Add("SerieNrText");
                    }
                    bandGrid_dispLayout.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                    bandGrid_dispLayout.Columns["SerieNrText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
                    bandGrid_dispLayout.Columns["SerieNrText"].DataType = typeof(string);
                    bandGrid_dispLayout.Columns["SerieNrText"].Hidden = false;
                    bandGrid_dispLayout.Columns["SerieNrText"].Header.VisiblePosition = column_position;
                    bandGrid_dispLayout.Columns["SerieNrText"].Header.Caption = "Serie";
                    bandGrid_dispLayout.Columns["SerieNrText"].Width = 50;
                    bandGrid_dispLayout.Columns["SerieNrText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // Same pattern as the batch column: an unbound string column that can be
                    // activated but not edited.
                    bandGrid_dispLayout.Columns["SerieNrText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    bandGrid_dispLayout.Columns["SerieNrText"].TabStop = Landaro.Parameters.workorder_settings.serie_no_field_tab;
                    bandGrid_dispLayout.Columns["SerieNrText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    bandGrid_dispLayout.Columns["SerieNrText"].MinWidth = 50;
                    bandGrid_dispLayout.Columns["SerieNrText"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
                }
            }


            /*----------------------------------------------------------------------Button Controls--------------------------------------------------*/

            /* Remark Button to open the remark popup form */
            column_position += 1;
            if (!(bandGrid_dispLayout.Columns.Exists("RemarkButton")))
            {
                bandGrid_dispLayout.Columns.Add("RemarkButton");
            }
            // Button style draws the cell as a button. ActivateOnly below lets it be clicked
            // without its text being edited.
            bandGrid_dispLayout.Columns["RemarkButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            bandGrid_dispLayout.Columns["RemarkButton"].Hidden = false;
            bandGrid_dispLayout.Columns["RemarkButton"].Header.VisiblePosition = column_position;
            // An empty caption and width 20 leave room for the image only; the same image is set
            // as the cell image and as the button background.
            bandGrid_dispLayout.Columns["RemarkButton"].Header.Caption = "";
            bandGrid_dispLayout.Columns["RemarkButton"].Width = 20;
            bandGrid_dispLayout.Columns["RemarkButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            bandGrid_dispLayout.Columns["RemarkButton"].TabStop = false;
            bandGrid_dispLayout.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["RemarkButton"].MinWidth = 20;
            bandGrid_dispLayout.Columns["RemarkButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            bandGrid_dispLayout.Columns["RemarkButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["RemarkButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.popup_remark;
            bandGrid_dispLayout.Columns["RemarkButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.popup_remark;

            /* Delete Button to delete the Line */
            column_position += 1;
            // The delete column is built the same way as the remark button, with a different
            // image.
            if (!(bandGrid_dispLayout.Columns.Exists("DeleteButton")))
            {
                bandGrid_dispLayout.Columns.Add("DeleteButton");
            }
            bandGrid_dispLayout.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            bandGrid_dispLayout.Columns["DeleteButton"].Hidden = false;
            bandGrid_dispLayout.Columns["DeleteButton"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["DeleteButton"].Header.Caption = "";
            bandGrid_dispLayout.Columns["DeleteButton"].Width = 20;
            bandGrid_dispLayout.Columns["DeleteButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            bandGrid_dispLayout.Columns["DeleteButton"].TabStop = false;
            bandGrid_dispLayout.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["DeleteButton"].MinWidth = 20;
            bandGrid_dispLayout.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            bandGrid_dispLayout.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["DeleteButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.Delete_16bit;
            bandGrid_dispLayout.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.Delete_16bit;

            //Drag Image for the drag and drop of the Line Items.
            column_position += 1;
            if (!(bandGrid_dispLayout.Columns.Exists("DragButton")))
            {
                bandGrid_dispLayout.Columns.Add("DragButton");
            }
            bandGrid_dispLayout.Columns["DragButton"].Width = 20;
            bandGrid_dispLayout.Columns["DragButton"].Header.Caption = "";
            bandGrid_dispLayout.Columns["DragButton"].Hidden = false;
            // Clicking the drag column selects the whole row instead of entering a cell. Its
            // activation is disabled, so the cell itself can never be edited.
            bandGrid_dispLayout.Columns["DragButton"].CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            bandGrid_dispLayout.Columns["DragButton"].CellAppearance.Image = global::Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
            bandGrid_dispLayout.Columns["DragButton"].TabStop = false;
            bandGrid_dispLayout.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["DragButton"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            bandGrid_dispLayout.Columns["DragButton"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["DragButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            bandGrid_dispLayout.Columns["DragButton"].CellButtonAppearance.ImageBackground = global::Landaro.Shared_forms.Properties.Resources.move_blue_16bit;
            bandGrid_dispLayout.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bandGrid_dispLayout.Columns["DragButton"].MinWidth = 20;

            column_position += 1;
            // LinieNr is placed after the drag handle but kept hidden.
            bandGrid_dispLayout.Columns["LinieNr"].Header.Caption = "LinieNr";
            bandGrid_dispLayout.Columns["LinieNr"].Width = 120;
            bandGrid_dispLayout.Columns["LinieNr"].Header.VisiblePosition = column_position;
            bandGrid_dispLayout.Columns["LinieNr"].Hidden = true;

            bandGrid_dispLayout.Columns["LinieNr"].TabStop = false;
            bandGrid_dispLayout.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandGrid_dispLayout.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            // LinieNr is the only column given a sort direction, so the rows are ordered by line
            // number ascending even though the column itself is hidden and every visible column
            // has sorting disabled.
            bandGrid_dispLayout.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;


            // Only one row can be selected at a time.
            disp_layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // The grid-wide override settings run after all per-column setup and before the layout
            // bytes are captured on the next line.
            Landaro.Functions.ultragrid.set_grid_override_settings(GridLines, true, true, false, true, 0, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText, null, Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex, 0, true, Landaro.Utilities.GridNumberColorStyle.SortedValues);

            //LoadLayout GridDetailsLines
            df_grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(GridLines);
            // Called with the grid and this form's Name. The next step reads the visible columns
            // of disp_layout afterwards and compares them with the captured bytes.
            Landaro.Functions.ultragrid.sel_displaylayout(GridLines, this.Name);


            //Compare the visible columns of the loaded layout with the default layout
            var col_head = disp_layout.Bands
                .Cast<Infragistics.Win.UltraWinGrid.UltraGridBand>()
                .SelectMany(b => b.Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>())
                .Where(c => !c.Hidden)
                .Distinct().ToList();

            // A detached layout that is never shown; it exists only to read the visible columns
            // out of the captured bytes.
            Infragistics.Win.UltraWinGrid.UltraGridLayout default_disp_layout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
            System.IO.MemoryStream stream = new System.IO.MemoryStream(df_grid_display_lines);
            // Loads every property category, so the Hidden flags from the code-built layout are
            // restored and can be compared.
            default_disp_layout.Load(stream, Infragistics.Win.UltraWinGrid.PropertyCategories.All);
            var def_disp_col_head = default_disp_layout.Bands
                .Cast<Infragistics.Win.UltraWinGrid.UltraGridBand>()
                .SelectMany(b => b.Columns.Cast<Infragistics.Win.UltraWinGrid.UltraGridColumn>())
                .Where(c => !c.Hidden)
                .Distinct().ToList();

            //Compare the db dispsetting with the existing columns.
            var colHeadKeys = col_head.Select(dc => dc.Key);
            // The keys are compared by name only; widths, captions and positions play no part in
            // the check.
            var defColHeadKeys = def_disp_col_head.Select(cc => cc.Key);
            // Intersect yields each key present in both lists once. For example, current keys
            // {VareNr, Antal, note} and default keys {VareNr, Antal} give {VareNr, Antal}.
            var commonKeys = colHeadKeys.Intersect(defColHeadKeys).ToList();
            if (commonKeys.Count() > 0)
            {
                // Each shared key removes one matching column from both lists. In the example,
                // col_head is left with note and the default list is empty, which starts the reset
                // below.
                foreach (var vm in commonKeys)
                {
                    var t = col_head.Where(k => k.Key == vm).FirstOrDefault();
                    var d = def_disp_col_head.Where(k => k.Key == vm).FirstOrDefault();
                    // FirstOrDefault returns null when no match is found, so a column is removed
                    // only when both sides still hold it.
                    if (t != null && d != null)
                    {
                        col_head.Remove(t);
                        def_disp_col_head.Remove(d);
                    }
                }
            }


            //Delete the layout and do the initialize layout code
            if (col_head.Count != 0 || def_disp_col_head.Count != 0)
            {
                // Deletes the stored layout for this grid name and form name, so the nested call
                // below starts from nothing stored.
                Landaro.Functions.ultragrid.del_displaylayout(GridLines.Name.ToString(), this.Name);
                // The nested call rebuilds every column, captures new bytes and runs the same
                // comparison and dropdown binding. The outer call then carries on with the
                // formatting steps below.
                GridLinesInitializeLayout();
                // Writes an empty byte array for this grid and form, passing true as the last
                // argument, after the rebuild is done.
                Landaro.Functions.ultragrid.upd_displaylayout(new byte[0], GridLines, this.Name, true);
            }

            //Decimal formatting of the amount columns
            Landaro.Utilities.GridValues.amount_decimal_column(bandGrid_dispLayout.Columns["Antal"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(bandGrid_dispLayout.Columns["VareKøbsPris"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(bandGrid_dispLayout.Columns["list_price"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(bandGrid_dispLayout.Columns["Avance"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(bandGrid_dispLayout.Columns["PrisRV"], false);
            Landaro.Utilities.GridValues.amount_decimal_column(bandGrid_dispLayout.Columns["RabatPct"], false);

            //Set the varenr lines dropdown if setting is checked in workorder settings otherwise set the valuelist to null.
            if (Landaro.Parameters.workorder_settings.wo_product_lines_auto_complete)
            {


                //Define the grid product lines with the list
                bandGrid_dispLayout.Columns["VareNr"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
                bandGrid_dispLayout.Columns["VareNr"].ValueList = CbProductsOnLines;
                bandGrid_dispLayout.Columns["VareNr"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            }
            else
            {
                // Clearing the list leaves VareNr as a plain text column when auto-complete is
                // off, dropping any list bound earlier.
                bandGrid_dispLayout.Columns["VareNr"].ValueList = null;
            }

            //Set the dimensions lines dropdown if setting is checked in workorder settings and license is there for dimensions.
            if (Landaro.Parameters.workorder_settings.dimensions_field && Landaro.Utilities.LicenseUtils.Dimensions)
            {
                // Same condition as where the Dim column was set up. The binding is assigned again
                // after sel_displaylayout and any reset, so the dropdown is in place in every
                // case.
                bandGrid_dispLayout.Columns["Dim"].ValueList = cbDim;
            }

            //Set the locations dropdown if setting is checked in workorder settings.
            if (Landaro.Parameters.workorder_settings.location_field)
            {
                // Binds the location list again under the same condition as the Lokation section
                // above.
                bandGrid_dispLayout.Columns["Lokation"].ValueList = cb_inven_locations;
            }

        }
    }
}
