/*
 * Recomputes the opening-balance (primo) rows for every account in finance_account_list and
 * refreshes the balance grid. For each account it takes the opening amounts from the first
 * matching row in finance_primo_list_ultimo. It works out the period movement with
 * db_finance_poster_func, then either updates the row already in finance_primo_list_primo or
 * builds a new one. A new row is also saved through Entity Framework when it has a non-zero
 * amount. Afterwards the list is re-sorted and rebound to gridFinansPrimoUltimoBalance, and both
 * year-result text boxes are recalculated, while the shared _runWaitForm shows progress
 * throughout.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.GemDocuments;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using GlobalFormLib;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using SplashScreen;
using System;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace NorraRix
{
	public partial class finance_close_year_new01 : Form
	{
		/// <summary>
		/// Nothing runs unless both finance_account_list and finance_primo_list_primo are
		/// non-empty. Rows that already exist are changed only in memory, while rows created here
		/// are saved immediately when they carry an amount.
		/// </summary>
		private void ultraButton2_Click(object sender, EventArgs e)
		{
			FinansDanPrimoPoster finansDanPrimoPoster = FinansDanPrimoPoster.Primopost;
			finansDanPrimoPoster = FinansDanPrimoPoster.Primopost;
			// The integer value of Primopost is written to primo_run_type on every row this
			// handler touches, whether updated or new.
			int primoRunType = (int)finansDanPrimoPoster;
			int num = -1;
			// These accumulators are declared once but reset to 0.00 for each account before its
			// movement is worked out, so no amount leaks from one account to the next.
			decimal costTodayAkk = new decimal(0, 0, 0, false, 2);
			decimal amountToday = new decimal(0, 0, 0, false, 2);
			if (finance_account_list.Count() > 0 && finance_primo_list_primo.Count() > 0)
			{
				int id = 0;
				// The combo's selected index is used directly as an index into
				// finance_period_list_primo. With no selection, or an id that does not parse, the
				// period id is 0, and it is only used as finance_period_id on newly created rows.
				if (cbPrimoPeriode.SelectedIndex >= 0)
				{
					int.TryParse(finance_period_list_primo[cbPrimoPeriode.SelectedIndex].id.ToString(), out var result);
					id = result;
				}
				else
				{
					id = 0;
				}
				// The connection's da object is passed to every database helper below and is
				// disposed when the block ends.
				using (db_conn db_conn = new db_conn())
				{
					_runWaitForm = new CWaitFormSmall();
					_runWaitForm.Show();
					_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
					_runWaitForm.settext1("Updateing.. [ Primopost beregnes ]..", 0);
					// Each account is processed inside its own try, so a failure on one account
					// shows a message and the loop carries on with the next.
					foreach (Landaro.Utilities.Enities.finance_account_class.finance_account_data account_no in finance_account_list)
					{
						try
						{
							string konto = account_no.KontoNr;
							// Only a null currency falls back to the standard currency here; an
							// empty string is kept and is treated as the standard currency by the
							// later checks and when valuta is stored.
							string text = ((account_no.Valuta?.ToString() != null) ? account_no.Valuta : GlobalVar.ActiveStdValuta);
							// Both branches look up a rate, either for the account's own currency
							// or for the standard one. The result is stored as kurs on the row and
							// is not used in any calculation.
							decimal kurs = (decimal)((text != GlobalVar.ActiveStdValuta) ? db_currency_func.get_currency_rate(text, db_conn.da) : db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, db_conn.da));
							num = -1;
							// FindIndex gives the position of the first existing primo row for
							// this account number. If there is none (-1), the else branch creates
							// a new row instead of updating one.
							num = finance_primo_list_primo.FindIndex((Landaro.Utilities.Enities.finance_primo_class.finance_primo_data a) => a.account_no == konto);
							if (num >= 0)
							{
								decimal primo = new decimal(0, 0, 0, false, 2);
								decimal primo_VAL = new decimal(0, 0, 0, false, 2);
								// The first row for this account in finance_primo_list_ultimo
								// supplies the opening amounts, taken from its amount_ultimo and
								// amount_ultimo_VAL. Null values become 0.00, and if no row
								// matches, both openings stay 0.00.
								foreach (Landaro.Utilities.Enities.finance_primo_class.finance_primo_data item2 in finance_primo_list_ultimo)
								{
									if (item2.account_no == konto)
									{
										if (item2.valuta == text)
										{
											primo = ((!item2.amount_ultimo.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item2.amount_ultimo.ToString()));
											primo_VAL = ((!item2.amount_ultimo_VAL.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item2.amount_ultimo_VAL.ToString()));
										}
										else
										{
											primo = ((!item2.amount_ultimo.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item2.amount_ultimo.ToString()));
											primo_VAL = ((!item2.amount_ultimo_VAL.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item2.amount_ultimo_VAL.ToString()));
										}
										break;
									}
								}
								costTodayAkk = new decimal(0, 0, 0, false, 2);
								amountToday = new decimal(0, 0, 0, false, 2);
								// The account type is looked up from the description text in
								// KontoType; an empty description leaves it as not_defined.
								finance_account_type accountType = finance_account_type.not_defined;
								if (account_no.KontoType.ToString() != "")
								{
									accountType = SystemEnums.GetEnumFromDescription<finance_account_type>(account_no.KontoType.ToString());
								}
								finance_primo_list_primo[num].account_type = (int)accountType;
								// Only not_defined accounts get a movement. Every other type keeps
								// a movement of 0.00, so a tax_this_year account with an opening
								// of 500.00 ends with amount 0.00 and ultimo 500.00.
								if (accountType == finance_account_type.not_defined)
								{
									costTodayAkk = new decimal(0, 0, 0, false, 2);
									amountToday = new decimal(0, 0, 0, false, 2);
									// The year-result account does not use its currency at all.
									// Its movement depends only on the accumulate checkbox and on
									// the value currently shown in tbLastYearResult, which is read
									// before it is overwritten at the end of this handler.
									if (konto == _kontoAarResultat)
									{
										if (cbAkkumuleret.Checked)
										{
											// In accumulated mode the movement is the period
											// balance plus the shown last-year result. For
											// example, a balance of 1,000.00 plus "250.00" gives
											// 1,250.00, and text that does not parse adds 0.
											costTodayAkk = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, db_conn.da);
											decimal.TryParse(tbLastYearResult.Text, out var result3);
											costTodayAkk += result3;
											amountToday = costTodayAkk;
										}
										else
										{
											// Without accumulation the period balance is ignored
											// and the shown result is used alone. An empty box
											// gives 0.00, while non-numeric text makes
											// Convert.ToDecimal throw, which the catch below
											// reports for this account.
											costTodayAkk = ((!(tbLastYearResult.Text != "")) ? new decimal(0, 0, 0, false, 2) : Convert.ToDecimal(tbLastYearResult.Text));
											amountToday = costTodayAkk;
										}
									}
									else if (text == "" || text == GlobalVar.ActiveStdValuta)
									{
										// For the standard currency, or an empty one, the same
										// balance serves as both the standard and the currency
										// amount.
										costTodayAkk = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, db_conn.da);
										amountToday = costTodayAkk;
									}
									else if (text != "" && text != GlobalVar.ActiveStdValuta)
									{
										// For a foreign-currency account the standard balance and
										// the currency balance come from two overloads of
										// GetKontoSaldo. Postings not in the account's currency
										// are then added to the currency amount after conversion.
										costTodayAkk = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, db_conn.da);
										amountToday = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, text, db_conn.da);
										decimal exchangeKurs = new decimal(0, 0, 0, false, 2);
										// The rate comes from GlobalVar.currency_list. A null list
										// or a currency that is not found gives 100.00, a found
										// Kurs that does not parse gives 0. A non-null but empty
										// list leaves the rate at 0.00, so the conversion step
										// below is skipped.
										if (GlobalVar.currency_list != null)
										{
											if (GlobalVar.currency_list.Count() > 0)
											{
												Landaro.Utilities.Enities.currency_class.currency_data currency_Id = GlobalVar.currency_list.FirstOrDefault((Landaro.Utilities.Enities.currency_class.currency_data x) => x.Valuta == text);
												if (currency_Id != null)
												{
													decimal.TryParse(currency_Id.Kurs.ToString(), out exchangeKurs);
												}
												else
												{
													exchangeKurs = new decimal(10000, 0, 0, false, 2);
												}
											}
										}
										else
										{
											exchangeKurs = new decimal(10000, 0, 0, false, 2);
										}
										decimal amount_VAL_not_valuta = new decimal(0, 0, 0, false, 2);
										amount_VAL_not_valuta = db_finance_poster_func.GetKontoSaldo_not_valuta(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, text, db_conn.da);
										// The conversion runs only when there is something to
										// convert and the rate is positive, which also keeps the
										// division below from dividing by zero.
										if (amount_VAL_not_valuta != new decimal(0, 0, 0, false, 2) && exchangeKurs > new decimal(0, 0, 0, false, 2))
										{
											// The rate is treated as a price per 100 units. With
											// 750.00 to convert and a rate of 750.00, the divisor
											// is 7.5, so 100.00 is added. With the default rate of
											// 100.00 the amount is added unchanged.
											amount_VAL_not_valuta = Math.Round(amount_VAL_not_valuta / (exchangeKurs / 100m), 2, MidpointRounding.AwayFromZero);
											amountToday += amount_VAL_not_valuta;
										}
									}
								}
								// not_defined and tax_this_year rows carry opening plus movement
								// into ultimo; every other account type has all three standard
								// amounts set to 0.00.
								if (accountType == finance_account_type.not_defined || accountType == finance_account_type.tax_this_year)
								{
									finance_primo_list_primo[num].amount = costTodayAkk;
									finance_primo_list_primo[num].amount_primo = primo;
									finance_primo_list_primo[num].amount_ultimo = primo + costTodayAkk;
								}
								else
								{
									finance_primo_list_primo[num].amount = new decimal(0, 0, 0, false, 2);
									finance_primo_list_primo[num].amount_primo = new decimal(0, 0, 0, false, 2);
									finance_primo_list_primo[num].amount_ultimo = new decimal(0, 0, 0, false, 2);
								}
								// The row text uses the next-year period box when it has text, and
								// otherwise falls back to the selected period's text in the combo.
								finance_primo_list_primo[num].text = ((tbNextYearPeriode.Text != "") ? ("Primo: " + tbNextYearPeriode.Text) : ("Primo: " + cbPrimoPeriode.Text));
								finance_primo_list_primo[num].account_text = account_no.Beskrivelse;
								finance_balance_account_type type = finance_balance_account_type.not_defined;
								// The balance type is decoded from the Type description the same
								// way; empty text leaves not_defined. The grid sort at the end
								// orders rows by this value first.
								if (account_no.Type.ToString() != "")
								{
									type = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(account_no.Type.ToString());
								}
								finance_primo_list_primo[num].type = (int)type;
								// The currency amounts follow the same split as the standard
								// amounts. valuta and kurs are still set for every account type.
								if (accountType == finance_account_type.not_defined || accountType == finance_account_type.tax_this_year)
								{
									finance_primo_list_primo[num].primo_run_type = primoRunType;
									finance_primo_list_primo[num].amount_VAL = amountToday;
									finance_primo_list_primo[num].amount_primo_VAL = primo_VAL;
									finance_primo_list_primo[num].amount_ultimo_VAL = primo_VAL + amountToday;
									finance_primo_list_primo[num].valuta = ((text != "") ? text : GlobalVar.ActiveStdValuta);
									finance_primo_list_primo[num].kurs = kurs;
								}
								else
								{
									finance_primo_list_primo[num].primo_run_type = primoRunType;
									finance_primo_list_primo[num].amount_VAL = new decimal(0, 0, 0, false, 2);
									finance_primo_list_primo[num].amount_primo_VAL = new decimal(0, 0, 0, false, 2);
									finance_primo_list_primo[num].amount_ultimo_VAL = new decimal(0, 0, 0, false, 2);
									finance_primo_list_primo[num].valuta = ((text != "") ? text : GlobalVar.ActiveStdValuta);
									finance_primo_list_primo[num].kurs = kurs;
								}
							}
							else
							{
								// This branch handles an account that has no primo row yet, and
								// the wait form names the account while it is processed.
								_runWaitForm.settext1("Primopost beregnes [ konto " + konto + " ] " + account_no.Beskrivelse);
								decimal primo2 = new decimal(0, 0, 0, false, 2);
								decimal primo_VAL2 = new decimal(0, 0, 0, false, 2);
								// Opening amounts are taken from the ultimo list by the same
								// first-match rule as in the update branch.
								foreach (Landaro.Utilities.Enities.finance_primo_class.finance_primo_data item3 in finance_primo_list_ultimo)
								{
									if (item3.account_no == konto)
									{
										if (item3.valuta == text)
										{
											primo2 = ((!item3.amount_ultimo.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item3.amount_ultimo.ToString()));
											primo_VAL2 = ((!item3.amount_ultimo_VAL.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item3.amount_ultimo_VAL.ToString()));
										}
										else
										{
											primo2 = ((!item3.amount_ultimo.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item3.amount_ultimo.ToString()));
											primo_VAL2 = ((!item3.amount_ultimo_VAL.HasValue) ? new decimal(0, 0, 0, false, 2) : decimal.Parse(item3.amount_ultimo_VAL.ToString()));
										}
										break;
									}
								}
								costTodayAkk = new decimal(0, 0, 0, false, 2);
								amountToday = new decimal(0, 0, 0, false, 2);
								// The new row gets its company from GlobalVar.ActiveId, the period
								// id chosen above and the dates from the two date pickers. Its
								// amounts are worked out by the same rules as for existing rows.
								Landaro.Utilities.Enities.finance_primo_class.finance_primo_data finance_Primo_Data = new Landaro.Utilities.Enities.finance_primo_class.finance_primo_data();
								finance_account_type accountType2 = finance_account_type.not_defined;
								if (account_no.KontoType.ToString() != "")
								{
									accountType2 = SystemEnums.GetEnumFromDescription<finance_account_type>(account_no.KontoType.ToString());
								}
								finance_Primo_Data.account_type = (int)accountType2;
								finance_Primo_Data.Company = GlobalVar.ActiveId;
								finance_Primo_Data.finance_period_id = id;
								finance_Primo_Data.account_no = konto;
								finance_Primo_Data.start_date = dtmPrimoDate.DateTime;
								finance_Primo_Data.end_date = dtmUltimoDate.DateTime;
								if (accountType2 == finance_account_type.not_defined)
								{
									costTodayAkk = new decimal(0, 0, 0, false, 2);
									amountToday = new decimal(0, 0, 0, false, 2);
									if (konto == _kontoAarResultat)
									{
										if (cbAkkumuleret.Checked)
										{
											costTodayAkk = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, db_conn.da);
											decimal.TryParse(tbLastYearResult.Text, out var result2);
											costTodayAkk += result2;
											amountToday = costTodayAkk;
										}
										else
										{
											costTodayAkk = ((!(tbLastYearResult.Text != "")) ? new decimal(0, 0, 0, false, 2) : Convert.ToDecimal(tbLastYearResult.Text));
											amountToday = costTodayAkk;
										}
									}
									else if (text == "" || text == GlobalVar.ActiveStdValuta)
									{
										costTodayAkk = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, db_conn.da);
										amountToday = costTodayAkk;
									}
									else if (text != "" && text != GlobalVar.ActiveStdValuta)
									{
										costTodayAkk = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, db_conn.da);
										amountToday = db_finance_poster_func.GetKontoSaldo(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, text, db_conn.da);
										decimal exchangeKurs2 = new decimal(0, 0, 0, false, 2);
										if (GlobalVar.currency_list != null)
										{
											if (GlobalVar.currency_list.Count() > 0)
											{
												Landaro.Utilities.Enities.currency_class.currency_data currency_Id2 = GlobalVar.currency_list.FirstOrDefault((Landaro.Utilities.Enities.currency_class.currency_data x) => x.Valuta == text);
												if (currency_Id2 != null)
												{
													decimal.TryParse(currency_Id2.Kurs.ToString(), out exchangeKurs2);
												}
												else
												{
													exchangeKurs2 = new decimal(10000, 0, 0, false, 2);
												}
											}
										}
										else
										{
											exchangeKurs2 = new decimal(10000, 0, 0, false, 2);
										}
										decimal amount_VAL_not_valuta2 = new decimal(0, 0, 0, false, 2);
										amount_VAL_not_valuta2 = db_finance_poster_func.GetKontoSaldo_not_valuta(konto, dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, AKK: false, text, db_conn.da);
										if (amount_VAL_not_valuta2 != new decimal(0, 0, 0, false, 2) && exchangeKurs2 > new decimal(0, 0, 0, false, 2))
										{
											amount_VAL_not_valuta2 = Math.Round(amount_VAL_not_valuta2 / (exchangeKurs2 / 100m), 2, MidpointRounding.AwayFromZero);
											amountToday += amount_VAL_not_valuta2;
										}
									}
								}
								if (accountType2 == finance_account_type.not_defined || accountType2 == finance_account_type.tax_this_year)
								{
									finance_Primo_Data.amount = costTodayAkk;
									finance_Primo_Data.amount_primo = primo2;
									finance_Primo_Data.amount_ultimo = primo2 + costTodayAkk;
								}
								else
								{
									finance_Primo_Data.amount = new decimal(0, 0, 0, false, 2);
									finance_Primo_Data.amount_primo = new decimal(0, 0, 0, false, 2);
									finance_Primo_Data.amount_ultimo = new decimal(0, 0, 0, false, 2);
								}
								finance_Primo_Data.text = ((tbNextYearPeriode.Text != "") ? ("Primo: " + tbNextYearPeriode.Text) : ("Primo: " + cbPrimoPeriode.Text));
								finance_Primo_Data.account_text = account_no.Beskrivelse;
								finance_balance_account_type type2 = finance_balance_account_type.not_defined;
								if (account_no.Type.ToString() != "")
								{
									type2 = SystemEnums.GetEnumFromDescription<finance_balance_account_type>(account_no.Type.ToString());
								}
								finance_Primo_Data.type = (int)type2;
								// Both created and modified dates are set to today's date with no
								// time part.
								finance_Primo_Data.created_date = DateTime.Today;
								finance_Primo_Data.modified_date = DateTime.Today;
								finance_Primo_Data.is_closed = 0;
								finance_Primo_Data.primo_run_type = primoRunType;
								if (accountType2 == finance_account_type.not_defined || accountType2 == finance_account_type.tax_this_year)
								{
									finance_Primo_Data.is_closed = 0;
									finance_Primo_Data.primo_run_type = primoRunType;
									finance_Primo_Data.amount_VAL = amountToday;
									finance_Primo_Data.amount_primo_VAL = primo_VAL2;
									finance_Primo_Data.amount_ultimo_VAL = primo_VAL2 + amountToday;
									finance_Primo_Data.valuta = ((text != "") ? text : GlobalVar.ActiveStdValuta);
									finance_Primo_Data.kurs = kurs;
									finance_Primo_Data.finans_post_id = 0;
									finance_Primo_Data.TransAkt = 0L;
								}
								else
								{
									finance_Primo_Data.is_closed = 0;
									finance_Primo_Data.primo_run_type = primoRunType;
									finance_Primo_Data.amount_VAL = new decimal(0, 0, 0, false, 2);
									finance_Primo_Data.amount_primo_VAL = new decimal(0, 0, 0, false, 2);
									finance_Primo_Data.amount_ultimo_VAL = new decimal(0, 0, 0, false, 2);
									finance_Primo_Data.valuta = ((text != "") ? text : GlobalVar.ActiveStdValuta);
									finance_Primo_Data.kurs = kurs;
									finance_Primo_Data.finans_post_id = 0;
									finance_Primo_Data.TransAkt = 0L;
								}
								// The row joins the grid list before the save is tried. If
								// SaveChanges throws, the catch reports it but the row stays
								// visible in the grid.
								finance_primo_list_primo.Add(finance_Primo_Data);
								// Only rows with at least one non-zero amount are saved. Rows
								// whose amounts are all zero stay in the grid list but
								// are not written to the database.
								if (finance_Primo_Data.amount != new decimal(0, 0, 0, false, 2) || finance_Primo_Data.amount_primo != new decimal(0, 0, 0, false, 2) || finance_Primo_Data.amount_ultimo != new decimal(0, 0, 0, false, 2))
								{
									// A separate context is opened for each saved row, using the
									// connection string returned by EF_Tools.ChangeConnStr. Every
									// field is copied one to one from the in-memory row.
									using (LandaroFinanceEntities dbcontext = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
									{
										finance_primo ef = new finance_primo();
										ef.finance_period_id = finance_Primo_Data.finance_period_id;
										ef.Company = finance_Primo_Data.Company;
										ef.account_no = finance_Primo_Data.account_no;
										ef.start_date = finance_Primo_Data.start_date;
										ef.end_date = finance_Primo_Data.end_date;
										ef.amount = finance_Primo_Data.amount;
										ef.amount_primo = finance_Primo_Data.amount_primo;
										ef.amount_ultimo = finance_Primo_Data.amount_ultimo;
										ef.text = finance_Primo_Data.text;
										ef.account_text = finance_Primo_Data.account_text;
										ef.type = finance_Primo_Data.type;
										ef.account_type = finance_Primo_Data.account_type;
										ef.created_date = finance_Primo_Data.created_date;
										ef.modified_date = finance_Primo_Data.modified_date;
										ef.is_closed = finance_Primo_Data.is_closed;
										ef.primo_run_type = finance_Primo_Data.primo_run_type;
										ef.amount_VAL = finance_Primo_Data.amount_VAL;
										ef.amount_primo_VAL = finance_Primo_Data.amount_primo_VAL;
										ef.amount_ultimo_VAL = finance_Primo_Data.amount_ultimo_VAL;
										ef.valuta = finance_Primo_Data.valuta;
										ef.finans_post_id = finance_Primo_Data.finans_post_id;
										ef.TransAkt = finance_Primo_Data.TransAkt;
										ef.kurs = finance_Primo_Data.kurs;
										dbcontext.finance_primo.Add(ef);
										dbcontext.SaveChanges();
									}
								}
							}
						}
						catch (Exception ex)
						{
							// The error is shown for this account only; the remaining accounts are
							// still processed and the grid is refreshed afterwards.
							MessageBox.Show("Error " + ex.Message);
						}
					}
					// The data source is cleared first so the grid rebinds to the new sorted list
					// instance built on the next line.
					gridFinansPrimoUltimoBalance.DataSource = null;
					// Sorting by the length of account_no before its text makes numeric account
					// numbers sort by value within each balance type, so "9" comes before "10",
					// which plain text order would reverse.
					finance_primo_list_primo = (from x in finance_primo_list_primo
						orderby x.type, x.account_no.Length, x.account_no
						select x).ToList();
					gridFinansPrimoUltimoBalance.SetDataBinding(finance_primo_list_primo, "");
					gridFinansPrimoUltimoBalance.Selected.Rows.Clear();
					gridFinansPrimoUltimoBalance.ActiveRow = null;
					// The first row, if any, is activated and selected. BtnRun is disabled in both
					// cases, so this handler leaves it off.
					if (gridFinansPrimoUltimoBalance.Rows.Count > 0)
					{
						gridFinansPrimoUltimoBalance.Rows[0].Activate();
						gridFinansPrimoUltimoBalance.Rows[0].Selected = true;
						BtnRun.Enabled = false;
					}
					else
					{
						BtnRun.Enabled = false;
					}
					decimal amount_this_year = new decimal(0, 0, 0, false, 2);
					// The result shown in tbThisYearResult is computed for the "Before" date
					// range, in the standard currency.
					amount_this_year = db_finance_poster_func.get_year_result_operations(dtmPrimoDateBefore_DateTime, dtmUltimoDateBefore_DateTime, withvalitaions: true, GlobalVar.ActiveStdValuta, db_conn.da);
					tbThisYearResult.Text = amount_this_year.ToString("#,##0.00");
					decimal amount_prev_year = new decimal(0, 0, 0, false, 2);
					// The result for the current primo/ultimo range replaces tbLastYearResult.
					// That is the box read earlier for the year-result account, so the next run
					// starts from this value.
					amount_prev_year = db_finance_poster_func.get_year_result_operations(dtmPrimoDate.DateTime, dtmUltimoDate.DateTime, withvalitaions: true, GlobalVar.ActiveStdValuta, db_conn.da);
					tbLastYearResult.Text = amount_prev_year.ToString("#,##0.00");
					_runWaitForm.settext1("Loading.. Opdatering fædig..", 500);
					// The wait form is given a short delay to close and is then disposed, so a
					// later run creates a fresh one.
					_runWaitForm.CloseWaitForm(1000);
					_runWaitForm.Dispose();
				}
			}
		}

		/// <summary>
		/// Standard form disposal: the designer-created components container is disposed only when
		/// disposing is true, and the base Form is always disposed.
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
