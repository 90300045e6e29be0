/*
 * Refreshes a journal form's debit, credit and difference totals and its per-account holding
 * labels, and validates, and optionally saves, one grid row. UpdateBeholdninger calls
 * UpdateBeholdningsKontiFaste when _dtBeholdningsKonti has no rows, hands that table to
 * UpdateBeholdningsKonti, then sums the first table of _dsKasseKladde through GetSaldiFromTable.
 * Row i of the account table is tied to group-box labels whose names end in i+1. validate_row_data
 * checks cells with validate_cell_data, marks failures by style name, may write a changed row to
 * the database, and returns an error message object or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.InteropServices;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using NorraRix;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using ToolLib;


namespace NorraRix
{
	public partial class JournalEntry2023 : System.Windows.Forms.Form
	{
		void UpdateBeholdninger()
		{
			// The account table is only loaded when it is empty, so later calls reuse the rows
			// already there.
			if (_dtBeholdningsKonti.Rows.Count == 0)
				UpdateBeholdningsKontiFaste();

			UpdateBeholdningsKonti(_dtBeholdningsKonti);
			// The four partial sums are taken as absolute values, so the totals below add
			// magnitudes whatever sign GetSaldiFromTable returns.
			decimal _kredit = Math.Abs(
					GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kredit", ""));
			decimal _debit = Math.Abs(
					GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debit", ""));
			decimal _debitkredit = Math.Abs(
					GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkredit", ""));
			decimal _kreditdebit = Math.Abs(
					GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kreditdebit", ""));
			decimal _saldoAll =
					GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkreditall", "");

			string decFormat = "F" + generally_settings.use_decimals_display.ToString();

			// Debit total is debit plus kreditdebit, and credit total is kredit plus debitkredit,
			// each rounded half away from zero. Multiplying by 1.00000m adds five places of scale:
			// with two display decimals, 12.345 rounds to 12.35 and becomes 12.3500000.
			decimal _ialtALL_D = Math.Round((_debit + _kreditdebit), generally_settings.use_decimals_display, MidpointRounding.AwayFromZero) * 1.00000m;
			decimal _ialtALL_K = Math.Round((_kredit + _debitkredit), generally_settings.use_decimals_display, MidpointRounding.AwayFromZero) * 1.00000m;
			// The difference uses the already rounded totals, so it matches the two figures shown
			// beside it.
			decimal _DiffSaldo = Math.Round((_ialtALL_D - _ialtALL_K), generally_settings.use_decimals_display, MidpointRounding.AwayFromZero) * 1.00000m;

			// The argument is already a string, so the outer "{0:Fn}" format is not applied. The
			// shown text is whatever GlobalVar.use_decimals_format produces.
			tbDebitSaldo.Text = string.Format("{0:" + decFormat + "}", _ialtALL_D.ToString(GlobalVar.use_decimals_format));
			tbKreditSaldo.Text = string.Format("{0:" + decFormat + "}", _ialtALL_K.ToString(GlobalVar.use_decimals_format));
			tbBalanceSaldo.Text = string.Format("{0:" + decFormat + "}", _DiffSaldo.ToString(GlobalVar.use_decimals_format));

			_DiffSaldo = new decimal();
			// The colour is decided from the displayed text. If parsing fails, TryParse leaves
			// zero and the box turns black.
			decimal.TryParse(tbBalanceSaldo.Text, out _DiffSaldo);
			if (_DiffSaldo != 0)
			{
				tbBalanceSaldo.Appearance.ForeColor = Color.Red;
				tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Red;
			}
			else
			{
				tbBalanceSaldo.Appearance.ForeColor = Color.Black;
				tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Black;
			}

		}

		/// <summary>
		/// For each account row this finds the currency, reads the start balance from label
		/// l_Start{i+1} and sums this journal's movement. It then fills the matching number,
		/// movement and end-balance labels.
		/// </summary>
		void UpdateBeholdningsKonti(DataTable _thisBeholdningsKonti)
		{
			DBFinansposter obj = new DBFinansposter();

			// With no account rows, the labels are neither shown nor changed.
			if (_thisBeholdningsKonti.Rows.Count > 0)
			{
				l_Konti.Visible = true;
				l_Saldo.Visible = true;
				l_StartSaldi.Visible = true;




				for (int i = 0; i < _thisBeholdningsKonti.Rows.Count; i++)
				{
					string _faskNr = _thisBeholdningsKonti.Rows[i]["KontoNr"].ToString();
					string _faskValuta = GlobalVar.ActiveStdValuta;
					_faskValuta = GetFinanskontoValuta(_faskNr);
					// An empty currency from GetFinanskontoValuta falls back to the active
					// standard currency.
					if (_faskValuta == "")
						_faskValuta = GlobalVar.ActiveStdValuta;

					// Startsaldo
					decimal _Belob0 = new decimal(0, 0, 0, false, 2);
					// The start balance comes from label text parsed with the current culture. A
					// missing label gives a null reference, and non-numeric text makes
					// Convert.ToDecimal throw.
					_Belob0 = Convert.ToDecimal(ultraGroupBox1.Controls[
						"l_Start" + (i + 1).ToString()].Text);

					decimal _Belob = new decimal(0, 0, 0, false, 2);

					// Movement is the signed debit sum plus the signed kredit sum for this account
					// in its own currency.
					_Belob =
							GetSaldiFromTable(_dsKasseKladde.Tables[0], _faskNr, "debit", _faskValuta) +
							GetSaldiFromTable(_dsKasseKladde.Tables[0], _faskNr, "kredit", _faskValuta);

					// Every control is scanned for each account row and matched by name suffix:
					// row 0 fills lKtoNr1, l_Bev1 and l_Efter1.
					foreach (Control ctrl in ultraGroupBox1.Controls)
					{
						if (ctrl is Infragistics.Win.Misc.UltraLabel || ctrl is UltraTextEditor)
						{
							if (ctrl is UltraTextEditor)
							{
                            }
							else if (ctrl is Infragistics.Win.Misc.UltraLabel)
							{
								if (((Infragistics.Win.Misc.UltraLabel)ctrl).Name == "lKtoNr" + (i + 1).ToString())
								{
									((Infragistics.Win.Misc.UltraLabel)ctrl).Text = _faskNr;
									((Infragistics.Win.Misc.UltraLabel)ctrl).Visible = true;
								}
								else if (((Infragistics.Win.Misc.UltraLabel)ctrl).Name == "l_Bev" + (i + 1).ToString())
								{
									// Colour follows the formatted text. A minus sign gives red,
									// an exact zero gives black, and anything else gives green.
									string decFormat = string.Format("{0:F2}", _Belob.ToString("#,##0.00"));
									((Infragistics.Win.Misc.UltraLabel)ctrl).Text = decFormat;
									if (decFormat.Contains("-"))
									{
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColor = Color.Red;
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColorDisabled = Color.Red;
									}
									else if (_Belob == 0)
									{
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColor = Color.Black;
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColorDisabled = Color.Black;
									}
									else
									{
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColor = Color.Green;
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColorDisabled = Color.Green;
									}

									((Infragistics.Win.Misc.UltraLabel)ctrl).Visible = true;
								}
								else if (((Infragistics.Win.Misc.UltraLabel)ctrl).Name == "l_Efter" + (i + 1).ToString())
								{
									// End balance is start plus movement. For example, 1,000.00
									// plus -250.00 shows 750.00 in green.
									decimal decEfter = (_Belob0 + _Belob);
									string decFormat = string.Format("{0:F2}", decEfter.ToString("#,##0.00"));
									((Infragistics.Win.Misc.UltraLabel)ctrl).Text = decFormat;
									if (decFormat.Contains("-"))
									{
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColor = Color.Red;
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColorDisabled = Color.Red;
									}
									else if (decEfter == 0)
									{
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColor = Color.Black;
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColorDisabled = Color.Black;
									}
									else
									{
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColor = Color.Green;
										((Infragistics.Win.Misc.UltraLabel)ctrl).Appearance.ForeColorDisabled = Color.Green;
									}

									((Infragistics.Win.Misc.UltraLabel)ctrl).Visible = true;
								}
							}
						}
					}


				}

			}
		}

		/// <summary>
		/// Returns null when the row is valid or row_validate is off. FirstCellError is set only
		/// while it is still null, so across calls it keeps the earliest failing cell.
		/// </summary>
		Landaro.Functions.MsgList validate_row_data(UltraGridRow _row, bool CheckForDataChanged, ref UltraGridCell FirstCellError)
		{
			#region _CODE

			Landaro.Functions.MsgList NoShowMsg = null;
			string _error = "";

			// The error label is cleared first, so a passing row leaves no stale message.
			lbl_error.Text = _error;

			if (_row != null && row_validate)
			{
				string _cell_name = "";

				try
				{
					int rowIndex = grid.Rows.Count();

					// An index outside the grid skips all checks and returns null.
					if (grid.Rows.Count() <= _row.Index || _row.Index < 0)
					{
                    }
					else
					{

						string _grid_message = "";

						foreach (UltraGridCell cell in _row.Cells)
						{
							_cell_name = cell.Column.Key;

							// Visible cells and the listed hidden keys are checked. BelobDebit and
							// BelobKredit are never checked themselves; they take Belob's marking
							// when UseDebitCredit is set.
							if ((!cell.Column.Hidden || cell.Column.Key == "Belob" ||
							 cell.Column.Key == "Eksternt_BilagsNr" || cell.Column.Key == "post_type" ||
							 cell.Column.Key == "due_date" || cell.Column.Key == "identifikation") &&
							 cell.Column.Key != "BelobDebit" && cell.Column.Key != "BelobKredit")
							{
								// Resetting the style first lets a corrected cell lose its old
								// error mark.
								cell.Appearance.StyleResourceName = "";

								// A non-empty result means failure. The message is passed back
								// through _error, and messages are joined one per line.
								if (validate_cell_data(cell, ref _error) != "")
								{
									if (FirstCellError == null) FirstCellError = cell;
									_grid_message =
									_grid_message + _error + Environment.NewLine;
									System.Media.SystemSounds.Beep.Play();
									cell.Appearance.StyleResourceName = "GridStatus 2";
									if (GlobalVar.UseDebitCredit && cell.Column.Key == "Belob")
									{
										cell.Row.Cells["BelobDebit"].Appearance.StyleResourceName = "GridStatus 2";
										cell.Row.Cells["BelobKredit"].Appearance.StyleResourceName = "GridStatus 2";
									}
								}
								else
								{
									if (GlobalVar.UseDebitCredit && cell.Column.Key == "Belob")
									{
										cell.Row.Cells["BelobDebit"].Appearance.StyleResourceName = "";
										cell.Row.Cells["BelobKredit"].Appearance.StyleResourceName = "";
									}
								}
							}
                        }

						if (CheckForDataChanged)
						{
							string _guid_line = _row.Cells["unique_guid_line"].Text;
							// A row counts as new when a row is active and its guid cell is empty.
							// It gets a fresh Guid before any save.
							if (gridFinansLinje.ActiveRow != null && string.IsNullOrEmpty(_guid_line)) // new row
							{
								Guid tableGUID_d = Guid.NewGuid();
								set_cell_value(_row.Cells["unique_guid_line"], tableGUID_d.ToString(), typeof(System.String));
							}

							if (_row.DataChanged)
							{
								int _row_index = 0;
								// The row's position in the KasseKladde table is the index given
								// to DoUpdate_WOC. If ListObject is not a DataRowView, the cast
								// yields null and the exception is caught below.
								DataRow rowData = (_row.ListObject as DataRowView).Row;
								_row_index = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(rowData);

								if (_row_index >= 0)
								{
									using (db_conn conn_local = new db_conn(this.Name))
									{
										_dt_insert_update_to_db = new DataTable();
										// The save works on a copy of the whole table, with the
										// BelobDebit and BelobKredit columns removed and changes
										// accepted.
										_dt_insert_update_to_db = _dsKasseKladde.Tables["KasseKladde"].Copy();
										_dt_insert_update_to_db.Columns.Remove("BelobDebit");
										_dt_insert_update_to_db.Columns.Remove("BelobKredit");
										_dt_insert_update_to_db.AcceptChanges();

										int RowsAffected = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, _row_index, 1, true, "Id|Company|KladdeId",conn_local.cn);
										// Update commits the grid row's pending edits to its data
										// source.
										_row.Update();
									}
								}
							}
						}

						lbl_error.Text = _grid_message;

						if (string.IsNullOrEmpty(_grid_message))
							_row.Appearance.StyleResourceName = "";
						else
						{
							// An invalid row gets the light error style and a message object whose
							// short text gives the 1-based line number.
							_row.Appearance.StyleResourceName = "GridStatus 2 Light";

							NoShowMsg = new Landaro.Functions.MsgList();
							NoShowMsg.Type = "ERROR";
							NoShowMsg.NameLabel = "Kassekladde";
							NoShowMsg.Name = "";
							NoShowMsg.ShortText = "fejl i linje " + (_row.Index + 1).ToString();
							NoShowMsg.Text = _grid_message;
							NoShowMsg.ExtraText = "";
							NoShowMsg.BreakSwitch = false;
						}
					}
                }
				catch (Exception exKD)
				{
					// Any exception is logged together with the last cell name reached. The method
					// then returns an error message for the row.
					Landaro.Utilities.Log_files.Error_log_email("TryCatch",
						 DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
						 "JournalEntry2023.cs validate_row_data (#validate_row_data)",
						 exKD, "_cell_name: " + _cell_name);
					NoShowMsg = new Landaro.Functions.MsgList();
					NoShowMsg.Type = "ERROR";
					NoShowMsg.NameLabel = "Kassekladde";
					NoShowMsg.Name = "";
					NoShowMsg.ShortText = "fejl i linje " + (_row.Index + 1).ToString();
					NoShowMsg.Text = exKD.Message;
					NoShowMsg.ExtraText = "";
					NoShowMsg.BreakSwitch = false;
				}
			}


			// The result is null for a valid row and an error message object otherwise.
			return NoShowMsg;

			#endregion
		}

	}
}
