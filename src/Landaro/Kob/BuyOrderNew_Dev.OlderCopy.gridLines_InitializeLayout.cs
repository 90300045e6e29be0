/*
 * Configures the purchase order line grid (gridLines) and keeps the derived display cells of each
 * line up to date. The layout handler first hides every column. It then reveals a fixed set of
 * columns, followed by optional ones chosen by creditor settings, licensed modules (LicenseUtils),
 * the order form type and the archive flag, and numbers their visible positions as it goes. The
 * mouse-click handler seeds a first line when the grid is empty. The row-initialize handler flips
 * negative prices into negative quantities, fills the batch, serial and note indicator cells, and
 * colours them. That handler writes to NotatText, BatchNoText and SerieNrText, which the layout
 * handler adds, so it depends on the layout having run for the current band.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Kob;
using System.Data.OleDb;
using System.Net.Mail;
using Landaro.Functions;
using Landaro.Reports;
using ToolLib;
using Landaro.Mailservice;
using Landaro.MailService;
using System.Drawing.Imaging;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        #region LinieGrid Bands and columns Initialize
        /// <summary>
        /// Runs for the line grid's layout. Columns are shown only by explicitly un-hiding them, so
        /// any bound column not named below stays invisible.
        /// </summary>
        private void gridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            // Incremented before each column is shown, so LeveringsDato gets 1. Optional columns
            // shift the rest: with Lokation and Dim both enabled, Pris lands on 8 and Ialt on 10;
            // with only Dim enabled, Dim is 6 and Ialt is 9.
            int visiblePosition = 0; //initialisering af position for de viste kolonner i bandet

            // In archive mode no edit template is attached, so double-clicking a row opens
            // nothing.
            if (!is_archive)
            {
                gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;
                // The template opens on a double-click of either the row itself or its row
                // selector; the two flags are combined with a bitwise OR.
                gridLines.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.OnDoubleClickRow | RowEditTemplateUIType.OnDoubleClickRowSelector;
            }

            gridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;

            gridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;

            gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            // With NextCell navigation, Tab walks cell to cell and skips every column whose
            // TabStop is false, so the TabStop values set below from creditor settings decide
            // which fields the Tab key visits.
            gridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;

            // All column setup works on the first band only; child bands, if any, are left
            // untouched.
            UltraGridBand band = layout.Bands[0];

            //Format af grid generelt
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Hiding everything first gives a known starting point, and the blocks below then
                // un-hide the columns this configuration needs. With zero columns the loop body
                // never runs.
                band.Columns[i].Hidden = true;
                // GridFilter.@default is assigned each column in turn, so after the loop it holds
                // the band's last column.
                GridFilter.@default = band.Columns[i];
                // Sorting indicators are switched off for every existing column; LinieNr is
                // re-enabled at the end as the only sorted column.
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            if (!is_archive)
            {
                // The existence check means a repeated run of this handler does not try to add a
                // second unbound column with the same key.
                if (!band.Columns.Exists("DeleteButton"))
                {
                    // An unbound column added here is not touched by the hide-and-disable loop
                    // above on this run, so its SortIndicator is handled further down.
                    UltraGridColumn col2 = band.Columns.Add("DeleteButton");
                    col2.Width = 20;
                    col2.Header.Caption = "";
                    col2.TabStop = false;
                    // The delete icon is set both as the cell image and as the button background,
                    // so it shows whichever way the button style paints the cell.
                    col2.CellAppearance.Image = Kob.Properties.Resources.Delete_16bit;
                    col2.CellButtonAppearance.ImageBackground = Kob.Properties.Resources.Delete_16bit;
                    col2.Style = ColumnStyle.Button;
                }
            }

            if (!is_archive)
            {
                // Uses the same existence check and archive guard as DeleteButton, so the two
                // button columns always exist together or not at all.
                if (!band.Columns.Exists("DragButton"))
                {
                    UltraGridColumn col3 = band.Columns.Add("DragButton");
                    col3.Width = 20;
                    col3.Header.Caption = "";
                    col3.TabStop = false;
                    col3.CellClickAction = CellClickAction.EditAndSelectText;
                    col3.CellAppearance.Image = Kob.Properties.Resources.Move_16bit;
                }
            }

            //Kolonner der er i alle tilfælde
            visiblePosition += 1;
            // Delivery date, line type, number, description, quantity, price, discount and total
            // are shown in every configuration; only the columns after them depend on settings.
            band.Columns["LeveringsDato"].Header.Caption = "Leveringsdato";
            band.Columns["LeveringsDato"].Width = 85;
            band.Columns["LeveringsDato"].Header.VisiblePosition = visiblePosition;
            band.Columns["LeveringsDato"].Hidden = false;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["LeveringsDato"].Style = ColumnStyle.DateWithSpin;
            band.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            // ActivateOnly lets a cell take focus without in-place editing. Most data columns
            // below use the same setting, while Ialt and the indicator columns use Disabled and
            // cannot even be activated.
            band.Columns["LeveringsDato"].CellActivation = Activation.ActivateOnly;

            visiblePosition += 1;
            band.Columns["LinieType"].Header.Caption = "L.type";
            band.Columns["LinieType"].Width = 60;
            band.Columns["LinieType"].Header.VisiblePosition = visiblePosition;
            band.Columns["LinieType"].Hidden = false;
            band.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // The value list shows the list text for the stored line type value instead of the raw
            // value.
            band.Columns["LinieType"].ValueList = cbLinjeType;
            band.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band.Columns["LinieType"].CellActivation = Activation.ActivateOnly;

            visiblePosition += 1;
            band.Columns["VareNr"].Header.Caption = "Nummer";
            band.Columns["VareNr"].Width = 120;
            band.Columns["VareNr"].Header.VisiblePosition = visiblePosition;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Setting ValueList to null clears any list assigned earlier, so the item number is
            // shown as stored.
            band.Columns["VareNr"].ValueList = null;
            band.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band.Columns["VareNr"].CellActivation = Activation.ActivateOnly;

            visiblePosition += 1;
            band.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band.Columns["Betegnelse"].Width = 210;
            band.Columns["Betegnelse"].Header.VisiblePosition = visiblePosition;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            // FormattedText display renders the cell content as formatted text rather than plain
            // text.
            band.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Betegnelse"].CellActivation = Activation.ActivateOnly;
            band.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            // Whether Tab stops on the description is a creditor setting rather than a fixed
            // choice.
            band.Columns["Betegnelse"].TabStop = Parameters.creditor_settings.description_field_tab;
            
            visiblePosition += 1;
            band.Columns["Antal"].Header.Caption = "Antal";
            band.Columns["Antal"].Width = 80;
            band.Columns["Antal"].Header.VisiblePosition = visiblePosition;
            band.Columns["Antal"].Hidden = false;
            band.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Antal"].CellActivation = Activation.ActivateOnly;
            band.Columns["Antal"].TabStop = Parameters.creditor_settings.quantity_field_tab;
            // Quantity, price, discount, sales price and list price all pass false to this helper;
            // only the computed total Ialt passes true.
            GridValues.amount_decimal_column_purch(band.Columns["Antal"], false); //validering af belb

            // The storage location column appears only when the creditor settings enable it, and
            // it then takes the next position.
            if (Parameters.creditor_settings.location_field)
            {
                visiblePosition += 1;
                band.Columns["Lokation"].Header.Caption = "Lagersted";
                band.Columns["Lokation"].Width = 80;
                band.Columns["Lokation"].Header.VisiblePosition = visiblePosition;
                band.Columns["Lokation"].Hidden = false;
                band.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Lokation"].ValueList = cbLokation;
                band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Lokation"].CellActivation = Activation.ActivateOnly;
                band.Columns["Lokation"].TabStop = Parameters.creditor_settings.location_field_tab;
            }

            //dimensioner
            if (Parameters.creditor_settings.dimensions_field && LicenseUtils.ModDim)
            {
                // Dimensions need both the creditor setting and the dimension module license; if
                // either is off, the Dim column stays hidden and later columns move up by one.
                visiblePosition += 1;
                band.Columns["Dim"].Header.Caption = "Dimension";
                band.Columns["Dim"].Width = 80;
                band.Columns["Dim"].Header.VisiblePosition = visiblePosition;
                band.Columns["Dim"].Hidden = false;
                band.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Dim"].ValueList = cbDimension;
                band.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band.Columns["Dim"].CellActivation = Activation.ActivateOnly;
                band.Columns["Dim"].TabStop = Parameters.creditor_settings.dimensions_field_tab;
            }

            // Pris is always shown. Its position is whatever follows the optional Lokation and Dim
            // columns.
            visiblePosition += 1;
            band.Columns["Pris"].Header.Caption = "Pris";
            band.Columns["Pris"].Width = 85;
            band.Columns["Pris"].Header.VisiblePosition = visiblePosition;
            band.Columns["Pris"].Hidden = false;
            band.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Pris"].CellActivation = Activation.ActivateOnly;
            band.Columns["Pris"].TabStop = Parameters.creditor_settings.price_field_tab;
            GridValues.amount_decimal_column_purch(band.Columns["Pris"], false);

            visiblePosition += 1;
            band.Columns["RabatPct"].Header.Caption = "Rabat %";
            band.Columns["RabatPct"].Width = 70;
            band.Columns["RabatPct"].Header.VisiblePosition = visiblePosition;
            band.Columns["RabatPct"].Hidden = false;
            band.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band.Columns["RabatPct"].CellActivation = Activation.ActivateOnly;
            band.Columns["RabatPct"].TabStop = Parameters.creditor_settings.discount_field_tab;
            GridValues.amount_decimal_column_purch(band.Columns["RabatPct"], false); //validering af belb

            visiblePosition += 1;
            // The total is read-only: TabStop is false and the cells are Disabled, so the user can
            // neither tab to it nor activate it.
            band.Columns["Ialt"].Header.Caption = "I alt";
            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = visiblePosition;
            band.Columns["Ialt"].Hidden = false;
            band.Columns["Ialt"].TabStop = false;
            band.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
            band.Columns["Ialt"].CellActivation = Activation.Disabled;
            // Ialt is the only column passed to the decimal helper with true.
            GridValues.amount_decimal_column_purch(band.Columns["Ialt"], true);

            // Every column in this block needs the FK form type plus at least one of the project
            // or work order modules. The inner settings can only narrow that further.
            if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && _OrderFormType == OrderFormType.FK)
            {
                // The combined project/work order type column is offered only when both modules
                // are licensed, because it picks between the two.
                if (Parameters.creditor_settings.external_type_field
                    && LicenseUtils.ModProjekt && LicenseUtils.ModArbejdsordre)
                {
                    visiblePosition += 1;
                    band.Columns["arbj_proj_type"].Header.Caption = "AP.type";
                    band.Columns["arbj_proj_type"].Width = 50;
                    band.Columns["arbj_proj_type"].Header.VisiblePosition = visiblePosition;
                    band.Columns["arbj_proj_type"].Hidden = false;
                    band.Columns["arbj_proj_type"].CellAppearance.TextHAlign = HAlign.Left;
                    band.Columns["arbj_proj_type"].ValueList = cb_arbj_proj_type_line;
                    band.Columns["arbj_proj_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    band.Columns["arbj_proj_type"].SortIndicator = SortIndicator.Disabled;
                    band.Columns["arbj_proj_type"].CellActivation = Activation.ActivateOnly;
                    band.Columns["arbj_proj_type"].TabStop = Parameters.creditor_settings.external_type_field_tab;
                };

                // Within the outer block, the external number column needs only its setting, not a
                // specific module.
                if (Parameters.creditor_settings.external_no_field)
                {
                    visiblePosition += 1;
                    band.Columns["Proj_hvd_id"].Header.Caption = "AP.Nummer";
                    band.Columns["Proj_hvd_id"].Width = 80;
                    band.Columns["Proj_hvd_id"].Header.VisiblePosition = visiblePosition;
                    band.Columns["Proj_hvd_id"].Hidden = false;
                    band.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Right;
                    band.Columns["Proj_hvd_id"].ValueList = cbProj_hvd_id;
                    band.Columns["Proj_hvd_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    band.Columns["Proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
                    band.Columns["Proj_hvd_id"].CellActivation = Activation.ActivateOnly;
                    band.Columns["Proj_hvd_id"].TabStop = Parameters.creditor_settings.external_no_field_tab;
                }

                #region Kolonner der er omkostningskolonner ved Projektmodul / Arbejdsordremodul

                // The cost type column (art_id) additionally needs the project module, so a
                // work-order-only license never shows it.
                if (Parameters.creditor_settings.external_art_field
                    && LicenseUtils.ModProjekt)
                {
                    visiblePosition += 1;
                    band.Columns["art_id"].Header.Caption = "P.Art";
                    band.Columns["art_id"].Width = 90;
                    band.Columns["art_id"].Header.VisiblePosition = visiblePosition;
                    band.Columns["art_id"].Hidden = false;
                    band.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Left;
                    band.Columns["art_id"].ValueList = cb_proj_LinjeArter;
                    band.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    band.Columns["art_id"].SortIndicator = SortIndicator.Disabled;
                    band.Columns["art_id"].CellActivation = Activation.ActivateOnly;
                    band.Columns["art_id"].TabStop = Parameters.creditor_settings.external_art_field_tab;
                }

                // Although no module is checked here, this column is still reached only inside the
                // outer FK and module condition.
                if (Parameters.creditor_settings.sales_price_field) //ingen modul eller licens / adgang
                {
                    visiblePosition += 1;
                    band.Columns["sales_price"].Header.Caption = "Salgspris";
                    band.Columns["sales_price"].Width = 80;
                    band.Columns["sales_price"].Header.VisiblePosition = visiblePosition;
                    band.Columns["sales_price"].Hidden = false;
                    band.Columns["sales_price"].CellActivation = Activation.ActivateOnly;
                    band.Columns["sales_price"].TabStop = Parameters.creditor_settings.sales_price_field_tab;
                    GridValues.amount_decimal_column_purch(band.Columns["sales_price"], false);
                }

                // Employee initials follow the same rule: no module check of their own, but only
                // within the outer FK and module condition.
                if (Parameters.creditor_settings.employee_ini) //ingen modul eller licens / adgang
                {
                    visiblePosition += 1;
                    band.Columns["Employee_id"].Header.Caption = "M.Ini";
                    band.Columns["Employee_id"].Width = 60;
                    band.Columns["Employee_id"].Header.VisiblePosition = visiblePosition;
                    band.Columns["Employee_id"].Hidden = false;
                    band.Columns["Employee_id"].CellAppearance.TextHAlign = HAlign.Left;
                    // The value list maps the stored Employee_id to an initials entry.
                    band.Columns["Employee_id"].ValueList = cbMedarIni_line;
                    band.Columns["Employee_id"].SortIndicator = SortIndicator.Disabled;
                    band.Columns["Employee_id"].CellActivation = Activation.ActivateOnly;
                    band.Columns["Employee_id"].TabStop = Parameters.creditor_settings.employee_ini_tab;
                }
                #endregion
            }

            // The list price column is shown only on FK forms and is independent of the project
            // and work order modules.
            if (Parameters.creditor_settings.list_price && _OrderFormType == OrderFormType.FK)
            {
                visiblePosition += 1;
                band.Columns["list_price"].Header.Caption = "Listepris";
                band.Columns["list_price"].Width = 80;
                band.Columns["list_price"].Header.VisiblePosition = visiblePosition;
                band.Columns["list_price"].Hidden = false;
                band.Columns["list_price"].TabStop = false;
                band.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band.Columns["list_price"].CellActivation = Activation.ActivateOnly;
                // This sets the tab stop of list_price from the list-price setting.
                band.Columns["list_price"].TabStop = Parameters.creditor_settings.list_price_tab;
                // The list price uses the same decimal helper as the other editable amounts, with
                // false.
                GridValues.amount_decimal_column_purch(band.Columns["list_price"], false);
            }

            // The unit column is display only from Tab's point of view; this block sets no
            // CellActivation for it.
            if (Parameters.creditor_settings.line_column_unit)
            {
                visiblePosition += 1;
                band.Columns["Enhed"].Header.Caption = "Enhed";
                band.Columns["Enhed"].Width = 70;
                band.Columns["Enhed"].Header.VisiblePosition = visiblePosition;
                band.Columns["Enhed"].Hidden = false;
                band.Columns["Enhed"].TabStop = false;
                band.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            }

            #region Noter / lotnr./serienr.

            //note til linie
            visiblePosition += 1;
            // The note indicator column is added unbound when it is absent and is always shown.
            // InitializeRow fills it with "N" or "n".
            if (!band.Columns.Exists("NotatText")) band.Columns.Add("NotatText");
            band.Columns["NotatText"].Style = ColumnStyle.Default;
            // FullEditorDisplay together with Disabled activation shows the indicator letter
            // without letting the user change it.
            band.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["NotatText"].DataType = typeof(string);
            band.Columns["NotatText"].Hidden = false;
            band.Columns["NotatText"].TabStop = false;
            band.Columns["NotatText"].Header.VisiblePosition = visiblePosition;
            band.Columns["NotatText"].Header.Caption = "N";
            band.Columns["NotatText"].Width = 30;
            band.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["NotatText"].CellActivation = Activation.Disabled;
            band.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;

            // The batch and serial indicator columns exist only with the batch/serial module.
            // InitializeRow writes to them under the same license check, so the check must stay
            // the same in both places.
            if (LicenseUtils.ModBatchSerie) //evt. kolonner til lotnummer / serienummer
            {
                visiblePosition += 1;
                // Like the other unbound columns, this one is created only when missing, so a
                // repeated layout run reuses it.
                if (!band.Columns.Exists("BatchNoText")) band.Columns.Add("BatchNoText");
                band.Columns["BatchNoText"].Style = ColumnStyle.Default;
                band.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["BatchNoText"].DataType = typeof(string);
                band.Columns["BatchNoText"].Hidden = false;
                band.Columns["BatchNoText"].Header.VisiblePosition = visiblePosition;
                band.Columns["BatchNoText"].Header.Caption = "B";
                band.Columns["BatchNoText"].Width = 50;
                band.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["BatchNoText"].CellActivation = Activation.Disabled;
                band.Columns["BatchNoText"].TabStop = false;
                band.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                // Equal MinWidth and MaxWidth hold the batch indicator at exactly 50 pixels, so
                // the user cannot resize it.
                band.Columns["BatchNoText"].MinWidth = 50;
                band.Columns["BatchNoText"].MaxWidth = 50;

                visiblePosition += 1;
                // The serial indicator column mirrors the batch column: unbound, disabled, and
                // fixed at 50 pixels.
                if (!band.Columns.Exists("SerieNrText")) band.Columns.Add("SerieNrText");
                band.Columns["SerieNrText"].Style = ColumnStyle.Default;
                band.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band.Columns["SerieNrText"].DataType = typeof(string);
                band.Columns["SerieNrText"].Hidden = false;
                band.Columns["SerieNrText"].Header.VisiblePosition = visiblePosition;
                band.Columns["SerieNrText"].Header.Caption = "S";
                band.Columns["SerieNrText"].Width = 50;
                band.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band.Columns["SerieNrText"].CellActivation = Activation.Disabled;
                band.Columns["SerieNrText"].TabStop = false;
                band.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                band.Columns["SerieNrText"].MinWidth = 50;
                band.Columns["SerieNrText"].MaxWidth = 50;
            }
            #endregion

            // The two button columns were added after the hide-and-disable loop, so their sort
            // indicators are switched off here. They exist only outside archive mode, which is why
            // the same guard is repeated.
            if (!is_archive)
            {
                band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
                band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            }

            // LinieNr is positioned last among the columns set here.
            visiblePosition += 1;
            band.Columns["LinieNr"].Header.Caption = "LinieNr";
            band.Columns["LinieNr"].Width = 120;
            band.Columns["LinieNr"].Header.VisiblePosition = visiblePosition;
            // The line number is visible only when GlobalVar.MasterInfo.MasterStatus is true. It
            // is still configured either way because the sort below relies on it.
            band.Columns["LinieNr"].Hidden = !GlobalVar.MasterInfo.MasterStatus;
            band.Columns["LinieNr"].TabStop = false;
            band.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // LinieNr is the only column given an active sort indicator, so rows are ordered
            // ascending by line number even when the column is hidden.
            band.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Only one row can be selected at a time.
            layout.Override.SelectTypeRow = SelectType.Single;

            // This call runs last so its general settings are applied on top of everything
            // configured above. The last column is stretched to fill the grid width.
            ultragrid.set_grid_override_settings(gridLines, true, true, true, false, AutoFitStyle.ExtendLastColumn, CellClickAction.CellSelect); //overwrite af generelle indstillinger i ultragrid 
        }
        #endregion

        #region Aktions after

        /// <summary>
        /// Outside archive mode, a click shows the active cell's column key in lKeyPressed, or
        /// clears it when no cell is active. On an empty grid the click also starts a first line.
        /// </summary>
        private void gridLines_MouseClick(object sender, MouseEventArgs e)
        {
            if (!is_archive)
            {
                if (gridLines.ActiveCell != null)
                {
                    lKeyPressed.Text = gridLines.ActiveCell.Column.Key;
                }
                else
                {
                    lKeyPressed.Text = "";
                }

                // A new line is created only when the grid has no rows at all. Clicking a grid
                // that already has lines never adds one here.
                if (gridLines.Rows.Count == 0)
                {
                    try
                    {
                        // The new row becomes the grid's active row, which the following lines
                        // address through ActiveRow.
                        addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        // The first line defaults to today's date, for example a click on an empty
                        // order on any given day fills LeveringsDato with that day at midnight.
                        gridLines.ActiveRow.Cells["LeveringsDato"].Value = System.DateTime.Today;
                        gridLines.ActiveRow.Cells["LinieType"].Value = 1;  // så der altid grunddata i linietype
                        // Focus ends in the line type cell, and the grid is put into edit mode
                        // there so the user can change the default type straight away.
                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                        gridLines.PerformAction(UltraGridAction.EnterEditMode);

                    }
                    catch
                    {

                    }
                }

            }

        }

        /// <summary>
        /// Runs for each grid row. It restyles rows without a valid line type, turns a negative
        /// price into a negative quantity and saves that change, and derives the batch, serial and
        /// note indicator cells.
        /// </summary>
        private void gridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int int1 = 0; //nødvendig for tryparse, hærdes hvis intet parses

            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out int1); //hard validering af at værdi er int til værdilister med int som søgeværdi defineres
            // A line type that is not an integer also leaves int1 at 0, so it gets the same
            // highlighting as a stored 0.
            if (int1 == 0)
            {
                // Only the line type cell is restyled, with the named style resource; the rest of
                // the row keeps its normal look.
                e.Row.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
            }

            object nn = e.Row.Cells["Pris"].Value;
            decimal pp;

            decimal.TryParse(Convert.ToString(nn), out pp); //i tilfælde af et retur, skal det sikres, at alt er korrekt negativt

            // A price that does not parse leaves pp at 0 and skips this block, so only a real
            // negative price triggers the swap.
            if (pp < 0)
            {
                pp = Math.Abs(pp);
                object nnk = e.Row.Cells["Antal"].Value;
                decimal ppk;

                decimal.TryParse(Convert.ToString(nnk), out ppk);
                // The quantity is negated whatever its current sign. Pris -50 with Antal 2 becomes
                // Pris 50 with Antal -2, while Pris -50 with Antal -2 becomes Antal 2; an
                // unparsable quantity becomes 0.
                ppk = ppk * -1;

                e.Row.Cells["Pris"].Value = Math.Abs(pp);
                e.Row.Cells["Antal"].Value = ppk;

                // The grid row is expected to be bound to a DataRowView; its DataRow is looked up
                // in the lines table to find the index passed on.
                DataRow rx = (e.Row.ListObject as DataRowView).Row;
                int rxInx = _dsLines.Tables[Tbl_lines].Rows.IndexOf(rx);

                // The table, the row's index in it and the key column name "Id" are handed to
                // DbFunctionsAll.DoUpdate together with 1 and true.
                int upd_pris = DbFunctionsAll.DoUpdate(_dsLines.Tables[Tbl_lines], rxInx, 1, true, "Id");
            }

            #region Batch og Serie
            // This block writes to the indicator columns that the layout adds under the same
            // license, so both checks must stay the same.
            if (LicenseUtils.ModBatchSerie)
            {
                // Both indicators are cleared first, so nothing from an earlier pass stays if a
                // code changes.
                e.Row.Cells["BatchNoText"].Value = "";
                e.Row.Cells["SerieNrText"].Value = "";

                string serial = "";
                string lot = "";
                short int2 = 0;
                short int3 = 0;

                // A null code cell leaves the short at 0, which falls through to the "-" branch
                // below; a value that does not fit in a short also leaves 0.
                if (e.Row.Cells["BatchNr"].Value != null)
                    short.TryParse(e.Row.Cells["BatchNr"].Value.ToString(), out int2);

                if (e.Row.Cells["SnBnKode"].Value != null)
                    short.TryParse(e.Row.Cells["SnBnKode"].Value.ToString(), out int3);

                // Codes 2 and 3 mark lines that need a lot number. A missing number shows "#" in
                // red, a present one shows the number in blue, and any other code shows "-" in
                // black.
                if (int2 == 2 || int2 == 3) //batch/lotnr
                {
                    if (e.Row.Cells["batch_number"].Value != null) lot = e.Row.Cells["batch_number"].Value.ToString();

                    if (lot == "")
                    {
                        e.Row.Cells["BatchNoText"].Value = "#";
                        // The indicator cells use Disabled activation, so ForeColorDisabled is the
                        // text colour actually shown.
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["BatchNoText"].Value = lot;
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else
                {
                    e.Row.Cells["BatchNoText"].Value = "-";
                    e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                }

                // The serial number indicator follows the same rule as the batch indicator, using
                // SnBnKode and serial_number.
                if (int3 == 2 || int3 == 3) //serienr
                {
                    if (e.Row.Cells["serial_number"].Value != null) serial = e.Row.Cells["serial_number"].Value.ToString();

                    if (serial == "")
                    {
                        e.Row.Cells["SerieNrText"].Value = "#";
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["SerieNrText"].Value = serial;
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }
                }
                else
                {
                    e.Row.Cells["SerieNrText"].Value = "-";
                    e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                }

            }
            #endregion

            // NotatText shows a capital "N" when tools.IsMultiLine reports the description as
            // multi-line, and a lower-case "n" otherwise.
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
                e.Row.Cells["NotatText"].Value = "N";
            else
                e.Row.Cells["NotatText"].Value = "n";
        }
        #endregion
    }
}
