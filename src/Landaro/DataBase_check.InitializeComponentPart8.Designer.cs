using System;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DocumentDesigner;
using LandaroParameterLib;
using LandaroParameterLib.UserDefinedLib;
using LandaroParameterLib.GlobalServiceLib;
using LandaroParameterLib.LandaroParameterLibClass;
using System.Collections.Generic;
using LandaroParameterLib.GlobalMasterControlLib;
using Landaro.ParameterDefinitions.UserDefined;
using Landaro.ParameterDefinitions.GlobalService;
using Landaro.ParameterDefinitions.GlobalMasterControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;
using Newtonsoft.Json.Linq;

namespace Landaro
{
    /// <summary>
    /// Summary description for DataBase_check.
    /// </summary>
    public partial class DataBase_check : System.Windows.Forms.Form
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBase_check));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab16 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab17 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            CbxExclusiveTradeDK_MixedActivities.Size = new System.Drawing.Size(306, 19);
            CbxExclusiveTradeDK_MixedActivities.TabIndex = 1;
            CbxExclusiveTradeDK_MixedActivities.Text = "2) Udelukkende handel i DK + blandede aktiviteter";
            CbxExclusiveTradeDK_MixedActivities.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // CbxExclusiveTradeDK
            // 
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.SizeInPoints = 9F;
            CbxExclusiveTradeDK.Appearance = appearance2;
            CbxExclusiveTradeDK.AutoSize = true;
            CbxExclusiveTradeDK.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CbxExclusiveTradeDK.Location = new System.Drawing.Point(3, 29);
            CbxExclusiveTradeDK.Name = "CbxExclusiveTradeDK";
            CbxExclusiveTradeDK.Size = new System.Drawing.Size(180, 19);
            CbxExclusiveTradeDK.TabIndex = 0;
            CbxExclusiveTradeDK.Text = "1) Udelukkende handel i DK";
            CbxExclusiveTradeDK.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
            // 
            // ultraPanel5.ClientArea
            // 
            this.ultraPanel5.ClientArea.Controls.Add(this.CbStandardDkVATPurchase);
            this.ultraPanel5.ClientArea.Controls.Add(this.CbStandardDkVATSale);
            this.ultraPanel5.ClientArea.Controls.Add(this.ultraButton8);
            this.ultraPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel5.Location = new System.Drawing.Point(3, 689);
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel5.Size = new System.Drawing.Size(1670, 37);
            this.ultraPanel5.TabIndex = 2;
            // 
            // CbStandardDkVATPurchase
            // 
            this.CbStandardDkVATPurchase.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.CbStandardDkVATPurchase.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.CbStandardDkVATPurchase.CausesValidation = false;
            this.CbStandardDkVATPurchase.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbStandardDkVATPurchase.DisplayLayout.Appearance = appearance1;
            this.CbStandardDkVATPurchase.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbStandardDkVATPurchase.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.CbStandardDkVATPurchase.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbStandardDkVATPurchase.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.CbStandardDkVATPurchase.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbStandardDkVATPurchase.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.CbStandardDkVATPurchase.DisplayLayout.MaxColScrollRegions = 1;
            this.CbStandardDkVATPurchase.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.CellAppearance = appearance9;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.CbStandardDkVATPurchase.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.RowAppearance = appearance12;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbStandardDkVATPurchase.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.CbStandardDkVATPurchase.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbStandardDkVATPurchase.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.CbStandardDkVATPurchase.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbStandardDkVATPurchase.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbStandardDkVATPurchase.Location = new System.Drawing.Point(276, 8);
            this.CbStandardDkVATPurchase.Name = "CbStandardDkVATPurchase";
            this.CbStandardDkVATPurchase.NullText = "0";
            this.CbStandardDkVATPurchase.Size = new System.Drawing.Size(47, 22);
            this.CbStandardDkVATPurchase.TabIndex = 5029;
            this.CbStandardDkVATPurchase.Visible = false;
            this.CbStandardDkVATPurchase.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbStandardDkVATPurchase_InitializeLayout);
            // 
            // CbStandardDkVATSale
            // 
            this.CbStandardDkVATSale.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.CbStandardDkVATSale.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.CbStandardDkVATSale.CausesValidation = false;
            this.CbStandardDkVATSale.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbStandardDkVATSale.DisplayLayout.Appearance = appearance14;
            this.CbStandardDkVATSale.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbStandardDkVATSale.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.CbStandardDkVATSale.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbStandardDkVATSale.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.CbStandardDkVATSale.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbStandardDkVATSale.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.CbStandardDkVATSale.DisplayLayout.MaxColScrollRegions = 1;
            this.CbStandardDkVATSale.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbStandardDkVATSale.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbStandardDkVATSale.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.CbStandardDkVATSale.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.CbStandardDkVATSale.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.CbStandardDkVATSale.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbStandardDkVATSale.DisplayLayout.Override.CellAppearance = appearance22;
            this.CbStandardDkVATSale.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.CbStandardDkVATSale.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.CbStandardDkVATSale.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.CbStandardDkVATSale.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.CbStandardDkVATSale.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbStandardDkVATSale.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.CbStandardDkVATSale.DisplayLayout.Override.RowAppearance = appearance25;
            this.CbStandardDkVATSale.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbStandardDkVATSale.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.CbStandardDkVATSale.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbStandardDkVATSale.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.CbStandardDkVATSale.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbStandardDkVATSale.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbStandardDkVATSale.Location = new System.Drawing.Point(223, 8);
            this.CbStandardDkVATSale.Name = "CbStandardDkVATSale";
            this.CbStandardDkVATSale.NullText = "0";
            this.CbStandardDkVATSale.Size = new System.Drawing.Size(47, 22);
            this.CbStandardDkVATSale.TabIndex = 5028;
            this.CbStandardDkVATSale.Visible = false;
            this.CbStandardDkVATSale.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbStandardDkVATSale_InitializeLayout);
            // 
            // ultraButton8
            // 
            this.ultraButton8.Location = new System.Drawing.Point(1422, 3);
            this.ultraButton8.Name = "ultraButton8";
            this.ultraButton8.Size = new System.Drawing.Size(245, 29);
            this.ultraButton8.TabIndex = 743;
            this.ultraButton8.Text = "Opret standard momskoder der mangler";
            this.ultraButton8.Visible = false;
            this.ultraButton8.Click += new System.EventHandler(this.ultraButton8_Click);
            // 
            // ultraPanel9.ClientArea
            // 
            this.ultraPanel9.ClientArea.Controls.Add(this.CB_VatCodeCompany02);
            this.ultraPanel9.ClientArea.Controls.Add(this.label13);
            this.ultraPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel9.Location = new System.Drawing.Point(3, 16);
            this.ultraPanel9.Name = "ultraPanel9";
            this.ultraPanel9.Size = new System.Drawing.Size(1670, 35);
            this.ultraPanel9.TabIndex = 6;
            // 
            // CB_VatCodeCompany02
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.CB_VatCodeCompany02.Appearance = appearance27;
            this.CB_VatCodeCompany02.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.CB_VatCodeCompany02.Location = new System.Drawing.Point(101, 8);
            this.CB_VatCodeCompany02.Name = "CB_VatCodeCompany02";
            this.CB_VatCodeCompany02.Size = new System.Drawing.Size(211, 21);
            this.CB_VatCodeCompany02.TabIndex = 749;
            this.CB_VatCodeCompany02.Tag = "Generalt - Indbetalingsmåde";
            this.CB_VatCodeCompany02.ValueChanged += new System.EventHandler(this.CB_VatCodeCompany02_ValueChanged);
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 748;
            this.label13.Text = "Regnskab";

            //
            // ultraFormManager1
            //
            this.ultraFormManager1.Form = this;
            // 
            // DataBase_check_Fill_Panel.ClientArea
            // 
            this.DataBase_check_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.DataBase_check_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataBase_check_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.DataBase_check_Fill_Panel.Name = "DataBase_check_Fill_Panel";
            this.DataBase_check_Fill_Panel.Size = new System.Drawing.Size(1703, 905);
            this.DataBase_check_Fill_Panel.TabIndex = 0;
            // 
            // mcTab
            // 
            this.mcTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mcTab.Controls.Add(this.ultraTabPageControl1);
            this.mcTab.Controls.Add(this.ultraTabPageControl2);
            this.mcTab.Controls.Add(this.ultraTabPageControl3);
            this.mcTab.Controls.Add(this.ultraTabPageControl5);
            this.mcTab.Controls.Add(this.ultraTabPageControl6);
            this.mcTab.Controls.Add(this.ultraTabPageControl7);
            this.mcTab.Controls.Add(this.ultraTabPageControl8);
            this.mcTab.Controls.Add(this.ultraTabPageControl9);
            this.mcTab.Controls.Add(this.ultraTabPageControl10);
            this.mcTab.Controls.Add(this.ultraTabPageControl11);
            this.mcTab.Controls.Add(this.ultraTabPageControl12);
            this.mcTab.Controls.Add(this.ultraTabPageControl13);
            this.mcTab.Controls.Add(this.ultraTabPageControl14);
            this.mcTab.Controls.Add(this.ultraTabPageControl15);
            this.mcTab.Controls.Add(this.ultraTabPageControl16);
            this.mcTab.Controls.Add(this.ultraTabPageControl17);
            this.mcTab.Controls.Add(this.ultraTabPageControl19);
            this.mcTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcTab.Location = new System.Drawing.Point(0, 0);
            this.mcTab.Name = "mcTab";
            this.mcTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mcTab.Size = new System.Drawing.Size(1703, 905);
            this.mcTab.TabIndex = 26;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Memory Usage";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Dubletter";
            ultraTab3.TabPage = this.ultraTabPageControl19;
            ultraTab3.Text = "Lagerposter";
            ultraTab4.TabPage = this.ultraTabPageControl10;
            ultraTab4.Text = "GridLayout";
            ultraTab5.TabPage = this.ultraTabPageControl16;
            ultraTab5.Text = "Udligninger";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Finans";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Salg";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Køb";
            ultraTab9.TabPage = this.ultraTabPageControl15;
            ultraTab9.Text = "Arbejdsordre";
            ultraTab10.TabPage = this.ultraTabPageControl7;
            ultraTab10.Text = "Lager";
            ultraTab11.TabPage = this.ultraTabPageControl11;
            ultraTab11.Text = "Moms";
            ultraTab12.TabPage = this.ultraTabPageControl13;
            ultraTab12.Text = "Developer";
            ultraTab13.TabPage = this.ultraTabPageControl9;
            ultraTab13.Text = "Medarbejder";
            ultraTab13.Visible = false;
            ultraTab14.TabPage = this.ultraTabPageControl12;
            ultraTab14.Text = "MailService";
            ultraTab14.Visible = false;
            ultraTab15.TabPage = this.ultraTabPageControl3;
            ultraTab15.Text = "Check finansposter";
            ultraTab15.Visible = false;
            ultraTab16.TabPage = this.ultraTabPageControl14;
            ultraTab16.Text = "Kopier regnskab";
            ultraTab16.Visible = false;
            ultraTab17.TabPage = this.ultraTabPageControl17;
            ultraTab17.Text = "Ny Bogføringslov";
            ultraTab17.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15,
            ultraTab16,
            ultraTab17});
            this.mcTab.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1699, 879);
            // 
            // _DataBase_check_UltraFormManager_Dock_Area_Left
            // 
            this._DataBase_check_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataBase_check_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataBase_check_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._DataBase_check_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataBase_check_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._DataBase_check_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._DataBase_check_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._DataBase_check_UltraFormManager_Dock_Area_Left.Name = "_DataBase_check_UltraFormManager_Dock_Area_Left";
            this._DataBase_check_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 905);
            // 
            // _DataBase_check_UltraFormManager_Dock_Area_Right
            // 
            this._DataBase_check_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataBase_check_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataBase_check_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._DataBase_check_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataBase_check_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._DataBase_check_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._DataBase_check_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1711, 32);
            this._DataBase_check_UltraFormManager_Dock_Area_Right.Name = "_DataBase_check_UltraFormManager_Dock_Area_Right";
            this._DataBase_check_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 905);
            // 
            // _DataBase_check_UltraFormManager_Dock_Area_Top
            // 
            this._DataBase_check_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataBase_check_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataBase_check_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._DataBase_check_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataBase_check_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._DataBase_check_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._DataBase_check_UltraFormManager_Dock_Area_Top.Name = "_DataBase_check_UltraFormManager_Dock_Area_Top";
            this._DataBase_check_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1719, 32);
            // 
            // _DataBase_check_UltraFormManager_Dock_Area_Bottom
            // 
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 937);
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.Name = "_DataBase_check_UltraFormManager_Dock_Area_Bottom";
            this._DataBase_check_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1719, 8);
            // 
            // GridLandaroMemoryLog
            // 
            this.GridLandaroMemoryLog.DisplayLayout.AllowAutoScrollOnMouseActivation = true;
            this.GridLandaroMemoryLog.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLandaroMemoryLog.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLandaroMemoryLog.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLandaroMemoryLog.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLandaroMemoryLog.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLandaroMemoryLog.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridLandaroMemoryLog.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.GridLandaroMemoryLog.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLandaroMemoryLog.DisplayLayout.Override.CellPadding = 0;
            this.GridLandaroMemoryLog.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridLandaroMemoryLog.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridLandaroMemoryLog.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridLandaroMemoryLog.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLandaroMemoryLog.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.GridLandaroMemoryLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLandaroMemoryLog.Location = new System.Drawing.Point(0, 66);
            this.GridLandaroMemoryLog.Name = "GridLandaroMemoryLog";
            this.GridLandaroMemoryLog.Size = new System.Drawing.Size(1695, 787);
            this.GridLandaroMemoryLog.TabIndex = 1;
            this.GridLandaroMemoryLog.Text = "ultraGrid1";
            //
            // BtnUpdLandaroMemoryLog
            //
            this.BtnUpdLandaroMemoryLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BtnUpdLandaroMemoryLog.Location = new System.Drawing.Point(0, 43);
            this.BtnUpdLandaroMemoryLog.Name = "BtnUpdLandaroMemoryLog";
            this.BtnUpdLandaroMemoryLog.Size = new System.Drawing.Size(1695, 23);
            this.BtnUpdLandaroMemoryLog.TabIndex = 721;
            this.BtnUpdLandaroMemoryLog.Text = "update";
            this.BtnUpdLandaroMemoryLog.Click += new System.EventHandler(this.BtnUpdLandaroMemoryLog_Click);
            //
            // DataBase_check
            //
            this.ClientSize = new System.Drawing.Size(1719, 945);
            this.Controls.Add(this.DataBase_check_Fill_Panel);
            this.Controls.Add(this._DataBase_check_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._DataBase_check_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._DataBase_check_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._DataBase_check_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataBase_check";
            this.Load += new System.EventHandler(this.DataBase_check_Load);
            this.ultraTabPageControl20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_table_sizes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraTabPageControl21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox61)).EndInit();
            this.ultraGroupBox61.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridLandaroLog)).EndInit();
            this.ultraTabPageControl22.ResumeLayout(false);
            this.PnlTop.ClientArea.ResumeLayout(false);
            this.PnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbxDevLogMemory)).EndInit();
            this.ultraTabPageControl23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox64)).EndInit();
            this.ultraGroupBox64.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
            this.ultraGroupBox8.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabLog)).EndInit();
            this.TabLog.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_dubletter)).EndInit();
            this.gb_dubletter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_dubletter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraTabPageControl19.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridLagerPost03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridLagerPost02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridLagerPost01)).EndInit();
            this.ultraPanel10.ClientArea.ResumeLayout(false);
            this.ultraPanel10.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_user_setting_grid_layout_top)).EndInit();
            this.gb_user_setting_grid_layout_top.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel66.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel66.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_user_grid_layouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_users)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).EndInit();
            this.ultraGroupBox22.ResumeLayout(false);
            this.ultraTabPageControl16.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel4.ClientArea.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPostList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridOffsetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSupplierPosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridCustomerPosts)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox58)).EndInit();
            this.ultraGroupBox58.ResumeLayout(false);
            this.ultraGroupBox58.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxOnlyThis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).EndInit();
            this.ultraGroupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox13)).EndInit();
            this.ultraGroupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).EndInit();
            this.ultraGroupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox14)).EndInit();
            this.ultraGroupBox14.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox57)).EndInit();
            this.ultraGroupBox57.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox60)).EndInit();
            this.ultraGroupBox60.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
            this.ultraGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_kassekladd)).EndInit();
            this.gb_kassekladd.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox46)).EndInit();
            this.ultraGroupBox46.ResumeLayout(false);
            this.ultraGroupBox46.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_DebPostEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_DebPostStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox18)).EndInit();
            this.ultraGroupBox18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox16)).EndInit();
            this.ultraGroupBox16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox15)).EndInit();
            this.ultraGroupBox15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).EndInit();
            this.ultraGroupBox12.ResumeLayout(false);
            this.ultraGroupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_salesorder)).EndInit();
            this.gb_salesorder.ResumeLayout(false);
            this.gb_salesorder.PerformLayout();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbPoDescription)).EndInit();
            this.GbPoDescription.ResumeLayout(false);
            this.GbPoDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagQuickNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagRequisitionNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagInvoiceNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagSupplierNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProductNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox47)).EndInit();
            this.ultraGroupBox47.ResumeLayout(false);
            this.ultraGroupBox47.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_CrePostEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_CrePostStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox19)).EndInit();
            this.ultraGroupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox17)).EndInit();
            this.ultraGroupBox17.ResumeLayout(false);
            this.ultraTabPageControl15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox63)).EndInit();
        }
    }
}
