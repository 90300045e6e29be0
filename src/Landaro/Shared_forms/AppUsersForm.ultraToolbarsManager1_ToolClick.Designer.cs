using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    partial class AppUsersForm
    {
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            LblAppUserPassword.Visible = false;
            TbxAppUserPassword.Visible = false;

            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    ToolClick_Add();
                    break;

                case "edit":
                    ToolClick_Edit();
                    break;

                case "save":
                    #region

                    if (tbAppUserLoginName.Text.Length > 0 && tbAppUserLoginName.Text.Length <= 15)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        // save

                        System.Data.DataRow _rowView = ((System.Data.DataRowView)_bsAppUsers.Current).Row;
                        int _rowViewIndex = _dsAppUsers.Tables["AppUsers"].Rows.IndexOf(_rowView);
                        int _currentPosition = _bsAppUsers.Position;

                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsAppUsers, _dsAppUsers, "AppUsers", 1, true, "Id");

                        bool bAllowSave = true;
                        int UserID;
                        int.TryParse(tbAppUsersId.Text, out UserID);

                        #region check om landaro bruger er tilknyttet en medarbejder i regnskabet.

                        using (new Landaro.DAL.db_conn(this.Name))
                        {
                            int MedarbejderId = GlobalFunctionsFunc.GetMedarbejderId(UserID);
                            if (MedarbejderId == 0)
                            {
                                bAllowSave = false;

                                Prompt_select_employee pse = new Prompt_select_employee { EmployeeID = MedarbejderId };

                                pse.head_description = "Brugeren er ikke tilknyttet nogen medarbejder i dette regnskab" + Environment.NewLine;
                                var _result = pse.ShowDialog();

                                if (_result == System.Windows.Forms.DialogResult.OK)
                                {
                                    using (var data = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                                    {
                                        if (pse.cbx_auto_create_employee.CheckState == System.Windows.Forms.CheckState.Checked)
                                        {
                                            var _appuser = data.AppUsers.Where(w => w.Id == UserID).FirstOrDefault();
                                            if (_appuser != null)
                                            {
                                                var _e = new Medarbejder
                                                {
                                                    Company = GlobalVar.ActiveId,
                                                    Username = _appuser.Loginname,
                                                    Name = _appuser.Name,
                                                    IsActive = true,
                                                    user_id = _appuser.Id
                                                };

                                                data.Medarbejder.Add(_e);

                                                bAllowSave = true;
                                            }
                                        }
                                        else
                                        {
                                            int employee_id;
                                            int.TryParse(pse.cb_landaro_user.Value.ToString(), out employee_id);
                                            var _e = data.Medarbejder.Where(w => w.Id == employee_id).FirstOrDefault();
                                            if (_e != null)
                                            {
                                                _e.user_id = UserID;
                                                bAllowSave = true;
                                            }
                                        }

                                        data.SaveChanges();
                                    }
                                }
                                else if (_result == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    bAllowSave = false;
                                }
                                else
                                {
                                    bAllowSave = false;
                                }
                            }
                        }

                        #endregion check om landaro bruger er tilknyttet en medarbejder i regnskabet.


                        if (bAllowSave)
                        {
                            var user_id = change_settings.user_id;
                            change_settings = new user_settings(change_settings.user_id);

                            #region accounts

                            try
                            {
                                var accounts = new List<int>();

                                foreach (var account in lv_accounts.Items)
                                {
                                    if (account.CheckState == System.Windows.Forms.CheckState.Checked)
                                    {
                                        int _account_nr = 0;
                                        int.TryParse(account.Tag.ToString(), out _account_nr);
                                        if (_account_nr > 0)
                                        {
                                            accounts.Add(_account_nr);
                                        }
                                    }
                                }

                                change_settings.accounts = accounts;


                                var menu_items = new List<string>();

                                foreach (var menu_item in lv_explorer_menu.Items)
                                {
                                    if (menu_item.CheckState == System.Windows.Forms.CheckState.Checked &&
                                        menu_item.Tag != null && !string.IsNullOrEmpty(menu_item.Tag.ToString())
                                        )
                                    {
                                        menu_items.Add(menu_item.Tag.ToString());
                                    }
                                }

                                change_settings.explorer_menu = menu_items;

                                #endregion accounts
                                #region functions

                                change_settings.AllowDeleteSO = CbxDeleteSO.Checked;
                                change_settings.AllowBookSO = CbxBookSO.Checked;
                                change_settings.AllowDeletePO = CbxDeletePO.Checked;
                                change_settings.AllowBookPO = CbxBookPO.Checked;
                                change_settings.AllowDeleteWO = CbxDeleteWO.Checked;
                                change_settings.AllowBookWO = CbxBookWO.Checked;
                                change_settings.AllowArchiveWO = CbxArchiveWO.Checked;

                                #endregion functions
                                #region startup

                                change_settings.StartupFinanceJournal = CbStartupFinanceJournal.Checked;
                                change_settings.StartupAccountChart = CbStartupAccountChart.Checked;
                                change_settings.StartupSalesOrder = CbStartupSalesOrder.Checked;
                                change_settings.StartupSalesOrderBooked = CbStartupSalesOrderBooked.Checked;
                                change_settings.StartupCustomer = CbStartupCustomer.Checked;
                                change_settings.StartupPurchaseOrderBooked = CbStartupPurchaseOrderBooked.Checked;
                                change_settings.StartupPurchaseOrder = CbStartupPurchaseOrder.Checked;
                                change_settings.StartupCreditor = CbStartupCreditor.Checked;
                                change_settings.StartupInventoryJournal = CbStartupInventoryJournal.Checked;
                                change_settings.StartupProductList = CbStartupProductList.Checked;
                                change_settings.StartupWorkOrder = CbStartupWorkOrder.Checked;
                                change_settings.StartupWorkOrderArchive = CbStartupWorkOrderArchive.Checked;
                                change_settings.StartupEmployeeJournal = CbStartupEmployeeJournal.Checked;
                                change_settings.StartupCashRegister = CbStartupCashRegister.Checked;

                                #endregion startup
                                #region search

                                change_settings.SearchFinance = CbSearchFinance.Checked;
                                change_settings.SearchSale = CbSearchSale.Checked;
                                change_settings.SearchPurchase = CbSearchPurchase.Checked;
                                change_settings.SearchWorkOrder = CbSearchWorkOrder.Checked;
                                change_settings.SearchDocRecord = CbSearchDocRecord.Checked;

                                #endregion search
                                #region print

                                int _typeOutput;
                                int.TryParse(Convert.ToString(cbPrintTypeOutput.Value), out _typeOutput);
                                change_settings.ReportOutPut = _typeOutput;

                                int _typeStyle;
                                int.TryParse(Convert.ToString(CbMainMenuStyle.Value), out _typeStyle);
                                change_settings.MainMenuStyle = _typeStyle;

                                int _colorTheme;
                                int.TryParse(Convert.ToString(CbColorTheme.Value), out _colorTheme);
                                change_settings.ColorTheme = _colorTheme;

                                #endregion print
                                #region update user_settings

                                user_settings.save_settings(change_settings);

                                current_user.settings = GlobalVar._CurrentUserId;
                            }
                            catch (Exception e1)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#save change_settings)", e1, "");
                            }

                            try
                            {
                                #region update GlobalVar._CurrentMedarbejderId

                                if (gridAppUsers.ActiveRow.Cells["Id"].Value.ToString() == GlobalVar._CurrentUserId.ToString() &&
                                    gridAppUsers.ActiveRow.Cells["MedarbejderId"].Value.ToString() != ""
                                    )
                                {
                                    GlobalVar._CurrentMedarbejderId = int.Parse(gridAppUsers.ActiveRow.Cells["MedarbejderId"].Value.ToString());
                                }

                                #endregion update GlobalVar._CurrentMedarbejderId

                                if (gridAppUsers.ActiveRow.Cells["Id"].Value.ToString() == GlobalVar._CurrentUserId.ToString())
                                    GlobalVar.UseDebitCredit = (bool)gridAppUsers.ActiveRow.Cells["UseDebitCredit"].Value;
                                ultragrid.del_displaylayout("gridFinansLinje", "FinansKassekladde_2_0");
                            }
                            catch
                            {
                                GlobalVar._CurrentMedarbejderId = 0;
                            }

                            #endregion update user_settings
                            #region SetControl

                            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                            ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;

                            gridAppUsers.Enabled = true;
                            tcAppUsers.Tabs[0].Enabled = true;
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAppUsers, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbFunctions, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSearch, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbStartup, "");
                            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbLayout, "");

                            gb_accounts.Enabled = false;
                            gb_explorer_menu.Enabled = false;
                            GbFunctions.Enabled = false;
                            bu_landaro_parametre_user.Enabled = true;
                            GbStartup.Enabled = false;
                            GbSearch.Enabled = false;
                            GbLayout.Enabled = false;

                            #endregion SetControl

                            gridAppUsers.Refresh();

                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Loginnavn (skal bestå af mindst 1 tegn) og (må Max. være 15 tegn langt)!",
                              "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }

                    #endregion

                    break;

                case "cancel":
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsAppUsers, _dsAppUsers, "AppUsers", 1, true, "Id");

                    try
                    {
                        #region refresh ultraToolbarsManager

                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;

                        #endregion refresh ultraToolbarsManager
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                    }

                    //opdater poster om settings 
                    change_settings = new user_settings(change_settings.user_id);

                    lv_accounts_content();  //accounts
                    lv_explorer_menu_content(); //explorer menu

                    gridAppUsers.Enabled = true;
                    tcAppUsers.Tabs[0].Enabled = true;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAppUsers, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbFunctions, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSearch, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbStartup, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbLayout, "");

                    gb_accounts.Enabled = false;
                    gb_explorer_menu.Enabled = false;
                    GbFunctions.Enabled = false;
                    bu_landaro_parametre_user.Enabled = true;
                    GbStartup.Enabled = false;
                    GbSearch.Enabled = false;
                    GbLayout.Enabled = false;

                    SetStartUpSettings();

                    this.ValidatorAppUsers.Validate(false);
                    gridAppUsers.Refresh();
                    break;

                case "delete":
                    if (gridAppUsers.ActiveRow != null
                        && gridAppUsers.Selected.Rows.Count == 1
                        )
                    {
                        // delete
                        if (gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() != "ADMIN" &&
                            gridAppUsers.ActiveRow.Cells["InUse"].Value.ToString().ToLower() != "true"
                            )
                        {
                            // delete
                            var _answer = LandaroMessageBox.Show("Vil du slette ( " + gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() + " ) ?",
                                                " www.landaro.dk", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                                                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            if (_answer != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }

                            System.Data.DataRow _rowView = ((System.Data.DataRowView)_bsAppUsers.Current).Row;
                            int _rowViewIndex = _dsAppUsers.Tables["AppUsers"].Rows.IndexOf(_rowView);
                            int answer = ToolLib.DbFunctionsAll.DoDelete(_dsAppUsers.Tables["AppUsers"], _rowViewIndex, "Id");

                            if (answer == 1)
                            {
                                int i = gridAppUsers.ActiveRow.Index - 1;
                                Infragistics.Win.UltraWinGrid.RowsCollection _rows = gridAppUsers.ActiveRow.ParentCollection;
                                _dsAppUsers.Tables["AppUsers"].Rows[_rowViewIndex].Delete();

                                if (i >= 0)
                                {
                                    _rows[i].Activate();
                                    _rows[i].Selected = true;
                                }
                                _dsAppUsers.AcceptChanges();
                            }
                        }
                        else
                        {
                            //slet ikke
                            LandaroMessageBox.Show(gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() +
                                " Kan ikke slettes!\n\nADMIN Bruger kan aldrig slettes eller omdøbes!\n" +

                                gridAppUsers.ActiveRow.Cells["Loginname"].Value.ToString() + " er online nu?",
                                      "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    break;

                case "refresh":
                    #region AppUsers

                    try
                    {
                        int _rowIndex = -1;

                        // Get a new UltraGridLayout instance
                        Infragistics.Win.UltraWinGrid.UltraGridLayout ultraGridLayout = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                        bool _hasSortedColumn = false;

                        // copy current grid layout
                        if (gridAppUsers.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            ultraGridLayout.CopyFrom(gridAppUsers.DisplayLayout);
                            _hasSortedColumn = true;
                        }

                        try { _rowIndex = gridAppUsers.ActiveRow.Index; }
                        catch (Exception e1)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs ultraToolbarsManager1_ToolClick (#refresh)", e1, "");
                        }

                        GetData(_rowIndex > -1 ? _rowIndex : 0);

                        if (_hasSortedColumn)
                        {
                            // iterate through columns in grid layout
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn layoutcolumn in ultraGridLayout.Bands[0].SortedColumns)
                            {
                                // apply sort based on gridcolumns collection of layout
                                gridAppUsers.DisplayLayout.Bands[0].SortedColumns.Add(layoutcolumn.Key,
                                    layoutcolumn.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending,
                                    layoutcolumn.IsGroupByColumn);
                            }

                            if (_rowIndex > -1)
                            {
                                gridAppUsers.Rows[_rowIndex].Activate();
                                gridAppUsers.Rows[_rowIndex].Selected = true;
                            }
                        }

                        gridAppUsers.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                    }
                    catch (Exception ex)
                    {
                        LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                    }

                    #endregion AppUsers
                    break;

                case "exitform":
                    this.Close();
                    break;

                case "template":
                    var _t = new UserTemplates { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };

                    _t.ShowDialog();

                    break;
            }
        }

        private void ToolClick_Add()
        {
            System.Data.DataRow _rowView = _dsAppUsers.Tables["AppUsers"].NewRow();
            _rowView["Loginname"] = "";
            _rowView["Password"] = "";
            _rowView["Name"] = "";
            _rowView["InUse"] = false;
            _rowView["UserRole"] = 2;
            _rowView["DefaultPrinter"] = "";
            _rowView["AutoPrinter"] = "";
            _rowView["RunActionsThisUser"] = 0;
            _rowView["ActiveCompany"] = 1;
            _rowView["LastAccess"] = DateTime.Now;
            _rowView["UseDebitCredit"] = true;
            _rowView["UseOldForm"] = false;
            _rowView["MedarbejderId"] = System.DBNull.Value;
            _dsAppUsers.Tables["AppUsers"].Rows.Add(_rowView);
            gridAppUsers.Rows[gridAppUsers.Rows.Count - 1].Activate();
            gridAppUsers.Rows[gridAppUsers.Rows.Count - 1].Selected = true;
            gridAppUsers.Refresh();

            CbxDeleteSO.CheckState = System.Windows.Forms.CheckState.Checked;
            CbxBookSO.CheckState = System.Windows.Forms.CheckState.Checked;
            CbxDeletePO.CheckState = System.Windows.Forms.CheckState.Checked;
            CbxBookPO.CheckState = System.Windows.Forms.CheckState.Checked;
            CbxDeleteWO.CheckState = System.Windows.Forms.CheckState.Checked;
            CbxBookWO.CheckState = System.Windows.Forms.CheckState.Checked;
            CbxArchiveWO.CheckState = System.Windows.Forms.CheckState.Checked;

            //tab1 is the active tab
            if (tcAppUsers.SelectedTab.Index != 1)
            {
                tcAppUsers.SelectedTab = tcAppUsers.Tabs[1];
                tcAppUsers.ActiveTab = tcAppUsers.Tabs[1];
            }

            try
            {
                #region SetEnabled

                ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;

                #endregion SetEnabled
            }
            catch { }

            LblAppUserPassword.Visible = true;
            TbxAppUserPassword.Visible = true;
            BtnResetAllListlayout.Visible = false;
            BtnAppUserNewPassword.Visible = false;

            gridAppUsers.Enabled = false;
            tcAppUsers.Tabs[0].Enabled = false;
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbAppUsers, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbFunctions, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSearch, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbStartup, "enable");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbLayout, "enable");

            if (GlobalVar._CurrentUserRole == 0)
            {
                gb_accounts.Enabled = true;
                gb_explorer_menu.Enabled = true;
                GbFunctions.Enabled = true;
            }
            GbLayout.Enabled = true;
            GbStartup.Enabled = true;
            GbSearch.Enabled = true;
            bu_landaro_parametre_user.Enabled = false;

            tbAppUsersId.ReadOnly = true;
            tbAppUserLoginName.Focus();
            tbAppUserLoginName.Select(0, 0);
        }
    }
}
