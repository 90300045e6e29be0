/*
 * Event handlers for a subscription form: a grid of subscription lines, a notes grid, and a few
 * text boxes and a checkbox that feed them. gridLinjer_InitializeLayout hides every column and
 * then shows a fixed set. It also adds the unbound AbbTypeStr and MaanedStr columns, which
 * gridLinjer_InitializeRow fills from _dtAbbTypes and IntervalList and where it colours the
 * next-invoice date. Dragging rows hands the selected rows to gridLinjer_DragDrop, which moves
 * them, rewrites line_no for every line in _dsAbbCard, saves each line and reloads the detail
 * data. The notes grid saves after each committed row edit and shows the active note in
 * tbx_full_text.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ToolLib;

using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace Landaro.Shared_forms
{
    public partial class Subscriptions : Form
    {

        #region -gridLinjer--
        /// <summary>
        /// Runs when the line grid builds its layout. Every column starts hidden, read-only and
        /// stripped of editors, and then only the listed columns are shown. VisIdx gives display
        /// positions in the order they are set: line_no 1, AbbTypeStr 2, VareNr 3, PriceFromVare 4,
        /// Tekst 5, and so on up to Ialt 16.
        /// </summary>
        private void gridLinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
             
            int VisIdx = 0;


            UltraGridBand qtLinje = e.Layout.Bands[0];
            for (int i = 0; i <= qtLinje.Columns.Count - 1; i++)
            {
                // Hiding and locking every bound column first means a column in the data source
                // that is not configured below never shows up or becomes editable.
                qtLinje.Columns[i].Hidden = true;
                qtLinje.Columns[i].CellActivation = Activation.NoEdit;
                qtLinje.Columns[i].EditorComponent = null;
                qtLinje.Columns[i].Editor = null;
                qtLinje.Columns[i].EditorControl = null;
                qtLinje.Columns[i].ValueList = null;
                qtLinje.Columns[i].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
                qtLinje.Columns[i].CellActivation = Activation.NoEdit;

                // Each column is handed to GridFilter in turn, and sort indicators are turned off
                // for all of them.
                GridFilter.@default = qtLinje.Columns[i];
                qtLinje.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            VisIdx += 1;
            qtLinje.Columns["line_no"].Header.Caption = "LinjeNr.";
            qtLinje.Columns["line_no"].Width = 250;
            qtLinje.Columns["line_no"].Header.VisiblePosition = VisIdx;
            // line_no is given a position and caption but stays hidden; the drag-drop handler
            // still writes the display order into it.
            qtLinje.Columns["line_no"].Hidden = true;
            qtLinje.Columns["line_no"].CellAppearance.TextHAlign = HAlign.Center;
            qtLinje.Columns["line_no"].CellActivation = Activation.NoEdit;

            VisIdx += 1;
            // AbbTypeStr is an unbound column added here, with no data source behind it.
            // gridLinjer_InitializeRow fills it with the type description for each row.
            qtLinje.Columns.Add("AbbTypeStr");
            qtLinje.Columns["AbbTypeStr"].Header.Caption = "Type";
            qtLinje.Columns["AbbTypeStr"].Style = ColumnStyle.Edit;
            qtLinje.Columns["AbbTypeStr"].DataType = typeof(String);
            qtLinje.Columns["AbbTypeStr"].Hidden = false;
            qtLinje.Columns["AbbTypeStr"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["AbbTypeStr"].Width = 100;
            qtLinje.Columns["AbbTypeStr"].CellAppearance.TextHAlign = HAlign.Center;
            qtLinje.Columns["AbbTypeStr"].CellActivation = Activation.NoEdit;

            VisIdx += 1;
            qtLinje.Columns["VareNr"].Width = 150;
            qtLinje.Columns["VareNr"].Hidden = false;
            qtLinje.Columns["VareNr"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Center;
            qtLinje.Columns["VareNr"].CellActivation = Activation.NoEdit;

            VisIdx += 1;
            qtLinje.Columns["PriceFromVare"].Width = 80;
            qtLinje.Columns["PriceFromVare"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["PriceFromVare"].Hidden = true;
            qtLinje.Columns["PriceFromVare"].CellAppearance.TextHAlign = HAlign.Right;

            VisIdx += 1;
            qtLinje.Columns["Tekst"].Header.Caption = "Tekst";
            qtLinje.Columns["Tekst"].Width = 250;
            qtLinje.Columns["Tekst"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["Tekst"].Hidden = false;
            qtLinje.Columns["Tekst"].CellAppearance.TextHAlign = HAlign.Center;
            qtLinje.Columns["Tekst"].CellActivation = Activation.NoEdit;


            VisIdx += 1;
            // MaanedStr is another unbound column. InitializeRow fills it with the description of
            // the interval whose Id matches the row's Interval value.
            qtLinje.Columns.Add("MaanedStr");
            qtLinje.Columns["MaanedStr"].Header.Caption = "Interval";
            qtLinje.Columns["MaanedStr"].Style = ColumnStyle.Edit;
            qtLinje.Columns["MaanedStr"].DataType = typeof(String);
            qtLinje.Columns["MaanedStr"].Hidden = false;
            qtLinje.Columns["MaanedStr"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["MaanedStr"].MinWidth = 75;
            qtLinje.Columns["MaanedStr"].Width = 100;
            qtLinje.Columns["MaanedStr"].MaxWidth = 125;
            qtLinje.Columns["MaanedStr"].CellAppearance.TextHAlign = HAlign.Center;
            qtLinje.Columns["MaanedStr"].CellActivation = Activation.NoEdit;


            VisIdx += 1;
            qtLinje.Columns["StartDato"].Header.Caption = "Start dato";
            qtLinje.Columns["StartDato"].MinWidth = 75;
            qtLinje.Columns["StartDato"].Width = 100;
            qtLinje.Columns["StartDato"].MaxWidth = 125;
            qtLinje.Columns["StartDato"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["StartDato"].Hidden = false;
            qtLinje.Columns["StartDato"].CellAppearance.TextHAlign = HAlign.Right;


            VisIdx += 1;
            qtLinje.Columns["SidsteFaktura"].Header.Caption = "Sidste faktura";
            qtLinje.Columns["SidsteFaktura"].MinWidth = 75;
            qtLinje.Columns["SidsteFaktura"].Width = 100;
            qtLinje.Columns["SidsteFaktura"].MaxWidth = 125;
            qtLinje.Columns["SidsteFaktura"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["SidsteFaktura"].Hidden = false;
            qtLinje.Columns["SidsteFaktura"].CellAppearance.TextHAlign = HAlign.Right;

            VisIdx += 1;
            qtLinje.Columns["NextFaktura"].Header.Caption = "Næste faktura";
            qtLinje.Columns["NextFaktura"].MinWidth = 75;
            qtLinje.Columns["NextFaktura"].Width = 100;
            qtLinje.Columns["NextFaktura"].MaxWidth = 125;
            qtLinje.Columns["NextFaktura"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["NextFaktura"].Hidden = false;
            qtLinje.Columns["NextFaktura"].CellAppearance.TextHAlign = HAlign.Right;


            VisIdx += 1;
            qtLinje.Columns["SlutDato"].Header.Caption = "Slut dato";
            qtLinje.Columns["SlutDato"].MinWidth = 75;
            qtLinje.Columns["SlutDato"].Width = 100;
            qtLinje.Columns["SlutDato"].MaxWidth = 125;
            qtLinje.Columns["SlutDato"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["SlutDato"].Hidden = false;
            qtLinje.Columns["SlutDato"].CellAppearance.TextHAlign = HAlign.Right;

            VisIdx += 1;
            qtLinje.Columns["Beskrivelse"].Width = 200;
            qtLinje.Columns["Beskrivelse"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["Beskrivelse"].Hidden = false;
            qtLinje.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Center;

            VisIdx += 1;
            qtLinje.Columns["CostPrice"].Width = 100;
            qtLinje.Columns["CostPrice"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["CostPrice"].Hidden = false;
            qtLinje.Columns["CostPrice"].CellAppearance.TextHAlign = HAlign.Left;
            // This format always shows two decimals and at least one integer digit, so 1234.5
            // shows as 1,234.50 and 0 as 0.00. The group and decimal characters come from the
            // provider returned by tools.NumberFormat.
            qtLinje.Columns["CostPrice"].Format = "###,###,###,##0.00";
            qtLinje.Columns["CostPrice"].FormatInfo = tools.NumberFormat(true);


            VisIdx += 1;
            qtLinje.Columns["Antal"].Width = 100;
            qtLinje.Columns["Antal"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["Antal"].Hidden = false;
            qtLinje.Columns["Antal"].CellAppearance.TextHAlign = HAlign.Left;
            qtLinje.Columns["Antal"].Format = "###,###,###,##0.00";
            qtLinje.Columns["Antal"].FormatInfo = tools.NumberFormat(true);

            VisIdx += 1;
            qtLinje.Columns["Pris"].Width = 100;
            qtLinje.Columns["Pris"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["Pris"].Hidden = false;
            qtLinje.Columns["Pris"].CellAppearance.TextHAlign = HAlign.Left;
            qtLinje.Columns["Pris"].Format = "###,###,###,##0.00";
            qtLinje.Columns["Pris"].FormatInfo = tools.NumberFormat(true);


            VisIdx += 1;
            qtLinje.Columns["Rabat"].Width = 100;
            qtLinje.Columns["Rabat"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["Rabat"].Hidden = false;
            qtLinje.Columns["Rabat"].CellAppearance.TextHAlign = HAlign.Left;
            qtLinje.Columns["Rabat"].Format = "###,###,###,##0.00";
            qtLinje.Columns["Rabat"].FormatInfo = tools.NumberFormat(true);


            VisIdx += 1;
            qtLinje.Columns["Ialt"].Width = 100;
            qtLinje.Columns["Ialt"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["Ialt"].Hidden = false;
            // Whether the amount column takes part in tab navigation comes from
            // workorder_settings.price_field_tab rather than being fixed here.
            qtLinje.Columns["Ialt"].TabStop = workorder_settings.price_field_tab;
            qtLinje.Columns["Ialt"].MinWidth = 90;
            qtLinje.Columns["Ialt"].MaxWidth = 100;
            qtLinje.Columns["Ialt"].CellActivation = Activation.NoEdit;




            qtLinje.Columns["PriceFromVare"].Header.Caption = "Pris fra VareNr";
            qtLinje.Columns["Tekst"].Header.Caption = "Tekst";
            qtLinje.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            qtLinje.Columns["CostPrice"].Header.Caption = "Kostpris";
            qtLinje.Columns["Antal"].Header.Caption = "Antal";
            qtLinje.Columns["Pris"].Header.Caption = "Pris";
            qtLinje.Columns["Rabat"].Header.Caption = "Rabat%";
            qtLinje.Columns["Ialt"].Header.Caption = "Beløb";

            // CalcColumns and GridCol are passed to set_grid_column_default_settings together with
            // the band; GridCol covers every column set up above.
            string[] CalcColumns = {"MaanedStr","NextFaktura","SidsteFaktura","SlutDato",
                            "StartDato","Tekst","AbbTypeStr","VareNr","CostPrice",
                            "Antal","Pris","Rabat","Ialt" };

            string[] GridCol = {"line_no","AbbTypeStr","Tekst","MaanedStr","StartDato","SidsteFaktura",
                                "NextFaktura","SlutDato","Antal","Beskrivelse","CostPrice","Ialt","Pris",
                                "Rabat","VareNr","PriceFromVare"};

            ultragrid.set_grid_column_default_settings(qtLinje, GridCol, CalcColumns, true);

            ultragrid.set_grid_override_settings(gridLinjer, true, true, true, true, AutoFitStyle.ResizeAllColumns);

            // The snapshot is taken after the defaults are applied but before the saved layout is
            // loaded. df_grid_display_lines therefore holds this code's layout, and the column
            // chooser handler passes it on as the default.
            df_grid_display_lines = ultragrid.get_displaylayout(gridLinjer);// Save grid_settings as default
            ultragrid.sel_displaylayout(gridLinjer, this.Name);// Set saved grid_setting as current



            // The drag handle column is configured after the saved layout has been applied, so
            // these settings are set on top of whatever layout was loaded.
            VisIdx += 1;
            // The Exists check means the column is added only when it is not already in the band.
            if (!qtLinje.Columns.Exists("DragButton"))
            {
                qtLinje.Columns.Add("DragButton");
            }
            qtLinje.Columns["DragButton"].Header.Caption = "";
            qtLinje.Columns["DragButton"].Width = 30;
            qtLinje.Columns["DragButton"].MinWidth = 20;
            qtLinje.Columns["DragButton"].Hidden = false;
            qtLinje.Columns["DragButton"].CellClickAction = CellClickAction.Edit;
            qtLinje.Columns["DragButton"].CellAppearance.Image = Shared_forms.Properties.Resources.move_blue_16bit;
            qtLinje.Columns["DragButton"].CellButtonAppearance.ImageBackground = Shared_forms.Properties.Resources.Delete_16bit;
            qtLinje.Columns["DragButton"].TabStop = false;
            qtLinje.Columns["DragButton"].CellActivation = Activation.NoEdit;
            // Position 999 is far beyond the other positions, so the drag handle is placed after
            // all other columns.
            qtLinje.Columns["DragButton"].Header.VisiblePosition = 999;
            qtLinje.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            qtLinje.Columns["DragButton"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

        }

        /// <summary>
        /// Runs for each line row as it is initialized. It fills the two unbound text columns and
        /// colours the next-invoice cell.
        /// </summary>
        private void gridLinjer_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Type ids are compared as strings against every row of _dtAbbTypes with no early
            // exit, so the last match wins. With no match, AbbTypeStr keeps its earlier value.
            foreach (DataRow dr in _dtAbbTypes.Rows)
            {
                if (e.Row.Cells["AbbType"].Value.ToString() == dr["Id"].ToString())
                {
                    e.Row.Cells["AbbTypeStr"].Value = dr["TypeBeskrivelse"].ToString();
                }
            }



            int Interval_id;
            // A missing or non-numeric Interval leaves Interval_id at 0, and the lookup below then
            // matches only an interval whose Id is 0.
            int.TryParse(Convert.ToString(e.Row.Cells["Interval"].Value), out Interval_id);

            // FirstOrDefault returns null when no interval has the id, and MaanedStr is then left
            // empty.
            e.Row.Cells["MaanedStr"].Value = IntervalList.Where(w => w.Id == Interval_id).FirstOrDefault()?.Description;


            // color change #1
            DateTime NextFaktura = DateTime.Today;
            // If parsing fails, TryParse sets NextFaktura to DateTime.MinValue, overwriting the
            // Today initializer. A DBNull cell gives an empty string, so such rows land in the red
            // branch.
            DateTime.TryParse(e.Row.Cells["NextFaktura"].Value.ToString(), out NextFaktura);
            // The red threshold is tested first. With abbDaysBeforeRed 7 and abbDaysBeforeGreen
            // 30, a next invoice 5 days ahead gets "GridStatus 2", one 20 days ahead gets
            // "GridStatus 3", and one 40 days ahead keeps its default style.
            if (NextFaktura <= DateTime.Today.AddDays(sales_settings.abbDaysBeforeRed))
            {
                e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "GridStatus 2";
            }
            else if (NextFaktura <= DateTime.Today.AddDays(sales_settings.abbDaysBeforeGreen))
            {
                e.Row.Cells["NextFaktura"].Appearance.StyleResourceName = "GridStatus 3";
            }

        }

        /// <summary>
        /// After a line is activated, the prices are refreshed. The type article number is then
        /// looked up from the type combo, not from the grid row.
        /// </summary>
        private void gridLinjer_AfterRowActivate(object sender, EventArgs e)
        {
            upd_prices();

            int TypeId = 0;
            // A combo value that is empty or not numeric parses to 0, and the lookup is then
            // skipped, leaving tbTypeVareNr unchanged.
            int.TryParse(Convert.ToString(cbType.Value), out TypeId);
            if (TypeId > 0)
            {
                foreach (DataRow dr in _dtAbbTypes.Rows)
                {
                    int drId = 0;
                    int.TryParse(dr["Id"].ToString(), out drId);
                    if (TypeId == drId)
                    {
                        // No early exit here, so if several type rows share the id, the last one's
                        // VareNr is shown.
                        tbTypeVareNr.Text = dr["VareNr"].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Decides what happens to the Delete key on the line grid. In an editing cell the key is
        /// left to the editor. When exactly one row is selected the key is marked handled.
        /// Otherwise the user is told to select the whole line.
        /// </summary>
        private void gridLinjer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (gridLinjer.ActiveRow != null && gridLinjer.ActiveRow.Index != -1)
                {
                    if (gridLinjer.ActiveCell != null && gridLinjer.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        if (gridLinjer.ActiveRow != null && gridLinjer.Selected.Rows.Count == 1)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The SelectedRowsCollection is the drag payload, and gridLinjer_DragDrop reads it back by
        /// that exact type.
        /// </summary>
        private void gridLinjer_SelectionDrag(Object sender, CancelEventArgs e)
        {
            // Start the drop operation: Move
            gridLinjer.DoDragDrop(gridLinjer.Selected.Rows, DragDropEffects.Move);
        }


        /// <summary>
        /// Handles a drop on the line grid. It finds the row under the cursor, moves the dragged
        /// rows to that index, rewrites and saves line_no for every line, then reloads the detail
        /// data. A drop that lands outside any row does nothing.
        /// </summary>
        private void gridLinjer_DragDrop(Object sender, DragEventArgs e)
        {

            int dropIndex;

            //Get a UIElement and use its GetContext to return a row object that was dropped on.
            UIElement element = gridLinjer.DisplayLayout.UIElement.ElementFromPoint(gridLinjer.PointToClient(new Point(e.X, e.Y)));

            // The drop point comes in screen coordinates and is converted to grid client
            // coordinates first. GetContext then searches the element and its parents for the row
            // it belongs to.
            UltraGridRow rowDropped = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            if (rowDropped != null)
            {
                //Get the index of this row
                dropIndex = rowDropped.Index;

                //Process each row in the selected rows collection
                foreach (UltraGridRow myRow in (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection)))
                {
                    //Move the row
                    gridLinjer.Rows.Move(myRow, dropIndex);

                    // The renumbering sits inside the loop over dragged rows, so after each move
                    // every line gets line_no equal to its current display index and is written to
                    // the database. Example: with rows 0 to 3, dragging row 3 onto row 1 leaves
                    // the former row 3 at index 1 with line_no 1, and the old rows 1 and 2 get 2
                    // and 3.
                    foreach (UltraGridRow Row in gridLinjer.Rows)
                    {
                        DataRow line = (Row.ListObject as DataRowView).Row;
                        // The grid row's DataRowView gives the underlying DataRow, and its
                        // position in the AbbLines table is the row index passed to DoUpdate.
                        int ridx = this._dsAbbCard.Tables["AbbLines"].Rows.IndexOf(line);
                        this._dsAbbCard.Tables["AbbLines"].Rows[ridx]["line_no"] = Row.Index;
                        ToolLib.DbFunctionsAll.DoUpdate(this._dsAbbCard.Tables["AbbLines"], ridx, 1, true, "Id");

                    }
                    // AcceptChanges runs after the rows have been written with DoUpdate, so the
                    // line_no edits are no longer pending in the dataset.
                    this._dsAbbCard.Tables["AbbLines"].AcceptChanges();
                }

                // rowindex starts at -1, so the subscription-list lookup below always runs. It
                // takes the list index of the active subscription only when exactly one
                // subscription row is selected, and otherwise stays -1.
                int rowindex = -1;
                int RedIndex = dropIndex;

                if (rowindex == -1)
                {
                    if (gridAbbList.ActiveRow != null && gridAbbList.Selected.Rows.Count == 1)
                    {
                        rowindex = gridAbbList.ActiveRow.ListIndex;
                    }
                }
                // RedIndex starts at the drop index, so the active line's list index is used only
                // when the dropped-on row reports -1.
                if (RedIndex == -1)
                {
                    if (gridLinjer.ActiveRow != null && gridLinjer.Selected.Rows.Count == 1)
                    {
                        RedIndex = gridLinjer.ActiveRow.ListIndex;
                    }
                }

                using (db_conn conn = new db_conn())
                {
                    // gridAbbList_InitializeRow is detached while GetDetailData reloads, so that
                    // handler does not run for rows initialized during the reload. It is attached
                    // again afterwards.
                    gridAbbList.InitializeRow -= gridAbbList_InitializeRow;
                    GetDetailData(rowindex, RedIndex, conn);
                    gridAbbList.InitializeRow += gridAbbList_InitializeRow;
                }
            }
        }
        /// <summary>
        /// Keeps the Move effect during the whole drag and scrolls the grid when the cursor is near
        /// an edge. Example: in a grid 300 pixels high, Y 10 scrolls up one line, Y 290 scrolls
        /// down one line, and Y 150 does nothing.
        /// </summary>
        private void gridLinjer_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

            UltraGrid thisGrid = sender as UltraGrid;
            Point clientPoint = thisGrid.PointToClient(new Point(e.X, e.Y));

            if (clientPoint.Y < 20)
            {
                gridLinjer.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            }
            else if (clientPoint.Y > thisGrid.Height - 20)
            {
                gridLinjer.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }
        /// <summary>
        /// Passes both the current layout holder and the default snapshot taken in InitializeLayout
        /// to the shared column chooser routine, keyed by the form name.
        /// </summary>
        private void gridLinjer_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display_lines, gridLinjer, this.Name, e, this.df_grid_display_lines);
        }


        private void tbDesc_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Editing the description repaints the line description, the same routine
        /// tbTekst_ValueChanged uses.
        /// </summary>
        private void tbDesc_ValueChanged(object sender, EventArgs e)
        {
            paint_line_description();
        }




        #endregion

        #region -- grid_notes --
        /// <summary>
        /// Sets up the notes grid. Unlike the line grid, every column stays editable while hidden,
        /// and only the date, title and long text columns are shown, at positions 1 to 3.
        /// </summary>
        private void grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int VisIdx = 0;
            UltraGridBand qtLinje = grid_notes.DisplayLayout.Bands[0];
            for (int i = 0; i <= qtLinje.Columns.Count - 1; i++)
            {
                qtLinje.Columns[i].Hidden = true;

                GridFilter.@default = qtLinje.Columns[i];
                qtLinje.Columns[i].CellActivation = Activation.AllowEdit;
            }

            VisIdx += 1;
            qtLinje.Columns["c_date"].Header.Caption = "Dato";
            qtLinje.Columns["c_date"].Width = 100;
            qtLinje.Columns["c_date"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["c_date"].Hidden = false;
            qtLinje.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Center;

            VisIdx += 1;
            qtLinje.Columns["text"].Header.Caption = "Title";
            qtLinje.Columns["text"].Width = 200;
            qtLinje.Columns["text"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["text"].Hidden = false;
            qtLinje.Columns["text"].CellAppearance.TextHAlign = HAlign.Center;

            VisIdx += 1;
            qtLinje.Columns["longtext"].Header.Caption = "Tekst";
            qtLinje.Columns["longtext"].Width = 350;
            qtLinje.Columns["longtext"].Header.VisiblePosition = VisIdx;
            qtLinje.Columns["longtext"].Hidden = false;
            qtLinje.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Center;

            // The arguments differ from the line grid's call, and cell clicks select the cell
            // here.
            ultragrid.set_grid_override_settings(grid_notes, false, true, true, false, cell_click_action: CellClickAction.CellSelect);
             
        }



        /// <summary>
        /// Every committed row edit in the notes grid is saved at once through the binding source
        /// to the TextArchiv table, with id as the key column.
        /// </summary>
        private void grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");
        }

        private void grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Activating any form of add row calls add_empty_row before the user starts typing in
            // it.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                add_empty_row();
            }

        }

        /// <summary>
        /// Uses the same Delete-key rules as the line grid. Ctrl+N additionally opens the note
        /// dialog, but only when the active cell is in the longtext column.
        /// </summary>
        private void grid_notes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (grid_notes.ActiveRow != null && grid_notes.ActiveRow.Index != -1)
                {
                    if (grid_notes.ActiveCell != null && grid_notes.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        if (grid_notes.ActiveRow != null && grid_notes.Selected.Rows.Count == 1)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        }
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.N)
            {

                // The key press is suppressed whichever cell is active, so Ctrl+N never types into
                // a cell even when no dialog opens.
                e.SuppressKeyPress = true;

                if (grid_notes.ActiveCell != null && grid_notes.ActiveCell.Column.Key == "longtext")
                {
                    note_dialog_popup();
                }

            }

        }


        /// <summary>
        /// Shows the title and the long text of the newly active note on separate lines; a null
        /// cell value adds nothing to its part.
        /// </summary>
        private void grid_notes_AfterRowActivate(object sender, EventArgs e)
        {
            var actRow = grid_notes.ActiveRow;
            tbx_full_text.Value = actRow.Cells["text"].Value?.ToString() + Environment.NewLine +
                                  actRow.Cells["longtext"].Value?.ToString();

        }
        #endregion



        /// <summary>
        /// The tooltip is rebuilt on every change so that hovering shows the full current text; the
        /// line description is then repainted.
        /// </summary>
        private void tbTekst_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo Tool_tip_info = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo();

            Tool_tip_info.ToolTipTitle = "";
            Tool_tip_info.ToolTipText = tbTekst.Text;
            Tool_tip.SetUltraToolTip(tbTekst, Tool_tip_info);

            paint_line_description();
        }
        /// <summary>
        /// Ctrl+F in the text box opens a search over the fixed texts, showing a wait form while
        /// they load. The chosen text is applied only if the dialog returns OK with a non-empty
        /// value.
        /// </summary>
        private void tbTekst_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;

                // The shortcut does nothing unless the text box itself has focus, though the key
                // press is suppressed in any case.
                if (tbTekst.Focused)
                {

                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                    using (db_conn conn = new db_conn())
                    {
                        DataTable dt = db_text_archiv_func.Get_form_fixed_texts(5, conn.da);
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        // The wait form is closed and disposed before the search dialog opens, so
                        // it is gone by the time the user picks a text. The database connection
                        // stays open until the dialog returns.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult rcode = DialogResult.None;

                        string val = F5_search.search_of_fixed_text(dt, "", ref rcode, "Text");
                        if (rcode == DialogResult.OK && val != "")
                        {
                            // Focus goes back to the text box before its text is set, so the
                            // ValueChanged handler runs while the box is the active control.
                            tbTekst.Focus();
                            this.ActiveControl = tbTekst;
                            tbTekst.Text = val;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Toggling the price-from-article checkbox simply recalculates the prices through the
        /// helper below.
        /// </summary>
        private void cbPriceFromVare_CheckedChanged(object sender, EventArgs e)
        {
            cbPriceFromVare_set_Visible_prices();
        }

        private void cbPriceFromVare_set_Visible_prices()
        {
            upd_prices();
        }

    }
}
