/*
 * Lays out the service form's price fields, product-line grid, tabs, side menu and toolbar docks,
 * and hooks their event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Newtonsoft.Json;
using FastReport;
using DataTable = System.Data.DataTable;

namespace Landaro.Shared_forms {
    public partial class LandaroServiceKartotek : Form {

        /// <summary>
        /// The EndInit and ResumeLayout calls must stay last, so layout runs after every property
        /// is set.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandaroServiceKartotek));
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem to_excel1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem show_full1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem show_active1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem active_inactive1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            this.ultraGridCellProxy1.Text = "Band or column does not exist.";
            appearance143.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance143;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(58, 52);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel12.TabIndex = 21;
            this.ultraLabel12.Tag = "Faktura";
            this.ultraLabel12.Text = "Faktura:";
            this.ultraLabel12.Visible = false;
            appearance145.BackColor = System.Drawing.Color.White;
            appearance145.BackColor2 = System.Drawing.Color.White;
            appearance145.BackColorDisabled = System.Drawing.Color.White;
            appearance145.BackColorDisabled2 = System.Drawing.Color.White;
            appearance145.TextHAlignAsString = "Center";
            this.tbFakColumn.Appearance = appearance145;
            this.tbFakColumn.BackColor = System.Drawing.Color.White;
            this.tbFakColumn.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbFakColumn.ColumnKey = "SkalFak";
            this.tbFakColumn.Location = new System.Drawing.Point(58, 72);
            this.tbFakColumn.Name = "tbFakColumn";
            this.tbFakColumn.Size = new System.Drawing.Size(43, 23);
            this.tbFakColumn.TabIndex = 20;
            this.tbFakColumn.Text = "Band or column does not exist.";
            this.tbFakColumn.Visible = false;
            appearance146.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance146;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(375, 3);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel2.TabIndex = 11;
            this.ultraLabel2.Tag = "Antal";
            this.ultraLabel2.Text = "Antal:";
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.BackColorDisabled2 = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Right";
            this.tbPriceGroupAntal.Appearance = appearance1;
            this.tbPriceGroupAntal.BackColor = System.Drawing.Color.White;
            this.tbPriceGroupAntal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbPriceGroupAntal.ColumnKey = "Antal";
            this.tbPriceGroupAntal.Location = new System.Drawing.Point(375, 23);
            this.tbPriceGroupAntal.Name = "tbPriceGroupAntal";
            this.tbPriceGroupAntal.Size = new System.Drawing.Size(87, 23);
            this.tbPriceGroupAntal.TabIndex = 3;
            this.tbPriceGroupAntal.Text = "Band or column does not exist.";
            this.tbPriceGroupAntal.Leave += new System.EventHandler(this.tbPriceGroupAntal_Leave);
            appearance2.Image = ((object)(resources.GetObject("appearance143.Image")));
            this.buPrisDelete.Appearance = appearance2;
            this.buPrisDelete.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buPrisDelete.Location = new System.Drawing.Point(382, 60);
            this.buPrisDelete.Name = "buPrisDelete";
            this.buPrisDelete.Padding = new System.Drawing.Size(3, 0);
            this.buPrisDelete.ShowOutline = false;
            this.buPrisDelete.Size = new System.Drawing.Size(80, 30);
            this.buPrisDelete.TabIndex = 7;
            this.buPrisDelete.Text = "&Slet";
            this.buPrisDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisDelete.Visible = false;
            this.buPrisDelete.Click += new System.EventHandler(this.buPrisDelete_Click);
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblTitleOfCourtesy1.Appearance = appearance3;
            this.lblTitleOfCourtesy1.AutoSize = true;
            this.lblTitleOfCourtesy1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitleOfCourtesy1.Location = new System.Drawing.Point(3, 3);
            this.lblTitleOfCourtesy1.Name = "lblTitleOfCourtesy1";
            this.lblTitleOfCourtesy1.Size = new System.Drawing.Size(73, 14);
            this.lblTitleOfCourtesy1.TabIndex = 8;
            this.lblTitleOfCourtesy1.Tag = "Varenummer";
            this.lblTitleOfCourtesy1.Text = "Varenummer:";
            appearance4.Image = ((object)(resources.GetObject("appearance145.Image")));
            this.buPrisCancel.Appearance = appearance4;
            this.buPrisCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buPrisCancel.Location = new System.Drawing.Point(274, 60);
            this.buPrisCancel.Name = "buPrisCancel";
            this.buPrisCancel.Padding = new System.Drawing.Size(3, 0);
            this.buPrisCancel.ShowOutline = false;
            this.buPrisCancel.Size = new System.Drawing.Size(80, 30);
            this.buPrisCancel.TabIndex = 6;
            this.buPrisCancel.Text = "&Fortryd";
            this.buPrisCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisCancel.Click += new System.EventHandler(this.buPrisCancel_Click);
            appearance6.Image = ((object)(resources.GetObject("appearance146.Image")));
            this.buPrisSave.Appearance = appearance6;
            this.buPrisSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.buPrisSave.Location = new System.Drawing.Point(188, 60);
            this.buPrisSave.Name = "buPrisSave";
            this.buPrisSave.Padding = new System.Drawing.Size(3, 0);
            this.buPrisSave.ShowOutline = false;
            this.buPrisSave.Size = new System.Drawing.Size(80, 30);
            this.buPrisSave.TabIndex = 5;
            this.buPrisSave.Text = "&Gem";
            this.buPrisSave.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buPrisSave.Click += new System.EventHandler(this.buPrisSave_Click);
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.BackColorDisabled2 = System.Drawing.Color.White;
            this.tbPriceGroup.Appearance = appearance7;
            this.tbPriceGroup.BackColor = System.Drawing.Color.White;
            this.tbPriceGroup.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tbPriceGroup.ColumnKey = "VareNr";
            this.tbPriceGroup.Location = new System.Drawing.Point(3, 23);
            this.tbPriceGroup.Name = "tbPriceGroup";
            this.tbPriceGroup.Size = new System.Drawing.Size(121, 23);
            this.tbPriceGroup.TabIndex = 1;
            this.tbPriceGroup.Text = "Band or column does not exist.";
            this.tbPriceGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPriceGroup_KeyDown);
            // 
            // gbProduktLinjer
            // 
            this.gbProduktLinjer.Controls.Add(this.gridProduktLinjer);
            this.gbProduktLinjer.Enabled = false;
            this.gbProduktLinjer.Location = new System.Drawing.Point(356, 25);
            this.gbProduktLinjer.Name = "gbProduktLinjer";
            this.gbProduktLinjer.Size = new System.Drawing.Size(548, 303);
            this.gbProduktLinjer.TabIndex = 661;
            this.gbProduktLinjer.Text = "Vareforbrug ved service";
            // 
            // gridProduktLinjer
            // 
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridProduktLinjer.DisplayLayout.Appearance = appearance8;
            this.gridProduktLinjer.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridProduktLinjer.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProduktLinjer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.Hidden = true;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridProduktLinjer.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.gridProduktLinjer.DisplayLayout.MaxColScrollRegions = 1;
            this.gridProduktLinjer.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridProduktLinjer.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance109.BackColor = System.Drawing.SystemColors.Highlight;
            appearance109.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridProduktLinjer.DisplayLayout.Override.ActiveRowAppearance = appearance109;
            this.gridProduktLinjer.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridProduktLinjer.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridProduktLinjer.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridProduktLinjer.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridProduktLinjer.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridProduktLinjer.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridProduktLinjer.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProduktLinjer.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            this.gridProduktLinjer.DisplayLayout.Override.CardAreaAppearance = appearance110;
            appearance120.BorderColor = System.Drawing.Color.Silver;
            appearance120.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridProduktLinjer.DisplayLayout.Override.CellAppearance = appearance120;
            this.gridProduktLinjer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridProduktLinjer.DisplayLayout.Override.CellPadding = 0;
            this.gridProduktLinjer.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridProduktLinjer.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridProduktLinjer.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridProduktLinjer.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            appearance130.BackColor = System.Drawing.SystemColors.Control;
            appearance130.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance130.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance130.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance130.BorderColor = System.Drawing.SystemColors.Window;
            this.gridProduktLinjer.DisplayLayout.Override.GroupByRowAppearance = appearance130;
            appearance13.TextHAlignAsString = "Left";
            this.gridProduktLinjer.DisplayLayout.Override.HeaderAppearance = appearance13;
            this.gridProduktLinjer.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridProduktLinjer.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.gridProduktLinjer.DisplayLayout.Override.RowAppearance = appearance14;
            this.gridProduktLinjer.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridProduktLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridProduktLinjer.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridProduktLinjer.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
            this.gridProduktLinjer.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridProduktLinjer.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridProduktLinjer.DisplayLayout.UseFixedHeaders = true;
            this.gridProduktLinjer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProduktLinjer.Location = new System.Drawing.Point(3, 16);
            this.gridProduktLinjer.Name = "gridProduktLinjer";
            this.gridProduktLinjer.Size = new System.Drawing.Size(542, 284);
            this.gridProduktLinjer.TabIndex = 7;
            this.gridProduktLinjer.Text = "ultraGrid1";
            this.gridProduktLinjer.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridProduktLinjer_InitializeLayout);
            this.gridProduktLinjer.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridProduktLinjer_InitializeRow);
            this.gridProduktLinjer.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gridProduktLinjer_BeforeRowsDeleted);
            this.gridProduktLinjer.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.gridProduktLinjer_AfterRowEditTemplateDisplayed);
            this.gridProduktLinjer.BeforeRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateClosedEventHandler(this.gridProduktLinjer_BeforeRowEditTemplateClosed);
            this.gridProduktLinjer.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.gridProduktLinjer_BeforeRowEditTemplateDisplayed);
            this.gridProduktLinjer.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProduktLinjer_DoubleClickRow);
            this.gridProduktLinjer.DoubleClick += new System.EventHandler(this.gridProduktLinjer_DoubleClick);
            this.gridProduktLinjer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProduktLinjer_KeyDown);
            this.gridProduktLinjer.Leave += new System.EventHandler(this.gridProduktLinjer_Leave);
            this.gridProduktLinjer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridProduktLinjer_MouseClick);
            appearance16.BackColor = System.Drawing.Color.White;
            this.tbGarantiSlutDate.Appearance = appearance16;
            this.tbGarantiSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.tbGarantiSlutDate.BackColor = System.Drawing.Color.White;
            this.tbGarantiSlutDate.DateTime = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            this.tbGarantiSlutDate.Location = new System.Drawing.Point(83, 133);
            this.tbGarantiSlutDate.Name = "tbGarantiSlutDate";
            this.tbGarantiSlutDate.NullText = "00-00-0000";
            this.tbGarantiSlutDate.ReadOnly = true;
            this.tbGarantiSlutDate.Size = new System.Drawing.Size(92, 21);
            this.tbGarantiSlutDate.TabIndex = 50;
            this.tbGarantiSlutDate.Value = new System.DateTime(2013, 4, 27, 0, 0, 0, 0);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 137);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 13);
            this.label20.TabIndex = 655;
            this.label20.Text = "Garanti slut";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 110);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 13);
            this.label21.TabIndex = 653;
            this.label21.Text = "Garanti start";
            // 
            // LandaroServiceKartotek_Fill_Panel.ClientArea
            // 
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.Controls.Add(this.local_menu_splitter);
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.LandaroServiceKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LandaroServiceKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LandaroServiceKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.LandaroServiceKartotek_Fill_Panel.Name = "LandaroServiceKartotek_Fill_Panel";
            this.LandaroServiceKartotek_Fill_Panel.Size = new System.Drawing.Size(1837, 956);
            this.LandaroServiceKartotek_Fill_Panel.TabIndex = 0;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.mcTab.Size = new System.Drawing.Size(1627, 956);
            this.mcTab.TabIndex = 10;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Indstillinger";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Produkt";
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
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
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1623, 930);
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1627, 0);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 956);
            this.local_menu_splitter.TabIndex = 12;
            // 
            // panelRight.ClientArea
            // 
            this.panelRight.ClientArea.Controls.Add(this.local_menu);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1637, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(200, 956);
            this.panelRight.TabIndex = 11;
            // 
            // local_menu
            // 
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            to_excel1.Key = "to_excel";
            to_excel1.Text = "Liste til Excel";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            to_excel1});
            ultraExplorerBarGroup1.Text = "Eksporter data";
            show_full1.Key = "show_full";
            show_full1.Text = "Vis alle Servicer";
            show_active1.Key = "show_active";
            show_active1.Text = "Vis aktive servicer";
            active_inactive1.Key = "active_inactive";
            active_inactive1.Text = "Servicer aktiv/inaktiv";
            active_inactive1.Visible = false;
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            show_full1,
            show_active1,
            active_inactive1});
            ultraExplorerBarGroup2.Text = "Service kartotek";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(200, 956);
            this.local_menu.StyleLibraryName = "ExploreSubMenu";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            //
            // _CRMKartotek_Toolbars_Dock_Area_Top
            //
            this._CRMKartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMKartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMKartotek_Toolbars_Dock_Area_Top.Name = "_CRMKartotek_Toolbars_Dock_Area_Top";
            this._CRMKartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1853, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _CRMKartotek_Toolbars_Dock_Area_Bottom
            //
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 1011);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Name = "_CRMKartotek_Toolbars_Dock_Area_Bottom";
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1853, 8);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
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
            this._CRMKartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 956);
            this._CRMKartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // _CRMKartotek_Toolbars_Dock_Area_Right
            //
            this._CRMKartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._CRMKartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMKartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1845, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Right.Name = "_CRMKartotek_Toolbars_Dock_Area_Right";
            this._CRMKartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 956);
            this._CRMKartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            //
            // LandaroServiceKartotek
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1853, 1019);
            this.Controls.Add(this.LandaroServiceKartotek_Fill_Panel);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LandaroServiceKartotek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Service Kartotek";
            this.Load += new System.EventHandler(this.LandaroServiceKartotek_Load);
            this.Shown += new System.EventHandler(this.LandaroServiceKartotek_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LandaroServiceKartotek_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridService)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbWorkOrder)).EndInit();
            this.GbWorkOrder.ResumeLayout(false);
            this.GbWorkOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbWoSyncToMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbWoSalesPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbWoDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbWoDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbWoType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxWoCustomerRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbWoResponsible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDescription)).EndInit();
            this.GbDescription.ResumeLayout(false);
            this.GbDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktSerieNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagServiceNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDeleveryAdr)).EndInit();
            this.GbDeleveryAdr.ResumeLayout(false);
            this.GbDeleveryAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDeleveryMethod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryVatNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDeleveryCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryDebitorNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDeleveryAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbInvoiceAdr)).EndInit();
            this.GbInvoiceAdr.ResumeLayout(false);
            this.GbInvoiceAdr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCustomerCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerZipcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCustomerAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCustomerNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbSettings)).EndInit();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RdoZeroServiceLinesToSO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoUseForTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RdoIsActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbMasterData)).EndInit();
            this.GbMasterData.ResumeLayout(false);
            this.GbMasterData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFastPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFastPris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNextDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLastDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSlutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServiceText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpærret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbServiceNr)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbProdukt)).EndInit();
            this.gbProdukt.ResumeLayout(false);
            this.gbProdukt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktSerieNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGarantiStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProduktModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditProduktLinjer)).EndInit();
            this.rowEditProduktLinjer.ResumeLayout(false);
            this.rowEditProduktLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbProduktLinjer)).EndInit();
            this.gbProduktLinjer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProduktLinjer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGarantiSlutDate)).EndInit();
            this.LandaroServiceKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.LandaroServiceKartotek_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
