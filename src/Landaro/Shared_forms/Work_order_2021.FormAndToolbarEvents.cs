/*
 * Holds the form's event handlers and the first toolbar actions for work orders. Shown closes the
 * wait form and selects the first header row. KeyDown handles shortcuts: Ctrl+A and Ctrl+D fill
 * the delivery address on inner tab 4, and Ctrl+L inserts a line on the lines view. FormClosing
 * may offer to unlock a work order locked to the current user. ToolClick sends each toolbar key to
 * a ToolClick_* method. The handlers share CurrentWo_TmpHeader, Grid_list, the tab indices of
 * mcTab and tcThisBilag, and the toolbar's enabled state, and most of them call RemoveTmpLine
 * before acting.
 */
using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;
    using Landaro.Utilities;
    using Landaro.Functions;
    using Landaro.Utilities.EF;
    using Landaro.DAL;
    using GemBox.Spreadsheet;
    using Z.EntityFramework.Extensions;
    using Landaro.Utilities.Loader;
    using Newtonsoft.Json;
    using GemBox.Spreadsheet.Charts;
    using Landaro.Parameters;
    using Infragistics.Win.UltraWinTabControl;
    using Landaro.DAL.EF;
    using DateTime = System.DateTime;

    public partial class Work_order_2021 : Form
    {
        #region "Var og Init."

        /// <summary>
        /// Runs once the form is first displayed. It closes and disposes _runWaitForm, so that
        /// object cannot be used again afterwards.
        /// </summary>
        private void Work_order_2021_Shown(object sender, EventArgs e)
        {
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Both layouts are read only after the form is visible, one from the header grid and
            // one from the lines grid.
            grid_display = ultragrid.get_displaylayout(Grid_list);
            grid_display_lines = ultragrid.get_displaylayout(GridLines);

            // The selection and ActiveRow are cleared before select_first_row, so the first row is
            // chosen from an empty selection rather than added to a leftover one.
            Grid_list.Selected.Rows.Clear();
            Grid_list.ActiveRow = null;
            GridFunction.select_first_row(Grid_list);
            // The caption is stored after the form is shown, so it holds the text the form opened
            // with.
            _thisFormText = this.Text;

            Load_statusses();
        }

        #endregion


        #region Key Down

        /// <summary>
        /// The three blocks are separate ifs, not an else-if chain, and the general shortcuts at
        /// the end run for every key, even when a block here has already acted. Only Ctrl+L sets
        /// e.Handled.
        /// </summary>
        private void Work_order_2021_KeyDown(object sender, KeyEventArgs e)
        {
            // Both delivery-address shortcuts act only while the inner tab at index 4 is selected.
            if (tcThisBilag.SelectedTab.Index == 4)
            {
                // Ctrl+A picks one of the invoice customer's own addresses, using FakKundeNr with
                // the "debitor" address type.
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // The connection lives for the whole branch, and its da is passed to the
                    // address lookup.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Needs an editable delivery name field and an active header row.
                        // Otherwise only the message that the invoice customer must be chosen
                        // first is shown.
                        if (!tbLevNavn.ReadOnly && Grid_list.ActiveRow != null)
                        {
                            AddressesForm frm = new AddressesForm(CurrentWo_TmpHeader.FakKundeNr, "debitor");

                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                if (frm.GridAddresses.ActiveRow != null)
                                {
                                    // The row is fetched by the addresse_id cell of the dialog's
                                    // active row. This call sits outside the try below, so an
                                    // error here is not caught by that handler.
                                    DataTable dt = db_addresses_func.get_addresse_by_id(frm.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);

                                    try
                                    {
                                        // Only exactly one matching row updates the header. Zero
                                        // or several rows do nothing and show no message.
                                        if (dt.Rows.Count == 1)
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();

                                            // The header fields are set first and the text boxes
                                            // then mirror them. LevKundeNr is copied from
                                            // FakKundeNr because the address belongs to the
                                            // invoice customer.
                                            CurrentWo_TmpHeader.LevKundeNavn = dt.Rows[0]["name"].ToString();
                                            CurrentWo_TmpHeader.LevSECVR = dt.Rows[0]["SECVR"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAtt = dt.Rows[0]["att"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr1 = dt.Rows[0]["addr_1"].ToString();
                                            CurrentWo_TmpHeader.LevKundeAdr2 = dt.Rows[0]["addr_2"].ToString();
                                            CurrentWo_TmpHeader.LevKundePostNr = dt.Rows[0]["zipcode"].ToString();
                                            CurrentWo_TmpHeader.LevKundeBy = dt.Rows[0]["city"].ToString();
                                            CurrentWo_TmpHeader.LevKundeLand = dt.Rows[0]["country"].ToString();
                                            CurrentWo_TmpHeader.LevKundeNr = CurrentWo_TmpHeader.FakKundeNr;
                                            CurrentWo_TmpHeader.LevKundeTlf = dt.Rows[0]["phone"].ToString();
                                            CurrentWo_TmpHeader.LevKundeMobil = dt.Rows[0]["mobil"].ToString();
                                            CurrentWo_TmpHeader.LevKundeEmail = dt.Rows[0]["email"].ToString();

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

                                            // Saved only after both the header and the text boxes
                                            // hold the new address. Focus and selection are
                                            // applied again afterwards, since saving may move
                                            // focus.
                                            SaveWorkOrderContext();

                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Work_order_2021_KeyDown (Ctrl+A)", ex, "");
                                        LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                            // The dialog is disposed whether it returned OK or not.
                            frm.Dispose();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    // Runs whatever the outcome above: the temporary line is removed and focus
                    // goes back to mcTab.
                    RemoveTmpLine(false);
                    mcTab.Focus();
                }

                // Ctrl+D copies the address of any active customer chosen in the customer search,
                // not just the invoice customer. LevKundeNr then becomes that customer's
                // DebitorNr.
                if (e.Control && e.KeyCode == Keys.D)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Unlike Ctrl+A, this checks only that the field is editable, not that a
                        // header row is active.
                        if (!tbLevNavn.ReadOnly)
                        {
                            // The active customers are turned into a DataTable first, so the
                            // chosen number can be matched with a RowFilter. Unlike ToolClick_add,
                            // this does not filter by company.
                            DataTable dtt = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");

                            DialogResult res = DialogResult.None;

                            // The search returns the customer number and sets res by reference. A
                            // row is copied only when res is OK and the number is not empty.
                            string DebitorNr = F5_search.search_of_debitor("", ref res, "work_order_cs KeyDown", false);

                            if (res == DialogResult.OK && !String.IsNullOrEmpty(DebitorNr))
                            {
                                DataView dv = dtt.DefaultView;
                                // Single quotes are doubled so the number forms a valid filter
                                // literal. For example, A'1 becomes DebitorNr = 'A''1'.
                                dv.RowFilter = "DebitorNr = '" + DebitorNr.Replace("'", "''") + "'";
                                DataTable dt = dv.ToTable();

                                try
                                {
                                    tbLevNavn.Focus();
                                    tbLevNavn.SelectAll();

                                    // If the filter matches no row, Rows[0] throws and the catch
                                    // reports it. In that case the header may be partly updated,
                                    // but the text boxes are not.
                                    CurrentWo_TmpHeader.LevKundeNavn = dt.Rows[0]["Navn"].ToString();
                                    CurrentWo_TmpHeader.LevSECVR = dt.Rows[0]["SECVR"].ToString();
                                    CurrentWo_TmpHeader.LevKundeAtt = dt.Rows[0]["Kontakt"].ToString();
                                    CurrentWo_TmpHeader.LevKundeAdr1 = dt.Rows[0]["Adresse1"].ToString();
                                    CurrentWo_TmpHeader.LevKundeAdr2 = dt.Rows[0]["Adresse2"].ToString();
                                    CurrentWo_TmpHeader.LevKundePostNr = dt.Rows[0]["PostNr"].ToString();
                                    CurrentWo_TmpHeader.LevKundeBy = dt.Rows[0]["Bynavn"].ToString();
                                    CurrentWo_TmpHeader.LevKundeLand = dt.Rows[0]["Land"].ToString();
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

                                    SaveWorkOrderContext();

                                    tbLevNavn.Focus();
                                    tbLevNavn.SelectAll();
                                }
                                catch (Exception ex)
                                {
                                    // The timestamp passed to the log is DateTime.Now with slashes
                                    // and spaces turned into underscores and colons removed, so
                                    // its exact form follows the current culture.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Work_order_2021_KeyDown (Ctrl+D)", ex, "");
                                    LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    // As with Ctrl+A, the temporary line is removed and mcTab gets focus even if
                    // nothing was chosen.
                    RemoveTmpLine(false);
                    mcTab.Focus();
                }
            }

            // Applies only when the outer tab at index 1 and the inner tab at index 0 are both
            // selected.
            if (mcTab.SelectedTab.Index == 1 && tcThisBilag.SelectedTab.Index == 0)
            {
                // The flag is cleared on every key here and set again only for Tab or Return, so
                // it reflects just the latest key press.
                TabEnterReturn_pressed = false;

                // Ctrl+L focuses the grid and removes any existing temporary line before inserting
                // a new one.
                if (e.Control && e.KeyCode == Keys.L)
                {
                    e.Handled = true;
                    Grid_list.Focus();
                    RemoveTmpLine(false);
                    InsertNewLine();
                }
                else if (e.KeyCode == Keys.Tab ||
                         e.KeyCode == Keys.Return ||
                         e.KeyCode == Keys.Return)
                {
                    TabEnterReturn_pressed = true;
                }
            }

            // Runs for every key event, including keys already handled above.
            shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });
        }

        #endregion

        #region Form Closing

        /// <summary>
        /// DebugTrace collects step numbers as the handler runs, for example "1,2,3,4,5,6,7,8,", so
        /// the error log shows the last step reached. The close is never cancelled here: e.Cancel
        /// is not set on any path, including the catch.
        /// </summary>
        private void Work_order_2021_FormClosing(object sender, FormClosingEventArgs e)
        {
            string DebugTrace = "";
            DebugTrace = "1,";

            // The sender is cast to Form, so this handler expects to be raised by a form.
            Form FormToClose = (Form)sender;
            DebugTrace = DebugTrace + "2,";

            // Forces a full collection, waits for finalizers and collects again, so objects freed
            // by finalizers are also reclaimed before closing continues.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            DebugTrace = DebugTrace + "3" + ",";

            // When the sender is this form and its Tag is null, the Tag becomes "CloseFormNow".
            // The check below then passes but skips the unlock prompt, so the prompt appears only
            // if the Tag already held some other value.
            if (FormToClose.Tag == null)
            {
                this.Tag = "CloseFormNow";
            }

            DebugTrace = DebugTrace + "4" + ",";

            try
            {

                if (FormToClose.Tag != null)
                {
                    DebugTrace = DebugTrace + "5" + ",";

                    // On the outer tab at index 0, FindCloseLockedAnnex handles the lock. The
                    // prompt below is used only on the other outer tabs.
                    if (mcTab.SelectedTab.Index == 0)
                    {
                        FindCloseLockedAnnex();
                    }
                    else if (mcTab.SelectedTab.Index != 0 && FormToClose.Tag.ToString() != "CloseFormNow")
                    {
                        DebugTrace = DebugTrace + "6" + ",";

                        if (Grid_list.ActiveRow != null)
                        {
                            DebugTrace = DebugTrace + "7" + ",";

                            bool _Locked = false;

                            // Locked is turned into a string and parsed. Any text other than a
                            // case-insensitive "true" or "false" leaves _Locked false, and a null
                            // value skips the parse entirely.
                            if (CurrentWo_TmpHeader.Locked != null)
                            {
                                Boolean.TryParse(Convert.ToString(CurrentWo_TmpHeader.Locked), out _Locked);
                            }

                            DebugTrace = DebugTrace + "8" + ",";

                            if (_Locked)
                            {
                                DebugTrace = DebugTrace + "9" + ",";

                                // Only a lock held by the current user leads to the prompt. Locks
                                // held by other users are left as they are.
                                if (CurrentWo_TmpHeader.LockedBy == GlobalVar._CurrentUser)
                                {
                                    DebugTrace = DebugTrace + "10" + ",";

                                    // Answering No leaves the work order locked, and the form
                                    // still closes.
                                    if (LandaroMessageBox.Show("Bilaget " + CurrentWo_TmpHeader.BilagsNr.ToString() + " - " + CurrentWo_TmpHeader.FakKundeNavn + " er låst til dig som bruger!" +
                                                      "\nandre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" +
                                                      "\n\nSkal det låses op?",
                                        "www.erp-vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        DebugTrace = DebugTrace + "11" + ",";

                                        // The temporary line is removed before Unload_wo, which is
                                        // passed false and this handler's name as the caller.
                                        RemoveTmpLine(false);

                                        Unload_wo(false ,"work_order_2021_FormClosing");

                                        DebugTrace = DebugTrace + "12" + ",";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log records the sender's Tag (it may be empty) and the step trace, so the
                // failing step can be found.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs work_order_2021_FormClosing (#unload_wo)", ex,
                "FormToClose.Tag: " + (FormToClose.Tag?.ToString()) + Environment.NewLine +
                "erro_msg: " + DebugTrace + Environment.NewLine
                );
            }
        }

        #endregion

        /// <summary>
        /// Every tool click first removes the temporary line with RemoveTmpLine(true) and focuses
        /// mcTab. Keys are compared in lower case, and an unknown key does nothing beyond those two
        /// steps.
        /// </summary>
        private void UltraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            RemoveTmpLine(true);
            mcTab.Focus();

            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    ToolClick_add();
                    break;

                case "indlæs":
                    ToolClick_load();
                    break;

                case "udlæs":
                    ToolClick_unload();
                    break;

                case "book":
                    // The workorder setting wo_to_so_background decides whether booking goes
                    // through ToolClick_book or ToolClick_book_direct.
                    if (Landaro.Parameters.workorder_settings.wo_to_so_background)
                    {
                        ToolClick_book();
                    }
                    else
                    {
                        ToolClick_book_direct();
                    }
                    break;

                case "delline":
                    ToolClick_delete();
                    break;

                case "refresh":
                    ToolClick_refresh(true, true);
                    break;

                case "exitform":
                    // Open desktop alerts are closed first. Close then raises FormClosing, which
                    // may ask about unlocking.
                    if (DesktopAlert_header.HasOpenWindows)
                    {
                        DesktopAlert_header.CloseAll();
                    }

                    this.Close();
                    break;

                case "print draft":
                    ToolClick_print_draft();
                    break;

                case "printoversigt":
                    ToolClick_print_overview();
                    break;

                case "printlabel":
                    ToolClick_print_label();
                    break;

                case "arkivere":
                    ToolClick_to_archive();
                    break;

                case "historik":
                    // This key only shows a message and changes nothing.
                    LandaroMessageBox.Show("Ikke tilgængelig i denne version!",
                        "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    break;

                case "documents":
                    ToolClick_documents();
                    break;

                case "faqrun":
                    // Each click opens a new, non-modal search form as a child of the same MDI
                    // parent, placed at the top-left corner.
                    LandaroSearchInWorkOrder frmchild = new LandaroSearchInWorkOrder
                    {
                        Text = "Udvidet søgning arbejdsordre",
                        MdiParent = this.MdiParent,
                        StartPosition = FormStartPosition.Manual,
                        Top = 0,
                        Left = 0
                    };

                    frmchild.Show();
                    break;

                case "salesdb":
                    ToolClick_salesdb();
                    break;

                case "localmenu":
                    // Toggles the local menu panel and moves focus to whichever panel stays
                    // visible: the menu when it opens, the grid when it collapses.
                    if (local_menu_splitter.Collapsed)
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
                    ToolClick_pick_list();
                    break;

                case "help":

                    // The help file path is the application path plus
                    // Help\LandaroBusinessPlus.chm, opened at the keyword index entry
                    // "Arbejdsordre".
                    string helpfile = GlobalCacheMenu.Instance._appPath + @"Help\LandaroBusinessPlus.chm";
                    Help.ShowHelp(this, helpfile, HelpNavigator.KeywordIndex, "Arbejdsordre");

                    break;

                case "search":
                    ToolClick_search();
                    break;

                case "listview":

                    // Acts only when developer setting Setting05 is true. It swaps GridViewStyle
                    // between SingleBand and MultiBand, changes the tool image to match, and
                    // refreshes so the grid is rebuilt. Any other style is left unchanged, but the
                    // refresh still runs.
                    if (Landaro.Parameters.developer_settings.Setting05)
                    {
                        if (GridViewStyle == ViewStyle.SingleBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_ListView;
                            GridViewStyle = ViewStyle.MultiBand;
                        }
                        else if (GridViewStyle == ViewStyle.MultiBand)
                        {
                            ultraToolbarsManager1.Tools["listview"].SharedProps.AppearancesLarge.Appearance.Image = _image_TreeView;
                            GridViewStyle = ViewStyle.SingleBand;
                        }

                        ToolClick_refresh(true, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates a new work order header for a customer. When CustomerNo is given, the search is
        /// skipped. While adding, the first toolbar list is empty and the second holds every tool,
        /// exitform included. Each failure path then calls ToolbarManagerEnableDisable with the
        /// same two lists to return the toolbar to the list state.
        /// </summary>
        private void ToolClick_add(string CustomerNo = null)
        {
            try
            {
                MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|print draft|printlabel|arkivere|refresh|exitform|salesdb|wo_orderpickinglist", ultraToolbarsManager1);

                DialogResult res = DialogResult.None;

                // A given customer number counts as already confirmed, so res is set to OK and
                // Refresh_debtors is not called.
                if (!String.IsNullOrEmpty(CustomerNo))
                {
                    res = DialogResult.OK;
                }
                else
                {
                    Refresh_debtors();

                    CustomerNo = F5_search.search_of_debitor("", ref res, "work_order_cs ToolClick_add", false);
                }

                if (res == DialogResult.OK && !String.IsNullOrEmpty(CustomerNo))
                {
                    if (!String.IsNullOrEmpty(CustomerNo))
                    {
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            // _is_add_row is set before the customer check and is not reset in
                            // this method, even when no customer is found.
                            _is_add_row = true;

                            // The customer has to belong to the active company and be active. If
                            // not, nothing is created, and the toolbar is restored to the list
                            // state.
                            Debitor c = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1 && w.DebitorNr == CustomerNo).FirstOrDefault();

                            if (c != null)
                            {
                                string _DebitorNr = c.DebitorNr;

                                // The popup note is shown as a desktop alert only if it is
                                // non-blank after trimming. Its footer reads "(number)  name".
                                if (!String.IsNullOrEmpty(c.PopupNotat) && !String.IsNullOrEmpty(c.PopupNotat.Trim()))
                                {
                                    string alertText = c.PopupNotat;
                                    string alertFooter = c.Navn;

                                    Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!",
                                    alertText,
                                    "(" + _DebitorNr + ")  " + alertFooter,
                                    _DebitorNr);
                                }

                                // The header is built from the customer, the employee list and the
                                // payment list. CustomerCurrency and CustomerCurrencyRate are
                                // passed by reference and may be changed by the call.
                                OPGHVD_TMP tmpHeader = Landaro.Functions.WoFunctions.CreateWorkOrderHeaderFromInvoiceHeader(c, list_employees, list_payments, ref CustomerCurrency, ref CustomerCurrencyRate, false, annex_added_from.header);

                                this.BilagsNr = tmpHeader.BilagsNr;

                                // The header is added to the list before the refresh, so the
                                // refreshed grid contains it and select_row_from_id_MultiBands can
                                // find it by Id.
                                bs_wo_HeaderList.Add(tmpHeader);

                                wo_hvd_id = tmpHeader.Id;

                                // BeginUpdate and EndUpdate wrap the refresh, selection, employee
                                // changes and load, so the grid repaints once at the end.
                                Grid_list.BeginUpdate();

                                Refresh_wo_listview(false, false, "ToolClick_add", true, true);
                                GridFunction.select_row_from_id_MultiBands(Grid_list, tmpHeader.Id);
                                // All employees are unchecked before Load_wo. If
                                // select_all_employees_on_create is set, they are all checked
                                // afterwards.
                                LoopEmployeesSet(CheckState.Unchecked, false);
                                Load_wo("ToolClick_add", true, false);

                                if (Landaro.Parameters.workorder_settings.select_all_employees_on_create)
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
                    // The search was cancelled or returned no number. The toolbar is restored,
                    // open alerts are closed, and both tab controls return to index 0. The outer
                    // tab also re-enables only tab 0 and disables tabs 1 to 4, which happens only
                    // when it was not already on tab 0.
                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);

                    if (DesktopAlert_header.HasOpenWindows)
                    {
                        DesktopAlert_header.CloseAll();
                    }

                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[3].Enabled = false;
                        mcTab.Tabs[4].Enabled = false;

                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception while adding restores the toolbar to the list state before it is
                // logged.
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere|wo_orderpickinglist", ultraToolbarsManager1);

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ToolClick_add (#FULL)", e);
            }
        }

        private void ToolClick_load()
        {
            // Loads the selected work order, passing this method's name as the caller and true for
            // both flags.
            Load_wo("ToolClick_load", true, true);
        }

        private void ToolClick_unload()
        {
            // The wait cursor covers both the unload and the refresh that follows. The refresh
            // runs after Unload_wo so the list shows the unloaded state.
            Cursor.Current = Cursors.WaitCursor;

            Unload_wo(false, "ToolClick_unload");

            ToolClick_refresh(true, true);

            Cursor.Current = Cursors.Default;
        }
    }
}
