/*
 * Builds the form's controls: a three-tab control holding a user grid, a profile page of mostly
 * read-only or disabled editors, and account and menu checklists.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using System.Globalization;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Shared_forms
{
    public partial class AppUsersForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended and BeginInit is called on each control before any property is set,
        /// then reversed at the end, so settings take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppUsersForm));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridAppUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbSearch = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbSearchDocRecord = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbSearchWorkOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbSearchPurchase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbSearchSale = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbSearchFinance = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gbAppUsers = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnAppUserNewPassword = new Infragistics.Win.Misc.UltraButton();
            this.BtnResetAllListlayout = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPrintTypeOutput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bu_landaro_parametre_user = new Infragistics.Win.Misc.UltraButton();
            this.label12 = new System.Windows.Forms.Label();
            this.tbAppUsersId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAppUserLoginName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxAppUserPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbUserOnline = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtmLastChangeDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbActiveCompany = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbUserRole = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.LblUserRole = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LblAppUserPassword = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbUseDebitKredit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbAppUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbStartup = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbStartupCashRegister = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.CbStartupPurchaseOrderBooked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupSalesOrderBooked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupWorkOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.CbStartupCustomer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupProductList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupInventoryJournal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label13 = new System.Windows.Forms.Label();
            this.CbStartupCreditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupPurchaseOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CbStartupAccountChart = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupFinanceJournal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.CbStartupSalesOrder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupWorkOrderArchive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbStartupEmployeeJournal = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.GbLayout = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbColorTheme = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.CbMainMenuStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.GbFunctions = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxArchiveWO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxBookWO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxDeleteWO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.LblWO = new System.Windows.Forms.Label();
            this.CbxBookPO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxDeletePO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.LblPO = new System.Windows.Forms.Label();
            this.CbxBookSO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxDeleteSO = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.LblSO = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_explorer_menu = new Infragistics.Win.Misc.UltraGroupBox();
            this.Btn_UserTemplates = new Infragistics.Win.Misc.UltraButton();
            this.Cb_UserTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lv_explorer_menu = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_explorer_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gb_accounts = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_accounts = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_accounts_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.AppUsers_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcAppUsers = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._AppUsers_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._AppUsers_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AppUsers_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._AppUsers_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ValidatorAppUsers = new Infragistics.Win.Misc.UltraValidator(this.components);
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAppUsers)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbSearch)).BeginInit();
            this.GbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchDocRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchFinance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAppUsers)).BeginInit();
            this.gbAppUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUsersId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUserLoginName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAppUserPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmLastChangeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActiveCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserRole)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDebitKredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbStartup)).BeginInit();
            this.GbStartup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupCashRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupPurchaseOrderBooked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupSalesOrderBooked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupWorkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupProductList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupInventoryJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupCreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupPurchaseOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupAccountChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupFinanceJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupSalesOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupWorkOrderArchive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupEmployeeJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbLayout)).BeginInit();
            this.GbLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbColorTheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMainMenuStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbFunctions)).BeginInit();
            this.GbFunctions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxArchiveWO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBookWO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDeleteWO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBookPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDeletePO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBookSO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDeleteSO)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_explorer_menu)).BeginInit();
            this.gb_explorer_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_UserTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lv_explorer_menu)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_explorer_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_accounts)).BeginInit();
            this.gb_accounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_accounts)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_accounts_all)).BeginInit();
            this.AppUsers_Fill_Panel.ClientArea.SuspendLayout();
            this.AppUsers_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcAppUsers)).BeginInit();
            this.tcAppUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatorAppUsers)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridAppUsers);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(886, 638);
            // 
            // gridAppUsers
            // 
            this.gridAppUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridAppUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAppUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridAppUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridAppUsers.DisplayLayout.GroupByBox.Hidden = true;
            this.gridAppUsers.DisplayLayout.MaxColScrollRegions = 1;
            this.gridAppUsers.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridAppUsers.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridAppUsers.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridAppUsers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridAppUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridAppUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridAppUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridAppUsers.DisplayLayout.Override.CellPadding = 0;
            this.gridAppUsers.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.gridAppUsers.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridAppUsers.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridAppUsers.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridAppUsers.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridAppUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridAppUsers.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridAppUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAppUsers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridAppUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridAppUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridAppUsers.DisplayLayout.UseFixedHeaders = true;
            this.gridAppUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAppUsers.Location = new System.Drawing.Point(0, 0);
            this.gridAppUsers.Name = "gridAppUsers";
            this.gridAppUsers.Size = new System.Drawing.Size(886, 638);
            this.gridAppUsers.TabIndex = 7;
            this.gridAppUsers.Text = "ultraGrid1";
            this.gridAppUsers.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAppUsers_InitializeLayout);
            this.gridAppUsers.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAppUsers_InitializeRow);
            this.gridAppUsers.AfterRowActivate += new System.EventHandler(this.gridAppUsers_AfterRowActivate);
            this.gridAppUsers.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridAppUsers_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.GbSearch);
            this.ultraTabPageControl4.Controls.Add(this.gbAppUsers);
            this.ultraTabPageControl4.Controls.Add(this.GbStartup);
            this.ultraTabPageControl4.Controls.Add(this.GbLayout);
            this.ultraTabPageControl4.Controls.Add(this.GbFunctions);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(886, 638);
            // 
            // GbSearch
            // 
            this.GbSearch.ContentPadding.Bottom = 3;
            this.GbSearch.ContentPadding.Left = 3;
            this.GbSearch.ContentPadding.Right = 3;
            this.GbSearch.ContentPadding.Top = 3;
            this.GbSearch.Controls.Add(this.CbSearchDocRecord);
            this.GbSearch.Controls.Add(this.CbSearchWorkOrder);
            this.GbSearch.Controls.Add(this.CbSearchPurchase);
            this.GbSearch.Controls.Add(this.CbSearchSale);
            this.GbSearch.Controls.Add(this.CbSearchFinance);
            this.GbSearch.Enabled = false;
            this.GbSearch.Location = new System.Drawing.Point(480, 239);
            this.GbSearch.Name = "GbSearch";
            this.GbSearch.Size = new System.Drawing.Size(190, 196);
            this.GbSearch.TabIndex = 709;
            this.GbSearch.Text = "Søgning";
            // 
            // CbSearchDocRecord
            // 
            this.CbSearchDocRecord.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbSearchDocRecord.Location = new System.Drawing.Point(18, 109);
            this.CbSearchDocRecord.Name = "CbSearchDocRecord";
            this.CbSearchDocRecord.Size = new System.Drawing.Size(135, 15);
            this.CbSearchDocRecord.TabIndex = 50;
            this.CbSearchDocRecord.Text = "Dokument historik";
            // 
            // CbSearchWorkOrder
            // 
            this.CbSearchWorkOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbSearchWorkOrder.Location = new System.Drawing.Point(18, 88);
            this.CbSearchWorkOrder.Name = "CbSearchWorkOrder";
            this.CbSearchWorkOrder.Size = new System.Drawing.Size(135, 15);
            this.CbSearchWorkOrder.TabIndex = 40;
            this.CbSearchWorkOrder.Text = "Arbejdsordre";
            // 
            // CbSearchPurchase
            // 
            this.CbSearchPurchase.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbSearchPurchase.Location = new System.Drawing.Point(18, 67);
            this.CbSearchPurchase.Name = "CbSearchPurchase";
            this.CbSearchPurchase.Size = new System.Drawing.Size(135, 15);
            this.CbSearchPurchase.TabIndex = 30;
            this.CbSearchPurchase.Text = "Køb";
            // 
            // CbSearchSale
            // 
            this.CbSearchSale.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbSearchSale.Location = new System.Drawing.Point(18, 46);
            this.CbSearchSale.Name = "CbSearchSale";
            this.CbSearchSale.Size = new System.Drawing.Size(135, 15);
            this.CbSearchSale.TabIndex = 20;
            this.CbSearchSale.Text = "Salg";
            // 
            // CbSearchFinance
            // 
            this.CbSearchFinance.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbSearchFinance.Location = new System.Drawing.Point(18, 25);
            this.CbSearchFinance.Name = "CbSearchFinance";
            this.CbSearchFinance.Size = new System.Drawing.Size(135, 15);
            this.CbSearchFinance.TabIndex = 10;
            this.CbSearchFinance.Text = "Finans";
            // 
            // gbAppUsers
            // 
            this.gbAppUsers.Controls.Add(this.BtnAppUserNewPassword);
            this.gbAppUsers.Controls.Add(this.BtnResetAllListlayout);
            this.gbAppUsers.Controls.Add(this.ultraLabel1);
            this.gbAppUsers.Controls.Add(this.cbPrintTypeOutput);
            this.gbAppUsers.Controls.Add(this.bu_landaro_parametre_user);
            this.gbAppUsers.Controls.Add(this.label12);
            this.gbAppUsers.Controls.Add(this.tbAppUsersId);
            this.gbAppUsers.Controls.Add(this.tbAppUserLoginName);
            this.gbAppUsers.Controls.Add(this.TbxAppUserPassword);
            this.gbAppUsers.Controls.Add(this.cbUserOnline);
            this.gbAppUsers.Controls.Add(this.label8);
            this.gbAppUsers.Controls.Add(this.label7);
            this.gbAppUsers.Controls.Add(this.label5);
            this.gbAppUsers.Controls.Add(this.dtmLastChangeDate);
            this.gbAppUsers.Controls.Add(this.cbActiveCompany);
            this.gbAppUsers.Controls.Add(this.cbUserRole);
            this.gbAppUsers.Controls.Add(this.LblUserRole);
            this.gbAppUsers.Controls.Add(this.label3);
            this.gbAppUsers.Controls.Add(this.LblAppUserPassword);
            this.gbAppUsers.Controls.Add(this.label9);
            this.gbAppUsers.Controls.Add(this.label11);
            this.gbAppUsers.Controls.Add(this.cbUseDebitKredit);
            this.gbAppUsers.Controls.Add(this.tbAppUserName);
            this.gbAppUsers.Location = new System.Drawing.Point(0, 0);
            this.gbAppUsers.Name = "gbAppUsers";
            this.gbAppUsers.Size = new System.Drawing.Size(474, 363);
            this.gbAppUsers.TabIndex = 558;
            this.gbAppUsers.Text = "Profil";
            // 
            // BtnAppUserNewPassword
            // 
            appearance1.StyleResourceName = "btn_blue_120_40";
            this.BtnAppUserNewPassword.Appearance = appearance1;
            this.BtnAppUserNewPassword.Enabled = false;
            this.BtnAppUserNewPassword.Location = new System.Drawing.Point(263, 305);
            this.BtnAppUserNewPassword.Name = "BtnAppUserNewPassword";
            this.BtnAppUserNewPassword.Padding = new System.Drawing.Size(3, 0);
            this.BtnAppUserNewPassword.ShowOutline = false;
            this.BtnAppUserNewPassword.Size = new System.Drawing.Size(180, 40);
            this.BtnAppUserNewPassword.TabIndex = 120;
            this.BtnAppUserNewPassword.Text = "Ændre adgangskode";
            this.BtnAppUserNewPassword.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnAppUserNewPassword.Visible = false;
            this.BtnAppUserNewPassword.Click += new System.EventHandler(this.BtnAppUserNewPassword_Click);
            // 
            // BtnResetAllListlayout
            // 
            appearance2.StyleResourceName = "btn_blue_120_40";
            this.BtnResetAllListlayout.Appearance = appearance2;
            this.BtnResetAllListlayout.Enabled = false;
            this.BtnResetAllListlayout.Location = new System.Drawing.Point(20, 305);
            this.BtnResetAllListlayout.Name = "BtnResetAllListlayout";
            this.BtnResetAllListlayout.Padding = new System.Drawing.Size(3, 0);
            this.BtnResetAllListlayout.ShowOutline = false;
            this.BtnResetAllListlayout.Size = new System.Drawing.Size(180, 40);
            this.BtnResetAllListlayout.TabIndex = 110;
            this.BtnResetAllListlayout.Text = "Nulstil alle liste layout";
            this.BtnResetAllListlayout.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnResetAllListlayout.Click += new System.EventHandler(this.BtnResetAllListlayout_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(10, 236);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel1.TabIndex = 5024;
            this.ultraLabel1.Text = "Standard output for rapporter";
            // 
            // cbPrintTypeOutput
            // 
            this.cbPrintTypeOutput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Alt";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Følgeseddel";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Lever nu";
            this.cbPrintTypeOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.cbPrintTypeOutput.LimitToList = true;
            this.cbPrintTypeOutput.Location = new System.Drawing.Point(176, 233);
            this.cbPrintTypeOutput.Name = "cbPrintTypeOutput";
            this.cbPrintTypeOutput.ReadOnly = true;
            this.cbPrintTypeOutput.Size = new System.Drawing.Size(267, 21);
            this.cbPrintTypeOutput.SyncWithCurrencyManager = true;
            this.cbPrintTypeOutput.TabIndex = 90;
            // 
            // bu_landaro_parametre_user
            // 
            appearance3.StyleResourceName = "btn_blue_120_40";
            this.bu_landaro_parametre_user.Appearance = appearance3;
            this.bu_landaro_parametre_user.Enabled = false;
            this.bu_landaro_parametre_user.Location = new System.Drawing.Point(263, 109);
            this.bu_landaro_parametre_user.Name = "bu_landaro_parametre_user";
            this.bu_landaro_parametre_user.Padding = new System.Drawing.Size(3, 0);
            this.bu_landaro_parametre_user.ShowOutline = false;
            this.bu_landaro_parametre_user.Size = new System.Drawing.Size(180, 40);
            this.bu_landaro_parametre_user.TabIndex = 120;
            this.bu_landaro_parametre_user.Text = "Landaro bruger opsætning";
            this.bu_landaro_parametre_user.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.bu_landaro_parametre_user.Visible = false;
            this.bu_landaro_parametre_user.Click += new System.EventHandler(this.bu_landaro_parametre_user_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(318, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 74;
            this.label12.Text = "BrugerId:";
            // 
            // tbAppUsersId
            // 
            this.tbAppUsersId.Location = new System.Drawing.Point(374, 28);
            this.tbAppUsersId.Name = "tbAppUsersId";
            this.tbAppUsersId.ReadOnly = true;
            this.tbAppUsersId.Size = new System.Drawing.Size(69, 21);
            this.tbAppUsersId.TabIndex = 20;
            this.tbAppUsersId.TabStop = false;
            // 
            // tbAppUserLoginName
            // 
            this.tbAppUserLoginName.Location = new System.Drawing.Point(176, 28);
            this.tbAppUserLoginName.MaxLength = 15;
            this.tbAppUserLoginName.Name = "tbAppUserLoginName";
            this.tbAppUserLoginName.ReadOnly = true;
            this.tbAppUserLoginName.Size = new System.Drawing.Size(131, 21);
            this.tbAppUserLoginName.TabIndex = 10;
            // 
            // TbxAppUserPassword
            // 
            this.TbxAppUserPassword.Location = new System.Drawing.Point(176, 260);
            this.TbxAppUserPassword.MaxLength = 15;
            this.TbxAppUserPassword.Name = "TbxAppUserPassword";
            this.TbxAppUserPassword.ReadOnly = true;
            this.TbxAppUserPassword.Size = new System.Drawing.Size(131, 21);
            this.TbxAppUserPassword.TabIndex = 100;
            this.TbxAppUserPassword.Visible = false;
            // 
            // cbUserOnline
            // 
            appearance4.TextVAlignAsString = "Bottom";
            this.cbUserOnline.Appearance = appearance4;
            this.cbUserOnline.AutoSize = true;
            this.cbUserOnline.Enabled = false;
            this.cbUserOnline.Location = new System.Drawing.Point(176, 184);
            this.cbUserOnline.Name = "cbUserOnline";
            this.cbUserOnline.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbUserOnline.Size = new System.Drawing.Size(14, 13);
            this.cbUserOnline.TabIndex = 70;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 13);
            this.label8.TabIndex = 67;
            this.label8.Text = "Debit/Kredit Kassekladde";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "Online nu:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "Logget på sidste gang:";
            // 
            // dtmLastChangeDate
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.dtmLastChangeDate.Appearance = appearance5;
            this.dtmLastChangeDate.BackColor = System.Drawing.Color.White;
            this.dtmLastChangeDate.DateTime = new System.DateTime(2016, 8, 4, 0, 0, 0, 0);
            this.dtmLastChangeDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dtmLastChangeDate.FormatProvider = new System.Globalization.CultureInfo("da-DK");
            this.dtmLastChangeDate.FormatString = "dd-MM-yyyy HH:mm:ss";
            this.dtmLastChangeDate.Location = new System.Drawing.Point(176, 157);
            this.dtmLastChangeDate.Name = "dtmLastChangeDate";
            this.dtmLastChangeDate.ReadOnly = true;
            this.dtmLastChangeDate.Size = new System.Drawing.Size(192, 21);
            this.dtmLastChangeDate.TabIndex = 60;
            this.dtmLastChangeDate.Value = new System.DateTime(2016, 8, 4, 0, 0, 0, 0);
            // 
            // cbActiveCompany
            // 
            this.cbActiveCompany.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbActiveCompany.Location = new System.Drawing.Point(176, 82);
            this.cbActiveCompany.Name = "cbActiveCompany";
            this.cbActiveCompany.ReadOnly = true;
            this.cbActiveCompany.Size = new System.Drawing.Size(267, 21);
            this.cbActiveCompany.TabIndex = 40;
            // 
            // cbUserRole
            // 
            this.cbUserRole.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbUserRole.Location = new System.Drawing.Point(176, 206);
            this.cbUserRole.Name = "cbUserRole";
            this.cbUserRole.ReadOnly = true;
            this.cbUserRole.Size = new System.Drawing.Size(267, 21);
            this.cbUserRole.TabIndex = 80;
            // 
            // LblUserRole
            // 
            this.LblUserRole.AutoSize = true;
            this.LblUserRole.Location = new System.Drawing.Point(10, 210);
            this.LblUserRole.Name = "LblUserRole";
            this.LblUserRole.Size = new System.Drawing.Size(61, 13);
            this.LblUserRole.TabIndex = 59;
            this.LblUserRole.Text = "Brugertype:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Fulde navn";
            // 
            // LblAppUserPassword
            // 
            this.LblAppUserPassword.AutoSize = true;
            this.LblAppUserPassword.Location = new System.Drawing.Point(10, 264);
            this.LblAppUserPassword.Name = "LblAppUserPassword";
            this.LblAppUserPassword.Size = new System.Drawing.Size(150, 13);
            this.LblAppUserPassword.TabIndex = 57;
            this.LblAppUserPassword.Text = "Adgangskode (Max. 15 tegn) :";
            this.LblAppUserPassword.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 86);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 56;
            this.label9.Text = "Regnskabsvalg:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(137, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Loginnavn ( Max. 15 tegn ):";
            // 
            // cbUseDebitKredit
            // 
            appearance6.TextVAlignAsString = "Bottom";
            this.cbUseDebitKredit.Appearance = appearance6;
            this.cbUseDebitKredit.AutoSize = true;
            this.cbUseDebitKredit.Enabled = false;
            this.cbUseDebitKredit.Location = new System.Drawing.Point(176, 124);
            this.cbUseDebitKredit.Name = "cbUseDebitKredit";
            this.cbUseDebitKredit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbUseDebitKredit.Size = new System.Drawing.Size(14, 13);
            this.cbUseDebitKredit.TabIndex = 50;
            // 
            // tbAppUserName
            // 
            this.tbAppUserName.Location = new System.Drawing.Point(176, 55);
            this.tbAppUserName.Name = "tbAppUserName";
            this.tbAppUserName.ReadOnly = true;
            this.tbAppUserName.Size = new System.Drawing.Size(267, 21);
            this.tbAppUserName.TabIndex = 30;
            // 
            // GbStartup
            // 
            this.GbStartup.ContentPadding.Bottom = 3;
            this.GbStartup.ContentPadding.Left = 3;
            this.GbStartup.ContentPadding.Right = 3;
            this.GbStartup.ContentPadding.Top = 3;
            this.GbStartup.Controls.Add(this.CbStartupCashRegister);
            this.GbStartup.Controls.Add(this.label17);
            this.GbStartup.Controls.Add(this.CbStartupPurchaseOrderBooked);
            this.GbStartup.Controls.Add(this.CbStartupSalesOrderBooked);
            this.GbStartup.Controls.Add(this.CbStartupWorkOrder);
            this.GbStartup.Controls.Add(this.label14);
            this.GbStartup.Controls.Add(this.CbStartupCustomer);
            this.GbStartup.Controls.Add(this.CbStartupProductList);
            this.GbStartup.Controls.Add(this.CbStartupInventoryJournal);
            this.GbStartup.Controls.Add(this.label13);
            this.GbStartup.Controls.Add(this.CbStartupCreditor);
            this.GbStartup.Controls.Add(this.CbStartupPurchaseOrder);
            this.GbStartup.Controls.Add(this.label2);
            this.GbStartup.Controls.Add(this.label4);
            this.GbStartup.Controls.Add(this.CbStartupAccountChart);
            this.GbStartup.Controls.Add(this.CbStartupFinanceJournal);
            this.GbStartup.Controls.Add(this.label6);
            this.GbStartup.Controls.Add(this.CbStartupSalesOrder);
            this.GbStartup.Controls.Add(this.CbStartupWorkOrderArchive);
            this.GbStartup.Controls.Add(this.CbStartupEmployeeJournal);
            this.GbStartup.Enabled = false;
            this.GbStartup.Location = new System.Drawing.Point(676, 0);
            this.GbStartup.Name = "GbStartup";
            this.GbStartup.Size = new System.Drawing.Size(190, 435);
            this.GbStartup.TabIndex = 709;
            this.GbStartup.Text = "Opstart";
            // 
            // CbStartupCashRegister
            // 
            this.CbStartupCashRegister.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupCashRegister.Location = new System.Drawing.Point(18, 400);
            this.CbStartupCashRegister.Name = "CbStartupCashRegister";
            this.CbStartupCashRegister.Size = new System.Drawing.Size(135, 15);
            this.CbStartupCashRegister.TabIndex = 140;
            this.CbStartupCashRegister.Text = "Kasse";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(18, 385);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(40, 13);
            this.label17.TabIndex = 725;
            this.label17.Text = "Dallelix:";
            // 
            // CbStartupPurchaseOrderBooked
            // 
            this.CbStartupPurchaseOrderBooked.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupPurchaseOrderBooked.Location = new System.Drawing.Point(18, 200);
            this.CbStartupPurchaseOrderBooked.Name = "CbStartupPurchaseOrderBooked";
            this.CbStartupPurchaseOrderBooked.Size = new System.Drawing.Size(135, 15);
            this.CbStartupPurchaseOrderBooked.TabIndex = 70;
            this.CbStartupPurchaseOrderBooked.Text = "Bogførte købsordre";
            // 
            // CbStartupSalesOrderBooked
            // 
            this.CbStartupSalesOrderBooked.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupSalesOrderBooked.Location = new System.Drawing.Point(18, 120);
            this.CbStartupSalesOrderBooked.Name = "CbStartupSalesOrderBooked";
            this.CbStartupSalesOrderBooked.Size = new System.Drawing.Size(135, 15);
            this.CbStartupSalesOrderBooked.TabIndex = 40;
            this.CbStartupSalesOrderBooked.Text = "Bogførte salgsordre";
            // 
            // CbStartupWorkOrder
            // 
            this.CbStartupWorkOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupWorkOrder.Location = new System.Drawing.Point(18, 320);
            this.CbStartupWorkOrder.Name = "CbStartupWorkOrder";
            this.CbStartupWorkOrder.Size = new System.Drawing.Size(135, 15);
            this.CbStartupWorkOrder.TabIndex = 110;
            this.CbStartupWorkOrder.Text = "Arbejdsordre";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(18, 305);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.TabIndex = 720;
            this.label14.Text = "Arbejdsordre:";
            // 
            // CbStartupCustomer
            // 
            this.CbStartupCustomer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupCustomer.Location = new System.Drawing.Point(18, 140);
            this.CbStartupCustomer.Name = "CbStartupCustomer";
            this.CbStartupCustomer.Size = new System.Drawing.Size(135, 15);
            this.CbStartupCustomer.TabIndex = 50;
            this.CbStartupCustomer.Text = "Debitor";
            // 
            // CbStartupProductList
            // 
            this.CbStartupProductList.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupProductList.Location = new System.Drawing.Point(18, 280);
            this.CbStartupProductList.Name = "CbStartupProductList";
            this.CbStartupProductList.Size = new System.Drawing.Size(135, 15);
            this.CbStartupProductList.TabIndex = 100;
            this.CbStartupProductList.Text = "Produktkartotek";
            // 
            // CbStartupInventoryJournal
            // 
            this.CbStartupInventoryJournal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupInventoryJournal.Location = new System.Drawing.Point(18, 260);
            this.CbStartupInventoryJournal.Name = "CbStartupInventoryJournal";
            this.CbStartupInventoryJournal.Size = new System.Drawing.Size(135, 15);
            this.CbStartupInventoryJournal.TabIndex = 90;
            this.CbStartupInventoryJournal.Text = "Lagerkladde";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(18, 245);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 13);
            this.label13.TabIndex = 713;
            this.label13.Text = "Lager:";
            // 
            // CbStartupCreditor
            // 
            this.CbStartupCreditor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupCreditor.Location = new System.Drawing.Point(18, 220);
            this.CbStartupCreditor.Name = "CbStartupCreditor";
            this.CbStartupCreditor.Size = new System.Drawing.Size(135, 15);
            this.CbStartupCreditor.TabIndex = 80;
            this.CbStartupCreditor.Text = "Kreditor";
            // 
            // CbStartupPurchaseOrder
            // 
            this.CbStartupPurchaseOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupPurchaseOrder.Location = new System.Drawing.Point(18, 180);
            this.CbStartupPurchaseOrder.Name = "CbStartupPurchaseOrder";
            this.CbStartupPurchaseOrder.Size = new System.Drawing.Size(135, 15);
            this.CbStartupPurchaseOrder.TabIndex = 60;
            this.CbStartupPurchaseOrder.Text = "Købsordre";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(18, 165);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 706;
            this.label2.Text = "Køb:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(18, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 703;
            this.label4.Text = "Salg:";
            // 
            // CbStartupAccountChart
            // 
            this.CbStartupAccountChart.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupAccountChart.Location = new System.Drawing.Point(18, 60);
            this.CbStartupAccountChart.Name = "CbStartupAccountChart";
            this.CbStartupAccountChart.Size = new System.Drawing.Size(135, 15);
            this.CbStartupAccountChart.TabIndex = 20;
            this.CbStartupAccountChart.Text = "Kontoplan";
            // 
            // CbStartupFinanceJournal
            // 
            this.CbStartupFinanceJournal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupFinanceJournal.Location = new System.Drawing.Point(18, 40);
            this.CbStartupFinanceJournal.Name = "CbStartupFinanceJournal";
            this.CbStartupFinanceJournal.Size = new System.Drawing.Size(135, 15);
            this.CbStartupFinanceJournal.TabIndex = 10;
            this.CbStartupFinanceJournal.Text = "Kassekladde";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(18, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 700;
            this.label6.Text = "Finans:";
            // 
            // CbStartupSalesOrder
            // 
            this.CbStartupSalesOrder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupSalesOrder.Location = new System.Drawing.Point(18, 100);
            this.CbStartupSalesOrder.Name = "CbStartupSalesOrder";
            this.CbStartupSalesOrder.Size = new System.Drawing.Size(135, 15);
            this.CbStartupSalesOrder.TabIndex = 30;
            this.CbStartupSalesOrder.Text = "Salgsordre";
            // 
            // CbStartupWorkOrderArchive
            // 
            this.CbStartupWorkOrderArchive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupWorkOrderArchive.Location = new System.Drawing.Point(18, 340);
            this.CbStartupWorkOrderArchive.Name = "CbStartupWorkOrderArchive";
            this.CbStartupWorkOrderArchive.Size = new System.Drawing.Size(135, 15);
            this.CbStartupWorkOrderArchive.TabIndex = 120;
            this.CbStartupWorkOrderArchive.Text = "Arbejdsordre arkiv";
            // 
            // CbStartupEmployeeJournal
            // 
            this.CbStartupEmployeeJournal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbStartupEmployeeJournal.Location = new System.Drawing.Point(18, 360);
            this.CbStartupEmployeeJournal.Name = "CbStartupEmployeeJournal";
            this.CbStartupEmployeeJournal.Size = new System.Drawing.Size(135, 15);
            this.CbStartupEmployeeJournal.TabIndex = 130;
            this.CbStartupEmployeeJournal.Text = "Medarbejderkladde";
            // 
            // GbLayout
            // 
            this.GbLayout.ContentPadding.Bottom = 3;
            this.GbLayout.ContentPadding.Left = 3;
            this.GbLayout.ContentPadding.Right = 3;
            this.GbLayout.ContentPadding.Top = 3;
            this.GbLayout.Controls.Add(this.CbColorTheme);
            this.GbLayout.Controls.Add(this.label16);
            this.GbLayout.Controls.Add(this.CbMainMenuStyle);
            this.GbLayout.Controls.Add(this.label15);
            this.GbLayout.Enabled = false;
            this.GbLayout.Location = new System.Drawing.Point(2, 369);
            this.GbLayout.Name = "GbLayout";
            this.GbLayout.Size = new System.Drawing.Size(469, 66);
            this.GbLayout.TabIndex = 710;
            this.GbLayout.Text = "Layout";
            // 
            // CbColorTheme
            // 
            this.CbColorTheme.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbColorTheme.Location = new System.Drawing.Point(174, 56);
            this.CbColorTheme.Name = "CbColorTheme";
            this.CbColorTheme.ReadOnly = true;
            this.CbColorTheme.Size = new System.Drawing.Size(267, 21);
            this.CbColorTheme.TabIndex = 20;
            this.CbColorTheme.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 61);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 650;
            this.label16.Text = "Farvetema";
            this.label16.Visible = false;
            // 
            // CbMainMenuStyle
            // 
            this.CbMainMenuStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CbMainMenuStyle.Location = new System.Drawing.Point(174, 27);
            this.CbMainMenuStyle.Name = "CbMainMenuStyle";
            this.CbMainMenuStyle.ReadOnly = true;
            this.CbMainMenuStyle.Size = new System.Drawing.Size(267, 21);
            this.CbMainMenuStyle.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 13);
            this.label15.TabIndex = 648;
            this.label15.Text = "Hovedemenu";
            // 
            // GbFunctions
            // 
            this.GbFunctions.ContentPadding.Bottom = 3;
            this.GbFunctions.ContentPadding.Left = 3;
            this.GbFunctions.ContentPadding.Right = 3;
            this.GbFunctions.ContentPadding.Top = 3;
            this.GbFunctions.Controls.Add(this.CbxArchiveWO);
            this.GbFunctions.Controls.Add(this.CbxBookWO);
            this.GbFunctions.Controls.Add(this.CbxDeleteWO);
            this.GbFunctions.Controls.Add(this.LblWO);
            this.GbFunctions.Controls.Add(this.CbxBookPO);
            this.GbFunctions.Controls.Add(this.CbxDeletePO);
            this.GbFunctions.Controls.Add(this.LblPO);
            this.GbFunctions.Controls.Add(this.CbxBookSO);
            this.GbFunctions.Controls.Add(this.CbxDeleteSO);
            this.GbFunctions.Controls.Add(this.LblSO);
            this.GbFunctions.Enabled = false;
            this.GbFunctions.Location = new System.Drawing.Point(480, 0);
            this.GbFunctions.Name = "GbFunctions";
            this.GbFunctions.Size = new System.Drawing.Size(190, 233);
            this.GbFunctions.TabIndex = 649;
            this.GbFunctions.Text = "Funktioner";
            // 
            // CbxArchiveWO
            // 
            this.CbxArchiveWO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxArchiveWO.Location = new System.Drawing.Point(18, 200);
            this.CbxArchiveWO.Name = "CbxArchiveWO";
            this.CbxArchiveWO.Size = new System.Drawing.Size(135, 15);
            this.CbxArchiveWO.TabIndex = 70;
            this.CbxArchiveWO.Text = "Arkivere arbejdsordre";
            // 
            // CbxBookWO
            // 
            this.CbxBookWO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxBookWO.Location = new System.Drawing.Point(18, 180);
            this.CbxBookWO.Name = "CbxBookWO";
            this.CbxBookWO.Size = new System.Drawing.Size(135, 15);
            this.CbxBookWO.TabIndex = 60;
            this.CbxBookWO.Text = "Bogfør arbejdsordre";
            // 
            // CbxDeleteWO
            // 
            this.CbxDeleteWO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDeleteWO.Location = new System.Drawing.Point(18, 160);
            this.CbxDeleteWO.Name = "CbxDeleteWO";
            this.CbxDeleteWO.Size = new System.Drawing.Size(135, 15);
            this.CbxDeleteWO.TabIndex = 50;
            this.CbxDeleteWO.Text = "Slet arbejdsordre";
            // 
            // LblWO
            // 
            this.LblWO.AutoSize = true;
            this.LblWO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblWO.Location = new System.Drawing.Point(18, 145);
            this.LblWO.Name = "LblWO";
            this.LblWO.Size = new System.Drawing.Size(82, 13);
            this.LblWO.TabIndex = 706;
            this.LblWO.Text = "Arbejdsordre:";
            // 
            // CbxBookPO
            // 
            this.CbxBookPO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxBookPO.Location = new System.Drawing.Point(18, 120);
            this.CbxBookPO.Name = "CbxBookPO";
            this.CbxBookPO.Size = new System.Drawing.Size(135, 15);
            this.CbxBookPO.TabIndex = 40;
            this.CbxBookPO.Text = "Bogfør købsordre";
            // 
            // CbxDeletePO
            // 
            this.CbxDeletePO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDeletePO.Location = new System.Drawing.Point(18, 100);
            this.CbxDeletePO.Name = "CbxDeletePO";
            this.CbxDeletePO.Size = new System.Drawing.Size(135, 15);
            this.CbxDeletePO.TabIndex = 30;
            this.CbxDeletePO.Text = "Slet købsordre";
            // 
            // LblPO
            // 
            this.LblPO.AutoSize = true;
            this.LblPO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPO.Location = new System.Drawing.Point(18, 85);
            this.LblPO.Name = "LblPO";
            this.LblPO.Size = new System.Drawing.Size(68, 13);
            this.LblPO.TabIndex = 703;
            this.LblPO.Text = "Købsordre:";
            // 
            // CbxBookSO
            // 
            this.CbxBookSO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxBookSO.Location = new System.Drawing.Point(18, 60);
            this.CbxBookSO.Name = "CbxBookSO";
            this.CbxBookSO.Size = new System.Drawing.Size(135, 15);
            this.CbxBookSO.TabIndex = 20;
            this.CbxBookSO.Text = "Bogfør salgsordre";
            // 
            // CbxDeleteSO
            // 
            this.CbxDeleteSO.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxDeleteSO.Location = new System.Drawing.Point(18, 40);
            this.CbxDeleteSO.Name = "CbxDeleteSO";
            this.CbxDeleteSO.Size = new System.Drawing.Size(135, 15);
            this.CbxDeleteSO.TabIndex = 10;
            this.CbxDeleteSO.Text = "Slet salgsordre";
            // 
            // LblSO
            // 
            this.LblSO.AutoSize = true;
            this.LblSO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSO.Location = new System.Drawing.Point(18, 25);
            this.LblSO.Name = "LblSO";
            this.LblSO.Size = new System.Drawing.Size(71, 13);
            this.LblSO.TabIndex = 700;
            this.LblSO.Text = "Salgsordre:";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gb_explorer_menu);
            this.ultraTabPageControl1.Controls.Add(this.gb_accounts);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(886, 638);
            // 
            // gb_explorer_menu
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.gb_explorer_menu.Appearance = appearance7;
            this.gb_explorer_menu.ContentPadding.Bottom = 3;
            this.gb_explorer_menu.ContentPadding.Left = 3;
            this.gb_explorer_menu.ContentPadding.Right = 3;
            this.gb_explorer_menu.ContentPadding.Top = 3;
            this.gb_explorer_menu.Controls.Add(this.Btn_UserTemplates);
            this.gb_explorer_menu.Controls.Add(this.Cb_UserTemplates);
            this.gb_explorer_menu.Controls.Add(this.lv_explorer_menu);
            this.gb_explorer_menu.Controls.Add(this.label1);
            this.gb_explorer_menu.Controls.Add(this.ultraPanel2);
            this.gb_explorer_menu.Enabled = false;
            this.gb_explorer_menu.Location = new System.Drawing.Point(367, 3);
            this.gb_explorer_menu.Name = "gb_explorer_menu";
            this.gb_explorer_menu.Size = new System.Drawing.Size(417, 494);
            this.gb_explorer_menu.TabIndex = 645;
            this.gb_explorer_menu.Text = "Hovedemenuer";
            // 
            // Btn_UserTemplates
            // 
            this.Btn_UserTemplates.Location = new System.Drawing.Point(333, 455);
            this.Btn_UserTemplates.Name = "Btn_UserTemplates";
            this.Btn_UserTemplates.Size = new System.Drawing.Size(75, 23);
            this.Btn_UserTemplates.TabIndex = 648;
            this.Btn_UserTemplates.Text = "Udfyld";
            this.Btn_UserTemplates.Click += new System.EventHandler(this.Btn_UserTemplates_Click);
            // 
            // Cb_UserTemplates
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            this.Cb_UserTemplates.Appearance = appearance8;
            this.Cb_UserTemplates.BackColor = System.Drawing.Color.White;
            this.Cb_UserTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Cb_UserTemplates.Location = new System.Drawing.Point(124, 456);
            this.Cb_UserTemplates.Name = "Cb_UserTemplates";
            this.Cb_UserTemplates.ReadOnly = true;
            this.Cb_UserTemplates.Size = new System.Drawing.Size(174, 21);
            this.Cb_UserTemplates.TabIndex = 647;
            // 
            // lv_explorer_menu
            // 
            this.lv_explorer_menu.Dock = System.Windows.Forms.DockStyle.Top;
            this.lv_explorer_menu.Location = new System.Drawing.Point(6, 39);
            this.lv_explorer_menu.MainColumn.DataType = typeof(short);
            this.lv_explorer_menu.MainColumn.Text = "Hovedemenu";
            this.lv_explorer_menu.MainColumn.Width = 120;
            this.lv_explorer_menu.Name = "lv_explorer_menu";
            this.lv_explorer_menu.Size = new System.Drawing.Size(405, 408);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn1.Text = "Undermenu";
            ultraListViewSubItemColumn1.Width = 80;
            ultraListViewSubItemColumn2.Key = "SubItemColumn 1";
            ultraListViewSubItemColumn2.Text = "Menu";
            ultraListViewSubItemColumn2.Width = 180;
            this.lv_explorer_menu.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lv_explorer_menu.TabIndex = 646;
            this.lv_explorer_menu.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_explorer_menu.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_explorer_menu.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_explorer_menu_ItemCheckStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 460);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 646;
            this.label1.Text = "Udfyld fra skabelon";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_explorer_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(405, 20);
            this.ultraPanel2.TabIndex = 645;
            // 
            // cb_explorer_all
            // 
            this.cb_explorer_all.Location = new System.Drawing.Point(2, 2);
            this.cb_explorer_all.Name = "cb_explorer_all";
            this.cb_explorer_all.Size = new System.Drawing.Size(57, 15);
            this.cb_explorer_all.TabIndex = 644;
            this.cb_explorer_all.Text = "Alle";
            this.cb_explorer_all.CheckedChanged += new System.EventHandler(this.cb_explorer_all_CheckedChanged);
            // 
            // gb_accounts
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.gb_accounts.Appearance = appearance9;
            this.gb_accounts.ContentPadding.Bottom = 3;
            this.gb_accounts.ContentPadding.Left = 3;
            this.gb_accounts.ContentPadding.Right = 3;
            this.gb_accounts.ContentPadding.Top = 3;
            this.gb_accounts.Controls.Add(this.lv_accounts);
            this.gb_accounts.Controls.Add(this.ultraPanel1);
            this.gb_accounts.Enabled = false;
            this.gb_accounts.Location = new System.Drawing.Point(5, 3);
            this.gb_accounts.Name = "gb_accounts";
            this.gb_accounts.Size = new System.Drawing.Size(356, 494);
            this.gb_accounts.TabIndex = 644;
            this.gb_accounts.Text = "Regnskaber";
            // 
            // lv_accounts
            // 
            this.lv_accounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_accounts.Location = new System.Drawing.Point(6, 39);
            this.lv_accounts.MainColumn.DataType = typeof(short);
            this.lv_accounts.MainColumn.Text = "id";
            this.lv_accounts.MainColumn.Width = 100;
            this.lv_accounts.Name = "lv_accounts";
            this.lv_accounts.Size = new System.Drawing.Size(344, 449);
            ultraListViewSubItemColumn3.DataType = typeof(string);
            ultraListViewSubItemColumn3.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn3.Text = "Navn";
            ultraListViewSubItemColumn3.Width = 220;
            this.lv_accounts.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn3});
            this.lv_accounts.TabIndex = 646;
            this.lv_accounts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_accounts.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_accounts.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.lv_accounts.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_accounts_ItemCheckStateChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_accounts_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(344, 20);
            this.ultraPanel1.TabIndex = 645;
            // 
            // cb_accounts_all
            // 
            this.cb_accounts_all.Location = new System.Drawing.Point(2, 2);
            this.cb_accounts_all.Name = "cb_accounts_all";
            this.cb_accounts_all.Size = new System.Drawing.Size(57, 15);
            this.cb_accounts_all.TabIndex = 644;
            this.cb_accounts_all.Text = "Alle";
            this.cb_accounts_all.CheckedChanged += new System.EventHandler(this.cb_accounts_all_CheckedChanged);
            // 
            // AppUsers_Fill_Panel
            // 
            this.AppUsers_Fill_Panel.ClientArea.Controls.Add(this.tcAppUsers);
            this.AppUsers_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AppUsers_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AppUsers_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.AppUsers_Fill_Panel.Name = "AppUsers_Fill_Panel";
            this.AppUsers_Fill_Panel.Size = new System.Drawing.Size(890, 664);
            this.AppUsers_Fill_Panel.TabIndex = 0;
            // 
            // tcAppUsers
            // 
            this.tcAppUsers.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcAppUsers.Controls.Add(this.ultraTabPageControl4);
            this.tcAppUsers.Controls.Add(this.ultraTabPageControl6);
            this.tcAppUsers.Controls.Add(this.ultraTabPageControl1);
            this.tcAppUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAppUsers.Location = new System.Drawing.Point(0, 0);
            this.tcAppUsers.Name = "tcAppUsers";
            this.tcAppUsers.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcAppUsers.Size = new System.Drawing.Size(890, 664);
            this.tcAppUsers.TabIndex = 19;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Profil";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Indstillinger";
            this.tcAppUsers.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcAppUsers.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcAppUsers_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(886, 638);
            // 
            // _AppUsers_Toolbars_Dock_Area_Left
            // 
            this._AppUsers_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppUsers_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AppUsers_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._AppUsers_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppUsers_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AppUsers_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._AppUsers_Toolbars_Dock_Area_Left.Name = "_AppUsers_Toolbars_Dock_Area_Left";
            this._AppUsers_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 664);
            this._AppUsers_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _AppUsers_Toolbars_Dock_Area_Right
            // 
            this._AppUsers_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppUsers_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AppUsers_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._AppUsers_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppUsers_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AppUsers_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(898, 55);
            this._AppUsers_Toolbars_Dock_Area_Right.Name = "_AppUsers_Toolbars_Dock_Area_Right";
            this._AppUsers_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 664);
            this._AppUsers_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AppUsers_Toolbars_Dock_Area_Top
            // 
            this._AppUsers_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppUsers_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AppUsers_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._AppUsers_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppUsers_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AppUsers_Toolbars_Dock_Area_Top.Name = "_AppUsers_Toolbars_Dock_Area_Top";
            this._AppUsers_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(906, 55);
            this._AppUsers_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _AppUsers_Toolbars_Dock_Area_Bottom
            // 
            this._AppUsers_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AppUsers_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AppUsers_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._AppUsers_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AppUsers_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AppUsers_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 719);
            this._AppUsers_Toolbars_Dock_Area_Bottom.Name = "_AppUsers_Toolbars_Dock_Area_Bottom";
            this._AppUsers_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(906, 8);
            this._AppUsers_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ValidatorAppUsers
            // 
            this.ValidatorAppUsers.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ValidatorAppUsers_Validating);
            // 
            // AppUsersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 727);
            this.Controls.Add(this.AppUsers_Fill_Panel);
            this.Controls.Add(this._AppUsers_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._AppUsers_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._AppUsers_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._AppUsers_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AppUsersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AppUsers";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AppUsersForm_FormClosed);
            this.Load += new System.EventHandler(this.AppUsers_Load);
            this.Shown += new System.EventHandler(this.AppUsers_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AppUsers_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAppUsers)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbSearch)).EndInit();
            this.GbSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchDocRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchWorkOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbSearchFinance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAppUsers)).EndInit();
            this.gbAppUsers.ResumeLayout(false);
            this.gbAppUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrintTypeOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUsersId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUserLoginName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAppUserPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtmLastChangeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbActiveCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUserRole)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDebitKredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbStartup)).EndInit();
            this.GbStartup.ResumeLayout(false);
            this.GbStartup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupCashRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupPurchaseOrderBooked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupSalesOrderBooked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupWorkOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupProductList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupInventoryJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupCreditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupPurchaseOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupAccountChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupFinanceJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupSalesOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupWorkOrderArchive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbStartupEmployeeJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbLayout)).EndInit();
            this.GbLayout.ResumeLayout(false);
            this.GbLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbColorTheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbMainMenuStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbFunctions)).EndInit();
            this.GbFunctions.ResumeLayout(false);
            this.GbFunctions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxArchiveWO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBookWO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDeleteWO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBookPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDeletePO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBookSO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxDeleteSO)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_explorer_menu)).EndInit();
            this.gb_explorer_menu.ResumeLayout(false);
            this.gb_explorer_menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_UserTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lv_explorer_menu)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_explorer_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_accounts)).EndInit();
            this.gb_accounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_accounts)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_accounts_all)).EndInit();
            this.AppUsers_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AppUsers_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcAppUsers)).EndInit();
            this.tcAppUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValidatorAppUsers)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
