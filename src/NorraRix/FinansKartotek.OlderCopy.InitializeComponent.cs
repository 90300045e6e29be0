/*
 * Builds the account form's layout: a list tab with a month-range filter, an account tab with a
 * budget grid, a postings tab, four toolbar buttons and an Excel export menu item, each wired to
 * handlers.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.DAL;
using Infragistics.Win;
using TelneDex;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using Infragistics.Win.UltraWinEditors;
using LandaroBusinessLogic;
using Landaro.BusinessLogic;

namespace NorraRix
{
 public partial class FinansKartotek : System.Windows.Forms.Form
 {
  #region Windows Form Designer generated code
  /// <summary>
  /// Layout and grid initialization stay suspended while properties are set, and are resumed only
  /// at the end, so all settings apply together.
  /// </summary>
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
   Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
   Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinansKartotek));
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
   this.label17 = new System.Windows.Forms.Label();
   this.label16 = new System.Windows.Forms.Label();
   this.label15 = new System.Windows.Forms.Label();
   this.cbValuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.tKontoType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.tMomskode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.tType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
   this.eLineText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
   this.label49 = new System.Windows.Forms.Label();
   this.label14 = new System.Windows.Forms.Label();
   this.label13 = new System.Windows.Forms.Label();
   this.label12 = new System.Windows.Forms.Label();
   this.tBlocked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
   this.label11 = new System.Windows.Forms.Label();
   this.label10 = new System.Windows.Forms.Label();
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
   this.label5 = new System.Windows.Forms.Label();
   this.label4 = new System.Windows.Forms.Label();
   this.label3 = new System.Windows.Forms.Label();
   this.label2 = new System.Windows.Forms.Label();
   this.label1 = new System.Windows.Forms.Label();
   this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
   this.gridPoster = new Infragistics.Win.UltraWinGrid.UltraGrid();
   this._Marked_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
   this._Marked_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this._Marked_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this._Marked_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
   this.MedlemsKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
   this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
   this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
   this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
   this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
   this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
   this.val_account = new Infragistics.Win.Misc.UltraValidator(this.components);
   this.ultraTabPageControl1.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridKonti)).BeginInit();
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
   ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.tKontoType)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.tMomskode)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.tType)).BeginInit();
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
   this.ultraTabPageControl3.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
   this.MedlemsKartotek_Fill_Panel.ClientArea.SuspendLayout();
   this.MedlemsKartotek_Fill_Panel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
   this.mcTab.SuspendLayout();
   this.local_menu_pnl.ClientArea.SuspendLayout();
   this.local_menu_pnl.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.val_account)).BeginInit();
   this.SuspendLayout();
   // 
   // ultraTabPageControl1
   // 
   this.ultraTabPageControl1.Controls.Add(this.gridKonti);
   this.ultraTabPageControl1.Controls.Add(this.pnl_list_controls);
   this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
   this.ultraTabPageControl1.Name = "ultraTabPageControl1";
   this.ultraTabPageControl1.Size = new System.Drawing.Size(1103, 676);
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
   this.gridKonti.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
   this.gridKonti.DisplayLayout.Override.CellPadding = 0;
   this.gridKonti.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
   this.gridKonti.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
   this.gridKonti.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
   this.gridKonti.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.NotSorted;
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
   this.gridKonti.Size = new System.Drawing.Size(1103, 629);
   this.gridKonti.TabIndex = 6;
   this.gridKonti.Text = "ultraGrid1";
   this.gridKonti.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridKonti_InitializeLayout);
   this.gridKonti.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridKonti_InitializeRow);
   this.gridKonti.AfterRowActivate += new System.EventHandler(this.gridKonti_AfterRowActivate);
   this.gridKonti.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridKonti_AfterSelectChange);
   this.gridKonti.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridKonti_DoubleClickRow);
   this.gridKonti.BeforeColumnChooserDisplayed += new BeforeColumnChooserDisplayedEventHandler(BeforeColumnChooserDisplayed_konti);
   this.gridKonti.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridKonti_KeyDown);
   // 
   // pnl_list_controls
   // 
   this.pnl_list_controls.ClientArea.Controls.Add(this.ultraLabel3);
   this.pnl_list_controls.ClientArea.Controls.Add(this.cb_month_to);
   this.pnl_list_controls.ClientArea.Controls.Add(this.ultraLabel2);
   this.pnl_list_controls.ClientArea.Controls.Add(this.ultraLabel1);
   this.pnl_list_controls.ClientArea.Controls.Add(this.cb_month_from);
   this.pnl_list_controls.Dock = System.Windows.Forms.DockStyle.Top;
   this.pnl_list_controls.Location = new System.Drawing.Point(0, 0);
   this.pnl_list_controls.Name = "pnl_list_controls";
   this.pnl_list_controls.Size = new System.Drawing.Size(1103, 47);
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
   this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
   this.ultraTabPageControl2.Name = "ultraTabPageControl2";
   this.ultraTabPageControl2.Size = new System.Drawing.Size(1103, 676);
   // 
   // gb_budget
   // 
   this.gb_budget.Controls.Add(this.label18);
   this.gb_budget.Controls.Add(this.grid_budget);
   this.gb_budget.Controls.Add(this.cb_budget_account_years);
   this.gb_budget.Dock = System.Windows.Forms.DockStyle.Left;
   this.gb_budget.Location = new System.Drawing.Point(564, 0);
   this.gb_budget.Name = "gb_budget";
   this.gb_budget.Size = new System.Drawing.Size(377, 676);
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
   this.grid_budget.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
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
   this.grid_budget.Size = new System.Drawing.Size(373, 323);
   this.grid_budget.TabIndex = 612;
   this.grid_budget.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(grid_budget_AfterCellUpdate);
   this.grid_budget.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_budget_InitializeLayout);
   this.grid_budget.AfterRowActivate += new System.EventHandler(this.grid_budget_AfterRowActivate);
   this.grid_budget.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(grid_budget_AfterRowUpdate);
   this.grid_budget.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(grid_budget_BeforeRowActivate);
   this.grid_budget.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(grid_budget_BeforeRowUpdate);
   this.grid_budget.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(grid_budget_AfterCellCancelUpdate);
   this.grid_budget.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.grid_budget_BeforeCellDeactivate);
   this.grid_budget.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(grid_budget_BeforeRowDeactivate);
   this.grid_budget.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(grid_budget_ClickCell);
   this.grid_budget.DoubleClick += new System.EventHandler(this.grid_budget_DoubleClick);
   this.grid_budget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_budget_KeyDown);
   this.grid_budget.Leave += new System.EventHandler(grid_budget_Leave);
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
   Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
   appearance173.BackColor = System.Drawing.Color.White;
   this.gbKontokort.Appearance = appearance173;
   this.gbKontokort.Controls.Add(this.label17);
   this.gbKontokort.Controls.Add(this.label16);
   this.gbKontokort.Controls.Add(this.label15);
   this.gbKontokort.Controls.Add(this.cbValuta);
   this.gbKontokort.Controls.Add(this.tKontoType);
   this.gbKontokort.Controls.Add(this.tMomskode);
   this.gbKontokort.Controls.Add(this.tType);
   this.gbKontokort.Controls.Add(this.eLineText);
   this.gbKontokort.Controls.Add(this.label49);
   this.gbKontokort.Controls.Add(this.label14);
   this.gbKontokort.Controls.Add(this.label13);
   this.gbKontokort.Controls.Add(this.label12);
   this.gbKontokort.Controls.Add(this.tBlocked);
   this.gbKontokort.Controls.Add(this.label11);
   this.gbKontokort.Controls.Add(this.label10);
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
   this.gbKontokort.Controls.Add(this.label5);
   this.gbKontokort.Controls.Add(this.label4);
   this.gbKontokort.Controls.Add(this.label3);
   this.gbKontokort.Controls.Add(this.label2);
   this.gbKontokort.Controls.Add(this.label1);
   this.gbKontokort.Dock = System.Windows.Forms.DockStyle.Left;
   this.gbKontokort.Location = new System.Drawing.Point(0, 0);
   this.gbKontokort.Name = "gbKontokort";
   this.gbKontokort.Size = new System.Drawing.Size(564, 676);
   this.gbKontokort.TabIndex = 561;
   this.gbKontokort.Text = "Stamdata";
   // 
   // label17
   // 
   this.label17.AutoSize = true;
   this.label17.Location = new System.Drawing.Point(330, 227);
   this.label17.Name = "label17";
   this.label17.Size = new System.Drawing.Size(240, 13);
   this.label17.TabIndex = 614;
   this.label17.Text = "( - minus mellem fra og til \"|\" mellem flere fra og til )";
   // 
   // label16
   // 
   this.label16.AutoSize = true;
   this.label16.Location = new System.Drawing.Point(17, 274);
   this.label16.Name = "label16";
   this.label16.Size = new System.Drawing.Size(332, 13);
   this.label16.TabIndex = 613;
   this.label16.Text = "( ex. #1000-5000 for indeværende år, istedet for fuld sammentælling )";
   // 
   // label15
   // 
   this.label15.AutoSize = true;
   this.label15.Location = new System.Drawing.Point(17, 169);
   this.label15.Name = "label15";
   this.label15.Size = new System.Drawing.Size(40, 13);
   this.label15.TabIndex = 611;
   this.label15.Text = "Valuta:";
   // 
   // cbValuta
   // 
   Infragistics.Win.Appearance appearanceValuta = new Infragistics.Win.Appearance();
   appearanceValuta.BackColor = System.Drawing.Color.White;
   this.cbValuta.Appearance = appearanceValuta;
   this.cbValuta.BackColor = System.Drawing.Color.White;
   this.cbValuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
   this.cbValuta.Location = new System.Drawing.Point(116, 165);
   this.cbValuta.Name = "cbValuta";
   this.cbValuta.ReadOnly = true;
   this.cbValuta.Size = new System.Drawing.Size(208, 21);
   this.cbValuta.TabIndex = 610;
   this.cbValuta.Tag = "Generalt - Valuta";
   // 
   // tKontoType
   // 
   Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
   appearance109.BackColor = System.Drawing.Color.White;
   this.tKontoType.Appearance = appearance109;
   this.tKontoType.BackColor = System.Drawing.Color.White;
   this.tKontoType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
   Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
   valueListItem9.DataValue = "Overskrift";
   Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
   valueListItem10.DataValue = "Konto";
   Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
   valueListItem11.DataValue = "Sammentælling";
   Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
   valueListItem12.DataValue = "Sideskift";
   this.tKontoType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
   this.tKontoType.LimitToList = true;
   this.tKontoType.Location = new System.Drawing.Point(116, 111);
   this.tKontoType.Name = "tKontoType";
   this.tKontoType.ReadOnly = true;
   this.tKontoType.Size = new System.Drawing.Size(208, 21);
   this.tKontoType.TabIndex = 40;
   this.tKontoType.ValueChanged += new System.EventHandler(this.tKontoType_SelectedValueChanged);
   // 
   // tMomskode
   // 
   Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
   appearance100.BackColor = System.Drawing.Color.White;
   this.tMomskode.Appearance = appearance100;
   this.tMomskode.BackColor = System.Drawing.Color.White;
   this.tMomskode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
   Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
   valueListItem19.DataValue = "Ingen";
   Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
   valueListItem20.DataValue = "Udgående moms (Salgsmoms)";
   Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
   valueListItem21.DataValue = "Indgående moms (Købsmoms)";
   this.tMomskode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19,
            valueListItem20,
            valueListItem21});
   this.tMomskode.LimitToList = true;
   this.tMomskode.Location = new System.Drawing.Point(116, 138);
   this.tMomskode.Name = "tMomskode";
   this.tMomskode.ReadOnly = true;
   this.tMomskode.Size = new System.Drawing.Size(208, 21);
   this.tMomskode.TabIndex = 50;
   // 
   // tType
   // 
   Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
   appearance101.BackColor = System.Drawing.Color.White;
   this.tType.Appearance = appearance101;
   this.tType.BackColor = System.Drawing.Color.White;
   this.tType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
   Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
   valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
   valueListItem5.DataValue = "Resultatopgørelse";
   Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
   valueListItem6.DataValue = "Balance";
   this.tType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
   this.tType.LimitToList = true;
   this.tType.Location = new System.Drawing.Point(116, 84);
   this.tType.Name = "tType";
   this.tType.ReadOnly = true;
   this.tType.Size = new System.Drawing.Size(208, 21);
   this.tType.TabIndex = 30;
   // 
   // eLineText
   // 
   this.eLineText.Location = new System.Drawing.Point(18, 435);
   this.eLineText.Multiline = true;
   this.eLineText.Name = "eLineText";
   this.eLineText.ReadOnly = true;
   this.eLineText.Size = new System.Drawing.Size(359, 86);
   this.eLineText.TabIndex = 608;
   this.eLineText.UseAppStyling = false;
   // 
   // label49
   // 
   this.label49.AutoSize = true;
   this.label49.Location = new System.Drawing.Point(17, 419);
   this.label49.Name = "label49";
   this.label49.Size = new System.Drawing.Size(115, 13);
   this.label49.TabIndex = 609;
   this.label49.Text = "Kassekladde linje tekst";
   // 
   // label14
   // 
   this.label14.AutoSize = true;
   this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.label14.Location = new System.Drawing.Point(330, 192);
   this.label14.Name = "label14";
   this.label14.Size = new System.Drawing.Size(115, 13);
   this.label14.TabIndex = 49;
   this.label14.Text = "SAMMENTÆLLING";
   // 
   // label13
   // 
   this.label13.AutoSize = true;
   this.label13.Location = new System.Drawing.Point(17, 257);
   this.label13.Name = "label13";
   this.label13.Size = new System.Drawing.Size(354, 13);
   this.label13.TabIndex = 48;
   this.label13.Text = "Ud over ovenstående sammentællinger, kan man på balancen bruge \"#\" ";
   // 
   // label12
   // 
   this.label12.AutoSize = true;
   this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.label12.Location = new System.Drawing.Point(17, 240);
   this.label12.Name = "label12";
   this.label12.Size = new System.Drawing.Size(175, 13);
   this.label12.TabIndex = 47;
   this.label12.Text = "BALANCE SAMMENTÆLLING";
   // 
   // tBlocked
   // 
   this.tBlocked.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.tBlocked.Location = new System.Drawing.Point(19, 316);
   this.tBlocked.Name = "tBlocked";
   this.tBlocked.Size = new System.Drawing.Size(196, 20);
   this.tBlocked.TabIndex = 80;
   this.tBlocked.Text = "Spær konto for direkte bogføring";
   // 
   // label11
   // 
   this.label11.AutoSize = true;
   this.label11.Location = new System.Drawing.Point(330, 209);
   this.label11.Name = "label11";
   this.label11.Size = new System.Drawing.Size(219, 13);
   this.label11.TabIndex = 45;
   this.label11.Text = "( ex. 1000-5000  eller 1000-5000|6000-7000 )";
   // 
   // label10
   // 
   this.label10.AutoSize = true;
   this.label10.Location = new System.Drawing.Point(17, 209);
   this.label10.Name = "label10";
   this.label10.Size = new System.Drawing.Size(73, 13);
   this.label10.TabIndex = 44;
   this.label10.Text = "Sammetælling";
   // 
   // eCountSetup
   // 
   Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
   appearance102.BackColor = System.Drawing.Color.White;
   this.eCountSetup.Appearance = appearance102;
   this.eCountSetup.BackColor = System.Drawing.Color.White;
   this.eCountSetup.Location = new System.Drawing.Point(117, 205);
   this.eCountSetup.Name = "eCountSetup";
   this.eCountSetup.ReadOnly = true;
   this.eCountSetup.Size = new System.Drawing.Size(207, 21);
   this.eCountSetup.TabIndex = 60;
   // 
   // tForcdDim
   // 
   this.tForcdDim.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
   this.tForcdDim.Location = new System.Drawing.Point(19, 290);
   this.tForcdDim.Name = "tForcdDim";
   this.tForcdDim.Size = new System.Drawing.Size(196, 20);
   this.tForcdDim.TabIndex = 70;
   this.tForcdDim.Text = "Advar ved mgl. dimension";
   // 
   // tbCTo
   // 
   Infragistics.Win.Appearance appearanceCTo = new Infragistics.Win.Appearance();
   appearanceCTo.BackColor = System.Drawing.Color.White;
   this.tbCTo.Appearance = appearanceCTo;
   this.tbCTo.BackColor = System.Drawing.Color.White;
   this.tbCTo.Enabled = false;
   this.tbCTo.Location = new System.Drawing.Point(270, 537);
   this.tbCTo.Name = "tbCTo";
   this.tbCTo.Size = new System.Drawing.Size(100, 21);
   this.tbCTo.TabIndex = 102;
   this.tbCTo.Visible = false;
   // 
   // tbSaldo
   // 
   Infragistics.Win.Appearance appearanceSaldo = new Infragistics.Win.Appearance();
   appearanceSaldo.BackColor = System.Drawing.Color.White;
   this.tbSaldo.Appearance = appearanceSaldo;
   this.tbSaldo.BackColor = System.Drawing.Color.White;
   this.tbSaldo.Location = new System.Drawing.Point(116, 372);
   this.tbSaldo.Name = "tbSaldo";
   this.tbSaldo.ReadOnly = true;
   this.tbSaldo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.tbSaldo.Size = new System.Drawing.Size(207, 21);
   this.tbSaldo.TabIndex = 100;
   // 
   // tbPeriode
   // 
   Infragistics.Win.Appearance appearancePeriode = new Infragistics.Win.Appearance();
   appearancePeriode.BackColor = System.Drawing.Color.White;
   this.tbPeriode.Appearance = appearancePeriode;
   this.tbPeriode.BackColor = System.Drawing.Color.White;
   this.tbPeriode.Location = new System.Drawing.Point(116, 342);
   this.tbPeriode.Name = "tbPeriode";
   this.tbPeriode.ReadOnly = true;
   this.tbPeriode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.tbPeriode.Size = new System.Drawing.Size(207, 21);
   this.tbPeriode.TabIndex = 90;
   // 
   // tBeskrivelse
   // 
   Infragistics.Win.Appearance appearanceBeskrivelse = new Infragistics.Win.Appearance();
   appearanceBeskrivelse.BackColor = System.Drawing.Color.White;
   this.tBeskrivelse.Appearance = appearanceBeskrivelse;
   this.tBeskrivelse.BackColor = System.Drawing.Color.White;
   this.tBeskrivelse.Location = new System.Drawing.Point(116, 57);
   this.tBeskrivelse.MaxLength = 50;
   this.tBeskrivelse.Name = "tBeskrivelse";
   this.tBeskrivelse.ReadOnly = true;
   this.tBeskrivelse.Size = new System.Drawing.Size(208, 21);
   this.tBeskrivelse.TabIndex = 20;
   // 
   // eNytKontoNr
   // 
   this.eNytKontoNr.Location = new System.Drawing.Point(311, 25);
   this.eNytKontoNr.Name = "eNytKontoNr";
   this.eNytKontoNr.Size = new System.Drawing.Size(100, 21);
   this.eNytKontoNr.TabIndex = 11;
   this.eNytKontoNr.Visible = false;
   this.eNytKontoNr.TextChanged += new System.EventHandler(this.eNytKontoNr_TextChanged);
   // 
   // tKontoNr
   // 
   Infragistics.Win.Appearance appearanceKontoNr = new Infragistics.Win.Appearance();
   appearanceKontoNr.BackColor = System.Drawing.Color.White;
   this.tKontoNr.Appearance = appearanceKontoNr;
   this.tKontoNr.BackColor = System.Drawing.Color.White;
   this.tKontoNr.Location = new System.Drawing.Point(116, 27);
   this.tKontoNr.Name = "tKontoNr";
   this.tKontoNr.ReadOnly = true;
   this.tKontoNr.Size = new System.Drawing.Size(100, 21);
   this.tKontoNr.TabIndex = 10;
   this.tKontoNr.TextChanged += new System.EventHandler(this.tKontoNr_TextChanged);
   // 
   // bNytKontoNr
   // 
   this.bNytKontoNr.Location = new System.Drawing.Point(417, 25);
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
   this.lNytKontoNr.Location = new System.Drawing.Point(223, 30);
   this.lNytKontoNr.Name = "lNytKontoNr";
   this.lNytKontoNr.Size = new System.Drawing.Size(82, 13);
   this.lNytKontoNr.TabIndex = 41;
   this.lNytKontoNr.Text = "Ret konto nr. til:";
   this.lNytKontoNr.Visible = false;
   // 
   // tbCFrom
   // 
   Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.Color.White;
   this.tbCFrom.Appearance = appearance69;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.Window;
   appearance69.BorderColor = System.Drawing.SystemColors.InactiveCaption;
   this.tbCFrom.DisplayLayout.Appearance = appearance69;
   this.tbCFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   this.tbCFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
   appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
   appearance69.BorderColor = System.Drawing.SystemColors.Window;
   this.tbCFrom.DisplayLayout.GroupByBox.Appearance = appearance69;
   appearance102 = new Infragistics.Win.Appearance();
   appearance102.ForeColor = System.Drawing.SystemColors.GrayText;
   this.tbCFrom.DisplayLayout.GroupByBox.BandLabelAppearance = appearance102;
   this.tbCFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.ControlLightLight;
   appearance69.BackColor2 = System.Drawing.SystemColors.Control;
   appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
   this.tbCFrom.DisplayLayout.GroupByBox.PromptAppearance = appearance69;
   this.tbCFrom.DisplayLayout.MaxColScrollRegions = 1;
   this.tbCFrom.DisplayLayout.MaxRowScrollRegions = 1;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.Window;
   appearance69.ForeColor = System.Drawing.SystemColors.ControlText;
   this.tbCFrom.DisplayLayout.Override.ActiveCellAppearance = appearance69;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.Highlight;
   appearance69.ForeColor = System.Drawing.SystemColors.HighlightText;
   this.tbCFrom.DisplayLayout.Override.ActiveRowAppearance = appearance69;
   this.tbCFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
   this.tbCFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.Window;
   this.tbCFrom.DisplayLayout.Override.CardAreaAppearance = appearance69;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BorderColor = System.Drawing.Color.Silver;
   appearance69.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
   this.tbCFrom.DisplayLayout.Override.CellAppearance = appearance69;
   this.tbCFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
   this.tbCFrom.DisplayLayout.Override.CellPadding = 0;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.Control;
   appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
   appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
   appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
   appearance69.BorderColor = System.Drawing.SystemColors.Window;
   this.tbCFrom.DisplayLayout.Override.GroupByRowAppearance = appearance69;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.TextHAlignAsString = "Left";
   this.tbCFrom.DisplayLayout.Override.HeaderAppearance = appearance69;
   this.tbCFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
   this.tbCFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.Window;
   appearance69.BorderColor = System.Drawing.Color.Silver;
   this.tbCFrom.DisplayLayout.Override.RowAppearance = appearance69;
   this.tbCFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
   appearance69 = new Infragistics.Win.Appearance();
   appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
   this.tbCFrom.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
   this.tbCFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
   this.tbCFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
   this.tbCFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
   this.tbCFrom.Location = new System.Drawing.Point(117, 537);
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
   this.label9.Location = new System.Drawing.Point(243, 543);
   this.label9.Name = "label9";
   this.label9.Size = new System.Drawing.Size(21, 13);
   this.label9.TabIndex = 36;
   this.label9.Text = "Til:";
   this.label9.Visible = false;
   // 
   // label8
   // 
   this.label8.AutoSize = true;
   this.label8.Location = new System.Drawing.Point(16, 376);
   this.label8.Name = "label8";
   this.label8.Size = new System.Drawing.Size(34, 13);
   this.label8.TabIndex = 32;
   this.label8.Text = "Saldo";
   // 
   // label7
   // 
   this.label7.AutoSize = true;
   this.label7.Location = new System.Drawing.Point(16, 346);
   this.label7.Name = "label7";
   this.label7.Size = new System.Drawing.Size(49, 13);
   this.label7.TabIndex = 30;
   this.label7.Text = "Perioden";
   // 
   // label6
   // 
   this.label6.AutoSize = true;
   this.label6.Location = new System.Drawing.Point(17, 543);
   this.label6.Name = "label6";
   this.label6.Size = new System.Drawing.Size(97, 13);
   this.label6.TabIndex = 21;
   this.label6.Text = "Sammentælling Fra";
   this.label6.Visible = false;
   // 
   // label5
   // 
   this.label5.AutoSize = true;
   this.label5.Location = new System.Drawing.Point(16, 142);
   this.label5.Name = "label5";
   this.label5.Size = new System.Drawing.Size(59, 13);
   this.label5.TabIndex = 20;
   this.label5.Text = "Momskode";
   // 
   // label4
   // 
   this.label4.AutoSize = true;
   this.label4.Location = new System.Drawing.Point(17, 115);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(58, 13);
   this.label4.TabIndex = 19;
   this.label4.Text = "Konto type";
   // 
   // label3
   // 
   this.label3.AutoSize = true;
   this.label3.Location = new System.Drawing.Point(17, 88);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(31, 13);
   this.label3.TabIndex = 18;
   this.label3.Text = "Type";
   // 
   // label2
   // 
   this.label2.AutoSize = true;
   this.label2.Location = new System.Drawing.Point(17, 61);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(59, 13);
   this.label2.TabIndex = 17;
   this.label2.Text = "Kontonavn";
   // 
   // label1
   // 
   this.label1.AutoSize = true;
   this.label1.Location = new System.Drawing.Point(17, 30);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(47, 13);
   this.label1.TabIndex = 16;
   this.label1.Text = "Kontonr.";
   // 
   // ultraTabPageControl3
   // 
   this.ultraTabPageControl3.Controls.Add(this.gridPoster);
   this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
   this.ultraTabPageControl3.Name = "ultraTabPageControl3";
   this.ultraTabPageControl3.Size = new System.Drawing.Size(1103, 676);
   // 
   // gridPoster
   // 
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
   this.gridPoster.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.NotSorted;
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
   this.gridPoster.Size = new System.Drawing.Size(1103, 676);
   this.gridPoster.TabIndex = 6;
   this.gridPoster.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridPoster_InitializeLayout);
   this.gridPoster.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPoster_InitializeRow);
   this.gridPoster.BeforeColumnChooserDisplayed += new BeforeColumnChooserDisplayedEventHandler(BeforeColumnChooserDisplayed_poster);
   // 
   // _Marked_Toolbars_Dock_Area_Top
   // 
   this._Marked_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._Marked_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
   this._Marked_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
   this._Marked_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
   this._Marked_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
   this._Marked_Toolbars_Dock_Area_Top.Name = "_Marked_Toolbars_Dock_Area_Top";
   this._Marked_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1133, 55);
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
   appearance102 = new Infragistics.Win.Appearance();
   appearance102.Image = (Bitmap)(resources.GetObject("appearance25.Image"));
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Opret");
   buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance102;
   buttonTool1.SharedPropsInternal.Caption = "Opret";
   appearance102 = new Infragistics.Win.Appearance();
   appearance102.Image = (Bitmap)(resources.GetObject("appearance26.Image"));
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Ret");
   buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance102;
   buttonTool2.SharedPropsInternal.Caption = "Ret";
   appearance102 = new Infragistics.Win.Appearance();
   appearance102.Image = (Bitmap)(resources.GetObject("appearance27.Image"));
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Gem");
   buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance102;
   buttonTool3.SharedPropsInternal.Caption = "Gem";
   appearance102 = new Infragistics.Win.Appearance();
   appearance102.Image = (Bitmap)(resources.GetObject("appearance28.Image"));
   Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Slet");
   buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance102;
   buttonTool4.SharedPropsInternal.Caption = "Slet";
   this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
   this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
   // 
   // _Marked_Toolbars_Dock_Area_Bottom
   // 
   this._Marked_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._Marked_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
   this._Marked_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
   this._Marked_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
   this._Marked_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
   this._Marked_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 757);
   this._Marked_Toolbars_Dock_Area_Bottom.Name = "_Marked_Toolbars_Dock_Area_Bottom";
   this._Marked_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1133, 8);
   this._Marked_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
   // 
   // _Marked_Toolbars_Dock_Area_Left
   // 
   this._Marked_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
   this._Marked_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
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
   this._Marked_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
   this._Marked_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
   this._Marked_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
   this._Marked_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
   this._Marked_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1125, 55);
   this._Marked_Toolbars_Dock_Area_Right.Name = "_Marked_Toolbars_Dock_Area_Right";
   this._Marked_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 702);
   this._Marked_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
   // 
   // MedlemsKartotek_Fill_Panel
   // 
   this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
   this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
   this.MedlemsKartotek_Fill_Panel.ClientArea.Controls.Add(this.local_menu_pnl);
   this.MedlemsKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
   this.MedlemsKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
   this.MedlemsKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
   this.MedlemsKartotek_Fill_Panel.Name = "MedlemsKartotek_Fill_Panel";
   this.MedlemsKartotek_Fill_Panel.Size = new System.Drawing.Size(1117, 702);
   this.MedlemsKartotek_Fill_Panel.TabIndex = 8;
   // 
   // mcTab
   // 
   this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
   this.mcTab.Controls.Add(this.ultraTabPageControl1);
   this.mcTab.Controls.Add(this.ultraTabPageControl2);
   this.mcTab.Controls.Add(this.ultraTabPageControl3);
   this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
   this.mcTab.Location = new System.Drawing.Point(0, 0);
   this.mcTab.Name = "mcTab";
   this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
   this.mcTab.Size = new System.Drawing.Size(1107, 702);
   this.mcTab.TabIndex = 2;
   ultraTab1.TabPage = this.ultraTabPageControl1;
   ultraTab1.Text = "Liste";
   ultraTab1.ToolTipText = "ctrl+1";
   ultraTab2.TabPage = this.ultraTabPageControl2;
   ultraTab2.Text = "Konto";
   ultraTab2.ToolTipText = "ctrl+2";
   ultraTab3.TabPage = this.ultraTabPageControl3;
   ultraTab3.Text = "Poster";
   ultraTab3.ToolTipText = "ctrl+3";
   this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
   this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
   this.mcTab.Click += new System.EventHandler(mcTab_Click);
   // 
   // ultraTabSharedControlsPage1
   // 
   this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
   this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
   this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1103, 676);
   // 
   // local_menu_splitter
   // 
   this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
   this.local_menu_splitter.ButtonExtent = 100;
   this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
   this.local_menu_splitter.Location = new System.Drawing.Point(1107, 0);
   this.local_menu_splitter.Name = "local_menu_splitter";
   this.local_menu_splitter.RestoreExtent = 200;
   this.local_menu_splitter.Size = new System.Drawing.Size(10, 702);
   this.local_menu_splitter.TabIndex = 32;
   // 
   // local_menu_pnl
   // 
   this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
   this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
   this.local_menu_pnl.Location = new System.Drawing.Point(1117, 0);
   this.local_menu_pnl.Name = "local_menu_pnl";
   this.local_menu_pnl.Size = new System.Drawing.Size(0, 702);
   this.local_menu_pnl.TabIndex = 31;
   // 
   // local_menu
   // 
   this.local_menu.CausesValidation = false;
   this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
   ultraExplorerBarItem3.Key = "list_to_excel";
   ultraExplorerBarItem3.Text = "Liste til Excel";
   ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem3});
   ultraExplorerBarGroup3.Text = "Eksport data";
   this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup3});
   this.local_menu.Location = new System.Drawing.Point(0, 0);
   this.local_menu.Name = "local_menu";
   this.local_menu.Size = new System.Drawing.Size(0, 702);
   this.local_menu.StyleLibraryName = "LandaroStyle";
   this.local_menu.StyleSetName = "ExplorerBar_sub";
   this.local_menu.TabIndex = 0;
   this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
   this.local_menu.ViewStyle = UltraExplorerBarViewStyle.VisualStudio2005;
   this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
   // 
   // val_account
   // 
   this.val_account.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.val_account_Validating);
   // 
   // FinansKartotek
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.ClientSize = new System.Drawing.Size(1133, 765);
   this.Controls.Add(this.MedlemsKartotek_Fill_Panel);
   this.Controls.Add(this._Marked_Toolbars_Dock_Area_Left);
   this.Controls.Add(this._Marked_Toolbars_Dock_Area_Right);
   this.Controls.Add(this._Marked_Toolbars_Dock_Area_Bottom);
   this.Controls.Add(this._Marked_Toolbars_Dock_Area_Top);
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.Name = "FinansKartotek";
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
   this.Text = "FinansKartotek";
   this.Load += new System.EventHandler(this.FinansKartotek_Load);
   this.Shown += new System.EventHandler(this.FinansKartotek_Shown);
   this.KeyDown += new System.Windows.Forms.KeyEventHandler(FinansKartotek_KeyDown);
   this.ultraTabPageControl1.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.gridKonti)).EndInit();
   this.pnl_list_controls.ClientArea.ResumeLayout(false);
   this.pnl_list_controls.ClientArea.PerformLayout();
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
   ((System.ComponentModel.ISupportInitialize)(this.cbValuta)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.tKontoType)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.tMomskode)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.tType)).EndInit();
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
   this.ultraTabPageControl3.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.gridPoster)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
   this.MedlemsKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
   this.MedlemsKartotek_Fill_Panel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
   this.mcTab.ResumeLayout(false);
   this.local_menu_pnl.ClientArea.ResumeLayout(false);
   this.local_menu_pnl.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.val_account)).EndInit();
   this.ResumeLayout(false);

  }
  #endregion
 }
}

#pragma warning restore 1591
