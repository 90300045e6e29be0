using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows.Forms;
using Landaro.ABB;
using Landaro.CRM;
using Landaro.EDI;
using NorraRix;
using Landaro.Functions;
using Landaro.Salg;
using Landaro.ThirdParty;
using Landaro.Utilities;
using GlobalFormLib;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using MainMenuLib;
using Landaro.Reports;

namespace Landaro
{
    public partial class MainformLandaro
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainformLandaro));
            UltraStatusPanel ultraStatusPanel1 = new UltraStatusPanel();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraStatusPanel ultraStatusPanel2 = new UltraStatusPanel();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            UltraStatusPanel ultraStatusPanel3 = new UltraStatusPanel();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            UltraStatusPanel ultraStatusPanel4 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel5 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel6 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel7 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel8 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel9 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel10 = new UltraStatusPanel();
            UltraStatusPanel ultraStatusPanel12 = new UltraStatusPanel();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            UltraStatusPanel ultraStatusPanel14 = new UltraStatusPanel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraStatusPanel ultraStatusPanel16 = new UltraStatusPanel();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Regnskab");
            PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("System");
            PopupMenuTool popupMenuTool_Window = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            PopupMenuTool popupMenuTool1_1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Regnskab");
            ButtonTool VaelgRegnskab = new Infragistics.Win.UltraWinToolbars.ButtonTool("VælgRegnskab");
            ButtonTool OpretRegnskab = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpretRegnskab");
            ButtonTool sletregnskab = new Infragistics.Win.UltraWinToolbars.ButtonTool("sletregnskab");
            ButtonTool exitform = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            PopupMenuTool popupMenuTool2_1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("System");
            ButtonTool Licensoplysninger = new Infragistics.Win.UltraWinToolbars.ButtonTool("Licensoplysninger");
            ButtonTool Forhandler = new Infragistics.Win.UltraWinToolbars.ButtonTool("Forhandler");
            ButtonTool btnGDPR = new Infragistics.Win.UltraWinToolbars.ButtonTool("GDPR");
            ButtonTool nemHandel = new Infragistics.Win.UltraWinToolbars.ButtonTool("NemHandelSignUp");
            ButtonTool VaelgRegnskab1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("VælgRegnskab");
            ButtonTool OpretRegnskab1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OpretRegnskab");
            ButtonTool sletregnskab1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("sletregnskab");
            ButtonTool exitform1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exitform");
            PopupMenuTool SkiftHovedmenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Skift Hovedmenu");
            ButtonTool Modulmenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modulmenu");
            ButtonTool Funktionsmenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Funktionsmenu");
            ButtonTool backupdb = new Infragistics.Win.UltraWinToolbars.ButtonTool("backupdb");
            ButtonTool Licensoplysninger1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Licensoplysninger");
            PopupMenuTool popupMenuTool_Window1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            ButtonTool newHorizontalTabGroup_Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Horizontal Tab Group");
            ButtonTool newVerticalTabGroup_Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Vertical Tab Group");
            ButtonTool moveToPreviousTabGroup_Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Previous Tab Group");
            ButtonTool moveToNextTabGroup_Tool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Next Tab Group");
            MdiWindowListTool mdiWindowListTool_Tool = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool1");
            ButtonTool Modulmenu1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modulmenu");
            ButtonTool Funktionsmenu1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Funktionsmenu");
            ButtonTool newHorizontalTabGroup_Tool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Horizontal Tab Group");
            ButtonTool newVerticalTabGroup_Tool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New Vertical Tab Group");
            ButtonTool moveToPreviousTabGroup_Tool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Previous Tab Group");
            ButtonTool moveToNextTabGroup_Tool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Move to Next Tab Group");
            StateButtonTool tabbedMdiTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("tabbedmdi", "");
            MdiWindowListTool mdiWindowListTool_Tool1 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool1");
            ButtonTool Forhandler1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Forhandler");
            ButtonTool buttonTool_messages = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
            ButtonTool landaroSetting = new Infragistics.Win.UltraWinToolbars.ButtonTool("landaro_service_setting");
            ButtonTool checkUpdate = new Infragistics.Win.UltraWinToolbars.ButtonTool("check_for_updates");
            ButtonTool nemHandelSignUp = new Infragistics.Win.UltraWinToolbars.ButtonTool("NemHandelSignUp");
            ButtonTool btnDataProcessingAgreement = new Infragistics.Win.UltraWinToolbars.ButtonTool("GDPR");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            this.pnl_messages = new Infragistics.Win.Misc.UltraPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusbar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this._MainformLandaro_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MainformLandaro_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainformLandaro_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MainformLandaro_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._MainformLandaroUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.DesktopAlert_MainForm = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.PnlGlobalSearch = new Infragistics.Win.Misc.UltraPanel();
            this.TbxGlobalSearch = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.PnlLeftMenu = new Infragistics.Win.Misc.UltraPanel();
            this.TelneDexMenuCtrl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.LandaroFavMenu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.appStylistRuntime1 = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.LandaroContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddToFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveFromFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_messages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusbar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_MainForm)).BeginInit();
            this.PnlGlobalSearch.ClientArea.SuspendLayout();
            this.PnlGlobalSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxGlobalSearch)).BeginInit();
            this.PnlLeftMenu.ClientArea.SuspendLayout();
            this.PnlLeftMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TelneDexMenuCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandaroFavMenu)).BeginInit();
            this.LandaroContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_messages
            // 
            appearance.BackColor = System.Drawing.Color.Black;
            this.pnl_messages.Appearance = appearance;
            this.pnl_messages.AutoScroll = true;
            this.pnl_messages.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_messages.Location = new System.Drawing.Point(701, 21);
            this.pnl_messages.Name = "pnl_messages";
            this.pnl_messages.Size = new System.Drawing.Size(250, 497);
            this.pnl_messages.TabIndex = 31;
            this.pnl_messages.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder_closed_16.ico");
            this.imageList1.Images.SetKeyName(1, "folder_open_16.ico");
            this.imageList1.Images.SetKeyName(2, "table_b16.ico");
            this.imageList1.Images.SetKeyName(3, "invoice_16.ico");
            this.imageList1.Images.SetKeyName(4, "balance_16.ico");
            this.imageList1.Images.SetKeyName(5, "invoice_outgoing_16.ico");
            this.imageList1.Images.SetKeyName(6, "order_outgoing_16.ico");
            this.imageList1.Images.SetKeyName(7, "invoice_incoming_16.ico");
            this.imageList1.Images.SetKeyName(8, "account_actions_16.ico");
            this.imageList1.Images.SetKeyName(9, "account_ledgers_16.ico");
            this.imageList1.Images.SetKeyName(10, "bill_overdue_16.ico");
            this.imageList1.Images.SetKeyName(11, "doc_tools_16_h.ico");
            // 
            // statusbar1
            // 
            this.statusbar1.Location = new System.Drawing.Point(0, 518);
            this.statusbar1.Name = "statusbar1";
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance1.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.Image = Landaro.Properties.Resources.icon_Dashboard;
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel1.Appearance = appearance1;
            ultraStatusPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel1.Key = "Dashboard";
            ultraStatusPanel1.MinWidth = 20;
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            ultraStatusPanel1.ToolTipText = "Dashboard";
            ultraStatusPanel1.Visible = false;
            ultraStatusPanel1.Width = 20;
            appearance10.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance10.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance10.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance10.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance10.ImageBackground = global::Landaro.Properties.Resources.Database;
            appearance10.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel2.Appearance = appearance10;
            ultraStatusPanel2.Key = "Database";
            ultraStatusPanel2.MinWidth = 20;
            ultraStatusPanel2.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            ultraStatusPanel2.ToolTipText = "Database";
            ultraStatusPanel2.Width = 20;
            appearance16.ForeColor = System.Drawing.Color.White;
            ultraStatusPanel3.Appearance = appearance16;
            ultraStatusPanel3.Key = "Version";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel3.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel4.Key = "Company";
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel5.Key = "User";
            ultraStatusPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel5.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel6.Key = "SystemDate";
            ultraStatusPanel6.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel6.Visible = false;
            ultraStatusPanel6.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel7.Key = "DbServer";
            ultraStatusPanel7.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel7.Visible = false;
            ultraStatusPanel7.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel8.Key = "DbName";
            ultraStatusPanel8.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel8.Visible = false;
            ultraStatusPanel8.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance12.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance12.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance12.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance12.ImageBackground = global::Landaro.Properties.Resources.mail_service;
            appearance12.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel9.Appearance = appearance12;
            ultraStatusPanel9.Key = "MailBox";
            ultraStatusPanel9.MinWidth = 28;
            ultraStatusPanel9.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            ultraStatusPanel9.ToolTipText = "Mailboks";
            ultraStatusPanel9.Width = 28;
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance2.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.ImageBackground = global::Landaro.Properties.Resources.On_Off_switch_off;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel10.Appearance = appearance2;
            ultraStatusPanel10.Key = "MailService_on_off";
            ultraStatusPanel10.MinWidth = 25;
            ultraStatusPanel10.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            ultraStatusPanel10.ToolTipText = "Tænd/sluk mail service";
            ultraStatusPanel10.Width = 25;
            appearance13.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel12.Appearance = appearance13;
            ultraStatusPanel12.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel12.Key = "MailService_status";
            ultraStatusPanel12.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel12.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel14.Key = "AutoBooking";
            ultraStatusPanel14.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel14.WrapText = Infragistics.Win.DefaultableBoolean.True;
            ultraStatusPanel16.Key = "Notification";
            ultraStatusPanel16.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel16.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
            this.statusbar1.Panels.AddRange(new UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4,
            ultraStatusPanel5,
            ultraStatusPanel6,
            ultraStatusPanel7,
            ultraStatusPanel8,
            ultraStatusPanel9,
            ultraStatusPanel10,
            ultraStatusPanel12,
            ultraStatusPanel14,
            ultraStatusPanel16});
            this.statusbar1.Size = new System.Drawing.Size(951, 23);
            this.statusbar1.TabIndex = 1;
            this.statusbar1.Text = "ultraStatusBar1";
            this.statusbar1.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this.statusbar1_ButtonClick);
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.AllowMaximize = true;
            this.ultraTabbedMdiManager1.AllowNestedTabGroups = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager1.MdiParent = this;
            this.ultraTabbedMdiManager1.SettingsKey = "MainformLandaro.ultraTabbedMdiManager1";
            this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            this.ultraTabbedMdiManager1.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenSelected;
            this.ultraTabbedMdiManager1.UseMnemonics = true;
            this.ultraTabbedMdiManager1.TabSelected += new Infragistics.Win.UltraWinTabbedMdi.MdiTabEventHandler(this.ultraTabbedMdiManager1_TabSelected);
            // 
            // _MainformLandaro_Toolbars_Dock_Area_Left
            // 
            this._MainformLandaro_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainformLandaro_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MainformLandaro_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MainformLandaro_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainformLandaro_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 21);
            this._MainformLandaro_Toolbars_Dock_Area_Left.Name = "_MainformLandaro_Toolbars_Dock_Area_Left";
            this._MainformLandaro_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 497);
            this._MainformLandaro_Toolbars_Dock_Area_Left.StyleSetName = "MainFormMenu";
            this._MainformLandaro_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.SettingsKey = "MainformLandaro.ultraToolbarsManager1";
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            this.ultraToolbarsManager1.StyleSetName = "MainFormMenu";
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool_Window});
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            popupMenuTool1_1.SharedProps.Caption = "Regnskab";
            exitform.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1_1.Tools.AddRange(new ToolBase[] {
            VaelgRegnskab,
            OpretRegnskab,
            sletregnskab,
            exitform});
            popupMenuTool2_1.SharedProps.Caption = "System";
            popupMenuTool2_1.Tools.AddRange(new ToolBase[] {
            Licensoplysninger,
            Forhandler,
            btnGDPR,
            nemHandel});
            VaelgRegnskab1.SharedProps.Caption = "Vælg Regnskab";
            OpretRegnskab1.SharedProps.Caption = "Opret Regnskab";
            sletregnskab1.SharedProps.Caption = "Slet Regnskab";
            exitform1.SharedProps.Caption = "Afslut";
            SkiftHovedmenu.SharedProps.Caption = "Skift Hovedmenu";
            SkiftHovedmenu.Tools.AddRange(new ToolBase[] {
            Modulmenu,
            Funktionsmenu});
            backupdb.SharedProps.Caption = "Lav backup af Database";
            Licensoplysninger1.SharedProps.Caption = "Licensoplysninger";
            popupMenuTool_Window1.SharedProps.Caption = "Vindue";
            popupMenuTool_Window1.Tools.AddRange(new ToolBase[] {
            newHorizontalTabGroup_Tool,
            newVerticalTabGroup_Tool,
            moveToPreviousTabGroup_Tool,
            moveToNextTabGroup_Tool,
            mdiWindowListTool_Tool});
            Modulmenu1.SharedProps.Caption = "Modulmenu";
            Funktionsmenu1.SharedProps.Caption = "Funktionsmenu";
            newHorizontalTabGroup_Tool1.SharedProps.Caption = "New &Horizontal Tab Group";
            newHorizontalTabGroup_Tool1.SharedProps.Visible = false;
            newVerticalTabGroup_Tool1.SharedProps.Caption = "New &Vertical Tab Group";
            newVerticalTabGroup_Tool1.SharedProps.Visible = false;
            moveToPreviousTabGroup_Tool1.SharedProps.Caption = "Move to &Previous Tab Group";
            moveToPreviousTabGroup_Tool1.SharedProps.Visible = false;
            moveToNextTabGroup_Tool1.SharedProps.Caption = "Move to &Next Tab Group";
            moveToNextTabGroup_Tool1.SharedProps.Visible = false;
            tabbedMdiTool.Checked = true;
            tabbedMdiTool.SharedProps.Caption = "&Tabbed Mdi";
            mdiWindowListTool_Tool1.SharedProps.Caption = "MDIWindowListTool1";
            Forhandler1.SharedProps.Caption = "Forhandler";
            buttonTool_messages.SharedProps.Caption = "ButtonTool1";
            landaroSetting.SharedProps.Caption = "Landaro opsætning";
            nemHandelSignUp.SharedProps.Caption = "Tilmeld NemHandel";
            btnDataProcessingAgreement.SharedProps.Caption = "Databehandleraftale";
            this.ultraToolbarsManager1.Tools.AddRange(new ToolBase[] {
            popupMenuTool1_1,
            popupMenuTool2_1,
            VaelgRegnskab1,
            OpretRegnskab1,
            sletregnskab1,
            exitform1,
            SkiftHovedmenu,
            backupdb,
            Licensoplysninger1,
            popupMenuTool_Window1,
            Modulmenu1,
            Funktionsmenu1,
            newHorizontalTabGroup_Tool1,
            newVerticalTabGroup_Tool1,
            moveToPreviousTabGroup_Tool1,
            moveToNextTabGroup_Tool1,
            tabbedMdiTool,
            mdiWindowListTool_Tool1,
            Forhandler1,
            buttonTool_messages,
            landaroSetting,
            checkUpdate,
            nemHandelSignUp,
            btnDataProcessingAgreement});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _MainformLandaro_Toolbars_Dock_Area_Right
            // 
            this._MainformLandaro_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainformLandaro_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MainformLandaro_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MainformLandaro_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainformLandaro_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(951, 21);
            this._MainformLandaro_Toolbars_Dock_Area_Right.Name = "_MainformLandaro_Toolbars_Dock_Area_Right";
            this._MainformLandaro_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 497);
            this._MainformLandaro_Toolbars_Dock_Area_Right.StyleSetName = "MainFormMenu";
            this._MainformLandaro_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MainformLandaro_Toolbars_Dock_Area_Top
            // 
            this._MainformLandaro_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainformLandaro_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MainformLandaro_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MainformLandaro_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainformLandaro_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._MainformLandaro_Toolbars_Dock_Area_Top.Name = "_MainformLandaro_Toolbars_Dock_Area_Top";
            this._MainformLandaro_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(951, 21);
            this._MainformLandaro_Toolbars_Dock_Area_Top.StyleSetName = "MainFormMenu";
            this._MainformLandaro_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _MainformLandaro_Toolbars_Dock_Area_Bottom
            // 
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 518);
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.Name = "_MainformLandaro_Toolbars_Dock_Area_Bottom";
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(951, 0);
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.StyleSetName = "MainFormMenu";
            this._MainformLandaro_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // dockManager
            // 
            this.dockManager.HostControl = this;
            this.dockManager.SettingsKey = "MainformLandaro.dockManager";
            // 
            // _MainformLandaroUnpinnedTabAreaLeft
            // 
            this._MainformLandaroUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._MainformLandaroUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 21);
            this._MainformLandaroUnpinnedTabAreaLeft.Name = "_MainformLandaroUnpinnedTabAreaLeft";
            this._MainformLandaroUnpinnedTabAreaLeft.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 497);
            this._MainformLandaroUnpinnedTabAreaLeft.TabIndex = 43;
            // 
            // _MainformLandaroUnpinnedTabAreaRight
            // 
            this._MainformLandaroUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._MainformLandaroUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaRight.Location = new System.Drawing.Point(951, 21);
            this._MainformLandaroUnpinnedTabAreaRight.Name = "_MainformLandaroUnpinnedTabAreaRight";
            this._MainformLandaroUnpinnedTabAreaRight.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 497);
            this._MainformLandaroUnpinnedTabAreaRight.TabIndex = 44;
            // 
            // _MainformLandaroUnpinnedTabAreaTop
            // 
            this._MainformLandaroUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._MainformLandaroUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 21);
            this._MainformLandaroUnpinnedTabAreaTop.Name = "_MainformLandaroUnpinnedTabAreaTop";
            this._MainformLandaroUnpinnedTabAreaTop.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaTop.Size = new System.Drawing.Size(951, 0);
            this._MainformLandaroUnpinnedTabAreaTop.TabIndex = 45;
            // 
            // _MainformLandaroUnpinnedTabAreaBottom
            // 
            this._MainformLandaroUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MainformLandaroUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 518);
            this._MainformLandaroUnpinnedTabAreaBottom.Name = "_MainformLandaroUnpinnedTabAreaBottom";
            this._MainformLandaroUnpinnedTabAreaBottom.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaBottom.Size = new System.Drawing.Size(951, 0);
            this._MainformLandaroUnpinnedTabAreaBottom.TabIndex = 46;
            // 
            // _MainformLandaroAutoHideControl
            // 
            this._MainformLandaroAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroAutoHideControl.Location = new System.Drawing.Point(0, 21);
            this._MainformLandaroAutoHideControl.Name = "_MainformLandaroAutoHideControl";
            this._MainformLandaroAutoHideControl.Owner = this.dockManager;
            this._MainformLandaroAutoHideControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroAutoHideControl.Size = new System.Drawing.Size(0, 724);
            this._MainformLandaroAutoHideControl.TabIndex = 47;
            // 
            // PnlGlobalSearch.ClientArea
            // 
            this.PnlGlobalSearch.ClientArea.Controls.Add(this.TbxGlobalSearch);
            this.PnlGlobalSearch.ClientArea.Controls.Add(this.ultraLabel1);
            this.PnlGlobalSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnlGlobalSearch.Location = new System.Drawing.Point(0, 465);
            this.PnlGlobalSearch.MaximumSize = new System.Drawing.Size(300, 32);
            this.PnlGlobalSearch.MinimumSize = new System.Drawing.Size(100, 32);
            this.PnlGlobalSearch.Name = "PnlGlobalSearch";
            this.PnlGlobalSearch.Size = new System.Drawing.Size(200, 32);
            this.PnlGlobalSearch.StyleLibraryName = "ExploreMenu";
            this.PnlGlobalSearch.TabIndex = 54;
            // 
            // TbxGlobalSearch
            // 
            this.TbxGlobalSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TbxGlobalSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.TbxGlobalSearch.Location = new System.Drawing.Point(42, 4);
            this.TbxGlobalSearch.Name = "TbxGlobalSearch";
            this.TbxGlobalSearch.Size = new System.Drawing.Size(155, 24);
            this.TbxGlobalSearch.StyleLibraryName = "ExploreMenu";
            this.TbxGlobalSearch.TabIndex = 59;
            this.TbxGlobalSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxLandaroGlobalSearch_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance71.BackColor = System.Drawing.Color.Transparent;
            appearance71.TextHAlignAsString = "Left";
            appearance71.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance71;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 32);
            this.ultraLabel1.StyleLibraryName = "ExploreMenu";
            this.ultraLabel1.TabIndex = 59;
            this.ultraLabel1.Text = "Søg";
            // 
            // PnlLeftMenu
            // 
            this.PnlLeftMenu.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.PnlLeftMenu.ClientArea.Controls.Add(this.TelneDexMenuCtrl);
            this.PnlLeftMenu.ClientArea.Controls.Add(this.LandaroFavMenu);
            this.PnlLeftMenu.ClientArea.Controls.Add(this.PnlGlobalSearch);
            this.PnlLeftMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlLeftMenu.Location = new System.Drawing.Point(0, 21);
            this.PnlLeftMenu.MaximumSize = new System.Drawing.Size(300, 0);
            this.PnlLeftMenu.MinimumSize = new System.Drawing.Size(100, 0);
            this.PnlLeftMenu.Name = "PnlLeftMenu";
            this.PnlLeftMenu.Size = new System.Drawing.Size(200, 497);
            this.PnlLeftMenu.StyleLibraryName = "ExploreMenu";
            this.PnlLeftMenu.TabIndex = 53;
            // 
            // TelneDexMenuCtrl
            // 
            this.TelneDexMenuCtrl.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.TelneDexMenuCtrl.AccessibleDescription = "";
            this.TelneDexMenuCtrl.AccessibleName = "";
            this.TelneDexMenuCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TelneDexMenuCtrl.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.HeaderOnly;
            this.TelneDexMenuCtrl.GroupSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.TelneDexMenuCtrl.ItemSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.TelneDexMenuCtrl.Location = new System.Drawing.Point(0, 0);
            this.TelneDexMenuCtrl.MaximumSize = new System.Drawing.Size(300, 0);
            this.TelneDexMenuCtrl.MinimumSize = new System.Drawing.Size(100, 0);
            this.TelneDexMenuCtrl.Name = "TelneDexMenuCtrl";
            this.TelneDexMenuCtrl.SettingsKey = "MainformLandaro.TelneDexMenuCtrl";
            this.TelneDexMenuCtrl.Size = new System.Drawing.Size(200, 465);
            this.TelneDexMenuCtrl.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.TelneDexMenuCtrl.TabIndex = 23;
            this.TelneDexMenuCtrl.Tag = "";
            this.TelneDexMenuCtrl.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.TelneDexMenuCtrl.GroupClick += new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(this.MainMenu_GroupClick);
            this.TelneDexMenuCtrl.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.MainMenu_ItemClick);
            // 
            // LandaroFavMenu
            // 
            this.LandaroFavMenu.AcceptsFocus = Infragistics.Win.DefaultableBoolean.True;
            this.LandaroFavMenu.AccessibleDescription = "";
            this.LandaroFavMenu.AccessibleName = "";
            this.LandaroFavMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.LandaroFavMenu.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.HeaderOnly;
            this.LandaroFavMenu.GroupSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.LandaroFavMenu.ItemSettings.UseMnemonics = Infragistics.Win.DefaultableBoolean.True;
            this.LandaroFavMenu.Location = new System.Drawing.Point(0, 0);
            this.LandaroFavMenu.MaximumSize = new System.Drawing.Size(300, 0);
            this.LandaroFavMenu.MinimumSize = new System.Drawing.Size(100, 0);
            this.LandaroFavMenu.Name = "LandaroFavMenu";
            this.LandaroFavMenu.SettingsKey = "MainformLandaro.LandaroFavMenu";
            this.LandaroFavMenu.Size = new System.Drawing.Size(200, 0);
            this.LandaroFavMenu.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.LandaroFavMenu.TabIndex = 55;
            this.LandaroFavMenu.Tag = "";
            this.LandaroFavMenu.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(188, 403);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            this.ultraExplorerBarContainerControl1.Visible = false;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(200, 100);
            this.ultraExplorerBarContainerControl3.TabIndex = 0;
            // 
            // LandaroContextMenu
            // 
            this.LandaroContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddToFavorites,
            this.RemoveFromFavorites});
            this.LandaroContextMenu.Name = "LandaroContextMenu";
            this.LandaroContextMenu.Size = new System.Drawing.Size(176, 48);
            this.LandaroContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.LandaroContextMenu_Opening);
            // 
            // AddToFavorites
            // 
            this.AddToFavorites.Name = "AddToFavorites";
            this.AddToFavorites.Size = new System.Drawing.Size(175, 22);
            this.AddToFavorites.Text = "Føj til foretrukne";
            this.AddToFavorites.Click += new System.EventHandler(this.AddToFavorites_Click);
            // 
            // RemoveFromFavorites
            // 
            this.RemoveFromFavorites.Name = "RemoveFromFavorites";
            this.RemoveFromFavorites.Size = new System.Drawing.Size(175, 22);
            this.RemoveFromFavorites.Text = "Fjern fra foretrukne";
            this.RemoveFromFavorites.Click += new System.EventHandler(this.RemoveFromFavorites_Click);
            // 
            // MainformLandaro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(951, 541);
            this.Controls.Add(this._MainformLandaroAutoHideControl);
            this.Controls.Add(this.pnl_messages);
            this.Controls.Add(this.PnlLeftMenu);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaTop);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaBottom);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaLeft);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaRight);
            this.Controls.Add(this._MainformLandaro_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MainformLandaro_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MainformLandaro_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusbar1);
            this.Controls.Add(this._MainformLandaro_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MainformLandaro";
            this.ShowInTaskbar = false;
            this.Text = "LANDARO";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Activated += new System.EventHandler(this.MainformLandaro_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mainform_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mainform_FormClosed);
            this.Load += new System.EventHandler(this.Mainform_Load);
            this.MdiChildActivate += new System.EventHandler(this.MainformLandaro_MdiChildActivate);
            this.Shown += new System.EventHandler(this.Mainform_Shown);
            this.ResizeEnd += new System.EventHandler(this.Mainform_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.Mainform_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mainform_KeyDown);
            this.pnl_messages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusbar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_MainForm)).EndInit();
            this.PnlGlobalSearch.ClientArea.ResumeLayout(false);
            this.PnlGlobalSearch.ClientArea.PerformLayout();
            this.PnlGlobalSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbxGlobalSearch)).EndInit();
            this.PnlLeftMenu.ClientArea.ResumeLayout(false);
            this.PnlLeftMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TelneDexMenuCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandaroFavMenu)).EndInit();
            this.LandaroContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ToolStripMenuItem AddToFavorites;
        private Infragistics.Win.Misc.UltraDesktopAlert DesktopAlert_MainForm;
        private System.Windows.Forms.ContextMenuStrip LandaroContextMenu;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar LandaroFavMenu;
        private Infragistics.Win.Misc.UltraPanel PnlGlobalSearch;
        private Infragistics.Win.Misc.UltraPanel PnlLeftMenu;
        private System.Windows.Forms.ToolStripMenuItem RemoveFromFavorites;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxGlobalSearch;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar TelneDexMenuCtrl;
        private Infragistics.Win.UltraWinDock.AutoHideControl _MainformLandaroAutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainformLandaro_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainformLandaro_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainformLandaro_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MainformLandaro_Toolbars_Dock_Area_Top;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private Infragistics.Win.UltraWinDock.UltraDockManager dockManager;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.Misc.UltraPanel pnl_messages;
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusbar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    }
}
