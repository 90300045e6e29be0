/*
 * Handles keyboard shortcuts and the first display of the sales order form. On the tab with index
 * 3, Ctrl+A picks one of the invoice customer's stored addresses, or a CRM contact's addresses
 * when CRM info of type "E" is present. On the same tab, Ctrl+D copies address fields from a
 * debtor chosen in a search. Both shortcuts fill the delivery text boxes and then save the head
 * record through DbFunctionsAll.DoInsertUpdateCancel, using the shared _bs_head, _ds_head and
 * _head_table_name. On the tab with index 1, Ctrl+L adds a line, and after these checks every key
 * event is also passed to the general shortcut handler. When shown, the form closes the wait form,
 * stops if no error account is set, sizes the lines panel by formType and may load a CRM-started
 * voucher.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;


using Landaro.Functions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;

using Landaro.Reports;
using Landaro.Reports.salg;

using SplashScreen;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Which shortcuts apply depends only on mcTab.SelectedTab.Index, so reordering the tabs
        /// changes which keys do what.
        /// </summary>
        private void sales_order_form_KeyDown(object sender, KeyEventArgs e)
        {
            int intlevid;
            Landaro.Utilities.shortcuts shortcut;

            // Ctrl+A and Ctrl+D are checked one after the other, but a single key event can match
            // only one of them.
            if (mcTab.SelectedTab.Index == 3)
            {
                //Ctrl+A, vælg eksisterende leveringsadresse
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // Each shortcut opens its own db_conn named after the form. Its adapter
                    // myconn.da is passed to the address lookups, and the using block disposes the
                    // connection on every path, including after a message box.
                    using (Landaro.DAL.db_conn myconn = new Landaro.DAL.db_conn(this.Name))
                    {
                        // The active order row is required because its FakKundeNr decides whose
                        // addresses are offered. If the delivery name box is read-only or no row
                        // is active, the user is told to choose the invoice debtor first.
                        if (!tbLevNavn.ReadOnly && grid_sales_order_list.ActiveRow != null)
                        {
                            // boolcrm stays true when the CRM module is off or _crm_info is null,
                            // so the plain debtor dialog further down runs. Any CRM context sets
                            // it to false and is handled inside this block instead.
                            bool boolcrm = true;

                            if (LicenseUtils.ModCrm) //hvis ikke crm er aktivt vis normal form
                            {
                                if (_crm_info != null)
                                {
                                    boolcrm = false;
                                    // eksternt contact (kunde) 
                                    if (_crm_info.crm_type == "E")
                                    {
                                        // For an external contact, the dialog is built from
                                        // crm_contacts_id with the source "crm" rather than from
                                        // the customer number.
                                        AddressesForm frmdebit_2 = new AddressesForm(_crm_info.crm_contacts_id.ToString(), "crm", -1);
                                        DialogResult tmpdiares_2 = frmdebit_2.ShowDialog();
                                        // Only an OK result goes on; on cancel the dialog is
                                        // simply disposed below.
                                        if (tmpdiares_2 == DialogResult.OK)
                                        {
                                            if (frmdebit_2.gridDebitor.ActiveRow != null)
                                            {
                                                // The chosen row's addresse_id is read again from
                                                // the "crm" source. The fields are filled only when
                                                // exactly one row comes back, so zero or several
                                                // matches silently change nothing and nothing is
                                                // saved.
                                                DataTable dt_contact_adr = Landaro.DAL.db_addresses_func.get_addresse_by_id(frmdebit_2.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", myconn.da);
                                                // Any exception while filling or saving is
                                                // shown to the user; the fields can still be left
                                                // partly filled and unsaved.
                                                try
                                                {
                                                    if (dt_contact_adr.Rows.Count == 1)
                                                    {
                                                        tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                                        tbLevNavn.Text = dt_contact_adr.Rows[0]["name"].ToString();
                                                        tbLevAdr1.Text = dt_contact_adr.Rows[0]["addr_1"].ToString();
                                                        tbLevAdr2.Text = dt_contact_adr.Rows[0]["addr_2"].ToString();
                                                        tbLevPostNr.Text = dt_contact_adr.Rows[0]["zipcode"].ToString();
                                                        tbLevBy.Text = dt_contact_adr.Rows[0]["city"].ToString();
                                                        tbLevAtt.Text = dt_contact_adr.Rows[0]["att"].ToString();

                                                        // The delivery customer number is taken from the
                                                        // active order row's FakKundeNr, not from the
                                                        // contact address, so it stays the invoice customer.
                                                        Tbx_LevKundeNr.Text = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                        Tbx_LevTlf.Text = dt_contact_adr.Rows[0]["phone"].ToString();
                                                        Tbx_LevMobil.Text = dt_contact_adr.Rows[0]["mobil"].ToString();
                                                        Tbx_LevEmail.Text = dt_contact_adr.Rows[0]["email"].ToString();

                                                        // The head record is saved straight away, so the
                                                        // chosen address is stored without a separate save.
                                                        // Focus is set on the name box before and after the
                                                        // texts are assigned.
                                                        intlevid = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                                        tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        // The dialog is disposed whatever its result, because a
                                        // form shown with ShowDialog is not disposed when it
                                        // closes.
                                        frmdebit_2.Dispose();

                                    }
                                    else
                                    {
                                        // Any CRM type other than "E" falls back to the invoice
                                        // debtor's own addresses with the source "debitor", the
                                        // same as the non-CRM path.
                                        AddressesForm frmdebit = new AddressesForm(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                        DialogResult tmpdiares = frmdebit.ShowDialog();
                                        if (tmpdiares == DialogResult.OK)
                                        {
                                            // An OK result with no active row in the dialog grid
                                            // gets a retry message instead of a lookup.
                                            if (frmdebit.gridDebitor.ActiveRow != null)
                                            {
                                                DataTable dt_contact_adr = Landaro.DAL.db_addresses_func.get_addresse_by_id(frmdebit.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", myconn.da);
                                                try
                                                {
                                                    if (dt_contact_adr.Rows.Count == 1)
                                                    {
                                                        tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                                        tbLevNavn.Text = dt_contact_adr.Rows[0]["name"].ToString();
                                                        tbLevAdr1.Text = dt_contact_adr.Rows[0]["addr_1"].ToString();
                                                        tbLevAdr2.Text = dt_contact_adr.Rows[0]["addr_2"].ToString();
                                                        tbLevPostNr.Text = dt_contact_adr.Rows[0]["zipcode"].ToString();
                                                        tbLevBy.Text = dt_contact_adr.Rows[0]["city"].ToString();
                                                        tbLevAtt.Text = dt_contact_adr.Rows[0]["att"].ToString();

                                                        Tbx_LevKundeNr.Text = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                        Tbx_LevTlf.Text = dt_contact_adr.Rows[0]["phone"].ToString();
                                                        Tbx_LevMobil.Text = dt_contact_adr.Rows[0]["mobil"].ToString();
                                                        Tbx_LevEmail.Text = dt_contact_adr.Rows[0]["email"].ToString();

                                                        intlevid = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                                        tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        frmdebit.Dispose();
                                    }
                                }
                            }

                            // Runs only when no CRM branch above handled the key.
                            if (boolcrm == true)
                            {
                                AddressesForm frmdebit = new AddressesForm(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                DialogResult tmpdiares = frmdebit.ShowDialog();
                                if (tmpdiares == DialogResult.OK)
                                {
                                    if (frmdebit.gridDebitor.ActiveRow != null)
                                    {
                                        // Same single-row rule as above: the address is applied
                                        // and saved only when the lookup by addresse_id returns
                                        // exactly one row.
                                        DataTable dt_contact_adr = Landaro.DAL.db_addresses_func.get_addresse_by_id(frmdebit.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", myconn.da);
                                        try
                                        {
                                            if (dt_contact_adr.Rows.Count == 1)
                                            {
                                                tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                                tbLevNavn.Text = dt_contact_adr.Rows[0]["name"].ToString();
                                                tbLevAdr1.Text = dt_contact_adr.Rows[0]["addr_1"].ToString();
                                                tbLevAdr2.Text = dt_contact_adr.Rows[0]["addr_2"].ToString();
                                                tbLevPostNr.Text = dt_contact_adr.Rows[0]["zipcode"].ToString();
                                                tbLevBy.Text = dt_contact_adr.Rows[0]["city"].ToString();
                                                tbLevAtt.Text = dt_contact_adr.Rows[0]["att"].ToString();

                                                // As in the CRM branches, the customer number comes
                                                // from the order row, and only the address fields
                                                // come from the looked-up address.
                                                Tbx_LevKundeNr.Text = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                Tbx_LevTlf.Text = dt_contact_adr.Rows[0]["phone"].ToString();
                                                Tbx_LevMobil.Text = dt_contact_adr.Rows[0]["mobil"].ToString();
                                                Tbx_LevEmail.Text = dt_contact_adr.Rows[0]["email"].ToString();

                                                intlevid = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                                tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                frmdebit.Dispose();
                            }
                        }
                        else
                        {
                            // Shown when the delivery fields are read-only or no order row is
                            // active.
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }


                //Ctrl+D, vælg leveringsadresse fra en anden debitor
                if (e.Control && e.KeyCode == Keys.D)
                {
                    using (Landaro.DAL.db_conn myconn = new Landaro.DAL.db_conn(this.Name))
                    {
                        // Unlike Ctrl+A, this shortcut needs no active order row, only editable
                        // delivery fields.
                        if (!tbLevNavn.ReadOnly)
                        {
                            DataTable dt_debitor = new DataTable();
                            // All debtors are loaded whatever their active status, so inactive
                            // debtors can also be chosen as the delivery source.
                            dt_debitor = db_debitor_func.get_all_debitor(active_status.all, null, myconn.da);

                            DialogResult dialog_result = DialogResult.None;
                            // The search returns the chosen DebitorNr and sets dialog_result by
                            // reference. Because dialog_result starts as None, anything other than
                            // an explicit OK is ignored.
                            String lng_nr = F5_search.search_of_debitors(dt_debitor, "", ref dialog_result, "DebitorNr");

                            if (dialog_result == DialogResult.OK)
                            {
                                if (!String.IsNullOrEmpty(lng_nr))
                                {
                                    DataView dv_debitor = dt_debitor.DefaultView;
                                    // Single quotes are doubled so the number stays one string
                                    // literal in the filter expression; for example, a number
                                    // containing O'1 becomes 'O''1'.
                                    dv_debitor.RowFilter = "DebitorNr = '" + lng_nr.Replace("'", "''") + "'";
                                    // ToTable copies only the rows that pass the filter. The
                                    // filter is also left set on dt_debitor's DefaultView.
                                    DataTable filtertable_dt_debitor = dv_debitor.ToTable();
                                    try
                                    {
                                        tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                        // Rows[0] throws if the filter matched nothing. The catch
                                        // below then reports it and leaves the fields as they
                                        // were.
                                        tbLevNavn.Text = filtertable_dt_debitor.Rows[0]["Navn"].ToString();
                                        tbLevAdr1.Text = filtertable_dt_debitor.Rows[0]["Adresse1"].ToString();
                                        tbLevAdr2.Text = filtertable_dt_debitor.Rows[0]["Adresse2"].ToString();
                                        tbLevPostNr.Text = filtertable_dt_debitor.Rows[0]["PostNr"].ToString();
                                        tbLevBy.Text = filtertable_dt_debitor.Rows[0]["Bynavn"].ToString();
                                        tbLevAtt.Text = filtertable_dt_debitor.Rows[0]["Kontakt"].ToString();

                                        // Here the delivery customer number is the chosen debtor's
                                        // own DebitorNr, so the delivery customer can differ from
                                        // the invoice customer.
                                        Tbx_LevKundeNr.Text = filtertable_dt_debitor.Rows[0]["DebitorNr"].ToString();
                                        Tbx_LevTlf.Text = filtertable_dt_debitor.Rows[0]["Telefon"].ToString();
                                        Tbx_LevMobil.Text = filtertable_dt_debitor.Rows[0]["Mobil"].ToString();
                                        Tbx_LevEmail.Text = filtertable_dt_debitor.Rows[0]["Email"].ToString();

                                        // The save happens inside the try, so a failed save is
                                        // reported by the same message as a missing row.
                                        intlevid = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                                        tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Ctrl+D has no active-row check, so this message appears only when
                            // the delivery name box is read-only.
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                }
            }

            if (mcTab.SelectedTab.Index == 1)
            {
                //Ctrl+L, ny linje
                if (e.Control && e.KeyCode == Keys.L)
                {
                    // Marks the key event as handled before the new row is inserted. The same
                    // event args still go to the general shortcut handler below.
                    e.Handled = true;
                    InsertNewRowIntoGrid();
                }


            }


            //control keys

            shortcut = new Landaro.Utilities.shortcuts();
            // The shortcut object carries the form name, the key event and the focused control
            // found within this form, so the shared handler can act per form and per control.
            shortcut.name = this.Name;
            shortcut.keys_pressed = e;
            shortcut.control_in_focus = Landaro.Utilities.shortcuts.FindFocusedControl(this);
            // Called for every key event that reaches this point, including ones already handled
            // by the tab-specific shortcuts above.
            Landaro.Utilities.shortcuts.run_general_shortcuts(shortcut);

            return;
        }

        /// <summary>
        /// The wait form is closed and disposed first, before the error-account check can close the
        /// whole form.
        /// </summary>
        private void sales_order_form_Shown(object sender, EventArgs e)
        {
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
            _runWaitForm.CloseWaitForm(200);
            // _runWaitForm is disposed here, so nothing later in the form's life may use it.
            _runWaitForm.Dispose();

            // grid_display keeps the grid's display layout as read on first show, before the
            // filter focus is set.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid_sales_order_list);
            // The column key passed here is FakKundeNavn, so filtering starts on the invoice
            // customer name.
            Landaro.Functions.ultragrid.set_filter_focus(grid_sales_order_list, "FakKundeNavn");

            // Without an error account invoicing cannot go on, so the form closes and the code
            // below is skipped.
            if (_error_accont == String.Empty)
            {
                MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                this.Close();
                return;
            }

            // formType 0 gives a 35-high lines panel and hides the delivered and invoiced totals.
            // formType 1 gives a 55-high panel and shows them. Any other value leaves the panel as
            // the designer set it.
            if (formType == 0) //ordre
            {
                pLinjer.Size = new Size(1430, 35);
                tbLinjeTotalLevAntal.Visible = false;
                tbLinjeTotalFakAntal.Visible = false;
                l_LinjeTotalLevAntal.Visible = false;
                l_LinjeTotalFakAntal.Visible = false;
            }
            else if (formType == 1) //faktura
            {
                // The extra height makes room for the delivered and invoiced total boxes and their
                // labels.
                pLinjer.Size = new Size(1430, 55);
                tbLinjeTotalLevAntal.Visible = true;
                tbLinjeTotalFakAntal.Visible = true;
                l_LinjeTotalLevAntal.Visible = true;
                l_LinjeTotalFakAntal.Visible = true;
            }

            //tab linjer openeing..........
            if (!sales_settings.sales_line_splitte_closed_at_startup) splitter_line.Collapsed = false;
            else splitter_line.Collapsed = true;

            //crm info... nyt tilgodo ordre i crm
            if (Landaro.Utilities.LicenseUtils.ModCrm)
            {
                // A voucher is loaded automatically only when the CRM module is on, CRM info is
                // present, the grid holds exactly one row and sales_tmp_bilagsnr is positive.
                if (_crm_info != null)
                {
                    // at ordre form vil være tom inden der fyldes ordrer ind.. derfor skal den første række altid oprettes så find count
                    if (grid_sales_order_list.Rows.Count > 0)
                    {
                        // With more than one row, nothing is activated or loaded; the user chooses
                        // the order.
                        if (grid_sales_order_list.Rows.Count == 1)
                        {
                            if (_crm_info.sales_tmp_bilagsnr > 0)
                            {
                                // The row is activated and selected before IndlaesBilag runs. The
                                // null check guards against the case where activation did not set
                                // an active row.
                                grid_sales_order_list.Rows[0].Activate();
                                grid_sales_order_list.Rows[0].Selected = true;
                                if (grid_sales_order_list.ActiveRow != null)
                                {
                                    // This connection is opened only for loading the voucher and
                                    // is disposed as soon as IndlaesBilag returns.
                                    using (Landaro.DAL.db_conn myconn = new Landaro.DAL.db_conn(this.Name))
                                    {
                                        // IndlaesBilag gets both the adapter and the connection of
                                        // this short-lived db_conn.
                                        IndlaesBilag(myconn.da, myconn.cn);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



    }
}
