using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;



namespace Landaro.Kreditor
{
    public partial class Kreditorkartotek : Form
    {
        private void Kreditorkartotek_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A checks only the Control flag, so it also fires with Shift or Alt held. It
            // expects an active creditor row and opens that creditor's addresses as a modal
            // dialog.
            if (e.Control && e.KeyCode == Keys.A)
            {
                string _kreditor_nr = gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString();
                AddressesForm My_address = new AddressesForm(_kreditor_nr, "kreditor", -1);
                My_address.ShowDialog();
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D1 && mcTab.Tabs[0].Enabled == true)
                mcTab.SelectedTab = mcTab.Tabs[0];
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D2 && mcTab.Tabs[1].Enabled == true)
                mcTab.SelectedTab = mcTab.Tabs[1];
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D3 && mcTab.Tabs[2].Enabled == true)
                mcTab.SelectedTab = mcTab.Tabs[2];
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D4 && mcTab.Tabs[3].Enabled == true)
                mcTab.SelectedTab = mcTab.Tabs[3];
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D5 && mcTab.Tabs[4].Enabled == true)
                mcTab.SelectedTab = mcTab.Tabs[4];
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D6 && mcTab.Tabs[5].Enabled == true)
                mcTab.SelectedTab = mcTab.Tabs[5];
           
            // F5 is checked separately from the chain above, so it runs after any tab switch
            // caused by the same key event.
            if (e.KeyCode == Keys.F5 && mcTab.Tabs[0].Enabled == true)
                SearchItem();

            // Every key also goes to the shortcuts shared by all screens, keyed by this form's
            // name.
            shortcuts Myshortcuts = new shortcuts();
            Myshortcuts.name = this.Name;
            Myshortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(Myshortcuts);
        }

        /// <summary>
        /// Scroll row to middle of the grid.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;

            UIElement ui = grid.DisplayLayout.UIElement;
            // Before the grid is laid out there is no UI element, so nothing is scrolled.
            if (ui == null)
                return;

            UIElement colElement = ui.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (colElement == null)
                return;

            // Number of rows that fit in the visible region, based on the given row's height.
            // Example: a region 300 high with rows 20 high holds 15 rows, so the loop steps back 7
            // siblings.
            int rowFitCount = colElement.Rect.Height / row.Height;
            UltraGridRow actualRow = row;
            for (int i = 0; i < rowFitCount / 2; i++)
            {
                // Stop stepping back at the first row, so a row near the top is simply shown from
                // the start of the list.
                if (actualRow.HasPrevSibling(false, true))
                    actualRow = actualRow.GetSibling(SiblingRow.Previous, false, true);
            }

            // Making the row a few siblings above the target the first visible row puts the target
            // about halfway down the grid.
            grid.ActiveRowScrollRegion.FirstRow = actualRow;
        }

        private void SearchItem()
        {
            // Remember the tab the user was on, because the search has to run on tab 0 where
            // gridKreditor lives; the same tab is selected again after the jump.
            int _rowIndex = mcTab.SelectedTab.Index;
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }

            gridKreditor.Focus();

            DialogResult res = DialogResult.None;
            // F5_search fills dt_search and sets res; the rest runs only when the dialog returns
            // OK and a creditor number came back.
            string search_select = F5_search.search_of_creditors(dt_search, "", ref res, "KreditorNr");
            if (res == DialogResult.OK)
            {
                if (search_select != "")
                {
                    try
                    {
                        DataView dv = this.dt_search.DefaultView;

                        String expression;

                        // The selected number is put into the filter inside single quotes, so it
                        // is compared as text.
                        expression = "KreditorNr = '" + search_select + "'";
                        dv.RowFilter = expression;
                        DataTable result = dv.ToTable();

                        int rowIndex2 = 0;

                        try
                        {
                            string selected__debitor_CustomerNr = result.Rows[0]["KreditorNr"].ToString();
                            DataRow[] foundRows;
                            // The number is looked up again in the Kreditor table, because the
                            // position in dt_search need not match the row order of ds_kreditor.
                            foundRows = ds_kreditor.Tables["Kreditor"].Select("KreditorNr='" + selected__debitor_CustomerNr + "'");
                            if (foundRows.Length != 0)
                            {
                                rowIndex2 = ds_kreditor.Tables["Kreditor"].Rows.IndexOf(foundRows[0]);
                            }
                        }
                        catch (Exception ex2)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KreditorKartotek.cs SearchItem (#_rowIndex)", ex2, "");
                        }

                        // Moving the binding source first makes the detail controls follow the
                        // found creditor. If the lookup failed above, rowIndex2 stays 0 and the
                        // first creditor becomes current.
                        bs_kreditor.Position = rowIndex2;

                        // Search every band's data rows for the matching KreditorNr and activate
                        // the first one. If none matches, FirstOrDefault gives null and the call
                        // throws; the outer empty catch then ends the jump without a message.
                        gridKreditor.DisplayLayout.Bands
                        .OfType<UltraGridBand>().SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                        .Where(_row => _row.Cells.Exists("KreditorNr") && _row.Cells["KreditorNr"].Value.ToString() == search_select).FirstOrDefault().Activate();
                        // Selecting as well as activating makes the found row stand out even when
                        // the grid is not focused.
                        gridKreditor.ActiveRow.Selected = true;

                        //Scroll til valgt række.
                        ScrollRowToMiddle(gridKreditor.ActiveRow);

                        // Go back to the tab the user started on only when it was not tab 0, since
                        // tab 0 is already showing.
                        if (_rowIndex != 0)
                        {
                            // focus try pages.
                            mcTab.SelectedTab = mcTab.Tabs[_rowIndex];
                            mcTab.ActiveTab = mcTab.Tabs[_rowIndex];

                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void gridPoster_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i1 = 0;

            

            UltraGridBand tmpBand = e.Layout.Bands[0];

            // Hide every column first, so only the columns set up below are shown; any new column
            // in the source stays hidden.
            for (int i = 0; i <= tmpBand.Columns.Count - 1; i++)
            {
                tmpBand.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = tmpBand.Columns[i];
            }

            // i1 gives each configured column the next visible position, so the order of the
            // blocks below sets the column order.
            i1++;
            tmpBand.Columns["Dato"].Header.Caption = "Dato";
            tmpBand.Columns["Dato"].Width = 60;
            tmpBand.Columns["Dato"].Header.VisiblePosition = i1;
            tmpBand.Columns["Dato"].Hidden = false;
            tmpBand.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i1++;
            tmpBand.Columns["BilagsNr"].Header.Caption = "BilagsNr";
            tmpBand.Columns["BilagsNr"].Width = 60;
            tmpBand.Columns["BilagsNr"].Header.VisiblePosition = i1;
            tmpBand.Columns["BilagsNr"].Hidden = false;
            tmpBand.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i1++;
            tmpBand.Columns["Tekst"].Header.Caption = "Tekst";
            tmpBand.Columns["Tekst"].Width = 200;
            tmpBand.Columns["Tekst"].Header.VisiblePosition = i1;
            tmpBand.Columns["Tekst"].Hidden = false;
            tmpBand.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            i1++;
            tmpBand.Columns["KreBilagsNr"].Header.Caption = "Eks.Bilags";
            tmpBand.Columns["KreBilagsNr"].Width = 60;
            tmpBand.Columns["KreBilagsNr"].Header.VisiblePosition = i1;
            tmpBand.Columns["KreBilagsNr"].Hidden = false;
            tmpBand.Columns["KreBilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i1++;
            tmpBand.Columns["BelobRV"].Header.Caption = "Beløb";
            tmpBand.Columns["BelobRV"].Width = 70;
            tmpBand.Columns["BelobRV"].Header.VisiblePosition = i1;
            tmpBand.Columns["BelobRV"].Hidden = false;
            tmpBand.Columns["BelobRV"].Format = "#,##0.00";
            tmpBand.Columns["BelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

			i1++;
			tmpBand.Columns["Valuta"].Header.Caption = "Valuta";
			tmpBand.Columns["Valuta"].Width = 40;
            tmpBand.Columns["Valuta"].Header.VisiblePosition = i1;
            tmpBand.Columns["Valuta"].Hidden = false;
            tmpBand.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1++;
			tmpBand.Columns["Kurs"].Header.Caption = "Kurs";
			tmpBand.Columns["Kurs"].Width = 40;
			tmpBand.Columns["Kurs"].Header.VisiblePosition = i1;
			tmpBand.Columns["Kurs"].Hidden = false;
			tmpBand.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			i1++;
            tmpBand.Columns["TransAkt"].Header.Caption = "Takt.Nr.";
            tmpBand.Columns["TransAkt"].Width = 70;
            tmpBand.Columns["TransAkt"].Header.VisiblePosition = i1;
            tmpBand.Columns["TransAkt"].Hidden = false;
            tmpBand.Columns["TransAkt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i1++;
            tmpBand.Columns["UdlignetBelobRV"].Header.Caption = "Udlign";
            tmpBand.Columns["UdlignetBelobRV"].Width = 70;
            tmpBand.Columns["UdlignetBelobRV"].Header.VisiblePosition = i1;
            tmpBand.Columns["UdlignetBelobRV"].Hidden = false;
            tmpBand.Columns["UdlignetBelobRV"].Format = "#,##0.00";
            tmpBand.Columns["UdlignetBelobRV"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i1++;
            tmpBand.Columns["Closed"].Header.Caption = "Lukket";
            tmpBand.Columns["Closed"].Width = 70;
            tmpBand.Columns["Closed"].Header.VisiblePosition = i1;
            tmpBand.Columns["Closed"].Hidden = false;
            tmpBand.Columns["Closed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // The pay-date change columns get positions but stay hidden, so the user can still
            // show them from the column chooser.
            i1++;
            tmpBand.Columns["pay_date_changed"].Header.Caption = "Rettet";
            tmpBand.Columns["pay_date_changed"].Width = 70;
            tmpBand.Columns["pay_date_changed"].Header.VisiblePosition = i1;
            tmpBand.Columns["pay_date_changed"].Hidden = true;
            tmpBand.Columns["pay_date_changed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            i1++;
            tmpBand.Columns["pay_date_changed_date"].Header.Caption = "R.Dato";
            tmpBand.Columns["pay_date_changed_date"].Width = 70;
            tmpBand.Columns["pay_date_changed_date"].Header.VisiblePosition = i1;
            tmpBand.Columns["pay_date_changed_date"].Hidden = true;
            tmpBand.Columns["pay_date_changed_date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i1++;
            tmpBand.Columns["pay_date_changed_by"].Header.Caption = "R.Af";
            tmpBand.Columns["pay_date_changed_by"].Width = 70;
            tmpBand.Columns["pay_date_changed_by"].Header.VisiblePosition = i1;
            tmpBand.Columns["pay_date_changed_by"].Hidden = true;
            tmpBand.Columns["pay_date_changed_by"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i1++;
            tmpBand.Columns["pay_date_changed_note"].Header.Caption = "R.Note";
            tmpBand.Columns["pay_date_changed_note"].Width = 100;
            tmpBand.Columns["pay_date_changed_note"].Header.VisiblePosition = i1;
            tmpBand.Columns["pay_date_changed_note"].Hidden = true;
            tmpBand.Columns["pay_date_changed_note"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i1++;
            tmpBand.Columns["tax_code"].Header.Caption = "M.Kode";
            tmpBand.Columns["tax_code"].Width = 70;
            tmpBand.Columns["tax_code"].Header.VisiblePosition = i1;
            tmpBand.Columns["tax_code"].Hidden = false;
            tmpBand.Columns["tax_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Clearing the value list before assigning the new one keeps each layout run from
            // reusing a stale list of tax codes.
            tmpBand.Columns["tax_code"].ValueList = null;
            tmpBand.Columns["tax_code"].ValueList = ultragrid_valuelist.datatable_to_valuelist(_dt_tax_code, "vat_short_code", "id", true);


            // An empty tax code is stored as an empty string and shown as a blank rather than a
            // null marker.
            tmpBand.Columns["tax_code"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            tmpBand.Columns["tax_code"].NullText = " ";
            tmpBand.Columns["tax_code"].SortIndicator = SortIndicator.Disabled;
            tmpBand.Columns["tax_code"].Style = ColumnStyle.DropDownList;
            tmpBand.Columns["tax_code"].TabStop = false;
            tmpBand.Columns["tax_code"].MinWidth = 60;
            tmpBand.Columns["tax_code"].MaxWidth = 70;

            // The shared override settings are applied first, then the default layout is captured,
            // and only then is the user's saved layout loaded, so the default stays available for
            // the column chooser.
            ultragrid.set_grid_override_settings(gridPoster);
            df_grid_display_poster = ultragrid.get_displaylayout(gridPoster);
            ultragrid.sel_displaylayout(gridPoster, this.Name);
        }

        private void gridPoster_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow InitR = e.Row;

            // The cast assumes Closed always holds a bool; a DBNull value would throw here.
            if ((bool)InitR.Cells["Closed"].Value)
            {
                InitR.Appearance.StyleResourceName = "Rainbow 12 Light Green";

                InitR.Cells["BilagsNr"].Appearance.StyleResourceName = "Rainbow 12 Green";
            }
            else
            {
                // For open entries, a settled amount that is blank or does not parse counts as
                // zero and is not highlighted; any nonzero amount, partial settling included,
                // colours the Udlign cell.
                decimal tmp_UdlignetBelobRV = 0.00M;
                Decimal.TryParse(InitR.Cells["UdlignetBelobRV"].Value.ToString(), out tmp_UdlignetBelobRV);
                if (tmp_UdlignetBelobRV != 0)
                {
                    InitR.Cells["UdlignetBelobRV"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                }
            }
        }

        private void gridPoster_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_poster, gridPoster, this.Name, e, df_grid_display_poster);
        }

        private void ePostNr_Leave(object sender, EventArgs e)
        {
            // The city is looked up only when a postal code was typed; clearing the postal code
            // leaves the city as it was.
            if (ePostNr.Text != string.Empty)
            {
                eBynavn.Text = GlobalFunctionsFunc.get_zity_by_zip_code(ePostNr.Text);
            }
        }
    }
}
