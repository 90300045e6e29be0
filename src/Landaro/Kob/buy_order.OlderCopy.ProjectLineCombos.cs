/*
 * Keyboard and layout handlers for the buy_order form's line editing. The key handlers map Return,
 * F3 and Escape to moving focus, clicking buSave or clicking buCancel. The LinieType handler
 * switches which line fields are enabled and reachable by Tab. Three drop-down grids get their
 * columns arranged on InitializeLayout by hiding every column and then showing a chosen few in a
 * fixed order. ShowError drives the lErrorText label, and two lookups filter a DataTable by
 * account number: one returns a Gruppe value, the other a table of the matching rows.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using System.Runtime.CompilerServices;

namespace Landaro.Kob
{
	public partial class buy_order : Form
	{
		/// <summary>
		/// In this field both Return and F3 save the line through buSave, so pressing Return here
		/// ends line entry instead of moving on.
		/// </summary>
		private void cbMedarIni_line_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				buSave.PerformClick();
			}
			else if (e.KeyCode == Keys.F3)
			{
				buSave.PerformClick();
			}
		}

		/// <summary>
		/// On Return, reads the LinieType text of the grid's active row to decide which edit fields
		/// take part in the Tab order, then moves focus to tbVareNrEdit; F3 saves and Escape
		/// cancels.
		/// </summary>
		private void tbLinieType_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
				{
					tbVareNrEdit.TabStop = true;
					tbVareNrEdit.Enabled = true;
					// For "Vare" lines, whether location and dimension are reached by Tab comes
					// from creditor_settings; only their TabStop is set, never their Enabled
					// state.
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
					// "Finans" lines get the same fields as "Vare" lines, except that location is
					// always left out of the Tab order.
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
					// Any other LinieType text, including an empty one, disables item number,
					// quantity, price and discount and takes all six fields out of the Tab order.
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
				tbVareNrEdit.Focus();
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
		/// Return is turned into a Tab keystroke through SendKeys, so focus moves to the next
		/// control, and leaving the field then triggers tblist_price_Leave.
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
		/// Each time focus leaves the list price field, the line is recalculated with the total
		/// approach, whether or not the value changed.
		/// </summary>
		private void tblist_price_Leave(object sender, EventArgs e)
		{
			CalculateLine(cal_line_approach.total);
		}

		/// <summary>
		/// Return goes on to cbart_id only while it is visible; otherwise the line is saved at
		/// once.
		/// </summary>
		private void tbProj_hvd_id_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
			{
				if (((Control)cbart_id).Visible)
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

		/// <summary>
		/// Sets up the cb_proj_Linje_Meda drop-down so that it shows only Initials at position 1
		/// and Name at position 2, with one row selected per click.
		/// </summary>
		private void cb_proj_Linje_Meda_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int num = 0;
			cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			UltraGridBand ultraGridBand = e.Layout.Bands[0];
			// Every column is hidden first, so any column not named below stays out of view.
			for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
			{
				ultraGridBand.Columns[i].Hidden = true;
				GridFilter.@default = ultraGridBand.Columns[i];
			}
			num++;
			ultraGridBand.Columns["Initials"].Header.Caption = "M.Ini";
			ultraGridBand.Columns["Initials"].Width = 60;
			ultraGridBand.Columns["Initials"].Header.VisiblePosition = num;
			ultraGridBand.Columns["Initials"].Hidden = false;
			ultraGridBand.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;
			num++;
			ultraGridBand.Columns["Name"].Header.Caption = "Navn";
			ultraGridBand.Columns["Name"].Width = 150;
			ultraGridBand.Columns["Name"].Header.VisiblePosition = num;
			ultraGridBand.Columns["Name"].Hidden = false;
			ultraGridBand.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}

		/// <summary>
		/// Sets up the cb_proj_LinjeArter drop-down as a read-only list showing only the "text"
		/// column, captioned "Art".
		/// </summary>
		private void cb_proj_LinjeArter_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int num = 0;
			cb_proj_LinjeArter.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			cb_proj_LinjeArter.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			UltraGridBand ultraGridBand = e.Layout.Bands[0];
			for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
			{
				// Disabled activation keeps cells from being edited, and sort indicators are
				// switched off here so that only the column set below shows one.
				ultraGridBand.Columns[i].CellActivation = Activation.Disabled;
				ultraGridBand.Columns[i].Hidden = true;
				GridFilter.@default = ultraGridBand.Columns[i];
				ultraGridBand.Columns[i].SortIndicator = SortIndicator.Disabled;
			}
			num++;
			ultraGridBand.Columns["text"].Header.Caption = "Art";
			ultraGridBand.Columns["text"].Width = 150;
			ultraGridBand.Columns["text"].Header.VisiblePosition = num;
			ultraGridBand.Columns["text"].Hidden = false;
			ultraGridBand.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
			// A null "text" value is stored as an empty string and shown as a single space.
			ultraGridBand.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridBand.Columns["text"].NullText = " ";
			ultraGridBand.Columns["text"].SortIndicator = SortIndicator.Ascending;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}

		/// <summary>
		/// Sets up the cb_proj_table drop-down as a read-only list. num runs from 1 to 4, so
		/// BilagsNr, FakKundeNr, FakKundeNavn and ProjBeskrivelse appear in that order.
		/// </summary>
		private void cb_proj_table_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			int num = 0;
			cb_proj_table.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			cb_proj_table.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			UltraGridBand ultraGridBand = e.Layout.Bands[0];
			for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
			{
				ultraGridBand.Columns[i].CellActivation = Activation.Disabled;
				ultraGridBand.Columns[i].Hidden = true;
				GridFilter.@default = ultraGridBand.Columns[i];
				ultraGridBand.Columns[i].SortIndicator = SortIndicator.Disabled;
			}
			num++;
			ultraGridBand.Columns["BilagsNr"].Header.Caption = "Projekt";
			ultraGridBand.Columns["BilagsNr"].Width = 80;
			ultraGridBand.Columns["BilagsNr"].Header.VisiblePosition = num;
			ultraGridBand.Columns["BilagsNr"].Hidden = false;
			ultraGridBand.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
			ultraGridBand.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridBand.Columns["BilagsNr"].NullText = " ";
			// Of the four visible columns, only BilagsNr shows an ascending sort indicator; the
			// others are set to None.
			ultraGridBand.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;
			num++;
			ultraGridBand.Columns["FakKundeNr"].Header.Caption = "KundeNr";
			ultraGridBand.Columns["FakKundeNr"].Width = 80;
			ultraGridBand.Columns["FakKundeNr"].Header.VisiblePosition = num;
			ultraGridBand.Columns["FakKundeNr"].Hidden = false;
			ultraGridBand.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
			ultraGridBand.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridBand.Columns["FakKundeNr"].NullText = " ";
			ultraGridBand.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;
			num++;
			ultraGridBand.Columns["FakKundeNavn"].Header.Caption = "Kunde";
			ultraGridBand.Columns["FakKundeNavn"].Width = 150;
			ultraGridBand.Columns["FakKundeNavn"].Header.VisiblePosition = num;
			ultraGridBand.Columns["FakKundeNavn"].Hidden = false;
			ultraGridBand.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
			ultraGridBand.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridBand.Columns["FakKundeNavn"].NullText = " ";
			ultraGridBand.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;
			num++;
			ultraGridBand.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
			ultraGridBand.Columns["ProjBeskrivelse"].Width = 150;
			ultraGridBand.Columns["ProjBeskrivelse"].Header.VisiblePosition = num;
			ultraGridBand.Columns["ProjBeskrivelse"].Hidden = false;
			ultraGridBand.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
			ultraGridBand.Columns["ProjBeskrivelse"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridBand.Columns["ProjBeskrivelse"].NullText = " ";
			ultraGridBand.Columns["ProjBeskrivelse"].SortIndicator = SortIndicator.None;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}

		/// <summary>
		/// Applies the same layout as cb_proj_Linje_Meda_InitializeLayout to cb_proj_Linje_Meda:
		/// Initials at position 1 and Name at position 2, with every other column hidden.
		/// </summary>
		private void cb_proj_Linje_Meda_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
		{
			int num = 0;
			cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			cb_proj_Linje_Meda.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			UltraGridBand ultraGridBand = e.Layout.Bands[0];
			for (int i = 0; i <= ultraGridBand.Columns.Count - 1; i++)
			{
				ultraGridBand.Columns[i].Hidden = true;
				GridFilter.@default = ultraGridBand.Columns[i];
			}
			num++;
			ultraGridBand.Columns["Initials"].Header.Caption = "M.Ini";
			ultraGridBand.Columns["Initials"].Width = 60;
			ultraGridBand.Columns["Initials"].Header.VisiblePosition = num;
			ultraGridBand.Columns["Initials"].Hidden = false;
			ultraGridBand.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;
			num++;
			ultraGridBand.Columns["Name"].Header.Caption = "Navn";
			ultraGridBand.Columns["Name"].Width = 150;
			ultraGridBand.Columns["Name"].Header.VisiblePosition = num;
			ultraGridBand.Columns["Name"].Hidden = false;
			ultraGridBand.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}

		/// <summary>
		/// Showing the label prefixes the text with "Fejlbesked: "; hiding it also clears the text,
		/// so an old message never reappears when the label is shown again.
		/// </summary>
		private void ShowError(bool _showError, string _errorText)
		{
			lErrorText.Visible = _showError;
			if (!_showError)
			{
				((Control)lErrorText).Text = "";
			}
			else if (_showError)
			{
				((Control)lErrorText).Text = "Fejlbesked: " + _errorText;
			}
		}

		/// <summary>
		/// Returns the Gruppe of the row whose KreditorNr equals _kontoNr, or -1 when no row
		/// matches.
		/// </summary>
		private int GetKreditorGruppe(DataTable _dtFind, string _kontoNr)
		{
			int result = -1;
			try
			{
				// Apostrophes are doubled so the account number stays inside the quoted filter
				// literal; a null number is filtered as an empty string.
				DataRow[] array = _dtFind.Select("KreditorNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
				// If several rows match, the last one's Gruppe wins. If parsing fails, the
				// exception is swallowed and the value already found is kept, which is -1 when the
				// first row fails.
				foreach (DataRow dataRow in array)
				{
					result = int.Parse(dataRow["Gruppe"].ToString());
				}
			}
			catch
			{
				// ignored
			}
			return result;
		}

		/// <summary>
		/// Builds a table with the source's columns that holds copies of the rows whose KontoNr
		/// equals _kontoNr.
		/// </summary>
		private DataTable GetFinansKontoDataRow(DataTable _dtFindFinansKonto, string _kontoNr)
		{
			// This new table is what comes back when the source has no rows or an exception is
			// caught before the clone. In that case the table has no columns at all.
			DataTable dataTable = new DataTable();
			try
			{
				if (_dtFindFinansKonto.Rows.Count > 0)
				{
					// Clone copies the schema without the data, so the result has the same columns
					// as the source but is a separate table.
					dataTable = _dtFindFinansKonto.Clone();
					dataTable.Rows.Clear();
					dataTable.AcceptChanges();
					DataRow[] array = _dtFindFinansKonto.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
					foreach (DataRow dataRow in array)
					{
						// Rows are added by value from ItemArray, because a DataRow cannot be
						// added to a second table.
						object[] itemArray = dataRow.ItemArray;
						dataTable.Rows.Add(itemArray);
					}
					// AcceptChanges marks the copied rows as Unchanged, so they do not show up as
					// new rows in the result.
					dataTable.AcceptChanges();
				}
			}
			catch
			{
				// ignored
			}
			return dataTable;
		}
	}
}
