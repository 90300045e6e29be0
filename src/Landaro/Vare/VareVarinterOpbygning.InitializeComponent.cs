/*
 * Builds a three-tab form of category, group and value grids, fields and buttons, and wires their
 * events to handlers.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Vare
{
	public partial class VareVarinterOpbygning : System.Windows.Forms.Form
	{
		/// <summary>
		/// Layout stays suspended until every property is set, then EndInit and ResumeLayout apply
		/// it once.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VareVarinterOpbygning));
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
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
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gbAttributes = new Infragistics.Win.Misc.UltraGroupBox();
			this.cbShowAllValues = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.buCategory_ValueFromGroup = new Infragistics.Win.Misc.UltraButton();
			this.buCategory_ValueToGroup = new Infragistics.Win.Misc.UltraButton();
			this.gridAttributeValuesAll = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gridAttributeValuesX = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbGroups = new Infragistics.Win.Misc.UltraGroupBox();
			this.gridAttributeGroupsX = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.gridAttributeGroupsAll = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.buCategory_GroupFromCatetory = new Infragistics.Win.Misc.UltraButton();
			this.buCategory_GroupToCatetory = new Infragistics.Win.Misc.UltraButton();
			this.gbKategorier = new Infragistics.Win.Misc.UltraGroupBox();
			this.eAttribCatMDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.eAttribCatCDate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbAttribCatName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.tbAttributCatNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.buCategoriCancel = new Infragistics.Win.Misc.UltraButton();
			this.label22 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.buCategoriDelete = new Infragistics.Win.Misc.UltraButton();
			this.buCategoriSave = new Infragistics.Win.Misc.UltraButton();
			this.buCategoriEdit = new Infragistics.Win.Misc.UltraButton();
			this.buCategoriAdd = new Infragistics.Win.Misc.UltraButton();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.gridAttributeCategory = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
			this.buGroupCancel = new Infragistics.Win.Misc.UltraButton();
			this.gbValuesToGroups = new Infragistics.Win.Misc.UltraGroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.buDeleteValueToThisGroup = new Infragistics.Win.Misc.UltraButton();
			this.buAddValueToThisGroup = new Infragistics.Win.Misc.UltraButton();
			this.gridValueToGroupsTypeThis = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gridValueToGroupsType = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbGroupData = new Infragistics.Win.Misc.UltraGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbAttribGroupType = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.eAttribGroupMDate = new System.Windows.Forms.TextBox();
			this.eAttribGroupNo = new System.Windows.Forms.TextBox();
			this.eAttribGroupCDate = new System.Windows.Forms.TextBox();
			this.eAttribGroupName = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.buGroupDelete = new Infragistics.Win.Misc.UltraButton();
			this.buGroupSave = new Infragistics.Win.Misc.UltraButton();
			this.buGroupEdit = new Infragistics.Win.Misc.UltraButton();
			this.buGroupAdd = new Infragistics.Win.Misc.UltraButton();
			this.gridAttributeGroups = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
			this.buCancelValueThis = new Infragistics.Win.Misc.UltraButton();
			this.gbValueData = new Infragistics.Win.Misc.UltraGroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tbAttribValuePosition = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.tbAttribValueCDate = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.cbAttribValueType = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.tbAttribValueMDate = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tbAttribValueValue = new System.Windows.Forms.TextBox();
			this.tbAttribValueNo = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.buDeleteValueThis = new Infragistics.Win.Misc.UltraButton();
			this.buSaveValueThis = new Infragistics.Win.Misc.UltraButton();
			this.buEditValueThis = new Infragistics.Win.Misc.UltraButton();
			this.buAddValueThis = new Infragistics.Win.Misc.UltraButton();
			this.gridAttributeValues = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.VareVarinterOpbygning_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			this.tcAttributes = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbAttributes)).BeginInit();
			this.gbAttributes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeValuesAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeValuesX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbGroups)).BeginInit();
			this.gbGroups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroupsX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroupsAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbKategorier)).BeginInit();
			this.gbKategorier.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eAttribCatMDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eAttribCatCDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAttribCatName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAttributCatNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeCategory)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
			this.ultraGroupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbValuesToGroups)).BeginInit();
			this.gbValuesToGroups.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridValueToGroupsTypeThis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridValueToGroupsType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbGroupData)).BeginInit();
			this.gbGroupData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAttribGroupType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroups)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
			this.ultraGroupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbValueData)).BeginInit();
			this.gbValueData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAttribValueType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.VareVarinterOpbygning_Fill_Panel.ClientArea.SuspendLayout();
			this.VareVarinterOpbygning_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcAttributes)).BeginInit();
			this.tcAttributes.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.gbAttributes);
			this.ultraTabPageControl6.Controls.Add(this.gbGroups);
			this.ultraTabPageControl6.Controls.Add(this.gbKategorier);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(943, 705);
			// 
			// gbAttributes
			// 
			this.gbAttributes.Controls.Add(this.cbShowAllValues);
			this.gbAttributes.Controls.Add(this.label26);
			this.gbAttributes.Controls.Add(this.label25);
			this.gbAttributes.Controls.Add(this.buCategory_ValueFromGroup);
			this.gbAttributes.Controls.Add(this.buCategory_ValueToGroup);
			this.gbAttributes.Controls.Add(this.gridAttributeValuesAll);
			this.gbAttributes.Controls.Add(this.gridAttributeValuesX);
			appearance1.FontData.SizeInPoints = 10F;
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbAttributes.HeaderAppearance = appearance1;
			this.gbAttributes.Location = new System.Drawing.Point(368, 301);
			this.gbAttributes.Name = "gbAttributes";
			this.gbAttributes.Size = new System.Drawing.Size(558, 324);
			this.gbAttributes.TabIndex = 6;
			this.gbAttributes.Text = "Værdi oversigt / sammenkædning";
			// 
			// cbShowAllValues
			// 
			this.cbShowAllValues.AutoSize = true;
			this.cbShowAllValues.Location = new System.Drawing.Point(167, 21);
			this.cbShowAllValues.Name = "cbShowAllValues";
			this.cbShowAllValues.Size = new System.Drawing.Size(59, 17);
			this.cbShowAllValues.TabIndex = 623;
			this.cbShowAllValues.Text = "Vis alle";
			this.cbShowAllValues.UseVisualStyleBackColor = true;
			this.cbShowAllValues.Visible = false;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(6, 25);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(76, 13);
			this.label26.TabIndex = 622;
			this.label26.Text = "Værdier ( Alle )";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(298, 25);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(135, 13);
			this.label25.TabIndex = 621;
			this.label25.Text = "Værdier ( Valgte til gruppe )";
			// 
			// buCategory_ValueFromGroup
			// 
			appearance3.Image = Landaro.Vare.Properties.Resources.Export_L;
			appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
			this.buCategory_ValueFromGroup.Appearance = appearance3;
			this.buCategory_ValueFromGroup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategory_ValueFromGroup.Location = new System.Drawing.Point(265, 74);
			this.buCategory_ValueFromGroup.Name = "buCategory_ValueFromGroup";
			this.buCategory_ValueFromGroup.Padding = new System.Drawing.Size(3, 0);
			this.buCategory_ValueFromGroup.ShowOutline = false;
			this.buCategory_ValueFromGroup.Size = new System.Drawing.Size(30, 27);
			this.buCategory_ValueFromGroup.TabIndex = 620;
			this.buCategory_ValueFromGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// buCategory_ValueToGroup
			// 
			appearance5.Image = Landaro.Vare.Properties.Resources.Import_R;
			appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance2.ImageBackground")));
			this.buCategory_ValueToGroup.Appearance = appearance5;
			this.buCategory_ValueToGroup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategory_ValueToGroup.Location = new System.Drawing.Point(265, 41);
			this.buCategory_ValueToGroup.Name = "buCategory_ValueToGroup";
			this.buCategory_ValueToGroup.Padding = new System.Drawing.Size(3, 0);
			this.buCategory_ValueToGroup.ShowOutline = false;
			this.buCategory_ValueToGroup.Size = new System.Drawing.Size(30, 27);
			this.buCategory_ValueToGroup.TabIndex = 619;
			this.buCategory_ValueToGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategory_ValueToGroup.Click += new System.EventHandler(this.buCategory_ValueToGroup_Click);
			// 
			// gridAttributeValuesAll
			// 
			this.gridAttributeValuesAll.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeValuesAll.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeValuesAll.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeValuesAll.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeValuesAll.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeValuesAll.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeValuesAll.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeValuesAll.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeValuesAll.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeValuesAll.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeValuesAll.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeValuesAll.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeValuesAll.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeValuesAll.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeValuesAll.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeValuesAll.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridAttributeValuesAll.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeValuesAll.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeValuesAll.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeValuesAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeValuesAll.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridAttributeValuesAll.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeValuesAll.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeValuesAll.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeValuesAll.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeValuesAll.Location = new System.Drawing.Point(9, 41);
			this.gridAttributeValuesAll.Name = "gridAttributeValuesAll";
			this.gridAttributeValuesAll.Size = new System.Drawing.Size(250, 277);
			this.gridAttributeValuesAll.TabIndex = 618;
			this.gridAttributeValuesAll.Text = "ultraGrid3";
			this.gridAttributeValuesAll.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeValuesAll_InitializeLayout);
			this.gridAttributeValuesAll.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAttributeValuesAll_InitializeRow);
			this.gridAttributeValuesAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeValuesAll_KeyDown);
			// 
			// gridAttributeValuesX
			// 
			this.gridAttributeValuesX.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeValuesX.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeValuesX.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeValuesX.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeValuesX.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeValuesX.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeValuesX.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeValuesX.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeValuesX.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeValuesX.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeValuesX.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeValuesX.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeValuesX.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeValuesX.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeValuesX.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeValuesX.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridAttributeValuesX.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeValuesX.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeValuesX.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeValuesX.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeValuesX.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridAttributeValuesX.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeValuesX.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeValuesX.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeValuesX.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeValuesX.Location = new System.Drawing.Point(301, 41);
			this.gridAttributeValuesX.Name = "gridAttributeValuesX";
			this.gridAttributeValuesX.Size = new System.Drawing.Size(250, 277);
			this.gridAttributeValuesX.TabIndex = 7;
			this.gridAttributeValuesX.Text = "ultraGrid4";
			this.gridAttributeValuesX.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeValuesX_InitializeLayout);
			this.gridAttributeValuesX.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAttributeValuesX_InitializeRow_1);
			this.gridAttributeValuesX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeValuesX_KeyDown);
			// 
			// gbGroups
			// 
			this.gbGroups.Controls.Add(this.gridAttributeGroupsX);
			this.gbGroups.Controls.Add(this.label24);
			this.gbGroups.Controls.Add(this.label23);
			this.gbGroups.Controls.Add(this.gridAttributeGroupsAll);
			this.gbGroups.Controls.Add(this.buCategory_GroupFromCatetory);
			this.gbGroups.Controls.Add(this.buCategory_GroupToCatetory);
			appearance7.FontData.SizeInPoints = 10F;
			appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbGroups.HeaderAppearance = appearance7;
			this.gbGroups.Location = new System.Drawing.Point(368, 3);
			this.gbGroups.Name = "gbGroups";
			this.gbGroups.Size = new System.Drawing.Size(558, 292);
			this.gbGroups.TabIndex = 5;
			this.gbGroups.Text = "Gruppe oversigt / sammenkædning";
			// 
			// gridAttributeGroupsX
			// 
			this.gridAttributeGroupsX.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeGroupsX.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeGroupsX.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeGroupsX.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeGroupsX.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeGroupsX.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeGroupsX.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeGroupsX.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeGroupsX.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeGroupsX.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeGroupsX.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeGroupsX.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeGroupsX.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeGroupsX.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeGroupsX.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeGroupsX.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridAttributeGroupsX.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeGroupsX.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeGroupsX.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeGroupsX.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeGroupsX.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeGroupsX.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeGroupsX.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeGroupsX.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeGroupsX.Location = new System.Drawing.Point(298, 41);
			this.gridAttributeGroupsX.Name = "gridAttributeGroupsX";
			this.gridAttributeGroupsX.Size = new System.Drawing.Size(250, 245);
			this.gridAttributeGroupsX.TabIndex = 622;
			this.gridAttributeGroupsX.Text = "ultraGrid2";
			this.gridAttributeGroupsX.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeGroupsX_InitializeLayout);
			this.gridAttributeGroupsX.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridAttributeGroupsX_InitializeRow);
			this.gridAttributeGroupsX.AfterRowActivate += new System.EventHandler(this.gridAttributeGroupsX_AfterRowActivate);
			this.gridAttributeGroupsX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeGroupsX_KeyDown);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(6, 25);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(77, 13);
			this.label24.TabIndex = 621;
			this.label24.Text = "Grupper ( Alle )";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(295, 25);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(141, 13);
			this.label23.TabIndex = 620;
			this.label23.Text = "Grupper ( Valgte til kategori )";
			// 
			// gridAttributeGroupsAll
			// 
			this.gridAttributeGroupsAll.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeGroupsAll.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeGroupsAll.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeGroupsAll.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeGroupsAll.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeGroupsAll.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeGroupsAll.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeGroupsAll.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeGroupsAll.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeGroupsAll.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeGroupsAll.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeGroupsAll.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeGroupsAll.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeGroupsAll.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeGroupsAll.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeGroupsAll.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			appearance2.TextHAlignAsString = "Left";
			this.gridAttributeGroupsAll.DisplayLayout.Override.HeaderAppearance = appearance2;
			this.gridAttributeGroupsAll.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeGroupsAll.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeGroupsAll.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeGroupsAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeGroupsAll.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridAttributeGroupsAll.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeGroupsAll.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeGroupsAll.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeGroupsAll.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeGroupsAll.Location = new System.Drawing.Point(6, 41);
			this.gridAttributeGroupsAll.Name = "gridAttributeGroupsAll";
			this.gridAttributeGroupsAll.Size = new System.Drawing.Size(250, 245);
			this.gridAttributeGroupsAll.TabIndex = 618;
			this.gridAttributeGroupsAll.Text = "ultraGrid2";
			this.gridAttributeGroupsAll.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeGroupsAll_InitializeLayout);
			this.gridAttributeGroupsAll.AfterRowActivate += new System.EventHandler(this.gridAttributeGroupsAll_AfterRowActivate);
			this.gridAttributeGroupsAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeGroupsAll_KeyDown);
			// 
			// buCategory_GroupFromCatetory
			// 
			appearance9.Image = Landaro.Vare.Properties.Resources.Export_L;
			appearance9.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
			this.buCategory_GroupFromCatetory.Appearance = appearance9;
			this.buCategory_GroupFromCatetory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategory_GroupFromCatetory.Location = new System.Drawing.Point(262, 74);
			this.buCategory_GroupFromCatetory.Name = "buCategory_GroupFromCatetory";
			this.buCategory_GroupFromCatetory.Padding = new System.Drawing.Size(3, 0);
			this.buCategory_GroupFromCatetory.ShowOutline = false;
			this.buCategory_GroupFromCatetory.Size = new System.Drawing.Size(30, 27);
			this.buCategory_GroupFromCatetory.TabIndex = 617;
			this.buCategory_GroupFromCatetory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// buCategory_GroupToCatetory
			// 
			appearance16.Image = Landaro.Vare.Properties.Resources.Import_R;
			appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance6.ImageBackground")));
			this.buCategory_GroupToCatetory.Appearance = appearance16;
			this.buCategory_GroupToCatetory.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategory_GroupToCatetory.Location = new System.Drawing.Point(262, 41);
			this.buCategory_GroupToCatetory.Name = "buCategory_GroupToCatetory";
			this.buCategory_GroupToCatetory.Padding = new System.Drawing.Size(3, 0);
			this.buCategory_GroupToCatetory.ShowOutline = false;
			this.buCategory_GroupToCatetory.Size = new System.Drawing.Size(30, 27);
			this.buCategory_GroupToCatetory.TabIndex = 616;
			this.buCategory_GroupToCatetory.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategory_GroupToCatetory.Click += new System.EventHandler(this.buCategory_GroupToCatetory_Click);
			// 
			// gbKategorier
			// 
			this.gbKategorier.Controls.Add(this.eAttribCatMDate);
			this.gbKategorier.Controls.Add(this.eAttribCatCDate);
			this.gbKategorier.Controls.Add(this.tbAttribCatName);
			this.gbKategorier.Controls.Add(this.tbAttributCatNo);
			this.gbKategorier.Controls.Add(this.buCategoriCancel);
			this.gbKategorier.Controls.Add(this.label22);
			this.gbKategorier.Controls.Add(this.label6);
			this.gbKategorier.Controls.Add(this.label21);
			this.gbKategorier.Controls.Add(this.buCategoriDelete);
			this.gbKategorier.Controls.Add(this.buCategoriSave);
			this.gbKategorier.Controls.Add(this.buCategoriEdit);
			this.gbKategorier.Controls.Add(this.buCategoriAdd);
			this.gbKategorier.Controls.Add(this.label9);
			this.gbKategorier.Controls.Add(this.label8);
			this.gbKategorier.Controls.Add(this.gridAttributeCategory);
			appearance8.FontData.SizeInPoints = 10F;
			appearance8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbKategorier.HeaderAppearance = appearance8;
			this.gbKategorier.Location = new System.Drawing.Point(5, 3);
			this.gbKategorier.Name = "gbKategorier";
			this.gbKategorier.Size = new System.Drawing.Size(357, 622);
			this.gbKategorier.TabIndex = 1;
			this.gbKategorier.Text = "Kategori oversigt";
			// 
			// eAttribCatMDate
			// 
			appearance21.BackColor = System.Drawing.Color.White;
			this.eAttribCatMDate.Appearance = appearance21;
			this.eAttribCatMDate.BackColor = System.Drawing.Color.White;
			this.eAttribCatMDate.Location = new System.Drawing.Point(236, 74);
			this.eAttribCatMDate.MaxLength = 20;
			this.eAttribCatMDate.Name = "eAttribCatMDate";
			this.eAttribCatMDate.ReadOnly = true;
			this.eAttribCatMDate.Size = new System.Drawing.Size(115, 21);
			this.eAttribCatMDate.TabIndex = 627;
			this.eAttribCatMDate.TabStop = false;
			// 
			// eAttribCatCDate
			// 
			appearance13.BackColor = System.Drawing.Color.White;
			this.eAttribCatCDate.Appearance = appearance13;
			this.eAttribCatCDate.BackColor = System.Drawing.Color.White;
			this.eAttribCatCDate.Location = new System.Drawing.Point(70, 75);
			this.eAttribCatCDate.MaxLength = 20;
			this.eAttribCatCDate.Name = "eAttribCatCDate";
			this.eAttribCatCDate.ReadOnly = true;
			this.eAttribCatCDate.Size = new System.Drawing.Size(115, 21);
			this.eAttribCatCDate.TabIndex = 626;
			this.eAttribCatCDate.TabStop = false;
			// 
			// tbAttribCatName
			// 
			appearance22.BackColor = System.Drawing.Color.White;
			this.tbAttribCatName.Appearance = appearance22;
			this.tbAttribCatName.BackColor = System.Drawing.Color.White;
			this.tbAttribCatName.Location = new System.Drawing.Point(70, 48);
			this.tbAttribCatName.MaxLength = 20;
			this.tbAttribCatName.Name = "tbAttribCatName";
			this.tbAttribCatName.ReadOnly = true;
			this.tbAttribCatName.Size = new System.Drawing.Size(280, 21);
			this.tbAttribCatName.TabIndex = 625;
			this.tbAttribCatName.TabStop = false;
			// 
			// tbAttributCatNo
			// 
			appearance20.BackColor = System.Drawing.Color.White;
			this.tbAttributCatNo.Appearance = appearance20;
			this.tbAttributCatNo.BackColor = System.Drawing.Color.White;
			this.tbAttributCatNo.Location = new System.Drawing.Point(70, 21);
			this.tbAttributCatNo.MaxLength = 20;
			this.tbAttributCatNo.Name = "tbAttributCatNo";
			this.tbAttributCatNo.ReadOnly = true;
			this.tbAttributCatNo.Size = new System.Drawing.Size(78, 21);
			this.tbAttributCatNo.TabIndex = 624;
			this.tbAttributCatNo.TabStop = false;
			// 
			// buCategoriCancel
			// 
			appearance18.Image = Landaro.Vare.Properties.Resources.Cancel;
			appearance18.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance12.ImageBackground")));
			this.buCategoriCancel.Appearance = appearance18;
			this.buCategoriCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategoriCancel.Enabled = false;
			this.buCategoriCancel.Location = new System.Drawing.Point(320, 220);
			this.buCategoriCancel.Name = "buCategoriCancel";
			this.buCategoriCancel.Padding = new System.Drawing.Size(3, 0);
			this.buCategoriCancel.ShowOutline = false;
			this.buCategoriCancel.Size = new System.Drawing.Size(30, 27);
			this.buCategoriCancel.TabIndex = 623;
			this.buCategoriCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategoriCancel.Click += new System.EventHandler(this.buCategoriCancel_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(6, 105);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(87, 13);
			this.label22.TabIndex = 622;
			this.label22.Text = "Kategorier ( Alle )";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(194, 78);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(36, 13);
			this.label6.TabIndex = 619;
			this.label6.Text = "Rettet";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(6, 78);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 13);
			this.label21.TabIndex = 618;
			this.label21.Text = "Oprettet;";
			// 
			// buCategoriDelete
			// 
			appearance19.Image = Landaro.Vare.Properties.Resources.DeleteRed;
			appearance19.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance13.ImageBackground")));
			this.buCategoriDelete.Appearance = appearance19;
			this.buCategoriDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategoriDelete.Enabled = false;
			this.buCategoriDelete.Location = new System.Drawing.Point(320, 253);
			this.buCategoriDelete.Name = "buCategoriDelete";
			this.buCategoriDelete.Padding = new System.Drawing.Size(3, 0);
			this.buCategoriDelete.ShowOutline = false;
			this.buCategoriDelete.Size = new System.Drawing.Size(30, 27);
			this.buCategoriDelete.TabIndex = 617;
			this.buCategoriDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategoriDelete.Click += new System.EventHandler(this.buCategoriDelete_Click);
			// 
			// buCategoriSave
			// 
			appearance44.Image = Landaro.Vare.Properties.Resources.Save;
			appearance44.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance14.ImageBackground")));
			this.buCategoriSave.Appearance = appearance44;
			this.buCategoriSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategoriSave.Enabled = false;
			this.buCategoriSave.Location = new System.Drawing.Point(320, 187);
			this.buCategoriSave.Name = "buCategoriSave";
			this.buCategoriSave.Padding = new System.Drawing.Size(3, 0);
			this.buCategoriSave.ShowOutline = false;
			this.buCategoriSave.Size = new System.Drawing.Size(30, 27);
			this.buCategoriSave.TabIndex = 616;
			this.buCategoriSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategoriSave.Click += new System.EventHandler(this.buCategoriSave_Click);
			// 
			// buCategoriEdit
			// 
			appearance45.Image = Landaro.Vare.Properties.Resources.Edit;
			appearance45.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance15.ImageBackground")));
			this.buCategoriEdit.Appearance = appearance45;
			this.buCategoriEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategoriEdit.Location = new System.Drawing.Point(320, 154);
			this.buCategoriEdit.Name = "buCategoriEdit";
			this.buCategoriEdit.Padding = new System.Drawing.Size(3, 0);
			this.buCategoriEdit.ShowOutline = false;
			this.buCategoriEdit.Size = new System.Drawing.Size(30, 27);
			this.buCategoriEdit.TabIndex = 615;
			this.buCategoriEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategoriEdit.Click += new System.EventHandler(this.buCategoriEdit_Click);
			// 
			// buCategoriAdd
			// 
			appearance46.Image = Landaro.Vare.Properties.Resources.Add;
			appearance46.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
			this.buCategoriAdd.Appearance = appearance46;
			this.buCategoriAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCategoriAdd.Location = new System.Drawing.Point(320, 121);
			this.buCategoriAdd.Name = "buCategoriAdd";
			this.buCategoriAdd.Padding = new System.Drawing.Size(3, 0);
			this.buCategoriAdd.ShowOutline = false;
			this.buCategoriAdd.Size = new System.Drawing.Size(30, 27);
			this.buCategoriAdd.TabIndex = 614;
			this.buCategoriAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCategoriAdd.Click += new System.EventHandler(this.buCategoriAdd_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 51);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 13);
			this.label9.TabIndex = 1;
			this.label9.Text = "Navn";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 25);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(46, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Nummer";
			// 
			// gridAttributeCategory
			// 
			this.gridAttributeCategory.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeCategory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeCategory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeCategory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeCategory.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeCategory.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeCategory.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeCategory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeCategory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeCategory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeCategory.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeCategory.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeCategory.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeCategory.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeCategory.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeCategory.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridAttributeCategory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeCategory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeCategory.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeCategory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeCategory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridAttributeCategory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeCategory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeCategory.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeCategory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeCategory.Location = new System.Drawing.Point(9, 121);
			this.gridAttributeCategory.Name = "gridAttributeCategory";
			this.gridAttributeCategory.Size = new System.Drawing.Size(305, 495);
			this.gridAttributeCategory.TabIndex = 7;
			this.gridAttributeCategory.Text = "ultraGrid1";
			this.gridAttributeCategory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeCategory_InitializeLayout);
			this.gridAttributeCategory.AfterRowActivate += new System.EventHandler(this.gridAttributeCategory_AfterRowActivate);
			this.gridAttributeCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeCategory_KeyDown);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox5);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(943, 705);
			// 
			// ultraGroupBox5
			// 
			this.ultraGroupBox5.Controls.Add(this.buGroupCancel);
			this.ultraGroupBox5.Controls.Add(this.gbValuesToGroups);
			this.ultraGroupBox5.Controls.Add(this.gbGroupData);
			this.ultraGroupBox5.Controls.Add(this.label3);
			this.ultraGroupBox5.Controls.Add(this.buGroupDelete);
			this.ultraGroupBox5.Controls.Add(this.buGroupSave);
			this.ultraGroupBox5.Controls.Add(this.buGroupEdit);
			this.ultraGroupBox5.Controls.Add(this.buGroupAdd);
			this.ultraGroupBox5.Controls.Add(this.gridAttributeGroups);
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.ultraGroupBox5.HeaderAppearance = appearance4;
			this.ultraGroupBox5.Location = new System.Drawing.Point(7, 3);
			this.ultraGroupBox5.Name = "ultraGroupBox5";
			this.ultraGroupBox5.Size = new System.Drawing.Size(930, 622);
			this.ultraGroupBox5.TabIndex = 4;
			this.ultraGroupBox5.Text = "Gruppe oversigt";
			// 
			// buGroupCancel
			// 
			appearance6.Image = Landaro.Vare.Properties.Resources.Cancel;
			appearance6.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance18.ImageBackground")));
			this.buGroupCancel.Appearance = appearance6;
			this.buGroupCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buGroupCancel.Enabled = false;
			this.buGroupCancel.Location = new System.Drawing.Point(354, 140);
			this.buGroupCancel.Name = "buGroupCancel";
			this.buGroupCancel.Padding = new System.Drawing.Size(3, 0);
			this.buGroupCancel.ShowOutline = false;
			this.buGroupCancel.Size = new System.Drawing.Size(30, 27);
			this.buGroupCancel.TabIndex = 627;
			this.buGroupCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buGroupCancel.Click += new System.EventHandler(this.buGroupCancel_Click);
			// 
			// gbValuesToGroups
			// 
			this.gbValuesToGroups.Controls.Add(this.label5);
			this.gbValuesToGroups.Controls.Add(this.label7);
			this.gbValuesToGroups.Controls.Add(this.buDeleteValueToThisGroup);
			this.gbValuesToGroups.Controls.Add(this.buAddValueToThisGroup);
			this.gbValuesToGroups.Controls.Add(this.gridValueToGroupsTypeThis);
			this.gbValuesToGroups.Controls.Add(this.gridValueToGroupsType);
			appearance10.FontData.SizeInPoints = 10F;
			appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbValuesToGroups.HeaderAppearance = appearance10;
			this.gbValuesToGroups.Location = new System.Drawing.Point(354, 246);
			this.gbValuesToGroups.Name = "gbValuesToGroups";
			this.gbValuesToGroups.Size = new System.Drawing.Size(564, 370);
			this.gbValuesToGroups.TabIndex = 626;
			this.gbValuesToGroups.Text = "Værdi og Grupper ( Sammenkædning )";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 13);
			this.label5.TabIndex = 622;
			this.label5.Text = "Værdier ( Alle )";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(298, 25);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(135, 13);
			this.label7.TabIndex = 621;
			this.label7.Text = "Værdier ( Valgte til gruppe )";
			// 
			// buDeleteValueToThisGroup
			// 
			appearance11.Image = Landaro.Vare.Properties.Resources.Export_L;
			appearance11.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance19.ImageBackground")));
			this.buDeleteValueToThisGroup.Appearance = appearance11;
			this.buDeleteValueToThisGroup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buDeleteValueToThisGroup.Location = new System.Drawing.Point(265, 74);
			this.buDeleteValueToThisGroup.Name = "buDeleteValueToThisGroup";
			this.buDeleteValueToThisGroup.Padding = new System.Drawing.Size(3, 0);
			this.buDeleteValueToThisGroup.ShowOutline = false;
			this.buDeleteValueToThisGroup.Size = new System.Drawing.Size(30, 27);
			this.buDeleteValueToThisGroup.TabIndex = 620;
			this.buDeleteValueToThisGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// buAddValueToThisGroup
			// 
			appearance14.Image = Landaro.Vare.Properties.Resources.Import_R;
			appearance14.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance20.ImageBackground")));
			this.buAddValueToThisGroup.Appearance = appearance14;
			this.buAddValueToThisGroup.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buAddValueToThisGroup.Location = new System.Drawing.Point(265, 41);
			this.buAddValueToThisGroup.Name = "buAddValueToThisGroup";
			this.buAddValueToThisGroup.Padding = new System.Drawing.Size(3, 0);
			this.buAddValueToThisGroup.ShowOutline = false;
			this.buAddValueToThisGroup.Size = new System.Drawing.Size(30, 27);
			this.buAddValueToThisGroup.TabIndex = 619;
			this.buAddValueToThisGroup.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buAddValueToThisGroup.Click += new System.EventHandler(this.buAddValueToThisGroup_Click);
			// 
			// gridValueToGroupsTypeThis
			// 
			this.gridValueToGroupsTypeThis.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridValueToGroupsTypeThis.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridValueToGroupsTypeThis.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridValueToGroupsTypeThis.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridValueToGroupsTypeThis.DisplayLayout.GroupByBox.Hidden = true;
			this.gridValueToGroupsTypeThis.DisplayLayout.MaxColScrollRegions = 1;
			this.gridValueToGroupsTypeThis.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.CellPadding = 0;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridValueToGroupsTypeThis.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridValueToGroupsTypeThis.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridValueToGroupsTypeThis.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridValueToGroupsTypeThis.DisplayLayout.UseFixedHeaders = true;
			this.gridValueToGroupsTypeThis.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridValueToGroupsTypeThis.Location = new System.Drawing.Point(301, 41);
			this.gridValueToGroupsTypeThis.Name = "gridValueToGroupsTypeThis";
			this.gridValueToGroupsTypeThis.Size = new System.Drawing.Size(250, 323);
			this.gridValueToGroupsTypeThis.TabIndex = 618;
			this.gridValueToGroupsTypeThis.Text = "ultraGrid3";
			this.gridValueToGroupsTypeThis.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValueToGroupsTypeThis_InitializeLayout);
			this.gridValueToGroupsTypeThis.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridValueToGroupsTypeThis_InitializeRow);
			this.gridValueToGroupsTypeThis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridValueToGroupsTypeThis_KeyDown);
			// 
			// gridValueToGroupsType
			// 
			this.gridValueToGroupsType.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridValueToGroupsType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridValueToGroupsType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridValueToGroupsType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridValueToGroupsType.DisplayLayout.GroupByBox.Hidden = true;
			this.gridValueToGroupsType.DisplayLayout.MaxColScrollRegions = 1;
			this.gridValueToGroupsType.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridValueToGroupsType.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridValueToGroupsType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridValueToGroupsType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridValueToGroupsType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridValueToGroupsType.DisplayLayout.Override.CellPadding = 0;
			this.gridValueToGroupsType.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridValueToGroupsType.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridValueToGroupsType.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridValueToGroupsType.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridValueToGroupsType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridValueToGroupsType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.BorderColor = System.Drawing.Color.Silver;
			this.gridValueToGroupsType.DisplayLayout.Override.RowAppearance = appearance15;
			this.gridValueToGroupsType.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridValueToGroupsType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridValueToGroupsType.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridValueToGroupsType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridValueToGroupsType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridValueToGroupsType.DisplayLayout.UseFixedHeaders = true;
			this.gridValueToGroupsType.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridValueToGroupsType.Location = new System.Drawing.Point(9, 41);
			this.gridValueToGroupsType.Name = "gridValueToGroupsType";
			this.gridValueToGroupsType.Size = new System.Drawing.Size(250, 323);
			this.gridValueToGroupsType.TabIndex = 7;
			this.gridValueToGroupsType.Text = "ultraGrid4";
			this.gridValueToGroupsType.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValueToGroupsType_InitializeLayout);
			this.gridValueToGroupsType.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridValueToGroupsType_AfterSelectChange);
			this.gridValueToGroupsType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridValueToGroupsType_KeyDown);
			// 
			// gbGroupData
			// 
			this.gbGroupData.Controls.Add(this.label1);
			this.gbGroupData.Controls.Add(this.cbAttribGroupType);
			this.gbGroupData.Controls.Add(this.label11);
			this.gbGroupData.Controls.Add(this.label10);
			this.gbGroupData.Controls.Add(this.eAttribGroupMDate);
			this.gbGroupData.Controls.Add(this.eAttribGroupNo);
			this.gbGroupData.Controls.Add(this.eAttribGroupCDate);
			this.gbGroupData.Controls.Add(this.eAttribGroupName);
			this.gbGroupData.Controls.Add(this.label13);
			this.gbGroupData.Controls.Add(this.label12);
			appearance12.FontData.SizeInPoints = 10F;
			appearance12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbGroupData.HeaderAppearance = appearance12;
			this.gbGroupData.Location = new System.Drawing.Point(390, 25);
			this.gbGroupData.Name = "gbGroupData";
			this.gbGroupData.Size = new System.Drawing.Size(528, 219);
			this.gbGroupData.TabIndex = 625;
			this.gbGroupData.Text = "Gruppe ( Data )";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(70, 113);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 633;
			this.label1.Text = "Type";
			// 
			// cbAttribGroupType
			// 
			appearance23.BackColor = System.Drawing.Color.White;
			appearance23.BackColorDisabled = System.Drawing.Color.White;
			appearance23.ForeColor = System.Drawing.Color.Black;
			appearance23.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbAttribGroupType.Appearance = appearance23;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbAttribGroupType.DisplayLayout.Appearance = appearance24;
			this.cbAttribGroupType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbAttribGroupType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance25.BorderColor = System.Drawing.SystemColors.Window;
			this.cbAttribGroupType.DisplayLayout.GroupByBox.Appearance = appearance25;
			appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbAttribGroupType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
			this.cbAttribGroupType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance27.BackColor2 = System.Drawing.SystemColors.Control;
			appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbAttribGroupType.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
			this.cbAttribGroupType.DisplayLayout.MaxColScrollRegions = 1;
			this.cbAttribGroupType.DisplayLayout.MaxRowScrollRegions = 1;
			appearance28.BackColor = System.Drawing.SystemColors.Window;
			appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbAttribGroupType.DisplayLayout.Override.ActiveCellAppearance = appearance28;
			appearance29.BackColor = System.Drawing.SystemColors.Highlight;
			appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbAttribGroupType.DisplayLayout.Override.ActiveRowAppearance = appearance29;
			this.cbAttribGroupType.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this.cbAttribGroupType.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.cbAttribGroupType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbAttribGroupType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			this.cbAttribGroupType.DisplayLayout.Override.CardAreaAppearance = appearance17;
			appearance30.BorderColor = System.Drawing.Color.Silver;
			appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbAttribGroupType.DisplayLayout.Override.CellAppearance = appearance30;
			this.cbAttribGroupType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbAttribGroupType.DisplayLayout.Override.CellPadding = 0;
			this.cbAttribGroupType.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			appearance31.BackColor = System.Drawing.SystemColors.Control;
			appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance31.BorderColor = System.Drawing.SystemColors.Window;
			this.cbAttribGroupType.DisplayLayout.Override.GroupByRowAppearance = appearance31;
			appearance32.TextHAlignAsString = "Left";
			this.cbAttribGroupType.DisplayLayout.Override.HeaderAppearance = appearance32;
			this.cbAttribGroupType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance33.BackColor = System.Drawing.SystemColors.Window;
			appearance33.BorderColor = System.Drawing.Color.Silver;
			this.cbAttribGroupType.DisplayLayout.Override.RowAppearance = appearance33;
			this.cbAttribGroupType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance34.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbAttribGroupType.DisplayLayout.Override.TemplateAddRowAppearance = appearance34;
			this.cbAttribGroupType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbAttribGroupType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbAttribGroupType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbAttribGroupType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cbAttribGroupType.Location = new System.Drawing.Point(134, 108);
			this.cbAttribGroupType.Name = "cbAttribGroupType";
			this.cbAttribGroupType.ReadOnly = true;
			this.cbAttribGroupType.Size = new System.Drawing.Size(100, 22);
			this.cbAttribGroupType.TabIndex = 632;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(70, 59);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(46, 13);
			this.label11.TabIndex = 624;
			this.label11.Text = "Nummer";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(70, 85);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(33, 13);
			this.label10.TabIndex = 625;
			this.label10.Text = "Navn";
			// 
			// eAttribGroupMDate
			// 
			this.eAttribGroupMDate.Location = new System.Drawing.Point(331, 136);
			this.eAttribGroupMDate.Name = "eAttribGroupMDate";
			this.eAttribGroupMDate.ReadOnly = true;
			this.eAttribGroupMDate.Size = new System.Drawing.Size(100, 20);
			this.eAttribGroupMDate.TabIndex = 631;
			// 
			// eAttribGroupNo
			// 
			this.eAttribGroupNo.Location = new System.Drawing.Point(134, 56);
			this.eAttribGroupNo.Name = "eAttribGroupNo";
			this.eAttribGroupNo.Size = new System.Drawing.Size(100, 20);
			this.eAttribGroupNo.TabIndex = 626;
			// 
			// eAttribGroupCDate
			// 
			this.eAttribGroupCDate.Location = new System.Drawing.Point(134, 136);
			this.eAttribGroupCDate.Name = "eAttribGroupCDate";
			this.eAttribGroupCDate.ReadOnly = true;
			this.eAttribGroupCDate.Size = new System.Drawing.Size(100, 20);
			this.eAttribGroupCDate.TabIndex = 630;
			// 
			// eAttribGroupName
			// 
			this.eAttribGroupName.Location = new System.Drawing.Point(134, 82);
			this.eAttribGroupName.Name = "eAttribGroupName";
			this.eAttribGroupName.Size = new System.Drawing.Size(297, 20);
			this.eAttribGroupName.TabIndex = 627;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(289, 139);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(36, 13);
			this.label13.TabIndex = 629;
			this.label13.Text = "Rettet";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(70, 139);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 13);
			this.label12.TabIndex = 628;
			this.label12.Text = "Oprettet;";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 25);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(77, 13);
			this.label3.TabIndex = 624;
			this.label3.Text = "Grupper ( Alle )";
			// 
			// buGroupDelete
			// 
			appearance59.Image = Landaro.Vare.Properties.Resources.DeleteRed;
			appearance59.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance37.ImageBackground")));
			this.buGroupDelete.Appearance = appearance59;
			this.buGroupDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buGroupDelete.Enabled = false;
			this.buGroupDelete.Location = new System.Drawing.Point(354, 173);
			this.buGroupDelete.Name = "buGroupDelete";
			this.buGroupDelete.Padding = new System.Drawing.Size(3, 0);
			this.buGroupDelete.ShowOutline = false;
			this.buGroupDelete.Size = new System.Drawing.Size(30, 27);
			this.buGroupDelete.TabIndex = 621;
			this.buGroupDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buGroupDelete.Click += new System.EventHandler(this.buGroupDelete_Click);
			// 
			// buGroupSave
			// 
			appearance51.Image = Landaro.Vare.Properties.Resources.Save;
			appearance51.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance38.ImageBackground")));
			this.buGroupSave.Appearance = appearance51;
			this.buGroupSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buGroupSave.Enabled = false;
			this.buGroupSave.Location = new System.Drawing.Point(354, 107);
			this.buGroupSave.Name = "buGroupSave";
			this.buGroupSave.Padding = new System.Drawing.Size(3, 0);
			this.buGroupSave.ShowOutline = false;
			this.buGroupSave.Size = new System.Drawing.Size(30, 27);
			this.buGroupSave.TabIndex = 620;
			this.buGroupSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buGroupSave.Click += new System.EventHandler(this.buGroupSave_Click);
			// 
			// buGroupEdit
			// 
			appearance52.Image = Landaro.Vare.Properties.Resources.Edit;
			appearance52.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance39.ImageBackground")));
			this.buGroupEdit.Appearance = appearance52;
			this.buGroupEdit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buGroupEdit.Location = new System.Drawing.Point(354, 74);
			this.buGroupEdit.Name = "buGroupEdit";
			this.buGroupEdit.Padding = new System.Drawing.Size(3, 0);
			this.buGroupEdit.ShowOutline = false;
			this.buGroupEdit.Size = new System.Drawing.Size(30, 27);
			this.buGroupEdit.TabIndex = 619;
			this.buGroupEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buGroupEdit.Click += new System.EventHandler(this.buGroupEdit_Click);
			// 
			// buGroupAdd
			// 
			appearance53.Image = Landaro.Vare.Properties.Resources.Add;
			appearance53.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance40.ImageBackground")));
			this.buGroupAdd.Appearance = appearance53;
			this.buGroupAdd.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buGroupAdd.Location = new System.Drawing.Point(354, 41);
			this.buGroupAdd.Name = "buGroupAdd";
			this.buGroupAdd.Padding = new System.Drawing.Size(3, 0);
			this.buGroupAdd.ShowOutline = false;
			this.buGroupAdd.Size = new System.Drawing.Size(30, 27);
			this.buGroupAdd.TabIndex = 618;
			this.buGroupAdd.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buGroupAdd.Click += new System.EventHandler(this.buGroupAdd_Click);
			// 
			// gridAttributeGroups
			// 
			this.gridAttributeGroups.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeGroups.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeGroups.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeGroups.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeGroups.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeGroups.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeGroups.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeGroups.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeGroups.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeGroups.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeGroups.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeGroups.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeGroups.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeGroups.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeGroups.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeGroups.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridAttributeGroups.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeGroups.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeGroups.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeGroups.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeGroups.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridAttributeGroups.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeGroups.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeGroups.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeGroups.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeGroups.Location = new System.Drawing.Point(6, 41);
			this.gridAttributeGroups.Name = "gridAttributeGroups";
			this.gridAttributeGroups.Size = new System.Drawing.Size(342, 569);
			this.gridAttributeGroups.TabIndex = 7;
			this.gridAttributeGroups.Text = "ultraGrid1";
			this.gridAttributeGroups.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeGroups_InitializeLayout);
			this.gridAttributeGroups.AfterRowActivate += new System.EventHandler(this.gridAttributeGroups_AfterRowActivate);
			this.gridAttributeGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeGroups_KeyDown);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox7);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(943, 705);
			// 
			// ultraGroupBox7
			// 
			this.ultraGroupBox7.Controls.Add(this.buCancelValueThis);
			this.ultraGroupBox7.Controls.Add(this.gbValueData);
			this.ultraGroupBox7.Controls.Add(this.label4);
			this.ultraGroupBox7.Controls.Add(this.buDeleteValueThis);
			this.ultraGroupBox7.Controls.Add(this.buSaveValueThis);
			this.ultraGroupBox7.Controls.Add(this.buEditValueThis);
			this.ultraGroupBox7.Controls.Add(this.buAddValueThis);
			this.ultraGroupBox7.Controls.Add(this.gridAttributeValues);
			appearance47.FontData.SizeInPoints = 10F;
			appearance47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.ultraGroupBox7.HeaderAppearance = appearance47;
			this.ultraGroupBox7.Location = new System.Drawing.Point(7, 3);
			this.ultraGroupBox7.Name = "ultraGroupBox7";
			this.ultraGroupBox7.Size = new System.Drawing.Size(930, 622);
			this.ultraGroupBox7.TabIndex = 7;
			this.ultraGroupBox7.Text = "Værdi oversigt";
			// 
			// buCancelValueThis
			// 
			appearance48.Image = Landaro.Vare.Properties.Resources.Cancel;
			appearance48.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance42.ImageBackground")));
			this.buCancelValueThis.Appearance = appearance48;
			this.buCancelValueThis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buCancelValueThis.Enabled = false;
			this.buCancelValueThis.Location = new System.Drawing.Point(356, 140);
			this.buCancelValueThis.Name = "buCancelValueThis";
			this.buCancelValueThis.Padding = new System.Drawing.Size(3, 0);
			this.buCancelValueThis.ShowOutline = false;
			this.buCancelValueThis.Size = new System.Drawing.Size(30, 27);
			this.buCancelValueThis.TabIndex = 630;
			this.buCancelValueThis.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buCancelValueThis.Click += new System.EventHandler(this.buCancelValueThis_Click);
			// 
			// gbValueData
			// 
			this.gbValueData.Controls.Add(this.label16);
			this.gbValueData.Controls.Add(this.tbAttribValuePosition);
			this.gbValueData.Controls.Add(this.label17);
			this.gbValueData.Controls.Add(this.tbAttribValueCDate);
			this.gbValueData.Controls.Add(this.label2);
			this.gbValueData.Controls.Add(this.label14);
			this.gbValueData.Controls.Add(this.cbAttribValueType);
			this.gbValueData.Controls.Add(this.tbAttribValueMDate);
			this.gbValueData.Controls.Add(this.label15);
			this.gbValueData.Controls.Add(this.label18);
			this.gbValueData.Controls.Add(this.tbAttribValueValue);
			this.gbValueData.Controls.Add(this.tbAttribValueNo);
			appearance49.FontData.SizeInPoints = 10F;
			appearance49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
			this.gbValueData.HeaderAppearance = appearance49;
			this.gbValueData.Location = new System.Drawing.Point(392, 25);
			this.gbValueData.Name = "gbValueData";
			this.gbValueData.Size = new System.Drawing.Size(517, 219);
			this.gbValueData.TabIndex = 629;
			this.gbValueData.Text = "Værdi ( Data )";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(84, 142);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(44, 13);
			this.label16.TabIndex = 628;
			this.label16.Text = "Position";
			// 
			// tbAttribValuePosition
			// 
			this.tbAttribValuePosition.Location = new System.Drawing.Point(148, 139);
			this.tbAttribValuePosition.Name = "tbAttribValuePosition";
			this.tbAttribValuePosition.Size = new System.Drawing.Size(101, 20);
			this.tbAttribValuePosition.TabIndex = 629;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(83, 62);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(46, 13);
			this.label17.TabIndex = 12;
			this.label17.Text = "Nummer";
			// 
			// tbAttribValueCDate
			// 
			this.tbAttribValueCDate.Location = new System.Drawing.Point(148, 166);
			this.tbAttribValueCDate.Name = "tbAttribValueCDate";
			this.tbAttribValueCDate.ReadOnly = true;
			this.tbAttribValueCDate.Size = new System.Drawing.Size(100, 20);
			this.tbAttribValueCDate.TabIndex = 18;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(83, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 13);
			this.label2.TabIndex = 627;
			this.label2.Text = "Type";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(289, 169);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 13);
			this.label14.TabIndex = 17;
			this.label14.Text = "Rettet";
			// 
			// cbAttribValueType
			// 
			appearance55.BackColor = System.Drawing.Color.White;
			appearance55.BackColorDisabled = System.Drawing.Color.White;
			appearance55.ForeColor = System.Drawing.Color.Black;
			appearance55.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbAttribValueType.Appearance = appearance55;
			appearance56.BackColor = System.Drawing.SystemColors.Window;
			appearance56.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.cbAttribValueType.DisplayLayout.Appearance = appearance56;
			this.cbAttribValueType.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.cbAttribValueType.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance57.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance57.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance57.BorderColor = System.Drawing.SystemColors.Window;
			this.cbAttribValueType.DisplayLayout.GroupByBox.Appearance = appearance57;
			appearance58.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbAttribValueType.DisplayLayout.GroupByBox.BandLabelAppearance = appearance58;
			this.cbAttribValueType.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance60.BackColor2 = System.Drawing.SystemColors.Control;
			appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
			this.cbAttribValueType.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
			this.cbAttribValueType.DisplayLayout.MaxColScrollRegions = 1;
			this.cbAttribValueType.DisplayLayout.MaxRowScrollRegions = 1;
			appearance61.BackColor = System.Drawing.SystemColors.Window;
			appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbAttribValueType.DisplayLayout.Override.ActiveCellAppearance = appearance61;
			appearance62.BackColor = System.Drawing.SystemColors.Highlight;
			appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.cbAttribValueType.DisplayLayout.Override.ActiveRowAppearance = appearance62;
			this.cbAttribValueType.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.cbAttribValueType.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance63.BackColor = System.Drawing.SystemColors.Window;
			this.cbAttribValueType.DisplayLayout.Override.CardAreaAppearance = appearance63;
			appearance64.BorderColor = System.Drawing.Color.Silver;
			appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.cbAttribValueType.DisplayLayout.Override.CellAppearance = appearance64;
			this.cbAttribValueType.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.cbAttribValueType.DisplayLayout.Override.CellPadding = 0;
			appearance65.BackColor = System.Drawing.SystemColors.Control;
			appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance65.BorderColor = System.Drawing.SystemColors.Window;
			this.cbAttribValueType.DisplayLayout.Override.GroupByRowAppearance = appearance65;
			appearance66.TextHAlignAsString = "Left";
			this.cbAttribValueType.DisplayLayout.Override.HeaderAppearance = appearance66;
			this.cbAttribValueType.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.cbAttribValueType.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance67.BackColor = System.Drawing.SystemColors.Window;
			appearance67.BorderColor = System.Drawing.Color.Silver;
			this.cbAttribValueType.DisplayLayout.Override.RowAppearance = appearance67;
			this.cbAttribValueType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
			this.cbAttribValueType.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
			this.cbAttribValueType.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.cbAttribValueType.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.cbAttribValueType.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.cbAttribValueType.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cbAttribValueType.Location = new System.Drawing.Point(147, 85);
			this.cbAttribValueType.Name = "cbAttribValueType";
			this.cbAttribValueType.ReadOnly = true;
			this.cbAttribValueType.Size = new System.Drawing.Size(100, 22);
			this.cbAttribValueType.TabIndex = 626;
			// 
			// tbAttribValueMDate
			// 
			this.tbAttribValueMDate.Location = new System.Drawing.Point(344, 166);
			this.tbAttribValueMDate.Name = "tbAttribValueMDate";
			this.tbAttribValueMDate.ReadOnly = true;
			this.tbAttribValueMDate.Size = new System.Drawing.Size(100, 20);
			this.tbAttribValueMDate.TabIndex = 19;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(83, 169);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(48, 13);
			this.label15.TabIndex = 16;
			this.label15.Text = "Oprettet;";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(84, 116);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(35, 13);
			this.label18.TabIndex = 20;
			this.label18.Text = "Værdi";
			// 
			// tbAttribValueValue
			// 
			this.tbAttribValueValue.Location = new System.Drawing.Point(148, 113);
			this.tbAttribValueValue.Name = "tbAttribValueValue";
			this.tbAttribValueValue.Size = new System.Drawing.Size(296, 20);
			this.tbAttribValueValue.TabIndex = 21;
			// 
			// tbAttribValueNo
			// 
			this.tbAttribValueNo.Location = new System.Drawing.Point(147, 59);
			this.tbAttribValueNo.Name = "tbAttribValueNo";
			this.tbAttribValueNo.Size = new System.Drawing.Size(101, 20);
			this.tbAttribValueNo.TabIndex = 14;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(5, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 13);
			this.label4.TabIndex = 628;
			this.label4.Text = "Værdier ( Alle )";
			// 
			// buDeleteValueThis
			// 
			appearance69.Image = Landaro.Vare.Properties.Resources.DeleteRed;
			appearance69.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance57.ImageBackground")));
			this.buDeleteValueThis.Appearance = appearance69;
			this.buDeleteValueThis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buDeleteValueThis.Enabled = false;
			this.buDeleteValueThis.Location = new System.Drawing.Point(356, 173);
			this.buDeleteValueThis.Name = "buDeleteValueThis";
			this.buDeleteValueThis.Padding = new System.Drawing.Size(3, 0);
			this.buDeleteValueThis.ShowOutline = false;
			this.buDeleteValueThis.Size = new System.Drawing.Size(30, 27);
			this.buDeleteValueThis.TabIndex = 625;
			this.buDeleteValueThis.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buDeleteValueThis.Click += new System.EventHandler(this.buDeleteValueThis_Click);
			// 
			// buSaveValueThis
			// 
			appearance70.Image = Landaro.Vare.Properties.Resources.Save;
			appearance70.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance58.ImageBackground")));
			this.buSaveValueThis.Appearance = appearance70;
			this.buSaveValueThis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buSaveValueThis.Enabled = false;
			this.buSaveValueThis.Location = new System.Drawing.Point(356, 107);
			this.buSaveValueThis.Name = "buSaveValueThis";
			this.buSaveValueThis.Padding = new System.Drawing.Size(3, 0);
			this.buSaveValueThis.ShowOutline = false;
			this.buSaveValueThis.Size = new System.Drawing.Size(30, 27);
			this.buSaveValueThis.TabIndex = 624;
			this.buSaveValueThis.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buSaveValueThis.Click += new System.EventHandler(this.buSaveValueThis_Click);
			// 
			// buEditValueThis
			// 
			appearance71.Image = Landaro.Vare.Properties.Resources.Edit;
			appearance71.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance59.ImageBackground")));
			this.buEditValueThis.Appearance = appearance71;
			this.buEditValueThis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buEditValueThis.Location = new System.Drawing.Point(356, 74);
			this.buEditValueThis.Name = "buEditValueThis";
			this.buEditValueThis.Padding = new System.Drawing.Size(3, 0);
			this.buEditValueThis.ShowOutline = false;
			this.buEditValueThis.Size = new System.Drawing.Size(30, 27);
			this.buEditValueThis.TabIndex = 623;
			this.buEditValueThis.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buEditValueThis.Click += new System.EventHandler(this.buEditValueThis_Click);
			// 
			// buAddValueThis
			// 
			appearance72.Image = Landaro.Vare.Properties.Resources.Add;
			appearance72.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance60.ImageBackground")));
			this.buAddValueThis.Appearance = appearance72;
			this.buAddValueThis.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.buAddValueThis.Location = new System.Drawing.Point(356, 41);
			this.buAddValueThis.Name = "buAddValueThis";
			this.buAddValueThis.Padding = new System.Drawing.Size(3, 0);
			this.buAddValueThis.ShowOutline = false;
			this.buAddValueThis.Size = new System.Drawing.Size(30, 27);
			this.buAddValueThis.TabIndex = 622;
			this.buAddValueThis.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.buAddValueThis.Click += new System.EventHandler(this.buAddValueThis_Click);
			// 
			// gridAttributeValues
			// 
			this.gridAttributeValues.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridAttributeValues.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeValues.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridAttributeValues.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridAttributeValues.DisplayLayout.GroupByBox.Hidden = true;
			this.gridAttributeValues.DisplayLayout.MaxColScrollRegions = 1;
			this.gridAttributeValues.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridAttributeValues.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeValues.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeValues.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridAttributeValues.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridAttributeValues.DisplayLayout.Override.CellPadding = 0;
			this.gridAttributeValues.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.gridAttributeValues.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.gridAttributeValues.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridAttributeValues.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
			this.gridAttributeValues.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridAttributeValues.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridAttributeValues.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.gridAttributeValues.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.gridAttributeValues.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridAttributeValues.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridAttributeValues.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridAttributeValues.DisplayLayout.UseFixedHeaders = true;
			this.gridAttributeValues.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridAttributeValues.Location = new System.Drawing.Point(8, 41);
			this.gridAttributeValues.Name = "gridAttributeValues";
			this.gridAttributeValues.Size = new System.Drawing.Size(342, 575);
			this.gridAttributeValues.TabIndex = 7;
			this.gridAttributeValues.Text = "ultraGrid1";
			this.gridAttributeValues.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridAttributeValues_InitializeLayout);
			this.gridAttributeValues.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridAttributeValues_KeyDown);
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
			// VareVarinterOpbygning_Fill_Panel
			// 
			// 
			// VareVarinterOpbygning_Fill_Panel.ClientArea
			// 
			this.VareVarinterOpbygning_Fill_Panel.ClientArea.Controls.Add(this.tcAttributes);
			this.VareVarinterOpbygning_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.VareVarinterOpbygning_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VareVarinterOpbygning_Fill_Panel.Location = new System.Drawing.Point(8, 55);
			this.VareVarinterOpbygning_Fill_Panel.Name = "VareVarinterOpbygning_Fill_Panel";
			this.VareVarinterOpbygning_Fill_Panel.Size = new System.Drawing.Size(947, 737);
			this.VareVarinterOpbygning_Fill_Panel.TabIndex = 0;
			// 
			// tcAttributes
			// 
			this.tcAttributes.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcAttributes.Controls.Add(this.ultraTabPageControl4);
			this.tcAttributes.Controls.Add(this.ultraTabPageControl6);
			this.tcAttributes.Controls.Add(this.ultraTabPageControl1);
			this.tcAttributes.Dock = System.Windows.Forms.DockStyle.Top;
			this.tcAttributes.Location = new System.Drawing.Point(0, 0);
			this.tcAttributes.Name = "tcAttributes";
			this.tcAttributes.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tcAttributes.Size = new System.Drawing.Size(947, 731);
			this.tcAttributes.TabIndex = 10;
			ultraTab1.TabPage = this.ultraTabPageControl6;
			ultraTab1.Text = "Kategorier, Grupper, Værdier ( Vedligeholdelse )";
			ultraTab2.TabPage = this.ultraTabPageControl4;
			ultraTab2.Text = "Grupper og Værdier ( Vedligeholdelse )";
			ultraTab3.TabPage = this.ultraTabPageControl1;
			ultraTab3.Text = "Værdier ( Vedligeholdelse )";
			this.tcAttributes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(943, 705);
			// 
			// _VareVarinterOpbygning_Toolbars_Dock_Area_Left
			// 
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Left";
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _VareVarinterOpbygning_Toolbars_Dock_Area_Right
			// 
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(955, 55);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Right";
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _VareVarinterOpbygning_Toolbars_Dock_Area_Top
			// 
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Top";
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(963, 55);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _VareVarinterOpbygning_Toolbars_Dock_Area_Bottom
			// 
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 792);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.Name = "_VareVarinterOpbygning_Toolbars_Dock_Area_Bottom";
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(963, 8);
			this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// VareVarinterOpbygning
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(963, 800);
			this.Controls.Add(this.VareVarinterOpbygning_Fill_Panel);
			this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._VareVarinterOpbygning_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VareVarinterOpbygning";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "VareVarinterOpbygning";
			this.Load += new System.EventHandler(this.VareVarinterOpbygning_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VareVarinterOpbygning_KeyDown);
			this.ultraTabPageControl6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbAttributes)).EndInit();
			this.gbAttributes.ResumeLayout(false);
			this.gbAttributes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeValuesAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeValuesX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbGroups)).EndInit();
			this.gbGroups.ResumeLayout(false);
			this.gbGroups.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroupsX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroupsAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbKategorier)).EndInit();
			this.gbKategorier.ResumeLayout(false);
			this.gbKategorier.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.eAttribCatMDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eAttribCatCDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAttribCatName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAttributCatNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeCategory)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
			this.ultraGroupBox5.ResumeLayout(false);
			this.ultraGroupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbValuesToGroups)).EndInit();
			this.gbValuesToGroups.ResumeLayout(false);
			this.gbValuesToGroups.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridValueToGroupsTypeThis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridValueToGroupsType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbGroupData)).EndInit();
			this.gbGroupData.ResumeLayout(false);
			this.gbGroupData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAttribGroupType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeGroups)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
			this.ultraGroupBox7.ResumeLayout(false);
			this.ultraGroupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbValueData)).EndInit();
			this.gbValueData.ResumeLayout(false);
			this.gbValueData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbAttribValueType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridAttributeValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.VareVarinterOpbygning_Fill_Panel.ClientArea.ResumeLayout(false);
			this.VareVarinterOpbygning_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tcAttributes)).EndInit();
			this.tcAttributes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
