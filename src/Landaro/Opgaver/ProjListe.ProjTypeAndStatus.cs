/*
 * Lays out and runs the project form's combo boxes and the project status grid, and checks status
 * changes the user picks. The status grid lists each line type (art) with its budget. When each
 * row is set up, the realised cost is computed by summing quantity times purchase price over the
 * active project's child line rows with the same art id. The row's deviation and deviation
 * percentage are then written back into it. Status choices are checked against the status recorded
 * when the combo was entered, which cbProjStatus_Enter captures and cbProjStatus_AfterCloseUp
 * restores on refusal.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Opgaver
{
    public partial class ProjListe : Form
    {
        /// <summary>
        /// Count proj lines
        /// </summary>
        /// <param name="_dtLines"></param>
        /// <param name="_artId"></param>
        /// <returns></returns>
        decimal CountProjectLine(DataTable _dtLines, string _artId)
        {
            decimal result = 0.0m;
            decimal _antal = 0.0m;
            decimal _pris  = 0.0m;

            // Adds up the purchase cost of the line rows whose art_id text equals _artId. Rows of
            // any other art are skipped, so an empty table or an unknown id gives 0.
            foreach (DataRow row in _dtLines.Rows)
            {
                if (row["art_id"].ToString() == _artId)
                {
                    // TryParse sets the out value to 0 when the text does not parse as a decimal
                    // in the current culture, so a row with an empty or bad Antal or price adds
                    // nothing instead of throwing.
                    decimal.TryParse(row["Antal"].ToString(), out _antal);
                    decimal.TryParse(row["VareKøbsPris"].ToString(), out _pris);
                    // Example: matching rows (Antal 2, price 10.50) and (Antal 3, price 4.00) give
                    // 21.00 + 12.00 = 33.00.
                    result = result + (_antal * _pris);
                } 
            }
            return result;
        }


        /// <summary>
        /// Sets up the project type dropdown so that it shows only the id and name columns. The
        /// bound data must contain type_id and Name columns for the named lookups below to work.
        /// </summary>
        private void cb_proj_type_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int count = 0;

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = e.Layout.Bands[0];

            // Every column is first hidden and given the shared grid filter, so any column the
            // source adds later stays out of view unless it is shown below by name.
            for (int i = 0; i <= (band1.Columns.Count - 1); i++)
            {
                band1.Columns[i].Hidden = true;
                GridFilter.setFilter(band1.Columns[i]);
            }

            // count gives the visible order, here 1 for the id and 2 for the name.
            count++;

            band1.Columns["type_id"].Header.Caption = "id";
            band1.Columns["type_id"].Width = 100;
            band1.Columns["type_id"].Header.VisiblePosition = count;
            band1.Columns["type_id"].Hidden = false;
            band1.Columns["type_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            count++;

            band1.Columns["Name"].Header.Caption = "Navn";
            band1.Columns["Name"].Width = 150;
            band1.Columns["Name"].Header.VisiblePosition = count;
            band1.Columns["Name"].Hidden = false;
            band1.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection with cell-select clicks, so one type is picked at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            
        }

        /// <summary>
        /// When the user clears the art combo's text, its Value is also cleared, so an emptied box
        /// holds no selected art instead of keeping the last one.
        /// </summary>
        private void cb_proj_LinjeArter_TextChanged(object sender, EventArgs e)
        {
            if (cb_proj_LinjeArter.Text == "")
            {
                cb_proj_LinjeArter.Value = null;
            }
        }

        /// <summary>
        /// Grid - vælg Arter på linje
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_proj_LinjeArter_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The art dropdown layout (Id and text columns, every other column hidden) is applied
            // only when is_project is false; otherwise the grid keeps its default layout.
            if (!is_project)
            {
                int count = 0;

                e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
                e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;

                Infragistics.Win.UltraWinGrid.UltraGridBand band1 = e.Layout.Bands[0];

                for (int i = 0; i <= (band1.Columns.Count - 1); i++)
                {
                    band1.Columns[i].Hidden = true;
                    GridFilter.setFilter(band1.Columns[i]);
                }

                count++;

                band1.Columns["Id"].Header.Caption = "Id";
                band1.Columns["Id"].Width = 80;
                band1.Columns["Id"].Header.VisiblePosition = count;
                band1.Columns["Id"].Hidden = false;
                band1.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                count++;

                band1.Columns["text"].Header.Caption = "Beskrivelse";
                band1.Columns["text"].Width = 150;
                band1.Columns["text"].Header.VisiblePosition = count;
                band1.Columns["text"].Hidden = false;
                band1.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            }
            
        }
        /// <summary>
        /// Looks a product up by product number first, then by barcode, then by quick number, and
        /// stops at the first lookup that returns rows. If none match, the empty table from the
        /// last lookup is returned, so callers must check Rows.Count.
        /// </summary>
        private DataTable get_product(string _product_no)
        {
            DataTable _dtProducts = new DataTable();
            _dtProducts = Landaro.DAL.DBVareFunc.GetVareByVareNr(_product_no);
            if (_dtProducts.Rows.Count == 0)
                _dtProducts = Landaro.DAL.DBVareFunc.GetVareByBarcode(_product_no);
            if (_dtProducts.Rows.Count == 0)
                _dtProducts = Landaro.DAL.DBVareFunc.GetVareByQuickNr(_product_no);
            return _dtProducts;
        }


        /// <summary>
        /// Checks the newly chosen status against three rules in order and stops at the first one
        /// that fails. On a refusal the combo is set back to _currentStatus, but only when
        /// _currentrecord is not -1.
        /// </summary>
        private void cbProjStatus_AfterCloseUp(object sender, EventArgs e)
        {
            // Index 6 may not be chosen in the combo at all; the message points the user to the
            // menu command instead.
            if (cb_proj_status.SelectedIndex == 6)
            {
                MessageBox.Show("Status Afsluttet kan ikke vælges direkte på Projs\nKør Afslut Proj fra menuen!"
                              , "www.vendor.example"
                              , MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Restores the status captured by cbProjStatus_Enter so the refused choice is not
                // kept.
                if (_currentrecord != -1) cb_proj_status.SelectedIndex = _currentStatus;
            }
            else if (cb_proj_status.SelectedIndex == 5 && !_isAllLinesOk)
            {
                // Index 5 is refused while _isAllLinesOk is false, that is, while some project
                // lines are not finished; those lines are shown in red in the grid below.
                MessageBox.Show("Proj indeholder linjer, som ikke er færdige/afsluttede!\n\n" +
                                "Linjer er markeret nedenfor med rødt\n" +
                                "- Linjer kan være startet af mobil medarbejder.\n" +
                                "- Linjer kan være startet i medarbejderkladde."
                                , "www.vendor.example"
                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (_currentrecord != -1) cb_proj_status.SelectedIndex = _currentStatus;
            }
            else if (_currentStatus > 0 && cb_proj_status.SelectedIndex <= 0 && grid_proj_lines.Rows.Count > 0)
            {
                // Moving a project from a status above 0 back to the first entry (or to no
                // selection, index -1) is refused while the lines grid holds any rows.
                MessageBox.Show("Proj indeholder linjer, så status kan ikke sættes til oprettet!"
                              , "www.vendor.example"
                              , MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (_currentrecord != -1) cb_proj_status.SelectedIndex = _currentStatus;
            }
        }


        /// <summary>
        /// Records the status on entry only while _currentStatus is still -1, so the value kept is
        /// the one from before the first edit. Later entries do not overwrite it, and AfterCloseUp
        /// reverts to it.
        /// </summary>
        private void cbProjStatus_Enter(object sender, EventArgs e)
        {
            if(_currentStatus == -1)
            {
                _currentStatus = cb_proj_status.SelectedIndex;
            }
        }


        private void cbProjStatus_ValueChanged(object sender, EventArgs e)
        {
        }


        #region grid_Project_Status

        private void grid_Project_Status_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridLayout layout = e.Layout;
            
            /// Grid - ValuesListe
            if (!layout.ValueLists.Exists("ValueListArter"))
            {
                // The art value list is built once per layout; the Exists check keeps repeated
                // layout setups from adding it twice. It maps each art_id to its name so the art
                // column shows names.
                DataTable dt1 = Landaro.DAL.DBProjbilagFunc.GetAll_Arter();
                Infragistics.Win.ValueList vl1 = layout.ValueLists.Add("ValueListArter");
                foreach (DataRow _row in dt1.Rows)
                {
                    vl1.ValueListItems.Add(_row["art_id"], _row["name"].ToString());
                }
            }

            int count = 0;
            grid_Project_Status.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;

            // Number rows
            grid_Project_Status.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_Project_Status.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            
            // Tab through cells then rows
            grid_Project_Status.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            
            // Band 0 holds one row per art, with budget, realised amount and the two deviation
            // columns, and a fixed summary footer of project totals.
            Infragistics.Win.UltraWinGrid.UltraGridBand _band_3 = layout.Bands[0];

            _band_3.SummaryFooterCaption = "Projekt totaler:";
            _band_3.Override.SummaryFooterCaptionAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            _band_3.Override.SummaryFooterCaptionAppearance.BackColor = Color.LightSteelBlue;
            _band_3.Override.SummaryFooterCaptionAppearance.ForeColor = Color.Black;

            // Summary footer are always shown
            grid_Project_Status.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows
                | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            
            // Every column is made read-only, hidden, filtered and unsortable first. Only the
            // columns set up by name below are shown, in the order given by count (1 to 6).
            for (int i = 0; i <= (_band_3.Columns.Count - 1); i++)
            {
                _band_3.Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                
                _band_3.Columns[i].Hidden = true;
                
                GridFilter.setFilter(_band_3.Columns[i]);

                _band_3.Columns[i].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            }

            count++;
            _band_3.Columns["art_id"].Header.Caption = "Art";
            _band_3.Columns["art_id"].Width = 150;
            _band_3.Columns["art_id"].Header.VisiblePosition = count;
            _band_3.Columns["art_id"].Hidden = false;
            _band_3.Columns["art_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Binding the value list makes the column display the art name for each stored art_id;
            // a null id shows as a single space.
            _band_3.Columns["art_id"].ValueList = layout.ValueLists["ValueListArter"];
            _band_3.Columns["art_id"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            _band_3.Columns["art_id"].NullText = " ";
            // The art column alone shows an ascending sort indicator; the other visible columns
            // turn theirs off.
            _band_3.Columns["art_id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            
            count++;
            _band_3.Columns["text"].Header.Caption = "Betegnelse";
            _band_3.Columns["text"].Width = 300;
            _band_3.Columns["text"].Header.VisiblePosition = count;
            _band_3.Columns["text"].Hidden = false;
            _band_3.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _band_3.Columns["text"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            _band_3.Columns["text"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _band_3.Columns["text"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            count++;
            _band_3.Columns["amount"].Header.Caption = "Budget";
            _band_3.Columns["amount"].Width = 200;
            _band_3.Columns["amount"].Header.VisiblePosition = count;
            _band_3.Columns["amount"].Hidden = false;
            _band_3.Columns["amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _band_3.Columns["amount"].Format = "#,##0.00";
            _band_3.Columns["amount"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _band_3.Columns["amount"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            count++; 
            _band_3.Columns["amountReal"].Header.Caption = "Realiseret";
            _band_3.Columns["amountReal"].Width = 200;
            _band_3.Columns["amountReal"].Header.VisiblePosition = count;
            _band_3.Columns["amountReal"].Hidden = false;
            _band_3.Columns["amountReal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _band_3.Columns["amountReal"].Format = "#,##0.00";
            _band_3.Columns["amountReal"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _band_3.Columns["amountReal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            count++;
            // The two deviation columns are unbound, so they are added only if missing, which lets
            // the layout run again without duplicates. InitializeRow fills their values.
            if (!_band_3.Columns.Exists("amountAfvigelse")) _band_3.Columns.Add("amountAfvigelse");
            _band_3.Columns["amountAfvigelse"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _band_3.Columns["amountAfvigelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            // Typed as decimal so the Sum summary and the decimal cast in
            // grid_Project_Status_SummaryValueChanged work on numbers, not text.
            _band_3.Columns["amountAfvigelse"].DataType = typeof(decimal);
            _band_3.Columns["amountAfvigelse"].Hidden = false;
            _band_3.Columns["amountAfvigelse"].Header.VisiblePosition = count;
            _band_3.Columns["amountAfvigelse"].Header.Caption = "Afvigelse"; 
            _band_3.Columns["amountAfvigelse"].Width = 200;
            _band_3.Columns["amountAfvigelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _band_3.Columns["amountAfvigelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _band_3.Columns["amountAfvigelse"].Format = "#,##0.00";
            _band_3.Columns["amountAfvigelse"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _band_3.Columns["amountAfvigelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            count++;
            if (!_band_3.Columns.Exists("amountAfvigelseP")) _band_3.Columns.Add("amountAfvigelseP");
            _band_3.Columns["amountAfvigelseP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _band_3.Columns["amountAfvigelseP"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _band_3.Columns["amountAfvigelseP"].DataType = typeof(decimal);
            _band_3.Columns["amountAfvigelseP"].Hidden = false;
            _band_3.Columns["amountAfvigelseP"].Header.VisiblePosition = count;
            _band_3.Columns["amountAfvigelseP"].Header.Caption = "Afv. %"; 
            _band_3.Columns["amountAfvigelseP"].Width = 150;
            _band_3.Columns["amountAfvigelseP"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _band_3.Columns["amountAfvigelseP"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            _band_3.Columns["amountAfvigelseP"].Format = "#,##0.00";
            _band_3.Columns["amountAfvigelseP"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            _band_3.Columns["amountAfvigelseP"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            

            // Each summary is added only once, keyed by name. SummaryValueChanged relies on these
            // keys to color the deviation totals.
            if (!_band_3.Summaries.Exists("Sumamount"))
            {
                Infragistics.Win.UltraWinGrid.SummarySettings summary = _band_3.Summaries.Add("Sumamount"
                    , Infragistics.Win.UltraWinGrid.SummaryType.Sum, _band_3.Columns["amount"]);
                summary.DisplayFormat = "{0:#,##0.00}";
                summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                summary.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows
                    | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            }

            if (!_band_3.Summaries.Exists("SumamountReal"))
            {
                Infragistics.Win.UltraWinGrid.SummarySettings summary = _band_3.Summaries.Add("SumamountReal"
                    , Infragistics.Win.UltraWinGrid.SummaryType.Sum, _band_3.Columns["amountReal"]);
                summary.DisplayFormat = "{0:#,##0.00}";
                summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                summary.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows
                    | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            }

            if (!_band_3.Summaries.Exists("SumamountAfvigelse"))
            {
                Infragistics.Win.UltraWinGrid.SummarySettings summary = _band_3.Summaries.Add("SumamountAfvigelse"
                    , Infragistics.Win.UltraWinGrid.SummaryType.Sum, _band_3.Columns["amountAfvigelse"]);
                summary.DisplayFormat = "{0:#,##0.00}";
                summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                summary.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows
                    | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            }

            // The percentage total cannot be a plain sum of row percentages, so a custom summary
            // with a TotalIncludeSummaryLocal calculator object computes it.
            if (!_band_3.Summaries.Exists("SumamountAfvigelseP"))
            {
                /// Custom Summery, math yourself
                Infragistics.Win.UltraWinGrid.SummarySettings summary = _band_3.Summaries.Add("SumamountAfvigelseP"
                    , Infragistics.Win.UltraWinGrid.SummaryType.Custom
                    , new TotalIncludeSummaryLocal()
                    , _band_3.Columns["amountAfvigelseP"]
                    , Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn
                    , null);
                summary.DisplayFormat = "{0:#,##0.00}";
                summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                summary.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows
                    | Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            }

            /// Grid - settings
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Applies the shared grid override settings to the status grid after the layout above
            // is set.
            ultragrid.set_grid_override_settings(grid_Project_Status
                                               , true, true, true, false
                                               , null
                                               , null);
        }

        /// <summary>
        /// Runs for each status row and fills in its realised amount, deviation and deviation
        /// percentage, and colors the row by the sign of the deviation.
        /// </summary>
        private void grid_Project_Status_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Does nothing unless the lines grid has rows and a real project row (ListIndex 0 or
            // more) is active, because the lines are read from that project.
            if (grid_proj_lines.Rows.Count > 0 && grid_proj_list.ActiveRow != null && grid_proj_list.ActiveRow.ListIndex >= 0)
            {
                // Only computed while the first or second tab is selected.
                if (tab_control_main.SelectedTab.Index <= 1)
                {
                    try
                    {
                        // The active project row's DataRow leads to its line rows through the data
                        // relation Rel_ProjHVD_ProjLIN. The relation must exist in the DataSet, or
                        // GetChildRows throws.
                        DataRow currentRow = ((DataRowView)grid_proj_list.ActiveRow.ListObject).Row;
                        DataRow[] childrow = currentRow.GetChildRows("Rel_ProjHVD_ProjLIN");
                        // CopyToDataTable throws InvalidOperationException when the project has no
                        // child rows, so an empty table is used then and the realised amount is 0.
                        DataTable _dtLines = childrow.Length > 0 ? childrow.CopyToDataTable() : new DataTable();

                        decimal _antalReal = 0.0m;
                        // The status row's Id cell is the art key matched against each line's
                        // art_id. The decimal sum is turned into a string and parsed back into
                        // _antalReal.
                        decimal.TryParse(CountProjectLine(_dtLines, e.Row.Cells["Id"].Value.ToString()).ToString(), out _antalReal);
                        e.Row.Cells["amountReal"].Value = _antalReal;

                        decimal _amount = 0.0m;
                        decimal.TryParse(e.Row.Cells["amount"].Value.ToString(), out _amount);
                        // Deviation is realised minus budget, so a negative value means under
                        // budget.
                        e.Row.Cells["amountAfvigelse"].Value = _antalReal - _amount;
                        // Example: realised 33.00 against budget 40.00 gives -7.00, so the row is
                        // green; realised above budget turns it red, and an exact match turns it
                        // amber.
                        if ((_antalReal - _amount) < 0.00m)
                        {
                            e.Row.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                            e.Row.Cells["amountAfvigelse"].Appearance.StyleResourceName = "Rainbow 12 Green";
                            e.Row.Cells["amountAfvigelseP"].Appearance.StyleResourceName = "Rainbow 12 Green";
                        }
                        /// Skriftfarve, overforbrug
                        else if ((_antalReal - _amount) > 0.00m)
                        {
                            e.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                            e.Row.Cells["amountAfvigelse"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                            e.Row.Cells["amountAfvigelseP"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                        }
                        else
                        {
                            /// Skriftfarve, OK
                            e.Row.Appearance.StyleResourceName = "Rainbow 09 Light Light Blue";
                            e.Row.Cells["amountAfvigelse"].Appearance.StyleResourceName = "Rainbow 16 Amber";
                            e.Row.Cells["amountAfvigelseP"].Appearance.StyleResourceName = "Rainbow 16 Amber";
                        }
                        
                        decimal _pct = 0.0m;
                        // A zero budget gives a percentage of 0, since no deviation relative to it
                        // can be computed. Example: real
                        // 1,200.00 against budget 1,000.00 gives 200 / 1,000 * 100 = 20.00.
                        _pct = _amount != 0.0m ? ((_antalReal - _amount) / _amount) * 100 : 0.0m;
                        // With the example above the percentage is -7.00 / 40.00 * 100 = -17.50.
                        e.Row.Cells["amountAfvigelseP"].Value = _pct;

                        // Commits the values written into the cells back to the bound row.
                        e.Row.Update();
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Farve hvis saldo 0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_Project_Status_SummaryValueChanged(object sender, Infragistics.Win.UltraWinGrid.SummaryValueChangedEventArgs e)
        {
            // Only the two deviation totals are colored, with the same rule as the rows: negative
            // green, positive red, zero amber. The cast assumes the summary value is a decimal,
            // which holds because both columns are typed decimal.
            if (e.SummaryValue.Key == "SumamountAfvigelse" || e.SummaryValue.Key == "SumamountAfvigelseP")
            {
                if ((decimal)e.SummaryValue.Value < 0.00m)
                {
                    e.SummaryValue.Appearance.StyleResourceName = "Rainbow 12 Green";
                }
                else if ((decimal)e.SummaryValue.Value > 0.00m)
                {
                    e.SummaryValue.Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                }
                else
                {
                    e.SummaryValue.Appearance.StyleResourceName = "Rainbow 16 Amber";
                }
            }
        }
        
        #endregion

        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the form's designer component container when disposing from code, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
