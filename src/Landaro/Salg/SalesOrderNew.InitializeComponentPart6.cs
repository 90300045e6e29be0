/*
 * Lays out the sales order form: toolbar dock areas, a four-tab control with one tab hidden, a
 * read-only totals strip, and a right-side export menu.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Infragistics.Shared;
using Landaro.Functions;
using Infragistics.Win.UltraWinTabControl;

namespace Landaro.Salg
{
	public partial class SalesOrderNew : System.Windows.Forms.Form
	{

        #region Windows Form Designer generated code

        /// <summary>
        /// Ends with EndInit and ResumeLayout calls on many controls set up elsewhere, so it must
        /// run last.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderNew));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem listtoexcel_w_tools = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem linestoexcel = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1463, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // 
            // ultraToolbarsManager1.Ribbon
            // 
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 792);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1463, 8);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Left
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Left";
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 737);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1455, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 737);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraDesktopAlert1
            // 
            this.ultraDesktopAlert1.AnimationSpeed = Infragistics.Win.Misc.AnimationSpeed.Slow;
            this.ultraDesktopAlert1.AnimationStyleAutoClose = Infragistics.Win.Misc.AnimationStyle.FadeIn;
            this.ultraDesktopAlert1.AnimationStyleShow = Infragistics.Win.Misc.AnimationStyle.FadeIn;
            appearance1.BackColor = System.Drawing.Color.Yellow;
            this.ultraDesktopAlert1.Appearance = appearance1;
            this.ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDesktopAlert1.DropDownButtonVisible = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Tiled;
            this.ultraDesktopAlert1.Style = Infragistics.Win.Misc.DesktopAlertStyle.Office2007;
            this.ultraDesktopAlert1.UseAppStyling = false;
            this.ultraDesktopAlert1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // SalesOrderNew_Fill_Panel
            // 
            // 
            // SalesOrderNew_Fill_Panel.ClientArea
            // 
            this.SalesOrderNew_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter2);
            this.SalesOrderNew_Fill_Panel.ClientArea.Controls.Add(this.mcTab);
            this.SalesOrderNew_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.SalesOrderNew_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SalesOrderNew_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SalesOrderNew_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.SalesOrderNew_Fill_Panel.Name = "SalesOrderNew_Fill_Panel";
            this.SalesOrderNew_Fill_Panel.Size = new System.Drawing.Size(1437, 737);
            this.SalesOrderNew_Fill_Panel.TabIndex = 8;
            // 
            // ultraSplitter2
            // 
            this.ultraSplitter2.BackColor = System.Drawing.Color.White;
            this.ultraSplitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter2.Location = new System.Drawing.Point(0, 694);
            this.ultraSplitter2.Name = "ultraSplitter2";
            this.ultraSplitter2.RestoreExtent = 35;
            this.ultraSplitter2.Size = new System.Drawing.Size(1437, 8);
            this.ultraSplitter2.TabIndex = 573;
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
            this.mcTab.Size = new System.Drawing.Size(1437, 702);
            this.mcTab.TabIndex = 26;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bilag ( Salg )";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Generelt";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Vis ikke denne";
            ultraTab4.Visible = false;
            this.mcTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.mcTab.TabStop = false;
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mcTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1433, 676);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTotaler);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 702);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1437, 35);
            this.panel1.TabIndex = 572;
            // 
            // gbTotaler
            // 
            this.gbTotaler.Controls.Add(this.tbAfgiftPrFaktura);
            this.gbTotaler.Controls.Add(this.label17);
            this.gbTotaler.Controls.Add(this.lTotalFakInklMomsFirst);
            this.gbTotaler.Controls.Add(this.tbSubtotal);
            this.gbTotaler.Controls.Add(this.tbTotal);
            this.gbTotaler.Controls.Add(this.label50);
            this.gbTotaler.Controls.Add(this.tbMoms);
            this.gbTotaler.Controls.Add(this.label51);
            this.gbTotaler.Controls.Add(this.tbMomsPct);
            this.gbTotaler.Controls.Add(this.label52);
            this.gbTotaler.Controls.Add(this.tbMomspligtigt);
            this.gbTotaler.Controls.Add(this.label53);
            this.gbTotaler.Controls.Add(this.tbFragt);
            this.gbTotaler.Controls.Add(this.lTotalFakInklMoms);
            this.gbTotaler.Controls.Add(this.tbBundRabatPct);
            this.gbTotaler.Controls.Add(this.label55);
            this.gbTotaler.Controls.Add(this.label56);
            this.gbTotaler.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbTotaler.HeaderAppearance = appearance2;
            this.gbTotaler.Location = new System.Drawing.Point(0, 0);
            this.gbTotaler.Name = "gbTotaler";
            this.gbTotaler.Size = new System.Drawing.Size(1437, 35);
            this.gbTotaler.TabIndex = 566;
            // 
            // tbAfgiftPrFaktura
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.FontData.BoldAsString = "False";
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            this.tbAfgiftPrFaktura.Appearance = appearance3;
            this.tbAfgiftPrFaktura.BackColor = System.Drawing.Color.White;
            this.tbAfgiftPrFaktura.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbAfgiftPrFaktura.Enabled = false;
            this.tbAfgiftPrFaktura.Location = new System.Drawing.Point(499, 6);
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrFaktura.Size = new System.Drawing.Size(86, 19);
            this.tbAfgiftPrFaktura.TabIndex = 24;
            this.tbAfgiftPrFaktura.TabStop = false;
            this.tbAfgiftPrFaktura.Text = "0.00";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label17.Location = new System.Drawing.Point(462, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 13);
            this.label17.TabIndex = 23;
            this.label17.Text = "Afgift";
            // 
            // lTotalFakInklMomsFirst
            // 
            this.lTotalFakInklMomsFirst.AutoSize = true;
            this.lTotalFakInklMomsFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalFakInklMomsFirst.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotalFakInklMomsFirst.Location = new System.Drawing.Point(6, 9);
            this.lTotalFakInklMomsFirst.Name = "lTotalFakInklMomsFirst";
            this.lTotalFakInklMomsFirst.Size = new System.Drawing.Size(67, 13);
            this.lTotalFakInklMomsFirst.TabIndex = 22;
            this.lTotalFakInklMomsFirst.Text = "Valuta (XXX)";
            // 
            // tbSubtotal
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.FontData.BoldAsString = "False";
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            appearance4.TextHAlignAsString = "Right";
            this.tbSubtotal.Appearance = appearance4;
            this.tbSubtotal.BackColor = System.Drawing.Color.White;
            this.tbSubtotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbSubtotal.Enabled = false;
            this.tbSubtotal.Location = new System.Drawing.Point(121, 6);
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotal.Size = new System.Drawing.Size(101, 19);
            this.tbSubtotal.TabIndex = 15;
            this.tbSubtotal.TabStop = false;
            this.tbSubtotal.Text = "0.00";
            // 
            // tbTotal
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            appearance5.TextHAlignAsString = "Right";
            this.tbTotal.Appearance = appearance5;
            this.tbTotal.BackColor = System.Drawing.Color.White;
            this.tbTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbTotal.Enabled = false;
            this.tbTotal.Location = new System.Drawing.Point(1063, 6);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.Size = new System.Drawing.Size(114, 19);
            this.tbTotal.TabIndex = 21;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "0.00";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label50.Location = new System.Drawing.Point(82, 9);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(33, 13);
            this.label50.TabIndex = 6;
            this.label50.Text = "Netto";
            // 
            // tbMoms
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.FontData.BoldAsString = "False";
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Right";
            this.tbMoms.Appearance = appearance6;
            this.tbMoms.BackColor = System.Drawing.Color.White;
            this.tbMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbMoms.Enabled = false;
            this.tbMoms.Location = new System.Drawing.Point(906, 6);
            this.tbMoms.Name = "tbMoms";
            this.tbMoms.Size = new System.Drawing.Size(114, 19);
            this.tbMoms.TabIndex = 20;
            this.tbMoms.TabStop = false;
            this.tbMoms.Text = "0.00";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label51.Location = new System.Drawing.Point(591, 9);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(62, 13);
            this.label51.TabIndex = 7;
            this.label51.Text = "Momspligtig";
            // 
            // tbMomsPct
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.FontData.BoldAsString = "False";
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Center";
            this.tbMomsPct.Appearance = appearance7;
            this.tbMomsPct.BackColor = System.Drawing.Color.White;
            this.tbMomsPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbMomsPct.Enabled = false;
            this.tbMomsPct.Location = new System.Drawing.Point(814, 6);
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomsPct.Size = new System.Drawing.Size(45, 19);
            this.tbMomsPct.TabIndex = 19;
            this.tbMomsPct.TabStop = false;
            this.tbMomsPct.Text = "0.00";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label52.Location = new System.Drawing.Point(762, 9);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(46, 13);
            this.label52.TabIndex = 8;
            this.label52.Text = "Moms %";
            // 
            // tbMomspligtigt
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.FontData.BoldAsString = "False";
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            appearance8.TextHAlignAsString = "Right";
            this.tbMomspligtigt.Appearance = appearance8;
            this.tbMomspligtigt.BackColor = System.Drawing.Color.White;
            this.tbMomspligtigt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbMomspligtigt.Enabled = false;
            this.tbMomspligtigt.Location = new System.Drawing.Point(659, 6);
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigt.Size = new System.Drawing.Size(97, 19);
            this.tbMomspligtigt.TabIndex = 18;
            this.tbMomspligtigt.TabStop = false;
            this.tbMomspligtigt.Text = "0.00";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label53.Location = new System.Drawing.Point(865, 9);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(35, 13);
            this.label53.TabIndex = 9;
            this.label53.Text = "Moms";
            // 
            // tbFragt
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.FontData.BoldAsString = "False";
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            appearance9.TextHAlignAsString = "Right";
            this.tbFragt.Appearance = appearance9;
            this.tbFragt.BackColor = System.Drawing.Color.White;
            this.tbFragt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbFragt.Enabled = false;
            this.tbFragt.Location = new System.Drawing.Point(407, 6);
            this.tbFragt.Name = "tbFragt";
            this.tbFragt.Size = new System.Drawing.Size(49, 19);
            this.tbFragt.TabIndex = 17;
            this.tbFragt.TabStop = false;
            this.tbFragt.Text = "0.00";
            // 
            // lTotalFakInklMoms
            // 
            this.lTotalFakInklMoms.AutoSize = true;
            this.lTotalFakInklMoms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTotalFakInklMoms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.lTotalFakInklMoms.Location = new System.Drawing.Point(1026, 9);
            this.lTotalFakInklMoms.Name = "lTotalFakInklMoms";
            this.lTotalFakInklMoms.Size = new System.Drawing.Size(31, 13);
            this.lTotalFakInklMoms.TabIndex = 10;
            this.lTotalFakInklMoms.Text = "Total";
            // 
            // tbBundRabatPct
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.FontData.BoldAsString = "False";
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            appearance10.TextHAlignAsString = "Right";
            this.tbBundRabatPct.Appearance = appearance10;
            this.tbBundRabatPct.BackColor = System.Drawing.Color.White;
            this.tbBundRabatPct.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbBundRabatPct.Location = new System.Drawing.Point(294, 6);
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbBundRabatPct.ReadOnly = true;
            this.tbBundRabatPct.Size = new System.Drawing.Size(44, 19);
            this.tbBundRabatPct.TabIndex = 16;
            this.tbBundRabatPct.TabStop = false;
            this.tbBundRabatPct.Text = "0.00";
            this.tbBundRabatPct.Leave += new System.EventHandler(this.tbBundRabatPct_Leave);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label55.Location = new System.Drawing.Point(228, 9);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(60, 13);
            this.label55.TabIndex = 12;
            this.label55.Text = "Slutrabat %";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label56.Location = new System.Drawing.Point(344, 9);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(57, 13);
            this.label56.TabIndex = 14;
            this.label56.Text = "Gebyr u/m";
            // 
            // local_menu_splitter
            // 
            this.local_menu_splitter.BackColor = System.Drawing.SystemColors.Control;
            this.local_menu_splitter.ButtonExtent = 100;
            this.local_menu_splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_splitter.Location = new System.Drawing.Point(1445, 55);
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.local_menu_splitter.RestoreExtent = 200;
            this.local_menu_splitter.Size = new System.Drawing.Size(10, 737);
            this.local_menu_splitter.TabIndex = 579;
            // 
            // local_menu_pnl
            // 
            // 
            // local_menu_pnl.ClientArea
            // 
            this.local_menu_pnl.ClientArea.Controls.Add(this.local_menu);
            this.local_menu_pnl.Dock = System.Windows.Forms.DockStyle.Right;
            this.local_menu_pnl.Location = new System.Drawing.Point(1455, 55);
            this.local_menu_pnl.Name = "local_menu_pnl";
            this.local_menu_pnl.Size = new System.Drawing.Size(0, 737);
            this.local_menu_pnl.TabIndex = 578;
            // 
            // local_menu
            // 
            this.local_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            listtoexcel_w_tools,
            linestoexcel});
            ultraExplorerBarGroup1.Text = "Eksporter data";
            this.local_menu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.local_menu.Location = new System.Drawing.Point(0, 0);
            this.local_menu.Name = "local_menu";
            this.local_menu.Size = new System.Drawing.Size(0, 737);
            this.local_menu.StyleLibraryName = "LandaroStyle";
            this.local_menu.StyleSetName = "ExplorerBar_sub";
            this.local_menu.TabIndex = 0;
            this.local_menu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.local_menu.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.local_menu.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.local_menu_ItemClick);
            // 
            // listtoexcel_w_tools
            // 
            listtoexcel_w_tools.Key = "list_to_excel";
            listtoexcel_w_tools.Text = "Liste til Excel";
            // 
            // linestoexcel
            // 
            linestoexcel.Key = "lines_to_excel";
            linestoexcel.Text = "Linjer til Excel";
            // 
            // SalesOrderNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1463, 800);
            this.Controls.Add(this.SalesOrderNew_Fill_Panel);
            this.Controls.Add(this.local_menu_splitter);
            this.Controls.Add(this.local_menu_pnl);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SalesOrderNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SalesOrderNew";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SalesOrderNew_FormClosing);
            this.Load += new System.EventHandler(this.SalesOrderNew_Load);
            this.Shown += new System.EventHandler(this.SalesOrderNew_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SalesOrderNew_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBilag)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_detail_fak)).EndInit();
            this.gb_detail_fak.ResumeLayout(false);
            this.gb_detail_fak.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotDetailInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).EndInit();
            this.gbDebinfo.ResumeLayout(false);
            this.gbDebinfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakLand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsnr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).EndInit();
            this.pLinjer.ResumeLayout(false);
            this.pLinjer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).EndInit();
            this.gbDebinfoLev.ResumeLayout(false);
            this.gbDebinfoLev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevNr)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).EndInit();
            this.rowEditTemplateLine.ResumeLayout(false);
            this.rowEditTemplateLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt_line_VAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris_line_VAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLokation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCostprice_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvance_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLeverNu_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevDato_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblistprice_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatPct_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetegnelse_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal_line)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.SalesOrderNew_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SalesOrderNew_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).EndInit();
            this.mcTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).EndInit();
            this.gbTotaler.ResumeLayout(false);
            this.gbTotaler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).EndInit();
            this.local_menu_pnl.ClientArea.ResumeLayout(false);
            this.local_menu_pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
