/*
 * Handles keyboard shortcuts and closing for the work order form. On the fifth tab of tcThisBilag,
 * CTRL+A and CTRL+D copy a chosen address into the Lev (delivery) fields of CurrentWo_TmpHeader
 * and save them through WorkOrdersContext. CTRL+L on the grid tab adds a line, and Return is
 * flagged in enter_pressed. Every keystroke then goes to the general shortcut handler. On closing,
 * the form either releases a locked annex or offers to unlock the current voucher, and it records
 * breadcrumbs so that a logged failure shows how far it got.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using System.Data.Entity;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region work_order_2021_KeyDown
        /// <summary>
        /// Each branch below checks its own tab state, so several branches can run for one
        /// keystroke, and the general shortcuts at the end run for every key.
        /// </summary>
        private void work_order_2021_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcut with CTRL+A to select leverings address from debitor folder.
            if (tcThisBilag.SelectedTab.Index == 4)
            {
                // CTRL+A takes an address from the invoice debitor's saved address list, so an
                // invoice debitor (FakKundeNr) must already be set on the header.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    using (DAL.db_conn dal = new DAL.db_conn(this.Name))
                    {
                        // An active grid row is required here, while CTRL+D only checks ReadOnly.
                        // If either test fails, the user gets the same message asking for the
                        // invoice address first.
                        if (!tbLevNavn.ReadOnly && grid_list.ActiveRow != null)
                        {
                            Functions.AddressesForm f = new Functions.AddressesForm(CurrentWo_TmpHeader.FakKundeNr, "debitor", -1);
                            DialogResult rs = f.ShowDialog();
                            if (rs == DialogResult.OK)
                            {
                                if (f.gridDebitor.ActiveRow != null)
                                {
                                    // The address id from the dialog's active row is looked up
                                    // again, so the fields come from the stored record and not
                                    // from the grid's display values.
                                    DataTable new_addr = DAL.db_addresses_func.get_addresse_by_id(f.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dal.da);
                                    try
                                    {
                                        // Rows[0] is read only when exactly one row came back;
                                        // zero or several matches leave the header untouched and
                                        // show no message.
                                        if (new_addr.Rows.Count == 1)
                                        {
                                            this.tbLevNavn.Focus();
                                            this.tbLevNavn.SelectAll();
                                            CurrentWo_TmpHeader.LevKundeNavn = new_addr.Rows[0]["name"].ToString();
                                            CurrentWo_TmpHeader.LevSECVR = new_addr.Rows[0]["SECVR"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAtt = new_addr.Rows[0]["att"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr1 = new_addr.Rows[0]["addr_1"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr2 = new_addr.Rows[0]["addr_2"].ToString();
                                            CurrentWo_TmpHeader.LevKundePostNr = new_addr.Rows[0]["zipcode"].ToString();
                                            CurrentWo_TmpHeader.LevKundeBy = new_addr.Rows[0]["city"].ToString();
                                            CurrentWo_TmpHeader.LevKundeLand = new_addr.Rows[0]["country"].ToString();
                                            // The delivery customer number is the invoice
                                            // customer's number, because the address belongs to
                                            // that debitor.
                                            CurrentWo_TmpHeader.LevKundeNr = CurrentWo_TmpHeader.FakKundeNr;
                                            CurrentWo_TmpHeader.LevKundeTlf = new_addr.Rows[0]["phone"].ToString();
                                            CurrentWo_TmpHeader.LevKundeMobil = new_addr.Rows[0]["mobil"].ToString();
                                            CurrentWo_TmpHeader.LevKundeEmail = new_addr.Rows[0]["email"].ToString();
                                            // Every Lev field is assigned before one SaveChanges,
                                            // so a failure writes none of them; the catch logs it
                                            // and tells the user.
                                            WorkOrdersContext.SaveChanges();

                                            this.tbLevNavn.Focus();
                                            this.tbLevNavn.SelectAll();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log key is the current time as text in the machine's
                                        // culture, with slashes and spaces turned into underscores
                                        // and colons dropped.
                                        Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs work_order_2021_KeyDown (Ctrl+A)", ex, "");
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                                else
                                    MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // The dialog is disposed only on this path, after its grid has been
                            // read, because ActiveRow is used above.
                            f.Dispose();
                        }
                        else
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Any temporary grid line is removed and focus moves to mcTab whether the pick
                    // succeeded, was cancelled or failed.
                    Remove_tmp_line();
                    this.mcTab.Focus();
                }
                // Shortcut with CTRL+D to select leverings address from debitor
                if (e.Control && e.KeyCode == Keys.D)
                {
                    using (DAL.db_conn dal = new DAL.db_conn(this.Name))
                    {
                        if (!tbLevNavn.ReadOnly)
                        {
                            DataTable dtGrid = new DataTable();
                            // Every active debitor is loaded before the search, and the chosen
                            // number is then matched against this table instead of being fetched
                            // again.
                            dtGrid = DAL.db_debitor_func.get_all_debitor(Utilities.active_status.aktiv, null, dal.da);
                            DialogResult rs = DialogResult.None;
                            string DebNr = Functions.F5_search.search_of_debitor("", ref rs, "work_order_cs KeyDown", false);
                            if (rs == DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(DebNr))
                                {
                                    var v1 = dtGrid.DefaultView;
                                    // Single quotes are doubled because RowFilter uses DataColumn
                                    // expression syntax. For example, a number O'1 becomes 'O''1'
                                    // inside the filter.
                                    v1.RowFilter = "DebitorNr = '" + DebNr.Replace("'", "''") + "'";
                                    DataTable tbFAK = v1.ToTable();
                                    //Opdatér felterne på form
                                    try
                                    {
                                        this.tbLevNavn.Focus();
                                        this.tbLevNavn.SelectAll();
                                        // If the filter matched no row, this line throws before
                                        // anything is assigned, and the catch below ends the
                                        // action with no message.
                                        CurrentWo_TmpHeader.LevKundeNavn = tbFAK.Rows[0]["Navn"].ToString();
                                        CurrentWo_TmpHeader.LevSECVR = tbFAK.Rows[0]["SECVR"].ToString();
                                        CurrentWo_TmpHeader.LevKundeAtt = tbFAK.Rows[0]["Kontakt"].ToString();
                                        CurrentWo_TmpHeader.LevKundeAdr1 = tbFAK.Rows[0]["Adresse1"].ToString();
                                        CurrentWo_TmpHeader.LevKundeAdr2 = tbFAK.Rows[0]["Adresse2"].ToString();
                                        CurrentWo_TmpHeader.LevKundePostNr = tbFAK.Rows[0]["PostNr"].ToString();
                                        CurrentWo_TmpHeader.LevKundeBy = tbFAK.Rows[0]["Bynavn"].ToString();
                                        CurrentWo_TmpHeader.LevKundeLand = tbFAK.Rows[0]["Land"].ToString();
                                        CurrentWo_TmpHeader.LevKundeNr = tbFAK.Rows[0]["DebitorNr"].ToString();
                                        CurrentWo_TmpHeader.LevKundeTlf = tbFAK.Rows[0]["Telefon"].ToString();
                                        CurrentWo_TmpHeader.LevKundeMobil = tbFAK.Rows[0]["Mobil"].ToString();
                                        CurrentWo_TmpHeader.LevKundeEmail = tbFAK.Rows[0]["Email"].ToString();
                                        // All twelve Lev fields are assigned before a single
                                        // SaveChanges, so they are written together.
                                        WorkOrdersContext.SaveChanges();
                                        this.tbLevNavn.Focus();
                                        this.tbLevNavn.SelectAll();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    Remove_tmp_line();
                    this.mcTab.Focus();
                }
            }
            // Line shortcuts apply only on the second mcTab tab combined with the first
            // tcThisBilag tab, where the order lines grid is shown.
            if (mcTab.SelectedTab.Index == 1 && tcThisBilag.SelectedTab.Index == 0)
            {
                // The flag is reset on every key in this view, so it stays true only while the
                // most recent keystroke was Return.
                enter_pressed = false;
                // Shortcut ctrl + L --> Add new line below active row
                if (e.Control && e.KeyCode == Keys.L)
                {
                    // Marking the key handled stops the grid and the form from also acting on
                    // CTRL+L.
                    e.Handled = true;
                    grid_list.Focus();
                    // A leftover temporary line is removed first, so inserting never leaves two of
                    // them.
                    Remove_tmp_line();
                    Insert_new_line(null);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    enter_pressed = true;
                }
            }

            // The general shortcuts are told the form's name and the raw key event, after the
            // form-specific handling above.
            Utilities.shortcuts s = new Utilities.shortcuts();
            s.name = this.Name;
            s.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(s);
        }
        #endregion

        #region work_order_2021_FormClosing
        private void work_order_2021_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each numbered step appends to this string. If an exception is logged, the last
            // number shows which step was reached, for example "1,2,3,4,5,6," means it failed
            // before the active-row check finished.
            string error_msg = "";
            error_msg = error_msg + "1" + ",";
            Form FormToClose = (Form)sender;
            error_msg = error_msg + "2" + ",";

            // A full collection runs, finalizers are awaited, and a second collection picks up
            // objects that the finalizers released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            error_msg = error_msg + "3" + ",";
            // An empty Tag is marked "CloseFormNow". When sender is this form, the Tag check below
            // then passes, but the unlock prompt is skipped.
            if (FormToClose.Tag == null) this.Tag = "CloseFormNow";
            error_msg = error_msg + "4" + ",";

            try
            {
                if (FormToClose.Tag != null)
                {
                    error_msg = error_msg + "5" + ",";
                    // On the first mcTab tab, only a locked annex is looked for and closed. The
                    // voucher unlock prompt is reserved for the other tabs.
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        // The only time a tab is locked, when tab index = 0
                        FindCloseLockedAnnex();
                    }
                    else if (mcTab.SelectedTab.Index != 0 && FormToClose.Tag.ToString() != "CloseFormNow")
                    {
                        error_msg = error_msg + "6" + ",";
                        if (grid_list.ActiveRow != null)
                        {
                            error_msg = error_msg + "7" + ",";
                            bool Locked = false;
                            // Locked stays false when the nullable flag has no value. Otherwise,
                            // the bool's text "True" or "False" is parsed back.
                            if (CurrentWo_TmpHeader.Locked.HasValue) bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out Locked);
                            error_msg = error_msg + "8" + ",";
                            if (Locked)
                            {
                                error_msg = error_msg + "9" + ",";
                                // Only the user holding the lock is asked. A voucher locked by
                                // someone else is left unchanged.
                                if (CurrentWo_TmpHeader.LockedBy == Utilities.GlobalVar._CurrentUser)
                                {
                                    error_msg = error_msg + "10" + ",";
                                    DialogResult dialogResult = DialogResult.No;
                                    dialogResult = MessageBox.Show("Bilaget " + CurrentWo_TmpHeader.BilagsNr + " - " + CurrentWo_TmpHeader.FakKundeNavn + " er låst til dig som bruger!" + "\n" + "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\n" + "Skal det låses op?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dialogResult == DialogResult.Yes)
                                    {
                                        error_msg = error_msg + "11" + ",";
                                        Remove_tmp_line();
                                        // Answering No leaves the voucher locked. In both cases
                                        // the close goes ahead, because e.Cancel is never set.
                                        unload_wo(false, "work_order_2021_FormClosing");
                                        error_msg = error_msg + "12" + ",";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry carries the Tag value and the breadcrumb string, so the failing
                // step can be identified without a debugger.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs work_order_2021_FormClosing (#unload_wo)", ex, "FormToClose.Tag: " + FormToClose.Tag + Environment.NewLine + "erro_msg: " + error_msg + Environment.NewLine);
            }
        }
        #endregion
    }
}
