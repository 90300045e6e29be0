/*
 * Sets up and maintains the purchase-line grid of the order form. The InitializeLayout handler
 * hides every column for non-master users, then makes a fixed sequence of columns visible. It
 * numbers their positions with a running counter, so columns switched off by creditor settings,
 * licence flags or the order form type leave no gap. The MouseClick handler puts a first row into
 * an empty grid. The InitializeRow handler derives each row's display values. The layout handler
 * adds the NotatText, BatchNoText and SerieNrText columns when the data source lacks them, and
 * InitializeRow writes into those cells.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions;
using System.Drawing.Printing;
using ToolLib;
using Landaro.ThirdParty;
using Landaro.Mailservice;
using Landaro.MailService;


namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        #region INITIALIZELAYOUT

        /// <summary>
        /// The running counter iCol starts at 0 and is incremented before each column it places, so
        /// LeveringsDato gets position 1. For example, with the location field off and dimensions
        /// on, positions run LeveringsDato 1, LinieType 2, VareNr 3, Betegnelse 4, Antal 5, Dim 6,
        /// Pris 7.
        /// </summary>
        void gridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            int iCol = 0;

            #region Create columns

            gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;

            gridLines.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            gridLines.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridLines.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            gridLines.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.InCell;
            
            UltraGridBand band0 = e.Layout.Bands[0];

            // Runs over the columns that exist at this point. For non-master users every one is
            // hidden, and only the columns explicitly set Hidden = false below appear again. Every
            // column also gets the alphabetical filter and loses its sort indicator.
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                if (!GlobalVar.MasterInfo.MasterStatus) 
                    band0.Columns[i].Hidden = true;
                GridFilter.SetColumnAlpahbeticalFilter(band0.Columns[i]);
                band0.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // The Exists check keeps a repeated layout pass from adding a second column under the
            // same key. On such a pass the column already existed during the loop above, so for
            // non-master users it stays hidden.
            if (!band0.Columns.Exists("DeleteButton"))
            {
                UltraGridColumn colDeleteButton = band0.Columns.Add("DeleteButton");

                colDeleteButton.Width = 20;
                colDeleteButton.Header.Caption = "";
                colDeleteButton.TabStop = false;

                // The same image is used as the cell image and the button background, and the
                // Button style renders each cell of this column as a clickable button.
                colDeleteButton.CellAppearance.Image = Properties.Resources.Delete_16bit;
                colDeleteButton.CellButtonAppearance.ImageBackground =
                    Properties.Resources.Delete_16bit;
                colDeleteButton.Style = ColumnStyle.Button;
            }

            if (!band0.Columns.Exists("DragButton"))
            {
                // This column, like DeleteButton, gets no VisiblePosition here, so its position is
                // left to the grid.
                UltraGridColumn colDragButton = band0.Columns.Add("DragButton");

                colDragButton.Width = 20;
                colDragButton.Header.Caption = "";
                colDragButton.TabStop = false;
                // Clicking this cell selects the whole row instead of entering the cell for
                // editing.
                colDragButton.CellClickAction = CellClickAction.RowSelect;

                colDragButton.CellAppearance.Image = Properties.Resources.Move_16bit;
            }

            #endregion

            //***** Columns with comboboxes *****/
            #region LINIENUMMER

            iCol++;

            // First visible data column at position 1; the DateTime style gives the cell a date
            // editor.
            band0.Columns["LeveringsDato"].Header.Caption = "Leveringsdato";
            band0.Columns["LeveringsDato"].Width = 85;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = iCol;
            band0.Columns["LeveringsDato"].Hidden = false;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["LeveringsDato"].Style = ColumnStyle.DateTime;
            band0.Columns["LeveringsDato"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;

            #endregion

            #region LINIETYPE

            iCol++;

            band0.Columns["LinieType"].Header.Caption = "L.type";
            band0.Columns["LinieType"].Width = 60;
            band0.Columns["LinieType"].Header.VisiblePosition = iCol;
            band0.Columns["LinieType"].Hidden = false;
            band0.Columns["LinieType"].CellAppearance.TextHAlign = HAlign.Left;
            // Attaching the cbLinjeType value list makes the cell a drop-down of that list's
            // items.
            band0.Columns["LinieType"].ValueList = cbLinjeType;
            band0.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band0.Columns["LinieType"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["LinieType"].CellActivation = Activation.AllowEdit;

            #endregion

            //**************** End columns with comboxes **********************/

            #region VARENR

            iCol = iCol + 1;

            band0.Columns["VareNr"].Header.Caption = "Nummer";
            band0.Columns["VareNr"].Width = 120;
            band0.Columns["VareNr"].Header.VisiblePosition = iCol;
            band0.Columns["VareNr"].Hidden = false;
            band0.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;
            // Clears any value list, so item numbers are typed as plain text.
            band0.Columns["VareNr"].ValueList = null;
            band0.Columns["VareNr"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["VareNr"].CellActivation = Activation.AllowEdit;

            #endregion

            #region BETEGNELSE

            iCol = iCol + 1;

            band0.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            band0.Columns["Betegnelse"].Width = 210;
            band0.Columns["Betegnelse"].Header.VisiblePosition = iCol;
            band0.Columns["Betegnelse"].Hidden = false;
            band0.Columns["Betegnelse"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["Betegnelse"].CellAppearance.TextVAlign = VAlign.Middle;
            band0.Columns["Betegnelse"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            band0.Columns["Betegnelse"].SortIndicator = SortIndicator.Disabled;
            // Whether Tab stops on the description comes from the creditor settings, as it does
            // for the other editable columns below.
            band0.Columns["Betegnelse"].TabStop = Parameters.creditor_settings.description_field_tab;          

            #endregion

            #region ANTAL

            iCol = iCol + 1;

            band0.Columns["Antal"].Header.Caption = "Antal";
            band0.Columns["Antal"].Width = 80;
            band0.Columns["Antal"].Header.VisiblePosition = iCol;
            band0.Columns["Antal"].Hidden = false;
            band0.Columns["Antal"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["Antal"].CellActivation = Activation.AllowEdit;
            band0.Columns["Antal"].TabStop = Parameters.creditor_settings.quantity_field_tab;

            // The shared amount helper is called with false for the editable amount columns. Only
            // the read-only Ialt column passes true.
            GridValues.amount_decimal_column_purch(band0.Columns["Antal"], false);

            #endregion

            #region LAGERSTED

            // When the location setting is off, Lokation is not unhidden and takes no position, so
            // every later column moves up one place.
            if (Parameters.creditor_settings.location_field)
            {
                iCol = iCol + 1;

                band0.Columns["Lokation"].Header.Caption = "Lagersted";
                band0.Columns["Lokation"].Width = 80;
                band0.Columns["Lokation"].Header.VisiblePosition = iCol;
                band0.Columns["Lokation"].Hidden = false;
                band0.Columns["Lokation"].CellAppearance.TextHAlign = HAlign.Left;
                band0.Columns["Lokation"].ValueList = cbLokation;
                band0.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band0.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Lokation"].CellActivation = Activation.AllowEdit;
                band0.Columns["Lokation"].TabStop = Parameters.creditor_settings.location_field_tab;
            }
            #endregion

            #region DIMENSION

            // Needs both the creditor setting and the dimension licence; failing either leaves Dim
            // hidden for non-master users and unpositioned.
            if (Parameters.creditor_settings.dimensions_field && LicenseUtils.ModDim)
            {
                iCol = iCol + 1;

                band0.Columns["Dim"].Header.Caption = "Dimension";
                band0.Columns["Dim"].Width = 80;
                band0.Columns["Dim"].Header.VisiblePosition = iCol;
                band0.Columns["Dim"].Hidden = false;
                band0.Columns["Dim"].CellAppearance.TextHAlign = HAlign.Left;
                band0.Columns["Dim"].ValueList = cbDimension;
                band0.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                band0.Columns["Dim"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["Dim"].CellActivation = Activation.AllowEdit;
                band0.Columns["Dim"].TabStop = Parameters.creditor_settings.dimensions_field_tab;
            }
            #endregion

            #region PRIS

            iCol = iCol + 1;

            band0.Columns["Pris"].Header.Caption = "Pris";
            band0.Columns["Pris"].Width = 85;
            band0.Columns["Pris"].Header.VisiblePosition = iCol;
            band0.Columns["Pris"].Hidden = false;
            band0.Columns["Pris"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["Pris"].CellActivation = Activation.AllowEdit;
            band0.Columns["Pris"].TabStop = Parameters.creditor_settings.price_field_tab;

            GridValues.amount_decimal_column_purch(band0.Columns["Pris"], false);

            #endregion

            #region RABATPCT

            iCol = iCol + 1;

            band0.Columns["RabatPct"].Header.Caption = "Rabat %";
            band0.Columns["RabatPct"].Width = 70;
            band0.Columns["RabatPct"].Header.VisiblePosition = iCol;
            band0.Columns["RabatPct"].Hidden = false;
            band0.Columns["RabatPct"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            band0.Columns["RabatPct"].TabStop = Parameters.creditor_settings.discount_field_tab;

            GridValues.amount_decimal_column_purch(band0.Columns["RabatPct"], false);
            #endregion

            #region IALT

            iCol = iCol + 1;

            band0.Columns["Ialt"].Header.Caption = "I alt";
            band0.Columns["Ialt"].Width = 100;
            band0.Columns["Ialt"].Header.VisiblePosition = iCol;
            band0.Columns["Ialt"].Hidden = false;
            band0.Columns["Ialt"].TabStop = false;
            band0.Columns["Ialt"].SortIndicator = SortIndicator.Disabled;
            // The total column cannot be edited and Tab skips it.
            band0.Columns["Ialt"].CellActivation = Activation.NoEdit;

            GridValues.amount_decimal_column_purch(band0.Columns["Ialt"], true);
            #endregion

            // The whole block applies only to purchase forms with the project or the work-order
            // licence. Inside it, the type column needs both licences and the art column needs the
            // project licence. The number, sales price and employee columns depend on their
            // settings alone.
            if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre) && _OrderFormType == OrderFormType.purchase)
            {
                #region ARBEJSORDRE TYPE

                if (Parameters.creditor_settings.external_type_field && LicenseUtils.ModProjekt && LicenseUtils.ModArbejdsordre)
                {
                    iCol = iCol + 1;

                    band0.Columns["arbj_proj_type"].Header.Caption = "AP.type";
                    band0.Columns["arbj_proj_type"].Width = 50;
                    band0.Columns["arbj_proj_type"].Header.VisiblePosition = iCol;
                    band0.Columns["arbj_proj_type"].Hidden = false;
                    band0.Columns["arbj_proj_type"].CellAppearance.TextHAlign = HAlign.Left;
                    band0.Columns["arbj_proj_type"].ValueList = cb_arbj_proj_type_line;
                    band0.Columns["arbj_proj_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    band0.Columns["arbj_proj_type"].SortIndicator = SortIndicator.Disabled;
                    band0.Columns["arbj_proj_type"].CellActivation = Activation.AllowEdit;
                    band0.Columns["arbj_proj_type"].TabStop = Parameters.creditor_settings.external_type_field_tab;
                }
                #endregion

                #region ARBEJDSORDRE NR

                if (Parameters.creditor_settings.external_no_field)
                {
                    iCol = iCol + 1;

                    band0.Columns["Proj_hvd_id"].Header.Caption = "AP.Nummer";
                    band0.Columns["Proj_hvd_id"].Width = 80;
                    band0.Columns["Proj_hvd_id"].Header.VisiblePosition = iCol;
                    band0.Columns["Proj_hvd_id"].Hidden = false;
                    band0.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = HAlign.Right;
                    band0.Columns["Proj_hvd_id"].ValueList = cbProj_hvd_id;
                    band0.Columns["Proj_hvd_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    band0.Columns["Proj_hvd_id"].SortIndicator = SortIndicator.Disabled;
                    band0.Columns["Proj_hvd_id"].CellActivation = Activation.AllowEdit;
                    band0.Columns["Proj_hvd_id"].TabStop = Parameters.creditor_settings.external_no_field_tab;
                }
                #endregion

                #region PROJEKT ART
                if (Parameters.creditor_settings.external_art_field && LicenseUtils.ModProjekt)
                {
                    // Same increment as iCol = iCol + 1 elsewhere; the counter must rise before
                    // each placed column or two columns would share a position.
                    iCol++;
                    band0.Columns["art_id"].Header.Caption = "P.Art";
                    band0.Columns["art_id"].Width = 90;
                    band0.Columns["art_id"].Header.VisiblePosition = iCol;
                    band0.Columns["art_id"].Hidden = false;
                    band0.Columns["art_id"].CellAppearance.TextHAlign = HAlign.Left;
                    band0.Columns["art_id"].ValueList = cb_proj_LinjeArter;
                    band0.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    band0.Columns["art_id"].SortIndicator = SortIndicator.Disabled;
                    band0.Columns["art_id"].CellActivation = Activation.AllowEdit;
                    band0.Columns["art_id"].TabStop = Parameters.creditor_settings.external_art_field_tab;
                }
                #endregion

                #region SALGSPRIS
                if (Parameters.creditor_settings.sales_price_field)
                {
                    iCol++;

                    // No sort indicator is set here; the loop at the top has already disabled it
                    // for every column that existed then.
                    band0.Columns["sales_price"].Header.Caption = "Salgspris";
                    band0.Columns["sales_price"].Width = 80;
                    band0.Columns["sales_price"].Header.VisiblePosition = iCol;
                    band0.Columns["sales_price"].Hidden = false;
                    band0.Columns["sales_price"].CellActivation = Activation.AllowEdit;
                    band0.Columns["sales_price"].TabStop = Parameters.creditor_settings.sales_price_field_tab;

                    GridValues.amount_decimal_column_purch(band0.Columns["sales_price"], false);
                }
                #endregion

                #region MEDARBEJDER INI

                if (Parameters.creditor_settings.employee_ini)
                {
                    iCol = iCol + 1;

                    band0.Columns["Employee_id"].Header.Caption = "M.Ini";
                    band0.Columns["Employee_id"].Width = 60;
                    band0.Columns["Employee_id"].Header.VisiblePosition = iCol;
                    band0.Columns["Employee_id"].Hidden = false;
                    band0.Columns["Employee_id"].CellAppearance.TextHAlign = HAlign.Left;
                    // Unlike the other drop-down columns, Nullable is not set here, so the column
                    // keeps its default null handling.
                    band0.Columns["Employee_id"].ValueList = cbMedarIni_line;
                    band0.Columns["Employee_id"].SortIndicator = SortIndicator.Disabled;
                    band0.Columns["Employee_id"].CellActivation = Activation.AllowEdit;
                    band0.Columns["Employee_id"].TabStop = Parameters.creditor_settings.employee_ini_tab;
                }

                #endregion
            }

            #region LISTEPRIS

            // The list price column shows only on purchase forms with the setting on. The TabStop
            // = false at 353 is replaced by the setting at 356, so the setting is what counts.
            if (Parameters.creditor_settings.list_price && _OrderFormType == OrderFormType.purchase)
            {
                iCol = iCol + 1;

                band0.Columns["list_price"].Header.Caption = "Listepris";
                band0.Columns["list_price"].Width = 80;
                band0.Columns["list_price"].Header.VisiblePosition = iCol;
                band0.Columns["list_price"].Hidden = false;
                band0.Columns["list_price"].TabStop = false;
                band0.Columns["list_price"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["list_price"].CellActivation = Activation.AllowEdit;
                band0.Columns["list_price"].TabStop = Parameters.creditor_settings.list_price_tab;

                GridValues.amount_decimal_column_purch(band0.Columns["list_price"], false);
            }
            #endregion

            #region ENHED

            // The unit column gets no CellActivation here, so it keeps whatever activation it
            // already had.
            if (Parameters.creditor_settings.line_column_unit)
            {
                iCol = iCol + 1;

                band0.Columns["Enhed"].Header.Caption = "Enhed";
                band0.Columns["Enhed"].Width = 70;
                band0.Columns["Enhed"].Header.VisiblePosition = iCol;
                band0.Columns["Enhed"].Hidden = false;
                band0.Columns["Enhed"].TabStop = false;
                band0.Columns["Enhed"].CellAppearance.TextHAlign = HAlign.Left;
                band0.Columns["Enhed"].CellAppearance.TextVAlign = VAlign.Middle;
                band0.Columns["Enhed"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            }
            #endregion

            #region MEMO

            // The memo marker column is always shown, is added as a string column if the data
            // source lacks it, and cannot be edited. InitializeRow fills it with N or n.
            iCol = iCol + 1;

            if (!band0.Columns.Exists("NotatText"))
                band0.Columns.Add("NotatText");

            band0.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["NotatText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band0.Columns["NotatText"].DataType = typeof(string);
            band0.Columns["NotatText"].Hidden = false;
            band0.Columns["NotatText"].TabStop = false;
            band0.Columns["NotatText"].Header.VisiblePosition = iCol;
            band0.Columns["NotatText"].Header.Caption = "N";
            band0.Columns["NotatText"].Width = 30;
            band0.Columns["NotatText"].CellAppearance.TextHAlign = HAlign.Center;
            band0.Columns["NotatText"].CellActivation = Activation.NoEdit;
            band0.Columns["NotatText"].SortIndicator = SortIndicator.Disabled;

            #endregion

            #region Batch and SerieNr
            // Both indicator columns are Disabled, so their text is drawn with ForeColorDisabled.
            // That is why InitializeRow colours them through that property. MinWidth equal to
            // MaxWidth pins each at 50 pixels.
            if (LicenseUtils.ModBatchSerie)
            {
                iCol = iCol + 1;

                if (!band0.Columns.Exists("BatchNoText"))
                    band0.Columns.Add("BatchNoText");

                band0.Columns["BatchNoText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band0.Columns["BatchNoText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band0.Columns["BatchNoText"].DataType = typeof(string);
                band0.Columns["BatchNoText"].Hidden = false;
                band0.Columns["BatchNoText"].Header.VisiblePosition = iCol;
                band0.Columns["BatchNoText"].Header.Caption = "B";
                band0.Columns["BatchNoText"].Width = 50;
                band0.Columns["BatchNoText"].CellAppearance.TextHAlign = HAlign.Center;
                band0.Columns["BatchNoText"].CellActivation = Activation.Disabled;
                band0.Columns["BatchNoText"].TabStop = false;
                band0.Columns["BatchNoText"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["BatchNoText"].MinWidth = 50;
                band0.Columns["BatchNoText"].MaxWidth = 50;

                iCol = iCol + 1;

                if (!band0.Columns.Exists("SerieNrText"))
                    band0.Columns.Add("SerieNrText");

                band0.Columns["SerieNrText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                band0.Columns["SerieNrText"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                band0.Columns["SerieNrText"].DataType = typeof(string);
                band0.Columns["SerieNrText"].Hidden = false;
                band0.Columns["SerieNrText"].Header.VisiblePosition = iCol;
                band0.Columns["SerieNrText"].Header.Caption = "S";
                band0.Columns["SerieNrText"].Width = 50;
                band0.Columns["SerieNrText"].CellAppearance.TextHAlign = HAlign.Center;
                band0.Columns["SerieNrText"].CellActivation = Activation.Disabled;
                band0.Columns["SerieNrText"].TabStop = false;
                band0.Columns["SerieNrText"].SortIndicator = SortIndicator.Disabled;
                band0.Columns["SerieNrText"].MinWidth = 50;
                band0.Columns["SerieNrText"].MaxWidth = 50;
            }
            #endregion
            // The two button columns may have been added after the loop at the top ran, so their
            // sort indicators are disabled here explicitly.
            band0.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;

            // LinieNr always takes the last position, after every optional column.
            iCol = iCol + 1;

            band0.Columns["LinieNr"].Header.Caption = "LinieNr";
            band0.Columns["LinieNr"].Width = 120;
            band0.Columns["LinieNr"].Header.VisiblePosition = iCol;

            if (!GlobalVar.MasterInfo.MasterStatus) band0.Columns["LinieNr"].Hidden = true;
            band0.Columns["LinieNr"].TabStop = false;

            band0.Columns["LinieNr"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["LinieNr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Unlike every other column, LinieNr keeps an ascending sort indicator, so the rows
            // are ordered by line number.
            band0.Columns["LinieNr"].SortIndicator = SortIndicator.Ascending;

            // Only one row can be selected at a time.
            layout.Override.SelectTypeRow = SelectType.Single;

            // Applied after all columns are configured. It passes ExtendLastColumn auto-fit and
            // EditAndSelectText as the cell click action.
            ultragrid.set_grid_override_settings(this.gridLines, true, true, true, false,
                AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText);
        }

        #endregion

        #region MOUSE CLICK

        /// <summary>
        /// Every click shows the key of the active cell's column in lKeyPressed, or clears the
        /// label when no cell is active.
        /// </summary>
        void gridLines_MouseClick(object sender, MouseEventArgs e)
        {
            if (gridLines.ActiveCell != null)
            {
                lKeyPressed.Text = gridLines.ActiveCell.Column.Key;
            }
            else
            {
                lKeyPressed.Text = "";
            }

            // add row if there are nog rows in the gridLines
            if (gridLines.Rows.Count == 0)
            {
                try
                {
                    // The new row is kept in addedRow. The following lines rely on AddNew having
                    // made that row the active row.
                    addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                    // Fills defaults: delivery date today and line type 1. LinieType is activated
                    // last, so the edit mode entered next opens the line type cell.
                    gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                    gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                    gridLines.ActiveRow.Cells["LinieType"].Value = 1;
                    gridLines.ActiveRow.Cells["LinieType"].Activate();

                    // go into edit mode
                    gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                }
                catch
                {
                }
            }

        }

        #endregion

        #region INITIALIZEROW

        /// <summary>
        /// Runs once per row as the grid initializes it and derives display-only values from the
        /// bound data.
        /// </summary>
        void gridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {

            int linieType = 0;
            // A missing, empty or non-numeric line type parses to 0, and such a row gets the
            // orange style on its type cell.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out linieType);
            if (linieType == 0)
            {
                e.Row.Cells["LinieType"].Appearance.StyleResourceName = "Rainbow 17 Orange";
            }
            else
            {
            }

            // if price lowel than 0 switch to positive number
            object pris = e.Row.Cells["Pris"].Value;
            // A negative price is turned positive and the quantity's sign is flipped, so the line
            // keeps the same sign overall. For example, price -25 and quantity 4 become price 25
            // and quantity -4, and price times quantity stays -100. A price that does not parse
            // counts as 0 and leaves the row unchanged.
            decimal decPris;
            decimal.TryParse(Convert.ToString(pris), out decPris);
            if (decPris < 0)
            {
                // switch negativ price to positive
                decPris = Math.Abs(decPris);

                //negative antal
                object objAntal = e.Row.Cells["Antal"].Value;
                decimal decAntal;
                decimal.TryParse(Convert.ToString(objAntal), out decAntal);
                decAntal = decAntal * -1;

                // After this write the price is non-negative, so if the row is initialized again
                // the branch is not re-entered.
                e.Row.Cells["Pris"].Value = Math.Abs(decPris);
                e.Row.Cells["Antal"].Value = decAntal;


                // The grid row is bound through a DataRowView. Its underlying DataRow is located
                // in PurchLine_TMP so that DoUpdate can be given its index together with the Id
                // key column.
                DataRow row = (e.Row.ListObject as DataRowView).Row;
                int rowIndex = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(row);

                int iRetur = DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], rowIndex, 1, true, "Id");


            }


            if (LicenseUtils.ModBatchSerie)
            {


                // Both indicator cells are reset first, so every path below writes a fresh value.
                e.Row.Cells["BatchNoText"].Value = "";
                e.Row.Cells["SerieNrText"].Value = "";
                string sSerial = "";
                string sBatch = "";
                // SnBnKode receives the parsed BatchNr cell and TrackingType the parsed SnBnKode
                // cell. A value that does not parse stays 0 and is treated as not tracked.
                short SnBnKode = 0;
                short TrackingType = 0;
                if (e.Row.Cells["BatchNr"].Value != null)
                    short.TryParse(e.Row.Cells["BatchNr"].Value.ToString(), out SnBnKode);

                if (e.Row.Cells["SnBnKode"].Value != null)
                    short.TryParse(e.Row.Cells["SnBnKode"].Value.ToString(), out TrackingType);

                // Codes 2 and 3 show batch information. A missing batch_number shows a red #, a
                // present one shows the number in blue, and any other code shows a black dash.
                if (SnBnKode == 2 || SnBnKode == 3)
                {
                    if (e.Row.Cells["batch_number"].Value != null)
                        sBatch = e.Row.Cells["batch_number"].Value.ToString();

                    if (sBatch == "")
                    {
                        e.Row.Cells["BatchNoText"].Value = "#";
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["BatchNoText"].Value = sBatch;
                        e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                    }

                }
                else
                {
                    e.Row.Cells["BatchNoText"].Value = "-";
                    e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;

                }
                // Same rule for the serial number, driven by TrackingType: 2 or 3 shows a red #
                // when serial_number is empty or the number in blue, and anything else shows a
                // black dash.
                if (TrackingType == 2 || TrackingType == 3)
                {
                    //*** serie nr
                    if (e.Row.Cells["serial_number"].Value != null)
                        sSerial = e.Row.Cells["serial_number"].Value.ToString();

                    if (sSerial == "")
                    {
                        e.Row.Cells["SerieNrText"].Value = "#";
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                    }
                    else
                    {
                        e.Row.Cells["SerieNrText"].Value = sSerial;
                        e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                    }

                }
                else
                {
                    e.Row.Cells["SerieNrText"].Value = "-";
                    e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                }


            }

            // The memo marker is an upper-case N when the description spans several lines and a
            // lower-case n otherwise.
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
            {
                e.Row.Cells["NotatText"].Value = "N";
            }
            else
                e.Row.Cells["NotatText"].Value = "n";

        }

        #endregion
    }
}
