using System;
using System.Drawing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    public partial class MedarbejderKladde
    {
        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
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

            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColor = System.Drawing.Color.Black;
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbValgAfProjekt.Appearance = appearance20;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbValgAfProjekt.DisplayLayout.Appearance = appearance31;
            this.cbValgAfProjekt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbValgAfProjekt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValgAfProjekt.DisplayLayout.GroupByBox.Appearance = appearance43;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValgAfProjekt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance44;
            this.cbValgAfProjekt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance45.BackColor2 = System.Drawing.SystemColors.Control;
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance45.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbValgAfProjekt.DisplayLayout.GroupByBox.PromptAppearance = appearance45;
            this.cbValgAfProjekt.DisplayLayout.MaxColScrollRegions = 1;
            this.cbValgAfProjekt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbValgAfProjekt.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.Highlight;
            appearance47.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbValgAfProjekt.DisplayLayout.Override.ActiveRowAppearance = appearance47;
            this.cbValgAfProjekt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbValgAfProjekt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            this.cbValgAfProjekt.DisplayLayout.Override.CardAreaAppearance = appearance48;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbValgAfProjekt.DisplayLayout.Override.CellAppearance = appearance49;
            this.cbValgAfProjekt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbValgAfProjekt.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.cbValgAfProjekt.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance51.TextHAlignAsString = "Left";
            this.cbValgAfProjekt.DisplayLayout.Override.HeaderAppearance = appearance51;
            this.cbValgAfProjekt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbValgAfProjekt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            this.cbValgAfProjekt.DisplayLayout.Override.RowAppearance = appearance52;
            this.cbValgAfProjekt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbValgAfProjekt.DisplayLayout.Override.TemplateAddRowAppearance = appearance53;
            this.cbValgAfProjekt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbValgAfProjekt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbValgAfProjekt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbValgAfProjekt.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbValgAfProjekt.Enabled = false;
            this.cbValgAfProjekt.Location = new System.Drawing.Point(378, 166);
            this.cbValgAfProjekt.Name = "cbValgAfProjekt";
            this.cbValgAfProjekt.ReadOnly = true;
            this.cbValgAfProjekt.Size = new System.Drawing.Size(195, 22);
            this.cbValgAfProjekt.TabIndex = 100;
            this.cbValgAfProjekt.TabStop = false;
            this.cbValgAfProjekt.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbValgAfProjekt_InitializeLayout);
            this.cbValgAfProjekt.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.cbValgAfProjekt_InitializeRow);
            this.cbValgAfProjekt.ValueChanged += new System.EventHandler(this.cbValgAfProjekt_ValueChanged);
            this.lValgAfProjekt.AutoSize = true;
            this.lValgAfProjekt.Location = new System.Drawing.Point(375, 150);
            this.lValgAfProjekt.Name = "lValgAfProjekt";
            this.lValgAfProjekt.Size = new System.Drawing.Size(202, 13);
            this.lValgAfProjekt.TabIndex = 95;
            this.lValgAfProjekt.Text = "Reference til Intern/Faktura/Arbejdsordre";
            //// MedarbejderKladde_Fill_Panel.ClientArea
            
            this.MedarbejderKladde_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter1);
            this.MedarbejderKladde_Fill_Panel.ClientArea.Controls.Add(this.tcLinjeInfo);
            this.MedarbejderKladde_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.MedarbejderKladde_Fill_Panel.ClientArea.Controls.Add(this.gridNavigator1);
            this.MedarbejderKladde_Fill_Panel.ClientArea.Controls.Add(this.pTop);
            this.MedarbejderKladde_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.MedarbejderKladde_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MedarbejderKladde_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.MedarbejderKladde_Fill_Panel.Name = "MedarbejderKladde_Fill_Panel";
            this.MedarbejderKladde_Fill_Panel.Size = new System.Drawing.Size(1283, 674);
            this.MedarbejderKladde_Fill_Panel.TabIndex = 0;
            //// ultraSplitter1
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.ButtonExtent = 100;
            this.ultraSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraSplitter1.Location = new System.Drawing.Point(1278, 194);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 171;
            this.ultraSplitter1.Size = new System.Drawing.Size(5, 448);
            this.ultraSplitter1.TabIndex = 20;
            //// tcLinjeInfo
            this.tcLinjeInfo.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcLinjeInfo.Controls.Add(this.ultraTabPageControl1);
            this.tcLinjeInfo.Controls.Add(this.ultraTabPageControl2);
            this.tcLinjeInfo.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcLinjeInfo.Controls.Add(this.ultraTabPageControl3);

            this.tcLinjeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcLinjeInfo.Location = new System.Drawing.Point(0, 194);
            this.tcLinjeInfo.Name = "tcLinjeInfo";
            this.tcLinjeInfo.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcLinjeInfo.Size = new System.Drawing.Size(1283, 448);
            this.tcLinjeInfo.TabIndex = 18;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Informationer";
            this.tcLinjeInfo.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcLinjeInfo.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcLinjeInfo_SelectedTabChanged);
            //// ultraTabSharedControlsPage1
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            //// ultraTabSharedControlsPage2
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1279, 422);

            //// panelRight.ClientArea
            this.panelRight.ClientArea.Controls.Add(this.ultraExplorerBarLeft);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(1283, 194);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(0, 448);
            this.panelRight.TabIndex = 19;
            //// ultraExplorerBarLeft
            this.ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Right;
            ultraExplorerBarItem2.Key = "PrintGrid";
            ultraExplorerBarItem2.Text = "Print";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem2});
            ultraExplorerBarGroup1.Key = "localmenu";
            ultraExplorerBarGroup1.Text = "Lokalmenu";
            this.ultraExplorerBarLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ultraExplorerBarLeft.Location = new System.Drawing.Point(-132, 0);
            this.ultraExplorerBarLeft.Name = "ultraExplorerBarLeft";
            this.ultraExplorerBarLeft.Size = new System.Drawing.Size(132, 448);
            this.ultraExplorerBarLeft.StyleLibraryName = "LandaroStyle";
            this.ultraExplorerBarLeft.StyleSetName = "ExplorerBar_sub";
            this.ultraExplorerBarLeft.TabIndex = 0;
            this.ultraExplorerBarLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraExplorerBarLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ultraExplorerBarLeft.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBarLeft_ItemClick);
            this.ultraExplorerBarLeft.Leave += new System.EventHandler(this.ultraExplorerBarLeft_Leave);
            //// pTop.ClientArea
            this.pTop.ClientArea.Controls.Add(this.gbLineTop);
            this.pTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTop.Location = new System.Drawing.Point(0, 0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new System.Drawing.Size(1283, 194);
            this.pTop.TabIndex = 21;
            //// gbLineTop
            this.gbLineTop.Controls.Add(this.cbValgAfProjekt);
            this.gbLineTop.Controls.Add(this.Tb_hvd_company);
            this.gbLineTop.Controls.Add(this.lUnderMin);
            this.gbLineTop.Controls.Add(this.lHandling);
            this.gbLineTop.Controls.Add(this.label39);
            this.gbLineTop.Controls.Add(this.Tb_hvd_id);
            this.gbLineTop.Controls.Add(this.cbShowBookedLines);
            this.gbLineTop.Controls.Add(this.gbPeriodeTotaler);
            this.gbLineTop.Controls.Add(this.cbMedarbejder);
            this.gbLineTop.Controls.Add(this.cbLineInvoiceTypes);
            this.gbLineTop.Controls.Add(this.label16);
            this.gbLineTop.Controls.Add(this.lMedgaetTid);
            this.gbLineTop.Controls.Add(this.label30);
            this.gbLineTop.Controls.Add(this.label17);
            this.gbLineTop.Controls.Add(this.cbLineTypes);
            this.gbLineTop.Controls.Add(this.lValgAfProjekt);
            this.gbLineTop.Dock = System.Windows.Forms.DockStyle.Fill;

            this.gbLineTop.Location = new System.Drawing.Point(0, 0);
            this.gbLineTop.Name = "gbLineTop";
            this.gbLineTop.Size = new System.Drawing.Size(1283, 194);
            this.gbLineTop.TabIndex = 560;
            this.gbLineTop.Text = "Linje informationer";
            //// lUnderMin
            appearance99.ForeColor = System.Drawing.Color.Maroon;
            this.lUnderMin.Appearance = appearance99;
            this.lUnderMin.AutoSize = true;
            this.lUnderMin.Location = new System.Drawing.Point(649, 149);
            this.lUnderMin.Name = "lUnderMin";
            this.lUnderMin.Size = new System.Drawing.Size(224, 14);
            this.lUnderMin.TabIndex = 567;
            this.lUnderMin.Tag = "";
            this.lUnderMin.Text = "( Bemærk: tid under 1 min. registeres ikke! )";
            this.lUnderMin.UseAppStyling = false;
            this.lUnderMin.Visible = false;
            //// lHandling
            appearance125.ForeColor = System.Drawing.Color.Maroon;
            appearance125.TextHAlignAsString = "Center";
            this.lHandling.Appearance = appearance125;
            this.lHandling.Location = new System.Drawing.Point(591, 131);
            this.lHandling.Name = "lHandling";
            this.lHandling.Size = new System.Drawing.Size(312, 15);
            this.lHandling.TabIndex = 566;
            this.lHandling.Tag = "";
            this.lHandling.Text = "Tryk: Gem/Fortryd eller QuickStart for at fortsætte registering!";
            this.lHandling.UseAppStyling = false;
            this.lHandling.Visible = false;
            //// label39
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(341, 135);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(250, 13);
            this.label39.TabIndex = 564;
            this.label39.Text = "OBS: Der ligger en textbox skjult bagved combobox";
            this.label39.Visible = false;
            //// Tb_hvd_id
            appearance112.BackColor = System.Drawing.Color.White;
            appearance112.BackColor2 = System.Drawing.Color.White;
            appearance112.BackColorDisabled = System.Drawing.Color.White;
            appearance112.BackColorDisabled2 = System.Drawing.Color.White;
            appearance112.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance112.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance112.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance112.BorderColor = System.Drawing.Color.White;
            appearance112.BorderColor2 = System.Drawing.Color.White;
            appearance112.BorderColor3DBase = System.Drawing.Color.White;
            this.Tb_hvd_id.Appearance = appearance112;
            this.Tb_hvd_id.BackColor = System.Drawing.Color.White;
            this.Tb_hvd_id.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.Tb_hvd_id.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.Tb_hvd_id.HideSelection = false;
            this.Tb_hvd_id.Location = new System.Drawing.Point(393, 169);
            this.Tb_hvd_id.Name = "Tb_hvd_id";
            this.Tb_hvd_id.ReadOnly = true;
            this.Tb_hvd_id.Size = new System.Drawing.Size(64, 17);
            this.Tb_hvd_id.TabIndex = 563;
            this.Tb_hvd_id.TabStop = false;
            this.Tb_hvd_id.UseAppStyling = false;
            //// cbShowBookedLines
            this.cbShowBookedLines.Location = new System.Drawing.Point(6, 128);
            this.cbShowBookedLines.Name = "cbShowBookedLines";
            this.cbShowBookedLines.Size = new System.Drawing.Size(243, 20);
            this.cbShowBookedLines.TabIndex = 562;
            this.cbShowBookedLines.Text = "Vis også bogførte linjer i angivet periode";
            this.cbShowBookedLines.CheckStateChanged += new System.EventHandler(this.cbShowBookedLines_CheckStateChanged);
            //// gbPeriodeTotaler
            appearance127.ForeColor = System.Drawing.Color.Maroon;
            appearance127.ForeColorDisabled = System.Drawing.Color.Maroon;
            this.gbPeriodeTotaler.Appearance = appearance127;
            this.gbPeriodeTotaler.Controls.Add(this.label32);
            this.gbPeriodeTotaler.Controls.Add(this.label31);
            this.gbPeriodeTotaler.Controls.Add(this.ultraPanel4);
            this.gbPeriodeTotaler.Controls.Add(this.ultraPanel3);
            this.gbPeriodeTotaler.Controls.Add(this.ultraPanel2);
            this.gbPeriodeTotaler.Controls.Add(this.ultraPanel1);
            this.gbPeriodeTotaler.Controls.Add(this.pStreg1);
            this.gbPeriodeTotaler.Controls.Add(this.lThisWeek);
            this.gbPeriodeTotaler.Controls.Add(this.lThisDate);
            this.gbPeriodeTotaler.Controls.Add(this.label28);
            this.gbPeriodeTotaler.Controls.Add(this.label27);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeTotalUgeThis);
            this.gbPeriodeTotaler.Controls.Add(this.lTimerSelectedWeekThis);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeTotalUge);
            this.gbPeriodeTotaler.Controls.Add(this.lTimerSelectedWeek);
            this.gbPeriodeTotaler.Controls.Add(this.label24);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeVareAntal);
            this.gbPeriodeTotaler.Controls.Add(this.label23);
            this.gbPeriodeTotaler.Controls.Add(this.ultraButton1);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeVareBelob);
            this.gbPeriodeTotaler.Controls.Add(this.label21);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeIntern);
            this.gbPeriodeTotaler.Controls.Add(this.label10);
            this.gbPeriodeTotaler.Controls.Add(this.label9);
            this.gbPeriodeTotaler.Controls.Add(this.label3);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeProjekt);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeArbejdsOrdre);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeFaktura);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeTotalDag);
            this.gbPeriodeTotaler.Controls.Add(this.lTimerSelectedDay);
            this.gbPeriodeTotaler.Controls.Add(this.label2);
            this.gbPeriodeTotaler.Controls.Add(this.lToday);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeTotalDD);
            this.gbPeriodeTotaler.Controls.Add(this.tbPeriodeTotal);
            this.gbPeriodeTotaler.Dock = System.Windows.Forms.DockStyle.Top;
            appearance128.ForeColor = System.Drawing.Color.Maroon;
            appearance128.ForeColorDisabled = System.Drawing.Color.Maroon;
            this.gbPeriodeTotaler.HeaderAppearance = appearance128;
            this.gbPeriodeTotaler.Location = new System.Drawing.Point(3, 16);
            this.gbPeriodeTotaler.Name = "gbPeriodeTotaler";
            this.gbPeriodeTotaler.Size = new System.Drawing.Size(1277, 109);
            this.gbPeriodeTotaler.TabIndex = 561;
            this.gbPeriodeTotaler.Text = "Periode Totaler";
            this.gbPeriodeTotaler.UseAppStyling = false;
            //// label32
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(667, 17);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(114, 13);
            this.label32.TabIndex = 150;
            this.label32.Text = "Interne timer i perioden";
            
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(338, 17);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(134, 13);
            this.label31.TabIndex = 149;
            this.label31.Text = "Totalt antal timer i perioden";
            //// ultraPanel4
            appearance129.BackColor = System.Drawing.Color.Black;
            this.ultraPanel4.Appearance = appearance129;
            this.ultraPanel4.Location = new System.Drawing.Point(658, 17);
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel4.Size = new System.Drawing.Size(3, 85);
            this.ultraPanel4.TabIndex = 148;
            this.ultraPanel4.UseAppStyling = false;
            //// ultraPanel3
            appearance140.BackColor = System.Drawing.Color.Black;
            this.ultraPanel3.Appearance = appearance140;
            this.ultraPanel3.Location = new System.Drawing.Point(783, 17);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(3, 85);
            this.ultraPanel3.TabIndex = 147;
            this.ultraPanel3.UseAppStyling = false;
            //// ultraPanel2
            appearance54.BackColor = System.Drawing.Color.Black;
            this.ultraPanel2.Appearance = appearance54;
            this.ultraPanel2.Location = new System.Drawing.Point(475, 17);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(3, 85);
            this.ultraPanel2.TabIndex = 146;
            this.ultraPanel2.UseAppStyling = false;
            //// ultraPanel1
            appearance55.BackColor = System.Drawing.Color.Black;
            this.ultraPanel1.Appearance = appearance55;
            this.ultraPanel1.Location = new System.Drawing.Point(329, 17);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(3, 85);
            this.ultraPanel1.TabIndex = 145;
            this.ultraPanel1.UseAppStyling = false;
            //// pStreg1
            appearance56.BackColor = System.Drawing.Color.Black;
            this.pStreg1.Appearance = appearance56;
            this.pStreg1.Location = new System.Drawing.Point(228, 17);
            this.pStreg1.Name = "pStreg1";
            this.pStreg1.Size = new System.Drawing.Size(3, 85);
            this.pStreg1.TabIndex = 144;
            this.pStreg1.UseAppStyling = false;
            //// lThisWeek
            this.lThisWeek.AutoSize = true;
            this.lThisWeek.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lThisWeek.ForeColor = System.Drawing.Color.Maroon;
            this.lThisWeek.Location = new System.Drawing.Point(20, 80);
            this.lThisWeek.Name = "lThisWeek";
            this.lThisWeek.Size = new System.Drawing.Size(57, 17);
            this.lThisWeek.TabIndex = 143;
            this.lThisWeek.Text = "Uge nr";
            //// lThisDate
            this.lThisDate.AutoSize = true;
            this.lThisDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lThisDate.ForeColor = System.Drawing.Color.Maroon;
            this.lThisDate.Location = new System.Drawing.Point(20, 42);
            this.lThisDate.Name = "lThisDate";
            this.lThisDate.Size = new System.Drawing.Size(82, 17);
            this.lThisDate.TabIndex = 142;
            this.lThisDate.Text = "Dags dato";
            //// label28
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(20, 64);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 13);
            this.label28.TabIndex = 141;
            this.label28.Text = "Denne uges nr.";
            //// label27
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Regular))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(20, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 13);
            this.label27.TabIndex = 140;
            this.label27.Text = "Dags dato";
            //// tbPeriodeTotalUgeThis
            appearance57.BackColor = System.Drawing.Color.White;
            appearance57.BackColor2 = System.Drawing.Color.White;
            appearance57.BackColorDisabled = System.Drawing.Color.White;
            appearance57.BackColorDisabled2 = System.Drawing.Color.White;
            appearance57.ForeColor = System.Drawing.Color.Black;
            appearance57.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeTotalUgeThis.Appearance = appearance57;
            this.tbPeriodeTotalUgeThis.BackColor = System.Drawing.Color.White;
            this.tbPeriodeTotalUgeThis.Enabled = false;
            this.tbPeriodeTotalUgeThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPeriodeTotalUgeThis.Location = new System.Drawing.Point(136, 73);
            this.tbPeriodeTotalUgeThis.MaskInput = "{double:-8.2}";
            this.tbPeriodeTotalUgeThis.MaxValue = 100000D;
            this.tbPeriodeTotalUgeThis.MinValue = 0D;
            this.tbPeriodeTotalUgeThis.Name = "tbPeriodeTotalUgeThis";
            this.tbPeriodeTotalUgeThis.Nullable = true;
            this.tbPeriodeTotalUgeThis.NullText = "0";
            this.tbPeriodeTotalUgeThis.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeTotalUgeThis.PromptChar = ' ';
            this.tbPeriodeTotalUgeThis.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeTotalUgeThis.TabIndex = 139;
            this.tbPeriodeTotalUgeThis.UseAppStyling = false;
            //// lTimerSelectedWeekThis
            this.lTimerSelectedWeekThis.AutoSize = true;
            this.lTimerSelectedWeekThis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTimerSelectedWeekThis.ForeColor = System.Drawing.Color.Maroon;
            this.lTimerSelectedWeekThis.Location = new System.Drawing.Point(133, 57);
            this.lTimerSelectedWeekThis.Name = "lTimerSelectedWeekThis";
            this.lTimerSelectedWeekThis.Size = new System.Drawing.Size(27, 13);
            this.lTimerSelectedWeekThis.TabIndex = 138;
            this.lTimerSelectedWeekThis.Text = "Tim.";
            //// tbPeriodeTotalUge
            appearance58.BackColor = System.Drawing.Color.White;
            appearance58.BackColor2 = System.Drawing.Color.White;
            appearance58.BackColorDisabled = System.Drawing.Color.White;
            appearance58.BackColorDisabled2 = System.Drawing.Color.White;
            appearance58.ForeColor = System.Drawing.Color.Black;
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeTotalUge.Appearance = appearance58;
            this.tbPeriodeTotalUge.BackColor = System.Drawing.Color.White;
            this.tbPeriodeTotalUge.Enabled = false;
            this.tbPeriodeTotalUge.Location = new System.Drawing.Point(237, 73);
            this.tbPeriodeTotalUge.MaskInput = "{double:-8.2}";
            this.tbPeriodeTotalUge.MaxValue = 100000D;
            this.tbPeriodeTotalUge.MinValue = 0D;
            this.tbPeriodeTotalUge.Name = "tbPeriodeTotalUge";
            this.tbPeriodeTotalUge.Nullable = true;
            this.tbPeriodeTotalUge.NullText = "0";
            this.tbPeriodeTotalUge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeTotalUge.PromptChar = ' ';
            this.tbPeriodeTotalUge.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeTotalUge.TabIndex = 137;
            this.tbPeriodeTotalUge.UseAppStyling = false;
            //// lTimerSelectedWeek
            this.lTimerSelectedWeek.AutoSize = true;
            this.lTimerSelectedWeek.Location = new System.Drawing.Point(234, 57);
            this.lTimerSelectedWeek.Name = "lTimerSelectedWeek";
            this.lTimerSelectedWeek.Size = new System.Drawing.Size(27, 13);
            this.lTimerSelectedWeek.TabIndex = 136;
            this.lTimerSelectedWeek.Text = "Tim.";
            //// label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(792, 17);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(74, 13);
            this.label24.TabIndex = 135;
            this.label24.Text = "Antal varesalg";
            //// tbPeriodeVareAntal
            appearance59.BackColor = System.Drawing.Color.White;
            appearance59.BackColor2 = System.Drawing.Color.White;
            appearance59.BackColorDisabled = System.Drawing.Color.White;
            appearance59.BackColorDisabled2 = System.Drawing.Color.White;
            appearance59.ForeColor = System.Drawing.Color.Black;
            appearance59.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeVareAntal.Appearance = appearance59;
            this.tbPeriodeVareAntal.BackColor = System.Drawing.Color.White;
            this.tbPeriodeVareAntal.Enabled = false;
            this.tbPeriodeVareAntal.Location = new System.Drawing.Point(795, 33);
            this.tbPeriodeVareAntal.MaskInput = "{double:-8.2}";
            this.tbPeriodeVareAntal.MaxValue = 100000D;
            this.tbPeriodeVareAntal.MinValue = 0D;
            this.tbPeriodeVareAntal.Name = "tbPeriodeVareAntal";
            this.tbPeriodeVareAntal.Nullable = true;
            this.tbPeriodeVareAntal.NullText = "0";
            this.tbPeriodeVareAntal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeVareAntal.PromptChar = ' ';
            this.tbPeriodeVareAntal.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeVareAntal.TabIndex = 134;
            this.tbPeriodeVareAntal.UseAppStyling = false;
            //// label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(792, 57);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 13);
            this.label23.TabIndex = 133;
            this.label23.Text = "Beløb varesalg";
            //// ultraButton1
            this.ultraButton1.Location = new System.Drawing.Point(376, 33);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 21);
            this.ultraButton1.TabIndex = 116;
            this.ultraButton1.Text = "Opret faktura";
            this.ultraButton1.Visible = false;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            //// tbPeriodeVareBelob
            appearance60.BackColor = System.Drawing.Color.White;
            appearance60.BackColor2 = System.Drawing.Color.White;
            appearance60.BackColorDisabled = System.Drawing.Color.White;
            appearance60.BackColorDisabled2 = System.Drawing.Color.White;
            appearance60.ForeColor = System.Drawing.Color.Black;
            appearance60.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeVareBelob.Appearance = appearance60;
            this.tbPeriodeVareBelob.BackColor = System.Drawing.Color.White;
            this.tbPeriodeVareBelob.Enabled = false;
            this.tbPeriodeVareBelob.Location = new System.Drawing.Point(795, 73);
            this.tbPeriodeVareBelob.MaskInput = "{double:-8.2}";
            this.tbPeriodeVareBelob.MaxValue = 100000D;
            this.tbPeriodeVareBelob.MinValue = 0D;
            this.tbPeriodeVareBelob.Name = "tbPeriodeVareBelob";
            this.tbPeriodeVareBelob.Nullable = true;
            this.tbPeriodeVareBelob.NullText = "0";
            this.tbPeriodeVareBelob.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeVareBelob.PromptChar = ' ';
            this.tbPeriodeVareBelob.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeVareBelob.TabIndex = 132;
            this.tbPeriodeVareBelob.UseAppStyling = false;
            //// label21
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(677, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(34, 13);
            this.label21.TabIndex = 131;
            this.label21.Text = "Intern";
            //// tbPeriodeIntern
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.BackColor2 = System.Drawing.Color.White;
            appearance61.BackColorDisabled = System.Drawing.Color.White;
            appearance61.BackColorDisabled2 = System.Drawing.Color.White;
            appearance61.ForeColor = System.Drawing.Color.Black;
            appearance61.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeIntern.Appearance = appearance61;
            this.tbPeriodeIntern.BackColor = System.Drawing.Color.White;
            this.tbPeriodeIntern.Enabled = false;
            this.tbPeriodeIntern.Location = new System.Drawing.Point(680, 73);
            this.tbPeriodeIntern.MaskInput = "{double:-8.2}";
            this.tbPeriodeIntern.MaxValue = 100000D;
            this.tbPeriodeIntern.MinValue = 0D;
            this.tbPeriodeIntern.Name = "tbPeriodeIntern";
            this.tbPeriodeIntern.Nullable = true;
            this.tbPeriodeIntern.NullText = "0";
            this.tbPeriodeIntern.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeIntern.PromptChar = ' ';
            this.tbPeriodeIntern.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeIntern.TabIndex = 130;
            this.tbPeriodeIntern.UseAppStyling = false;
            //// label10
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label10.Location = new System.Drawing.Point(484, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 129;
            this.label10.Text = "Projekt";
            //// label9
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Orange;
            this.label9.Location = new System.Drawing.Point(484, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 128;
            this.label9.Text = "Arbejdsordre";
            //// label3
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Green;
            this.label3.Location = new System.Drawing.Point(484, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 127;
            this.label3.Text = "Faktura";
            //// tbPeriodeProjekt
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.BackColor2 = System.Drawing.Color.White;
            appearance62.BackColorDisabled = System.Drawing.Color.White;
            appearance62.BackColorDisabled2 = System.Drawing.Color.White;
            appearance62.ForeColor = System.Drawing.Color.Black;
            appearance62.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeProjekt.Appearance = appearance62;
            this.tbPeriodeProjekt.BackColor = System.Drawing.Color.White;
            this.tbPeriodeProjekt.Enabled = false;
            this.tbPeriodeProjekt.Location = new System.Drawing.Point(563, 76);
            this.tbPeriodeProjekt.MaskInput = "{double:-8.2}";
            this.tbPeriodeProjekt.MaxValue = 100000D;
            this.tbPeriodeProjekt.MinValue = 0D;
            this.tbPeriodeProjekt.Name = "tbPeriodeProjekt";
            this.tbPeriodeProjekt.Nullable = true;
            this.tbPeriodeProjekt.NullText = "0";
            this.tbPeriodeProjekt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeProjekt.PromptChar = ' ';
            this.tbPeriodeProjekt.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeProjekt.TabIndex = 126;
            this.tbPeriodeProjekt.UseAppStyling = false;
            //// tbPeriodeArbejdsOrdre
            appearance63.BackColor = System.Drawing.Color.White;
            appearance63.BackColor2 = System.Drawing.Color.White;
            appearance63.BackColorDisabled = System.Drawing.Color.White;
            appearance63.BackColorDisabled2 = System.Drawing.Color.White;
            appearance63.ForeColor = System.Drawing.Color.Black;
            appearance63.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeArbejdsOrdre.Appearance = appearance63;
            this.tbPeriodeArbejdsOrdre.BackColor = System.Drawing.Color.White;
            this.tbPeriodeArbejdsOrdre.Enabled = false;
            this.tbPeriodeArbejdsOrdre.Location = new System.Drawing.Point(563, 49);
            this.tbPeriodeArbejdsOrdre.MaskInput = "{double:-8.2}";
            this.tbPeriodeArbejdsOrdre.MaxValue = 100000D;
            this.tbPeriodeArbejdsOrdre.MinValue = 0D;
            this.tbPeriodeArbejdsOrdre.Name = "tbPeriodeArbejdsOrdre";
            this.tbPeriodeArbejdsOrdre.Nullable = true;
            this.tbPeriodeArbejdsOrdre.NullText = "0";
            this.tbPeriodeArbejdsOrdre.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeArbejdsOrdre.PromptChar = ' ';
            this.tbPeriodeArbejdsOrdre.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeArbejdsOrdre.TabIndex = 125;
            this.tbPeriodeArbejdsOrdre.UseAppStyling = false;
            //// tbPeriodeFaktura
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColor2 = System.Drawing.Color.White;
            appearance64.BackColorDisabled = System.Drawing.Color.White;
            appearance64.BackColorDisabled2 = System.Drawing.Color.White;
            appearance64.ForeColor = System.Drawing.Color.Black;
            appearance64.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeFaktura.Appearance = appearance64;
            this.tbPeriodeFaktura.BackColor = System.Drawing.Color.White;
            this.tbPeriodeFaktura.Enabled = false;
            this.tbPeriodeFaktura.Location = new System.Drawing.Point(563, 22);
            this.tbPeriodeFaktura.MaskInput = "{double:-8.2}";
            this.tbPeriodeFaktura.MaxValue = 100000D;
            this.tbPeriodeFaktura.MinValue = 0D;
            this.tbPeriodeFaktura.Name = "tbPeriodeFaktura";
            this.tbPeriodeFaktura.Nullable = true;
            this.tbPeriodeFaktura.NullText = "0";
            this.tbPeriodeFaktura.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeFaktura.PromptChar = ' ';
            this.tbPeriodeFaktura.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeFaktura.TabIndex = 124;
            this.tbPeriodeFaktura.UseAppStyling = false;
            //// tbPeriodeTotalDag
            appearance65.BackColor = System.Drawing.Color.White;
            appearance65.BackColor2 = System.Drawing.Color.White;
            appearance65.BackColorDisabled = System.Drawing.Color.White;
            appearance65.BackColorDisabled2 = System.Drawing.Color.White;
            appearance65.ForeColor = System.Drawing.Color.Black;
            appearance65.ForeColorDisabled = System.Drawing.Color.Black;
            this.tbPeriodeTotalDag.Appearance = appearance65;
            this.tbPeriodeTotalDag.BackColor = System.Drawing.Color.White;
            this.tbPeriodeTotalDag.Enabled = false;
            this.tbPeriodeTotalDag.Location = new System.Drawing.Point(237, 33);
            this.tbPeriodeTotalDag.MaskInput = "{double:-8.2}";
            this.tbPeriodeTotalDag.MaxValue = 100000D;
            this.tbPeriodeTotalDag.MinValue = 0D;
            this.tbPeriodeTotalDag.Name = "tbPeriodeTotalDag";
            this.tbPeriodeTotalDag.Nullable = true;
            this.tbPeriodeTotalDag.NullText = "0";
            this.tbPeriodeTotalDag.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tbPeriodeTotalDag.PromptChar = ' ';
            this.tbPeriodeTotalDag.Size = new System.Drawing.Size(86, 21);
            this.tbPeriodeTotalDag.TabIndex = 123;
            this.tbPeriodeTotalDag.UseAppStyling = false;
            //// lTimerSelectedDay
            this.lTimerSelectedDay.AutoSize = true;
            this.lTimerSelectedDay.Location = new System.Drawing.Point(234, 17);
            this.lTimerSelectedDay.Name = "lTimerSelectedDay";
            this.lTimerSelectedDay.Size = new System.Drawing.Size(27, 13);
            this.lTimerSelectedDay.TabIndex = 122;
            this.lTimerSelectedDay.Text = "Tim.";
            //// label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(357, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 121;
            this.label2.Text = "Tim. periode";
            //// lToday
            this.lToday.AutoSize = true;
            this.lToday.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToday.ForeColor = System.Drawing.Color.Maroon;
            this.lToday.Location = new System.Drawing.Point(133, 17);
            this.lToday.Name = "lToday";


        }

        /// <summary>
        /// Finishes InitializeComponent: the toolbar with the tools the ToolClick handler knows,
        /// the dock areas, the timer, the form itself, then ends the inits and layouts.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_add = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            tool_add.SharedProps.Caption = "Opret";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_edit = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit");
            tool_edit.SharedProps.Caption = "Ret";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_save = new Infragistics.Win.UltraWinToolbars.ButtonTool("save");
            tool_save.SharedProps.Caption = "Gem";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_cancel = new Infragistics.Win.UltraWinToolbars.ButtonTool("cancel");
            tool_cancel.SharedProps.Caption = "Fortryd";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_delete = new Infragistics.Win.UltraWinToolbars.ButtonTool("delete");
            tool_delete.SharedProps.Caption = "Slet";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_refresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("refresh");
            tool_refresh.SharedProps.Caption = "Opdater";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_quickstart = new Infragistics.Win.UltraWinToolbars.ButtonTool("quickstart");
            tool_quickstart.SharedProps.Caption = "Start tid";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_quickstop = new Infragistics.Win.UltraWinToolbars.ButtonTool("quickstop");
            tool_quickstop.SharedProps.Caption = "Stop tid";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_book = new Infragistics.Win.UltraWinToolbars.ButtonTool("book");
            tool_book.SharedProps.Caption = "Bogfør";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_print = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            tool_print.SharedProps.Caption = "Udskriv";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_oversigt = new Infragistics.Win.UltraWinToolbars.ButtonTool("oversigt");
            tool_oversigt.SharedProps.Caption = "Oversigt";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_create_work_order = new Infragistics.Win.UltraWinToolbars.ButtonTool("create_work_order");
            tool_create_work_order.SharedProps.Caption = "Opret arbejdsordre";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_end_work_order = new Infragistics.Win.UltraWinToolbars.ButtonTool("end_work_order");
            tool_end_work_order.SharedProps.Caption = "Afslut arbejdsordre";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_localmenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("localmenu");
            tool_localmenu.SharedProps.Caption = "Menu";
            Infragistics.Win.UltraWinToolbars.ButtonTool tool_exitform = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            tool_exitform.SharedProps.Caption = "Luk";
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tool_add, tool_edit, tool_save, tool_cancel, tool_delete, tool_refresh, tool_quickstart, tool_quickstop, tool_book, tool_print, tool_oversigt, tool_create_work_order, tool_end_work_order, tool_localmenu, tool_exitform});
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "Medarbejderkladde";
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("add"), new Infragistics.Win.UltraWinToolbars.ButtonTool("edit"), new Infragistics.Win.UltraWinToolbars.ButtonTool("save"), new Infragistics.Win.UltraWinToolbars.ButtonTool("cancel"), new Infragistics.Win.UltraWinToolbars.ButtonTool("delete"), new Infragistics.Win.UltraWinToolbars.ButtonTool("refresh"), new Infragistics.Win.UltraWinToolbars.ButtonTool("quickstart"), new Infragistics.Win.UltraWinToolbars.ButtonTool("quickstop"), new Infragistics.Win.UltraWinToolbars.ButtonTool("book"), new Infragistics.Win.UltraWinToolbars.ButtonTool("print"), new Infragistics.Win.UltraWinToolbars.ButtonTool("oversigt"), new Infragistics.Win.UltraWinToolbars.ButtonTool("create_work_order"), new Infragistics.Win.UltraWinToolbars.ButtonTool("end_work_order"), new Infragistics.Win.UltraWinToolbars.ButtonTool("localmenu"), new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform")});
            this.ultraToolbarsManager1.Toolbars.Add(ultraToolbar1);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _MedarbejderKladde_Toolbars_Dock_Area_Left
            // 
            this._MedarbejderKladde_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MedarbejderKladde_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MedarbejderKladde_Toolbars_Dock_Area_Left.Name = "_MedarbejderKladde_Toolbars_Dock_Area_Left";
            this._MedarbejderKladde_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MedarbejderKladde_Toolbars_Dock_Area_Right
            // 
            this._MedarbejderKladde_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MedarbejderKladde_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MedarbejderKladde_Toolbars_Dock_Area_Right.Name = "_MedarbejderKladde_Toolbars_Dock_Area_Right";
            this._MedarbejderKladde_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MedarbejderKladde_Toolbars_Dock_Area_Top
            // 
            this._MedarbejderKladde_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MedarbejderKladde_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MedarbejderKladde_Toolbars_Dock_Area_Top.Name = "_MedarbejderKladde_Toolbars_Dock_Area_Top";
            this._MedarbejderKladde_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MedarbejderKladde_Toolbars_Dock_Area_Bottom
            // 
            this._MedarbejderKladde_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MedarbejderKladde_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MedarbejderKladde_Toolbars_Dock_Area_Bottom.Name = "_MedarbejderKladde_Toolbars_Dock_Area_Bottom";
            this._MedarbejderKladde_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MedarbejderKladde
            // 
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.Controls.Add(this.MedarbejderKladde_Fill_Panel);
            this.Controls.Add(this._MedarbejderKladde_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MedarbejderKladde_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MedarbejderKladde_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MedarbejderKladde_Toolbars_Dock_Area_Top);
            this.Name = "MedarbejderKladde";
            this.Text = "Medarbejderkladde";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MedarbejderKladde_FormClosing);
            this.Load += new System.EventHandler(this.MedarbejderKladde_Load);
            this.Shown += new System.EventHandler(this.MedarbejderKladde_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MedarbejderKladde_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tb_hvd_company)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLineInvoiceTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarbejder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalDag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeFaktura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeArbejdsOrdre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeProjekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeIntern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeVareBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeVareAntal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalUge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriodeTotalUgeThis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPeriodeTotaler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowBookedLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tb_hvd_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcLinjeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbValgAfProjekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeFinans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcLinjeInfoType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKladde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareBeskrivelse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVareNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVarePris)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareBeløb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineVare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineVareInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountTimeReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCountTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityTimespan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTextMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTimeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbInternaNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbLineResInfo)).EndInit();
            this.pStreg1.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.gbPeriodeTotaler.ResumeLayout(false);
            this.gbLineTop.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.pTop.ClientArea.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.ClientArea.ResumeLayout(false);
            this.tcLinjeInfo.ResumeLayout(false);
            this.MedarbejderKladde_Fill_Panel.ResumeLayout(false);
            this.MedarbejderKladde_Fill_Panel.ClientArea.ResumeLayout(false);
            this.gbTotaler.ResumeLayout(false);
            this.gbDebinfo.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.tcLinjeInfoType.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.Context_menu_lines.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gbLineVare.ResumeLayout(false);
            this.gbLineVareInfo.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.gbLineRes.ResumeLayout(false);
            this.gbLineResInfo.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
