/*
 * Handles keyboard input and closing for the work-order form. On the delivery-address tab, Ctrl+A
 * and Ctrl+D copy an address into the delivery fields of the current header, CurrentWo_TmpHeader,
 * mirror it into the textboxes and save it. A second switch watches for Tab/Return and Ctrl+L on
 * the first sub-tab of the work-order master tab, and general shortcuts run last for every key. On
 * closing, the form may offer to unlock a voucher that the current user holds and unload it,
 * logging a step trail if anything throws.
 */
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalClassForm;
using GlobalFormLib;
using GlobalToolBox;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using Parameters;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using G = Landaro.Utilities.GlobalVar;


namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region work_order_2021_KeyDown
        /// <summary>
        /// Runs three independent stages in order on every key: the delivery-address shortcuts, the
        /// work-order tab keys, then the general shortcuts. A key can be acted on by more than one
        /// stage.
        /// </summary>
        private void work_order_2021_KeyDown(object sender, KeyEventArgs e)
        {
            // Only sub-tab index 4 has delivery-address shortcuts; on any other sub-tab this stage
            // does nothing.
            switch (tcThisBilag.SelectedTab.Index)
            {
                case 4:
                    // Ctrl+A picks one of the invoice customer's own addresses, so the delivery
                    // customer number becomes the invoice customer number.
                    if (e.Control && e.KeyCode == Keys.A)
                    {
                        using (db_conn dbc = new db_conn(this.Name))
                        {
                            // The delivery fields must be editable and the grid must have an
                            // active row. Otherwise the user is told to pick the invoice address
                            // first.
                            if (tbLevNavn.ReadOnly == false && grid_list.ActiveRow != null)
                            {
                                // The picker is opened with the invoice customer number and the
                                // "debitor" address kind, so it offers that customer's addresses.
                                AddressesForm af = new AddressesForm(CurrentWo_TmpHeader.FakKundeNr, "debitor", -1);

                                DialogResult dr = af.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    if (af.gridDebitor.ActiveRow != null)
                                    {
                                        // The chosen address is reloaded from the database by its
                                        // addresse_id cell. The picker's grid row is used only as
                                        // a key, and the lookup uses this handler's connection.
                                        DataTable lev_dt = db_addresses_func.get_addresse_by_id(af.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dbc.da);

                                        try
                                        {
                                            // Only an exact single match is applied. Zero or
                                            // several rows change nothing and show no message, but
                                            // the tmp-line cleanup below still runs.
                                            if (lev_dt.Rows.Count == 1)
                                            {
                                                tbLevNavn.Focus(); tbLevNavn.SelectAll();

                                                // The header is filled first and the textboxes are
                                                // then set from the header, so the screen shows
                                                // exactly what SaveWorkOrderContext writes.
                                                CurrentWo_TmpHeader.LevKundeNavn = lev_dt.Rows[0]["name"].ToString();
                                                CurrentWo_TmpHeader.LevSECVR = lev_dt.Rows[0]["SECVR"].ToString();
                                                CurrentWo_TmpHeader.LevKundeAtt = lev_dt.Rows[0]["att"].ToString();
                                                CurrentWo_TmpHeader.LevKundeAdr1 = lev_dt.Rows[0]["addr_1"].ToString();
                                                CurrentWo_TmpHeader.LevKundeAdr2 = lev_dt.Rows[0]["addr_2"].ToString();
                                                CurrentWo_TmpHeader.LevKundePostNr = lev_dt.Rows[0]["zipcode"].ToString();
                                                CurrentWo_TmpHeader.LevKundeBy = lev_dt.Rows[0]["city"].ToString();
                                                CurrentWo_TmpHeader.LevKundeLand = lev_dt.Rows[0]["country"].ToString();
                                                // Unlike the other fields, this is not read from the
                                                // address row. It is copied from the invoice
                                                // customer number.
                                                CurrentWo_TmpHeader.LevKundeNr = CurrentWo_TmpHeader.FakKundeNr;
                                                CurrentWo_TmpHeader.LevKundeTlf = lev_dt.Rows[0]["phone"].ToString(); ;
                                                CurrentWo_TmpHeader.LevKundeMobil = lev_dt.Rows[0]["mobil"].ToString();
                                                CurrentWo_TmpHeader.LevKundeEmail = lev_dt.Rows[0]["email"].ToString();

                                                tbLevNavn.Text = CurrentWo_TmpHeader.LevKundeNavn;
                                                tbLevVAT.Text = CurrentWo_TmpHeader.LevSECVR;
                                                tbLevAtt.Text = CurrentWo_TmpHeader.LevKundeAtt;
                                                tbLevAdr1.Text = CurrentWo_TmpHeader.LevKundeAdr1;
                                                tbLevAdr2.Text = CurrentWo_TmpHeader.LevKundeAdr2;
                                                tbLevPostNr.Text = CurrentWo_TmpHeader.LevKundePostNr;
                                                tbLevBy.Text = CurrentWo_TmpHeader.LevKundeBy;
                                                tbLevLand.Text = CurrentWo_TmpHeader.LevKundeLand;
                                                Tbx_LevKundeNr.Text = CurrentWo_TmpHeader.LevKundeNr;
                                                Tbx_LevTlf.Text = CurrentWo_TmpHeader.LevKundeTlf;
                                                Tbx_LevMobil.Text = CurrentWo_TmpHeader.LevKundeMobil;
                                                Tbx_LevEmail.Text = CurrentWo_TmpHeader.LevKundeEmail;

                                                //saveing here forced to insert a empty line, after the wo_tmp fields are saved...
                                                SaveWorkOrderContext();

                                                // Focus and selection are set again after the save,
                                                // so the user lands back in the delivery name field.
                                                tbLevNavn.Focus(); tbLevNavn.SelectAll();

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs work_order_2021_KeyDown (Ctrl+A)", ex, "");
                                            MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                    else
                                        MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                // Reached after both OK and Cancel, so the picker is released
                                // whether or not an address was applied.
                                af.Dispose();
                            }
                            else
                            {
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        //workaround to fix insert empty line...sometimes...
                        RemoveTmpLine(false);
                        // Moves focus to the master tab control after every Ctrl+A attempt,
                        // whatever the outcome.
                        mcTab.Focus();

                    }
                    // Ctrl+D picks any active customer as the delivery address. Unlike Ctrl+A, it
                    // needs no active grid row, and the delivery customer number comes from the
                    // chosen customer.
                    if (e.Control && e.KeyCode == Keys.D)
                    {
                        using (db_conn dbc = new db_conn(this.Name))
                        {
                            if (tbLevNavn.ReadOnly == false)
                            {
                                // Only active customers (is_active == 1) are in this table. If the
                                // search returns a customer who is not active, the filter gives
                                // zero rows, Rows[0] throws, and the catch reports the error with
                                // the header untouched.
                                DataTable dt = ListConverter.ListConverter_ToDataTable<Debitor>(InMemoryLists.Customers()
                                    .Where(w => w.is_active == 1)
                                    .ToList()
                                    );

                                System.Windows.Forms.DialogResult _result_dr = System.Windows.Forms.DialogResult.None;
                                // The search dialog returns the chosen customer number and reports
                                // through the ref argument whether the user confirmed. Cancel
                                // leaves the header unchanged.
                                string DebitorNr = Landaro.Functions.F5_search.search_of_debitor("", ref _result_dr, "work_order_cs KeyDown", false);
                                if (_result_dr == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (!string.IsNullOrEmpty(DebitorNr))
                                    {
                                        DataView MyDataView = dt.DefaultView;
                                        // Single quotes are doubled for the RowFilter expression.
                                        // For example, a number typed as 12'3 becomes the filter
                                        // DebitorNr = '12''3'.
                                        MyDataView.RowFilter = "DebitorNr = '" + DebitorNr.Replace("'", "''") + "'";
                                        DataTable DebitorNrDt = MyDataView.ToTable();

                                        try
                                        {
                                            tbLevNavn.Focus(); tbLevNavn.SelectAll();

                                            // These column names are the Debitor property names
                                            // produced by ListConverter, not the address-table
                                            // names used by Ctrl+A. Renaming a property fails only
                                            // at run time, and the catch reports that failure.
                                            CurrentWo_TmpHeader.LevKundeNavn = DebitorNrDt.Rows[0]["Navn"].ToString();
                                            CurrentWo_TmpHeader.LevSECVR = DebitorNrDt.Rows[0]["SECVR"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAtt = DebitorNrDt.Rows[0]["Kontakt"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr1 = DebitorNrDt.Rows[0]["Adresse1"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr2 = DebitorNrDt.Rows[0]["Adresse2"].ToString();
                                            CurrentWo_TmpHeader.LevKundePostNr = DebitorNrDt.Rows[0]["PostNr"].ToString();
                                            CurrentWo_TmpHeader.LevKundeBy = DebitorNrDt.Rows[0]["Bynavn"].ToString();
                                            CurrentWo_TmpHeader.LevKundeLand = DebitorNrDt.Rows[0]["Land"].ToString();
                                            // The delivery customer number is the chosen
                                            // customer's own number, not the invoice customer's.
                                            CurrentWo_TmpHeader.LevKundeNr = DebitorNrDt.Rows[0]["DebitorNr"].ToString();
                                            CurrentWo_TmpHeader.LevKundeTlf = DebitorNrDt.Rows[0]["Telefon"].ToString(); ;
                                            CurrentWo_TmpHeader.LevKundeMobil = DebitorNrDt.Rows[0]["Mobil"].ToString();
                                            CurrentWo_TmpHeader.LevKundeEmail = DebitorNrDt.Rows[0]["Email"].ToString();

                                            tbLevNavn.Text = CurrentWo_TmpHeader.LevKundeNavn;
                                            tbLevVAT.Text = CurrentWo_TmpHeader.LevSECVR;
                                            tbLevAtt.Text = CurrentWo_TmpHeader.LevKundeAtt;
                                            tbLevAdr1.Text = CurrentWo_TmpHeader.LevKundeAdr1;
                                            tbLevAdr2.Text = CurrentWo_TmpHeader.LevKundeAdr2;
                                            tbLevPostNr.Text = CurrentWo_TmpHeader.LevKundePostNr;
                                            tbLevBy.Text = CurrentWo_TmpHeader.LevKundeBy;
                                            tbLevLand.Text = CurrentWo_TmpHeader.LevKundeLand;
                                            Tbx_LevKundeNr.Text = CurrentWo_TmpHeader.LevKundeNr;
                                            Tbx_LevTlf.Text = CurrentWo_TmpHeader.LevKundeTlf;
                                            Tbx_LevMobil.Text = CurrentWo_TmpHeader.LevKundeMobil;
                                            Tbx_LevEmail.Text = CurrentWo_TmpHeader.LevKundeEmail;

                                            //saveing here forced to insert a empty line, after the wo_tmp fields are saved...
                                            SaveWorkOrderContext();

                                            tbLevNavn.Focus(); tbLevNavn.SelectAll();
                                        }
                                        catch (Exception ex)
                                        {
                                            // The searched customer number is included in the
                                            // error log, so the failing lookup can be identified.
                                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs work_order_2021_KeyDown (Ctrl+D)", ex, "DebitorNr: " + DebitorNr + Environment.NewLine);
                                            MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }


                            }
                            else
                            {
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        //workaround to fix insert empty line...sometimes...
                        RemoveTmpLine(false);
                        mcTab.Focus();

                    }
                    // Only Ctrl+A and Ctrl+D have handlers on this sub-tab; other keys fall
                    // through to the stages below.
                    break;
                default:
                    break;
            }


            // handling tapping in tab on mastertab
            switch (mcTab.SelectedTab.Index)
            {
                // Master tab index 1 is the work order. Only its first sub-tab, index 0, is
                // handled here.
                case 1: //Workorder
                    switch (tcThisBilag.SelectedTab.Index)
                    {
                        case 0:
                            #region
                            // The flag is cleared on every key and set again only for Tab or
                            // Return. It therefore records only whether the most recent key was
                            // one of those two.
                            TabEnterReturn_pressed = false;
                            if (e.Control && e.KeyCode == Keys.L)
                            {
                                // Marking Ctrl+L as handled stops the default processing of that
                                // key. The temporary line is removed before InsertNewLine adds a
                                // fresh one.
                                e.Handled = true;
                                grid_list.Focus();
                                RemoveTmpLine(false);
                                InsertNewLine(null); //the moment the keys are pressed making the new line
                            }
                            else if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return))
                            {
                                TabEnterReturn_pressed = true;
                            }
                            #endregion
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            //handling general shortcut keys
            shortcuts sc = new shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            // General shortcuts run for every key, including those already acted on above, and are
            // identified by the form's name.
            shortcuts.run_general_shortcuts(sc);
        }
        #endregion

        #region work_order_2021_FormClosing
        /// <summary>
        /// Never cancels the close. Every path, including the catch, lets the form shut down
        /// whether or not the voucher was unlocked.
        /// </summary>
        private void work_order_2021_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Collects step numbers as the method runs. The catch logs this list, so a trail such
            // as 1,2,3,4,5,6,7,8, shows that the failure came after the lock check.
            string erro_msg = "";

            erro_msg += "1,";
            Form FormToClose = (Form)sender;
            erro_msg += "2,";

            //Seems to speed up closing down the form
            GC.Collect();
            // Performs a full collection, waits for finalizers, then collects again, so objects
            // freed by finalizers are reclaimed before closing continues.
            GC.WaitForPendingFinalizers();
            GC.Collect();

            erro_msg += "3,";
            // Here sender is this form, so FormToClose and this share one Tag. A null Tag becomes
            // "CloseFormNow", which enters the block below but skips the unlock prompt. The prompt
            // appears only when other code has already set Tag to another value.
            if (FormToClose.Tag == null)
                this.Tag = "CloseFormNow";

            erro_msg += "4,";
            try
            {
                if (FormToClose.Tag != null)
                {
                    erro_msg += "5,";
                    // On master tab index 0, FindCloseLockedAnnex handles locks instead of the
                    // work-order prompt.
                    if (mcTab.SelectedTab.Index == 0) //dbforms
                    {
                        FindCloseLockedAnnex();
                    }
                    else if (mcTab.SelectedTab.Index != 0 && FormToClose.Tag.ToString() != "CloseFormNow")
                    {
                        // The remaining steps need an active grid row; with none, closing goes
                        // ahead without any unlock check.
                        erro_msg += "6,";
                        if (grid_list.ActiveRow != null)
                        {
                            erro_msg += "7,";
                            bool _l = false;
                            // A missing Locked value, or one whose text doesn't parse as a
                            // boolean, leaves _l false and counts as unlocked. A true value
                            // converts to "True" and parses as locked.
                            if (CurrentWo_TmpHeader.Locked.HasValue)
                                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out _l);

                            erro_msg += "8,";
                            if (_l == true)
                            {
                                erro_msg += "9,";
                                // Only the user holding the lock is asked. A voucher locked by
                                // someone else is left alone.
                                if (CurrentWo_TmpHeader.LockedBy == GlobalVar._CurrentUser)
                                {
                                    erro_msg += "10,";
                                    DialogResult dr = DialogResult.No;

                                    dr = System.Windows.Forms.MessageBox.Show("Bilaget " + CurrentWo_TmpHeader.BilagsNr + " - " + CurrentWo_TmpHeader.FakKundeNavn + " er låst til dig som bruger!" + "\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\nSkal det låses op?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    // On Yes, the temporary line is removed before unload_wo runs.
                                    // On No, the form still closes and the voucher stays locked to
                                    // this user.
                                    if (dr == DialogResult.Yes)
                                    {
                                        erro_msg += "11,";
                                        RemoveTmpLine(false);
                                        unload_wo(false, "work_order_2021_FormClosing");
                                        erro_msg += "12,";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the Tag and the step trail with a file-safe timestamp made by replacing
                // slashes and spaces with underscores and removing colons. The form still closes.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs work_order_2021_FormClosing (#unload_wo)", ex, "FormToClose.Tag: " + FormToClose.Tag + Environment.NewLine + "erro_msg: " + erro_msg + Environment.NewLine);
            }
        }
        #endregion

    }
}
