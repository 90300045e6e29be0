/*
 * Sets up the column layouts of the bank reconciliation form's grids and handles clicks that
 * select or deselect bank-file lines. Each layout routine first hides every column, makes it
 * read-only and excludes it from the column chooser, then shows a fixed set of columns in order
 * with captions, alignment and formats. For the file-line grid, the layout built here is stored as
 * a default before sel_displaylayout is called with the form's Name, and the same routine runs
 * again when the column chooser dialog closes. Clicking a file line's Selected cell, while the
 * system grid has an active row, stamps the line with the shared LinkedId, adds it to or removes
 * it from SelectedFileItems, and then recomputes the selected sums.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
	public partial class BankReconciliation : Form
	{
		/// <summary>
		/// Called from both the InitializeLayout event and the column chooser's FormClosing, so it
		/// must give the same result when applied again. Col is incremented before each use, so
		/// visible positions start at 1.
		/// </summary>
		void GridFileListInitializeLayout()
		{
			int Col = 0;
			UltraGridBand band = GridFileList.DisplayLayout.Bands[0];
			// Every column starts hidden, read-only and out of the column chooser. A column on the
			// bound rows that is not listed below stays hidden and cannot be brought back through
			// the chooser.
			if (band.Columns.Count > 0)
			{
				for (int i2 = 0; i2 <= band.Columns.Count - 1; i2++)
				{
					band.Columns[i2].Hidden = true;
					GridFilter.Column = band.Columns[i2];
					band.Columns[i2].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
					band.Columns[i2].CellActivation = Activation.NoEdit;
				}
			}

			Col += 1;
			// Selected is also NoEdit, so users cannot type into it. Its value changes only
			// through GridFileList_ClickCell.
			band.Columns["Selected"].Header.Caption = "Valgt";
			band.Columns["Selected"].Header.VisiblePosition = Col;
			band.Columns["Selected"].Hidden = false;

			Col += 1;
			band.Columns["Dato"].Header.Caption = "Dato";
			band.Columns["Dato"].Header.VisiblePosition = Col;
			band.Columns["Dato"].Hidden = false;
			band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["Dato"].Style = ColumnStyle.Date;

			Col += 1;
			band.Columns["Tekst"].Header.Caption = "Tekst";
			band.Columns["Tekst"].Header.VisiblePosition = Col;
			band.Columns["Tekst"].Hidden = false;
			band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			// Together with the Nullable and NullText settings below, an empty or null Tekst is
			// stored and shown as an empty string, not as a null marker.
			band.Columns["Tekst"].DefaultCellValue = "";
			band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["Tekst"].NullText = "";

			Col += 1;
			band.Columns["Belob"].Header.Caption = "Beløb";
			band.Columns["Belob"].Header.VisiblePosition = Col;
			band.Columns["Belob"].Hidden = false;
			band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			// With FormattedText the amount is shown through this .NET format, so 1234.5 appears
			// as 1,234.50, using the group and decimal symbols of the current culture.
			band.Columns["Belob"].Format = "#,##0.00";
			band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;

			Col += 1;
			band.Columns["Reconciled"].Header.Caption = "Afstemt";
			band.Columns["Reconciled"].Header.VisiblePosition = Col;
			band.Columns["Reconciled"].Hidden = false;

			ultragrid.set_grid_override_settings(GridFileList, true, true, true, true, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect);

			// The layout is captured only after the code above has configured it. It is then
			// passed to the column chooser helper as the default layout for this grid.
			df_grid_display_File = ultragrid.get_displaylayout(GridFileList);
			ultragrid.sel_displaylayout(GridFileList, Name);
		}
		private void GridFileList_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			GridFileListInitializeLayout();
		}



		private void GridFileList_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			InitializeRow(e.Row);
		}


		private void GridFileList_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			try
			{
				// The click is ignored unless the system-side grid has an active row whose Index
				// is not -1.
				if (GridSystemList.ActiveRow != null && GridSystemList.ActiveRow.Index != -1)
				{
					// The id is created only when LinkedId is null. Every file line selected until
					// it is set back to null shares the same id.
					if (LinkedId == null) { LinkedId = Convert.ToString(Guid.NewGuid()).Trim(); }

					// TryParse yields false for null or non-boolean text, so an empty Reconciled
					// or Selected cell counts as false.
					bool.TryParse(Convert.ToString(e.Cell.Row.Cells["Reconciled"].Value), out var Reconciled);
					bool.TryParse(Convert.ToString(e.Cell.Row.Cells["Selected"].Value), out var Selected);

					// The toggled value is read from the clicked row. It is written below to
					// GridFileList.ActiveRow and to the binding context's current item.
					var new_value = !Selected;
					if (e.Cell.Column.Key == "Selected")
					{
						// A reconciled line cannot be selected. Clicking it forces Selected back
						// to false and leaves ReconciledId and SelectedFileItems unchanged.
						if (Reconciled)
						{
							e.Cell.Row.Cells["Selected"].Value = false;
						}
						else
						{
							BankReconciliation_Line activeRow = (BankReconciliation_Line)GridFileList.BindingContext[FileItemList].Current;
							if (activeRow != null)
							{
								_ = FileItemList.IndexOf(activeRow);
								GridFileList.ActiveRow.Cells["Selected"].Value = new_value;
								if (new_value)
								{
									// Selecting stamps the line with LinkedId and adds it to
									// SelectedFileItems. Deselecting sets ReconciledId to an empty
									// string and removes the line, so two clicks restore the
									// earlier state.
									activeRow.ReconciledId = LinkedId;
									SelectedFileItems.Add(activeRow);
								}
								else
								{
									activeRow.ReconciledId = "";
									SelectedFileItems.Remove(activeRow);
								}
							}
						}
					}

					// Runs for a click in any column, not only Selected, so the sums are
					// recomputed after every qualifying click.
					GridFileList.PerformAction(UltraGridAction.ExitEditMode);

					SetSelectedSums();
				}
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, so a failed click leaves the grid
				// unchanged without an error shown. The timestamp text has "/" and spaces replaced
				// with "_" and ":" removed.
				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BankReconciliation.cs GridFileList_ClickCell (#FULL)", ex, "");
			}
		}

		private void GridFileList_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
		{
			// Detaching before attaching keeps exactly one FormClosing handler on the dialog,
			// however often the chooser is opened.
			e.Dialog.FormClosing -= GridFileListBeforeColumn_FormClosing;
			GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_File, GridFileList, Name, e, df_grid_display_File, new Size(300, 100), false, "Bankfil linjer");
			e.Dialog.FormClosing += GridFileListBeforeColumn_FormClosing;
		}

		/// <summary>
		/// Closing the chooser reruns the whole layout routine. It hides every column again,
		/// reapplies the fixed columns and then calls sel_displaylayout.
		/// </summary>
		private void GridFileListBeforeColumn_FormClosing(object sender, FormClosingEventArgs e)
		{
			GridFileListInitializeLayout();
		}

		/// <summary>
		/// Same hide-then-show pattern as the file-line grid. ReconciledId comes first as "Link
		/// id", so system lines can be matched to file lines stamped with the same id.
		/// </summary>
		private void GridSystemSelected_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			int Col = 0;
			UltraGridBand band = GridSystemSelected.DisplayLayout.Bands[0];
			if (band.Columns.Count > 0)
			{
				for (int i2 = 0; i2 <= band.Columns.Count - 1; i2++)
				{
					band.Columns[i2].Hidden = true;
					GridFilter.Column = band.Columns[i2];
					band.Columns[i2].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
					band.Columns[i2].CellActivation = Activation.NoEdit;
				}
			}

			Col += 1;
			band.Columns["ReconciledId"].Header.Caption = "Link id";
			band.Columns["ReconciledId"].Header.VisiblePosition = Col;
			band.Columns["ReconciledId"].Hidden = false;

			Col += 1;
			band.Columns["Dato"].Header.Caption = "Dato";
			band.Columns["Dato"].Header.VisiblePosition = Col;
			band.Columns["Dato"].Hidden = false;
			band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["Dato"].Style = ColumnStyle.Date;

			Col += 1;
			band.Columns["Tekst"].Header.Caption = "Tekst";
			band.Columns["Tekst"].Header.VisiblePosition = Col;
			band.Columns["Tekst"].Hidden = false;
			band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["Tekst"].DefaultCellValue = "";
			band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["Tekst"].NullText = "";

			Col += 1;
			band.Columns["Belob"].Header.Caption = "Beløb";
			band.Columns["Belob"].Header.VisiblePosition = Col;
			band.Columns["Belob"].Hidden = false;
			band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["Belob"].Format = "#,##0.00";
			band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;

			ultragrid.set_grid_override_settings(GridSystemSelected, true, true, true, false, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect);
			// Set after the override helper, so row filtering stays off whatever that helper
			// configures.
			band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
		}

		/// <summary>
		/// Mirrors GridSystemSelected_InitializeLayout for the selected file lines, with Link id
		/// first and row filtering switched off after the override helper.
		/// </summary>
		private void GridFileSelected_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			int Col = 0;
			UltraGridBand band = GridFileSelected.DisplayLayout.Bands[0];
			if (band.Columns.Count > 0)
			{
				for (int i2 = 0; i2 <= band.Columns.Count - 1; i2++)
				{
					band.Columns[i2].Hidden = true;
					GridFilter.Column = band.Columns[i2];
					band.Columns[i2].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
					band.Columns[i2].CellActivation = Activation.NoEdit;
				}
			}

			Col += 1;
			band.Columns["ReconciledId"].Header.Caption = "Link id";
			band.Columns["ReconciledId"].Header.VisiblePosition = Col;
			band.Columns["ReconciledId"].Hidden = false;

			Col += 1;
			band.Columns["Dato"].Header.Caption = "Dato";
			band.Columns["Dato"].Header.VisiblePosition = Col;
			band.Columns["Dato"].Hidden = false;
			band.Columns["Dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			band.Columns["Dato"].Style = ColumnStyle.Date;

			Col += 1;
			band.Columns["Tekst"].Header.Caption = "Tekst";
			band.Columns["Tekst"].Header.VisiblePosition = Col;
			band.Columns["Tekst"].Hidden = false;
			band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			band.Columns["Tekst"].DefaultCellValue = "";
			band.Columns["Tekst"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			band.Columns["Tekst"].NullText = "";

			Col += 1;
			band.Columns["Belob"].Header.Caption = "Beløb";
			band.Columns["Belob"].Header.VisiblePosition = Col;
			band.Columns["Belob"].Hidden = false;
			band.Columns["Belob"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
			band.Columns["Belob"].Format = "#,##0.00";
			band.Columns["Belob"].CellDisplayStyle = CellDisplayStyle.FormattedText;

			ultragrid.set_grid_override_settings(GridFileSelected, true, true, true, false, 0, AutoFitStyle.ExtendLastColumn, CellClickAction.RowSelect);
			band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
		}

		/// <summary>
		/// Always applies settings to GridFileList, whichever grid raised the event. It passes
		/// false as the fourth flag, where GridFileListInitializeLayout passes true.
		/// </summary>
		private void GridJournal_InitializeLayout_File(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			UltraGridBand band = GridFileList.DisplayLayout.Bands[0];
			ultragrid.set_grid_override_settings(GridFileList, true, true, true, false, 0, AutoFitStyle.ResizeAllColumns, CellClickAction.RowSelect);
		}
	}
}
