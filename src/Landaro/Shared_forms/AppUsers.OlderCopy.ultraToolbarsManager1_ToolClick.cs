/*
 * Handles every toolbar click on the user-administration form, switching on the tool key to add,
 * edit, save, cancel, delete or refresh rows of the AppUsers table, and to close the form or open
 * the template dialog. Add and edit both move the form into an editing mode: only save and cancel
 * are enabled, the grid and list tab are locked, and the detail groups are opened. Save and cancel
 * return to browse mode with the reverse toggles. Save writes the grid row through
 * DbFunctionsAll.DoInsertUpdateCancel, then rebuilds the shared change_settings object from the
 * detail controls and stores it with user_settings.save_settings. Cancel discards the pending edit
 * and reloads change_settings and both list views.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinListView;

namespace Landaro.Shared_forms
{
    public partial class AppUsers : Form
    {
        // TOOLbar CLICKS
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys are compared in lower case, so "Save" and "save" both match. A key with no case
            // here does nothing.
            switch (e.Tool.Key.ToLower())
            {
                #region add: New DataRow
                // Appends a blank user row, grants every order permission, and enters the editing
                // mode that save or cancel must end.
                case "add":
                    {
                        // The new row gets defaults: empty strings for text fields, role
                        // "Administrator", ActiveCompany 1, LastAccess set to now, and
                        // MedarbejderId as DBNull, which later reads back as an empty string.
                        DataRow iNewRow = _dsAppUsers.Tables["AppUsers"].NewRow();
                        iNewRow["Loginname"] = "";
                        iNewRow["Password"] = "";
                        iNewRow["Name"] = "";
                        iNewRow["InUse"] = false;
                        iNewRow["UserRole"] = "Administrator";
                        iNewRow["DefaultPrinter"] = "";
                        iNewRow["AutoPrinter"] = "";
                        iNewRow["RunActionsThisUser"] = 0;
                        iNewRow["ActiveCompany"] = 1;
                        iNewRow["LastAccess"] = System.DateTime.Now;
                        iNewRow["UseDebitCredit"] = true;
                        iNewRow["UseOldForm"] = false;
                        iNewRow["MedarbejderId"] = DBNull.Value;
                        _dsAppUsers.Tables["AppUsers"].Rows.Add(iNewRow);
                        // The appended row is taken to be the grid's last row, so the last grid
                        // row is activated and selected for the detail controls.
                        gridAppUsers.Rows[gridAppUsers.Rows.Count - 1].Activate();
                        gridAppUsers.Rows[gridAppUsers.Rows.Count - 1].Selected = true;
                        ((Control)gridAppUsers).Refresh();

                        // permission to everything
                        CbxDeleteSO.CheckState = CheckState.Checked;
                        // All seven permission boxes start checked for a new user. Save copies
                        // each box's state into change_settings.
                        CbxBookSO.CheckState = CheckState.Checked;
                        CbxDeletePO.CheckState = CheckState.Checked;
                        CbxBookPO.CheckState = CheckState.Checked;
                        CbxDeleteWO.CheckState = CheckState.Checked;
                        CbxBookWO.CheckState = CheckState.Checked; 
                        CbxArchiveWO.CheckState = CheckState.Checked;

                        // Select RightTabPage
                        if (tcAppUsers.SelectedTab.Index != 1)
                        {
                            // Tab index 1 holds the detail fields being edited. Both SelectedTab
                            // and ActiveTab are set, and only when another tab is showing.
                            tcAppUsers.SelectedTab = tcAppUsers.Tabs[1];
                            tcAppUsers.ActiveTab = tcAppUsers.Tabs[1];
                        }

                        // The toolbar switches to editing mode: save and cancel on, and add, edit,
                        // delete and refresh off. A missing tool key throws, and the empty catch
                        // ignores it, so the steps after the catch still run.
                        try
                        {
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                        }
                        catch { }
                        ((Control)gridAppUsers).Enabled = false;
                        // Locking the grid and tab 0 keeps the user on the row being edited until
                        // save or cancel unlocks them.
                        tcAppUsers.Tabs[0].Enabled = false;
                        // SetMemGroupEnable is called with "enable" on each group here. Save and
                        // cancel call it with "" to undo this.
                        DbFunctionsAll.SetMemGroupEnable((Control)gbAppUsers, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)gb_explorer_menu, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbFunctions, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbSearch, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbStartup, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbLayout, "enable");

                        // Only role 0 gets the accounts, explorer-menu, functions and layout
                        // groups. Any other role can change only the startup and search groups,
                        // which are enabled just below.
                        if (GlobalVar._CurrentUserRole == 0)
                        {
                            ((Control)gb_accounts).Enabled = true;
                            ((Control)gb_explorer_menu).Enabled = true;
                            ((Control)GbFunctions).Enabled = true;
                            ((Control)GbLayout).Enabled = true;
                        }

                        ((Control)GbStartup).Enabled = true;
                        ((Control)GbSearch).Enabled = true;

                        ((Control)bu_landaro_parametre_user).Enabled = false;
                        // The Id box stays read-only during editing, so the key column is never
                        // typed by the user.
                        tbAppUsersId.ReadOnly = true;
                        // Focus starts on the login name because a new row has an empty one, and
                        // save rejects that.
                        tbAppUserLoginName.Focus();
                        tbAppUserLoginName.Select(0, 0);
                        break;
                    }
                #endregion add: New DataRow
                #region edit:
                // Edit uses the same lock-down as add but keeps the current row and its stored
                // permissions.
                case "edit":
                    {
                        // Unlike add, this switches only when tab 0 is showing. A third tab, if
                        // any, is left as is.
                        if (tcAppUsers.SelectedTab.Index == 0)
                        {
                            tcAppUsers.SelectedTab = tcAppUsers.Tabs[1];
                            tcAppUsers.ActiveTab = tcAppUsers.Tabs[1];
                        }

                        try
                        {
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                        }
                        catch (Exception ex)
                        {
                            // The timestamp argument is DateTime.Now as text, with slashes and
                            // spaces turned into underscores and colons removed.
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
                        }
                        ((Control)gridAppUsers).Enabled = false;
                        tcAppUsers.Tabs[0].Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable((Control)gbAppUsers, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)gb_explorer_menu, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbFunctions, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbSearch, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbStartup, "enable");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbLayout, "enable");

                        if (GlobalVar._CurrentUserRole == 0)
                        {
                            ((Control)gb_accounts).Enabled = true;
                            ((Control)gb_explorer_menu).Enabled = true;
                            ((Control)GbFunctions).Enabled = true;
                            ((Control)GbLayout).Enabled = true;
                        }

                        ((Control)GbStartup).Enabled = true;
                        ((Control)GbSearch).Enabled = true;

                        ((Control)bu_landaro_parametre_user).Enabled = false;
                        tbAppUsersId.ReadOnly = true;
                        // The ADMIN login name is locked whatever its case, matching the delete
                        // case's refusal to remove ADMIN.
                        if (((Control)tbAppUserLoginName).Text.ToUpper() == "ADMIN") { tbAppUserLoginName.ReadOnly = true; }

                        // Also called by cancel, after change_settings has been rebuilt there.
                        SetStartUpSettings();

                        // For edit, focus goes to the display name, since the login name may be
                        // locked.
                        tbAppUserName.Focus();
                        tbAppUserName.Select(0, 0);
                        break;
                    }
                #endregion edit:
                #region save:
                // Save proceeds only if the login name is 1 to 5 characters long. "ADMIN" (5)
                // passes, while "" and "ADMINX" (6) go to the error message instead.
                case "save":
                    if ((((Control)tbAppUserLoginName).Text.Length > 0) && (((Control)tbAppUserLoginName).Text.Length < 6))
                    {
                        // The wait cursor is reset to default near the end of this branch.
                        Cursor.Current = Cursors.WaitCursor;

                        // GET INDEX BEFORE SAVE
                        DataRow aRow = ((DataRowView)_bsAppUsers.Current).Row;
                        int DBRowIndex = _dsAppUsers.Tables["AppUsers"].Rows.IndexOf(aRow);
                        int GridPosition = _bsAppUsers.Position;

                        // The grid row is written first, using "Id" as the key column. The
                        // per-user settings are saved separately afterwards.
                        int Resultat = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsAppUsers, _dsAppUsers, "AppUsers", 1, true, "Id");
                        int save_current_userid = (int)change_settings.user_id;
                        // change_settings is replaced by a new user_settings for the same user_id.
                        // Every field set below is then overwritten from the controls, so unsaved
                        // in-memory changes do not carry over.
                        change_settings = new user_settings(change_settings.user_id);
                        // Unchecking the show-password box after save hides the password again.
                        Cb_ShowPassword.CheckState = CheckState.Unchecked;

                        try
                        {
                            // get checked accounts
                            List<int> checked_accounts = new List<int>();
                            // Each checked account item's Tag is parsed as an account sub-group
                            // id. A Tag of "12" adds 12, while "abc" or "0" leaves 0 and is
                            // skipped. A null Tag throws, which jumps to the catch and skips
                            // save_settings.
                            foreach (UltraListViewItem item in lv_accounts.Items)
                            {
                                if (item.CheckState == CheckState.Checked)
                                {
                                    int account_sub_group_id = 0; int.TryParse(item.Tag.ToString(), out account_sub_group_id);
                                    if (account_sub_group_id > 0) checked_accounts.Add(account_sub_group_id);
                                }
                            }
                            change_settings.accounts = checked_accounts;

                            // get checked menu
                            List<string> checked_explorer_menu = new List<string>();
                            // Menu entries are stored by their Tag text. Items with a null or
                            // empty Tag are left out even when checked.
                            foreach (UltraListViewItem item in lv_explorer_menu.Items)
                            {
                                if (item.CheckState == CheckState.Checked)
                                {
                                    if (item.Tag != null && !string.IsNullOrEmpty(item.Tag.ToString())) checked_explorer_menu.Add(item.Tag.ToString());
                                }
                            }
                            change_settings.explorer_menu = checked_explorer_menu;

                            // get delete and book permission
                            change_settings.AllowDeleteSO = CbxDeleteSO.Checked;
                            // The seven permission flags copy the checkboxes one to one. Add
                            // presets all of them to checked.
                            change_settings.AllowBookSO = CbxBookSO.Checked;
                            change_settings.AllowDeletePO = CbxDeletePO.Checked;
                            change_settings.AllowBookPO = CbxBookPO.Checked;
                            change_settings.AllowDeleteWO = CbxDeleteWO.Checked;
                            change_settings.AllowBookWO = CbxBookWO.Checked;
                            change_settings.AllowArchiveWO = CbxArchiveWO.Checked;

                            // get startup
                            change_settings.StartupFinanceJournal = CbStartupFinanceJournal.Checked;
                            // Each startup checkbox maps to one Startup flag in change_settings.
                            change_settings.StartupAccountChart = CbStartupAccountChart.Checked;
                            change_settings.StartupSalesInvoice = CbStartupSalesInvoice.Checked;
                            change_settings.StartupSalesOrder = CbStartupSalesOrder.Checked;
                            change_settings.StartupCustomer = CbStartupCustomer.Checked;
                            change_settings.StartupPurchaseInvoice = CbStartupPurchaseInvoice.Checked;
                            change_settings.StartupPurchaseOrder = CbStartupPurchaseOrder.Checked;
                            change_settings.StartupCreditor = CbStartupCreditor.Checked;
                            change_settings.StartupInventoryJournal = CbStartupInventoryJournal.Checked;
                            change_settings.StartupProductList = CbStartupProductList.Checked;
                            change_settings.StartupWorkOrder = CbStartupWorkOrder.Checked;
                            change_settings.StartupEmployeeJournal = CbStartupEmployeeJournal.Checked;

                            // get search
                            change_settings.SearchFinance = CbSearchFinance.Checked;
                            // Each search checkbox maps to one Search flag in change_settings.
                            change_settings.SearchSale = CbSearchSale.Checked;
                            change_settings.SearchPurchase = CbSearchPurchase.Checked;
                            change_settings.SearchWorkOrder = CbSearchWorkOrder.Checked;
                            change_settings.SearchDocRecord = CbSearchDocRecord.Checked;

                            // get report output
                            int output_id = 0;
                            // A null combo value converts to an empty string, and TryParse then
                            // leaves 0. A value of 3 gives output id 3.
                            int.TryParse(System.Convert.ToString(cbPrintTypeOutput.Value), out output_id);
                            change_settings.ReportOutPut = output_id;

                            // get main menu style
                            int main_menu_style_id = 0;
                            // The same parse-or-zero rule applies to the main menu style.
                            int.TryParse(System.Convert.ToString(CbMainMenuStyle.Value), out main_menu_style_id);
                            change_settings.MainMenuStyle = main_menu_style_id;

                            // get color theme
                            int color_theme_id = 0;
                            // The same parse-or-zero rule applies to the colour theme.
                            int.TryParse(System.Convert.ToString(CbColorTheme.Value), out color_theme_id);
                            change_settings.ColorTheme = color_theme_id;

                            // save changes
                            user_settings.save_settings(change_settings);

                            // reload AppUser info
                            current_user.settings = GlobalVar._CurrentUserId;
                        }
                        catch (Exception ex)
                        {
                            // An error anywhere above skips save_settings and the reload of the
                            // current user. It is only logged, and the UI still returns to browse
                            // mode below.
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#save change_settings)", ex, "");
                        }

                        // Hvis GlobalVar._CurrentUserId == AppUserID opdater to variabler i vores GlobalVar bibliotek (Medarbejder og UseDebitcredit)
                        try
                        {
                            // If the saved row belongs to the logged-in user, the employee id and
                            // debit/credit flag in GlobalVar are refreshed. An empty MedarbejderId
                            // leaves the employee id unchanged. A non-numeric value, a null active
                            // row or a non-bool UseDebitCredit throws, and the catch sets the
                            // employee id to 0. The saved finance-journal grid layout is deleted
                            // after this check for any saved user, unless an earlier step threw.
                            if (gridAppUsers.ActiveRow.Cells["Id"].Value.ToString() == GlobalVar._CurrentUserId.ToString())
                            {
                                if (gridAppUsers.ActiveRow.Cells["MedarbejderId"].Value.ToString() != "") GlobalVar._CurrentMedarbejderId = int.Parse(gridAppUsers.ActiveRow.Cells["MedarbejderId"].Value.ToString());
                                GlobalVar.UseDebitCredit = (bool)gridAppUsers.ActiveRow.Cells["UseDebitCredit"].Value;
                            }

                            // Rens tidligere bruger valgte kolonner i finansdagbogs kladde
                            ultragrid.del_displaylayout("gridFinansLinje", "FinansKassekladde_2_0");
                        }
                        catch
                        {
                            // The fallback also runs when only the layout deletion fails.
                            GlobalVar._CurrentMedarbejderId = 0;
                        }

                        // Browse mode is restored here without the try/catch that add, edit and
                        // cancel wrap around the same toggles.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;

                        ((Control)gridAppUsers).Enabled = true;
                        // The grid and list tab are unlocked, and each detail group is reset with
                        // "" and then disabled.
                        tcAppUsers.Tabs[0].Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable((Control)gbAppUsers, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)gb_explorer_menu, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbFunctions, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbSearch, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbStartup, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbLayout, "");

                        ((Control)gb_accounts).Enabled = false;
                        ((Control)gb_explorer_menu).Enabled = false;
                        ((Control)GbFunctions).Enabled = false;
                        ((Control)bu_landaro_parametre_user).Enabled = true;
                        ((Control)GbStartup).Enabled = false;
                        ((Control)GbSearch).Enabled = false;
                        ((Control)GbLayout).Enabled = false;
                        ((Control)gridAppUsers).Refresh();

                        // The cursor is restored here only. The invalid-length branch never set
                        // the wait cursor.
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        // The message states the same rule as the check: at least 1 and at most 5
                        // characters.
                        MessageBox.Show("Loginnavn (skal bestå af mindst 1 tegn) og (må Max. være 5 tegn langt)!", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion save:
                #region cancel
                // Cancel undoes the edit through the same helper as save, in "Cancel" mode, then
                // restores browse mode.
                case "cancel":
                    {
                        // The result is not examined. The UI is restored whatever the helper
                        // returns.
                        int Resultat = DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsAppUsers, _dsAppUsers, "AppUsers", 1, true, "Id");
                        try
                        {
                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                        }

                        // Set back change_settings
                        change_settings = new user_settings(change_settings.user_id);
                        // Set back lv _menu
                        lv_accounts_content();
                        // Rebuilding change_settings first lets both list views reload their check
                        // marks from the fresh settings rather than from the abandoned edit.
                        lv_explorer_menu_content();

                        ((Control)gridAppUsers).Enabled = true;
                        // The unlock and disable steps match the end of save, so both exits leave
                        // the form in the same browse state.
                        tcAppUsers.Tabs[0].Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable((Control)gbAppUsers, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)gb_explorer_menu, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbFunctions, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbSearch, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbStartup, "");
                        DbFunctionsAll.SetMemGroupEnable((Control)GbLayout, "");

                        ((Control)gb_accounts).Enabled = false;
                        ((Control)gb_explorer_menu).Enabled = false;
                        ((Control)GbFunctions).Enabled = false;
                        ((Control)bu_landaro_parametre_user).Enabled = true;
                        ((Control)GbStartup).Enabled = false;
                        ((Control)GbSearch).Enabled = false;
                        ((Control)GbLayout).Enabled = false;

                        // Startup controls are reloaded after change_settings has been rebuilt.
                        SetStartUpSettings();

                        // Validation is re-run on the restored values before the grid repaints.
                        ValidatorAppUsers.Validate(false);
                        ((Control)gridAppUsers).Refresh();
                        break;
                    }
                #endregion cancel
                #region delete
                // Delete runs only with an active row and exactly one selected row. Otherwise it
                // does nothing.
                case "delete":
                    {
                        if (gridAppUsers.ActiveRow != null && gridAppUsers.Selected.Rows.Count == 1)
                        {
                            // This check is case-sensitive, unlike edit's upper-casing. A bool
                            // InUse prints as "True", so it is lower-cased before comparing with
                            // "true".
                            if (gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() != "ADMIN" && gridAppUsers.ActiveRow.Cells["InUse"].Value.ToString().ToLower() != "true")
                            {
                                DialogResult dr = DialogResult.No;
                                // Yes is the default button, so pressing Enter confirms the
                                // deletion.
                                dr = MessageBox.Show("Vil du slette ( " + gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() + " ) ?", " www.erpvendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (dr == DialogResult.Yes)
                                {
                                    // GET INDEX BEFORE SAVE
                                    DataRow aRow = ((DataRowView)_bsAppUsers.Current).Row;
                                    // The table index comes from the binding source's current row,
                                    // not from the grid position, because the two can differ once
                                    // the grid is sorted.
                                    int DBRowIndex = _dsAppUsers.Tables["AppUsers"].Rows.IndexOf(aRow);

                                    // Only a result of 1 goes on to remove the row locally. Any
                                    // other result leaves the table unchanged.
                                    int Resultat = DbFunctionsAll.DoDelete(_dsAppUsers.Tables["AppUsers"], DBRowIndex, "Id");
                                    if (Resultat == 1)
                                    {
                                        // The previous row is found before deletion. Deleting grid
                                        // row 0 gives -1, so no row is activated afterwards.
                                        int ix = gridAppUsers.ActiveRow.Index - 1;
                                        RowsCollection ixRows = gridAppUsers.ActiveRow.ParentCollection;
                                        // Delete only marks the row. AcceptChanges below then
                                        // drops it from the DataSet, so a later save will not send
                                        // the deletion again.
                                        _dsAppUsers.Tables["AppUsers"].Rows[DBRowIndex].Delete();
                                        if (ix >= 0)
                                        {
                                            ixRows[ix].Activate();
                                            ixRows[ix].Selected = true;
                                        }
                                        // This accepts pending changes in every table of
                                        // _dsAppUsers, not only the deleted row.
                                        _dsAppUsers.AcceptChanges();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() + " Kan ikke slettes!\n\nADMIN Bruger kan aldrig slettes eller omdøbes!\n" + gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() + " er online nu?", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        break;
                    }
                #endregion delete
                #region refresh:
                // Refresh reloads the data while keeping the grid's sort, grouping and active row.
                case "refresh":
                    {
                        try
                        {
                            // gem index før refresh
                            int active_row_index_before_refresh = -1;
                            // gem column sort orden default = false
                            bool gridAppUser_has_sort_column_or_group = false;
                            // The layout is copied only when band 0 has sorted or group-by
                            // columns. Otherwise the empty layout is never read.
                            UltraGridLayout gridAppUser_layout = new UltraGridLayout();
                            // Group-by columns appear in SortedColumns too, so one count covers
                            // both sorting and grouping.
                            if (this.gridAppUsers.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                            {
                                // set bool = true
                                gridAppUser_has_sort_column_or_group = true;

                                // gem layout - medtag sortering og grupering
                                gridAppUser_layout.CopyFrom(this.gridAppUsers.DisplayLayout);
                            }

                            // hent active row index - hvis der ikke er nogle rækker wrap i try-catch
                            try { active_row_index_before_refresh = this.gridAppUsers.ActiveRow.Index; }
                            catch (Exception ex)
                            { Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, ""); }

                            // Kald GetData - update
                            this.GetData(active_row_index_before_refresh > -1 ? active_row_index_before_refresh : 0);

                            // GetData, called just above, receives the old active index, or 0 when
                            // there was none. The saved sort columns are then re-added in their
                            // old order, each with its direction and group-by flag.
                            if (gridAppUser_has_sort_column_or_group)
                            {
                                // gendan og anvend column sort und grupering
                                foreach (UltraGridColumn item in gridAppUser_layout.Bands[0].SortedColumns)
                                {
                                    // Descending becomes true; ascending or no indicator becomes
                                    // false.
                                    this.gridAppUsers.DisplayLayout.Bands[0].SortedColumns.Add(item.Key, (item.SortIndicator == SortIndicator.Descending ? true : false), item.IsGroupByColumn);
                                }

                                // Hent rækkeposition og sæt til AKTIV i grid
                                if (active_row_index_before_refresh > -1)
                                {
                                    // The old index is reactivated only in this branch, so an
                                    // unsorted grid relies on GetData for the position. An index
                                    // past the reloaded row count throws into the outer catch.
                                    this.gridAppUsers.Rows[active_row_index_before_refresh].Activate();
                                    this.gridAppUsers.Rows[active_row_index_before_refresh].Selected = true;
                                }
                            }

                            // Update Grid
                            this.gridAppUsers.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        }
                        catch (Exception f)
                        {
                            // Any refresh failure is shown to the user instead of being logged.
                            System.Windows.Forms.MessageBox.Show("Fejl i load: " + f.Message);
                        }
                        break;
                    }
                #endregion refresh:

                #region exitform:
                case "exitform":
                    {
                        // Closing goes through the form's normal close path, and any pending edit
                        // is not saved here.
                        Close();
                        break;
                    }
                #endregion exitform:
                #region template:
                case "template":
                    {
                        // The templates dialog opens centred on this form. An OK result has no
                        // follow-up action in this handler.
                        UserTemplates userTemplates = new UserTemplates();
                        userTemplates.StartPosition = FormStartPosition.CenterParent;
                        var result = userTemplates.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                        }
                        break;
                    }
                #endregion template:
            }
        }
    }
}
