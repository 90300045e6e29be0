/*
 * Closes one work order, either by creating a customer invoice from its lines or by transferring
 * them into a project, and then marks, optionally archives and unlocks it. Control passes a chain
 * of gates (archive flag, payment term, validate_header, project status and line checks), saves
 * the header, reads the header and lines back from the TMP tables and fills an OpgavePrompt
 * dialog. After OK, the _ProjectInvoiceType field picks one of three booking paths, which call
 * create_invoice_from_module or CreateProjectLinesFromModule inside a SqlTracking transaction.
 * Shared form state includes current_wo_tmp_header, _runWaitForm and the tab and toolbar controls,
 * which successful paths reset before refresh_wo_listview reloads the list.
 */
#region

using System;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using SplashScreen;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Opgaver.Common;
using Landaro.Opgaver.Reports;
using Droptions = Landaro.Functions.Common.Droptions;
using MenuClass = MenuToolLib.MenuClass;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using GlobalCacheAll.Droptions;
using Landaro.Shared_forms;
using Z.BulkOperations;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Reports;
using ToolLib;

#endregion

namespace Landaro.Opgaver
{
	public partial class work_order_2019 : Form
	{
		#region Procedure (Metode/function)

		/// <summary>
		/// Closes the current work order, turning its lines into a customer invoice or moving them
		/// into a project. Nothing happens for an archived order. A payment term must be chosen and
		/// validate_header must pass before the closing prompt is shown.
		/// </summary>
		private void ToolClick_book()
		{
			// is_archive is tested again further down, before tabs are re-enabled and before some
			// mobile-app notifications. Those inner tests are therefore only reached on an
			// instance whose flag could not have been true at this point.
			if (!is_archive)
			{
				// c1 is the only gate before validate_header. When it is false, control drops to
				// the final else, and msgError is shown in a single MessageBoxLandaro dialog.
				var c1 = true;
				var msgError = "";
				// The payment term is required because the due date is computed later from its
				// "Nr" cell. Without a selected row, that cast would throw.
				if (cbBetaling.SelectedRow == null)
				{
					c1 = false;
					// Only this check appends to msgError, so the dialog shows this one line. The
					// trailing newline lets further lines be joined without extra separators.
					msgError = msgError + "Mangler en betalingsbetingelse under fakturaoplysninger." + Environment.NewLine;
				}
				if (c1)
				{
					// The empty start value is overwritten through the out parameter of
					// validate_header, so it only matters if that call leaves it untouched.
					var errorValidation = "";
					// errorValidation is only shown when this check fails. It is appended to the
					// message in the else branch at the end of the method.
					if (validate_header(out errorValidation))
					{
						// dtOpgLinjer is declared at this level because the prompt, the count
						// label and every booking branch below read it. It is replaced by the TMP
						// read further down, so this empty table is never used as data.
						var dtOpgLinjer = new DataTable();
						// Temporary lines are removed before anything is saved or read back. This
						// keeps blank placeholder rows out of the invoice line set.
						Remove_tmp_line();
						// Moving focus off the grid makes the editor commit any pending cell edit
						// before the values are read and submitted.
						tcThisBilag.Focus();
						// An empty status is treated as Done. This keeps the cast on the next
						// lines from failing on null.
						if (Cb_wo_status.Value == null) Cb_wo_status.Value = (int)OpgaveStatusTypes.Done;

						// The first assignment is immediately overwritten. iStatus ends up holding
						// the combo value, which after the null check above is at least Done.
						var iStatus = (OpgaveStatusTypes)0;
						// The cast accepts any integer the combo holds. Only the comparisons with
						// OpgaveStatusTypes.Done below decide anything.
						iStatus = (OpgaveStatusTypes)Cb_wo_status.Value;

						// okToInvoice starts true and only the project status and line checks can
						// clear it. When it is false, the header is still saved and totals
						// recalculated below, but no prompt is shown.
						var okToInvoice = true;
						// The -1 start value is overwritten by TryParse in every case, because a
						// failed parse writes 0 into the out variable.
						var iCreatedFrom = -1;
						// CreatedFrom may be missing or non-numeric. In that case TryParse leaves
						// iCreatedFrom at 0, so createdFrom becomes value 0 rather than staying at
						// -1.
						int.TryParse(Convert.ToString(current_wo_tmp_header.CreatedFrom), out iCreatedFrom);
						// createdFrom defaults to enum value 0. The cast repeated on the next line
						// changes nothing.
						var createdFrom = (WorkOrdreCreatedFrom)0;
						createdFrom = (WorkOrdreCreatedFrom)0;
						// Trace: CreatedFrom "3" gives 3, which is cast into createdFrom. "abc"
						// gives 0, which passes this test as value 0. "-2" fails the test, so
						// createdFrom stays at 0.
						if (iCreatedFrom > -1)
						{
							createdFrom = (WorkOrdreCreatedFrom)iCreatedFrom;
						}

						#region project Variables

						// These three values feed the project branch of the close. projektNr also
						// decides, at the end, whether the success message names a project.
						var createInProject = false;
						var projektNr = 0;
						var projektDelNr = 0;
						// Project handling applies only when the project module is licensed.
						// Without it, projektNr and projektDelNr stay 0 and createInProject stays
						// false.
						if (LicenseUtils.ModProjekt)
						{
							// Only orders created from a generic project are closed into a
							// project. Other orders still read their project numbers, but they are
							// invoiced to a customer.
							if (createdFrom == WorkOrdreCreatedFrom.CreatedFromProjectGenric)
							{
								// A missing or non-numeric proj_no leaves projektNr at 0. The
								// final message then omits the project number, even though lines
								// are still sent with 0 to CreateProjectLinesFromModule.
								projektNr = 0;
								int.TryParse(Convert.ToString(current_wo_tmp_header.proj_no), out projektNr);
								projektDelNr = 0;
								// proj_hvd_id is parsed into projektDelNr, which is only passed on
								// to CreateProjectLinesFromModule together with projektNr.
								int.TryParse(Convert.ToString(current_wo_tmp_header.proj_hvd_id), out projektDelNr);
								createInProject = true;
							}
							else
							{
								// For non-project orders the project number is still read, because
								// OpgavePrompt receives projektNr in its constructor whatever
								// createInProject is.
								projektNr = 0;
								int.TryParse(Convert.ToString(current_wo_tmp_header.proj_no), out projektNr);
								projektDelNr = 0;
								int.TryParse(Convert.ToString(current_wo_tmp_header.proj_hvd_id), out projektDelNr);
								createInProject = false;
							}
						}

						#endregion project Variables

						// The status and line checks are enforced only for project closing.
						// Customer invoicing does not test _isAllLinesOk here.
						if (createInProject)
						{
							// There are three cases. Lines are ok but status is not Done: the user
							// may switch to Done. Status is Done but lines are not ok: refuse.
							// Neither holds: refuse.
							if (iStatus != OpgaveStatusTypes.Done || !_isAllLinesOk)
							{
								// When this condition is true, at least one of the two checks
								// failed. The three inner branches then cover each combination of
								// status and line state.
								if (iStatus != OpgaveStatusTypes.Done && _isAllLinesOk)
								{
									// No is the fallback, so anything other than an explicit Yes
									// from the dialog counts as refusal.
									var dialogResult = DialogResult.No;
									dialogResult =
										MessageBox.Show("Opgave skal have status \"Færdig\" for at kunne afsluttes. " + Environment.NewLine +
														Environment.NewLine +
														"Ønsker du at ændre status til \"Færdig\" og derefter forsætte med" + Environment.NewLine +
														"\"Afslut opgave\" ??", "www.landaro.dk",
											MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
									// On Yes, Done is written back into the combo and iStatus is
									// re-read from it. The submit_changes call below then stores
									// Done with the header.
									if (dialogResult == DialogResult.Yes)
									{
										Cb_wo_status.Value = (int)OpgaveStatusTypes.Done;
										iStatus = (OpgaveStatusTypes)Cb_wo_status.Value;
									}
									else
										okToInvoice = false;
								}
								else if (iStatus == OpgaveStatusTypes.Done && !_isAllLinesOk)
								{
									// The status is already Done but some line is not finished, so
									// no status change can help. The user must fix the lines
									// first.
									MessageBox.Show(
										"Alle linjerne skal være afsluttet korrekt før at opgaven kan afsluttes og overføres til faktura!",
										"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									// Clearing okToInvoice here still lets submit_changes and the
									// header total recalculation run below.
									okToInvoice = false;
								}
								else if (iStatus != OpgaveStatusTypes.Done && !_isAllLinesOk)
								{
									// Both conditions fail, so no offer to change the status is
									// made. Changing the status alone would not satisfy the line
									// check.
									MessageBox.Show(
										"Opgave skal have status færdig, samt alle linjer skal være afsluttede," + "\n" +
										"før den kan afsluttes og overføres til faktura!",
										"www.landaro.dk",
										MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									// As in the other refusals, the order stays open with its
									// current status.
									okToInvoice = false;
								}
							}
						}


						#region update og indlæs værdier 1

						// The header is saved first, so the data read back from the TMP tables
						// below matches what is on screen.
						submit_changes(wo_detail);
						// Header totals are recalculated only when exactly one row is active and
						// selected in the work order list.
						if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
						{
							// Calc_and_upd_header_total is skipped when several rows are selected
							// or none is active. The totals shown on the form then stay as they
							// were.
							Calc_and_upd_header_total();
						}
						#endregion update og indlæs værdier 1


						#region fakturering

						// False only after a project status or line refusal above. Customer orders
						// always reach the invoice-line validation.
						if (okToInvoice)
						{
							// The prompt is only built when the invoice lines pass validation. If
							// they fail, the method ends silently.
							if (Validate_InvoiceLines())
							{
								#region local Variables´

								// param1 receives the new invoice number through the out argument
								// of create_invoice_from_module. It stays 0 on project paths and
								// whenever no invoice is created, which picks the plain message
								// instead of the desktop alert at the end.
								var param1 = 0; //rekv nr
								// canInvoice means the close may be completed. It is also set true
								// for project transfers and for closes without an invoice, and
								// only when it is true are the header and tabs updated.
								var canInvoice = false;
								// dtWoHead and dtWoLinjer are filled from the TMP tables below.
								// dtWoHead is read again after the prompt's changes are saved.
								var dtWoHead = new DataTable();
								var dtWoLinjer = new DataTable();
								var from_wo_no = 0;
								var from_invoice_type = 0;
								try
								{
									// The names are swapped relative to their content. from_wo_no
									// holds the voucher type index, and from_invoice_type holds
									// the order number from tbBilagsNr. A non-numeric number falls
									// back to 0.
									from_wo_no = cbBilagsType.SelectedIndex;
									// Convert.ToInt32 throws on empty or non-numeric text, and the
									// catch below then uses 0. The value appears in every message,
									// in the "Ref. Opgave" text and in the assembly lookups keyed
									// by order number.
									from_invoice_type = Convert.ToInt32(tbBilagsNr.Text);
								}
								catch
								{
									// The voucher type index is read again because the assignment
									// in the try block may not have run before the exception.
									from_wo_no = cbBilagsType.SelectedIndex;
									from_invoice_type = 0;
								}
								// from_bundle_id is the header Id. It keys every TMP table read,
								// the archive move and the deletes below.
								var from_bundle_id = current_wo_tmp_header.Id;

								#region local Variables gammel data

								// Remove_tmp_line runs a second time, after submit_changes and the
								// total recalculation, before the TMP tables are read for the
								// prompt.
								Remove_tmp_line(); //fjern tmp linjer på blanke linjer

								string tmp_txt_kundeNr;
								string tmp_txt_bilagsNr;
								// The customer number and voucher number come from the cached
								// header object, not from the form controls. They are the values
								// last saved by submit_changes.
								tmp_txt_kundeNr = current_wo_tmp_header.FakKundeNr;
								tmp_txt_bilagsNr = Convert.ToString(current_wo_tmp_header.BilagsNr);

								#endregion local Variables gammel data

								#endregion  local Variables´


								#region Hent Instance to opgave afslutning view

								// The prompt is told whether lines go to a project or an invoice,
								// which project, and the customer and order numbers.
								var landaroView = new OpgavePrompt(createInProject, projektNr, tmp_txt_kundeNr, tmp_txt_bilagsNr);

								#endregion


								#region save oplysninger og check for linjer der skal med i faktura og text for faktura

								// The prompt starts with the work date and its derived due date.
								// If the due-date lookup fails, the field keeps its default.
								landaroView.cbBilagsDato.Value = GlobalVar.WorkDate;
								try
								{
									// The payment term's "Nr" cell and the work date feed
									// GetdueDate. The result is only a default, because it is
									// recomputed from the prompt's values after OK.
									landaroView.cbForfald.Value=GlobalFunctionsFunc.GetdueDate((int)this.cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);
								}
								catch
								{
								}
								// The exchange-rate label is passed through unchanged. The
								// prompt's payment combo is bound to the same list_payments
								// source.
								landaroView.kurs_label = kurs_label;
								landaroView.cbBetaling.DataSource = list_payments;
								landaroView.cbBetaling.DisplayMember = "Tekst";
								// Binding with Tekst as display and Nr as value lets the prompt's
								// combo take this form's cbBetaling.Value directly. After OK that
								// value is copied back to cbBetaling.
								landaroView.cbBetaling.ValueMember = "Nr";
								landaroView.cbBetaling.Value = cbBetaling.Value;
								// The three task texts are copied into the prompt so the user can
								// edit them there. They are copied back and saved after OK.
								landaroView.tbOpgBeskrivelse.Text = tbOpgBeskrivelse.Text;
								landaroView.tbOpgLoesning.Text = tbOpgLoesning.Text;
								landaroView.tbOpgInternTxt.Text = tbOpgInternTxt.Text;

								// Three reads are made. The header, all lines (dtWoLinjer), and
								// the lines flagged for invoicing (dtOpgLinjer, the false
								// overload). The difference between dtWoLinjer and dtOpgLinjer
								// drives the "x af y" count below.
								using (var db = new db_conn(this.Name))
								{
									// The header read returns a table. The booking branches below
									// test its row count: exactly one row is required, zero rows
									// means a missing header, and more rows lead to the "fejl"
									// message.
									dtWoHead = db_work_order_func.get_OPGHVD_TMP_by_id(from_bundle_id, db.da);
									dtWoLinjer = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(from_bundle_id, db.da);

									// This replaces the empty dtOpgLinjer created at the top of
									// the method. From here on it holds only the lines flagged for
									// invoicing.
									dtOpgLinjer = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(from_bundle_id, false, db.da);
								}

								var lineTotal = 0.00m;
								// The totals come from the displayed text. Unparseable text reads
								// as 0, which sends the order into the zero-total branches below.
								decimal.TryParse(tbSubtotal.Text, out lineTotal);

								var lineTotalRest = 0.00m;
								// lineTotalRest is only compared with lineTotal. When the two
								// differ, the prompt shows the rest totals (tbSubtotalRest,
								// tbTotalRest) instead of the full ones.
								decimal.TryParse(tbSubtotalRest.Text, out lineTotalRest);

								// lineTotalIalt sums invSubtotal and lineTotalIaltRest sums
								// invIalt over earlier invoices of this order. Both are shown as
								// "a (b)" in the realised-amount label.
								var lineTotalIalt = 0.00m;
								var lineTotalIaltRest = 0.00m;
								// Amounts already invoiced from this order are summed only for
								// customer invoicing. For projects they stay 0.
								if (dt_Invoice_workorder.Rows.Count > 0 && !createInProject)
								{
									// Compute returns DBNull when every invSubtotal value is null.
									// Its text does not parse, so TryParse leaves 0.
									decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invSubtotal)", "").ToString(), out lineTotalIalt);
									decimal.TryParse(dt_Invoice_workorder.Compute("Sum(invIalt)", "").ToString(), out lineTotalIaltRest);
								}

								// The prompt defaults depend on the total and on whether there are
								// lines. A zero total with lines shows red, and the description
								// line is pre-checked. With no lines, the date and payment fields
								// are locked. A non-zero total enables everything.
								if (!createInProject)
								{
									// These branches cover each combination of lineTotal and the
									// line count for customer orders. Lines summing to zero still
									// enable date and payment, because an invoice can still be
									// created.
									if (lineTotal == 0 && grid_lines.Rows.Count > 0)
									{
										// Subtotal and remaining subtotal differ when part of the
										// order was already invoiced. In that case the remaining
										// amounts are shown.
										if (lineTotal != lineTotalRest)
											landaroView.lFakturaTotaler.Text = "Fakturatotaler (rest): " + tbSubtotalRest.Text + " + evt. Afgift (" + tbTotalRest.Text + ")";
										else
											landaroView.lFakturaTotaler.Text = "Fakturatotaler: " + tbSubtotal.Text + " + evt. Afgift (" + tbTotal.Text + ")";
										landaroView.lFakturaTotaler.ForeColor = Color.Red;
										// Trace: with lineTotalIalt 1234.5 and lineTotalIaltRest
										// 0, the "#,##0.00" format gives "1,234.50 (0.00)". The
										// group and decimal separators follow the current culture.
										landaroView.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + lineTotalIalt.ToString("#,##0.00") + " (" + lineTotalIaltRest.ToString("#,##0.00") + ")";
										landaroView.lFakturaTotalerIsDone.ForeColor = Color.Green;
										landaroView.tbOpgInfoToThisInvoiceTxt.Text = "";
										landaroView.tbOpgInfoToThisInvoiceTxt.Enabled = true;
										landaroView.cbOverforNulFaktura.Enabled = true;
										// The zero-transfer box starts unchecked. Because the
										// zero-total and one-header conditions hold here, that
										// default means the order closes without an invoice unless
										// the user ticks it.
										landaroView.cbOverforNulFaktura.Checked = false;
										landaroView.cbFiles.Enabled = true;
										landaroView.cbFiles.Checked = false;
										landaroView.cbBeskrivelse.Enabled = true;
										// Only this zero-total-with-lines case pre-checks the
										// description line. The other customer cases leave it
										// unchecked.
										landaroView.cbBeskrivelse.Checked = true;
										landaroView.cbOpgaveNo.Enabled = true;
										landaroView.cbOpgaveNo.Checked = false;

										landaroView.cbBilagsDato.Enabled = true;
										landaroView.cbBetaling.Enabled = true;
										landaroView.cbForfald.Enabled = true;
										// Archive is pre-checked in every branch. The Final and
										// EndInvoice paths act on it after a successful close, and
										// the project path under InvoicePayment does too.
										landaroView.cbOpgaveAkiver.Checked = true;
									}
									else if (lineTotal == 0 && grid_lines.Rows.Count == 0)
									{
										// No lines and a zero total: the prompt warns that the
										// order closes without an invoice.
										landaroView.lFakturaTotaler.Text = "Ingen linjer! Opgave afsluttes, ingen Faktura oprettes?";
										landaroView.lFakturaTotaler.ForeColor = Color.Blue;
										landaroView.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + lineTotalIalt.ToString("#,##0.00") + " (" + lineTotalIaltRest.ToString("#,##0.00") + ")";
										landaroView.lFakturaTotalerIsDone.ForeColor = Color.Green;
										landaroView.tbOpgInfoToThisInvoiceTxt.Text = "";
										landaroView.tbOpgInfoToThisInvoiceTxt.Enabled = true;
										landaroView.cbOverforNulFaktura.Enabled = true;
										landaroView.cbOverforNulFaktura.Checked = false;
										landaroView.cbBeskrivelse.Enabled = true;
										landaroView.cbBeskrivelse.Checked = false;
										landaroView.cbFiles.Enabled = true;
										landaroView.cbFiles.Checked = false;
										landaroView.cbOpgaveNo.Enabled = true;
										landaroView.cbOpgaveNo.Checked = false;

										// Date, payment and due date are locked because no invoice
										// is created from an order with no lines. Their current
										// values are still copied back to the form after OK.
										landaroView.cbBilagsDato.Enabled = false;
										landaroView.cbBetaling.Enabled = false;
										landaroView.cbForfald.Enabled = false;
										landaroView.cbOpgaveAkiver.Checked = true;
									}
									else if (lineTotal != 0)
									{
										// A non-zero total picks the rest label when part of the
										// order was already invoiced, the same way as the
										// zero-total branch above.
										if (lineTotal != lineTotalRest)
											landaroView.lFakturaTotaler.Text = "Fakturatotaler (rest): " + tbSubtotalRest.Text + " + evt. Afgift (" + tbTotalRest.Text + ")" ;
										else
											landaroView.lFakturaTotaler.Text = "Fakturatotaler: " + tbSubtotal.Text + " + evt. Afgift (" + tbTotal.Text + ")";
										// Blue marks a normal non-zero invoice. Red above flags a
										// zero total that still has lines.
										landaroView.lFakturaTotaler.ForeColor = Color.Blue;
										landaroView.lFakturaTotalerIsDone.Text = "Realiseret Faktura beløb: " + lineTotalIalt.ToString("#,##0.00") + " (" + lineTotalIaltRest.ToString("#,##0.00") + ")";
										landaroView.lFakturaTotalerIsDone.ForeColor = Color.Green;
										landaroView.tbOpgInfoToThisInvoiceTxt.Text = "";
										landaroView.tbOpgInfoToThisInvoiceTxt.Enabled = true;
										landaroView.cbOverforNulFaktura.Enabled = true;
										landaroView.cbOverforNulFaktura.Checked = false;
										landaroView.cbFiles.Enabled = true;
										landaroView.cbFiles.Checked = false;
										landaroView.cbBeskrivelse.Enabled = true;
										// The description line starts unchecked for non-zero
										// totals. The user must tick it to add the "Ref. Opgave"
										// text line.
										landaroView.cbBeskrivelse.Checked = false;
										landaroView.cbOpgaveNo.Enabled = true;
										landaroView.cbOpgaveNo.Checked = false;

										landaroView.cbBilagsDato.Enabled = true;
										landaroView.cbBetaling.Enabled = true;
										landaroView.cbForfald.Enabled = true;
										landaroView.cbOpgaveAkiver.Checked = true;
									}
								}
								else if (createInProject)
								{
									// For projects, date, payment and due date are never editable
									// because no invoice is created. The zero-transfer checkbox is
									// relabelled to mean transferring zero-value lines.
									landaroView.cb_assembly_lines.Enabled = true;
									// These branches mirror the customer ones, but the labels
									// speak of the task and the project, and no realised-invoice
									// text is shown.
									if (lineTotal == 0 && grid_lines.Rows.Count > 0)
									{
										landaroView.label1.Text = "Opgaveoplysninger Dato og betaling";
										landaroView.label3.Text = "Opgaveoplysninger til projekt";

										// Project totals show the subtotal with the total in
										// parentheses. There is no rest variant, because
										// lineTotalIalt stays 0 for projects.
										landaroView.lFakturaTotaler.Text = "Opgavetotaler: " + tbSubtotal.Text + " (" + tbTotal.Text + ")";
										landaroView.lFakturaTotaler.ForeColor = Color.Red;
										landaroView.lFakturaTotalerIsDone.Text = "";
										landaroView.tbOpgInfoToThisInvoiceTxt.Text = "";
										// The extra invoice text is disabled here. sInvoiceInfoTxt
										// is only passed to create_invoice_from_module, which
										// project paths do not call.
										landaroView.tbOpgInfoToThisInvoiceTxt.Enabled = false;
										landaroView.cbOverforNulFaktura.Text = "Overfør linjer som giver NUL";
										landaroView.cbOverforNulFaktura.Enabled = true;
										// Pre-checked so that zero-value lines are transferred to
										// the project unless the user unticks the box. Unticking
										// closes the order without a transfer.
										landaroView.cbOverforNulFaktura.Checked = true;
										// Files are disabled because attachments are linked
										// through param1, which only invoice creation sets. The
										// project branches never read cbFiles.
										landaroView.cbFiles.Enabled = false;
										landaroView.cbFiles.Checked = false;
										landaroView.cbBeskrivelse.Enabled = true;
										landaroView.cbBeskrivelse.Checked = true;
										landaroView.cbOpgaveNo.Enabled = true;
										// Project zero-total orders pre-check both the description
										// line and the order-number prefix.
										landaroView.cbOpgaveNo.Checked = true;

										landaroView.cbBilagsDato.Enabled = false;
										landaroView.cbBetaling.Enabled = false;
										landaroView.cbForfald.Enabled = false;
										landaroView.cbOpgaveAkiver.Checked = true;
									}
									else if (lineTotal == 0 && grid_lines.Rows.Count == 0)
									{
										landaroView.label1.Text = "Opgaveoplysninger Dato og betaling";
										landaroView.label3.Text = "Opgaveoplysninger til projekt";

										// With no lines the order is closed without any transfer.
										// The order number box is also disabled in this case.
										landaroView.lFakturaTotaler.Text = "Ingen linjer! Opgave afsluttes, ingen linjer overføres til projekt?";
										landaroView.lFakturaTotaler.ForeColor = Color.Blue;
										landaroView.tbOpgInfoToThisInvoiceTxt.Text = "";
										landaroView.tbOpgInfoToThisInvoiceTxt.Enabled = false;
										landaroView.cbOverforNulFaktura.Text = "Overfør linjer som giver NUL";
										landaroView.cbOverforNulFaktura.Enabled = true;
										landaroView.cbOverforNulFaktura.Checked = false;
										landaroView.cbBeskrivelse.Enabled = true;
										landaroView.cbBeskrivelse.Checked = false;
										landaroView.cbFiles.Enabled = false;
										landaroView.cbFiles.Checked = false;
										// Without lines there is no description line to prefix, so
										// the order-number box is disabled and unchecked.
										landaroView.cbOpgaveNo.Enabled = false;
										landaroView.cbOpgaveNo.Checked = false;
										landaroView.cbBilagsDato.Enabled = false;
										landaroView.cbBetaling.Enabled = false;
										landaroView.cbForfald.Enabled = false;
										landaroView.cbOpgaveAkiver.Checked = true;
									}
									else if (lineTotal != 0)
									{
										landaroView.label1.Text = "Opgaveoplysninger Dato og betaling";
										landaroView.label3.Text = "Opgaveoplysninger til projekt";

										// A non-zero project total shows blue and enables files
										// and the info text, but date and payment stay locked as
										// in the other project cases.
										landaroView.lFakturaTotaler.Text = "Opgavetotaler: " + tbSubtotal.Text + " (" + tbTotal.Text + ")";
										landaroView.lFakturaTotaler.ForeColor = Color.Blue;
										landaroView.tbOpgInfoToThisInvoiceTxt.Text = "";
										// This branch enables the info text for projects. It is
										// only passed to create_invoice_from_module, which the
										// project branches do not call.
										landaroView.tbOpgInfoToThisInvoiceTxt.Enabled = true;
										landaroView.cbOverforNulFaktura.Text = "Overfør linjer som giver NUL";
										landaroView.cbOverforNulFaktura.Enabled = true;
										landaroView.cbOverforNulFaktura.Checked = false;
										landaroView.cbFiles.Enabled = true;
										landaroView.cbFiles.Checked = false;
										landaroView.cbBeskrivelse.Enabled = true;
										landaroView.cbBeskrivelse.Checked = false;
										landaroView.cbOpgaveNo.Enabled = true;
										landaroView.cbOpgaveNo.Checked = false;

										landaroView.cbBilagsDato.Enabled = false;
										landaroView.cbBetaling.Enabled = false;
										landaroView.cbForfald.Enabled = false;
										landaroView.cbOpgaveAkiver.Checked = true;
									}
								}

								// The title uses from_invoice_type, which holds the number from
								// tbBilagsNr.
								landaroView.Text = "Opgaveafslutning " + from_invoice_type;
								// The prompt receives copies, so edits or selections made in it do
								// not touch the local tables read above.
								landaroView._dtOpgLinjer = dtOpgLinjer.Copy();
								landaroView._dtOpgHvd = dtWoHead.Copy();
								// A null list_project_types leaves _dtOpgTypes untouched.
								// Otherwise the ProjTaskType list is converted to a DataTable for
								// the prompt.
								if (list_project_types != null) landaroView._dtOpgTypes = ListConverter.ListConverter_ToDataTable<ProjTaskType>(list_project_types);
								if (!createInProject)
								{

									// Trace: 3 lines flagged out of 5 on the order gives "Linjer
									// til faktura: 3 af 5".
									landaroView.lCountRowsToInvoice.Text = "Linjer til faktura: " + dtOpgLinjer.Rows.Count + " af " + dtWoLinjer.Rows.Count;
								}
								else if (createInProject)
								{
									// Project transfer shows only the flagged count, although the
									// project branches below send dtWoLinjer (all lines) rather
									// than this subset.
									landaroView.lCountRowsToInvoice.Text = "Linjer til projekt: " + dtOpgLinjer.Rows.Count;
								}
								#endregion save oplysninger og check for linjer der skal med i faktura og text for faktura

								// ShowDialog blocks until the prompt closes. The prompt's controls
								// stay readable afterwards, because it is disposed only at the end
								// of this block.
								var dialogResult = landaroView.ShowDialog();
								// Any result other than OK skips to the Dispose call. By then the
								// header has already been saved twice by submit_changes, but
								// nothing has been invoiced or transferred.
								if (dialogResult == DialogResult.OK)
								{
									// dialogResult2 is always Yes, so the block runs whenever the
									// prompt returns OK.
									var dialogResult2 = DialogResult.Yes;
									if (dialogResult2 == DialogResult.Yes)
									{
										#region  opret faktura

										// The wait cursor and wait form stay up until one of the
										// CloseWaitForm calls below. The cursor is reset after the
										// type branches.
										Cursor.Current = Cursors.WaitCursor;
										/*----- Start WaitForm -----*/
										_runWaitForm = new CWaitFormSmall();
										_runWaitForm.Show();
										_runWaitForm.Apptext(Application.ProductName, "Version" + ": " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
										_runWaitForm.settext1("Afslutter Arbejdsordre.", 200);

										// Values confirmed in the prompt are copied back onto the
										// form. The due date is then recomputed from the chosen
										// payment term and date, and the delivery date is set to
										// the voucher date before saving.
										cbBilagsDato.Value = landaroView.cbBilagsDato.Value;
										// cbBetaling takes the value chosen in the prompt, and its
										// SelectedRow then feeds the due date on the next lines.
										cbBetaling.Value = landaroView.cbBetaling.Value;
										tbOpgBeskrivelse.Text = landaroView.tbOpgBeskrivelse.Text;
										tbOpgLoesning.Text = landaroView.tbOpgLoesning.Text;
										tbOpgInternTxt.Text = landaroView.tbOpgInternTxt.Text;
										// DateTime.Parse throws if cbBilagsDato.Text is not a
										// valid date. Nothing here catches that.
										cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)this.cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
										// The delivery date is set equal to the voucher date
										// chosen in the prompt.
										cbLevDato.Value = cbBilagsDato.Value;


										// This second save stores the prompt's edits, so the
										// header re-read just below reflects them.
										submit_changes(wo_detail);

										using (var db = new db_conn(this.Name))
										{
											// The header is re-read after saving, so texts and
											// dates edited in the prompt reach the invoice.
											dtWoHead = db_work_order_func.get_OPGHVD_TMP_by_id(from_bundle_id, db.da);
										}

										#region akser og final data valg

										// cbBeskrivelse controls whether a description text line
										// is added. cbOpgaveNo controls whether that line is
										// prefixed with the order number.
										var bCheckOpgavenr = landaroView.cbBeskrivelse.Checked;
										var bCheckOpgavenummer = landaroView.cbOpgaveNo.Checked;
										// The archive choice is read now but only acted on in the
										// Final, EndInvoice and project InvoicePayment paths after
										// a successful close.
										var bMarkWorkOrdreToArcive = landaroView.cbOpgaveAkiver.Checked;
										var iInvoiceType = 0;
										// A failed parse leaves 0. The cast result is stored in
										// the _ProjectInvoiceType field, which the branches below
										// test against Undefined, InvoicePayment, Final and
										// EndInvoice.
										int.TryParse((landaroView.cbInvoiceType.Value).ToString(), out iInvoiceType);
										_ProjectInvoiceType = (ProjectInvoiceType)iInvoiceType;

										var bOverforNulFaktura = true;
										// The zero-transfer checkbox only counts when the total is
										// 0, there is exactly one header, and there are lines. In
										// every other case the lines are always transferred.
										if (lineTotal == 0.00m && dtWoHead.Rows.Count == 1 && dtOpgLinjer.Rows.Count > 0)
										{
											// Trace: total 0.00, one header row, 4 flagged lines,
											// box unticked: bOverforNulFaktura is false, so the
											// order is closed without creating an invoice or
											// project lines.
											bOverforNulFaktura = landaroView.cbOverforNulFaktura.Checked;
										}
										else
										{
											bOverforNulFaktura = true;
										}
										// The info text is only used as an argument to
										// create_invoice_from_module.
										var sInvoiceInfoTxt = landaroView.tbOpgInfoToThisInvoiceTxt.Text;

										#endregion akser

										// Reset to false so that only a branch below can allow the
										// close. Paths that never set it leave the order open.
										canInvoice = false;
										var bHasProjektType = false;
										// An undefined invoice type asks the user. Yes means
										// Final, and No aborts everything after the wait form was
										// opened.
										if (_ProjectInvoiceType == ProjectInvoiceType.Undefined)
										{
											// Yes turns an undefined type into Final, so the Final
											// branch handles it.
											if (MessageBoxLandaro.Show("Fakturatype!", "Faktura type ikke valgt!\n\nVil du fortsætte?\nVed JA, sættes fakturatype til [Slutfaktura]\nVed NEJ, afbrydes denne handling!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
											{
												bHasProjektType = true;
												_ProjectInvoiceType = ProjectInvoiceType.Final;
											}
											else
											{
												// On No, the wait form is closed here, because no
												// type branch runs. The cursor is reset and the
												// prompt disposed further down, and the order stays
												// open with the saved header.
												bHasProjektType = false;
												_runWaitForm.CloseWaitForm(200);
												_runWaitForm.Dispose();
											}
										}
										else
										{
											// Any defined type, including one outside the three
											// branches below, sets the flag.
											bHasProjektType = true;
										}
										if (bHasProjektType)
										{
											#region valg af fakturabeløb

											// dtOpgInvoiceLines is the set of order lines finally
											// sent to invoice creation. Branches fill it from the
											// flagged lines, clear it, or replace it with merged
											// lines.
											var dtOpgInvoiceLines = new DataTable();
											// InvoicePayment covers customer invoicing and project
											// transfer. Final covers customer invoicing only, and
											// EndInvoice covers project transfer only.
											if (_ProjectInvoiceType == ProjectInvoiceType.InvoicePayment)
											{
												var iAmtType = 0;
												// The amount type picks how the invoice lines are
												// built: order lines, a typed amount, or an open
												// zero invoice. A failed parse gives 0.
												int.TryParse((landaroView.cbInvoiceAmountType.Value).ToString(), out iAmtType);
												var projInvoiceAmountType = ProjektInvoiceAmountType.Undefined;
												projInvoiceAmountType = (ProjektInvoiceAmountType)iAmtType;

												var iLineType = 0;
												// The line type only matters for
												// SelectedAdvancedPayment, where it decides item or
												// account booking and the default text source.
												int.TryParse((landaroView.cbLineItemType.Value).ToString(), out iLineType);
												var projInvoiceLineType = ProjectInvoiceLineType.Undefined;
												projInvoiceLineType = (ProjectInvoiceLineType)iLineType;

												var bAmount = 00.00m;
												// A typed amount is only used for
												// SelectedAdvancedPayment. It is parsed again where
												// the invoice line is built.
												if (projInvoiceAmountType == ProjektInvoiceAmountType.SelectedAdvancedPayment)
												{
													bAmount = 00.00m;
													// A non-numeric amount leaves bAmount at 0. This
													// makes the SelectedAdvancedPayment branch create no
													// invoice.
													decimal.TryParse((landaroView.tbAmountTastInvoice.Value).ToString(), out bAmount);
												}

												// Customer invoicing path. The project transfer for
												// the same type is in the else branch further down.
												if (!createInProject)
												{
													// This requires exactly one header and at least one
													// invoiceable line. If bOverforNulFaktura is false,
													// the order closes without any invoice being
													// created.
													if (dtWoHead.Rows.Count == 1 && dtOpgLinjer.Rows.Count > 0 && bOverforNulFaktura)
													{
														// canInvoice is reset at the start of the transfer.
														// Only a committed transaction or the open
														// zero-invoice case turns it true.
														canInvoice = false;
														// The wait form text is updated in place. The form
														// stays open until the CloseWaitForm call after this
														// if-chain.
														_runWaitForm.settext1("Opretter Arbejdsordre faktura.", 200);
														#region try overfør linjer

														try
														{
															var bundleRabatPct = 0.00m;
															// The bundle discount is taken from the header and
															// passed to invoice creation. Blank or invalid text
															// reads as 0.
															decimal.TryParse(dtWoHead.Rows[0]["BundRabatPct"].ToString(), out bundleRabatPct);

															// dtAfslutNy holds extra lines (description or typed
															// amount) that are passed separately from the order
															// lines. Clear guarantees it starts empty.
															var dtAfslutNy = GlobalFunctionsFunc.CreateFakturaLineDataTable();
															dtAfslutNy.Clear();
															// The description text line is skipped for open
															// zero-amount invoices and when the header
															// description is empty. Price 0 keeps it out of the
															// totals.
															if (bCheckOpgavenr)
															{
																if (projInvoiceAmountType != ProjektInvoiceAmountType.OpenNullAmountInvoice)
																{
																	var row = dtAfslutNy.NewRow();
																	row["VareNr"] = "";
																	row["LineType"] = 0;
																	if (dtWoHead.Rows[0]["OpgBeskrivelse"].ToString() != "")
																	{
																		if (bCheckOpgavenummer)
																		{
																			// Trace: order 1234 with description "Replace pump"
																			// gives Tekst "Ref. Opgave: 1234", a newline, then
																			// "Replace pump".
																			row["Tekst"] = "Ref. Opgave: " + from_invoice_type + Environment.NewLine + dtWoHead.Rows[0]["OpgBeskrivelse"];
																		}
																		else if (!bCheckOpgavenummer)
																		{
																			row["Tekst"] = dtWoHead.Rows[0]["OpgBeskrivelse"];
																		}
																		row["Antal"] = 1;
																		row["Pris"] = 0.00m;
																		row["RabatPct"] = 0.00m;
																		row["avance"] = 0.00m;
																		row["list_price"] = 0.00m;
																		row["note"] = "";
																		// came_from "AO" and time_entry_id 0 are written on
																		// each extra line built in this method.
																		row["came_from"] = "AO";
																		row["time_entry_id"] = 0;
																		dtAfslutNy.Rows.Add(row);
																		// AcceptChanges marks the row unchanged before the
																		// table is handed to invoice creation.
																		dtAfslutNy.AcceptChanges();
																	}
																}
															}

															// Set true by the branches that have something to
															// send. When it stays false, no transaction is
															// started and canInvoice ends false.
															var bRun_create_invoice_from_module = false;
															// Undefined and OneAdvancedPayment both invoice the
															// order lines. OneAdvancedPayment then keeps only
															// the lines the user ticked in the prompt.
															if (projInvoiceAmountType == ProjektInvoiceAmountType.Undefined || projInvoiceAmountType == ProjektInvoiceAmountType.OneAdvancedPayment)
															{
																// dtWoLinjer now holds the flagged subset. The same
																// table is later passed to mark_work_order_lines and
																// the inventory update, so only these lines are
																// marked invoiced.
																dtWoLinjer = dtOpgLinjer.Copy();

																if (projInvoiceAmountType == ProjektInvoiceAmountType.OneAdvancedPayment)
																{
																	var dtP = new DataTable();
																	// The prompt's marked table carries an is_selected
																	// column per line, in the same order as dtOpgLinjer.
																	dtP = landaroView._dtOpgLinjerMarked.Copy();

																	var iRow = -1;
																	// This relies on _dtOpgLinjerMarked having the same
																	// row order and count as dtOpgLinjer. Each index is
																	// deleted in place, and AcceptChanges then removes
																	// the deleted rows together.
																	foreach (DataRow rP in dtP.Rows)
																	{
																		iRow++;

																		var bsel = false;
																		// A missing or non-boolean is_selected value parses
																		// as false, so that line is dropped from the
																		// invoice.
																		bool.TryParse(rP["is_selected"].ToString(), out bsel);
																		if (!bsel)
																		{
																			// Rows marked Deleted keep their index until
																			// AcceptChanges, so iRow still lines up with dtP for
																			// the later rows.
																			dtWoLinjer.Rows[iRow].Delete();
																		}
																	}
																	dtWoLinjer.AcceptChanges();
																}
																// The copy lets the assembly merge below rebuild
																// dtOpgInvoiceLines while dtWoLinjer keeps the
																// unmerged lines for marking and inventory.
																dtOpgInvoiceLines = dtWoLinjer.Copy();
																// Assembly mode merges matching lines into one per
																// assembly row. The result contains only lines that
																// match an assembly row, and the first match carries
																// the summed quantity. For example, quantities 2 and
																// 3 become one line with quantity 5.
																if (landaroView.cb_assembly_lines.Checked)
																{
																	// The assembly rows are looked up by the header Id
																	// (from_bundle_id). The project variant further down
																	// uses the order number instead.
																	var set_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines(0, from_bundle_id);
																	if (set_assembly_lines.Rows.Count > 0)
																	{
																		// Clone copies only the schema, so the merged table
																		// starts empty and collects one line per matching
																		// priced assembly row.
																		var dtOpgInvoiceLines_assembly = dtOpgInvoiceLines.Clone();
																		foreach (var dra in set_assembly_lines.Rows.OfType<DataRow>())
																		{
																			// Assembly rows without a price are skipped. Their
																			// lines are therefore dropped from the invoice set.
																			if (!(dra["Pris"] == DBNull.Value))
																			{
																				// The view is rebuilt over the unmerged lines for
																				// each assembly row.
																				var dv = new DataView(dtOpgInvoiceLines);
																				// The match is on item, text, price, discount,
																				// location, dimension and delivery number. An empty
																				// location or dimension also matches null values,
																				// and quotes are doubled for the RowFilter syntax.
																				var sFilter = "(VareNr = '" + dra["VareNr"].ToString().Replace("'", "''") + "') AND " +
																					"(Betegnelse = '" + dra["Betegnelse"].ToString().Replace("'", "''") + "') AND " +
																					"(Pris = '" + dra["Pris"] + "') AND " +
																					"(RabatPct = '" + dra["RabatPct"] + "') AND " +
																					(string.IsNullOrEmpty(System.Convert.ToString(dra["Lokation"])) ? "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "' OR Lokation IS NULL) " : "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
																					(string.IsNullOrEmpty(System.Convert.ToString(dra["Dim"])) ? "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "' OR Dim IS NULL) " : "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "') ") + "AND " +
																					"(EkspNr = '" + dra["EkspNr"].ToString().Replace("'", "''") + "')";
																				dv.RowFilter = sFilter;
																				// ToTable returns new rows, so writing Antal and
																				// prices into dtfLine below does not change
																				// dtOpgInvoiceLines.
																				var tableFilter = dv.ToTable();
																				var sumAlleLinjer = 0.00M;
																				foreach (DataRow dtfLine in tableFilter.Rows)
																				{
																					var decAntalLine = 0.00m;
																					decimal.TryParse(dtfLine["Antal"].ToString(), out decAntalLine);
																					sumAlleLinjer += decAntalLine;
																				}

																				// A group whose quantities sum to 0 adds nothing, so
																				// lines that cancel out vanish from the invoice.
																				if (sumAlleLinjer != 0)
																				{
																					// Only the first matching line survives, with the
																					// group's summed quantity. The remaining matches are
																					// not copied.
																					var bFirstLine = true;
																					foreach (DataRow dtfLine in tableFilter.Rows)
																					{
																						if (bFirstLine)
																						{
																							// Prices and purchase values are taken from the
																							// assembly row, not from the line, so the merged
																							// line uses the assembly's figures.
																							dtfLine["Antal"] = sumAlleLinjer;
																							var decVareKobspris = 0.00M;
																							decimal.TryParse(dra["VareKøbsPris"].ToString(), out decVareKobspris);
																							dtfLine["VareKøbsPris"] = decVareKobspris;
																							var decListeprisVare = 0.00M;
																							decimal.TryParse(dra["list_price"].ToString(), out decListeprisVare);
																							dtfLine["list_price"] = decListeprisVare;
																							var decPris = 0.00m;
																							decimal.TryParse(dra["Pris"].ToString(), out decPris);
																							var decRabat1Pct = 0.00m;
																							decimal.TryParse(dra["RabatPct"].ToString(), out decRabat1Pct);
																							var iMomsKode1 = 0;
																							// Parse failures in the VAT code, percentage or
																							// amount leave 0, which is then passed to
																							// calculate_line_total.
																							int.TryParse(dra["VareMomsKode"].ToString(), out iMomsKode1);
																							var decMomsPct1 = 0.00m;
																							decimal.TryParse(dra["MomsPct"].ToString(), out decMomsPct1);
																							var decMoms1 = 0.00m;
																							decimal.TryParse(dra["Moms"].ToString(), out decMoms1);
																							// calculate_line_total returns the line total and
																							// updates the VAT amount through ref, which is then
																							// written to Moms.
																							dtfLine["ialt"] = calculate_line_total(sumAlleLinjer, decPris, decRabat1Pct, iMomsKode1, ref decMomsPct1, ref decMoms1);
																							dtfLine["Moms"] = decMoms1;
																							// If cal_avance_from is neither "cost_price" nor
																							// "list_price", the base stays 0 and the markup is
																							// set to 0.
																							var decVareKobspris3 = 0.00M;
																							// The markup base is the cost price or the list
																							// price, depending on the sales setting. Markup is
																							// (price / base - 1) * 100, so price 150 on base 100
																							// gives 50. A base of 0 gives markup 0.
																							if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") decVareKobspris3 = decVareKobspris;
																							else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") decVareKobspris3 = decListeprisVare;
																							if (decVareKobspris3 != 0) dtfLine["avance"] = ((decimal)(decPris / decVareKobspris3) - 1) * 100m;
																							else dtfLine["avance"] = 0;
																							// ItemArray copies the values into a new row of the
																							// merged table. The filtered row itself belongs to
																							// the temporary tableFilter.
																							dtOpgInvoiceLines_assembly.Rows.Add(dtfLine.ItemArray);
																							bFirstLine = false;
																						}
																					}
																				}
																			}
																		}
																		// With no assembly rows, this replacement never
																		// happens, and the flagged lines are invoiced
																		// unmerged.
																		dtOpgInvoiceLines = dtOpgInvoiceLines_assembly;
																	}
																}
																// Both Undefined and OneAdvancedPayment always
																// proceed to invoice creation, even when the merge
																// left no lines.
																bRun_create_invoice_from_module = true;
															}
															else if (projInvoiceAmountType == ProjektInvoiceAmountType.SelectedAdvancedPayment)
															{
																// A single line is created with the typed amount. It
																// is booked to an item or an account, and its text
																// defaults to the item or account name when left
																// blank. An amount of 0 or no selected item means no
																// invoice is created.
																decimal.TryParse((landaroView.tbAmountTastInvoice.Value).ToString(), out bAmount);
																// The combo's text is used as the item or account
																// number of the typed line.
																var sLineItem = landaroView.cbLineItem.Text;
																if (bAmount > 00.00m && sLineItem != "")
																{
																	// The order lines are emptied so that only the typed
																	// line in dtAfslutNy is invoiced. The Rows.Count
																	// test after invoice creation then skips marking the
																	// order lines.
																	dtOpgInvoiceLines.Clear();
																	var sText = landaroView.tbVareText.Text;
																	if (sText == "")
																	{
																		if (projInvoiceLineType == ProjectInvoiceLineType.AccountsNo)
																		{
																			// The default text is looked up by the combo's
																			// selected index, which assumes the combo rows line
																			// up with _dtFinans or _dtVare.
																			sText = landaroView._dtFinans.Rows[System.Convert.ToInt32(landaroView.cbLineItem.SelectedIndex)]["Beskrivelse"].ToString();
																		}
																		else if (projInvoiceLineType == ProjectInvoiceLineType.ItemNo)
																		{
																			sText = landaroView._dtVare.Rows[System.Convert.ToInt32(landaroView.cbLineItem.SelectedIndex)]["Navn"].ToString();
																		}
																	}

																	var rowTo = dtAfslutNy.NewRow();
																	rowTo["VareNr"] = sLineItem;
																	// Any line type other than ItemNo, including
																	// Undefined, books the line to an account.
																	rowTo["LineType"] = ((projInvoiceLineType == ProjectInvoiceLineType.ItemNo) ? (int)LineFromOrderType.Varenr : (int)LineFromOrderType.Konto);
																	rowTo["Tekst"] = sText;
																	// Trace: 5000 typed with an item selected gives one
																	// line of 1 × 5000 with no discount.
																	rowTo["Antal"] = 1.00m;
																	rowTo["Pris"] = bAmount;
																	rowTo["RabatPct"] = 0.00m;
																	rowTo["avance"] = 0.00m;
																	rowTo["list_price"] = 0.00m;
																	rowTo["note"] = "";
																	rowTo["came_from"] = "AO";
																	rowTo["time_entry_id"] = 0;
																	dtAfslutNy.Rows.Add(rowTo);
																	dtAfslutNy.AcceptChanges();

																	bRun_create_invoice_from_module = true;
																}
																else
																{
																	// A typed amount of 0 or less, or a blank item,
																	// stops invoice creation. canInvoice stays false and
																	// the order remains open.
																	bRun_create_invoice_from_module = false;
																}
															}
															else if (projInvoiceAmountType == ProjektInvoiceAmountType.OpenNullAmountInvoice)
															{
																// An open zero-amount invoice is created with no
																// order lines. Only dtAfslutNy rows, if any, are
																// sent.
																bRun_create_invoice_from_module = true;
																// This early true is overwritten by the result of
																// create_invoice_from_module below.
																canInvoice = true;
																dtOpgInvoiceLines.Clear();
															}

															// Service summary mode removes every line with
															// VareType "1". For each priced service row, it then
															// adds back the first line that matches on price,
															// discount and dimension.
															if (landaroView.cb_assembly_service_lines.Checked)
															{
																// Service rows are looked up by the order number
																// (from_invoice_type), unlike the assembly rows
																// above, which use the header Id.
																var set_assembly_lines = DBOpgavebilagFunc.Task_assembly_service_lines(0, from_invoice_type);
																if (set_assembly_lines.Rows.Count > 0)
																{
																	var dtWoLinjer_clone = dtOpgInvoiceLines.Copy();
																	// The loop only marks rows deleted. They are removed
																	// together by AcceptChanges after it.
																	var i = dtWoLinjer_clone.Rows.Count - 1;
																	while (i >= 0)
																	{
																		var ddr = dtWoLinjer_clone.Rows[i];
																		// VareType is compared as text, so any value whose
																		// text is not exactly "1" is kept.
																		if (ddr["VareType"].ToString() == "1")
																		{
																			ddr.Delete();
																		}

																		--i;
																	}
																	dtWoLinjer_clone.AcceptChanges();
																	foreach (DataRow dra in set_assembly_lines.Rows)
																	{
																		if (!(dra["Pris"] == DBNull.Value))
																		{
																			// The view runs over dtOpgInvoiceLines, which still
																			// contains the VareType "1" lines. Matches are
																			// therefore drawn from every line type.
																			var dv = new DataView(dtOpgInvoiceLines);
																			dv.RowFilter = "(Pris = '" + dra["Pris"] + "') " +
																				"AND (RabatPct = '" + dra["RabatPct"] + "') " +
																				"AND (Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "') ";
																			var dtWoLinjer_clone_join = dv.ToTable();
																			var sumAlleLinjer = 0.00m;
																			foreach (DataRow dtfLine in dtWoLinjer_clone_join.Rows)
																			{
																				var decAntalLine = 0.00m;
																				decimal.TryParse(dtfLine["Antal"].ToString(), out decAntalLine);
																				sumAlleLinjer += decAntalLine;
																			}

																			if (sumAlleLinjer != 0)
																			{
																				var bFirstLine = true;
																				foreach (DataRow dtfLine in dtWoLinjer_clone_join.Rows)
																				{
																					if (bFirstLine)
																					{
																						var iCount = 0;
																						// A missing or non-numeric count parses as 0, which
																						// takes the unchanged re-add branch.
																						int.TryParse(dra["count"].ToString(), out iCount);
																						// When several lines share a service row (count >
																						// 1), the first line is turned into one text line
																						// for the configured service product, using the
																						// prompt's text and the summed quantity. Otherwise
																						// the first line is added back unchanged.
																						if (iCount > 1)
																						{
																							dtfLine["LinieType"] = "1"; // typen 1 = tekst linje
																							// The service product number comes from the work
																							// order settings, and the text comes from the
																							// prompt's service-line box.
																							dtfLine["VareNr"] = Parameters.workorder_settings.wo_prompt_assembly_service_product;
																							dtfLine["Betegnelse"] = landaroView.tb_txt_service_line.Text;
																							dtfLine["Antal"] = sumAlleLinjer;
																							var decVareKobspris = 0.00M;
																							decimal.TryParse(dra["VareKøbsPris"].ToString(), out decVareKobspris);
																							dtfLine["VareKøbsPris"] = decVareKobspris;
																							var decListeprisVare = 0.00M;
																							decimal.TryParse(dra["list_price"].ToString(), out decListeprisVare);
																							dtfLine["list_price"] = decListeprisVare;
																							var decPris = 0.00m;
																							decimal.TryParse(dra["Pris"].ToString(), out decPris);
																							var decRabat1Pct = 0.00m;
																							decimal.TryParse(dra["RabatPct"].ToString(), out decRabat1Pct);
																							var iMomsKode1 = 0;
																							int.TryParse(dra["VareMomsKode"].ToString(), out iMomsKode1);
																							var decMomsPct1 = 0.00m;
																							decimal.TryParse(dra["MomsPct"].ToString(), out decMomsPct1);
																							var decMoms1 = 0.00m;
																							decimal.TryParse(dra["Moms"].ToString(), out decMoms1);
																							// Trace: summed quantity 6, price 100 and no
																							// discount pass 6, 100 and 0 to
																							// calculate_line_total, which returns the line total
																							// and updates decMoms1.
																							dtfLine["ialt"] = calculate_line_total(sumAlleLinjer, decPris, decRabat1Pct, iMomsKode1, ref decMomsPct1, ref decMoms1);
																							dtfLine["Moms"] = decMoms1;
																							var decVareKobspris3 = 0.00M;
																							if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") decVareKobspris3 = decVareKobspris;
																							else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") decVareKobspris3 = decListeprisVare;
																							if (decVareKobspris3 != 0) dtfLine["avance"] = ((decimal)(decPris / decVareKobspris3) - 1) * 100m;
																							else dtfLine["avance"] = 0;
																							// The rewritten line is added to the clone, which
																							// already lacks every VareType "1" line.
																							dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																						}
																						else
																						{
																							dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																						}
																						bFirstLine = false;
																					}
																				}
																			}
																		}
																	}
																	// The summary replaces the invoice lines only when
																	// service rows exist. Otherwise dtOpgInvoiceLines
																	// stays as built above.
																	dtOpgInvoiceLines = dtWoLinjer_clone;
																}
															}

															// SelectedAdvancedPayment with no amount or item is
															// the only case here that leaves this false.
															if (bRun_create_invoice_from_module)
															{
																Cursor.Current = Cursors.WaitCursor;
																// StartTracking opens the tracked transaction. Each
																// result branch below commits or rolls it back.
																SqlTracking.StartTracking();
																var fakturaLineNo = 0;
																var rOk1 = false;
																// The invoice is created inside a tracked
																// transaction that is committed or rolled back here.
																// param1 returns the new invoice number, and
																// fakturaLineNo returns the line number used for
																// inventory updates.
																rOk1 = module_functions.create_invoice_from_module(4, out param1,
																	dtWoHead, dtOpgInvoiceLines, dtAfslutNy, FakturaCreatedFrom.CreatedFromWorkOrder, from_invoice_type, bundleRabatPct,
																	(ProjectInvoiceType)_ProjectInvoiceType, sInvoiceInfoTxt, SqlConnectTranactionsType.Commit, DateTime.MinValue, out fakturaLineNo, true);
																if (rOk1)
																{
																	// When no order lines were invoiced (typed amount,
																	// open zero invoice or an empty merge), there is
																	// nothing to mark, so the transaction is committed
																	// directly.
																	if (dtOpgInvoiceLines.Rows.Count > 0)
																	{
																		var bMarkOk = false;
																		// The order lines are marked as invoiced inside the
																		// same transaction. If marking fails, the invoice is
																		// rolled back too.
																		bMarkOk = GlobalFunctionsFunc.mark_work_order_lines(dtWoLinjer);
																		if (bMarkOk)
																		{
																			// The commit happens only after both the invoice and
																			// the line marking succeeded.
																			SqlTracking.CommitTransAction();

																			using (var db = new db_conn(this.Name))
																			{
																				// Inventory is updated only after the commit, once
																				// from the new invoice lines and once from the order
																				// lines.
																				module_functions.update_inventory_from_inven_transactions(fakturaLineNo, "FAKLIN_TMP", db.da);
																				// The order lines feed the second inventory update.
																				// This uses the same dtWoLinjer table that was
																				// marked above.
																				module_functions.update_inventory_from_inven_transactions(dtWoLinjer, db.da);
																			}

																			canInvoice = true;
																		}
																		else
																		{
																			SqlTracking.RollBackTracking();
																			// A marking failure discards the invoice as well.
																			// canInvoice false leaves the order open.
																			canInvoice = false;
																		}
																	}
																	else
																	{
																		// This commit covers invoices with no order lines,
																		// for example a typed amount.
																		SqlTracking.CommitTransAction();
																		canInvoice = true;
																	}

																	//eventuelle vedhæft filer
																	if (canInvoice)
																	{
																		try
																		{
																			// Attachments are only copied when the user ticked
																			// files and picked at least one document in the
																			// prompt.
																			if (landaroView.cbFiles.Checked)
																			{
																				if (landaroView._dtDocumentsValg.Rows.Count > 0)
																				{
																					var doc1 = landaroView._dtDocumentsValg.Copy();
																					// doc2 is a second copy used for its schema.
																					// Clearing it leaves an empty table to build insert
																					// rows in.
																					var doc2 = doc1.Copy();

																					doc2.Clear();
																					// doc2 holds one row at a time. It is cleared before
																					// the loop, and index i is inserted immediately
																					// after each Add.
																					for (var i = 0; i < doc1.Rows.Count; i++)
																					{
																						var row = doc2.NewRow();
																						row["Company"] = doc1.Rows[i]["Company"];
																						// DocumentTypesId 0, FromSubModule 1 and FromLinkId
																						// param1 link each copied document to the new
																						// invoice. The content and file data come from the
																						// prompt's selection.
																						row["DocumentTypesId"] = 0;
																						row["DocumentData"] = doc1.Rows[i]["DocumentData"];
																						row["FromModule"] = doc1.Rows[i]["FromModule"];
																						row["FromSubModule"] = 1;
																						row["FromLinkId"] = param1;
																						row["KontoNr"] = doc1.Rows[i]["KontoNr"];
																						row["FileExtension"] = doc1.Rows[i]["FileExtension"];
																						row["FileName"] = doc1.Rows[i]["FileName"];
																						row["FileSize"] = doc1.Rows[i]["FileSize"];
																						row["Description"] = doc1.Rows[i]["Description"];
																						// The created and modified times are set to now for
																						// every copied document.
																						row["CreatedDate"] = DateTime.Now;
																						row["ModifiedDate"] = DateTime.Now;
																						row["CreatedBy"] = doc1.Rows[i]["CreatedBy"];
																						row["ModifiedBy"] = 0;
																						row["Locked"] = false;
																						row["LockedBy"] = doc1.Rows[i]["LockedBy"];

																						doc2.Rows.Add(row);
																						doc2.AcceptChanges();
																						// doc2 is never cleared inside the loop. After the
																						// Add it holds i + 1 rows and the newest is at index
																						// i, so the third document is inserted as row 2.
																						DbFunctionsAll.DoInsert(doc2, i, (int)CrudTypesDoInsert.InsertOnly, true);
																					}
																				}
																			}
																		}
																		catch
																		{
																		}
																	}
																}
																else
																{
																	// create_invoice_from_module returned false, so the
																	// tracked transaction is rolled back and the order
																	// stays open.
																	SqlTracking.RollBackTracking();
																	canInvoice = false;
																}
															}
															else
															{
																// Reached when nothing was built to send, for
																// example a SelectedAdvancedPayment with no amount.
																// No transaction was started.
																canInvoice = false;
															}
														}
														catch
														{
															// Any exception while building or creating the
															// invoice ends here with error_code 11. canInvoice
															// false keeps the order open.
															MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen!!",
																"www.landaro.dk error_code: 11", MessageBoxButtons.OK, MessageBoxIcon.Error);
															canInvoice = false;
														}

														#endregion try overfør linjer
													}
													else if (dtWoHead.Rows.Count == 1 && dtOpgLinjer.Rows.Count > 0 && !bOverforNulFaktura)
													{
														// The user left zero transfer unticked on a
														// zero-total order with lines, so it closes with no
														// invoice and param1 stays 0.
														canInvoice = true;
													}
													else if (dtWoHead.Rows.Count == 0)
													{
														// No header row came back from the TMP table, so
														// nothing can be invoiced.
														MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}
													else if (dtOpgLinjer.Rows.Count == 0)
													{
														//Ingen linjer på opgaven
														var dr = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?\nunden linjer på!",
															"Afslut opgave",
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

														if (dr == DialogResult.Yes)
														{
															canInvoice = true;
														}
														else
														{
															canInvoice = false;
														}
													}
													else
													{
														// By elimination this branch means more than one
														// header row with flagged lines present.
														MessageBox.Show("Opgave " + from_invoice_type + " fejl!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}



													#region Tile Afslut X wait
													// The wait form is closed on every path that reaches
													// this point.
													_runWaitForm.CloseWaitForm(200);
													// Dispose follows CloseWaitForm. A new wait form is
													// created for each close.
													_runWaitForm.Dispose();
													#endregion Tile Afslut X wait

													// Every branch above ends by setting canInvoice, and
													// only true continues to the header update and tab
													// reset.
													if (canInvoice)
													{
														#region Mark wo

														// Only the lock in the cached list is cleared. This
														// path does not change OpgStatus, so the order keeps
														// its current status.
														list_work_ordre_tmp.Where(wo => wo.Id == current_wo_tmp_header.Id).First().Locked = false;
														list_work_ordre_tmp.Where(wo => wo.Id == current_wo_tmp_header.Id).First().LockedBy = "";
														current_wo_tmp_header.Locked = false;
														current_wo_tmp_header.LockedBy = "";
														// The planned end date becomes today, and the
														// modified time and user are stamped before saving.
														current_wo_tmp_header.OpgPlanSlutDate = DateTime.Today;
														current_wo_tmp_header.m_date = DateTime.Now;
														current_wo_tmp_header.m_by = GlobalVar._CurrentUserId;
														// This saves the unlocked header. No archive move
														// follows on this path.
														submit_changes(wo_detail);
														#endregion Mark wo

														// The form returns to the list tab and disables
														// editing tabs. Closing is final, so no order stays
														// open for editing.
														if (mcTab.SelectedTab.Index == 1)
														{
															// Leaving the detail tab before the editing tabs are
															// disabled below keeps the form from showing a
															// disabled page.
															mcTab.SelectedTab = mcTab.Tabs[0];
															mcTab.ActiveTab = mcTab.Tabs[0];
														}
														if (tcThisBilag.SelectedTab.Index != 0)
														{
															// The inner document tabs are reset to the first
															// page as well.
															tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
															tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
														}

														// The first list is enabled and the second is
														// disabled in the toolbar. "book" is disabled to
														// prevent a second close.
														MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
														// Tab 0 is selected and activated again after the
														// toolbar change.
														mcTab.SelectedTab = mcTab.Tabs[0];
														mcTab.ActiveTab = mcTab.Tabs[0];
														mcTab.SelectedTab = mcTab.Tabs[0];
														mcTab.ActiveTab = mcTab.Tabs[0];

														if (!is_archive)
														{
															mcTab.Tabs[0].Enabled = true;
															// Tabs 1 to 3 are disabled until another order is
															// opened. This assumes at least four tabs.
															mcTab.Tabs[1].Enabled = false;
															mcTab.Tabs[2].Enabled = false;
															mcTab.Tabs[3].Enabled = false;
														}

														// The list is refreshed with the unlocked header.
														// The text argument identifies this call site.
														refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book", true);
														// A non-zero param1 means an invoice was created,
														// which is announced in a desktop alert. Otherwise a
														// plain message is shown.
														if (param1 > 0) MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Opgave " + from_invoice_type + " information!",
																"Ordre " + param1 + " er oprettet!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
														else
														{
															// Without an invoice number, a plain dialog confirms
															// the close instead.
															MessageBox.Show("Opgave " + from_invoice_type + " information!",
																"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
														}
														if (ultraDesktopAlert1.HasOpenWindows)
														{
															// Open desktop alerts are closed right after the
															// message.
															ultraDesktopAlert1.CloseAll();
														}
													}
												}
												else if (createInProject)
												{
													// The project transfer under InvoicePayment starts
													// closed. Only a committed
													// CreateProjectLinesFromModule or a user
													// confirmation sets it true.
													canInvoice = false;
													// Project transfer tests all lines (dtWoLinjer), not
													// the flagged invoice subset.
													if (dtWoHead.Rows.Count == 1 && dtWoLinjer.Rows.Count > 0 && bOverforNulFaktura)
													{
														// The wait form text switches to project-line
														// creation.
														_runWaitForm.settext1("Opretter Projetlinjer.", 200);
														#region try overfør linjer

														try
														{
															// The description line is built as in the invoice
															// branch, but without the open zero-invoice
															// exception.
															var dtAfslutNy = GlobalFunctionsFunc.CreateFakturaLineDataTable();
															dtAfslutNy.Clear();
															if (bCheckOpgavenr)
															{
																var row = dtAfslutNy.NewRow();
																row["VareNr"] = "";
																row["LineType"] = 0;
																if (dtWoHead.Rows[0]["OpgBeskrivelse"].ToString() != "")
																{
																	if (bCheckOpgavenummer)
																	{
																		row["Tekst"] = "Ref. Opgave: " + from_invoice_type +
																					   Environment.NewLine + dtWoHead.Rows[0]["OpgBeskrivelse"];
																	}
																	else if (!bCheckOpgavenummer)
																	{
																		row["Tekst"] = dtWoHead.Rows[0]["OpgBeskrivelse"];
																	}
																	row["Antal"] = 1;
																	row["Pris"] = 0.00m;
																	row["RabatPct"] = 0.00m;
																	row["avance"] = 0.00m;
																	row["list_price"] = 0.00m;
																	row["note"] = "";
																	row["came_from"] = "AO";
																	row["time_entry_id"] = 0;
																	dtAfslutNy.Rows.Add(row);
																	dtAfslutNy.AcceptChanges();
																}
															}

															// Project assembly mode also matches on art_id, and
															// each matched line takes the assembly row's own
															// quantity instead of a sum. A missing quantity
															// parses to 0.
															if (landaroView.cb_assembly_lines.Checked)
															{
																// Project assembly rows are looked up by the order
																// number (from_invoice_type).
																var set_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines_project(0, from_invoice_type);
																if (set_assembly_lines.Rows.Count > 0)
																{
																	// The clone keeps the line schema. Lines without a
																	// matching priced assembly row are left out of the
																	// transfer.
																	var dtWoLinjer_clone = dtWoLinjer.Clone();
																	foreach (DataRow dra in set_assembly_lines.Rows)
																	{
																		if (!(dra["Pris"] == DBNull.Value))
																		{
																			// The view runs over dtWoLinjer, which holds all
																			// order lines, not the flagged subset.
																			var dv = new DataView(dtWoLinjer);
																			var sFilter = "(VareNr = '" + dra["VareNr"].ToString().Replace("'", "''") + "') AND " +
																				"(Betegnelse = '" + dra["Betegnelse"].ToString().Replace("'", "''") + "') AND " +
																				"(Pris = '" + dra["Pris"] + "') AND " +
																				"(RabatPct = '" + dra["RabatPct"] + "') AND " +
																				"(art_id = '" + dra["art_id"] + "') AND " +
																				(string.IsNullOrEmpty(System.Convert.ToString(dra["Lokation"])) ? "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "' OR Lokation IS NULL) " : "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
																				(string.IsNullOrEmpty(System.Convert.ToString(dra["Dim"])) ? "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "' OR Dim IS NULL) " : "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "') ") + "AND " +
																				"(EkspNr = '" + dra["EkspNr"].ToString().Replace("'", "''") + "')";
																			dv.RowFilter = sFilter;
																			var tableFilter = dv.ToTable();
																			var bFirstLine = true;
																			foreach (DataRow dtfLine in tableFilter.Rows)
																			{
																				if (bFirstLine)
																				{
																					var decAntalx = 1.00m;
																					decimal.TryParse(dra["Antal"].ToString(), out decAntalx);
																					dtfLine["Antal"] = decAntalx;
																					var decVareKobspris = 0.00M;
																					decimal.TryParse(dra["VareKøbsPris"].ToString(), out decVareKobspris);
																					dtfLine["VareKøbsPris"] = decVareKobspris;
																					var decListeprisVare = 0.00M;
																					decimal.TryParse(dra["list_price"].ToString(), out decListeprisVare);
																					dtfLine["list_price"] = decListeprisVare;
																					var decPris = 0.00m;
																					decimal.TryParse(dra["Pris"].ToString(), out decPris);
																					var decRabat1Pct = 0.00m;
																					decimal.TryParse(dra["RabatPct"].ToString(), out decRabat1Pct);
																					var iMomsKode1 = 0;
																					int.TryParse(dra["VareMomsKode"].ToString(), out iMomsKode1);
																					var decMomsPct1 = 0.00m;
																					decimal.TryParse(dra["MomsPct"].ToString(), out decMomsPct1);
																					var decMoms1 = 0.00m;
																					decimal.TryParse(dra["Moms"].ToString(), out decMoms1);
																					// Trace: assembly quantity 4, price 100 and no
																					// discount pass 4, 100 and 0 to
																					// calculate_line_total, with no summing of the
																					// matched lines.
																					dtfLine["ialt"] = calculate_line_total(decAntalx, decPris, decRabat1Pct, iMomsKode1, ref decMomsPct1, ref decMoms1);
																					dtfLine["Moms"] = decMoms1;
																					var decVareKobspris3 = 0.00M;
																					if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") decVareKobspris3 = decVareKobspris;
																					else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") decVareKobspris3 = decListeprisVare;
																					if (decVareKobspris3 != 0) dtfLine["avance"] = ((decimal)(decPris / decVareKobspris3) - 1) * 100m;
																					else dtfLine["avance"] = 0;
																					dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																					bFirstLine = false;
																				}
																			}
																		}
																	}
																	// dtWoLinjer is replaced only when assembly rows
																	// exist. Otherwise all order lines are transferred
																	// unmerged.
																	dtWoLinjer = dtWoLinjer_clone;
																}
															}

															// CreateProjectLinesFromModule sets this through its
															// out parameter.
															var bTimeRegistreringUsed = false;

															SqlTracking.StartTracking();
															// Project lines are written inside a tracked
															// transaction. A false result rolls everything back
															// and leaves the order open.
															if (GlobalFunctionsFunc.CreateProjectLinesFromModule(dtWoHead, dtWoLinjer, dtAfslutNy,
																WorkOrdreCreatedFrom.AfslutOpgave, projektNr, projektDelNr, SqlConnectTranactionsType.Commit, out bTimeRegistreringUsed, true))
															{
																// Committing here makes the project lines permanent
																// before the header is marked Invoiced below.
																SqlTracking.CommitTransAction();
																canInvoice = true;
															}
															else
															{
																// A false result rolls back the project lines and
																// leaves canInvoice false.
																SqlTracking.RollBackTracking();
																canInvoice = false;
															}
														}
														catch
														{
															// An exception while building or transferring the
															// lines shows this message. canInvoice false keeps
															// the order open.
															MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen!!",
																"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
															canInvoice = false;
														}

														#endregion try overfør linjer
													}
													else if (dtWoHead.Rows.Count == 1 && dtWoLinjer.Rows.Count > 0 && !bOverforNulFaktura)
													{
														// The user left zero transfer unticked, so the order
														// closes with no project lines.
														canInvoice = true;
													}
													else if (dtWoHead.Rows.Count == 0)
													{
														// No header row was found in the TMP table.
														MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}
													else if (dtWoLinjer.Rows.Count == 0)
													{
														//Ingen linjer på opgaven
														var dr = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?\nunden linjer på!",
															"Afslut opgave",
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

														// Only an explicit Yes closes an order that has no
														// lines.
														if (dr == DialogResult.Yes)
														{
															canInvoice = true;
														}
														else
														{
															canInvoice = false;
														}
													}
													else
													{
														// By elimination this branch means more than one
														// header row with lines present.
														MessageBox.Show("Opgave " + from_invoice_type + " fejl!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}

													#region Tile Afslut X wait
													// The wait form closes before the success or error
													// messages.
													_runWaitForm.CloseWaitForm(200);
													_runWaitForm.Dispose();
													#endregion Tile Afslut X wait

													if (canInvoice)
													{
														#region Mark wo

														var wo_stat1 = (OpgaveStatusTypes)0;
														// After project transfer the order is marked
														// Invoiced, and it is only archived if the user
														// ticked archive. The temporary copy is deleted only
														// after a successful move.
														wo_stat1 = OpgaveStatusTypes.Invoiced;
														// Unlike the customer path, only the lock, status
														// and end date are updated here. The modified time
														// and user are not stamped.
														current_wo_tmp_header.Locked = false;
														current_wo_tmp_header.LockedBy = "";
														current_wo_tmp_header.OpgStatus = (int)wo_stat1;
														current_wo_tmp_header.OpgPlanSlutDate = DateTime.Today;
														// The status must be saved before
														// MoveToFinishToArcive, so the archived copy carries
														// Invoiced.
														submit_changes(wo_detail);
														#endregion Mark wo

														if (bMarkWorkOrdreToArcive)
														{
															// SletTempBilagOpgave runs only when the move
															// succeeded. A failed move leaves the order in the
															// TMP tables with Invoiced status.
															if (DBOpgavebilagFunc.MoveToFinishToArcive(from_bundle_id, true))
															{
																DBOpgavebilagFunc.SletTempBilagOpgave(from_bundle_id);
															}
														}

														if (mcTab.SelectedTab.Index == 1)
														{
															mcTab.SelectedTab = mcTab.Tabs[0];
															mcTab.ActiveTab = mcTab.Tabs[0];
														}
														if (tcThisBilag.SelectedTab.Index != 0)
														{
															tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
															tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
														}

														// The toolbar is switched the same way as in the
														// customer path.
														MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
														mcTab.SelectedTab = mcTab.Tabs[0];
														mcTab.ActiveTab = mcTab.Tabs[0];
														mcTab.SelectedTab = mcTab.Tabs[0];
														mcTab.ActiveTab = mcTab.Tabs[0];

														if (!is_archive)
														{
															mcTab.Tabs[0].Enabled = true;
															mcTab.Tabs[1].Enabled = false;
															mcTab.Tabs[2].Enabled = false;
															mcTab.Tabs[3].Enabled = false;
														}

														// The refresh runs after any archive move, so an
														// archived order drops out of the list.
														refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 02", true);

														// A projektNr of 0 means the project number could
														// not be parsed, so the message leaves it out.
														if (projektNr > 0)
														{
															MessageBox.Show("Opgave " + from_invoice_type + " er afsluttet!" + "\n" +
																		   "\n" + "Linjer er overført til projekt " + projektNr + "!",
																"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
														}
														else
														{
															MessageBox.Show("Opgave " + from_invoice_type + " er afsluttet!",
																"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
														}
														// Open desktop alerts are closed after the message.
														if (ultraDesktopAlert1.HasOpenWindows)
														{
															ultraDesktopAlert1.CloseAll();
														}
													}
												}
											}
											else if (_ProjectInvoiceType == ProjectInvoiceType.Final)
											{
												#region look

												// Final parses the amount and line types the same
												// way as InvoicePayment.
												var iAmtType = 0;
												int.TryParse((landaroView.cbInvoiceAmountType.Value).ToString(), out iAmtType);
												var projInvoiceAmountType = ProjektInvoiceAmountType.Undefined;
												projInvoiceAmountType = (ProjektInvoiceAmountType)iAmtType;

												var iLineType = 0;
												int.TryParse((landaroView.cbLineItemType.Value).ToString(), out iLineType);
												var projInvoiceLineType = ProjectInvoiceLineType.Undefined;
												projInvoiceLineType = (ProjectInvoiceLineType)iLineType;

												var bAmount = 00.00m;
												// The typed amount is read here and again in the
												// SelectedAdvancedPayment branch below.
												if (projInvoiceAmountType == ProjektInvoiceAmountType.SelectedAdvancedPayment)
												{
													bAmount = 00.00m;
													decimal.TryParse((landaroView.tbAmountTastInvoice.Value).ToString(), out bAmount);
												}

												// Final only books customer invoices. For project
												// orders, the else at the end just closes the wait
												// form, and canInvoice stays false.
												if (!createInProject)
												{
													// The same header, line and zero-transfer conditions
													// as under InvoicePayment decide whether an invoice
													// is attempted.
													if (dtWoHead.Rows.Count == 1 && dtOpgLinjer.Rows.Count > 0 && bOverforNulFaktura)
													{
														#region look_createInvoice

														// canInvoice is reset before the transfer starts.
														canInvoice = false;
														_runWaitForm.settext1("Opretter Arbejdsordre faktura.", 200);
														#region try overfør linjer

														try
														{
															// The extra-lines table starts empty.
															var dtAfslutNy = GlobalFunctionsFunc.CreateFakturaLineDataTable();
															dtAfslutNy.Clear();
															// The description line here is skipped for open
															// zero-amount invoices, as in the InvoicePayment
															// path.
															if (bCheckOpgavenr)
															{
																if (projInvoiceAmountType != ProjektInvoiceAmountType.OpenNullAmountInvoice)
																{
																	var row = dtAfslutNy.NewRow();
																	row["VareNr"] = "";
																	row["LineType"] = 0;
																	if (dtWoHead.Rows[0]["OpgBeskrivelse"].ToString() != "")
																	{
																		if (bCheckOpgavenummer)
																		{
																			row["Tekst"] = "Ref. Opgave: " + from_invoice_type + Environment.NewLine + dtWoHead.Rows[0]["OpgBeskrivelse"];
																		}
																		else if (!bCheckOpgavenummer)
																		{
																			row["Tekst"] = dtWoHead.Rows[0]["OpgBeskrivelse"];
																		}
																		row["Antal"] = 1;
																		row["Pris"] = 0.00m;
																		row["RabatPct"] = 0.00m;
																		row["avance"] = 0.00m;
																		row["list_price"] = 0.00m;
																		row["note"] = "";
																		row["came_from"] = "AO";
																		row["time_entry_id"] = 0;
																		dtAfslutNy.Rows.Add(row);
																		dtAfslutNy.AcceptChanges();
																	}
																}
															}


															var bundleRabatPct = 0.00m;
															// A blank or invalid BundRabatPct reads as 0.
															decimal.TryParse(dtWoHead.Rows[0]["BundRabatPct"].ToString(), out bundleRabatPct);


															// FinalInvoiceTask leaves this false on purpose, and
															// a typed amount of 0 does too.
															var bRun_create_invoice_from_module = false;
															if (projInvoiceAmountType == ProjektInvoiceAmountType.Undefined || projInvoiceAmountType == ProjektInvoiceAmountType.OneAdvancedPayment)
															{
																// Order lines are replaced by the flagged subset
																// whenever the counts differ. When the counts are
																// equal, the full set is used.
																if (!(dtWoLinjer.Rows.Count == dtOpgLinjer.Rows.Count))
																{
																	// Trace: 5 lines on the order and 3 flagged:
																	// dtWoLinjer becomes the 3 flagged lines. With 5 and
																	// 5, the full set read earlier is kept.
																	dtWoLinjer = dtOpgLinjer.Copy();
																}

																if (projInvoiceAmountType == ProjektInvoiceAmountType.OneAdvancedPayment)
																{
																	var dtP = new DataTable();
																	dtP = landaroView._dtOpgLinjerMarked.Copy();

																	var iRow = -1;
																	foreach (DataRow rP in dtP.Rows)
																	{
																		iRow++;

																		var bsel = false;
																		bool.TryParse(rP["is_selected"].ToString(), out bsel);
																		if (!bsel)
																		{
																			// As above, Delete keeps row indices stable until
																			// AcceptChanges, so iRow keeps matching the marked
																			// table.
																			dtWoLinjer.Rows[iRow].Delete();
																		}
																	}
																	dtWoLinjer.AcceptChanges();
																}
																// The copy separates the invoice set from dtWoLinjer
																// before the assembly and service steps rebuild it.
																dtOpgInvoiceLines = dtWoLinjer.Copy();

																bRun_create_invoice_from_module = true;
															}
															else if (projInvoiceAmountType == ProjektInvoiceAmountType.SelectedAdvancedPayment)
															{
																// The amount is parsed again from the prompt just
																// before it is used.
																decimal.TryParse((landaroView.tbAmountTastInvoice.Value).ToString(), out bAmount);
																var sLineItem = landaroView.cbLineItem.Text;
																if (bAmount > 00.00m && sLineItem != "")
																{
																	// Clearing the order lines leaves only the typed
																	// line in dtAfslutNy to invoice.
																	dtOpgInvoiceLines.Clear();

																	var sText = landaroView.tbVareText.Text;
																	if (sText == "")
																	{
																		if (projInvoiceLineType == ProjectInvoiceLineType.AccountsNo)
																		{
																			sText = landaroView._dtFinans.Rows[System.Convert.ToInt32(landaroView.cbLineItem.SelectedIndex)]["Beskrivelse"].ToString();
																		}
																		else if (projInvoiceLineType == ProjectInvoiceLineType.ItemNo)
																		{
																			sText = landaroView._dtVare.Rows[System.Convert.ToInt32(landaroView.cbLineItem.SelectedIndex)]["Navn"].ToString();
																		}
																	}

																	var rowTo = dtAfslutNy.NewRow();
																	rowTo["VareNr"] = sLineItem;
																	// Any type other than ItemNo books the typed line to
																	// an account.
																	rowTo["LineType"] = ((projInvoiceLineType == ProjectInvoiceLineType.ItemNo) ? (int)LineFromOrderType.Varenr : (int)LineFromOrderType.Konto);
																	rowTo["Tekst"] = sText;
																	rowTo["Antal"] = 1.00m;
																	rowTo["Pris"] = bAmount;
																	rowTo["RabatPct"] = 0.00m;
																	rowTo["avance"] = 0.00m;
																	rowTo["list_price"] = 0.00m;
																	rowTo["note"] = "";
																	rowTo["came_from"] = "AO";
																	rowTo["time_entry_id"] = 0;
																	dtAfslutNy.Rows.Add(rowTo);
																	dtAfslutNy.AcceptChanges();

																	bRun_create_invoice_from_module = true;
																}
																else
																{
																	// No amount or no item selected: no invoice is
																	// created, and the order stays open.
																	bRun_create_invoice_from_module = false;
																}
															}
															else if (projInvoiceAmountType == ProjektInvoiceAmountType.FinalInvoiceTask)
															{
																// FinalInvoiceTask creates no invoice. The order is
																// just closed and marked, and assembly merging is
																// skipped.
																bRun_create_invoice_from_module = false;
																// canInvoice true with no invoice call closes the
																// order as AdvancedInvoice, with param1 0.
																canInvoice = true;
															}
															else if (projInvoiceAmountType == ProjektInvoiceAmountType.OpenNullAmountInvoice)
															{
																bRun_create_invoice_from_module = true;
																canInvoice = true;
																// An open zero invoice is sent with no order lines.
																dtOpgInvoiceLines.Clear();
															}

															// This merge sits outside the amount-type branches,
															// so it also runs for SelectedAdvancedPayment on the
															// emptied table, where it produces an empty table.
															if (landaroView.cb_assembly_lines.Checked && projInvoiceAmountType != ProjektInvoiceAmountType.FinalInvoiceTask && projInvoiceAmountType != ProjektInvoiceAmountType.OpenNullAmountInvoice)
															{
																var set_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines(0, from_bundle_id);
																if (set_assembly_lines.Rows.Count > 0)
																{
																	// The clone starts empty. Lines with no matching
																	// priced assembly row are left out.
																	var dtWoLinjer_clone = dtOpgInvoiceLines.Clone();
																	foreach (DataRow dra in set_assembly_lines.Rows)
																	{
																		if (!(dra["Pris"] == DBNull.Value))
																		{
																			// Unlike the InvoicePayment merge, this one takes
																			// the assembly row's own quantity instead of summing
																			// the matched lines.
																			var dv = new DataView(dtOpgInvoiceLines);
																			var sFilter = "(VareNr = '" + dra["VareNr"].ToString().Replace("'", "''") + "') AND " +
																				"(Betegnelse = '" + dra["Betegnelse"].ToString().Replace("'", "''") + "') AND " +
																				"(Pris = '" + dra["Pris"] + "') AND " +
																				"(RabatPct = '" + dra["RabatPct"] + "') AND " +
																				(string.IsNullOrEmpty(System.Convert.ToString(dra["Lokation"])) ? "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "' OR Lokation IS NULL) " : "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
																				(string.IsNullOrEmpty(System.Convert.ToString(dra["Dim"])) ? "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "' OR Dim IS NULL) " : "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "') ") + "AND " +
																				"(EkspNr = '" + dra["EkspNr"].ToString().Replace("'", "''") + "')";
																			dv.RowFilter = sFilter;
																			var tableFilter = dv.ToTable();
																			var bFirstLine = true;
																			foreach (DataRow dtfLine in tableFilter.Rows)
																			{
																				if (bFirstLine)
																				{
																					var antal = 1.00M;
																					// The 1.00 start value is overwritten. A missing or
																					// non-numeric quantity gives 0.
																					decimal.TryParse(dra["Antal"].ToString(), out antal);
																					dtfLine["Antal"] = antal;
																					var decVareKobspris = 0.00M;
																					decimal.TryParse(dra["VareKøbsPris"].ToString(), out decVareKobspris);
																					dtfLine["VareKøbsPris"] = decVareKobspris;
																					var decListeprisVare = 0.00M;
																					decimal.TryParse(dra["list_price"].ToString(), out decListeprisVare);
																					dtfLine["list_price"] = decListeprisVare;
																					var decPris = 0.00m;
																					decimal.TryParse(dra["Pris"].ToString(), out decPris);
																					var decRabat1Pct = 0.00m;
																					decimal.TryParse(dra["RabatPct"].ToString(), out decRabat1Pct);
																					var iMomsKode1 = 0;
																					int.TryParse(dra["VareMomsKode"].ToString(), out iMomsKode1);
																					var decMomsPct1 = 0.00m;
																					decimal.TryParse(dra["MomsPct"].ToString(), out decMomsPct1);
																					var decMoms1 = 0.00m;
																					decimal.TryParse(dra["Moms"].ToString(), out decMoms1);
																					// The line total uses the assembly quantity.
																					// calculate_line_total writes the VAT amount back
																					// through decMoms1.
																					dtfLine["ialt"] = calculate_line_total(antal, decPris, decRabat1Pct, iMomsKode1, ref decMomsPct1, ref decMoms1);
																					dtfLine["Moms"] = decMoms1;
																					var decVareKobspris3 = 0.00M;
																					if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") decVareKobspris3 = decVareKobspris;
																					else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") decVareKobspris3 = decListeprisVare;
																					if (decVareKobspris3 != 0) dtfLine["avance"] = ((decimal)(decPris / decVareKobspris3) - 1) * 100m;
																					else dtfLine["avance"] = 0;
																					// Only the first match per assembly row is copied
																					// into the merged table.
																					dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																					bFirstLine = false;
																				}
																			}
																		}
																	}
																	// The merged set replaces the invoice lines only
																	// when assembly rows exist.
																	dtOpgInvoiceLines = dtWoLinjer_clone;
																}
															}

															// The service summary runs for every amount type.
															// For FinalInvoiceTask its result is unused, because
															// no invoice call follows.
															if (landaroView.cb_assembly_service_lines.Checked)
															{
																var set_assembly_lines = DBOpgavebilagFunc.Task_assembly_service_lines(0, from_invoice_type);
																if (set_assembly_lines.Rows.Count > 0)
																{
																	var dtWoLinjer_clone = dtOpgInvoiceLines.Copy();

																	// Deleting from the end only marks rows.
																	// AcceptChanges removes them after the loop.
																	var i = dtWoLinjer_clone.Rows.Count - 1;
																	while (i >= 0)
																	{
																		var ddr = dtWoLinjer_clone.Rows[i];
																		if (ddr["VareType"].ToString() == "1")
																		{
																			ddr.Delete();
																		}

																		--i;
																	}
																	dtWoLinjer_clone.AcceptChanges();

																	foreach (DataRow dra in set_assembly_lines.Rows)
																	{
																		if (!(dra["Pris"] == DBNull.Value))
																		{
																			var dv = new DataView(dtOpgInvoiceLines);
																			dv.RowFilter = "(Pris = '" + dra["Pris"] + "') " +
																				"AND (RabatPct = '" + dra["RabatPct"] + "') " +
																				"AND (Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "') ";
																			var dtWoLinjer_clone_join = dv.ToTable();
																			var sumAlleLinjer = 0.00m;
																			foreach (DataRow dtfLine in dtWoLinjer_clone_join.Rows)
																			{
																				var decAntalLine = 0.00m;
																				decimal.TryParse(dtfLine["Antal"].ToString(), out decAntalLine);
																				sumAlleLinjer += decAntalLine;
																			}

																			// A group whose quantities cancel to 0 is dropped
																			// from the summary.
																			if (sumAlleLinjer != 0)
																			{
																				var bFirstLine = true;
																				foreach (DataRow dtfLine in dtWoLinjer_clone_join.Rows)
																				{
																					if (bFirstLine)
																					{
																						var iCount = 0;
																						int.TryParse(dra["count"].ToString(), out iCount);
																						// count above 1 rewrites the first match as a text
																						// line for the service product. Otherwise it is
																						// re-added unchanged.
																						if (iCount > 1)
																						{
																							dtfLine["LinieType"] = "1"; // typen 1 = tekst linje
																							dtfLine["VareNr"] = Parameters.workorder_settings.wo_prompt_assembly_service_product;
																							dtfLine["Betegnelse"] = landaroView.tb_txt_service_line.Text;
																							dtfLine["Antal"] = sumAlleLinjer;
																							var decVareKobspris = 0.00M;
																							decimal.TryParse(dra["VareKøbsPris"].ToString(), out decVareKobspris);
																							dtfLine["VareKøbsPris"] = decVareKobspris;
																							var decListeprisVare = 0.00M;
																							decimal.TryParse(dra["list_price"].ToString(), out decListeprisVare);
																							dtfLine["list_price"] = decListeprisVare;
																							var decPris = 0.00m;
																							decimal.TryParse(dra["Pris"].ToString(), out decPris);
																							var decRabat1Pct = 0.00m;
																							decimal.TryParse(dra["RabatPct"].ToString(), out decRabat1Pct);
																							var iMomsKode1 = 0;
																							int.TryParse(dra["VareMomsKode"].ToString(), out iMomsKode1);
																							var decMomsPct1 = 0.00m;
																							decimal.TryParse(dra["MomsPct"].ToString(), out decMomsPct1);
																							var decMoms1 = 0.00m;
																							decimal.TryParse(dra["Moms"].ToString(), out decMoms1);
																							// The total uses the summed quantity and the service
																							// row's price, discount and VAT figures.
																							dtfLine["ialt"] = calculate_line_total(sumAlleLinjer, decPris, decRabat1Pct, iMomsKode1, ref decMomsPct1, ref decMoms1);
																							dtfLine["Moms"] = decMoms1;
																							var decVareKobspris3 = 0.00M;
																							if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") decVareKobspris3 = decVareKobspris;
																							else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") decVareKobspris3 = decListeprisVare;
																							if (decVareKobspris3 != 0) dtfLine["avance"] = ((decimal)(decPris / decVareKobspris3) - 1) * 100m;
																							else dtfLine["avance"] = 0;
																							// The rewritten line joins the clone, which no
																							// longer contains VareType "1" lines.
																							dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																						}
																						else
																						{
																							dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																						}
																						bFirstLine = false;
																					}
																				}
																			}
																		}
																	}
																	// The summary replaces the invoice lines only when
																	// service rows exist.
																	dtOpgInvoiceLines = dtWoLinjer_clone;
																}
															}
															// Only amount types with something to send reach the
															// tracked invoice call.
															if (bRun_create_invoice_from_module)
															{
																Cursor.Current = Cursors.WaitCursor;
																// This transaction covers only the invoice creation
																// on the Final path.
																SqlTracking.StartTracking();
																var fakturaLineNo = 0;
																// The arguments match the InvoicePayment call,
																// including the invoice type, the info text and the
																// bundle discount.
																bool rOk1 = Landaro.Functions.module_functions.create_invoice_from_module(4, out param1, dtWoHead,
																	dtOpgInvoiceLines, dtAfslutNy, FakturaCreatedFrom.CreatedFromWorkOrder, from_invoice_type,
																	bundleRabatPct, (ProjectInvoiceType)_ProjectInvoiceType, sInvoiceInfoTxt, SqlConnectTranactionsType.Commit, DateTime.MinValue, out fakturaLineNo, true);
																if (rOk1)
																{
																	// On this path nothing marks the order lines before
																	// commit, and inventory is updated from the invoice
																	// lines only.
																	SqlTracking.CommitTransAction();
																	using (var db = new db_conn(this.Name))
																	{
																		// The inventory is updated from the new invoice
																		// lines (FAKLIN_TMP) only, after the commit.
																		module_functions.update_inventory_from_inven_transactions(fakturaLineNo, "FAKLIN_TMP", db.da);
																	}
																	// canInvoice true lets the order be marked
																	// AdvancedInvoice below, even if the attachments
																	// then fail.
																	canInvoice = true;

																	//eventuelle vedhæft filer
																	try
																	{
																		// Attachments are copied as in the InvoicePayment
																		// path, linked to the new invoice through param1.
																		if (landaroView.cbFiles.Checked)
																		{
																			if (landaroView._dtDocumentsValg.Rows.Count > 0)
																			{
																				var doc1 = landaroView._dtDocumentsValg.Copy();
																				var doc2 = doc1.Copy();

																				// After Clear, doc2 gains one row per pass, and
																				// DoInsert receives the newest row's index.
																				doc2.Clear();
																				for (var i = 0; i < doc1.Rows.Count; i++)
																				{
																					var row = doc2.NewRow();
																					row["Company"] = doc1.Rows[i]["Company"];
																					row["DocumentTypesId"] = 0;
																					row["DocumentData"] = doc1.Rows[i]["DocumentData"];
																					row["FromModule"] = doc1.Rows[i]["FromModule"];
																					row["FromSubModule"] = 1;
																					row["FromLinkId"] = param1;
																					row["KontoNr"] = doc1.Rows[i]["KontoNr"];
																					row["FileExtension"] = doc1.Rows[i]["FileExtension"];
																					row["FileName"] = doc1.Rows[i]["FileName"];
																					row["FileSize"] = doc1.Rows[i]["FileSize"];
																					row["Description"] = doc1.Rows[i]["Description"];
																					row["CreatedDate"] = DateTime.Now;
																					row["ModifiedDate"] = DateTime.Now;
																					row["CreatedBy"] = doc1.Rows[i]["CreatedBy"];
																					row["ModifiedBy"] = 0;
																					row["Locked"] = false;
																					row["LockedBy"] = doc1.Rows[i]["LockedBy"];

																					doc2.Rows.Add(row);
																					doc2.AcceptChanges();
																					// Each document is inserted right after its row is
																					// added. A failure stops the loop through the catch
																					// below.
																					DbFunctionsAll.DoInsert(doc2, i, (int)CrudTypesDoInsert.InsertOnly, true);
																				}
																			}
																		}
																	}
																	catch
																	{
																	}
																	// The mobile app is told the order is done only when
																	// it is enabled, the provider is "apacta", and the
																	// form is not showing the archive. Failures are
																	// logged and do not undo the invoice.
																	if (!is_archive)
																	{
																		using (new db_conn(this.Name))
																		{
																			//#Apacta+Project task informations
																			#region #Apacta+Project inform apacta cleint if apacta project is done (1/3)
																			try
																			{
																				// The provider test uses ToLower, so "Apacta" or
																				// "APACTA" also match. An empty provider skips the
																				// call.
																				if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
																				{
																					if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
																					{
																						// from_invoice_type is replaced with the header's
																						// BilagsNr before the call, so later messages show
																						// that number.
																						from_invoice_type = current_wo_tmp_header.BilagsNr;

																						//inform the customer
																						Landaro.ThirdParty.Apacta.runs.upd_project_status(current_wo_tmp_header.mobil_id, from_bundle_id, Landaro.Parameters.company_settings.mobil_app_data_06);
																					}
																				}
																			}
																			catch (Exception exception)
																			{
																				#region #Log_ToSupport

																				// The log name is the current time text with slashes
																				// and spaces turned into underscores and colons
																				// removed. is_archive is attached as extra context.
																				Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", exception, "is_archive: " + is_archive);

																				#endregion #Log_ToSupport
																			}
																			#endregion #Apacta+Project inform apacta cleint if apacta project is done (1/3)
																		}
																	}

																}
																else
																{
																	// A failed invoice creation is rolled back and the
																	// order stays open.
																	SqlTracking.RollBackTracking();
																	canInvoice = false;
																}
															}
														}
														catch
														{
															// Any exception while building the Final invoice
															// ends here with error_code 11.
															MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen!!",
																"www.landaro.dk error_code: 11", MessageBoxButtons.OK, MessageBoxIcon.Error);
															canInvoice = false;
														}
														#endregion try overfør linjer


														#endregion look_createInvoice
													}
													else if (dtWoHead.Rows.Count == 1 && dtOpgLinjer.Rows.Count > 0 && !bOverforNulFaktura)
													{
														// Zero transfer unticked on a zero-total order with
														// lines closes it as AdvancedInvoice with no
														// invoice.
														canInvoice = true;
													}
													else if (dtWoHead.Rows.Count == 0)
													{
														// No header row was found in the TMP table.
														MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}
													else if (dtOpgLinjer.Rows.Count == 0)
													{
														var dr = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?\nunden linjer på!",
															"Afslut opgave",
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

														// Only an explicit Yes closes the order without
														// lines.
														if (dr == DialogResult.Yes)
														{
															canInvoice = true;
														}
														else
														{
															canInvoice = false;
														}
													}
													else
													{
														// By elimination, more than one header row with
														// flagged lines present.
														MessageBox.Show("Opgave " + from_invoice_type + " fejl!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}

													#region Tile Afslut X wait
													// The wait form for the customer Final path closes
													// here.
													_runWaitForm.CloseWaitForm(200);
													_runWaitForm.Dispose();
													#endregion Tile Afslut X wait
												}
												else
												{
													// Final on a project order does nothing but close
													// the wait form. canInvoice stays false, so the
													// order is not marked.
													_runWaitForm.CloseWaitForm(200);
													_runWaitForm.Dispose();
												}

												// Reached with canInvoice true after an invoice, a
												// FinalInvoiceTask close, a declined zero transfer
												// or a confirmed close without lines.
												if (canInvoice)
												{
													#region Mark wo

													var wo_stat1 = (OpgaveStatusTypes)0;
													// After a Final invoice the order is marked
													// AdvancedInvoice, not Invoiced.
													wo_stat1 = OpgaveStatusTypes.AdvancedInvoice;
													// Lock, status, end date, modified time and user are
													// set before saving.
													current_wo_tmp_header.Locked = false;
													current_wo_tmp_header.LockedBy = "";
													current_wo_tmp_header.OpgStatus = (int)wo_stat1;
													current_wo_tmp_header.OpgPlanSlutDate = DateTime.Today;
													current_wo_tmp_header.m_date = DateTime.Now;
													current_wo_tmp_header.m_by = GlobalVar._CurrentUserId;
													// The AdvancedInvoice status is saved before any
													// archive move.
													submit_changes(wo_detail);
													#endregion Mark wo

													if (bMarkWorkOrdreToArcive)
													{
														// One connection serves the line read, the stock
														// deletes, the inventory update and the deleted-line
														// cleanup below.
														using (var db = new db_conn(this.Name))
														{
															// When the move to the archive succeeds, each line's
															// stock transactions, keyed by identification_id,
															// are deleted. Inventory is then rebuilt from those
															// lines before the temporary order is removed.
															if (DBOpgavebilagFunc.MoveToFinishToArcive(from_bundle_id, true))
															{
																// The mobile app is informed only after a successful
																// archive move, and only when the form is not in
																// archive mode.
																if (!is_archive)
																{
																	//#Apacta+Project task informations
																	#region #Apacta+Project inform apacta cleint if apacta project is done (2/3)
																	try
																	{
																		if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
																		{
																			if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
																			{
																				// from_invoice_type takes the header's BilagsNr,
																				// which the final messages then show.
																				from_invoice_type = current_wo_tmp_header.BilagsNr;

																				//inform the customer
																				Landaro.ThirdParty.Apacta.runs.upd_project_status(current_wo_tmp_header.mobil_id, from_bundle_id, Landaro.Parameters.company_settings.mobil_app_data_06);
																			}
																		}
																	}
																	catch (Exception exception)
																	{
																		#region #Log_ToSupport

																		Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", exception, "is_archive: " + is_archive);

																		#endregion #Log_ToSupport
																	}
																	#endregion #Apacta+Project inform apacta cleint if apacta project is done (2/3)
																}


																DataTable dtWoLinkerLines;
																// The lines are read from the TMP table after the
																// move but before SletTempBilagOpgave deletes them.
																dtWoLinkerLines = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(from_bundle_id, db.da);

																if (dtWoLinkerLines.Rows.Count > 0)
																{
																	foreach (DataRow r1 in dtWoLinkerLines.Rows)
																	{
																		var identification_id = 0L;
																		// A missing or non-numeric identification_id parses
																		// as 0, and that line's stock transactions are left
																		// alone.
																		long.TryParse(r1["identification_id"].ToString(), out identification_id);

																		if (identification_id > 0)
																		{
																			//Normal afslut arbejdsordre, opretter beholdning
																			dt_inven_transact = new DataTable();
																			// The form field dt_inven_transact receives the
																			// result of each delete. The new DataTable is
																			// replaced right away.
																			dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db.da);
																		}
																	}
																	// Inventory is rebuilt from all lines once, after
																	// every delete has run.
																	module_functions.update_inventory_from_inven_transactions(dtWoLinkerLines, db.da);
																}

																// The temporary order is removed last, once its
																// lines have been used for the inventory update.
																DBOpgavebilagFunc.SletTempBilagOpgave(from_bundle_id);
															}
															// Deleted-line records for the order are removed
															// whether or not the archive move succeeded.
															db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(from_bundle_id,db.da, db.cn);
														}
													}


													// The tab reset matches the other successful paths.
													if (mcTab.SelectedTab.Index == 1)
													{
														mcTab.SelectedTab = mcTab.Tabs[0];
														mcTab.ActiveTab = mcTab.Tabs[0];
													}
													if (tcThisBilag.SelectedTab.Index != 0)
													{
														tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
														tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
													}

													// The toolbar switches to list mode and disables a
													// second close.
													MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
													mcTab.SelectedTab = mcTab.Tabs[0];
													mcTab.ActiveTab = mcTab.Tabs[0];
													mcTab.SelectedTab = mcTab.Tabs[0];
													mcTab.ActiveTab = mcTab.Tabs[0];

													if (!is_archive)
													{
														mcTab.Tabs[0].Enabled = true;
														mcTab.Tabs[1].Enabled = false;
														mcTab.Tabs[2].Enabled = false;
														mcTab.Tabs[3].Enabled = false;
													}


													// The list is refreshed after any archive move and
													// deletion.
													refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 03", true);
													// A Final invoice shows the new invoice number in a
													// desktop alert. A close without an invoice shows a
													// plain message.
													if (param1 > 0) MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Opgave " + from_invoice_type + " information!",
															"Ordre " + param1 + " er oprettet!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
													else
													{
														MessageBox.Show("Opgave " + from_invoice_type + " er afsluttet!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
													}
													// Open desktop alerts are closed after the message.
													if (ultraDesktopAlert1.HasOpenWindows)
													{
														ultraDesktopAlert1.CloseAll();
													}
												}

												#endregion look
											}
											else if (_ProjectInvoiceType == ProjectInvoiceType.EndInvoice)
											{
												// EndInvoice only transfers lines for project
												// orders. For customer orders it falls through to
												// the plain close checks.
												if (createInProject)
												{
													#region create project lines

													// canInvoice starts false for the EndInvoice project
													// transfer.
													canInvoice = false;
													// The wait form text switches to project-line
													// creation.
													_runWaitForm.settext1("Opretter Projetlinjer.", 200);
													#region try overfør linjer

													try
													{
														// The description line is built as in the other
														// project branch, without the open zero-invoice
														// exception.
														var dtAfslutNy = GlobalFunctionsFunc.CreateFakturaLineDataTable();
														dtAfslutNy.Clear();
														if (bCheckOpgavenr)
														{
															var row = dtAfslutNy.NewRow();
															row["VareNr"] = "";
															row["LineType"] = 0;
															if (dtWoHead.Rows[0]["OpgBeskrivelse"].ToString() != "")
															{
																if (bCheckOpgavenummer)
																{
																	row["Tekst"] = "Ref. Opgave: " + from_invoice_type +
																										  Environment.NewLine + dtWoHead.Rows[0]["OpgBeskrivelse"];
																}
																else if (!bCheckOpgavenummer)
																{
																	row["Tekst"] = dtWoHead.Rows[0]["OpgBeskrivelse"];
																}
																row["Antal"] = 1;
																row["Pris"] = 0.00m;
																row["RabatPct"] = 0.00m;
																row["avance"] = 0.00m;
																row["list_price"] = 0.00m;
																row["note"] = "";
																row["came_from"] = "AO";
																row["time_entry_id"] = 0;
																dtAfslutNy.Rows.Add(row);
																dtAfslutNy.AcceptChanges();
															}
														}

														if (landaroView.cb_assembly_lines.Checked)
														{
															// Project assembly rows are looked up by the order
															// number, as in the InvoicePayment project branch.
															var set_assembly_lines = DBOpgavebilagFunc.Task_assembly_lines_project(0, from_invoice_type);
															if (set_assembly_lines.Rows.Count > 0)
															{
																var dtWoLinjer_clone = dtWoLinjer.Clone();
																foreach (DataRow dra in set_assembly_lines.Rows)
																{
																	if (!(dra["Pris"] == DBNull.Value))
																	{
																		var dv = new DataView(dtWoLinjer);
																		// This filter has no EkspNr condition, unlike the
																		// other assembly filters, so lines with any delivery
																		// number can match.
																		var sFilter = "(VareNr = '" + dra["VareNr"].ToString().Replace("'", "''") + "') AND " +
																			"(Betegnelse = '" + dra["Betegnelse"].ToString().Replace("'", "''") + "') AND " +
																			"(Pris = '" + dra["Pris"] + "') AND " +
																			"(RabatPct = '" + dra["RabatPct"] + "') AND " +
																			"(art_id = '" + dra["art_id"] + "') AND " +
																			(string.IsNullOrEmpty(System.Convert.ToString(dra["Lokation"])) ? "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "' OR Lokation IS NULL) " : "(Lokation = '" + dra["Lokation"].ToString().Replace("'", "''") + "') ") + "AND " +
																			(string.IsNullOrEmpty(System.Convert.ToString(dra["Dim"])) ? "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "' OR Dim IS NULL) " : "(Dim = '" + dra["Dim"].ToString().Replace("'", "''") + "') ");
																		dv.RowFilter = sFilter;
																		var tableFilter = dv.ToTable();
																		var bFirstLine = true;
																		foreach (DataRow dtfLine in tableFilter.Rows)
																		{
																			if (bFirstLine)
																			{
																				var decAntalx = 1.00m;
																				// The assembly row's quantity replaces the line's. A
																				// missing value gives 0.
																				decimal.TryParse(dra["Antal"].ToString(), out decAntalx);
																				dtfLine["Antal"] = decAntalx;
																				var decVareKobspris = 0.00M;
																				decimal.TryParse(dra["VareKøbsPris"].ToString(), out decVareKobspris);
																				dtfLine["VareKøbsPris"] = decVareKobspris;
																				var decListeprisVare = 0.00M;
																				decimal.TryParse(dra["list_price"].ToString(), out decListeprisVare);
																				dtfLine["list_price"] = decListeprisVare;
																				var decPris = 0.00m;
																				decimal.TryParse(dra["Pris"].ToString(), out decPris);
																				var decRabat1Pct = 0.00m;
																				decimal.TryParse(dra["RabatPct"].ToString(), out decRabat1Pct);
																				var iMomsKode1 = 0;
																				int.TryParse(dra["VareMomsKode"].ToString(), out iMomsKode1);
																				var decMomsPct1 = 0.00m;
																				decimal.TryParse(dra["MomsPct"].ToString(), out decMomsPct1);
																				var decMoms1 = 0.00m;
																				decimal.TryParse(dra["Moms"].ToString(), out decMoms1);
																				// The total is computed from the assembly quantity
																				// and the assembly row's price, discount and VAT
																				// values.
																				dtfLine["ialt"] = calculate_line_total(decAntalx, decPris, decRabat1Pct, iMomsKode1, ref decMomsPct1, ref decMoms1);
																				dtfLine["Moms"] = decMoms1;
																				var decVareKobspris3 = 0.00M;
																				if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") decVareKobspris3 = decVareKobspris;
																				else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") decVareKobspris3 = decListeprisVare;
																				if (decVareKobspris3 != 0) dtfLine["avance"] = ((decimal)(decPris / decVareKobspris3) - 1) * 100m;
																				else dtfLine["avance"] = 0;
																				dtWoLinjer_clone.Rows.Add(dtfLine.ItemArray);
																				bFirstLine = false;
																			}
																		}
																	}
																}
																// Without assembly rows, all order lines are
																// transferred unmerged.
																dtWoLinjer = dtWoLinjer_clone;
															}
														}

														// CreateProjectLinesFromModule sets this through its
														// out parameter.
														var bTimeRegistreringUsed = false;

														// The transaction covers the project-line creation
														// only.
														SqlTracking.StartTracking();
														if (GlobalFunctionsFunc.CreateProjectLinesFromModule(dtWoHead, dtWoLinjer, dtAfslutNy,
															WorkOrdreCreatedFrom.AfslutOpgave, projektNr, projektDelNr, SqlConnectTranactionsType.Commit, out bTimeRegistreringUsed, true))
														{
															// This is the first of two possible mobile-app
															// notifications on this path. The second follows a
															// successful archive move.
															SqlTracking.CommitTransAction();
															canInvoice = true;
															//#Apacta+Project task informations
															#region #Apacta+Project inform apacta cleint if apacta project is done (3/3)
															try
															{
																if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
																{
																	if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
																	{
																		from_invoice_type = current_wo_tmp_header.BilagsNr;

																		//inform the customer
																		Landaro.ThirdParty.Apacta.runs.upd_project_status(current_wo_tmp_header.mobil_id, from_bundle_id, Landaro.Parameters.company_settings.mobil_app_data_06);
																	}
																}
															}
															catch (Exception exception)
															{
																#region #Log_ToSupport
																// Here the failure is logged only outside archive
																// mode.
																if (!is_archive)
																{
																	Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut proj)", exception, "is_archive: " + is_archive);
																}
																#endregion #Log_ToSupport
															}
															#endregion #Apacta+Project inform apacta cleint if apacta project is done (3/3)
														}
														else
														{
															// A false result rolls back the project lines and
															// leaves the order open.
															SqlTracking.RollBackTracking();
															canInvoice = false;
														}
													}
													catch
													{
														// Any exception during the project transfer ends
														// here with canInvoice false.
														MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen!!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
														canInvoice = false;
													}

													#endregion try overfør linjer

													#endregion create project lines
												}
												else if (dtWoHead.Rows.Count == 1 && dtOpgLinjer.Rows.Count > 0 && !bOverforNulFaktura)
												{
													// For a customer order under EndInvoice, zero
													// transfer unticked with flagged lines closes it as
													// Invoiced without an invoice.
													canInvoice = true;
												}
												else if (dtWoHead.Rows.Count == 0)
												{
													// No header row was found in the TMP table.
													MessageBox.Show("Opgave " + from_invoice_type + " blev ikke afsluttet!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!",
														"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
													canInvoice = false;
												}
												else if (dtOpgLinjer.Rows.Count == 0)
												{
													//Ingen linjer på opgaven
													var dr = MessageBox.Show("Er du sikker på du vil afslutte denne opgave?\nunden linjer på!",
														"Afslut opgave",
														MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

													// Only an explicit Yes closes the order without
													// lines.
													if (dr == DialogResult.Yes)
													{
														canInvoice = true;
													}
													else
													{
														canInvoice = false;
													}
												}
												else
												{
													// For a customer order this branch is also reached
													// with one header, flagged lines and zero transfer
													// on, because EndInvoice has no customer invoicing
													// branch.
													MessageBox.Show("Opgave " + from_invoice_type + " fejl!" + "\n" + "Tjek opgave hoved/linjer og prøv igen.!!",
														"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
													canInvoice = false;
												}



												#region Tile Afslut X wait
												// The wait form closes before any further message.
												_runWaitForm.CloseWaitForm(200);
												_runWaitForm.Dispose();
												#endregion Tile Afslut X wait

												if (canInvoice)
												{
													#region Mark wo

													// EndInvoice marks the order Invoiced whether lines
													// went to a project or not.
													var wo_stat1 = (OpgaveStatusTypes)0;
													wo_stat1 = OpgaveStatusTypes.Invoiced;
													current_wo_tmp_header.Locked = false;
													current_wo_tmp_header.LockedBy = "";
													current_wo_tmp_header.OpgStatus = (int)wo_stat1;
													current_wo_tmp_header.OpgPlanSlutDate = DateTime.Today;

													// As on the other project path, only the lock,
													// status and end date change before saving.
													submit_changes(wo_detail);
													#endregion Mark wo

													// After an EndInvoice project transfer, the mobile
													// app is informed only when the archive move
													// succeeds. The temporary order and its deleted-line
													// records are then removed.
													if (bMarkWorkOrdreToArcive)
													{
														// The notification, the temporary-order delete and
														// the deleted-line cleanup all depend on the archive
														// move succeeding.
														if (DBOpgavebilagFunc.MoveToFinishToArcive(from_bundle_id, true))
														{
															//#Apacta+Project task informations
															#region #Apacta+Project inform apacta cleint if apacta project is done (3/3)
															try
															{
																if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
																{
																	if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
																	{
																		from_invoice_type = current_wo_tmp_header.BilagsNr;

																		//inform the customer
																		Landaro.ThirdParty.Apacta.runs.upd_project_status(current_wo_tmp_header.mobil_id, from_bundle_id, Landaro.Parameters.company_settings.mobil_app_data_06);
																	}
																}
															}
															catch (Exception exception)
															{
																#region #Log_ToSupport
																Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved afslut arbejdsordre)", exception, "is_archive: " + is_archive);
																#endregion #Log_ToSupport
															}
															#endregion #Apacta+Project inform apacta cleint if apacta project is done (3/3)
															// The temporary order is deleted after the
															// notification attempt, whatever its outcome.
															DBOpgavebilagFunc.SletTempBilagOpgave(from_bundle_id);
															using (var db = new db_conn(this.Name))
															{
																// A new connection is opened just for removing the
																// deleted-line records of this order.
																db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(from_bundle_id, db.da, db.cn);
															}
														}
													}


													// The tab reset matches the other successful paths.
													if (mcTab.SelectedTab.Index == 1)
													{
														mcTab.SelectedTab = mcTab.Tabs[0];
														mcTab.ActiveTab = mcTab.Tabs[0];
													}
													if (tcThisBilag.SelectedTab.Index != 0)
													{
														tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
														tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
													}

													// The toolbar switches to list mode and disables a
													// second close.
													MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
													mcTab.SelectedTab = mcTab.Tabs[0];
													mcTab.ActiveTab = mcTab.Tabs[0];
													mcTab.SelectedTab = mcTab.Tabs[0];
													mcTab.ActiveTab = mcTab.Tabs[0];

													if (!is_archive)
													{
														mcTab.Tabs[0].Enabled = true;
														mcTab.Tabs[1].Enabled = false;
														mcTab.Tabs[2].Enabled = false;
														mcTab.Tabs[3].Enabled = false;
													}



													// The list is refreshed after any archive move.
													refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick book 04", true);

													// A parsed project number is named in the message.
													// Customer EndInvoice closes keep projektNr at 0 and
													// get the short text.
													if (projektNr > 0)
													{
														MessageBox.Show("Opgave " + from_invoice_type + " er afsluttet!" + "\n" +
																	   "\n" + "Linjer er overført til projekt " + projektNr + "!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
													}
													else
													{
														MessageBox.Show("Opgave " + from_invoice_type + " er afsluttet!",
															"www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
													}
													// Open desktop alerts are closed after the message.
													if (ultraDesktopAlert1.HasOpenWindows)
													{
														ultraDesktopAlert1.CloseAll();
													}
												}
											}
											#endregion valg af fakturabeløb
										}
										// The cursor is reset after every type branch, including
										// the undefined-type abort.
										Cursor.Current = Cursors.Default;

										#endregion opret faktura
									}
								}
								// The prompt is disposed on every path after it was shown,
								// including Cancel.
								landaroView.Dispose();
							}
						}
						#endregion fakturering
					}
					else
					{                        
						// Shown when validate_header fails. errorValidation lists the fields that
						// the work order settings require.
						MessageBoxLandaroUtil.Show("Information!", 
							"Arbejdsordre opsætning tillader ikke at du afslutter en arbejdsordre uden at angive:" + errorValidation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}

				}
				else MessageBoxLandaro.Show("Validering", msgError,
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		#endregion Procedure (Metode/function)
	}
}
