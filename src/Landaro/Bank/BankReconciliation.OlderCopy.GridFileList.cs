/*
 * Sets up and handles the grids on the bank reconciliation form that show bank-file lines, the
 * selected bank-file lines and the selected system lines. Each layout method first hides every
 * column, locks it against editing and removes it from the column chooser, then shows a fixed set
 * of columns with captions, alignment and formats. Clicking the selection cell in the file-list
 * grid toggles a line's selection and keeps the line's ReconciledId, the SelectedFileItems list
 * and the selected sums in step. Closing the column chooser reapplies the file-list layout, so the
 * fixed columns are shown again.
 */
namespace Landaro.Bank
{
    #region Imports
    using LandaroDAL;

    using Landaro.DAL;
    using Landaro.Functions;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Landaro.Utilities;
    using System.Data.Entity;

    #endregion Imports

    public partial class BankReconciliation : System.Windows.Forms.Form
    {
        #region GridAcceptJourStandard

        /// <summary>
        /// Builds the file-list layout. It runs from the grid's InitializeLayout event and again
        /// whenever the column chooser closes.
        /// </summary>
        private void GridFileListInitializeLayout()
        {
            #region GridAcceptJourInit

            int jj;

            jj = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand dispBand__682t = GridFileList.DisplayLayout.Bands[0];

            // Hides and locks every column first, so only the columns explicitly shown below
            // appear. NoEdit also covers "Selected", so its value changes only through the
            // ClickCell handler.
            for (int LoopCounter = 0; LoopCounter <= dispBand__682t.Columns.Count - 1; LoopCounter++)
            {
                dispBand__682t.Columns[LoopCounter].Hidden = true;
                GridFilter.@default = dispBand__682t.Columns[LoopCounter];
                dispBand__682t.Columns[LoopCounter].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                dispBand__682t.Columns[LoopCounter].CellActivation = Activation.NoEdit;
            }

            // jj is incremented before each use, so the visible positions run 1 to 5: Selected,
            // Dato, Tekst, Belob, Reconciled.
            jj = jj + 1;
            dispBand__682t.Columns["Selected"].Header.Caption = "Valgt";
            dispBand__682t.Columns["Selected"].Header.VisiblePosition = jj;
            dispBand__682t.Columns["Selected"].Hidden = false;
            jj = jj + 1;
            dispBand__682t.Columns["Dato"].Header.Caption = "Dato";
            dispBand__682t.Columns["Dato"].Header.VisiblePosition = jj;
            dispBand__682t.Columns["Dato"].Hidden = false;
            dispBand__682t.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            dispBand__682t.Columns["Dato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            jj = jj + 1;
            dispBand__682t.Columns["Tekst"].Header.Caption = "Tekst";
            dispBand__682t.Columns["Tekst"].Header.VisiblePosition = jj;
            dispBand__682t.Columns["Tekst"].Hidden = false;
            dispBand__682t.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // A blank text cell is stored as an empty string rather than null and also displays as
            // blank.
            dispBand__682t.Columns["Tekst"].DefaultCellValue = "";
            dispBand__682t.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            dispBand__682t.Columns["Tekst"].NullText = "";
            jj = jj + 1;
            dispBand__682t.Columns["Belob"].Header.Caption = "Beløb";
            dispBand__682t.Columns["Belob"].Header.VisiblePosition = jj;
            dispBand__682t.Columns["Belob"].Hidden = false;
            dispBand__682t.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // With this format, 1234.5 displays as 1,234.50, using the separators of the current
            // culture.
            dispBand__682t.Columns["Belob"].Format = "#,##0.00";
            dispBand__682t.Columns["Belob"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            jj = jj + 1;
            dispBand__682t.Columns["Reconciled"].Header.Caption = "Afstemt";
            dispBand__682t.Columns["Reconciled"].Header.VisiblePosition = jj;
            dispBand__682t.Columns["Reconciled"].Hidden = false;
            // The shared override settings are applied only after the columns are configured.
            ultragrid.set_grid_override_settings(GridFileList, true, true, true, true, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.RowIndex, 0, true, GridNumberColorStyle.Override);
            // The layout is captured after the fixed column setup and before sel_displaylayout
            // runs. The column chooser handler later passes this captured layout on.
            df_grid_display_File = ultragrid.get_displaylayout(GridFileList);
            ultragrid.sel_displaylayout(GridFileList, this.Name);
            #endregion GridAcceptJourInit
        }

        /// <summary>
        /// Delegates to the shared setup method so that event-driven and chooser-driven layouts
        /// match.
        /// </summary>
        private void GridFileList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            GridFileListInitializeLayout();
        }

        /// <summary>
        /// Per-row setup is handed to InitializeRow, which is shared with the other grids on the
        /// form.
        /// </summary>
        private void GridFileList_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            InitializeRow(e.Row);
        }

        /// <summary>
        /// Handles a click in the file-list grid. A click on "Selected" toggles that line into or
        /// out of the current link group. Any click then moves to the last row and refreshes the
        /// sums.
        /// </summary>
        private void GridFileList_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // The click is processed only when the system-list grid has an active row at a
                // real index.
                if (GridSystemList.ActiveRow.Index != -1)
                {
                    #region ClickCell
                    // One LinkedId is created lazily and reused for every file line selected
                    // afterwards, so those lines share the same ReconciledId.
                    if (LinkedId == null)
                        LinkedId = Convert.ToString(Guid.NewGuid()).Trim();
                    Boolean.TryParse(Convert.ToString(e.Cell.Row.Cells["Reconciled"].Value), out Boolean tReconciled);
                    Boolean.TryParse(Convert.ToString(e.Cell.Row.Cells["Selected"].Value), out Boolean tSelected);
                    // tNewSelected is the inverse of the cell's current value. If the value does
                    // not parse as a boolean, TryParse yields false, so the new value is true.
                    Boolean tNewSelected = tSelected == false ? true : false;
                    if (e.Cell.Column.Key == "Selected")
                    {
                        // Lines already reconciled cannot be selected. For them, the cell is
                        // forced back to false and the line and SelectedFileItems are left
                        // untouched.
                        if (tReconciled == false)
                        {
                            // The bound line is taken from the binding context's current item for
                            // FileItemList, not from the clicked cell's row. Selecting it adds it
                            // to SelectedFileItems and stamps it with the shared LinkedId.
                            BankReconciliation_Line line = (BankReconciliation_Line)GridFileList.BindingContext[FileItemList].Current;
                            if (line != null)
                            {
                                int index = FileItemList.IndexOf(line);
                                GridFileList.ActiveRow.Cells["Selected"].Value = tNewSelected;
                                if (tNewSelected)
                                {
                                    line.ReconciledId = LinkedId;
                                    SelectedFileItems.Add(line);
                                }
                                else
                                {
                                    // Deselecting clears the link id and removes the line from
                                    // SelectedFileItems.
                                    line.ReconciledId = "";
                                    SelectedFileItems.Remove(line);
                                }
                            }
                        }
                        else
                            e.Cell.Row.Cells["Selected"].Value = false;
                    }
                    // These two steps run for clicks on any column, not just "Selected", so the
                    // sums are recalculated after every handled click.
                    GridFileList.PerformAction(UltraGridAction.LastRowInGrid);
                    SetSelectedSums();
                    #endregion ClickCell
                }
            }
            catch (Exception ex)
            {
                // The timestamp text gets "/" and spaces replaced with "_" and ":" removed, so a
                // time part such as 14:07:09 becomes 140709.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs GridFileList_ClickCell (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Passes the grid, the form name and the captured default layout to the shared column
        /// chooser helper under the title "Bankfil linjer".
        /// </summary>
        private void GridFileList_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The handler is removed before it is added, so opening the chooser repeatedly still
            // leaves exactly one FormClosing handler on the dialog.
            e.Dialog.FormClosing -= new FormClosingEventHandler(GridFileListBeforeColumn_FormClosing);
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display_File, GridFileList, this.Name, e, this.df_grid_display_File, new Size(300, 100), false, "Bankfil linjer");
            e.Dialog.FormClosing += new FormClosingEventHandler(GridFileListBeforeColumn_FormClosing);
        }

        /// <summary>
        /// Reapplies the fixed file-list layout when the chooser closes, which re-hides every
        /// column and shows the five fixed ones again.
        /// </summary>
        private void GridFileListBeforeColumn_FormClosing(object sender, FormClosingEventArgs e)
        {
            GridFileListInitializeLayout();
        }

        /// <summary>
        /// Lays out the selected-system-lines grid with Link id, Dato, Tekst and Belob at visible
        /// positions 1 to 4.
        /// </summary>
        private void GridSystemSelected_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region GridStatisticsInit

            int jj;

            jj = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand dispBand__858t = GridSystemSelected.DisplayLayout.Bands[0];

            for (int LoopCounter = 0; LoopCounter <= dispBand__858t.Columns.Count - 1; LoopCounter++)
            {
                dispBand__858t.Columns[LoopCounter].Hidden = true;
                GridFilter.@default = dispBand__858t.Columns[LoopCounter];
                dispBand__858t.Columns[LoopCounter].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                dispBand__858t.Columns[LoopCounter].CellActivation = Activation.NoEdit;
            }
            // ReconciledId is shown first so that rows sharing a link id can be compared across
            // the selected grids.
            jj = jj + 1;
            dispBand__858t.Columns["ReconciledId"].Header.Caption = "Link id";
            dispBand__858t.Columns["ReconciledId"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["ReconciledId"].Hidden = false;
            jj = jj + 1;
            dispBand__858t.Columns["Dato"].Header.Caption = "Dato";
            dispBand__858t.Columns["Dato"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["Dato"].Hidden = false;
            dispBand__858t.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            dispBand__858t.Columns["Dato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            jj = jj + 1;
            dispBand__858t.Columns["Tekst"].Header.Caption = "Tekst";
            dispBand__858t.Columns["Tekst"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["Tekst"].Hidden = false;
            dispBand__858t.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            dispBand__858t.Columns["Tekst"].DefaultCellValue = "";
            dispBand__858t.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            dispBand__858t.Columns["Tekst"].NullText = "";
            jj = jj + 1;
            dispBand__858t.Columns["Belob"].Header.Caption = "Beløb";
            dispBand__858t.Columns["Belob"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["Belob"].Hidden = false;
            dispBand__858t.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            dispBand__858t.Columns["Belob"].Format = "#,##0.00";
            dispBand__858t.Columns["Belob"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            // This call differs from the file-list one in its fourth flag (false) and in extending
            // only the last column to fill the width.
            ultragrid.set_grid_override_settings(GridSystemSelected, true, true, true, false, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.RowIndex, 0, true, GridNumberColorStyle.Override);

            // Row filtering is set after the shared override call, so this band ends up with
            // filtering off.
            dispBand__858t.Override.AllowRowFiltering = DefaultableBoolean.False;
            #endregion GridStatisticsInit
        }

        /// <summary>
        /// Lays out the selected-file-lines grid with the same columns, positions and settings as
        /// the selected-system-lines grid.
        /// </summary>
        private void GridFileSelected_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region GridStatisticsInit

            int jj;

            jj = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand dispBand__858t = GridFileSelected.DisplayLayout.Bands[0];

            for (int LoopCounter = 0; LoopCounter <= dispBand__858t.Columns.Count - 1; LoopCounter++)
            {
                dispBand__858t.Columns[LoopCounter].Hidden = true;
                GridFilter.@default = dispBand__858t.Columns[LoopCounter];
                dispBand__858t.Columns[LoopCounter].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                dispBand__858t.Columns[LoopCounter].CellActivation = Activation.NoEdit;
            }
            jj = jj + 1;
            dispBand__858t.Columns["ReconciledId"].Header.Caption = "Link id";
            dispBand__858t.Columns["ReconciledId"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["ReconciledId"].Hidden = false;
            jj = jj + 1;
            dispBand__858t.Columns["Dato"].Header.Caption = "Dato";
            dispBand__858t.Columns["Dato"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["Dato"].Hidden = false;
            dispBand__858t.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            dispBand__858t.Columns["Dato"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            jj = jj + 1;
            dispBand__858t.Columns["Tekst"].Header.Caption = "Tekst";
            dispBand__858t.Columns["Tekst"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["Tekst"].Hidden = false;
            dispBand__858t.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            dispBand__858t.Columns["Tekst"].DefaultCellValue = "";
            dispBand__858t.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            dispBand__858t.Columns["Tekst"].NullText = "";
            jj = jj + 1;
            dispBand__858t.Columns["Belob"].Header.Caption = "Beløb";
            dispBand__858t.Columns["Belob"].Header.VisiblePosition = jj;
            dispBand__858t.Columns["Belob"].Hidden = false;
            dispBand__858t.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            dispBand__858t.Columns["Belob"].Format = "#,##0.00";
            dispBand__858t.Columns["Belob"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            ultragrid.set_grid_override_settings(GridFileSelected, true, true, true, false, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.RowIndex, 0, true, GridNumberColorStyle.Override);

            dispBand__858t.Override.AllowRowFiltering = DefaultableBoolean.False;
            #endregion GridStatisticsInit
        }

        /// <summary>
        /// Applies only the override settings to GridFileList, with the fourth flag false, and
        /// ignores its sender and event arguments.
        /// </summary>
        private void GridJournal_InitializeLayout_File(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            #region GridAcceptJourInit
            Infragistics.Win.UltraWinGrid.UltraGridBand dispBand__682t = GridFileList.DisplayLayout.Bands[0];
            ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.EditAndSelectText, null, RowSelectorNumberStyle.RowIndex, 0, true, GridNumberColorStyle.Override);
            #endregion GridAcceptJourInit
        }
        #endregion GridAcceptJourStandard
    }
}
