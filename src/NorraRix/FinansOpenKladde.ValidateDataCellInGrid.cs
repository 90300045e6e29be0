/*
 * Validates the cells of the active row in gridFinansLinje and handles clicks, cell changes and
 * column moves in that grid. A click in the same row sends each column to the left of the clicked
 * one through the index-based ValidateDataCellInGrid overload. The first failure shows its message
 * and puts the failing cell into edit mode. Both overloads apply the same rules, chosen by column
 * key, to the date, the account types, the account, the dimension and the counter-account. The
 * cell-based overload also completes partly typed dates and copies dimension values from looked-up
 * accounts. Both read and write shared state: _firstAndEmtyStart, _beforeBilagNummer, bnr and
 * cells such as BilagsNr and Momskode.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Infragistics.Win.UltraWinGrid;

using Utilities = Landaro.Utilities;
namespace NorraRix
{
	public partial class FinansOpenKladde : Form
	{
		private void gridFinansLinje_ClickCell(System.Object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
		{
			// A click on a row whose visible index differs from _activeRowCell runs no validation.
			// Instead it cancels the pending edit through DoInsertUpdateCancel, accepts the grid
			// changes, and sets _moreRows when the active row is not the last visible row. A value
			// of -1 in _activeRowCell always takes the validation branch below.
			if (_activeRowCell > -1 && _activeRowCell != gridFinansLinje.ActiveRow.VisibleIndex) {
				ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsKladdeLinjer, _dsKasseKladde, "KasseKladde", 1, true, "id");
				gridFinansLinje.PerformAction(UltraGridAction.AcceptChanges);
				if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex < gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1) {
					_moreRows = true;
				}
			} else {
				// The clicked column's visible position sets how many columns are checked.
				// Clicking the first visible column (position 0) checks nothing.
				Int32 colNo = e.Cell.Column.Header.VisiblePosition;
				string errormessage = "";
				string fieldName = "";
				// Columns are checked left to right, from the first column up to the one before
				// the clicked column. The first failing column stops the loop, so only one message
				// is shown.
				if (colNo > 0) {
					for (int cell = 1; cell <= colNo; cell++) {
						// fieldName comes back as the key of the failing column. It is used to
						// activate and select that cell, and then the grid enters edit mode so the
						// user can correct it at once.
						if (!ValidateDataCellInGrid(cell, ref fieldName, ref errormessage)) {
							MessageBox.Show(errormessage, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							gridFinansLinje.ActiveRow.Cells[fieldName].Activate();
							gridFinansLinje.ActiveRow.Cells[fieldName].Selected = true;
							gridFinansLinje.PerformAction(UltraGridAction.EnterEditMode);
							break;
						}
					}
				}
			}
		}

		private void gridFinansLinje_CellChange(System.Object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key == "Dato") {
				string myDate = e.Cell.Row.Cells["Dato"].Value.ToString();
			}

		}

		/// <summary>
		/// Moving a column after the form has loaded marks the form as changed through _changeForm.
		/// Moves made while _isLoaded is false, such as during setup, leave the flag alone.
		/// </summary>
		private void gridFinansLinje_AfterColPosChanged(System.Object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
		{
			if (_isLoaded) {
				if (!_changeForm) {
					_changeForm = true;
				}
			}
		}

		/// <summary>
		/// Checks one cell of the active row and returns false with a message when a rule fails.
		/// Some cells of the same row may be changed as a side effect: Dato, BilagsNr, Momskode and
		/// Dim. With no active row or no active cell the method returns true without checking
		/// anything.
		/// </summary>
		private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
		{
			bool _retVal = true;

			if (gridFinansLinje.ActiveRow != null && gridFinansLinje.ActiveCell != null) {

				string _konto = "";
				string _kontoType = "";

				//Dato sider
				if (_cell.Column.Key == "Dato") {
					try {
						// Text that starts with "_" means no day was typed and is rejected below.
						// Otherwise the text is a masked date that may be only partly filled.
						if (!gridFinansLinje.ActiveRow.Cells["Dato"].Text.StartsWith("_")) {
							// The day is at positions 0 and 1, and an underscore at position 3
							// means no month was typed. The day is then completed with the current
							// month and year. For example, "05-__-____" becomes "05-" plus the
							// current month and year before parsing.
							if (gridFinansLinje.ActiveRow.Cells["Dato"].Text.Substring(3, 1) == "_") {
								//undelader år
								string thisYear = gridFinansLinje.ActiveRow.Cells["Dato"].Text.Substring(0, 2) + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Year.ToString();
								gridFinansLinje.ActiveRow.Cells["Dato"].Value = DateTime.Parse(thisYear);
							}
							// Position 7 is the second year character, so an underscore there
							// means the year is missing or incomplete. The first five characters
							// (day and month) are kept and the current year is added, so
							// "05-03-____" becomes "05-03-" plus the current year.
							if (gridFinansLinje.ActiveRow.Cells["Dato"].Text.Substring(7, 1) == "_") {
								//under får kun dag og måned tastet
								string thisYear = gridFinansLinje.ActiveRow.Cells["Dato"].Text.Substring(0, 5) + "-" + System.DateTime.Now.Year.ToString();
								gridFinansLinje.ActiveRow.Cells["Dato"].Value = DateTime.Parse(thisYear);
							}
							// Parsing only tests the text. A parse failure, or a Substring call on
							// text shorter than the indexes above, throws and is caught below as
							// an invalid date.
							DateTime dato = DateTime.Parse(gridFinansLinje.ActiveRow.Cells["Dato"].Text);
						} else if (gridFinansLinje.ActiveRow.Cells["Dato"].Text.StartsWith("_")) {
							_retVal = false;
							errormessage = "Den tastede dato er ikke lovlig!";
						}
					} catch {
						_retVal = false;
						errormessage = "Den tastede dato er ikke lovlig!";
					}
					if (_retVal) {

						DateTime testDato = Convert.ToDateTime(gridFinansLinje.ActiveRow.Cells["Dato"].Text);
						DateTime fraDato = Convert.ToDateTime(Landaro.Utilities.GlobalVar.BookingAllowedFromDate);
						DateTime toDato = Convert.ToDateTime(Landaro.Utilities.GlobalVar.BookingAllowedToDate);
						// The allowed booking range is inclusive at both ends, and a date equal to
						// either bound passes. The bounds are converted from the global settings
						// on each call.
						if (testDato < fraDato | testDato > toDato) {
							_retVal = false;
							errormessage = "Bogføring er ikke tilladt på den angivne dato";
						}

						//Bilagsnr
						if (_firstAndEmtyStart & _retVal & _beforeBilagNummer == "") {
							bnr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No(NumberSerieToUse, "Finans");
							gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value = 0;
							_firstAndEmtyStart = false;
						} else if (_firstAndEmtyStart & _retVal & _beforeBilagNummer != "") {
							// If writing 0 to BilagsNr throws, the catch writes 0 through bnr and
							// still clears the flag. Either way, this branch cannot leave
							// _firstAndEmtyStart set.
							try {
								gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value = 0;
								_firstAndEmtyStart = false;
							} catch {
								bnr = 0;
								gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value = bnr;
								_firstAndEmtyStart = false;
							}
						}

					}


				} else if (_cell.Column.Key == "DKontoNr") {

					// A DKontoNr cell must have a value list. Without one, every account lookup
					// below is skipped and the cell fails.
					if (_cell.ValueList == null) {
						_retVal = false;
						errormessage = "Fejl i felt, mangler liste at vælge fra!";
					}
					if (_retVal) {
						// The account rules depend on DType. For a Finans account the name is
						// looked up, then the account type must be "Konto", then it must not be
						// blocked. Each later check runs only if the earlier ones passed.
						if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Finans") {
							_konto = GetFinanskontoNavn(_cell.Text.ToString());

							//type
							_kontoType = GetFinanskontoKontoType(_cell.Text.ToString());
							if (_kontoType != "Konto") {
								_retVal = false;
								errormessage = "Bogføring ikke tilladt på konti af typen " + _kontoType;
							}

							//blokeret
							if (_retVal) {
								if (GetFinanskontoBlocked(_cell.Text.ToString())) {
									_retVal = false;
									errormessage = "Direkte bogføring ikke tilladt på konto ";
								}

							}
							//momskode
							if (_retVal) {
								// An empty Momskode is filled from the finance account's own code.
								// A Momskode the user has already set is never overwritten.
								if (gridFinansLinje.ActiveRow.Cells["Momskode"].Value.ToString() == "") {
									gridFinansLinje.ActiveRow.Cells["Momskode"].Value = GetFinanskontoKontoMomsKode(_cell.Text.ToString());
								}

							}

						} else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Debitor") {
							string dim = "";
							_konto = GetDebitorNavn(_cell.Text.ToString(), ref dim);
							// For Debitor, Kreditor and Medlem, a dimension that the lookup
							// returns is copied into Dim. An empty dimension leaves Dim unchanged.
							if (dim != "") {
								gridFinansLinje.ActiveRow.Cells["Dim"].Value = dim;
							}
						} else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Kreditor") {
							string dim = "";
							_konto = GetKreditorNavn(_cell.Text.ToString(), ref dim);
							if (dim != "") {
								gridFinansLinje.ActiveRow.Cells["Dim"].Value = dim;
							}
						} else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Medlem") {
							string dim = "";
							_konto = GetMedlemNavn(_cell.Text.ToString(), ref dim);
							if (dim != "") {
								gridFinansLinje.ActiveRow.Cells["Dim"].Value = dim;
							}
						}

						// This check runs even after an earlier rule failed, so an empty account
						// name replaces the earlier message. A DType other than the four known
						// values also ends here, because _konto stays empty.
						if (_konto == "") {
							_retVal = false;
							errormessage = "Kontonummer mangler ";
						}
					}
				} else if (_cell.Column.Key == "Dim" && _cell.ValueList != null) {
					// An empty dimension is an error only when the ModDim license flag is on and
					// the debit account, read from DKontoNr, requires a dimension.
					if (Landaro.Utilities.LicenseUtils.ModDim) {
						if (_cell.Column.Key == "Dim") {
							if (_cell.ValueList != null) {
								if (_cell.Text.ToString() == "") {
									if (GetFinanskontoTvungenDim(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString())) {
										_retVal = false;
										errormessage = "Dimensionsværdi skal vælges";
									}
								}
							}
						}
					}
				} else if (_cell.Column.Key == "Mkonto" && _cell.ValueList != null) {
					// The counter-account is checked against MType. A Finans counter-account must
					// not be blocked. When both sides have the same type, the counter-account must
					// differ from DKontoNr. Only then is its name looked up.
					if (gridFinansLinje.ActiveRow.Cells["MType"].Text == "Finans") {
						//blokeret
						if (GetFinanskontoBlocked(_cell.Text.ToString())) {
							_retVal = false;
							errormessage = "Direkte bogføring ikke tilladt på modkonto ";
						}

						if (_retVal) {
							if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Finans" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Finans") {
								if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
									_retVal = false;
									errormessage = "Modpostering på samme finanskonto er ikke tilladt";
								}
							}
						}
						if (_retVal) {
							_konto = GetFinanskontoNavn(_cell.Text.ToString());
						}
					} else if ((gridFinansLinje.ActiveRow.Cells["MType"].Text == "Debitor")) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Debitor" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Debitor") {
							if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
								_retVal = false;
								errormessage = "Modpostering på samme debitorkonto er ikke tilladt";
							}
						}
						if (_retVal) {
							string dim = "";
							_konto = GetDebitorNavn(_cell.Text.ToString(), ref dim);
						}
					} else if ((gridFinansLinje.ActiveRow.Cells["MType"].Text == "Kreditor")) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Kreditor" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Kreditor") {
							if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
								_retVal = false;
								errormessage = "Modpostering på samme kreditorkonto er ikke tilladt";
							}
						}
						if (_retVal) {
							string dim = "";
							_konto = GetKreditorNavn(_cell.Text.ToString(), ref dim);
						}
					} else if ((gridFinansLinje.ActiveRow.Cells["MType"].Text == "Medlem")) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Medlem" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Medlem") {
							if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
								_retVal = false;
								errormessage = "Modpostering på samme medlemskonto er ikke tilladt";
							}
						}
						if (_retVal) {
							string dim = "";
							_konto = GetMedlemNavn(_cell.Text.ToString(), ref dim);
						}
					} else if (gridFinansLinje.ActiveRow.Cells["MType"].Text == "") {
						if (_cell.Text.ToString() != "") {
							_konto = "";
						} else {
							_konto = "OK";
						}

					}

					// The check for a missing counter-account runs only when no earlier rule
					// failed, so an earlier message is kept. An MType outside the handled values
					// leaves _konto empty and fails here.
					if (_retVal) {
						if (_konto == "") {
							_retVal = false;
							errormessage = "Modkontonummer mangler";
						} else {
							_retVal = true;
						}
					}

				} else if (_cell.Column.Key == "Mkonto" && _cell.ValueList == null) {
					// Without a value list, only the pair of an empty MType and an empty Mkonto
					// passes. Any other MType leaves _konto empty, and the cell fails.
					if (gridFinansLinje.ActiveRow.Cells["MType"].Text == "") {
						if (_cell.Text.ToString() == "") {
							_konto = "OK";
						} else {
							_konto = "";
						}
					}

					if (_konto == "") {
						_retVal = false;
						errormessage = "Modkontonummer mangler";
					} else {
						_retVal = true;
					}

				} else if (_cell.Column.Key == "DType") {
					// This is a prefix test, so any text that begins with one of the four type
					// words is accepted. Empty text fails, because DType is required.
					if (!(gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Finans") || gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Debitor") || gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Kreditor") || gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Medlem"))) {
						_retVal = false;
						errormessage = "Dette felt SKAL udfyldes! Følgende er lovlige værdier: [Finans], [Debitor], [Kreditor], [Medlem]";
					}

				} else if (_cell.Column.Key == "MType") {
					// MType uses the same prefix test as DType, but empty text is also accepted,
					// because a line may have no counter-account.
					if (!(gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Finans") || gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Debitor") || gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Kreditor") || gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Medlem")) & gridFinansLinje.ActiveRow.Cells["MType"].Text != "") {
						_retVal = false;
						errormessage = "Dette felt SKAL udfyldes! Følgende er lovlige værdier: [Finans], [Debitor], [Kreditor], [Medlem] eller []";
					}
				} else {
					_retVal = true;
				}
			} else {
				_retVal = true;
			}
			return _retVal;
		}



		/// <summary>
		/// Checks the column found by visible-position index, using the same rules as the
		/// cell-based overload with fewer side effects. It does not complete partly typed dates. It
		/// does not fetch a series number. It never copies a dimension into Dim. The column key is
		/// returned through _fieldName so the caller can focus the failing cell.
		/// </summary>
		private bool ValidateDataCellInGrid(int _cellIndex, ref string _fieldName, ref string errormessage)
		{
			bool _retVal = true;

			if (gridFinansLinje.ActiveRow != null && gridFinansLinje.ActiveCell != null) {


				Infragistics.Win.UltraWinGrid.UltraGridCell _cell = null;

				int colCount = 0;
				// The index follows the columns' visible positions and skips hidden columns.
				// Index 1 maps to visible position 0.
				foreach (UltraGridColumn col in gridFinansLinje.DisplayLayout.Bands[0].Columns) {
					if (!col.Hidden) {
						if (col.Header.VisiblePosition == _cellIndex - 1) {
							_cell = gridFinansLinje.ActiveRow.Cells[col];
							_fieldName = _cell.Column.Key;
							break;
						}
					}
				}
				if (_cell == null) {
					return true;
				}

				string _konto = "";
				string _kontoType = "";

				//Dato sider
				if (_cell.Column.Key == "Dato") {
					try {
						// Unlike the cell-based overload, a partly typed date is never completed
						// here, so "05-__-____" fails to parse and is reported as an invalid date.
						if (!gridFinansLinje.ActiveRow.Cells["Dato"].Text.StartsWith("_")) {
							DateTime dato = DateTime.Parse(gridFinansLinje.ActiveRow.Cells["Dato"].Text);
						} else if (gridFinansLinje.ActiveRow.Cells["Dato"].Text.StartsWith("_")) {
							_retVal = false;
							errormessage = "Den tastede dato er ikke lovlig!";
						}
					} catch {
						_retVal = false;
						errormessage = "Den tastede dato er ikke lovlig!";
					}
					if (_retVal) {
						DateTime testDato = Convert.ToDateTime(gridFinansLinje.ActiveRow.Cells["Dato"].Text);
						DateTime fraDato = Convert.ToDateTime(Landaro.Utilities.GlobalVar.BookingAllowedFromDate);
						DateTime toDato = Convert.ToDateTime(Landaro.Utilities.GlobalVar.BookingAllowedToDate);
						if (testDato < fraDato | testDato > toDato) {
							_retVal = false;
							errormessage = "Bogføring er ikke tilladt på den angivne dato";
						}

						//Bilagsnr
						if (_firstAndEmtyStart & _retVal & _beforeBilagNummer == "") {
							bnr = 0;
							gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value = bnr;
							_firstAndEmtyStart = false;
						} else if (_firstAndEmtyStart & _retVal & _beforeBilagNummer != "") {
							try {
								gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value = 0;
								_firstAndEmtyStart = false;
							} catch {
								bnr = 0;
								gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value = bnr;
								_firstAndEmtyStart = false;
							}
						}

					}


				} else if (_cell.Column.Key == "DKontoNr") {

					if (_cell.ValueList == null) {
						_retVal = false;
						errormessage = "Fejl i felt, mangler liste at vælge fra!";
					}
					// The rules are the same as for DKontoNr in the other overload. However, a
					// dimension returned for Debitor, Kreditor or Medlem is discarded and not
					// written to Dim.
					if (_retVal) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Finans") {
							_konto = GetFinanskontoNavn(_cell.Text.ToString());

							//type
							_kontoType = GetFinanskontoKontoType(_cell.Text.ToString());
							if (_kontoType != "Konto") {
								_retVal = false;
								errormessage = "Bogføring ikke tilladt på konti af typen " + _kontoType;
							}

							//blokeret
							if (_retVal) {
								if (GetFinanskontoBlocked(_cell.Text.ToString())) {
									_retVal = false;
									errormessage = "Direkte bogføring ikke tilladt på konto ";
								}

							}
							//momskode
							if (_retVal) {
								if (gridFinansLinje.ActiveRow.Cells["Momskode"].Value.ToString() == "") {
									gridFinansLinje.ActiveRow.Cells["Momskode"].Value = GetFinanskontoKontoMomsKode(_cell.Text.ToString());
								}

							}

						} else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Debitor") {
							string dim = "";
							_konto = GetDebitorNavn(_cell.Text.ToString(), ref dim);
						} else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Kreditor") {
							string dim = "";
							_konto = GetKreditorNavn(_cell.Text.ToString(), ref dim);
						} else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Medlem") {
							string dim = "";
							_konto = GetMedlemNavn(_cell.Text.ToString(), ref dim);
						}

						// This runs even after the type or blocked check failed, so an empty
						// account name replaces the earlier message.
						if (_konto == "") {
							_retVal = false;
							errormessage = "Kontonummer mangler ";
						}
					}
				} else if (_cell.Column.Key == "Dim" && _cell.ValueList != null) {
					if (Landaro.Utilities.LicenseUtils.ModDim) {
                        if (_cell.Column.Key == "Dim") {
						    if (_cell.ValueList != null) {
							    if (_cell.Text.ToString() == "") {
							    //// skal dette være dim er tvunget!
							    if (GetFinanskontoTvungenDim(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString())) {
								    _retVal = false;
								    errormessage = "Dimensionsværdi skal vælges";
							    }
								    
							    }
						    }
					    }
					}
				} else if (_cell.Column.Key == "Mkonto" && _cell.ValueList != null) {
					// The counter-account rules match the cell-based overload. A blocked Finans
					// account fails, and a same-type line fails when its counter-account equals
					// DKontoNr. An empty MType requires an empty counter-account.
					if (gridFinansLinje.ActiveRow.Cells["MType"].Text == "Finans") {
						//blokeret
						if (GetFinanskontoBlocked(_cell.Text.ToString())) {
							_retVal = false;
							errormessage = "Direkte bogføring ikke tilladt på modkonto ";
						}
						if (_retVal) {
							if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Finans" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Finans") {
								if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
									_retVal = false;
									errormessage = "Modpostering på samme finanskonto er ikke tilladt";
								}
							}
						}
						if (_retVal) {
							_konto = GetFinanskontoNavn(_cell.Text.ToString());
						}
					} else if ((gridFinansLinje.ActiveRow.Cells["MType"].Text == "Debitor")) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Debitor" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Debitor") {
							if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
								_retVal = false;
								errormessage = "Modpostering på samme debitorkonto er ikke tilladt";
							}
						}
						if (_retVal) {
							string dim = "";
							_konto = GetDebitorNavn(_cell.Text.ToString(), ref dim);
						}
					} else if ((gridFinansLinje.ActiveRow.Cells["MType"].Text == "Kreditor")) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Kreditor" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Kreditor") {
							if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
								_retVal = false;
								errormessage = "Modpostering på samme kreditorkonto er ikke tilladt";
							}
						}
						if (_retVal) {
							string dim = "";
							_konto = GetKreditorNavn(_cell.Text.ToString(), ref dim);
						}
					} else if ((gridFinansLinje.ActiveRow.Cells["MType"].Text == "Medlem")) {
						if (gridFinansLinje.ActiveRow.Cells["DType"].Text == "Medlem" & gridFinansLinje.ActiveRow.Cells["MType"].Text == "Medlem") {
							if (gridFinansLinje.ActiveRow.Cells["DKontoNr"].Text == gridFinansLinje.ActiveRow.Cells["Mkonto"].Text) {
								_retVal = false;
								errormessage = "Modpostering på samme medlemskonto er ikke tilladt";
							}
						}
						if (_retVal) {
							string dim = "";
							_konto = GetMedlemNavn(_cell.Text.ToString(), ref dim);
						}
					} else if (gridFinansLinje.ActiveRow.Cells["MType"].Text == "") {
						if (_cell.Text.ToString() != "") {
							_konto = "";
						} else {
							_konto = "OK";
						}

					}

					// Only a line that passed the earlier rules can fail here. This keeps the
					// first specific message for the caller to show.
					if (_retVal) {
						if (_konto == "") {
							_retVal = false;
							errormessage = "Modkontonummer mangler";
						} else {
							_retVal = true;
						}
					}

				} else if (_cell.Column.Key == "Mkonto" && _cell.ValueList == null) {
					// Without a value list, the cell passes only when MType and Mkonto are both
					// empty.
					if (gridFinansLinje.ActiveRow.Cells["MType"].Text == "") {
						if (_cell.Text.ToString() == "") {
							_konto = "OK";
						} else {
							_konto = "";
						}
					}

					if (_konto == "") {
						_retVal = false;
						errormessage = "Modkontonummer mangler";
					} else {
						_retVal = true;
					}

				} else if (_cell.Column.Key == "DType") {
					if (!(gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Finans") || gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Debitor") || gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Kreditor") || gridFinansLinje.ActiveRow.Cells["DType"].Text.StartsWith("Medlem"))) {
						_retVal = false;
						errormessage = "Dette felt SKAL udfyldes! Følgende er lovlige værdier: [Finans], [Debitor], [Kreditor], [Medlem]";
					}

				} else if (_cell.Column.Key == "MType") {
					// Empty text is allowed for MType. Any other text must start with one of the
					// four type words.
					if (!(gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Finans") || gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Debitor") || gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Kreditor") || gridFinansLinje.ActiveRow.Cells["MType"].Text.StartsWith("Medlem")) & gridFinansLinje.ActiveRow.Cells["MType"].Text != "") {
						_retVal = false;
						errormessage = "Dette felt SKAL udfyldes! Følgende er lovlige værdier: [Finans], [Debitor], [Kreditor], [Medlem] eller []";
					}
				} else {
					_retVal = true;
				}
			} else {
				_retVal = true;
			}
			return _retVal;
		}

	}
}
