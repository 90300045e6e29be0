/*
 * Drives keyboard entry for purchase-order lines edited through a row edit template over
 * gridLines. Choosing a line type in cbLinjeType turns the matching line fields on or off. Enter
 * moves focus on by sending a synthetic Tab, and Escape clicks the cancel button. The number typed
 * in tbVareNrEdit is checked by InsertThisItem when Enter, Tab or F3 is pressed, or after an F5
 * search picks a value. _VareNrBefore carries the row's previous number between these steps, and
 * _restoringLineType keeps a programmatic type restore from clearing the number in
 * cbLinjeType_ValueChanged. Two note dialogs copy edited description text back into the Betegnelse
 * cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using ToolLib;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
		/// <summary>
		/// Enter and Tab apply the chosen line type to the template fields, F3 only moves on, and
		/// Escape cancels the edit.
		/// </summary>
		private void cbLinjeType_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
			{
				// A new row has no stored type to compare against, so only field availability is
				// set here; existing rows are handled further down.
				if (gridLines.ActiveRow.IsAddRow)
				{
					// Item and finance lines need a number, quantity and prices, so every line
					// field is enabled for both.
					if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans")
					{
						tbVareNrEdit.TabStop = true;
						tbVareNrEdit.Enabled = true;
						//Lokationsfelt
						if (cbLinjeType.Text == "Finans")
							cbLokation.TabStop = false;
						else
							cbLokation.TabStop = Landaro.Parameters.creditor_settings.location_field_tab;

						cbDimension.TabStop = Landaro.Parameters.creditor_settings.dimensions_field_tab;

						//Stel til
						tbAntal_line.TabStop = true;
						tbAntal_line.Enabled = true;

						//Pris ex vat
						tbPris_line.TabStop = true;
						tbPris_line.Enabled = true;

						//Rab%
						tbRabatPct_line.TabStop = true;
						tbRabatPct_line.Enabled = true;

						//Lokationsfelt
						cbLokation.Enabled = true;

						cbProj_hvd_id.TabStop = true;
						cbProj_hvd_id.Enabled = true;

						cbart_id.TabStop = true;
						cbart_id.Enabled = true;

						tb_sales_price_line.TabStop = true;
						tb_sales_price_line.Enabled = true;

						cbMedarIni_line.TabStop = true;
						cbMedarIni_line.Enabled = true;
					}
					else
					{
						// Any other type, such as text, disables the number and amount fields so
						// Tab skips them.
						tbVareNrEdit.TabStop = false;
						tbVareNrEdit.Enabled = false;

						cbLokation.TabStop = false;

						cbDimension.TabStop = false;

						//Stel til
						tbAntal_line.TabStop = false;
						tbAntal_line.Enabled = false;

						//Pris ex vat
						tbPris_line.TabStop = false;
						tbPris_line.Enabled = false;

						//Rab%
						tbRabatPct_line.TabStop = false;
						tbRabatPct_line.Enabled = false;

						cbProj_hvd_id.TabStop = false;
						cbProj_hvd_id.Enabled = false;

						cbart_id.TabStop = false;
						cbart_id.Enabled = false;

						tb_sales_price_line.TabStop = false;
						tb_sales_price_line.Enabled = false;

						cbMedarIni_line.TabStop = false;
						cbMedarIni_line.Enabled = false;
					}
					// A real Tab already moves focus, so a synthetic Tab is sent only for Enter;
					// sending one for Tab as well would skip a field.
					if (e.KeyCode == Keys.Tab)
					    { ; }
					else
				    SendKeys.Send("{TAB}");
				}
				else if (!gridLines.ActiveRow.IsAddRow)
				{
					// The stored type of the existing row is read from the grid, not from the
					// combo, so it reflects the type before this change.
					string _LinieType = gridLines.ActiveRow.Cells["LinieType"].Value.ToString();
					int _iLinType = -1;

					// When the cell text is not a number, TryParse writes 0 into _iLinType, which
					// overwrites the -1 start value.
					int.TryParse(_LinieType, out _iLinType);

					if (cbLinjeType.Text == "Vare" || cbLinjeType.Text == "Finans")
					{
						// A stored code of 2 with Vare chosen, or 1 with Finans chosen, means the
						// type changed between item and finance, so the old number no longer fits
						// and is cleared in both the grid and the editor.
						if (cbLinjeType.Text == "Vare" && _iLinType == 2)
						{
							gridLines.ActiveRow.Cells["VareNr"].Value = "";
							tbVareNrEdit.Value = "";
						}
						else if (cbLinjeType.Text == "Finans" && _iLinType == 1)
						{
							gridLines.ActiveRow.Cells["VareNr"].Value = "";
							tbVareNrEdit.Value = "";
						}
						tbVareNrEdit.TabStop = true;
						tbVareNrEdit.Enabled = true;
						//Lokationsfelt
						if (cbLinjeType.Text == "Finans")
							cbLokation.TabStop = false;
						else
							cbLokation.TabStop = Landaro.Parameters.creditor_settings.location_field_tab;

                        cbDimension.TabStop = Landaro.Parameters.creditor_settings.dimensions_field_tab;

						//Stel til
						tbAntal_line.TabStop = true;
						tbAntal_line.Enabled = true;

						//Pris ex vat
						tbPris_line.TabStop = true;
						tbPris_line.Enabled = true;

						//Rab%
						tbRabatPct_line.TabStop = true;
						tbRabatPct_line.Enabled = true;

						cbProj_hvd_id.TabStop = true;
						cbProj_hvd_id.Enabled = true;
						//Lokationsfelt
						cbLokation.Enabled = true;

						cbart_id.TabStop = true;
						cbart_id.Enabled = true;

						tb_sales_price_line.TabStop = true;
						tb_sales_price_line.Enabled = true;

						cbMedarIni_line.TabStop = true;
						cbMedarIni_line.Enabled = true;
					}
					else if (cbLinjeType.Text == "Tekst")
					{
						// A confirmation is asked only when the line has a number and its stored
						// code is not 0; an empty line switches to text silently through the else
						// branch.
						if (tbVareNrEdit.Text != "" && _iLinType != 0)
						{
							if (MessageBox.Show("Linjen bliver nulstillet, når der skiftes linjetype til tekst\nEr du sikker?", 
								"www.vendor.example", 
								MessageBoxButtons.YesNo, 
								MessageBoxIcon.Warning) == DialogResult.Yes)
							{
								gridLines.ActiveRow.Cells["VareNr"].Value = "";
								// Resets the line to a quantity of 1 with zero price, discount and
								// item price, so the text line carries no amount.
								gridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
								gridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
								gridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
								gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00m;

								tbVareNrEdit.Value = "";

								tbAntal_line.Value = 1;
								tbPris_line.Value = 0;
								tbRabatPct_line.Value = 0;
								tbIalt_line.Value = 0;
								// Recomputes the line after the editors are zeroed so the shown
								// total matches them.
								CalculateLine(cal_line_approach.total);

								tbVareNrEdit.TabStop = false;
								tbVareNrEdit.Enabled = false;

								cbDimension.TabStop = false;

								tbAntal_line.TabStop = false;
								tbAntal_line.Enabled = false;

								cbLokation.TabStop = false;
								cbLokation.Enabled = false;

								tbPris_line.TabStop = false;
								tbPris_line.Enabled = false;

								tbRabatPct_line.TabStop = false;
								tbRabatPct_line.Enabled = false;

								tbIalt_line.TabStop = false;
								tbIalt_line.Enabled = false;

								cbProj_hvd_id.TabStop = false;
								cbProj_hvd_id.Enabled = false;

								cbart_id.TabStop = false;
								cbart_id.Enabled = false;

								tb_sales_price_line.TabStop = false;
								tb_sales_price_line.Enabled = false;

								cbMedarIni_line.TabStop = false;
								cbMedarIni_line.Enabled = false;
							}
							else
							{
								// Putting the old type back raises cbLinjeType_ValueChanged; the
								// flag makes that handler leave the number alone while the value
								// is restored.
								_restoringLineType = true;
								cbLinjeType.Value = _iLinType;
								_restoringLineType = false;
							}
						}
						else
						{
							// Without a number there is nothing to lose, so the amount fields are
							// disabled without asking.
							tbVareNrEdit.TabStop = false;
							tbVareNrEdit.Enabled = false;

							cbLokation.TabStop = false;

							tbAntal_line.TabStop = false;
							tbAntal_line.Enabled = false;

							tbPris_line.TabStop = false;
							tbPris_line.Enabled = false;

							tbRabatPct_line.TabStop = false;
							tbRabatPct_line.Enabled = false;
						}
					}
					if (e.KeyCode == Keys.Tab)
						{ ; }
						else
					SendKeys.Send("{TAB}");

				}
			}
			else if (e.KeyCode == Keys.F3)
			{
				// F3 only advances focus; no type is applied to the fields.
				SendKeys.Send("{TAB}");
			}
			else if (e.KeyCode == Keys.Escape)
			{
				buCancel.PerformClick();
			}
		}

		/// <summary>
		/// Leaving the combo clears any error shown for the line.
		/// </summary>
		private void cbLinjeType_Leave(object sender, EventArgs e)
		{
			ShowError(false, "");
		}

		/// <summary>
		/// Set to true only around the programmatic restore of the line type in
		/// cbLinjeType_KeyDown.
		/// </summary>
		private bool _restoringLineType = false;

		/// <summary>
		/// A change of the selected type while the template is shown clears the number in both
		/// the editor and the grid cell, except when the type is put back or an existing line is
		/// switched to text (that path asks first). This stops a number from being checked against
		/// the wrong lookup.
		/// </summary>
		private void cbLinjeType_ValueChanged(object sender, EventArgs e)
		{
			string _setText = cbLinjeType.Text;
			object _setValue = cbLinjeType.Value;
			string _getText = tbVareNrEdit.Text;
			object _getValue = tbVareNrEdit.Value;

			// Casting to object makes this a plain reference test, so no overloaded operator on
			// the row type is involved.
			if ((object)gridLines.ActiveRow != null)
			{
				if (rowEditTemplateLine.IsShown && (object)cbLinjeType.Value != null && !_restoringLineType &&
					(gridLines.ActiveRow.IsAddRow || cbLinjeType.Text != "Tekst"))
				{
					tbVareNrEdit.Text = "";
					tbVareNrEdit.Value = "";
					gridLines.ActiveRow.Cells["VareNr"].Value = "";
				}
			}
		}

		/// <summary>
		/// Clears a leftover error when the editor gets focus inside the shown template, then
		/// selects its text so typing replaces it.
		/// </summary>
		private void tbVareNrEdit_Enter(object sender, EventArgs e)
		{
			if ((object)gridLines.ActiveRow != null)
			{
				if (rowEditTemplateLine.IsShown)
				{
					ShowError(false, "");
				}
			}
			controls.select_all(sender);
		}

		/// <summary>
		/// The connection is held for the whole handler; its data adapter is only used when the
		/// finance accounts must be loaded for F5.
		/// </summary>
		private void tbVareNrEdit_KeyDown(object sender, KeyEventArgs e)
		{
			using (DAL.db_conn db_conn = new DAL.db_conn(this.Name))
			{

				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.F3)
				{
					if (cbLinjeType.Text == "Vare")
					{
						if (rowEditTemplateLine.IsShown)
						{
							UltraGridCell uGridCell = gridLines.ActiveCell;

							// Only keys typed while the editor itself has focus are acted on.
							if (tbVareNrEdit.Focused)
							{
								if (tbVareNrEdit.Text != "")
								{
									_VareNrBefore = "";

									ShowError(false, "");
									// IndexOf returns -1 when the current binding row is not yet
									// in PurchLine_TMP, which marks a new line for InsertThisItem.
									DataRow dr = ((DataRowView)_bsLines.Current).Row;
									int i = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);

									bool is_new = true;

									if (i >= 0)
									{
										is_new = false;
										_VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[i]["VareNr"].ToString();
									}

									// The lookup runs only for a new line or a changed number. For
									// example, an existing line holding 100 where 100 is typed
									// again skips InsertThisItem and just moves on.
									if (i < 0 || _VareNrBefore != tbVareNrEdit.Text)
									{
										// A false result means the number was not accepted, which
										// leads to the not-found message below.
										if (InsertThisItem(
											_product_active_if_not_active, 
											is_new))
										{
											_VareNrBefore = "";

											// F3 jumps to the save button instead of the next
											// field; Tab needs nothing because focus already
											// moves.
											if (e.KeyCode != Keys.Tab)
											{
												if (e.KeyCode == Keys.F3)
													buSave.Focus();
												else
												SendKeys.Send("{TAB}");
											}
										}
										else
										{
											// Marks the key as handled so no further default
											// handling runs for it.
											e.Handled = true;

											ShowError(true, "Varenummer " + tbVareNrEdit.Text + " findes ikke!");
											if (MessageBox.Show("Vil du søge i varekartotek?", 
												"www.vendor.example", 
												MessageBoxButtons.YesNo, 
												MessageBoxIcon.Question) == DialogResult.Yes)
											{
                                                ShowError(false, "");
												// The synthetic F5 comes back into this handler and
												// runs the search branch below.
												SendKeys.Send("{F5}");
											}
											else
											{
                                                ShowError(false, "");

												// Puts back the row's previous number, which is
												// empty for a new line, and selects it for retyping.
												tbVareNrEdit.Text = _VareNrBefore;
												tbVareNrEdit.SelectAll();
											}
										}
									}
									else
									{
										if (e.KeyCode == Keys.Tab)
											{ ; }
										else 
										{
											if (e.KeyCode == Keys.F3)
												buSave.Focus();
											else
											SendKeys.Send("{TAB}");
										}
									}
								}
								else if (tbVareNrEdit.Text == "")
								{
									// An item line cannot be left without a number, so focus is
									// kept here with the previous value restored.
									ShowError(true, "Varenummer skal tastes på linjetype vare!");
									tbVareNrEdit.Focus();
									tbVareNrEdit.Text = _VareNrBefore;
									tbVareNrEdit.SelectAll();
								}
							}
						}
					}
					else if (cbLinjeType.Text == "Finans")
					{
						// Mirrors the item branch but validates a finance account number, with
						// account wording in the messages.
						if (rowEditTemplateLine.IsShown)
						{
							UltraGridCell uGridCell = gridLines.ActiveCell;

							if (tbVareNrEdit.Focused)
							{
								if (tbVareNrEdit.Text != "")
								{
									_VareNrBefore = "";

									ShowError(false, "");
									DataRow dr = ((DataRowView)_bsLines.Current).Row;
									int i = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dr);

									bool is_new = true;

									if (i >= 0)
									{
										is_new = false;
										_VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[i]["VareNr"].ToString();
									}

									if (i < 0 || _VareNrBefore != tbVareNrEdit.Text)
									{
										if (InsertThisItem(
											_product_active_if_not_active, 
											is_new))
										{
											_VareNrBefore = "";

											if (e.KeyCode != Keys.Tab)
											{
												if (e.KeyCode == Keys.F3)
													buSave.Focus();
												else
												SendKeys.Send("{TAB}");
											}
										}
										else
										{
											e.Handled = true;

											ShowError(true, "Kontonummer " + tbVareNrEdit.Text + " findes ikke!");
											if (MessageBox.Show("Vil du søge i kontoplan?", 
												"www.vendor.example", 
												MessageBoxButtons.YesNo, 
												MessageBoxIcon.Question) == DialogResult.Yes)
											{
                                                ShowError(false, "");
												SendKeys.Send("{F5}");
											}
											else
											{
                                                ShowError(false, "");
												tbVareNrEdit.Text = _VareNrBefore;
												tbVareNrEdit.SelectAll();
											}
										}

									}
									else
									{
										// Clears the remembered number before moving on, since no
										// lookup took place.
										_VareNrBefore = "";
										if (e.KeyCode == Keys.Tab)
											{ ; }
										else 
										{
											if (e.KeyCode == Keys.F3)
												buSave.Focus();
											else
											SendKeys.Send("{TAB}");
										}
									}
								}
								else if (tbVareNrEdit.Text == "")
								{
									ShowError(true, "Kontonummer skal tastes på linjetype finans!");
									tbVareNrEdit.Text = _VareNrBefore;
									tbVareNrEdit.SelectAll();
								}
							}
						}
					}
				}
				else if (e.KeyCode == Keys.F5)
				{
					// F5 opens a search whose choice is put into the editor and checked with the
					// same InsertThisItem flow as Enter.
					string _valgt = "";

					UltraGridCell uGridCell = gridLines.ActiveCell;

					if (tbVareNrEdit.Focused)
					{
						GlobalFormLib.SelectSearchFromGridForm_3 SelectSearchFromGridf = new GlobalFormLib.SelectSearchFromGridForm_3();

						// The search kind follows the type text in the grid cell, not the combo.
						if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
						{
							_runWaitForm = new SplashScreen.CWaitFormSmall();

							_runWaitForm.Show();
							_runWaitForm.Apptext(System.Windows.Forms.Application.ProductName,
								"Version: " + System.Windows.Forms.Application.ProductVersion +
								" ... " + MyAssemblyInfo.Copyright, 100);

							_runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);

							// The item list is cached in GlobalVar and fetched only while the
							// cached set has no table named VARE, so the check depends on the
							// loaded table carrying that name.
							if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
							{
								_runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

								GlobalVar._dsStaticVare = new DataSet();

								GlobalVar._dtStaticVare = DAL.DBVareFunc.GetVareNewList(active_status.all);

								GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
								GlobalVar._dsStaticVare.AcceptChanges();
							}

							_runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

							_runWaitForm.CloseWaitForm(200);
							_runWaitForm.Dispose();


							DialogResult dr = DialogResult.None;

							// The search returns the chosen number and reports the dialog result
							// through dr; only an OK result is used.
							string result = Functions.F5_search.search_of_products(tbVareNrEdit.Text, ref dr, this.Name);

							if (dr == DialogResult.OK)
							{
								_valgt = result;
							}

							if (_valgt != "")
							{
								_VareNrBefore = "";

								ShowError(false, "");
								tbVareNrEdit.Text = _valgt;
								// Same new-or-changed test as the Enter path, so picking the
								// line's current number does nothing further.
								DataRow drw = ((DataRowView)_bsLines.Current).Row;
								int i = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(drw);

								bool is_new = true;

								if (i >= 0)
								{
									is_new = false;
									_VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[i]["VareNr"].ToString();
								}

								if (i < 0 || _VareNrBefore != tbVareNrEdit.Text)
								{
									if (InsertThisItem(
										_product_active_if_not_active, 
										is_new))
									{
										_VareNrBefore = "";
										// After a successful search the focus always moves on,
										// whatever key started it.
										SendKeys.Send("{TAB}");
									}
									else
									{
										e.Handled = true;
										ShowError(true, "Varenummer " + tbVareNrEdit.Text + " findes ikke!");
									}
								}
							}
							SelectSearchFromGridf.Dispose();
						}
						else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
						{
							_runWaitForm = new SplashScreen.CWaitFormSmall();

							_runWaitForm.Show();
							_runWaitForm.Apptext(System.Windows.Forms.Application.ProductName,
								"Version: " + System.Windows.Forms.Application.ProductVersion +
								" ... " + MyAssemblyInfo.Copyright, 100);

							_runWaitForm.settext1("Indlæser.. [ Konti ]..", 500);

							// The finance accounts are cached on the form and loaded on the first
							// search, while the table is still empty.
							if (_dtFinans.Rows.Count == 0)
							{
								_dtFinans = DAL.db_finance_accounts_func.get_all_finance_accounts(
									false,
                                    false,
                                    false,
                                    db_conn.da);
							}

							_runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

							_runWaitForm.CloseWaitForm(200);
							_runWaitForm.Dispose();

							// Sets up five columns for the generic search form; the first four are
							// searchable and Blocked is only shown.
							SelectSearchFromGridf._dtValgFra = _dtFinans;

							SelectSearchFromGridf._field1_name = "KontoNr";
							SelectSearchFromGridf._field1_title = "Konto Nr";
							SelectSearchFromGridf._field1_search = true;
							SelectSearchFromGridf._field1_width = 100;

							SelectSearchFromGridf._field2_name = "Beskrivelse";
							SelectSearchFromGridf._field2_title = "Beskrivelse";
							SelectSearchFromGridf._field2_search = true;
							SelectSearchFromGridf._field2_width = 195;

							SelectSearchFromGridf._field3_name = "KontoType";
							SelectSearchFromGridf._field3_title = "Kontotype";
							SelectSearchFromGridf._field3_search = true;
							SelectSearchFromGridf._field3_width = 100;

							SelectSearchFromGridf._field4_name = "Momskode";
							SelectSearchFromGridf._field4_title = "Momskode";
							SelectSearchFromGridf._field4_search = true;
							SelectSearchFromGridf._field4_width = 100;

							SelectSearchFromGridf._field5_name = "Blocked";
							SelectSearchFromGridf._field5_title = "Spærret";
							SelectSearchFromGridf._field5_search = false;
							SelectSearchFromGridf._field5_width = 80;

							// Prefills the first search box with the typed text and takes the
							// match method and single-field mode from the general settings.
							SelectSearchFromGridf.tbx_search_col1.Text = tbVareNrEdit.Text;
							SelectSearchFromGridf.searchtext_method.Value = generally_settings.F5_searchtext_method;

							SelectSearchFromGridf.empty_grid = false;

							SelectSearchFromGridf.use_single_search_field = generally_settings.F5_single_search_field;

							DialogResult dr = SelectSearchFromGridf.ShowDialog();

							if (dr == DialogResult.OK)
							{
								// Takes the value in column index 1 of the chosen row; a cancelled
								// dialog leaves _valgt empty, so nothing below runs.
								_valgt = SelectSearchFromGridf.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
							}

							if (_valgt != "")
							{
								_VareNrBefore = "";

								ShowError(false, "");
								tbVareNrEdit.Text = _valgt;
								DataRow drw = ((DataRowView)_bsLines.Current).Row;
								int i = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(drw);

								bool is_new = true;

								if (i >= 0)
								{
									is_new = false;
									_VareNrBefore = _dsLines.Tables["PurchLine_TMP"].Rows[i]["VareNr"].ToString();
								}

								if (i < 0 || _VareNrBefore != tbVareNrEdit.Text)
								{
									if (InsertThisItem(
										_product_active_if_not_active, 
										is_new))
									{
										_VareNrBefore = "";
										SendKeys.Send("{TAB}");
									}
									else
									{
										e.Handled = true;
										ShowError(true, "Kontonummer " + tbVareNrEdit.Text + " findes ikke!");
									}
								}
							}
							SelectSearchFromGridf.Dispose();
						}
					}
				}
				else if (e.KeyCode == Keys.Escape)
				{
					buCancel.PerformClick();
				}
			}
		}

		/// <summary>
		/// Leaving the editor recomputes the line and forgets the remembered number so the next
		/// entry starts fresh.
		/// </summary>
		private void tbVareNrEdit_Leave(object sender, EventArgs e)
		{
			ShowError(false, "");
			CalculateLine(cal_line_approach.total);
			_VareNrBefore = "";
		}

		/// <summary>
		/// Opens the note form on the current description and on OK writes the text to both the
		/// template field and the grid cell. A text line then moves on only when the external type
		/// field and its Tab stop are enabled and both project and work order licences are held;
		/// otherwise it saves directly. Other types tab on. The returned string is empty in every
		/// path.
		/// </summary>
		private string note_dialog_popup()
		{
			string _valgt = "";

			Functions.NotatForm notatF = new Functions.NotatForm(
				fixed_texts.line);
			notatF.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
			// Puts the caret at the start without selecting, so the existing text is not replaced
			// by the first keystroke.
			notatF.tbNotat.Select(0, 0);

			DialogResult dr = notatF.ShowDialog();

			if (dr == DialogResult.OK)
			{
				tbBetegnelse_line.Text = notatF.tbNotat.Text;

				if ((object)gridLines.ActiveRow != null)
					gridLines.ActiveRow.Cells["Betegnelse"].Value = notatF.tbNotat.Text;

				if (cbLinjeType.Text == "Tekst")
				{
					if (creditor_settings.external_type_field &&
					creditor_settings.external_type_field_tab &&
					(LicenseUtils.ModProjekt && LicenseUtils.ModArbejdsordre))
						SendKeys.Send("{TAB}");
					else
						buSave.PerformClick();
				}
				else
					if (cbLinjeType.Text != "Tekst")
						SendKeys.Send("{TAB}");
			}
			notatF.Dispose();
			return _valgt;
		}

		/// <summary>
		/// Same note dialog, but on OK it writes only to the grid cell and does not move focus or
		/// save.
		/// </summary>
		private string _note_dialog_popup()
		{
			string _valgt = "";

			Functions.NotatForm notatF = new Functions.NotatForm(
				fixed_texts.line);
			notatF.tbNotat.Text = gridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
			notatF.tbNotat.Select(0, 0);

			DialogResult dr = notatF.ShowDialog();

			if (dr == DialogResult.OK)
			{
				gridLines.ActiveRow.Cells["Betegnelse"].Value = notatF.tbNotat.Text;
			}
			notatF.Dispose();
			return _valgt;
		}

    }
}
