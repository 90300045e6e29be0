/*
 * Per-user access is edited from a grid of application users; activating a row builds a
 * user_settings object into change_settings, and that object fills the company list, the
 * explorer-menu list and the permission checkboxes. Two unbound grid columns get their display
 * text in each row from ListUserTemplates and the Roles enum. The two "select all" checkboxes and
 * their list views update each other. The shared loading_checkboxex flag stops each side's change
 * events from feeding back into the other. RoleSettings decides which toolbar tools and
 * password/role controls appear, from the signed-in user's role and whether the row's login name
 * is their own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities.EF;
using LicensLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using CheckBox = System.Windows.Forms.CheckBox;
using Cursors = System.Windows.Forms.Cursors;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Shared_forms
{
    public partial class AppUsers : Form
    {
        /// <summary>
        /// Hides every bound column, then shows six columns in a fixed order; index_temp goes up
        /// before each one, so their VisiblePosition values run from 1 to 6.
        /// </summary>
        private void gridAppUsers_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                int index_temp = 0;
                gridAppUsers.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                gridAppUsers.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Disabled;
                // Only the first band is set up; the grid is treated as flat.
                UltraGridBand band = e.Layout.Bands[0];
                // fjerner alle de syntetiske collumns
                for (int index = 0; index <= band.Columns.Count - 1; index++)
                {
                    band.Columns[index].Hidden = true;
                    band.Columns[index].AllowGroupBy = DefaultableBoolean.False;
                    GridFilter.ApplyCaptionAterisk(band.Columns[index]);
                }
                index_temp++;
                band.Columns["Loginname"].Header.Caption = "Bruger";
                band.Columns["Loginname"].Width = 60;
                band.Columns["Loginname"].Header.VisiblePosition = index_temp;
                band.Columns["Loginname"].Hidden = false;
                band.Columns["Loginname"].CellAppearance.TextHAlign = HAlign.Left;

                index_temp++;
                band.Columns["Name"].Header.Caption = "Navn";
                band.Columns["Name"].Width = 160;
                band.Columns["Name"].Header.VisiblePosition = index_temp;
                band.Columns["Name"].Hidden = false;
                band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;

                index_temp++;
                band.Columns["UseDebitCredit"].Header.Caption = "D/K";
                band.Columns["UseDebitCredit"].Width = 60;
                band.Columns["UseDebitCredit"].Header.VisiblePosition = index_temp;
                band.Columns["UseDebitCredit"].Hidden = false;
                band.Columns["UseDebitCredit"].CellAppearance.TextHAlign = HAlign.Left;

                index_temp++;
                // str_UserTemplate and str_UserRole are unbound columns, added only if missing
                // because layout can be initialized more than once. Their text comes from
                // gridAppUsers_InitializeRow. ActivateOnly means the cell can be activated but not
                // edited.
                if (!band.Columns.Exists("str_UserTemplate"))
                    band.Columns.Add("str_UserTemplate");
                band.Columns["str_UserTemplate"].Header.Caption = "Skabelon";
                band.Columns["str_UserTemplate"].Width = 125;
                band.Columns["str_UserTemplate"].Header.VisiblePosition = index_temp;
                band.Columns["str_UserTemplate"].Hidden = false;
                band.Columns["str_UserTemplate"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["str_UserTemplate"].CellActivation = Activation.ActivateOnly;
                band.Columns["str_UserTemplate"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                index_temp++;
                if (!band.Columns.Exists("str_UserRole"))
                    band.Columns.Add("str_UserRole");
                band.Columns["str_UserRole"].Header.Caption = "Brugertype";
                band.Columns["str_UserRole"].Width = 125;
                band.Columns["str_UserRole"].Header.VisiblePosition = index_temp;
                band.Columns["str_UserRole"].Hidden = false;
                band.Columns["str_UserRole"].CellAppearance.TextHAlign = HAlign.Left;
                band.Columns["str_UserRole"].CellActivation = Activation.ActivateOnly;
                band.Columns["str_UserRole"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                index_temp++;
                band.Columns["InUse"].Header.Caption = GlobalVar.LanguageCode("GL_String280", 12);//"Online";
                band.Columns["InUse"].Width = 60;
                band.Columns["InUse"].Header.VisiblePosition = index_temp;
                band.Columns["InUse"].Hidden = false;
                band.Columns["InUse"].CellAppearance.TextHAlign = HAlign.Left;
                // Single row selection, together with RowSelect on click, makes a click activate
                // the whole row, which raises AfterRowActivate.
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                ultragrid.set_grid_override_settings(gridAppUsers, true, true, true);

            }
            catch (Exception exception_data)
            {
                // The date and time string has slashes and spaces turned into underscores and
                // colons removed before it is passed to the error log; any layout failure is
                // logged rather than thrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "AppUsers.cs : UltraGrid_Users_OnInitializeLayout", exception_data, "");
            }
        }

        /// <summary>
        /// Fills the two display-only columns from the row's numeric UserTemplate and UserRole
        /// values; each cell is checked with Exists first, in case the layout did not add it.
        /// </summary>
        private void gridAppUsers_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells.Exists("str_UserTemplate"))
            {
                int UserTemplate_id;
                // If the value is null or not numeric, TryParse leaves the id at 0. The lookup
                // then finds no template with that id unless ListUserTemplates holds one, and the
                // cell shows an empty string.
                Int32.TryParse(Convert.ToString(e.Row.Cells["UserTemplate"].Value), out UserTemplate_id);
                Tuple<int, string> ttt = ListUserTemplates.Where(w => w.Item1 == UserTemplate_id).FirstOrDefault();
                string tt = "";
                if (ttt != null) tt = ttt.Item2;
                e.Row.Cells["str_UserTemplate"].Value = tt;
            }

            if (e.Row.Cells.Exists("str_UserRole"))
            {
                Roles RoleDefault = Roles.Administrator;
                int UserRole;
                Int32.TryParse(Convert.ToString(e.Row.Cells["UserRole"].Value), out UserRole);
                // The Administrator starting value is always overwritten here; an unparsable role
                // becomes (Roles)0. The cell then shows GetDescription's text for that value.
                RoleDefault = (Roles)UserRole;
                e.Row.Cells["str_UserRole"].Value = RoleDefault.GetDescription();
            }
        }

        /// <summary>
        /// A double-click on a real data row (index not -1) switches to the second tab, where the
        /// user's details are shown. Setting SelectedTab raises SelectedTabChanged, which applies
        /// RoleSettings to the detail controls.
        /// </summary>
        private void gridAppUsers_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridAppUsers.ActiveRow != null)
            {
                if (gridAppUsers.ActiveRow.Index != -1)
                {
                    if (tcAppUsers.SelectedTab.Index != 1)
                    {
                        tcAppUsers.SelectedTab = tcAppUsers.Tabs[1];
                        tcAppUsers.ActiveTab = tcAppUsers.Tabs[1];
                    }

                }
            }
        }
        /// <summary>
        /// Runs whenever a different user row becomes active and reloads all settings controls for
        /// that user.
        /// </summary>
        private void gridAppUsers_AfterRowActivate(object sender, EventArgs e)
        {
            var activeRow = gridAppUsers.ActiveRow;

            int App_id = 0;
            // A null id leaves App_id at 0, and user_settings is then built for id 0.
            if (activeRow.Cells["id"].Value != null) Int32.TryParse((activeRow.Cells["id"].Value).ToString(), out App_id);

            // change_settings must be assigned before the two list builders run, because both read
            // its accounts and explorer_menu lists to decide which items start checked.
            change_settings = new user_settings(App_id);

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

            // The "select all" boxes are synced only after both lists are refilled; each counts
            // the checked items in its list.
            SetStartUpSettings();
            set_cb_explorer_all();
            set_cb_accounts_all();
            cbPrintTypeOutput.SelectedIndex = (change_settings != null) ? change_settings.ReportOutPut : 1;
            // Only the toolbar tools are set here (Menu true, control false); the detail controls
            // are set when the tab changes.
            RoleSettings(true, false);
        }
        /// <remarks>
        /// Sets the validation settings for the given operator type.
        /// </remarks>
        /// <param name="theControl">The textbox for the input values.</param>
        private ValidationSettings CreateOperatorCondition(Control theControl)
        {
            // Only the login name textbox gets extra settings: a required string with a
            // message-box error that keeps focus on the box. Any other control's settings are
            // returned unchanged.
            ValidationSettings validationSettings = ValidatorAppUsers.GetValidationSettings(theControl);

            if (theControl.Name == tbAppUserLoginName.Name)
            {
                validationSettings.NotificationSettings.Action = NotificationAction.MessageBoxError;
                validationSettings.DataType = typeof(string);
                validationSettings.IsRequired = true;
                validationSettings.RetainFocusOnError = true;
            }
            return validationSettings;
        }

        /// <summary> Sjekker om Login-username finde i forvejen 
        /// </summary>        
        private static bool IsOprettet(string _loginName)
        {
            // A GetUsersId result of 0 is read as "no such login". An exception is treated as
            // "already exists", so a failed lookup blocks the name instead of letting it through.
            bool returnValue = false;
            try
            {
                if (GlobalFunctionsFunc.GetUsersId(_loginName) == 0)
                {
                    returnValue = false;
                }
                else
                {
                    returnValue = true;
                }
            }
            catch
            {
                returnValue = true;
            }
            return returnValue;
        }
        /// <remarks>
        /// Performs the Validating logic for the Validator component. This code is
        /// executed when the Control is validated. It rejects login names that
        /// already exist or are longer than 5 characters.
        /// </remarks>
        /// <param name="sender">The event source.</param>
        /// <param name="e">The arguments for this event.</param>
        private void ValidatorAppUsers_Validating(object sender, ValidatingEventArgs e)
        {
            // Both checks run only while the login textbox is editable and _validateStatus is set.
            // If both fail, the length message is written last and replaces the duplicate-name
            // text. Example: "ABCDEF" has 6 characters and is rejected even when the name is
            // unused.
            if (e.Control.Name == tbAppUserLoginName.Name)
            {

                if (tbAppUserLoginName.ReadOnly == false)
                {

                    if (IsOprettet(tbAppUserLoginName.Text) && _validateStatus)
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Loginnavn finde i forvejen!";
                        e.ValidationSettings.NotificationSettings.Text = "Login skal være unik";
                    }
                    if (tbAppUserLoginName.Text.Length > 5 && _validateStatus)
                    {
                        e.IsValid = false;
                        e.ValidationSettings.NotificationSettings.Caption = "Loginnavn må Max. være 5 tegn langt!";
                        e.ValidationSettings.NotificationSettings.Text = "Længde 5 tegn";
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the company list with one item per company row, keyed and tagged by the parsed
        /// id. An item starts checked when that id is in change_settings.accounts.
        /// </summary>
        private void lv_accounts_content()
        {
            try
            {
                lv_accounts.Enabled = true;
                lv_accounts.Items.Clear();

                CompanyDAL companyDAL = new CompanyDAL();
                DataTable dtCompanyList = companyDAL.GetCompanyList();

                if (dtCompanyList.Rows.Count != 0)
                {
                    // The "all companies" checkbox is shown only when there is at least one
                    // company.
                    cb_accounts_all.Visible = true;
                    foreach (DataRow dr in dtCompanyList.Rows)
                    {
                        int concern_id = 0;
                        Int32.TryParse(dr["id"].ToString(), out concern_id);
                        UltraListViewItem item = lv_accounts.Items.Add(concern_id.ToString(), concern_id.ToString());

                        item.SubItems[0].Value = dr["name"].ToString();
                        item.Tag = concern_id.ToString();
                        item.Enabled = true;
                        if (change_settings.accounts.IndexOf(concern_id) != -1)
                            item.CheckState = System.Windows.Forms.CheckState.Checked;
                        else
                            item.CheckState = System.Windows.Forms.CheckState.Unchecked;

                        // The company selected in cbActiveCompany is forced on and disabled, so it
                        // cannot be removed from the user. Example: active value 3 and row id 3
                        // gives a greyed, checked item. A null value parses as 0 and matches no
                        // real id above 0.
                        int activeConcern_id = 0;
                        Int32.TryParse(cbActiveCompany.Value != null ? cbActiveCompany.Value.ToString() : "0", out activeConcern_id);
                        if (activeConcern_id == concern_id)
                        {
                            item.Enabled = false;
                            item.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }
                else
                    cb_accounts_all.Visible = false;
            }
            catch (Exception exception_data)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "AppUsers.cs lv_accounts_content (#lv_accounts_content)", exception_data, "");
            }
        }

        /// <summary>
        /// Builds a tree-like flat list: one disabled header item per module, followed by one
        /// enabled item for each licensed menu entry in each menu group of that module.
        /// </summary>
        private void lv_explorer_menu_content()
        {
            lv_explorer_menu.Enabled = true;
            lv_explorer_menu.Items.Clear();

            // Setting00015 chooses whether the license comes from LicenseAbo or Licens; Licens is
            // what InitMainModules checks below.
            if (developer_settings.Setting00015) LicenseAbo.GetLicense();
            else Licens.GetLicense();

            // Every MenuDailyTypes enum value becomes a row with ID and Description, and each row
            // acts as a menu group; the Vis value is used only to get the enum type.
            MenuDailyTypes x = MenuDailyTypes.Vis;
            DataTable dt = x.GetType().EnumToDataTable();

            var dtModules = DBExplorerMenuFunc.modules;
            List<Module_Items> fullList = new List<Module_Items>();
            // All Module_Items are read once and the context is disposed; the loops below filter
            // the list in memory for each module and group.
            using (LandaroMenusEntities projectConList = new LandaroMenusEntities(EF_Tools.ChangeConnStr("LandaroMenusEntities")))
            {
                fullList = projectConList.Module_Items.ToList();
            }
            foreach (DataRow dr in dtModules.Rows)
            {
                int module_id = 0;
                Int32.TryParse(dr["Module_Id"].ToString(), out module_id);
                UltraListViewItem module_item = lv_explorer_menu.Items.Add(module_id.ToString(), dr["Module_Caption"].ToString());
                // Module header items are keyed by the module id alone and disabled, so the user
                // cannot check them directly.
                module_item.Enabled = false;

                foreach (DataRow xdr in dt.Rows)
                {
                    int module_group_id = 0;
                    Int32.TryParse(xdr["ID"].ToString(), out module_group_id);

                    // Entries with a negative ModuleItem_Id are skipped, and the rest are ordered
                    // by id so the list order is stable.
                    var moduleItems = fullList
                        .Where(w => w.ModuleItem_Id >= 0
                            && w.Module_Id == module_id
                            && w.ModuleGroup_Id == module_group_id)
                        .OrderBy(o => o.ModuleItem_Id).ToList();

                    foreach (var moduleItem in moduleItems)
                    {
                        int module_item_id = moduleItem.ModuleItem_Id;
                        int _IsMenu = moduleItem.MainModule;
                        int _Postion = moduleItem.ModulePosition;

                        // An entry is listed only if the license allows its MainModule and
                        // ModulePosition pair.
                        if (LicenseUtils.InitMainModules(Licens, _IsMenu, _Postion))
                        {
                            // The key joins module, group and item ids, e.g. module 2, group 1,
                            // item 7 gives "2|1|7". change_settings.explorer_menu and templates
                            // store these same strings, and enabled items start checked when their
                            // key is found there.
                            string Module_Id_MG_Item_Id = module_id + "|" + module_group_id + "|" + module_item_id;
                            UltraListViewItem module_group_item = lv_explorer_menu.Items.Add(Module_Id_MG_Item_Id, dr["Module_Caption"].ToString());
                            module_group_item.SubItems[0].Value = xdr["Description"].ToString();
                            module_group_item.SubItems[1].Value = moduleItem.ItemName;
                            module_group_item.Tag = Module_Id_MG_Item_Id;
                            module_group_item.Enabled = true;
                            if (change_settings.explorer_menu.IndexOf(Module_Id_MG_Item_Id) != -1)
                                module_group_item.CheckState = System.Windows.Forms.CheckState.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks or clears every enabled menu item. Disabled module headers are always cleared.
        /// </summary>
        private void cb_explorer_all_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading_checkboxex)
            {
                // The flag is set while items change, so each ItemCheckStateChanged event reaches
                // set_cb_explorer_all and returns at once instead of resetting this checkbox
                // partway through the loop.
                loading_checkboxex = true;
                foreach (var item in lv_explorer_menu.Items)
                {
                    if (!item.Enabled)
                        item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    else if (cb_explorer_all.Checked)
                        item.CheckState = System.Windows.Forms.CheckState.Checked;
                    else
                        item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                loading_checkboxex = false;
            }
        }

        private void lv_explorer_menu_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            set_cb_explorer_all();
        }

        /// <summary>
        /// Checks or clears every enabled company. The disabled active company always stays
        /// checked.
        /// </summary>
        private void cb_accounts_all_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading_checkboxex)
            {
                loading_checkboxex = true;
                foreach (var item in lv_accounts.Items)
                {
                    if (!item.Enabled)
                        item.CheckState = System.Windows.Forms.CheckState.Checked;
                    else if (cb_accounts_all.Checked)
                        item.CheckState = System.Windows.Forms.CheckState.Checked;
                    else
                        item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                loading_checkboxex = false;
            }
        }

        private void lv_accounts_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            set_cb_accounts_all();
        }

        /// <summary>
        /// Recomputes the explorer "all" box after any item change. It is checked only when every
        /// item is disabled or checked.
        /// </summary>
        private void set_cb_explorer_all()
        {
            if (!loading_checkboxex)
            {
                // Setting cb_explorer_all.Checked raises its CheckedChanged event; the flag makes
                // that handler skip, so the items are not overwritten.
                loading_checkboxex = true;
                int checked_yes = 0;
                int cant_be_checked = 0;
                foreach (var item in lv_explorer_menu.Items)
                {
                    if (!item.Enabled)
                        cant_be_checked++;
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                        checked_yes++;
                }
                // The last two branches both clear the box, so any mix short of everything gives
                // unchecked, as does zero checked.
                if (lv_explorer_menu.Items.Count == checked_yes + cant_be_checked)
                    cb_explorer_all.Checked = true;
                else if (checked_yes == 0)
                    cb_explorer_all.Checked = false;
                else
                    cb_explorer_all.Checked = false;
                loading_checkboxex = false;
            }
        }

        /// <summary>
        /// The accounts list has no header items, and its disabled active company is always
        /// checked, so a plain count of checked items against the total is enough here.
        /// </summary>
        private void set_cb_accounts_all()
        {
            if (!loading_checkboxex)
            {
                loading_checkboxex = true;
                int checked_yes = 0;
                foreach (var item in lv_accounts.Items)
                {
                    if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                        checked_yes++;
                }
                if (lv_accounts.Items.Count == checked_yes)
                    cb_accounts_all.Checked = true;
                else if (checked_yes == 0)
                    cb_accounts_all.Checked = false;
                else
                    cb_accounts_all.Checked = false;
                loading_checkboxex = false;
            }
        }

        /// <summary>
        /// Opens the per-user settings dialog for the active row, using GlobalVar.ActiveId and the
        /// row's id. Nothing happens when there is no row or the id is not above 0.
        /// </summary>
        private void bu_landaro_parametre_user_Click(object sender, EventArgs e)
        {
            var activeRow = gridAppUsers.ActiveRow;

            int App_id = 0;
            if (activeRow != null && activeRow.Cells["id"].Value != null) Int32.TryParse((activeRow.Cells["id"].Value).ToString(), out App_id);

            if (App_id > 0)
            {
                landaro_settings_form f = new landaro_settings_form(GlobalVar.ActiveId, App_id)
                {
                    Text = "Landaro opsætning",
                    StartPosition = FormStartPosition.CenterScreen
                };
                f.ShowDialog();
            }
        }
        private void Cb_ShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // A PasswordChar of '\0' shows the text as typed; '*' masks it.
            tbAppUserPassword.PasswordChar = (cb.Checked) ? '\0' : '*';

        }
        /// <summary>
        /// Leaving the first tab for a real data row applies the role rules to the detail controls
        /// only, not to the toolbar.
        /// </summary>
        private void tcAppUsers_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (gridAppUsers.ActiveRow != null)
            {
                if (gridAppUsers.ActiveRow.Index != -1)
                {
                    if (tcAppUsers.SelectedTab.Index != 0)
                    {
                        RoleSettings(false, true);
                    }
                }

            }

        }
        /// <summary>
        /// Menu toggles the add/edit/delete toolbar tools and control toggles the password and role
        /// fields; either part can be applied alone.
        /// </summary>
        void RoleSettings(bool Menu, bool control)
        {
            // Administrators get all tools and all fields, whichever user is shown.
            if (GlobalVar._UserRole == (int)Roles.Administrator)
            {
                if (Menu)
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                }
                if (control)
                {
                    LblPassword.Visible = true;
                    tbAppUserPassword.Visible = true;
                    Cb_ShowPassword.Visible = true;
                    cbUserRole.Visible = true;
                    LblUserRole.Visible = true;
                }
            }
            else if (GlobalVar._CurrentUser == tbAppUserLoginName.Text)
            {
                // A non-administrator viewing their own login can edit it and see the password
                // fields, but cannot add or delete users or change the role.
                if (Menu)
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                }
                if (control)
                {
                    LblPassword.Visible = true;
                    tbAppUserPassword.Visible = true;
                    Cb_ShowPassword.Visible = true;
                    cbUserRole.Visible = false;
                    LblUserRole.Visible = false;
                }

            }
            else
            {
                // Any other user viewing someone else's row gets no tools and no password or role
                // fields.
                if (Menu)
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                }
                if (control)
                {
                    LblPassword.Visible = false;
                    tbAppUserPassword.Visible = false;
                    Cb_ShowPassword.Visible = false;
                    cbUserRole.Visible = false;
                    LblUserRole.Visible = false;
                }
            }
        }
        /// <summary>
        /// Copies the chosen template's explorer-menu selection onto the list; company choices and
        /// checkboxes are left as they are.
        /// </summary>
        private void Btn_UserTemplates_Click(object sender, EventArgs e)
        {
            int UserTemplate_id;
            Int32.TryParse(System.Convert.ToString(Cb_UserTemplates.Value), out UserTemplate_id);
            // A template value that is empty or not numeric parses to 0 and does nothing.
            if (UserTemplate_id != 0)
            {
                user_settings app_user_settings = new user_settings(UserTemplate_id);
                if (app_user_settings != null)
                {
                    foreach (var item in lv_explorer_menu.Items)
                    {
                        // Items are matched by key, so only entries whose "module|group|item"
                        // string is in the template become checked. Each change raises
                        // ItemCheckStateChanged, which keeps the "all" box in sync.
                        if (app_user_settings.explorer_menu.IndexOf(item.Key) != -1)
                            item.CheckState = System.Windows.Forms.CheckState.Checked;
                        else
                            item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    }
                }
            }
        }

    }

}
