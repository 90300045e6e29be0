/*
 * Keyboard and layout handlers for the buy order form, plus small lookup helpers. Enter on the
 * line type field enables or disables the item, quantity, price and discount editors according to
 * the active grid row's LinieType text, then moves focus. Enter in the other fields advances
 * focus, and F3 and Escape in every key handler here click the save and cancel buttons. The
 * InitializeLayout handlers hide every column of a dropdown's first band, then reveal a chosen few
 * in a fixed left-to-right order. The helpers set or clear the error label and search DataTables
 * by account number with quote-escaped Select filters, swallowing any exception and returning
 * whatever result had been built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.Utilities;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles keys in the line type editor. Enter reads the LinieType cell of
        /// gridLines.ActiveRow, so a grid row must be active. The three branches decide which
        /// detail editors can be reached and typed in before focus moves on.
        /// </summary>
        private void tbLinieType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                // "Vare" enables all four editors. Whether the location and dimension combos are
                // tab stops comes from the creditor settings.
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    // Normal Vare
                    this.tbVareNrEdit.TabStop = true;
                    this.tbVareNrEdit.Enabled = true;
                    this.cbLokation.TabStop = Parameters.creditor_settings.location_field_tab;
                    this.cbDimension.TabStop = Parameters.creditor_settings.dimensions_field_tab;
                    this.tbAntal.TabStop = true;
                    this.tbAntal.Enabled = true;
                    this.tbPris.TabStop = true;
                    this.tbPris.Enabled = true;
                    this.tbRabatPct.TabStop = true;
                    this.tbRabatPct.Enabled = true;
                }
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // For "Finans" the editors stay enabled as for Vare, but the location combo is
                    // never a tab stop. Only the dimension combo still follows the creditor
                    // setting.
                    this.tbVareNrEdit.TabStop = true;
                    this.tbVareNrEdit.Enabled = true;
                    this.cbLokation.TabStop = false;
                    this.cbDimension.TabStop = Parameters.creditor_settings.dimensions_field_tab;
                    this.tbAntal.TabStop = true;
                    this.tbAntal.Enabled = true;
                    this.tbPris.TabStop = true;
                    this.tbPris.Enabled = true;
                    this.tbRabatPct.TabStop = true;
                    this.tbRabatPct.Enabled = true;
                }
                else
                {
                    // Any other line type text, including an empty cell, turns off both TabStop
                    // and Enabled on the item, quantity, price and discount editors. The location
                    // and dimension combos only lose their tab stop; their Enabled state is left
                    // as it was.
                    this.tbVareNrEdit.TabStop = false;
                    this.tbVareNrEdit.Enabled = false;
                    this.cbLokation.TabStop = false;
                    this.cbDimension.TabStop = false;
                    this.tbAntal.TabStop = false;
                    this.tbAntal.Enabled = false;
                    this.tbPris.TabStop = false;
                    this.tbPris.Enabled = false;
                    this.tbRabatPct.TabStop = false;
                    this.tbRabatPct.Enabled = false;
                }
                // Focus moves to the item number field, or to the next field in tab order when the
                // branch above has just disabled it.
                if (this.tbVareNrEdit.Enabled)
                {
                    this.tbVareNrEdit.Focus();
                }
                else
                {
                    // Moves forward from the sender, counting only tab-stop controls, searching
                    // nested containers and wrapping at the end, so the editors switched off above
                    // are skipped.
                    this.SelectNextControl((Control)sender, true, true, true, true);
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 and Escape act as shortcuts for the save and cancel buttons, the same mapping
                // used by every key handler here.
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buCancel.PerformClick();
            }

        }

        private void tblist_price_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                // Enter is turned into a simulated Tab keystroke, so focus leaves the price field
                // as it would on Tab, which raises the Leave handler below.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buCancel.PerformClick();
            }
        }

        private void tblist_price_Leave(object sender, EventArgs e)
        {
            // Recalculates the current line with the total approach whenever focus leaves the
            // price field, whether by Tab, Enter or mouse.
            this.CalculateLine(cal_line_approach.total);
        }

        private void tbProj_hvd_id_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                // Enter continues to cbart_id when it is shown. When it is hidden there is no
                // further field, so the order is saved directly.
                if (this.cbart_id.Visible)
                {
                    this.cbart_id.Focus();
                }
                else
                {
                    this.buSave.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.buCancel.PerformClick();
            }
        }

        /// <summary>
        /// Sets up the M.Ini and Navn dropdown. Row selectors are configured on the control first,
        /// then every column of band 0 is hidden and only Initials and Name are shown again.
        /// </summary>
        private void cb_proj_Linje_Meda_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;

            //keep this order
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            //The first (and only) band in the UltraGrid.
            UltraGridBand band = e.Layout.Bands[0];

            // Hiding every column first means any other column in the data source stays invisible
            // unless it is listed below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // col is incremented before each visible column, so the shown columns get
            // VisiblePosition 1, 2, ... in the order they appear here.
            col++;
            band.Columns["Initials"].Header.Caption = "M.Ini";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = col;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = col;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // select
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // Only one row can be selected, and a click on any cell selects its whole row.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Follows the same pattern as the other dropdown layouts, but every cell is also made
        /// non-editable and sort indicators are turned off. Only the text column, captioned Art, is
        /// shown, and it alone displays an ascending sort indicator.
        /// </summary>
        private void cb_proj_LinjeArter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int col = 0;

            //keep this order
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_proj_LinjeArter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            //The first (and only) band in the UltraGrid.
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // CellActivation is never re-enabled below, so even the visible columns stay
                // read-only.
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            col++;
            band.Columns["text"].Header.Caption = "Art";
            band.Columns["text"].Width = 150;
            band.Columns["text"].Header.VisiblePosition = col;
            band.Columns["text"].Hidden = false;
            band.Columns["text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Empty values are stored as an empty string and drawn as a single space rather than
            // the grid's default null text.
            band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["text"].NullText = " ";
            band.Columns["text"].SortIndicator = SortIndicator.Ascending;

            // select
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Lays out the project dropdown with four read-only columns at positions 1 to 4: Projekt,
        /// KundeNr, Kunde and Beskrivelse. Only BilagsNr carries an ascending sort indicator.
        /// </summary>
        private void cb_proj_table_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;

            //keep this order
            this.cb_proj_table.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_proj_table.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            //The first (and only) band in the UltraGrid.
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            col++;
            band.Columns["BilagsNr"].Header.Caption = "Projekt";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = col;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["BilagsNr"].NullText = " ";
            band.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;

            col++;
            band.Columns["FakKundeNr"].Header.Caption = "KundeNr";
            band.Columns["FakKundeNr"].Width = 80;
            band.Columns["FakKundeNr"].Header.VisiblePosition = col;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNr"].NullText = " ";
            // SortIndicator.None leaves this column and the next without a sort indicator, so
            // BilagsNr alone shows one.
            band.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;

            col++;
            band.Columns["FakKundeNavn"].Header.Caption = "Kunde";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = col;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["FakKundeNavn"].NullText = " ";
            band.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;

            col++;
            band.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["ProjBeskrivelse"].Width = 150;
            band.Columns["ProjBeskrivelse"].Header.VisiblePosition = col;
            band.Columns["ProjBeskrivelse"].Hidden = false;
            band.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ProjBeskrivelse"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["ProjBeskrivelse"].NullText = " ";
            band.Columns["ProjBeskrivelse"].SortIndicator = SortIndicator.None;

            // select
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Applies the same Initials and Name layout to cb_proj_Linje_Meda as
        /// cb_proj_Linje_Meda_InitializeLayout, so either handler wired to the event gives the same
        /// grid.
        /// </summary>
        private void cb_proj_Linje_Meda_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;

            //keep this order
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            //The first (and only) band in the UltraGrid.
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            col++;
            band.Columns["Initials"].Header.Caption = "M.Ini";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = col;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++;
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 150;
            band.Columns["Name"].Header.VisiblePosition = col;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // select
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        #region ### Helper methods ###

        /// <summary>
        /// The label's visibility follows _showError. When it is hidden its text is cleared. When
        /// it is shown it reads "Fejlbesked: " followed by _errorText.
        /// </summary>
        private void ShowError(bool _showError, string _errorText)
        {
            this.lErrorText.Visible = _showError;

            if (!_showError)
            {
                this.lErrorText.Text = "";
            }
            else if (_showError)
            {
                this.lErrorText.Text = "Fejlbesked: " + _errorText;
            }
        }

        /// <summary>
        /// Returns the Gruppe number of the row whose KreditorNr equals _kontoNr, or -1 when no row
        /// matches.
        /// </summary>
        private int GetKreditorGruppe(DataTable _dtFind, string _kontoNr)
        {
            int grpNr = -1;

            try
            {
                DataRow[] drFoundRows;
                // Single quotes are doubled so the value stays one string literal in the filter,
                // e.g. O'Neil becomes KreditorNr='O''Neil'. A null account number is searched as
                // an empty string.
                drFoundRows = _dtFind.Select("KreditorNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                // When several rows match, the last row's Gruppe wins.
                foreach (DataRow drow in drFoundRows)
                {
                    grpNr = int.Parse(drow["Gruppe"].ToString());
                }
            }
            catch
            {
                //ok
            }

            // Any exception is swallowed, such as a null table, a missing column or a Gruppe that
            // is not an integer. The result is then -1, or the group already parsed from an
            // earlier matching row.
            return grpNr;
        }

        /// <summary>
        /// Returns a table with the same columns as _dtFindFinansKonto, holding copies of the rows
        /// whose KontoNr equals _kontoNr.
        /// </summary>
        private DataTable GetFinansKontoDataRow(DataTable _dtFindFinansKonto, string _kontoNr)
        {
            // This column-less table is what the caller gets when the source has no rows, or when
            // the code throws before cloning.
            DataTable dt = new DataTable();

            try
            {
                if (_dtFindFinansKonto.Rows.Count > 0)
                {
                    // clone
                    dt = _dtFindFinansKonto.Clone();
                    dt.Rows.Clear();
                    dt.AcceptChanges();

                    DataRow[] drFoundRows;
                    // The account number is escaped the same way as in GetKreditorGruppe.
                    drFoundRows = _dtFindFinansKonto.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                    foreach (DataRow drow in drFoundRows)
                    {
                        // ItemArray copies the field values into a new row owned by dt, since a
                        // DataRow that already belongs to one table cannot be added to another.
                        object[] co = drow.ItemArray;
                        dt.Rows.Add(co);
                    }
                    // AcceptChanges marks the copied rows Unchanged, so they carry no pending
                    // Added state into later change tracking.
                    dt.AcceptChanges();
                }
            }
            catch
            {
                //ok
            }

            // If an exception occurs partway through the copy, the rows added so far are still
            // returned.
            return dt;
        }

        #endregion
    }
}
