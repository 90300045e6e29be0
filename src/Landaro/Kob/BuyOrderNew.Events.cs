/*
 * Handles the form's key presses, its first display and its closing. On tab index 2, Ctrl+A,
 * Ctrl+D and Ctrl+K in a tbLev-prefixed field fill the delivery address boxes. The source is, in
 * turn, a stored address for the active gridBilag row's FakKundeNr, a debtor search or a creditor
 * search. Every key press then goes on to the shared shortcut handler. Shown either closes the
 * form when loading failed, or removes the wait form and activates the first gridBilag row.
 * FormClosing offers to unlock the active voucher when it is locked to the current user.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Kob
{
    partial class BuyOrderNew
    {
        /// <summary>
        /// Runs on each key press; one db_conn is created per key press and disposed when the
        /// handler ends, and only the Ctrl+A and Ctrl+D lookups read its da.
        /// </summary>
        private void BuyOrderNew_KeyDown(object sender, KeyEventArgs e)
        {
            using (db_conn conn = new db_conn(this.Name))
            {
                // The address shortcuts apply only on the third tab (index 2), and only when focus
                // is in a control whose Name starts with "tbLev".
                if (mcTab.SelectedTab.Index == 2)
                {
                    if (ActiveControl.Name.StartsWith("tbLev"))
                    {
                        if (e.Control == true && e.KeyCode == Keys.A)
                        {
                            // A ReadOnly name box means the delivery fields are locked. An active
                            // gridBilag row is needed because its FakKundeNr is what AddressesForm
                            // is opened for.
                            if (tbLevNavn.ReadOnly == false && gridBilag.ActiveRow != null)
                            {
                                Landaro.Functions.AddressesForm fdeb = new Landaro.Functions.AddressesForm(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "kreditor", -1);

                                DialogResult dres = fdeb.ShowDialog();

                                if (dres == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (fdeb.gridDebitor.ActiveRow != null)
                                    {
                                        // The chosen address is fetched again by its addresse_id,
                                        // not read from the picker's grid cells.
                                        DataTable dato_adresser = db_addresses_func.get_addresse_by_id(fdeb.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", conn.da);

                                        try
                                        {
                                            // Exactly one row must come back; zero or several rows
                                            // leave every delivery box as it was.
                                            if (dato_adresser.Rows.Count == 1)
                                            {
                                                // Focus and SelectAll run before and after the
                                                // writes, so tbLevNavn ends up focused with its text
                                                // selected.
                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();

                                                tbLevNavn.Text = dato_adresser.Rows[0]["name"].ToString();
                                                tbLevAdr1.Text = dato_adresser.Rows[0]["addr_1"].ToString();
                                                tbLevAdr2.Text = dato_adresser.Rows[0]["addr_2"].ToString();
                                                tbLevPostNr.Text = dato_adresser.Rows[0]["zipcode"].ToString();
                                                tbLevBy.Text = dato_adresser.Rows[0]["city"].ToString();
                                                tbLevAtt.Text = dato_adresser.Rows[0]["att"].ToString();
                                                // Only this branch fills tbx_ship_to_id; the debtor
                                                // and creditor branches below set it to an empty
                                                // string.
                                                tbx_ship_to_id.Text = dato_adresser.Rows[0]["ship_to_id"].ToString();

                                                tbLevNavn.Focus();
                                                tbLevNavn.SelectAll();
                                            }
                                            else
                                            {
                                                //kreditor_id er ikke registreret i systemet. Vælg en kreditor
                                            }
                                        }
                                        catch (Exception )
                                        {
                                            ;
                                        }
                                    }
                                    else
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendorsite.example", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                                }

                                // fdeb is disposed whatever the dialog result, because a form
                                // shown with ShowDialog is not disposed when it closes.
                                fdeb.Dispose();
                            }
                            else
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendorsite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (e.Control == true && e.KeyCode == Keys.D)
                        {
                            // Unlike Ctrl+A, this needs only an editable name box; no active
                            // gridBilag row is required.
                            if (tbLevNavn.ReadOnly == false)
                            {
                                DataTable dt_deb = new DataTable();
                                // All active debtors are loaded before the search dialog opens, so
                                // this load also happens when the search is cancelled.
                                dt_deb = db_debitor_func.get_all_debitor(active_status.Aktiv, null, conn.da);

                                DialogResult res = DialogResult.None;
                                string _debitor_nr = "";

                                // The search returns the chosen number and reports through res
                                // whether the user confirmed.
                                _debitor_nr = F5_search.search_of_debitor("", ref res, "ButOrderNew.cs");

                                if (res == DialogResult.OK)
                                {
                                    if (!string.IsNullOrEmpty(_debitor_nr))
                                    {
                                        DataView _dataView = dt_deb.DefaultView;
                                        // Single quotes are doubled so the number stays one
                                        // literal in the filter expression; for example, ab'c
                                        // becomes 'ab''c'.
                                        _dataView.RowFilter = String.Format("DebitorNr = '{0}'", _debitor_nr.Replace("'", "''"));

                                        DataTable _dt = _dataView.ToTable();

                                        try
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();

                                            // If the filter matched nothing, Rows[0] throws here.
                                            // That happens after the focus calls but before any
                                            // box is written, so the catch leaves all delivery
                                            // fields unchanged.
                                            tbLevNavn.Text = _dt.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = _dt.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = _dt.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = _dt.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = _dt.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = _dt.Rows[0]["Kontakt"].ToString();
                                            tbx_ship_to_id.Text ="";

                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch (Exception )
                                        {
                                            ;
                                        }
                                    }
                                }
                            }
                            else
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendorsite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (e.Control == true && e.KeyCode == Keys.K)
                        {
                            if (tbLevNavn.ReadOnly == false)
                            {
                                // The creditor list comes from DBKreditor, not from conn, so this
                                // branch does not use the handler's connection.
                                DBKreditor db_kre = new DBKreditor();
                                DataTable dt_kre = new DataTable();
                                dt_kre = db_kre.GetKreditor();

                                DialogResult res = DialogResult.None;
                                string _kreditor_nr = "";

                                // Unlike the debtor search, the loaded table is handed to the
                                // search together with the KreditorNr column name.
                                _kreditor_nr = F5_search.search_of_creditors(dt_kre, "", ref res, "KreditorNr");

                                if (res == DialogResult.OK)
                                {
                                    if (_kreditor_nr != string.Empty)
                                    {
                                        try
                                        {
                                            DataView _dataView = dt_kre.DefaultView;
                                            _dataView.RowFilter = String.Format("KreditorNr = '{0}'", _kreditor_nr.Replace("'", "''"));

                                            DataTable _dt = _dataView.ToTable();

                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();

                                            tbLevNavn.Text = _dt.Rows[0]["Navn"].ToString();
                                            tbLevAdr1.Text = _dt.Rows[0]["Adresse1"].ToString();
                                            tbLevAdr2.Text = _dt.Rows[0]["Adresse2"].ToString();
                                            tbLevPostNr.Text = _dt.Rows[0]["PostNr"].ToString();
                                            tbLevBy.Text = _dt.Rows[0]["Bynavn"].ToString();
                                            tbLevAtt.Text = _dt.Rows[0]["Kontakt"].ToString();
                                            tbx_ship_to_id.Text = "";

                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        catch (Exception )
                                        {
                                            ;
                                        }
                                    }
                                }
                            }
                            else
                                MessageBox.Show("Kreditor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendorsite.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }

                //shortcuts
                shortcuts x = new shortcuts();
                // Every key press, on any tab, is also passed with the form's Name to the general
                // shortcut handler, after the address handling above.
                x.name = this.Name;
                x.keys_pressed = e;
                shortcuts.run_general_shortcuts(x);
            }
        }

        /// <summary>
        /// When loading failed the form closes at once. The display layout and filter focus calls
        /// at the end still run in both cases.
        /// </summary>
        private void BuyOrderNew_Shown(object sender, EventArgs e)
        {
            if (_loadFormOk == false)
                Close();
            else if (_loadFormOk == true)
            {
                // _runWaitForm is updated, closed and disposed here, so it must not be used after
                // the form has been shown.
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The selection is cleared first, so activating row 0 leaves exactly one selected,
                // active row. An empty grid keeps no active row.
                gridBilag.Selected.Rows.Clear();
                gridBilag.ActiveRow = null;

                if (gridBilag.Rows.Count > 0)
                {
                    gridBilag.Rows[0].Activate();
                    gridBilag.Rows[0].Selected = true;
                }

                // _thisFormText keeps the title as it was when the form was first shown.
                _thisFormText = this.Text;
            }


            grid_display = ultragrid.get_displaylayout(gridBilag);

            ultragrid.set_filter_focus(gridBilag, "FakKundeNavn");
        }

        private void BuyOrderNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form f = (Form)sender;

            // When sender is this form, an untagged form gets the "CloseFormNow" tag, so the
            // unlock prompt below is skipped. A form that already carries another tag goes on to
            // the lock check.
            if (f.Tag == null)
                this.Tag = "CloseFormNow";

            // On the first tab only FindCloseLockedAnnex runs, and no unlock prompt is shown.
            if (mcTab.SelectedTab.Index == 0)
                //luk f5 annex form
                FindCloseLockedAnnex();
            else if (mcTab.SelectedTab.Index != 0 && f.Tag.ToString() != "CloseFormNow")
            {
                if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                {
                    bool _locked = false;
                    // TryParse leaves _locked false for an empty value or any non-boolean text, so
                    // such rows count as unlocked.
                    bool.TryParse(gridBilag.ActiveRow.Cells["Locked"].Value.ToString(), out _locked);
                    if (_locked == true)
                    {
                        // Only a lock held by GlobalVar._CurrentUser is offered for unlocking.
                        // Locks held by other users are left alone, and the form closes anyway.
                        if (gridBilag.ActiveRow.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                        {
                            //spørg om du vil låse op eller bare lukke...

                            DialogResult res2 = DialogResult.No;
                            //Så var det låst til mig...
                            res2 = MessageBox.Show("Bilaget " + gridBilag.ActiveRow.Cells["BilagsNr"].Value + " - " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\n" +
                            "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\n" +
                            "Skal det låses op?", "www.vendorsite.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (res2 == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Answering No keeps the lock. The close is not cancelled in
                                // either case.
                                UdLaesBilag(false);
                            }
                        }
                    }
                }
            }
        }
    }
}
