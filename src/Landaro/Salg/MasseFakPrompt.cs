/*
 * Gathers draft sales invoices from a temporary header table, lets the user filter them by order
 * status and debtor, and books each checked one in a single run. On load, the output combo and the
 * status and debtor lists are filled before the invoice list, because the invoice list reads their
 * check states. The shared loading flag keeps the check handlers from refreshing or recounting
 * while code changes checks in bulk. Submit loops over the checked rows and recalculates totals
 * for each. It then calls bogfør_invoice, which validates the draft, draws a number, books and
 * commits, then makes e-invoice, PDF mail or print output and reports every outcome as markers in
 * an out string. Failed ids go into err_list, so the next list refresh re-checks only those rows,
 * and a POS constructor narrows everything to one register's debtor and booking date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinListView;
using com.landaro.oio.implementations;
using MenuToolLib;
using SplashScreen;
using ToolLib;

namespace Landaro.Salg
{
	/// <summary>
	/// Bulk invoicing dialog. It lists draft invoices filtered by order status and debtor, then
	/// books each checked one and sends it on as e-invoice, PDF mail or print. When opened from POS
	/// it is limited to one register's debtor and a fixed booking date, and it produces no printed
	/// output.
	/// </summary>
	public class MasseFakPrompt : Form
    {

		private string defaultSQL = "SELECT * FROM FAKHVD_TMP";
		SqlConnection cn;
		SqlDataAdapter da;
		/// <summary>
		/// Refilled with all payment terms from the database at the start of every submit run,
		/// using that run's connection.
		/// </summary>
		System.Data.DataTable _dtBetaling = new System.Data.DataTable();
        /// <summary>
        /// Booking date from the POS constructor. In POS mode it bounds both invoice queries and
        /// appears in the warning text. The Load handler also puts it in the date editor when that
        /// editor is disabled. With the parameterless constructor it keeps the default DateTime
        /// value.
        /// </summary>
        System.DateTime _bogforDate;

        // Wait Form!
        public CWaitFormSmall _runWaitForm;

		System.Data.DataTable dt_head_invoice = new System.Data.DataTable();
		/// <summary>
		/// Data source for the output combo. Load builds it from the RepOutputType enum and, in POS
		/// mode, appends an extra "none" row before binding.
		/// </summary>
		private DataTable _dtRepOutputType = new DataTable();
		/// <summary>
		/// Only its type is used, to give EnumToDataTable the enum that supplies the output combo
		/// rows.
		/// </summary>
		private RepOutputType _RepOutputType = RepOutputType.ReportOnly;
        /// <summary>
        /// Draft ids whose last run ended with an "|ERROR|" marker. Btn_submit_Click adds to it and
        /// lv_invoices_content reads it. It is emptied only in the refresh branch that finds rows,
        /// so if a refresh lists nothing the ids stay for a later refresh.
        /// </summary>
        private System.Collections.Generic.List<int> err_list = new System.Collections.Generic.List<int>();

		/// <summary>
		/// Switches the whole dialog into POS mode. It decides which statuses and debtors are
		/// listed, which query fills the invoice list, whether the printer controls can be used,
		/// whether bookings make output or only set the printed flag, and whether the form closes
		/// itself.
		/// </summary>
		bool _from_pos = false;
		/// <summary>
		/// Register number from the POS constructor. It is read only when lv_debitor_content looks
		/// up the register's debtor.
		/// </summary>
		private int _kasse_no = 0;
        private UltraFormManager ultraFormManager1;
        private UltraPanel FakPrompt_2_Fill_Panel;
        private UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Left;
        private UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _FakPrompt_2_UltraFormManager_Dock_Area_Bottom;
        private UltraGroupBox ugb_invoices;
        private UltraCheckEditor cb_invoices_all;
        private UltraButton Btn_submit;
        private UltraGroupBox ugb_ordrestatus;
        private UltraCheckEditor cb_ordrestatus_all;
        private UltraGroupBox ugb_debitor;
        private UltraCheckEditor cb_debitor_all;
        /// <summary>
        /// Shows the number of checked, unlocked invoices as "n Stk.". It is set by the refresh and
        /// by both invoice check handlers.
        /// </summary>
        private UltraLabel lbl_selected_invoices;
        private UltraLabel ultraLabel1;
        private UltraButton buRaportDefaultPrinter;
        /// <summary>
        /// Read-only printer name chosen with buRaportDefaultPrinter. bogfør_invoice reads it for
        /// each printed invoice, and an empty value keeps the report's own printer.
        /// </summary>
        private UltraTextEditor tbRaportDefaultPrinter;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Output combo whose Value is the ID column of the enum table. The print step parses it
        /// into GlobalVar.PrintOutputTo.
        /// </summary>
        public UltraComboEditor cbPrintTypeOutput;
        private UltraLabel ultraLabel3;
        /// <summary>
        /// The invoice list. Each row's Tag holds the draft id, or "locked" for locked drafts, and
        /// the submit loop reads those Tags.
        /// </summary>
        private UltraListView lv_invoices;
        private UltraPanel ultraPanel1;
        private UltraListView lv_debitor;
        private UltraPanel ultraPanel2;
        private UltraListView lv_ordrestatus;
        private UltraPanel ultraPanel3;
        /// <summary>
        /// Its text is parsed as the voucher date for every invoice booked in a run, and the due
        /// date is derived from it.
        /// </summary>
        public UltraDateTimeEditor cbBilagsDato;
        private Label label10;
        private IContainer components;

		/// <summary>
		/// Non-POS constructor. _kasse_no stays 0 and _bogforDate keeps its default, because
		/// neither is read outside the POS paths and the disabled-editor case.
		/// </summary>
		public MasseFakPrompt()
		{
			InitializeComponent();
			_from_pos = false;
		}

        /// <summary>
        /// POS constructor. The values are only stored here; the lists, the combo and the date
        /// editor are filled later by the Load handler, which reads them.
        /// </summary>
        public MasseFakPrompt(bool _from_pos_parm, int _kasse_no_parm, System.DateTime _bogforDate_parm)
		{
			// Controls and event wiring must exist before the fields are set. Otherwise the later
			// Load handler would have no lists to fill.
			InitializeComponent();
			_from_pos = _from_pos_parm;
			_kasse_no = _kasse_no_parm;
            _bogforDate = _bogforDate_parm;
		}

		/// <summary>
		/// Load order matters. The output combo is set up first, then the status and debtor lists
		/// are filled, because the invoice list reads their checks. loading stays true until all
		/// three are filled, so the checks set during filling do not trigger refreshes.
		/// </summary>
		private void SamleFakPrompt_Load(object sender, System.EventArgs e)
		{			
			// The combo rows come from the RepOutputType enum, with columns ID, Name and
			// Description.
			_dtRepOutputType = SystemEnums.EnumToDataTable(_RepOutputType.GetType());

			// The extra row is added before the table is bound to the combo below, so the combo
			// sees it as an ordinary entry.
			if(_from_pos)
			{
				int _imax=0;
				// The extra "none" option takes the last row's ID plus one. Example: if the last
				// ID is 3, "none" gets 4. If that ID does not parse, it gets 1.
				int.TryParse(_dtRepOutputType.Rows[(_dtRepOutputType.Rows.Count - 1)]["ID"].ToString(), out _imax);

				// The new row uses the ID, Name and Description columns that EnumToDataTable
				// produced, which the combo binding below relies on.
				DataRow dr = _dtRepOutputType.NewRow();
				dr["ID"] = _imax+1;
				dr["Name"] = "none";
				dr["Description"] = "ingen print";
				_dtRepOutputType.Rows.Add(dr);
				// The added row is marked unchanged, so the table holds no pending changes when it
				// is bound.
				_dtRepOutputType.AcceptChanges();
			}
			
			// The combo shows Description and uses ID as its Value. The print step later parses
			// that Value, so the ID column must stay numeric.
			cbPrintTypeOutput.DataSource = _dtRepOutputType;
			cbPrintTypeOutput.DisplayMember = "Description";
			cbPrintTypeOutput.ValueMember = "ID";

			if(_from_pos)
			{
				// POS mode selects that "none" row, which is always last, and locks the printer
				// controls.
				cbPrintTypeOutput.SelectedIndex = (_dtRepOutputType.Rows.Count - 1);
				// You can no longer print to printer from here
				cbPrintTypeOutput.Enabled = false;
				// The printer field and picker are locked too, so no printer can be chosen in POS
				// mode, where no printing happens.
				tbRaportDefaultPrinter.Enabled = false;
				buRaportDefaultPrinter.Enabled = false;
				// In POS mode the button is labelled as a bulk booking.
				Btn_submit.Text = "Udfør massebogføring";
			}
			else			
				cbPrintTypeOutput.SelectedIndex = 1;
			
			lv_ordrestatus_content();
			lv_debitor_content();	
			// This runs while loading is still true, so its check changes do not reach the
			// handlers. In POS mode it may already show the warning about earlier open invoices,
			// before the form is first shown.
			lv_invoices_content(); 	
			// An enabled date editor starts at the work date. Otherwise the POS booking date given
			// to the constructor is used.
			if(cbBilagsDato.Enabled)			
				cbBilagsDato.Value = GlobalVar.WorkDate;
			else
				cbBilagsDato.Value = _bogforDate;
			// From here on, check changes in the three lists run their handlers and refresh or
			// recount.
			loading = false;

			// Amounts on the temporary invoices are refreshed on every open, after the list has
			// already been filled.
			Functions._temp_code.Set_RV_amount_on_FAK_TMP();

			// Sales settings are loaded last, for the active company and the current user id with
			// 0 in between. This form stores nothing from the call.
			Parameters.sales_settings.get_settings(GlobalVar.ActiveId,0,GlobalVar._CurrentUserId);
		}


		/// <summary>
		/// In POS mode only status 4 is listed, checked. Otherwise every status except 5 is listed,
		/// and only 4 starts checked.
		/// </summary>
		void lv_ordrestatus_content()
		{
			// Only the enum's type is needed to build the table; the starting value itself plays
			// no part.
			OrdreStatus _OrdreStatus = OrdreStatus.Aabent;
			System.Data.DataTable dt = new System.Data.DataTable();
			// Each enum member becomes a row whose ID supplies the item key and Tag and whose
			// Description supplies the item text.
			dt = SystemEnums.EnumToDataTable(_OrdreStatus.GetType());

			if(_from_pos)
			{                
				foreach (DataRow dr in dt.Rows)
				{
					if(dr["ID"].ToString() == "4")
					{  // 4 = Faktureret
						Infragistics.Win.UltraWinListView.UltraListViewItem lvi = lv_ordrestatus.Items.Add(dr["ID"].ToString(), dr["Description"].ToString());
						// Tag holds the status ID. lv_invoices_content sends the Tags, not the
						// texts, to the invoice query as the Value column.
						lvi.Tag = dr["ID"].ToString();
						lvi.CheckState = System.Windows.Forms.CheckState.Checked;
						// The loop stops at the first match, so POS mode lists at most one status.
						break;
					}
				}				
			}
			else if(!_from_pos)
			{
				foreach (DataRow dr in dt.Rows)
				{
					if(dr["ID"].ToString() != "5")
					{  // 5 = Bogført
						
						Infragistics.Win.UltraWinListView.UltraListViewItem lvi = lv_ordrestatus.Items.Add(dr["ID"].ToString(), dr["Description"].ToString());
						
						lvi.Tag = dr["ID"].ToString();

						if(dr["ID"].ToString() == "4") // 4 = Faktureret
							lvi.CheckState = System.Windows.Forms.CheckState.Checked;
						else
							lvi.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}	
			}
		}


		/// <summary>
		/// In POS mode only the debtor tied to the register is listed, and only if the register is
		/// found exactly once and that debtor has draft invoices. Otherwise every debtor with
		/// drafts is listed. All listed debtors start checked.
		/// </summary>
		void lv_debitor_content()
		{
			if(_from_pos)
			{
				//  henter kredit konto
				using(db_conn conn = new db_conn()) 
				{
					// conn.da serves both lookups in this block. A register that is missing or
					// found more than once leaves the debtor list empty.
					System.Data.DataTable dtPos = db_pos_func.GetPosKasseKartOne(_kasse_no, conn.da);
					if(dtPos.Rows.Count == 1)
					{
						string _debitor_no = dtPos.Rows[0]["DebitorNo"].ToString();
						System.Data.DataTable dtK = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da);
						// Debtors that have drafts are read without a filter. The register's
						// debtor is then picked by comparing FakKundeNr as text with the
						// register's DebitorNo.
						DataTable _dt = DBSamleFakFunc.get_fak_tmp_debitors(0, true);

						foreach (DataRow dr_dbHVD in _dt.Rows)
						{
							if(dr_dbHVD["FakKundeNr"].ToString() == _debitor_no)
                            {
                                // Key and text are both the debtor number, the name goes in the
                                // Navn sub-item, and Tag holds the number again.
                                // lv_invoices_content sends the Tag to the query.
                                UltraListViewItem lvi_dbHVD = lv_debitor.Items.Add(dr_dbHVD["FakKundeNr"].ToString(), dr_dbHVD["FakKundeNr"].ToString());
                                lvi_dbHVD.SubItems["Navn"].Value = dr_dbHVD["Navn"].ToString();
                                lvi_dbHVD.Tag = dr_dbHVD["FakKundeNr"].ToString();
                                lvi_dbHVD.CheckState = System.Windows.Forms.CheckState.Checked;
							}
						}
					}
				}		
			}
			else if(!_from_pos)
			{
				// Same lookup as the POS branch, but every returned debtor is listed.
				DataTable _dt = DBSamleFakFunc.get_fak_tmp_debitors(0, true);
				foreach (DataRow dr_dbHVD in _dt.Rows)
                {
                    UltraListViewItem lvi_dbHVD = lv_debitor.Items.Add(dr_dbHVD["FakKundeNr"].ToString(), dr_dbHVD["FakKundeNr"].ToString());
                    lvi_dbHVD.SubItems["Navn"].Value = dr_dbHVD["Navn"].ToString();
                    lvi_dbHVD.Tag = dr_dbHVD["FakKundeNr"].ToString();
                    lvi_dbHVD.CheckState = System.Windows.Forms.CheckState.Checked;
				}
			}
		}

		/// <summary>
		/// Rebuilds the invoice list from the checked statuses and debtors. Locked drafts are shown
		/// disabled and unchecked, with Tag "locked"; all others are checked, with the draft id as
		/// Tag. The submit button and select-all box follow whether any rows came back. Exceptions
		/// are logged and may leave the list partly filled.
		/// </summary>
		void lv_invoices_content()
		{
			try
			{
				// Each call clears the list and rebuilds it, so checks the user set by hand are
				// replaced by the rules below.
				lv_invoices.Enabled = true;
				lv_invoices.Items.Clear();
				
				// The checked statuses go to the query as a two-column table, with Value from the
				// item Tag and Text from the item text.
				System.Data.DataTable _dt_selected_status = new System.Data.DataTable();
				_dt_selected_status.Columns.Add("Value", typeof(string));
				_dt_selected_status.Columns.Add("Text", typeof(string));				
				
				foreach (UltraListViewItem lvi in lv_ordrestatus.Items)
				{
					if(lvi.CheckState == System.Windows.Forms.CheckState.Checked)
						_dt_selected_status.Rows.Add(lvi.Tag, lvi.Text);
				}

                // The checked debtors use the same shape. If no debtor is checked, an empty table
                // is passed.
                System.Data.DataTable _dt_selected_debitor = new System.Data.DataTable();
                _dt_selected_debitor.Columns.Add("Value", typeof(string));
                _dt_selected_debitor.Columns.Add("Text", typeof(string));

                foreach (UltraListViewItem lvi in lv_debitor.Items)
                {
                    if (lvi.CheckState == System.Windows.Forms.CheckState.Checked)
                        _dt_selected_debitor.Rows.Add(lvi.Tag, lvi.Text);
                }

				if(_from_pos)
				{
					// In POS mode, any open invoice dated before the booking date blocks the whole
					// list. A warning is shown instead and the list stays empty.
					System.Data.DataTable dt_invoices_before = DBSamleFakFunc.get_invoices_on_deb_status_ids_and_date_before(_dt_selected_status, _dt_selected_debitor, new List<int>(0),_bogforDate);
					if(dt_invoices_before.Rows.Count==0)
					{
						// Reached only when no earlier open invoice exists. This second query also
						// takes _bogforDate, and its rows fill the list.
						System.Data.DataTable _dt_invoices = DBSamleFakFunc.get_invoices_on_deb_status_ids_and_date(_dt_selected_status, _dt_selected_debitor, new List<int>(0), _bogforDate);
						if(_dt_invoices.Rows.Count != 0)
						{
							// Submit and select-all are enabled only when rows came back. With
							// none, the else branch below disables and hides them.
							Btn_submit.Enabled = true;						
							cb_invoices_all.Visible = true;
							
							int _cInvoices = 0;
							foreach (DataRow dr_Invoices in _dt_invoices.Rows)
							{
								// A Locked value that does not parse as a boolean leaves locket
								// false, so the draft is treated as open.
								bool locket = false;
								bool.TryParse(dr_Invoices["Locked"].ToString(), out locket);
							
								// The item key is the draft id and the text is the voucher number.
								// Btn_submit_Click passes this text to bogfør_invoice as
								// tmp_annex_no for its messages.
								UltraListViewItem lvi_Invoices = lv_invoices.Items.Add(dr_Invoices["id"].ToString(), dr_Invoices["BilagsNr"].ToString());
								lvi_Invoices.SubItems["Debitor nr."].Value = dr_Invoices["FakKundeNr"].ToString();
								lvi_Invoices.SubItems["Navn"].Value = dr_Invoices["FakKundeNavn"].ToString();
								lvi_Invoices.SubItems["Ordre tekst"].Value = dr_Invoices["Alfa1"].ToString();
								if(locket)
								{
									// Column 3 is the unnamed status column; it shows "LÅST" for
									// locked rows.
									lvi_Invoices.SubItems[3].Value = "LÅST";
									// The literal "locked" in Tag is what
									// cb_invoices_all_CheckedChanged and the err_list pass look
									// for. Any change to it must be made in all those places.
									lvi_Invoices.Tag = "locked";
									lvi_Invoices.CheckState = System.Windows.Forms.CheckState.Unchecked;
									lvi_Invoices.Enabled = false;
								}
								else
								{
									lvi_Invoices.SubItems[3].Value = "";
									// Tag holds the draft id as text, and Btn_submit_Click parses
									// it back to choose the draft to book.
									lvi_Invoices.Tag = dr_Invoices["id"].ToString();
									lvi_Invoices.CheckState = System.Windows.Forms.CheckState.Checked;
									lvi_Invoices.Enabled = true;
									_cInvoices++;
								}
							}

							// After a run, only invoices that failed in that run stay checked; all
							// others are unchecked. loading is raised so the check changes do not
							// set off lv_invoices_ItemCheckStateChanged. err_list is emptied so
							// the next refresh goes back to the normal behaviour of checking every
							// row.
							if(err_list.Count!=0 )
							{
								loading = true;
								_cInvoices = 0;
								foreach (UltraListViewItem lvi_invoice in lv_invoices.Items)
								{
									if(lvi_invoice.Tag.ToString()!="locked")
									{
										int fakhvd_id = 0;
										int.TryParse(lvi_invoice.Tag.ToString(), out fakhvd_id);
										// Rows whose Tag does not parse as a number give fakhvd_id
										// 0, which matches no booked id.
										if(err_list.IndexOf(fakhvd_id)!=-1)
										{
											lvi_invoice.CheckState = System.Windows.Forms.CheckState.Checked;
											_cInvoices++;
										}
										else
											lvi_invoice.CheckState = System.Windows.Forms.CheckState.Unchecked;
									}
									
								}
								err_list.Clear();
								lbl_selected_invoices.Text = _cInvoices.ToString() + " Stk.";	
								loading = false;
							}

							// The count excludes locked rows.
							lbl_selected_invoices.Text = _cInvoices.ToString() + " Stk.";	
						}
						else
						{
							// With no rows, submit stays disabled and select-all hidden, so a run
							// cannot start on an empty list.
							Btn_submit.Enabled = false;						
							cb_invoices_all.Visible = false;
						}
					}
					else if(dt_invoices_before.Rows.Count>0)
					{
						// The list was cleared above, so it stays empty and the submit button
						// keeps its previous state.
						MessageBoxLandaroUtil.Show("Advarsel!", "Der findes ekspeditioner før den valgte dato [" + _bogforDate.ToShortDateString() + "], som skal bogføres!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
				else if(!_from_pos)
				{					
					// No date is passed in non-POS mode. Drafts matching the checked statuses and
					// debtors are listed whatever their date, and no earlier-date check is made.
					System.Data.DataTable _dt_invoices = DBSamleFakFunc.get_invoices_on_deb_status_ids(_dt_selected_status, _dt_selected_debitor, new List<int>(0));
					if(_dt_invoices.Rows.Count != 0)
					{
						Btn_submit.Enabled = true;						
						cb_invoices_all.Visible = true;

						int _cInvoices = 0;
						foreach (DataRow dr_Invoices in _dt_invoices.Rows)
						{
							bool locket = false;
							bool.TryParse(dr_Invoices["Locked"].ToString(), out locket);
														
							// Same item layout as the POS branch: draft id as key, voucher number
							// as text, and debtor number, name and order text as sub-items.
							UltraListViewItem lvi_Invoices = lv_invoices.Items.Add(dr_Invoices["id"].ToString(), dr_Invoices["BilagsNr"].ToString());
							lvi_Invoices.SubItems["Debitor nr."].Value = dr_Invoices["FakKundeNr"].ToString();
							lvi_Invoices.SubItems["Navn"].Value = dr_Invoices["FakKundeNavn"].ToString();
							lvi_Invoices.SubItems["Ordre tekst"].Value = dr_Invoices["Alfa1"].ToString();
							if(locket)
							{
								// Locked drafts show "LÅST" and are disabled, so the user cannot
								// check them and submit never books them.
								lvi_Invoices.SubItems[3].Value = "LÅST";
								lvi_Invoices.Tag = "locked";
								lvi_Invoices.CheckState = System.Windows.Forms.CheckState.Unchecked;
								lvi_Invoices.Enabled = false;
							}
							else
							{
								lvi_Invoices.SubItems[3].Value = "";
								lvi_Invoices.Tag = dr_Invoices["id"].ToString();
								lvi_Invoices.CheckState = System.Windows.Forms.CheckState.Checked;
								lvi_Invoices.Enabled = true;
								_cInvoices++;
							}				
						}

						// Same failed-only re-check as in the POS branch above.
						if(err_list.Count!=0 )
						{
							loading = true;
							_cInvoices = 0;
							foreach (UltraListViewItem lvi_invoice in lv_invoices.Items)
							{
								if(lvi_invoice.Tag.ToString()!="locked")
								{
									int fakhvd_id = 0;
									int.TryParse(lvi_invoice.Tag.ToString(), out fakhvd_id);
									if(err_list.IndexOf(fakhvd_id)!=-1)
									{
										lvi_invoice.CheckState = System.Windows.Forms.CheckState.Checked;
										_cInvoices++;
									}
									else
										lvi_invoice.CheckState = System.Windows.Forms.CheckState.Unchecked;
								}

							}
							err_list.Clear();
							lbl_selected_invoices.Text = _cInvoices.ToString() + " Stk.";	
							loading = false;
						}
						
						lbl_selected_invoices.Text = _cInvoices.ToString() + " Stk.";	
					}
					else
					{
						Btn_submit.Enabled = false;						
						cb_invoices_all.Visible = false;
					}
				}				
			}
            catch (Exception Ex)
            {
                // Any exception is only logged, and the user sees no message. The log name is the
                // current time with "/" turned to "_", spaces to "_" and colons removed, so
                // "10:15:30" becomes "101530".
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs lv_invoices_content (#lv_invoices_content)", Ex, "");
            }
		}

		/// <summary>
		/// While loading is true, the item check handlers ignore changes, so bulk check changes do
		/// not each trigger a refresh or a recount.
		/// </summary>
		bool loading = true;
		/// <summary>
		/// Sets every status to the box's state, then refreshes the invoice list once.
		/// </summary>
		private void cb_ordrestatus_all_CheckedChanged(object sender, System.EventArgs e)
		{
			// Without raising loading, each item change would call
			// lv_ordrestatus_ItemCheckStateChanged, which refreshes the invoice list and may set
			// this box again.
			loading = true;
			foreach (UltraListViewItem lvi in lv_ordrestatus.Items)
			{				
				if(cb_ordrestatus_all.Checked)				
					lvi.CheckState = System.Windows.Forms.CheckState.Checked;				
				else				
					lvi.CheckState = System.Windows.Forms.CheckState.Unchecked;				
			}	
			// The refresh runs while loading is still true, so its check changes in lv_invoices
			// are not recounted by lv_invoices_ItemCheckStateChanged. lv_invoices_content sets the
			// count label itself.
			lv_invoices_content();
			loading = false;
		}

		/// <summary>
		/// Also wired to lv_debitor, so a check change in either list refreshes the invoice list.
		/// The select-all box is set only when all or none are checked; a partial selection leaves
		/// it as it was.
		/// </summary>
		private void lv_ordrestatus_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
		{
			if(!loading)
			{
				// Only status checks are counted, even when this runs for lv_debitor, so a debtor
				// change never changes either select-all box from here.
				int _cOrdreCheckedChanddet = 0;
				foreach(UltraListViewItem lvi in lv_ordrestatus.Items)
				{
					if(lvi.CheckState == System.Windows.Forms.CheckState.Checked)
						_cOrdreCheckedChanddet ++;
				}
				
				// If this changes the box, its CheckedChanged handler runs, sets every status to
				// the state it already has and refreshes the list. The call below then refreshes
				// it again.
				if(lv_ordrestatus.Items.Count == _cOrdreCheckedChanddet)
					cb_ordrestatus_all.Checked = true;
				else if(_cOrdreCheckedChanddet == 0)
					cb_ordrestatus_all.Checked = false;

				lv_invoices_content();
			}
		}

		/// <summary>
		/// Sets every debtor to the box's state, then refreshes the invoice list once.
		/// </summary>
		private void cb_debitor_all_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same guard as for the status box: loading stops the shared item handler from
			// refreshing once per debtor.
			loading = true;
			foreach (UltraListViewItem lvi in lv_debitor.Items)
			{				
				if(cb_debitor_all.Checked)				
					lvi.CheckState = System.Windows.Forms.CheckState.Checked;				
				else				
					lvi.CheckState = System.Windows.Forms.CheckState.Unchecked;				
			}	
			lv_invoices_content();
			loading = false;
		}

		/// <summary>
		/// The submit button follows the box rather than the number of rows, and is left unchanged
		/// when the list is empty.
		/// </summary>
		private void cb_invoices_all_CheckedChanged(object sender, System.EventArgs e)
		{
			// loading stops lv_invoices_ItemCheckStateChanged from recounting during the loop,
			// because this handler counts and sets the label itself.
			loading = true;
			int _cInvoices = 0;
			foreach (UltraListViewItem lvi in lv_invoices.Items)
			{				
				if(cb_invoices_all.Checked)	
				{
					lvi.CheckState = System.Windows.Forms.CheckState.Checked;
					_cInvoices++;
				}
				else				
					lvi.CheckState = System.Windows.Forms.CheckState.Unchecked;				

				Btn_submit.Enabled = cb_invoices_all.Checked;

				// Locked rows are reset to unchecked after the bulk set and are not counted in
				// _cInvoices.
				if(cb_invoices_all.Checked && lvi.Tag.ToString() == "locked")
					_cInvoices--;
				if(lvi.Tag.ToString() == "locked")					
					lvi.CheckState = System.Windows.Forms.CheckState.Unchecked;				
			}	
			// Example: five rows, one locked, box checked. _cInvoices climbs to 5, the locked row
			// takes it back to 4, and the label shows "4 Stk.". With the box unchecked the label
			// shows "0 Stk.".
			lbl_selected_invoices.Text =_cInvoices.ToString() + " Stk.";	
			loading = false;
		}

		/// <summary>
		/// Recounts checked rows on every manual change. The submit button is enabled only when at
		/// least one row is checked.
		/// </summary>
		private void lv_invoices_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
		{
			if(!loading)
			{
				// Locked rows stay unchecked. When any exist, the count never reaches Items.Count,
				// so the select-all box is never checked from here.
				int _cInvoicesCheckedChanddet = 0;
				foreach(UltraListViewItem lvi in lv_invoices.Items)
				{
					if(lvi.CheckState == System.Windows.Forms.CheckState.Checked)
						_cInvoicesCheckedChanddet ++;
				}
				
				// The select-all box is changed only when all rows or no rows are checked.
				if(lv_invoices.Items.Count == _cInvoicesCheckedChanddet)
					cb_invoices_all.Checked = true;
				else if(_cInvoicesCheckedChanddet == 0)
					cb_invoices_all.Checked = false;

				bool _is_checked = false;
				if (_cInvoicesCheckedChanddet > 0)
					_is_checked = true;

				// Example: unchecking the last checked row gives a count of 0. That unchecks the
				// select-all box, whose handler also clears every row, then submit is disabled and
				// the label shows "0 Stk.".
				Btn_submit.Enabled = _is_checked;
				lbl_selected_invoices.Text = _cInvoicesCheckedChanddet.ToString() + " Stk.";		
			}
		}

		/// <summary>
		/// Cancelling the dialog clears the printer, so the report's default printer is used again.
		/// </summary>
		private void buRaportDefaultPrinter_Click(object sender, System.EventArgs e)
		{						
			System.Windows.Forms.PrintDialog pd = new PrintDialog();
			if(pd.ShowDialog() == DialogResult.OK)
			{				
				// Only the printer name is kept; other settings from the dialog are not used.
				// bogfør_invoice reads this text for each printed invoice.
				tbRaportDefaultPrinter.Text = pd.PrinterSettings.PrinterName;
			}
			else
			{
				tbRaportDefaultPrinter.Text = "";
			}
		}


		/// <summary>
		/// Books every checked invoice in turn, counting each outcome by the markers that
		/// bogfør_invoice writes into type. It then refreshes the list and shows a summary, with a
		/// log file if any invoice produced a message. One invoice failing does not stop the loop.
		/// </summary>
		private void Btn_submit_Click(object sender, System.EventArgs e)
		{
			// One connection serves the whole run. Its adapter and connection are passed to the
			// totals calls and to bogfør_invoice for every invoice.
			using(db_conn conn = new db_conn())
			{
				string _Yes_msg = "";
				// TopMost is dropped and the form is sent back before the wait form appears.
				// TopMost comes back only after a run without messages.
				TopMost = false;

				// One counter per marker. An invoice can add to several of them, while ok plus
				// error always equals the number of checked invoices processed.
				int _ok_num_of_invoices = 0;
				int _oio_num_of_invoices = 0;
				int _pdf_num_of_invoices = 0;
				int _print_num_of_invoices = 0;
				int _err_num_of_invoices = 0;
				int _pos_num_of_invoices = 0;
				this.SendToBack();
				
				_dtBetaling = db_payment_func.get_all_payment_terms(conn.da);

				#region WaitForm
				// The wait form shows progress text. It is closed and disposed both at the end of
				// the try block and in the catch block.
				_runWaitForm = new CWaitFormSmall();
				_runWaitForm.Show();
				_runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
				_runWaitForm.settext1("Massefakturering..(START)............", 200);
				#endregion WaitForm
					
				try
				{					
					// Counts invoices started. The post-increment shows 0 for the first, so three
					// checked rows show "(0/3)", "(1/3)" and "(2/3)".
					int loopDetaills = 0;
					foreach (UltraListViewItem lvi in lv_invoices.Items)
					{												
						// Both are reset for every row, so an unchecked row adds no message and no
						// marker.
						string _string_tmp = "";
						string type = "";
						if(lvi.CheckState == System.Windows.Forms.CheckState.Checked)
						{
							// Progress shows the number of invoices started so far against the
							// count checked when the run began.
							_runWaitForm.settext1("Massefakturering..(" + loopDetaills++ + "/" + lv_invoices.CheckedItems.Count + ")");

							int _FakHvd_tmp_id = 0;
							// If bogfør_invoice finds no draft row for this id, type stays empty,
							// has no "|ERROR|", and the invoice falls into the ok count below.
							int.TryParse(lvi.Tag.ToString(), out _FakHvd_tmp_id);
							
							
							// These out values are not used further in this method. The totals
							// calls are made for their effect on the draft.
							decimal _Momspligtigt = 0;
							decimal _Varekostpris= 0; 
							decimal _Salgspris= 0; 
							decimal _Ydelsekostpris= 0; 
							decimal _Ydelsessalgspris= 0;							
							decimal _Finanskostpris= 0; 
							// Header and lines are read again for each invoice and handed to both
							// totals calls.
							System.Data.DataTable dt_faktura_tmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_FakHvd_tmp_id, conn.da);
							System.Data.DataTable dt_fakturalinje_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_FakHvd_tmp_id, conn.da);
							// Totals are recalculated twice, first with an empty code and then
							// with "RV", so the draft's stored amounts are current before booking.
							Functions.sales_tools.CalcTotals_WOC(dt_faktura_tmp, dt_fakturalinje_tmp, 0, _FakHvd_tmp_id, true, out _Momspligtigt, out _Varekostpris, out _Salgspris, out _Ydelsekostpris, out _Ydelsessalgspris, out _Finanskostpris, "", 0, conn.da, conn.cn);
							Functions.sales_tools.CalcTotals_WOC(dt_faktura_tmp, dt_fakturalinje_tmp, 0, _FakHvd_tmp_id, true, out _Momspligtigt, out _Varekostpris, out _Salgspris, out _Ydelsekostpris, out _Ydelsessalgspris, out _Finanskostpris, "RV", 0, conn.da, conn.cn);

							// The caller relies only on the markers in type. Any "|ERROR|" marker
							// counts the invoice as failed, even if the booking itself was
							// committed.
							_string_tmp = bogfør_invoice(_FakHvd_tmp_id, lvi.Text, out type, conn.da, conn.cn);
							
							// The marker tests are separate ifs, not else-ifs, so one invoice such
							// as "|OIO||PDF|" raises several counters.
							if(type.Contains("|OIO|"))
								_oio_num_of_invoices++;

							if(type.Contains("|PDF|"))
								_pdf_num_of_invoices++;

							if(type.Contains("|PRINT|"))
								_print_num_of_invoices++;
							if(type.Contains("|POS|"))
								_pos_num_of_invoices++;

							// Failed ids go into err_list so the refresh below can leave only
							// those invoices checked for a retry.
							if(type.Contains("|ERROR|"))
							{
								// The id is added once per failed invoice in this run. The refresh
								// below can then leave only these rows checked for a retry.
								err_list.Add(_FakHvd_tmp_id);
								_err_num_of_invoices++;
							}
							else
							{
								_ok_num_of_invoices++;
							}
						}

						// Messages from all invoices are collected. A non-empty result decides
						// below whether a log file is written.
						if (!string.IsNullOrEmpty(_string_tmp))
							_Yes_msg += _string_tmp + System.Environment.NewLine;
					}

					// Rebuilds the list from the database. Booked drafts drop out, and err_list
					// decides which of the remaining rows come back checked.
					lv_invoices_content();

					string _antal_leveret_msg = "";

					// The two summaries differ only in the extra POS line.
					if(_from_pos)
					{
						_antal_leveret_msg =  "Der er samlet bogført " + _ok_num_of_invoices + " faktura "+											               
											  System.Environment.NewLine + 
											  "og der er blevet udført " + 
											  System.Environment.NewLine + 
											  "E-faktura: " + _oio_num_of_invoices + " stk. " + 
											  System.Environment.NewLine + 
											  "PDF-mail: " + _pdf_num_of_invoices + " stk. " +
											  System.Environment.NewLine + 
											  "Udprint: " + _print_num_of_invoices + " stk. " +
											  System.Environment.NewLine + 
											  "Pos: " + _pos_num_of_invoices + " stk. " +
											  System.Environment.NewLine + 
											  "Ikke bogførte: " + _err_num_of_invoices + " stk. " +
											  System.Environment.NewLine +  
											  "----------------------------------------" + 
											  System.Environment.NewLine;											   
					}
					else if(!_from_pos)
					{
						_antal_leveret_msg =  "Der er samlet bogført " + _ok_num_of_invoices + " faktura "+
											  System.Environment.NewLine + 
											  "og der er blevet udført " + 
											  System.Environment.NewLine + 
											  "E-faktura: " + _oio_num_of_invoices + " stk. " + 
											  System.Environment.NewLine + 
											  "PDF-mail: " + _pdf_num_of_invoices + " stk. " +
											  System.Environment.NewLine + 
											  "Udprint: " + _print_num_of_invoices + " stk. " +
											  System.Environment.NewLine + 
											  "Ikke bogførte: " + _err_num_of_invoices + " stk. " + 
											  System.Environment.NewLine +											  
											  "----------------------------------------" + 
											  System.Environment.NewLine;
					}

					// With messages, the summary and messages go to a timestamped log file that
					// the user can open in Notepad. Without messages, only the summary is shown
					// and the form is brought back on top.
					if (!string.IsNullOrEmpty(_Yes_msg))
					{
						this.SendToBack();
						TopMost = false;

						string _dir_name = "Masse_invoice";
						// Slashes, spaces and colons are removed from the current time so it can
						// be used as a file name.
						string _file_name = System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
						// create_log_file gets the summary followed by every invoice's messages.
						// Its return value is disposed at once by the empty using block.
						using (Log_files.create_log_file(_dir_name, _file_name, _antal_leveret_msg + System.Environment.NewLine + _Yes_msg))
						{ }

						// Yes opens the log in Notepad; No only closes the box, and the form stays
						// behind other windows.
						DialogResult _log_file = DialogResult.No;
						_log_file = System.Windows.Forms.MessageBox.Show(_antal_leveret_msg + System.Environment.NewLine + "Klik JA for at se log fil.", "Massefakturering",
							  System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
						if (_log_file == DialogResult.Yes)
						{
							// This path must match the folder and name that create_log_file was
							// given above.
							string _textFile = GlobalCacheMenu.Instance._appPath + "log\\" + _dir_name + "\\" + _file_name + ".txt";
							// Notepad starts as a separate process, and the dialog does not wait
							// for it.
							System.Diagnostics.Process.Start("notepad.exe", _textFile);
						}
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(_antal_leveret_msg, "Massefakturering",
							  System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						this.BringToFront();
						TopMost = true;
					}

					#region WaitForm
					_runWaitForm.settext1("Massefakturering..(FÆRDIG)", 100);
					_runWaitForm.CloseWaitForm(200);
					_runWaitForm.Dispose();
					#endregion WaitForm						

					// POS mode closes the dialog with OK only after a run without messages.
					// Otherwise it stays open so the failed invoices can be retried.
					if(_from_pos && string.IsNullOrEmpty(_Yes_msg))
					{
						// The POS caller gets OK from the dialog as the sign that the run is done.
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
				}
				catch (Exception ex)
				{
					#region WaitForm
					// The catch only closes the wait form and logs. The counters and messages
					// gathered so far are not shown, and the list is refreshed only if that step
					// already ran.
					_runWaitForm.settext1("Massefakturering..(FEJL i kørslen)", 100);
					_runWaitForm.CloseWaitForm(200);
					_runWaitForm.Dispose();
					#endregion WaitForm					

                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs Btn_submit_Click (#massefak)", ex, "");
				}
			}
		}

		#region book_invoice

		/// <summary>
		/// Books one draft invoice and returns its messages, with a header line, or an empty string
		/// if nothing went wrong. type collects markers such as "|OIO|", "|PDF|", "|PRINT|",
		/// "|POS|" and "|ERROR|". One invoice can carry several markers, for example "|OIO||ERROR|"
		/// when booking worked but e-invoicing failed. An id with no draft row returns empty with
		/// an empty type.
		/// </summary>
		private string bogfør_invoice(int FakHvd_tmp_id, string tmp_annex_no, out string type, SqlDataAdapter da, SqlConnection cn)
		{
			// Collects the messages for this one invoice; empty means there is nothing to report.
			string _Errormessage = "";
			type = "";
			// The draft header is read again here rather than taken from the caller's tables, so
			// it reflects the totals just recalculated.
			System.Data.DataTable dt = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
			if (dt.Rows.Count != 0)
			{
				// Fields for the e-invoice validation and the later steps are read as text from
				// the first header row.
				string EANNr = dt.Rows[0]["EANNr"].ToString();
				string EANKontakt = dt.Rows[0]["EANKontakt"].ToString();
				string _FinansKontoNo = dt.Rows[0]["FinansKontoNo"].ToString();
				string _KundeReference = dt.Rows[0]["KundeReference"].ToString();
				string _FakKundeNr = dt.Rows[0]["FakKundeNr"].ToString();
				string _FakKundeNavn = dt.Rows[0]["FakKundeNavn"].ToString();
				string _FakKundeAdr1 = dt.Rows[0]["FakKundeAdr1"].ToString();
				string _FakKundePostNr = dt.Rows[0]["FakKundePostNr"].ToString();
				string _FakKundeBy = dt.Rows[0]["FakKundeBy"].ToString();
				string _BetalBetNr = dt.Rows[0]["BetalBetNr"].ToString();
				string _BetalBetTxt = dt.Rows[0]["BetalBetTxt"].ToString();

				
				#region Emails

				string email = "";
				try
				{
					// email_s_book takes precedence over PDFEmail. If both are empty, or reading
					// them throws, the address stays empty.
					if(!string.IsNullOrEmpty(dt.Rows[0]["email_s_book"].ToString()))
						email = dt.Rows[0]["email_s_book"].ToString();						
					else if(!string.IsNullOrEmpty(dt.Rows[0]["PDFEmail"].ToString()))						
						email = dt.Rows[0]["PDFEmail"].ToString();									

				}
				catch
				{
					email = "";
				}
	
				#endregion


				// Each output flag stays false when its value does not parse as a boolean. The
				// fallback below then turns on printing if all three are false.
				bool printIt = false;
				bool.TryParse(dt.Rows[0]["print_invoice"].ToString(), out printIt);

				bool OIO = false;
				bool.TryParse(dt.Rows[0]["OIO_invoice"].ToString(), out OIO);

				bool PDFync = false;
				bool.TryParse(dt.Rows[0]["PDFviaEmail"].ToString(), out PDFync);


				bool _fak_tmp_lock = false;
				bool.TryParse(dt.Rows[0]["Locked"].ToString(), out _fak_tmp_lock);

                #region RunCodeDependingOnSource
                int _CreatedFrom = -1;
                int.TryParse(dt.Rows[0]["CreatedFrom"].ToString(), out _CreatedFrom);
                FakturaCreatedFrom _FakturaCreatedFrom = FakturaCreatedFrom.Order; // 0
                _FakturaCreatedFrom = FakturaCreatedFrom.Order; // 0
                // A missing or unparsable CreatedFrom leaves -1, which means the order default.
                // Other values are cast directly to FakturaCreatedFrom.
                if (_CreatedFrom > -1)
                {
                    // A value outside FakturaCreatedFrom is still cast. It then matches neither
                    // Project nor WorkOrder below and gets no companion row.
                    _FakturaCreatedFrom = (FakturaCreatedFrom)_CreatedFrom;
                }//      0_Order,   1_WorkOrder, 2_Lease, 3_Service, 4_Project  
                #endregion RunCodeDependingOnSource

				// Locked drafts are never booked here. They are also disabled and unchecked in the
				// list.
				if(!_fak_tmp_lock)
				{
					// If the invoice has no output chosen at all, it falls back to printing.
					if (!printIt && !OIO && !PDFync)
						printIt = true;

					// Both start true, so an output type that is not chosen skips its check and
					// cannot block booking.
					bool _have_no_error = true;
					bool _pdfvia_isok = true; 


					// Only e-invoices need the EAN and address fields validated. A failure adds
					// "|ERROR|" through the else branch below, together with the validation
					// message.
					if(OIO)
						_have_no_error = Functions.Validatecontent.Validate_EAN_faktura(EANNr, EANKontakt, _FinansKontoNo, _KundeReference, _FakKundeNr, _FakKundeNavn, _FakKundeAdr1, _FakKundePostNr, _FakKundeBy, _BetalBetTxt, false, ref _Errormessage);

					// A PDF invoice needs a valid email address. If the check throws, it is
					// handled as invalid.
					if(PDFync)
					{
						try 
						{
							_pdfvia_isok = true;						
							if(!GlobalFunctionsFunc.IsValidEmailAdresse(email))
							{
                                _pdfvia_isok = false;
								_Errormessage += "Kladde Faktura " + tmp_annex_no + ", Den eller de indtastet email-adr er ikke gyldig!";
							}
						}
						catch
						{
                            _pdfvia_isok = false;
							_Errormessage += "Kladde Faktura " + tmp_annex_no + ", Den eller de indtastet email-adr er ikke gyldig!";
						}
					}

					
					// The debtor settings supply the invoice number series and, outside POS mode,
					// the report whose suffix names the output.
					debitor_settings DS = new debitor_settings(_FakKundeNr);

					// If either check failed, the else below adds only an "|ERROR|" marker, and
					// the messages come from the checks above.
					if(_have_no_error & _pdfvia_isok)
					{
                        int ba_bilag_no = 0;
                        // The draft's voucher number is passed to the booking call; a value that
                        // does not parse gives 0.
                        int.TryParse(dt.Rows[0]["BilagsNr"].ToString(), out ba_bilag_no);

                        System.Data.DataTable dt_fak_linier = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, da);

						// Line validation runs on the lines as read before booking. Any bad line
						// stops the whole invoice.
						if (Functions.Validatecontent.Validate_InvoiceLines(dt_fak_linier, dt.Rows[0]["FakKundeGruppe"].ToString(), false, da, cn))
						{
							this.Tag = tools.UnikFormStamp().ToString();

							int return_code_book;

							bool isSysKladdeBookAllowed_ok = true;
							// If the system draft is not in a state that allows sales booking, the
							// invoice is skipped with a message and an "|ERROR|" marker, so it is
							// counted as not booked.
							if (!BookingFuncs.SysKladdeBookAllowedSales(true, da))
							{
								isSysKladdeBookAllowed_ok = false;
								type += "|ERROR|";
								_Errormessage += "Kladde Faktura " + tmp_annex_no + ", Fejl i systemkladde, kontakt forhandler!\n\r";
							}

                            if (isSysKladdeBookAllowed_ok)
                            {
                                #region Bogfør
                                return_code_book = 0;

                                // A check that throws is handled like a term that fails, so the
                                // invoice gets the payment-term message and is not booked.
                                bool is_payment_term_ok = false;
                                try
                                {
                                    is_payment_term_ok = GlobalFunctionsFunc.CheckPaymentTerms(_BetalBetNr, da);
                                }
                                catch
                                {
                                    is_payment_term_ok = false;
                                }

                                // An unusable payment term stops this invoice before any dates are
                                // written or a number is drawn.
                                if (!is_payment_term_ok)
                                {
                                    type += "|ERROR|";
                                    _Errormessage += "Kladde Faktura " + tmp_annex_no + ", Den valgte betalingsbetingelse virker ikke. Vælg en anden og prøv igen!\n\n";
                                }
                                else
                                {

                                    // Records whether StartTracking ran, so the catch rolls back
                                    // only then. It is cleared right after commit, so a later
                                    // exception does not roll back committed work.
                                    bool _tracking_started = false;
                                    #region try 1
                                    try
                                    {                                        
                                        // The header is read again, now to be changed and written
                                        // back with the new dates.
                                        System.Data.DataTable dt_tmp_fak = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
                                        // Called with 0, presumably to get the table shape. Only
                                        // the row added below is used.
                                        System.Data.DataTable dt_project_invoice = db_project_func.get_proj_invoice_by_HvdId(0, da);
                                        // Both companion tables are created whatever the invoice
                                        // source. They stay empty unless a branch below adds a
                                        // row.
                                        System.Data.DataTable dt_workorder_invoice = db_work_order_func.get_workorder_invoice_by_annex_no(0, da);
                                        // If the draft row is gone, no dates are set and no
                                        // companion row is made, but booking still goes on below.
                                        if (dt_tmp_fak.Rows.Count != 0)
                                        {
                                            //
                                            // Saetter dato
                                            System.DateTime _tmpDato = System.DateTime.Now;
                                            // The voucher date comes from the date editor's text.
                                            // If it does not parse, TryParse sets _tmpDato to
                                            // DateTime.MinValue, not to Now.
                                            System.DateTime.TryParse(cbBilagsDato.Text, out _tmpDato);

                                            //
                                            // Saetter forfaldsdato
                                            int _tmpBetalBetNr = 0;
                                            // A payment term number that does not parse gives 0
                                            // for GetdueDate.
                                            int.TryParse(dt_tmp_fak.Rows[0]["BetalBetNr"].ToString(), out _tmpBetalBetNr);
                                            // The due date is derived from the payment term and
                                            // the voucher date.
                                            System.DateTime _dueDate = GlobalFunctionsFunc.GetdueDate(_tmpBetalBetNr, _tmpDato, da);

                                            //
                                            // Opdatere fakhvd tmp
                                            dt_tmp_fak.Rows[0]["BilagsDato"] = _tmpDato;
                                            dt_tmp_fak.Rows[0]["ForfaldsDato"] = _dueDate;
                                            // The new dates are written to the draft before
                                            // booking, so the booked invoice carries them.
                                            int ok = DbFunctionsAll.DoUpdate_WOC(dt_tmp_fak, 0, 1, true, "Id", cn);

                                            //1_WorkOrder, 2_Lease, 3_Service, 4_Project  
                                            if (_FakturaCreatedFrom == Utilities.FakturaCreatedFrom.Project)
                                            {
                                                int hvd_id = 0;
                                                int.TryParse(dt_tmp_fak.Rows[0]["hvd_id"].ToString(), out hvd_id);

                                                int invoice_type = 0;
                                                int.TryParse(dt_tmp_fak.Rows[0]["invoice_type"].ToString(), out invoice_type);

                                                // The amounts come from the draft after the totals
                                                // recalculation in Btn_submit_Click. A value that
                                                // does not parse gives 0.
                                                decimal _invSubtotal = 0;
                                                decimal.TryParse(dt_tmp_fak.Rows[0]["Momspligtigt"].ToString(), out _invSubtotal);
                                                decimal _invIalt = 0;
                                                decimal.TryParse(dt_tmp_fak.Rows[0]["Ialt"].ToString(), out _invIalt);
                                                decimal _intMoms = 0;
                                                decimal.TryParse(dt_tmp_fak.Rows[0]["Moms"].ToString(), out _intMoms);
                                                                                                

                                                // Indsatte i project invoice
                                                DataRow dr_project_invoice = dt_project_invoice.NewRow();
                                                dr_project_invoice["Company"] = GlobalVar.ActiveId;
                                                dr_project_invoice["hvd_id"] = hvd_id;
                                                dr_project_invoice["invSubtotal"] = _invSubtotal;
                                                dr_project_invoice["invIalt"] = _invIalt;
                                                dr_project_invoice["intMoms"] = _intMoms;
                                                dr_project_invoice["invBilagNr"] = 0;
                                                // invDate and invForfald take the same voucher and
                                                // due dates just written to the draft.
                                                dr_project_invoice["invDate"] = _tmpDato;
                                                dr_project_invoice["invForfald"] = _dueDate;
                                                dr_project_invoice["invoice_type"] = invoice_type;                                                

                                                dt_project_invoice.Rows.Add(dr_project_invoice);
                                                // AcceptChanges leaves the row unchanged; it is
                                                // written later by DoInsert, not by an adapter
                                                // update.
                                                dt_project_invoice.AcceptChanges();

                                            }
                                            else if (_FakturaCreatedFrom == Utilities.FakturaCreatedFrom.WorkOrder)
                                            {                                                
                                                // Cleared first so the table holds only the one row
                                                // added below, which the insert after booking
                                                // requires.
                                                dt_workorder_invoice.Clear();
                                                decimal _tmp_invVareCost = 0;
                                                decimal _tmp_invVareSales = 0;
                                                decimal _tmp_invYdelseCost = 0;
                                                decimal _tmp_invYdelseSales = 0;
                                                decimal _tmp_invFinansCost = 0;
                                                decimal _tmp_invFinansSales = 0;
                                                // Splits the line totals into goods, service and
                                                // finance sums, for both sales and cost.
                                                GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(dt_fak_linier, 
                                                    ref _tmp_invVareSales, 
                                                    ref _tmp_invVareCost, 
                                                    ref _tmp_invYdelseSales, 
                                                    ref _tmp_invYdelseCost, 
                                                    ref _tmp_invFinansSales, 
                                                    ref _tmp_invFinansCost);

                                                // ProjNr from the draft is stored as BilagsNr on the
                                                // work-order row. A value that does not parse gives
                                                // 0.
                                                int ba_project_no = 0;
                                                int.TryParse(dt_tmp_fak.Rows[0]["ProjNr"].ToString(), out ba_project_no);

                                                int invoice_type = 0;
                                                int.TryParse(dt_tmp_fak.Rows[0]["invoice_type"].ToString(), out invoice_type);

                                                decimal _invSubtotal = 0;
                                                decimal.TryParse(dt_tmp_fak.Rows[0]["Momspligtigt"].ToString(), out _invSubtotal);

                                                decimal _invIalt = 0;
                                                decimal.TryParse(dt_tmp_fak.Rows[0]["Ialt"].ToString(), out _invIalt);

                                                decimal _intMoms = 0;
                                                decimal.TryParse(dt_tmp_fak.Rows[0]["Moms"].ToString(), out _intMoms);

                                                DataRow dr_workorder_invoice = dt_workorder_invoice.NewRow();
                                                dr_workorder_invoice["Company"] = GlobalVar.ActiveId;                                                
                                                dr_workorder_invoice["BilagsNr"] = ba_project_no;
                                                // hvd_id is fixed at 0 for work orders, while the
                                                // project row takes it from the draft.
                                                dr_workorder_invoice["hvd_id"] = 0;
                                                dr_workorder_invoice["invSubtotal"] = _invSubtotal;
                                                dr_workorder_invoice["invIalt"] = _invIalt;
                                                dr_workorder_invoice["intMoms"] = _intMoms;
                                                dr_workorder_invoice["invBilagNr"] = 0;
                                                dr_workorder_invoice["invDate"] = _tmpDato;
                                                dr_workorder_invoice["invForfald"] = _dueDate;
                                                dr_workorder_invoice["invoice_type"] = invoice_type;
                                                dr_workorder_invoice["invVareCost"] = _tmp_invVareCost;
                                                dr_workorder_invoice["invYdelseCost"] = _tmp_invYdelseCost;
                                                dr_workorder_invoice["invFinansCost"] = _tmp_invFinansCost;
                                                dr_workorder_invoice["invVareSales"] = _tmp_invVareSales;
                                                dr_workorder_invoice["invYdelseSales"] = _tmp_invYdelseSales;
                                                dr_workorder_invoice["invFinansSales"] = _tmp_invFinansSales;
                                                dt_workorder_invoice.Rows.Add(dr_workorder_invoice);
                                                dt_workorder_invoice.AcceptChanges();
                                            }
                                        }


                                        //
                                        // Gir en faktura og lin ID systemkladde og returnere returkoden
                                        BookingFuncs.StartTracking();
                                        _tracking_started = true;

                                        // return_code_book is reset to 0 above for every invoice,
                                        // so each booking draws its own number from the debtor's
                                        // invoice series.
                                        if(return_code_book<=0)
                                            return_code_book = BookingFuncs.NummerSerie_Next_No_TA(DS.number_serie_invoice, "Salg");

                                        // A positive number means one was drawn. Zero or less goes
                                        // to the rollback branch further down, with a number error
                                        // message.
                                        if (return_code_book > 0)                                            
                                        {                                                
                                            // *********************************
                                            // **** henter report report_file_name til bogføring ***
                                            string report_file_name = "";
                                            // POS bookings pass an empty report suffix.
                                            if (!_from_pos)
                                                report_file_name = Landaro.Reports.EditReport.ReportDetail.get_report_suffix(DS.report_invoice);
                                            // *********************************

                                            //
                                            // Gir en faktura og lin ID fra systemkladde  og returnere returkoden
                                            BookingFuncs f = new BookingFuncs();
                                            // Group 4 is used both for booking and as the report
                                            // group for the sales document layout.
                                            int _tmp_ba_group = 4;
                                            int group = _tmp_ba_group;

                                            // These three are filled by the booking call through
                                            // ref. _return_bilag_id is the only one used
                                            // afterwards to find the booked invoice.
                                            System.Data.DataTable dt_draft = new System.Data.DataTable();
                                            int _return_bilag_id = 0;
                                            string _tmp_error_msg = "";
                                                                                            
                                            // Clears the sales system draft before each booking so
                                            // that rows from a previous invoice are not carried
                                            // into this one.
                                            db_system_kladde_func.DeleteSysKladdeSales(da);

                                            // group is passed by ref, so the value used later for
                                            // the e-invoice document is whatever the booking call
                                            // leaves in it. _return_bilag_id receives the id of
                                            // the booked header, which all later output steps use.
                                            if (f.BogførSalgsFaktura_one_conn(ref group, return_code_book, FakHvd_tmp_id, true, false, false, ref dt_draft, null, ref _return_bilag_id, ref _tmp_error_msg, ba_bilag_no, da, cn))
                                            {
                                                // Commit happens before any e-invoice, PDF or print
                                                // step. Failures in those steps add "|ERROR|" but
                                                // never undo the booking.
                                                BookingFuncs.CommitTransAction();
                                                _tracking_started = false;

                                                if (_from_pos)
                                                {
                                                    type += "|POS|";
                                                    // In POS mode there is no e-invoice, PDF or print.
                                                    // The booked invoice is only flagged and counted as
                                                    // POS.
                                                    db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, _return_bilag_id, da, cn);
                                                }
                                                else if (!_from_pos)
                                                {
                                                    #region non_pos
                                                    try
                                                    {
                                                        //1_WorkOrder, 2_Lease, 3_Service, 4_Project  
                                                        if (_FakturaCreatedFrom == Utilities.FakturaCreatedFrom.Project)
                                                        {
                                                            // Exactly one row is expected, the one added before
                                                            // booking. Any other count means nothing is
                                                            // inserted.
                                                            if (dt_project_invoice.Rows.Count == 1)
                                                            {
                                                                // The companion row gets the booked invoice number
                                                                // only at this point. Errors here are logged and do
                                                                // not mark the invoice as failed.
                                                                dt_project_invoice.Rows[0]["invBilagNr"] = return_code_book;
                                                                dt_project_invoice.AcceptChanges();

                                                                int ok2 = ToolLib.DbFunctionsAll.DoInsert(dt_project_invoice,0,1,true);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception Ex_master_no)
                                                    {
                                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs (#book__returnCodeProjectInv)", Ex_master_no, "");
                                                    }

                                                    try
                                                    {
                                                        //1_WorkOrder, 2_Lease, 3_Service, 4_Project  
                                                        if (_FakturaCreatedFrom == Utilities.FakturaCreatedFrom.WorkOrder)
                                                        {
                                                            // Work-order counterpart of the project insert
                                                            // above.
                                                            if (dt_workorder_invoice.Rows.Count == 1)
                                                            {
                                                                dt_workorder_invoice.Rows[0]["invBilagNr"] = return_code_book;
                                                                dt_workorder_invoice.AcceptChanges();

                                                                int ok2 = ToolLib.DbFunctionsAll.DoInsert(dt_workorder_invoice, 0, 1, true);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception Ex_master_no)
                                                    {
                                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs (#book___returnCodeWorkorderInv)", Ex_master_no, "");
                                                    }

                                                    // is_bookingOK goes false only when the e-invoice
                                                    // fails. PDF and print are then skipped for this
                                                    // invoice.
                                                    bool is_bookingOK = true;
                                                    #region OIO
                                                    // is_bookingOK is always true here, so only the OIO
                                                    // flag decides whether an e-invoice is made.
                                                    if (OIO && is_bookingOK)
                                                    {
                                                        try
                                                        {
                                                            // Reads the booked header by the id the booking call
                                                            // returned, not the draft.
                                                            System.Data.DataTable dt_FakHeader = db_salgsbilag_func.get_all_fakhvd_by_id(_return_bilag_id, da);

                                                            int isPayment = 0;
                                                            // A FIK_ID starting with "+71" marks the document as
                                                            // carrying payment information (isPayment 1); any
                                                            // other value gives 0.
                                                            if (dt_FakHeader.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                                isPayment = 1;

                                                            int bilagsNr = 0;
                                                            int.TryParse(dt_FakHeader.Rows[0]["Bilagsnr"].ToString(), out bilagsNr);
                                                            DateTime  bilagsDato = System.DateTime.Now;
                                                            // If BilagsDato does not parse, TryParse sets
                                                            // bilagsDato to DateTime.MinValue, whose Ticks is 0,
                                                            // so the code becomes "1050_0" for voucher 1050.
                                                            DateTime.TryParse(dt_FakHeader.Rows[0]["BilagsDato"].ToString(), out bilagsDato);
                                                            // Example: voucher 1050 gives "1050_" followed by
                                                            // the tick count of its voucher date, which ties the
                                                            // code to both number and date.
                                                            string VoucherCode = bilagsNr + "_" + bilagsDato.Ticks;

                                                            OIOFacade oio = new OIOFacade();
                                                            oio.CreateDocument(group, return_code_book.ToString(), GlobalVar._CurrentUser, isPayment, VoucherCode);

                                                            is_bookingOK = true;
                                                            type += "|OIO|";
                                                        }
                                                        catch
                                                        {
                                                            // Any exception in the e-invoice block lands here,
                                                            // including a booked header with no row.
                                                            type += "|ERROR|";
                                                            is_bookingOK = false;
                                                            _Errormessage += "Bogført Faktura " + return_code_book.ToString() + ", fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                        }
                                                    }
                                                    #endregion OIO

                                                    #region PDFmail&Print

                                                    DBReports dbReports = new DBReports();
                                                    System.Data.DataTable dt_Reportfile = new System.Data.DataTable();

                                                    // PDF and print run only if the e-invoice step did
                                                    // not fail. They are run once for each report file
                                                    // row returned below.
                                                    if (is_bookingOK && (PDFync || printIt))
                                                    {
                                                        try
                                                        {
                                                            string reportGroup = "dk";

                                                            // The report is looked up by the document type
                                                            // "DebitorFakKre" and the report group "dk".
                                                            ReportDetail _rep_det = new ReportDetail(null,
                                                                                            "DebitorFakKre",
                                                                                            _tmp_ba_group,
                                                                                            null,
                                                                                            1,
                                                                                            reportGroup);

                                                            // Each returned row is one report file. Zero rows
                                                            // means no PDF or print is made, and no marker is
                                                            // added either.
                                                            dt_Reportfile = dbReports.GetSystemFileReportToPrint(_rep_det.DocumentType, _rep_det.ReportType, _rep_det.ReportGroup);

                                                            // salesDocDetails is built from the booked header
                                                            // id.
                                                            SalesDocDetails salesDocDetails = new SalesDocDetails(_return_bilag_id);

                                                            // Each report file row produces its own PDF and/or
                                                            // print, using that row's Numcopies.
                                                            for (int i = 0; i < dt_Reportfile.Rows.Count; i++)
                                                            {
                                                                report_classes rc = null;

                                                                // A new report object is made for each report-file
                                                                // row.
                                                                rc = new report_classes(_rep_det, false, false);


                                                                if (PDFync)
                                                                {
                                                                    #region Find alle debitor mail adr
                                                                    try
                                                                    {
                                                                        string _pdf_email = "";
                                                                        _pdf_email = email;

                                                                        // Extra addresses are added only when the main
                                                                        // address has "@" and "."; otherwise only the main
                                                                        // address is used.
                                                                        if (_pdf_email != "" && _pdf_email.Contains("@") && _pdf_email.Contains("."))
                                                                        {
                                                                            // Each invoice address of the debtor that passes the
                                                                            // same "@" and "." test is trimmed and appended
                                                                            // after a ";", giving main;second;third.
                                                                            System.Data.DataTable dt_address = db_addresses_func.get_invoice_addresses(_FakKundeNr, "debitor", da);
                                                                            if (dt_address.Rows.Count > 0)
                                                                            {
                                                                                foreach (DataRow dr_address in dt_address.Rows)
                                                                                {
                                                                                    if (dr_address["email"].ToString() != "" && dr_address["email"].ToString().Contains("@") && dr_address["email"].ToString().Contains("."))
                                                                                    {
                                                                                        _pdf_email = _pdf_email + ";" + dr_address["email"].ToString().Trim();
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        #endregion Find alle debitor mail adr

                                                                        // Numcopies of this report-file row goes through
                                                                        // Convert.ToInt32. A DBNull or non-numeric value
                                                                        // throws and is caught as a PDF failure.
                                                                        rc.ReportToDatabase_invoice(_rep_det.ReportName, "Faktura", _return_bilag_id, Convert.ToInt32(dt_Reportfile.Rows[i]["Numcopies"]),
                                                                                _rep_det.FileInUse, report_file_name, "pdf", "", _pdf_email, _rep_det.OtherLayoutToPDF, true, da, cn);

                                                                        #region Mail2
                                                                        try
                                                                        {
                                                                            // Mail is queued only when the mail service module
                                                                            // is licensed. A queue failure is logged and still
                                                                            // counts as a PDF success.
                                                                            if (LicenseUtils.ModMailService)
                                                                            {
                                                                                // The booked header is read again for the mail
                                                                                // queue. If no row is found, no mail is queued and
                                                                                // no message is added.
                                                                                DataTable _header_tbl = db_salgsbilag_func.get_all_fakhvd_by_id(_return_bilag_id, da);
                                                                                if (_header_tbl.Rows.Count > 0)
                                                                                {

                                                                                    DataRow dr_to_send = _header_tbl.Rows[0];
                                                                                    mail_service_functions.Create_invoice_mail_to_queue(dr_to_send, _pdf_email, "Salgsordre");
                                                                                }
                                                                            }
                                                                        }
                                                                        catch (Exception Ex_Mail)
                                                                        {
                                                                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", Ex_Mail, "");
                                                                        }
                                                                        #endregion Mail2

                                                                        // Added once per report-file row, so two rows give
                                                                        // two "|PDF|" markers. The caller still counts the
                                                                        // invoice once, because it only tests Contains.
                                                                        type += "|PDF|";
                                                                    }
                                                                    catch
                                                                    {
                                                                        type += "|ERROR|";
                                                                        _Errormessage += "Bogført Faktura " + return_code_book.ToString() + ", fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til pdf!\n\n";
                                                                    }
                                                                }
                                                                
                                                                if (printIt)
                                                                {
                                                                    try
                                                                    {                                                                                                                                                        
                                                                        PromptPrint pp = new PromptPrint(false);
                                                                        pp.tbNumberOfCopies.Value = _rep_det.NumCopies;


                                                                        // An empty printer field leaves the report's own
                                                                        // default printer and dialog setting in place.
                                                                        if (!string.IsNullOrEmpty(tbRaportDefaultPrinter.Text))
                                                                        {
                                                                            _rep_det.RaportDefaultPrinter = tbRaportDefaultPrinter.Text;
                                                                            _rep_det.printer_dialog = false;
                                                                        }

                                                                        int PrintOutputTo = 1;
                                                                        // The output type comes from the combo's ID value.
                                                                        // If it does not parse, TryParse sets PrintOutputTo
                                                                        // to 0, not to the initial 1. It is stored globally
                                                                        // for the print call.
                                                                        int.TryParse(cbPrintTypeOutput.Value.ToString(), out PrintOutputTo);
                                                                        // Both globals are set before each print and stay
                                                                        // set afterwards, so later prints in the run and
                                                                        // elsewhere see them.
                                                                        GlobalVar.PrintOutputTo = PrintOutputTo;
                                                                        GlobalVar.PrintCopies = 1;

                                                                        // The copy count comes from the report-file row, as
                                                                        // for the PDF.
                                                                        rc.PrintSalgsBilag(_rep_det, _return_bilag_id, Convert.ToInt32(dt_Reportfile.Rows[i]["Numcopies"]), report_file_name, false);

                                                                        type += "|PRINT|";
                                                                    }
                                                                    catch
                                                                    {
                                                                        type += "|ERROR|";
                                                                        _Errormessage += "Bogført Faktura " + return_code_book.ToString() + ", fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Any failure in setting up the report lands here.
                                                            // No "|ERROR|" marker is added, so the invoice still
                                                            // counts as booked.
                                                            _Errormessage += "Bogført Faktura " + return_code_book.ToString() + ", Fejl: " + ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                        }

                                                       
                                                    }
                                                    // Runs after the output steps whether they succeeded
                                                    // or not.
                                                    db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, _return_bilag_id, da, cn);

                                                    #endregion PDFmail&Print
                                                    #endregion non_pos
                                                }
                                            }
                                            else
                                            {
                                                // Booking failed, so the tracked work is rolled back
                                                // and the draft stays in the list for another try.
                                                BookingFuncs.RollBackTracking();
                                                type += "|ERROR|";
                                            }

                                            // Whatever the booking call reported is added to the
                                            // messages, whether it succeeded or not.
                                            if (!string.IsNullOrEmpty(_tmp_error_msg))
                                                _Errormessage += _tmp_error_msg;
                                        }
                                        else
                                        {
                                            // No invoice number could be drawn, so nothing was
                                            // booked.
                                            BookingFuncs.RollBackTracking();
                                            type += "|ERROR|";
                                            _Errormessage += "Bogført Faktura " + tmp_annex_no + ", fejl i hentning af bilagsnr!!\n\n";
                                        }
                                    }
                                    catch
                                    {
                                        if (_tracking_started)
                                            BookingFuncs.RollBackTracking();
                                        // An exception after the commit, for example in the
                                        // printed-flag update, also lands here. _tracking_started
                                        // is false then, so nothing is rolled back, yet "|ERROR|"
                                        // is still added.
                                        type += "|ERROR|";
                                        _Errormessage += "Kladde Faktura " + tmp_annex_no + ", Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n";
                                    }
                                    #endregion try 1
                                }
                                #endregion Bogfør
                            }
						}
						else
						{
							type += "|ERROR|";
							_Errormessage += "Kladde Faktura " + tmp_annex_no + ", Fejl i en linje!\n\r";
						}
					}
					else
						type += "|ERROR|";
				}
				else
				{
					type += "|ERROR|";
					_Errormessage += "Kladde Faktura " + tmp_annex_no + ", Bilaget er låst og kan ikke bogføres fra massefakturering!\n\n";
				}

			}

			// Messages from one invoice are grouped under a header with its draft number.
			if (!string.IsNullOrEmpty(_Errormessage))
				_Errormessage = "-- KLADDE FAKTURA : " + tmp_annex_no + " --\n\r" + _Errormessage;

			// Returns the header plus messages, for example "-- KLADDE FAKTURA : 17 --" followed
			// by the lines, or an empty string.
			return _Errormessage;
		}

		#endregion book_invoice

		/// <summary>
		/// A POS call with nothing to book closes right away with OK, so the caller can go on.
		/// </summary>
		private void MasseFakPrompt_Shown(object sender, System.EventArgs e)
		{
			// Shown runs after Load, so both lists already hold what the POS filters found.
			if(_from_pos)
			{
				// Both lists must be empty. A debtor without invoices keeps the dialog open.
				if(lv_debitor.Items.Count == 0 && lv_invoices.Items.Count == 0)
                {
					this.DialogResult = DialogResult.OK;
					this.Close();
                }
			}
		}

		/// <summary>
		/// Disposes the designer components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}                          


        /// <summary>
        /// Designer layout. lv_debitor's check event is wired to
        /// lv_ordrestatus_ItemCheckStateChanged; cb_debitor_all and cb_invoices_all start checked
        /// while cb_ordrestatus_all starts unchecked. Btn_submit starts disabled, the form starts
        /// TopMost, and Load binds cbPrintTypeOutput to the enum table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasseFakPrompt));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Debitor nr.");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Navn");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Ordre tekst");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.FakPrompt_2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.cbBilagsDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.buRaportDefaultPrinter = new Infragistics.Win.Misc.UltraButton();
            this.tbRaportDefaultPrinter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_selected_invoices = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugb_debitor = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_debitor = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_debitor_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_ordrestatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_ordrestatus = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_ordrestatus_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugb_invoices = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_invoices = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_invoices_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Btn_submit = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.SuspendLayout();
            this.FakPrompt_2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRaportDefaultPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).BeginInit();
            this.ugb_debitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).BeginInit();
            this.ugb_ordrestatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_ordrestatus)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_ordrestatus_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_invoices)).BeginInit();
            this.ugb_invoices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_invoices)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoices_all)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // FakPrompt_2_Fill_Panel
            // 
            // 
            // FakPrompt_2_Fill_Panel.ClientArea
            // 
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cbBilagsDato);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.label10);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.buRaportDefaultPrinter);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.tbRaportDefaultPrinter);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel3);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.cbPrintTypeOutput);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.lbl_selected_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel1);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_debitor);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_ordrestatus);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ugb_invoices);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.Btn_submit);
            this.FakPrompt_2_Fill_Panel.ClientArea.Controls.Add(this.ultraLabel2);
            this.FakPrompt_2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FakPrompt_2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FakPrompt_2_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.FakPrompt_2_Fill_Panel.Name = "FakPrompt_2_Fill_Panel";
            this.FakPrompt_2_Fill_Panel.Size = new System.Drawing.Size(859, 553);
            this.FakPrompt_2_Fill_Panel.TabIndex = 0;
            // 
            // cbBilagsDato
            // 
            appearance10.TextHAlignAsString = "Center";
            this.cbBilagsDato.Appearance = appearance10;
            this.cbBilagsDato.DateTime = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            this.cbBilagsDato.Location = new System.Drawing.Point(470, 465);
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato.Size = new System.Drawing.Size(135, 21);
            this.cbBilagsDato.TabIndex = 62;
            this.cbBilagsDato.Value = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(467, 448);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 63;
            this.label10.Text = "Bilagsdato";
            // 
            // buRaportDefaultPrinter
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
            this.buRaportDefaultPrinter.Appearance = appearance2;
            this.buRaportDefaultPrinter.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buRaportDefaultPrinter.Location = new System.Drawing.Point(575, 512);
            this.buRaportDefaultPrinter.Name = "buRaportDefaultPrinter";
            this.buRaportDefaultPrinter.Padding = new System.Drawing.Size(3, 0);
            this.buRaportDefaultPrinter.ShowOutline = false;
            this.buRaportDefaultPrinter.Size = new System.Drawing.Size(30, 21);
            this.buRaportDefaultPrinter.TabIndex = 661;
            this.buRaportDefaultPrinter.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRaportDefaultPrinter.Click += new System.EventHandler(this.buRaportDefaultPrinter_Click);
            // 
            // tbRaportDefaultPrinter
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.Black;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbRaportDefaultPrinter.Appearance = appearance3;
            this.tbRaportDefaultPrinter.BackColor = System.Drawing.Color.White;
            this.tbRaportDefaultPrinter.Location = new System.Drawing.Point(272, 512);
            this.tbRaportDefaultPrinter.Name = "tbRaportDefaultPrinter";
            this.tbRaportDefaultPrinter.ReadOnly = true;
            this.tbRaportDefaultPrinter.Size = new System.Drawing.Size(297, 21);
            this.tbRaportDefaultPrinter.TabIndex = 659;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(272, 495);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(348, 23);
            this.ultraLabel3.TabIndex = 664;
            this.ultraLabel3.Text = "Printer : (hvis ikke udfyldt bliver standard printer for rapporten valgt)";
            // 
            // cbPrintTypeOutput
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            this.cbPrintTypeOutput.Appearance = appearance8;
            this.cbPrintTypeOutput.BackColor = System.Drawing.Color.White;
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cbPrintTypeOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbPrintTypeOutput.LimitToList = true;
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(272, 465);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(153, 21);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 662;
            this.cbPrintTypeOutput.UseAppStyling = false;
            // 
            // lbl_selected_invoices
            // 
            this.lbl_selected_invoices.Location = new System.Drawing.Point(748, 463);
            this.lbl_selected_invoices.Name = "lbl_selected_invoices";
            this.lbl_selected_invoices.Size = new System.Drawing.Size(92, 23);
            this.lbl_selected_invoices.TabIndex = 649;
            this.lbl_selected_invoices.Text = "0 Stk.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(643, 463);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(108, 23);
            this.ultraLabel1.TabIndex = 648;
            this.ultraLabel1.Text = "Antal valgte faktura:";
            // 
            // ugb_debitor
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ugb_debitor.Appearance = appearance1;
            this.ugb_debitor.ContentPadding.Bottom = 3;
            this.ugb_debitor.ContentPadding.Left = 3;
            this.ugb_debitor.ContentPadding.Right = 3;
            this.ugb_debitor.ContentPadding.Top = 3;
            this.ugb_debitor.Controls.Add(this.lv_debitor);
            this.ugb_debitor.Controls.Add(this.ultraPanel2);
            this.ugb_debitor.Location = new System.Drawing.Point(19, 201);
            this.ugb_debitor.Name = "ugb_debitor";
            this.ugb_debitor.Size = new System.Drawing.Size(247, 334);
            this.ugb_debitor.TabIndex = 647;
            this.ugb_debitor.Text = "Debitor";
            // 
            // lv_debitor
            // 
            this.lv_debitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_debitor.Location = new System.Drawing.Point(6, 39);
            appearance4.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_debitor.MainColumn.ItemAppearance = appearance4;
            this.lv_debitor.MainColumn.Text = "Debitor nr.";
            this.lv_debitor.MainColumn.Width = 100;
            this.lv_debitor.Name = "lv_debitor";
            this.lv_debitor.Size = new System.Drawing.Size(235, 289);
            ultraListViewSubItemColumn1.Key = "Navn";
            ultraListViewSubItemColumn1.Width = 110;
            this.lv_debitor.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this.lv_debitor.TabIndex = 665;
            this.lv_debitor.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_debitor.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_debitor.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_ordrestatus_ItemCheckStateChanged);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_debitor_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(235, 20);
            this.ultraPanel2.TabIndex = 665;
            // 
            // cb_debitor_all
            // 
            this.cb_debitor_all.Checked = true;
            this.cb_debitor_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_debitor_all.Location = new System.Drawing.Point(2, 2);
            this.cb_debitor_all.Name = "cb_debitor_all";
            this.cb_debitor_all.Size = new System.Drawing.Size(150, 15);
            this.cb_debitor_all.TabIndex = 644;
            this.cb_debitor_all.Text = "Vælg alle";
            this.cb_debitor_all.CheckedChanged += new System.EventHandler(this.cb_debitor_all_CheckedChanged);
            // 
            // ugb_ordrestatus
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.ugb_ordrestatus.Appearance = appearance9;
            this.ugb_ordrestatus.ContentPadding.Bottom = 3;
            this.ugb_ordrestatus.ContentPadding.Left = 3;
            this.ugb_ordrestatus.ContentPadding.Right = 3;
            this.ugb_ordrestatus.ContentPadding.Top = 3;
            this.ugb_ordrestatus.Controls.Add(this.lv_ordrestatus);
            this.ugb_ordrestatus.Controls.Add(this.ultraPanel3);
            this.ugb_ordrestatus.Location = new System.Drawing.Point(19, 18);
            this.ugb_ordrestatus.Name = "ugb_ordrestatus";
            this.ugb_ordrestatus.Size = new System.Drawing.Size(247, 177);
            this.ugb_ordrestatus.TabIndex = 646;
            this.ugb_ordrestatus.Text = "Ordre status";
            // 
            // lv_ordrestatus
            // 
            this.lv_ordrestatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ordrestatus.Location = new System.Drawing.Point(6, 39);
            appearance5.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_ordrestatus.MainColumn.ItemAppearance = appearance5;
            this.lv_ordrestatus.MainColumn.Text = "Status";
            this.lv_ordrestatus.MainColumn.Width = 233;
            this.lv_ordrestatus.Name = "lv_ordrestatus";
            this.lv_ordrestatus.Size = new System.Drawing.Size(235, 132);
            this.lv_ordrestatus.TabIndex = 665;
            this.lv_ordrestatus.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lv_ordrestatus.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_ordrestatus.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_ordrestatus.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_ordrestatus_ItemCheckStateChanged);
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.cb_ordrestatus_all);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(235, 20);
            this.ultraPanel3.TabIndex = 665;
            // 
            // cb_ordrestatus_all
            // 
            this.cb_ordrestatus_all.Location = new System.Drawing.Point(2, 2);
            this.cb_ordrestatus_all.Name = "cb_ordrestatus_all";
            this.cb_ordrestatus_all.Size = new System.Drawing.Size(150, 15);
            this.cb_ordrestatus_all.TabIndex = 644;
            this.cb_ordrestatus_all.Text = "Vælg alle";
            this.cb_ordrestatus_all.CheckedChanged += new System.EventHandler(this.cb_ordrestatus_all_CheckedChanged);
            // 
            // ugb_invoices
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.ugb_invoices.Appearance = appearance7;
            this.ugb_invoices.ContentPadding.Bottom = 3;
            this.ugb_invoices.ContentPadding.Left = 3;
            this.ugb_invoices.ContentPadding.Right = 3;
            this.ugb_invoices.ContentPadding.Top = 3;
            this.ugb_invoices.Controls.Add(this.lv_invoices);
            this.ugb_invoices.Controls.Add(this.ultraPanel1);
            this.ugb_invoices.Location = new System.Drawing.Point(272, 18);
            this.ugb_invoices.Name = "ugb_invoices";
            this.ugb_invoices.Size = new System.Drawing.Size(568, 424);
            this.ugb_invoices.TabIndex = 643;
            this.ugb_invoices.Text = "Tilgængelig faktura";
            // 
            // lv_invoices
            // 
            this.lv_invoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_invoices.Location = new System.Drawing.Point(6, 39);
            appearance11.Image = global::Landaro.Salg.Properties.Resources._blank;
            this.lv_invoices.MainColumn.ItemAppearance = appearance11;
            this.lv_invoices.MainColumn.Width = 75;
            this.lv_invoices.Name = "lv_invoices";
            this.lv_invoices.Size = new System.Drawing.Size(556, 379);
            ultraListViewSubItemColumn2.Key = "Debitor nr.";
            ultraListViewSubItemColumn2.Width = 100;
            ultraListViewSubItemColumn3.Key = "Navn";
            ultraListViewSubItemColumn3.Width = 100;
            ultraListViewSubItemColumn4.Key = "Ordre tekst";
            ultraListViewSubItemColumn4.Width = 205;
            ultraListViewSubItemColumn5.Width = 50;
            this.lv_invoices.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5});
            this.lv_invoices.TabIndex = 665;
            this.lv_invoices.Text = "Tilgængelig faktura";
            this.lv_invoices.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_invoices.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_invoices.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_invoices_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_invoices_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(556, 20);
            this.ultraPanel1.TabIndex = 666;
            // 
            // cb_invoices_all
            // 
            this.cb_invoices_all.Checked = true;
            this.cb_invoices_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_invoices_all.Location = new System.Drawing.Point(2, 2);
            this.cb_invoices_all.Name = "cb_invoices_all";
            this.cb_invoices_all.Size = new System.Drawing.Size(150, 15);
            this.cb_invoices_all.TabIndex = 644;
            this.cb_invoices_all.Text = "Vælg alle";
            this.cb_invoices_all.CheckedChanged += new System.EventHandler(this.cb_invoices_all_CheckedChanged);
            // 
            // Btn_submit
            // 
            appearance6.Image = global::Landaro.Salg.Properties.Resources.book;
            this.Btn_submit.Appearance = appearance6;
            this.Btn_submit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_submit.Enabled = false;
            this.Btn_submit.Location = new System.Drawing.Point(643, 499);
            this.Btn_submit.Name = "Btn_submit";
            this.Btn_submit.Padding = new System.Drawing.Size(10, 0);
            this.Btn_submit.ShowOutline = false;
            this.Btn_submit.Size = new System.Drawing.Size(197, 34);
            this.Btn_submit.TabIndex = 644;
            this.Btn_submit.Text = "Udfør massefakturering";
            this.Btn_submit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn_submit.Click += new System.EventHandler(this.Btn_submit_Click);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(272, 448);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(123, 23);
            this.ultraLabel2.TabIndex = 663;
            this.ultraLabel2.Text = "Ved udprint, print til :";
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Left
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Left";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 553);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Right
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(867, 32);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Right";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 553);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Top
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Top";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(875, 32);
            // 
            // _FakPrompt_2_UltraFormManager_Dock_Area_Bottom
            // 
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 585);
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Name = "_FakPrompt_2_UltraFormManager_Dock_Area_Bottom";
            this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(875, 8);
            // 
            // MasseFakPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 593);
            this.Controls.Add(this.FakPrompt_2_Fill_Panel);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._FakPrompt_2_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MasseFakPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Samlefaktura";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SamleFakPrompt_Load);
            this.Shown += new System.EventHandler(this.MasseFakPrompt_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.FakPrompt_2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FakPrompt_2_Fill_Panel.ClientArea.PerformLayout();
            this.FakPrompt_2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRaportDefaultPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_debitor)).EndInit();
            this.ugb_debitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_debitor)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_debitor_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_ordrestatus)).EndInit();
            this.ugb_ordrestatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_ordrestatus)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_ordrestatus_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_invoices)).EndInit();
            this.ugb_invoices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_invoices)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoices_all)).EndInit();
            this.ResumeLayout(false);

        }

     }
}
