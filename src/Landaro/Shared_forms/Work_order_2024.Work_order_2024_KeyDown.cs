/*
 * Handles keyboard shortcuts, form closing and toolbar clicks for the work order form, and
 * creates, loads and unloads work orders. Both address shortcuts fill the CurrentWo_TmpHeader
 * delivery fields, copy them into the delivery text boxes and then call SaveWorkOrderContext.
 * Every key press ends up in the general shortcut runner, and every toolbar click first calls
 * RemoveTmpLine(true) before it dispatches on the tool key. ToolClick_add turns a chosen customer
 * into a new header, adds it to bs_wo_HeaderList and opens it through Load_wo. Closing the form
 * can release a lock the current user holds through Unload_wo.
 */
using ToolLib;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ImportDef;
using Landaro.Utilities.Licens;
using Landaro.Reports;
using Z.BulkOperations;
using LandaroEdiEngine;
using GemBox.Spreadsheet;
using System.Linq.Expressions;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Runs three independent stages on each key: the address shortcuts when tcThisBilag is on
        /// index 4, the line shortcuts when mcTab is on index 1 and tcThisBilag on index 0, and
        /// then the general shortcuts, which always run.
        /// </summary>
        private void Work_order_2024_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A and Ctrl+D do nothing unless tcThisBilag has index 4 selected; with any other
            // tab the key falls through to the later stages.
            if (tcThisBilag.SelectedTab.Index == 4)
            {
                if ((e.Control == true) && (e.KeyCode == Keys.A))
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Picking from the address list needs an editable delivery name box and an
                        // active grid row; if either is missing, only the message is shown.
                        if (!tbLevNavn.ReadOnly && Grid_list.ActiveRow != null)
                        {
                            // The address list is opened for the invoice customer number with the
                            // "debitor" type, so only that customer's addresses can be picked.
                            AddressesForm _Addresses = new AddressesForm(CurrentWo_TmpHeader.FakKundeNr, "debitor"); //fakturaadresse som skal gives til søgefunktionen
                            if (_Addresses.ShowDialog() == DialogResult.OK)
                            {
                                if (_Addresses.GridAddresses.ActiveRow != null)
                                {
                                    // The address id comes from the active row of the dialog's
                                    // grid, which is read after ShowDialog returns and before
                                    // Dispose at the end of the branch.
                                    DataTable dt = db_addresses_func.get_addresse_by_id(_Addresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                    try
                                    {
                                        // Fields are copied only when the id matches exactly one
                                        // row; zero or several rows leave the header and the boxes
                                        // as they were, with no message.
                                        if (dt.Rows.Count == 1)
                                        {//sætter debitor-data

                                            // The name box is focused and selected both before and
                                            // after the update, so focus ends on the name field
                                            // with its text selected.
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();

                                            CurrentWo_TmpHeader.LevKundeNavn = dt.Rows[0]["name"].ToString();
                                            CurrentWo_TmpHeader.LevSECVR = dt.Rows[0]["SECVR"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAtt = dt.Rows[0]["att"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr1 = dt.Rows[0]["addr_1"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr2 = dt.Rows[0]["addr_2"].ToString();
                                            CurrentWo_TmpHeader.LevKundePostNr = dt.Rows[0]["zipcode"].ToString();
                                            CurrentWo_TmpHeader.LevKundeBy = dt.Rows[0]["city"].ToString();
                                            CurrentWo_TmpHeader.LevKundeLand = dt.Rows[0]["country"].ToString();
                                            // The delivery customer number is taken from the
                                            // invoice customer, because the chosen address belongs
                                            // to that customer and the address row carries no
                                            // customer number of its own.
                                            CurrentWo_TmpHeader.LevKundeNr = CurrentWo_TmpHeader.FakKundeNr;
                                            CurrentWo_TmpHeader.LevKundeTlf = dt.Rows[0]["phone"].ToString();
                                            CurrentWo_TmpHeader.LevKundeMobil = dt.Rows[0]["mobil"].ToString();
                                            CurrentWo_TmpHeader.LevKundeEmail = dt.Rows[0]["email"].ToString();

                                            // The boxes are filled from the header rather than
                                            // from the row, so the screen always shows exactly
                                            // what was stored in CurrentWo_TmpHeader.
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

                                            // Saved only after both the header and the boxes are
                                            // updated; a failure earlier in the block skips the
                                            // save and goes to the catch.
                                            SaveWorkOrderContext();

                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The timestamp argument is DateTime.Now as text with "/"
                                        // and spaces turned into "_" and ":" removed, so a value
                                        // shaped like dd/MM/yyyy hh:mm:ss becomes
                                        // dd_MM_yyyy_hhmmss; the exact form depends on the
                                        // culture's date format.
                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Work_order_2024_KeyDown (Ctrl+A)", ex, "");
                                        LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                    LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!",
                                        "www.landaro.example",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                            }
                            // Disposed whether the dialog returned OK or not, because ShowDialog
                            // does not dispose a modal form by itself.
                            _Addresses.Dispose();
                        }
                        else
                            LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!",
                                "www.landaro.example",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    }
                    // Runs after every Ctrl+A, whether an address was picked, cancelled or refused
                    // by the guard.
                    RemoveTmpLine(false);
                    mcTab.Focus();
                }

                // Ctrl+D picks any active customer from the debtor search instead of one of the
                // invoice customer's addresses, and the delivery customer number becomes that
                // customer's own number.
                if ((e.Control == true) && (e.KeyCode == Keys.D))
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Only the read-only state of the name box is checked here; an active grid
                        // row is not needed.
                        if (!tbLevNavn.ReadOnly)
                        {
                            // The customer list is limited to is_active == 1 and turned into a
                            // DataTable named "Debitor" so that the search result can be found
                            // with a DataView row filter.
                            DataTable dtDebitor = InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList().ListConverter_ToDataTable("Debitor");
                            DialogResult _resSogDebitor = System.Windows.Forms.DialogResult.None;
                            // Returns the chosen customer number and sets _resSogDebitor through
                            // ref; a cancelled search or an empty result leaves every field
                            // unchanged.
                            string _debtorSearchWord = F5_search.search_of_debitor("", ref _resSogDebitor, "work_order_cs KeyDown");

                            if (_resSogDebitor == System.Windows.Forms.DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(_debtorSearchWord))
                                {
                                    DataView _dv = dtDebitor.DefaultView;
                                    // Single quotes are doubled so the number stays inside the
                                    // filter literal: a search word O'N becomes DebitorNr =
                                    // 'O''N'.
                                    _dv.RowFilter = "DebitorNr = '" + _debtorSearchWord.Replace("'", "''") + "'";
                                    DataTable dt = _dv.ToTable();

                                    try
                                    {//sætter debitor-data
                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();

                                        // If the filter matched no row, Rows[0] throws here and
                                        // the catch reports it with every delivery field as it was.
                                        CurrentWo_TmpHeader.LevKundeNavn = dt.Rows[0]["Navn"].ToString();
                                        // The column names come from the customer list and differ
                                        // from those of the address table used by Ctrl+A (Navn,
                                        // Kontakt, Adresse1 and so on instead of name, att,
                                        // addr_1).
                                        CurrentWo_TmpHeader.LevSECVR = dt.Rows[0]["SECVR"].ToString();
                                        CurrentWo_TmpHeader.LevKundeAtt = dt.Rows[0]["Kontakt"].ToString();
                                        CurrentWo_TmpHeader.LevKundeAdr1 = dt.Rows[0]["Adresse1"].ToString();
                                        CurrentWo_TmpHeader.LevKundeAdr2 = dt.Rows[0]["Adresse2"].ToString();
                                        CurrentWo_TmpHeader.LevKundePostNr = dt.Rows[0]["PostNr"].ToString();
                                        CurrentWo_TmpHeader.LevKundeBy = dt.Rows[0]["Bynavn"].ToString();
                                        CurrentWo_TmpHeader.LevKundeLand = dt.Rows[0]["Land"].ToString();
                                        // Unlike Ctrl+A, the delivery customer number is the
                                        // searched customer's own DebitorNr, so it can differ from
                                        // the invoice customer.
                                        CurrentWo_TmpHeader.LevKundeNr = dt.Rows[0]["DebitorNr"].ToString();
                                        CurrentWo_TmpHeader.LevKundeTlf = dt.Rows[0]["Telefon"].ToString();
                                        CurrentWo_TmpHeader.LevKundeMobil = dt.Rows[0]["Mobil"].ToString();
                                        CurrentWo_TmpHeader.LevKundeEmail = dt.Rows[0]["Email"].ToString();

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

                                        // Saved only after the header and the boxes both hold the
                                        // new customer data.
                                        SaveWorkOrderContext();

                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();
                                    }
                                    catch (Exception ex)
                                    {
                                        // Logged under a "(Ctrl+D)" tag so that errors from the
                                        // two shortcuts can be told apart in the log.
                                        Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Work_order_2024_KeyDown (Ctrl+D)", ex, "");
                                        LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        else
                            LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!",
                                "www.landaro.example",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                    }
                    // As with Ctrl+A, this runs after every Ctrl+D whatever the outcome.
                    RemoveTmpLine(false);
                    mcTab.Focus();
                }
            }
            // The flag is reset on each key in this tab combination and set again only for Tab or
            // Return, so it shows whether the latest key was one of those.
            if ((mcTab.SelectedTab.Index == 1) && (tcThisBilag.SelectedTab.Index == 0))
            {
                TabEnterReturn_pressed = false;
                if ((e.Control == true) && (e.KeyCode == Keys.L))
                {
                    // Handled is set before the line is inserted, but the key is still passed to
                    // the general shortcuts below.
                    e.Handled = true;
                    Grid_list.Focus();
                    // Any pending temporary line is removed before InsertNewLine, so at most one
                    // new line is started per Ctrl+L.
                    RemoveTmpLine(false);
                    InsertNewLine();
                }
                else if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return)) { TabEnterReturn_pressed = true; }
            }

            // Each key press reaches this point, including keys already handled above, with the
            // form name attached so the general shortcuts know where the key came from.
            shortcuts _shortcuts =
            new shortcuts
            {
                name = this.Name,
                keys_pressed = e
            };
            shortcuts.run_general_shortcuts(_shortcuts);
        }

        /// <summary>
        /// When the sender's Tag is null, the form's own Tag is set to "CloseFormNow". From there,
        /// tab 0 still runs FindCloseLockedAnnex, while the unlock question on the other tabs is
        /// skipped.
        /// </summary>
        private void Work_order_2024_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Collects step markers as the method runs, so that the logged text shows how far it
            // got before an exception; for example "1,2,3,4,5,6," means it failed after the tab
            // check and before the active row check was passed.
            string error_msg = "";

            error_msg += "1" + ",";

            Form FormToClose = (Form)sender;

            error_msg += "2" + ",";

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();

            error_msg += "3" + ",";

            if (FormToClose.Tag == null) { this.Tag = "CloseFormNow"; }

            error_msg += "4" + ",";

            try
            {
                //Close and unlock records

                if (FormToClose.Tag != null)
                {
                    error_msg += "5" + ",";

                    // On the first mcTab tab, locked annexes are handled by FindCloseLockedAnnex;
                    // on the other tabs, only a Tag other than "CloseFormNow" leads to the unlock
                    // question.
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        FindCloseLockedAnnex();
                    }
                    else if ((mcTab.SelectedTab.Index != 0) && (FormToClose.Tag.ToString() != "CloseFormNow"))
                    {
                        error_msg += "6" + ",";

                        if (Grid_list.ActiveRow != null)
                        {
                            error_msg += "7" + ",";

                            var curLocked = false;

                            if (CurrentWo_TmpHeader != null)
                            {
                                if (CurrentWo_TmpHeader.Locked != null)
                                {
                                    // Locked is turned into text and parsed, so true or "True"
                                    // becomes true, while a value such as "1" fails to parse and
                                    // leaves curLocked false, which skips the question.
                                    bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out curLocked);
                                }
                            }

                            error_msg += "8" + ",";

                            if (curLocked == true)
                            {
                                error_msg += "9" + ",";

                                // The user is asked only about locks held under their own name; a
                                // lock held by another user is left as it is.
                                if (CurrentWo_TmpHeader.LockedBy == GlobalVar._CurrentUser)
                                {
                                    error_msg += "10" + ",";

                                    if (LandaroMessageBox.Show("Bilaget " + CurrentWo_TmpHeader.BilagsNr.ToString() + " - " + CurrentWo_TmpHeader.FakKundeNavn + " er låst til dig som bruger!" + "\n" +
                                    "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n" + "\n" +
                                    "Skal det låses op?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        error_msg += "11" + ",";

                                        // Answering No leaves the record locked; closing goes on
                                        // in both cases, because e.Cancel is never set.
                                        RemoveTmpLine(false);
                                        Unload_wo(false, "Work_order_2024_FormClosing");

                                        error_msg += "12" + ",";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Tag is read with ?. so that a null Tag still gives a log entry, with the step
                // markers added.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Work_order_2024_FormClosing (#unload_wo)", ex, "FormToClose.Tag: " + FormToClose.Tag?.ToString() + Environment.NewLine +
                                                                                                                                                    "erro_msg: " + error_msg + Environment.NewLine);
            }
        }

        private void UltraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Runs before the switch for every tool, unknown keys included, so a pending temporary
            // line is always removed before any action.
            RemoveTmpLine(true);
            this.mcTab.Focus();

            // The key is lowercased, so a tool key matches its lowercase case label whatever its
            // case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    this.ToolClick_add(null);
                    break;
                case "indlæs":
                    this.ToolClick_load();
                    break;
                case "udlæs":
                    this.ToolClick_unload();
                    break;
                case "book":
                    this.ToolClick_book();
                    break;
                case "delline":
                    this.ToolClick_delete();
                    break;
                case "refresh":
                    this.ToolClick_refresh(true, true);
                    break;
                case "exitform":
                    // Open desktop alerts are closed before the form itself, because they stay on
                    // screen apart from it.
                    if (DesktopAlert_header.HasOpenWindows) { DesktopAlert_header.CloseAll(); }
                    this.Close();
                    break;
                case "print draft":
                    this.ToolClick_print_draft();
                    break;
                case "printoversigt":
                    this.ToolClick_print_overview();
                    break;
                case "printlabel":
                    this.ToolClick_print_label();
                    break;
                case "arkivere":
                    this.ToolClick_to_archive();
                    break;
                case "historik":
                    LandaroMessageBox.Show("Ikke tilgængelig i denne version!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "documents":
                    this.ToolClick_documents();
                    break;
                case "faqrun":
                    // The extended search form is opened modeless, as a child of this form's MDI
                    // parent, at the top-left corner.
                    LandaroSearchInWorkOrder _LandaroSearchInWorkOrder = new LandaroSearchInWorkOrder();
                    _LandaroSearchInWorkOrder.Text = "Udvidet søgning arbejdsordre";
                    _LandaroSearchInWorkOrder.MdiParent = this.MdiParent;
                    _LandaroSearchInWorkOrder.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    _LandaroSearchInWorkOrder.Top = 0;
                    _LandaroSearchInWorkOrder.Left = 0;
                    _LandaroSearchInWorkOrder.Show();
                    break;
                case "salesdb":
                    this.ToolClick_salesdb();
                    break;
                case "localmenu":
                    // The splitter toggles between collapsed and open, and focus moves to
                    // whichever control is now visible: the local menu when opened, the grid when
                    // collapsed.
                    if (local_menu_splitter.Collapsed == true)
                    {
                        local_menu_splitter.Collapsed = false;
                        local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        Grid_list.Focus();
                    }
                    break;
                case "wo_orderpickinglist":
                    this.ToolClick_pick_list();
                    break;
                case "help":
                    // The help file path is built from the cached application path, and the file
                    // opens at its keyword index for "Arbejdsordre".
                    string sPath2 = GlobalCacheMenu.Instance._appPath + @"Help\LandaroBusinessPlus.chm";

                    Help.ShowHelp(this, sPath2, HelpNavigator.KeywordIndex, "Arbejdsordre");
                    break;
                case "search":
                    ToolClick_search();
                    break;
                case "listview":
                    // Switching the view only works with developer_settings.Setting05 on; the tool
                    // then flips between MultiBand and SingleBand, swaps its icon and reloads the
                    // grid in the new style.
                    if (developer_settings.Setting05 == true)
                    {
                        if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_ListView;
                            GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
                        }
                        else if (GridViewStyle == Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_TreeView;
                            GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
                        }
                        // The grid is reloaded even when GridViewStyle is neither of the two
                        // styles, in which case the style and icon stay as they were.
                        this.ToolClick_refresh(true, true);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Takes a customer number or, when it is null or empty, asks for one with the debtor
        /// search. If the customer is found, a header is built from it, added to the list, selected
        /// and loaded; every path that creates nothing restores the toolbar.
        /// </summary>
        private void ToolClick_add(string CustomerNo)
        {
            try
            {
                // Switches the toolbar to the state used while a new order is created; each exit
                // that creates nothing calls it again with the list-state tool sets.
                MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|print draft|printlabel|arkivere|refresh|exitform|salesdb|wo_orderpickinglist", ultraToolbarsManager1);

                string _currency = GlobalVar.ActiveStdValuta;
                DialogResult dlgResult = DialogResult.None;

                if (!string.IsNullOrEmpty(CustomerNo))
                {
                    // A supplied number skips the search and counts as a confirmed choice.
                    dlgResult = DialogResult.OK;
                }
                else
                {
                    // The debtor list is refreshed before the search, so customers added since the
                    // last load can be chosen.
                    Refresh_debtors();
                    CustomerNo = F5_search.search_of_debitor("", ref dlgResult, "work_order_cs ToolClick_add");
                }

                if (dlgResult == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(CustomerNo))
                {
                    if (!string.IsNullOrEmpty(CustomerNo))
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            // The add flag is set before the customer lookup, so it is also set
                            // when no customer matches.
                            this._is_add_row = true;

                            // The customer must belong to the active company, be active and match
                            // the number. If not, nothing is created and the toolbar is restored to
                            // the list state.
                            var row = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1 && w.DebitorNr == CustomerNo).FirstOrDefault();

                            if (row != null)
                            {
                                string debtor_key = row.DebitorNr;

                                // The alert is shown only when the note has text after trimming;
                                // its title has the form "(key)  name", for example "(1001)  North
                                // Depot".
                                if (!string.IsNullOrEmpty(row.PopupNotat))
                                {
                                    if (!string.IsNullOrEmpty(row.PopupNotat.Trim()))
                                    {
                                        var _popup_message = row.PopupNotat;
                                        var _popup_heading = row.Navn;

                                        GlobalFunctionsFunc.create_desktop_alert(
                                                    DesktopAlert_header,
                                                    "Debitor/faktura BEMÆRK!",
                                                    _popup_message,
                                                    "(" + debtor_key + ")  " + _popup_heading,
                                                    debtor_key
                                                    );
                                    }
                                }

                                // CustomerCurrency and CustomerCurrencyRate are passed by ref, so
                                // the form's currency fields take the values set while the header
                                // is built.
                                OPGHVD_TMP _new_wo_hvd = WoFunctions.CreateWorkOrderHeaderFromInvoiceHeader(row, list_employees, list_payments, ref CustomerCurrency, ref CustomerCurrencyRate, false, annex_added_from.header);
                                BilagsNr = _new_wo_hvd.BilagsNr;

                                this.bs_wo_HeaderList.Add(_new_wo_hvd);

                                // The new header's id is stored as the current work order before
                                // the grid is refreshed and the row selected.
                                this.wo_hvd_id = _new_wo_hvd.Id;

                                // Refresh, row selection, employee reset and Load_wo run between
                                // BeginUpdate and EndUpdate, so the grid is redrawn once at the
                                // end.
                                Grid_list.BeginUpdate();

                                Refresh_wo_listview(false, false, "ToolClick_add", true, true, false, false);
                                // The new header's row is selected before Load_wo runs.
                                GridFunction.select_row_from_id_MultiBands(this.Grid_list, _new_wo_hvd.Id);
                                // All employees are unchecked first; they are checked again only
                                // when select_all_employees_on_create is set, so by default a new
                                // order starts with none checked.
                                LoopEmployeesSet(CheckState.Unchecked, false);

                                Load_wo("ToolClick_add", true, false);

                                if (workorder_settings.select_all_employees_on_create)
                                {
                                    LoopEmployeesSet(CheckState.Checked, true);
                                }

                                Grid_list.EndUpdate();
                            }
                            else
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                            }
                        }
                    }
                }
                else
                {
                    // On a cancelled or empty search, the toolbar goes back to the list state,
                    // alerts are closed and both tab controls go back to their first tab.
                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                    if (DesktopAlert_header.HasOpenWindows) { DesktopAlert_header.CloseAll(); }
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    if (mcTab.SelectedTab.Index != 0)
                    {
                        // Only the first of the six mcTab tabs stays enabled, so the user cannot
                        // reach the order tabs without an order.
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[3].Enabled = false;
                        mcTab.Tabs[4].Enabled = false;
                        mcTab.Tabs[5].Enabled = false;

                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while adding restores the list-state toolbar and is logged with
                // the "(#FULL)" tag.
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs ToolClick_add (#FULL)", ex, "");
            }
        }

        private void ToolClick_load()
        {
            // Loads the selected work order with the same Load_wo call as ToolClick_add, but with
            // true as the last argument where ToolClick_add passes false.
            Load_wo("ToolClick_load", true, true);
        }

        private void ToolClick_unload()
        {
            // The wait cursor is shown only while Unload_wo runs and is set back to the default
            // afterwards.
            Cursor.Current = Cursors.WaitCursor;

            int _bilags_id = CurrentWo_TmpHeader.Id;
            Unload_wo(false, "ToolClick_unload");

            Cursor.Current = Cursors.Default;
        }

    }
}
