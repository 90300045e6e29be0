/*
 * Runs a mass invoicing dialog. At load it fills three checkable lists: order statuses, debtors,
 * and pending temporary invoices filtered by whichever statuses and debtors are checked. On submit
 * it books every checked invoice through BookSalesInvoice.book_Invoice, then summarises and logs
 * the results. The constructor picks one of two modes. The normal mode lists all statuses except
 * ID 5 and all debtors. The point-of-sale mode limits statuses to ID 4, debtors to the one tied to
 * the given register and invoices to the given posting date, and forces the no-print output. The
 * shared loading flag silences the list check handlers while code changes check states in bulk,
 * and every filter change rebuilds the invoice list from the database.
 */
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Salg.Forms
{
    public partial class MasseFakPrompt : Form
    {
        #region variables

        /// <summary>
        /// Payment terms read at load. Submit refuses to run when this table has no rows, and
        /// otherwise reads the terms again on the shared connection before booking.
        /// </summary>
        private DataTable _dt_payment = new DataTable();
        /// <summary>
        /// Posting date given by the point-of-sale constructor; the parameterless constructor
        /// leaves it at DateTime.MinValue. In point-of-sale mode it filters the invoice queries,
        /// and it fills the date editor when that editor is disabled.
        /// </summary>
        private DateTime _bogforDate;
        public CWaitFormSmall _runWaitForm;
        private DataTable dt_head_invoice = new DataTable();

        /// <summary>
        /// Output types built from the RepOutputType enum for the print combo; in point-of-sale
        /// mode an extra 'none' row is appended at load.
        /// </summary>
        private DataTable _dtRepOutputType = new DataTable();
        /// <summary>
        /// Only the type of this field is used, as the enum handed to EnumToDataTable.
        /// </summary>
        private RepOutputType _RepOutputType = RepOutputType.None;

        /// <summary>
        /// Invoice ids to pre-check on the next invoice list rebuild. When it is non-empty, that
        /// rebuild checks only these ids among the unlocked invoices and then empties it.
        /// </summary>
        private List<int> err_list = new List<int>();

        //Massefakturering fra Kasse
        private bool _from_pos = false;

        /// <summary>
        /// Register number whose debtor is the only one listed in point-of-sale mode.
        /// </summary>
        private int _kasse_no = 0;
        /// <summary>
        /// True while code sets check states in bulk, so the ItemCheckStateChanged handlers of the
        /// status and invoice lists do nothing. It starts true so that filling the lists during
        /// Load does not trigger rebuilds.
        /// </summary>
        private bool loading = true;

        #endregion variables

        #region constructor

        /// <summary>
        /// Normal mass invoicing: every status except ID 5 and every debtor found on the temporary
        /// invoice data.
        /// </summary>
        public MasseFakPrompt()
        {
            InitializeComponent();

            _from_pos = false;
        }

        /// <summary>
        /// Point-of-sale mode for one register and one posting date. In this mode book_Invoice gets
        /// false as its book flag, the print output is fixed to 'none' and the button text changes
        /// to mass posting.
        /// </summary>
        public MasseFakPrompt(bool _from_pos_parm, int _kasse_no_parm, DateTime _bogforDate_parm)
        {
            InitializeComponent();

            _from_pos = _from_pos_parm;
            _kasse_no = _kasse_no_parm;
            _bogforDate = _bogforDate_parm;
        }

        #endregion constructor

        #region Main events

        /// <summary>
        /// Prepares combos and lists. The three list fills must run in the order shown, because
        /// lv_invoices_content reads the checked items of the status and debtor lists. loading is
        /// cleared only after the lists and the date editor are set.
        /// </summary>
        private void MasseFakPrompt_Load(object sender, EventArgs e)
        {
            //Om modulet ModDebOrder
            if (LicenseUtils.ModDebOrder)
            {
                // With the ModDebOrder license the method combo is shown and preset to 0, the
                // 'Alt' entry. Without it the combo stays hidden and submit passes
                // InvoiceMethod.None.
                cbBilagsType.Visible = true;
                LblBilagsType.Visible = true;
                cbBilagsType.Value = 0;
            }
            else
            {
                cbBilagsType.Visible = false;
                LblBilagsType.Visible = false;
            }

            // The table has ID, Name and Description columns, which the combo binds below.
            _dtRepOutputType = SystemEnums.EnumToDataTable(_RepOutputType.GetType());

            using (db_conn conn = new db_conn())
            {
                _dt_payment = db_payment_func.get_all_payment_terms(conn.da);

                //Retrun finance accounts used to from and to book
                DataTable dtFinanceAccount = new DataTable();
                // The shared GlobalVar list is replaced only when accounts are returned; an empty
                // result leaves any earlier list in place.
                dtFinanceAccount = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);

                //Convert to list
                if (dtFinanceAccount.Rows.Count > 0)
                    GlobalVar.finance_account_list_to_book = list_converter.make_finance_account_list_from_table(dtFinanceAccount);
            }

            if (_from_pos)
            {
                int max_no = 0;
                // The new row's ID is the last row's ID plus one; for example, a last ID of 3
                // gives the 'none' row ID 4.
                int.TryParse(_dtRepOutputType.Rows[_dtRepOutputType.Rows.Count - 1]["ID"].ToString(), out max_no);

                DataRow dr = _dtRepOutputType.NewRow();
                dr["ID"] = max_no + 1;
                dr["Name"] = "none";
                dr["Description"] = "ingen print";
                _dtRepOutputType.Rows.Add(dr);
                _dtRepOutputType.AcceptChanges();
            }

            // The combo shows Description and yields ID as its value, which submit parses as the
            // print mode.
            cbPrintTypeOutput.DataSource = _dtRepOutputType;
            cbPrintTypeOutput.DisplayMember = "Description";
            cbPrintTypeOutput.ValueMember = "ID";

            if (_from_pos)
            {
                // Selects the appended 'none' row, which is the last one, and locks the printer
                // controls so a point-of-sale run keeps that choice.
                cbPrintTypeOutput.SelectedIndex = _dtRepOutputType.Rows.Count - 1;
                cbPrintTypeOutput.Enabled = false;
                tbRaportDefaultPrinter.Enabled = false;
                buRaportDefaultPrinter.Enabled = false;
                Btn_submit.Text = "Udfør massebogføring";
            }
            else
                cbPrintTypeOutput.SelectedIndex = 1;

            // The status and debtor lists are filled before the invoices, since the invoice query
            // is built from their checked items.
            lv_ordrestatus_content();
            lv_debitor_content();
            lv_invoices_content();

            // The date editor gets the work date when it is enabled, and the point-of-sale posting
            // date otherwise.
            if (cbBilagsDato.Enabled == true)
                cbBilagsDato.Value = GlobalVar.WorkDate;
            else
                cbBilagsDato.Value = _bogforDate;
            // From here on, user check changes in the lists trigger rebuilds.
            loading = false;

            _temp_code.Set_RV_amount_on_FAK_TMP();

            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
        }

        /// <summary>
        /// Fills the status list from the OrdreStatus enum. In point-of-sale mode only the row with
        /// ID 4 is added, checked, and the loop stops at that match. Otherwise every row except ID
        /// 5 is added, and only ID 4 is checked. Each item's key and Tag hold the ID as text, which
        /// lv_invoices_content passes on as the filter value.
        /// </summary>
        private void lv_ordrestatus_content()
        {
            OrdreStatus os = new OrdreStatus();
            DataTable dtOs = new DataTable();
            dtOs = SystemEnums.EnumToDataTable(os.GetType());

            if (_from_pos)
            {
                foreach (DataRow dr in dtOs.Rows)
                {
                    if (dr["ID"].ToString() == "4") //Bogføring
                    {
                        Infragistics.Win.UltraWinListView.UltraListViewItem item1 = lv_ordrestatus.Items.Add(dr["ID"].ToString(), dr["Description"].ToString());
                        item1.Tag = dr["ID"].ToString();

                        item1.CheckState = CheckState.Checked;

                        break;
                    }
                }
            }
            else if (!_from_pos)
            {
                foreach (DataRow dr in dtOs.Rows)
                {
                    if (!(dr["ID"].ToString() == "5")) //ikke Kasse
                    {
                        Infragistics.Win.UltraWinListView.UltraListViewItem item1 = lv_ordrestatus.Items.Add(dr["ID"].ToString(), dr["Description"].ToString());
                        item1.Tag = dr["ID"].ToString();

                        if (dr["ID"].ToString() == "4")
                            item1.CheckState = CheckState.Checked;
                        else
                            item1.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the debtor list with debtors present on the temporary invoice data, all checked.
        /// In point-of-sale mode the register lookup must return exactly one row. Its DebitorNo
        /// then keeps only the matching debtor, so zero or several register rows leave the list
        /// empty.
        /// </summary>
        private void lv_debitor_content()
        {
            if (_from_pos)
            {
                using (db_conn conn = new db_conn())
                {
                    DataTable dtKasse = db_pos_func.GetPosKasseKartOne(_kasse_no, conn.da);

                    if (dtKasse.Rows.Count == 1)
                    {
                        string DebitorNo = dtKasse.Rows[0]["DebitorNo"].ToString();
                        DataTable dtDebitor = db_debitor_func.get_debitor_by_debitor_no(DebitorNo, conn.da);

                        //Vis kun debitor der findes på fak_tmp
                        DataTable dtFakTmp = DBSamleFakFunc.get_fak_tmp_debitors(0, true);

                        foreach (DataRow dr in dtFakTmp.Rows)
                        {
                            if (dr["FakKundeNr"].ToString() == DebitorNo)
                            {
                                Infragistics.Win.UltraWinListView.UltraListViewItem item1 = lv_debitor.Items.Add(dr["FakKundeNr"].ToString(), dr["FakKundeNr"].ToString());
                                item1.SubItems["Navn"].Value = dr["Navn"].ToString();
                                item1.Tag = dr["FakKundeNr"].ToString();

                                item1.CheckState = CheckState.Checked;
                            }
                        }
                    }
                }
            }
            else if (!_from_pos)
            {
                // Normal mode lists every debtor returned here, keyed and tagged by FakKundeNr.
                DataTable dtFakTmp = DBSamleFakFunc.get_fak_tmp_debitors(0, true);

                foreach (DataRow dr in dtFakTmp.Rows)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem item1 = lv_debitor.Items.Add(dr["FakKundeNr"].ToString(), dr["FakKundeNr"].ToString());
                    item1.SubItems["Navn"].Value = dr["Navn"].ToString();
                    item1.Tag = dr["FakKundeNr"].ToString();

                    item1.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Rebuilds the invoice list from the checked statuses and debtors, each passed as a
        /// Value/Text table built from item Tag and Text. Unlocked invoices are added checked and
        /// counted. Locked ones are added unchecked and disabled, tagged 'locked' and marked LÅST
        /// in the fourth column. Submit and select-all are enabled only when the query returns
        /// rows. Any exception is logged and leaves the list as far as it got.
        /// </summary>
        private void lv_invoices_content()
        {
            try
            {
                lv_invoices.Enabled = true;
                // Cleared first, so every path, including the point-of-sale warning, starts from
                // an empty list.
                lv_invoices.Items.Clear();

                DataTable dt_os_list = new DataTable();
                dt_os_list.Columns.Add("Value", typeof(string));
                dt_os_list.Columns.Add("Text", typeof(string));
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_ordrestatus.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                        dt_os_list.Rows.Add(item.Tag, item.Text);
                }

                DataTable dt_dk_list = new DataTable();
                dt_dk_list.Columns.Add("Value", typeof(string));
                dt_dk_list.Columns.Add("Text", typeof(string));
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_debitor.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                        dt_dk_list.Rows.Add(item.Tag, item.Text);
                }

                if (_from_pos)
                {
                    // In point-of-sale mode, invoices dated before the posting date are looked up
                    // first. If any exist, the user is warned and the list stays empty, so those
                    // must be handled before this date can be processed.
                    DataTable dt = DBSamleFakFunc.get_invoices_on_deb_status_ids_and_date_before(dt_os_list, dt_dk_list, new List<int>(), _bogforDate);
                    if (dt.Rows.Count == 0)
                    {
                        // Invoices on the posting date itself are loaded only when nothing earlier
                        // is pending.
                        DataTable dt_2 = DBSamleFakFunc.get_invoices_on_deb_status_ids_and_date(dt_os_list, dt_dk_list, new List<int>(), _bogforDate);
                        if (dt_2.Rows.Count != 0)
                        {
                            Btn_submit.Enabled = true;
                            cb_invoices_all.Visible = true;

                            int itemCount = 0;

                            foreach (DataRow dr in dt_2.Rows)
                            {
                                bool _locked = false;
                                // A Locked value that does not parse as a boolean counts as
                                // unlocked.
                                bool.TryParse(dr["Locked"].ToString(), out _locked);

                                Infragistics.Win.UltraWinListView.UltraListViewItem item1 = lv_invoices.Items.Add(dr["id"].ToString(), dr["BilagsNr"].ToString());
                                item1.SubItems["Debitor nr."].Value = dr["FakKundeNr"].ToString();
                                item1.SubItems["Navn"].Value = dr["FakKundeNavn"].ToString();
                                item1.SubItems["Ordre tekst"].Value = dr["Alfa1"].ToString();

                                if (_locked)
                                {
                                    // SubItems[3] is the unnamed fourth column. The 'locked' tag
                                    // keeps this item out of the counts and id parsing elsewhere.
                                    item1.SubItems[3].Value = "LÅST";
                                    item1.Tag = "locked";
                                    item1.CheckState = CheckState.Unchecked;
                                    item1.Enabled = false;
                                }
                                else
                                {
                                    item1.SubItems[3].Value = "";
                                    item1.Tag = dr["id"].ToString();

                                    item1.CheckState = CheckState.Checked;
                                    item1.Enabled = true;

                                    itemCount += 1;
                                }
                            }

                            // Hvis der er fejl, sættes der flueben
                            if (err_list.Count > 0)
                            {
                                // Rechecks in bulk under loading so the invoice handler does not
                                // recount per item. For example, with ids 7, 8 and 9 listed and
                                // err_list holding 8, only 8 stays checked and the label shows 1
                                // Stk.
                                loading = true;

                                itemCount = 0;

                                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_invoices.Items)
                                {
                                    if (item.Tag.ToString() != "locked")
                                    {
                                        int id = 0;
                                        int.TryParse(item.Tag.ToString(), out id);

                                        if (err_list.IndexOf(id) >= 0)
                                        {
                                            item.CheckState = CheckState.Checked;
                                            itemCount += 1;
                                        }
                                        else
                                            item.CheckState = CheckState.Unchecked;
                                    }
                                }

                                // Cleared so that later rebuilds check all unlocked invoices
                                // again.
                                err_list.Clear();

                                lbl_selected_invoices.Text = itemCount.ToString() + " Stk.";
                                loading = false;
                            }

                            // Final count label for this rebuild; it repeats the value already set
                            // in the error branch.
                            lbl_selected_invoices.Text = itemCount.ToString() + " Stk.";
                        }
                        else
                        {
                            // An empty result disables submit and hides select-all; the label is
                            // not updated here.
                            Btn_submit.Enabled = false;
                            cb_invoices_all.Visible = false;
                        }
                    }
                    else if (dt.Rows.Count > 0)
                    {
                        // This branch only shows the warning; it changes neither the submit button
                        // nor the select-all box.
                        MessageBoxLandaroUtil.Show("Advarsel!"
                                                  , "Der findes ekspeditioner før den valgte dato [" + _bogforDate.ToShortDateString() + "], som skal bogføres!"
                                                  , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (!_from_pos)
                {
                    // Normal mode has no date filter: every invoice matching the checked statuses
                    // and debtors is listed. The handling below mirrors the point-of-sale branch.
                    DataTable dt_2 = DBSamleFakFunc.get_invoices_on_deb_status_ids(dt_os_list, dt_dk_list, new List<int>());
                    if (dt_2.Rows.Count != 0)
                    {
                        Btn_submit.Enabled = true;
                        cb_invoices_all.Visible = true;
                        int itemCount = 0;

                        foreach (DataRow dr in dt_2.Rows)
                        {
                            bool _locked = false;
                            bool.TryParse(dr["Locked"].ToString(), out _locked);

                            Infragistics.Win.UltraWinListView.UltraListViewItem item1 = lv_invoices.Items.Add(dr["id"].ToString(), dr["BilagsNr"].ToString());
                            item1.SubItems["Debitor nr."].Value = dr["FakKundeNr"].ToString();
                            item1.SubItems["Navn"].Value = dr["FakKundeNavn"].ToString();
                            item1.SubItems["Ordre tekst"].Value = dr["Alfa1"].ToString();

                            if (_locked)
                            {
                                item1.SubItems[3].Value = "LÅST";
                                item1.Tag = "locked";
                                item1.CheckState = CheckState.Unchecked;
                                item1.Enabled = false;
                            }
                            else
                            {
                                item1.SubItems[3].Value = "";
                                item1.Tag = dr["id"].ToString();
                                item1.CheckState = CheckState.Checked;
                                item1.Enabled = true;

                                itemCount += 1;
                            }
                        }

                        // Hvis der er fejl, sættes der flueben
                        if (err_list.Count > 0)
                        {
                            loading = true;

                            itemCount = 0;
                            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_invoices.Items)
                            {
                                if (item.Tag.ToString() != "locked")
                                {
                                    int id = 0;
                                    int.TryParse(item.Tag.ToString(), out id);

                                    if (err_list.IndexOf(id) >= 0)
                                    {
                                        item.CheckState = CheckState.Checked;
                                        itemCount += 1;
                                    }
                                    else
                                        item.CheckState = CheckState.Unchecked;
                                }
                            }

                            err_list.Clear();

                            lbl_selected_invoices.Text = itemCount.ToString() + " Stk.";
                            loading = false;
                        }

                        lbl_selected_invoices.Text = itemCount.ToString() + " Stk.";
                    }
                    else
                    {
                        Btn_submit.Enabled = false;
                        cb_invoices_all.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log name comes from the current time with '/' and spaces turned into
                // underscores and ':' removed; for example, a time part of 12:30:05 becomes
                // 123005.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs lv_invoices_content (#lv_invoices_content)", ex);
            }
        }

        #region events on radio button indstillinger i Masse fakturering

        /// <summary>
        /// Applies the select-all box to every status under loading, so the per-item handler stays
        /// silent. It then rebuilds the invoices once instead of once per item.
        /// </summary>
        private void cb_ordrestatus_all_CheckedChanged(object sender, EventArgs e)
        {
            loading = true;

            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_ordrestatus.Items)
            {
                if (cb_ordrestatus_all.Checked == true)
                    item.CheckState = CheckState.Checked;
                else
                    item.CheckState = CheckState.Unchecked;
            }

            //Genfind faktura
            lv_invoices_content();

            loading = false;
        }

        /// <summary>
        /// The designer wires both the status list and the debtor list to this handler, but the
        /// counting looks only at statuses. All checked sets the select-all box, none clears it,
        /// and a partial selection leaves it as it is; for example, 3 of 3 sets it and 1 of 3
        /// leaves it. When the box's value changes, cb_ordrestatus_all_CheckedChanged runs and
        /// rebuilds before the rebuild here.
        /// </summary>
        private void lv_ordrestatus_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            if (!loading)
            {
                int count = 0;
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_ordrestatus.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                        count += 1;
                }

                if (lv_ordrestatus.Items.Count == count)
                    cb_ordrestatus_all.Checked = true;
                else if (count == 0)
                    cb_ordrestatus_all.Checked = false;

                //Genfind faktura
                lv_invoices_content();
            }
        }

        /// <summary>
        /// Same pattern as the status select-all: sets every debtor under loading, then rebuilds
        /// the invoices once.
        /// </summary>
        private void cb_debitor_all_CheckedChanged(object sender, EventArgs e)
        {
            loading = true;

            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_debitor.Items)
            {
                if (cb_debitor_all.Checked == true)
                    item.CheckState = CheckState.Checked;
                else
                    item.CheckState = CheckState.Unchecked;
            }

            //Genfind faktura
            lv_invoices_content();

            loading = false;
        }

        #endregion events on radio button indstillinger i Masse fakturering

        #region events on listview i Masse fakturering

        /// <summary>
        /// Sets or clears every invoice under loading and counts only unlocked ones for the label.
        /// The submit button follows the box inside the loop, so with an empty list the button is
        /// left unchanged.
        /// </summary>
        private void cb_invoices_all_CheckedChanged(object sender, EventArgs e)
        {
            loading = true;
            int itemCount = 0;

            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_invoices.Items)
            {
                if (cb_invoices_all.Checked == true)
                {
                    item.CheckState = CheckState.Checked;
                    if (item.Tag.ToString() != "locked") itemCount += 1;
                }
                else
                    item.CheckState = CheckState.Unchecked;

                Btn_submit.Enabled = cb_invoices_all.Checked;

                // This runs after the check-all assignment above, so a locked item is always left
                // unchecked. itemCount skips it, so the label counts only unlocked
                // items when everything is checked.
                if (item.Tag.ToString() == "locked") item.CheckState = CheckState.Unchecked;
            }

            lbl_selected_invoices.Text = itemCount.ToString() + " Stk.";

            loading = false;
        }

        /// <summary>
        /// Recounts checked invoices after a user change. Locked items are never checked but still
        /// count in Items.Count, so with any locked item the all-checked case never matches. For
        /// example, 5 items with 1 locked and 4 checked leave the box as it is. Zero checked clears
        /// the box, which through cb_invoices_all_CheckedChanged also unchecks all items and
        /// disables submit.
        /// </summary>
        private void lv_invoices_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            if (!loading)
            {
                int count = 0;
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_invoices.Items)
                {
                    if (item.CheckState == CheckState.Checked)
                        count += 1;
                }

                if (lv_invoices.Items.Count == count)
                    cb_invoices_all.Checked = true;
                else if (count == 0)
                    cb_invoices_all.Checked = false;

                // Submit is usable only when at least one invoice is checked.
                bool enabled = false;
                if (count > 0)
                    enabled = true;

                Btn_submit.Enabled = enabled;

                lbl_selected_invoices.Text = count.ToString() + " Stk.";
            }
        }

        #endregion events on listview i Masse fakturering

        #region massefakturering knap i formen Forms -> MasseFakPrompt

        /// <summary>
        /// Cancelling the dialog clears the printer name, which the form's label describes as
        /// falling back to the report's standard printer.
        /// </summary>
        private void buRaportDefaultPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dialog = new PrintDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbRaportDefaultPrinter.Text = dialog.PrinterSettings.PrinterName;
            }
            else
            {
                tbRaportDefaultPrinter.Text = "";
            }
        }

        /// <summary>
        /// Books each checked invoice. It first requires at least one payment term and an existing
        /// finance period for the chosen date. It then runs everything on one connection behind a
        /// wait form, collects the MsgList results, rebuilds the list and reports the counts. When
        /// errors occurred, it writes them to a log file the user can open. In point-of-sale mode
        /// the form closes with OK when no invoice failed.
        /// </summary>
        private void Btn_submit_Click(object sender, EventArgs e)
        {
            DateTime bogforDate = GlobalVar.WorkDate;
            // The period check uses this date, parsed from the editor's value; each booking below
            // parses the editor's text separately.
            DateTime.TryParse(Convert.ToString(cbBilagsDato.Value), out bogforDate);

            ///Tjek om der er oprettet min 1 payment_term
            string msgPayment = "";
            // This is the table read at load. With no rows, the run stops before any connection or
            // wait form is opened.
            if (_dt_payment.Rows.Count == 0)
            {
                msgPayment = "Mangler betalingsbetingelse oprettet i Landaro Business+!"
                             + Environment.NewLine + Environment.NewLine
                             + "Handling:"
                             + Environment.NewLine + "Gå til Generelt/Kartotek/Betalingbetingelser og opret mindst en betalingsbetingelse"
                             + Environment.NewLine;

                if (!string.IsNullOrEmpty(msgPayment))
                    MessageBoxLandaroUtil.Show("Advarsel!"
                                                                         , msgPayment
                                                                         , MessageBoxButtons.OK, MessageBoxIcon.Hand);

                return;
            }

            ////Finans periode find frem
            string fPeriodeTxt = "";
            // fPeriodeTxt receives the message that is shown when the period check fails.
            bool fPeriodeExist = db_finance_period_func.CheckFinancePeriode(bogforDate, ref fPeriodeTxt);

            if (fPeriodeExist)
            {
                ///finans periode findes og skal ikke ændres,
                ///vigtig massefakturere osse med bilagsdato
                using (db_conn conn = new db_conn())
                {
                    // The form is TopMost, so it is sent behind to let the wait form show.
                    this.SendToBack();

                    // Reloaded on the shared connection used for the whole run.
                    _dt_payment = db_payment_func.get_all_payment_terms(conn.da);

                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName,
                                         "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 10);
                    _runWaitForm.settext1("Massefakturering..(START)............", 200);

                    try
                    {
                        int count = 0;

                        List<MsgList> msgList = new List<MsgList>();
                        foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in lv_invoices.Items)
                        {
                            if (item.CheckState == CheckState.Checked)
                            {
                                // count++ is a post-increment, so with 3 checked invoices the
                                // progress reads 0/3, 1/3, 2/3. The total is the list's
                                // CheckedItems count.
                                _runWaitForm.settext1("Massefakturering..(" + count++ + "/" + lv_invoices.CheckedItems.Count + ")");

                                int FakHvd_tmp_id = 0;
                                // The Tag holds the temporary invoice head id. Locked items are
                                // unchecked, so they never reach this point.
                                int.TryParse(item.Tag.ToString(), out FakHvd_tmp_id);

                                decimal totalAmount = 0;
                                decimal totalVatAmount = 0;
                                decimal DAmount = 0;
                                decimal DVatAmount = 0;
                                decimal RAmount = 0;
                                decimal RVatAmount = 0;

                                DataTable dt_tmp_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);
                                DataTable dt_tmp_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, conn.da);

                                //Fra version 7.6 skal Nettovægt og Bruttovægt regnes via Vare
                                try
                                {
                                    // _save turns true on the first line missing a weight and
                                    // stays true, so that line and every later line in this
                                    // invoice are written back through DoUpdate_DataRow. Any
                                    // failure in this weight step is swallowed, so the invoice is
                                    // still totalled and booked.
                                    bool _save = false;
                                    foreach (DataRow row in dt_tmp_lines.Rows)
                                    {
                                        if (row["NetWeight"] == null || row["NetWeight"] == DBNull.Value || row["GrossWeight"] == null || row["GrossWeight"] == DBNull.Value)
                                        {
                                            _save = true;

                                            // Missing weights default to 0 and stay 0 when the
                                            // line has no item number or the item is not found.
                                            row["NetWeight"] = 0.00m;
                                            row["GrossWeight"] = 0.00m;

                                            if (!string.IsNullOrEmpty(Convert.ToString(row["VareNr"])))
                                            {
                                                DataTable dtVare = db_products_func.get_product_by_no(Convert.ToString(row["VareNr"]), false,conn.da,conn.cn);
                                                if (dtVare.Rows.Count > 0)
                                                {
                                                    decimal Antal = 0.00m;
                                                    decimal VaegtPrEnhed = 0.00m;
                                                    decimal GrossWeightPerUnit = 0.00m;

                                                    decimal.TryParse(Convert.ToString(row["Antal"]), out Antal);
                                                    decimal.TryParse(Convert.ToString(dtVare.Rows[0]["VaegtPrEnhed"]), out VaegtPrEnhed);
                                                    decimal.TryParse(Convert.ToString(dtVare.Rows[0]["GrossWeightPerUnit"]), out GrossWeightPerUnit);

                                                    // Each weight is the quantity times the per-unit
                                                    // weight; for example, Antal 4 with VaegtPrEnhed
                                                    // 0.25 gives NetWeight 1.00. Values that do not
                                                    // parse count as 0.
                                                    row["NetWeight"] = Antal * VaegtPrEnhed;
                                                    row["GrossWeight"] = Antal * GrossWeightPerUnit;
                                                }
                                            }
                                        }

                                        if (_save)
                                        {
                                            int uPos2 = ToolLib.DbFunctionsAll.DoUpdate_DataRow(row, 1, true, "id",conn.cn);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // Totals are computed twice, first with an empty code and then
                                // with 'RV'. The out values from the second call replace those of
                                // the first.
                                sales_tools.CalcTotals_WOC(dt_tmp_head, dt_tmp_lines, 0, FakHvd_tmp_id, true, out totalAmount, out DAmount, out DVatAmount, out RAmount, out RVatAmount, out totalVatAmount, "",0.0m,conn.da,conn.cn);
                                sales_tools.CalcTotals_WOC(dt_tmp_head, dt_tmp_lines, 0, FakHvd_tmp_id, true, out totalAmount, out DAmount, out DVatAmount, out RAmount, out RVatAmount, out totalVatAmount, "RV",0.0m,conn.da,conn.cn);

                                DateTime bogforDate_2 = DateTime.Now;
                                // Parsed from the editor's text for each invoice, starting from
                                // DateTime.Now.
                                DateTime.TryParse(cbBilagsDato.Text, out bogforDate_2);

                                int InvioceType = 0;
                                int.TryParse(Convert.ToString(cbBilagsType.Value), out InvioceType);
                                InvoiceMethod method = InvoiceMethod.None;
                                // The method combo value becomes an InvoiceMethod only under
                                // ModDebOrder, otherwise None; for example, value 2 is passed as
                                // (InvoiceMethod)2 only with that license.
                                if (LicenseUtils.ModDebOrder) method = (InvoiceMethod)InvioceType;

                                Boolean book_Invoice = true;
                                // A point-of-sale run passes false as book_Invoice's fourth
                                // argument.
                                if (_from_pos)
                                    book_Invoice = false;

                                int Print = 1;
                                // Print is the selected output type ID; in point-of-sale mode it
                                // is the appended 'none' row's ID.
                                int.TryParse(cbPrintTypeOutput.Value.ToString(), out Print);

                                // An empty printer name is passed on unchanged.
                                string _RaportDefaultPrinter = tbRaportDefaultPrinter.Text;

                                int bnPreview = 0;

                                // Every result message for this invoice is added to msgList, which
                                // drives the summary below.
                                msgList.AddRange(BookSalesInvoice.book_Invoice(FakHvd_tmp_id
                                                                               , ref bnPreview
                                                                               , bogforDate_2
                                                                               , book_Invoice
                                                                               , false
                                                                               , _RaportDefaultPrinter
                                                                               , Print
                                                                               , method
                                                                               ,conn.da,conn.cn
                                ));
                            }
                        }

                        // The list is rebuilt from the database after the run, applying err_list
                        // if it holds ids.
                        lv_invoices_content();
                        // TopMost is dropped so the message boxes can appear above the form.
                        TopMost = false;

                        // Success counts match Text exactly, so each kind counts only its own
                        // messages; for example, two 'PDF' successes show PDF-mail: 2 stk.
                        int msgBookingCount = msgList.Where(o => o.Type == "SUCCESS" && o.Text == "Bogført").Count();
                        int msgOIOCount = msgList.Where(o => o.Type == "SUCCESS" && o.Text == "OIO").Count();
                        int msgPDFCount = msgList.Where(o => o.Type == "SUCCESS" && o.Text == "PDF").Count();
                        int msgPDFPrintCount = msgList.Where(o => o.Type == "SUCCESS" && o.Text == "PRINT").Count();
                        int msgPOSCount = msgList.Where(o => o.Type == "SUCCESS" && o.Text == "POS").Count();

                        // Errors are counted per distinct Annex_no, so one invoice with three
                        // error lines counts once as not booked.
                        int msgErrCount = msgList.Where(o => o.Type == "ERROR").Select(m => new { m.Type, m.Annex_no }).Distinct().Where(o => o.Type == "ERROR").Count();
                        string msgTxt = "";
                        if (_from_pos)
                        {
                            // The point-of-sale summary adds a Pos line; otherwise the two texts
                            // are the same.
                            msgTxt = "Der er samlet bogført " + msgBookingCount + " faktura "
                                   + Environment.NewLine
                                 + "og der er blevet udført "
                                 + Environment.NewLine + "E-faktura: " + msgOIOCount + " stk. "
                                 + Environment.NewLine + "PDF-mail: " + msgPDFCount + " stk. "
                                 + Environment.NewLine + "Udprint: " + msgPDFPrintCount + " stk. "
                                 + Environment.NewLine + "Pos: " + msgPOSCount + " stk. "
                                 + Environment.NewLine + "Ikke bogførte: " + msgErrCount + " stk. "
                                 + Environment.NewLine + "----------------------------------------" + Environment.NewLine;
                        }
                        else if (!_from_pos)
                        {
                            msgTxt = "Der er samlet bogført " + msgBookingCount + " faktura "
                                    + Environment.NewLine
                                  + "og der er blevet udført "
                                  + Environment.NewLine + "E-faktura: " + msgOIOCount + " stk. "
                                  + Environment.NewLine + "PDF-mail: " + msgPDFCount + " stk. "
                                  + Environment.NewLine + "Udprint: " + msgPDFPrintCount + " stk. "
                                  + Environment.NewLine + "Ikke bogførte: " + msgErrCount + " stk. "
                                  + Environment.NewLine + "----------------------------------------" + Environment.NewLine;

                        }

                        // Every error message goes into the log, not only one per invoice.
                        var listDistinctError = msgList.Where(o => o.Type == "ERROR");
                        if (listDistinctError.Count() > 0)
                        {
                            this.SendToBack();
                            TopMost = false;

                            string logFilename = "Masse_invoice";
                            string fn_log = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                            string msgList_Text = "";
                            foreach (MsgList item in listDistinctError)
                            {
                                msgList_Text = msgList_Text + "Bilag: " + item.Annex_no;
                                // A line number of 0 means no line, so the Linje part is left out,
                                // giving for example 'Bilag: 1001, Fejlbesked: ...'.
                                if (item.LineNo != 0)
                                    msgList_Text = msgList_Text + ", Linje: " + item.LineNo;

                                msgList_Text = msgList_Text + ", Fejlbesked: " + item.Text + Environment.NewLine;
                            }

                            // The returned object is disposed at once; the using block has no
                            // body.
                            using (Log_files.create_log_file(logFilename, fn_log, msgTxt + Environment.NewLine + msgList_Text))
                            {
                            }

                            DialogResult dialogResult = DialogResult.No;
                            dialogResult = MessageBox.Show(
                                                             msgTxt + Environment.NewLine + "Klik JA for at se log fil."
                                                             , "Massefakturering"
                                                             , MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                            if (dialogResult == DialogResult.Yes)
                            {
                                // Opens the log in Notepad, with a path made from the
                                // application's log folder plus the same log name and file name
                                // passed to create_log_file.
                                string filePath = GlobalCacheMenu.Instance._appPath + @"log\" + logFilename + @"\" + fn_log + ".txt";

                                Process.Start(@"notepad.exe", filePath);
                            }
                        }
                        else
                        {
                            MessageBox.Show(
                                    msgTxt
                                    , "Massefakturering"
                                    , MessageBoxButtons.OK, MessageBoxIcon.Information
                            );

                            // Without errors, the form comes back to the front and on top.
                            this.BringToFront();
                            TopMost = true;
                        }

                        _runWaitForm.settext1("Massefakturering..(FÆRDIG)", 100);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        // Only a point-of-sale run with no failed invoice closes the dialog with
                        // OK; otherwise the form stays open on the rebuilt list.
                        if (_from_pos && msgErrCount == 0)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On an exception the wait form is closed and the error is logged; the
                        // list is not rebuilt on this path.
                        _runWaitForm.settext1("Massefakturering..(FEJL i kørslen)", 100);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "MasseFakPrompt.cs Btn_submit_Click (#massefak)", ex);
                    }
                }
            }
            else
                MessageBoxLandaro.Show("finans perioder", fPeriodeTxt, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns an empty message and sets type to empty without using its arguments.
        /// </summary>
        private string bogfør_invoice(int FakHvd_tmp_id, string tmp_annex_no, out string type, SqlDataAdapter da, SqlConnection cn)
        {
            string msg = "";
            type = "";

            return msg;
        }

        #endregion massefakturering knap i formen Forms -> MasseFakPrompt

        #region Show form

        /// <summary>
        /// Runs after Load has filled the lists. A point-of-sale run with no debtor and no invoice
        /// closes at once with OK.
        /// </summary>
        private void MasseFakPrompt_Shown(object sender, EventArgs e)
        {
            if (_from_pos)
            {
                if (lv_debitor.Items.Count == 0 && lv_invoices.Items.Count == 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        #endregion Show form

        #endregion Main events
    }
}
