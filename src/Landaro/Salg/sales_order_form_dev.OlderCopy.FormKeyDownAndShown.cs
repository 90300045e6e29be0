/*
 * Handles the sales order form's keyboard shortcuts and its first display. On key down, F1 to F5
 * are marked handled. While the tab at index 3 is selected, Ctrl+A picks a delivery address from
 * an address lookup dialog (CRM or debitor source) and Ctrl+D picks one from the full debitor
 * list; each copies the chosen row into the delivery fields and saves the order head at once.
 * While the tab at index 1 is selected, Ctrl+L adds a grid line, and every key then goes on to the
 * general shortcut runner. On Shown, the wait form is closed, the grid is prepared, the form
 * closes if no error account is set, the line panel is laid out by formType, and in CRM mode a
 * single preloaded order is loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {

        /// <summary>
        /// Form-level key handler, run for each key press that reaches it; the form-specific
        /// shortcuts run first and the general shortcut runner at the end gets the same event args,
        /// Handled flag included.
        /// </summary>
        void sales_order_form_dev_KeyDown(object sender, KeyEventArgs e)
        {
                // Each of F1 to F5 only sets Handled; the checks are separate ifs, but one key
                // press has one KeyCode, so at most one of them matches.
                if (e.KeyCode == Keys.F1)
                {
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.F2)
                {
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.F3)
                {
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.F4)
                {
                    e.Handled = true;
                }
                if (e.KeyCode == Keys.F5)
                {
                    e.Handled = true;
                }

                // The delivery address shortcuts below are only active while the tab at index 3 is
                // selected; on any other tab Ctrl+A and Ctrl+D fall through to the general
                // shortcuts.
                if (mcTab.SelectedTab.Index == 3)
                {
                    // Ctrl+A fills the delivery address from a saved address chosen in a lookup
                    // dialog.
                    if (e.Control && e.KeyCode == Keys.A) // lev adresse
                    {
                        // One connection serves the whole lookup; its data adapter conn.da is
                        // passed to the address query and it is disposed when the using block
                        // ends.
                        using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                        {
                            // Needs editable delivery fields and an active order row, because that
                            // row's FakKundeNr is both the debitor lookup key and the value
                            // written to the delivery customer number; otherwise the user is told
                            // to choose the invoice address first.
                            if (!tbLevNavn.ReadOnly && grid_sales_order_list.ActiveRow != null)
                            {
                                // Starts true so the plain debitor lookup further down runs; it
                                // becomes false only when the CRM module is licensed and _crm_info
                                // is set, so just one lookup dialog is shown per key press.
                                bool crm_search = true;

                                if (Landaro.Utilities.LicenseUtils.ModCrm)
                                {
                                    if (_crm_info != null)
                                    {
                                        crm_search = false;

                                        // CRM type "E" looks up addresses by the CRM contact id
                                        // with source "crm"; any other CRM type uses the order's
                                        // invoice customer number with source "debitor", as the
                                        // non-CRM path does.
                                        if (_crm_info.crm_type == "E")
                                        {
                                            Landaro.Functions.AddressesForm addressesLookup = 
                                                new Landaro.Functions.AddressesForm(_crm_info.crm_contacts_id.ToString(), "crm", -1);
                                            // ShowDialog blocks until the lookup closes; only an
                                            // OK result goes on to read the picked address.
                                            DialogResult addressesLookupResult = addressesLookup.ShowDialog();

                                            if (addressesLookupResult == System.Windows.Forms.DialogResult.OK)
                                            {
                                                // OK without an active row in the lookup grid shows
                                                // the retry message and changes nothing.
                                                if (addressesLookup.gridDebitor.ActiveRow != null)
                                                {
                                                    // Re-reads the picked address by its addresse_id
                                                    // from the same source; this read sits outside the
                                                    // try, so an exception here is not caught by the
                                                    // save message below.
                                                    System.Data.DataTable adresses_table = Landaro.DAL.db_addresses_func.get_addresse_by_id(addressesLookup.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", conn.da);

                                                    try
                                                    {
                                                        // Only a result of exactly one row fills the fields;
                                                        // zero or several rows leave them unchanged and show
                                                        // no message.
                                                        if (adresses_table.Rows.Count == 1)
                                                        {
                                                            // Focus moves to the delivery name field and its
                                                            // text is selected before the new values are
                                                            // written.
                                                            tbLevNavn.Focus();
                                                            tbLevNavn.SelectAll();
                                                            tbLevNavn.Text = adresses_table.Rows[0]["name"].ToString();
                                                            tbLevAdr1.Text = adresses_table.Rows[0]["addr_1"].ToString();
                                                            tbLevAdr2.Text = adresses_table.Rows[0]["addr_2"].ToString();
                                                            tbLevPostNr.Text = adresses_table.Rows[0]["zipcode"].ToString();
                                                            tbLevBy.Text = adresses_table.Rows[0]["city"].ToString();
                                                            tbLevAtt.Text = adresses_table.Rows[0]["att"].ToString();
                                                            // The delivery customer number is taken from the
                                                            // order row's FakKundeNr, not from the address
                                                            // table, even for a CRM contact address.
                                                            Tbx_LevKundeNr.Text = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                            Tbx_LevTlf.Text = adresses_table.Rows[0]["phone"].ToString();
                                                            Tbx_LevMobil.Text = adresses_table.Rows[0]["mobil"].ToString();
                                                            Tbx_LevEmail.Text = adresses_table.Rows[0]["email"].ToString();

                                                            // Saves the head right after filling in the address,
                                                            // so a delivery address picked this way is never
                                                            // left unsaved. The return value is not checked; a
                                                            // failure is shown to the user.
                                                            int retVal = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                                            // Focus returns to the name field after the save, so
                                                            // the cursor ends on the delivery name with its text
                                                            // selected.
                                                            tbLevNavn.Focus();
                                                            tbLevNavn.SelectAll();
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Any exception while filling or saving lands here;
                                                        // fields already set before the failure keep their
                                                        // new text.
                                                        MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                    System.Windows.Forms.MessageBox.Show("Leveringsadresse fejl. Prøv igen!",
                                                        "www.vendor.example",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                            }

                                            // The lookup is disposed on every path after the
                                            // dialog closes, since a form shown with ShowDialog is
                                            // not disposed by closing it.
                                            addressesLookup.Dispose();
                                        }
                                        else
                                        {
                                            // Non-"E" CRM type: the address list comes from the
                                            // debitor given by the order's FakKundeNr.
                                            Landaro.Functions.AddressesForm addressesLookup2 =
                                             new Landaro.Functions.AddressesForm(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                            DialogResult addressesLookupResult2 = addressesLookup2.ShowDialog();

                                            if (addressesLookupResult2 == System.Windows.Forms.DialogResult.OK)
                                            {
                                                if (addressesLookup2.gridDebitor.ActiveRow != null)
                                                {
                                                    System.Data.DataTable adresses_table = Landaro.DAL.db_addresses_func.get_addresse_by_id(addressesLookup2.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);

                                                    try
                                                    {
                                                        if (adresses_table.Rows.Count == 1)
                                                        {
                                                            tbLevNavn.Focus();
                                                            tbLevNavn.SelectAll();
                                                            tbLevNavn.Text = adresses_table.Rows[0]["name"].ToString();
                                                            tbLevAdr1.Text = adresses_table.Rows[0]["addr_1"].ToString();
                                                            tbLevAdr2.Text = adresses_table.Rows[0]["addr_2"].ToString();
                                                            tbLevPostNr.Text = adresses_table.Rows[0]["zipcode"].ToString();
                                                            tbLevBy.Text = adresses_table.Rows[0]["city"].ToString();
                                                            tbLevAtt.Text = adresses_table.Rows[0]["att"].ToString();
                                                            Tbx_LevKundeNr.Text = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                            Tbx_LevTlf.Text = adresses_table.Rows[0]["phone"].ToString();
                                                            Tbx_LevMobil.Text = adresses_table.Rows[0]["mobil"].ToString();
                                                            Tbx_LevEmail.Text = adresses_table.Rows[0]["email"].ToString();

                                                            // Saves the order head as in the CRM contact branch,
                                                            // so the picked address is stored at once.
                                                            int retVal = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                                            tbLevNavn.Focus();
                                                            tbLevNavn.SelectAll();
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                else
                                                    System.Windows.Forms.MessageBox.Show("Leveringsadresse fejl. Prøv igen!",
                                                        "www.vendor.example",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Information);
                                            }

                                            // Disposed whatever the dialog result was.
                                            addressesLookup2.Dispose();
                                        }
                                    }
                                }

                                // Runs when the CRM module is not licensed or no CRM info is
                                // attached, listing the addresses of the order's invoice debitor.
                                if (crm_search)
                                {
                                    Landaro.Functions.AddressesForm addressesLookup =
                                        new Landaro.Functions.AddressesForm(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);
                                    DialogResult addressesLookupResult = addressesLookup.ShowDialog();

                                    if (addressesLookupResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        if (addressesLookup.gridDebitor.ActiveRow != null)
                                        {
                                            // Same single-address read as in the CRM branches,
                                            // with source "debitor".
                                            System.Data.DataTable adresses_table = Landaro.DAL.db_addresses_func.get_addresse_by_id(addressesLookup.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);

                                            try
                                            {
                                                if (adresses_table.Rows.Count == 1)
                                                {
                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                    tbLevNavn.Text = adresses_table.Rows[0]["name"].ToString();
                                                    tbLevAdr1.Text = adresses_table.Rows[0]["addr_1"].ToString();
                                                    tbLevAdr2.Text = adresses_table.Rows[0]["addr_2"].ToString();
                                                    tbLevPostNr.Text = adresses_table.Rows[0]["zipcode"].ToString();
                                                    tbLevBy.Text = adresses_table.Rows[0]["city"].ToString();
                                                    tbLevAtt.Text = adresses_table.Rows[0]["att"].ToString();
                                                    Tbx_LevKundeNr.Text = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                                                    Tbx_LevTlf.Text = adresses_table.Rows[0]["phone"].ToString();
                                                    Tbx_LevMobil.Text = adresses_table.Rows[0]["mobil"].ToString();
                                                    Tbx_LevEmail.Text = adresses_table.Rows[0]["email"].ToString();

                                                    // Saves the head right after the fill, as the other
                                                    // branches do.
                                                    int retVal = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                                    tbLevNavn.Focus();
                                                    tbLevNavn.SelectAll();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                            System.Windows.Forms.MessageBox.Show("Leveringsadresse fejl. Prøv igen!",
                                                "www.vendor.example",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                    }

                                    // Disposed whatever the dialog result was.
                                    addressesLookup.Dispose();
                                }
                            }
                            else
                                System.Windows.Forms.MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!",
                                    "www.vendor.example",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                        }
                    }

                    // Ctrl+D fills the delivery address from a debitor's master data instead of a
                    // saved address; it needs only editable delivery fields, not an active order
                    // row, because FakKundeNr is not used here.
                    if (e.Control && e.KeyCode == Keys.D) // debitor
                    {
                        using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                        {
                            if (!tbLevNavn.ReadOnly)
                            {
                                System.Data.DataTable fdDb = new System.Data.DataTable();
                                // Loads every debitor regardless of active status, so inactive
                                // debitors can also be picked as the delivery address.
                                fdDb = Landaro.DAL.db_debitor_func.get_all_debitor(Utilities.active_status.ALL, null, conn.da);

                                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
                                // The search dialog returns the chosen value from the DebitorNr
                                // column and reports its result through the ref argument; starting
                                // at None means only an explicit OK lets the code go on.
                                string debitor_nr = Landaro.Functions.F5_search.search_of_debitors(fdDb, "", ref dialogResult, "DebitorNr");

                                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (!string.IsNullOrEmpty(debitor_nr))
                                    {
                                        System.Data.DataView dv = fdDb.DefaultView;
                                        // Single quotes are doubled for the RowFilter expression;
                                        // for example a number 12'3 becomes the filter DebitorNr =
                                        // '12''3'.
                                        dv.RowFilter = "DebitorNr = '" + debitor_nr.Replace("'", "''") + "'";

                                        // ToTable copies the filtered rows into a new table, so
                                        // Rows[0] below is the matching debitor.
                                        System.Data.DataTable newPayersList = dv.ToTable();

                                        // If the filter matches no row, Rows[0] throws, and the
                                        // catch reports it and leaves the fields as they were.
                                        try
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            // The debitor table uses its own column names (Navn,
                                            // Adresse1, Bynavn and so on), and the debitor's own
                                            // DebitorNr becomes the delivery customer number.
                                            tbLevNavn.Text = newPayersList.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = newPayersList.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = newPayersList.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = newPayersList.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = newPayersList.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = newPayersList.Rows[0]["Kontakt"].ToString();
                                            Tbx_LevKundeNr.Text = newPayersList.Rows[0]["DebitorNr"].ToString();
                                            Tbx_LevTlf.Text = newPayersList.Rows[0]["Telefon"].ToString();
                                            Tbx_LevMobil.Text = newPayersList.Rows[0]["Mobil"].ToString();
                                            Tbx_LevEmail.Text = newPayersList.Rows[0]["Email"].ToString();

                                            // Saves the head right after the fill, as the Ctrl+A
                                            // paths do.
                                            int retVal = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch (Exception ex)
                                        {
                                            // Also reached when the chosen number matches no row,
                                            // leaving the fields unchanged.
                                            MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                }
                            }
                            else
                                System.Windows.Forms.MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                // Line shortcuts are only active while the tab at index 1 is selected.
                if (mcTab.SelectedTab.Index == 1)
                {
                    #region if (e.Control && e.KeyCode == Keys.L) // new line
                    // Ctrl+L marks the key handled before adding a new row to the line grid.
                    if (e.Control && e.KeyCode == Keys.L) // new line
                    {
                        e.Handled = true;
                        InsertNewRowIntoGrid();
                    }
                    #endregion
                }

                // general
                Landaro.Utilities.shortcuts shortcu = new Landaro.Utilities.shortcuts();
                // The general shortcuts get the form name without the "_dev" suffix; for example
                // sales_order_form_dev becomes sales_order_form.
                shortcu.name = this.Name.Replace("_dev","");
                shortcu.keys_pressed = e;
                // The focused control is found at key time so the general shortcuts can act on
                // whatever control the key was pressed in.
                shortcu.control_in_focus = Landaro.Utilities.shortcuts.FindFocusedControl(this);

                // Runs for every key press, including ones already handled above.
                Landaro.Utilities.shortcuts.run_general_shortcuts(shortcu);
        }

        /// <summary>
        /// Runs when the form is first displayed; the wait form goes first, then the grid setup,
        /// then the error account check that may close the form before any layout is done.
        /// </summary>
        void sales_order_form_dev_Shown(object sender, EventArgs e)
        {
            // The wait form shows a final message, is closed and then disposed, so _runWaitForm
            // must not be used after this point.
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Stores the grid's display layout in grid_display once the form and its grid are
            // shown.
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(grid_sales_order_list);

            // Puts filter focus on the FakKundeNavn column of the order list.
            Landaro.Functions.ultragrid.set_filter_focus(grid_sales_order_list, "FakKundeNavn");

            // Without an error account, invoicing can't go on. Close is called and the rest of
            // this handler is skipped.
            if (_error_accont == string.Empty)
            {
                // Close is called from inside Shown, and the return below skips the panel layout
                // and CRM loading.
                MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                this.Close();
                return;
            }

            // formType 0 gives a 35-pixel line panel with the delivered and invoiced quantity
            // totals hidden; 1 gives a 55-pixel panel with them shown; any other value leaves the
            // panel and controls as they were.
            if (formType == 0)
            {
                this.pLinjer.Size = new System.Drawing.Size(1430, 35);
                tbLinjeTotalLevAntal.Visible = false;
                tbLinjeTotalFakAntal.Visible = false;
                l_LinjeTotalLevAntal.Visible = false;
                l_LinjeTotalFakAntal.Visible = false;
            }
            else if (formType == 1)
            {
                this.pLinjer.Size = new System.Drawing.Size(1430, 55);
                tbLinjeTotalLevAntal.Visible = true;
                tbLinjeTotalFakAntal.Visible = true;
                l_LinjeTotalLevAntal.Visible = true;
                l_LinjeTotalFakAntal.Visible = true;
            }

            // The line splitter starts collapsed exactly when the sales setting asks for it.
            if (Landaro.Parameters.sales_settings.sales_line_splitte_closed_at_startup == false)
                splitter_line.Collapsed = false;
            else
                splitter_line.Collapsed = true;

            // In CRM mode, when the grid holds exactly one order and the CRM info has a positive
            // sales_tmp_bilagsnr, that order is activated, selected and loaded straight away.
            if (Landaro.Utilities.LicenseUtils.ModCrm)
            {
                if (_crm_info != null)
                {
                    if (grid_sales_order_list.Rows.Count > 0)
                    {
                        if (grid_sales_order_list.Rows.Count == 1 && _crm_info.sales_tmp_bilagsnr > 0)
                        {
                            grid_sales_order_list.Rows[0].Activate();
                            grid_sales_order_list.Rows[0].Selected = true;

                            // The order is loaded only if a row is active after the activation
                            // above.
                            if (grid_sales_order_list.ActiveRow != null)
                            {
                                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(Name))
                                {
                                    // A fresh connection is opened for the load, and its adapter
                                    // and connection are passed in; both are disposed when the
                                    // using block ends.
                                    IndlaesBilag(conn.da, conn.cn);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        #endregion

        #region private Infragistics.Win.UltraWinGrid.UltraGrid grid_sales_order_list;
        #endregion

        #region private Infragistics.Win.Misc.UltraSplitter splitter_line;
        #endregion

        #region private System.Windows.Forms.Panel pLinjer;
        #endregion
        
        #region tbLevBy
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr2;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr1;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAtt;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevNavn;
        #endregion

        #region private System.Windows.Forms.Label l_LinjeTotalFakAntal;
        #endregion
        
        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalFakAntal;
        #endregion
        
        #region private System.Windows.Forms.Label l_LinjeTotalLevAntal;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalLevAntal;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevEmail;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevMobil;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevTlf;
        #endregion

        #region private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_LevKundeNr;
        #endregion

        /// <summary>
        /// Decides the line panel layout in the Shown handler. 0 is the compact layout and 1 shows
        /// the quantity totals.
        /// </summary>
        /// <summary>
        /// Empty means no error account is set, and the form closes when it is shown.
        /// </summary>


    }
}
