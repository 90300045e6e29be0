/*
 * Builds the account form's layout: list, account, guidance and postings tabs, a four-button
 * toolbar, and the event-handler wiring.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Documents.Excel;

namespace Landaro.Shared_forms
{
    public partial class ChartOfAccounts : Form
    {
		/// <summary>
		/// Every container suspends layout and every ISupportInitialize control begins
		/// initialization before its properties are set, then resumes afterwards, so layout runs
		/// once after all settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Opret");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ret");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gem");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Slet");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartOfAccounts));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridKonti = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.pnl_list_controls = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.cb_month_to = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cb_month_from = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gb_budget = new Infragistics.Win.Misc.UltraGroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.grid_budget = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cb_budget_account_years = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.gbKontokort = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.CbxAccountGroup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.CbxBankReconciliation = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbxAccrual = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.CbxTaxCode = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cbValuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.CbxAccountType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.tMomskode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.CbxType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.eLineText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tBlocked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.eCountSetup = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tForcdDim = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.tbCTo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbSaldo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbPeriode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.eNytKontoNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tKontoNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.bNytKontoNr = new System.Windows.Forms.Button();
			this.lNytKontoNr = new System.Windows.Forms.Label();
			this.tbCFrom = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.CbStandardDkAccount = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.PnlGuidance = new Infragistics.Win.Misc.UltraPanel();
			this.GbAccountingInstructions = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.GbPnlAccountingInstructions = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.TbxAccountingInstructions = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ContextMenuPoster = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ChangeFinancialAccoutNo = new System.Windows.Forms.ToolStripMenuItem();
			this.note = new System.Windows.Forms.ToolStripMenuItem();
			this._Marked_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Marked_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Marked_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Marked_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.MedlemsKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.val_account = new Infragistics.Win.Misc.UltraValidator(this.components);
			this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridKonti)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnl_list_controls)).BeginInit();
			this.pnl_list_controls.ClientArea.SuspendLayout();
			this.pnl_list_controls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_month_to)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_month_from)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gb_budget)).BeginInit();
			this.gb_budget.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_budget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_budget_account_years)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbKontokort)).BeginInit();
			this.gbKontokort.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CbxAccountGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxBankReconciliation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxAccrual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxTaxCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbValuta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxAccountType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tMomskode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eLineText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBlocked)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eCountSetup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tForcdDim)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBeskrivelse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eNytKontoNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tKontoNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CbStandardDkAccount)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.PnlGuidance.ClientArea.SuspendLayout();
			this.PnlGuidance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GbAccountingInstructions)).BeginInit();
			this.GbAccountingInstructions.SuspendLayout();
			this.GbPnlAccountingInstructions.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPoster)).BeginInit();
			this.ContextMenuPoster.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.MedlemsKartotek_Fill_Panel.ClientArea.SuspendLayout();
			this.MedlemsKartotek_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
			this.mcTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.val_account)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.gridKonti);
			this.ultraTabPageControl1.Controls.Add(this.pnl_list_controls);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(1296, 676);
			// 
			// gridKonti
			// 
			this.gridKonti.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridKonti.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridKonti.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridKonti.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridKonti.DisplayLayout.GroupByBox.Hidden = true;
			this.gridKonti.DisplayLayout.MaxColScrollRegions = 1;
			this.gridKonti.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridKonti.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridKonti.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridKonti.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridKonti.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridKonti.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridKonti.DisplayLayout.Override.CellPadding = 0;
			this.gridKonti.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridKonti.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridKonti.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridKonti.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridKonti.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridKonti.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridKonti.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridKonti.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.gridKonti.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridKonti.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridKonti.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridKonti.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridKonti.DisplayLayout.UseFixedHeaders = true;
			this.gridKonti.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridKonti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridKonti.Location = new System.Drawing.Point(0, 47);
			this.gridKonti.Name = "gridKonti";
			this.gridKonti.Size = new System.Drawing.Size(1296, 629);
			this.gridKonti.TabIndex = 6;
			this.gridKonti.Text = "ultraGrid1";
			this.gridKonti.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKonti_InitializeLayout);
			this.gridKonti.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridKonti_InitializeRow);
			this.gridKonti.AfterRowActivate += new System.EventHandler(this.gridKonti_AfterRowActivate);
			this.gridKonti.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridKonti_AfterSelectChange);
			this.gridKonti.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridKonti_DoubleClickRow);
			this.gridKonti.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed_konti);
			this.gridKonti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKonti_KeyDown);
			// 
			// pnl_list_controls
			// 
			// 
			// pnl_list_controls.ClientArea
			// 
			this.pnl_list_controls.ClientArea.Controls.Add(this.ultraLabel3);
			this.pnl_list_controls.ClientArea.Controls.Add(this.cb_month_to);
			this.pnl_list_controls.ClientArea.Controls.Add(this.ultraLabel2);
			this.pnl_list_controls.ClientArea.Controls.Add(this.ultraLabel1);
			this.pnl_list_controls.ClientArea.Controls.Add(this.cb_month_from);
			this.pnl_list_controls.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_list_controls.Location = new System.Drawing.Point(0, 0);
			this.pnl_list_controls.Name = "pnl_list_controls";
			this.pnl_list_controls.Size = new System.Drawing.Size(1296, 47);
			this.pnl_list_controls.TabIndex = 7;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(221, 4);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(100, 14);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Til og med";
			// 
			// cb_month_to
			// 
			this.cb_month_to.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cb_month_to.Location = new System.Drawing.Point(221, 19);
			this.cb_month_to.Name = "cb_month_to";
			this.cb_month_to.Size = new System.Drawing.Size(144, 21);
			this.cb_month_to.TabIndex = 3;
			this.cb_month_to.ValueChanged += new System.EventHandler(this.cb_month_to_ValueChanged);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(62, 4);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(100, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Fra";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(5, 23);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(55, 13);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Periode:";
			// 
			// cb_month_from
			// 
			this.cb_month_from.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cb_month_from.Location = new System.Drawing.Point(62, 19);
			this.cb_month_from.Name = "cb_month_from";
			this.cb_month_from.Size = new System.Drawing.Size(144, 21);
			this.cb_month_from.TabIndex = 0;
			this.cb_month_from.ValueChanged += new System.EventHandler(this.cb_month_from_ValueChanged);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.gb_budget);
			this.ultraTabPageControl2.Controls.Add(this.gbKontokort);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(1296, 652);
			// 
			// gb_budget
			// 
			this.gb_budget.Controls.Add(this.label18);
			this.gb_budget.Controls.Add(this.grid_budget);
			this.gb_budget.Controls.Add(this.cb_budget_account_years);
			this.gb_budget.Dock = System.Windows.Forms.DockStyle.Left;
			this.gb_budget.Location = new System.Drawing.Point(866, 0);
			this.gb_budget.Name = "gb_budget";
			this.gb_budget.Size = new System.Drawing.Size(317, 652);
			this.gb_budget.TabIndex = 562;
			this.gb_budget.Text = "Budget";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(19, 30);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(73, 13);
			this.label18.TabIndex = 17;
			this.label18.Text = "Regnskabsår:";
			// 
			// grid_budget
			// 
			this.grid_budget.AllowDrop = true;
			this.grid_budget.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_budget.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			this.grid_budget.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
			this.grid_budget.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_budget.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_budget.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_budget.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_budget.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grid_budget.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grid_budget.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid_budget.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.grid_budget.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_budget.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_budget.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_budget.DisplayLayout.Override.CellPadding = 0;
			this.grid_budget.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_budget.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_budget.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.grid_budget.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
			this.grid_budget.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_budget.DisplayLayout.Override.RowSelectorWidth = 45;
			this.grid_budget.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.grid_budget.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grid_budget.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_budget.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_budget.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_budget.Enabled = false;
			this.grid_budget.Location = new System.Drawing.Point(2, 65);
			this.grid_budget.Name = "grid_budget";
			this.grid_budget.Size = new System.Drawing.Size(309, 323);
			this.grid_budget.TabIndex = 612;
			this.grid_budget.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_budget_AfterCellUpdate);
			this.grid_budget.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_budget_InitializeLayout);
			this.grid_budget.AfterRowActivate += new System.EventHandler(this.grid_budget_AfterRowActivate);
			this.grid_budget.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_budget_AfterRowUpdate);
			this.grid_budget.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_budget_BeforeRowActivate);
			this.grid_budget.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grid_budget_BeforeRowUpdate);
			this.grid_budget.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_budget_AfterCellCancelUpdate);
			this.grid_budget.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.grid_budget_BeforeCellDeactivate);
			this.grid_budget.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.grid_budget_BeforeRowDeactivate);
			this.grid_budget.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.grid_budget_ClickCell);
			this.grid_budget.DoubleClick += new System.EventHandler(this.grid_budget_DoubleClick);
			this.grid_budget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_budget_KeyDown);
			this.grid_budget.Leave += new System.EventHandler(this.grid_budget_Leave);
			this.grid_budget.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_budget_MouseClick);
			// 
			// cb_budget_account_years
			// 
			this.cb_budget_account_years.LimitToList = true;
			this.cb_budget_account_years.Location = new System.Drawing.Point(98, 26);
			this.cb_budget_account_years.Name = "cb_budget_account_years";
			this.cb_budget_account_years.Size = new System.Drawing.Size(144, 21);
			this.cb_budget_account_years.TabIndex = 0;
			this.cb_budget_account_years.ValueChanged += new System.EventHandler(this.cb_budget_account_years_ValueChanged);
			// 
			// gbKontokort
			// 
			this.gbKontokort.Controls.Add(this.ultraLabel19);
			this.gbKontokort.Controls.Add(this.CbxAccountGroup);
			this.gbKontokort.Controls.Add(this.CbxBankReconciliation);
			this.gbKontokort.Controls.Add(this.CbxAccrual);
			this.gbKontokort.Controls.Add(this.CbxTaxCode);
			this.gbKontokort.Controls.Add(this.cbValuta);
			this.gbKontokort.Controls.Add(this.CbxAccountType);
			this.gbKontokort.Controls.Add(this.tMomskode);
			this.gbKontokort.Controls.Add(this.CbxType);
			this.gbKontokort.Controls.Add(this.eLineText);
			this.gbKontokort.Controls.Add(this.tBlocked);
			this.gbKontokort.Controls.Add(this.eCountSetup);
			this.gbKontokort.Controls.Add(this.tForcdDim);
			this.gbKontokort.Controls.Add(this.tbCTo);
			this.gbKontokort.Controls.Add(this.tbSaldo);
			this.gbKontokort.Controls.Add(this.tbPeriode);
			this.gbKontokort.Controls.Add(this.tBeskrivelse);
			this.gbKontokort.Controls.Add(this.eNytKontoNr);
			this.gbKontokort.Controls.Add(this.tKontoNr);
			this.gbKontokort.Controls.Add(this.bNytKontoNr);
			this.gbKontokort.Controls.Add(this.lNytKontoNr);
			this.gbKontokort.Controls.Add(this.tbCFrom);
			this.gbKontokort.Controls.Add(this.label9);
			this.gbKontokort.Controls.Add(this.label8);
			this.gbKontokort.Controls.Add(this.label7);
			this.gbKontokort.Controls.Add(this.label6);
			this.gbKontokort.Controls.Add(this.ultraLabel4);
			this.gbKontokort.Controls.Add(this.ultraLabel5);
			this.gbKontokort.Controls.Add(this.ultraLabel7);
			this.gbKontokort.Controls.Add(this.ultraLabel6);
			this.gbKontokort.Controls.Add(this.ultraLabel11);
			this.gbKontokort.Controls.Add(this.ultraLabel10);
			this.gbKontokort.Controls.Add(this.ultraLabel9);
			this.gbKontokort.Controls.Add(this.ultraLabel8);
			this.gbKontokort.Controls.Add(this.ultraLabel12);
			this.gbKontokort.Controls.Add(this.ultraLabel13);
			this.gbKontokort.Controls.Add(this.ultraLabel14);
			this.gbKontokort.Controls.Add(this.ultraLabel15);
			this.gbKontokort.Controls.Add(this.ultraLabel16);
			this.gbKontokort.Controls.Add(this.ultraLabel17);
			this.gbKontokort.Controls.Add(this.ultraLabel18);
			this.gbKontokort.Controls.Add(this.CbStandardDkAccount);
			this.gbKontokort.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbKontokort.Location = new System.Drawing.Point(0, 0);
			this.gbKontokort.Name = "gbKontokort";
			this.gbKontokort.Size = new System.Drawing.Size(866, 652);
			this.gbKontokort.TabIndex = 561;
			this.gbKontokort.Text = "Stamdata";
			// 
			// ultraLabel19
			// 
			this.ultraLabel19.AutoSize = true;
			this.ultraLabel19.Location = new System.Drawing.Point(14, 358);
			this.ultraLabel19.Name = "ultraLabel19";
			this.ultraLabel19.Size = new System.Drawing.Size(141, 14);
			this.ultraLabel19.TabIndex = 698;
			this.ultraLabel19.Text = "Offentlige standardkontonr.";
			// 
			// CbxAccountGroup
			// 
			this.CbxAccountGroup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.CbxAccountGroup.Location = new System.Drawing.Point(117, 193);
			this.CbxAccountGroup.Name = "CbxAccountGroup";
			this.CbxAccountGroup.ReadOnly = true;
			this.CbxAccountGroup.Size = new System.Drawing.Size(208, 21);
			this.CbxAccountGroup.TabIndex = 70;
			this.CbxAccountGroup.Tag = "Generalt - Valuta";
			// 
			// CbxBankReconciliation
			// 
			this.CbxBankReconciliation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CbxBankReconciliation.Location = new System.Drawing.Point(341, 255);
			this.CbxBankReconciliation.Name = "CbxBankReconciliation";
			this.CbxBankReconciliation.Size = new System.Drawing.Size(196, 20);
			this.CbxBankReconciliation.TabIndex = 110;
			this.CbxBankReconciliation.Text = "Bankkonto";
			this.CbxBankReconciliation.CheckStateChanged += new System.EventHandler(this.CbxBankReconciliation_CheckStateChanged);
			// 
			// CbxAccrual
			// 
			this.CbxAccrual.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CbxAccrual.Location = new System.Drawing.Point(341, 229);
			this.CbxAccrual.Name = "CbxAccrual";
			this.CbxAccrual.Size = new System.Drawing.Size(196, 20);
			this.CbxAccrual.TabIndex = 100;
			this.CbxAccrual.Text = "Periodisering";
			// 
			// CbxTaxCode
			// 
			this.CbxTaxCode.AllowNull = Infragistics.Win.DefaultableBoolean.True;
			this.CbxTaxCode.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.CbxTaxCode.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.CbxTaxCode.DisplayLayout.Appearance = appearance1;
			this.CbxTaxCode.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.CbxTaxCode.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.CbxTaxCode.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CbxTaxCode.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.CbxTaxCode.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CbxTaxCode.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.CbxTaxCode.DisplayLayout.MaxColScrollRegions = 1;
			this.CbxTaxCode.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CbxTaxCode.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.CbxTaxCode.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.CbxTaxCode.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.CbxTaxCode.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.CbxTaxCode.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.CbxTaxCode.DisplayLayout.Override.CellAppearance = appearance8;
			this.CbxTaxCode.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.CbxTaxCode.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.CbxTaxCode.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.CbxTaxCode.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.CbxTaxCode.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.CbxTaxCode.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.CbxTaxCode.DisplayLayout.Override.RowAppearance = appearance11;
			this.CbxTaxCode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CbxTaxCode.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.CbxTaxCode.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.CbxTaxCode.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.CbxTaxCode.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.CbxTaxCode.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.CbxTaxCode.LimitToList = true;
			this.CbxTaxCode.Location = new System.Drawing.Point(117, 137);
			this.CbxTaxCode.Name = "CbxTaxCode";
			this.CbxTaxCode.ReadOnly = true;
			this.CbxTaxCode.Size = new System.Drawing.Size(208, 22);
			this.CbxTaxCode.TabIndex = 50;
			this.CbxTaxCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_tax_code_InitializeLayout);
			// 
			// cbValuta
			// 
			this.cbValuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cbValuta.Location = new System.Drawing.Point(117, 165);
			this.cbValuta.Name = "cbValuta";
			this.cbValuta.ReadOnly = true;
			this.cbValuta.Size = new System.Drawing.Size(208, 21);
			this.cbValuta.TabIndex = 60;
			this.cbValuta.Tag = "Generalt - Valuta";
			// 
			// CbxAccountType
			// 
			this.CbxAccountType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = "Overskrift";
			valueListItem2.DataValue = "Konto";
			valueListItem3.DataValue = "Sammentælling";
			valueListItem4.DataValue = "Sideskift";
			this.CbxAccountType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
			this.CbxAccountType.LimitToList = true;
			this.CbxAccountType.Location = new System.Drawing.Point(117, 111);
			this.CbxAccountType.Name = "CbxAccountType";
			this.CbxAccountType.ReadOnly = true;
			this.CbxAccountType.Size = new System.Drawing.Size(208, 21);
			this.CbxAccountType.TabIndex = 40;
			this.CbxAccountType.ValueChanged += new System.EventHandler(this.tKontoType_SelectedValueChanged);
			// 
			// tMomskode
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			this.tMomskode.Appearance = appearance13;
			this.tMomskode.BackColor = System.Drawing.Color.White;
			this.tMomskode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem5.DataValue = "Ingen";
			valueListItem6.DataValue = "Udgående moms (Salgsmoms)";
			valueListItem7.DataValue = "Indgående moms (Købsmoms)";
			this.tMomskode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
			this.tMomskode.LimitToList = true;
			this.tMomskode.Location = new System.Drawing.Point(145, 494);
			this.tMomskode.Name = "tMomskode";
			this.tMomskode.ReadOnly = true;
			this.tMomskode.Size = new System.Drawing.Size(253, 21);
			this.tMomskode.TabIndex = 50;
			this.tMomskode.Visible = false;
			// 
			// CbxType
			// 
			this.CbxType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem8.DataValue = "Resultatopgørelse";
			valueListItem9.DataValue = "Balance";
			this.CbxType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9});
			this.CbxType.LimitToList = true;
			this.CbxType.Location = new System.Drawing.Point(117, 84);
			this.CbxType.Name = "CbxType";
			this.CbxType.ReadOnly = true;
			this.CbxType.Size = new System.Drawing.Size(208, 21);
			this.CbxType.TabIndex = 30;
			// 
			// eLineText
			// 
			this.eLineText.Location = new System.Drawing.Point(15, 243);
			this.eLineText.Multiline = true;
			this.eLineText.Name = "eLineText";
			this.eLineText.ReadOnly = true;
			this.eLineText.Size = new System.Drawing.Size(310, 86);
			this.eLineText.TabIndex = 80;
			// 
			// tBlocked
			// 
			this.tBlocked.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tBlocked.Location = new System.Drawing.Point(341, 307);
			this.tBlocked.Name = "tBlocked";
			this.tBlocked.Size = new System.Drawing.Size(196, 20);
			this.tBlocked.TabIndex = 130;
			this.tBlocked.Text = "Spær konto for direkte bogføring";
			// 
			// eCountSetup
			// 
			this.eCountSetup.Location = new System.Drawing.Point(440, 57);
			this.eCountSetup.Name = "eCountSetup";
			this.eCountSetup.ReadOnly = true;
			this.eCountSetup.Size = new System.Drawing.Size(244, 21);
			this.eCountSetup.TabIndex = 90;
			// 
			// tForcdDim
			// 
			this.tForcdDim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tForcdDim.Location = new System.Drawing.Point(341, 281);
			this.tForcdDim.Name = "tForcdDim";
			this.tForcdDim.Size = new System.Drawing.Size(196, 20);
			this.tForcdDim.TabIndex = 120;
			this.tForcdDim.Text = "Advar ved mgl. dimension";
			// 
			// tbCTo
			// 
			appearance14.BackColor = System.Drawing.Color.White;
			this.tbCTo.Appearance = appearance14;
			this.tbCTo.BackColor = System.Drawing.Color.White;
			this.tbCTo.Enabled = false;
			this.tbCTo.Location = new System.Drawing.Point(298, 466);
			this.tbCTo.Name = "tbCTo";
			this.tbCTo.Size = new System.Drawing.Size(100, 21);
			this.tbCTo.TabIndex = 102;
			this.tbCTo.Visible = false;
			// 
			// tbSaldo
			// 
			appearance15.BackColor = System.Drawing.Color.White;
			this.tbSaldo.Appearance = appearance15;
			this.tbSaldo.BackColor = System.Drawing.Color.White;
			this.tbSaldo.Location = new System.Drawing.Point(145, 439);
			this.tbSaldo.Name = "tbSaldo";
			this.tbSaldo.ReadOnly = true;
			this.tbSaldo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbSaldo.Size = new System.Drawing.Size(207, 21);
			this.tbSaldo.TabIndex = 100;
			this.tbSaldo.Visible = false;
			// 
			// tbPeriode
			// 
			appearance16.BackColor = System.Drawing.Color.White;
			this.tbPeriode.Appearance = appearance16;
			this.tbPeriode.BackColor = System.Drawing.Color.White;
			this.tbPeriode.Location = new System.Drawing.Point(145, 409);
			this.tbPeriode.Name = "tbPeriode";
			this.tbPeriode.ReadOnly = true;
			this.tbPeriode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbPeriode.Size = new System.Drawing.Size(207, 21);
			this.tbPeriode.TabIndex = 90;
			this.tbPeriode.Visible = false;
			// 
			// tBeskrivelse
			// 
			this.tBeskrivelse.Location = new System.Drawing.Point(117, 57);
			this.tBeskrivelse.MaxLength = 50;
			this.tBeskrivelse.Name = "tBeskrivelse";
			this.tBeskrivelse.ReadOnly = true;
			this.tBeskrivelse.Size = new System.Drawing.Size(208, 21);
			this.tBeskrivelse.TabIndex = 20;
			// 
			// eNytKontoNr
			// 
			this.eNytKontoNr.Location = new System.Drawing.Point(440, 26);
			this.eNytKontoNr.Name = "eNytKontoNr";
			this.eNytKontoNr.Size = new System.Drawing.Size(100, 21);
			this.eNytKontoNr.TabIndex = 15;
			this.eNytKontoNr.Visible = false;
			this.eNytKontoNr.TextChanged += new System.EventHandler(this.eNytKontoNr_TextChanged);
			// 
			// tKontoNr
			// 
			this.tKontoNr.Location = new System.Drawing.Point(117, 27);
			this.tKontoNr.Name = "tKontoNr";
			this.tKontoNr.ReadOnly = true;
			this.tKontoNr.Size = new System.Drawing.Size(100, 21);
			this.tKontoNr.TabIndex = 10;
			this.tKontoNr.TextChanged += new System.EventHandler(this.tKontoNr_TextChanged);
			// 
			// bNytKontoNr
			// 
			this.bNytKontoNr.Location = new System.Drawing.Point(546, 26);
			this.bNytKontoNr.Name = "bNytKontoNr";
			this.bNytKontoNr.Size = new System.Drawing.Size(138, 23);
			this.bNytKontoNr.TabIndex = 42;
			this.bNytKontoNr.Text = "Udfør nummer ændring";
			this.bNytKontoNr.UseVisualStyleBackColor = true;
			this.bNytKontoNr.Visible = false;
			this.bNytKontoNr.Click += new System.EventHandler(this.bNytKontoNr_Click);
			// 
			// lNytKontoNr
			// 
			this.lNytKontoNr.AutoSize = true;
			this.lNytKontoNr.Location = new System.Drawing.Point(338, 30);
			this.lNytKontoNr.Name = "lNytKontoNr";
			this.lNytKontoNr.Size = new System.Drawing.Size(82, 13);
			this.lNytKontoNr.TabIndex = 41;
			this.lNytKontoNr.Text = "Ret konto nr. til:";
			this.lNytKontoNr.Visible = false;
			// 
			// tbCFrom
			// 
			appearance17.BackColor = System.Drawing.Color.White;
			this.tbCFrom.Appearance = appearance17;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			appearance18.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.tbCFrom.DisplayLayout.Appearance = appearance18;
			this.tbCFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.tbCFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance19.BorderColor = System.Drawing.SystemColors.Window;
			this.tbCFrom.DisplayLayout.GroupByBox.Appearance = appearance19;
			appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
			this.tbCFrom.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
			this.tbCFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance21.BackColor2 = System.Drawing.SystemColors.Control;
			appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
			this.tbCFrom.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
			this.tbCFrom.DisplayLayout.MaxColScrollRegions = 1;
			this.tbCFrom.DisplayLayout.MaxRowScrollRegions = 1;
			appearance22.BackColor = System.Drawing.SystemColors.Window;
			appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tbCFrom.DisplayLayout.Override.ActiveCellAppearance = appearance22;
			appearance23.BackColor = System.Drawing.SystemColors.Highlight;
			appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.tbCFrom.DisplayLayout.Override.ActiveRowAppearance = appearance23;
			this.tbCFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.tbCFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			this.tbCFrom.DisplayLayout.Override.CardAreaAppearance = appearance24;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.tbCFrom.DisplayLayout.Override.CellAppearance = appearance25;
			this.tbCFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.tbCFrom.DisplayLayout.Override.CellPadding = 0;
			appearance26.BackColor = System.Drawing.SystemColors.Control;
			appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance26.BorderColor = System.Drawing.SystemColors.Window;
			this.tbCFrom.DisplayLayout.Override.GroupByRowAppearance = appearance26;
			appearance27.TextHAlignAsString = "Left";
			this.tbCFrom.DisplayLayout.Override.HeaderAppearance = appearance27;
			this.tbCFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.tbCFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance28.BackColor = System.Drawing.SystemColors.Window;
			appearance28.BorderColor = System.Drawing.Color.Silver;
			this.tbCFrom.DisplayLayout.Override.RowAppearance = appearance28;
			this.tbCFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance29.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tbCFrom.DisplayLayout.Override.TemplateAddRowAppearance = appearance29;
			this.tbCFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.tbCFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.tbCFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.tbCFrom.Location = new System.Drawing.Point(145, 466);
			this.tbCFrom.Name = "tbCFrom";
			this.tbCFrom.Size = new System.Drawing.Size(99, 22);
			this.tbCFrom.TabIndex = 101;
			this.tbCFrom.Visible = false;
			this.tbCFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.tbCFrom_InitializeLayout);
			this.tbCFrom.AfterCloseUp += new System.EventHandler(this.tbCFrom_AfterCloseUp);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(271, 472);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(21, 13);
			this.label9.TabIndex = 36;
			this.label9.Text = "Til:";
			this.label9.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(43, 443);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(34, 13);
			this.label8.TabIndex = 32;
			this.label8.Text = "Saldo";
			this.label8.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(43, 413);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(49, 13);
			this.label7.TabIndex = 30;
			this.label7.Text = "Perioden";
			this.label7.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(45, 472);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(97, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "Sammentælling Fra";
			this.label6.Visible = false;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(14, 30);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(47, 14);
			this.ultraLabel4.TabIndex = 682;
			this.ultraLabel4.Text = "Kontonr.";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(14, 60);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(58, 14);
			this.ultraLabel5.TabIndex = 683;
			this.ultraLabel5.Text = "Kontonavn";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(14, 88);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(29, 14);
			this.ultraLabel7.TabIndex = 684;
			this.ultraLabel7.Text = "Type";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(14, 115);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(58, 14);
			this.ultraLabel6.TabIndex = 685;
			this.ultraLabel6.Text = "Konto type";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(14, 142);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(60, 14);
			this.ultraLabel11.TabIndex = 686;
			this.ultraLabel11.Text = "Momskode";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(14, 169);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(36, 14);
			this.ultraLabel10.TabIndex = 687;
			this.ultraLabel10.Text = "Valuta";
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(14, 196);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(72, 14);
			this.ultraLabel9.TabIndex = 688;
			this.ultraLabel9.Text = "Konto gruppe";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(14, 227);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(119, 14);
			this.ultraLabel8.TabIndex = 689;
			this.ultraLabel8.Text = "Kassekladde linje tekst";
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(339, 61);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(77, 14);
			this.ultraLabel12.TabIndex = 690;
			this.ultraLabel12.Text = "Sammetælling";
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(440, 105);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(253, 14);
			this.ultraLabel13.TabIndex = 691;
			this.ultraLabel13.Text = "( ex_log. 1000-5000  eller 1000-5000|6000-7000 )";
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(440, 118);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(260, 14);
			this.ultraLabel14.TabIndex = 692;
			this.ultraLabel14.Text = "( - minus mellem fra og til \"|\" mellem flere fra og til )";
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.AutoSize = true;
			this.ultraLabel15.Location = new System.Drawing.Point(440, 157);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(365, 14);
			this.ultraLabel15.TabIndex = 693;
			this.ultraLabel15.Text = "Ud over ovenstående sammentællinger, kan man på balancen bruge \"#\" ";
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.AutoSize = true;
			this.ultraLabel16.Location = new System.Drawing.Point(440, 170);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(373, 14);
			this.ultraLabel16.TabIndex = 694;
			this.ultraLabel16.Text = "( ex_log. #1000-5000 for indeværende år, istedet for fuld sammentælling )";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.AutoSize = true;
			this.ultraLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel17.Location = new System.Drawing.Point(440, 90);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(108, 14);
			this.ultraLabel17.TabIndex = 695;
			this.ultraLabel17.Text = "SAMMENTÆLLING";
			// 
			// ultraLabel18
			// 
			this.ultraLabel18.AutoSize = true;
			this.ultraLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel18.Location = new System.Drawing.Point(440, 141);
			this.ultraLabel18.Name = "ultraLabel18";
			this.ultraLabel18.Size = new System.Drawing.Size(165, 14);
			this.ultraLabel18.TabIndex = 696;
			this.ultraLabel18.Text = "BALANCE SAMMENTÆLLING";
			// 
			// CbStandardDkAccount
			// 
			this.CbStandardDkAccount.AllowNull = Infragistics.Win.DefaultableBoolean.True;
			this.CbStandardDkAccount.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.CbStandardDkAccount.CausesValidation = false;
			appearance30.BackColor = System.Drawing.SystemColors.Window;
			appearance30.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.CbStandardDkAccount.DisplayLayout.Appearance = appearance30;
			this.CbStandardDkAccount.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.CbStandardDkAccount.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance31.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance31.BorderColor = System.Drawing.SystemColors.Window;
			this.CbStandardDkAccount.DisplayLayout.GroupByBox.Appearance = appearance31;
			appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CbStandardDkAccount.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
			this.CbStandardDkAccount.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance33.BackColor2 = System.Drawing.SystemColors.Control;
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
			this.CbStandardDkAccount.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
			this.CbStandardDkAccount.DisplayLayout.MaxColScrollRegions = 1;
			this.CbStandardDkAccount.DisplayLayout.MaxRowScrollRegions = 1;
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CbStandardDkAccount.DisplayLayout.Override.ActiveCellAppearance = appearance34;
			appearance35.BackColor = System.Drawing.SystemColors.Highlight;
			appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.CbStandardDkAccount.DisplayLayout.Override.ActiveRowAppearance = appearance35;
			this.CbStandardDkAccount.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.CbStandardDkAccount.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			this.CbStandardDkAccount.DisplayLayout.Override.CardAreaAppearance = appearance36;
			appearance37.BorderColor = System.Drawing.Color.Silver;
			appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.CbStandardDkAccount.DisplayLayout.Override.CellAppearance = appearance37;
			this.CbStandardDkAccount.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.CbStandardDkAccount.DisplayLayout.Override.CellPadding = 0;
			appearance38.BackColor = System.Drawing.SystemColors.Control;
			appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance38.BorderColor = System.Drawing.SystemColors.Window;
			this.CbStandardDkAccount.DisplayLayout.Override.GroupByRowAppearance = appearance38;
			appearance39.TextHAlignAsString = "Left";
			this.CbStandardDkAccount.DisplayLayout.Override.HeaderAppearance = appearance39;
			this.CbStandardDkAccount.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.CbStandardDkAccount.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance40.BackColor = System.Drawing.SystemColors.Window;
			appearance40.BorderColor = System.Drawing.Color.Silver;
			this.CbStandardDkAccount.DisplayLayout.Override.RowAppearance = appearance40;
			this.CbStandardDkAccount.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
			this.CbStandardDkAccount.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
			this.CbStandardDkAccount.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.CbStandardDkAccount.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.CbStandardDkAccount.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.CbStandardDkAccount.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.CbStandardDkAccount.Location = new System.Drawing.Point(161, 355);
			this.CbStandardDkAccount.Name = "CbStandardDkAccount";
			this.CbStandardDkAccount.ReadOnly = true;
			this.CbStandardDkAccount.Size = new System.Drawing.Size(164, 22);
			this.CbStandardDkAccount.TabIndex = 85;
			this.CbStandardDkAccount.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbStandardDkAccount_InitializeLayout);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.PnlGuidance);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(1296, 652);
			// 
			// PnlGuidance
			// 
			// 
			// PnlGuidance.ClientArea
			// 
			this.PnlGuidance.ClientArea.Controls.Add(this.GbAccountingInstructions);
			this.PnlGuidance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PnlGuidance.Location = new System.Drawing.Point(0, 0);
			this.PnlGuidance.Name = "PnlGuidance";
			this.PnlGuidance.Size = new System.Drawing.Size(1296, 652);
			this.PnlGuidance.TabIndex = 0;
			// 
			// GbAccountingInstructions
			// 
			this.GbAccountingInstructions.Controls.Add(this.GbPnlAccountingInstructions);
			this.GbAccountingInstructions.ExpandedSize = new System.Drawing.Size(734, 505);
			this.GbAccountingInstructions.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CollapseButton;
			this.GbAccountingInstructions.Location = new System.Drawing.Point(5, 3);
			this.GbAccountingInstructions.Name = "GbAccountingInstructions";
			this.GbAccountingInstructions.Size = new System.Drawing.Size(734, 505);
			this.GbAccountingInstructions.TabIndex = 757;
			this.GbAccountingInstructions.Text = "Konteringsvejledning";
			// 
			// GbPnlAccountingInstructions
			// 
			this.GbPnlAccountingInstructions.Controls.Add(this.TbxAccountingInstructions);
			this.GbPnlAccountingInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GbPnlAccountingInstructions.Location = new System.Drawing.Point(3, 19);
			this.GbPnlAccountingInstructions.Name = "GbPnlAccountingInstructions";
			this.GbPnlAccountingInstructions.Size = new System.Drawing.Size(728, 483);
			this.GbPnlAccountingInstructions.TabIndex = 0;
			// 
			// TbxAccountingInstructions
			// 
			this.TbxAccountingInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TbxAccountingInstructions.Location = new System.Drawing.Point(0, 0);
			this.TbxAccountingInstructions.Name = "TbxAccountingInstructions";
			this.TbxAccountingInstructions.Size = new System.Drawing.Size(728, 483);
			this.TbxAccountingInstructions.TabIndex = 10;
			this.TbxAccountingInstructions.Value = "";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.gridPoster);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(1296, 676);
			// 
			// gridPoster
			// 
			this.gridPoster.ContextMenuStrip = this.ContextMenuPoster;
			this.gridPoster.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridPoster.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridPoster.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridPoster.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridPoster.DisplayLayout.GroupByBox.Hidden = true;
			this.gridPoster.DisplayLayout.MaxColScrollRegions = 1;
			this.gridPoster.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridPoster.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridPoster.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridPoster.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridPoster.DisplayLayout.Override.CellPadding = 0;
			this.gridPoster.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridPoster.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridPoster.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridPoster.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridPoster.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridPoster.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridPoster.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridPoster.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.gridPoster.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridPoster.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridPoster.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridPoster.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridPoster.DisplayLayout.UseFixedHeaders = true;
			this.gridPoster.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridPoster.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPoster.Location = new System.Drawing.Point(0, 0);
			this.gridPoster.Name = "gridPoster";
			this.gridPoster.Size = new System.Drawing.Size(1296, 676);
			this.gridPoster.TabIndex = 6;
			this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
			this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
			this.gridPoster.AfterRowActivate += new System.EventHandler(this.gridPoster_AfterRowActivate);
			this.gridPoster.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.BeforeColumnChooserDisplayed_poster);
			this.gridPoster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPoster_KeyDown);
			this.gridPoster.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridPoster_MouseDown);
			// 
			// ContextMenuPoster
			// 
			this.ContextMenuPoster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeFinancialAccoutNo,
            this.note});
			this.ContextMenuPoster.Name = "ContextMenuPoster";
			this.ContextMenuPoster.Size = new System.Drawing.Size(164, 48);
			// 
			// ChangeFinancialAccoutNo
			// 
			this.ChangeFinancialAccoutNo.Name = "ChangeFinancialAccoutNo";
			this.ChangeFinancialAccoutNo.Size = new System.Drawing.Size(163, 22);
			this.ChangeFinancialAccoutNo.Text = "Skift finanskonto";
			this.ChangeFinancialAccoutNo.Click += new System.EventHandler(this.ChangeFinancialAccoutNo_Click);
			// 
			// note
			// 
			this.note.Name = "note";
			this.note.Size = new System.Drawing.Size(163, 22);
			this.note.Text = "Note";
			this.note.Click += new System.EventHandler(this.note_Click);
			// 
			// _Marked_Toolbars_Dock_Area_Top
			// 
			this._Marked_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Marked_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._Marked_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Marked_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Marked_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Marked_Toolbars_Dock_Area_Top.Name = "_Marked_Toolbars_Dock_Area_Top";
			this._Marked_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1316, 55);
			this._Marked_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.MdiMergeable = false;
			this.ultraToolbarsManager1.Office2007UICompatibility = false;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
			this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
			this.ultraToolbarsManager1.Ribbon.Visible = true;
			this.ultraToolbarsManager1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
			appearance42.Image = ((object)(resources.GetObject("appearance42.Image")));
			buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
			buttonTool9.SharedPropsInternal.Caption = "Opret";
			appearance43.Image = ((object)(resources.GetObject("appearance43.Image")));
			buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
			buttonTool10.SharedPropsInternal.Caption = "Ret";
			appearance44.Image = ((object)(resources.GetObject("appearance44.Image")));
			buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance44;
			buttonTool11.SharedPropsInternal.Caption = "Gem";
			appearance45.Image = ((object)(resources.GetObject("appearance45.Image")));
			buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
			buttonTool12.SharedPropsInternal.Caption = "Slet";
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _Marked_Toolbars_Dock_Area_Bottom
			// 
			this._Marked_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Marked_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._Marked_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Marked_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Marked_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._Marked_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 757);
			this._Marked_Toolbars_Dock_Area_Bottom.Name = "_Marked_Toolbars_Dock_Area_Bottom";
			this._Marked_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1316, 8);
			this._Marked_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _Marked_Toolbars_Dock_Area_Left
			// 
			this._Marked_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Marked_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._Marked_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Marked_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Marked_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._Marked_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
			this._Marked_Toolbars_Dock_Area_Left.Name = "_Marked_Toolbars_Dock_Area_Left";
			this._Marked_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 702);
			this._Marked_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _Marked_Toolbars_Dock_Area_Right
			// 
			this._Marked_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Marked_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._Marked_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Marked_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Marked_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._Marked_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1308, 55);
			this._Marked_Toolbars_Dock_Area_Right.Name = "_Marked_Toolbars_Dock_Area_Right";
			this._Marked_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 702);
			this._Marked_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// MedlemsKartotek_Fill_Panel
			// 
			// 
			// MedlemsKartotek_Fill_Panel.ClientArea
			// 
			this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
			this.MedlemsKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.MedlemsKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MedlemsKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
			this.MedlemsKartotek_Fill_Panel.Name = "MedlemsKartotek_Fill_Panel";
			this.MedlemsKartotek_Fill_Panel.Size = new System.Drawing.Size(1300, 702);
			this.MedlemsKartotek_Fill_Panel.TabIndex = 8;
			// 
			// mcTab
			// 
			this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
			this.mcTab.Controls.Add(this.ultraTabPageControl1);
			this.mcTab.Controls.Add(this.ultraTabPageControl2);
			this.mcTab.Controls.Add(this.ultraTabPageControl3);
			this.mcTab.Controls.Add(this.ultraTabPageControl4);
			this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mcTab.Location = new System.Drawing.Point(0, 0);
			this.mcTab.Name = "mcTab";
			this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.mcTab.Size = new System.Drawing.Size(1300, 702);
			this.mcTab.TabIndex = 2;
			ultraTab8.Key = "List";
			ultraTab8.TabPage = this.ultraTabPageControl1;
			ultraTab8.Text = "Liste";
			ultraTab8.ToolTipText = "ctrl+1";
			ultraTab9.Key = "Account";
			ultraTab9.TabPage = this.ultraTabPageControl2;
			ultraTab9.Text = "Konto";
			ultraTab9.ToolTipText = "ctrl+2";
			ultraTab10.Key = "Guidance";
			ultraTab10.TabPage = this.ultraTabPageControl4;
			ultraTab10.Text = "Vejledning";
			ultraTab11.Key = "FinancialItems";
			ultraTab11.TabPage = this.ultraTabPageControl3;
			ultraTab11.Text = "Poster";
			ultraTab11.ToolTipText = "ctrl+3";
			this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11});
			this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
			this.mcTab.Click += new System.EventHandler(this.mcTab_Click);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1296, 676);
			// 
			// val_account
			// 
			this.val_account.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_account_Validating);
			// 
			// ChartOfAccounts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1316, 765);
			this.Controls.Add(this.MedlemsKartotek_Fill_Panel);
			this.Controls.Add(this._Marked_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._Marked_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._Marked_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._Marked_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ChartOfAccounts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ChartOfAccounts";
			this.Load += new System.EventHandler(this.ChartOfAccounts_Load);
			this.Shown += new System.EventHandler(this.ChartOfAccounts_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ChartOfAccounts_KeyDown);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridKonti)).EndInit();
			this.pnl_list_controls.ClientArea.ResumeLayout(false);
			this.pnl_list_controls.ClientArea.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnl_list_controls)).EndInit();
			this.pnl_list_controls.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cb_month_to)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_month_from)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gb_budget)).EndInit();
			this.gb_budget.ResumeLayout(false);
			this.gb_budget.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_budget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_budget_account_years)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbKontokort)).EndInit();
			this.gbKontokort.ResumeLayout(false);
			this.gbKontokort.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CbxAccountGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxBankReconciliation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxAccrual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxTaxCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbValuta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxAccountType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tMomskode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbxType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eLineText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBlocked)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eCountSetup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tForcdDim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBeskrivelse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eNytKontoNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tKontoNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CbStandardDkAccount)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.PnlGuidance.ClientArea.ResumeLayout(false);
			this.PnlGuidance.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GbAccountingInstructions)).EndInit();
			this.GbAccountingInstructions.ResumeLayout(false);
			this.GbPnlAccountingInstructions.ResumeLayout(false);
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
			this.ContextMenuPoster.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.MedlemsKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
			this.MedlemsKartotek_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
			this.mcTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.val_account)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
