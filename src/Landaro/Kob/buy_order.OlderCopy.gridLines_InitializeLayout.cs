/*
 * Sets up and drives the order-lines grid of the buy_order form. gridLines_InitializeLayout fixes
 * each column's caption, width, order, format and cell behaviour, and shows optional columns only
 * when creditor settings, licence modules and the order form type allow them.
 * gridLines_InitializeRow then shades lines that have no line type and writes the N/n marker into
 * the NotatText column, which the layout handler adds. gridLines_MouseClick and gridLines_KeyDown
 * add the first or next line on demand, send Tab/Enter into edit mode and pass Delete on to
 * DeleteKey_Pressed, storing each new row in addedRow.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Landaro.BusinessLogic;
using Landaro.Kob;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;

using ut = Landaro.Utilities.tools;
using global::Landaro.Parameters;

using Landaro.ThirdParty;
using System.Data.SqlClient;
using Landaro.Mailservice;
using Landaro.MailService;


namespace Landaro.Kob
{
    public partial class buy_order : System.Windows.Forms.Form 
    {
        #region var

        /// <summary>
        /// Becomes band 0's row edit template in the layout handler; KeyDown reads its IsShown so
        /// that Down adds no new line while the template is open.
        /// </summary>
        UltraGridRowEditTemplate rowEditTemplateLine;
        UltraGrid gridLines;
        UltraCombo cb_proj_LinjeArter;
        /// <summary>
        /// MouseClick sets this label to the key of the active column, or to an empty string when
        /// no cell is active.
        /// </summary>
        Label lKeyPressed;
        UltraCombo cbLinjeType;
        /// <summary>
        /// KeyDown clears this label on every key press, before it checks which key was pressed.
        /// </summary>
        Infragistics.Win.Misc.UltraLabel lErrorText;
        UltraCombo cbMedarIni_line; 
        /// <summary>
        /// Value list for the Proj_hvd_id column, used only when that column is shown on a sales
        /// order.
        /// </summary>
        public UltraCombo cbProj_hvd_id;
        UltraCombo cb_arbj_proj_type_line;        
        UltraCombo cbLokation;
        UltraCombo cbDimension;
        /// <summary>
        /// Holds the row returned by the latest AddNew call made from a mouse click or a Down-arrow
        /// key press.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridRow addedRow = null;
        /// <summary>
        /// Only OrderFormType.SalesOrder enables the project and work-order columns and the list
        /// price column in the layout.
        /// </summary>
        private OrderFormType _OrderFormType;

        #endregion

        #region gridLines

        /// <summary>
        /// Runs when the grid builds its layout. For band 0 it sets grid-wide options, hides
        /// columns for users without master status, adds the unbound button and note columns, then
        /// gives each shown column a visible position in a fixed order.
        /// </summary>
        private void gridLines_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout = e.Layout;
            // Running visible position. Each column that is actually shown increments it, so a
            // skipped optional column leaves no gap. With Lokation on and Dim off, LeveringsDato
            // gets 1 through Antal 5, Lokation 6 and Pris 7. With both off, Pris gets 6.
            int vcnt = 0;

            gridLines.DisplayLayout.Bands[0].RowEditTemplate = rowEditTemplateLine;
            gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridLines.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridLines.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;            
            // Both flags are set, so the row edit template opens when a row enters edit mode and
            // also from the row selector image.
            gridLines.DisplayLayout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.OnEnterEditMode | Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.RowSelectorImage;

            UltraGridBand ultraGridBand = ultraGridLayout.Bands[0];
            int intGridBandColumnCount = ultraGridBand.Columns.Count;
            // The loop covers only the columns that exist before the button columns are added.
            // When MasterStatus is false, every data column starts hidden and only those set
            // Hidden = false further down appear. Master users keep every column visible,
            // including ones this method never positions.
            for (int i = 0; i <= intGridBandColumnCount - 1; i++)
            {
                if( GlobalVar.MasterInfo.MasterStatus == false)
                    ultraGridBand.Columns[i].Hidden = true;

                GridFilter.Existing_Filter = ultraGridBand.Columns[i];
                ultraGridBand.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            // The Exists check keeps a repeated layout pass from adding this unbound column a
            // second time. Because it is added after the hiding loop, it stays visible even for
            // non-master users.
            if (!ultraGridBand.Columns.Exists("DeleteButton"))
            {
                // The column has no VisiblePosition set, so its place comes from the grid's
                // default order, not from vcnt.
                Infragistics.Win.UltraWinGrid.UltraGridColumn ugc = ultraGridBand.Columns.Add("DeleteButton");
                ugc.Width = 20;
                ugc.Header.Caption = "";
                ugc.TabStop = false;
                ugc.CellAppearance.Image = global::Landaro.Kob.Properties.Resources.Delete_16bit;
                ugc.CellButtonAppearance.ImageBackground = global::Landaro.Kob.Properties.Resources.Delete_16bit;
                ugc.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            }

            if (!ultraGridBand.Columns.Exists("DragButton"))
            {
                Infragistics.Win.UltraWinGrid.UltraGridColumn ugc = ultraGridBand.Columns.Add("DragButton");
                ugc.Width = 20;
                ugc.Header.Caption = "";
                ugc.TabStop = false;
                // Column-level RowSelect means a click on the drag cell selects the whole row. It
                // is not affected by the EditAndSelectText click action passed to the override
                // helper at the end.
                ugc.CellClickAction = CellClickAction.RowSelect;
                ugc.CellAppearance.Image = global::Landaro.Kob.Properties.Resources.Move_16bit;
            }

            #region LeveringsDato
            vcnt++;
            ultraGridBand.Columns["LeveringsDato"].Header.Caption = "Leveringsdato";
            ultraGridBand.Columns["LeveringsDato"].Width = 85;
            ultraGridBand.Columns["LeveringsDato"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["LeveringsDato"].Hidden = false;
            ultraGridBand.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridBand.Columns["LeveringsDato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateWithSpin;
            ultraGridBand.Columns["LeveringsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // ActivateOnly lets the cell take focus but not be edited in place. Editing goes
            // through the row edit template, which opens when edit mode is entered.
            ultraGridBand.Columns["LeveringsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly; 

            #endregion

            #region LinieType

            vcnt++;
            ultraGridBand.Columns["LinieType"].Header.Caption = "L.type";
            ultraGridBand.Columns["LinieType"].Width = 60;
            ultraGridBand.Columns["LinieType"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["LinieType"].Hidden = false;
            ultraGridBand.Columns["LinieType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left; ;
            // With a value list assigned, the cell shows the combo's display text for the stored
            // line type value.
            ultraGridBand.Columns["LinieType"].ValueList = cbLinjeType;
            ultraGridBand.Columns["LinieType"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            ultraGridBand.Columns["LinieType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand.Columns["LinieType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            #endregion

            #region VareNr
            vcnt++;
            ultraGridBand.Columns["VareNr"].Header.Caption = "Nummer";
            ultraGridBand.Columns["VareNr"].Width = 120;
            ultraGridBand.Columns["VareNr"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["VareNr"].Hidden = false;
            ultraGridBand.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left; ;
            // Setting the value list to null makes the item number show as its raw value, even if
            // an earlier pass had attached a list.
            ultraGridBand.Columns["VareNr"].ValueList = null;
            ultraGridBand.Columns["VareNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand.Columns["VareNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            #endregion

            #region Betegnelse
            vcnt++;
            ultraGridBand.Columns["Betegnelse"].Header.Caption = "Betegnelse";
            ultraGridBand.Columns["Betegnelse"].Width = 210;
            ultraGridBand.Columns["Betegnelse"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["Betegnelse"].Hidden = false;
            ultraGridBand.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraGridBand.Columns["Betegnelse"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridBand.Columns["Betegnelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridBand.Columns["Betegnelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridBand.Columns["Betegnelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // Whether Tab stops on the description cell comes from the creditor settings. The
            // other editable columns below follow the same pattern, each with its own *_tab flag.
            ultraGridBand.Columns["Betegnelse"].TabStop = Parameters.creditor_settings.description_field_tab;
            #endregion

            #region Antal
            vcnt++;
            ultraGridBand.Columns["Antal"].Header.Caption = "Antal";
            ultraGridBand.Columns["Antal"].Width = 80;
            ultraGridBand.Columns["Antal"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["Antal"].Hidden = false;            
            ultraGridBand.Columns["Antal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; ;
            // For example, a quantity of 1234.5 shows as 1,234.50, with the group and decimal
            // separators taken from the current culture.
            ultraGridBand.Columns["Antal"].Format = "#,##0.00";
            ultraGridBand.Columns["Antal"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;            
            ultraGridBand.Columns["Antal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand.Columns["Antal"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridBand.Columns["Antal"].TabStop = Parameters.creditor_settings.quantity_field_tab;
            #endregion

            #region Lokation
            // When the setting is off, this block is skipped, so the column takes no position. For
            // non-master users it also stays hidden from the initial loop.
            if (Parameters.creditor_settings.location_field)
            {
                vcnt++;
                ultraGridBand.Columns["Lokation"].Header.Caption = "Lagersted";
                ultraGridBand.Columns["Lokation"].Width = 80;
                ultraGridBand.Columns["Lokation"].Header.VisiblePosition = vcnt;
                ultraGridBand.Columns["Lokation"].Hidden = false;
                ultraGridBand.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                ultraGridBand.Columns["Lokation"].ValueList = cbLokation;
                ultraGridBand.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                ultraGridBand.Columns["Lokation"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                ultraGridBand.Columns["Lokation"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                ultraGridBand.Columns["Lokation"].TabStop = Parameters.creditor_settings.location_field_tab;
            }
            #endregion

            #region Dimension
            // The dimension column needs both the creditor setting and the ModDim licence. Either
            // one alone leaves it unconfigured.
            if (Parameters.creditor_settings.dimensions_field && LicenseUtils.ModDim)
            {
                vcnt++;
                ultraGridBand.Columns["Dim"].Header.Caption = "Dimension";
                ultraGridBand.Columns["Dim"].Width = 80;
                ultraGridBand.Columns["Dim"].Header.VisiblePosition = vcnt;
                ultraGridBand.Columns["Dim"].Hidden = false;
                ultraGridBand.Columns["Dim"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                ultraGridBand.Columns["Dim"].ValueList = cbDimension;
                ultraGridBand.Columns["Dim"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                ultraGridBand.Columns["Dim"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                ultraGridBand.Columns["Dim"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                ultraGridBand.Columns["Dim"].TabStop = Parameters.creditor_settings.dimensions_field_tab;
            }
            #endregion

            #region Pris
            vcnt++;
            ultraGridBand.Columns["Pris"].Header.Caption = "Pris";
            ultraGridBand.Columns["Pris"].Width = 85;
            ultraGridBand.Columns["Pris"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["Pris"].Hidden = false;
            ultraGridBand.Columns["Pris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridBand.Columns["Pris"].Format = "#,##0.00";
            ultraGridBand.Columns["Pris"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridBand.Columns["Pris"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand.Columns["Pris"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridBand.Columns["Pris"].TabStop = Parameters.creditor_settings.price_field_tab;
            #endregion

            #region RabatPct
            vcnt++;
            ultraGridBand.Columns["RabatPct"].Header.Caption = "Rabat %";
            ultraGridBand.Columns["RabatPct"].Width = 70;
            ultraGridBand.Columns["RabatPct"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["RabatPct"].Hidden = false;
            ultraGridBand.Columns["RabatPct"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridBand.Columns["RabatPct"].Format = "#,##0.00";
            ultraGridBand.Columns["RabatPct"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridBand.Columns["RabatPct"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand.Columns["RabatPct"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridBand.Columns["RabatPct"].TabStop = Parameters.creditor_settings.discount_field_tab;
            #endregion

            #region Ialt
            vcnt++;
            ultraGridBand.Columns["Ialt"].Header.Caption = "I alt";
            ultraGridBand.Columns["Ialt"].Width = 100;
            ultraGridBand.Columns["Ialt"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["Ialt"].Hidden = false;
            // The line total is never a Tab stop, whatever the creditor settings say.
            ultraGridBand.Columns["Ialt"].TabStop = false;
            ultraGridBand.Columns["Ialt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridBand.Columns["Ialt"].Format = "#,##0.00";
            ultraGridBand.Columns["Ialt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridBand.Columns["Ialt"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            #endregion
            
            // This block runs only on a sales order and only when the project or work-order
            // licence is present. Each column inside adds its own condition.
            if ((LicenseUtils.ModProjekt || LicenseUtils.ModArbejdsordre)
                 && _OrderFormType == OrderFormType.SalesOrder)
            {                

                #region arbj_proj_type

                // The type column needs both licences, not just one of them as the outer condition
                // does, as well as the external_type_field setting.
                if (Parameters.creditor_settings.external_type_field && LicenseUtils.ModProjekt && LicenseUtils.ModArbejdsordre)
                {
                    vcnt++;
                    ultraGridBand.Columns["arbj_proj_type"].Header.Caption = "AP.type";
                    ultraGridBand.Columns["arbj_proj_type"].Width = 50;
                    ultraGridBand.Columns["arbj_proj_type"].Header.VisiblePosition = vcnt;
                    ultraGridBand.Columns["arbj_proj_type"].Hidden = false;
                    ultraGridBand.Columns["arbj_proj_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    ultraGridBand.Columns["arbj_proj_type"].ValueList = cb_arbj_proj_type_line;
                    ultraGridBand.Columns["arbj_proj_type"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    ultraGridBand.Columns["arbj_proj_type"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    ultraGridBand.Columns["arbj_proj_type"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    ultraGridBand.Columns["arbj_proj_type"].TabStop = Parameters.creditor_settings.external_type_field_tab;
                }
                #endregion

                #region Proj/Hvd ID

                // Inside the outer block, the number column depends only on its creditor setting,
                // so either licence is enough.
                if (Parameters.creditor_settings.external_no_field)
                {
                    vcnt++;
                    ultraGridBand.Columns["Proj_hvd_id"].Header.Caption = "AP.Nummer";
                    ultraGridBand.Columns["Proj_hvd_id"].Width = 80;
                    ultraGridBand.Columns["Proj_hvd_id"].Header.VisiblePosition = vcnt;
                    ultraGridBand.Columns["Proj_hvd_id"].Hidden = false;
                    ultraGridBand.Columns["Proj_hvd_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    ultraGridBand.Columns["Proj_hvd_id"].ValueList = cbProj_hvd_id;
                    ultraGridBand.Columns["Proj_hvd_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    ultraGridBand.Columns["Proj_hvd_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    ultraGridBand.Columns["Proj_hvd_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    ultraGridBand.Columns["Proj_hvd_id"].TabStop = Parameters.creditor_settings.external_no_field_tab;
                }
                #endregion

                #region Art_id

                // The art column needs the project licence. The work-order licence alone is not
                // enough.
                if (Parameters.creditor_settings.external_art_field && LicenseUtils.ModProjekt)
                {
                    vcnt++;
                    ultraGridBand.Columns["art_id"].Header.Caption = "P.Art";
                    ultraGridBand.Columns["art_id"].Width = 90;
                    ultraGridBand.Columns["art_id"].Header.VisiblePosition = vcnt;
                    ultraGridBand.Columns["art_id"].Hidden = false;
                    ultraGridBand.Columns["art_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    ultraGridBand.Columns["art_id"].ValueList = cb_proj_LinjeArter; ;
                    ultraGridBand.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
                    ultraGridBand.Columns["art_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    ultraGridBand.Columns["art_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    ultraGridBand.Columns["art_id"].TabStop = Parameters.creditor_settings.external_art_field_tab;
                }
                #endregion

                #region Sales Price

                if (Parameters.creditor_settings.sales_price_field)
                {
                    vcnt++;
                    ultraGridBand.Columns["sales_price"].Header.Caption = "Salgspris";
                    ultraGridBand.Columns["sales_price"].Width = 80;
                    ultraGridBand.Columns["sales_price"].Header.VisiblePosition = vcnt;
                    ultraGridBand.Columns["sales_price"].Hidden = false;
                    ultraGridBand.Columns["sales_price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    ultraGridBand.Columns["sales_price"].Format = "#,##0.00";
                    ultraGridBand.Columns["sales_price"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                    ultraGridBand.Columns["sales_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    ultraGridBand.Columns["sales_price"].TabStop = Parameters.creditor_settings.sales_price_field_tab;

                }
                #endregion

                #region Medarbejderinitialer (line)

                if (Parameters.creditor_settings.employee_ini)
                {
                    vcnt++;
                    ultraGridBand.Columns["Employee_id"].Header.Caption = "M.Ini";
                    ultraGridBand.Columns["Employee_id"].Width = 60;
                    ultraGridBand.Columns["Employee_id"].Header.VisiblePosition = vcnt;
                    ultraGridBand.Columns["Employee_id"].Hidden = false;
                    ultraGridBand.Columns["Employee_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    ultraGridBand.Columns["Employee_id"].ValueList = cbMedarIni_line;
                    ultraGridBand.Columns["Employee_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                    ultraGridBand.Columns["Employee_id"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
                    ultraGridBand.Columns["Employee_id"].TabStop = Parameters.creditor_settings.employee_ini_tab;
                }
                #endregion
            }

            // The list price column depends on its setting and on the sales-order type, regardless
            // of licences. It is shown read-only and is never a Tab stop.
            if (Parameters.creditor_settings.list_price && _OrderFormType == OrderFormType.SalesOrder)
            {
                vcnt++;
                ultraGridBand.Columns["list_price"].Header.Caption = "Listepris";
                ultraGridBand.Columns["list_price"].Width = 80;
                ultraGridBand.Columns["list_price"].Header.VisiblePosition = vcnt;
                ultraGridBand.Columns["list_price"].Hidden = false;
                ultraGridBand.Columns["list_price"].TabStop = false;
                ultraGridBand.Columns["list_price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                ultraGridBand.Columns["list_price"].Format = "#,##0.00";
                ultraGridBand.Columns["list_price"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                ultraGridBand.Columns["list_price"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            }

            #region Enhed

            // The unit column is optional, is never a Tab stop and keeps no CellActivation setting
            // of its own here.
            if (Parameters.creditor_settings.line_column_unit)
            {
                vcnt++;
                ultraGridBand.Columns["Enhed"].Header.Caption = "Enhed";
                ultraGridBand.Columns["Enhed"].Width = 70;
                ultraGridBand.Columns["Enhed"].Header.VisiblePosition = vcnt;
                ultraGridBand.Columns["Enhed"].Hidden = false;
                ultraGridBand.Columns["Enhed"].TabStop = false;
                ultraGridBand.Columns["Enhed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                ultraGridBand.Columns["Enhed"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                ultraGridBand.Columns["Enhed"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            }
            #endregion
            // NotatText takes the position straight after the last shown column. With no optional
            // columns, Ialt is 8, NotatText 9 and LinieNr 10.
            vcnt = vcnt + 1;

            #region NotatText

            // NotatText is an unbound string column that gridLines_InitializeRow fills with N or
            // n. It must exist before rows initialise, or that handler's cell lookup fails.
            if (!ultraGridBand.Columns.Exists("NotatText"))
                ultraGridBand.Columns.Add("NotatText");
            ultraGridBand.Columns["NotatText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            ultraGridBand.Columns["NotatText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridBand.Columns["NotatText"].DataType = typeof(string);
            ultraGridBand.Columns["NotatText"].Hidden = false;
            ultraGridBand.Columns["NotatText"].TabStop = false;
            ultraGridBand.Columns["NotatText"].Header.VisiblePosition = vcnt;
            ultraGridBand.Columns["NotatText"].Header.Caption = "N";
            ultraGridBand.Columns["NotatText"].Width = 30;
            ultraGridBand.Columns["NotatText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Disabled means the marker can be neither focused nor edited, so it is display-only.
            ultraGridBand.Columns["NotatText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridBand.Columns["NotatText"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; 
            #endregion

            // These lookups come after the Exists checks above, so both button columns are sure to
            // exist at this point.
            ultraGridBand.Columns["DeleteButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridBand.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            #region LinieNr

            vcnt++;
            ultraGridBand.Columns["LinieNr"].Header.Caption = "LinieNr";
            ultraGridBand.Columns["LinieNr"].Width = 120;
            ultraGridBand.Columns["LinieNr"].Header.VisiblePosition = vcnt;
            // LinieNr is hidden only for non-master users. For master users it stays visible from
            // the initial loop.
            if (GlobalVar.MasterInfo.MasterStatus == false)
                ultraGridBand.Columns["LinieNr"].Hidden = true;
            ultraGridBand.Columns["LinieNr"].TabStop = false;
            ultraGridBand.Columns["LinieNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; ;
            ultraGridBand.Columns["LinieNr"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText; ;
            // This is the only column given a sort direction, so rows are kept in ascending
            // line-number order, while every other column has sorting disabled.
            ultraGridBand.Columns["LinieNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;            

            #endregion

            // At most one row can be selected at a time.
            ultraGridLayout.Override.SelectTypeRow = SelectType.Single;
            Functions.ultragrid.set_grid_override_settings(this.gridLines, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);

        }

        /// <summary>
        /// Shows the active column's key in lKeyPressed. On an empty grid, a click adds the first
        /// line with today's delivery date and opens editing on its line type.
        /// </summary>
        private void gridLines_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (gridLines.ActiveCell != null)
            {
                lKeyPressed.Text = gridLines.ActiveCell.Column.Key;
            }
            else
                lKeyPressed.Text = "";

            if (gridLines.Rows.Count == 0)
            {
                // Any exception from adding or activating the row is caught and ignored, and the
                // click does nothing further.
                try
                {
                    addedRow = gridLines.DisplayLayout.Bands[0].AddNew();

                    // The new row is the active row after AddNew, so the date is written through
                    // ActiveRow. Entering edit mode on LinieType afterwards opens the row edit
                    // template.
                    gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                    gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;

                    gridLines.ActiveRow.Cells["LinieType"].Activate();
                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs for each row as the grid creates or refreshes it. It marks untyped lines in gray
        /// and sets the note marker from the description.
        /// </summary>
        private void gridLines_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            int rowType = 0;
            // TryParse leaves rowType at 0 for anything non-numeric. A DBNull line type gives an
            // empty string and so counts as 0 and is grayed. A value of "3" parses to 3 and gets
            // no gray styling.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out rowType);
            if (rowType == 0)
            {
                e.Row.Appearance.StyleResourceName = "color gray light 1";
                e.Row.Cells["LinieType"].Appearance.StyleResourceName = "color gray dark 1";
            }

            //hvis bemærkning er flere linier
            if (ut.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
            {
                // Uppercase N marks a multi-line description and lowercase n a single-line one, so
                // every row gets one of the two values.
                e.Row.Cells["NotatText"].Value = "N";
            }
            else
            {
                e.Row.Cells["NotatText"].Value = "n";
            }
        }

        #endregion

        #region form Events

        /// <summary>
        /// Keyboard handling for the grid. Down adds a line at the end, Delete removes the active
        /// saved line, and Tab/Enter enter edit mode on the current cell. Each branch acts only
        /// while the form's active control is the grid.
        /// </summary>
        private void gridLines_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.lErrorText.Text = "";

            if (this.ActiveControl == this.gridLines)
            {
                if (e.KeyCode == Keys.Down)
                {
                    #region DownArrow
                    // On an empty grid, Down adds the first line and opens editing on LinieType.
                    // Unlike the mouse click, it leaves LeveringsDato unset and does not mark the
                    // key as handled.
                    if (gridLines.Rows.Count == 0)
                    {
                        #region opret ny linie
                        try
                        {
                            addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    else if (gridLines.Rows.Count > 0)
                    {
                        #region add ny linie
                        try
                        {
                            // A line is added only when the template is closed, the active row is
                            // the last visible row and that row is not already the add row. With 3
                            // visible rows, Down on VisibleIndex 2 adds a line, while on
                            // VisibleIndex 1 it moves down normally.
                            if (!rowEditTemplateLine.IsShown)
                            {
                                // If no row is active, ActiveRow is null and the resulting
                                // exception falls into the empty catch, so the key goes on to the
                                // grid's own handling.
                                if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    if (!gridLines.ActiveRow.IsAddRow)
                                    {
                                        addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                                        // The row at the end of the Rows collection is activated
                                        // and selected, then the date is set and editing opens on
                                        // LinieType, as in the mouse-click path.
                                        gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                        gridLines.Rows[gridLines.Rows.Count - 1].Selected = true;

                                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                        gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        // Marking the key as handled stops the grid's own Down
                                        // navigation from moving off the new line.
                                        e.Handled = true;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        #endregion
                    }
                    #endregion
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Delete on the add row is left to the grid. On any other active row, the key
                    // is consumed and DeleteKey_Pressed is called.
                    if (gridLines.ActiveRow != null)
                        if (!gridLines.ActiveRow.IsAddRow)
                        {
                            e.Handled = true;
                            DeleteKey_Pressed();
                        }
                }
                else if ((e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return))
                {
                    #region Tab And Enter
                    // The active column's key is recorded before EnterEditMode, and that column's
                    // cell is activated again afterwards. With no active cell, only edit mode is
                    // entered. The key is not marked as handled, so the grid still processes Tab
                    // or Enter as well.
                    if (gridLines.ActiveRow != null)
                    {
                        string columnName = "";
                        if (gridLines.ActiveCell != null)
                            columnName = gridLines.ActiveCell.Column.Key;
                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        if (columnName != "")
                            gridLines.ActiveRow.Cells[columnName].Activate();
                    }
                    #endregion
                }
            }
        }

        #endregion

    }
}
