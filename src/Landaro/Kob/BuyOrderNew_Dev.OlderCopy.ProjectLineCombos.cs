/*
 * Keyboard and layout handlers for the line editor of the buy-order form, plus small lookup
 * helpers. The key handlers let Return move the user forward, F3 trigger the save button and
 * Escape the cancel button. The line-type handler switches the edit fields on or off depending on
 * the active grid row's type. Each InitializeLayout handler runs when its drop-down's layout is
 * built: it hides every column and then shows a chosen few in a fixed order. The helpers show or
 * clear the error label and filter creditor and finance-account tables by account number.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Functions;
using Landaro.BusinessLogic;
using System.Linq;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        #region Key Events
        /// <summary>
        /// Runs when a key is pressed in the line-type box and needs gridLines to have an active
        /// row. On Return it reads that row's "LinieType" text. "Vare" opens all line fields, with
        /// tab stops on location and dimension taken from creditor_settings. "Finans" does the same
        /// but always drops the location tab stop. Any other type disables item number, quantity,
        /// price and discount and removes every tab stop. Only TabStop changes on cbLokation and
        /// cbDimension; their Enabled state is left as it was.
        /// </summary>
        private void tbLinieType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    tbVareNrEdit.TabStop = true;
                    tbVareNrEdit.Enabled = true;

                    cbLokation.TabStop = creditor_settings.location_field_tab;
                    cbDimension.TabStop = creditor_settings.dimensions_field_tab;
                    tbAntal.TabStop = true;
                    tbAntal.Enabled = true;
                    tbPris.TabStop = true;
                    tbPris.Enabled = true;
                    tbRabatPct.TabStop = true;
                    tbRabatPct.Enabled = true;
                }
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    tbVareNrEdit.TabStop = true;
                    tbVareNrEdit.Enabled = true;

                    cbLokation.TabStop = false;
                    cbDimension.TabStop = creditor_settings.dimensions_field_tab;
                    tbAntal.TabStop = true;
                    tbAntal.Enabled = true;
                    tbPris.TabStop = true;
                    tbPris.Enabled = true;
                    tbRabatPct.TabStop = true;
                    tbRabatPct.Enabled = true;
                }
                else
                {
                    tbVareNrEdit.TabStop = false;
                    tbVareNrEdit.Enabled = false;

                    cbLokation.TabStop = false;
                    cbDimension.TabStop = false;
                    tbAntal.TabStop = false;
                    tbAntal.Enabled = false;
                    tbPris.TabStop = false;
                    tbPris.Enabled = false;
                    tbRabatPct.TabStop = false;
                    tbRabatPct.Enabled = false;
                }
                // Focus goes to the item-number box after the fields are set up, so a "Vare" or
                // "Finans" line can continue straight into item entry.
                tbVareNrEdit.Focus();
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 and Escape go through PerformClick, so the same Click handlers as a mouse
                // click on save or cancel do the work.
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }

        }
        /// <summary>
        /// Return in the list-price box sends a Tab keystroke, which moves focus to the next
        /// control in tab order, the same as pressing Tab.
        /// </summary>
        private void tblist_price_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }
        /// <summary>
        /// Leaving the list-price box recalculates the line with the total approach, so a changed
        /// list price updates the line before any other field is used.
        /// </summary>
        private void tblist_price_Leave(object sender, EventArgs e)
        {
            CalculateLine(cal_line_approach.total);
        }
        /// <summary>
        /// On Return, focus moves to cbart_id when that drop-down is visible. Otherwise the line is
        /// saved at once, so the project field is the last stop when no type selection is shown.
        /// </summary>
        private void tbProj_hvd_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (cbart_id.Visible)
                {
                    cbart_id.Focus();
                }
                else
                {
                    buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }
        #endregion

        #region Combobox events
        /// <summary>
        /// Sets up the employee drop-down. Row selectors are switched on, and the loop first hides
        /// every column in the band. Only "Initials" and "Name" are then shown, at visible
        /// positions 1 and 2, so any column added to the data source stays hidden unless it is
        /// listed here.
        /// </summary>
        private void cb_proj_Linje_Meda_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            

            cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int n = 0; n <= band.Columns.Count - 1; n++)
            {
                band.Columns[n].Hidden = true;
                GridFilter.@default = band.Columns[n];
            }

            // Num
            i++;
            band.Columns["Initials"].Header.Caption = "M.Ini";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = i;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;
            //Name
            i++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            // Single row selection combined with the RowSelect click action makes a click on any
            // cell pick the whole row as the value.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Sets up the line-type drop-down. Every column is hidden, made non-editable and stripped
        /// of its sort indicator, and then only "text" is shown. Its nulls are stored as empty
        /// strings and displayed as a single space, and it is marked as sorted ascending.
        /// </summary>
        private void cb_proj_LinjeArter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;


            cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_proj_LinjeArter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int n = 0; n <= band.Columns.Count - 1; n++)
            {
                band.Columns[n].CellActivation = Activation.Disabled;
                band.Columns[n].Hidden = true;
                GridFilter.@default = band.Columns[n];
                band.Columns[n].SortIndicator = SortIndicator.Disabled;
            }

            i++;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = i;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Sets up the project drop-down in the same way: all columns are hidden and locked, then
        /// four are shown in order, project number, customer number, customer name and description.
        /// Each shows null as a space. Only the project-number column carries the ascending sort
        /// indicator; the other three are set to None.
        /// </summary>
        private void cb_proj_table_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;


            cb_proj_table.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_proj_table.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int n = 0; n <= band.Columns.Count - 1; n++)
            {
                band.Columns[n].CellActivation = Activation.Disabled;
                band.Columns[n].Hidden = true;
                GridFilter.@default = band.Columns[n];
                band.Columns[n].SortIndicator = SortIndicator.Disabled;
            }

            // Num
            i++;
            band.Columns["BilagsNr"].Header.Caption = "Projekt";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = i;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            // EmptyString as the Nullable mode stores an empty string when the cell is cleared.
            // NullText of a single space keeps null cells visually blank.
            band.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["BilagsNr"].NullText = " ";
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;
            i++;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            band.Columns["FakKundeNr"].Width = 80;
            band.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNr"].NullText = " ";
            band.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;
            i++;
            band.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNavn"].NullText = " ";
            band.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;
            i++;
            band.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["ProjBeskrivelse"].Width = 150;
            band.Columns["ProjBeskrivelse"].Header.VisiblePosition = i;
            band.Columns["ProjBeskrivelse"].Hidden = false;
            band.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ProjBeskrivelse"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["ProjBeskrivelse"].NullText = " ";
            band.Columns["ProjBeskrivelse"].SortIndicator = SortIndicator.None;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Does the same setup as the first employee-drop-down handler, column for column: every
        /// column is hidden, then "Initials" and "Name" are shown at positions 1 and 2 with the
        /// same captions and widths.
        /// </summary>
        private void cb_proj_Linje_Meda_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;


            cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];
            for (int n = 0; n <= band.Columns.Count - 1; n++)
            {
                band.Columns[n].Hidden = true;
                GridFilter.@default = band.Columns[n];
            }

            // Num
            i++;
            band.Columns["Initials"].Header.Caption = "M.Ini";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = i;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;
            //Name
            i++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = i;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Shows or hides the error label. When hidden, its text is cleared so stale text cannot
        /// reappear. When shown, the message is prefixed with "Fejlbesked: ".
        /// </summary>
        private void ShowError(bool _showError, string _errorText)
        {
            lErrorText.Visible = _showError;
            if (!_showError)
            {
                lErrorText.Text = "";
            }
            else if (_showError)
            {
                lErrorText.Text = "Fejlbesked: " + _errorText;
            }
        }
        /// <summary>
        /// Looks up the "Gruppe" value for a creditor number through a DataTable.Select filter on
        /// "KreditorNr". It returns -1 when no row matches. If several rows match, the last one
        /// parsed wins. Any exception, such as a null table or a non-numeric "Gruppe", is swallowed
        /// and leaves the last value assigned, which is -1 if the first parse failed. For example,
        /// matching rows with "Gruppe" 3 and 5 give 5.
        /// </summary>
        private int GetKreditorGruppe(DataTable _dtFind, string _kontoNr)
        {
            int retVal = -1;
            try
            {
                // The account number is placed inside single quotes in the filter expression, so
                // the match is on the column's string form.
                DataRow[] foundRows = _dtFind.Select("KreditorNr='" + _kontoNr + "'");
                foreach (DataRow dr in foundRows)
                {
                    retVal = int.Parse(dr["Gruppe"].ToString());
                }
            }
            catch
            {
            }
            return retVal;
        }
        /// <summary>
        /// Returns a table holding copies of the rows whose "KontoNr" equals the given number. When
        /// the source has no rows, or is null so the exception is caught, the result is a new table
        /// with no columns. Otherwise the result has the source's schema, possibly with zero rows.
        /// An exception partway through returns the rows copied so far.
        /// </summary>
        private System.Data.DataTable GetFinansKontoDataRow(System.Data.DataTable _dtFindFinansKonto, string _kontoNr)
        {
            System.Data.DataTable retVal = new System.Data.DataTable();
            try
            {
                if (_dtFindFinansKonto.Rows.Count > 0)
                {
                    // Clone copies only the schema, so the returned table is separate from the
                    // source and adding rows to it does not touch the source.
                    retVal = _dtFindFinansKonto.Clone();
                    retVal.Rows.Clear();
                    retVal.AcceptChanges();

                    System.Data.DataRow[] foundRows = _dtFindFinansKonto.Select("KontoNr='" + _kontoNr + "'");
                    foreach (System.Data.DataRow dr in foundRows)
                    {
                        object[] ItemArray = dr.ItemArray;
                        // Adding the ItemArray creates a new row in retVal instead of moving the
                        // source row, which could not belong to two tables.
                        retVal.Rows.Add(ItemArray);
                    }
                    // AcceptChanges marks the copied rows as Unchanged, so callers that check row
                    // state do not treat them as new inserts.
                    retVal.AcceptChanges();
                }
            }
            catch
            {
            }
            return retVal;
        }
        #endregion
    }
}
