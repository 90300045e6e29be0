/*
 * Handles keyboard shortcuts, form closing and the column layout of the work-order list grid for
 * the work_order_2019 form. On tab 4, Ctrl+A copies a chosen invoice-debtor address into the
 * delivery fields of current_wo_tmp_header, and Ctrl+D copies a chosen debtor's data; both then
 * save wo_detail through submit_changes. Ctrl+L adds a new line on the line tab, and other keys go
 * on to the shared shortcut handler. Closing can offer to unlock a work order that the current
 * user holds. grid_list_reset_displaylayout sets up columns, captions, defaults and the saved
 * layout, and it runs on every InitializeLayout of grid_list.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq.Expressions;

using Landaro.Utilities;
using Landaro.Utilities.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities.Data_class.WO;

using Infragistics.Win;
using Infragistics.Win.EditorButtons;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using StatusSortComparer = Landaro.Shared_forms.StatusSortComparer_wo;

#endregion

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        private void work_order_2019_KeyDown(object sender, KeyEventArgs e)
        {
            // Only tab index 4 handles the delivery-address shortcuts. Ctrl+A takes an address
            // from the invoice debtor's address list, and Ctrl+D takes any active debtor.
            if (this.mcTab.SelectedTab.Index == 4)
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // Archived work orders skip Ctrl+A entirely. Control then falls through to the
                    // Ctrl+D check and the general shortcuts.
                    if (!this.is_archive)
                    {
                        // The using block disposes the db_conn whichever way the branch exits,
                        // including the early returns below. Its data adapter (dbc.da) is used for
                        // the address lookup.
                        using (db_conn dbc = new db_conn(this.Name))
                        {
                            // A read-only delivery editor leads to the message in the else branch,
                            // which tells the user to pick the invoice debtor first. If the editor
                            // is editable but grid_list has no active row, nothing happens and the
                            // key falls through.
                            if (!this.deliveryNameEditor.ReadOnly)
                            {
                                if (this.grid_list.ActiveRow != null)
                                {
                                    // The address picker is built from the invoice debtor number,
                                    // so every address offered belongs to that debtor.
                                    Functions.AddressesForm af = new Functions.AddressesForm(current_wo_tmp_header.FakKundeNr, "debitor");
                                    DialogResult dr = af.ShowDialog();
                                    if (dr == DialogResult.OK)
                                    {
                                        if (af.gridDebitor.ActiveRow != null)
                                        {
                                            // Reloads the picked address by its addresse_id from
                                            // the "debitor" address set, using the picker's active
                                            // row.
                                            DataTable item = db_addresses_func.get_addresse_by_id(af.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dbc.da);
                                            try
                                            {
                                                // The header is filled only when exactly one row
                                                // comes back. Zero or several matches leave the
                                                // delivery fields unchanged and show no message.
                                                if (item.Rows.Count == 1)
                                                {
                                                    this.deliveryNameEditor.Focus();
                                                    this.deliveryNameEditor.SelectAll();

                                                    if (this.is_archive)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        current_wo_tmp_header.LevKundeNavn = item.Rows[0]["name"].ToString();
                                                        current_wo_tmp_header.LevKundeAtt = item.Rows[0]["att"].ToString();
                                                        current_wo_tmp_header.LevKundeAdr1 = item.Rows[0]["addr_1"].ToString();
                                                        current_wo_tmp_header.LevKundeAdr2 = item.Rows[0]["addr_2"].ToString();
                                                        current_wo_tmp_header.LevKundePostNr = item.Rows[0]["zipcode"].ToString();
                                                        current_wo_tmp_header.LevKundeBy = item.Rows[0]["city"].ToString();
                                                        // The delivery debtor number is copied from the
                                                        // invoice debtor rather than from the address row.
                                                        // The address came from that debtor's own list, and
                                                        // the row read here has no debtor-number column.
                                                        current_wo_tmp_header.LevKundeNr = current_wo_tmp_header.FakKundeNr;
                                                        current_wo_tmp_header.LevKundeTlf = item.Rows[0]["phone"].ToString();
                                                        current_wo_tmp_header.LevKundeMobil = item.Rows[0]["mobil"].ToString();
                                                        current_wo_tmp_header.LevKundeEmail = item.Rows[0]["email"].ToString();

                                                        // Records the pending change set in
                                                        // cs_context_detail before submit_changes is called
                                                        // with wo_detail. The order matters because
                                                        // submit_changes runs after the field is set.
                                                        this.cs_context_detail = this.wo_detail.GetChangeSet();
                                                        submit_changes(wo_detail);

                                                        // Focus and selection are set again after saving, so
                                                        // the delivery name editor is active with its text
                                                        // selected once the save returns.
                                                        this.deliveryNameEditor.Focus();
                                                        this.deliveryNameEditor.SelectAll();
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // The timestamp text has slashes and spaces turned
                                                // into underscores and colons removed before it is
                                                // passed to the error log. Its last argument is
                                                // empty because no extra context is collected here.
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs work_order_2019_KeyDown (Ctrl+A)", ex, "");
                                                MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                        else
                                            MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                                    }
                                    // The picker is disposed whether the user confirmed or
                                    // cancelled. The return then stops the key from reaching the
                                    // Ctrl+D check and the general shortcuts.
                                    af.Dispose();
                                    return;
                                }
                            }
                            else
                            {
                                // Same read-only guard as Ctrl+A. The early return keeps the key
                                // away from the general shortcuts.
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                }
                // Unlike Ctrl+A, this branch does not check is_archive up front or require an
                // active grid row. The archive test happens only inside, after the search dialog.
                if (e.Control && e.KeyCode == Keys.D)
                {
                    {
                        using (db_conn dbc = new db_conn(this.Name))
                        {
                            if (!this.deliveryNameEditor.ReadOnly)
                            {
                                DataTable dtDeb = new DataTable();
                                // Loads every active debtor before the search dialog opens. The
                                // table is then used only to look up the debtor number that the
                                // search returns.
                                dtDeb = db_debitor_func.get_all_debitor(active_status.active, null, dbc.da);

                                DialogResult dr = DialogResult.None;
                                // The search returns the chosen debtor number, and it reports OK
                                // or Cancel through dr, which is passed by reference. An empty
                                // number with OK changes nothing.
                                String DebitierNr = F5_search.search_of_debitor("", ref dr, "work_order_cs KeyDown");
                                if (dr == DialogResult.OK)
                                {
                                    if (!string.IsNullOrEmpty(DebitierNr))
                                    {
                                        DataView dv = dtDeb.DefaultView;
                                        // Single quotes are doubled so the number stays a valid
                                        // RowFilter string literal; for example 12'3 becomes
                                        // '12''3'. The filter compares the whole value, not a
                                        // prefix.
                                        dv.RowFilter = "DebitorNr = '" + DebitierNr.Replace("'", "''") + "'";
                                        // ToTable copies the filtered rows, so item holds only the
                                        // matching debtor.
                                        DataTable item = dv.ToTable();

                                        try
                                        {
                                            this.deliveryNameEditor.Focus();
                                            this.deliveryNameEditor.SelectAll();

                                            if (this.is_archive)
                                            {
                                            }
                                            else
                                            {
                                                // These column names come from the debtor table and
                                                // differ from the address table used by Ctrl+A. Here
                                                // the delivery debtor number is taken from the found
                                                // row itself. If no row matched, Rows[0] throws and
                                                // the empty catch ends the action with the header
                                                // unchanged.
                                                current_wo_tmp_header.LevKundeNavn = item.Rows[0]["Navn"].ToString();
                                                current_wo_tmp_header.LevKundeAtt = item.Rows[0]["Kontakt"].ToString();
                                                current_wo_tmp_header.LevKundeAdr1 = item.Rows[0]["Adresse1"].ToString();
                                                current_wo_tmp_header.LevKundeAdr2 = item.Rows[0]["Adresse2"].ToString();
                                                current_wo_tmp_header.LevKundePostNr = item.Rows[0]["PostNr"].ToString();
                                                current_wo_tmp_header.LevKundeBy = item.Rows[0]["Bynavn"].ToString();
                                                current_wo_tmp_header.LevKundeNr = item.Rows[0]["DebitorNr"].ToString();
                                                current_wo_tmp_header.LevKundeTlf = item.Rows[0]["Telefon"].ToString();
                                                current_wo_tmp_header.LevKundeMobil = item.Rows[0]["Mobil"].ToString();
                                                current_wo_tmp_header.LevKundeEmail = item.Rows[0]["Email"].ToString();

                                                // The same save sequence as Ctrl+A: the change set
                                                // is recorded first, then wo_detail is submitted.
                                                this.cs_context_detail = this.wo_detail.GetChangeSet();
                                                submit_changes(wo_detail);

                                                this.deliveryNameEditor.Focus();
                                                this.deliveryNameEditor.SelectAll();
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                };
                            }
                            else
                            {
                                MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                }
            }

            #region add new line

            // Ctrl+L adds a line only when tab 1 and its inner tab 0 are both selected. Handled is
            // set so the key is not processed further as a normal keystroke.
            if (mcTab.SelectedTab.Index == 1 && this.tcThisBilag.SelectedTab.Index == 0)
            {
                if (e.Control && e.KeyCode == Keys.L)
                {
                    e.Handled = true;
                    grid_list.Focus();

                    // Any pending temporary line is removed before a fresh one is inserted. The
                    // two calls run in this order every time.
                    Remove_tmp_line();
                    Insert_new_line(null);
                }
            }
            #endregion

            #region global function

            // Every key that was not ended by an earlier return reaches the general shortcut
            // runner, together with this form's name.
            shortcuts s = new shortcuts();
            s.name = this.Name;
            s.keys_pressed = e;

            shortcuts.run_general_shortcuts(s);
            #endregion
        }

        private void work_order_2019_FormClosing(object sender, FormClosingEventArgs e)
        {
            // step collects comma-separated markers as the method goes on. If an exception is
            // logged, the markers show how far it got; for example, failing while reading the lock
            // leaves "1,2,3,4,5,6,7,".
            string step = "";

            step = "1,";
            Form FormToClose = (Form)sender;

            step += "2,";
            // Collect, wait for finalizers, then collect again, so objects released by finalizers
            // in the first pass are reclaimed in the second.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            step += "3,";
            // When the sender is this form and has no Tag, this sets the Tag to "CloseFormNow".
            // The block below then runs, but the condition excludes that value, so only the tab-0
            // path can act.
            if (FormToClose.Tag == null)
                this.Tag = "CloseFormNow";
            step += "4,";
            #region Unlock work_order and Close_form

            try
            {
                if (FormToClose.Tag != null)
                {
                    step += "5,";
                    // On tab 0 the close path goes to FindCloseLockedAnnex instead of the unlock
                    // prompt, whatever the Tag value.
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        FindCloseLockedAnnex();
                    }
                    else if (mcTab.SelectedTab.Index != 0 && FormToClose.Tag.ToString() != "CloseFormNow")
                    {
                        step += "6,";
                        // The prompt needs a non-archive work order and an active row in
                        // grid_list; otherwise closing goes on without touching locks.
                        if (!is_archive && this.grid_list.ActiveRow != null)
                        {
                            step += "7,";
                            bool itIsLocked = false;
                            // Locked is converted to text and parsed, so true and "True" both
                            // count as locked. A null or unparseable value leaves itIsLocked
                            // false, and no prompt is shown.
                            if (this.current_wo_tmp_header.Locked != null)
                                Boolean.TryParse(Convert.ToString(this.current_wo_tmp_header.Locked), out itIsLocked);

                            step += "8,";
                            if (itIsLocked)
                            {
                                step += "9,";
                                // Only a lock held by the current user leads to the question.
                                // Locks held by other users are left as they are.
                                if (this.current_wo_tmp_header.LockedBy == GlobalVar._CurrentUser)
                                {
                                    step += "10,";
                                    DialogResult itResult = DialogResult.No;
                                    itResult = MessageBox.Show("Bilaget " + this.current_wo_tmp_header.BilagsNr + " - " + this.current_wo_tmp_header.FakKundeNavn +
                                       " er låst til dig som bruger!" +
                                       "\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" +
                                       "\n\nSkal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (itResult == DialogResult.Yes)
                                    {
                                        step += "11,";
                                        // The temporary line is removed before unload_wo(false)
                                        // runs. Answering No closes the form with the lock still
                                        // in place.
                                        Remove_tmp_line();
                                        unload_wo(false);
                                        step += "12,";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while unlocking is logged together with the archive flag, the Tag
                // value and the step markers, and the form still closes.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs work_order_2019_FormClosing (#unload_wo)", ex,
                    "is_archive: " + is_archive.ToString() + System.Environment.NewLine +
                    "FormToClose.Tag: " + FormToClose.Tag + System.Environment.NewLine +
                    "erro_msg: " + step + System.Environment.NewLine
                    );
            }
            #endregion
        }

        private void grid_list_reset_displaylayout()
        {
            // i sets each column's VisiblePosition and goes up by one before each column is
            // placed, so StatusTxt gets 1 and BilagsNr gets 2. Hidden columns still use up a
            // position. StatusSort and the Lev columns get none.
            int i = 0;

            Infragistics.Win.UltraWinGrid.UltraGridBand band0 = this.grid_list.DisplayLayout.Bands[0];

            i++;
            // StatusTxt, AnsvarligInit, DayText, TypeTxt and department_str are added when the
            // bound data lacks them, so these columns can exist without a source field. Every
            // other column named below is read with the indexer and must come from the bound data.
            if (!band0.Columns.Exists("StatusTxt"))
                band0.Columns.Add("StatusTxt");
            band0.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["StatusTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band0.Columns["StatusTxt"].DataType = typeof(System.String);
            band0.Columns["StatusTxt"].Hidden = false;
            band0.Columns["StatusTxt"].Header.VisiblePosition = i;
            band0.Columns["StatusTxt"].Width = 85;
            band0.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // StatusSort is typed as Int16, hidden and kept out of the column chooser. No position
            // is assigned because i is not advanced for it.
            if (!band0.Columns.Exists("StatusSort"))
                band0.Columns.Add("StatusSort");
            band0.Columns["StatusSort"].DataType = typeof(System.Int16);
            band0.Columns["StatusSort"].Hidden = true;
            band0.Columns["StatusSort"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

            i++;
            band0.Columns["BilagsNr"].Width = 85;
            band0.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band0.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
            band0.Columns["BilagsNr"].Header.VisiblePosition = i;
            band0.Columns["BilagsNr"].Hidden = false;
            band0.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            i++;
            band0.Columns["BilagsDato"].Width = 85;
            band0.Columns["BilagsDato"].Header.VisiblePosition = i;
            band0.Columns["BilagsDato"].Hidden = true;
            band0.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // proj_no is placed only when the project module is licensed. Without that license
            // every later column moves up one position; for example, AnsvarligInit gets 4 instead
            // of 5.
            if (LicenseUtils.ModProjekt)
            {
                i++;
                band0.Columns["proj_no"].Width = 85;
                band0.Columns["proj_no"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
                band0.Columns["proj_no"].FilterOperatorLocation = FilterOperatorLocation.WithOperand;
                band0.Columns["proj_no"].Header.VisiblePosition = i;
                band0.Columns["proj_no"].Hidden = true;
                band0.Columns["proj_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            i++;
            if (!band0.Columns.Exists("AnsvarligInit"))
                band0.Columns.Add("AnsvarligInit");
            band0.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["AnsvarligInit"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band0.Columns["AnsvarligInit"].DataType = typeof(System.String);
            band0.Columns["AnsvarligInit"].Hidden = false;
            band0.Columns["AnsvarligInit"].Header.VisiblePosition = i;
            band0.Columns["AnsvarligInit"].Width = 100;
            band0.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            i++;
            band0.Columns["OpgPlanStartDate"].Width = 85;
            band0.Columns["OpgPlanStartDate"].Header.VisiblePosition = i;
            band0.Columns["OpgPlanStartDate"].Hidden = false;
            band0.Columns["OpgPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["OpgPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band0.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";

            i++;
            if (!band0.Columns.Exists("DayText"))
                band0.Columns.Add("DayText");
            band0.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["DayText"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band0.Columns["DayText"].DataType = typeof(System.String);
            band0.Columns["DayText"].Hidden = true;
            band0.Columns["DayText"].Header.VisiblePosition = i;
            band0.Columns["DayText"].Width = 100;
            band0.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            i++;
            band0.Columns["OpgPlanSlutDate"].Width = 85;
            band0.Columns["OpgPlanSlutDate"].Header.VisiblePosition = i;
            band0.Columns["OpgPlanSlutDate"].Hidden = true;
            band0.Columns["OpgPlanSlutDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["OpgPlanSlutDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band0.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";

            i++;
            band0.Columns["FakKundeNr"].Width = 75;
            band0.Columns["FakKundeNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNr"].Hidden = false;
            band0.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";

            i++;
            band0.Columns["FakKundeNavn"].Width = 250;
            band0.Columns["FakKundeNavn"].Header.VisiblePosition = i;
            band0.Columns["FakKundeNavn"].Hidden = false;
            band0.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";

            i++;
            band0.Columns["KundeReference"].Width = 150;
            band0.Columns["KundeReference"].Header.VisiblePosition = i;
            band0.Columns["KundeReference"].Hidden = false;
            band0.Columns["KundeReference"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["KundeReference"].Header.Caption = "Kunderef.";

            i++;
            band0.Columns["FakKundeAdr1"].Width = 150;
            band0.Columns["FakKundeAdr1"].Header.VisiblePosition = i;
            band0.Columns["FakKundeAdr1"].Hidden = true;
            band0.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";

            i++;
            band0.Columns["FakKundePostNr"].Width = 85;
            band0.Columns["FakKundePostNr"].Header.VisiblePosition = i;
            band0.Columns["FakKundePostNr"].Hidden = true;
            band0.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";

            i++;
            band0.Columns["FakKundeBy"].Width = 150;
            band0.Columns["FakKundeBy"].Header.VisiblePosition = i;
            band0.Columns["FakKundeBy"].Hidden = true;
            band0.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["FakKundeBy"].Header.Caption = "DebitorBy";

            i++;
            band0.Columns["OpgBeskrivelse"].Width = 300;
            band0.Columns["OpgBeskrivelse"].Header.VisiblePosition = i;
            band0.Columns["OpgBeskrivelse"].Hidden = false;
            band0.Columns["OpgBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["OpgInternTxt"].Width = 300;
            band0.Columns["OpgInternTxt"].Header.VisiblePosition = i;
            band0.Columns["OpgInternTxt"].Hidden = false;
            band0.Columns["OpgInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            i++;
            band0.Columns["Subtotal"].Width = 100;
            band0.Columns["Subtotal"].Header.VisiblePosition = i;
            band0.Columns["Subtotal"].Hidden = false;
            band0.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // With the pattern ###,###,###,##0.00, a value of 1234567.5 shows as 1,234,567.50. The
            // actual grouping and decimal marks come from the FormatInfo set on the next line.
            band0.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band0.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat(true);
            band0.Columns["Subtotal"].Header.Caption = "Subtotal";

            i++;
            band0.Columns["Locked"].Width = 50;
            band0.Columns["Locked"].Header.VisiblePosition = i;
            band0.Columns["Locked"].Hidden = true;
            band0.Columns["Locked"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band0.Columns["Locked"].Header.Caption = "Låst";

            i++;
            band0.Columns["LockedBy"].Width = 85;
            band0.Columns["LockedBy"].Header.VisiblePosition = i;
            band0.Columns["LockedBy"].Hidden = false;
            band0.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["LockedBy"].Header.Caption = "Låst af";

            i++;
            if (!band0.Columns.Exists("TypeTxt"))
                band0.Columns.Add("TypeTxt");
            band0.Columns["TypeTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band0.Columns["TypeTxt"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            band0.Columns["TypeTxt"].DataType = typeof(System.String);
            band0.Columns["TypeTxt"].Hidden = false;
            band0.Columns["TypeTxt"].Header.VisiblePosition = i;
            band0.Columns["TypeTxt"].Width = 100;
            band0.Columns["TypeTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["TypeTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            i++;
            band0.Columns["PDFEmail"].Width = 150;
            band0.Columns["PDFEmail"].Header.VisiblePosition = i;
            band0.Columns["PDFEmail"].Hidden = true;
            band0.Columns["PDFEmail"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["PDFEmail"].Header.Caption = "Afsender Email";

            i++;
            band0.Columns["LeveringsDato"].Width = 85;
            band0.Columns["LeveringsDato"].Header.VisiblePosition = i;
            band0.Columns["LeveringsDato"].Hidden = true;
            band0.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band0.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";

            i++;
            band0.Columns["OpgTitle"].Width = 150;
            band0.Columns["OpgTitle"].Header.VisiblePosition = i;
            band0.Columns["OpgTitle"].Hidden = true;
            band0.Columns["OpgTitle"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["OpgTitle"].Header.Caption = "Title";

            i++;
            band0.Columns["department"].Width = 100;
            band0.Columns["department"].Header.VisiblePosition = i;
            band0.Columns["department"].Hidden = true;
            band0.Columns["department"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["department"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            // department_str starts hidden and kept out of the chooser. The license check below
            // reverses both settings when departments are enabled.
            i++;
            if (!band0.Columns.Exists("department_str"))
                band0.Columns.Add("department_str");

            band0.Columns["department_str"].Header.Caption = "Afdeling";
            band0.Columns["department_str"].Width = 100;
            band0.Columns["department_str"].Header.VisiblePosition = i;
            band0.Columns["department_str"].Hidden = true;
            band0.Columns["department_str"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band0.Columns["department_str"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band0.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            if (LicenseUtils.ModDepartments)
            {
                band0.Columns["department_str"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                band0.Columns["department_str"].Hidden = false;
            }

            i++;
            band0.Columns["sync_to_mobil"].Width = 80;
            band0.Columns["sync_to_mobil"].Header.VisiblePosition = i;
            band0.Columns["sync_to_mobil"].Hidden = true;
            band0.Columns["sync_to_mobil"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            // This block sets the captions again, including several set earlier, and adds captions
            // for the Lev delivery columns. Those columns get no width or position here. proj_no
            // is referenced even when the project module is unlicensed, so that column must still
            // exist in the band.
            band0.Columns["BilagsNr"].Header.Caption = "BilagsNr.";
            band0.Columns["proj_no"].Header.Caption = "ProjektNr.";
            band0.Columns["BilagsDato"].Header.Caption = "Bilagsdato";
            band0.Columns["OpgPlanStartDate"].Header.Caption = "Plan.Start";
            band0.Columns["OpgPlanSlutDate"].Header.Caption = "Plan.Slut";
            band0.Columns["FakKundeNr"].Header.Caption = "DebitorNr.";
            band0.Columns["FakKundeNavn"].Header.Caption = "DebitorNavn";
            band0.Columns["FakKundeAdr1"].Header.Caption = "DebitorAdresse";
            band0.Columns["FakKundePostNr"].Header.Caption = "DebitorPostNr.";
            band0.Columns["FakKundeBy"].Header.Caption = "DebitorBy";
            band0.Columns["LeveringsDato"].Header.Caption = "Lev.Dato";
            band0.Columns["OpgBeskrivelse"].Header.Caption = "Beskrivelse";
            band0.Columns["OpgTitle"].Header.Caption = "Title";
            band0.Columns["OpgInternTxt"].Header.Caption = "Intern tekst";
            band0.Columns["Subtotal"].Header.Caption = "Subtotal";
            band0.Columns["Locked"].Header.Caption = "Låst";
            band0.Columns["LockedBy"].Header.Caption = "Låst af";
            band0.Columns["PDFEmail"].Header.Caption = "Afsender Email";
            band0.Columns["sync_to_mobil"].Header.Caption = "Mobil app";
            band0.Columns["KundeReference"].Header.Caption = "Kunderef.";

            band0.Columns["LevKundeNr"].Header.Caption = "Lev.DebitorNr.";
            band0.Columns["LevKundeNavn"].Header.Caption = "Lev.DebitorNavn";
            band0.Columns["LevKundeAtt"].Header.Caption = "Lev.DebitorAtt";
            band0.Columns["LevKundeAdr1"].Header.Caption = "Lev.DebitorAdresse";
            band0.Columns["LevKundePostNr"].Header.Caption = "Lev.DebitorPostNr.";
            band0.Columns["LevKundeBy"].Header.Caption = "Lev.DebitorBy";

            band0.Columns["DayText"].Header.Caption = "Ugedag";
            band0.Columns["StatusTxt"].Header.Caption = "Status";
            band0.Columns["TypeTxt"].Header.Caption = "Type";
            band0.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";

            // Lists the bound column names handed, together with the summary list, to the shared
            // default-settings helper below. The computed StatusTxt, AnsvarligInit, DayText and
            // TypeTxt columns are not in this list.
            string[] grid_list_exclude_from_chooser = {"BilagsNr",
                "proj_no",
                "OpgPlanStartDate",
                "OpgPlanSlutDate",
                "BilagsDato",
                "FakKundeNr",
                "FakKundeNavn",
                "FakKundeAdr1",
                "FakKundePostNr",
                "FakKundeBy",
                "LeveringsDato",
                "OpgBeskrivelse",
                "OpgTitle",
                "OpgInternTxt",
                "Subtotal",
                "Locked",
                "LockedBy",
                "PDFEmail",
                "sync_to_mobil",
                "LevKundeNr",
                "LevKundeNavn",
                "LevKundeAtt",
                "LevKundeAdr1",
                "LevKundePostNr",
                "LevKundeBy",
                "KundeReference",
                "department_str"};

            string[] grid_list_summary = {
                "StatusTxt",
                "BilagsNr",
                "AnsvarligInit",
                "AnsvarligInit",
                "OpgPlanStartDate",
                "FakKundeNr",
                "FakKundeNavn",
                "KundeReference",
                "OpgBeskrivelse",
                "OpgInternTxt",
                "Subtotal",
                "LockedBy",
                "LockedBy",
                "TypeTxt"
            };

            // The shared defaults are applied first. Then the grid overrides are set with
            // resize-all-columns auto-fit.
            Functions.ultragrid.set_grid_column_default_settings(band0, grid_list_exclude_from_chooser, grid_list_summary);
            Functions.ultragrid.set_grid_override_settings(this.grid_list, true, true, true, true, AutoFitStyle.ResizeAllColumns, null);
            // The layout is captured into df_grid_display after the defaults are applied and
            // before sel_displaylayout is called with this form's name.
            this.df_grid_display = Functions.ultragrid.get_displaylayout(this.grid_list);
            Functions.ultragrid.sel_displaylayout(this.grid_list, this.Name);

            // Multi-column header sorting and the status comparer are set after sel_displaylayout,
            // so they are the last settings applied. This keeps StatusTxt sorted by the comparer
            // rather than alphabetically.
            band0.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            band0.Columns["StatusTxt"].SortComparer = new StatusSortComparer();

        }

        /// <summary>
        /// Each InitializeLayout of grid_list runs the full reset. Rebinding the grid therefore
        /// reapplies the columns, defaults, saved layout and sort comparer.
        /// </summary>
        private void grid_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_list_reset_displaylayout();
        }
    }
}
