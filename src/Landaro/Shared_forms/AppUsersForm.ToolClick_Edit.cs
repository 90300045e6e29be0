/*
 * Holds the edit workflow of the application-user form: the Edit toolbar action, the users grid
 * and how its rows fill the detail tab, login-name validation, and the company and explorer-menu
 * check lists. Activating a grid row builds a fresh user_settings for that user id and stores it
 * in change_settings, then rebuilds both list views from it, so change_settings must be set before
 * either list is filled. The two "all" check boxes and the item check-state events share the
 * loading_checkboxex flag so that setting every item at once does not re-enter the bulk handler.
 * Edit mode switches to the second tab, locks the grid and the first tab, and turns on the setting
 * group boxes. Some groups are turned on for the admin role only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using LicensLib;
using Landaro.Utilities.EF;
using Landaro.DAL;
using ToolLib;
using Landaro.Parameters;
using static Landaro.Utilities.Enities.landaro_business_class;
using Infragistics.Win.UltraWinToolbars;
using Infragistics;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Shared;
using System.ComponentModel;

namespace Landaro.Shared_forms
{
    public partial class AppUsersForm : Form
    {
        private void ToolClick_Edit()
        {
            // Editing happens on the detail tab, so a click from the list tab first moves there;
            // both SelectedTab and ActiveTab are set so selection and focus agree.
            if (tcAppUsers.SelectedTab.Index == 0)
            {
                tcAppUsers.SelectedTab = tcAppUsers.Tabs[1];
                tcAppUsers.ActiveTab = tcAppUsers.Tabs[1];
            }

            // During editing only Save and Cancel stay usable. The tool lookups sit in their own
            // try so that an unknown tool key is logged and the rest of the method still puts the
            // form into edit mode.
            try
            {
                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
            }
            catch (Exception exp)
            {
                // The timestamp has slashes and spaces turned into underscores and its colons
                // dropped before it is passed to the error log.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#edit)", exp, "");
            }

            // Locking the grid and the list tab keeps the user from activating another row in
            // mid-edit, which would replace change_settings and reload the detail controls.
            gridAppUsers.Enabled = false;
            tcAppUsers.Tabs[0].Enabled = false;
            gbAppUsers.SetMemGroupEnable("enable");
            gb_explorer_menu.SetMemGroupEnable("enable");
            GbFunctions.SetMemGroupEnable("enable");
            GbSearch.SetMemGroupEnable("enable");
            GbStartup.SetMemGroupEnable("enable");
            GbLayout.SetMemGroupEnable("enable");

            // The accounts, explorer-menu and functions groups are enabled only for the admin
            // role. For any other role they keep their current Enabled state, while the layout,
            // startup and search groups below are enabled for everyone.
            if (GlobalVar._CurrentUserRole == (int)Roles.Admin)
            {
                gb_accounts.Enabled = true;
                gb_explorer_menu.Enabled = true;
                GbFunctions.Enabled = true;
            }

            GbLayout.Enabled = true;
            GbStartup.Enabled = true;
            GbSearch.Enabled = true;
            // The per-user parameter button is turned off while editing, so its dialog can only be
            // opened outside edit mode.
            bu_landaro_parametre_user.Enabled = false;

            tbAppUsersId.ReadOnly = true;
            // The comparison goes through ToUpper, so the login name of the built-in admin user is
            // locked whatever its case, e.g. "admin" or "Admin".
            if (tbAppUserLoginName.Text.ToUpper() == "ADMIN")
            {
                tbAppUserLoginName.ReadOnly = true;
            }

            SetStartUpSettings();

            tbAppUserName.Focus();
            // Select(0,0) puts the caret at the start of the name with no text selected.
            tbAppUserName.Select(0,0);
        }

        #region GRID
        #region InitializeLayout eventet

        /// <summary>
        /// Fastliggørelse af layout til gridden       
        /// </summary> 
        private void gridAppUsers_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every column is hidden first and then only the ones named below are shown.
            // pos_counter gives them positions 1 to 6 in the order they appear here, so adding a
            // column means adding its block where it should sit.
            int pos_counter = 0;
            gridAppUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridAppUsers.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand ultraGridBand1 = e.Layout.Bands[0];

            for (int k = 0; k <= ultraGridBand1.Columns.Count - 1; k++)
            {
                ultraGridBand1.Columns[k].Hidden = true;
                GridFilter.@default = ultraGridBand1.Columns[k];
            }

            pos_counter = pos_counter + 1;
            ultraGridBand1.Columns["Loginname"].Header.Caption = "Bruger";
            ultraGridBand1.Columns["Loginname"].Width = 60;
            ultraGridBand1.Columns["Loginname"].Header.VisiblePosition = pos_counter;
            ultraGridBand1.Columns["Loginname"].Hidden = false;
            ultraGridBand1.Columns["Loginname"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            pos_counter = pos_counter + 1;
            ultraGridBand1.Columns["Name"].Header.Caption = "Navn";
            ultraGridBand1.Columns["Name"].Width = 160;
            ultraGridBand1.Columns["Name"].Header.VisiblePosition = pos_counter;
            ultraGridBand1.Columns["Name"].Hidden = false;
            ultraGridBand1.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            pos_counter = pos_counter + 1;
            ultraGridBand1.Columns["UseDebitCredit"].Header.Caption = "D/K";
            ultraGridBand1.Columns["UseDebitCredit"].Width = 60;
            ultraGridBand1.Columns["UseDebitCredit"].Header.VisiblePosition = pos_counter;
            ultraGridBand1.Columns["UseDebitCredit"].Hidden = false;
            ultraGridBand1.Columns["UseDebitCredit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            pos_counter = pos_counter + 1;
            // The template and role text columns are added when missing from the bound data.
            // gridAppUsers_InitializeRow fills them with display text for each row, and their
            // Disabled activation means they can't be edited in the grid.
            if (!ultraGridBand1.Columns.Exists("str_UserTemplate"))
            {
                ultraGridBand1.Columns.Add("str_UserTemplate");
            }
            ultraGridBand1.Columns["str_UserTemplate"].Header.Caption = "Skabelon";
            ultraGridBand1.Columns["str_UserTemplate"].Width = 125;
            ultraGridBand1.Columns["str_UserTemplate"].Header.VisiblePosition = pos_counter;
            ultraGridBand1.Columns["str_UserTemplate"].Hidden = false;
            ultraGridBand1.Columns["str_UserTemplate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraGridBand1.Columns["str_UserTemplate"].CellActivation = Activation.Disabled;
            ultraGridBand1.Columns["str_UserTemplate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            pos_counter = pos_counter + 1;
            if (!ultraGridBand1.Columns.Exists("str_UserRole"))
            {
                ultraGridBand1.Columns.Add("str_UserRole");
            }
            ultraGridBand1.Columns["str_UserRole"].Header.Caption = "Brugertype";
            ultraGridBand1.Columns["str_UserRole"].Width = 125;
            ultraGridBand1.Columns["str_UserRole"].Header.VisiblePosition = pos_counter;
            ultraGridBand1.Columns["str_UserRole"].Hidden = false;
            ultraGridBand1.Columns["str_UserRole"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            ultraGridBand1.Columns["str_UserRole"].CellActivation = Activation.Disabled;
            ultraGridBand1.Columns["str_UserRole"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

            pos_counter = pos_counter + 1;
            ultraGridBand1.Columns["InUse"].Header.Caption = "Online";
            ultraGridBand1.Columns["InUse"].Width = 60;
            ultraGridBand1.Columns["InUse"].Header.VisiblePosition = pos_counter;
            ultraGridBand1.Columns["InUse"].Hidden = false;
            ultraGridBand1.Columns["InUse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection, with a cell click selecting the whole row, means that at most
            // one user is active for the detail tab.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            gridAppUsers.set_grid_override_settings(true, true, true, false);
        }

        /// <summary>
        /// Runs for each row to turn the stored template id and role number into text for the two
        /// display columns added in the layout handler.
        /// </summary>
        private void gridAppUsers_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells.Exists("str_UserTemplate"))
            {
                int UserTemplate_id;
                // An empty or unparseable template id becomes 0. When ListUserTemplates has no
                // entry with that id, the cell gets an empty string.
                int.TryParse(Convert.ToString(e.Row.Cells["UserTemplate"].Value), out UserTemplate_id);

                Tuple<int,string> _userRole_templ = ListUserTemplates.Where(w => w.Item1 == UserTemplate_id).FirstOrDefault();
                string text="";
                if (_userRole_templ != null)
                {
                    text = _userRole_templ.Item2;
                }
                e.Row.Cells["str_UserTemplate"].Value = text;
            }

            if (e.Row.Cells.Exists("str_UserRole"))
            {
                Roles role = Roles.Fallback;
                int roleint;
                // A role value that does not parse becomes 0 and is cast to Roles as is. The
                // starting value of Fallback is always overwritten by this cast.
                int.TryParse(Convert.ToString(e.Row.Cells["UserRole"].Value), out roleint);
                role = (Roles)roleint;

                e.Row.Cells["str_UserRole"].Value = SystemEnums.GetDescription(role);
            }
        }

        private void gridAppUsers_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double click on a real row opens the detail tab unless it is already showing.
            // Index -1 is ruled out so that header and filter rows do not switch tabs.
            if (gridAppUsers.ActiveRow != null && gridAppUsers.ActiveRow.Index != -1 && tcAppUsers.SelectedTab.Index != 1)
            {
                tcAppUsers.SelectedTab = tcAppUsers.Tabs[1];
                tcAppUsers.ActiveTab = tcAppUsers.Tabs[1];
            }
        }

        private void gridAppUsers_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow row = gridAppUsers.ActiveRow;
            // When the id cell is null or does not parse, the id stays 0 and settings are loaded
            // for user 0.
            int cur_user_id = 0;
            /*get user*/
            if (row.Cells["id"].Value != null)
            {
                int.TryParse(row.Cells["id"].Value.ToString(), out cur_user_id);
            }
            // change_settings must be replaced before the two list views are rebuilt, because both
            // read their checked items from it.
            change_settings = new user_settings(cur_user_id);

            lv_accounts_content();
            lv_explorer_menu_content();

            CbxDeleteSO.Checked = change_settings.AllowDeleteSO;
            CbxBookSO.Checked = change_settings.AllowBookSO;
            CbxDeletePO.Checked = change_settings.AllowDeletePO;
            CbxBookPO.Checked = change_settings.AllowBookPO;
            CbxDeleteWO.Checked = change_settings.AllowDeleteWO;
            CbxBookWO.Checked = change_settings.AllowBookWO;
            CbxArchiveWO.Checked = change_settings.AllowArchiveWO;

            CbMainMenuStyle.Value = change_settings.MainMenuStyle;
            CbColorTheme.Value = change_settings.ColorTheme;

            // The "all" check boxes are set only after both lists have been rebuilt, so they
            // reflect the new user's items.
            SetStartUpSettings();
            set_cb_explorer_all();
            set_cb_accounts_all();
            // ReportOutPut is used directly as the combo box index.
            cbPrintTypeOutput.SelectedIndex = change_settings!=null? change_settings.ReportOutPut:1;

            RoleSettings(true, false);
        }
        #endregion
        #endregion

        #region Validation
        /// <summary>
        /// Only the login-name control gets tooltip notification, a string data type, required
        /// input and focus held on error. The settings of any other control are returned unchanged.
        /// </summary>
        private ValidationSettings CreateOperatorCondition(Control theControl)
        {
            ValidationSettings settings = this.ValidatorAppUsers.GetValidationSettings(theControl);

            if (theControl.Name == tbAppUserLoginName.Name)
            {
                settings.NotificationSettings.Action = NotificationAction.ShowToolTipWhenInvalid;
                settings.DataType = typeof(string);
                settings.IsRequired = true;
                settings.RetainFocusOnError = true;
            }
            return settings;
        }

        /// <summary>
        /// Returns true when a user id is found for the login name. A lookup that throws also
        /// counts as taken, so a failing lookup blocks the name instead of letting a duplicate
        /// through.
        /// </summary>
        private static bool IsOprettet(string _loginName)
        {
            bool bl = false;
            try
            {
                if (GlobalFunctionsFunc.GetUsersId(_loginName) == 0)
                {
                    bl = false;
                }
                else
                {
                    bl = true;
                }
            }
            catch
            {
                bl = true;
            }
            return bl;
        }

        private void ValidatorAppUsers_Validating(object sender, ValidatingEventArgs e)
        {
            // Checks run only while the login name can be typed in, which is not the case for an
            // existing ADMIN row, and only while _validateStatus is set.
            if (e.Control.Name == tbAppUserLoginName.Name && !tbAppUserLoginName.ReadOnly)
            {
                if (IsOprettet(tbAppUserLoginName.Text) && _validateStatus)
                {
                    e.IsValid = false;
                    e.ValidationSettings.NotificationSettings.Caption = "Loginnavn finde i forvejen!";
                    e.ValidationSettings.NotificationSettings.Text = "Login skal være unik";
                }
                // Both checks can fail together. This one runs second, so a 20-character name that
                // already exists shows the length message.
                if (tbAppUserLoginName.Text.Length > 15 && _validateStatus)
                {
                    e.IsValid = false;
                    e.ValidationSettings.NotificationSettings.Caption = "Loginnavn må Max. være 15 tegn langt!";
                    e.ValidationSettings.NotificationSettings.Text = "Længde 15 tegn";
                }
            }
        }
        #endregion

        #region firma
        private void lv_accounts_content()
        {
            try
            {
                lv_accounts.Enabled = true;
                // The list is cleared and rebuilt from the company table each time, with each
                // item's key, text and Tag set to the company id.
                lv_accounts.Items.Clear();

                CompanyDAL compFunc = new CompanyDAL();
                DataTable dt = new DataTable();

                dt = compFunc.GetCompanyList();

                if (dt.Rows.Count != 0)
                {
                    cb_accounts_all.Visible = true;


                    foreach (DataRow row in dt.Rows)
                    {
                        int comp_id = 0;
                        int.TryParse(row["id"].ToString(), out comp_id);

                        UltraListViewItem item = lv_accounts.Items.Add(comp_id.ToString(), comp_id.ToString());
                        item.SubItems[0].Value = row["name"].ToString();
                        item.Tag = comp_id.ToString();

                        item.Enabled = true;
                        // A company is checked when its id appears in change_settings.accounts.
                        if (change_settings.accounts.IndexOf(comp_id) != -1)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }

                        // The company selected in cbActiveCompany is forced checked and disabled,
                        // so it stays in the user's accounts whatever the stored list says. An
                        // empty selection gives id 0, which matches no company.
                        int _active_id = 0;
                        int.TryParse((cbActiveCompany.Value != null ? cbActiveCompany.Value.ToString() : "0"), out _active_id);

                        if (_active_id == comp_id)
                        {
                            item.Enabled = false;
                            item.CheckState = CheckState.Checked;
                        }
                    }
                }
                else
                {
                    cb_accounts_all.Visible = false;
                }
            }

            catch (Exception er)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs lv_accounts_content (#lv_accounts_content)", er, "");
            }
        }

        /// <summary>
        /// Any manual check change recalculates the state of the "all" check box.
        /// </summary>
        private void lv_accounts_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            set_cb_accounts_all();
        }
        #endregion

        #region Explorer menu
        /// <summary>
        /// Builds a two-level list: one disabled header item per module, then one item per menu
        /// group for each licensed module item.
        /// </summary>
        private void lv_explorer_menu_content()
        {
            lv_explorer_menu.Enabled = true;
            lv_explorer_menu.Items.Clear();

            /*licens lib*/
            LicenseAbo.GetLicense();

            /*menu enums*/
            MenuDailyTypes md = new MenuDailyTypes();
            // The menu groups come from the MenuDailyTypes enum, with one table row per value read
            // through its ID and Description columns.
            DataTable enum_dt = SystemEnums.EnumToDataTable(md.GetType());

            /*db*/
            DataTable dt_modules = DBExplorerMenuFunc.get_modules();
            // All module items are read in one query and the context is disposed before the loops,
            // which then filter the list in memory.
            List<Module_Items> _Module_Items = new List<Module_Items>();
            using (LandaroMenusEntities _dbMenu = new LandaroMenusEntities(EF_Tools.ChangeConnStr("LandaroMenusEntities")))
            {
                _Module_Items = _dbMenu.Module_Items.ToList();
            }

            /*Module*/
            foreach (DataRow modul_row in dt_modules.Rows)
            {
                int module_id = 0;

                int.TryParse(modul_row["Module_Id"].ToString(), out module_id);

                // The header item uses the module id as key and is disabled, so the bulk handler
                // always clears it and never checks it.
                UltraListViewItem glob_alv_item = lv_explorer_menu.Items.Add(module_id.ToString(), modul_row["Module_Caption"].ToString());
                glob_alv_item.Enabled = false;

                /*Module group*/
                foreach (DataRow enum_row in enum_dt.Rows)
                {
                    int module_group_id = 0;
                    int.TryParse(enum_row["ID"].ToString(), out module_group_id);

                    // For each group the module's items are repeated in ModulePosition order. With
                    // 2 groups and 3 licensed items a module gets 6 child rows plus its header.
                    foreach (Module_Items module_item in _Module_Items.Where(w => w.Menu_Id == module_id).OrderBy(o => o.ModulePosition).ToList())
                    {
                        int _ModuleItem_Id = module_item.ModuleItem_Id;

                        /*if license menu*/
                        if (!LicenseUtils.InitMainModules(module_item.LKey)) { continue; }



                        // The key joins module id, group id and item id with "|", e.g. "3|2|17".
                        // Stored explorer_menu entries must match this exact format to show as
                        // checked.
                        var tag = module_id.ToString() + "|" + module_group_id.ToString() + "|" + _ModuleItem_Id.ToString();
                        UltraListViewItem alv_item = lv_explorer_menu.Items.Add(tag, modul_row["Module_Caption"].ToString());
                        alv_item.SubItems[0].Value = enum_row["Description"].ToString();
                        alv_item.SubItems[1].Value = module_item.ItemName;
                        alv_item.Tag = tag;

                        alv_item.Enabled = true;
                        // Only matching keys are checked. Items start with the default check state
                        // otherwise, since the list was cleared just before.
                        if (change_settings.explorer_menu.IndexOf(tag) != -1)
                        {
                            alv_item.CheckState = CheckState.Checked;
                        }
                    }
                }
            }
        }

        private void lv_explorer_menu_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            set_cb_explorer_all();
        }
        #endregion

        #region checkbocx metoder

        /// <summary>
        /// loading_checkboxex makes any nested call to this handler, raised while items are being
        /// set, do nothing. It is reset at the end so the next user click works.
        /// </summary>
        private void cb_explorer_all_CheckedChanged(object sender, EventArgs e)
        {
            if (loading_checkboxex == false)
            {
                loading_checkboxex = true;
                foreach (UltraListViewItem item in lv_explorer_menu.Items)
                {
                    // Disabled items are the module headers, so they are always cleared. Only real
                    // menu entries follow the "all" check box.
                    if (!item.Enabled)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        if (this.cb_explorer_all.Checked)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
                loading_checkboxex = false;
            }
        }

        private void cb_accounts_all_CheckedChanged(object sender, EventArgs e)
        {
            if (loading_checkboxex == false)
            {
                loading_checkboxex = true;
                foreach (UltraListViewItem item in lv_accounts.Items)
                {
                    // Here the disabled item is the active company, so it is kept checked even
                    // when the "all" box is cleared.
                    if (!item.Enabled)
                    {
                        item.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        if (this.cb_accounts_all.Checked)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
                loading_checkboxex = false;
            }
        }
        #endregion

        #region tabs
        private void tcAppUsers_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Leaving the list tab with a real row active reapplies the role rules with the second
            // argument set. Returning to the first tab does nothing here.
            if (gridAppUsers.ActiveRow != null && gridAppUsers.ActiveRow.Index != -1 && tcAppUsers.SelectedTab.Index != 0)
            {
                RoleSettings(false, true);
            }
        }
        #endregion

        /// <summary>
        /// Copies the menu rights of the chosen template user onto the current list by item key.
        /// Items missing from the template are cleared, company rights are not touched, and nothing
        /// is saved here.
        /// </summary>
        private void Btn_UserTemplates_Click(object sender, EventArgs e)
        {
            int template_user;
            int.TryParse(Convert.ToString(Cb_UserTemplates.Value), out template_user);

            // A selection that is empty or does not parse gives 0, and the button then does
            // nothing.
            if (template_user != 0)
            {
                var userSettings = new user_settings(template_user);
                if (userSettings != null)
                {
                    foreach (UltraListViewItem item in lv_explorer_menu.Items)
                    {
                        if (userSettings.explorer_menu.IndexOf(item.Key) != -1)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
        }

        private void BtnResetAllListlayout_Click(object sender, EventArgs e)
        {
            // Needs an active row and a confirmation. Layouts are deleted for the id in
            // tbAppUsersId and the active company, not taken from the grid row.
            if (gridAppUsers.ActiveRow != null && gridAppUsers.ActiveRow.Index>-1)
            {
                if (LandaroMessageBox.Show("Vil du nulstille alle liste layout", "Nulstille!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (db_conn myConnection = new db_conn(this.Name))
                    {
                        try
                        {
                            int _cur_user_id = 0;
                            // A null id value throws here and ends in the log call below.
                            int.TryParse(tbAppUsersId.Value.ToString(), out  _cur_user_id);

                            if (_cur_user_id > 0)
                            {
                                LandaroAppUsers app_user = new LandaroAppUsers();

                                List<LandaroAppUsers> user_all_list = new List<LandaroAppUsers>();
                                // The user is looked up in _dtAppUsers only to get the login name
                                // for the message. If no user has the id, nothing is deleted.
                                user_all_list = list_converter.make_appuser_list_from_table(_dtAppUsers);
                                app_user = new LandaroAppUsers();
                                app_user = user_all_list.Where(x => x.Id == _cur_user_id).FirstOrDefault();

                                if (app_user != null)
                                {
                                    /*slet layout opsætningen för en user*/
                                    db_grid_layout_func.delete_all_gridlayout(GlobalVar.ActiveId, _cur_user_id, myConnection.da, myConnection.cn);

                                    /*message*/
                                    LandaroMessageBox.Show("Alle gridlayout opsætning er nulstillet!\nfor bruger [ " + app_user.Loginname + " ]", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            return;
                        }

                        catch (Exception er)
                        {
                            // Any failure in the lookup or delete is logged with a context text
                            // naming the settings form.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "landaro_settings_form.cs DeleteKey_grid_layout_Pressed(#Delete)", er, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the settings dialog modally for the active grid user and the active company. A
        /// user id that is null, unparseable or 0 opens nothing.
        /// </summary>
        private void bu_landaro_parametre_user_Click(object sender, EventArgs e)
        {
            UltraGridRow row = gridAppUsers.ActiveRow;
            int cur_user_id = 0;
            /*get user id*/
            if (row.Cells["id"].Value != null)
            {
                int.TryParse(row.Cells["id"].Value.ToString(), out cur_user_id);
            }
            if (cur_user_id > 0)
            {
                landaro_settings_form aform = new landaro_settings_form(GlobalVar.ActiveId, cur_user_id)
                {
                    Text = "Landaro opsætning",
                    StartPosition = FormStartPosition.CenterScreen
                };
                aform.ShowDialog();
            }
        }
    }
}
