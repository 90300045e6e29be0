/*
 * Loads the application users and the lookup lists into the form, binds the detail editors to the
 * selected user, and limits what the current user may see and do. The load handler calls GetData
 * first. GetData shows a wait form, fills the template, role, company, print, menu-style and
 * colour-theme combos, builds a new DataSet and BindingSource for the user rows, and calls
 * BindingForm so the editors follow the grid's current row. The load handler creates
 * change_settings only after GetData returns. SetStartUpSettings then reads change_settings
 * together with the role combo to decide which startup and search checkboxes can be used. The two
 * "all" helpers use the shared loading_checkboxex flag. RoleSettings sets toolbar and control
 * rights from the logged-in user's role and login.
 */
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class AppUsersForm : System.Windows.Forms.Form
    {

        #region SetStartUpSettings
        /// <summary>
        /// Rebuilds the startup and search checkboxes from scratch. Each box is first reset, then
        /// it is re-enabled and given its stored value from change_settings only if a matching menu
        /// item is licensed and permitted. change_settings must be non-null once any item passes
        /// the license check, because it is read for every permitted item.
        /// </summary>
        private void SetStartUpSettings()
        {
            List<Module_Items> Li = new List<Module_Items>();
            using (LandaroMenusEntities menu_context = new LandaroMenusEntities(EF_Tools.ChangeConnStr("LandaroMenusEntities")))
            {
                // && binds tighter than ||, so each line is one complete name, Module_Id and
                // MainModule condition, and the query returns at most the rows for these fourteen
                // names. The cash register entry is the only one whose Module_Id (7) differs from
                // its MainModule (4).
                Li = menu_context.Module_Items.Where(w => w.ItemNameInCode == "kassekladder" && w.Module_Id == 0 && w.MainModule == 0 ||
                                                          w.ItemNameInCode == "kontoplan" && w.Module_Id == 0 && w.MainModule == 0 ||

                                                          w.ItemNameInCode == "salgsordre" && w.Module_Id == 1 && w.MainModule == 1 ||
                                                          w.ItemNameInCode == "bogførte salgsordre" && w.Module_Id == 1 && w.MainModule == 1 ||
                                                          w.ItemNameInCode == "debitorer" && w.Module_Id == 1 && w.MainModule == 1 ||

                                                          w.ItemNameInCode == "købsordre" && w.Module_Id == 2 && w.MainModule == 2 ||
                                                          w.ItemNameInCode == "bogførte købsordre" && w.Module_Id == 2 && w.MainModule == 2 ||
                                                          w.ItemNameInCode == "kreditorer" && w.Module_Id == 2 && w.MainModule == 2 ||

                                                          w.ItemNameInCode == "lagerkladder" && w.Module_Id == 3 && w.MainModule == 3 ||
                                                          w.ItemNameInCode == "produkter" && w.Module_Id == 3 && w.MainModule == 3 ||

                                                          w.ItemNameInCode == "arbejdsordre" && w.Module_Id == 4 && w.MainModule == 4 ||
                                                          w.ItemNameInCode == "arbejdsordre arkiv" && w.Module_Id == 4 && w.MainModule == 4 ||
                                                          w.ItemNameInCode == "medarbejderkladde" && w.Module_Id == 4 && w.MainModule == 4 ||
                                                          w.ItemNameInCode == "dallelix kasse" && w.Module_Id == 7 && w.MainModule == 4
                                                     ).ToList();
            }

            //StartUp
            CbStartupFinanceJournal.Enabled = false;
            // Every startup box begins disabled, so only items that pass both the license and
            // rights checks below become selectable. A box with no matching item stays off.
            CbStartupAccountChart.Enabled = false;
            CbStartupSalesOrder.Enabled = false;
            CbStartupSalesOrderBooked.Enabled = false;
            CbStartupCustomer.Enabled = false;
            CbStartupPurchaseOrder.Enabled = false;
            CbStartupPurchaseOrderBooked.Enabled = false;
            CbStartupCreditor.Enabled = false;
            CbStartupInventoryJournal.Enabled = false;
            CbStartupProductList.Enabled = false;
            CbStartupWorkOrder.Enabled = false;
            CbStartupWorkOrderArchive.Enabled = false;
            CbStartupEmployeeJournal.Enabled = false;
            CbStartupCashRegister.Enabled = false;
            
            // The boxes are also unchecked, so a value shown for a previously selected user does
            // not linger when the item is not available now.
            CbStartupFinanceJournal.Checked = false;
            CbStartupAccountChart.Checked = false;
            CbStartupSalesOrder.Checked = false;
            CbStartupSalesOrderBooked.Checked = false;
            CbStartupCustomer.Checked = false;
            CbStartupPurchaseOrder.Checked = false;
            CbStartupPurchaseOrderBooked.Checked = false;
            CbStartupCreditor.Checked = false;
            CbStartupInventoryJournal.Checked = false;
            CbStartupProductList.Checked = false;
            CbStartupWorkOrder.Checked = false;
            CbStartupWorkOrderArchive.Checked = false;
            CbStartupEmployeeJournal.Checked = false;
            CbStartupCashRegister.Checked = false;

            //Search
            CbSearchFinance.Enabled = false;
            CbSearchSale.Enabled = false;
            CbSearchPurchase.Enabled = false;
            CbSearchWorkOrder.Enabled = false;
            CbSearchDocRecord.Enabled = false;
            
            CbSearchFinance.Checked = false;
            CbSearchSale.Checked = false;
            CbSearchPurchase.Checked = false;
            CbSearchWorkOrder.Checked = false;
            CbSearchDocRecord.Checked = false;

            // TryParse leaves UserRole at 0 when the role combo has no value or a non-numeric one.
            // Such a user is then treated like any non-AssistantManager role in the check below.
            int UserRole = 0;
            int.TryParse(Convert.ToString(cbUserRole.Value), out UserRole);

            foreach (Landaro.Utilities.EF.Module_Items item in Li)
            {
                // An item that fails the license check is skipped entirely, so its checkboxes stay
                // disabled and unchecked.
                if (LicenseUtils.InitMainModules(item.LKey))
                {
                    // Builds the key that explorer_menu entries are matched against. For example,
                    // Module_Id 1, ModuleGroup_Id 5 and ModuleItem_Id 12 give "1|5|12", and that
                    // exact string must be in the list.
                    string Str = item.Module_Id + "|" + item.ModuleGroup_Id + "|" + item.ModuleItem_Id;
                    // Only the AssistantManager role is restricted here. For that role an item
                    // passes if its key is in explorer_menu or if explorer_menu is empty, so an
                    // empty list means no restriction. Every other role gets all licensed items.
                    if (UserRole != (int)AppUser.TYPE.AssistantManager || change_settings.explorer_menu.IndexOf(Str) != -1 || change_settings.explorer_menu.Count == 0)
                    {

                        // The switch key joins the module id and the lowercased item name. For
                        // example, Module_Id 4 with "Arbejdsordre Arkiv" becomes "4 arbejdsordre
                        // arkiv". A name or id that matches no case changes nothing.
                        switch ((item.Module_Id + " " + item.ItemNameInCode).ToLower())
                        {
                            ////Finance
                            case "0 kassekladder":
                                //StartUp
                                CbStartupFinanceJournal.Enabled = true;
                                CbStartupFinanceJournal.Checked = change_settings.StartupFinanceJournal;
                              
                                break;

                            case "3 lagerkladder":
                                //StartUp
                                CbStartupInventoryJournal.Enabled = true;
                                CbStartupInventoryJournal.Checked = change_settings.StartupInventoryJournal;
                          
                                break;

                            // The work-order search box is enabled by either this item or the
                            // archive item. Both set it from the same SearchWorkOrder value, so
                            // the order in which they arrive does not matter.
                            case "4 arbejdsordre":
                                //StartUp
                                CbStartupWorkOrder.Enabled = true;
                                CbStartupWorkOrder.Checked = change_settings.StartupWorkOrder;
                              
                                //Search
                                CbSearchWorkOrder.Enabled = true;
                                CbSearchWorkOrder.Checked = change_settings.SearchWorkOrder;
                                break;

                            case "0 kontoplan":
                                //StartUp
                                CbStartupAccountChart.Enabled = true;
                                CbStartupAccountChart.Checked = change_settings.StartupAccountChart;
                                
                                //Search
                                CbSearchFinance.Enabled = true;
                                CbSearchFinance.Checked = change_settings.SearchFinance;
                                break;

                            case "1 debitorer":
                                //StartUp
                                CbStartupCustomer.Enabled = true;
                                CbStartupCustomer.Checked = change_settings.StartupCustomer;
                         
                                break;

                            case "2 købsordre":
                                //StartUp
                                CbStartupPurchaseOrder.Enabled = true;
                                CbStartupPurchaseOrder.Checked = change_settings.StartupPurchaseOrder;
                               
                                //Search
                                CbSearchPurchase.Enabled = true;
                                CbSearchPurchase.Checked = change_settings.SearchPurchase;
                                break;

                            case "3 produkter":
                                //StartUp
                                CbStartupProductList.Enabled = true;
                                CbStartupProductList.Checked = change_settings.StartupProductList;
                            
                                break;

                            // The sales-order item also turns on the DocRecord search box.
                            // Document search is therefore available exactly when sales orders are
                            // licensed and permitted.
                            case "1 salgsordre":
                                //StartUp
                                CbStartupSalesOrder.Enabled = true;
                                CbStartupSalesOrder.Checked = change_settings.StartupSalesOrder;
                           
                                //Search
                                CbSearchSale.Enabled = true;
                                CbSearchSale.Checked = change_settings.SearchSale;

                                //Search
                                //DocRecord isn't a module, it is a submodule and ItemNameInCode is not the same as for all the other forms 
                                CbSearchDocRecord.Enabled = true;
                                CbSearchDocRecord.Checked = change_settings.SearchDocRecord;
                                break;

                            case "2 kreditorer":
                                //StartUp
                                CbStartupCreditor.Enabled = true;
                                CbStartupCreditor.Checked = change_settings.StartupCreditor;
                                break;

                            case "2 bogførte købsordre":
                                //StartUp
                                CbStartupPurchaseOrderBooked.Enabled = true;
                                CbStartupPurchaseOrderBooked.Checked = change_settings.StartupPurchaseOrderBooked;
                                break;
                             
                            case "4 arbejdsordre arkiv":
                                //StartUp
                                CbStartupWorkOrderArchive.Enabled = true;
                                CbStartupWorkOrderArchive.Checked = change_settings.StartupWorkOrderArchive;

                                //Search
                                CbSearchWorkOrder.Enabled = true;
                                CbSearchWorkOrder.Checked = change_settings.SearchWorkOrder;
                                break;

                            case "1 bogførte salgsordre":
                                //StartUp
                                CbStartupSalesOrderBooked.Enabled = true;
                                CbStartupSalesOrderBooked.Checked = change_settings.StartupSalesOrderBooked;
                                break;

                            case "4 medarbejderkladde":
                                //Startup
                                CbStartupEmployeeJournal.Enabled = true;
                                CbStartupEmployeeJournal.Checked = change_settings.StartupEmployeeJournal;
                                break;

                            // This case matches on Module_Id 7, which is what the switch key uses,
                            // even though the item's MainModule is 4.
                            case "7 dallelix kasse":
                                CbStartupCashRegister.Enabled = true;
                                CbStartupCashRegister.Checked = change_settings.StartupCashRegister;
                                break;
                        }
                        
                    }
                }
            }
        }
        #endregion

        #region GetData
        /// <summary>
        /// _rowPos is the grid row to activate after loading. It must be a valid row index whenever
        /// the grid has rows, because it indexes Rows directly. Exceptions outside the small inner
        /// try blocks propagate to the caller. The load handler's catch then closes _runWaitForm,
        /// which is why the wait form is kept in a field.
        /// </summary>
        private void GetData(int _rowPos)
        {
            using (db_conn conn = new db_conn())
            {
                // Var
                _runWaitForm = new WaitFormSmall();
                // The wait form stays open for the whole load and is closed only at the end of the
                // success path.
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæsning.. [ Landaro Brugere ]..", 500);

                #region DataSet

                #region UserTemplates
                System.Data.DataTable dtUserTemplates;

                // The templates DataTable is used both as the combo's data source and as the
                // source for ListUserTemplates.
                dtUserTemplates = db_app_users_func.get_user_templates(conn.da);

                Cb_UserTemplates.DataSource = dtUserTemplates;
                Cb_UserTemplates.DisplayMember = "Name";
                Cb_UserTemplates.ValueMember = "Id";

                // The list is recreated on each call, so calling GetData again does not duplicate
                // template entries.
                ListUserTemplates = new List<Tuple<int, string>>();

                foreach (System.Data.DataRow dR in dtUserTemplates.Rows)
                {
                    int _UseUserRoleTemplate_Id;
                    int.TryParse(Convert.ToString(dR["Id"]), out _UseUserRoleTemplate_Id);
                    string _UseUserRoleTemplate_Name = Convert.ToString(dR["Name"]);

                    // A row whose Id is 0 or not a number stays in the combo but is left out of
                    // ListUserTemplates.
                    if(_UseUserRoleTemplate_Id != 0)
                    {
                        ListUserTemplates.Add(new Tuple<int, string>(_UseUserRoleTemplate_Id, _UseUserRoleTemplate_Name));
                    }
                }
                #endregion

                #region Brugerroller
                Roles roles = new Roles();
                System.Data.DataTable UserRoles = new System.Data.DataTable();
                try
                {
                    // The Roles enum becomes a table with ID and Description columns. The
                    // Medarbejder default set below is then replaced by the bound row's UserRole
                    // when BindingForm calls ReadValue.
                    UserRoles = SystemEnums.EnumToDataTable(roles.GetType());
                    cbUserRole.DataSource = UserRoles;
                    cbUserRole.DisplayMember = "Description";
                    cbUserRole.ValueMember = "ID";
                    cbUserRole.Value = (int)Roles.Medarbejder;
                }
                catch (Exception ex)
                {
                    // A failure here is only logged, and loading continues with an unfilled role
                    // combo.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#Brugerroller)", ex, "");
                }
                #endregion

                #region CompanyGridFill
                // Companies come from a separate entity context that is disposed right after the
                // list has been copied into a DataTable.
                using (LandaroGeneralDataEntities context_landaro = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                {
                    List<Landaro.Utilities.EF.Companies> compayList = context_landaro.Companies.ToList();
                    System.Data.DataTable dtCompayList = ListConverter.ListConverter_ToDataTable(compayList, "Companies");
                    cbActiveCompany.DataSource = dtCompayList;
                    cbActiveCompany.DisplayMember = "Name";
                    cbActiveCompany.ValueMember = "Id";
                }
                #endregion

                #region Brugere
                // A fresh DataSet is needed each time because a DataTable can belong to only one
                // DataSet. The grid is unbound first so it does not keep showing the old source.
                gridAppUsers.DataSource = null;
                _dsAppUsers = new DataSet(); 
                _bsAppUsers = new BindingSource();

                // Role 0 loads every user. Any other role loads only the logged-in user's own row,
                // so that grid holds at most that user.
                if (GlobalVar._CurrentUserRole == 0)
                {
                    _dtAppUsers = db_app_users_func.get_all_users(conn.da);
                }
                else
                {
                    _dtAppUsers = db_app_users_func.get_user_on_id(GlobalVar._CurrentUserId, conn.da);
                }

                // DataMember "AppUsers" below must equal the name of the table returned by the
                // query, or the BindingSource cannot resolve its list.
                _dsAppUsers.Tables.Add(_dtAppUsers);
                // Marks the loaded rows as unchanged, so later change tracking reflects only edits
                // made in this form.
                _dsAppUsers.AcceptChanges();

                _bsAppUsers.DataSource = _dsAppUsers;
                _bsAppUsers.DataMember = "AppUsers";
                // Binding must come after DataSource and DataMember are set, because each binding
                // resolves its column through _bsAppUsers.
                this.BindingForm();

                // Removing the handler before the programmatic activation keeps row activation
                // from running its handler logic during loading. Pairing -= with the += at the end
                // also keeps exactly one subscription across repeated GetData calls.
                gridAppUsers.AfterRowActivate -= new EventHandler(gridAppUsers_AfterRowActivate);
                gridAppUsers.Selected.Rows.Clear();
                gridAppUsers.ActiveRow = null;
                // With no rows the edit tool is disabled. A failure to reach the tool in either
                // branch is logged, and loading goes on.
                if (gridAppUsers.Rows.Count > 0)
                {
                    gridAppUsers.Rows[_rowPos].Activate();
                    gridAppUsers.Rows[_rowPos].Selected = true;
                    try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true; }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#EnabledTrue)", ex, "");
                    }
                }
                else
                {
                    try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false; }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#EnabledFalse)", ex, "");
                    }
                }
                gridAppUsers.Focus();
                gridAppUsers.AfterRowActivate += new EventHandler(gridAppUsers_AfterRowActivate);
                #endregion

                #region Print type
                
                List<RepOutputType> RepOutputTypeTmpList = new List<RepOutputType>();
                // Only these three output types are offered in the print combo.
                RepOutputTypeTmpList.Add(RepOutputType.print);
                RepOutputTypeTmpList.Add(RepOutputType.pdf);
                RepOutputTypeTmpList.Add(RepOutputType.html);

                this.cbPrintTypeOutput.DataSource = ReportTools.SetRepOutputType(RepOutputTypeTmpList);
                this.cbPrintTypeOutput.DisplayMember = "Description";
                this.cbPrintTypeOutput.ValueMember = "ID";
                // ReportOutPut is used as a position in the list returned by SetRepOutputType. On
                // the first load change_settings is still null, because the load handler creates
                // it after GetData, so position 1 is selected.
                this.cbPrintTypeOutput.SelectedIndex = change_settings != null ? change_settings.ReportOutPut : 1;
                #endregion
                #region hovedmenu 
                MainMenuStyle hovedmenu = new MainMenuStyle();
                System.Data.DataTable dtMainMenuStyle = new System.Data.DataTable();
                try
                {
                    // The menu-style and colour-theme combos follow the same enum-to-table pattern
                    // as roles. A failure is only logged.
                    dtMainMenuStyle = SystemEnums.EnumToDataTable(hovedmenu.GetType());
                CbMainMenuStyle.DataSource = dtMainMenuStyle;
                CbMainMenuStyle.DisplayMember = "Description";
                CbMainMenuStyle.ValueMember = "ID";
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#menustyle)", ex, "");

                }
                #endregion

                #region Colortheme
                ColorTheme Colortheme = new ColorTheme();
                System.Data.DataTable dtColorTheme = new System.Data.DataTable();
                try
                {
                    dtColorTheme = SystemEnums.EnumToDataTable(Colortheme.GetType());
                CbColorTheme.DataSource = dtColorTheme;
                CbColorTheme.DisplayMember = "Description";
                CbColorTheme.ValueMember = "ID";
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#ColorTheme)", ex, "");

                }
                #endregion
                #endregion

                // This point is reached only when nothing escaped above, so the wait form is
                // closed here after short delays.
                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        #endregion

        #region Binding information
        /// <summary>
        /// Clears earlier bindings on the grid and group boxes, then binds each editor to a column
        /// of _bsAppUsers. Clearing first matters because binding the same control property a
        /// second time throws. The columns Id, Loginname, Password, Name, UserRole, ActiveCompany,
        /// UseDebitCredit, InUse, LastAccess and UserTemplate must exist in the bound table.
        /// </summary>
        private void BindingForm()
        {
            DbFunctionsAll.ClearBindingInControl(this.gbAppUsers);
            DbFunctionsAll.ClearBindingInControl(this.gb_explorer_menu);
            DbFunctionsAll.ClearBindingInControl(this.GbFunctions);
            DbFunctionsAll.ClearBindingInControl(this.GbSearch);
            DbFunctionsAll.ClearBindingInControl(this.GbStartup);

            this.gridAppUsers.DataBindings.Clear();
            this.gridAppUsers.SetDataBinding(this._bsAppUsers, "");

            // ReadValue pushes the current row's value into the control immediately instead of
            // waiting for the binding manager.
            this.tbAppUsersId.DataBindings.Add("Text", this._bsAppUsers, "Id").ReadValue();
            this.tbAppUserLoginName.DataBindings.Add("Text", this._bsAppUsers, "Loginname").ReadValue();
            this.TbxAppUserPassword.DataBindings.Add("Text", this._bsAppUsers, "Password").ReadValue();
            this.tbAppUserName.DataBindings.Add("Text", this._bsAppUsers, "Name").ReadValue();
            this.cbUserRole.DataBindings.Add("Value", this._bsAppUsers, "UserRole").ReadValue();
            this.cbActiveCompany.DataBindings.Add("Value", this._bsAppUsers, "ActiveCompany").ReadValue();
            // The two checkbox bindings turn on formatting and write back to the row only when the
            // control validates. They are not read immediately with ReadValue.
            this.cbUseDebitKredit.DataBindings.Add("Checked", this._bsAppUsers, "UseDebitCredit", true, DataSourceUpdateMode.OnValidation);
            this.cbUserOnline.DataBindings.Add("Checked", this._bsAppUsers, "InUse", true, DataSourceUpdateMode.OnValidation);

            this.dtmLastChangeDate.DataBindings.Add("Value", this._bsAppUsers, "LastAccess").ReadValue();
            // The bound UserTemplate value is matched against the Id value member of the templates
            // combo.
            this.Cb_UserTemplates.DataBindings.Add("Value", this._bsAppUsers, "UserTemplate").ReadValue();
        }
        #endregion

        #region Explorer and account CheckBox

        #region Explorer all
        /// <summary>
        /// Sets cb_explorer_all from the menu list. Disabled items count as satisfied, and the box
        /// is checked only when every enabled item is checked. For example, 5 items with 2 disabled
        /// and 3 checked gives 5 == 3 + 2, so the box is checked; with one of those unchecked, 4 !=
        /// 5, so it is not. An empty list gives 0 == 0, so the box is checked.
        /// </summary>
        private void set_cb_explorer_all()
        {
            if (loading_checkboxex.Equals(false))
            {
                // The shared flag stops re-entry while the "all" box is being set, including any
                // handler that changing it triggers. It is also shared with set_cb_accounts_all.
                loading_checkboxex = true;

                int _true = 0;
                int _false = 0;
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem Item in lv_explorer_menu.Items)
                {
                    if (Item.Enabled.Equals(false)) { _false = _false + 1; }
                    else if (Item.CheckState == System.Windows.Forms.CheckState.Checked) { _true = _true + 1; }
                }
                //All
                if (lv_explorer_menu.Items.Count == _true + _false)
                {
                    cb_explorer_all.Checked = true; 
                }
                else if (_true == 0) { cb_explorer_all.Checked = false; }
                else
                {
                    cb_explorer_all.Checked = false;
                }

                loading_checkboxex = false;
            }
        }
        #endregion

        #region Account all
        /// <summary>
        /// Sets cb_accounts_all by counting checked items only, with no allowance for disabled
        /// ones. For example, 4 items with 4 checked gives a checked box, and 3 of 4 gives an
        /// unchecked one. An empty list counts as all checked.
        /// </summary>
        private void set_cb_accounts_all()
        {
            if (loading_checkboxex.Equals(false))
            {
                loading_checkboxex = true;
                int _true = 0;

                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem Items in lv_accounts.Items)
                {
                    if (Items.CheckState == System.Windows.Forms.CheckState.Checked) { _true = _true + 1; }
                }

                //All
                if (lv_accounts.Items.Count == _true) 
                {
                    cb_accounts_all.Checked = true;
                }
                else if (_true == 0) { cb_accounts_all.Checked = false; }
                else
                {
                    cb_accounts_all.Checked = false;
                }

                loading_checkboxex = false;
            }
        }
        #endregion
        #endregion

        #region RoleSettings
        /// <summary>
        /// Applies both the toolbar rights and the control visibility.
        /// </summary>
        private void RoleSettings()
        {
            RoleSettings(true, true);
        }

        /// <summary>
        /// Three tiers. The Master role, compared as the enum's integer in text form, gets every
        /// tool and control. A user whose login equals the login shown in the editor may edit but
        /// not add or delete, and does not see the role field. Everyone else gets no tools and none
        /// of these controls. Because the middle tier reads tbAppUserLoginName.Text, the result
        /// depends on which row is current when this runs. It also overrides the edit state that
        /// GetData set.
        /// </summary>
        private void RoleSettings(bool Menu, bool control)
        {
            if (GlobalVar._UserRole == ((int)Roles.Master).ToString())
            {
                if (Menu)
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                }
                if (control)
                {
                    BtnResetAllListlayout.Visible = true;
                    BtnAppUserNewPassword.Visible = true;
                    cbUserRole.Visible = true;
                    LblUserRole.Visible = true;
                }


            }
            else if (GlobalVar._CurrentUser == tbAppUserLoginName.Text)
            {
                if (Menu)
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                }
                if (control)
                {
                    BtnResetAllListlayout.Visible = true;
                    BtnAppUserNewPassword.Visible = true;
                    cbUserRole.Visible = false;
                    LblUserRole.Visible = false;
                }
            }
            else
            {
                if (Menu)
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                }
                if (control)
                {
                    BtnResetAllListlayout.Visible = false;
                    BtnAppUserNewPassword.Visible = false;
                    cbUserRole.Visible = false;
                    LblUserRole.Visible = false;
                }
            }
        }

        #endregion

        #region Click - New password

        /// <summary>
        /// Opens a modal dialog to change the password of the user shown in the id box. An empty or
        /// non-numeric id becomes 0 through TryParse and is passed on as is.
        /// </summary>
        private void BtnAppUserNewPassword_Click(object sender, EventArgs e)
        {
            int _AppUserId;
            int.TryParse(tbAppUsersId.Text, out _AppUserId);

            NewUserPassword newUserPassword = new NewUserPassword(_AppUserId);
            newUserPassword.Text = "Ændre adgangskode";
            newUserPassword.StartPosition = FormStartPosition.CenterParent;
            newUserPassword.ShowDialog();
        }
        #endregion

  
        /// <summary>
        /// Disposes the designer's component container, when one exists, before the base form's own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
