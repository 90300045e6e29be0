/*
 * Sets up the Intrastat form's two grids and reacts to user actions on them and on the tab
 * control. GridLines_InitializeLayout and GridIntrastatLines_InitializeLayout first hide every
 * column, then reveal a chosen set with captions, widths, alignment and a visible order taken from
 * a running counter. Row initialisation colours GridLines rows through SetIntraStatLineColors. A
 * mouse-up on the InvoiceSelected cell hands the active row to ClickedLineRow. Selecting the
 * IntrastatLines tab, or toggling the grouping checkbox while that tab is shown, rebuilds the
 * Intrastat lines through SetIntrastatLines, and any exception there is logged through
 * Log_files.Error_log_email.
 */
using System;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Vare
{
    public partial class Intrastat : Form
    {
        void GridLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every column is looked up by key, and only retning is created when it is absent, so
            // all the other keys are expected in the bound data.
            UltraGridBand bandLand = GridLines.DisplayLayout.Bands[0];

            {
                int I = 0;
                // Hiding everything first means any column not named below stays hidden, including
                // any extra column the data source brings. The filter setup is applied to each
                // column here, before the per-column settings below.
                for (int C = 0; C <= bandLand.Columns.Count - 1; C++)
                {
                    bandLand.Columns[C].Hidden = true;
                    GridFilter.SetUltraGridFilter(bandLand.Columns[C]);
                }

                // Incremented before use, so positions start at 1, not 0.
                I++;
                bandLand.Columns["Company"].Header.Caption = "Regnskab";
                bandLand.Columns["Company"].Width = 50;
                bandLand.Columns["Company"].MinWidth = 50;
                bandLand.Columns["Company"].MaxWidth = 50;
                // With the clear button and operator hidden, this column shows no filter controls,
                // and being hidden and excluded from the chooser the user cannot bring it back.
                bandLand.Columns["Company"].FilterClearButtonVisible = DefaultableBoolean.False;
                bandLand.Columns["Company"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
                bandLand.Columns["Company"].Header.VisiblePosition = I;
                bandLand.Columns["Company"].Hidden = true;
                bandLand.Columns["Company"].CellAppearance.TextHAlign = HAlign.Center;
                bandLand.Columns["Company"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                I++;
                // BeforeNo, GoodsFlow and CheckSum are given positions but stay hidden and are
                // left out of the column chooser, so they are kept in the layout without being
                // shown.
                bandLand.Columns["BeforeNo"].Header.Caption = "BeforeNo";
                bandLand.Columns["BeforeNo"].Width = 50;
                bandLand.Columns["BeforeNo"].Header.VisiblePosition = I;
                bandLand.Columns["BeforeNo"].Hidden = true;
                bandLand.Columns["BeforeNo"].CellAppearance.TextHAlign = HAlign.Center;
                bandLand.Columns["BeforeNo"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bandLand.Columns["BeforeNo"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                I++;
                bandLand.Columns["GoodsFlow"].Header.Caption = "GoodsFlow";
                bandLand.Columns["GoodsFlow"].Width = 50;
                bandLand.Columns["GoodsFlow"].Header.VisiblePosition = I;
                bandLand.Columns["GoodsFlow"].Hidden = true;
                bandLand.Columns["GoodsFlow"].CellAppearance.TextHAlign = HAlign.Left;
                bandLand.Columns["GoodsFlow"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                I++;
                bandLand.Columns["CheckSum"].Header.Caption = "CheckSum";
                bandLand.Columns["CheckSum"].Width = 50;
                bandLand.Columns["CheckSum"].Header.VisiblePosition = I;
                bandLand.Columns["CheckSum"].Hidden = true;
                bandLand.Columns["CheckSum"].CellAppearance.TextHAlign = HAlign.Center;
                bandLand.Columns["CheckSum"].CellDisplayStyle = CellDisplayStyle.FormattedText;
                bandLand.Columns["CheckSum"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                I++;
                // ActivateOnly lets the cell be activated without being edited; the selection is
                // changed through GridLines_MouseUp and ClickedLineRow, not by typing into the
                // cell.
                bandLand.Columns["InvoiceSelected"].Header.Caption = "=>";
                bandLand.Columns["InvoiceSelected"].Width = 60;
                bandLand.Columns["InvoiceSelected"].MinWidth = 60;
                bandLand.Columns["InvoiceSelected"].Header.VisiblePosition = I;
                bandLand.Columns["InvoiceSelected"].Hidden = false;
                bandLand.Columns["InvoiceSelected"].CellDisplayStyle = CellDisplayStyle.PlainText;
                bandLand.Columns["InvoiceSelected"].CellAppearance.TextHAlign = HAlign.Right;
                bandLand.Columns["InvoiceSelected"].FilterClearButtonVisible = DefaultableBoolean.False;
                bandLand.Columns["InvoiceSelected"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
                bandLand.Columns["InvoiceSelected"].CellActivation = Activation.ActivateOnly;

                I++;
                bandLand.Columns["TransactionDate"].Header.Caption = "Dato";
                bandLand.Columns["TransactionDate"].Width = 100;
                bandLand.Columns["TransactionDate"].Header.VisiblePosition = I;
                bandLand.Columns["TransactionDate"].Hidden = false;
                bandLand.Columns["TransactionDate"].CellAppearance.TextHAlign = HAlign.Left;
                bandLand.Columns["TransactionDate"].CellDisplayStyle = CellDisplayStyle.FormattedText;

                I++;
                // Second setup of GoodsFlow; its settings override the block at position 3, so the
                // column ends at position 7 with caption "Type" and width held at 50.
                bandLand.Columns["GoodsFlow"].Header.Caption = "Type";
                bandLand.Columns["GoodsFlow"].Width = 50;
                bandLand.Columns["GoodsFlow"].MinWidth = 50;
                bandLand.Columns["GoodsFlow"].MaxWidth = 50;
                bandLand.Columns["GoodsFlow"].Header.VisiblePosition = I;
                bandLand.Columns["GoodsFlow"].Hidden = true;
                bandLand.Columns["GoodsFlow"].CellAppearance.TextHAlign = HAlign.Center;
                bandLand.Columns["GoodsFlow"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                I++;
                bandLand.Columns["AnnexNo"].Header.Caption = "Bilags nr.";
                bandLand.Columns["AnnexNo"].Width = 80;
                bandLand.Columns["AnnexNo"].Header.VisiblePosition = I;
                bandLand.Columns["AnnexNo"].Hidden = false;
                bandLand.Columns["AnnexNo"].CellAppearance.TextHAlign = HAlign.Center;
                bandLand.Columns["AnnexNo"].CellDisplayStyle = CellDisplayStyle.FormattedText;

                I++;
                // The Exists check stops a repeated layout initialisation from adding a second
                // column under the same key. retning is added here rather than coming from the
                // data, and NoEdit keeps it read-only.
                if (!bandLand.Columns.Exists("retning"))
                    bandLand.Columns.Add("retning");
                bandLand.Columns["retning"].Header.Caption = "Retning";
                bandLand.Columns["retning"].Width = 80;
                bandLand.Columns["retning"].Header.VisiblePosition = I;
                bandLand.Columns["retning"].Hidden = false;
                bandLand.Columns["retning"].CellAppearance.TextHAlign = HAlign.Left;
                bandLand.Columns["retning"].CellActivation = Activation.NoEdit;

                I++;
                bandLand.Columns["TransactionType"].Header.Caption = "Transfer";
                bandLand.Columns["TransactionType"].Width = 80;
                bandLand.Columns["TransactionType"].Header.VisiblePosition = I;
                bandLand.Columns["TransactionType"].Hidden = false;
                bandLand.Columns["TransactionType"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["CustomerNo"].Header.Caption = "konto nr.";
                bandLand.Columns["CustomerNo"].Width = 100;
                bandLand.Columns["CustomerNo"].Header.VisiblePosition = I;
                bandLand.Columns["CustomerNo"].Hidden = false;
                bandLand.Columns["CustomerNo"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["CustomerName"].Header.Caption = "K.Navn";
                bandLand.Columns["CustomerName"].Width = 150;
                bandLand.Columns["CustomerName"].Header.VisiblePosition = I;
                bandLand.Columns["CustomerName"].Hidden = false;
                bandLand.Columns["CustomerName"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["ItemNo"].Header.Caption = "Vare nr.";
                bandLand.Columns["ItemNo"].Width = 100;
                bandLand.Columns["ItemNo"].Header.VisiblePosition = I;
                bandLand.Columns["ItemNo"].Hidden = false;
                bandLand.Columns["ItemNo"].CellAppearance.TextHAlign = HAlign.Left;
                // Like InvoiceSelected, ItemNo can be activated but not edited.
                bandLand.Columns["ItemNo"].CellActivation = Activation.ActivateOnly;

                I++;
                bandLand.Columns["ItemName"].Header.Caption = "V.Navn";
                bandLand.Columns["ItemName"].Width = 150;
                bandLand.Columns["ItemName"].Header.VisiblePosition = I;
                bandLand.Columns["ItemName"].Hidden = false;
                bandLand.Columns["ItemName"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["TariffNo"].Header.Caption = "Toldposition";
                bandLand.Columns["TariffNo"].Width = 100;
                bandLand.Columns["TariffNo"].Header.VisiblePosition = I;
                bandLand.Columns["TariffNo"].Hidden = false;
                bandLand.Columns["TariffNo"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["ItemUnit"].Header.Caption = "Enhed";
                bandLand.Columns["ItemUnit"].Width = 60;
                bandLand.Columns["ItemUnit"].Header.VisiblePosition = I;
                bandLand.Columns["ItemUnit"].Hidden = false;
                bandLand.Columns["ItemUnit"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["WeightUnit"].Header.Caption = "Vægt/Enhed";
                bandLand.Columns["WeightUnit"].Width = 100;
                bandLand.Columns["WeightUnit"].Header.VisiblePosition = I;
                bandLand.Columns["WeightUnit"].Hidden = false;
                bandLand.Columns["WeightUnit"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["Quantity"].Header.Caption = "Antal";
                bandLand.Columns["Quantity"].Width = 100;
                bandLand.Columns["Quantity"].Header.VisiblePosition = I;
                bandLand.Columns["Quantity"].Hidden = false;
                bandLand.Columns["Quantity"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["Weight"].Header.Caption = "Vægt";
                bandLand.Columns["Weight"].Width = 100;
                bandLand.Columns["Weight"].Header.VisiblePosition = I;
                bandLand.Columns["Weight"].Hidden = false;
                bandLand.Columns["Weight"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["InvoiceAmount"].Header.Caption = "Beløb";
                bandLand.Columns["InvoiceAmount"].Width = 100;
                bandLand.Columns["InvoiceAmount"].Header.VisiblePosition = I;
                bandLand.Columns["InvoiceAmount"].Hidden = false;
                bandLand.Columns["InvoiceAmount"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["CustomerVATNo"].Header.Caption = "Vat.No";
                bandLand.Columns["CustomerVATNo"].Width = 100;
                bandLand.Columns["CustomerVATNo"].Header.VisiblePosition = I;
                bandLand.Columns["CustomerVATNo"].Hidden = false;
                bandLand.Columns["CustomerVATNo"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["CustomerCountry"].Header.Caption = "Land";
                bandLand.Columns["CustomerCountry"].Width = 60;
                bandLand.Columns["CustomerCountry"].Header.VisiblePosition = I;
                bandLand.Columns["CustomerCountry"].Hidden = false;
                bandLand.Columns["CustomerCountry"].CellAppearance.TextHAlign = HAlign.Left;

                I++;
                bandLand.Columns["AdditionalUnit"].Header.Caption = "Supplerende enhed";
                bandLand.Columns["AdditionalUnit"].Width = 100;
                bandLand.Columns["AdditionalUnit"].Header.VisiblePosition = I;
                bandLand.Columns["AdditionalUnit"].Hidden = false;
                bandLand.Columns["AdditionalUnit"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["AdditionalUnitIntrastat"].Header.Caption = "Supplerende enhed (Intrastat)";
                bandLand.Columns["AdditionalUnitIntrastat"].Width = 100;
                bandLand.Columns["AdditionalUnitIntrastat"].Header.VisiblePosition = I;
                // Hidden, but not excluded from the column chooser, so the user can still show it;
                // it is given position 24.
                bandLand.Columns["AdditionalUnitIntrastat"].Hidden = true;
                bandLand.Columns["AdditionalUnitIntrastat"].CellAppearance.TextHAlign = HAlign.Center;

                // These columns only get a caption. The loop above left them hidden, so the
                // captions are seen when a user shows them through the column chooser, and they
                // take no position from the counter.
                bandLand.Columns["CountryOfOrigin"].Header.Caption = "Oprindelsesland";
                bandLand.Columns["CurrencyCode"].Header.Caption = "Valuta";
                bandLand.Columns["InvoiceAmountBefore"].Header.Caption = "Beløb før";
                bandLand.Columns["InvoiceAmountIntrastat"].Header.Caption = "Beløb (Intrastat)";
                bandLand.Columns["LineNo"].Header.Caption = "LinjeNr";
                bandLand.Columns["Period"].Header.Caption = "Periode";
                bandLand.Columns["ReferenceNo"].Header.Caption = "Reference nr. (Frivillig felt)";
                bandLand.Columns["TariffNoIntrastat"].Header.Caption = "Varekode";
                bandLand.Columns["VATNo"].Header.Caption = "CVR-/SE-nr.";
                bandLand.Columns["WeightIntrastat"].Header.Caption = "Vægt (Intrastat)";

                // Applies the shared grid overrides with row selection on click; the fourth
                // argument is true here but false for GridIntrastatLines.
                ultragrid.set_grid_override_settings(GridLines, true, true, true, true, null, CellClickAction.RowSelect);

                // Captured before sel_displaylayout is called with the form name, so
                // df_GridLines_display holds the layout built in this method; it is later passed
                // to the column chooser as the default layout.
                df_GridLines_display = ultragrid.get_displaylayout(GridLines);
                ultragrid.sel_displaylayout(GridLines, this.Name);

                //Grid værdier
                GridValues.amount_decimal_column(bandLand.Columns["WeightUnit"], true);
                GridValues.amount_decimal_column(bandLand.Columns["Quantity"], true);
                GridValues.amount_decimal_column(bandLand.Columns["Weight"], true);
                GridValues.amount_decimal_column(bandLand.Columns["AdditionalUnit"], true);
                GridValues.amount_decimal_column(bandLand.Columns["InvoiceAmount"], true);
            }
        }

        /// <summary>
        /// Runs for each GridLines row as it is initialised, so each row's colours are set by
        /// SetIntraStatLineColors as the grid builds it.
        /// </summary>
        void GridLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            SetIntraStatLineColors(e.Row);
        }

        /// <summary>
        /// Toggles the selection of a line when the user releases the mouse over the
        /// InvoiceSelected cell. It acts only when there is an active row whose Index is not -1.
        /// </summary>
        void GridLines_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridLines.ActiveRow != null)
            {
                if (GridLines.ActiveRow.Index != -1)
                {
                    UltraGrid grd = (UltraGrid)sender;

                    // LastElementEntered is the UI element the pointer was last over; GetContext
                    // finds the cell it belongs to, or gives null when the element is not inside a
                    // cell.
                    UIElement element = grd.DisplayLayout.UIElement.LastElementEntered;
                    UltraGridCell UGCellHT = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                    // A check indicator alone is not enough: the inner test also needs a cell, so
                    // a click on an indicator outside any cell does nothing.
                    if ((element is CheckIndicatorUIElement) || (UGCellHT != null && UGCellHT.Column.Key == "InvoiceSelected"))
                    {
                        if (UGCellHT != null)
                        {
                            // The active row is passed, not the row of the hit cell; with the
                            // RowSelect click action set in the layout, the clicked row is the
                            // active one. Refresh redraws the grid so the change shows at once,
                            // and return ends the handler.
                            ClickedLineRow(GridLines.ActiveRow);
                            GridLines.Refresh();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes the current layout, the grid, the form name and the default layout captured in
        /// GridLines_InitializeLayout to the shared column chooser logic.
        /// </summary>
        void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(GridLines_display, GridLines, this.Name, e, df_GridLines_display);
        }

        /// <summary>
        /// Builds the GridIntrastatLines layout. Besides hiding each column, the loop sets a
        /// minimum width of 50, left alignment and exclusion from the column chooser on every
        /// column, so the chooser offers none of this grid's columns and the visible ones start
        /// from those defaults. The counter again starts at 1: VATNo 1, Period 2, GoodsFlow 3,
        /// through CountryOfOrigin at 12.
        /// </summary>
        void GridIntrastatLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand bandLand = GridIntrastatLines.DisplayLayout.Bands[0];

            {
                int I = 0;
                for (int C = 0; C <= bandLand.Columns.Count - 1; C++)
                {
                    bandLand.Columns[C].Hidden = true;
                    GridFilter.SetUltraGridFilter(bandLand.Columns[C]);
                    bandLand.Columns[C].MinWidth = 50;
                    bandLand.Columns[C].CellAppearance.TextHAlign = HAlign.Left;
                    bandLand.Columns[C].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                }

                I++;
                bandLand.Columns["VATNo"].Header.Caption = "CVR-/SE-nr.";
                bandLand.Columns["VATNo"].Width = 100;
                bandLand.Columns["VATNo"].Header.VisiblePosition = I;
                bandLand.Columns["VATNo"].Hidden = false;
                // Each visible column here is set to width 50, which equals the minimum width set
                // in the loop.
                bandLand.Columns["VATNo"].CellDisplayStyle = CellDisplayStyle.FormattedText;

                I++;
                bandLand.Columns["Period"].Header.Caption = "Periode";
                bandLand.Columns["Period"].Width = 50;
                bandLand.Columns["Period"].Header.VisiblePosition = I;
                bandLand.Columns["Period"].Hidden = false;

                I++;
                bandLand.Columns["GoodsFlow"].Header.Caption = "Varestrøm";
                bandLand.Columns["GoodsFlow"].Width = 50;
                bandLand.Columns["GoodsFlow"].Header.VisiblePosition = I;
                bandLand.Columns["GoodsFlow"].Hidden = false;

                I++;
                bandLand.Columns["TariffNoIntrastat"].Header.Caption = "Varekode";
                bandLand.Columns["TariffNoIntrastat"].Width = 50;
                bandLand.Columns["TariffNoIntrastat"].Header.VisiblePosition = I;
                bandLand.Columns["TariffNoIntrastat"].Hidden = false;

                I++;
                bandLand.Columns["TransactionType"].Header.Caption = "Transaktionsart";
                bandLand.Columns["TransactionType"].Width = 50;
                bandLand.Columns["TransactionType"].Header.VisiblePosition = I;
                bandLand.Columns["TransactionType"].Hidden = false;

                I++;
                bandLand.Columns["CustomerCountry"].Header.Caption = "Partnerland";
                bandLand.Columns["CustomerCountry"].Width = 50;
                bandLand.Columns["CustomerCountry"].Header.VisiblePosition = I;
                bandLand.Columns["CustomerCountry"].Hidden = false;

                I++;
                bandLand.Columns["WeightIntrastat"].Header.Caption = "Vægt";
                bandLand.Columns["WeightIntrastat"].Width = 50;
                bandLand.Columns["WeightIntrastat"].Header.VisiblePosition = I;
                bandLand.Columns["WeightIntrastat"].Hidden = false;
                // Centre alignment here overrides the left alignment the loop gave every column;
                // InvoiceAmountIntrastat below gets the same.
                bandLand.Columns["WeightIntrastat"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["AdditionalUnitIntrastat"].Header.Caption = "Supplerende enhed";
                bandLand.Columns["AdditionalUnitIntrastat"].Width = 50;
                bandLand.Columns["AdditionalUnitIntrastat"].Header.VisiblePosition = I;
                bandLand.Columns["AdditionalUnitIntrastat"].Hidden = false;

                I++;
                bandLand.Columns["InvoiceAmountIntrastat"].Header.Caption = "Fakturaværdi";
                bandLand.Columns["InvoiceAmountIntrastat"].Width = 50;
                bandLand.Columns["InvoiceAmountIntrastat"].Header.VisiblePosition = I;
                bandLand.Columns["InvoiceAmountIntrastat"].Hidden = false;
                bandLand.Columns["InvoiceAmountIntrastat"].CellAppearance.TextHAlign = HAlign.Center;

                I++;
                bandLand.Columns["ReferenceNo"].Header.Caption = "Reference nr. (Frivillig felt)";
                bandLand.Columns["ReferenceNo"].Width = 50;
                bandLand.Columns["ReferenceNo"].Header.VisiblePosition = I;
                bandLand.Columns["ReferenceNo"].Hidden = false;

                I++;
                bandLand.Columns["CustomerVATNo"].Header.Caption = "Varemodtagers momsnummer";
                bandLand.Columns["CustomerVATNo"].Width = 50;
                bandLand.Columns["CustomerVATNo"].Header.VisiblePosition = I;
                bandLand.Columns["CustomerVATNo"].Hidden = false;

                I++;
                bandLand.Columns["CountryOfOrigin"].Header.Caption = "Oprindelsesland";
                bandLand.Columns["CountryOfOrigin"].Width = 50;
                bandLand.Columns["CountryOfOrigin"].Header.VisiblePosition = I;
                bandLand.Columns["CountryOfOrigin"].Hidden = false;

                // Unlike GridLines, no layout is captured or applied here and no decimal
                // formatting is set; the fourth override argument is false.
                ultragrid.set_grid_override_settings(GridIntrastatLines, true, true, true, false, null, CellClickAction.RowSelect);

            }
        }

        /// <summary>
        /// Left empty, so rows in this grid keep the grid's default appearance.
        /// </summary>
        void GridIntrastatLines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        /// <summary>
        /// Same column chooser handling as GridLines, with this grid's current and default layout
        /// objects.
        /// </summary>
        void GridIntrastatLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(GridIntrastatLines_display, GridIntrastatLines, this.Name, e, df_GridIntrastatLines_display);
        }

        /// <summary>
        /// Sets the export label for the selected tab. When the IntrastatLines tab is entered,
        /// SetIntrastatLines rebuilds its lines each time, so the grid reflects the current data
        /// and grouping choice. A tab key not listed leaves the label unchanged.
        /// </summary>
        void mcTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // A null SelectedTab skips the handler entirely, with nothing logged.
                if (mcTab.SelectedTab != null)
                {
                    switch (mcTab.SelectedTab.Key)
                    {
                        case "Overview":
                            LblExportList.Text = "Eksporter oversigt";
                            break;
                        case "Lines":
                            LblExportList.Text = "Eksporter linjer";
                            break;
                        case "IntrastatLines":
                            LblExportList.Text = "Eksporter intrastat linjer";
                            SetIntrastatLines();
                            break;
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // The timestamp comes from DateTime.Now.ToString() in the current culture, with
                // slashes and spaces turned into underscores and colons removed. The last argument
                // tests SelectedTab for null again so the log line can still be built whatever
                // state the tab was in when the exception happened.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Intrastat.cs mcTab_SelectedTabChanged (#FULL)", ex, mcTab.SelectedTab == null ? "mcTab.SelectedTab == null" : "mcTab.SelectedTab.Key: " + mcTab.SelectedTab.Key);
            }
        }

        /// <summary>
        /// Reacts to the grouping checkbox. Only the IntrastatLines tab is rebuilt at once; on the
        /// other tabs the change does nothing here and takes effect the next time that tab is
        /// selected, because mcTab_SelectedTabChanged calls SetIntrastatLines on entry.
        /// </summary>
        void CbxGroupIntrastatLines_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (mcTab.SelectedTab != null)
                {
                    switch (mcTab.SelectedTab.Key)
                    {
                        case "Overview":
                            break;
                        case "Lines":
                            break;
                        case "IntrastatLines":
                            SetIntrastatLines();
                            break;
                    }
                    return;
                }
            }
            catch (Exception ex)
            {
                // Same error logging as the tab handler, tagged with this method's name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Intrastat.cs CbxGroupIntrastatLines_CheckedChanged (#FULL)", ex, mcTab.SelectedTab == null ? "mcTab.SelectedTab == null" : "mcTab.SelectedTab.Key: " + mcTab.SelectedTab.Key);
            }
        }
    }
}
