/*
 * Sets up and handles the stock-count grid on the VareOptælling form. gridVare_InitializeLayout
 * hides every bound column and then shows eleven in a fixed order, with only the counted quantity,
 * count date and cost price columns editable. Because a click selects the whole row,
 * gridVare_DoubleClickCell makes the clicked cell active and enters edit mode afterwards through
 * BeginInvoke. When the grid commits a row, gridVare_AfterRowUpdate asks the user, then either
 * writes that row to the database through DoUpdate or rolls back the data set's pending changes.
 * The two print handlers set landscape pages scaled to one page width, and the print handler also
 * adds a header and a timestamped footer.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Windows.Forms;
using ToolLib;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Printing;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Produktion;


namespace Landaro.Vare
{
    public partial class VareOptælling : Form
    {
        /// <summary>
        /// Runs when the grid starts a print job and sets the header and footer on the default
        /// logical page layout, which applies to each printed page.
        /// </summary>
        private void gridVare_InitializePrint(object sender, CancelablePrintEventArgs e)
        // Print the Logical Page Header and Footer Information
        {
            e.DefaultLogicalPageLayoutInfo.PageHeader = @"Vare optælling";
            e.DefaultLogicalPageLayoutInfo.PageHeaderHeight = 40;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            e.DefaultLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = 10f;
            // The footer text is built once, when printing is initialised, from today's long date
            // and the current short time, so every page of one job shows the same stamp.
            e.DefaultLogicalPageLayoutInfo.PageFooter = @"Udskrevet d. " + DateTime.Today.ToLongDateString() + " " +
                DateTime.Now.ToShortTimeString();
            e.DefaultLogicalPageLayoutInfo.PageFooterHeight = 20;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            e.DefaultLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = 8f;


            // Set Landscape and Paperwidth
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            // FitWidthToPages = 1 scales the grid so all visible columns fit across one page
            // width, while the rows can still run onto further pages.
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }


        /// <summary>
        /// Print preview raises its own event, so landscape and fit-to-width are set again here;
        /// the header and footer from gridVare_InitializePrint are not set in this handler.
        /// </summary>
        private void gridVare_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        //Set Landscape and Paperwidth 
        {
            e.PrintDocument.DefaultPageSettings.Landscape = true;
            e.DefaultLogicalPageLayoutInfo.FitWidthToPages = 1;
        }

        private void EnterEditMode()        // To allow edit memo field on double click
        {
            // PerformAction works on the grid's ActiveCell, so the caller must make the target
            // cell active before this runs.
            this.gridVare.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// The layout sets CellClickAction to RowSelect, so a single click only selects the row;
        /// this handler is the way into editing a cell.
        /// </summary>
        private void gridVare_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsInEditMode) return;
            // Cells in the column with index 18 are left alone, and every other cell becomes
            // active and enters edit mode. The index is the position in the band's Columns
            // collection, not the VisiblePosition set in gridVare_InitializeLayout.
            if (e.Cell.Column.Index != 18)
            {
                this.gridVare.ActiveCell = e.Cell;
                // BeginInvoke runs EnterEditMode only after the current event returns, once the
                // grid has finished its own handling of the double-click.
                this.BeginInvoke(new MethodInvoker(EnterEditMode));
            }
        }

        /// <summary>
        /// Raised after the grid has written a row's edited values into the bound data set; the
        /// user then decides whether that row goes on to the database.
        /// </summary>
        private void gridVare_AfterRowUpdate(object sender, RowEventArgs e)
        {
            if (MessageBox.Show("Vil du opdatere ændring?", "www.landaro.dk", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // ListIndex is the row's position in the bound list, not its position on screen,
                // so it stays the same when the grid is sorted.
                int row_nr = e.Row.ListIndex;
                // DoUpdate receives the inven_counting table, that row number, the value 1, true
                // and the key column name id; its result is cast to int, and only a return of
                // exactly 1 is taken as success.
                int rc = (int)ToolLib.DbFunctionsAll.DoUpdate(_ds_inven_counting.Tables["inven_counting"],
                                                            row_nr, 1, true, @"id");
                // Any other status, such as 0, is only shown to the user; the edited values stay
                // in the data set on this path.
                if (rc != 1)
                {
                    MessageBox.Show(@"Returstatus =" + rc.ToString() + @" fra databasen", "www.landaro.dk",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // RejectChanges on the whole data set reverts every pending change in all its
                // tables, not only the row just edited, so the grid shows the earlier values
                // again.
                _ds_inven_counting.RejectChanges();
            }
        }

        /// <summary>
        /// Runs when the grid builds its layout for the bound data. All columns are hidden first
        /// and the chosen ones are then unhidden, so this order of steps must be kept.
        /// </summary>
        private void gridVare_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            //hide all columns
            int display_position = 0;
            // Only band 0 is configured; columns in any child band keep their defaults.
            UltraGridBand band = e.Layout.Bands[0];
            // Every column, including any not named below, is hidden and passed to GridFilter.Set;
            // the blocks that follow unhide only the eleven columns meant to be shown.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.Set(band.Columns[i]);
            }

            // display_position starts at 0 and is increased before each block, so the visible
            // columns get positions 1 to 11 in the order the blocks appear; inserting a block
            // shifts each later position by one.
            display_position++;         // 1
            band.Columns["VareNr"].Header.Caption = @"Varenr";
            band.Columns["VareNr"].Width = 100;
            band.Columns["VareNr"].Header.VisiblePosition = display_position;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareNr"].CellActivation = Activation.NoEdit;

            display_position++;         // 2
            band.Columns["Barstk"].Header.Caption = @"Barcode";
            band.Columns["Barstk"].Width = 200;
            band.Columns["Barstk"].Header.VisiblePosition = display_position;
            band.Columns["Barstk"].Hidden = false;
            band.Columns["Barstk"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Barstk"].CellActivation = Activation.NoEdit;

            display_position++;         // 3
            band.Columns["Betegnelse"].Header.Caption = @"Navn";
            band.Columns["Betegnelse"].Width = 250;
            band.Columns["Betegnelse"].Header.VisiblePosition = display_position;
            band.Columns["Betegnelse"].Hidden = false;
            band.Columns["Betegnelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Betegnelse"].CellActivation = Activation.NoEdit;

            display_position++;         // 4
            band.Columns["Beholdning"].Header.Caption = @"På Lager";
            band.Columns["Beholdning"].Width = 75;
            band.Columns["Beholdning"].Header.VisiblePosition = display_position;
            band.Columns["Beholdning"].Hidden = false;
            band.Columns["Beholdning"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The quantity and price columns share the decimal format, input mask, pad character
            // and prompt character from GlobalVar, so they display and accept numbers the same
            // way.
            band.Columns["Beholdning"].Format = GlobalVar.use_decimals_format;
            band.Columns["Beholdning"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["Beholdning"].PadChar = GlobalVar.use_pad_char;
            band.Columns["Beholdning"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["Beholdning"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Beholdning"].CellActivation = Activation.NoEdit;

            display_position++;         // 5
            band.Columns["OptaltAntal"].Header.Caption = @"Optalt";
            band.Columns["OptaltAntal"].Width = 100;
            band.Columns["OptaltAntal"].Header.VisiblePosition = display_position;
            band.Columns["OptaltAntal"].Hidden = false;
            band.Columns["OptaltAntal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["OptaltAntal"].Format = GlobalVar.use_decimals_format;
            band.Columns["OptaltAntal"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["OptaltAntal"].PadChar = GlobalVar.use_pad_char;
            band.Columns["OptaltAntal"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["OptaltAntal"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltAntal"].SortIndicator = SortIndicator.Disabled;
            // OptaltAntal is one of three editable columns, together with OptaltTid and KostPris;
            // editing any of them and leaving the row leads to gridVare_AfterRowUpdate.
            band.Columns["OptaltAntal"].CellActivation = Activation.AllowEdit;

            display_position++;         // 6
            band.Columns["Lokation"].Header.Caption = @"Lagersted";
            band.Columns["Lokation"].Width = 100;
            band.Columns["Lokation"].Header.VisiblePosition = display_position;
            band.Columns["Lokation"].Hidden = false;
            band.Columns["Lokation"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Lokation values are shown through the cb_inven_locations value list.
            // Nullable.EmptyString stores a cleared cell as an empty string instead of DBNull, and
            // NullText shows a blank for it.
            band.Columns["Lokation"].ValueList = cb_inven_locations;
            band.Columns["Lokation"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString; 
            band.Columns["Lokation"].NullText = @" ";
            band.Columns["Lokation"].SortIndicator = SortIndicator.Disabled;  
            band.Columns["Lokation"].TabStop = true;
            band.Columns["Lokation"].CellActivation = Activation.NoEdit;

            display_position++;         // 7
            band.Columns["OptaltTid"].Header.Caption = @"Dato";
            band.Columns["OptaltTid"].Width = 80;
            band.Columns["OptaltTid"].Header.VisiblePosition = display_position;
            band.Columns["OptaltTid"].Hidden = false;
            band.Columns["OptaltTid"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["OptaltTid"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTid"].CellActivation = Activation.AllowEdit;

            display_position++;         // 8 VisibleTime
            // OptaltTidStr and Diff are unbound columns added to the band here, so their data
            // types are set explicitly, and both are read-only.
            band.Columns.Add("OptaltTidStr");
            band.Columns["OptaltTidStr"].Style = ColumnStyle.Default;
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["OptaltTidStr"].DataType = typeof(System.String);
            band.Columns["OptaltTidStr"].Hidden = false;
            band.Columns["OptaltTidStr"].Header.VisiblePosition = display_position;
            band.Columns["OptaltTidStr"].Header.Caption = @"Tid";
            band.Columns["OptaltTidStr"].Width = 60;
            band.Columns["OptaltTidStr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["OptaltTidStr"].Format = "HH:mm";
            band.Columns["OptaltTidStr"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["OptaltTidStr"].CellActivation = Activation.NoEdit;

            display_position++;         // 9
            band.Columns.Add("Diff");
            band.Columns["Diff"].Style = ColumnStyle.Default;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["Diff"].DataType = typeof(System.Decimal);
            band.Columns["Diff"].Hidden = false;
            band.Columns["Diff"].Header.VisiblePosition = display_position;
            band.Columns["Diff"].Header.Caption = @"Regulering";
            band.Columns["Diff"].Width = 80;
            band.Columns["Diff"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Diff"].Format = GlobalVar.use_decimals_format;
            band.Columns["Diff"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["Diff"].PadChar = GlobalVar.use_pad_char;
            band.Columns["Diff"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["Diff"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["Diff"].CellActivation = Activation.NoEdit;

            display_position++;         // 10
            band.Columns["KostPris"].Header.Caption = @"Kostpris";
            band.Columns["KostPris"].Width = 100;
            band.Columns["KostPris"].Header.VisiblePosition = display_position;
            band.Columns["KostPris"].Hidden = false;
            band.Columns["KostPris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["KostPris"].Format = GlobalVar.use_decimals_format;
            band.Columns["KostPris"].MaskInput = GlobalVar.use_decimals_maskinput;
            band.Columns["KostPris"].PadChar = GlobalVar.use_pad_char;
            band.Columns["KostPris"].PromptChar = GlobalVar.use_prompt_char;
            band.Columns["KostPris"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["KostPris"].CellActivation = Activation.AllowEdit;

            display_position++;         // 11
            band.Columns["Opdateret"].Header.Caption = @"Done";
            band.Columns["Opdateret"].Width = 75;
            band.Columns["Opdateret"].Header.VisiblePosition = display_position;
            band.Columns["Opdateret"].Hidden = false;
            band.Columns["Opdateret"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Opdateret"].CellActivation = Activation.NoEdit;

            // Extended selection lets the user select several rows with Shift and Ctrl, and
            // RowSelect makes a single click select the row rather than a cell, which is why
            // editing goes through gridVare_DoubleClickCell.
            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // set_grid_override_settings on gridVare runs last, after the row selection settings
            // above.
            gridVare.set_grid_override_settings();
        }

    }
}
