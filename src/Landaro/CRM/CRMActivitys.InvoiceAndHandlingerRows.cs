/*
 * Reacts to user actions on the CRM activity form by reading the active row of the sales grid
 * (gridSales) and combining it with a CRM card lookup. Double-clicking an invoice row builds a
 * crm_to_sales_order from that sales row, attaches the invoice's BilagsNr when it is positive, and
 * opens a SalesOrder form as an MDI child. Activating a handling row decides from the same sales
 * row whether the contact counts as debtor, creditor or neither. It then loads the handling's
 * address from the matching source into the address editors. Both handlers therefore act on
 * whichever sales row is active at that moment, and each opens its own short-lived db_conn named
 * after the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.CRM.Properties;

using Landaro.Utilities;
using GlobalFormLib;

namespace Landaro.CRM {
	public partial class CRMActivitys : Form {
		#region Events
		/// <summary>
		/// Opens a sales order for the selected sales row only when exactly one sales row is
		/// selected, its DebitorNr is non-empty and its CrmContactsId parses to a positive number;
		/// otherwise the double-click does nothing. The license flag picks between two branches
		/// that carry out the same steps, so a change to one needs the same change in the other to
		/// keep both license states behaving alike.
		/// </summary>
		private void grid_invoice_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {

            if (Landaro.Utilities.LicenseUtils.ModDebOrder) {
                string debtorNr = "";
                string firma = "";

                // Requiring both an active row and a single selected row ties the order to one
                // customer; a multi-row selection is ignored even when an active row exists.
                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1) {
                    if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "") {
                        // crm_contact_id stays 0 when the cell is null or not numeric, and 0 fails
                        // the check below, so such rows open nothing.
                        int crm_contact_id = 0;
                        if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                            int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out crm_contact_id);
                        if (crm_contact_id > 0) {
                            debtorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            firma = gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                            if (debtorNr != "") {
                                bool is_debitor = false;
                                // The connection lives only for the CRM card lookup and is
                                // disposed before the form opens. is_debitor becomes true only
                                // when the lookup returns exactly one row with a non-empty
                                // DebtorNo; zero or several rows leave it false.
                                using (db_conn conn = new db_conn(this.Name)) {
                                    DataTable dtbl = new DataTable();
                                    dtbl =
                                        db_CRM_func.get_CRM_kartotek(crm_contact_id, conn.da);
                                    if (dtbl.Rows.Count == 1)
                                        if (dtbl.Rows[0]["DebtorNo"].ToString() != "")
                                            is_debitor = true;
                                }
                                // The order payload is filled from the active sales row; Homepage
                                // is always blank, and sales_tmp_bilagsnr starts at 0 until an
                                // invoice number is found below.
                                var cs = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
                                // Unlike the parse above, these ids are cast straight from the
                                // cell value, so the cells must hold int values.
                                cs.crm_contacts_id = gridSales.ActiveRow.Cells["CrmContactsId"].Value != null ? (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value : 0;
                                cs.crm_activitys_id = gridSales.ActiveRow.Cells["id"].Value != null ? (int)gridSales.ActiveRow.Cells["id"].Value : 0;
                                cs.Name = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                                cs.Address1 = gridSales.ActiveRow.Cells["Adresse1"].Value.ToString();
                                cs.Address2 = gridSales.ActiveRow.Cells["Adresse2"].Value.ToString();
                                cs.City = gridSales.ActiveRow.Cells["Bynavn"].Value.ToString();
                                cs.Contact = gridSales.ActiveRow.Cells["Att"].Value.ToString();
                                cs.Email = gridSales.ActiveRow.Cells["Email"].Value.ToString();
                                cs.Homepage = "";
                                cs.Phone = gridSales.ActiveRow.Cells["Telefon"].Value.ToString();
                                cs.ZipCode = gridSales.ActiveRow.Cells["PostNr"].Value.ToString();
                                cs.sales_tmp_bilagsnr = 0;
                                // The type comes from the CRM card, not from the grid: a card
                                // whose DebtorNo is blank gives "E" even though the grid row
                                // showed a DebitorNr.
                                cs.crm_type = is_debitor ? "D" : "E";

                                // The invoice number comes from the invoice grid's active row, not
                                // from the row passed in the event arguments. A missing active
                                // row, non-numeric text or a value of 0 or below keeps
                                // sales_tmp_bilagsnr at 0; for example "1234" sets it to 1234,
                                // while "" leaves 0.
                                int bilagsNr = 0;
                                if (grid_invoice.ActiveRow != null)
                                    int.TryParse(grid_invoice.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsNr);
                                if (bilagsNr > 0)
                                    cs.sales_tmp_bilagsnr = bilagsNr;


                                // The form receives the fixed "Faktura" text, the debtor number,
                                // the value 1 and the payload. Its title combines debtor number
                                // and company name, so debtor 100 and firm "X" give "Ordre (Salg)
                                // [100] X".
                                Landaro.Shared_forms.SalesOrder x = new Landaro.Shared_forms.SalesOrder("Faktura", debtorNr, 1, cs);
                                x.Text = "Ordre (Salg) [" + debtorNr + "] " + firma;
                                x.MdiParent = this.MdiParent;
                                x.StartPosition = FormStartPosition.CenterScreen;
                                x.Top = 0;
                                x.Left = 0;
                                x.Show();
                            }
                        }
                    }
                }
            } else {

                // Same sequence as the branch above: a single selected sales row, a positive
                // contact id, a CRM card lookup for a debtor number, a payload from the sales row,
                // the invoice number from the invoice grid, then the SalesOrder form.
                string debtorNr = "";
                string firma = "";

                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1) {
                    if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "") {
                        int crm_contact_id = 0;
                        if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                            int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out crm_contact_id);
                        if (crm_contact_id > 0) {
                            debtorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            firma = gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                            if (debtorNr != "") {
                                bool is_debitor = false;
                                using (db_conn conn = new db_conn(this.Name)) {
                                    DataTable dtbl = new DataTable();
                                    dtbl =
                                        db_CRM_func.get_CRM_kartotek(crm_contact_id, conn.da);
                                    if (dtbl.Rows.Count == 1)
                                        if (dtbl.Rows[0]["DebtorNo"].ToString() != "")
                                            is_debitor = true;
                                }
                                var cs = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
                                cs.crm_contacts_id = gridSales.ActiveRow.Cells["CrmContactsId"].Value != null ? (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value : 0;
                                cs.crm_activitys_id = gridSales.ActiveRow.Cells["id"].Value != null ? (int)gridSales.ActiveRow.Cells["id"].Value : 0;
                                cs.Name = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                                cs.Address1 = gridSales.ActiveRow.Cells["Adresse1"].Value.ToString();
                                cs.Address2 = gridSales.ActiveRow.Cells["Adresse2"].Value.ToString();
                                cs.City = gridSales.ActiveRow.Cells["Bynavn"].Value.ToString();
                                cs.Contact = gridSales.ActiveRow.Cells["Att"].Value.ToString();
                                cs.Email = gridSales.ActiveRow.Cells["Email"].Value.ToString();
                                cs.Homepage = "";
                                cs.Phone = gridSales.ActiveRow.Cells["Telefon"].Value.ToString();
                                cs.ZipCode = gridSales.ActiveRow.Cells["PostNr"].Value.ToString();
                                cs.sales_tmp_bilagsnr = 0;
                                cs.crm_type = is_debitor ? "D" : "E";

                                int bilagsNr = 0;
                                if (grid_invoice.ActiveRow != null)
                                    int.TryParse(grid_invoice.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsNr);
                                if (bilagsNr > 0)
                                    cs.sales_tmp_bilagsnr = bilagsNr;


                                Landaro.Shared_forms.SalesOrder x = new Landaro.Shared_forms.SalesOrder("Faktura", debtorNr, 1, cs);
                                x.Text = "Ordre (Salg) [" + debtorNr + "] " + firma;
                                x.MdiParent = this.MdiParent;
                                x.StartPosition = FormStartPosition.CenterScreen;
                                x.Top = 0;
                                x.Left = 0;
                                x.Show();
                            }
                        }
                    }
                }  
            
            }    
        }

        /// <summary>
        /// Fills the address editors from the address referenced by the newly active handling row.
        /// Nothing happens when there is no active row, when the addresse_id cell is null, or when
        /// it does not parse to a positive number.
        /// </summary>
        private void gridHandlinger_AfterRowActivate(object sender, EventArgs e) {
			if (gridHandlinger.ActiveRow != null) {
				if (gridHandlinger.ActiveRow.Cells["addresse_id"].Value != null) {
					bool is_debitor = false;
					bool is_kreditor = false;
					string addresseType = "";
					string debtorNr = "";
					int crm_contact_id = 0;
					int addresse_id = 0;
					int.TryParse(gridHandlinger.ActiveRow.Cells["addresse_id"].Value.ToString(), out addresse_id);
					if (addresse_id > 0) {
                        // The address source is derived from the sales grid's active row, not from
                        // the handling row. When that row is missing, has no DebitorNr or has no
                        // positive CrmContactsId, both flags stay false and the type falls back to
                        // "E".
                        if (gridSales.ActiveRow != null && gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                        {
                            crm_contact_id = 0;
                            if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                                int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out crm_contact_id);
                            if (crm_contact_id > 0)
                            {
                                debtorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();

                                if (debtorNr != "")
                                {
                                    is_debitor = false;
                                    using (db_conn conn = new db_conn(this.Name))
                                    {
                                        DataTable dtbl = new DataTable();
                                        dtbl =
                                            db_CRM_func.get_CRM_kartotek(crm_contact_id, conn.da);
                                        if (dtbl.Rows.Count == 1)
                                            if (dtbl.Rows[0]["DebtorNo"].ToString() != "")
                                                is_debitor = true;
                                        // Debtor wins over creditor: CreditorNo is only consulted
                                        // when the single card row has no DebtorNo, so a card
                                        // carrying both numbers is treated as a debtor.
                                        if (!is_debitor && dtbl.Rows.Count == 1)
                                            if (dtbl.Rows[0]["CreditorNo"].ToString() != "")
                                            {
                                                is_kreditor = true;
                                                is_debitor = false;
                                            }
                                    }
                                }
                            }
                        }
                        // Example: addresse_id "42" with a card whose DebtorNo is blank and whose
                        // CreditorNo is filled gives "K", so address 42 is read from the
                        // "kreditor" source; a card with a DebtorNo gives "D" and the "debitor"
                        // source.
                        addresseType = is_debitor ? "D" : is_kreditor ? "K" : "E";
                      
						// A second connection is opened for the address read. The three branches
						// differ only in the source name passed to get_addresse_by_id, and each
						// copies the same columns into the same editors.
						using (db_conn conn = new db_conn(this.Name)) {
							if (addresseType == "E") {
								DataTable dtbl = db_addresses_func.get_addresse_by_id(addresse_id.ToString(), "crm", conn.da);
								try {
									// The editors are only written when exactly one address row
									// comes back; otherwise they keep whatever the previously
									// active row put there. Any exception while copying is
									// swallowed, so editors set before the failing column keep
									// their new values and the rest keep their old ones.
									if (dtbl.Rows.Count == 1) {
										tbTitle.Text = dtbl.Rows[0]["title"].ToString();
										tb_adress_name.Text = dtbl.Rows[0]["name"].ToString();
										tb_adress_att.Text = dtbl.Rows[0]["att"].ToString();
										cbAddresseTypes.Value = dtbl.Rows[0]["addresseType"].ToString();
										cb_job_title_id.Value = dtbl.Rows[0]["job_title_id"].ToString();
										eAdresse1.Text = dtbl.Rows[0]["addr_1"].ToString();
										eAdresse2.Text = dtbl.Rows[0]["addr_2"].ToString();
										ePostNr.Text = dtbl.Rows[0]["zipcode"].ToString();
										eBynavn.Text = dtbl.Rows[0]["city"].ToString();
										eLand.Text = dtbl.Rows[0]["country"].ToString();
										eTelefon.Text = dtbl.Rows[0]["phone"].ToString();
										eMobil.Text = dtbl.Rows[0]["mobil"].ToString();
										eEmail.Text = dtbl.Rows[0]["email"].ToString();
										eHjemmeside.Text = dtbl.Rows[0]["homepage"].ToString();
									}
								} catch {}
							} else if (addresseType == "D") {
								// Uses the "debitor" source for contacts whose CRM card has a
								// DebtorNo.
								DataTable dtbl = db_addresses_func.get_addresse_by_id(addresse_id.ToString(), "debitor", conn.da);
								try {
									if (dtbl.Rows.Count == 1) {
										tbTitle.Text = dtbl.Rows[0]["title"].ToString();
										tb_adress_name.Text = dtbl.Rows[0]["name"].ToString();
										tb_adress_att.Text = dtbl.Rows[0]["att"].ToString();
										cbAddresseTypes.Value = dtbl.Rows[0]["addresseType"].ToString();
										cb_job_title_id.Value = dtbl.Rows[0]["job_title_id"].ToString();
										eAdresse1.Text = dtbl.Rows[0]["addr_1"].ToString();
										eAdresse2.Text = dtbl.Rows[0]["addr_2"].ToString();
										ePostNr.Text = dtbl.Rows[0]["zipcode"].ToString();
										eBynavn.Text = dtbl.Rows[0]["city"].ToString();
										eLand.Text = dtbl.Rows[0]["country"].ToString();
										eTelefon.Text = dtbl.Rows[0]["phone"].ToString();
										eMobil.Text = dtbl.Rows[0]["mobil"].ToString();
										eEmail.Text = dtbl.Rows[0]["email"].ToString();
										eHjemmeside.Text = dtbl.Rows[0]["homepage"].ToString();
									}
								} catch {}
							} else if (addresseType == "K") {
                                // Uses the "kreditor" source, reached only when the card has a
                                // CreditorNo and no DebtorNo.
                                DataTable dtbl = db_addresses_func.get_addresse_by_id(addresse_id.ToString(), "kreditor", conn.da);
								try {
									if (dtbl.Rows.Count == 1) {
										tbTitle.Text = dtbl.Rows[0]["title"].ToString();
										tb_adress_name.Text = dtbl.Rows[0]["name"].ToString();
										tb_adress_att.Text = dtbl.Rows[0]["att"].ToString();
										cbAddresseTypes.Value = dtbl.Rows[0]["addresseType"].ToString();
										cb_job_title_id.Value = dtbl.Rows[0]["job_title_id"].ToString();
										eAdresse1.Text = dtbl.Rows[0]["addr_1"].ToString();
										eAdresse2.Text = dtbl.Rows[0]["addr_2"].ToString();
										ePostNr.Text = dtbl.Rows[0]["zipcode"].ToString();
										eBynavn.Text = dtbl.Rows[0]["city"].ToString();
										eLand.Text = dtbl.Rows[0]["country"].ToString();
										eTelefon.Text = dtbl.Rows[0]["phone"].ToString();
										eMobil.Text = dtbl.Rows[0]["mobil"].ToString();
										eEmail.Text = dtbl.Rows[0]["email"].ToString();
										eHjemmeside.Text = dtbl.Rows[0]["homepage"].ToString();
									}
								} catch {}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Wraps modify_action in its own connection, passes it the connection's da, and disposes
		/// the connection as soon as modify_action returns.
		/// </summary>
		private void buActionEdit_Click(object sender, EventArgs e) {
			using (db_conn conn = new db_conn(this.Name)) {
				modify_action(conn.da);
			}
		}
		#endregion events

		/// <summary>
		/// Designer components are released only on an explicit dispose, not when disposing is
		/// false; base.Dispose runs in either case, so the form's own resources are still freed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
