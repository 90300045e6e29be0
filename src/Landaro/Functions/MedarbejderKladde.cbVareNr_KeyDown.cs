/*
 * Event handlers for the MedarbejderKladde form. They set up the employee combo to show only a
 * name column and let a search dialog over the grid's lines move the binding source to the chosen
 * line. An F5 lookup fills item number, price, quantity, amount and description, and the invoice
 * fields are copied from the selected project when tab 2 opens. Deleting a grid line is confirmed
 * and done through the database first, then in the dataset, and LockOnMedarbKladde is called with
 * false when the form closes.
 */
#region

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using ToolLib;

#endregion

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Functions
{
	public partial class MedarbejderKladde : Form
	{
		/// <summary>
		/// Handles the InitializeLayout event of the cbMedarbejder control.
		/// Sørger for at korrigere fejl fra ultraCombo
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs" /> instance containing the event data.</param>
		private void cbMedarbejder_InitializeLayout(object sender,
			InitializeLayoutEventArgs e)
		{
			// Incremented once before use, so Name gets visible position 1 and is the only column
			// placed.
			int positionCounter = 0;

			//Select one complete row
			cbMedarbejder.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
			cbMedarbejder.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
			cbMedarbejder.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

			//Get actual band
			UltraGridBand newBand = e.Layout.Bands[0];

			//Dearrangement the hidden columns
			for (int i = 0; i <= newBand.Columns.Count - 1; i++)
			{
				// Every column is hidden first so that only the columns made visible below appear;
				// GridFilter.@default is reassigned on each pass and ends up holding the last
				// column.
				newBand.Columns[i].Hidden = true;
				GridFilter.@default = newBand.Columns[i];
			}

			positionCounter++;
			//Arrangement the visible columns
			newBand.Columns["Name"].Header.Caption = "Navn";
			newBand.Columns["Name"].Width = 160;
			newBand.Columns["Name"].Header.VisiblePosition = positionCounter;
			newBand.Columns["Name"].Hidden = false;
			newBand.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

			// One row at a time, and clicking any cell selects its whole row.
			e.Layout.Override.SelectTypeRow = SelectType.Single;
			e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}

		private void ultraButton1_Click(object sender, EventArgs e)
		{
			DataTable dtValgFraData = new DataTable();

			// The dialog searches the lines as currently shown in gridKladde, in four searchable
			// columns.
			dtValgFraData = grid_tools.GridToDataTable(gridKladde);

			SelectSearchFromGridForm_3 frmSelectValgFra =
				new SelectSearchFromGridForm_3();
			// The dialog receives a copy, so its filtering cannot alter the table built from the
			// grid.
			frmSelectValgFra._dtValgFra = dtValgFraData.Copy();
			frmSelectValgFra._field1_name = "LType"; //Kolonne navne
			frmSelectValgFra._field1_title = "Type";
			//Søgekolonne er med i søgningen
			frmSelectValgFra._field1_search = true;
			frmSelectValgFra._field1_width = 100;
			frmSelectValgFra._field2_name = "PType";
			frmSelectValgFra._field2_title = "Ref.";
			frmSelectValgFra._field2_search = true;
			frmSelectValgFra._field2_width = 100;
			frmSelectValgFra._field3_name = "PName";
			frmSelectValgFra._field3_title = "Navn";
			frmSelectValgFra._field3_search = true;
			frmSelectValgFra._field3_width = 100;
			frmSelectValgFra._field4_name = "description";
			frmSelectValgFra._field4_title = "Beskrivelse";
			frmSelectValgFra._field4_search = true;
			frmSelectValgFra._field4_width = 200;
			frmSelectValgFra.tbSearchText.Focus(); //Sætter cursoren i søgefeltet
			frmSelectValgFra.searchtext_method.Value =
				generally_settings.F5_searchtext_method;
			frmSelectValgFra.empty_grid = false;
			frmSelectValgFra.form_width = 568;
			frmSelectValgFra.use_single_search_field =
				generally_settings.F5_single_search_field;
			DialogResult dr = frmSelectValgFra.ShowDialog();

			if (dr == DialogResult.OK)
			{
				// The chosen line is identified by its Id cell, which is then looked up in the
				// bound dataset table.
				int id = Convert.ToInt32(frmSelectValgFra.gridValgFrom.ActiveRow.Cells["Id"].Value.
					ToString());
				int selectRowIndex = 0;
				DataRow[] foundRows;
				// Builds a filter such as "Id=42"; at most the first match is used.
				foundRows = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Select("Id=" + id.ToString());
				if (foundRows.Length != 0)
				{
					// If no row matches, selectRowIndex stays 0 and the binding source moves to
					// the first line, e.g. an Id missing from the table still jumps to position 0.
					selectRowIndex = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows.IndexOf(foundRows[0]);
				}
				_bsMedarbejderKladde.Position = selectRowIndex;
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// on both the OK and the cancel path.
			frmSelectValgFra.Dispose();
		}

		private void MedarbejderKladde_FormClosing(object sender,
			FormClosingEventArgs e)
		{
			DBMedarbejderFunc dbM = new DBMedarbejderFunc();
			// Runs on every close, including a cancelled one, and passes false with the kladde
			// number in use and an empty string.
			dbM.LockOnMedarbKladde(false, _kladdeNummerUsedInt, "");
		}

		private void cbVareNr_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				// The item list is loaded only while _dtVare is empty, so later F5 presses reuse
				// it; an empty result means it is fetched again on the next press.
				if (_dtVare.Rows.Count == 0)
				{
					_dtVare = DBVareFunc.GetVareNewList(active_status.aktiv);
					cbVareNr.DataSource = _dtVare;
					cbVareNr.DisplayMember = "VareNr";
					cbVareNr.ValueMember = "VareNr";
				}

				SelectSearchFromGridForm_3 frmSelectVare =
					new SelectSearchFromGridForm_3();
				frmSelectVare._dtValgFra = _dtVare.Copy();
				frmSelectVare._field1_name = "VareNr"; //Kolonne navne
				frmSelectVare._field1_title = "Nummer";
				//Søgekolonne er med i søgningen
				frmSelectVare._field1_search = true;
				frmSelectVare._field1_width = 150;
				frmSelectVare._field2_name = "Navn";
				frmSelectVare._field2_title = "Varenavn";
				frmSelectVare._field2_search = true;
				frmSelectVare._field2_width = 200;
				frmSelectVare._field3_name = "Varegruppe";
				frmSelectVare._field3_title = "Varegruppe";
				frmSelectVare._field3_search = true;
				frmSelectVare._field3_width = 75;
				frmSelectVare.tbSearchText.Focus(); //Sætter cursoren i søgefeltet
				frmSelectVare.searchtext_method.Value =
					generally_settings.F5_searchtext_method;
				frmSelectVare.empty_grid = false;
				frmSelectVare.form_width = 488;
				frmSelectVare.use_single_search_field =
					generally_settings.F5_single_search_field;
				DialogResult dr = frmSelectVare.ShowDialog();

				if (dr == DialogResult.OK)
				{
					// The following lines read cbVareNr.ActiveRow after Text is set; when it is
					// null, the price stays 0.00 and the description stays empty.
					cbVareNr.Text = frmSelectVare.gridValgFrom.ActiveRow.Cells["VareNr"].Value.ToString();
					decimal DefaultAntal = 1.00M;
					decimal StdSalg = 0.00M;
					string beskrivelse = "";

					if (cbVareNr.ActiveRow != null)
					{
						// TryParse sets StdSalg to 0 when the cell text is not a number, so the
						// fields below still get a value.
						decimal.TryParse(
							cbVareNr.ActiveRow.Cells["StdSalg"].Value.ToString(),
							out StdSalg);
						beskrivelse = cbVareNr.ActiveRow.Cells["Navn"].Value.ToString();
					}

					// Quantity always defaults to 1, so the amount equals the price; e.g. StdSalg
					// 1234.5 gives "1,234.50" in all three number fields, with separators from the
					// current culture.
					tbVarePris.Text = StdSalg.ToString("#,##0.00");
					tbAntal.Text = DefaultAntal.ToString("#,##0.00");
					tbVareBeløb.Text = (DefaultAntal*StdSalg).ToString("#,##0.00");
					tbVareBeskrivelse.Text = beskrivelse;
				}
				frmSelectVare.Dispose();
			}
		}

		private void tcLinjeInfo_SelectedTabChanged(object sender,
			SelectedTabChangedEventArgs e)
		{
			//Undgår case fordi index for tabpages ikke kan læses som andet end variable
			if (tcLinjeInfo.SelectedTab.Index == 0)
			{
				// Tab 0 returns focus to the grid; tab 1 and any other index do nothing here.
				gridKladde.Focus();
			}
			else if (tcLinjeInfo.SelectedTab.Index == 2)
			{
				if (gridKladde.ActiveRow != null)
				{
					// Lines marked not_invoiceable leave the invoice fields as they are, and so do
					// types other than travel and re_invoiceable.
					if ((int) gridKladde.ActiveRow.Cells["line_invoiceType"].Value !=
						(int) work_task_lines_invoiceType.not_invoiceable)
					{
						if ((int) gridKladde.ActiveRow.Cells["line_invoiceType"].Value ==
							(int) work_task_lines_invoiceType.travel)
						{
							// Travel and re-invoiceable lines both copy the same seven invoice
							// customer fields from the selected project's row.
							cbFakKundeNr.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeNr"].Value.ToString();
							tbFakNavn.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
							tbFakAtt.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeAtt"].Value.ToString();
							tbFakAdr1.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeAdr1"].Value.ToString();
							tbFakAdr2.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeAdr2"].Value.ToString();
							tbFakPostNr.Text =
								cbValgAfProjekt.ActiveRow.Cells["FakKundePostNr"].Value.ToString();
							tbFakBy.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeBy"].Value.ToString();
						}
						else if ((int) gridKladde.ActiveRow.Cells["line_invoiceType"].Value ==
							(int) work_task_lines_invoiceType.re_invoiceable)
						{
							cbFakKundeNr.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeNr"].Value.ToString();
							tbFakNavn.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
							tbFakAtt.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeAtt"].Value.ToString();
							tbFakAdr1.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeAdr1"].Value.ToString();
							tbFakAdr2.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeAdr2"].Value.ToString();
							tbFakPostNr.Text =
								cbValgAfProjekt.ActiveRow.Cells["FakKundePostNr"].Value.ToString();
							tbFakBy.Text = cbValgAfProjekt.ActiveRow.Cells["FakKundeBy"].Value.ToString();
						}
					}
				}
			}
		}

		private void gridKladde_BeforeRowsDeleted(object sender,
			BeforeRowsDeletedEventArgs e)
		{
			// The grid's own prompt is turned off; confirmation comes from the message box below.
			e.DisplayPromptMsg = false;
			try
			{
				// Only a single selected row with an active row is handled.
				if ((gridKladde.ActiveRow != null) && (gridKladde.Selected.Rows.Count == 1))
				{
					DialogResult dr = DialogResult.No;
					dr = MessageBox.Show(@"Vil du slette linje: ( " +
						DateTime.Parse(
							gridKladde.ActiveRow.Cells["DatoStart"].Value.ToString()).
							ToShortDateString() + @" " +
						gridKladde.ActiveRow.Cells["PType"].Value.ToString() + @" " +
						gridKladde.ActiveRow.Cells["work_task_id"].Value.ToString() + @" ) ?", @" www.company.example",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1);
					if (dr == DialogResult.Yes)
					{
						// Cancel is set on every path, so the grid never deletes the row itself;
						// removal goes through the dataset instead.
						e.Cancel = true; //Luk for Slet

						DataRow currentRow = ((DataRowView)_bsMedarbejderKladde.Current).Row;
						int delRow = _dsMedarbejderKladde.Tables["Work_task_lines_Temp"].
							Rows.IndexOf(currentRow);

						// The row is deleted in the database by its Id column first; only a return
						// value of 1 removes it locally, any other value leaves the line in place.
						int retval = DbFunctionsAll.DoDelete(_dsMedarbejderKladde.Tables[
							"Work_task_lines_Temp"], delRow, "Id");
						if (retval == 1)
						{
							int actRow = gridKladde.ActiveRow.ListIndex - 1;

							_dsMedarbejderKladde.Tables["Work_task_lines_Temp"].Rows[delRow].Delete();

							if (actRow >= 0)
							{
								gridKladde.Rows[actRow].Activate();
								gridKladde.Rows[actRow].Selected = true;
							}
							// AcceptChanges removes the deleted row from the table, so it is not
							// kept as a pending deletion; totals are then recalculated.
							_dsMedarbejderKladde.AcceptChanges();
							UpdateTotalerForm();
						}
					} //Yes
						//Supper nej i Msgbox
					else
					{
						e.Cancel = true; //Luk for Slet
					}
				} //Cell not nothing
			}
			catch
			{
				// Any exception, such as a DatoStart value that cannot be parsed, silently cancels
				// the delete.
				e.Cancel = true; //Luk for Slet
			} //Catch error and pass
		}

		private void MedarbejderKladde_Shown(object sender, EventArgs e)
		{
			// Selecting the first line on show gives the grid an active row for the handlers
			// above; an empty grid only receives focus.
			if (gridKladde.Rows.Count > 0)
			{
				gridKladde.Rows[0].Activate();
				gridKladde.Rows[0].Selected = true;
			}
			gridKladde.Focus();
		}
	}
}
