namespace Landaro.Shared_forms.Customer
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolTip;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinEditors;

    public partial class PosCustomGrpBtn : System.Windows.Forms.Form
    {



        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbGroup = new Infragistics.Win.Misc.UltraGroupBox();
            this.CpGrpFontColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.TbxGrpFontColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.CbGrpFontSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbxGrpFontBold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.CpGrpBtnColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.TbxGrpBtnColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TbxGrpLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbButtons = new Infragistics.Win.Misc.UltraGroupBox();
            this.CpBtnFontColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.TbxBtnFontColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.BtnSave = new Infragistics.Win.Misc.UltraButton();
            this.TblButtons = new System.Windows.Forms.TableLayoutPanel();
            this.PnlButton08 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn08 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton07 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn07 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton06 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn06 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton05 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn05 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton03 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn03 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton02 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn02 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton01 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn01 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton40 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn40 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton39 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn39 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton38 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn38 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton37 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn37 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton36 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn36 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton35 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn35 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton34 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn34 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton33 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn33 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton32 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn32 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton31 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn31 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton30 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn30 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton29 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn29 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton28 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn28 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton27 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn27 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton26 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn26 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton25 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn25 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton24 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn24 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton23 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn23 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton22 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn22 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton21 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn21 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton20 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn20 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton19 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn19 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton18 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn18 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton17 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn17 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton16 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn16 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton15 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn15 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton14 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn14 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton13 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn13 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton12 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn12 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton11 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn11 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton10 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn10 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton09 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn09 = new Infragistics.Win.Misc.UltraButton();
            this.PnlButton04 = new Infragistics.Win.Misc.UltraPanel();
            this.Btn04 = new Infragistics.Win.Misc.UltraButton();
            this.TbxBtnProduct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.CbBtnFontSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbxBtnFontWeight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.CpBtnColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.TbxBtnColorInt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TbxBtnLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.TcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridGroups)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbGroup)).BeginInit();
            this.GbGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CpGrpFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGrpFontColorInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbGrpFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxGrpFontBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CpGrpBtnColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGrpBtnColorInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGrpLabel)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbButtons)).BeginInit();
            this.GbButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CpBtnFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnFontColorInt)).BeginInit();
            this.TblButtons.SuspendLayout();
            this.PnlButton08.ClientArea.SuspendLayout();
            this.PnlButton08.SuspendLayout();
            this.PnlButton07.ClientArea.SuspendLayout();
            this.PnlButton07.SuspendLayout();
            this.PnlButton06.ClientArea.SuspendLayout();
            this.PnlButton06.SuspendLayout();
            this.PnlButton05.ClientArea.SuspendLayout();
            this.PnlButton05.SuspendLayout();
            this.PnlButton03.ClientArea.SuspendLayout();
            this.PnlButton03.SuspendLayout();
            this.PnlButton02.ClientArea.SuspendLayout();
            this.PnlButton02.SuspendLayout();
            this.PnlButton01.ClientArea.SuspendLayout();
            this.PnlButton01.SuspendLayout();
            this.PnlButton40.ClientArea.SuspendLayout();
            this.PnlButton40.SuspendLayout();
            this.PnlButton39.ClientArea.SuspendLayout();
            this.PnlButton39.SuspendLayout();
            this.PnlButton38.ClientArea.SuspendLayout();
            this.PnlButton38.SuspendLayout();
            this.PnlButton37.ClientArea.SuspendLayout();
            this.PnlButton37.SuspendLayout();
            this.PnlButton36.ClientArea.SuspendLayout();
            this.PnlButton36.SuspendLayout();
            this.PnlButton35.ClientArea.SuspendLayout();
            this.PnlButton35.SuspendLayout();
            this.PnlButton34.ClientArea.SuspendLayout();
            this.PnlButton34.SuspendLayout();
            this.PnlButton33.ClientArea.SuspendLayout();
            this.PnlButton33.SuspendLayout();
            this.PnlButton32.ClientArea.SuspendLayout();
            this.PnlButton32.SuspendLayout();
            this.PnlButton31.ClientArea.SuspendLayout();
            this.PnlButton31.SuspendLayout();
            this.PnlButton30.ClientArea.SuspendLayout();
            this.PnlButton30.SuspendLayout();
            this.PnlButton29.ClientArea.SuspendLayout();
            this.PnlButton29.SuspendLayout();
            this.PnlButton28.ClientArea.SuspendLayout();
            this.PnlButton28.SuspendLayout();
            this.PnlButton27.ClientArea.SuspendLayout();
            this.PnlButton27.SuspendLayout();
            this.PnlButton26.ClientArea.SuspendLayout();
            this.PnlButton26.SuspendLayout();
            this.PnlButton25.ClientArea.SuspendLayout();
            this.PnlButton25.SuspendLayout();
            this.PnlButton24.ClientArea.SuspendLayout();
            this.PnlButton24.SuspendLayout();
            this.PnlButton23.ClientArea.SuspendLayout();
            this.PnlButton23.SuspendLayout();
            this.PnlButton22.ClientArea.SuspendLayout();
            this.PnlButton22.SuspendLayout();
            this.PnlButton21.ClientArea.SuspendLayout();
            this.PnlButton21.SuspendLayout();
            this.PnlButton20.ClientArea.SuspendLayout();
            this.PnlButton20.SuspendLayout();
            this.PnlButton19.ClientArea.SuspendLayout();
            this.PnlButton19.SuspendLayout();
            this.PnlButton18.ClientArea.SuspendLayout();
            this.PnlButton18.SuspendLayout();
            this.PnlButton17.ClientArea.SuspendLayout();
            this.PnlButton17.SuspendLayout();
            this.PnlButton16.ClientArea.SuspendLayout();
            this.PnlButton16.SuspendLayout();
            this.PnlButton15.ClientArea.SuspendLayout();
            this.PnlButton15.SuspendLayout();
            this.PnlButton14.ClientArea.SuspendLayout();
            this.PnlButton14.SuspendLayout();
            this.PnlButton13.ClientArea.SuspendLayout();
            this.PnlButton13.SuspendLayout();
            this.PnlButton12.ClientArea.SuspendLayout();
            this.PnlButton12.SuspendLayout();
            this.PnlButton11.ClientArea.SuspendLayout();
            this.PnlButton11.SuspendLayout();
            this.PnlButton10.ClientArea.SuspendLayout();
            this.PnlButton10.SuspendLayout();
            this.PnlButton09.ClientArea.SuspendLayout();
            this.PnlButton09.SuspendLayout();
            this.PnlButton04.ClientArea.SuspendLayout();
            this.PnlButton04.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBtnFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBtnFontWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CpBtnColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnColorInt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcMain)).BeginInit();
            this.TcMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridGroups);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1900, 991);
            // 
            // GridGroups
            // 
            this.GridGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridGroups.DisplayLayout.GroupByBox.Hidden = true;
            this.GridGroups.DisplayLayout.MaxColScrollRegions = 1;
            this.GridGroups.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridGroups.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridGroups.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.GridGroups.DisplayLayout.Override.CellPadding = 0;
            this.GridGroups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.GridGroups.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridGroups.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.GridGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridGroups.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridGroups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridGroups.DisplayLayout.UseFixedHeaders = true;
            this.GridGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridGroups.Location = new System.Drawing.Point(0, 0);
            this.GridGroups.Name = "GridGroups";
            this.GridGroups.Size = new System.Drawing.Size(1900, 991);
            this.GridGroups.TabIndex = 6;
            this.GridGroups.Text = "ultraGrid1";
            this.GridGroups.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridGroups_InitializeLayout);
            this.GridGroups.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridGroups_DoubleClickRow);
            this.GridGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridGroups_KeyDown);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.GbGroup);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1900, 991);
            // 
            // GbGroup
            // 
            this.GbGroup.Controls.Add(this.CpGrpFontColor);
            this.GbGroup.Controls.Add(this.TbxGrpFontColorInt);
            this.GbGroup.Controls.Add(this.label7);
            this.GbGroup.Controls.Add(this.CbGrpFontSize);
            this.GbGroup.Controls.Add(this.CbxGrpFontBold);
            this.GbGroup.Controls.Add(this.label1);
            this.GbGroup.Controls.Add(this.CpGrpBtnColor);
            this.GbGroup.Controls.Add(this.TbxGrpBtnColorInt);
            this.GbGroup.Controls.Add(this.label18);
            this.GbGroup.Controls.Add(this.label2);
            this.GbGroup.Controls.Add(this.TbxGrpLabel);
            this.GbGroup.Location = new System.Drawing.Point(5, 7);
            this.GbGroup.Name = "GbGroup";
            this.GbGroup.Size = new System.Drawing.Size(376, 178);
            this.GbGroup.TabIndex = 558;
            this.GbGroup.Text = "Gruppe";
            // 
            // CpGrpFontColor
            // 
            this.CpGrpFontColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.CpGrpFontColor.Location = new System.Drawing.Point(124, 77);
            this.CpGrpFontColor.Name = "CpGrpFontColor";
            this.CpGrpFontColor.ReadOnly = true;
            this.CpGrpFontColor.Size = new System.Drawing.Size(144, 21);
            this.CpGrpFontColor.TabIndex = 30;
            this.CpGrpFontColor.Text = "41; 41; 41";
            // 
            // TbxGrpFontColorInt
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.Color.White;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Left";
            this.TbxGrpFontColorInt.Appearance = appearance5;
            this.TbxGrpFontColorInt.BackColor = System.Drawing.Color.White;
            this.TbxGrpFontColorInt.Enabled = false;
            this.TbxGrpFontColorInt.Location = new System.Drawing.Point(390, 77);
            this.TbxGrpFontColorInt.Name = "TbxGrpFontColorInt";
            this.TbxGrpFontColorInt.ReadOnly = true;
            this.TbxGrpFontColorInt.Size = new System.Drawing.Size(10, 21);
            this.TbxGrpFontColorInt.TabIndex = 637;
            this.TbxGrpFontColorInt.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 638;
            this.label7.Text = "Skrift farve";
            // 
            // CbGrpFontSize
            // 
            valueListItem7.DataValue = ((short)(7));
            valueListItem7.DisplayText = "7";
            valueListItem8.DataValue = ((short)(8));
            valueListItem8.DisplayText = "8";
            valueListItem9.DataValue = ((short)(9));
            valueListItem9.DisplayText = "9";
            valueListItem10.DataValue = ((short)(10));
            valueListItem10.DisplayText = "10";
            valueListItem11.DataValue = ((short)(11));
            valueListItem11.DisplayText = "11";
            valueListItem12.DataValue = ((short)(12));
            valueListItem12.DisplayText = "12";
            valueListItem13.DataValue = ((short)(13));
            valueListItem13.DisplayText = "13";
            valueListItem14.DataValue = ((short)(14));
            valueListItem14.DisplayText = "14";
            valueListItem15.DataValue = ((short)(15));
            valueListItem15.DisplayText = "15";
            valueListItem16.DataValue = ((short)(16));
            valueListItem16.DisplayText = "16";
            this.CbGrpFontSize.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16});
            this.CbGrpFontSize.Location = new System.Drawing.Point(124, 104);
            this.CbGrpFontSize.Name = "CbGrpFontSize";
            this.CbGrpFontSize.ReadOnly = true;
            this.CbGrpFontSize.Size = new System.Drawing.Size(144, 21);
            this.CbGrpFontSize.TabIndex = 40;
            // 
            // CbxGrpFontBold
            // 
            this.CbxGrpFontBold.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxGrpFontBold.Enabled = false;
            this.CbxGrpFontBold.Location = new System.Drawing.Point(19, 132);
            this.CbxGrpFontBold.Name = "CbxGrpFontBold";
            this.CbxGrpFontBold.Size = new System.Drawing.Size(119, 20);
            this.CbxGrpFontBold.TabIndex = 50;
            this.CbxGrpFontBold.Text = "Fed skrift";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 630;
            this.label1.Text = "Skrift størrelse";
            // 
            // CpGrpBtnColor
            // 
            this.CpGrpBtnColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(221)))));
            this.CpGrpBtnColor.Location = new System.Drawing.Point(124, 50);
            this.CpGrpBtnColor.Name = "CpGrpBtnColor";
            this.CpGrpBtnColor.ReadOnly = true;
            this.CpGrpBtnColor.Size = new System.Drawing.Size(144, 21);
            this.CpGrpBtnColor.TabIndex = 20;
            this.CpGrpBtnColor.Text = "216; 216; 221";
            // 
            // TbxGrpBtnColorInt
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.Color.White;
            appearance16.ForeColor = System.Drawing.Color.White;
            appearance16.ForeColorDisabled = System.Drawing.Color.White;
            appearance16.TextHAlignAsString = "Left";
            this.TbxGrpBtnColorInt.Appearance = appearance16;
            this.TbxGrpBtnColorInt.BackColor = System.Drawing.Color.White;
            this.TbxGrpBtnColorInt.Enabled = false;
            this.TbxGrpBtnColorInt.Location = new System.Drawing.Point(390, 50);
            this.TbxGrpBtnColorInt.Name = "TbxGrpBtnColorInt";
            this.TbxGrpBtnColorInt.ReadOnly = true;
            this.TbxGrpBtnColorInt.Size = new System.Drawing.Size(10, 21);
            this.TbxGrpBtnColorInt.TabIndex = 628;
            this.TbxGrpBtnColorInt.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(82, 13);
            this.label18.TabIndex = 629;
            this.label18.Text = "Knappens farve";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Gruppenavn";
            // 
            // TbxGrpLabel
            // 
            this.TbxGrpLabel.Location = new System.Drawing.Point(124, 23);
            this.TbxGrpLabel.Name = "TbxGrpLabel";
            this.TbxGrpLabel.ReadOnly = true;
            this.TbxGrpLabel.Size = new System.Drawing.Size(234, 21);
            this.TbxGrpLabel.TabIndex = 10;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GbButtons);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1900, 991);
            // 
            // GbButtons
            // 
            this.GbButtons.Controls.Add(this.CpBtnFontColor);
            this.GbButtons.Controls.Add(this.TbxBtnFontColorInt);
            this.GbButtons.Controls.Add(this.label8);
            this.GbButtons.Controls.Add(this.BtnSave);
            this.GbButtons.Controls.Add(this.TblButtons);
            this.GbButtons.Controls.Add(this.TbxBtnProduct);
            this.GbButtons.Controls.Add(this.label6);
            this.GbButtons.Controls.Add(this.CbBtnFontSize);
            this.GbButtons.Controls.Add(this.CbxBtnFontWeight);
            this.GbButtons.Controls.Add(this.label3);
            this.GbButtons.Controls.Add(this.CpBtnColor);
            this.GbButtons.Controls.Add(this.TbxBtnColorInt);
            this.GbButtons.Controls.Add(this.label4);
            this.GbButtons.Controls.Add(this.label5);
            this.GbButtons.Controls.Add(this.TbxBtnLabel);
            this.GbButtons.Location = new System.Drawing.Point(5, 3);
            this.GbButtons.Name = "GbButtons";
            this.GbButtons.Size = new System.Drawing.Size(997, 303);
            this.GbButtons.TabIndex = 636;
            this.GbButtons.Text = "Knapper";
            // 
            // CpBtnFontColor
            // 
            this.CpBtnFontColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(41)))));
            this.CpBtnFontColor.Location = new System.Drawing.Point(124, 77);
            this.CpBtnFontColor.Name = "CpBtnFontColor";
            this.CpBtnFontColor.ReadOnly = true;
            this.CpBtnFontColor.Size = new System.Drawing.Size(144, 21);
            this.CpBtnFontColor.TabIndex = 30;
            this.CpBtnFontColor.Text = "41; 41; 41";
            // 
            // TbxBtnFontColorInt
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.Color.White;
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.ForeColorDisabled = System.Drawing.Color.White;
            appearance17.TextHAlignAsString = "Left";
            this.TbxBtnFontColorInt.Appearance = appearance17;
            this.TbxBtnFontColorInt.BackColor = System.Drawing.Color.White;
            this.TbxBtnFontColorInt.Enabled = false;
            this.TbxBtnFontColorInt.Location = new System.Drawing.Point(231, 77);
            this.TbxBtnFontColorInt.Name = "TbxBtnFontColorInt";
            this.TbxBtnFontColorInt.ReadOnly = true;
            this.TbxBtnFontColorInt.Size = new System.Drawing.Size(10, 21);
            this.TbxBtnFontColorInt.TabIndex = 640;
            this.TbxBtnFontColorInt.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 13);
            this.label8.TabIndex = 641;
            this.label8.Text = "Skrift farve";
            // 
            // BtnSave
            // 
            appearance18.StyleResourceName = "btn_yellow_120_40";
            this.BtnSave.Appearance = appearance18;
            this.BtnSave.Enabled = false;
            this.BtnSave.Location = new System.Drawing.Point(148, 194);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Padding = new System.Drawing.Size(3, 0);
            this.BtnSave.ShowOutline = false;
            this.BtnSave.Size = new System.Drawing.Size(120, 40);
            this.BtnSave.TabIndex = 70;
            this.BtnSave.Text = "Gem";
            this.BtnSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // TblButtons
            // 
            this.TblButtons.ColumnCount = 8;
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.TblButtons.Controls.Add(this.PnlButton08, 7, 0);
            this.TblButtons.Controls.Add(this.PnlButton07, 6, 0);
            this.TblButtons.Controls.Add(this.PnlButton06, 5, 0);
            this.TblButtons.Controls.Add(this.PnlButton05, 4, 0);
            this.TblButtons.Controls.Add(this.PnlButton03, 2, 0);
            this.TblButtons.Controls.Add(this.PnlButton02, 1, 0);
            this.TblButtons.Controls.Add(this.PnlButton01, 0, 0);
            this.TblButtons.Controls.Add(this.PnlButton40, 7, 4);
            this.TblButtons.Controls.Add(this.PnlButton39, 6, 4);
            this.TblButtons.Controls.Add(this.PnlButton38, 5, 4);
            this.TblButtons.Controls.Add(this.PnlButton37, 4, 4);
            this.TblButtons.Controls.Add(this.PnlButton36, 3, 4);
            this.TblButtons.Controls.Add(this.PnlButton35, 2, 4);
            this.TblButtons.Controls.Add(this.PnlButton34, 1, 4);
            this.TblButtons.Controls.Add(this.PnlButton33, 0, 4);
            this.TblButtons.Controls.Add(this.PnlButton32, 7, 3);
            this.TblButtons.Controls.Add(this.PnlButton31, 6, 3);
            this.TblButtons.Controls.Add(this.PnlButton30, 5, 3);
            this.TblButtons.Controls.Add(this.PnlButton29, 4, 3);
            this.TblButtons.Controls.Add(this.PnlButton28, 3, 3);
            this.TblButtons.Controls.Add(this.PnlButton27, 2, 3);
            this.TblButtons.Controls.Add(this.PnlButton26, 1, 3);
            this.TblButtons.Controls.Add(this.PnlButton25, 0, 3);
            this.TblButtons.Controls.Add(this.PnlButton24, 7, 2);
            this.TblButtons.Controls.Add(this.PnlButton23, 6, 2);
            this.TblButtons.Controls.Add(this.PnlButton22, 5, 2);
            this.TblButtons.Controls.Add(this.PnlButton21, 4, 2);
            this.TblButtons.Controls.Add(this.PnlButton20, 3, 2);
            this.TblButtons.Controls.Add(this.PnlButton19, 2, 2);
            this.TblButtons.Controls.Add(this.PnlButton18, 1, 2);
            this.TblButtons.Controls.Add(this.PnlButton17, 0, 2);
            this.TblButtons.Controls.Add(this.PnlButton16, 7, 1);
            this.TblButtons.Controls.Add(this.PnlButton15, 6, 1);
            this.TblButtons.Controls.Add(this.PnlButton14, 5, 1);
            this.TblButtons.Controls.Add(this.PnlButton13, 4, 1);
            this.TblButtons.Controls.Add(this.PnlButton12, 3, 1);
            this.TblButtons.Controls.Add(this.PnlButton11, 2, 1);
            this.TblButtons.Controls.Add(this.PnlButton10, 1, 1);
            this.TblButtons.Controls.Add(this.PnlButton09, 0, 1);
            this.TblButtons.Controls.Add(this.PnlButton04, 3, 0);
            this.TblButtons.Location = new System.Drawing.Point(317, 19);
            this.TblButtons.Name = "TblButtons";
            this.TblButtons.RowCount = 5;
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TblButtons.Size = new System.Drawing.Size(667, 271);
            this.TblButtons.TabIndex = 637;
            // 
            // PnlButton08
            // 
            // 
            // PnlButton08.ClientArea
            // 
            this.PnlButton08.ClientArea.Controls.Add(this.Btn08);
            this.PnlButton08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton08.Location = new System.Drawing.Point(586, 5);
            this.PnlButton08.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton08.Name = "PnlButton08";
            this.PnlButton08.Size = new System.Drawing.Size(76, 44);
            this.PnlButton08.TabIndex = 7;
            // 
            // Btn08
            // 
            this.Btn08.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn08.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn08.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn08.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn08.Location = new System.Drawing.Point(0, 0);
            this.Btn08.Name = "Btn08";
            this.Btn08.Padding = new System.Drawing.Size(5, 5);
            this.Btn08.Size = new System.Drawing.Size(76, 44);
            this.Btn08.TabIndex = 71;
            this.Btn08.TabStop = false;
            this.Btn08.Tag = "8";
            this.Btn08.Text = "8";
            this.Btn08.UseAppStyling = false;
            this.Btn08.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton07
            // 
            // 
            // PnlButton07.ClientArea
            // 
            this.PnlButton07.ClientArea.Controls.Add(this.Btn07);
            this.PnlButton07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton07.Location = new System.Drawing.Point(503, 5);
            this.PnlButton07.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton07.Name = "PnlButton07";
            this.PnlButton07.Size = new System.Drawing.Size(73, 44);
            this.PnlButton07.TabIndex = 6;
            // 
            // Btn07
            // 
            this.Btn07.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn07.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn07.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn07.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn07.Location = new System.Drawing.Point(0, 0);
            this.Btn07.Name = "Btn07";
            this.Btn07.Padding = new System.Drawing.Size(5, 5);
            this.Btn07.Size = new System.Drawing.Size(73, 44);
            this.Btn07.TabIndex = 71;
            this.Btn07.TabStop = false;
            this.Btn07.Tag = "7";
            this.Btn07.Text = "7";
            this.Btn07.UseAppStyling = false;
            this.Btn07.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton06
            // 
            // 
            // PnlButton06.ClientArea
            // 
            this.PnlButton06.ClientArea.Controls.Add(this.Btn06);
            this.PnlButton06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton06.Location = new System.Drawing.Point(420, 5);
            this.PnlButton06.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton06.Name = "PnlButton06";
            this.PnlButton06.Size = new System.Drawing.Size(73, 44);
            this.PnlButton06.TabIndex = 5;
            // 
            // Btn06
            // 
            this.Btn06.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn06.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn06.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn06.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn06.Location = new System.Drawing.Point(0, 0);
            this.Btn06.Name = "Btn06";
            this.Btn06.Padding = new System.Drawing.Size(5, 5);
            this.Btn06.Size = new System.Drawing.Size(73, 44);
            this.Btn06.TabIndex = 71;
            this.Btn06.TabStop = false;
            this.Btn06.Tag = "6";
            this.Btn06.Text = "6";
            this.Btn06.UseAppStyling = false;
            this.Btn06.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton05
            // 
            // 
            // PnlButton05.ClientArea
            // 
            this.PnlButton05.ClientArea.Controls.Add(this.Btn05);
            this.PnlButton05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton05.Location = new System.Drawing.Point(337, 5);
            this.PnlButton05.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton05.Name = "PnlButton05";
            this.PnlButton05.Size = new System.Drawing.Size(73, 44);
            this.PnlButton05.TabIndex = 4;
            // 
            // Btn05
            // 
            this.Btn05.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn05.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn05.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn05.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn05.Location = new System.Drawing.Point(0, 0);
            this.Btn05.Name = "Btn05";
            this.Btn05.Padding = new System.Drawing.Size(5, 5);
            this.Btn05.Size = new System.Drawing.Size(73, 44);
            this.Btn05.TabIndex = 71;
            this.Btn05.TabStop = false;
            this.Btn05.Tag = "5";
            this.Btn05.Text = "5";
            this.Btn05.UseAppStyling = false;
            this.Btn05.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton03
            // 
            // 
            // PnlButton03.ClientArea
            // 
            this.PnlButton03.ClientArea.Controls.Add(this.Btn03);
            this.PnlButton03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton03.Location = new System.Drawing.Point(171, 5);
            this.PnlButton03.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton03.Name = "PnlButton03";
            this.PnlButton03.Size = new System.Drawing.Size(73, 44);
            this.PnlButton03.TabIndex = 2;
            // 
            // Btn03
            // 
            this.Btn03.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn03.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn03.Location = new System.Drawing.Point(0, 0);
            this.Btn03.Name = "Btn03";
            this.Btn03.Padding = new System.Drawing.Size(5, 5);
            this.Btn03.Size = new System.Drawing.Size(73, 44);
            this.Btn03.TabIndex = 71;
            this.Btn03.TabStop = false;
            this.Btn03.Tag = "3";
            this.Btn03.Text = "3";
            this.Btn03.UseAppStyling = false;
            this.Btn03.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton02
            // 
            // 
            // PnlButton02.ClientArea
            // 
            this.PnlButton02.ClientArea.Controls.Add(this.Btn02);
            this.PnlButton02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton02.Location = new System.Drawing.Point(88, 5);
            this.PnlButton02.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton02.Name = "PnlButton02";
            this.PnlButton02.Size = new System.Drawing.Size(73, 44);
            this.PnlButton02.TabIndex = 1;
            // 
            // Btn02
            // 
            this.Btn02.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn02.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn02.Location = new System.Drawing.Point(0, 0);
            this.Btn02.Name = "Btn02";
            this.Btn02.Padding = new System.Drawing.Size(5, 5);
            this.Btn02.Size = new System.Drawing.Size(73, 44);
            this.Btn02.TabIndex = 71;
            this.Btn02.TabStop = false;
            this.Btn02.Tag = "2";
            this.Btn02.Text = "2";
            this.Btn02.UseAppStyling = false;
            this.Btn02.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton01
            // 
            // 
            // PnlButton01.ClientArea
            // 
            this.PnlButton01.ClientArea.Controls.Add(this.Btn01);
            this.PnlButton01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton01.Location = new System.Drawing.Point(5, 5);
            this.PnlButton01.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton01.Name = "PnlButton01";
            this.PnlButton01.Size = new System.Drawing.Size(73, 44);
            this.PnlButton01.TabIndex = 0;
            // 
            // Btn01
            // 
            this.Btn01.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn01.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn01.Location = new System.Drawing.Point(0, 0);
            this.Btn01.Name = "Btn01";
            this.Btn01.Padding = new System.Drawing.Size(5, 5);
            this.Btn01.Size = new System.Drawing.Size(73, 44);
            this.Btn01.TabIndex = 71;
            this.Btn01.TabStop = false;
            this.Btn01.Tag = "1";
            this.Btn01.Text = "1";
            this.Btn01.UseAppStyling = false;
            this.Btn01.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton40
            // 
            // 
            // PnlButton40.ClientArea
            // 
            this.PnlButton40.ClientArea.Controls.Add(this.Btn40);
            this.PnlButton40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton40.Location = new System.Drawing.Point(586, 221);
            this.PnlButton40.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton40.Name = "PnlButton40";
            this.PnlButton40.Size = new System.Drawing.Size(76, 45);
            this.PnlButton40.TabIndex = 38;
            // 
            // Btn40
            // 
            this.Btn40.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn40.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn40.Location = new System.Drawing.Point(0, 0);
            this.Btn40.Name = "Btn40";
            this.Btn40.Padding = new System.Drawing.Size(5, 5);
            this.Btn40.Size = new System.Drawing.Size(76, 45);
            this.Btn40.TabIndex = 72;
            this.Btn40.TabStop = false;
            this.Btn40.Tag = "40";
            this.Btn40.Text = "40";
            this.Btn40.UseAppStyling = false;
            this.Btn40.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton39
            // 
            // 
            // PnlButton39.ClientArea
            // 
            this.PnlButton39.ClientArea.Controls.Add(this.Btn39);
            this.PnlButton39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton39.Location = new System.Drawing.Point(503, 221);
            this.PnlButton39.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton39.Name = "PnlButton39";
            this.PnlButton39.Size = new System.Drawing.Size(73, 45);
            this.PnlButton39.TabIndex = 37;
            // 
            // Btn39
            // 
            this.Btn39.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn39.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn39.Location = new System.Drawing.Point(0, 0);
            this.Btn39.Name = "Btn39";
            this.Btn39.Padding = new System.Drawing.Size(5, 5);
            this.Btn39.Size = new System.Drawing.Size(73, 45);
            this.Btn39.TabIndex = 72;
            this.Btn39.TabStop = false;
            this.Btn39.Tag = "39";
            this.Btn39.Text = "39";
            this.Btn39.UseAppStyling = false;
            this.Btn39.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton38
            // 
            // 
            // PnlButton38.ClientArea
            // 
            this.PnlButton38.ClientArea.Controls.Add(this.Btn38);
            this.PnlButton38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton38.Location = new System.Drawing.Point(420, 221);
            this.PnlButton38.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton38.Name = "PnlButton38";
            this.PnlButton38.Size = new System.Drawing.Size(73, 45);
            this.PnlButton38.TabIndex = 36;
            // 
            // Btn38
            // 
            this.Btn38.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn38.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn38.Location = new System.Drawing.Point(0, 0);
            this.Btn38.Name = "Btn38";
            this.Btn38.Padding = new System.Drawing.Size(5, 5);
            this.Btn38.Size = new System.Drawing.Size(73, 45);
            this.Btn38.TabIndex = 72;
            this.Btn38.TabStop = false;
            this.Btn38.Tag = "38";
            this.Btn38.Text = "38";
            this.Btn38.UseAppStyling = false;
            this.Btn38.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton37
            // 
            // 
            // PnlButton37.ClientArea
            // 
            this.PnlButton37.ClientArea.Controls.Add(this.Btn37);
            this.PnlButton37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton37.Location = new System.Drawing.Point(337, 221);
            this.PnlButton37.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton37.Name = "PnlButton37";
            this.PnlButton37.Size = new System.Drawing.Size(73, 45);
            this.PnlButton37.TabIndex = 35;
            // 
            // Btn37
            // 
            this.Btn37.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn37.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn37.Location = new System.Drawing.Point(0, 0);
            this.Btn37.Name = "Btn37";
            this.Btn37.Padding = new System.Drawing.Size(5, 5);
            this.Btn37.Size = new System.Drawing.Size(73, 45);
            this.Btn37.TabIndex = 72;
            this.Btn37.TabStop = false;
            this.Btn37.Tag = "37";
            this.Btn37.Text = "37";
            this.Btn37.UseAppStyling = false;
            this.Btn37.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton36
            // 
            // 
            // PnlButton36.ClientArea
            // 
            this.PnlButton36.ClientArea.Controls.Add(this.Btn36);
            this.PnlButton36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton36.Location = new System.Drawing.Point(254, 221);
            this.PnlButton36.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton36.Name = "PnlButton36";
            this.PnlButton36.Size = new System.Drawing.Size(73, 45);
            this.PnlButton36.TabIndex = 34;
            // 
            // Btn36
            // 
            this.Btn36.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn36.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn36.Location = new System.Drawing.Point(0, 0);
            this.Btn36.Name = "Btn36";
            this.Btn36.Padding = new System.Drawing.Size(5, 5);
            this.Btn36.Size = new System.Drawing.Size(73, 45);
            this.Btn36.TabIndex = 72;
            this.Btn36.TabStop = false;
            this.Btn36.Tag = "36";
            this.Btn36.Text = "36";
            this.Btn36.UseAppStyling = false;
            this.Btn36.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton35
            // 
            // 
            // PnlButton35.ClientArea
            // 
            this.PnlButton35.ClientArea.Controls.Add(this.Btn35);
            this.PnlButton35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton35.Location = new System.Drawing.Point(171, 221);
            this.PnlButton35.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton35.Name = "PnlButton35";
            this.PnlButton35.Size = new System.Drawing.Size(73, 45);
            this.PnlButton35.TabIndex = 33;
            // 
            // Btn35
            // 
            this.Btn35.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn35.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn35.Location = new System.Drawing.Point(0, 0);
            this.Btn35.Name = "Btn35";
            this.Btn35.Padding = new System.Drawing.Size(5, 5);
            this.Btn35.Size = new System.Drawing.Size(73, 45);
            this.Btn35.TabIndex = 72;
            this.Btn35.TabStop = false;
            this.Btn35.Tag = "35";
            this.Btn35.Text = "35";
            this.Btn35.UseAppStyling = false;
            this.Btn35.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton34
            // 
            // 
            // PnlButton34.ClientArea
            // 
            this.PnlButton34.ClientArea.Controls.Add(this.Btn34);
            this.PnlButton34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton34.Location = new System.Drawing.Point(88, 221);
            this.PnlButton34.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton34.Name = "PnlButton34";
            this.PnlButton34.Size = new System.Drawing.Size(73, 45);
            this.PnlButton34.TabIndex = 32;
            // 
            // Btn34
            // 
            this.Btn34.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn34.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn34.Location = new System.Drawing.Point(0, 0);
            this.Btn34.Name = "Btn34";
            this.Btn34.Padding = new System.Drawing.Size(5, 5);
            this.Btn34.Size = new System.Drawing.Size(73, 45);
            this.Btn34.TabIndex = 72;
            this.Btn34.TabStop = false;
            this.Btn34.Tag = "34";
            this.Btn34.Text = "34";
            this.Btn34.UseAppStyling = false;
            this.Btn34.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton33
            // 
            // 
            // PnlButton33.ClientArea
            // 
            this.PnlButton33.ClientArea.Controls.Add(this.Btn33);
            this.PnlButton33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton33.Location = new System.Drawing.Point(5, 221);
            this.PnlButton33.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton33.Name = "PnlButton33";
            this.PnlButton33.Size = new System.Drawing.Size(73, 45);
            this.PnlButton33.TabIndex = 31;
            // 
            // Btn33
            // 
            this.Btn33.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn33.Location = new System.Drawing.Point(0, 0);
            this.Btn33.Name = "Btn33";
            this.Btn33.Padding = new System.Drawing.Size(5, 5);
            this.Btn33.Size = new System.Drawing.Size(73, 45);
            this.Btn33.TabIndex = 72;
            this.Btn33.TabStop = false;
            this.Btn33.Tag = "33";
            this.Btn33.Text = "33";
            this.Btn33.UseAppStyling = false;
            this.Btn33.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton32
            // 
            // 
            // PnlButton32.ClientArea
            // 
            this.PnlButton32.ClientArea.Controls.Add(this.Btn32);
            this.PnlButton32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton32.Location = new System.Drawing.Point(586, 167);
            this.PnlButton32.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton32.Name = "PnlButton32";
            this.PnlButton32.Size = new System.Drawing.Size(76, 44);
            this.PnlButton32.TabIndex = 30;
            // 
            // Btn32
            // 
            this.Btn32.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn32.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn32.Location = new System.Drawing.Point(0, 0);
            this.Btn32.Name = "Btn32";
            this.Btn32.Padding = new System.Drawing.Size(5, 5);
            this.Btn32.Size = new System.Drawing.Size(76, 44);
            this.Btn32.TabIndex = 72;
            this.Btn32.TabStop = false;
            this.Btn32.Tag = "32";
            this.Btn32.Text = "32";
            this.Btn32.UseAppStyling = false;
            this.Btn32.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton31
            // 
            // 
            // PnlButton31.ClientArea
            // 
            this.PnlButton31.ClientArea.Controls.Add(this.Btn31);
            this.PnlButton31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton31.Location = new System.Drawing.Point(503, 167);
            this.PnlButton31.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton31.Name = "PnlButton31";
            this.PnlButton31.Size = new System.Drawing.Size(73, 44);
            this.PnlButton31.TabIndex = 29;
            // 
            // Btn31
            // 
            this.Btn31.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn31.Location = new System.Drawing.Point(0, 0);
            this.Btn31.Name = "Btn31";
            this.Btn31.Padding = new System.Drawing.Size(5, 5);
            this.Btn31.Size = new System.Drawing.Size(73, 44);
            this.Btn31.TabIndex = 72;
            this.Btn31.TabStop = false;
            this.Btn31.Tag = "31";
            this.Btn31.Text = "31";
            this.Btn31.UseAppStyling = false;
            this.Btn31.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton30
            // 
            // 
            // PnlButton30.ClientArea
            // 
            this.PnlButton30.ClientArea.Controls.Add(this.Btn30);
            this.PnlButton30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton30.Location = new System.Drawing.Point(420, 167);
            this.PnlButton30.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton30.Name = "PnlButton30";
            this.PnlButton30.Size = new System.Drawing.Size(73, 44);
            this.PnlButton30.TabIndex = 28;
            // 
            // Btn30
            // 
            this.Btn30.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn30.Location = new System.Drawing.Point(0, 0);
            this.Btn30.Name = "Btn30";
            this.Btn30.Padding = new System.Drawing.Size(5, 5);
            this.Btn30.Size = new System.Drawing.Size(73, 44);
            this.Btn30.TabIndex = 72;
            this.Btn30.TabStop = false;
            this.Btn30.Tag = "30";
            this.Btn30.Text = "30";
            this.Btn30.UseAppStyling = false;
            this.Btn30.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton29
            // 
            // 
            // PnlButton29.ClientArea
            // 
            this.PnlButton29.ClientArea.Controls.Add(this.Btn29);
            this.PnlButton29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton29.Location = new System.Drawing.Point(337, 167);
            this.PnlButton29.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton29.Name = "PnlButton29";
            this.PnlButton29.Size = new System.Drawing.Size(73, 44);
            this.PnlButton29.TabIndex = 27;
            // 
            // Btn29
            // 
            this.Btn29.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn29.Location = new System.Drawing.Point(0, 0);
            this.Btn29.Name = "Btn29";
            this.Btn29.Padding = new System.Drawing.Size(5, 5);
            this.Btn29.Size = new System.Drawing.Size(73, 44);
            this.Btn29.TabIndex = 72;
            this.Btn29.TabStop = false;
            this.Btn29.Tag = "29";
            this.Btn29.Text = "29";
            this.Btn29.UseAppStyling = false;
            this.Btn29.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton28
            // 
            // 
            // PnlButton28.ClientArea
            // 
            this.PnlButton28.ClientArea.Controls.Add(this.Btn28);
            this.PnlButton28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton28.Location = new System.Drawing.Point(254, 167);
            this.PnlButton28.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton28.Name = "PnlButton28";
            this.PnlButton28.Size = new System.Drawing.Size(73, 44);
            this.PnlButton28.TabIndex = 26;
            // 
            // Btn28
            // 
            this.Btn28.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn28.Location = new System.Drawing.Point(0, 0);
            this.Btn28.Name = "Btn28";
            this.Btn28.Padding = new System.Drawing.Size(5, 5);
            this.Btn28.Size = new System.Drawing.Size(73, 44);
            this.Btn28.TabIndex = 72;
            this.Btn28.TabStop = false;
            this.Btn28.Tag = "28";
            this.Btn28.Text = "28";
            this.Btn28.UseAppStyling = false;
            this.Btn28.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton27
            // 
            // 
            // PnlButton27.ClientArea
            // 
            this.PnlButton27.ClientArea.Controls.Add(this.Btn27);
            this.PnlButton27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton27.Location = new System.Drawing.Point(171, 167);
            this.PnlButton27.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton27.Name = "PnlButton27";
            this.PnlButton27.Size = new System.Drawing.Size(73, 44);
            this.PnlButton27.TabIndex = 25;
            // 
            // Btn27
            // 
            this.Btn27.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn27.Location = new System.Drawing.Point(0, 0);
            this.Btn27.Name = "Btn27";
            this.Btn27.Padding = new System.Drawing.Size(5, 5);
            this.Btn27.Size = new System.Drawing.Size(73, 44);
            this.Btn27.TabIndex = 72;
            this.Btn27.TabStop = false;
            this.Btn27.Tag = "27";
            this.Btn27.Text = "27";
            this.Btn27.UseAppStyling = false;
            this.Btn27.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton26
            // 
            // 
            // PnlButton26.ClientArea
            // 
            this.PnlButton26.ClientArea.Controls.Add(this.Btn26);
            this.PnlButton26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton26.Location = new System.Drawing.Point(88, 167);
            this.PnlButton26.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton26.Name = "PnlButton26";
            this.PnlButton26.Size = new System.Drawing.Size(73, 44);
            this.PnlButton26.TabIndex = 24;
            // 
            // Btn26
            // 
            this.Btn26.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn26.Location = new System.Drawing.Point(0, 0);
            this.Btn26.Name = "Btn26";
            this.Btn26.Padding = new System.Drawing.Size(5, 5);
            this.Btn26.Size = new System.Drawing.Size(73, 44);
            this.Btn26.TabIndex = 72;
            this.Btn26.TabStop = false;
            this.Btn26.Tag = "26";
            this.Btn26.Text = "26";
            this.Btn26.UseAppStyling = false;
            this.Btn26.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton25
            // 
            // 
            // PnlButton25.ClientArea
            // 
            this.PnlButton25.ClientArea.Controls.Add(this.Btn25);
            this.PnlButton25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton25.Location = new System.Drawing.Point(5, 167);
            this.PnlButton25.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton25.Name = "PnlButton25";
            this.PnlButton25.Size = new System.Drawing.Size(73, 44);
            this.PnlButton25.TabIndex = 23;
            // 
            // Btn25
            // 
            this.Btn25.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn25.Location = new System.Drawing.Point(0, 0);
            this.Btn25.Name = "Btn25";
            this.Btn25.Padding = new System.Drawing.Size(5, 5);
            this.Btn25.Size = new System.Drawing.Size(73, 44);
            this.Btn25.TabIndex = 72;
            this.Btn25.TabStop = false;
            this.Btn25.Tag = "25";
            this.Btn25.Text = "25";
            this.Btn25.UseAppStyling = false;
            this.Btn25.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton24
            // 
            // 
            // PnlButton24.ClientArea
            // 
            this.PnlButton24.ClientArea.Controls.Add(this.Btn24);
            this.PnlButton24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton24.Location = new System.Drawing.Point(586, 113);
            this.PnlButton24.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton24.Name = "PnlButton24";
            this.PnlButton24.Size = new System.Drawing.Size(76, 44);
            this.PnlButton24.TabIndex = 22;
            // 
            // Btn24
            // 
            this.Btn24.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn24.Location = new System.Drawing.Point(0, 0);
            this.Btn24.Name = "Btn24";
            this.Btn24.Padding = new System.Drawing.Size(5, 5);
            this.Btn24.Size = new System.Drawing.Size(76, 44);
            this.Btn24.TabIndex = 72;
            this.Btn24.TabStop = false;
            this.Btn24.Tag = "24";
            this.Btn24.Text = "24";
            this.Btn24.UseAppStyling = false;
            this.Btn24.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton23
            // 
            // 
            // PnlButton23.ClientArea
            // 
            this.PnlButton23.ClientArea.Controls.Add(this.Btn23);
            this.PnlButton23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton23.Location = new System.Drawing.Point(503, 113);
            this.PnlButton23.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton23.Name = "PnlButton23";
            this.PnlButton23.Size = new System.Drawing.Size(73, 44);
            this.PnlButton23.TabIndex = 1;
            // 
            // Btn23
            // 
            this.Btn23.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn23.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn23.Location = new System.Drawing.Point(0, 0);
            this.Btn23.Name = "Btn23";
            this.Btn23.Padding = new System.Drawing.Size(5, 5);
            this.Btn23.Size = new System.Drawing.Size(73, 44);
            this.Btn23.TabIndex = 72;
            this.Btn23.TabStop = false;
            this.Btn23.Tag = "23";
            this.Btn23.Text = "23";
            this.Btn23.UseAppStyling = false;
            this.Btn23.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton22
            // 
            // 
            // PnlButton22.ClientArea
            // 
            this.PnlButton22.ClientArea.Controls.Add(this.Btn22);
            this.PnlButton22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton22.Location = new System.Drawing.Point(420, 113);
            this.PnlButton22.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton22.Name = "PnlButton22";
            this.PnlButton22.Size = new System.Drawing.Size(73, 44);
            this.PnlButton22.TabIndex = 21;
            // 
            // Btn22
            // 
            this.Btn22.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn22.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn22.Location = new System.Drawing.Point(0, 0);
            this.Btn22.Name = "Btn22";
            this.Btn22.Padding = new System.Drawing.Size(5, 5);
            this.Btn22.Size = new System.Drawing.Size(73, 44);
            this.Btn22.TabIndex = 72;
            this.Btn22.TabStop = false;
            this.Btn22.Tag = "22";
            this.Btn22.Text = "22";
            this.Btn22.UseAppStyling = false;
            this.Btn22.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton21
            // 
            // 
            // PnlButton21.ClientArea
            // 
            this.PnlButton21.ClientArea.Controls.Add(this.Btn21);
            this.PnlButton21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton21.Location = new System.Drawing.Point(337, 113);
            this.PnlButton21.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton21.Name = "PnlButton21";
            this.PnlButton21.Size = new System.Drawing.Size(73, 44);
            this.PnlButton21.TabIndex = 20;
            // 
            // Btn21
            // 
            this.Btn21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn21.Location = new System.Drawing.Point(0, 0);
            this.Btn21.Name = "Btn21";
            this.Btn21.Padding = new System.Drawing.Size(5, 5);
            this.Btn21.Size = new System.Drawing.Size(73, 44);
            this.Btn21.TabIndex = 72;
            this.Btn21.TabStop = false;
            this.Btn21.Tag = "21";
            this.Btn21.Text = "21";
            this.Btn21.UseAppStyling = false;
            this.Btn21.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton20
            // 
            // 
            // PnlButton20.ClientArea
            // 
            this.PnlButton20.ClientArea.Controls.Add(this.Btn20);
            this.PnlButton20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton20.Location = new System.Drawing.Point(254, 113);
            this.PnlButton20.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton20.Name = "PnlButton20";
            this.PnlButton20.Size = new System.Drawing.Size(73, 44);
            this.PnlButton20.TabIndex = 19;
            // 
            // Btn20
            // 
            this.Btn20.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn20.Location = new System.Drawing.Point(0, 0);
            this.Btn20.Name = "Btn20";
            this.Btn20.Padding = new System.Drawing.Size(5, 5);
            this.Btn20.Size = new System.Drawing.Size(73, 44);
            this.Btn20.TabIndex = 72;
            this.Btn20.TabStop = false;
            this.Btn20.Tag = "20";
            this.Btn20.Text = "20";
            this.Btn20.UseAppStyling = false;
            this.Btn20.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton19
            // 
            // 
            // PnlButton19.ClientArea
            // 
            this.PnlButton19.ClientArea.Controls.Add(this.Btn19);
            this.PnlButton19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton19.Location = new System.Drawing.Point(171, 113);
            this.PnlButton19.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton19.Name = "PnlButton19";
            this.PnlButton19.Size = new System.Drawing.Size(73, 44);
            this.PnlButton19.TabIndex = 18;
            // 
            // Btn19
            // 
            this.Btn19.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn19.Location = new System.Drawing.Point(0, 0);
            this.Btn19.Name = "Btn19";
            this.Btn19.Padding = new System.Drawing.Size(5, 5);
            this.Btn19.Size = new System.Drawing.Size(73, 44);
            this.Btn19.TabIndex = 72;
            this.Btn19.TabStop = false;
            this.Btn19.Tag = "19";
            this.Btn19.Text = "19";
            this.Btn19.UseAppStyling = false;
            this.Btn19.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton18
            // 
            // 
            // PnlButton18.ClientArea
            // 
            this.PnlButton18.ClientArea.Controls.Add(this.Btn18);
            this.PnlButton18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton18.Location = new System.Drawing.Point(88, 113);
            this.PnlButton18.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton18.Name = "PnlButton18";
            this.PnlButton18.Size = new System.Drawing.Size(73, 44);
            this.PnlButton18.TabIndex = 17;
            // 
            // Btn18
            // 
            this.Btn18.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn18.Location = new System.Drawing.Point(0, 0);
            this.Btn18.Name = "Btn18";
            this.Btn18.Padding = new System.Drawing.Size(5, 5);
            this.Btn18.Size = new System.Drawing.Size(73, 44);
            this.Btn18.TabIndex = 72;
            this.Btn18.TabStop = false;
            this.Btn18.Tag = "18";
            this.Btn18.Text = "18";
            this.Btn18.UseAppStyling = false;
            this.Btn18.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton17
            // 
            // 
            // PnlButton17.ClientArea
            // 
            this.PnlButton17.ClientArea.Controls.Add(this.Btn17);
            this.PnlButton17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton17.Location = new System.Drawing.Point(5, 113);
            this.PnlButton17.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton17.Name = "PnlButton17";
            this.PnlButton17.Size = new System.Drawing.Size(73, 44);
            this.PnlButton17.TabIndex = 16;
            // 
            // Btn17
            // 
            this.Btn17.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn17.Location = new System.Drawing.Point(0, 0);
            this.Btn17.Name = "Btn17";
            this.Btn17.Padding = new System.Drawing.Size(5, 5);
            this.Btn17.Size = new System.Drawing.Size(73, 44);
            this.Btn17.TabIndex = 72;
            this.Btn17.TabStop = false;
            this.Btn17.Tag = "17";
            this.Btn17.Text = "17";
            this.Btn17.UseAppStyling = false;
            this.Btn17.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton16
            // 
            // 
            // PnlButton16.ClientArea
            // 
            this.PnlButton16.ClientArea.Controls.Add(this.Btn16);
            this.PnlButton16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton16.Location = new System.Drawing.Point(586, 59);
            this.PnlButton16.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton16.Name = "PnlButton16";
            this.PnlButton16.Size = new System.Drawing.Size(76, 44);
            this.PnlButton16.TabIndex = 15;
            // 
            // Btn16
            // 
            this.Btn16.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn16.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn16.Location = new System.Drawing.Point(0, 0);
            this.Btn16.Name = "Btn16";
            this.Btn16.Padding = new System.Drawing.Size(5, 5);
            this.Btn16.Size = new System.Drawing.Size(76, 44);
            this.Btn16.TabIndex = 72;
            this.Btn16.TabStop = false;
            this.Btn16.Tag = "16";
            this.Btn16.Text = "16";
            this.Btn16.UseAppStyling = false;
            this.Btn16.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton15
            // 
            // 
            // PnlButton15.ClientArea
            // 
            this.PnlButton15.ClientArea.Controls.Add(this.Btn15);
            this.PnlButton15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton15.Location = new System.Drawing.Point(503, 59);
            this.PnlButton15.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton15.Name = "PnlButton15";
            this.PnlButton15.Size = new System.Drawing.Size(73, 44);
            this.PnlButton15.TabIndex = 14;
            // 
            // Btn15
            // 
            this.Btn15.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn15.Location = new System.Drawing.Point(0, 0);
            this.Btn15.Name = "Btn15";
            this.Btn15.Padding = new System.Drawing.Size(5, 5);
            this.Btn15.Size = new System.Drawing.Size(73, 44);
            this.Btn15.TabIndex = 72;
            this.Btn15.TabStop = false;
            this.Btn15.Tag = "15";
            this.Btn15.Text = "15";
            this.Btn15.UseAppStyling = false;
            this.Btn15.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton14
            // 
            // 
            // PnlButton14.ClientArea
            // 
            this.PnlButton14.ClientArea.Controls.Add(this.Btn14);
            this.PnlButton14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton14.Location = new System.Drawing.Point(420, 59);
            this.PnlButton14.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton14.Name = "PnlButton14";
            this.PnlButton14.Size = new System.Drawing.Size(73, 44);
            this.PnlButton14.TabIndex = 13;
            // 
            // Btn14
            // 
            this.Btn14.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn14.Location = new System.Drawing.Point(0, 0);
            this.Btn14.Name = "Btn14";
            this.Btn14.Padding = new System.Drawing.Size(5, 5);
            this.Btn14.Size = new System.Drawing.Size(73, 44);
            this.Btn14.TabIndex = 72;
            this.Btn14.TabStop = false;
            this.Btn14.Tag = "14";
            this.Btn14.Text = "14";
            this.Btn14.UseAppStyling = false;
            this.Btn14.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton13
            // 
            // 
            // PnlButton13.ClientArea
            // 
            this.PnlButton13.ClientArea.Controls.Add(this.Btn13);
            this.PnlButton13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton13.Location = new System.Drawing.Point(337, 59);
            this.PnlButton13.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton13.Name = "PnlButton13";
            this.PnlButton13.Size = new System.Drawing.Size(73, 44);
            this.PnlButton13.TabIndex = 12;
            // 
            // Btn13
            // 
            this.Btn13.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn13.Location = new System.Drawing.Point(0, 0);
            this.Btn13.Name = "Btn13";
            this.Btn13.Padding = new System.Drawing.Size(5, 5);
            this.Btn13.Size = new System.Drawing.Size(73, 44);
            this.Btn13.TabIndex = 72;
            this.Btn13.TabStop = false;
            this.Btn13.Tag = "13";
            this.Btn13.Text = "13";
            this.Btn13.UseAppStyling = false;
            this.Btn13.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton12
            // 
            // 
            // PnlButton12.ClientArea
            // 
            this.PnlButton12.ClientArea.Controls.Add(this.Btn12);
            this.PnlButton12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton12.Location = new System.Drawing.Point(254, 59);
            this.PnlButton12.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton12.Name = "PnlButton12";
            this.PnlButton12.Size = new System.Drawing.Size(73, 44);
            this.PnlButton12.TabIndex = 11;
            // 
            // Btn12
            // 
            this.Btn12.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn12.Location = new System.Drawing.Point(0, 0);
            this.Btn12.Name = "Btn12";
            this.Btn12.Padding = new System.Drawing.Size(5, 5);
            this.Btn12.Size = new System.Drawing.Size(73, 44);
            this.Btn12.TabIndex = 72;
            this.Btn12.TabStop = false;
            this.Btn12.Tag = "12";
            this.Btn12.Text = "12";
            this.Btn12.UseAppStyling = false;
            this.Btn12.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton11
            // 
            // 
            // PnlButton11.ClientArea
            // 
            this.PnlButton11.ClientArea.Controls.Add(this.Btn11);
            this.PnlButton11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton11.Location = new System.Drawing.Point(171, 59);
            this.PnlButton11.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton11.Name = "PnlButton11";
            this.PnlButton11.Size = new System.Drawing.Size(73, 44);
            this.PnlButton11.TabIndex = 10;
            // 
            // Btn11
            // 
            this.Btn11.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn11.Location = new System.Drawing.Point(0, 0);
            this.Btn11.Name = "Btn11";
            this.Btn11.Padding = new System.Drawing.Size(5, 5);
            this.Btn11.Size = new System.Drawing.Size(73, 44);
            this.Btn11.TabIndex = 72;
            this.Btn11.TabStop = false;
            this.Btn11.Tag = "11";
            this.Btn11.Text = "11";
            this.Btn11.UseAppStyling = false;
            this.Btn11.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton10
            // 
            // 
            // PnlButton10.ClientArea
            // 
            this.PnlButton10.ClientArea.Controls.Add(this.Btn10);
            this.PnlButton10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton10.Location = new System.Drawing.Point(88, 59);
            this.PnlButton10.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton10.Name = "PnlButton10";
            this.PnlButton10.Size = new System.Drawing.Size(73, 44);
            this.PnlButton10.TabIndex = 9;
            // 
            // Btn10
            // 
            this.Btn10.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn10.Location = new System.Drawing.Point(0, 0);
            this.Btn10.Name = "Btn10";
            this.Btn10.Padding = new System.Drawing.Size(5, 5);
            this.Btn10.Size = new System.Drawing.Size(73, 44);
            this.Btn10.TabIndex = 71;
            this.Btn10.TabStop = false;
            this.Btn10.Tag = "10";
            this.Btn10.Text = "10";
            this.Btn10.UseAppStyling = false;
            this.Btn10.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton09
            // 
            // 
            // PnlButton09.ClientArea
            // 
            this.PnlButton09.ClientArea.Controls.Add(this.Btn09);
            this.PnlButton09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton09.Location = new System.Drawing.Point(5, 59);
            this.PnlButton09.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton09.Name = "PnlButton09";
            this.PnlButton09.Size = new System.Drawing.Size(73, 44);
            this.PnlButton09.TabIndex = 8;
            // 
            // Btn09
            // 
            this.Btn09.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn09.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn09.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn09.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn09.Location = new System.Drawing.Point(0, 0);
            this.Btn09.Name = "Btn09";
            this.Btn09.Padding = new System.Drawing.Size(5, 5);
            this.Btn09.Size = new System.Drawing.Size(73, 44);
            this.Btn09.TabIndex = 71;
            this.Btn09.TabStop = false;
            this.Btn09.Tag = "9";
            this.Btn09.Text = "9";
            this.Btn09.UseAppStyling = false;
            this.Btn09.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // PnlButton04
            // 
            // 
            // PnlButton04.ClientArea
            // 
            this.PnlButton04.ClientArea.Controls.Add(this.Btn04);
            this.PnlButton04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlButton04.Location = new System.Drawing.Point(254, 5);
            this.PnlButton04.Margin = new System.Windows.Forms.Padding(5);
            this.PnlButton04.Name = "PnlButton04";
            this.PnlButton04.Size = new System.Drawing.Size(73, 44);
            this.PnlButton04.TabIndex = 3;
            // 
            // Btn04
            // 
            this.Btn04.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
            this.Btn04.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn04.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Btn04.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn04.Location = new System.Drawing.Point(0, 0);
            this.Btn04.Name = "Btn04";
            this.Btn04.Padding = new System.Drawing.Size(5, 5);
            this.Btn04.Size = new System.Drawing.Size(73, 44);
            this.Btn04.TabIndex = 71;
            this.Btn04.TabStop = false;
            this.Btn04.Tag = "4";
            this.Btn04.Text = "4";
            this.Btn04.UseAppStyling = false;
            this.Btn04.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.Btn04.Click += new System.EventHandler(this.CustomBtn_Clicked);
            // 
            // TbxBtnProduct
            // 
            this.TbxBtnProduct.Location = new System.Drawing.Point(124, 157);
            this.TbxBtnProduct.Name = "TbxBtnProduct";
            this.TbxBtnProduct.ReadOnly = true;
            this.TbxBtnProduct.Size = new System.Drawing.Size(144, 21);
            this.TbxBtnProduct.TabIndex = 60;
            this.TbxBtnProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxProduct_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 13);
            this.label6.TabIndex = 636;
            this.label6.Text = "Produkt";
            // 
            // CbBtnFontSize
            // 
            valueListItem17.DataValue = ((short)(7));
            valueListItem17.DisplayText = "7";
            valueListItem18.DataValue = ((short)(8));
            valueListItem18.DisplayText = "8";
            valueListItem19.DataValue = ((short)(9));
            valueListItem19.DisplayText = "9";
            valueListItem20.DataValue = ((short)(10));
            valueListItem20.DisplayText = "10";
            valueListItem21.DataValue = ((short)(11));
            valueListItem21.DisplayText = "11";
            valueListItem22.DataValue = ((short)(12));
            valueListItem22.DisplayText = "12";
            valueListItem23.DataValue = ((short)(13));
            valueListItem23.DisplayText = "13";
            valueListItem24.DataValue = ((short)(14));
            valueListItem24.DisplayText = "14";
            valueListItem25.DataValue = ((short)(15));
            valueListItem25.DisplayText = "15";
            valueListItem26.DataValue = ((short)(16));
            valueListItem26.DisplayText = "16";
            this.CbBtnFontSize.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21,
            valueListItem22,
            valueListItem23,
            valueListItem24,
            valueListItem25,
            valueListItem26});
            this.CbBtnFontSize.Location = new System.Drawing.Point(124, 104);
            this.CbBtnFontSize.Name = "CbBtnFontSize";
            this.CbBtnFontSize.ReadOnly = true;
            this.CbBtnFontSize.Size = new System.Drawing.Size(144, 21);
            this.CbBtnFontSize.TabIndex = 40;
            // 
            // CbxBtnFontWeight
            // 
            this.CbxBtnFontWeight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxBtnFontWeight.Enabled = false;
            this.CbxBtnFontWeight.Location = new System.Drawing.Point(19, 131);
            this.CbxBtnFontWeight.Name = "CbxBtnFontWeight";
            this.CbxBtnFontWeight.Size = new System.Drawing.Size(119, 20);
            this.CbxBtnFontWeight.TabIndex = 50;
            this.CbxBtnFontWeight.Text = "Fed skrift";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 630;
            this.label3.Text = "Skrifttype størrelse";
            // 
            // CpBtnColor
            // 
            this.CpBtnColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(221)))));
            this.CpBtnColor.Location = new System.Drawing.Point(124, 50);
            this.CpBtnColor.Name = "CpBtnColor";
            this.CpBtnColor.ReadOnly = true;
            this.CpBtnColor.Size = new System.Drawing.Size(144, 21);
            this.CpBtnColor.TabIndex = 20;
            this.CpBtnColor.Text = "216; 216; 221";
            // 
            // TbxBtnColorInt
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColor2 = System.Drawing.Color.White;
            appearance27.ForeColor = System.Drawing.Color.White;
            appearance27.ForeColorDisabled = System.Drawing.Color.White;
            appearance27.TextHAlignAsString = "Left";
            this.TbxBtnColorInt.Appearance = appearance27;
            this.TbxBtnColorInt.BackColor = System.Drawing.Color.White;
            this.TbxBtnColorInt.Enabled = false;
            this.TbxBtnColorInt.Location = new System.Drawing.Point(231, 50);
            this.TbxBtnColorInt.Name = "TbxBtnColorInt";
            this.TbxBtnColorInt.ReadOnly = true;
            this.TbxBtnColorInt.Size = new System.Drawing.Size(10, 21);
            this.TbxBtnColorInt.TabIndex = 628;
            this.TbxBtnColorInt.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 629;
            this.label4.Text = "Knappens farve";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "Label";
            // 
            // TbxBtnLabel
            // 
            this.TbxBtnLabel.Location = new System.Drawing.Point(124, 23);
            this.TbxBtnLabel.Name = "TbxBtnLabel";
            this.TbxBtnLabel.ReadOnly = true;
            this.TbxBtnLabel.Size = new System.Drawing.Size(144, 21);
            this.TbxBtnLabel.TabIndex = 10;
            // 
            // _Toolbars_Dock_Area_Top
            // 
            this._Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Toolbars_Dock_Area_Top.Name = "_Toolbars_Dock_Area_Top";
            this._Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1920, 55);
            this._Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _Toolbars_Dock_Area_Bottom
            // 
            this._Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1072);
            this._Toolbars_Dock_Area_Bottom.Name = "_Toolbars_Dock_Area_Bottom";
            this._Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1920, 8);
            this._Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Left
            // 
            this._Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._Toolbars_Dock_Area_Left.Name = "_Toolbars_Dock_Area_Left";
            this._Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 1017);
            this._Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _Toolbars_Dock_Area_Right
            // 
            this._Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1912, 55);
            this._Toolbars_Dock_Area_Right.Name = "_Toolbars_Dock_Area_Right";
            this._Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 1017);
            this._Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // TcMain
            // 
            this.TcMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.TcMain.Controls.Add(this.ultraTabPageControl1);
            this.TcMain.Controls.Add(this.ultraTabPageControl3);
            this.TcMain.Controls.Add(this.ultraTabPageControl2);
            this.TcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcMain.Location = new System.Drawing.Point(8, 55);
            this.TcMain.Name = "TcMain";
            this.TcMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.TcMain.Size = new System.Drawing.Size(1904, 1017);
            this.TcMain.TabIndex = 559;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Gruppe";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Knapper";
            this.TcMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3,
            ultraTab2});
            this.TcMain.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TcMain_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1900, 991);
            // 
            // PosCustomGrpBtn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1920, 1080);
            this.Controls.Add(this.TcMain);
            this.Controls.Add(this._Toolbars_Dock_Area_Left);
            this.Controls.Add(this._Toolbars_Dock_Area_Right);
            this.Controls.Add(this._Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._Toolbars_Dock_Area_Top);
            this.Name = "PosCustomGrpBtn";
            this.Text = "Pos knapper";
            this.Load += new System.EventHandler(this.PosCustomGrpBtn_Load);
            this.Shown += new System.EventHandler(this.PosCustomGrpBtn_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosCustomGrpBtn_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridGroups)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbGroup)).EndInit();
            this.GbGroup.ResumeLayout(false);
            this.GbGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CpGrpFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGrpFontColorInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbGrpFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxGrpFontBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CpGrpBtnColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGrpBtnColorInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGrpLabel)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbButtons)).EndInit();
            this.GbButtons.ResumeLayout(false);
            this.GbButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CpBtnFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnFontColorInt)).EndInit();
            this.TblButtons.ResumeLayout(false);
            this.PnlButton08.ClientArea.ResumeLayout(false);
            this.PnlButton08.ResumeLayout(false);
            this.PnlButton07.ClientArea.ResumeLayout(false);
            this.PnlButton07.ResumeLayout(false);
            this.PnlButton06.ClientArea.ResumeLayout(false);
            this.PnlButton06.ResumeLayout(false);
            this.PnlButton05.ClientArea.ResumeLayout(false);
            this.PnlButton05.ResumeLayout(false);
            this.PnlButton03.ClientArea.ResumeLayout(false);
            this.PnlButton03.ResumeLayout(false);
            this.PnlButton02.ClientArea.ResumeLayout(false);
            this.PnlButton02.ResumeLayout(false);
            this.PnlButton01.ClientArea.ResumeLayout(false);
            this.PnlButton01.ResumeLayout(false);
            this.PnlButton40.ClientArea.ResumeLayout(false);
            this.PnlButton40.ResumeLayout(false);
            this.PnlButton39.ClientArea.ResumeLayout(false);
            this.PnlButton39.ResumeLayout(false);
            this.PnlButton38.ClientArea.ResumeLayout(false);
            this.PnlButton38.ResumeLayout(false);
            this.PnlButton37.ClientArea.ResumeLayout(false);
            this.PnlButton37.ResumeLayout(false);
            this.PnlButton36.ClientArea.ResumeLayout(false);
            this.PnlButton36.ResumeLayout(false);
            this.PnlButton35.ClientArea.ResumeLayout(false);
            this.PnlButton35.ResumeLayout(false);
            this.PnlButton34.ClientArea.ResumeLayout(false);
            this.PnlButton34.ResumeLayout(false);
            this.PnlButton33.ClientArea.ResumeLayout(false);
            this.PnlButton33.ResumeLayout(false);
            this.PnlButton32.ClientArea.ResumeLayout(false);
            this.PnlButton32.ResumeLayout(false);
            this.PnlButton31.ClientArea.ResumeLayout(false);
            this.PnlButton31.ResumeLayout(false);
            this.PnlButton30.ClientArea.ResumeLayout(false);
            this.PnlButton30.ResumeLayout(false);
            this.PnlButton29.ClientArea.ResumeLayout(false);
            this.PnlButton29.ResumeLayout(false);
            this.PnlButton28.ClientArea.ResumeLayout(false);
            this.PnlButton28.ResumeLayout(false);
            this.PnlButton27.ClientArea.ResumeLayout(false);
            this.PnlButton27.ResumeLayout(false);
            this.PnlButton26.ClientArea.ResumeLayout(false);
            this.PnlButton26.ResumeLayout(false);
            this.PnlButton25.ClientArea.ResumeLayout(false);
            this.PnlButton25.ResumeLayout(false);
            this.PnlButton24.ClientArea.ResumeLayout(false);
            this.PnlButton24.ResumeLayout(false);
            this.PnlButton23.ClientArea.ResumeLayout(false);
            this.PnlButton23.ResumeLayout(false);
            this.PnlButton22.ClientArea.ResumeLayout(false);
            this.PnlButton22.ResumeLayout(false);
            this.PnlButton21.ClientArea.ResumeLayout(false);
            this.PnlButton21.ResumeLayout(false);
            this.PnlButton20.ClientArea.ResumeLayout(false);
            this.PnlButton20.ResumeLayout(false);
            this.PnlButton19.ClientArea.ResumeLayout(false);
            this.PnlButton19.ResumeLayout(false);
            this.PnlButton18.ClientArea.ResumeLayout(false);
            this.PnlButton18.ResumeLayout(false);
            this.PnlButton17.ClientArea.ResumeLayout(false);
            this.PnlButton17.ResumeLayout(false);
            this.PnlButton16.ClientArea.ResumeLayout(false);
            this.PnlButton16.ResumeLayout(false);
            this.PnlButton15.ClientArea.ResumeLayout(false);
            this.PnlButton15.ResumeLayout(false);
            this.PnlButton14.ClientArea.ResumeLayout(false);
            this.PnlButton14.ResumeLayout(false);
            this.PnlButton13.ClientArea.ResumeLayout(false);
            this.PnlButton13.ResumeLayout(false);
            this.PnlButton12.ClientArea.ResumeLayout(false);
            this.PnlButton12.ResumeLayout(false);
            this.PnlButton11.ClientArea.ResumeLayout(false);
            this.PnlButton11.ResumeLayout(false);
            this.PnlButton10.ClientArea.ResumeLayout(false);
            this.PnlButton10.ResumeLayout(false);
            this.PnlButton09.ClientArea.ResumeLayout(false);
            this.PnlButton09.ResumeLayout(false);
            this.PnlButton04.ClientArea.ResumeLayout(false);
            this.PnlButton04.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbBtnFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxBtnFontWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CpBtnColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnColorInt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxBtnLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcMain)).EndInit();
            this.TcMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
