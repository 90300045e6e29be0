namespace Landaro
{
    partial class MainformLandaro
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainformLandaro));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel7 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel8 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel9 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel10 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel11 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectCompany");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeJournal");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Workorder");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SelectCompany");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("EmployeeJournal");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Workorder");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveTabs");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LoadTabs");
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.statusbar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.pnl_messages = new Infragistics.Win.Misc.UltraPanel();
            this.ClientArea_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ClientArea_Fill_Panel_1 = new Infragistics.Win.Misc.UltraPanel();
            this.dockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._MainformLandaroUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._MainformLandaroAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.statusbar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).BeginInit();
            this.pnl_messages.ClientArea.SuspendLayout();
            this.pnl_messages.SuspendLayout();
            this.ClientArea_Fill_Panel.ClientArea.SuspendLayout();
            this.ClientArea_Fill_Panel.SuspendLayout();
            this.ClientArea_Fill_Panel_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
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
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance1.ForeColor = System.Drawing.Color.White;
            this.statusbar1.Appearance = appearance1;
            this.statusbar1.Location = new System.Drawing.Point(0, 745);
            this.statusbar1.Name = "statusbar1";
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance2.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance2.Image = global::Landaro.Properties.Resources.icon_Dashboard;
            appearance2.ImageBackgroundStyle = (Infragistics.Win.ImageBackgroundStyle)1;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel1.Appearance = appearance2;
            ultraStatusPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel1.Key = "Dashboard";
            ultraStatusPanel1.MinWidth = 20;
            ultraStatusPanel1.Style = (Infragistics.Win.UltraWinStatusBar.PanelStyle)1;
            ultraStatusPanel1.ToolTipText = "Dashboard";
            ultraStatusPanel1.Width = 20;
            appearance3.ForeColor = System.Drawing.Color.White;
            ultraStatusPanel2.Appearance = appearance3;
            ultraStatusPanel2.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel3.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel3.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel4.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel4.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel5.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel5.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel6.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel6.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel7.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel7.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel8.Appearance = appearance4;
            ultraStatusPanel8.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraStatusPanel8.Key = "MailService_status";
            ultraStatusPanel8.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)1;
            ultraStatusPanel8.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance5.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance5.ImageBackground = global::Landaro.Properties.Resources.On_Off_switch_off;
            appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel9.Appearance = appearance5;
            ultraStatusPanel9.Key = "MailService_on_off";
            ultraStatusPanel9.MinWidth = 25;
            ultraStatusPanel9.Style = (Infragistics.Win.UltraWinStatusBar.PanelStyle)1;
            ultraStatusPanel9.ToolTipText = "Tænd/sluk mail service";
            ultraStatusPanel9.Width = 25;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance6.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.BorderColor3DBase = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.Cursor = System.Windows.Forms.Cursors.Hand;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.ImageBackground = global::Landaro.Properties.Resources.mail_service;
            appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            ultraStatusPanel10.Appearance = appearance6;
            ultraStatusPanel10.Key = "MailBox";
            ultraStatusPanel10.MinWidth = 28;
            ultraStatusPanel10.Style = (Infragistics.Win.UltraWinStatusBar.PanelStyle)1;
            ultraStatusPanel10.ToolTipText = "Mailboks";
            ultraStatusPanel10.Width = 28;
            ultraStatusPanel11.SizingMode = (Infragistics.Win.UltraWinStatusBar.PanelSizingMode)3;
            ultraStatusPanel11.Style = (Infragistics.Win.UltraWinStatusBar.PanelStyle)4;
            this.statusbar1.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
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
            ultraStatusPanel11});
            this.statusbar1.Size = new System.Drawing.Size(1350, 23);
            this.statusbar1.TabIndex = 1;
            this.statusbar1.Text = "ultraStatusBar1";
            this.statusbar1.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this.statusbar1_ButtonClick);
            this.statusbar1.Click += new System.EventHandler(this.statusbar1_Click);
            // 
            // ultraTabbedMdiManager1
            // 
            this.ultraTabbedMdiManager1.AllowMaximize = true;
            this.ultraTabbedMdiManager1.AllowNestedTabGroups = Infragistics.Win.DefaultableBoolean.True;
            this.ultraTabbedMdiManager1.MdiParent = this;
            this.ultraTabbedMdiManager1.TabGroupSettings.CloseButtonLocation = (Infragistics.Win.UltraWinTabs.TabCloseButtonLocation)3;
            this.ultraTabbedMdiManager1.TabSettings.CloseButtonVisibility = (Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility)3;
            this.ultraTabbedMdiManager1.UseMnemonics = true;
            // 
            // pnl_messages
            // 
            appearance7.BackColor = System.Drawing.Color.Black;
            this.pnl_messages.Appearance = appearance7;
            // 
            // pnl_messages.ClientArea
            // 
            this.pnl_messages.ClientArea.Controls.Add(this.ClientArea_Fill_Panel);
            this.pnl_messages.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_messages.Location = new System.Drawing.Point(1092, 55);
            this.pnl_messages.Name = "pnl_messages";
            this.pnl_messages.Size = new System.Drawing.Size(250, 690);
            this.pnl_messages.TabIndex = 31;
            this.pnl_messages.Visible = false;
            // 
            // ClientArea_Fill_Panel
            // 
            // 
            // ClientArea_Fill_Panel.ClientArea
            // 
            this.ClientArea_Fill_Panel.ClientArea.Controls.Add(this.ClientArea_Fill_Panel_1);
            this.ClientArea_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ClientArea_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientArea_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ClientArea_Fill_Panel.Name = "ClientArea_Fill_Panel";
            this.ClientArea_Fill_Panel.Size = new System.Drawing.Size(250, 690);
            this.ClientArea_Fill_Panel.TabIndex = 0;
            // 
            // ClientArea_Fill_Panel_1
            // 
            this.ClientArea_Fill_Panel_1.AutoScroll = true;
            this.ClientArea_Fill_Panel_1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ClientArea_Fill_Panel_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClientArea_Fill_Panel_1.Location = new System.Drawing.Point(0, 0);
            this.ClientArea_Fill_Panel_1.Name = "ClientArea_Fill_Panel_1";
            this.ClientArea_Fill_Panel_1.Size = new System.Drawing.Size(250, 690);
            this.ClientArea_Fill_Panel_1.TabIndex = 0;
            // 
            // dockManager
            // 
            this.dockManager.HostControl = this;
            // 
            // _MainformLandaroUnpinnedTabAreaLeft
            // 
            this._MainformLandaroUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._MainformLandaroUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaLeft.Location = new System.Drawing.Point(8, 55);
            this._MainformLandaroUnpinnedTabAreaLeft.Name = "_MainformLandaroUnpinnedTabAreaLeft";
            this._MainformLandaroUnpinnedTabAreaLeft.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 690);
            this._MainformLandaroUnpinnedTabAreaLeft.TabIndex = 43;
            // 
            // _MainformLandaroUnpinnedTabAreaRight
            // 
            this._MainformLandaroUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._MainformLandaroUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaRight.Location = new System.Drawing.Point(1342, 55);
            this._MainformLandaroUnpinnedTabAreaRight.Name = "_MainformLandaroUnpinnedTabAreaRight";
            this._MainformLandaroUnpinnedTabAreaRight.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 690);
            this._MainformLandaroUnpinnedTabAreaRight.TabIndex = 44;
            // 
            // _MainformLandaroUnpinnedTabAreaTop
            // 
            this._MainformLandaroUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._MainformLandaroUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaTop.Location = new System.Drawing.Point(8, 55);
            this._MainformLandaroUnpinnedTabAreaTop.Name = "_MainformLandaroUnpinnedTabAreaTop";
            this._MainformLandaroUnpinnedTabAreaTop.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaTop.Size = new System.Drawing.Size(1334, 0);
            this._MainformLandaroUnpinnedTabAreaTop.TabIndex = 45;
            // 
            // _MainformLandaroUnpinnedTabAreaBottom
            // 
            this._MainformLandaroUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._MainformLandaroUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._MainformLandaroUnpinnedTabAreaBottom.Location = new System.Drawing.Point(8, 745);
            this._MainformLandaroUnpinnedTabAreaBottom.Name = "_MainformLandaroUnpinnedTabAreaBottom";
            this._MainformLandaroUnpinnedTabAreaBottom.Owner = this.dockManager;
            this._MainformLandaroUnpinnedTabAreaBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._MainformLandaroUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1334, 0);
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
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "RaldaNia";
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MaxWidth = 1;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaRight.MinWidth = 1;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            appearance8.Image = global::Landaro.Properties.Resources.Copy;
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            buttonTool5.SharedPropsInternal.Caption = "Vælg regnskab";
            buttonTool5.SharedPropsInternal.CustomizerCaption = "Vælg regnskab";
            buttonTool5.SharedPropsInternal.DisplayStyle = (Infragistics.Win.UltraWinToolbars.ToolDisplayStyle)1;
            appearance9.Image = global::Landaro.Properties.Resources.Emergency_Procedures_2;
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            buttonTool6.SharedPropsInternal.Caption = "Medarbejderkladde";
            buttonTool6.SharedPropsInternal.CustomizerCaption = "Medarbejderkladde";
            appearance10.Image = global::Landaro.Properties.Resources.Template;
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            buttonTool7.SharedPropsInternal.Caption = "Arbejdsordre";
            buttonTool7.SharedPropsInternal.CustomizerCaption = "Arbejdsordre";
            appearance11.Image = global::Landaro.Properties.Resources.PowerOff;
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            buttonTool8.SharedPropsInternal.Caption = "Afslut";
            buttonTool8.SharedPropsInternal.CustomizerCaption = "Afslut";
            buttonTool9.SharedPropsInternal.Caption = "Gem tabs";
            buttonTool10.SharedPropsInternal.Caption = "Hent Tabs";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.ultraToolbarsManager1.UseAppStyling = false;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Top
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Top";
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1350, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            this._SalgsBilagNew_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Bottom
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 745);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Bottom";
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1350, 0);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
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
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 690);
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            this._SalgsBilagNew_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // _SalgsBilagNew_Toolbars_Dock_Area_Right
            // 
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1342, 55);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Name = "_SalgsBilagNew_Toolbars_Dock_Area_Right";
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 690);
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            this._SalgsBilagNew_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // MainformLandaro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1350, 768);
            this.Controls.Add(this._MainformLandaroAutoHideControl);
            this.Controls.Add(this.pnl_messages);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaTop);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaBottom);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaLeft);
            this.Controls.Add(this._MainformLandaroUnpinnedTabAreaRight);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusbar1);
            this.Controls.Add(this._SalgsBilagNew_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MainformLandaro";
            this.ShowInTaskbar = false;
            this.Text = "LANDARO";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mainform_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mainform_FormClosed);
            this.Load += new System.EventHandler(this.Mainform_Load);
            this.Shown += new System.EventHandler(this.Mainform_Shown);
            this.ResizeEnd += new System.EventHandler(this.Mainform_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.Mainform_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Mainform_KeyDown);
            this.Resize += new System.EventHandler(this.MainformLandaro_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.statusbar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabbedMdiManager1)).EndInit();
            this.pnl_messages.ClientArea.ResumeLayout(false);
            this.pnl_messages.ResumeLayout(false);
            this.ClientArea_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ClientArea_Fill_Panel.ResumeLayout(false);
            this.ClientArea_Fill_Panel_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager ultraTabbedMdiManager1;
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusbar1;
        private Infragistics.Win.Misc.UltraPanel pnl_messages;
        private Infragistics.Win.UltraWinDock.UltraDockManager dockManager;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainformLandaroUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _MainformLandaroAutoHideControl;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private Infragistics.Win.Misc.UltraPanel ClientArea_Fill_Panel;
        private Infragistics.Win.Misc.UltraPanel ClientArea_Fill_Panel_1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
    }
}
