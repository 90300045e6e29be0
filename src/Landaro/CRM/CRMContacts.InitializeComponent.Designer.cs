using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.CRM
{
	public partial class CRMContacts : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMContacts));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gridCrm = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbCrmStamdata = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cb_job_title_id = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cb_valuta = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label25 = new System.Windows.Forms.Label();
			this.bu_create_invoice = new Infragistics.Win.Misc.UltraButton();
			this.gbNotat = new Infragistics.Win.Misc.UltraGroupBox();
			this.tbCrmNotat = new System.Windows.Forms.TextBox();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lbcMemberGroups = new System.Windows.Forms.CheckedListBox();
			this.cbSpærret = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label8 = new System.Windows.Forms.Label();
			this.cbMedlem = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label5 = new System.Windows.Forms.Label();
			this.cbKreditor = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.cbDebitor = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.cbResponsible = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.tbKontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbHjemmeside = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbTelefon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbBynavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbAdresse2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbAdresse1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbCrmNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.gbWorking = new Infragistics.Win.Misc.UltraGroupBox();
			this.gb_invoice = new Infragistics.Win.Misc.UltraGroupBox();
			this.grid_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gb_workorder = new Infragistics.Win.Misc.UltraGroupBox();
			this.grid_workorders = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gb_subscriptions = new Infragistics.Win.Misc.UltraGroupBox();
			this.grid_abb = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gb_service = new Infragistics.Win.Misc.UltraGroupBox();
			this.grid_service = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.CRMKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.tcCrmContacts = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
			this.panelRight = new Infragistics.Win.Misc.UltraPanel();
			this.ultraExplorerBarLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.gridNavigator1 = new Landaro.Functions.GridNavigator();
			this._CRMKartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._CRMKartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._CRMKartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._CRMKartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCrm)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbCrmStamdata)).BeginInit();
			this.gbCrmStamdata.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_job_title_id)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_valuta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbNotat)).BeginInit();
			this.gbNotat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMedlem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKreditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDebitor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbResponsible)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbKontakt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHjemmeside)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTelefon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBynavn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAdresse2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAdresse1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbNavn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCrmNr)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbWorking)).BeginInit();
			this.gbWorking.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).BeginInit();
			this.gb_invoice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_workorder)).BeginInit();
			this.gb_workorder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_workorders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_subscriptions)).BeginInit();
			this.gb_subscriptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_abb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_service)).BeginInit();
			this.gb_service.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid_service)).BeginInit();
			this.CRMKartotek_Fill_Panel.ClientArea.SuspendLayout();
			this.CRMKartotek_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcCrmContacts)).BeginInit();
			this.tcCrmContacts.SuspendLayout();
			this.panelRight.ClientArea.SuspendLayout();
			this.panelRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.gridCrm);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(1251, 807);
			// 
			// gridCrm
			// 
			this.gridCrm.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.gridCrm.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridCrm.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridCrm.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridCrm.DisplayLayout.GroupByBox.Hidden = true;
			this.gridCrm.DisplayLayout.MaxColScrollRegions = 1;
			this.gridCrm.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridCrm.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridCrm.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridCrm.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridCrm.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridCrm.DisplayLayout.Override.CellPadding = 0;
			this.gridCrm.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridCrm.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridCrm.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridCrm.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			this.gridCrm.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridCrm.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridCrm.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridCrm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridCrm.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridCrm.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridCrm.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridCrm.DisplayLayout.UseFixedHeaders = true;
			this.gridCrm.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridCrm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCrm.Location = new System.Drawing.Point(0, 0);
			this.gridCrm.Name = "gridCrm";
			this.gridCrm.Size = new System.Drawing.Size(1251, 807);
			this.gridCrm.TabIndex = 7;
			this.gridCrm.Text = "ultraGrid1";
			this.gridCrm.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCrm_InitializeLayout);
			this.gridCrm.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCrm_InitializeRow);
			this.gridCrm.AfterRowActivate += new System.EventHandler(this.gridCrm_AfterRowActivate);
			this.gridCrm.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridCrm_AfterSelectChange);
			this.gridCrm.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCrm_DoubleClickRow);
			this.gridCrm.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridCrm_BeforeColumnChooserDisplayed);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.gbCrmStamdata);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(1251, 807);
			// 
			// gbCrmStamdata
			// 
			this.gbCrmStamdata.Controls.Add(this.ultraLabel1);
			this.gbCrmStamdata.Controls.Add(this.cb_job_title_id);
			this.gbCrmStamdata.Controls.Add(this.cb_valuta);
			this.gbCrmStamdata.Controls.Add(this.label25);
			this.gbCrmStamdata.Controls.Add(this.bu_create_invoice);
			this.gbCrmStamdata.Controls.Add(this.gbNotat);
			this.gbCrmStamdata.Controls.Add(this.ultraGroupBox1);
			this.gbCrmStamdata.Controls.Add(this.cbSpærret);
			this.gbCrmStamdata.Controls.Add(this.ultraTextEditor3);
			this.gbCrmStamdata.Controls.Add(this.label8);
			this.gbCrmStamdata.Controls.Add(this.cbMedlem);
			this.gbCrmStamdata.Controls.Add(this.ultraTextEditor2);
			this.gbCrmStamdata.Controls.Add(this.label5);
			this.gbCrmStamdata.Controls.Add(this.cbKreditor);
			this.gbCrmStamdata.Controls.Add(this.ultraTextEditor1);
			this.gbCrmStamdata.Controls.Add(this.label2);
			this.gbCrmStamdata.Controls.Add(this.cbDebitor);
			this.gbCrmStamdata.Controls.Add(this.label1);
			this.gbCrmStamdata.Controls.Add(this.cbResponsible);
			this.gbCrmStamdata.Controls.Add(this.tbKontakt);
			this.gbCrmStamdata.Controls.Add(this.tbHjemmeside);
			this.gbCrmStamdata.Controls.Add(this.tbEmail);
			this.gbCrmStamdata.Controls.Add(this.tbTelefon);
			this.gbCrmStamdata.Controls.Add(this.tbBynavn);
			this.gbCrmStamdata.Controls.Add(this.tbPostNr);
			this.gbCrmStamdata.Controls.Add(this.tbAdresse2);
			this.gbCrmStamdata.Controls.Add(this.tbAdresse1);
			this.gbCrmStamdata.Controls.Add(this.tbNavn);
			this.gbCrmStamdata.Controls.Add(this.tbCrmNr);
			this.gbCrmStamdata.Controls.Add(this.label7);
			this.gbCrmStamdata.Controls.Add(this.label10);
			this.gbCrmStamdata.Controls.Add(this.label9);
			this.gbCrmStamdata.Controls.Add(this.label11);
			this.gbCrmStamdata.Controls.Add(this.label12);
			this.gbCrmStamdata.Controls.Add(this.label13);
			this.gbCrmStamdata.Controls.Add(this.label14);
			this.gbCrmStamdata.Controls.Add(this.label15);
			this.gbCrmStamdata.Controls.Add(this.label16);
			this.gbCrmStamdata.Controls.Add(this.label17);
			this.gbCrmStamdata.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCrmStamdata.Location = new System.Drawing.Point(0, 0);
			this.gbCrmStamdata.Name = "gbCrmStamdata";
			this.gbCrmStamdata.Size = new System.Drawing.Size(1251, 807);
			this.gbCrmStamdata.TabIndex = 562;
			this.gbCrmStamdata.Text = "Stamdata";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(9, 269);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(53, 14);
			this.ultraLabel1.TabIndex = 1024;
			this.ultraLabel1.Text = "Jobbeskr.";
			// 
			// cb_job_title_id
			// 
			appearance108.BackColor = System.Drawing.Color.White;
			this.cb_job_title_id.Appearance = appearance108;
			this.cb_job_title_id.BackColor = System.Drawing.Color.White;
			this.cb_job_title_id.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.cb_job_title_id.LimitToList = true;
			this.cb_job_title_id.Location = new System.Drawing.Point(93, 265);
			this.cb_job_title_id.Name = "cb_job_title_id";
			this.cb_job_title_id.ReadOnly = true;
			this.cb_job_title_id.Size = new System.Drawing.Size(267, 21);
			this.cb_job_title_id.SyncWithCurrencyManager = true;
			this.cb_job_title_id.TabIndex = 1023;
			this.cb_job_title_id.UseAppStyling = false;
			// 
			// cb_valuta
			// 
			appearance109.BackColor = System.Drawing.Color.White;
			this.cb_valuta.Appearance = appearance109;
			this.cb_valuta.BackColor = System.Drawing.Color.White;
			this.cb_valuta.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.cb_valuta.Location = new System.Drawing.Point(93, 388);
			this.cb_valuta.Name = "cb_valuta";
			this.cb_valuta.ReadOnly = true;
			this.cb_valuta.Size = new System.Drawing.Size(92, 21);
			this.cb_valuta.TabIndex = 1022;
			this.cb_valuta.Tag = "Generalt - Valuta";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 392);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(37, 13);
			this.label25.TabIndex = 1020;
			this.label25.Text = "Valuta";
			// 
			// bu_create_invoice
			// 
			appearance9.StyleLibraryName = "LandaroStyle";
			appearance9.StyleResourceName = "btn_blue_120_40";
			this.bu_create_invoice.Appearance = appearance9;
			this.bu_create_invoice.Location = new System.Drawing.Point(211, 387);
			this.bu_create_invoice.Name = "bu_create_invoice";
			this.bu_create_invoice.Padding = new System.Drawing.Size(3, 0);
			this.bu_create_invoice.ShowOutline = false;
			this.bu_create_invoice.Size = new System.Drawing.Size(149, 69);
			this.bu_create_invoice.TabIndex = 1019;
			this.bu_create_invoice.Text = "Ret/Opret tilbud";
			this.bu_create_invoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.bu_create_invoice.Click += new System.EventHandler(this.bu_create_invoice_Click);
			// 
			// gbNotat
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			this.gbNotat.Appearance = appearance13;
			this.gbNotat.ContentPadding.Bottom = 3;
			this.gbNotat.ContentPadding.Left = 3;
			this.gbNotat.ContentPadding.Right = 3;
			this.gbNotat.ContentPadding.Top = 3;
			this.gbNotat.Controls.Add(this.tbCrmNotat);
			this.gbNotat.Location = new System.Drawing.Point(646, 22);
			this.gbNotat.Name = "gbNotat";
			this.gbNotat.Size = new System.Drawing.Size(604, 434);
			this.gbNotat.TabIndex = 190;
			this.gbNotat.Text = "Notat";
			// 
			// tbCrmNotat
			// 
			this.tbCrmNotat.AcceptsReturn = true;
			this.tbCrmNotat.BackColor = System.Drawing.Color.White;
			this.tbCrmNotat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbCrmNotat.Location = new System.Drawing.Point(6, 19);
			this.tbCrmNotat.Multiline = true;
			this.tbCrmNotat.Name = "tbCrmNotat";
			this.tbCrmNotat.ReadOnly = true;
			this.tbCrmNotat.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbCrmNotat.Size = new System.Drawing.Size(592, 409);
			this.tbCrmNotat.TabIndex = 10;
			// 
			// ultraGroupBox1
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			this.ultraGroupBox1.Appearance = appearance3;
			this.ultraGroupBox1.ContentPadding.Bottom = 3;
			this.ultraGroupBox1.ContentPadding.Left = 3;
			this.ultraGroupBox1.ContentPadding.Right = 3;
			this.ultraGroupBox1.ContentPadding.Top = 3;
			this.ultraGroupBox1.Controls.Add(this.lbcMemberGroups);
			this.ultraGroupBox1.Location = new System.Drawing.Point(378, 76);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(252, 380);
			this.ultraGroupBox1.TabIndex = 180;
			this.ultraGroupBox1.Text = "Nøgleord";
			// 
			// lbcMemberGroups
			// 
			this.lbcMemberGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbcMemberGroups.CheckOnClick = true;
			this.lbcMemberGroups.ColumnWidth = 145;
			this.lbcMemberGroups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbcMemberGroups.Location = new System.Drawing.Point(6, 19);
			this.lbcMemberGroups.Margin = new System.Windows.Forms.Padding(5);
			this.lbcMemberGroups.Name = "lbcMemberGroups";
			this.lbcMemberGroups.Size = new System.Drawing.Size(240, 355);
			this.lbcMemberGroups.TabIndex = 10;
			this.lbcMemberGroups.TabStop = false;
			this.lbcMemberGroups.ThreeDCheckBoxes = true;
			this.lbcMemberGroups.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lbcMemberGroups_ItemCheck);
			// 
			// cbSpærret
			// 
			appearance4.TextVAlignAsString = "Bottom";
			this.cbSpærret.Appearance = appearance4;
			this.cbSpærret.AutoSize = true;
			this.cbSpærret.Enabled = false;
			this.cbSpærret.Location = new System.Drawing.Point(298, 24);
			this.cbSpærret.Name = "cbSpærret";
			this.cbSpærret.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbSpærret.Size = new System.Drawing.Size(62, 17);
			this.cbSpærret.TabIndex = 90;
			this.cbSpærret.TabStop = false;
			this.cbSpærret.Text = "Spærret";
			// 
			// ultraTextEditor3
			// 
			appearance1.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor3.Appearance = appearance1;
			this.ultraTextEditor3.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor3.Location = new System.Drawing.Point(277, 360);
			this.ultraTextEditor3.Name = "ultraTextEditor3";
			this.ultraTextEditor3.ReadOnly = true;
			this.ultraTextEditor3.Size = new System.Drawing.Size(83, 21);
			this.ultraTextEditor3.TabIndex = 160;
			this.ultraTextEditor3.TabStop = false;
			this.ultraTextEditor3.Visible = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 363);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(69, 13);
			this.label8.TabIndex = 620;
			this.label8.Text = "E_Debitor nr.";
			// 
			// cbMedlem
			// 
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.BackColorDisabled = System.Drawing.Color.White;
			appearance6.ForeColor = System.Drawing.Color.Black;
			appearance6.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbMedlem.Appearance = appearance6;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbMedlem.DisplayLayout.Appearance = appearance7;
			this.cbMedlem.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbMedlem.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance8.BorderColor = System.Drawing.SystemColors.Window;
			this.cbMedlem.DisplayLayout.GroupByBox.Appearance = appearance8;
			appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbMedlem.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
			this.cbMedlem.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance11.BackColor2 = System.Drawing.SystemColors.Control;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbMedlem.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
			this.cbMedlem.DisplayLayout.MaxColScrollRegions = 1;
			this.cbMedlem.DisplayLayout.MaxRowScrollRegions = 1;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbMedlem.DisplayLayout.Override.ActiveCellAppearance = appearance19;
			appearance20.BackColor = System.Drawing.SystemColors.Highlight;
			appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbMedlem.DisplayLayout.Override.ActiveRowAppearance = appearance20;
			this.cbMedlem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbMedlem.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			this.cbMedlem.DisplayLayout.Override.CardAreaAppearance = appearance21;
			appearance22.BorderColor = System.Drawing.Color.Silver;
			appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbMedlem.DisplayLayout.Override.CellAppearance = appearance22;
			this.cbMedlem.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbMedlem.DisplayLayout.Override.CellPadding = 0;
			appearance23.BackColor = System.Drawing.SystemColors.Control;
			appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance23.BorderColor = System.Drawing.SystemColors.Window;
			this.cbMedlem.DisplayLayout.Override.GroupByRowAppearance = appearance23;
			appearance24.TextHAlignAsString = "Left";
			this.cbMedlem.DisplayLayout.Override.HeaderAppearance = appearance24;
			this.cbMedlem.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbMedlem.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			appearance25.BorderColor = System.Drawing.Color.Silver;
			this.cbMedlem.DisplayLayout.Override.RowAppearance = appearance25;
			this.cbMedlem.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbMedlem.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
			this.cbMedlem.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbMedlem.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbMedlem.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbMedlem.Location = new System.Drawing.Point(93, 359);
			this.cbMedlem.Name = "cbMedlem";
			this.cbMedlem.ReadOnly = true;
			this.cbMedlem.Size = new System.Drawing.Size(178, 22);
			this.cbMedlem.SyncWithCurrencyManager = true;
			this.cbMedlem.TabIndex = 150;
			this.cbMedlem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbMedlem_InitializeLayout);
			this.cbMedlem.AfterCloseUp += new System.EventHandler(this.cbMedlem_AfterCloseUp);
			// 
			// ultraTextEditor2
			// 
			appearance5.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor2.Appearance = appearance5;
			this.ultraTextEditor2.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor2.Location = new System.Drawing.Point(277, 332);
			this.ultraTextEditor2.Name = "ultraTextEditor2";
			this.ultraTextEditor2.ReadOnly = true;
			this.ultraTextEditor2.Size = new System.Drawing.Size(83, 21);
			this.ultraTextEditor2.TabIndex = 140;
			this.ultraTextEditor2.TabStop = false;
			this.ultraTextEditor2.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 336);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 13);
			this.label5.TabIndex = 616;
			this.label5.Text = "Kreditor nr.";
			// 
			// cbKreditor
			// 
			appearance27.BackColor = System.Drawing.Color.White;
			appearance27.BackColorDisabled = System.Drawing.Color.White;
			appearance27.ForeColor = System.Drawing.Color.Black;
			appearance27.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbKreditor.Appearance = appearance27;
			appearance29.BackColor = System.Drawing.SystemColors.Window;
			appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbKreditor.DisplayLayout.Appearance = appearance29;
			this.cbKreditor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbKreditor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance30.BorderColor = System.Drawing.SystemColors.Window;
			this.cbKreditor.DisplayLayout.GroupByBox.Appearance = appearance30;
			appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbKreditor.DisplayLayout.GroupByBox.BandLabelAppearance = appearance32;
			this.cbKreditor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance33.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance33.BackColor2 = System.Drawing.SystemColors.Control;
			appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance33.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbKreditor.DisplayLayout.GroupByBox.PromptAppearance = appearance33;
			this.cbKreditor.DisplayLayout.MaxColScrollRegions = 1;
			this.cbKreditor.DisplayLayout.MaxRowScrollRegions = 1;
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbKreditor.DisplayLayout.Override.ActiveCellAppearance = appearance34;
			appearance35.BackColor = System.Drawing.SystemColors.Highlight;
			appearance35.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbKreditor.DisplayLayout.Override.ActiveRowAppearance = appearance35;
			this.cbKreditor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbKreditor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance36.BackColor = System.Drawing.SystemColors.Window;
			this.cbKreditor.DisplayLayout.Override.CardAreaAppearance = appearance36;
			appearance37.BorderColor = System.Drawing.Color.Silver;
			appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbKreditor.DisplayLayout.Override.CellAppearance = appearance37;
			this.cbKreditor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbKreditor.DisplayLayout.Override.CellPadding = 0;
			appearance38.BackColor = System.Drawing.SystemColors.Control;
			appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance38.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance38.BorderColor = System.Drawing.SystemColors.Window;
			this.cbKreditor.DisplayLayout.Override.GroupByRowAppearance = appearance38;
			appearance39.TextHAlignAsString = "Left";
			this.cbKreditor.DisplayLayout.Override.HeaderAppearance = appearance39;
			this.cbKreditor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbKreditor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance40.BackColor = System.Drawing.SystemColors.Window;
			appearance40.BorderColor = System.Drawing.Color.Silver;
			this.cbKreditor.DisplayLayout.Override.RowAppearance = appearance40;
			this.cbKreditor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance41.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbKreditor.DisplayLayout.Override.TemplateAddRowAppearance = appearance41;
			this.cbKreditor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbKreditor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbKreditor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbKreditor.Location = new System.Drawing.Point(93, 332);
			this.cbKreditor.Name = "cbKreditor";
			this.cbKreditor.ReadOnly = true;
			this.cbKreditor.Size = new System.Drawing.Size(178, 22);
			this.cbKreditor.SyncWithCurrencyManager = true;
			this.cbKreditor.TabIndex = 130;
			this.cbKreditor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbKreditor_InitializeLayout);
			this.cbKreditor.AfterCloseUp += new System.EventHandler(this.cbKreditor_AfterCloseUp);
			// 
			// ultraTextEditor1
			// 
			appearance2.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor1.Appearance = appearance2;
			this.ultraTextEditor1.BackColor = System.Drawing.Color.White;
			this.ultraTextEditor1.Location = new System.Drawing.Point(277, 304);
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.ReadOnly = true;
			this.ultraTextEditor1.Size = new System.Drawing.Size(83, 21);
			this.ultraTextEditor1.TabIndex = 120;
			this.ultraTextEditor1.TabStop = false;
			this.ultraTextEditor1.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 308);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 612;
			this.label2.Text = "Debitor nr.";
			// 
			// cbDebitor
			// 
			appearance42.BackColor = System.Drawing.Color.White;
			appearance42.BackColorDisabled = System.Drawing.Color.White;
			appearance42.ForeColor = System.Drawing.Color.Black;
			appearance42.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbDebitor.Appearance = appearance42;
			appearance43.BackColor = System.Drawing.SystemColors.Window;
			appearance43.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbDebitor.DisplayLayout.Appearance = appearance43;
			this.cbDebitor.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbDebitor.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance44.BorderColor = System.Drawing.SystemColors.Window;
			this.cbDebitor.DisplayLayout.GroupByBox.Appearance = appearance44;
			appearance46.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbDebitor.DisplayLayout.GroupByBox.BandLabelAppearance = appearance46;
			this.cbDebitor.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance47.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance47.BackColor2 = System.Drawing.SystemColors.Control;
			appearance47.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbDebitor.DisplayLayout.GroupByBox.PromptAppearance = appearance47;
			this.cbDebitor.DisplayLayout.MaxColScrollRegions = 1;
			this.cbDebitor.DisplayLayout.MaxRowScrollRegions = 1;
			appearance48.BackColor = System.Drawing.SystemColors.Window;
			appearance48.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbDebitor.DisplayLayout.Override.ActiveCellAppearance = appearance48;
			appearance49.BackColor = System.Drawing.SystemColors.Highlight;
			appearance49.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbDebitor.DisplayLayout.Override.ActiveRowAppearance = appearance49;
			this.cbDebitor.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbDebitor.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance50.BackColor = System.Drawing.SystemColors.Window;
			this.cbDebitor.DisplayLayout.Override.CardAreaAppearance = appearance50;
			appearance51.BorderColor = System.Drawing.Color.Silver;
			appearance51.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbDebitor.DisplayLayout.Override.CellAppearance = appearance51;
			this.cbDebitor.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbDebitor.DisplayLayout.Override.CellPadding = 0;
			appearance52.BackColor = System.Drawing.SystemColors.Control;
			appearance52.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance52.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance52.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance52.BorderColor = System.Drawing.SystemColors.Window;
			this.cbDebitor.DisplayLayout.Override.GroupByRowAppearance = appearance52;
			appearance53.TextHAlignAsString = "Left";
			this.cbDebitor.DisplayLayout.Override.HeaderAppearance = appearance53;
			this.cbDebitor.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbDebitor.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance54.BackColor = System.Drawing.SystemColors.Window;
			appearance54.BorderColor = System.Drawing.Color.Silver;
			this.cbDebitor.DisplayLayout.Override.RowAppearance = appearance54;
			this.cbDebitor.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance55.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbDebitor.DisplayLayout.Override.TemplateAddRowAppearance = appearance55;
			this.cbDebitor.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbDebitor.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbDebitor.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbDebitor.Location = new System.Drawing.Point(93, 304);
			this.cbDebitor.Name = "cbDebitor";
			this.cbDebitor.ReadOnly = true;
			this.cbDebitor.Size = new System.Drawing.Size(178, 22);
			this.cbDebitor.SyncWithCurrencyManager = true;
			this.cbDebitor.TabIndex = 110;
			this.cbDebitor.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDebitor_InitializeLayout);
			this.cbDebitor.AfterCloseUp += new System.EventHandler(this.cbDebitor_AfterCloseUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(375, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 13);
			this.label1.TabIndex = 610;
			this.label1.Text = "Ansvarlig";
			// 
			// cbResponsible
			// 
			appearance14.BackColor = System.Drawing.Color.White;
			appearance14.BackColorDisabled = System.Drawing.Color.White;
			appearance14.ForeColor = System.Drawing.Color.Black;
			appearance14.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbResponsible.Appearance = appearance14;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbResponsible.DisplayLayout.Appearance = appearance15;
			this.cbResponsible.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbResponsible.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance56.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance56.BorderColor = System.Drawing.SystemColors.Window;
			this.cbResponsible.DisplayLayout.GroupByBox.Appearance = appearance56;
			appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbResponsible.DisplayLayout.GroupByBox.BandLabelAppearance = appearance62;
			this.cbResponsible.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance57.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance57.BackColor2 = System.Drawing.SystemColors.Control;
			appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbResponsible.DisplayLayout.GroupByBox.PromptAppearance = appearance57;
			this.cbResponsible.DisplayLayout.MaxColScrollRegions = 1;
			this.cbResponsible.DisplayLayout.MaxRowScrollRegions = 1;
			appearance58.BackColor = System.Drawing.SystemColors.Window;
			appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbResponsible.DisplayLayout.Override.ActiveCellAppearance = appearance58;
			appearance59.BackColor = System.Drawing.SystemColors.Highlight;
			appearance59.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbResponsible.DisplayLayout.Override.ActiveRowAppearance = appearance59;
			this.cbResponsible.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbResponsible.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance60.BackColor = System.Drawing.SystemColors.Window;
			this.cbResponsible.DisplayLayout.Override.CardAreaAppearance = appearance60;
			appearance61.BorderColor = System.Drawing.Color.Silver;
			appearance61.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbResponsible.DisplayLayout.Override.CellAppearance = appearance61;
			this.cbResponsible.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbResponsible.DisplayLayout.Override.CellPadding = 0;
			appearance63.BackColor = System.Drawing.SystemColors.Control;
			appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance63.BorderColor = System.Drawing.SystemColors.Window;
			this.cbResponsible.DisplayLayout.Override.GroupByRowAppearance = appearance63;
			appearance64.TextHAlignAsString = "Left";
			this.cbResponsible.DisplayLayout.Override.HeaderAppearance = appearance64;
			this.cbResponsible.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbResponsible.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance65.BackColor = System.Drawing.SystemColors.Window;
			appearance65.BorderColor = System.Drawing.Color.Silver;
			this.cbResponsible.DisplayLayout.Override.RowAppearance = appearance65;
			this.cbResponsible.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbResponsible.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
			this.cbResponsible.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbResponsible.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbResponsible.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbResponsible.Location = new System.Drawing.Point(431, 22);
			this.cbResponsible.Name = "cbResponsible";
			this.cbResponsible.ReadOnly = true;
			this.cbResponsible.Size = new System.Drawing.Size(199, 22);
			this.cbResponsible.TabIndex = 170;
			this.cbResponsible.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbResponsible_InitializeLayout);
			// 
			// tbKontakt
			// 
			appearance69.BackColor = System.Drawing.Color.White;
			this.tbKontakt.Appearance = appearance69;
			this.tbKontakt.BackColor = System.Drawing.Color.White;
			this.tbKontakt.Location = new System.Drawing.Point(93, 238);
			this.tbKontakt.Name = "tbKontakt";
			this.tbKontakt.ReadOnly = true;
			this.tbKontakt.Size = new System.Drawing.Size(267, 21);
			this.tbKontakt.TabIndex = 10;
			// 
			// tbHjemmeside
			// 
			appearance70.BackColor = System.Drawing.Color.White;
			this.tbHjemmeside.Appearance = appearance70;
			this.tbHjemmeside.BackColor = System.Drawing.Color.White;
			this.tbHjemmeside.Location = new System.Drawing.Point(93, 211);
			this.tbHjemmeside.Name = "tbHjemmeside";
			this.tbHjemmeside.ReadOnly = true;
			this.tbHjemmeside.Size = new System.Drawing.Size(267, 21);
			this.tbHjemmeside.TabIndex = 90;
			// 
			// tbEmail
			// 
			appearance71.BackColor = System.Drawing.Color.White;
			this.tbEmail.Appearance = appearance71;
			this.tbEmail.BackColor = System.Drawing.Color.White;
			this.tbEmail.Location = new System.Drawing.Point(93, 184);
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.ReadOnly = true;
			this.tbEmail.Size = new System.Drawing.Size(267, 21);
			this.tbEmail.TabIndex = 80;
			// 
			// tbTelefon
			// 
			appearance72.BackColor = System.Drawing.Color.White;
			this.tbTelefon.Appearance = appearance72;
			this.tbTelefon.BackColor = System.Drawing.Color.White;
			this.tbTelefon.Location = new System.Drawing.Point(93, 157);
			this.tbTelefon.Name = "tbTelefon";
			this.tbTelefon.ReadOnly = true;
			this.tbTelefon.Size = new System.Drawing.Size(92, 21);
			this.tbTelefon.TabIndex = 70;
			// 
			// tbBynavn
			// 
			appearance73.BackColor = System.Drawing.Color.White;
			this.tbBynavn.Appearance = appearance73;
			this.tbBynavn.BackColor = System.Drawing.Color.White;
			this.tbBynavn.Location = new System.Drawing.Point(219, 130);
			this.tbBynavn.Name = "tbBynavn";
			this.tbBynavn.ReadOnly = true;
			this.tbBynavn.Size = new System.Drawing.Size(141, 21);
			this.tbBynavn.TabIndex = 60;
			// 
			// tbPostNr
			// 
			appearance74.BackColor = System.Drawing.Color.White;
			this.tbPostNr.Appearance = appearance74;
			this.tbPostNr.BackColor = System.Drawing.Color.White;
			this.tbPostNr.Location = new System.Drawing.Point(93, 130);
			this.tbPostNr.Name = "tbPostNr";
			this.tbPostNr.ReadOnly = true;
			this.tbPostNr.Size = new System.Drawing.Size(92, 21);
			this.tbPostNr.TabIndex = 50;
			this.tbPostNr.Leave += new System.EventHandler(this.tbPostNr_Leave);
			// 
			// tbAdresse2
			// 
			appearance75.BackColor = System.Drawing.Color.White;
			this.tbAdresse2.Appearance = appearance75;
			this.tbAdresse2.BackColor = System.Drawing.Color.White;
			this.tbAdresse2.Location = new System.Drawing.Point(93, 103);
			this.tbAdresse2.Name = "tbAdresse2";
			this.tbAdresse2.ReadOnly = true;
			this.tbAdresse2.Size = new System.Drawing.Size(267, 21);
			this.tbAdresse2.TabIndex = 40;
			// 
			// tbAdresse1
			// 
			appearance76.BackColor = System.Drawing.Color.White;
			this.tbAdresse1.Appearance = appearance76;
			this.tbAdresse1.BackColor = System.Drawing.Color.White;
			this.tbAdresse1.Location = new System.Drawing.Point(93, 76);
			this.tbAdresse1.Name = "tbAdresse1";
			this.tbAdresse1.ReadOnly = true;
			this.tbAdresse1.Size = new System.Drawing.Size(267, 21);
			this.tbAdresse1.TabIndex = 30;
			// 
			// tbNavn
			// 
			appearance77.BackColor = System.Drawing.Color.White;
			this.tbNavn.Appearance = appearance77;
			this.tbNavn.BackColor = System.Drawing.Color.White;
			this.tbNavn.Location = new System.Drawing.Point(93, 49);
			this.tbNavn.Name = "tbNavn";
			this.tbNavn.ReadOnly = true;
			this.tbNavn.Size = new System.Drawing.Size(267, 21);
			this.tbNavn.TabIndex = 20;
			// 
			// tbCrmNr
			// 
			appearance78.BackColor = System.Drawing.Color.White;
			this.tbCrmNr.Appearance = appearance78;
			this.tbCrmNr.BackColor = System.Drawing.Color.White;
			this.tbCrmNr.Location = new System.Drawing.Point(93, 23);
			this.tbCrmNr.Name = "tbCrmNr";
			this.tbCrmNr.ReadOnly = true;
			this.tbCrmNr.Size = new System.Drawing.Size(92, 21);
			this.tbCrmNr.TabIndex = 10;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 25);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 13);
			this.label7.TabIndex = 43;
			this.label7.Text = "CRM Nr:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 240);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 13);
			this.label10.TabIndex = 32;
			this.label10.Text = "Kontakt:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 213);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(67, 13);
			this.label9.TabIndex = 31;
			this.label9.Text = "Hjemmeside:";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 186);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 13);
			this.label11.TabIndex = 30;
			this.label11.Text = "Email:";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 158);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(46, 13);
			this.label12.TabIndex = 29;
			this.label12.Text = "Telefon:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(191, 131);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(22, 13);
			this.label13.TabIndex = 28;
			this.label13.Text = "By:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 132);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(46, 13);
			this.label14.TabIndex = 27;
			this.label14.Text = "Post nr.:";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 105);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(57, 13);
			this.label15.TabIndex = 26;
			this.label15.Text = "Adresse 2:";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 78);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(57, 13);
			this.label16.TabIndex = 25;
			this.label16.Text = "Adresse 1:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 51);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(36, 13);
			this.label17.TabIndex = 24;
			this.label17.Text = "Navn:";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox2);
			this.ultraTabPageControl3.Controls.Add(this.gbWorking);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(1251, 807);
			// 
			// ultraGroupBox2
			// 
			appearance87.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.ultraGroupBox2.Appearance = appearance87;
			this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(454, 807);
			this.ultraGroupBox2.TabIndex = 5;
			this.ultraGroupBox2.Text = "Andre informationer";
			// 
			// gbWorking
			// 
			appearance86.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.gbWorking.Appearance = appearance86;
			this.gbWorking.Controls.Add(this.gb_invoice);
			this.gbWorking.Controls.Add(this.gb_workorder);
			this.gbWorking.Controls.Add(this.gb_subscriptions);
			this.gbWorking.Controls.Add(this.gb_service);
			this.gbWorking.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbWorking.Location = new System.Drawing.Point(454, 0);
			this.gbWorking.Name = "gbWorking";
			this.gbWorking.Size = new System.Drawing.Size(797, 807);
			this.gbWorking.TabIndex = 4;
			this.gbWorking.Text = "Oversigt";
			// 
			// gb_invoice
			// 
			appearance88.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.gb_invoice.Appearance = appearance88;
			this.gb_invoice.Controls.Add(this.grid_invoice);
			this.gb_invoice.Location = new System.Drawing.Point(3, 446);
			this.gb_invoice.Name = "gb_invoice";
			this.gb_invoice.Size = new System.Drawing.Size(791, 358);
			this.gb_invoice.TabIndex = 5;
			this.gb_invoice.Text = "Faktura/Ordre ( Igangværende )";
			// 
			// grid_invoice
			// 
			this.grid_invoice.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_invoice.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_invoice.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_invoice.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_invoice.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_invoice.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_invoice.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_invoice.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid_invoice.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_invoice.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_invoice.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_invoice.DisplayLayout.Override.CellPadding = 0;
			this.grid_invoice.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.grid_invoice.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_invoice.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_invoice.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			this.grid_invoice.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_invoice.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_invoice.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_invoice.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_invoice.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_invoice.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_invoice.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_invoice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_invoice.Location = new System.Drawing.Point(3, 16);
			this.grid_invoice.Name = "grid_invoice";
			this.grid_invoice.Size = new System.Drawing.Size(785, 339);
			this.grid_invoice.TabIndex = 8;
			this.grid_invoice.Text = "ultraGrid1";
			this.grid_invoice.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_invoice_InitializeLayout);
			this.grid_invoice.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_invoice_DoubleClickRow);
			// 
			// gb_workorder
			// 
			appearance81.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.gb_workorder.Appearance = appearance81;
			this.gb_workorder.Controls.Add(this.grid_workorders);
			this.gb_workorder.Dock = System.Windows.Forms.DockStyle.Top;
			this.gb_workorder.Location = new System.Drawing.Point(3, 325);
			this.gb_workorder.Name = "gb_workorder";
			this.gb_workorder.Size = new System.Drawing.Size(791, 121);
			this.gb_workorder.TabIndex = 6;
			this.gb_workorder.Text = "Arbejdsordre ( Igangværende )";
			// 
			// grid_workorders
			// 
			this.grid_workorders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_workorders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_workorders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_workorders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_workorders.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_workorders.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_workorders.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_workorders.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid_workorders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_workorders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_workorders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_workorders.DisplayLayout.Override.CellPadding = 0;
			this.grid_workorders.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.grid_workorders.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_workorders.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_workorders.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			this.grid_workorders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_workorders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_workorders.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_workorders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_workorders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_workorders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_workorders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_workorders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_workorders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_workorders.Location = new System.Drawing.Point(3, 16);
			this.grid_workorders.Name = "grid_workorders";
			this.grid_workorders.Size = new System.Drawing.Size(785, 102);
			this.grid_workorders.TabIndex = 7;
			this.grid_workorders.Text = "ultraGrid1";
			this.grid_workorders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_workorders_InitializeLayout);
			this.grid_workorders.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_workorders_DoubleClickRow);
			// 
			// gb_subscriptions
			// 
			appearance12.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.gb_subscriptions.Appearance = appearance12;
			this.gb_subscriptions.Controls.Add(this.grid_abb);
			this.gb_subscriptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.gb_subscriptions.Location = new System.Drawing.Point(3, 166);
			this.gb_subscriptions.Name = "gb_subscriptions";
			this.gb_subscriptions.Size = new System.Drawing.Size(791, 159);
			this.gb_subscriptions.TabIndex = 3;
			this.gb_subscriptions.Text = "Abonnement aftaler";
			// 
			// grid_abb
			// 
			this.grid_abb.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_abb.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_abb.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_abb.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_abb.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_abb.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_abb.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_abb.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grid_abb.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid_abb.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_abb.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_abb.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_abb.DisplayLayout.Override.CellPadding = 0;
			this.grid_abb.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.grid_abb.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_abb.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_abb.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			this.grid_abb.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_abb.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_abb.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_abb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_abb.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_abb.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_abb.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_abb.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_abb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_abb.Location = new System.Drawing.Point(3, 16);
			this.grid_abb.Name = "grid_abb";
			this.grid_abb.Size = new System.Drawing.Size(785, 140);
			this.grid_abb.TabIndex = 10;
			this.grid_abb.Text = "ultraGrid1";
			this.grid_abb.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_abb_InitializeLayout);
			this.grid_abb.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_abb_InitializeRow);
			this.grid_abb.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_abb_DoubleClickRow);
			// 
			// gb_service
			// 
			appearance16.BorderColor = System.Drawing.Color.FromArgb(0, 132, 200);
			this.gb_service.Appearance = appearance16;
			this.gb_service.Controls.Add(this.grid_service);
			this.gb_service.Dock = System.Windows.Forms.DockStyle.Top;
			this.gb_service.Location = new System.Drawing.Point(3, 16);
			this.gb_service.Name = "gb_service";
			this.gb_service.Size = new System.Drawing.Size(791, 150);
			this.gb_service.TabIndex = 4;
			this.gb_service.Text = "Service aftaler";
			// 
			// grid_service
			// 
			this.grid_service.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grid_service.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_service.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grid_service.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grid_service.DisplayLayout.GroupByBox.Hidden = true;
			this.grid_service.DisplayLayout.MaxColScrollRegions = 1;
			this.grid_service.DisplayLayout.MaxRowScrollRegions = 1;
			this.grid_service.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grid_service.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_service.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grid_service.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grid_service.DisplayLayout.Override.CellPadding = 0;
			this.grid_service.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.grid_service.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.grid_service.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.grid_service.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
			this.grid_service.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grid_service.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.grid_service.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grid_service.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.grid_service.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grid_service.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grid_service.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grid_service.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grid_service.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid_service.Location = new System.Drawing.Point(3, 16);
			this.grid_service.Name = "grid_service";
			this.grid_service.Size = new System.Drawing.Size(785, 131);
			this.grid_service.TabIndex = 9;
			this.grid_service.Text = "ultraGrid1";
			this.grid_service.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_service_InitializeLayout);
			this.grid_service.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_service_InitializeRow);
			this.grid_service.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_service_DoubleClickRow);
			// 
			// CRMKartotek_Fill_Panel
			// 
			// 
			// CRMKartotek_Fill_Panel.ClientArea
			// 
			this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.tcCrmContacts);
			this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
			this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
			this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
			this.CRMKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.CRMKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CRMKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
			this.CRMKartotek_Fill_Panel.Name = "CRMKartotek_Fill_Panel";
			this.CRMKartotek_Fill_Panel.Size = new System.Drawing.Size(1265, 865);
			this.CRMKartotek_Fill_Panel.TabIndex = 0;
			// 
			// tcCrmContacts
			// 
			this.tcCrmContacts.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcCrmContacts.Controls.Add(this.ultraTabPageControl1);
			this.tcCrmContacts.Controls.Add(this.ultraTabPageControl2);
			this.tcCrmContacts.Controls.Add(this.ultraTabSharedControlsPage2);
			this.tcCrmContacts.Controls.Add(this.ultraTabPageControl3);
			this.tcCrmContacts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcCrmContacts.Location = new System.Drawing.Point(0, 0);
			this.tcCrmContacts.Name = "tcCrmContacts";
			this.tcCrmContacts.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.tcCrmContacts.Size = new System.Drawing.Size(1255, 833);
			this.tcCrmContacts.TabIndex = 7;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Liste";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Generelt";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Informationer";
			this.tcCrmContacts.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.tcCrmContacts.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcCrmContacts_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1251, 807);
			// 
			// ultraSplitter1
			// 
			this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
			this.ultraSplitter1.ButtonExtent = 100;
			this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.ultraSplitter1.Location = new System.Drawing.Point(1255, 0);
			this.ultraSplitter1.Name = "ultraSplitter1";
			this.ultraSplitter1.RestoreExtent = 171;
			this.ultraSplitter1.Size = new System.Drawing.Size(10, 833);
			this.ultraSplitter1.TabIndex = 9;
			// 
			// panelRight
			// 
			// 
			// panelRight.ClientArea
			// 
			this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelRight.Location = new System.Drawing.Point(1265, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(0, 833);
			this.panelRight.TabIndex = 8;
			// 
			// ultraExplorerBarLeft
			// 
			this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Right;
			ultraExplorerBarItem9.Key = "ThisAcvity";
			ultraExplorerBarItem9.Text = "Aktiviteter";
			ultraExplorerBarItem9.ToolTipText = "Vise aktiviteter tilhørende denne kontakt";
			ultraExplorerBarItem15.Settings.SeparatorStyle = Infragistics.Win.UltraWinExplorerBar.SeparatorStyle.Separator;
			ultraExplorerBarItem15.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
			ultraExplorerBarItem15.Text = "New Item";
			ultraExplorerBarItem10.Key = "Mail";
			ultraExplorerBarItem10.Text = "Mail (en)";
			ultraExplorerBarItem12.Key = "MasseMails";
			ultraExplorerBarItem12.Text = "Mail (til flere)";
			ultraExplorerBarItem13.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
			ultraExplorerBarItem13.Text = "New Item";
			ultraExplorerBarItem14.Key = "CreateAll";
			ultraExplorerBarItem14.Text = "Opret flere";
			ultraExplorerBarItem14.ToolTipText = "Opret flere/alle debitor/kreditor";
			ultraExplorerBarItem16.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
			ultraExplorerBarItem16.Text = "New Item";
			ultraExplorerBarItem11.Key = "Adresses";
			ultraExplorerBarItem11.Text = "Vis adresser";
			ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem9,
            ultraExplorerBarItem15,
            ultraExplorerBarItem10,
            ultraExplorerBarItem12,
            ultraExplorerBarItem13,
            ultraExplorerBarItem14,
            ultraExplorerBarItem16,
            ultraExplorerBarItem11});
			ultraExplorerBarGroup1.Key = "localmenu";
			ultraExplorerBarGroup1.Text = "Lokalmenu";
			this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
			this.ultraExplorerBarLeft.Location = new System.Drawing.Point(-165, 0);
			this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
			this.ultraExplorerBarLeft.Size = new System.Drawing.Size(165, 833);
			this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
			this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
			this.ultraExplorerBarLeft.TabIndex = 0;
			this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPane;
			this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
			this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
			// 
			// gridNavigator1
			// 
			this.gridNavigator1._TitleColumnName = "Name";
			this.gridNavigator1._Ultragrid = this.gridCrm;
			this.gridNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridNavigator1.Location = new System.Drawing.Point(0, 833);
			this.gridNavigator1.Name = "gridNavigator1";
			this.gridNavigator1.Size = new System.Drawing.Size(1265, 32);
			this.gridNavigator1.TabIndex = 6;
			// 
			// _CRMKartotek_Toolbars_Dock_Area_Left
			// 
			this._CRMKartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CRMKartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._CRMKartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._CRMKartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CRMKartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._CRMKartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
			this._CRMKartotek_Toolbars_Dock_Area_Left.Name = "_CRMKartotek_Toolbars_Dock_Area_Left";
			this._CRMKartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 865);
			this._CRMKartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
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
			// _CRMKartotek_Toolbars_Dock_Area_Right
			// 
			this._CRMKartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CRMKartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._CRMKartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._CRMKartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CRMKartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._CRMKartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1273, 55);
			this._CRMKartotek_Toolbars_Dock_Area_Right.Name = "_CRMKartotek_Toolbars_Dock_Area_Right";
			this._CRMKartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 865);
			this._CRMKartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _CRMKartotek_Toolbars_Dock_Area_Top
			// 
			this._CRMKartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CRMKartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._CRMKartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._CRMKartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CRMKartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._CRMKartotek_Toolbars_Dock_Area_Top.Name = "_CRMKartotek_Toolbars_Dock_Area_Top";
			this._CRMKartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1281, 55);
			this._CRMKartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _CRMKartotek_Toolbars_Dock_Area_Bottom
			// 
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 920);
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.Name = "_CRMKartotek_Toolbars_Dock_Area_Bottom";
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1281, 8);
			this._CRMKartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// CRMContacts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1281, 928);
			this.Controls.Add(this.CRMKartotek_Fill_Panel);
			this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CRMContacts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CRM Kontakter";
			this.Load += new System.EventHandler(this.CRMKartotek_Load);
			this.Shown += new System.EventHandler(this.CRMKartotek_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMKartotek_KeyDown);
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCrm)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbCrmStamdata)).EndInit();
			this.gbCrmStamdata.ResumeLayout(false);
			this.gbCrmStamdata.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cb_job_title_id)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cb_valuta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbNotat)).EndInit();
			this.gbNotat.ResumeLayout(false);
			this.gbNotat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbMedlem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbKreditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbDebitor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbResponsible)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbKontakt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHjemmeside)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbEmail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbTelefon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBynavn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAdresse2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAdresse1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbNavn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbCrmNr)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbWorking)).EndInit();
			this.gbWorking.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gb_invoice)).EndInit();
			this.gb_invoice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_invoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_workorder)).EndInit();
			this.gb_workorder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_workorders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_subscriptions)).EndInit();
			this.gb_subscriptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_abb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gb_service)).EndInit();
			this.gb_service.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid_service)).EndInit();
			this.CRMKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
			this.CRMKartotek_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcCrmContacts)).EndInit();
			this.tcCrmContacts.ResumeLayout(false);
			this.panelRight.ClientArea.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
