/*
 * Validates the header and lines of a purchase invoice, and produces purchase documents (request,
 * requisition, delivery note) for the voucher selected in gridBilag. Validation adds every problem
 * it finds to the shared error_msg_sb and returns one pass/fail result. Each document method
 * follows the same order: show the print prompt, store the chosen output channel in
 * GlobalVar.PrintOutputTo, fix a document number, and run every configured report row through
 * screen, printer or stored PDF output. The PDF output can also be mailed. A closing message shows
 * the outcome, and the method returns true only when a PDF was stored or a printer run succeeded.
 * GlobalVar.PrintOutputTo and GlobalVar.PrintCopies are shared static state, set by the prompt and
 * read through the rest of each run.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.MailService;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Net.Mail;

namespace Landaro.Kob
{
	public partial class BuyOrderNew : System.Windows.Forms.Form
	{
        #region Kode til at validere købsfaktura

        // _validate: true - validere
        //            false - ingen validering
        private bool Validate_InvoiceLines_OLD(bool _validate, ref bool _isProjectLines)
        {
            // Collects every problem instead of stopping at the first one: each failed check
            // appends its message to error_msg_sb and clears b, so the caller gets false plus the
            // full list of messages. With _validate false nothing is checked, the result is true,
            // and _isProjectLines keeps whatever value the caller passed in.
            bool b = true;

            if (_validate == true)
            {
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 0)
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kan ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    b = false;
                }

                // An empty line table is already an error above, but the header checks still run,
                // so both kinds of problem reach the user in one pass.
                if (tbEksterntBilagsNr.Text == "")
                {
                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Eksternt bilags nr. mangler!!", error_msg_sb);
                    b = false;
                }
                // The three payment-line fields are required only when the OCR line box is ticked,
                // and each missing field adds its own message.
                if (cbDanOCRLinje.Checked == true)
                {
                    if (cbIndbetalArt.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! OCR type mangler", error_msg_sb);
                        b = false;
                    }
                    if (tbFIK_ID.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Identifikation mangler", error_msg_sb);
                        b = false;
                    }
                    if (tbCreditorNoOCR.Text == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("FI linje er ikke korrekt udfyldt!! Kreditor nr. mangler", error_msg_sb);
                        b = false;
                    }
                }
                //To check if there is any projects attached to any of purchase lines 
                _isProjectLines = false;
                // Project number and art id must appear together on each line. Example: a row with
                // Proj_hvd_id "12" and art_id "3" marks the invoice as having project lines. "12"
                // with an empty art_id, or an empty project with art "3", adds an error. A row
                // with both empty passes. Emptiness is judged through ToString, so DBNull counts
                // as empty.
                if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                {
                    foreach (DataRow dr in _dsLines.Tables["PurchLine_TMP"].Rows)
                    {
                        if (dr["Proj_hvd_id"].ToString() != "" && dr["art_id"].ToString() != "")
                        {
                            // Once set, the flag stays true even if later rows fail, and b still
                            // reports those failures.
                            _isProjectLines = true;
                        }
                        else if (dr["Proj_hvd_id"].ToString() != "" && dr["art_id"].ToString() == "")
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt art angivelse", error_msg_sb);
                            b = false;
                        }
                        else if (dr["Proj_hvd_id"].ToString() == "" && dr["art_id"].ToString() != "")
                        {
                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer ved projekt nummer angivelse", error_msg_sb);
                            b = false;
                        }
                    }
                }
            }
            return b;
        }
        #endregion

        #region Skift ordre status
		

		/// <summary>
		/// Produces a purchase request for the active voucher row. The prompt's result picks the
		/// output channel, and that channel steers every later step. Cancel ends with false and
		/// nothing output. Returns true only for a stored PDF or a successful printer run; screen
		/// output counts as a draft.
		/// </summary>
		private bool change_orderstatus_tilbud()
		{
			bool res = false;
			// Without a selected voucher there is nothing to print, so the prompt is not shown at
			// all.
			if (gridBilag.ActiveRow == null)
				return false;

			string Tek_lang = "dk";
			ReportDetail rp_Det;
			rp_Det = new ReportDetail((int?)null, "PurchRequest", 1, (int?)null, 8, Tek_lang);
			PromptPrint_lang frmP;
			frmP = new PromptPrint_lang(false, true, "PurchRequest", "Forespørgsel", "System");

			//Fill txt_no_of_copies
			frmP.tbNumberOfCopies.Value = rp_Det.NumCopies;
			// OK takes language, output channel and copies from the dialog; int.TryParse leaves
			// PrintOutputTo at 0 (screen) when the selected value is not numeric. Cancel sets -1,
			// which skips the whole run below. Any other close falls back to screen with one copy.
			DialogResult frmDiares = frmP.ShowDialog();
			if (frmDiares == DialogResult.OK)
			{
				Tek_lang = frmP.cb_report.Value.ToString();
				int.TryParse(Convert.ToString(frmP.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
				GlobalVar.PrintCopies = (int)frmP.tbNumberOfCopies.Value;
			}
			else if (frmDiares == DialogResult.Cancel)
			{
				GlobalVar.PrintOutputTo = -1;
				GlobalVar.PrintCopies = -1;
			}
			else
			{
				GlobalVar.PrintOutputTo = 0;
				GlobalVar.PrintCopies = 1;
			}
			// All needed values were read out above, so the prompt can be disposed before any
			// report work starts.
			frmP.Dispose();
			if (GlobalVar.PrintOutputTo > -1)
			{
				// Both numbers become 0 if the cell is not numeric. H_ID is the row id used to
				// build the report; ID is the voucher number shown in the messages and used as the
				// screen document number.
				int H_ID = 0; int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out H_ID);
				int ID = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out ID);
				string Faknr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

				int H_ID1 = 1;
				int oldNummerIDNummer = 0;

				int iDct = rp_Det.DocumentType;
				DBReports dbrep = new DBReports();
				DataTable dtrep = new DataTable();
				bool _pdfok = false;
				bool _printok = false;
				bool _emailok = false;
				string _toMail = "";
				bool _isValidEmail = false;
				try
				{
					// The request-specific address wins, and the default is used only when it is
					// empty. An exception during the check counts as invalid. Validity gates only
					// the PDF channels; the printer run ignores it but still stores the address
					// with its copy.
					if (!String.IsNullOrEmpty(tbx_email_p_request.Text))
						_toMail = tbx_email_p_request.Text;
					else if (!String.IsNullOrEmpty(tbx_email_p_default.Text))
						_toMail = tbx_email_p_default.Text;
					if (GlobalFunctionsFunc.IsValidEmailAdresse(_toMail))
						_isValidEmail = true;
					else
						_isValidEmail = false;
				}
				catch
				{ _isValidEmail = false; };
				try
				{
					// One pass per configured report row, and each row's Numcopies sets the copies
					// for screen or printer output. If the lookup returns no rows, no flag is set
					// and the run ends with the "could not be printed" message and false.
					dtrep = dbrep.GetSystemFileReportToPrint(iDct, rp_Det.ReportType, rp_Det.ReportGroup);
					for (int imp = 0; imp < dtrep.Rows.Count; imp++)
					{
						report_classes rp = new report_classes(rp_Det, false, false);
						// These flags are reset on each pass, so the final message reflects the
						// last report row. _emailok is not reset and stays true once any screen
						// pass succeeds.
						_pdfok = false;
						_printok = false;
						//****************** Udskriv til skærm / printer *******************
						if (GlobalVar.PrintOutputTo < 2)
						{
							// The number is fixed on the first pass and reused by later rows, so
							// several report rows share one document number. Screen output reuses
							// voucher number ID instead of drawing from the series, so a preview
							// uses up no series number. The printer draws the next "Forespørgsel"
							// number.
							if (oldNummerIDNummer <= 0)
							{
								if (GlobalVar.PrintOutputTo == 0)
									oldNummerIDNummer = ID;
								else if (GlobalVar.PrintOutputTo == 1)
									oldNummerIDNummer = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
							}
							// Screen success only sets _emailok, which ends in a draft message and
							// false. Printer success also stores a PDF copy in the document
							// history.
							if (rp.PrintPurchOrderFlow(rp_Det, H_ID, oldNummerIDNummer, (int)dtrep.Rows[imp]["Numcopies"], Tek_lang, "Forespørgsel", true))//printOk
							{
								if (GlobalVar.PrintOutputTo == 0)
									_emailok = true;
								else if (GlobalVar.PrintOutputTo == 1)
								{
									_printok = true;

									try
									{
										FastReport.Report report;
										report = rp.Build_KrePurchDoc(rp_Det, H_ID, oldNummerIDNummer, 1, Tek_lang, "Forespørgsel", "PurchRequest");
										if (report != null)
										{

											// Passes false where the PDF channels pass true.
											// Exceptions here are swallowed, so a successful print
											// still counts even if storing the copy fails.
											rp.ReportToDatabaseOrderDoc(report, oldNummerIDNummer.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", _toMail, 0, "", 20, Faknr, H_ID, false, (DocHistoryDocTypes)RDDocHistory.DocumentTypes.Forespørgsler, ID.ToString());
											report.Dispose();
										}
									}
									catch 
									{}
								}
							}
						}

						//****************** Gem i databasen email pdf -  email output *******************           
						else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
						{
							// An invalid address shows its warning once per report row and stores
							// nothing, so the run ends with "could not be printed" and false.
							if (_isValidEmail)
							{
								// The series number is drawn only after the address check passes,
								// so an invalid address uses up no number.
								if (oldNummerIDNummer <= 0)
									oldNummerIDNummer = BookingFuncs.NummerSerie_Next_No("Forespørgsel", "Køb");
								int _doc_id = 0;
								try
								{
									FastReport.Report _report;
									_report = rp.Build_KrePurchDoc(rp_Det, H_ID, oldNummerIDNummer, 1, Tek_lang, "Forespørgsel", "PurchRequest");
									if (_report != null)
									{
										// The returned document id is kept for the mail step.
										// _pdfok is set only after storing returns, so a null
										// report or any exception leaves it false.
										_doc_id = rp.ReportToDatabaseOrderDoc(_report, oldNummerIDNummer.ToString(), "PurchRequest", "Forespørgsel", 1, "pdf", _toMail, 0, "", 20, Faknr, H_ID, true, (DocHistoryDocTypes)RDDocHistory.DocumentTypes.Forespørgsler, ID.ToString());
										_report.Dispose();
										_pdfok = true;
									}
								}
								catch { }

								//***          
								if (GlobalVar.PrintOutputTo == 2)//"PDF emails til database, Forespørgsel skal én for én sendes manuelt fra dokumenthistorik"
								{
								}
								else if (GlobalVar.PrintOutputTo == 3 && _pdfok)//"PDF emails til database og auto udsendte via outlook"
								{
									#region Lav email og send emnet via Outlook
									//*** Lav email og send emnet via Outlook ***           
									string _subject = "Forespørgsel: " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
									// For voucher 1040 with series number 57, the subject above
									// reads "Forespørgsel: 1040-57 - " followed by the creditor
									// number and name. The fourth argument carries the same
									// "1040-57" reference, and the body stays empty.
									string _body = "";
									string _toMail1 = ID.ToString() + "-" + oldNummerIDNummer.ToString();
									string _subjectline = "Forespørgsel";
									// This runs only when the PDF was stored, so the mail
									// carries the stored document id.
									mail_service_functions.Create_mail_to_Outlook(_subject, _toMail, _body, _toMail1, _subjectline, _doc_id);
									#endregion

								}
							}
							else
								MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				catch (Exception e)
				{
					// An exception ends the loop early, but flags set by earlier passes survive,
					// so the summary below can still report success.
					MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + e.StackTrace + " ]");
				}
				// Precedence is PDF, then printer, then screen. Screen output is a draft and
				// returns false, so only a stored PDF or a printed copy makes the method return
				// true.
				if (_pdfok == true)
				{
					MessageBox.Show("Forespørgsel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er lavet som PDF Forespørgsel!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = true;
				}
				else if (_printok == true)
				{
					MessageBox.Show("Forespørgsel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = true;
				}
				else if (_emailok == true)
				{
					MessageBox.Show("Forespørgsel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = false;
				}
				else
				{
					MessageBox.Show("Forespørgsel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = false;
				}
			}
			return res;
		}

		/// <summary>
		/// Same flow as change_orderstatus_tilbud, but for a requisition. It uses its own report
		/// name, the tbx_email_p_requisition address field, the "Rekvisition" number series and the
		/// requisition document-history type.
		/// </summary>
		private bool change_orderstatus_ordre()
		{
			bool res = false;
			if (gridBilag.ActiveRow == null)
				return false;

			string Tek_lang = "dk";
			ReportDetail rp_Det;
			rp_Det = new ReportDetail((int?)null, "PurchRequisition", 2, (int?)null, 8, Tek_lang);
			PromptPrint_lang frmP;
			frmP = new PromptPrint_lang(false, true, "PurchRequisition", "Rekvisition", "System");

			//Fill txt_no_of_copies
			frmP.tbNumberOfCopies.Value = rp_Det.NumCopies;
			DialogResult frmDiares = frmP.ShowDialog();
			if (frmDiares == DialogResult.OK)
			{
				Tek_lang = frmP.cb_report.Value.ToString();
				// As for the request, a non-numeric channel value parses to 0 and falls back to
				// screen output.
				int.TryParse(Convert.ToString(frmP.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
				GlobalVar.PrintCopies = (int)frmP.tbNumberOfCopies.Value;
			}
			else if (frmDiares == DialogResult.Cancel)
			{
				GlobalVar.PrintOutputTo = -1;
				GlobalVar.PrintCopies = -1;
			}
			else
			{
				GlobalVar.PrintOutputTo = 0;
				GlobalVar.PrintCopies = 1;
			}
			frmP.Dispose();
			// Cancel in the prompt leaves PrintOutputTo at -1, which skips everything and returns
			// false.
			if (GlobalVar.PrintOutputTo > -1)
			{

				int H_ID = 0; int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out H_ID);
				int ID = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out ID);
				string Faknr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

				int oldNummerIDNummer = 0;

				int iDct = rp_Det.DocumentType;
				DBReports dbrep = new DBReports();
				DataTable dtrep = new DataTable();
				bool _pdfok = false;
				bool _printok = false;
				bool _emailok = false;
				string _toMail = "";
				bool _isValidEmail = false;
				try
				{
					// The requisition address wins, and the default is used only when it is empty.
					// Validity matters only to channels 2 and 3.
					if (!String.IsNullOrEmpty(tbx_email_p_requisition.Text))
						_toMail = tbx_email_p_requisition.Text;
					else if (!String.IsNullOrEmpty(tbx_email_p_default.Text))
						_toMail = tbx_email_p_default.Text;
					if (GlobalFunctionsFunc.IsValidEmailAdresse(_toMail))
						_isValidEmail = true;
					else
						_isValidEmail = false;
				}
				catch
				{ _isValidEmail = false; };
				try
				{
					dtrep = dbrep.GetSystemFileReportToPrint(iDct, rp_Det.ReportType, rp_Det.ReportGroup);
					for (int imp = 0; imp < dtrep.Rows.Count; imp++)
					{
						report_classes rp = new report_classes(rp_Det, false, false);
						// Reset on each pass, so the summary reflects the last report row;
						// _emailok is not reset.
						_pdfok = false;
						_printok = false;
						//****************** Udskriv til skærm / printer *******************
						if (GlobalVar.PrintOutputTo < 2)
						{
							// Screen reuses voucher number ID. The printer draws from the
							// "Rekvisition" series once, and all report rows share that number.
							if (oldNummerIDNummer <= 0)
							{
								if (GlobalVar.PrintOutputTo == 0)
									oldNummerIDNummer = ID;
								else if (GlobalVar.PrintOutputTo == 1)
									oldNummerIDNummer = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
							}
							if (rp.PrintPurchOrderFlow(rp_Det, H_ID, oldNummerIDNummer, (int)dtrep.Rows[imp]["Numcopies"], Tek_lang, "Rekvisition", true))//printOk
							{



								if (GlobalVar.PrintOutputTo == 0)
									_emailok = true;
								else if (GlobalVar.PrintOutputTo == 1)
								{
									_printok = true;
									try
									{
										FastReport.Report report;
										report = rp.Build_KrePurchDoc(rp_Det, H_ID, oldNummerIDNummer, 1, Tek_lang, "Rekvisition", "PurchRequisition");
										if (report != null)
										{

											// Stores the printed copy with the flag false. Any
											// exception is swallowed, so _printok stays true.
											rp.ReportToDatabaseOrderDoc(report, oldNummerIDNummer.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", _toMail, 0, "", 21, Faknr, H_ID, false, (DocHistoryDocTypes)RDDocHistory.DocumentTypes.Rekvisitioner, ID.ToString());
											report.Dispose();
										}
									}
									catch
									{}
								}
							}
						}

						//****************** Gem i databasen email pdf -  email output *******************           
						else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
						{
							// With an invalid address, each report row shows the warning and
							// nothing is stored.
							if (_isValidEmail)
							{
								if (oldNummerIDNummer <= 0)
									oldNummerIDNummer = BookingFuncs.NummerSerie_Next_No("Rekvisition", "Køb");
								// _doc_id stays 0 when the report is null or storing throws.
								int _doc_id = 0;
								try
								{
									FastReport.Report _report;
									_report = rp.Build_KrePurchDoc(rp_Det, H_ID, oldNummerIDNummer, 1, Tek_lang, "Rekvisition", "PurchRequisition");
									if (_report != null)
									{
										_doc_id = rp.ReportToDatabaseOrderDoc(_report, oldNummerIDNummer.ToString(), "PurchRequisition", "Rekvisition", 1, "pdf", _toMail, 0, "", 21, Faknr, H_ID, true, (DocHistoryDocTypes)RDDocHistory.DocumentTypes.Rekvisitioner, ID.ToString());
										_report.Dispose();
										_pdfok = true;
									}
								}
								catch { }

								//***          
								if (GlobalVar.PrintOutputTo == 2)//"PDF emails til database, Rekvisition skal én for én sendes manuelt fra dokumenthistorik"
								{
								}
								else if (GlobalVar.PrintOutputTo == 3)//"PDF emails til database og auto udsendte via outlook"
								{
									#region Lav email og send emnet via Outlook
									//*** Lav email og send emnet via Outlook ***           
									string _subject = "Rekvisition: " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
									// Channel 3 builds the mail whenever the address is valid,
									// passing the "ID-number" reference and _doc_id exactly as
									// left by the storing step above.
									string _body = "";
									string _toMail1 = ID.ToString() + "-" + oldNummerIDNummer.ToString();
									string _subjectline = "Rekvisition";
									mail_service_functions.Create_mail_to_Outlook(_subject, _toMail, _body, _toMail1, _subjectline, _doc_id);
									#endregion

								}
							}
							else
								MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show("Fejl i købsbilags udskrivning [ Fejl: " + e.StackTrace + " ]");
				}
				// Same precedence as for the request: PDF, then printer, then screen (a draft,
				// returns false), otherwise failure.
				if (_pdfok == true)
				{
					MessageBox.Show("Rekvisition " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er gemt som PDF Rekvisition!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = true;
				}
				else if (_printok == true)
				{
					MessageBox.Show("Rekvisition " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = true;
				}
				else if (_emailok == true)
				{
					MessageBox.Show("Rekvisition " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = false;
				}
				else
				{
					MessageBox.Show("Rekvisition " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = false;
				}
			}
			return res;
		}

		/// <summary>
		/// Same flow for delivery notes. It uses the tbx_email_p_delivery_note address field, the
		/// "Følgeseddel" number series and the delivery-note document-history type.
		/// </summary>
		private bool change_orderstatus_folgeseddel()
		{
			bool res = false;
			if (gridBilag.ActiveRow == null)
				return false;

			string Tek_lang = "dk";
			ReportDetail rp_Det;
			rp_Det = new ReportDetail((int?)null, "PurchDeliverynote", 6, (int?)null, 8, Tek_lang);
			PromptPrint_lang frmP;
			frmP = new PromptPrint_lang(false, true, "PurchDeliverynote", "Følgeseddel", "System");

			//Fill txt_no_of_copies
			frmP.tbNumberOfCopies.Value = rp_Det.NumCopies;
			DialogResult frmDiares = frmP.ShowDialog();
			if (frmDiares == DialogResult.OK)
			{
				Tek_lang = frmP.cb_report.Value.ToString();
				int.TryParse(Convert.ToString(frmP.cbPrintTypeOutput.SelectedItem.DataValue), out GlobalVar.PrintOutputTo);
				GlobalVar.PrintCopies = (int)frmP.tbNumberOfCopies.Value;
			}
			else if (frmDiares == DialogResult.Cancel)
			{
				GlobalVar.PrintOutputTo = -1;
				GlobalVar.PrintCopies = -1;
			}
			else
			{
				GlobalVar.PrintOutputTo = 0;
				GlobalVar.PrintCopies = 1;
			}
			frmP.Dispose();
			// Any value from -1 upward other than -1 itself runs the output; only Cancel stops
			// here.
			if (GlobalVar.PrintOutputTo > -1)
			{
				int H_ID = 0; int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out H_ID);
				int ID = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out ID);
				string Faknr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

				int oldNummerIDNummer = 0;

				int iDct = rp_Det.DocumentType;
				DBReports dbrep = new DBReports();
				DataTable dtrep = new DataTable();
				bool _pdfok = false;
				bool _printok = false;
				bool _emailok = false;
				string _toMail = "";
				bool _isValidEmail = false;
				try
				{
					// The delivery-note address wins, and the default is used only when it is
					// empty. An exception counts as invalid.
					if (!String.IsNullOrEmpty(tbx_email_p_delivery_note.Text))
						_toMail = tbx_email_p_delivery_note.Text;
					else if (!String.IsNullOrEmpty(tbx_email_p_default.Text))
						_toMail = tbx_email_p_default.Text;
					if (GlobalFunctionsFunc.IsValidEmailAdresse(_toMail))
						_isValidEmail = true;
					else
						_isValidEmail = false;
				}
				catch
				{ _isValidEmail = false; };
				try
				{
					dtrep = dbrep.GetSystemFileReportToPrint(iDct, rp_Det.ReportType, rp_Det.ReportGroup);
					for (int imp = 0; imp < dtrep.Rows.Count; imp++)
					{
						report_classes rp = new report_classes(rp_Det, false, false);
						_pdfok = false;
						_printok = false;
						//****************** Udskriv til skærm / printer *******************
						if (GlobalVar.PrintOutputTo < 2)
						{
							// The number is fixed once. For screen output it is the voucher
							// number; for printer output it is the next "Følgeseddel" series
							// number, shared by all report rows.
							if (oldNummerIDNummer <= 0)
							{
								if (GlobalVar.PrintOutputTo == 0)
									oldNummerIDNummer = ID;
								else if (GlobalVar.PrintOutputTo == 1)
									oldNummerIDNummer = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
							}
							if (rp.PrintPurchOrderFlow(rp_Det, H_ID, oldNummerIDNummer, (int)dtrep.Rows[imp]["Numcopies"], Tek_lang, "Følgeseddel", true))//printOk
							{
								if (GlobalVar.PrintOutputTo == 0)
									_emailok = true;
								else if (GlobalVar.PrintOutputTo == 1)
								{
									_printok = true;
									try
									{
										FastReport.Report report;
										report = rp.Build_KrePurchDoc(rp_Det, H_ID, oldNummerIDNummer, 1, Tek_lang, "Følgeseddel", "PurchDeliverynote");
										if (report != null)
										{

											// Printer output also keeps a PDF copy in the document
											// history. Errors here are swallowed and do not undo
											// _printok.
											rp.ReportToDatabaseOrderDoc(report, oldNummerIDNummer.ToString(), "PurchDeliverynote", "Følgeseddel", 1, "pdf", _toMail, 0, "", 22, Faknr, H_ID, false, (DocHistoryDocTypes)RDDocHistory.DocumentTypes.Følgesedler, ID.ToString());
											report.Dispose();
										}
									}
									catch 
									{ }
								}
							}
						}

						//****************** Gem i databasen email pdf -  email output *******************           
						else if (GlobalVar.PrintOutputTo == 2 || GlobalVar.PrintOutputTo == 3)
						{
							// An invalid address skips storing and shows the warning for every
							// report row.
							if (_isValidEmail)
							{
								if (oldNummerIDNummer <= 0)
									oldNummerIDNummer = BookingFuncs.NummerSerie_Next_No("Følgeseddel", "Køb");
								int _doc_id = 0;
								try
								{
									FastReport.Report _report;
									_report = rp.Build_KrePurchDoc(rp_Det, H_ID, oldNummerIDNummer, 1, Tek_lang, "Følgeseddel", "PurchDeliverynote");
									if (_report != null)
									{
										// The id returned here is what the mail step receives; it
										// stays 0 if this call does not complete.
										_doc_id = rp.ReportToDatabaseOrderDoc(_report, oldNummerIDNummer.ToString(), "PurchDeliverynote", "Følgeseddel", 1, "pdf", _toMail, 0, "", 22, Faknr, H_ID, true, (DocHistoryDocTypes)RDDocHistory.DocumentTypes.Følgesedler, ID.ToString());
										_report.Dispose();
										_pdfok = true;
									}
								}
								catch { }

								//***          
								if (GlobalVar.PrintOutputTo == 2)//"PDF emails til database, Følgeseddel skal én for én sendes manuelt fra dokumenthistorik"
								{
								}
								else if (GlobalVar.PrintOutputTo == 3)//"PDF emails til database og auto udsendte via outlook"
								{
									#region Lav email og send emnet via Outlook
									//*** Lav email og send emnet via Outlook ***           
									string _subject = "Følgeseddel: " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
									string _body = "";
									string _toMail1 = ID.ToString() + "-" + oldNummerIDNummer.ToString();
									string _subjectline = "Følgeseddel";
									// Runs for channel 3 with a valid address, regardless of
									// whether storing set _pdfok.
									mail_service_functions.Create_mail_to_Outlook(_subject, _toMail, _body, _toMail1, _subjectline, _doc_id);
									#endregion

								}
							}
							else
								MessageBox.Show("Den indtastet email-adr i \"PDF Email\" er ikke gyldig!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
				}
				catch (Exception e)
				{
					MessageBox.Show("Fejl i salgsbilags udskrivning [ Fejl: " + e.StackTrace + " ]");
				}
				// Only a stored PDF or a printer run returns true; screen output is a draft and
				// returns false.
				if (_pdfok == true)
				{
					MessageBox.Show("Følgeseddel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er lavet som PDF følgeseddel!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = true;
				}
				else if (_printok == true)
				{
					MessageBox.Show("Følgeseddel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er udskrevet til printer!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = true;
				}
				else if (_emailok == true)
				{
					MessageBox.Show("Følgeseddel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " er udskrevet til skærm!\nBemærk: Udskrevet som kladde", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = false;
				}
				else
				{
					MessageBox.Show("Følgeseddel " + ID.ToString() + "-" + oldNummerIDNummer.ToString() + " kunne ikke udskrives!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
					res = false;
				}
			}
			return res;
		}

		/// <summary>
		/// Always returns true and does no work.
		/// </summary>
		private bool change_orderstatus_FakUdlaes()
		{
			bool res = true;
			return res;
		}
                 
		#endregion
    }
}
