/*
 * Responds to keys pressed on the sales order form and finishes setting up the form once it is
 * first shown. On the tab with index 3, Ctrl+A opens an address picker and Ctrl+D opens a debitor
 * search; either way the chosen values are copied into the tbLev/Tbx_Lev/tb_Lev/cb_LevLand
 * controls and the head record is saved through the shared head binding source and dataset. On the
 * tab with index 1, the handler tracks Tab/Return presses and inserts a new line on Ctrl+L. On
 * every tab the key is then passed to the general shortcut runner. The Shown handler closes the
 * wait form, captures grid layouts, closes the form when no error account is set, and may load a
 * document straight away when CRM data names a temporary document number.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.DAL.EDI;
using Landaro.EDI.functions;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Salg.functions;
using Landaro.Utilities;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Dialogs;

using OutlookItem = Landaro.Functions.OutlookItem;


namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Runs the tab-specific shortcuts first and the general shortcuts last, so a key such as
        /// Ctrl+A is seen by both the tab 3 logic and the general runner. Only Ctrl+L on tab 1 sets
        /// e.Handled.
        /// </summary>
        private void sales_order_form_KeyDown(object sender, KeyEventArgs e)
        {
            // Both tab 3 shortcuts fill the same delivery fields and save the head record in the
            // same way; they differ only in where the values come from (an address row or a
            // debitor row).
            if (mcTabMain.SelectedTab.Index == 3)
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // The connection's da is handed to the address lookups below, and the using
                    // block disposes the connection only after the picker dialogs have closed.
                    using (var cls_dbconnselect = new db_conn(this.Name))
                    {

                        // An address can be picked only when the name box is editable and an order
                        // is active, because the customer number used to open the picker is read
                        // from the active order row.
                        if (tbLevNavn.ReadOnly == false && (object)grid_sales_order_list.ActiveRow != null)
                        {
                            // Stays true unless the CRM branch below has already shown a picker;
                            // when true, the plain debitor picker at the end runs instead.
                            bool has_valgt = true;

                            if (LicenseUtils.ModCrm == true)
                            {
                                if ((_crm_info != null))
                                {
                                    has_valgt = false;// Her er valg af adresse ude via CRM

                                    // A CRM type of "E" lists the CRM contact's addresses; any
                                    // other type lists the invoice customer's debitor addresses,
                                    // the same as the non-CRM path.
                                    if (_crm_info.crm_type == "E")
                                    {
                                        AddressesForm sf = new AddressesForm(_crm_info.crm_contacts_id.ToString(), "crm", -1);
                                        DialogResult dr = sf.ShowDialog();

                                        if (dr == DialogResult.OK)
                                        {
                                            // OK with no active row in the picker's grid shows an
                                            // information message instead of filling anything.
                                            if ((object)sf.gridDebitor.ActiveRow != null)
                                            {
                                                UltraGridRow row = sf.gridDebitor.ActiveRow;
                                                // The lookup runs before the try block, so an
                                                // exception from it is not turned into the error
                                                // message below.
                                                DataTable dt_lev_addr = Landaro.DAL.db_addresses_func.get_addresse_by_id(row.Cells["addresse_id"].Value.ToString(), "crm", cls_dbconnselect.da);

                                                try
                                                {
                                                    // Zero or several rows for the id leave every field
                                                    // untouched and show no message.
                                                    if (dt_lev_addr.Rows.Count == 1)
                                                    {
                                                        // The name box gets focus before the values are
                                                        // written, and again after the save, so it ends up
                                                        // focused with its text selected.
                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();
                                                        tbLevNavn.Text = dt_lev_addr.Rows[0]["name"].ToString();
                                                        tbLevAdr1.Text = dt_lev_addr.Rows[0]["addr_1"].ToString();
                                                        tbLevAdr2.Text = dt_lev_addr.Rows[0]["addr_2"].ToString();
                                                        tbLevPostNr.Text = dt_lev_addr.Rows[0]["zipcode"].ToString();
                                                        tbLevBy.Text = dt_lev_addr.Rows[0]["city"].ToString();
                                                        tbLevAtt.Text = dt_lev_addr.Rows[0]["att"].ToString();

                                                        // The customer number comes from the active order
                                                        // row's FakKundeNr, not from the address row, so it
                                                        // stays the invoice customer even for a CRM address.
                                                        Tbx_LevKundeNr.Text = this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                        Tbx_LevTlf.Text = dt_lev_addr.Rows[0]["phone"].ToString();
                                                        Tbx_LevMobil.Text = dt_lev_addr.Rows[0]["mobil"].ToString();
                                                        Tbx_LevEmail.Text = dt_lev_addr.Rows[0]["email"].ToString();

                                                        // A null CVR number clears the box; without the
                                                        // check, ToString on DBNull would also give an empty
                                                        // string.
                                                        if (dt_lev_addr.Rows[0]["SECVR"] != System.DBNull.Value)
                                                            tb_LevCVRNr.Text = dt_lev_addr.Rows[0]["SECVR"].ToString();
                                                        else
                                                            tb_LevCVRNr.Text = "";

                                                        // A country that is present is set via Value so the
                                                        // combo can match its list; a null country only
                                                        // clears the displayed text.
                                                        if (dt_lev_addr.Rows[0]["country"] != System.DBNull.Value)
                                                            cb_LevLand.Value = dt_lev_addr.Rows[0]["country"].ToString();
                                                        else
                                                            cb_LevLand.Text = "";

                                                        // Saves the head record through the shared head
                                                        // binding source and dataset, keyed on the "Id"
                                                        // column, right after the fields are filled.
                                                        int i = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this._bs_head, this._ds_head, this._head_table_name, 1, true, "Id");

                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Leveringsadresse fejl. " + ex.Message, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        // The picker is disposed whether the user pressed OK or
                                        // cancelled.
                                        sf.Dispose();
                                    }
                                    else
                                    {
                                        // Same flow as the "E" branch but the picker is opened for
                                        // the active order's invoice customer with the "debitor"
                                        // source.
                                        AddressesForm sf = new AddressesForm(this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                        DialogResult dr = sf.ShowDialog();

                                        if (dr == DialogResult.OK)
                                        {
                                            if ((object)sf.gridDebitor.ActiveRow != null)
                                            {
                                                UltraGridRow row = sf.gridDebitor.ActiveRow;
                                                DataTable dt_lev_addr = Landaro.DAL.db_addresses_func.get_addresse_by_id(row.Cells["addresse_id"].Value.ToString(), "debitor", cls_dbconnselect.da);

                                                try
                                                {
                                                    if (dt_lev_addr.Rows.Count == 1)
                                                    {
                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();
                                                        tbLevNavn.Text = dt_lev_addr.Rows[0]["name"].ToString();
                                                        tbLevAdr1.Text = dt_lev_addr.Rows[0]["addr_1"].ToString();
                                                        tbLevAdr2.Text = dt_lev_addr.Rows[0]["addr_2"].ToString();
                                                        tbLevPostNr.Text = dt_lev_addr.Rows[0]["zipcode"].ToString();
                                                        tbLevBy.Text = dt_lev_addr.Rows[0]["city"].ToString();
                                                        tbLevAtt.Text = dt_lev_addr.Rows[0]["att"].ToString();

                                                        Tbx_LevKundeNr.Text = this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                        Tbx_LevTlf.Text = dt_lev_addr.Rows[0]["phone"].ToString();
                                                        Tbx_LevMobil.Text = dt_lev_addr.Rows[0]["mobil"].ToString();
                                                        Tbx_LevEmail.Text = dt_lev_addr.Rows[0]["email"].ToString();

                                                        if (dt_lev_addr.Rows[0]["SECVR"] != System.DBNull.Value)
                                                            tb_LevCVRNr.Text = dt_lev_addr.Rows[0]["SECVR"].ToString();
                                                        else
                                                            tb_LevCVRNr.Text = "";

                                                        if (dt_lev_addr.Rows[0]["country"] != System.DBNull.Value)
                                                            cb_LevLand.Value = dt_lev_addr.Rows[0]["country"].ToString();
                                                        else
                                                            cb_LevLand.Text = "";

                                                        int i = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this._bs_head, this._ds_head, this._head_table_name, 1, true, "Id");
                                                        tbLevNavn.Focus();
                                                        tbLevNavn.SelectAll();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    MessageBox.Show("Leveringsadresse fejl. " + ex.Message, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        sf.Dispose();
                                    }
                                }
                            }

                            // Reached when the CRM module is off or no CRM info is attached; shows
                            // the invoice customer's debitor addresses.
                            if (has_valgt == true)
                            {
                                AddressesForm sf = new AddressesForm(this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                DialogResult dr = sf.ShowDialog();

                                if (dr == DialogResult.OK)
                                {
                                    if ((object)sf.gridDebitor.ActiveRow != null)
                                    {
                                        UltraGridRow row = sf.gridDebitor.ActiveRow;
                                        // The address id read from the picker's active row is
                                        // looked up with the "debitor" source.
                                        DataTable dt_lev_addr = Landaro.DAL.db_addresses_func.get_addresse_by_id(row.Cells["addresse_id"].Value.ToString(), "debitor", cls_dbconnselect.da);

                                        try
                                        {
                                            if (dt_lev_addr.Rows.Count == 1)
                                            {
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                                tbLevNavn.Text = dt_lev_addr.Rows[0]["name"].ToString();
                                                tbLevAdr1.Text = dt_lev_addr.Rows[0]["addr_1"].ToString();
                                                tbLevAdr2.Text = dt_lev_addr.Rows[0]["addr_2"].ToString();
                                                tbLevPostNr.Text = dt_lev_addr.Rows[0]["zipcode"].ToString();

                                                tbLevBy.Text = dt_lev_addr.Rows[0]["city"].ToString();
                                                tbLevAtt.Text = dt_lev_addr.Rows[0]["att"].ToString();

                                                // As in the CRM branches, the customer number is
                                                // taken from the active order row.
                                                Tbx_LevKundeNr.Text = this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                Tbx_LevTlf.Text = dt_lev_addr.Rows[0]["phone"].ToString();
                                                Tbx_LevMobil.Text = dt_lev_addr.Rows[0]["mobil"].ToString();
                                                Tbx_LevEmail.Text = dt_lev_addr.Rows[0]["email"].ToString();

                                                if (dt_lev_addr.Rows[0]["SECVR"] != System.DBNull.Value)
                                                    tb_LevCVRNr.Text = dt_lev_addr.Rows[0]["SECVR"].ToString();
                                                else
                                                    tb_LevCVRNr.Text = "";

                                                if (dt_lev_addr.Rows[0]["country"] != System.DBNull.Value)
                                                    cb_LevLand.Value = dt_lev_addr.Rows[0]["country"].ToString();
                                                else
                                                    cb_LevLand.Text = "";

                                                // Saves the head record with the same arguments as
                                                // the other address paths.
                                                int i = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this._bs_head, this._ds_head, this._head_table_name, 1, true, "Id");
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show("Leveringsadresse fejl. " + ex.Message, "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                sf.Dispose();
                            }
                        }
                        else
                        {
                            // Shown when the name box is read-only or no order row is active.
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Ctrl+D copies a whole debitor's master data into the delivery fields instead of
                // one of its addresses.
                if (e.Control && e.KeyCode == Keys.D)
                {
                    using (var cls_dbconnselect = new db_conn(this.Name))
                    {
                        // Unlike Ctrl+A, no active order row is required, because the customer
                        // number is taken from the chosen debitor.
                        if (tbLevNavn.ReadOnly == false)
                        {
                            DataTable dt_valgt_debitor = new DataTable();
                            // All debitors are loaded before the search dialog opens, so the
                            // chosen number can be looked up in memory without a second query.
                            dt_valgt_debitor = DAL.db_debitor_func.get_all_debitor(active_status.Alle, null, cls_dbconnselect.da);

                            DialogResult dr = DialogResult.None;
                            // The search returns the chosen debitor number and reports through dr
                            // whether the user confirmed.
                            string search_text = F5_search.search_of_debitor("", ref dr, "sales_order_form.cs keydown", false);

                            if (dr == DialogResult.OK)
                            {
                                // Confirming with an empty result does nothing.
                                if (!(String.IsNullOrEmpty(search_text)))
                                {

                                    var dView = dt_valgt_debitor.DefaultView;
                                    // Single quotes are doubled for the RowFilter expression; for
                                    // example, a number of A'1 becomes the filter DebitorNr =
                                    // 'A''1'.
                                    dView.RowFilter = "DebitorNr = '" + search_text.Replace("'", "''") + "'";

                                    // ToTable copies only the rows that pass the filter, so
                                    // Rows[0] below is the first matching debitor.
                                    var filterTable = dView.ToTable();

                                    try
                                    {
                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();
                                        // If no debitor matches, Rows[0] throws and the empty
                                        // catch swallows it, so the remaining fields are not
                                        // changed and no save happens.
                                        tbLevNavn.Text = filterTable.Rows[0]["Navn"].ToString();
                                        tbLevAdr1.Text = filterTable.Rows[0]["Adresse1"].ToString();
                                        tbLevAdr2.Text = filterTable.Rows[0]["Adresse2"].ToString();
                                        tbLevPostNr.Text = filterTable.Rows[0]["PostNr"].ToString();
                                        tbLevBy.Text = filterTable.Rows[0]["Bynavn"].ToString();
                                        tbLevAtt.Text = filterTable.Rows[0]["Kontakt"].ToString();

                                        // Here the customer number is the chosen debitor's own
                                        // number.
                                        Tbx_LevKundeNr.Text = filterTable.Rows[0]["DebitorNr"].ToString();
                                        Tbx_LevTlf.Text = filterTable.Rows[0]["Telefon"].ToString();
                                        Tbx_LevMobil.Text = filterTable.Rows[0]["Mobil"].ToString();
                                        Tbx_LevEmail.Text = filterTable.Rows[0]["Email"].ToString();

                                        if (filterTable.Rows[0]["SECVR"] != System.DBNull.Value)
                                            tb_LevCVRNr.Text = filterTable.Rows[0]["SECVR"].ToString();
                                        else
                                            tb_LevCVRNr.Text = "";

                                        if (filterTable.Rows[0]["Land"] != System.DBNull.Value)
                                            cb_LevLand.Value = filterTable.Rows[0]["Land"].ToString();
                                        else
                                            cb_LevLand.Text = "";

                                        // Saves the head record only when every field above was
                                        // filled without an exception.
                                        int i = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this._bs_head, this._ds_head, this._head_table_name, 1, true, "Id");
                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Same message as Ctrl+A, though here only the read-only state of the
                            // name box is checked.
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }


            }
            // Handled after the tab 3 block, so each key goes through both checks.
            if (mcTabMain.SelectedTab.Index == 1)
            {
                // Reset on every key down on this tab, so the flag reflects only the most recent
                // key.
                this.TabEnterReturn_pressed = false;
                // Marking the key handled before inserting keeps Ctrl+L from also reaching the
                // focused control.
                if (e.Control && e.KeyCode == Keys.L)
                {
                    e.Handled = true;
                    InsertNewLine();
                }
                else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    // Set for Tab or Return; other handlers can read the flag to tell these keys
                    // apart from other input.
                    TabEnterReturn_pressed = true;
                }
            }


            // Runs for every key on every tab, after the form-specific handling, passing the form
            // name, the key data and the control that holds focus.
            Utilities.shortcuts form_var = new Utilities.shortcuts();
            form_var.name = this.Name;
            form_var.keys_pressed = e;
            // FindFocusedControl is given the form itself and returns the control that currently
            // has focus.
            form_var.control_in_focus = Utilities.shortcuts.FindFocusedControl(this);
            Utilities.shortcuts.run_general_shortcuts(form_var);
        }




        /// <summary>
        /// Runs once when the form is first displayed and finishes the setup that needs visible
        /// controls.
        /// </summary>
        private void sales_order_form_Shown(object sender, EventArgs e)
        {
            // The wait form shows a final text, is closed and is then disposed, in that order, so
            // it is not used after disposal.
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Captures the order list's display layout into a field for later use, then sets the
            // filter focus on the FakKundeNavn column.
            grid_display = ultragrid.get_displaylayout(grid_sales_order_list);

            ultragrid.set_filter_focus(grid_sales_order_list, "FakKundeNavn");

            // The lines grid's layout is captured in the same way.
            grid_display_lines = ultragrid.get_displaylayout(GridLines);

            // The product search layout is loaded by form and grid name.
            combo_display_products = DAL.DBGridLayoutFunc.sel_GridLayout("search_form_products", "gridValgFrom");

            // Without an error account the form closes at once and the steps below are skipped.
            if (this._error_accont == string.Empty)
            {
                MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                this.Close();
                return;
            }

            // formType 0 gives a 35-pixel line panel with the delivered and invoiced totals
            // hidden; formType 1 gives 55 pixels with them shown. Any other value leaves the panel
            // as designed.
            if (this.formType == 0)
            {
                pLinjer.Size = new Size(1430, 35);
                tbLinjeTotalLevAntal.Visible = false;
                tbLinjeTotalFakAntal.Visible = false;
                l_LinjeTotalLevAntal.Visible = false;
                l_LinjeTotalFakAntal.Visible = false;
            }
            else if (this.formType == 1)
            {
                pLinjer.Size = new Size(1430, 55);
                tbLinjeTotalLevAntal.Visible = true;
                tbLinjeTotalFakAntal.Visible = true;
                l_LinjeTotalLevAntal.Visible = true;
                l_LinjeTotalFakAntal.Visible = true;
            }



            // The line splitter starts collapsed only when the sales setting asks for it.
            if (Landaro.Parameters.sales_settings.sales_line_splitte_closed_at_startup == false)
                splitter_line.Collapsed = false;
            else
                splitter_line.Collapsed = true;

            // With the CRM module on and CRM info attached, a form opened for one document can
            // load it directly.
            if (LicenseUtils.ModCrm == true)
            {
                if ((_crm_info != null))
                {
                    if (grid_sales_order_list.Rows.Count > 0)
                    {
                        // Loading happens only when the list holds exactly one order and the CRM
                        // info carries a temporary document number above zero; for example, two
                        // rows or a number of 0 skip it.
                        if (grid_sales_order_list.Rows.Count == 1 && _crm_info.sales_tmp_bilagsnr > 0)
                        {
                            // The row is activated before the ActiveRow check so that IndlaesBilag
                            // works on that row.
                            this.grid_sales_order_list.Rows[0].Activate();
                            this.grid_sales_order_list.Rows[0].Selected = true;

                            if ((object)this.grid_sales_order_list.ActiveRow != null)
                            {
                                using (var cls_dbconnselect = new db_conn(this.Name))
                                {
                                    // The connection is opened just for this load and disposed
                                    // when it returns.
                                    IndlaesBilag(cls_dbconnselect);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
